/*
 * Wraps a native mesh attribute object for managed code. Most public methods forward to a P/Invoke
 * entry point, passing the stored HandleRef as the first argument. Constructors either ask the
 * native side to allocate a new object, which this wrapper then owns, or wrap an existing pointer
 * and ask the native side whether that pointer is an owner. The finalizer deletes the native
 * object only when that ownership flag is set, so wrappers returned by clone, conversion and
 * accessor calls depend on the native answer for their lifetime. Generic helpers move managed
 * arrays and structs through temporary unmanaged buffers or through direct element pointers.
 */
using System;
using System.Runtime.InteropServices;
namespace Ixtevio {
/// <summary>
/// Sealed wrapper whose only state is the native handle and the ownership flag at the end of the
/// class; all behaviour lives in the native library.
/// </summary>
public sealed class MeshAttribute {
	/// <summary>
	/// The four native constructors share one C# name, and the distinct EntryPoint strings bind
	/// each C# overload to its own exported native function.
	/// </summary>
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsMeshAttribute_new_su")] extern static IntPtr tsMeshAttribute_new(string name, UInt32 index);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsMeshAttribute_new_MATFsu")] extern static IntPtr tsMeshAttribute_new(Ixtevio.MeshAttribute.Type type, Ixtevio.Format format, string name, UInt32 index);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsMeshAttribute_new_MATFusu")] extern static IntPtr tsMeshAttribute_new(Ixtevio.MeshAttribute.Type type, Ixtevio.Format format, UInt32 size, string name, UInt32 index);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsMeshAttribute_new_MATFuu")] extern static IntPtr tsMeshAttribute_new(Ixtevio.MeshAttribute.Type type, Ixtevio.Format format, UInt32 size, UInt32 index);
	/// <summary>
	/// Called only from the finalizer, and only when the wrapper owns the native object.
	/// </summary>
	[DllImport("libIxtevioC_arm64d.dylib")] extern static void tsMeshAttribute_delete(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")] extern static bool tsMeshAttribute_equalPtr(HandleRef self, HandleRef ptr);
	[DllImport("libIxtevioC_arm64d.dylib")] extern static IntPtr tsMeshAttribute_copyPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")] extern static IntPtr tsMeshAttribute_clonePtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")] extern static void tsMeshAttribute_clearPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")] extern static void tsMeshAttribute_destroyPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")] extern static void tsMeshAttribute_acquirePtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")] extern static void tsMeshAttribute_unacquirePtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")] extern static bool tsMeshAttribute_isValidPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")] extern static bool tsMeshAttribute_isOwnerPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")] extern static bool tsMeshAttribute_isConstPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")] extern static UInt32 tsMeshAttribute_getCountPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")] extern static IntPtr tsMeshAttribute_getInternalPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")] extern static void tsMeshAttribute_clear(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")] extern static void tsMeshAttribute_setName(HandleRef self, string name);
	[DllImport("libIxtevioC_arm64d.dylib")] extern static IntPtr tsMeshAttribute_getName(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")] extern static void tsMeshAttribute_create(HandleRef self, Ixtevio.MeshAttribute.Type type, Ixtevio.Format format, UInt32 size);
	[DllImport("libIxtevioC_arm64d.dylib")] extern static Ixtevio.MeshAttribute.Type tsMeshAttribute_getType(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsMeshAttribute_getTypeName_MAT")] extern static IntPtr tsMeshAttribute_getTypeName(Ixtevio.MeshAttribute.Type type);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsMeshAttribute_getTypeName_c")] extern static IntPtr tsMeshAttribute_getTypeName(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")] extern static bool tsMeshAttribute_isUnknown(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")] extern static bool tsMeshAttribute_isPosition(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")] extern static bool tsMeshAttribute_isBasis(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")] extern static bool tsMeshAttribute_isNormal(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")] extern static bool tsMeshAttribute_isTangent(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")] extern static bool tsMeshAttribute_isBinormal(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")] extern static bool tsMeshAttribute_isSpatial(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")] extern static bool tsMeshAttribute_isNormalized(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")] extern static bool tsMeshAttribute_isTexCoord(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")] extern static bool tsMeshAttribute_isWeights(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")] extern static bool tsMeshAttribute_isJoints(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")] extern static bool tsMeshAttribute_isColor(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")] extern static bool tsMeshAttribute_isVertex(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")] extern static bool tsMeshAttribute_isCrease(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")] extern static Ixtevio.Format tsMeshAttribute_getFormat(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")] extern static IntPtr tsMeshAttribute_getFormatName(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")] extern static UInt32 tsMeshAttribute_getComponents(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")] extern static bool tsMeshAttribute_isPacked(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")] extern static void tsMeshAttribute_setIndex(HandleRef self, UInt32 index);
	[DllImport("libIxtevioC_arm64d.dylib")] extern static UInt32 tsMeshAttribute_getIndex(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")] extern static void tsMeshAttribute_setIndices(HandleRef self, HandleRef indices);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsMeshAttribute_getIndices_c")] extern static IntPtr tsMeshAttribute_getIndices(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")] extern static void tsMeshAttribute_setGeometry(HandleRef self, HandleRef geometry, bool check);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsMeshAttribute_getGeometry_c")] extern static IntPtr tsMeshAttribute_getGeometry(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")] extern static void tsMeshAttribute_setSize(HandleRef self, UInt32 size, bool discard, bool clear);
	[DllImport("libIxtevioC_arm64d.dylib")] extern static UInt32 tsMeshAttribute_getSize(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")] extern static UInt32 tsMeshAttribute_getStride(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")] extern static UInt64 tsMeshAttribute_getBytes(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsMeshAttribute_setData_puu")] extern static void tsMeshAttribute_setData(HandleRef self, IntPtr src, UInt32 size, UInt32 stride);
	/// <summary>
	/// The index array is passed together with an explicit element count, because the native side
	/// receives a raw pointer and cannot read the managed array length.
	/// </summary>
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsMeshAttribute_setData_pcA32u")] extern static void tsMeshAttribute_setData(HandleRef self, IntPtr src, UInt32[] indices, UInt32 indices_size, UInt32 stride);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsMeshAttribute_getData_cpruu")] extern static void tsMeshAttribute_getData(HandleRef self, IntPtr dest, UInt32 size, UInt32 stride);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsMeshAttribute_getData_cprcMIu")] extern static void tsMeshAttribute_getData(HandleRef self, IntPtr dest, HandleRef indices, UInt32 stride);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsMeshAttribute_getData_cprcA32u")] extern static void tsMeshAttribute_getData(HandleRef self, IntPtr dest, UInt32[] indices, UInt32 indices_size, UInt32 stride);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsMeshAttribute_getData_c")] extern static IntPtr tsMeshAttribute_getData(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")] extern static void tsMeshAttribute_setValue(HandleRef self, UInt32 index, IntPtr src, UInt64 size);
	[DllImport("libIxtevioC_arm64d.dylib")] extern static void tsMeshAttribute_getValue(HandleRef self, UInt32 index, IntPtr dest, UInt64 size);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsMeshAttribute_getPtr_cu")] extern static IntPtr tsMeshAttribute_getPtr(HandleRef self, UInt32 index);
	/// <summary>
	/// The transform is passed with the in modifier, so the native function receives a pointer to
	/// the caller's struct rather than a copy.
	/// </summary>
	[DllImport("libIxtevioC_arm64d.dylib")] extern static int tsMeshAttribute_compare(HandleRef self, HandleRef attribute, in Ixtevio.Matrix4x3f transform, float threshold, bool spatial);
	[DllImport("libIxtevioC_arm64d.dylib")] extern static void tsMeshAttribute_addAttribute(HandleRef self, HandleRef attribute);
	[DllImport("libIxtevioC_arm64d.dylib")] extern static bool tsMeshAttribute_setTransform(HandleRef self, in Ixtevio.Matrix4x3f transform);
	[DllImport("libIxtevioC_arm64d.dylib")] extern static bool tsMeshAttribute_morphAttribute(HandleRef self, HandleRef attribute, float k);
	[DllImport("libIxtevioC_arm64d.dylib")] extern static bool tsMeshAttribute_packAttributes(HandleRef self, HandleRef attribute_0, HandleRef attribute_1, Ixtevio.Format format);
	[DllImport("libIxtevioC_arm64d.dylib")] extern static bool tsMeshAttribute_unpackAttributes(HandleRef self, HandleRef attribute_0, HandleRef attribute_1);
	[DllImport("libIxtevioC_arm64d.dylib")] extern static IntPtr tsMeshAttribute_optimizeAttribute(HandleRef self, HandleRef indices);
	[DllImport("libIxtevioC_arm64d.dylib")] extern static IntPtr tsMeshAttribute_toDirect(HandleRef self, HandleRef indices);
	[DllImport("libIxtevioC_arm64d.dylib")] extern static IntPtr tsMeshAttribute_toFormat(HandleRef self, Ixtevio.Format format);
	[DllImport("libIxtevioC_arm64d.dylib")] extern static IntPtr tsMeshAttribute_toType(HandleRef self, Ixtevio.MeshAttribute.Type type);
	/// <summary>
	/// These four functions return structs by value, so their managed layouts must match the native
	/// ones for the returned fields to be read correctly.
	/// </summary>
	[DllImport("libIxtevioC_arm64d.dylib")] extern static Ixtevio.Matrix4x3f tsMeshAttribute_getCovarianceMatrix(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")] extern static Ixtevio.Matrix4x3f tsMeshAttribute_getMinTransform(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")] extern static Ixtevio.BoundBoxf tsMeshAttribute_getBoundBox(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")] extern static Ixtevio.BoundSpheref tsMeshAttribute_getBoundSphere(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")] extern static UInt64 tsMeshAttribute_getMemory(HandleRef self);
	/// <summary>
	/// Constructor
	/// </summary>
	public MeshAttribute(string name = "", UInt32 index = 0) { self = new HandleRef(this, tsMeshAttribute_new(name, index)); owner = true; }
	/// <summary>
	/// Each constructor that allocates through the native library marks the wrapper as owner, so
	/// the finalizer will later delete what was allocated here.
	/// </summary>
	public MeshAttribute(Ixtevio.MeshAttribute.Type type, Ixtevio.Format format, string name = "", UInt32 index = 0) { self = new HandleRef(this, tsMeshAttribute_new(type, format, name, index)); owner = true; }
	public MeshAttribute(Ixtevio.MeshAttribute.Type type, Ixtevio.Format format, UInt32 size, string name = "", UInt32 index = 0) { self = new HandleRef(this, tsMeshAttribute_new(type, format, size, name, index)); owner = true; }
	public MeshAttribute(Ixtevio.MeshAttribute.Type type, Ixtevio.Format format, UInt32 size, UInt32 index) { self = new HandleRef(this, tsMeshAttribute_new(type, format, size, index)); owner = true; }
	/// <summary>
	/// Makes a new owning wrapper from the native copy of the other attribute's object; the
	/// argument must not be null, because getSelf is called on it.
	/// </summary>
	public MeshAttribute(MeshAttribute ptr) { self = new HandleRef(this, tsMeshAttribute_copyPtr(ptr.getSelf())); owner = true; }
	/// <summary>
	/// Wraps an existing native pointer. Ownership is not assumed; it is read from the native
	/// object, so a borrowed pointer is never deleted by this wrapper.
	/// </summary>
	public MeshAttribute(IntPtr ptr) { self = new HandleRef(this, ptr); owner = tsMeshAttribute_isOwnerPtr(self); }
	/// <summary>
	/// Destructor
	/// </summary>
	 ~MeshAttribute() { if(owner) tsMeshAttribute_delete(self); }
	
	public bool equalPtr(MeshAttribute ptr) { return tsMeshAttribute_equalPtr(self, ptr.getSelf()); }
	/// <summary>
	/// The clone comes back through the IntPtr constructor, so whether the new wrapper deletes it
	/// depends on what the native side reports for that pointer.
	/// </summary>
	public MeshAttribute clonePtr() { return new MeshAttribute(tsMeshAttribute_clonePtr(self)); }
	public void clearPtr() { tsMeshAttribute_clearPtr(self); }
	public void destroyPtr() { tsMeshAttribute_destroyPtr(self); }
	public void acquirePtr() { tsMeshAttribute_acquirePtr(self); }
	public void unacquirePtr() { tsMeshAttribute_unacquirePtr(self); }
	public bool isValidPtr() { return tsMeshAttribute_isValidPtr(self); }
	public bool isOwnerPtr() { return tsMeshAttribute_isOwnerPtr(self); }
	public bool isConstPtr() { return tsMeshAttribute_isConstPtr(self); }
	public UInt32 getCountPtr() { return tsMeshAttribute_getCountPtr(self); }
	public IntPtr getInternalPtr() { return tsMeshAttribute_getInternalPtr(self); }
	/// <summary>
	/// Other wrappers call this to pass this object's handle into their own native calls, as
	/// setIndices and compare do with their arguments here.
	/// </summary>
	public HandleRef getSelf() { return self; }
	public IntPtr getSelfPtr() { return self.Handle; }
	public void clear() { tsMeshAttribute_clear(self); }
	public void setName(string name) { tsMeshAttribute_setName(self, name); }
	public string getName() { return Base.getString(tsMeshAttribute_getName(self)); }
	/// <summary>
	/// With the default size of 0, only the type and format are passed; any allocation depends on
	/// the native create.
	/// </summary>
	public void create(Ixtevio.MeshAttribute.Type type, Ixtevio.Format format, UInt32 size = 0) { tsMeshAttribute_create(self, type, format, size); }
	public Ixtevio.MeshAttribute.Type getType() { return tsMeshAttribute_getType(self); }
	/// <summary>
	/// Static overload that takes only the enum value and needs no instance; the instance overload
	/// below reads the type from this object.
	/// </summary>
	public static string getTypeName(Ixtevio.MeshAttribute.Type type) { return Base.getCString(tsMeshAttribute_getTypeName(type)); }
	public string getTypeName() { return Base.getCString(tsMeshAttribute_getTypeName(self)); }
	public bool isUnknown() { return tsMeshAttribute_isUnknown(self); }
	public bool isPosition() { return tsMeshAttribute_isPosition(self); }
	public bool isBasis() { return tsMeshAttribute_isBasis(self); }
	public bool isNormal() { return tsMeshAttribute_isNormal(self); }
	public bool isTangent() { return tsMeshAttribute_isTangent(self); }
	public bool isBinormal() { return tsMeshAttribute_isBinormal(self); }
	public bool isSpatial() { return tsMeshAttribute_isSpatial(self); }
	public bool isNormalized() { return tsMeshAttribute_isNormalized(self); }
	public bool isTexCoord() { return tsMeshAttribute_isTexCoord(self); }
	public bool isWeights() { return tsMeshAttribute_isWeights(self); }
	public bool isJoints() { return tsMeshAttribute_isJoints(self); }
	public bool isColor() { return tsMeshAttribute_isColor(self); }
	public bool isVertex() { return tsMeshAttribute_isVertex(self); }
	public bool isCrease() { return tsMeshAttribute_isCrease(self); }
	public Ixtevio.Format getFormat() { return tsMeshAttribute_getFormat(self); }
	public string getFormatName() { return Base.getCString(tsMeshAttribute_getFormatName(self)); }
	public UInt32 getComponents() { return tsMeshAttribute_getComponents(self); }
	public bool isPacked() { return tsMeshAttribute_isPacked(self); }
	public void setIndex(UInt32 index) { tsMeshAttribute_setIndex(self, index); }
	public UInt32 getIndex() { return tsMeshAttribute_getIndex(self); }
	/// <summary>
	/// Stores the given indices object's handle natively; passing null throws before the native
	/// call, when getSelf is invoked.
	/// </summary>
	public void setIndices(MeshIndices indices) { tsMeshAttribute_setIndices(self, indices.getSelf()); }
	/// <summary>
	/// Returns a fresh wrapper around whatever pointer the native getter gives back; each call
	/// creates a new managed object.
	/// </summary>
	public MeshIndices getIndices() { return new MeshIndices(tsMeshAttribute_getIndices(self)); }
	public void setGeometry(MeshGeometry geometry, bool check = true) { tsMeshAttribute_setGeometry(self, geometry.getSelf(), check); }
	public MeshGeometry getGeometry() { return new MeshGeometry(tsMeshAttribute_getGeometry(self)); }
	/// <summary>
	/// By default existing contents are discarded and new storage is not cleared; both flags are
	/// forwarded unchanged.
	/// </summary>
	public void setSize(UInt32 size, bool discard = true, bool clear = false) { tsMeshAttribute_setSize(self, size, discard, clear); }
	public UInt32 getSize() { return tsMeshAttribute_getSize(self); }
	public UInt32 getStride() { return tsMeshAttribute_getStride(self); }
	public UInt64 getBytes() { return tsMeshAttribute_getBytes(self); }
	public void setData(IntPtr src, UInt32 size = 0, UInt32 stride = 0) { tsMeshAttribute_setData(self, src, size, stride); }
	/// <summary>
	/// The array length is cast to UInt32 and sent as the count, so an empty array sends 0 and a
	/// null array throws NullReferenceException here.
	/// </summary>
	public void setData(IntPtr src, UInt32[] indices, UInt32 stride = 0) { tsMeshAttribute_setData(self, src, indices, (UInt32)(indices.Length), stride); }
	public void getData(IntPtr dest, UInt32 size = 0, UInt32 stride = 0) { tsMeshAttribute_getData(self, dest, size, stride); }
	public void getData(IntPtr dest, MeshIndices indices, UInt32 stride = 0) { tsMeshAttribute_getData(self, dest, indices.getSelf(), stride); }
	/// <summary>
	/// Same length-and-count convention as the indexed setData; the destination buffer must be
	/// large enough for every element the indices select.
	/// </summary>
	public void getData(IntPtr dest, UInt32[] indices, UInt32 stride = 0) { tsMeshAttribute_getData(self, dest, indices, (UInt32)(indices.Length), stride); }
	public IntPtr getData() { return tsMeshAttribute_getData(self); }
	public void setValue(UInt32 index, IntPtr src, UInt64 size) { tsMeshAttribute_setValue(self, index, src, size); }
	/// <summary>
	/// The element size comes from the first element, so an empty array throws
	/// IndexOutOfRangeException. Example: three elements of three floats each give stride 12 and
	/// size 36; 36 bytes are allocated, filled by Base.getData, sent to the native setValue and
	/// freed. Inside this method Type is the generic parameter, not the nested enum.
	/// </summary>
	public void setValue<Type>(UInt32 index, Type[] src) { int stride = Marshal.SizeOf<Type>(src[0]); int size = stride * src.Length; IntPtr ptr = Marshal.AllocHGlobal(size); Base.getData<Type>(src, ptr, stride); setValue(index, ptr, (UInt64)(size)); Marshal.FreeHGlobal(ptr); }
	public void getValue(UInt32 index, IntPtr dest, UInt64 size) { tsMeshAttribute_getValue(self, index, dest, size); }
	/// <summary>
	/// The caller must pre-size dest: its length decides how many bytes are requested. With four
	/// 8-byte elements, 32 bytes are read into the temporary buffer, copied back into dest by
	/// Base.setData, then freed.
	/// </summary>
	public void getValue<Type>(UInt32 index, ref Type[] dest) { int stride = Marshal.SizeOf<Type>(dest[0]); int size = stride * dest.Length; IntPtr ptr = Marshal.AllocHGlobal(size); getValue(index, ptr, (UInt64)(size)); Base.setData<Type>(ref dest, ptr, stride); Marshal.FreeHGlobal(ptr); }
	public IntPtr getPtr(UInt32 index) { return tsMeshAttribute_getPtr(self, index); }
	/// <summary>
	/// Defaults compare with a tolerance of 1e-06 and spatial true; the transform is forwarded by
	/// reference.
	/// </summary>
	public int compare(MeshAttribute attribute, in Ixtevio.Matrix4x3f transform, float threshold = 1e-06f, bool spatial = true) { return tsMeshAttribute_compare(self, attribute.getSelf(), transform, threshold, spatial); }
	public void addAttribute(MeshAttribute attribute) { tsMeshAttribute_addAttribute(self, attribute.getSelf()); }
	public bool setTransform(in Ixtevio.Matrix4x3f transform) { return tsMeshAttribute_setTransform(self, transform); }
	public bool morphAttribute(MeshAttribute attribute, float k) { return tsMeshAttribute_morphAttribute(self, attribute.getSelf(), k); }
	public bool packAttributes(MeshAttribute attribute_0, MeshAttribute attribute_1, Ixtevio.Format format) { return tsMeshAttribute_packAttributes(self, attribute_0.getSelf(), attribute_1.getSelf(), format); }
	public bool unpackAttributes(MeshAttribute attribute_0, MeshAttribute attribute_1) { return tsMeshAttribute_unpackAttributes(self, attribute_0.getSelf(), attribute_1.getSelf()); }
	/// <summary>
	/// This method and the three conversions below return new wrappers built by the IntPtr
	/// constructor, so each result's ownership comes from the native side.
	/// </summary>
	public MeshAttribute optimizeAttribute(MeshIndices indices) { return new MeshAttribute(tsMeshAttribute_optimizeAttribute(self, indices.getSelf())); }
	public MeshAttribute toDirect(MeshIndices indices) { return new MeshAttribute(tsMeshAttribute_toDirect(self, indices.getSelf())); }
	public MeshAttribute toFormat(Ixtevio.Format format) { return new MeshAttribute(tsMeshAttribute_toFormat(self, format)); }
	public MeshAttribute toType(Ixtevio.MeshAttribute.Type type) { return new MeshAttribute(tsMeshAttribute_toType(self, type)); }
	public Ixtevio.Matrix4x3f getCovarianceMatrix() { return tsMeshAttribute_getCovarianceMatrix(self); }
	public Ixtevio.Matrix4x3f getMinTransform() { return tsMeshAttribute_getMinTransform(self); }
	public Ixtevio.BoundBoxf getBoundBox() { return tsMeshAttribute_getBoundBox(self); }
	public Ixtevio.BoundSpheref getBoundSphere() { return tsMeshAttribute_getBoundSphere(self); }
	public UInt64 getMemory() { return tsMeshAttribute_getMemory(self); }
	/// <summary>
	/// Writes the value straight into native storage at the pointer getPtr returns, with no bounds
	/// check on the managed side. Passing false to StructureToPtr means any old contents at that
	/// address are not released first.
	/// </summary>
	public void set<Type>(UInt32 index, in Type value) { Marshal.StructureToPtr<Type>(value, tsMeshAttribute_getPtr(self, index), false); }
	/// <summary>
	/// Reads the element at the native pointer, stores it in the ref argument and also returns it,
	/// so both the caller's variable and the result hold the same value.
	/// </summary>
	public Type get<Type>(UInt32 index, ref Type value) { value = Marshal.PtrToStructure<Type>(tsMeshAttribute_getPtr(self, index)); return value; }
	/// <summary>
	/// Reports both the native owner flag and the managed owner field; they can differ for a
	/// wrapper built from a raw pointer. The x8 format pads to at least eight hex digits, and
	/// longer pointers print in full.
	/// </summary>
	public override string ToString() { return "Ixtevio.MeshAttribute:" + " Valid: " + tsMeshAttribute_isValidPtr(self) + "; Owner: " + tsMeshAttribute_isOwnerPtr(self) + "; Const: " + tsMeshAttribute_isConstPtr(self) + "; Count: " + tsMeshAttribute_getCountPtr(self) + "; Internal: 0x" + tsMeshAttribute_getInternalPtr(self).ToString("x8") + "; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner; }
	/// <summary>
	/// Short-circuit evaluation makes a null reference return false without reaching native code;
	/// otherwise the native validity check decides.
	/// </summary>
	public static implicit operator bool(MeshAttribute ptr) { return ptr != null && tsMeshAttribute_isValidPtr(ptr.getSelf()); }
	
/// <summary>
/// The UInt32 base type matches the width used when the enum crosses the native boundary. NumTypes
/// equals the number of members before it, values 0 through 11. Inside the generic methods above,
/// the type parameter named Type hides this enum.
/// </summary>
public enum Type : UInt32 {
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
/// Set once in the constructors and passed to every native call; HandleRef keeps this wrapper
/// reachable for the duration of each call.
/// </summary>
private HandleRef self;
/// <summary>
/// Decides whether the finalizer deletes the native object; it is set in the constructors and never
/// changed afterwards.
/// </summary>
private bool owner;
}
}
