/*
 * Wraps one native mesh material, reached through P/Invoke calls into a native library, as a
 * managed object. The object holds a handle to the native instance in `self` and hands it to every
 * native call. The `owner` flag, fixed at construction, decides whether the finalizer frees the
 * native instance. The public methods mostly forward to their matching extern entry, turning
 * returned pointers into managed wrappers or strings. Parameters can be read by position or by
 * type string, and the `Flags` enum gives the bit values that describe each parameter's kind.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixtevio {
/// <summary>
/// Sealed wrapper: every public method except `getSelf` and `getSelfPtr` reads or changes native
/// state through `self`, so an instance is only as usable as the native pointer it holds.
/// </summary>
public sealed class MeshMaterial {
    /// <summary>
    /// Each extern binds lazily, so a missing or wrong-architecture library surfaces as
    /// `DllNotFoundException` on the first call to any entry here, not when the type loads. The
    /// name and signature of each entry must match the native export, because no checking happens
    /// at compile time.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsMeshMaterial_new_s(string name);
    [System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsMeshMaterial_new_MGs(HandleRef geometry, string name);
    [System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] private static extern void tsMeshMaterial_delete(HandleRef self);
    /// <summary>
    /// A `bool` return with no `MarshalAs` uses the default P/Invoke marshaling, a 4-byte integer,
    /// so any nonzero value the native side returns reads as true.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] private static extern bool tsMeshMaterial_equalPtr(HandleRef self, HandleRef ptr);
    [System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsMeshMaterial_copyPtr(HandleRef self);
    [System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsMeshMaterial_clonePtr(HandleRef self);
    [System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] private static extern void tsMeshMaterial_clearPtr(HandleRef self);
    [System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] private static extern void tsMeshMaterial_destroyPtr(HandleRef self);
    [System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] private static extern void tsMeshMaterial_acquirePtr(HandleRef self);
    [System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] private static extern void tsMeshMaterial_unacquirePtr(HandleRef self);
    [System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] private static extern bool tsMeshMaterial_isValidPtr(HandleRef self);
    [System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] private static extern bool tsMeshMaterial_isOwnerPtr(HandleRef self);
    [System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] private static extern bool tsMeshMaterial_isConstPtr(HandleRef self);
    [System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] private static extern uint /*U32*/ tsMeshMaterial_getCountPtr(HandleRef self);
    [System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsMeshMaterial_getInternalPtr(HandleRef self);
    [System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] private static extern void tsMeshMaterial_clear(HandleRef self);
    [System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] private static extern void tsMeshMaterial_setName(HandleRef self, /*CN*/string name);
    [System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsMeshMaterial_getName(HandleRef self);
    [System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] private static extern uint /*U32*/ tsMeshMaterial_getIndex(HandleRef self);
    [System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] private static extern void tsMeshMaterial_setIndices(HandleRef self, HandleRef indices);
    [System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsMeshMaterial_getIndices_c(HandleRef self);
    [System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] private static extern void tsMeshMaterial_setGeometry(HandleRef self, HandleRef geometry, bool check);
    [System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsMeshMaterial_getGeometry_c(HandleRef self);
    [System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] private static extern void tsMeshMaterial_setData_s(HandleRef self, string data);
    [System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] private static extern void tsMeshMaterial_setData_cS(HandleRef self, HandleRef data);
    [System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsMeshMaterial_getData(HandleRef self);
    [System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] private static extern void tsMeshMaterial_clearParameters(HandleRef self);
    [System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] private static extern bool tsMeshMaterial_removeParameter(HandleRef self, /*CN*/string type);
    [System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] private static extern void tsMeshMaterial_copyParameters(HandleRef self, HandleRef material);
    [System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] private static extern /*U32*/uint tsMeshMaterial_findParameter(HandleRef self, /*CN*/string type);
    [System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] private static extern bool tsMeshMaterial_hasParameter(HandleRef self, /*CN*/string type);
    [System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] private static extern /*U32*/ uint tsMeshMaterial_getNumParameters(HandleRef self);
    [System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsMeshMaterial_getParameterType(HandleRef self, /*U32*/ uint index);
    [System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] private static extern void tsMeshMaterial_addParameter_sb(HandleRef self, /*CN*/string type, /*B*/bool value);
    [System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] private static extern void tsMeshMaterial_addParameter_sf(HandleRef self, /*CN*/string type, /*F32*/float value);
    /// <summary>
    /// `in` passes the value by readonly reference, so the native side receives a pointer to the
    /// caller's value rather than a copy on the stack.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] private static extern void tsMeshMaterial_addParameter_scV4(HandleRef self, /*CN*/string type, in /*CRV*/Vector4f value);
    [System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] private static extern void tsMeshMaterial_addParameter_scM32(HandleRef self, /*CN*/string type, in /*CRM*/Matrix3x2f value);
    [System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] private static extern void tsMeshMaterial_addParameter_scC(HandleRef self, /*CN*/string type, in /*CRV*/Color color);
    [System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] private static extern void tsMeshMaterial_addParameter_sss(HandleRef self, /*CN*/string type, /*CN*/string name, /*CN*/string layout);
    [System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] private static extern void tsMeshMaterial_addParameter_scSs(HandleRef self, /*CN*/string type, HandleRef name, /*CN*/string layout);
    [System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] private static extern void tsMeshMaterial_addParameter_scIs(HandleRef self, /*CN*/string type, HandleRef image, /*CN*/string layout);
    [System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] private static extern void tsMeshMaterial_addParameter_sBs(HandleRef self, /*CN*/string type, HandleRef blob, /*CN*/string layout);
    /// <summary>
    /// The native result is read straight into the `Flags` enum through its `uint` base type, so
    /// any bit pattern, including combinations with no named member, comes back without validation.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] private static extern /*CMMF*/ Flags tsMeshMaterial_getParameterFlags_cu(HandleRef self, /*U32*/ uint index);
    [System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] private static extern bool tsMeshMaterial_hasParameterFlag_cuMMF(HandleRef self, /*U32*/ uint index, /*CMMF*/ Flags flags);
    [System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] private static extern bool tsMeshMaterial_hasParameterFlags_cuMMF(HandleRef self, /*U32*/ uint index, /*MMF*/ Flags flags);
    /// <summary>
    /// The extra `value` argument goes to the native call alongside the index, and whatever the
    /// native side returns is passed back unchanged.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] private static extern /*B*/ bool tsMeshMaterial_getParameterBool_cub(HandleRef self, /*U32*/ uint index, /*CB*/ bool value);
    [System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] private static extern /*F32*/ float tsMeshMaterial_getParameterScalarf32_cuf(HandleRef self, /*U32*/ uint index, /*CF32*/ float value);
    [System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] private static extern /*CRV*/ Vector4f tsMeshMaterial_getParameterVector4f_cucV4(HandleRef self, /*U32*/ uint index, in /*CRV*/ Vector4f vector);
    [System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] private static extern /*CRM*/ Matrix3x2f tsMeshMaterial_getParameterMatrix3x2f_cucM32(HandleRef self, /*U32*/ uint index, in /*CRM*/ Matrix3x2f matrix);
    [System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] private static extern /*CRV*/ Color tsMeshMaterial_getParameterColor_cucC(HandleRef self, /*U32*/ uint index, in /*CRV*/ Color color);
    /// <summary>
    /// The third argument is a handle to a `String` wrapper or `Base.Null`, and the result is a raw
    /// pointer that callers turn into text with `Base.getString`.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsMeshMaterial_getParameterName_cucS(HandleRef self, /*U32*/ uint index, HandleRef name);
    [System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsMeshMaterial_getParameterLayout_cucS(HandleRef self, /*U32*/ uint index, HandleRef layout);
    [System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsMeshMaterial_getParameterImage_cu(HandleRef self, /*U32*/ uint index);
    [System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsMeshMaterial_getParameterBlob_cu(HandleRef self, /*U32*/ uint index);
    [System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] private static extern /*CMMF*/ Flags tsMeshMaterial_getParameterFlags_cs(HandleRef self, /*CN*/string type);
    [System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] private static extern bool tsMeshMaterial_hasParameterFlag_csMMF(HandleRef self, /*CN*/string type, /*CMMF*/ Flags flags);
    [System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] private static extern bool tsMeshMaterial_hasParameterFlags_csMMF(HandleRef self, /*CN*/string type, /*MMF*/ Flags flags);
    [System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] private static extern /*B*/ bool tsMeshMaterial_getParameterBool_csb(HandleRef self, /*CN*/string type, /*CB*/ bool value);
    [System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] private static extern /*F32*/ float tsMeshMaterial_getParameterScalarf32_csf(HandleRef self, /*CN*/string type, /*CF32*/ float value);
    [System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] private static extern /*CRV*/ Vector4f tsMeshMaterial_getParameterVector4f_cscV4(HandleRef self, /*CN*/string type, in /*CRV*/ Vector4f vector);
    [System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] private static extern /*CRM*/ Matrix3x2f tsMeshMaterial_getParameterMatrix3x2f_cscM32(HandleRef self, /*CN*/string type, in /*CRM*/ Matrix3x2f matrix);
    [System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] private static extern /*CRV*/ Color tsMeshMaterial_getParameterColor_cscC(HandleRef self, /*CN*/string type, in /*CRV*/ Color color);
    [System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsMeshMaterial_getParameterName_cscS(HandleRef self, /*CN*/string type, HandleRef name);
    [System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsMeshMaterial_getParameterLayout_cscS(HandleRef self, /*CN*/string type, HandleRef layout);
    /// <summary>
    /// Returns the native comparison result as an `int`, with no normalization on the managed side.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] private static extern int /*CI*/ tsMeshMaterial_compare(HandleRef self, HandleRef material);
    [System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] private static extern ulong /*UL*/ tsMeshMaterial_getMemory(HandleRef self);
    /******************************************************************************\
    *
    * Ixtevio methods
    *
    \******************************************************************************/
    private HandleRef self = new HandleRef(null, IntPtr.Zero);
    /// <summary>
    /// Set only by the constructors and read by the finalizer and `ToString`. Later calls such as
    /// `acquirePtr` or `unacquirePtr` do not update it, so the finalizer acts on the ownership
    /// known at construction.
    /// </summary>
    private bool owner = false;
    /// <summary>
    /// Creates a new native material and marks this wrapper as its owner, so the finalizer deletes
    /// it. The default name is an empty string.
    /// </summary>
    public MeshMaterial(string name = "") {
        self = new HandleRef(this, tsMeshMaterial_new_s(name));
        owner = true;
    }
    /// <summary>
    /// Passing a null `geometry` throws `NullReferenceException` from `getSelf()` before any native
    /// call is made.
    /// </summary>
    public MeshMaterial(MeshGeometry geometry, string name = "") {
        self = new HandleRef(this, tsMeshMaterial_new_MGs(geometry.getSelf(), name));
        owner = true;
    }
    /// <summary>
    /// Builds an owning wrapper around the pointer that `copyPtr` returns for `ptr`. `owner` is
    /// forced to true here, unlike the `IntPtr` constructor, which asks the native side.
    /// </summary>
    public MeshMaterial(MeshMaterial ptr) {
        self = new HandleRef(this, tsMeshMaterial_copyPtr(ptr.getSelf()));
        owner = true;
    }
    /// <summary>
    /// Wraps an existing native pointer without allocating. Ownership is taken from the native
    /// `isOwnerPtr` answer, so the wrapper frees the instance at finalization only when the native
    /// side reports ownership.
    /// </summary>
    public MeshMaterial(IntPtr ptr) {
        self = new HandleRef(this, ptr);
        owner = tsMeshMaterial_isOwnerPtr(self);
    }
    /// <summary>
    /// Runs on the finalizer thread at an unspecified time. Non-owning wrappers skip deletion,
    /// leaving the native instance to whoever owns it.
    /// </summary>
    ~MeshMaterial() {
        if(owner) tsMeshMaterial_delete(self);
    }
    public bool equalPtr(MeshMaterial ptr) {
        return tsMeshMaterial_equalPtr(self, ptr.getSelf());
    }
    /// <summary>
    /// The cloned pointer goes through the `IntPtr` constructor, so whether the new wrapper deletes
    /// it is decided by `isOwnerPtr` on the clone.
    /// </summary>
    public MeshMaterial clonePtr() {
        return new MeshMaterial(tsMeshMaterial_clonePtr(self));
    }
    public void clearPtr() {
        tsMeshMaterial_clearPtr(self);
    }
    public void destroyPtr() {
        tsMeshMaterial_destroyPtr(self);
    }
    /// <summary>
    /// These forward to native reference handling only. The managed `owner` flag stays as it was,
    /// which matters for what the finalizer does.
    /// </summary>
    public void acquirePtr() {
        tsMeshMaterial_acquirePtr(self);
    }
    public void unacquirePtr() {
        tsMeshMaterial_unacquirePtr(self);
    }
    public bool isValidPtr() {
        return tsMeshMaterial_isValidPtr(self);
    }
    public bool isOwnerPtr() {
        return tsMeshMaterial_isOwnerPtr(self);
    }
    public bool isConstPtr() {
        return tsMeshMaterial_isConstPtr(self);
    }
    public uint /*U32*/ getCountPtr() {
        return tsMeshMaterial_getCountPtr(self);
    }
    public IntPtr getInternalPtr() {
        return tsMeshMaterial_getInternalPtr(self);
    }
    /// <summary>
    /// `HandleRef` pairs the pointer with this wrapper, so the wrapper stays reachable, and is not
    /// finalized, while a native call that receives it is still running.
    /// </summary>
    public HandleRef getSelf() { return self; }
    /// <summary>
    /// Exposes the bare pointer. Unlike `getSelf`, holding this value does not keep the wrapper
    /// alive, so the finalizer may delete the native instance while the pointer is still in use.
    /// </summary>
    public IntPtr getSelfPtr() { return self.Handle; }
    public void clear() {
        tsMeshMaterial_clear(self);
    }
    public void setName(/*CN*/string name) {
        tsMeshMaterial_setName(self, name);
    }
    public /*CN*/string getName() {
        // The native call returns a pointer, and `Base.getString` turns it into a managed string.
        return Base.getString(tsMeshMaterial_getName(self));
    }
    public uint /*U32*/ getIndex() {
        return tsMeshMaterial_getIndex(self);
    }
    /// <summary>
    /// A null `indices` throws `NullReferenceException` on the managed side before reaching native
    /// code.
    /// </summary>
    public void setIndices(MeshIndices indices) {
        tsMeshMaterial_setIndices(self, indices.getSelf());
    }
    /// <summary>
    /// A new wrapper object is created on every call, so two calls return distinct `MeshIndices`
    /// instances even when they refer to the same native data.
    /// </summary>
    public MeshIndices getIndices() {
        return new MeshIndices(tsMeshMaterial_getIndices_c(self));
    }
    /// <summary>
    /// `check` defaults to true and is forwarded untouched. A null `geometry` throws before the
    /// native call.
    /// </summary>
    public void setGeometry(MeshGeometry geometry, /*CB*/bool check = true) {
        tsMeshMaterial_setGeometry(self, geometry.getSelf(), check);
    }
    public MeshGeometry getGeometry() {
        return new MeshGeometry(tsMeshMaterial_getGeometry_c(self));
    }
    public void setData(/*CN*/string data) {
        tsMeshMaterial_setData_s(self, data);
    }
    /// <summary>
    /// Inside namespace `Ixtevio`, `String` binds to the library's own string type, not
    /// `System.String`. That is why this overload can call `getSelf()` and sits beside the
    /// lowercase `string` one.
    /// </summary>
    public void setData(String data) {
        tsMeshMaterial_setData_cS(self, data.getSelf());
    }
    public /*CN*/string getData() {
        return Base.getString(tsMeshMaterial_getData(self));
    }
    public void clearParameters() {
        tsMeshMaterial_clearParameters(self);
    }
    /// <summary>
    /// The boolean comes straight from the native remove call for the given type name.
    /// </summary>
    public /*B*/bool removeParameter(/*CN*/string type) {
        return tsMeshMaterial_removeParameter(self, type);
    }
    /// <summary>
    /// The source material goes by handle. A null `material` throws `NullReferenceException` before
    /// the native call.
    /// </summary>
    public void copyParameters(MeshMaterial material) {
        tsMeshMaterial_copyParameters(self, material.getSelf());
    }
    /// <summary>
    /// Returns the native position for the type as an unsigned index, usable with the index-based
    /// getters below. The value reported for an absent type is decided by native code.
    /// </summary>
    public /*U32*/ uint findParameter(/*CN*/string type) {
        return tsMeshMaterial_findParameter(self, type);
    }
    public /*B*/bool hasParameter(/*CN*/string type) {
        return tsMeshMaterial_hasParameter(self, type);
    }
    public /*U32*/ uint getNumParameters() {
        return tsMeshMaterial_getNumParameters(self);
    }
    public /*CN*/string getParameterType(/*U32*/ uint index) {
        return Base.getString(tsMeshMaterial_getParameterType(self, index));
    }
    /// <summary>
    /// Each overload of `addParameter` picks a native entry by value kind. Overload resolution on
    /// the argument's static type decides which one runs, for example a `float` literal `1.0f`
    /// selects `_sf`, while `true` selects `_sb`.
    /// </summary>
    public void addParameter(/*CN*/string type, /*B*/bool value) {
        tsMeshMaterial_addParameter_sb(self, type, value);
    }
    public void addParameter(/*CN*/string type, /*F32*/ float value) {
        tsMeshMaterial_addParameter_sf(self, type, value);
    }
    /// <summary>
    /// The value is passed by readonly reference, so callers may pass a local without copying it.
    /// </summary>
    public void addParameter(/*CN*/string type, in /*CRV*/ Vector4f value) {
        tsMeshMaterial_addParameter_scV4(self, type, value);
    }
    public void addParameter(/*CN*/string type, in /*CRM*/ Matrix3x2f value) {
        tsMeshMaterial_addParameter_scM32(self, type, value);
    }
    public void addParameter(/*CN*/string type, in /*CRV*/ Color color) {
        tsMeshMaterial_addParameter_scC(self, type, color);
    }
    /// <summary>
    /// Two string arguments select this overload. `layout` defaults to an empty string and is
    /// forwarded as is.
    /// </summary>
    public void addParameter(/*CN*/string type, /*CN*/string name, /*CN*/string layout = "") {
        tsMeshMaterial_addParameter_sss(self, type, name, layout);
    }
    /// <summary>
    /// Uses a `String` wrapper for the name, passed by handle, while `type` and `layout` stay plain
    /// managed strings marshaled per call.
    /// </summary>
    public void addParameter(/*CN*/string type, String name, /*CN*/string layout = "") {
        tsMeshMaterial_addParameter_scSs(self, type, name.getSelf(), layout);
    }
    /// <summary>
    /// The image is passed by handle. A null `image` throws `NullReferenceException` before any
    /// native work.
    /// </summary>
    public void addParameter(/*CN*/string type, Image image, /*CN*/string layout = "") {
        tsMeshMaterial_addParameter_scIs(self, type, image.getSelf(), layout);
    }
    public void addParameter(/*CN*/string type, Blob blob, /*CN*/string layout = "") {
        tsMeshMaterial_addParameter_sBs(self, type, blob.getSelf(), layout);
    }
    /// <summary>
    /// The first group of parameter accessors selects by position with `uint index`. The matching
    /// group further down selects by type name, and each forwards to a separate native entry.
    /// </summary>
    public /*CMMF*/ Flags getParameterFlags(/*U32*/ uint index) {
        return tsMeshMaterial_getParameterFlags_cu(self, index);
    }
    /// <summary>
    /// `hasParameterFlag` and `hasParameterFlags` call different native entries with the same
    /// arguments, so their exact test lies in native code.
    /// </summary>
    public /*B*/ bool hasParameterFlag(/*U32*/ uint index, /*CMMF*/ Flags flags) {
        return tsMeshMaterial_hasParameterFlag_cuMMF(self, index, flags);
    }
    public /*B*/ bool hasParameterFlags(/*U32*/ uint index, /*MMF*/ Flags flags) {
        return tsMeshMaterial_hasParameterFlags_cuMMF(self, index, flags);
    }
    /// <summary>
    /// `value`, false by default, is sent to the native getter together with the index.
    /// </summary>
    public /*B*/ bool getParameterBool(/*U32*/ uint index, /*CB*/ bool value = false) {
        return tsMeshMaterial_getParameterBool_cub(self, index, value);
    }
    /// <summary>
    /// `value` defaults to 0 and travels to native code with the index. The `float` the native side
    /// produces is returned unchanged.
    /// </summary>
    public /*F32*/ float getParameterScalarf32(/*U32*/ uint index, /*CF32*/ float value = 0) {
        return tsMeshMaterial_getParameterScalarf32_cuf(self, index, value);
    }
    /// <summary>
    /// This one has no default for `vector`, so callers must always supply a `Vector4f` to pass by
    /// reference.
    /// </summary>
    public /*CRV*/ Vector4f getParameterVector4f(/*U32*/ uint index, in /*CRV*/ Vector4f vector) {
        return tsMeshMaterial_getParameterVector4f_cucV4(self, index, vector);
    }
    public /*CRM*/ Matrix3x2f getParameterMatrix3x2f(/*U32*/ uint index, in /*CRM*/ Matrix3x2f matrix) {
        return tsMeshMaterial_getParameterMatrix3x2f_cucM32(self, index, matrix);
    }
    public /*CRV*/ Color getParameterColor(/*U32*/ uint index, in /*CRV*/ Color color) {
        return tsMeshMaterial_getParameterColor_cucC(self, index, color);
    }
    /// <summary>
    /// A null `name` is replaced by `Base.Null`, so the native call always gets a `HandleRef`. The
    /// returned pointer becomes a managed string through `Base.getString`.
    /// </summary>
    public /*CN*/string getParameterName(/*U32*/ uint index, String name = null) {
        return Base.getString(tsMeshMaterial_getParameterName_cucS(self, index, name != null ? name.getSelf() : Base.Null));
    }
    public /*CN*/string getParameterLayout(/*U32*/ uint index, String layout = null) {
        return Base.getString(tsMeshMaterial_getParameterLayout_cucS(self, index, layout != null ? layout.getSelf() : Base.Null));
    }
    /// <summary>
    /// Wraps the returned pointer through the `Image(IntPtr)` constructor, creating a new managed
    /// object on each call.
    /// </summary>
    public Image getParameterImage(/*U32*/ uint index) {
        return new Image(tsMeshMaterial_getParameterImage_cu(self, index));
    }
    public Blob getParameterBlob(/*U32*/ uint index) {
        return new Blob(tsMeshMaterial_getParameterBlob_cu(self, index));
    }
    /// <summary>
    /// From here the overloads look parameters up by type name. They resolve apart from the index
    /// versions by the static type of the first argument (`string` against `uint`).
    /// </summary>
    public /*CMMF*/ Flags getParameterFlags(/*CN*/string type) {
        return tsMeshMaterial_getParameterFlags_cs(self, type);
    }
    public /*B*/ bool hasParameterFlag(/*CN*/string type, /*CMMF*/ Flags flags) {
        return tsMeshMaterial_hasParameterFlag_csMMF(self, type, flags);
    }
    public /*B*/ bool hasParameterFlags(/*CN*/string type, /*MMF*/ Flags flags) {
        return tsMeshMaterial_hasParameterFlags_csMMF(self, type, flags);
    }
    /// <summary>
    /// Note that an integer literal such as `0` as first argument selects the index overload, not
    /// this one.
    /// </summary>
    public /*B*/ bool getParameterBool(/*CN*/string type, bool value = false) {
        return tsMeshMaterial_getParameterBool_csb(self, type, value);
    }
    public /*F32*/ float getParameterScalarf32(/*CN*/string type, /*CF32*/ float value = 0) {
        return tsMeshMaterial_getParameterScalarf32_csf(self, type, value);
    }
    public /*CRV*/ Vector4f getParameterVector4f(/*CN*/string type, in /*CRV*/ Vector4f vector) {
        return tsMeshMaterial_getParameterVector4f_cscV4(self, type, vector);
    }
    public /*CRM*/ Matrix3x2f getParameterMatrix3x2f(/*CN*/string type, in /*CRM*/ Matrix3x2f matrix) {
        return tsMeshMaterial_getParameterMatrix3x2f_cscM32(self, type, matrix);
    }
    public /*CRV*/ Color getParameterColor(/*CN*/string type, in /*CRV*/ Color color) {
        return tsMeshMaterial_getParameterColor_cscC(self, type, color);
    }
    public /*CN*/string getParameterName(/*CN*/string type, String name = null) {
        return Base.getString(tsMeshMaterial_getParameterName_cscS(self, type, name != null ? name.getSelf() : Base.Null));
    }
    public /*CN*/string getParameterLayout(/*CN*/string type, String layout = null) {
        return Base.getString(tsMeshMaterial_getParameterLayout_cscS(self, type, layout != null ? layout.getSelf() : Base.Null));
    }
    /// <summary>
    /// A null `material` throws `NullReferenceException` before the native call.
    /// </summary>
    public /*CI*/int compare(MeshMaterial material) {
        return tsMeshMaterial_compare(self, material.getSelf());
    }
    public /*CUL*/ulong getMemory() {
        return tsMeshMaterial_getMemory(self);
    }
    /// <summary>
    /// Combines the native view (validity, ownership, count, internal pointer) with the managed
    /// handle and `owner` flag. That is why "Owner" appears twice, once from native code and once
    /// from this wrapper. `x8` pads to at least eight hex digits, so handle `0x1F` prints as
    /// `0000001f`, while wider 64-bit values print in full.
    /// </summary>
    override public string ToString() {
        return "Ixtevio.MeshMaterial: "
            + "Valid: " + tsMeshMaterial_isValidPtr(self)
            + "; Owner: " + tsMeshMaterial_isOwnerPtr(self)
            + "; Const: " + tsMeshMaterial_isConstPtr(self)
            + "; Count: " + tsMeshMaterial_getCountPtr(self)
            + "; Internal: 0x" + tsMeshMaterial_getInternalPtr(self).ToString("x8")
            + "; Self: 0x" + self.Handle.ToString("x8")
            + "; Owner: " + owner;
    }
    /// <summary>
    /// Lets `if (material)` test usability: a null reference yields false without a native call,
    /// and otherwise the native validity check decides.
    /// </summary>
    public static implicit operator bool(MeshMaterial ptr) {
        return ptr != null && tsMeshMaterial_isValidPtr(ptr.getSelf());
    }
    /******************************************************************************\
    *
    * MeshMaterial flags
    *
    \******************************************************************************/
    public enum Flags : /*U32*/ uint {
        /// <summary>
        /// Values are single bits from 0x01 to 0x100, so kinds can be combined with bitwise OR, and
        /// `None` (0) sets no bit.
        /// </summary>
        None = 0x00,
        Bool = 0x01,
        Scalarf32 = 0x02,
        Vector4f = 0x04,
        Matrix3x2f = 0x08,
        Color = 0x10,
        Name = 0x20,
        Layout = 0x40,
        Blob = 0x80,
        Image = 0x100,
        /// <summary>
        /// A combined mask rather than a single bit: 0x1A0 = 0x100 (`Image`) + 0x80 (`Blob`) + 0x20
        /// (`Name`).
        /// </summary>
        Texture = 0x1A0,
    }
}
}
