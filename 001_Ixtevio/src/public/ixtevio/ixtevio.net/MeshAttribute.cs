/*
 * Wraps a native mesh attribute object in a managed class. Each public method forwards to a
 * P/Invoke declaration with the same name stem and passes the stored handle as the first argument.
 * The handle and an ownership flag are fixed when the object is constructed. The value
 * constructors and the copy constructor always own the native object, while the IntPtr constructor
 * asks the native side whether it owns the pointer it was given, and the finalizer deletes the
 * native object only when it is owned. Methods that return attributes, indices or geometry wrap
 * each returned pointer in a new managed object, and the generic helpers move structs through
 * temporary unmanaged buffers or straight into native element memory.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixtevio {
	
	/// <summary>
	/// There is no Dispose, so an owned native object is released only when the garbage collector
	/// finalizes this wrapper.
	/// </summary>
	public sealed class MeshAttribute {
		
		/// <summary>
		/// Every import names the same arm64 dylib. The runtime resolves it on the first call, so a
		/// missing library shows up as DllNotFoundException at first use rather than when the class
		/// loads.
		/// </summary>
		[DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsMeshAttribute_new_su(string name, uint index);
		[DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsMeshAttribute_new_MATFsu(MeshAttribute.Type type, Format format, string name, uint index);
		[DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsMeshAttribute_new_MATFusu(MeshAttribute.Type type, Format format, uint size, string name, uint index);
		[DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsMeshAttribute_new_MATFuu(MeshAttribute.Type type, Format format, uint size, uint index);
		
		/// <summary>
		/// Only the finalizer calls this, and only when the managed owner flag is true.
		/// </summary>
		[DllImport("libIxtevioC_arm64.dylib")] private static extern void tsMeshAttribute_delete(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")] private static extern bool tsMeshAttribute_equalPtr(HandleRef self, HandleRef ptr);
		[DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsMeshAttribute_copyPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsMeshAttribute_clonePtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")] private static extern void tsMeshAttribute_clearPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")] private static extern void tsMeshAttribute_destroyPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")] private static extern void tsMeshAttribute_acquirePtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")] private static extern void tsMeshAttribute_unacquirePtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")] private static extern bool tsMeshAttribute_isValidPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")] private static extern bool tsMeshAttribute_isOwnerPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")] private static extern bool tsMeshAttribute_isConstPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")] private static extern uint tsMeshAttribute_getCountPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsMeshAttribute_getInternalPtr(HandleRef self);
		
		[DllImport("libIxtevioC_arm64.dylib")] private static extern void tsMeshAttribute_clear(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")] private static extern void tsMeshAttribute_setName(HandleRef self, string name);
		[DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsMeshAttribute_getName(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")] private static extern void tsMeshAttribute_create(HandleRef self, MeshAttribute.Type type, Format format, uint size = 0);
		[DllImport("libIxtevioC_arm64.dylib")] private static extern MeshAttribute.Type tsMeshAttribute_getType(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsMeshAttribute_getTypeName_MAT(MeshAttribute.Type type);
		[DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsMeshAttribute_getTypeName_c(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")] private static extern bool tsMeshAttribute_isUnknown(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")] private static extern bool tsMeshAttribute_isPosition(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")] private static extern bool tsMeshAttribute_isBasis(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")] private static extern bool tsMeshAttribute_isNormal(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")] private static extern bool tsMeshAttribute_isTangent(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")] private static extern bool tsMeshAttribute_isBinormal(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")] private static extern bool tsMeshAttribute_isSpatial(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")] private static extern bool tsMeshAttribute_isNormalized(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")] private static extern bool tsMeshAttribute_isTexCoord(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")] private static extern bool tsMeshAttribute_isWeights(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")] private static extern bool tsMeshAttribute_isJoints(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")] private static extern bool tsMeshAttribute_isColor(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")] private static extern bool tsMeshAttribute_isVertex(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")] private static extern bool tsMeshAttribute_isCrease(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")] private static extern Format tsMeshAttribute_getFormat(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsMeshAttribute_getFormatName(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")] private static extern uint tsMeshAttribute_getComponents(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")] private static extern bool tsMeshAttribute_isPacked(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")] private static extern void tsMeshAttribute_setIndex(HandleRef self, uint index);
		[DllImport("libIxtevioC_arm64.dylib")] private static extern uint tsMeshAttribute_getIndex(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")] private static extern void tsMeshAttribute_setIndices(HandleRef self, HandleRef indices);
		[DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsMeshAttribute_getIndices_c(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")] private static extern void tsMeshAttribute_setGeometry(HandleRef self, HandleRef geometry, bool check = true);
		[DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsMeshAttribute_getGeometry_c(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")] private static extern void tsMeshAttribute_setSize(HandleRef self, uint size, bool discard = true, bool clear = false);
		[DllImport("libIxtevioC_arm64.dylib")] private static extern uint tsMeshAttribute_getSize(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")] private static extern uint tsMeshAttribute_getStride(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")] private static extern ulong tsMeshAttribute_getBytes(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")] private static extern void tsMeshAttribute_setData_puu(HandleRef self, IntPtr src, uint size = 0, uint stride = 0);
		[DllImport("libIxtevioC_arm64.dylib")] private static extern void tsMeshAttribute_setData_pcA32u(HandleRef self, IntPtr src, uint[] indices, uint indices_size, uint stride = 0);
		[DllImport("libIxtevioC_arm64.dylib")] private static extern void tsMeshAttribute_getData_cpruu(HandleRef self, IntPtr dest, uint size = 0, uint stride = 0);
		[DllImport("libIxtevioC_arm64.dylib")] private static extern void tsMeshAttribute_getData_cprcMIu(HandleRef self, IntPtr dest, HandleRef indices, uint stride = 0);
		[DllImport("libIxtevioC_arm64.dylib")] private static extern void tsMeshAttribute_getData_cprcA32u(HandleRef self, IntPtr dest, uint[] indices, uint indices_size, uint stride = 0);
		[DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsMeshAttribute_getData_c(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")] private static extern void tsMeshAttribute_setValue(HandleRef self, uint index, IntPtr src, ulong size);
		[DllImport("libIxtevioC_arm64.dylib")] private static extern void tsMeshAttribute_getValue(HandleRef self, uint index, IntPtr dest, ulong size);
		[DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsMeshAttribute_getPtr_cu(HandleRef self, uint index);
		/// <summary>
		/// The in modifier passes the Matrix4x3f by readonly reference, so the native side receives
		/// the address of the caller's struct.
		/// </summary>
		[DllImport("libIxtevioC_arm64.dylib")] private static extern int tsMeshAttribute_compare(HandleRef self, HandleRef attribute, in Matrix4x3f transform, float threshold = 1.0e-6f, bool spatial = true);
		[DllImport("libIxtevioC_arm64.dylib")] private static extern void tsMeshAttribute_addAttribute(HandleRef self, HandleRef attribute);
		[DllImport("libIxtevioC_arm64.dylib")] private static extern bool tsMeshAttribute_setTransform(HandleRef self, in Matrix4x3f transform);
		[DllImport("libIxtevioC_arm64.dylib")] private static extern bool tsMeshAttribute_morphAttribute(HandleRef self, HandleRef attribute, float k);
		[DllImport("libIxtevioC_arm64.dylib")] private static extern bool tsMeshAttribute_packAttributes(HandleRef self, HandleRef attribute_0, HandleRef attribute_1, Format format);
		[DllImport("libIxtevioC_arm64.dylib")] private static extern bool tsMeshAttribute_unpackAttributes(HandleRef self, HandleRef attribute_0, HandleRef attribute_1);
		[DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsMeshAttribute_optimizeAttribute(HandleRef self, HandleRef indices);
		[DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsMeshAttribute_toDirect(HandleRef self, HandleRef indices);
		[DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsMeshAttribute_toFormat(HandleRef self, Format format);
		[DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsMeshAttribute_toType(HandleRef self, MeshAttribute.Type type);
		/// <summary>
		/// These structs are returned by value, so the managed layouts of Matrix4x3f, BoundBoxf and
		/// BoundSpheref decide how the native return bytes are read.
		/// </summary>
		[DllImport("libIxtevioC_arm64.dylib")] private static extern Matrix4x3f tsMeshAttribute_getCovarianceMatrix(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")] private static extern Matrix4x3f tsMeshAttribute_getMinTransform(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")] private static extern BoundBoxf tsMeshAttribute_getBoundBox(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")] private static extern BoundSpheref tsMeshAttribute_getBoundSphere(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")] private static extern ulong tsMeshAttribute_getMemory(HandleRef self);
		
		/// <summary>
		/// The underlying uint values cross the native boundary unchanged, so the numbering must
		/// stay as written. NumTypes is the count of the entries before it (12), not an attribute
		/// kind.
		/// </summary>
		public enum Type : uint {
			Unknown = 0,
			Position = 1,
			Basis = 2,
			Normal = 3,
			Tangent = 4,
			Binormal = 5,
			TexCoord = 6,
			Weights = 7,
			Joints = 8,
			Color = 9,
			Crease = 10,
			Index = 11,
			NumTypes = 12
		}
		
		/// <summary>
		/// All four value constructors pick a native constructor by overload and set owner to true,
		/// so the finalizer will delete what they created.
		/// </summary>
		public MeshAttribute(string name = "", uint index = 0) {
			self = new HandleRef(this, tsMeshAttribute_new_su(name, index));
			owner = true;
		}
		public MeshAttribute(MeshAttribute.Type type, Format format, string name = "", uint index = 0) {
			self = new HandleRef(this, tsMeshAttribute_new_MATFsu(type, format, name, index));
			owner = true;
		}
		public MeshAttribute(MeshAttribute.Type type, Format format, uint size, string name = "", uint index = 0) {
			self = new HandleRef(this, tsMeshAttribute_new_MATFusu(type, format, size, name, index));
			owner = true;
		}
		public MeshAttribute(MeshAttribute.Type type, Format format, uint size, uint index) {
			self = new HandleRef(this, tsMeshAttribute_new_MATFuu(type, format, size, index));
			owner = true;
		}
		
		/// <summary>
		/// Copies through the native copy call on the other wrapper's handle; the result is always
		/// owned here. A null argument throws NullReferenceException from ptr.getSelf() before any
		/// native call.
		/// </summary>
		public MeshAttribute(MeshAttribute ptr) {
			self = new HandleRef(this, tsMeshAttribute_copyPtr(ptr.getSelf()));
			owner = true;
		}
		/// <summary>
		/// Adopts an existing native pointer. Ownership is read once from the native side and then
		/// frozen, so a pointer reported as not owned is never deleted by this wrapper.
		/// </summary>
		public MeshAttribute(IntPtr ptr) {
			self = new HandleRef(this, ptr);
			owner = tsMeshAttribute_isOwnerPtr(self);
		}
		/// <summary>
		/// Runs on the finalizer thread. A non-owning wrapper leaves the native object alone.
		/// </summary>
		~MeshAttribute() {
			if(owner) tsMeshAttribute_delete(self);
		}
		
		/// <summary>
		/// Compares the native objects behind the two handles. Reference equality of wrappers says
		/// nothing here, because methods such as clonePtr and toFormat return fresh wrapper
		/// objects.
		/// </summary>
		public bool equalPtr(MeshAttribute ptr) {
			return tsMeshAttribute_equalPtr(self, ptr.getSelf());
		}
		
		/// <summary>
		/// The clone comes back as a raw pointer, so the IntPtr constructor decides whether the new
		/// wrapper owns it.
		/// </summary>
		public MeshAttribute clonePtr() {
			return new MeshAttribute(tsMeshAttribute_clonePtr(self));
		}
		public void clearPtr() {
			tsMeshAttribute_clearPtr(self);
		}
		public void destroyPtr() {
			tsMeshAttribute_destroyPtr(self);
		}
		
		/// <summary>
		/// These change native-side state only. The readonly owner field is not updated, so the
		/// finalizer's delete decision does not follow acquire or unacquire.
		/// </summary>
		public void acquirePtr() {
			tsMeshAttribute_acquirePtr(self);
		}
		public void unacquirePtr() {
			tsMeshAttribute_unacquirePtr(self);
		}
		public bool isValidPtr() {
			return tsMeshAttribute_isValidPtr(self);
		}
		public bool isOwnerPtr() {
			return tsMeshAttribute_isOwnerPtr(self);
		}
		public bool isConstPtr() {
			return tsMeshAttribute_isConstPtr(self);
		}
		public uint getCountPtr() {
			return tsMeshAttribute_getCountPtr(self);
		}
		public IntPtr getInternalPtr() {
			return tsMeshAttribute_getInternalPtr(self);
		}
		
		/// <summary>
		/// Other wrappers call this to pass this attribute's handle into their own native calls.
		/// </summary>
		public HandleRef getSelf() {
			return self;
		}
		/// <summary>
		/// Exposes the bare pointer. The HandleRef returned by getSelf is what keeps this wrapper
		/// reachable during an interop call.
		/// </summary>
		public IntPtr getSelfPtr() {
			return self.Handle;
		}
		
		public void clear() {
			tsMeshAttribute_clear(self);
		}
		public void setName(string name) {
			tsMeshAttribute_setName(self, name);
		}
		public string getName() {
			// The native name pointer is converted with Base.getString, while the type and format
			// names below go through Base.getCString.
			return Base.getString(tsMeshAttribute_getName(self));
		}
		
		public void create(MeshAttribute.Type type, Format format, uint size = 0) {
			tsMeshAttribute_create(self, type, format, size);
		}
		public MeshAttribute.Type getType() {
			return tsMeshAttribute_getType(self);
		}
		/// <summary>
		/// Static, so it maps an enum value to its name without any attribute instance.
		/// </summary>
		static public string getTypeName(MeshAttribute.Type type) {
			return Base.getCString(tsMeshAttribute_getTypeName_MAT(type));
		}
		public string getTypeName() {
			return Base.getCString(tsMeshAttribute_getTypeName_c(self));
		}
		
		public bool isUnknown() {
			return tsMeshAttribute_isUnknown(self);
		}
		public bool isPosition() {
			return tsMeshAttribute_isPosition(self);
		}
		public bool isBasis() {
			return tsMeshAttribute_isBasis(self);
		}
		public bool isNormal() {
			return tsMeshAttribute_isNormal(self);
		}
		public bool isTangent() {
			return tsMeshAttribute_isTangent(self);
		}
		public bool isBinormal() {
			return tsMeshAttribute_isBinormal(self);
		}
		public bool isSpatial() {
			return tsMeshAttribute_isSpatial(self);
		}
		public bool isNormalized() {
			return tsMeshAttribute_isNormalized(self);
		}
		public bool isTexCoord() {
			return tsMeshAttribute_isTexCoord(self);
		}
		public bool isWeights() {
			return tsMeshAttribute_isWeights(self);
		}
		public bool isJoints() {
			return tsMeshAttribute_isJoints(self);
		}
		public bool isColor() {
			return tsMeshAttribute_isColor(self);
		}
		public bool isVertex() {
			return tsMeshAttribute_isVertex(self);
		}
		public bool isCrease() {
			return tsMeshAttribute_isCrease(self);
		}
		
		public Format getFormat() {
			return tsMeshAttribute_getFormat(self);
		}
		public string getFormatName() {
			return Base.getCString(tsMeshAttribute_getFormatName(self));
		}
		public uint getComponents() {
			return tsMeshAttribute_getComponents(self);
		}
		public bool isPacked() {
			return tsMeshAttribute_isPacked(self);
		}
		
		public void setIndex(uint index) {
			tsMeshAttribute_setIndex(self, index);
		}
		public uint getIndex() {
			return tsMeshAttribute_getIndex(self);
		}
		
		public void setIndices(MeshIndices indices) {
			tsMeshAttribute_setIndices(self, indices.getSelf());
		}
		public MeshIndices getIndices() {
			// Each call builds a new MeshIndices wrapper around the returned pointer, so two calls
			// never yield the same managed object.
			return new MeshIndices(tsMeshAttribute_getIndices_c(self));
		}
		
		public void setGeometry(MeshGeometry geometry, bool check = true) {
			tsMeshAttribute_setGeometry(self, geometry.getSelf(), check);
		}
		public MeshGeometry getGeometry() {
			// Like getIndices, each call wraps the returned pointer in a new MeshGeometry object.
			return new MeshGeometry(tsMeshAttribute_getGeometry_c(self));
		}
		
		/// <summary>
		/// The discard and clear flags pass through unchanged, with defaults true and false.
		/// </summary>
		public void setSize(uint size, bool discard = true, bool clear = false) {
			tsMeshAttribute_setSize(self, size, discard, clear);
		}
		public uint getSize() {
			return tsMeshAttribute_getSize(self);
		}
		public uint getStride() {
			return tsMeshAttribute_getStride(self);
		}
		public ulong getBytes() {
			return tsMeshAttribute_getBytes(self);
		}
		
		/// <summary>
		/// src is an unmanaged address read by the native side. The caller must keep that memory
		/// valid for the duration of the call.
		/// </summary>
		public void setData(IntPtr src, uint size = 0, uint stride = 0) {
			tsMeshAttribute_setData_puu(self, src, size, stride);
		}
		/// <summary>
		/// The element count sent to native code is indices.Length. For example, an array of 6
		/// indices sends 6, and a null array throws NullReferenceException on Length.
		/// </summary>
		public void setData(IntPtr src, uint[] indices, uint stride = 0) {
			tsMeshAttribute_setData_pcA32u(self, src, indices, (uint)indices.Length, stride);
		}
		public void getData(IntPtr dest, uint size = 0, uint stride = 0) {
			tsMeshAttribute_getData_cpruu(self, dest, size, stride);
		}
		/// <summary>
		/// This overload takes the index list from a MeshIndices handle instead of a managed array,
		/// so no length is passed from here.
		/// </summary>
		public void getData(IntPtr dest, MeshIndices indices, uint stride = 0) {
			tsMeshAttribute_getData_cprcMIu(self, dest, indices.getSelf(), stride);
		}
		public void getData(IntPtr dest, uint[] indices, uint stride = 0) {
			tsMeshAttribute_getData_cprcA32u(self, dest, indices, (uint)indices.Length, stride);
		}
		/// <summary>
		/// Returns the native data address directly, with no copy.
		/// </summary>
		public IntPtr getData() {
			return tsMeshAttribute_getData_c(self);
		}
		
		public void setValue(uint index, IntPtr src, ulong size) {
			tsMeshAttribute_setValue(self, index, src, size);
		}
		/// <summary>
		/// Inside this method Type is the generic parameter and shadows MeshAttribute.Type. The
		/// byte size is the marshalled size of the first element times the length, so an empty
		/// array throws IndexOutOfRangeException before allocation. For a struct of three floats
		/// (12 bytes) and 4 elements, 48 bytes are packed into a temporary buffer, handed to native
		/// code, then freed.
		/// </summary>
		public void setValue<Type>(uint index, Type[] src) {
			int stride = Marshal.SizeOf(src[0]);
			int size = stride * src.Length;
			IntPtr tmp = Marshal.AllocHGlobal(size);
			Base.getData<Type>(src, tmp, stride);
			setValue(index, tmp, (ulong)size);
			Marshal.FreeHGlobal(tmp);
		}
		public void getValue(uint index, IntPtr dest, ulong size) {
			tsMeshAttribute_getValue(self, index, dest, size);
		}
		/// <summary>
		/// The existing length of dest decides how many bytes are requested, so the caller must
		/// size the array first. For example, 2 elements of 16 bytes request 32 bytes. Each element
		/// is then filled from the temporary buffer before it is freed.
		/// </summary>
		public void getValue<Type>(uint index, ref Type[] dest) {
			int stride = Marshal.SizeOf(dest[0]);
			int size = stride * dest.Length;
			IntPtr tmp = Marshal.AllocHGlobal(size);
			getValue(index, tmp, (ulong)size);
			Base.setData<Type>(ref dest, tmp, stride);
			Marshal.FreeHGlobal(tmp);
		}
		/// <summary>
		/// Returns the native address of element index without copying. set and get below read and
		/// write through it.
		/// </summary>
		public IntPtr getPtr(uint index) {
			return tsMeshAttribute_getPtr_cu(self, index);
		}
		
		/// <summary>
		/// The transform is passed by readonly reference; threshold and spatial pass through
		/// unchanged to the native comparison, which yields the int result.
		/// </summary>
		public int compare(MeshAttribute attribute, in Matrix4x3f transform, float threshold = 1.0e-6f, bool spatial = true) {
			return tsMeshAttribute_compare(self, attribute.getSelf(), transform, threshold, spatial);
		}
		
		public void addAttribute(MeshAttribute attribute) {
			tsMeshAttribute_addAttribute(self, attribute.getSelf());
		}
		
		public bool setTransform(in Matrix4x3f transform) {
			return tsMeshAttribute_setTransform(self, transform);
		}
		public bool morphAttribute(MeshAttribute attribute, float k) {
			return tsMeshAttribute_morphAttribute(self, attribute.getSelf(), k);
		}
		public bool packAttributes(MeshAttribute attribute_0, MeshAttribute attribute_1, Format format) {
			return tsMeshAttribute_packAttributes(self, attribute_0.getSelf(), attribute_1.getSelf(), format);
		}
		public bool unpackAttributes(MeshAttribute attribute_0, MeshAttribute attribute_1) {
			return tsMeshAttribute_unpackAttributes(self, attribute_0.getSelf(), attribute_1.getSelf());
		}
		/// <summary>
		/// The result is wrapped through the IntPtr constructor, so its ownership follows what the
		/// native side reports. The same holds for toDirect, toFormat and toType.
		/// </summary>
		public MeshAttribute optimizeAttribute(MeshIndices indices) {
			return new MeshAttribute(tsMeshAttribute_optimizeAttribute(self, indices.getSelf()));
		}
		public MeshAttribute toDirect(MeshIndices indices) {
			return new MeshAttribute(tsMeshAttribute_toDirect(self, indices.getSelf()));
		}
		
		public MeshAttribute toFormat(Format format) {
			return new MeshAttribute(tsMeshAttribute_toFormat(self, format));
		}
		public MeshAttribute toType(MeshAttribute.Type type) {
			return new MeshAttribute(tsMeshAttribute_toType(self, type));
		}
		
		public Matrix4x3f getCovarianceMatrix() {
			return tsMeshAttribute_getCovarianceMatrix(self);
		}
		public Matrix4x3f getMinTransform() {
			return tsMeshAttribute_getMinTransform(self);
		}
		public BoundBoxf getBoundBox() {
			return tsMeshAttribute_getBoundBox(self);
		}
		public BoundSpheref getBoundSphere() {
			return tsMeshAttribute_getBoundSphere(self);
		}
		
		public ulong getMemory() {
			return tsMeshAttribute_getMemory(self);
		}
		
		/// <summary>
		/// Type here is the generic parameter. The value is marshalled straight into native element
		/// memory; false for fDeleteOld means no prior contents at that address are freed first.
		/// </summary>
		public void set<Type>(uint index, in Type value) {
			Marshal.StructureToPtr(value, tsMeshAttribute_getPtr_cu(self, index), false);
		}
		/// <summary>
		/// Reads element index from native memory into value and also returns it. The
		/// null-forgiving operator only silences nullable warnings.
		/// </summary>
		public Type get<Type>(uint index, ref Type value) {
			value = Marshal.PtrToStructure<Type>(tsMeshAttribute_getPtr_cu(self, index))!;
			return value;
		}
		
		/// <summary>
		/// The first Owner field comes from the native query and the last is the managed flag, so
		/// the two can differ for adopted pointers. The x8 format pads addresses to at least eight
		/// hex digits, and longer 64-bit values print in full.
		/// </summary>
		public override string ToString() {
			return "Ixtevio.MeshAttribute: Valid: " + tsMeshAttribute_isValidPtr(self) + "; Owner: " + tsMeshAttribute_isOwnerPtr(self) + "; Const: " + tsMeshAttribute_isConstPtr(self) + "; Count: " + tsMeshAttribute_getCountPtr(self) + "; Internal: 0x" + tsMeshAttribute_getInternalPtr(self).ToString("x8") + "; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner;
		}
		
		/// <summary>
		/// A null reference is false without touching native code; otherwise truth is the native
		/// validity check.
		/// </summary>
		public static implicit operator bool(MeshAttribute ptr) { return ptr != null && tsMeshAttribute_isValidPtr(ptr.getSelf()); }
		
		/// <summary>
		/// Holds this wrapper together with the native pointer, so the wrapper stays reachable for
		/// the length of each call that uses it.
		/// </summary>
		readonly HandleRef self;
		/// <summary>
		/// Set once at construction; it alone decides whether the finalizer deletes the native
		/// object.
		/// </summary>
		readonly bool owner;
	}
}
