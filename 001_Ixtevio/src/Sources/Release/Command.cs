/*
 * Wraps a native command object in a managed class whose methods pass a HandleRef to functions
 * imported from a native library. Those functions cover pipeline and viewport state, resource
 * bindings, vertex, index and indirect data, draw calls, conditionals and queries. The setUniform,
 * setStorage, setVertices, setIndices and setIndirect families first ask the native side for a
 * writable pointer of the needed size and marshal the data straight into it. When that pointer is
 * null, they stage the data in a temporary unmanaged block, hand it to a set call and free it. The
 * owner flag, fixed at construction, decides whether the finalizer deletes the native object. The
 * three nested structs give the field layouts of indirect draw records.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixtevio {

public class Command {

	/// <summary>
	/// Layout of one indirect array-draw record. It has four uint fields, so Marshal.SizeOf gives
	/// 16 bytes, which equals the default stride of 16 in drawArraysIndirect. C# structs are laid
	/// out sequentially by default, so field order is the byte order that setIndirect writes.
	/// </summary>
	public struct DrawArraysIndirect {

		public uint num_vertices;
		public uint num_instances;
		public uint base_vertex;
		public uint base_instance;

		/// <summary>
		/// Builds one line per field, separated by newlines, with no newline after the last field.
		/// A zeroed record gives four lines, and the last one reads base_instance: 0.
		/// </summary>
		public override string ToString() {
			string result = "";
			result += string.Format("num_vertices: {0}\n", num_vertices);
			result += string.Format("num_instances: {0}\n", num_instances);
			result += string.Format("base_vertex: {0}\n", base_vertex);
			result += string.Format("base_instance: {0}", base_instance);
			return result;
		}
	};

	/// <summary>
	/// Layout of one indirect indexed-draw record. It has four uint fields plus one int, 20 bytes
	/// in all, which is why drawElementsIndirect defaults its stride to 20 rather than 16.
	/// </summary>
	public struct DrawElementsIndirect {

		public uint num_indices;
		public uint num_instances;
		public uint base_index;
		/// <summary>
		/// base_vertex is the only signed field, matching the int base_vertex parameter of
		/// drawElements, so unlike the others it can hold a negative value.
		/// </summary>
		public int base_vertex;
		public uint base_instance;

		public override string ToString() {
			string result = "";
			result += string.Format("num_indices: {0}\n", num_indices);
			result += string.Format("num_instances: {0}\n", num_instances);
			result += string.Format("base_index: {0}\n", base_index);
			result += string.Format("base_vertex: {0}\n", base_vertex);
			result += string.Format("base_instance: {0}", base_instance);
			return result;
		}
	};

	/// <summary>
	/// Layout of one indirect mesh-dispatch record. It has three group counts plus a padding field,
	/// 16 bytes in total, which matches the default stride of drawMeshIndirect.
	/// </summary>
	public struct DrawMeshIndirect {

		public uint group_width;
		public uint group_height;
		public uint group_depth;
		/// <summary>
		/// padding carries no count of its own. It keeps the record at four uints, and ToString
		/// leaves it out.
		/// </summary>
		public uint padding;

		/// <summary>
		/// Unlike the other two ToString overrides, this one ends with a newline after group_depth,
		/// because padding is not printed after it.
		/// </summary>
		public override string ToString() {
			string result = "";
			result += string.Format("group_width: {0}\n", group_width);
			result += string.Format("group_height: {0}\n", group_height);
			result += string.Format("group_depth: {0}\n", group_depth);
			return result;
		}
	};

	/// <summary>
	/// Sets one uniform slot from a single marshalable value. The native side is first asked for a
	/// pointer to size bytes for this index. A non-null pointer receives the value directly; on
	/// IntPtr.Zero the value is staged in a temporary block, passed to tsCommand_setUniformData and
	/// freed. For a struct of four floats, size is 16, so 16 bytes are requested on both branches.
	/// </summary>
	public void setUniform<Type>(uint index, Type data) {

		// Marshal.SizeOf on the boxed value gives the unmanaged size, which can differ from the
		// managed one. Type must be something the marshaller can lay out, otherwise this line
		// throws before any native call.
		int size = Marshal.SizeOf(data);
		// The same byte count is used for the request here and, on the fallback branch, for the
		// set call.
		IntPtr ptr = tsCommand_getUniformData(self, index, (ulong)size);
		if(ptr == IntPtr.Zero) {
			ptr = Marshal.AllocHGlobal(size);
			// The false flag tells StructureToPtr not to release an old structure at the
			// destination. The block was just allocated and holds none.
			Marshal.StructureToPtr(data, ptr, false);
			tsCommand_setUniformData(self, index, ptr, (ulong)size);
			// The temporary block lives only for the set call and is freed as soon as that call
			// returns.
			Marshal.FreeHGlobal(ptr);
		} else {
			// Writing into the returned pointer skips both the temporary allocation and the set
			// call.
			Marshal.StructureToPtr(data, ptr, false);
		}
	}

	/// <summary>
	/// Array form of setUniform, using the same get-or-stage path. The element size comes from
	/// data[0], so an empty array throws IndexOutOfRangeException before any native call, and a
	/// null array throws NullReferenceException.
	/// </summary>
	public void setUniform<Type>(uint index, Type[] data) {

		int base_size = Marshal.SizeOf(data[0]);
		// The byte count is element size times length. For example, 3 elements of 12 bytes give
		// array_size 36. The product is computed in int and cast to ulong only for the native
		// call.
		int array_size = base_size * data.Length;
		IntPtr ptr = tsCommand_getUniformData(self, index, (ulong)array_size);
		if(ptr == IntPtr.Zero) {
			ptr = Marshal.AllocHGlobal(array_size);
			// Base.getData receives the array, the destination and the element size, and it
			// performs the write into unmanaged memory on both branches.
			Base.getData<Type>(data, ptr, base_size);
			tsCommand_setUniformData(self, index, ptr, (ulong)array_size);
			Marshal.FreeHGlobal(ptr);
		} else {
			Base.getData<Type>(data, ptr, base_size);
		}
	}

	/// <summary>
	/// Follows the same get-or-stage path as the single-value setUniform, but against the storage
	/// slots, through tsCommand_getStorageData and tsCommand_setStorageData.
	/// </summary>
	public void setStorage<Type>(uint index, Type data) {

		int size = Marshal.SizeOf(data);
		IntPtr ptr = tsCommand_getStorageData(self, index, (ulong)size);
		if(ptr == IntPtr.Zero) {
			ptr = Marshal.AllocHGlobal(size);
			Marshal.StructureToPtr(data, ptr, false);
			tsCommand_setStorageData(self, index, ptr, (ulong)size);
			Marshal.FreeHGlobal(ptr);
		} else {
			Marshal.StructureToPtr(data, ptr, false);
		}
	}

	/// <summary>
	/// Array form of setStorage. The size rule and the empty-array behaviour are those of the
	/// uniform array overload.
	/// </summary>
	public void setStorage<Type>(uint index, Type[] data) {

		int base_size = Marshal.SizeOf(data[0]);
		int array_size = base_size * data.Length;
		IntPtr ptr = tsCommand_getStorageData(self, index, (ulong)array_size);
		if(ptr == IntPtr.Zero) {
			ptr = Marshal.AllocHGlobal(array_size);
			Base.getData<Type>(data, ptr, base_size);
			tsCommand_setStorageData(self, index, ptr, (ulong)array_size);
			Marshal.FreeHGlobal(ptr);
		} else {
			Base.getData<Type>(data, ptr, base_size);
		}
	}

	/// <summary>
	/// Fills vertex stream index from an array using the get-or-stage path. There is no
	/// single-value overload for vertices, so even one vertex has to be passed as a one-element
	/// array.
	/// </summary>
	public void setVertices<Type>(uint index, Type[] data) {

		int base_size = Marshal.SizeOf(data[0]);
		int array_size = base_size * data.Length;
		IntPtr ptr = tsCommand_getVertexData(self, index, (ulong)array_size);
		if(ptr == IntPtr.Zero) {
			ptr = Marshal.AllocHGlobal(array_size);
			Base.getData<Type>(data, ptr, base_size);
			tsCommand_setVertexData(self, index, ptr, (ulong)array_size);
			Marshal.FreeHGlobal(ptr);
		} else {
			Base.getData<Type>(data, ptr, base_size);
		}
	}

	/// <summary>
	/// Writes 16-bit indices and tags them with Format.Ru16 here, whereas setIndexData takes the
	/// format from its caller.
	/// </summary>
	public void setIndices(short[] data) {

		// Each short is 2 bytes, so 6 indices give array_size 12. The size is fixed in code rather
		// than taken from Marshal.SizeOf.
		int array_size = 2 * data.Length;
		IntPtr ptr = tsCommand_getIndexData(self, Format.Ru16, (ulong)array_size);
		if(ptr == IntPtr.Zero) {
			ptr = Marshal.AllocHGlobal(array_size);
			// Marshal.Copy takes an element count, not a byte count, so it gets data.Length while
			// the native calls got array_size. An empty array gives size 0 and copies nothing.
			Marshal.Copy(data, 0, ptr, data.Length);
			tsCommand_setIndexData(self, Format.Ru16, ptr, (ulong)array_size);
			Marshal.FreeHGlobal(ptr);
		} else {
			Marshal.Copy(data, 0, ptr, data.Length);
		}
	}

	/// <summary>
	/// 32-bit counterpart of the short overload, tagged Format.Ru32. Each int is 4 bytes, so 6
	/// indices give 24 bytes.
	/// </summary>
	public void setIndices(int[] data) {

		int array_size = 4 * data.Length;
		IntPtr ptr = tsCommand_getIndexData(self, Format.Ru32, (ulong)array_size);
		if(ptr == IntPtr.Zero) {
			ptr = Marshal.AllocHGlobal(array_size);
			Marshal.Copy(data, 0, ptr, data.Length);
			tsCommand_setIndexData(self, Format.Ru32, ptr, (ulong)array_size);
			Marshal.FreeHGlobal(ptr);
		} else {
			Marshal.Copy(data, 0, ptr, data.Length);
		}
	}

	/// <summary>
	/// Stores one indirect record, such as a DrawArraysIndirect value, through the get-or-stage
	/// path. Unlike uniforms, storage and vertices, indirect data takes no slot index.
	/// </summary>
	public void setIndirect<Type>(Type data) {

		int size = Marshal.SizeOf(data);
		IntPtr ptr = tsCommand_getIndirectData(self, (ulong)size);
		if(ptr == IntPtr.Zero) {
			ptr = Marshal.AllocHGlobal(size);
			Marshal.StructureToPtr(data, ptr, false);
			tsCommand_setIndirectData(self, ptr, (ulong)size);
			Marshal.FreeHGlobal(ptr);
		} else {
			Marshal.StructureToPtr(data, ptr, false);
		}
	}

	/// <summary>
	/// Array form of setIndirect for several records at once. For example, 3 DrawElementsIndirect
	/// records of 20 bytes give 60 bytes, which matches the default drawElementsIndirect stride of
	/// 20.
	/// </summary>
	public void setIndirect<Type>(Type[] data) {

		int base_size = Marshal.SizeOf(data[0]);
		int array_size = base_size * data.Length;
		IntPtr ptr = tsCommand_getIndirectData(self, (ulong)array_size);
		if(ptr == IntPtr.Zero) {
			ptr = Marshal.AllocHGlobal(array_size);
			Base.getData<Type>(data, ptr, base_size);
			tsCommand_setIndirectData(self, ptr, (ulong)array_size);
			Marshal.FreeHGlobal(ptr);
		} else {
			Base.getData<Type>(data, ptr, base_size);
		}
	}

	////////////////////////////////////////////////////////////////////////////

	public Command() {
		// Creates a new native object and takes ownership, so the finalizer will delete it. The
		// HandleRef pairs the pointer with this wrapper, which keeps the wrapper reachable until
		// each native call that receives it has returned.
		self = new HandleRef(this, tsCommand_new());
		owner = true;
	}

	public Command(Command ptr) {
		// Wraps the pointer that tsCommand_copyPtr returns for the other command's handle. The new
		// wrapper is marked as owner without asking the native side.
		self = new HandleRef(this, tsCommand_copyPtr(ptr.getSelf()));
		owner = true;
	}

	public Command(IntPtr ptr) {
		// Adopts an existing native pointer. clonePtr and getPipeline-style factories in other
		// wrappers follow this pattern.
		self = new HandleRef(this, ptr);
		// Ownership is read from the native isOwnerPtr query rather than assumed. A wrapper around
		// a pointer the native side reports as not owned never deletes it in the finalizer.
		owner = tsCommand_isOwnerPtr(self);
	}

	~Command() {
		// Runs on the garbage collector's finalizer thread at no fixed time, and calls
		// tsCommand_delete only when owner is true.
		if(owner) tsCommand_delete(self);
	}

	////////////////////////////////////////////////////////////////////////////

	public bool equalPtr(Command ptr) {
		// The comparison is made by the native side on the two handles, not by managed reference
		// equality of the wrappers.
		return tsCommand_equalPtr(self, ptr.getSelf());
	}

	public Command clonePtr() {
		// The cloned pointer goes through the IntPtr constructor, so the new wrapper's owner flag
		// comes from the native side.
		return new Command(tsCommand_clonePtr(self));
	}

	public void clearPtr() {
		tsCommand_clearPtr(self);
	}

	public void destroyPtr() {
		// Leaves the owner flag as it is, so for an owning wrapper the finalizer still calls
		// tsCommand_delete later.
		tsCommand_destroyPtr(self);
	}

	public void acquirePtr() {
		tsCommand_acquirePtr(self);
	}

	public void unacquirePtr() {
		tsCommand_unacquirePtr(self);
	}

	public bool isValidPtr() {
		return tsCommand_isValidPtr(self);
	}

	public bool isOwnerPtr() {
		return tsCommand_isOwnerPtr(self);
	}

	public bool isConstPtr() {
		return tsCommand_isConstPtr(self);
	}

	public uint getCountPtr() {
		return tsCommand_getCountPtr(self);
	}

	public IntPtr getInternalPtr() {
		return tsCommand_getInternalPtr(self);
	}

	public HandleRef getSelf() {
		// The copy constructor and equalPtr use this to hand another command's handle to native
		// code.
		return self;
	}

	public IntPtr getSelfPtr() {
		// Exposes the raw pointer without the HandleRef. This is the form the array setters in
		// this class collect from other wrappers.
		return self.Handle;
	}

	////////////////////////////////////////////////////////////////////////////

	public Platform getPlatform() {
		return tsCommand_getPlatform(self);
	}

	public string getPlatformName() {
		// The native function returns a pointer, and Base.getCString turns it into the managed
		// string.
		return Base.getCString(tsCommand_getPlatformName(self));
	}

	public uint getIndex() {
		return tsCommand_getIndex(self);
	}

	public void setPipeline(Pipeline pipeline) {
		tsCommand_setPipeline(self, pipeline.getSelf());
	}

	public Pipeline getPipeline() {
		// Each call wraps the returned pointer in a new Pipeline object, so two calls give
		// different managed objects for the same native pointer.
		return new Pipeline(tsCommand_getPipeline(self));
	}

	public void setViewport(uint index, in Viewport viewport) {
		// The in modifier passes the viewport by read-only reference, and that same reference goes
		// on to the native call.
		tsCommand_setViewport(self, index, viewport);
	}

	public void setViewports(Viewport[] viewports) {
		// The whole array and its length go to native code together. The length is cast from int
		// to uint.
		tsCommand_setViewports(self, viewports, (uint)viewports.Length);
	}

	public void setScissor(uint index, in Scissor scissor) {
		tsCommand_setScissor(self, index, scissor);
	}

	public void setScissors(Scissor[] scissors) {
		tsCommand_setScissors(self, scissors, (uint)scissors.Length);
	}

	////////////////////////////////////////////////////////////////////////////

	public void setSampler(uint index, Sampler sampler) {
		tsCommand_setSampler(self, index, sampler.getSelf());
	}

	public void setSamplers(uint index, Sampler[] samplers) {
		// The native call takes raw pointers, so each sampler's pointer is copied, in order, into
		// a parallel IntPtr array. The starting index and the count are forwarded alongside it.
		IntPtr[] handles = new IntPtr[samplers.Length];
		for(int i = 0; i < samplers.Length; i++) handles[i] = samplers[i].getSelfPtr();
		tsCommand_setSamplers_ucAS(self, index, handles, (uint)samplers.Length);
	}

	////////////////////////////////////////////////////////////////////////////

	public void setTexture(uint index, Texture texture) {
		tsCommand_setTexture_uT(self, index, texture.getSelf());
	}

	public void setTexture(uint index, Texture texture, in Slice slice) {
		// The Slice overload uses its own native entry point and passes the slice by reference.
		tsCommand_setTexture_uTcS(self, index, texture.getSelf(), slice);
	}

	public void setTextures(uint index, Texture[] textures) {
		IntPtr[] handles = new IntPtr[textures.Length];
		for(int i = 0; i < textures.Length; i++) handles[i] = textures[i].getSelfPtr();
		tsCommand_setTextures_ucAT(self, index, handles, (uint)textures.Length);
	}

	public void setSurfaceTexture(uint index, Texture texture) {
		tsCommand_setSurfaceTexture_uT(self, index, texture.getSelf());
	}

	public void setSurfaceTexture(uint index, Texture texture, in Slice slice, Format format = Format.Unknown) {
		// format defaults to Format.Unknown, so callers that omit it still reach the four-argument
		// native function with that value.
		tsCommand_setSurfaceTexture_uTcSF(self, index, texture.getSelf(), slice, format);
	}

	public void setSurfaceTextures(uint index, Texture[] textures) {
		IntPtr[] handles = new IntPtr[textures.Length];
		for(int i = 0; i < textures.Length; i++) handles[i] = textures[i].getSelfPtr();
		tsCommand_setSurfaceTextures_ucAT(self, index, handles, (uint)textures.Length);
	}

	////////////////////////////////////////////////////////////////////////////

	public IntPtr getUniformData(uint index, ulong size) {
		return tsCommand_getUniformData(self, index, size);
	}

	public void setUniformData(uint index, IntPtr src, ulong size) {
		tsCommand_setUniformData(self, index, src, size);
	}

	public void setUniformData<Type>(uint index, Type[] src) {
		// Unlike setUniform, this always stages the array in a new unmanaged block and calls
		// setUniformData. It never asks the native side for a writable pointer first. An empty
		// array throws at src[0].
		int base_size = Marshal.SizeOf(src[0]);
		int array_size = base_size * src.Length;
		IntPtr src_ptr = Marshal.AllocHGlobal(array_size);
		Base.getData<Type>(src, src_ptr, base_size);
		setUniformData(index, src_ptr, (ulong)array_size);
		Marshal.FreeHGlobal(src_ptr);
	}

	public void setUniformBuffer(uint index, Buffer buffer, ulong offset = 0UL, ulong size = 0UL) {
		// offset and size both default to 0, and those zeros are forwarded as they are; no size is
		// computed here.
		tsCommand_setUniformBuffer(self, index, buffer.getSelf(), offset, size);
	}

	public void setUniformOffset(uint index, ulong offset, bool relative = false) {
		// relative defaults to false and is forwarded unchanged with the offset.
		tsCommand_setUniformOffset(self, index, offset, relative);
	}

	public void setUniformBuffers(uint index, Buffer[] buffers) {
		IntPtr[] buffers_handles = new IntPtr[buffers.Length];
		for(int i = 0; i < buffers.Length; i++) buffers_handles[i] = buffers[i].getSelfPtr();
		tsCommand_setUniformBuffers_ucAB(self, index, buffers_handles, (uint)buffers.Length);
	}

	public void setUniformBuffers(uint index, Buffer[] buffers, ulong[] offsets) {
		IntPtr[] buffers_handles = new IntPtr[buffers.Length];
		for(int i = 0; i < buffers.Length; i++) buffers_handles[i] = buffers[i].getSelfPtr();
		// The buffer count and the offset count are passed separately. Nothing here checks that
		// the two arrays have the same length.
		tsCommand_setUniformBuffers_ucABcA(self, index, buffers_handles, (uint)buffers.Length, offsets, (uint)offsets.Length);
	}

	public IntPtr getStorageData(uint index, ulong size) {
		return tsCommand_getStorageData(self, index, size);
	}

	public void setStorageData(uint index, IntPtr src, ulong size) {
		tsCommand_setStorageData(self, index, src, size);
	}

	public void setStorageData<Type>(uint index, Type[] src) {
		// Storage counterpart of setUniformData<Type>, with the same always-staged path and the
		// same need for a non-empty array.
		int base_size = Marshal.SizeOf(src[0]);
		int array_size = base_size * src.Length;
		IntPtr src_ptr = Marshal.AllocHGlobal(array_size);
		Base.getData<Type>(src, src_ptr, base_size);
		setStorageData(index, src_ptr, (ulong)array_size);
		Marshal.FreeHGlobal(src_ptr);
	}

	public void setStorageBuffer(uint index, Buffer buffer, ulong offset = 0UL, ulong size = 0UL) {
		tsCommand_setStorageBuffer(self, index, buffer.getSelf(), offset, size);
	}

	public void setStorageOffset(uint index, ulong offset, bool relative = false) {
		tsCommand_setStorageOffset(self, index, offset, relative);
	}

	public void setStorageBuffers(uint index, Buffer[] buffers) {
		IntPtr[] buffers_handles = new IntPtr[buffers.Length];
		for(int i = 0; i < buffers.Length; i++) buffers_handles[i] = buffers[i].getSelfPtr();
		tsCommand_setStorageBuffers_ucAB(self, index, buffers_handles, (uint)buffers.Length);
	}

	public void setStorageBuffers(uint index, Buffer[] buffers, ulong[] offsets) {
		IntPtr[] buffers_handles = new IntPtr[buffers.Length];
		for(int i = 0; i < buffers.Length; i++) buffers_handles[i] = buffers[i].getSelfPtr();
		// Forwards both arrays as separate pointer-and-length pairs, like the uniform overload
		// with offsets.
		tsCommand_setStorageBuffers_ucABcA(self, index, buffers_handles, (uint)buffers.Length, offsets, (uint)offsets.Length);
	}

	public void setTracing(uint index, Tracing tracing) {
		tsCommand_setTracing(self, index, tracing.getSelf());
	}

	public void setTracings(uint index, Tracing[] tracings) {
		IntPtr[] tracings_handles = new IntPtr[tracings.Length];
		for(int i = 0; i < tracings.Length; i++) tracings_handles[i] = tracings[i].getSelfPtr();
		// Tracing objects are passed the same way as samplers and textures, as a parallel array of
		// raw pointers plus a count.
		tsCommand_setTracings_ucAT(self, index, tracings_handles, (uint)tracings.Length);
	}

	public void setTexelBuffer(uint index, Buffer buffer) {
		tsCommand_setTexelBuffer(self, index, buffer.getSelf());
	}

	public void setTexelBuffers(uint index, Buffer[] buffers) {
		IntPtr[] buffers_handles = new IntPtr[buffers.Length];
		for(int i = 0; i < buffers.Length; i++) buffers_handles[i] = buffers[i].getSelfPtr();
		tsCommand_setTexelBuffers_ucAB(self, index, buffers_handles, (uint)buffers.Length);
	}

	public void setTextureTable(uint index, TextureTable table) {
		tsCommand_setTextureTable(self, index, table.getSelf());
	}

	public void setTextureTables(uint index, TextureTable[] tables) {
		IntPtr[] tables_handles = new IntPtr[tables.Length];
		for(int i = 0; i < tables.Length; i++) tables_handles[i] = tables[i].getSelfPtr();
		tsCommand_setTextureTables_ucATT(self, index, tables_handles, (uint)tables.Length);
	}

	public void setStorageTable(uint index, BufferTable table) {
		tsCommand_setStorageTable(self, index, table.getSelf());
	}

	public void setStorageTables(uint index, BufferTable[] tables) {
		IntPtr[] tables_handles = new IntPtr[tables.Length];
		for(int i = 0; i < tables.Length; i++) tables_handles[i] = tables[i].getSelfPtr();
		tsCommand_setStorageTables_ucABT(self, index, tables_handles, (uint)tables.Length);
	}

	////////////////////////////////////////////////////////////////////////////

	public IntPtr getVertexData(uint index, ulong size) {
		return tsCommand_getVertexData(self, index, size);
	}

	public void setVertexData(uint index, IntPtr src, ulong size) {
		tsCommand_setVertexData(self, index, src, size);
	}

	public void setVertexData<Type>(uint index, Type[] src) {
		// Vertex counterpart of the staged setters. The byte count is the element size from src[0]
		// times the length, so 4 vertices of 32 bytes give 128.
		int base_size = Marshal.SizeOf(src[0]);
		int array_size = base_size * src.Length;
		IntPtr src_ptr = Marshal.AllocHGlobal(array_size);
		Base.getData<Type>(src, src_ptr, base_size);
		setVertexData(index, src_ptr, (ulong)array_size);
		Marshal.FreeHGlobal(src_ptr);
	}

	public void setVertexBuffer(uint index, Buffer buffer, ulong offset = 0UL) {
		tsCommand_setVertexBuffer(self, index, buffer.getSelf(), offset);
	}

	public void setVertexOffset(uint index, ulong offset, bool relative = false) {
		tsCommand_setVertexOffset(self, index, offset, relative);
	}

	public void setVertexBuffers(uint index, Buffer[] buffers) {
		IntPtr[] buffers_handles = new IntPtr[buffers.Length];
		for(int i = 0; i < buffers.Length; i++) buffers_handles[i] = buffers[i].getSelfPtr();
		tsCommand_setVertexBuffers_ucAB(self, index, buffers_handles, (uint)buffers.Length);
	}

	public void setVertexBuffers(uint index, Buffer[] buffers, ulong[] offsets) {
		IntPtr[] buffers_handles = new IntPtr[buffers.Length];
		for(int i = 0; i < buffers.Length; i++) buffers_handles[i] = buffers[i].getSelfPtr();
		tsCommand_setVertexBuffers_ucABcA(self, index, buffers_handles, (uint)buffers.Length, offsets, (uint)offsets.Length);
	}

	public IntPtr getIndexData(Format format, ulong size) {
		return tsCommand_getIndexData(self, format, size);
	}

	public void setIndexData(Format format, IntPtr src, ulong size) {
		tsCommand_setIndexData(self, format, src, size);
	}

	public void setIndexData<Type>(Format format, Type[] src) {
		// The format comes from the caller and the byte count from the element type, independently
		// of each other. An int array of 6 gives 24 bytes whatever format is passed.
		int base_size = Marshal.SizeOf(src[0]);
		int array_size = base_size * src.Length;
		IntPtr src_ptr = Marshal.AllocHGlobal(array_size);
		Base.getData<Type>(src, src_ptr, base_size);
		setIndexData(format, src_ptr, (ulong)array_size);
		Marshal.FreeHGlobal(src_ptr);
	}

	public void setIndexBuffer(Format format, Buffer buffer, ulong offset = 0UL) {
		tsCommand_setIndexBuffer(self, format, buffer.getSelf(), offset);
	}

	public void setIndexOffset(ulong offset, bool relative = false) {
		// Unlike the vertex, uniform and storage offsets, the index offset has no slot index.
		tsCommand_setIndexOffset(self, offset, relative);
	}

	public IntPtr getIndirectData(ulong size) {
		return tsCommand_getIndirectData(self, size);
	}

	public void setIndirectData(IntPtr src, ulong size) {
		tsCommand_setIndirectData(self, src, size);
	}

	public void setIndirectData<Type>(Type[] src) {
		// Staged array form for indirect records. In contrast to setIndirect, it never calls
		// getIndirectData.
		int base_size = Marshal.SizeOf(src[0]);
		int array_size = base_size * src.Length;
		IntPtr src_ptr = Marshal.AllocHGlobal(array_size);
		Base.getData<Type>(src, src_ptr, base_size);
		setIndirectData(src_ptr, (ulong)array_size);
		Marshal.FreeHGlobal(src_ptr);
	}

	public void setIndirectBuffer(Buffer buffer, ulong offset = 0UL) {
		tsCommand_setIndirectBuffer(self, buffer.getSelf(), offset);
	}

	public void setIndirectOffset(ulong offset, bool relative = false) {
		tsCommand_setIndirectOffset(self, offset, relative);
	}

	////////////////////////////////////////////////////////////////////////////

	public void setBlendColor(in Color color) {
		tsCommand_setBlendColor_cC(self, color);
	}

	public void setBlendColor(float r, float g, float b, float a) {
		tsCommand_setBlendColor_ffff(self, r, g, b, a);
	}

	public void setStencilRef(uint ref_) {
		tsCommand_setStencilRef(self, ref_);
	}

	////////////////////////////////////////////////////////////////////////////

	public void drawArrays(uint num_vertices, uint base_vertex = 0) {
		tsCommand_drawArrays(self, num_vertices, base_vertex);
	}

	public void drawArraysInstanced(uint num_vertices, uint base_vertex, uint num_instances, uint base_instance = 0) {
		tsCommand_drawArraysInstanced(self, num_vertices, base_vertex, num_instances, base_instance);
	}

	public void drawArraysIndirect(uint num_draws, ulong stride = 16UL) {
		// The default stride of 16 is the size of DrawArraysIndirect. num_draws and stride are
		// forwarded without any check against data set earlier.
		tsCommand_drawArraysIndirect_uz(self, num_draws, stride);
	}

	public void drawArraysIndirect(Buffer buffer, ulong offset, uint num_draws, ulong stride = 16UL) {
		// Takes the buffer and byte offset as arguments and calls a separate native entry point
		// from the two-argument overload.
		tsCommand_drawArraysIndirect_Bzuz(self, buffer.getSelf(), offset, num_draws, stride);
	}

	public void drawElements(uint num_indices, uint base_index = 0, int base_vertex = 0) {
		tsCommand_drawElements(self, num_indices, base_index, base_vertex);
	}

	public void drawElementsInstanced(uint num_indices, uint base_index, uint num_instances) {
		// This three-argument overload has no base_vertex or base_instance. It goes to its own
		// native entry point rather than passing zeros to the five-argument one.
		tsCommand_drawElementsInstanced_uuu(self, num_indices, base_index, num_instances);
	}

	public void drawElementsInstanced(uint num_indices, uint base_index, int base_vertex, uint num_instances, uint base_instance = 0) {
		tsCommand_drawElementsInstanced_uuiuu(self, num_indices, base_index, base_vertex, num_instances, base_instance);
	}

	public void drawElementsIndirect(uint num_draws, ulong stride = 20UL) {
		// The default stride of 20 equals the size of DrawElementsIndirect: four uints and one
		// int, 4 bytes each.
		tsCommand_drawElementsIndirect_uz(self, num_draws, stride);
	}

	public void drawElementsIndirect(Buffer buffer, ulong offset, uint num_draws, ulong stride = 20UL) {
		tsCommand_drawElementsIndirect_Bzuz(self, buffer.getSelf(), offset, num_draws, stride);
	}

	public void drawMesh(uint width, uint height = 1, uint depth = 1) {
		// height and depth default to 1, so drawMesh(8) forwards 8, 1, 1.
		tsCommand_drawMesh(self, width, height, depth);
	}

	public void drawMeshIndirect(uint num_draws, ulong stride = 16UL) {
		// The default stride of 16 equals the size of DrawMeshIndirect, padding included.
		tsCommand_drawMeshIndirect_uz(self, num_draws, stride);
	}

	public void drawMeshIndirect(Buffer buffer, ulong offset, uint num_draws, ulong stride = 16UL) {
		tsCommand_drawMeshIndirect_Bzuz(self, buffer.getSelf(), offset, num_draws, stride);
	}

	////////////////////////////////////////////////////////////////////////////

	public void beginConditional(Buffer buffer, ulong offset) {
		// beginConditional and endConditional are plain forwards, and this class tracks no nesting
		// or pairing between them.
		tsCommand_beginConditional(self, buffer.getSelf(), offset);
	}

	public void endConditional() {
		tsCommand_endConditional(self);
	}

	////////////////////////////////////////////////////////////////////////////

	public bool beginQuery(Query query) {
		// Returns the native result as a bool. endQuery returns nothing, so this is the only
		// result the pair reports here.
		return tsCommand_beginQuery(self, query.getSelf());
	}

	public void endQuery(Query query) {
		tsCommand_endQuery(self, query.getSelf());
	}

	////////////////////////////////////////////////////////////////////////////

	public override string ToString() {
		// This local HandleRef shadows the field and holds the same value, so every query below
		// uses the wrapper's own handle.
		HandleRef self = getSelf();
		string result = "Ixtevio.Command: ";
		result += "Valid: "  + tsCommand_isValidPtr(self).ToString() + "; ";
		result += "Owner: "  + tsCommand_isOwnerPtr(self).ToString() + "; ";
		result += "Const: "  + tsCommand_isConstPtr(self).ToString() + "; ";
		result += "Count: "  + tsCommand_getCountPtr(self).ToString() + "; ";
		// The x8 format pads the hex value to at least eight digits, so 0x1a2b prints as
		// 0x00001a2b, and longer pointers print in full.
		result += "Internal: 0x" + tsCommand_getInternalPtr(self).ToString("x8") + "; ";
		result += "Self: 0x" + self.Handle.ToString("x8") + "; ";
		// This second Owner entry is the managed flag the finalizer checks. The first comes from
		// native isOwnerPtr, and the two are read from different places and need not agree.
		result += "Owner: " + owner.ToString();
		return result;
	}

	////////////////////////////////////////////////////////////////////////////

	public static implicit operator bool(Command ptr) {
		// A null reference converts to false instead of throwing, because the null check runs
		// before the native validity query.
		return ptr != null && tsCommand_isValidPtr(ptr.getSelf());
	}

	////////////////////////////////////////////////////////////////////////////

	protected HandleRef self;
	/// <summary>
	/// owner records whether the finalizer deletes the native object. It is set only in the
	/// constructors, and none of the shown methods change it, acquirePtr and unacquirePtr included.
	/// </summary>
	protected bool owner;

	////////////////////////////////////////////////////////////////////////////

	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCommand_new")]
	private static extern IntPtr tsCommand_new();
	/// <summary>
	/// tsCommand_delete is called only from the finalizer, and only for owning wrappers.
	/// </summary>
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCommand_delete")]
	private static extern void tsCommand_delete(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCommand_equalPtr")]
	private static extern bool tsCommand_equalPtr(HandleRef self, HandleRef ptr);
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCommand_copyPtr")]
	private static extern IntPtr tsCommand_copyPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCommand_clonePtr")]
	private static extern IntPtr tsCommand_clonePtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCommand_clearPtr")]
	private static extern void tsCommand_clearPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCommand_destroyPtr")]
	private static extern void tsCommand_destroyPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCommand_acquirePtr")]
	private static extern void tsCommand_acquirePtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCommand_unacquirePtr")]
	private static extern void tsCommand_unacquirePtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCommand_isValidPtr")]
	private static extern bool tsCommand_isValidPtr(HandleRef self);
	/// <summary>
	/// The same native answer serves the IntPtr constructor, isOwnerPtr and ToString, so adopting
	/// ownership and reporting it agree for pointers created that way.
	/// </summary>
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCommand_isOwnerPtr")]
	private static extern bool tsCommand_isOwnerPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCommand_isConstPtr")]
	private static extern bool tsCommand_isConstPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCommand_getCountPtr")]
	private static extern uint tsCommand_getCountPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCommand_getInternalPtr")]
	private static extern IntPtr tsCommand_getInternalPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCommand_getPlatform")]
	private static extern Platform tsCommand_getPlatform(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCommand_getPlatformName")]
	private static extern IntPtr tsCommand_getPlatformName(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCommand_getIndex")]
	private static extern uint tsCommand_getIndex(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCommand_setPipeline")]
	private static extern void tsCommand_setPipeline(HandleRef self, HandleRef pipeline);
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCommand_getPipeline")]
	private static extern IntPtr tsCommand_getPipeline(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCommand_setViewport")]
	private static extern void tsCommand_setViewport(HandleRef self, uint index, in Viewport viewport);
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCommand_setViewports")]
	private static extern void tsCommand_setViewports(HandleRef self, Viewport[] viewports, uint num_viewports);
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCommand_setScissor")]
	private static extern void tsCommand_setScissor(HandleRef self, uint index, in Scissor scissor);
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCommand_setScissors")]
	private static extern void tsCommand_setScissors(HandleRef self, Scissor[] scissors, uint num_scissors);
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCommand_setSampler")]
	private static extern void tsCommand_setSampler(HandleRef self, uint index, HandleRef sampler);
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCommand_setSamplers_ucAS")]
	private static extern void tsCommand_setSamplers_ucAS(HandleRef self, uint index, IntPtr[] samplers, uint samplers_size);
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCommand_setTexture_uT")]
	private static extern void tsCommand_setTexture_uT(HandleRef self, uint index, HandleRef texture);
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCommand_setTexture_uTcS")]
	private static extern void tsCommand_setTexture_uTcS(HandleRef self, uint index, HandleRef texture, in Slice slice);
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCommand_setTextures_ucAT")]
	private static extern void tsCommand_setTextures_ucAT(HandleRef self, uint index, IntPtr[] textures, uint textures_size);
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCommand_setSurfaceTexture_uT")]
	private static extern void tsCommand_setSurfaceTexture_uT(HandleRef self, uint index, HandleRef texture);
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCommand_setSurfaceTexture_uTcSF")]
	private static extern void tsCommand_setSurfaceTexture_uTcSF(HandleRef self, uint index, HandleRef texture, in Slice slice, Format format);
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCommand_setSurfaceTextures_ucAT")]
	private static extern void tsCommand_setSurfaceTextures_ucAT(HandleRef self, uint index, IntPtr[] textures, uint textures_size);
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCommand_getUniformData")]
	private static extern IntPtr tsCommand_getUniformData(HandleRef self, uint index, ulong size);
	/// <summary>
	/// The set functions receive a source pointer and a byte size, and every caller in this class
	/// frees a staged source block right after they return.
	/// </summary>
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCommand_setUniformData")]
	private static extern void tsCommand_setUniformData(HandleRef self, uint index, IntPtr src, ulong size);
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCommand_setUniformBuffer")]
	private static extern void tsCommand_setUniformBuffer(HandleRef self, uint index, HandleRef buffer, ulong offset, ulong size);
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCommand_setUniformOffset")]
	private static extern void tsCommand_setUniformOffset(HandleRef self, uint index, ulong offset, bool relative);
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCommand_setUniformBuffers_ucAB")]
	private static extern void tsCommand_setUniformBuffers_ucAB(HandleRef self, uint index, IntPtr[] buffers, uint buffers_size);
	/// <summary>
	/// The buffer pointers and the offsets go as two separate pointer-and-length pairs.
	/// </summary>
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCommand_setUniformBuffers_ucABcA")]
	private static extern void tsCommand_setUniformBuffers_ucABcA(HandleRef self, uint index, IntPtr[] buffers, uint buffers_size, ulong[] offsets, uint offsets_size);
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCommand_getStorageData")]
	private static extern IntPtr tsCommand_getStorageData(HandleRef self, uint index, ulong size);
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCommand_setStorageData")]
	private static extern void tsCommand_setStorageData(HandleRef self, uint index, IntPtr src, ulong size);
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCommand_setStorageBuffer")]
	private static extern void tsCommand_setStorageBuffer(HandleRef self, uint index, HandleRef buffer, ulong offset, ulong size);
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCommand_setStorageOffset")]
	private static extern void tsCommand_setStorageOffset(HandleRef self, uint index, ulong offset, bool relative);
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCommand_setStorageBuffers_ucAB")]
	private static extern void tsCommand_setStorageBuffers_ucAB(HandleRef self, uint index, IntPtr[] buffers, uint buffers_size);
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCommand_setStorageBuffers_ucABcA")]
	private static extern void tsCommand_setStorageBuffers_ucABcA(HandleRef self, uint index, IntPtr[] buffers, uint buffers_size, ulong[] offsets, uint offsets_size);
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCommand_setTracing")]
	private static extern void tsCommand_setTracing(HandleRef self, uint index, HandleRef tracing);
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCommand_setTracings_ucAT")]
	private static extern void tsCommand_setTracings_ucAT(HandleRef self, uint index, IntPtr[] tracings, uint tracings_size);
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCommand_setTexelBuffer")]
	private static extern void tsCommand_setTexelBuffer(HandleRef self, uint index, HandleRef buffer);
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCommand_setTexelBuffers_ucAB")]
	private static extern void tsCommand_setTexelBuffers_ucAB(HandleRef self, uint index, IntPtr[] buffers, uint buffers_size);
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCommand_setTextureTable")]
	private static extern void tsCommand_setTextureTable(HandleRef self, uint index, HandleRef table);
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCommand_setTextureTables_ucATT")]
	private static extern void tsCommand_setTextureTables_ucATT(HandleRef self, uint index, IntPtr[] tables, uint tables_size);
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCommand_setStorageTable")]
	private static extern void tsCommand_setStorageTable(HandleRef self, uint index, HandleRef table);
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCommand_setStorageTables_ucABT")]
	private static extern void tsCommand_setStorageTables_ucABT(HandleRef self, uint index, IntPtr[] tables, uint tables_size);
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCommand_getVertexData")]
	private static extern IntPtr tsCommand_getVertexData(HandleRef self, uint index, ulong size);
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCommand_setVertexData")]
	private static extern void tsCommand_setVertexData(HandleRef self, uint index, IntPtr src, ulong size);
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCommand_setVertexBuffer")]
	private static extern void tsCommand_setVertexBuffer(HandleRef self, uint index, HandleRef buffer, ulong offset);
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCommand_setVertexOffset")]
	private static extern void tsCommand_setVertexOffset(HandleRef self, uint index, ulong offset, bool relative);
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCommand_setVertexBuffers_ucAB")]
	private static extern void tsCommand_setVertexBuffers_ucAB(HandleRef self, uint index, IntPtr[] buffers, uint buffers_size);
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCommand_setVertexBuffers_ucABcA")]
	private static extern void tsCommand_setVertexBuffers_ucABcA(HandleRef self, uint index, IntPtr[] buffers, uint buffers_size, ulong[] offsets, uint offsets_size);
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCommand_getIndexData")]
	private static extern IntPtr tsCommand_getIndexData(HandleRef self, Format format, ulong size);
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCommand_setIndexData")]
	private static extern void tsCommand_setIndexData(HandleRef self, Format format, IntPtr src, ulong size);
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCommand_setIndexBuffer")]
	private static extern void tsCommand_setIndexBuffer(HandleRef self, Format format, HandleRef buffer, ulong offset);
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCommand_setIndexOffset")]
	private static extern void tsCommand_setIndexOffset(HandleRef self, ulong offset, bool relative);
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCommand_getIndirectData")]
	private static extern IntPtr tsCommand_getIndirectData(HandleRef self, ulong size);
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCommand_setIndirectData")]
	private static extern void tsCommand_setIndirectData(HandleRef self, IntPtr src, ulong size);
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCommand_setIndirectBuffer")]
	private static extern void tsCommand_setIndirectBuffer(HandleRef self, HandleRef buffer, ulong offset);
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCommand_setIndirectOffset")]
	private static extern void tsCommand_setIndirectOffset(HandleRef self, ulong offset, bool relative);
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCommand_setBlendColor_cC")]
	private static extern void tsCommand_setBlendColor_cC(HandleRef self, in Color color);
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCommand_setBlendColor_ffff")]
	private static extern void tsCommand_setBlendColor_ffff(HandleRef self, float r, float g, float b, float a);
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCommand_setStencilRef")]
	private static extern void tsCommand_setStencilRef(HandleRef self, uint ref_);
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCommand_drawArrays")]
	private static extern void tsCommand_drawArrays(HandleRef self, uint num_vertices, uint base_vertex);
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCommand_drawArraysInstanced")]
	private static extern void tsCommand_drawArraysInstanced(HandleRef self, uint num_vertices, uint base_vertex, uint num_instances, uint base_instance);
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCommand_drawArraysIndirect_uz")]
	private static extern void tsCommand_drawArraysIndirect_uz(HandleRef self, uint num_draws, ulong stride);
	/// <summary>
	/// Each explicit-buffer draw entry point takes the buffer handle and a byte offset ahead of
	/// num_draws and stride.
	/// </summary>
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCommand_drawArraysIndirect_Bzuz")]
	private static extern void tsCommand_drawArraysIndirect_Bzuz(HandleRef self, HandleRef buffer, ulong offset, uint num_draws, ulong stride);
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCommand_drawElements")]
	private static extern void tsCommand_drawElements(HandleRef self, uint num_indices, uint base_index, int base_vertex);
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCommand_drawElementsInstanced_uuu")]
	private static extern void tsCommand_drawElementsInstanced_uuu(HandleRef self, uint num_indices, uint base_index, uint num_instances);
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCommand_drawElementsInstanced_uuiuu")]
	private static extern void tsCommand_drawElementsInstanced_uuiuu(HandleRef self, uint num_indices, uint base_index, int base_vertex, uint num_instances, uint base_instance);
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCommand_drawElementsIndirect_uz")]
	private static extern void tsCommand_drawElementsIndirect_uz(HandleRef self, uint num_draws, ulong stride);
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCommand_drawElementsIndirect_Bzuz")]
	private static extern void tsCommand_drawElementsIndirect_Bzuz(HandleRef self, HandleRef buffer, ulong offset, uint num_draws, ulong stride);
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCommand_drawMesh")]
	private static extern void tsCommand_drawMesh(HandleRef self, uint width, uint height, uint depth);
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCommand_drawMeshIndirect_uz")]
	private static extern void tsCommand_drawMeshIndirect_uz(HandleRef self, uint num_draws, ulong stride);
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCommand_drawMeshIndirect_Bzuz")]
	private static extern void tsCommand_drawMeshIndirect_Bzuz(HandleRef self, HandleRef buffer, ulong offset, uint num_draws, ulong stride);
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCommand_beginConditional")]
	private static extern void tsCommand_beginConditional(HandleRef self, HandleRef buffer, ulong offset);
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCommand_endConditional")]
	private static extern void tsCommand_endConditional(HandleRef self);
	/// <summary>
	/// The only draw-or-query import here that returns a value.
	/// </summary>
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCommand_beginQuery")]
	private static extern bool tsCommand_beginQuery(HandleRef self, HandleRef query);
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCommand_endQuery")]
	private static extern void tsCommand_endQuery(HandleRef self, HandleRef query);
}

} // namespace Ixtevio
