/*
 * Wraps a native command object from the Ixtevio C library in a managed class. Each public method
 * forwards to a P/Invoke entry point whose first argument is the stored native handle. Single
 * resources (pipeline, samplers, textures, buffers, tables, queries) cross as their wrappers'
 * HandleRef, and arrays of them are flattened into IntPtr arrays of raw handles plus a count.
 * Inline uniform, storage, vertex, index and indirect data reaches the native side in one of two
 * ways: it is written straight into memory that a get call hands back, or it is staged in a
 * temporary unmanaged block that is freed after the matching set call. The owner flag is fixed at
 * construction, and the finalizer deletes the native object only when that flag is set.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixtevio {
	
	// Ixtevio Command
	public class Command {
		
		// Native handle
		protected HandleRef self;
		/// <summary>
		/// owner is decided once, in a constructor, and is what the finalizer checks before calling
		/// tsCommand_delete. acquirePtr, unacquirePtr, clearPtr and destroyPtr never change it, so
		/// it can differ from what isOwnerPtr reports later. self pairs the native pointer with
		/// this wrapper, which keeps the wrapper reachable until each native call that receives it
		/// has returned.
		/// </summary>
		protected bool owner;
		
		// Create command
		[DllImport("libIxtevioC_arm64d.dylib")]
		private static extern IntPtr tsCommand_new();
		
		// Delete command
		[DllImport("libIxtevioC_arm64d.dylib")]
		private static extern void tsCommand_delete(HandleRef self);
		
		// Command functions
		[DllImport("libIxtevioC_arm64d.dylib")] private static extern bool tsCommand_equalPtr(HandleRef self, HandleRef ptr);
		/// <summary>
		/// The Command(Command) constructor wraps copyPtr's result with owner forced to true.
		/// clonePtr's result instead goes through the IntPtr constructor, which asks the native
		/// side about ownership.
		/// </summary>
		[DllImport("libIxtevioC_arm64d.dylib")] private static extern IntPtr tsCommand_copyPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] private static extern IntPtr tsCommand_clonePtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] private static extern void tsCommand_clearPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] private static extern void tsCommand_destroyPtr(HandleRef self);
		
		// Acquire pointer
		[DllImport("libIxtevioC_arm64d.dylib")] private static extern void tsCommand_acquirePtr(HandleRef self);
		
		// Unacquire pointer
		[DllImport("libIxtevioC_arm64d.dylib")] private static extern void tsCommand_unacquirePtr(HandleRef self);
		
		// Command attributes
		[DllImport("libIxtevioC_arm64d.dylib")] private static extern bool tsCommand_isValidPtr(HandleRef self);
		/// <summary>
		/// These bool returns use the default P/Invoke bool marshalling: a 4-byte integer in which
		/// any nonzero value reads as true.
		/// </summary>
		[DllImport("libIxtevioC_arm64d.dylib")] private static extern bool tsCommand_isOwnerPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] private static extern bool tsCommand_isConstPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] private static extern uint tsCommand_getCountPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] private static extern IntPtr tsCommand_getInternalPtr(HandleRef self);
		/// <summary>
		/// Platform is an enum returned by value. getPlatformName returns a pointer to a native C
		/// string, which the public wrapper converts with Base.getCString.
		/// </summary>
		[DllImport("libIxtevioC_arm64d.dylib")] private static extern Platform tsCommand_getPlatform(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] private static extern IntPtr tsCommand_getPlatformName(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] private static extern uint tsCommand_getIndex(HandleRef self);
		
		// Set pipeline
		[DllImport("libIxtevioC_arm64d.dylib")] private static extern void tsCommand_setPipeline(HandleRef self, HandleRef pipeline);
		[DllImport("libIxtevioC_arm64d.dylib")] private static extern IntPtr tsCommand_getPipeline(HandleRef self);
		
		// Set viewports and scissors
		[DllImport("libIxtevioC_arm64d.dylib")] private static extern void tsCommand_setViewport(HandleRef self, uint index, in Viewport viewport);
		/// <summary>
		/// The marshaller hands the native side only a pointer to the first element of these struct
		/// arrays, so the element count travels as a separate uint argument.
		/// </summary>
		[DllImport("libIxtevioC_arm64d.dylib")] private static extern void tsCommand_setViewports(HandleRef self, Viewport[] viewports, uint num_viewports);
		[DllImport("libIxtevioC_arm64d.dylib")] private static extern void tsCommand_setScissor(HandleRef self, uint index, in Scissor scissor);
		[DllImport("libIxtevioC_arm64d.dylib")] private static extern void tsCommand_setScissors(HandleRef self, Scissor[] scissors, uint num_scissors);
		
		// Set texture
		[DllImport("libIxtevioC_arm64d.dylib")] private static extern void tsCommand_setSampler(HandleRef self, uint index, HandleRef sampler);
		/// <summary>
		/// Resource arrays cross as IntPtr arrays holding each wrapper's raw handle. Alongside them
		/// go a starting slot index and the element count.
		/// </summary>
		[DllImport("libIxtevioC_arm64d.dylib")] private static extern void tsCommand_setSamplers_ucAS(HandleRef self, uint index, IntPtr[] samplers, uint samplers_size);
		[DllImport("libIxtevioC_arm64d.dylib")] private static extern void tsCommand_setTexture_uT(HandleRef self, uint index, HandleRef texture);
		[DllImport("libIxtevioC_arm64d.dylib")] private static extern void tsCommand_setTexture_uTcS(HandleRef self, uint index, HandleRef texture, in Slice slice);
		[DllImport("libIxtevioC_arm64d.dylib")] private static extern void tsCommand_setTextures_ucAT(HandleRef self, uint index, IntPtr[] textures, uint textures_size);
		[DllImport("libIxtevioC_arm64d.dylib")] private static extern void tsCommand_setSurfaceTexture_uT(HandleRef self, uint index, HandleRef texture);
		[DllImport("libIxtevioC_arm64d.dylib")] private static extern void tsCommand_setSurfaceTexture_uTcSF(HandleRef self, uint index, HandleRef texture, in Slice slice, Format format);
		[DllImport("libIxtevioC_arm64d.dylib")] private static extern void tsCommand_setSurfaceTextures_ucAT(HandleRef self, uint index, IntPtr[] textures, uint textures_size);
		
		// Set buffer
		[DllImport("libIxtevioC_arm64d.dylib")] private static extern IntPtr tsCommand_getUniformData(HandleRef self, uint index, ulong size);
		/// <summary>
		/// Each data block pairs a get and a set call. The get call is asked for writable memory of
		/// a given byte size and may return IntPtr.Zero. In that case the generic helpers below
		/// fall back to the set call with a temporary copy.
		/// </summary>
		[DllImport("libIxtevioC_arm64d.dylib")] private static extern void tsCommand_setUniformData(HandleRef self, uint index, IntPtr src, ulong size);
		[DllImport("libIxtevioC_arm64d.dylib")] private static extern void tsCommand_setUniformBuffer(HandleRef self, uint index, HandleRef buffer, ulong offset, ulong size);
		[DllImport("libIxtevioC_arm64d.dylib")] private static extern void tsCommand_setUniformOffset(HandleRef self, uint index, ulong offset, bool relative);
		[DllImport("libIxtevioC_arm64d.dylib")] private static extern void tsCommand_setUniformBuffers_ucAB(HandleRef self, uint index, IntPtr[] buffers, uint buffers_size);
		/// <summary>
		/// The forms that take offsets add a parallel ulong array with its own length. Both lengths
		/// are passed exactly as given, so making them agree is up to the caller.
		/// </summary>
		[DllImport("libIxtevioC_arm64d.dylib")] private static extern void tsCommand_setUniformBuffers_ucABcA(HandleRef self, uint index, IntPtr[] buffers, uint buffers_size, ulong[] offsets, uint offsets_size);
		
		// Set storage
		[DllImport("libIxtevioC_arm64d.dylib")] private static extern IntPtr tsCommand_getStorageData(HandleRef self, uint index, ulong size);
		[DllImport("libIxtevioC_arm64d.dylib")] private static extern void tsCommand_setStorageData(HandleRef self, uint index, IntPtr src, ulong size);
		[DllImport("libIxtevioC_arm64d.dylib")] private static extern void tsCommand_setStorageBuffer(HandleRef self, uint index, HandleRef buffer, ulong offset, ulong size);
		[DllImport("libIxtevioC_arm64d.dylib")] private static extern void tsCommand_setStorageOffset(HandleRef self, uint index, ulong offset, bool relative);
		[DllImport("libIxtevioC_arm64d.dylib")] private static extern void tsCommand_setStorageBuffers_ucAB(HandleRef self, uint index, IntPtr[] buffers, uint buffers_size);
		[DllImport("libIxtevioC_arm64d.dylib")] private static extern void tsCommand_setStorageBuffers_ucABcA(HandleRef self, uint index, IntPtr[] buffers, uint buffers_size, ulong[] offsets, uint offsets_size);
		/// <summary>
		/// Tracing objects are bound with the same slot-index scheme as storage buffers, either
		/// singly or as an IntPtr array with a count.
		/// </summary>
		[DllImport("libIxtevioC_arm64d.dylib")] private static extern void tsCommand_setTracing(HandleRef self, uint index, HandleRef tracing);
		[DllImport("libIxtevioC_arm64d.dylib")] private static extern void tsCommand_setTracings_ucAT(HandleRef self, uint index, IntPtr[] tracings, uint tracings_size);
		
		// Set texel buffer
		[DllImport("libIxtevioC_arm64d.dylib")] private static extern void tsCommand_setTexelBuffer(HandleRef self, uint index, HandleRef buffer);
		[DllImport("libIxtevioC_arm64d.dylib")] private static extern void tsCommand_setTexelBuffers_ucAB(HandleRef self, uint index, IntPtr[] buffers, uint buffers_size);
		
		// Set descriptor table
		[DllImport("libIxtevioC_arm64d.dylib")] private static extern void tsCommand_setTextureTable(HandleRef self, uint index, HandleRef table);
		/// <summary>
		/// Texture tables and buffer tables are bound at slot indices like single resources, or
		/// several at once as an IntPtr array of their raw handles.
		/// </summary>
		[DllImport("libIxtevioC_arm64d.dylib")] private static extern void tsCommand_setTextureTables_ucATT(HandleRef self, uint index, IntPtr[] tables, uint tables_size);
		[DllImport("libIxtevioC_arm64d.dylib")] private static extern void tsCommand_setStorageTable(HandleRef self, uint index, HandleRef table);
		[DllImport("libIxtevioC_arm64d.dylib")] private static extern void tsCommand_setStorageTables_ucABT(HandleRef self, uint index, IntPtr[] tables, uint tables_size);
		
		// Set vertex buffer
		[DllImport("libIxtevioC_arm64d.dylib")] private static extern IntPtr tsCommand_getVertexData(HandleRef self, uint index, ulong size);
		[DllImport("libIxtevioC_arm64d.dylib")] private static extern void tsCommand_setVertexData(HandleRef self, uint index, IntPtr src, ulong size);
		[DllImport("libIxtevioC_arm64d.dylib")] private static extern void tsCommand_setVertexBuffer(HandleRef self, uint index, HandleRef buffer, ulong offset);
		[DllImport("libIxtevioC_arm64d.dylib")] private static extern void tsCommand_setVertexOffset(HandleRef self, uint index, ulong offset, bool relative);
		[DllImport("libIxtevioC_arm64d.dylib")] private static extern void tsCommand_setVertexBuffers_ucAB(HandleRef self, uint index, IntPtr[] buffers, uint buffers_size);
		[DllImport("libIxtevioC_arm64d.dylib")] private static extern void tsCommand_setVertexBuffers_ucABcA(HandleRef self, uint index, IntPtr[] buffers, uint buffers_size, ulong[] offsets, uint offsets_size);
		
		// Set index buffer
		[DllImport("libIxtevioC_arm64d.dylib")] private static extern IntPtr tsCommand_getIndexData(HandleRef self, Format format, ulong size);
		/// <summary>
		/// Index data and index buffers take a Format instead of a slot index. setIndices picks
		/// Ru16 or Ru32 from the array's element type.
		/// </summary>
		[DllImport("libIxtevioC_arm64d.dylib")] private static extern void tsCommand_setIndexData(HandleRef self, Format format, IntPtr src, ulong size);
		[DllImport("libIxtevioC_arm64d.dylib")] private static extern void tsCommand_setIndexBuffer(HandleRef self, Format format, HandleRef buffer, ulong offset);
		[DllImport("libIxtevioC_arm64d.dylib")] private static extern void tsCommand_setIndexOffset(HandleRef self, ulong offset, bool relative);
		
		// Set indirect buffer
		[DllImport("libIxtevioC_arm64d.dylib")] private static extern IntPtr tsCommand_getIndirectData(HandleRef self, ulong size);
		/// <summary>
		/// Indirect data has neither slot index nor format, only a byte size or a buffer with an
		/// offset.
		/// </summary>
		[DllImport("libIxtevioC_arm64d.dylib")] private static extern void tsCommand_setIndirectData(HandleRef self, IntPtr src, ulong size);
		[DllImport("libIxtevioC_arm64d.dylib")] private static extern void tsCommand_setIndirectBuffer(HandleRef self, HandleRef buffer, ulong offset);
		[DllImport("libIxtevioC_arm64d.dylib")] private static extern void tsCommand_setIndirectOffset(HandleRef self, ulong offset, bool relative);
		
		// Set parameters
		[DllImport("libIxtevioC_arm64d.dylib")] private static extern void tsCommand_setBlendColor_cC(HandleRef self, in Color color);
		/// <summary>
		/// The two blend colour entry points differ only in taking a Color struct by reference or
		/// four separate floats.
		/// </summary>
		[DllImport("libIxtevioC_arm64d.dylib")] private static extern void tsCommand_setBlendColor_ffff(HandleRef self, float r, float g, float b, float a);
		/// <summary>
		/// The parameter is named ref_ to avoid the C# ref keyword.
		/// </summary>
		[DllImport("libIxtevioC_arm64d.dylib")] private static extern void tsCommand_setStencilRef(HandleRef self, uint ref_);
		
		// Draw arrays
		[DllImport("libIxtevioC_arm64d.dylib")] private static extern void tsCommand_drawArrays(HandleRef self, uint num_vertices, uint base_vertex);
		/// <summary>
		/// The _uz indirect forms take no buffer, only a draw count and a stride in bytes. The
		/// _Bzuz forms also name a buffer and a byte offset into it.
		/// </summary>
		[DllImport("libIxtevioC_arm64d.dylib")] private static extern void tsCommand_drawArraysInstanced(HandleRef self, uint num_vertices, uint base_vertex, uint num_instances, uint base_instance);
		[DllImport("libIxtevioC_arm64d.dylib")] private static extern void tsCommand_drawArraysIndirect_uz(HandleRef self, uint num_draws, ulong stride);
		[DllImport("libIxtevioC_arm64d.dylib")] private static extern void tsCommand_drawArraysIndirect_Bzuz(HandleRef self, HandleRef buffer, ulong offset, uint num_draws, ulong stride);
		
		// Draw elements
		[DllImport("libIxtevioC_arm64d.dylib")] private static extern void tsCommand_drawElements(HandleRef self, uint num_indices, uint base_index, int base_vertex);
		/// <summary>
		/// The three-argument form passes neither base_vertex nor base_instance. The five-argument
		/// form passes both, with base_vertex signed.
		/// </summary>
		[DllImport("libIxtevioC_arm64d.dylib")] private static extern void tsCommand_drawElementsInstanced_uuu(HandleRef self, uint num_indices, uint base_index, uint num_instances);
		[DllImport("libIxtevioC_arm64d.dylib")] private static extern void tsCommand_drawElementsInstanced_uuiuu(HandleRef self, uint num_indices, uint base_index, int base_vertex, uint num_instances, uint base_instance);
		[DllImport("libIxtevioC_arm64d.dylib")] private static extern void tsCommand_drawElementsIndirect_uz(HandleRef self, uint num_draws, ulong stride);
		[DllImport("libIxtevioC_arm64d.dylib")] private static extern void tsCommand_drawElementsIndirect_Bzuz(HandleRef self, HandleRef buffer, ulong offset, uint num_draws, ulong stride);
		
		// Draw mesh
		[DllImport("libIxtevioC_arm64d.dylib")] private static extern void tsCommand_drawMesh(HandleRef self, uint width, uint height, uint depth);
		/// <summary>
		/// Mesh indirect draws follow the same _uz and _Bzuz split as the array and element draws.
		/// </summary>
		[DllImport("libIxtevioC_arm64d.dylib")] private static extern void tsCommand_drawMeshIndirect_uz(HandleRef self, uint num_draws, ulong stride);
		[DllImport("libIxtevioC_arm64d.dylib")] private static extern void tsCommand_drawMeshIndirect_Bzuz(HandleRef self, HandleRef buffer, ulong offset, uint num_draws, ulong stride);
		
		// Conditional rendering
		[DllImport("libIxtevioC_arm64d.dylib")] private static extern void tsCommand_beginConditional(HandleRef self, HandleRef buffer, ulong offset);
		/// <summary>
		/// endConditional takes only the handle, so it pairs with the most recent beginConditional
		/// on this command.
		/// </summary>
		[DllImport("libIxtevioC_arm64d.dylib")] private static extern void tsCommand_endConditional(HandleRef self);
		
		// Queries
		[DllImport("libIxtevioC_arm64d.dylib")] private static extern bool tsCommand_beginQuery(HandleRef self, HandleRef query);
		/// <summary>
		/// beginQuery reports a bool from the native side, while endQuery returns nothing.
		/// </summary>
		[DllImport("libIxtevioC_arm64d.dylib")] private static extern void tsCommand_endQuery(HandleRef self, HandleRef query);
		
		//
		//	Templates
		//
		
		// Set uniform data
		public void setUniform<Type>(uint index, Type data) {
			// size is the marshalled size of data. A struct of four floats gives 16, so 16 bytes
			// are requested for slot index. A null reference makes Marshal.SizeOf throw
			// ArgumentNullException before any native call.
			int size = Marshal.SizeOf(data); IntPtr data_ptr = tsCommand_getUniformData(self, index, (ulong)size);
			// IntPtr.Zero means no direct memory was handed out, so the value is staged in a
			// temporary unmanaged block instead.
			if(data_ptr == IntPtr.Zero) {
				data_ptr = Marshal.AllocHGlobal(size);
				// fDeleteOld is false because the freshly allocated block holds no earlier
				// structure to release.
				Marshal.StructureToPtr(data, data_ptr, false);
				tsCommand_setUniformData(self, index, data_ptr, (ulong)size);
				// The block lives only until setUniformData returns, so the native call must take
				// the bytes it needs from src before then.
				Marshal.FreeHGlobal(data_ptr);
			} else {
				// On the direct path the struct is written straight into the returned native
				// memory, and no set call follows.
				Marshal.StructureToPtr(data, data_ptr, false);
			}
		}
		public void setUniform<Type>(uint index, Type[] data) {
			// Element size comes from data[0], so an empty array throws IndexOutOfRangeException
			// before any native call. length is the byte total, so 3 elements of 12 bytes give 36.
			// It is computed as an int and must fit in Int32.
			int size = Marshal.SizeOf(data[0]), length = size * data.Length;
			IntPtr data_ptr = tsCommand_getUniformData(self, index, (ulong)length);
			if(data_ptr == IntPtr.Zero) {
				data_ptr = Marshal.AllocHGlobal(length);
				// Base.getData receives the array, the destination block and the element size. The
				// same call fills memory on both paths.
				Base.getData(data, data_ptr, size);
				tsCommand_setUniformData(self, index, data_ptr, (ulong)length);
				Marshal.FreeHGlobal(data_ptr);
			} else {
				// This is the same fill as the staging branch, but it writes into the native
				// memory, and no setUniformData call follows.
				Base.getData(data, data_ptr, size);
			}
		}
		
		// Set storage data
		public void setStorage<Type>(uint index, Type data) {
			// This uses the same two-path scheme as setUniform, against the storage get and set
			// entry points of slot index.
			int size = Marshal.SizeOf(data); IntPtr data_ptr = tsCommand_getStorageData(self, index, (ulong)size);
			if(data_ptr == IntPtr.Zero) {
				data_ptr = Marshal.AllocHGlobal(size);
				Marshal.StructureToPtr(data, data_ptr, false);
				tsCommand_setStorageData(self, index, data_ptr, (ulong)size);
				Marshal.FreeHGlobal(data_ptr);
			} else {
				Marshal.StructureToPtr(data, data_ptr, false);
			}
		}
		public void setStorage<Type>(uint index, Type[] data) {
			// The storage array variant follows the same byte-count rule and the same empty-array
			// failure as the uniform array version.
			int size = Marshal.SizeOf(data[0]), length = size * data.Length;
			IntPtr data_ptr = tsCommand_getStorageData(self, index, (ulong)length);
			if(data_ptr == IntPtr.Zero) {
				data_ptr = Marshal.AllocHGlobal(length);
				Base.getData(data, data_ptr, size);
				tsCommand_setStorageData(self, index, data_ptr, (ulong)length);
				Marshal.FreeHGlobal(data_ptr);
			} else {
				Base.getData(data, data_ptr, size);
			}
		}
		
		// Set vertices
		public void setVertices<Type>(uint index, Type[] data) {
			// Vertex data exists only as an array and goes to vertex slot index. For example, 4
			// vertices of 32 bytes request 128 bytes.
			int size = Marshal.SizeOf(data[0]), length = size * data.Length;
			IntPtr data_ptr = tsCommand_getVertexData(self, index, (ulong)length);
			if(data_ptr == IntPtr.Zero) {
				data_ptr = Marshal.AllocHGlobal(length);
				Base.getData(data, data_ptr, size);
				tsCommand_setVertexData(self, index, data_ptr, (ulong)length);
				Marshal.FreeHGlobal(data_ptr);
			} else {
				Base.getData(data, data_ptr, size);
			}
		}
		
		// Set indices
		public void setIndices(short[] data) {
			// Each short takes two bytes, so 6 indices ask for 12 bytes tagged Format.Ru16. An
			// empty array requests 0 bytes and copies nothing.
			int length = 2 * data.Length;
			IntPtr data_ptr = tsCommand_getIndexData(self, Format.Ru16, (ulong)length);
			if(data_ptr == IntPtr.Zero) {
				data_ptr = Marshal.AllocHGlobal(length);
				// Marshal.Copy counts elements, not bytes, so it gets data.Length while the native
				// calls get the byte length.
				Marshal.Copy(data, 0, data_ptr, data.Length);
				tsCommand_setIndexData(self, Format.Ru16, data_ptr, (ulong)length);
				Marshal.FreeHGlobal(data_ptr);
			} else {
				Marshal.Copy(data, 0, data_ptr, data.Length);
			}
		}
		/// <summary>
		/// Each int takes four bytes with Format.Ru32, so 6 indices ask for 24 bytes. Values are
		/// copied bit for bit, so indices stored as negative signed numbers reach the native side
		/// unchanged.
		/// </summary>
		public void setIndices(int[] data) {
			int length = 4 * data.Length;
			IntPtr data_ptr = tsCommand_getIndexData(self, Format.Ru32, (ulong)length);
			if(data_ptr == IntPtr.Zero) {
				data_ptr = Marshal.AllocHGlobal(length);
				Marshal.Copy(data, 0, data_ptr, data.Length);
				tsCommand_setIndexData(self, Format.Ru32, data_ptr, (ulong)length);
				Marshal.FreeHGlobal(data_ptr);
			} else {
				Marshal.Copy(data, 0, data_ptr, data.Length);
			}
		}
		
		// Set indirect buffer
		public void setIndirect<Type>(Type data) {
			// A single indirect record has no slot index. A DrawArraysIndirect value gives 16
			// bytes and a DrawElementsIndirect value gives 20.
			int size = Marshal.SizeOf(data); IntPtr data_ptr = tsCommand_getIndirectData(self, (ulong)size);
			if(data_ptr == IntPtr.Zero) {
				data_ptr = Marshal.AllocHGlobal(size);
				Marshal.StructureToPtr(data, data_ptr, false);
				tsCommand_setIndirectData(self, data_ptr, (ulong)size);
				Marshal.FreeHGlobal(data_ptr);
			} else {
				Marshal.StructureToPtr(data, data_ptr, false);
			}
		}
		/// <summary>
		/// Several indirect records are staged back to back. For example, 3 DrawElementsIndirect
		/// entries need 60 bytes, which matches num_draws 3 at the default stride of 20.
		/// </summary>
		public void setIndirect<Type>(Type[] data) {
			int size = Marshal.SizeOf(data[0]), length = size * data.Length;
			IntPtr data_ptr = tsCommand_getIndirectData(self, (ulong)length);
			if(data_ptr == IntPtr.Zero) {
				data_ptr = Marshal.AllocHGlobal(length);
				Base.getData(data, data_ptr, size);
				tsCommand_setIndirectData(self, data_ptr, (ulong)length);
				Marshal.FreeHGlobal(data_ptr);
			} else {
				Base.getData(data, data_ptr, size);
			}
		}
		
		//
		//	Instance
		//
		
		// Constructors
		public Command() { self = new HandleRef(this, tsCommand_new()); owner = true; }
		/// <summary>
		/// This wraps the handle from tsCommand_copyPtr and always owns it, so the finalizer will
		/// delete it. Passing a null ptr throws NullReferenceException at ptr.getSelf().
		/// </summary>
		public Command(Command ptr) { self = new HandleRef(this, tsCommand_copyPtr(ptr.getSelf())); owner = true; }
		/// <summary>
		/// Wrapping a raw pointer asks the native side once whether this handle owns its object,
		/// and stores the answer in owner for the finalizer.
		/// </summary>
		public Command(IntPtr ptr) { self = new HandleRef(this, ptr); owner = tsCommand_isOwnerPtr(self); }
		
		// Destructor
		~Command() { if(owner) tsCommand_delete(self); }
		
		// Command functions
		public bool           equalPtr(Command ptr) { return tsCommand_equalPtr(self, ptr.getSelf()); }
		/// <summary>
		/// The clone goes through the IntPtr constructor, so its owner flag comes from the native
		/// side instead of being forced true as in the copy constructor.
		/// </summary>
		public Command        clonePtr() { return new Command(tsCommand_clonePtr(self)); }
		/// <summary>
		/// clearPtr and destroyPtr only forward to the native side. owner stays as it was, so the
		/// finalizer still calls tsCommand_delete later when owner is true.
		/// </summary>
		public void           clearPtr() { tsCommand_clearPtr(self); }
		public void           destroyPtr() { tsCommand_destroyPtr(self); }
		
		// Acquire pointer
		public void           acquirePtr() { tsCommand_acquirePtr(self); }
		
		// Unacquire pointer
		public void           unacquirePtr() { tsCommand_unacquirePtr(self); }
		
		// Command attributes
		public bool           isValidPtr() { return tsCommand_isValidPtr(self); }
		/// <summary>
		/// isOwnerPtr queries the native side on every call, while the owner field keeps the value
		/// captured at construction.
		/// </summary>
		public bool           isOwnerPtr() { return tsCommand_isOwnerPtr(self); }
		public bool           isConstPtr() { return tsCommand_isConstPtr(self); }
		public uint           getCountPtr() { return tsCommand_getCountPtr(self); }
		public IntPtr         getInternalPtr() { return tsCommand_getInternalPtr(self); }
		/// <summary>
		/// getSelf returns the HandleRef used in single-object calls. getSelfPtr returns the bare
		/// handle that methods such as setTextures collect into IntPtr arrays.
		/// </summary>
		public HandleRef      getSelf() { return self; }
		public IntPtr         getSelfPtr() { return self.Handle; }
		public Platform       getPlatform() { return tsCommand_getPlatform(self); }
		/// <summary>
		/// The returned C string pointer is converted by Base.getCString into a managed string.
		/// </summary>
		public string         getPlatformName() { return Base.getCString(tsCommand_getPlatformName(self)); }
		public uint           getIndex() { return tsCommand_getIndex(self); }
		
		// Set pipeline
		public void           setPipeline(Pipeline pipeline) { tsCommand_setPipeline(self, pipeline.getSelf()); }
		/// <summary>
		/// Each call wraps the returned pointer in a new Pipeline through its IntPtr constructor,
		/// so two calls yield two distinct managed wrappers.
		/// </summary>
		public Pipeline       getPipeline() { return new Pipeline(tsCommand_getPipeline(self)); }
		
		// Set blend color
		public void           setBlendColor(in Color color) { tsCommand_setBlendColor_cC(self, in color); }
		/// <summary>
		/// Both overloads only forward: one passes the Color by reference and the other passes four
		/// floats.
		/// </summary>
		public void           setBlendColor(float r, float g, float b, float a) { tsCommand_setBlendColor_ffff(self, r, g, b, a); }
		public void           setStencilRef(uint ref_) { tsCommand_setStencilRef(self, ref_); }
		
		// Set viewports and scissors
		public void           setViewport(uint index, in Viewport viewport) { tsCommand_setViewport(self, index, in viewport); }
		/// <summary>
		/// Unlike setViewport, no start index is taken here; the whole array and its length go
		/// across together.
		/// </summary>
		public void           setViewports(Viewport[] viewports) { tsCommand_setViewports(self, viewports, (uint)viewports.Length); }
		public void           setScissor(uint index, in Scissor scissor) { tsCommand_setScissor(self, index, in scissor); }
		/// <summary>
		/// As with setViewports, the scissor array is passed with its length and no start index.
		/// </summary>
		public void           setScissors(Scissor[] scissors) { tsCommand_setScissors(self, scissors, (uint)scissors.Length); }
		
		// Set texture
		public void           setSampler(uint index, Sampler sampler) { tsCommand_setSampler(self, index, sampler.getSelf()); }
		/// <summary>
		/// This builds an IntPtr array of raw sampler handles in order, so samplers[i] sits at
		/// native array position i after start slot index. A null element throws
		/// NullReferenceException while the array is being filled.
		/// </summary>
		public void           setSamplers(uint index, Sampler[] samplers) { IntPtr[] samplers_ptr = new IntPtr[samplers.Length]; for(int i = 0; i < samplers.Length; i++) samplers_ptr[i] = samplers[i].getSelfPtr(); tsCommand_setSamplers_ucAS(self, index, samplers_ptr, (uint)samplers.Length); }
		public void           setTexture(uint index, Texture texture) { tsCommand_setTexture_uT(self, index, texture.getSelf()); }
		public void           setTexture(uint index, Texture texture, in Slice slice) { tsCommand_setTexture_uTcS(self, index, texture.getSelf(), in slice); }
		/// <summary>
		/// Texture handles are gathered the same way as samplers, keeping their order, and passed
		/// with a start slot and count.
		/// </summary>
		public void           setTextures(uint index, Texture[] textures) { IntPtr[] textures_ptr = new IntPtr[textures.Length]; for(int i = 0; i < textures.Length; i++) textures_ptr[i] = textures[i].getSelfPtr(); tsCommand_setTextures_ucAT(self, index, textures_ptr, (uint)textures.Length); }
		public void           setSurfaceTexture(uint index, Texture texture) { tsCommand_setSurfaceTexture_uT(self, index, texture.getSelf()); }
		/// <summary>
		/// format defaults to Format.Unknown when omitted, and the slice is passed by reference.
		/// </summary>
		public void           setSurfaceTexture(uint index, Texture texture, in Slice slice, Format format = Format.Unknown) { tsCommand_setSurfaceTexture_uTcSF(self, index, texture.getSelf(), in slice, format); }
		/// <summary>
		/// Surface textures are flattened to raw handles just like setTextures, but through the
		/// surface entry point.
		/// </summary>
		public void           setSurfaceTextures(uint index, Texture[] textures) { IntPtr[] textures_ptr = new IntPtr[textures.Length]; for(int i = 0; i < textures.Length; i++) textures_ptr[i] = textures[i].getSelfPtr(); tsCommand_setSurfaceTextures_ucAT(self, index, textures_ptr, (uint)textures.Length); }
		
		// Set uniform data
		public IntPtr         getUniformData(uint index, ulong size) { return tsCommand_getUniformData(self, index, size); }
		public void           setUniformData(uint index, IntPtr src, ulong size) { tsCommand_setUniformData(self, index, src, size); }
		/// <summary>
		/// Unlike setUniform&lt;Type&gt;, this always stages a temporary copy and never asks for
		/// direct memory. For example, 2 elements of 64 bytes allocate 128 bytes, which are freed
		/// after the call. An empty src throws at src[0].
		/// </summary>
		public void           setUniformData<Type>(uint index, Type[] src) { int size = Marshal.SizeOf(src[0]), length = size * src.Length; IntPtr src_ptr = Marshal.AllocHGlobal(length); Base.getData(src, src_ptr, size); setUniformData(index, src_ptr, (ulong)length); Marshal.FreeHGlobal(src_ptr); }
		
		// Set uniform buffer
		public void           setUniformBuffer(uint index, Buffer buffer, ulong offset = 0UL, ulong size = 0UL) { tsCommand_setUniformBuffer(self, index, buffer.getSelf(), offset, size); }
		/// <summary>
		/// relative defaults to false and is forwarded unchanged together with offset.
		/// </summary>
		public void           setUniformOffset(uint index, ulong offset, bool relative = false) { tsCommand_setUniformOffset(self, index, offset, relative); }
		public void           setUniformBuffers(uint index, Buffer[] buffers) { IntPtr[] buffers_ptr = new IntPtr[buffers.Length]; for(int i = 0; i < buffers.Length; i++) buffers_ptr[i] = buffers[i].getSelfPtr(); tsCommand_setUniformBuffers_ucAB(self, index, buffers_ptr, (uint)buffers.Length); }
		/// <summary>
		/// The buffer handles are flattened in order, and offsets is passed with its own length
		/// beside them.
		/// </summary>
		public void           setUniformBuffers(uint index, Buffer[] buffers, ulong[] offsets) { IntPtr[] buffers_ptr = new IntPtr[buffers.Length]; for(int i = 0; i < buffers.Length; i++) buffers_ptr[i] = buffers[i].getSelfPtr(); tsCommand_setUniformBuffers_ucABcA(self, index, buffers_ptr, (uint)buffers.Length, offsets, (uint)offsets.Length); }
		
		// Set storage data
		public IntPtr         getStorageData(uint index, ulong size) { return tsCommand_getStorageData(self, index, size); }
		public void           setStorageData(uint index, IntPtr src, ulong size) { tsCommand_setStorageData(self, index, src, size); }
		/// <summary>
		/// This is the storage counterpart of setUniformData&lt;Type&gt;: it always allocates,
		/// fills, sets and frees.
		/// </summary>
		public void           setStorageData<Type>(uint index, Type[] src) { int size = Marshal.SizeOf(src[0]), length = size * src.Length; IntPtr src_ptr = Marshal.AllocHGlobal(length); Base.getData(src, src_ptr, size); setStorageData(index, src_ptr, (ulong)length); Marshal.FreeHGlobal(src_ptr); }
		
		// Set storage buffer
		public void           setStorageBuffer(uint index, Buffer buffer, ulong offset = 0UL, ulong size = 0UL) { tsCommand_setStorageBuffer(self, index, buffer.getSelf(), offset, size); }
		public void           setStorageOffset(uint index, ulong offset, bool relative = false) { tsCommand_setStorageOffset(self, index, offset, relative); }
		public void           setStorageBuffers(uint index, Buffer[] buffers) { IntPtr[] buffers_ptr = new IntPtr[buffers.Length]; for(int i = 0; i < buffers.Length; i++) buffers_ptr[i] = buffers[i].getSelfPtr(); tsCommand_setStorageBuffers_ucAB(self, index, buffers_ptr, (uint)buffers.Length); }
		/// <summary>
		/// Storage buffers with offsets follow the same parallel-array pattern as
		/// setUniformBuffers.
		/// </summary>
		public void           setStorageBuffers(uint index, Buffer[] buffers, ulong[] offsets) { IntPtr[] buffers_ptr = new IntPtr[buffers.Length]; for(int i = 0; i < buffers.Length; i++) buffers_ptr[i] = buffers[i].getSelfPtr(); tsCommand_setStorageBuffers_ucABcA(self, index, buffers_ptr, (uint)buffers.Length, offsets, (uint)offsets.Length); }
		public void           setTracing(uint index, Tracing tracing) { tsCommand_setTracing(self, index, tracing.getSelf()); }
		/// <summary>
		/// Tracing handles are collected in order into an IntPtr array, just like buffers.
		/// </summary>
		public void           setTracings(uint index, Tracing[] tracings) { IntPtr[] tracings_ptr = new IntPtr[tracings.Length]; for(int i = 0; i < tracings.Length; i++) tracings_ptr[i] = tracings[i].getSelfPtr(); tsCommand_setTracings_ucAT(self, index, tracings_ptr, (uint)tracings.Length); }
		
		// Set texel buffer
		public void           setTexelBuffer(uint index, Buffer buffer) { tsCommand_setTexelBuffer(self, index, buffer.getSelf()); }
		/// <summary>
		/// Texel buffers are bound either singly by HandleRef or as raw handles from start slot
		/// index.
		/// </summary>
		public void           setTexelBuffers(uint index, Buffer[] buffers) { IntPtr[] buffers_ptr = new IntPtr[buffers.Length]; for(int i = 0; i < buffers.Length; i++) buffers_ptr[i] = buffers[i].getSelfPtr(); tsCommand_setTexelBuffers_ucAB(self, index, buffers_ptr, (uint)buffers.Length); }
		
		// Set descriptor table
		public void           setTextureTable(uint index, TextureTable table) { tsCommand_setTextureTable(self, index, table.getSelf()); }
		/// <summary>
		/// Texture tables are flattened to raw handles before crossing to the native side.
		/// </summary>
		public void           setTextureTables(uint index, TextureTable[] tables) { IntPtr[] tables_ptr = new IntPtr[tables.Length]; for(int i = 0; i < tables.Length; i++) tables_ptr[i] = tables[i].getSelfPtr(); tsCommand_setTextureTables_ucATT(self, index, tables_ptr, (uint)tables.Length); }
		public void           setStorageTable(uint index, BufferTable table) { tsCommand_setStorageTable(self, index, table.getSelf()); }
		/// <summary>
		/// Buffer tables bind through the storage-table entry point, one or several from slot
		/// index.
		/// </summary>
		public void           setStorageTables(uint index, BufferTable[] tables) { IntPtr[] tables_ptr = new IntPtr[tables.Length]; for(int i = 0; i < tables.Length; i++) tables_ptr[i] = tables[i].getSelfPtr(); tsCommand_setStorageTables_ucABT(self, index, tables_ptr, (uint)tables.Length); }
		
		// Set vertex buffer
		public IntPtr         getVertexData(uint index, ulong size) { return tsCommand_getVertexData(self, index, size); }
		public void           setVertexData(uint index, IntPtr src, ulong size) { tsCommand_setVertexData(self, index, src, size); }
		/// <summary>
		/// This is the vertex counterpart of setUniformData&lt;Type&gt;, always staging through a
		/// temporary block sized from src[0].
		/// </summary>
		public void           setVertexData<Type>(uint index, Type[] src) { int size = Marshal.SizeOf(src[0]), length = size * src.Length; IntPtr src_ptr = Marshal.AllocHGlobal(length); Base.getData(src, src_ptr, size); setVertexData(index, src_ptr, (ulong)length); Marshal.FreeHGlobal(src_ptr); }
		/// <summary>
		/// offset defaults to 0UL, so the buffer is bound from its start unless told otherwise.
		/// </summary>
		public void           setVertexBuffer(uint index, Buffer buffer, ulong offset = 0UL) { tsCommand_setVertexBuffer(self, index, buffer.getSelf(), offset); }
		public void           setVertexOffset(uint index, ulong offset, bool relative = false) { tsCommand_setVertexOffset(self, index, offset, relative); }
		public void           setVertexBuffers(uint index, Buffer[] buffers) { IntPtr[] buffers_ptr = new IntPtr[buffers.Length]; for(int i = 0; i < buffers.Length; i++) buffers_ptr[i] = buffers[i].getSelfPtr(); tsCommand_setVertexBuffers_ucAB(self, index, buffers_ptr, (uint)buffers.Length); }
		/// <summary>
		/// Vertex buffers with offsets pass the flattened handles and the offsets array, each with
		/// its own length.
		/// </summary>
		public void           setVertexBuffers(uint index, Buffer[] buffers, ulong[] offsets) { IntPtr[] buffers_ptr = new IntPtr[buffers.Length]; for(int i = 0; i < buffers.Length; i++) buffers_ptr[i] = buffers[i].getSelfPtr(); tsCommand_setVertexBuffers_ucABcA(self, index, buffers_ptr, (uint)buffers.Length, offsets, (uint)offsets.Length); }
		
		// Set index buffer
		public IntPtr         getIndexData(Format format, ulong size) { return tsCommand_getIndexData(self, format, size); }
		public void           setIndexData(Format format, IntPtr src, ulong size) { tsCommand_setIndexData(self, format, src, size); }
		/// <summary>
		/// The element type and format are not checked against each other here. The caller pairs
		/// them, for example 4-byte ints with Ru32.
		/// </summary>
		public void           setIndexData<Type>(Format format, Type[] src) { int size = Marshal.SizeOf(src[0]), length = size * src.Length; IntPtr src_ptr = Marshal.AllocHGlobal(length); Base.getData(src, src_ptr, size); setIndexData(format, src_ptr, (ulong)length); Marshal.FreeHGlobal(src_ptr); }
		/// <summary>
		/// offset defaults to 0UL, and format travels with the buffer.
		/// </summary>
		public void           setIndexBuffer(Format format, Buffer buffer, ulong offset = 0UL) { tsCommand_setIndexBuffer(self, format, buffer.getSelf(), offset); }
		public void           setIndexOffset(ulong offset, bool relative = false) { tsCommand_setIndexOffset(self, offset, relative); }
		
		// Set indirect buffer
		public IntPtr         getIndirectData(ulong size) { return tsCommand_getIndirectData(self, size); }
		public void           setIndirectData(IntPtr src, ulong size) { tsCommand_setIndirectData(self, src, size); }
		/// <summary>
		/// This is the indirect counterpart of the always-staging helpers, sized as element size
		/// times count.
		/// </summary>
		public void           setIndirectData<Type>(Type[] src) { int size = Marshal.SizeOf(src[0]), length = size * src.Length; IntPtr src_ptr = Marshal.AllocHGlobal(length); Base.getData(src, src_ptr, size); setIndirectData(src_ptr, (ulong)length); Marshal.FreeHGlobal(src_ptr); }
		/// <summary>
		/// The buffer is bound with a default offset of 0UL and no slot index.
		/// </summary>
		public void           setIndirectBuffer(Buffer buffer, ulong offset = 0UL) { tsCommand_setIndirectBuffer(self, buffer.getSelf(), offset); }
		public void           setIndirectOffset(ulong offset, bool relative = false) { tsCommand_setIndirectOffset(self, offset, relative); }
		
		// Draw arrays
		public void           drawArrays(uint num_vertices, uint base_vertex = 0) { tsCommand_drawArrays(self, num_vertices, base_vertex); }
		/// <summary>
		/// base_instance defaults to 0, while num_instances must be given.
		/// </summary>
		public void           drawArraysInstanced(uint num_vertices, uint base_vertex, uint num_instances, uint base_instance = 0) { tsCommand_drawArraysInstanced(self, num_vertices, base_vertex, num_instances, base_instance); }
		/// <summary>
		/// The default stride of 16 equals the size of DrawArraysIndirect: four 4-byte uints.
		/// </summary>
		public void           drawArraysIndirect(uint num_draws, ulong stride = 16UL) { tsCommand_drawArraysIndirect_uz(self, num_draws, stride); }
		/// <summary>
		/// offset is a byte position in buffer where the first 16-byte record is read by default.
		/// </summary>
		public void           drawArraysIndirect(Buffer buffer, ulong offset, uint num_draws, ulong stride = 16UL) { tsCommand_drawArraysIndirect_Bzuz(self, buffer.getSelf(), offset, num_draws, stride); }
		
		// Draw elements
		public void           drawElements(uint num_indices, uint base_index = 0, int base_vertex = 0) { tsCommand_drawElements(self, num_indices, base_index, base_vertex); }
		public void           drawElementsInstanced(uint num_indices, uint base_index, uint num_instances) { tsCommand_drawElementsInstanced_uuu(self, num_indices, base_index, num_instances); }
		/// <summary>
		/// This overload is picked when base_vertex is given, and base_instance then defaults to 0.
		/// </summary>
		public void           drawElementsInstanced(uint num_indices, uint base_index, int base_vertex, uint num_instances, uint base_instance = 0) { tsCommand_drawElementsInstanced_uuiuu(self, num_indices, base_index, base_vertex, num_instances, base_instance); }
		/// <summary>
		/// The default stride of 20 is the five 4-byte fields of DrawElementsIndirect, so the third
		/// record starts at byte 40.
		/// </summary>
		public void           drawElementsIndirect(uint num_draws, ulong stride = 20UL) { tsCommand_drawElementsIndirect_uz(self, num_draws, stride); }
		/// <summary>
		/// Same as drawElementsIndirect with a stride of 20, but reading from the named buffer at
		/// offset.
		/// </summary>
		public void           drawElementsIndirect(Buffer buffer, ulong offset, uint num_draws, ulong stride = 20UL) { tsCommand_drawElementsIndirect_Bzuz(self, buffer.getSelf(), offset, num_draws, stride); }
		
		// Draw mesh
		public void           drawMesh(uint width, uint height = 1, uint depth = 1) { tsCommand_drawMesh(self, width, height, depth); }
		/// <summary>
		/// The default stride of 16 matches DrawMeshIndirect, whose padding field brings three
		/// group counts up to 16 bytes.
		/// </summary>
		public void           drawMeshIndirect(uint num_draws, ulong stride = 16UL) { tsCommand_drawMeshIndirect_uz(self, num_draws, stride); }
		/// <summary>
		/// Each record here is read at offset plus a multiple of stride in the named buffer.
		/// </summary>
		public void           drawMeshIndirect(Buffer buffer, ulong offset, uint num_draws, ulong stride = 16UL) { tsCommand_drawMeshIndirect_Bzuz(self, buffer.getSelf(), offset, num_draws, stride); }
		
		// Conditional rendering
		public void           beginConditional(Buffer buffer, ulong offset) { tsCommand_beginConditional(self, buffer.getSelf(), offset); }
		/// <summary>
		/// This closes the region opened by beginConditional on the same command.
		/// </summary>
		public void           endConditional() { tsCommand_endConditional(self); }
		
		// Queries
		public bool           beginQuery(Query query) { return tsCommand_beginQuery(self, query.getSelf()); }
		/// <summary>
		/// The query is ended with the same Query passed to beginQuery.
		/// </summary>
		public void           endQuery(Query query) { tsCommand_endQuery(self, query.getSelf()); }
		
		// ToString
		public override string ToString() {
			// This mixes native queries with managed state. Owner appears twice, first from
			// tsCommand_isOwnerPtr and then from the owner field, and the two can disagree. The x8
			// format pads hex to at least 8 digits, so a wider 64-bit handle still prints in full.
			return "Ixtevio.Command: Valid: " + tsCommand_isValidPtr(self) + "; Owner: " + tsCommand_isOwnerPtr(self) + "; Const: " + tsCommand_isConstPtr(self) + "; Count: " + tsCommand_getCountPtr(self) + "; Internal: 0x" + tsCommand_getInternalPtr(self).ToString("x8") + "; Self: 0x" + (self.Handle).ToString("x8") + "; Owner: " + owner;
		}
		
		// Implicit Operator
		public static implicit operator bool(Command ptr) {
			// This truth test is null-safe: it gives false for a null reference or for a handle
			// the native side reports invalid, so if(command) checks both.
			return ptr != null && tsCommand_isValidPtr(ptr.getSelf());
		}
		
		// Types
		[StructLayout(LayoutKind.Sequential)]
		public struct DrawArraysIndirect { public uint num_vertices; public uint num_instances; public uint base_vertex; public uint base_instance;
			/// <summary>
			/// The fields run num_vertices, num_instances, base_vertex, base_instance, which
			/// differs from the argument order of drawArraysInstanced. Sequential layout keeps them
			/// at byte offsets 0, 4, 8 and 12.
			/// </summary>
			public override string ToString() {
				// Each field goes on its own line, with no newline after the last one.
				string str = "";
					str += string.Format("num_vertices: {0}\n", num_vertices);
					str += string.Format("num_instances: {0}\n", num_instances);
					str += string.Format("base_vertex: {0}\n", base_vertex);
					str += string.Format("base_instance: {0}", base_instance);
				return str;
			}
		};
		
		/// <summary>
		/// Sequential layout keeps the five 4-byte fields in declared order, 20 bytes in all.
		/// base_vertex is signed, matching the int base_vertex of drawElements.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		public struct DrawElementsIndirect { public uint num_indices; public uint num_instances; public uint base_index; public int base_vertex; public uint base_instance;
			/// <summary>
			/// Fields print in layout order, one per line, and the last has no trailing newline.
			/// </summary>
			public override string ToString() {
				string str = "";
					str += string.Format("num_indices: {0}\n", num_indices);
					str += string.Format("num_instances: {0}\n", num_instances);
					str += string.Format("base_index: {0}\n", base_index);
					str += string.Format("base_vertex: {0}\n", base_vertex);
					str += string.Format("base_instance: {0}", base_instance);
				return str;
			}
		};
		
		/// <summary>
		/// There are four 4-byte fields, 16 bytes in all. padding holds no group count and only
		/// fills out the record to the default mesh stride.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		public struct DrawMeshIndirect { public uint group_width; public uint group_height; public uint group_depth; public uint padding;
			/// <summary>
			/// Only the three group counts are printed; padding is left out, and unlike the other
			/// structs every line here ends with a newline, the last included.
			/// </summary>
			public override string ToString() {
				string str = "";
					str += string.Format("group_width: {0}\n", group_width);
					str += string.Format("group_height: {0}\n", group_height);
					str += string.Format("group_depth: {0}\n", group_depth);
				return str;
			}
		};
	}
}
