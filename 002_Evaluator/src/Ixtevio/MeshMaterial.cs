/*
 * Wraps a native object, reached through the library named in LibraryName, in a managed class
 * whose public methods each forward to a DllImport entry point along with the HandleRef field that
 * ties this wrapper to its native pointer. Three constructors create or copy a native object and
 * mark the wrapper as owner; the nint constructor adopts an existing pointer and asks the native
 * side whether it owns it. The finalizer deletes the native object only when the wrapper is owner.
 * Parameters are keyed by a type string: typed overloads add them, and getters read them back by
 * index or by type, turning native strings into managed ones through Base.getString. The nested
 * Flags enum holds the bits that the native flag queries return.
 */
namespace Ixtevio
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    /// <summary>
    /// Keeps no managed state besides the handle and the ownership flag, so every material property
    /// lives on the native side and is reached only through the imported functions.
    /// </summary>
    public sealed class MeshMaterial
    {
        #region Native

        /// <summary>
        /// Every DllImport below resolves its entry point against this one file name, a macOS
        /// shared-library (.dylib) name, so changing it rebinds all of them at once.
        /// </summary>
        private const string LibraryName = "libIxtevioC_arm64d.dylib";

        /// <summary>
        /// HandleRef pairs the native pointer with this wrapper, which keeps the wrapper from being
        /// collected or finalized while a P/Invoke call that takes it is still running.
        /// </summary>
        private HandleRef self;
        /// <summary>
        /// Decides whether the finalizer calls the native delete. It is set once in each
        /// constructor and nothing later changes it, so acquirePtr and unacquirePtr do not update
        /// it.
        /// </summary>
        private bool owner;

        /// <summary>
        /// With no MarshalAs attributes, bool parameters and returns use the runtime's default
        /// 4-byte Boolean marshalling and string arguments use the default string marshalling, so
        /// the native signatures have to match those defaults.
        /// </summary>
        [DllImport(LibraryName, EntryPoint = "tsMeshMaterial_new_s")]
        private static extern nint tsMeshMaterial_new_s(string name);
        [DllImport(LibraryName, EntryPoint = "tsMeshMaterial_new_MGs")]
        private static extern nint tsMeshMaterial_new_MGs(HandleRef geometry, string name);
        [DllImport(LibraryName, EntryPoint = "tsMeshMaterial_delete")]
        private static extern void tsMeshMaterial_delete(HandleRef self);
        [DllImport(LibraryName, EntryPoint = "tsMeshMaterial_equalPtr")]
        private static extern bool tsMeshMaterial_equalPtr(HandleRef self, HandleRef ptr);
        [DllImport(LibraryName, EntryPoint = "tsMeshMaterial_copyPtr")]
        private static extern nint tsMeshMaterial_copyPtr(HandleRef self);
        [DllImport(LibraryName, EntryPoint = "tsMeshMaterial_clonePtr")]
        private static extern nint tsMeshMaterial_clonePtr(HandleRef self);
        [DllImport(LibraryName, EntryPoint = "tsMeshMaterial_clearPtr")]
        private static extern void tsMeshMaterial_clearPtr(HandleRef self);
        [DllImport(LibraryName, EntryPoint = "tsMeshMaterial_destroyPtr")]
        private static extern void tsMeshMaterial_destroyPtr(HandleRef self);
        [DllImport(LibraryName, EntryPoint = "tsMeshMaterial_acquirePtr")]
        private static extern void tsMeshMaterial_acquirePtr(HandleRef self);
        [DllImport(LibraryName, EntryPoint = "tsMeshMaterial_unacquirePtr")]
        private static extern void tsMeshMaterial_unacquirePtr(HandleRef self);
        [DllImport(LibraryName, EntryPoint = "tsMeshMaterial_isValidPtr")]
        private static extern bool tsMeshMaterial_isValidPtr(HandleRef self);
        [DllImport(LibraryName, EntryPoint = "tsMeshMaterial_isOwnerPtr")]
        private static extern bool tsMeshMaterial_isOwnerPtr(HandleRef self);
        [DllImport(LibraryName, EntryPoint = "tsMeshMaterial_isConstPtr")]
        private static extern bool tsMeshMaterial_isConstPtr(HandleRef self);
        [DllImport(LibraryName, EntryPoint = "tsMeshMaterial_getCountPtr")]
        private static extern uint tsMeshMaterial_getCountPtr(HandleRef self);
        [DllImport(LibraryName, EntryPoint = "tsMeshMaterial_getInternalPtr")]
        private static extern nint tsMeshMaterial_getInternalPtr(HandleRef self);
        [DllImport(LibraryName, EntryPoint = "tsMeshMaterial_clear")]
        private static extern void tsMeshMaterial_clear(HandleRef self);
        [DllImport(LibraryName, EntryPoint = "tsMeshMaterial_setName")]
        private static extern void tsMeshMaterial_setName(HandleRef self, string name);
        /// <summary>
        /// The return type is nint rather than string. For a string return the runtime frees the
        /// returned native buffer itself; with nint it does not, and the pointer is handed to
        /// Base.getString.
        /// </summary>
        [DllImport(LibraryName, EntryPoint = "tsMeshMaterial_getName")]
        private static extern nint tsMeshMaterial_getName(HandleRef self);
        [DllImport(LibraryName, EntryPoint = "tsMeshMaterial_getIndex")]
        private static extern uint tsMeshMaterial_getIndex(HandleRef self);
        [DllImport(LibraryName, EntryPoint = "tsMeshMaterial_setIndices")]
        private static extern void tsMeshMaterial_setIndices(HandleRef self, HandleRef indices);
        /// <summary>
        /// The pointer returned here is wrapped by getIndices in a new MeshIndices through its nint
        /// constructor, and getGeometry does the same with MeshGeometry.
        /// </summary>
        [DllImport(LibraryName, EntryPoint = "tsMeshMaterial_getIndices_c")]
        private static extern nint tsMeshMaterial_getIndices_c(HandleRef self);
        [DllImport(LibraryName, EntryPoint = "tsMeshMaterial_setGeometry")]
        private static extern void tsMeshMaterial_setGeometry(HandleRef self, HandleRef geometry, bool check);
        [DllImport(LibraryName, EntryPoint = "tsMeshMaterial_getGeometry_c")]
        private static extern nint tsMeshMaterial_getGeometry_c(HandleRef self);
        [DllImport(LibraryName, EntryPoint = "tsMeshMaterial_setData_s")]
        private static extern void tsMeshMaterial_setData_s(HandleRef self, string data);
        [DllImport(LibraryName, EntryPoint = "tsMeshMaterial_setData_cS")]
        private static extern void tsMeshMaterial_setData_cS(HandleRef self, HandleRef data);
        [DllImport(LibraryName, EntryPoint = "tsMeshMaterial_getData")]
        private static extern nint tsMeshMaterial_getData(HandleRef self);
        [DllImport(LibraryName, EntryPoint = "tsMeshMaterial_clearParameters")]
        private static extern void tsMeshMaterial_clearParameters(HandleRef self);
        [DllImport(LibraryName, EntryPoint = "tsMeshMaterial_removeParameter")]
        private static extern bool tsMeshMaterial_removeParameter(HandleRef self, string type);
        [DllImport(LibraryName, EntryPoint = "tsMeshMaterial_copyParameters")]
        private static extern void tsMeshMaterial_copyParameters(HandleRef self, HandleRef material);
        [DllImport(LibraryName, EntryPoint = "tsMeshMaterial_findParameter")]
        private static extern uint tsMeshMaterial_findParameter(HandleRef self, string type);
        [DllImport(LibraryName, EntryPoint = "tsMeshMaterial_hasParameter")]
        private static extern bool tsMeshMaterial_hasParameter(HandleRef self, string type);
        [DllImport(LibraryName, EntryPoint = "tsMeshMaterial_getNumParameters")]
        private static extern uint tsMeshMaterial_getNumParameters(HandleRef self);
        [DllImport(LibraryName, EntryPoint = "tsMeshMaterial_getParameterType")]
        private static extern nint tsMeshMaterial_getParameterType(HandleRef self, uint index);
        [DllImport(LibraryName, EntryPoint = "tsMeshMaterial_addParameter_sb")]
        private static extern void tsMeshMaterial_addParameter_sb(HandleRef self, string type, bool value);
        [DllImport(LibraryName, EntryPoint = "tsMeshMaterial_addParameter_sf")]
        private static extern void tsMeshMaterial_addParameter_sf(HandleRef self, string type, float value);
        /// <summary>
        /// Passing the struct with in sends it by readonly reference, so the managed layout of
        /// Vector4f, and of Matrix3x2f and Color below, has to match what the native function
        /// reads.
        /// </summary>
        [DllImport(LibraryName, EntryPoint = "tsMeshMaterial_addParameter_scV4")]
        private static extern void tsMeshMaterial_addParameter_scV4(HandleRef self, string type, in Vector4f value);
        [DllImport(LibraryName, EntryPoint = "tsMeshMaterial_addParameter_scM32")]
        private static extern void tsMeshMaterial_addParameter_scM32(HandleRef self, string type, in Matrix3x2f value);
        [DllImport(LibraryName, EntryPoint = "tsMeshMaterial_addParameter_scC")]
        private static extern void tsMeshMaterial_addParameter_scC(HandleRef self, string type, in Color color);
        [DllImport(LibraryName, EntryPoint = "tsMeshMaterial_addParameter_sss")]
        private static extern void tsMeshMaterial_addParameter_sss(HandleRef self, string type, string name, string layout);
        [DllImport(LibraryName, EntryPoint = "tsMeshMaterial_addParameter_scSs")]
        private static extern void tsMeshMaterial_addParameter_scSs(HandleRef self, string type, HandleRef name, string layout);
        [DllImport(LibraryName, EntryPoint = "tsMeshMaterial_addParameter_scIs")]
        private static extern void tsMeshMaterial_addParameter_scIs(HandleRef self, string type, HandleRef image, string layout);
        [DllImport(LibraryName, EntryPoint = "tsMeshMaterial_addParameter_sBs")]
        private static extern void tsMeshMaterial_addParameter_sBs(HandleRef self, string type, HandleRef blob, string layout);
        /// <summary>
        /// Flags has uint as its underlying type, so the native return is marshalled as a plain
        /// 32-bit unsigned value and cast to the enum with no range check.
        /// </summary>
        [DllImport(LibraryName, EntryPoint = "tsMeshMaterial_getParameterFlags_cu")]
        private static extern MeshMaterial.Flags tsMeshMaterial_getParameterFlags_cu(HandleRef self, uint index);
        [DllImport(LibraryName, EntryPoint = "tsMeshMaterial_hasParameterFlag_cuMMF")]
        private static extern bool tsMeshMaterial_hasParameterFlag_cuMMF(HandleRef self, uint index, MeshMaterial.Flags flags);
        [DllImport(LibraryName, EntryPoint = "tsMeshMaterial_hasParameterFlags_cuMMF")]
        private static extern bool tsMeshMaterial_hasParameterFlags_cuMMF(HandleRef self, uint index, MeshMaterial.Flags flags);
        /// <summary>
        /// The trailing value argument is passed to the native getter together with the index; the
        /// wrapper does nothing else with it.
        /// </summary>
        [DllImport(LibraryName, EntryPoint = "tsMeshMaterial_getParameterBool_cub")]
        private static extern bool tsMeshMaterial_getParameterBool_cub(HandleRef self, uint index, bool value);
        [DllImport(LibraryName, EntryPoint = "tsMeshMaterial_getParameterScalarf32_cuf")]
        private static extern float tsMeshMaterial_getParameterScalarf32_cuf(HandleRef self, uint index, float value);
        [DllImport(LibraryName, EntryPoint = "tsMeshMaterial_getParameterVector4f_cucV4")]
        private static extern Vector4f tsMeshMaterial_getParameterVector4f_cucV4(HandleRef self, uint index, in Vector4f vector);
        [DllImport(LibraryName, EntryPoint = "tsMeshMaterial_getParameterMatrix3x2f_cucM32")]
        private static extern Matrix3x2f tsMeshMaterial_getParameterMatrix3x2f_cucM32(HandleRef self, uint index, in Matrix3x2f matrix);
        [DllImport(LibraryName, EntryPoint = "tsMeshMaterial_getParameterColor_cucC")]
        private static extern Color tsMeshMaterial_getParameterColor_cucC(HandleRef self, uint index, in Color color);
        /// <summary>
        /// The name handle may be Base.Null when the caller passes no String object; see
        /// getParameterName.
        /// </summary>
        [DllImport(LibraryName, EntryPoint = "tsMeshMaterial_getParameterName_cucS")]
        private static extern nint tsMeshMaterial_getParameterName_cucS(HandleRef self, uint index, HandleRef name);
        [DllImport(LibraryName, EntryPoint = "tsMeshMaterial_getParameterLayout_cucS")]
        private static extern nint tsMeshMaterial_getParameterLayout_cucS(HandleRef self, uint index, HandleRef layout);
        [DllImport(LibraryName, EntryPoint = "tsMeshMaterial_getParameterImage_cu")]
        private static extern nint tsMeshMaterial_getParameterImage_cu(HandleRef self, uint index);
        [DllImport(LibraryName, EntryPoint = "tsMeshMaterial_getParameterBlob_cu")]
        private static extern nint tsMeshMaterial_getParameterBlob_cu(HandleRef self, uint index);
        [DllImport(LibraryName, EntryPoint = "tsMeshMaterial_getParameterFlags_cs")]
        private static extern MeshMaterial.Flags tsMeshMaterial_getParameterFlags_cs(HandleRef self, string type);
        [DllImport(LibraryName, EntryPoint = "tsMeshMaterial_hasParameterFlag_csMMF")]
        private static extern bool tsMeshMaterial_hasParameterFlag_csMMF(HandleRef self, string type, MeshMaterial.Flags flags);
        [DllImport(LibraryName, EntryPoint = "tsMeshMaterial_hasParameterFlags_csMMF")]
        private static extern bool tsMeshMaterial_hasParameterFlags_csMMF(HandleRef self, string type, MeshMaterial.Flags flags);
        [DllImport(LibraryName, EntryPoint = "tsMeshMaterial_getParameterBool_csb")]
        private static extern bool tsMeshMaterial_getParameterBool_csb(HandleRef self, string type, bool value);
        [DllImport(LibraryName, EntryPoint = "tsMeshMaterial_getParameterScalarf32_csf")]
        private static extern float tsMeshMaterial_getParameterScalarf32_csf(HandleRef self, string type, float value);
        [DllImport(LibraryName, EntryPoint = "tsMeshMaterial_getParameterVector4f_cscV4")]
        private static extern Vector4f tsMeshMaterial_getParameterVector4f_cscV4(HandleRef self, string type, in Vector4f vector);
        [DllImport(LibraryName, EntryPoint = "tsMeshMaterial_getParameterMatrix3x2f_cscM32")]
        private static extern Matrix3x2f tsMeshMaterial_getParameterMatrix3x2f_cscM32(HandleRef self, string type, in Matrix3x2f matrix);
        [DllImport(LibraryName, EntryPoint = "tsMeshMaterial_getParameterColor_cscC")]
        private static extern Color tsMeshMaterial_getParameterColor_cscC(HandleRef self, string type, in Color color);
        [DllImport(LibraryName, EntryPoint = "tsMeshMaterial_getParameterName_cscS")]
        private static extern nint tsMeshMaterial_getParameterName_cscS(HandleRef self, string type, HandleRef name);
        [DllImport(LibraryName, EntryPoint = "tsMeshMaterial_getParameterLayout_cscS")]
        private static extern nint tsMeshMaterial_getParameterLayout_cscS(HandleRef self, string type, HandleRef layout);
        [DllImport(LibraryName, EntryPoint = "tsMeshMaterial_compare")]
        private static extern int tsMeshMaterial_compare(HandleRef self, HandleRef material);
        [DllImport(LibraryName, EntryPoint = "tsMeshMaterial_getMemory")]
        private static extern ulong tsMeshMaterial_getMemory(HandleRef self);

        #endregion

        #region Construction

        /// <summary>
        /// Creates a new native object, so the wrapper owns it. An omitted name is passed as an
        /// empty managed string.
        /// </summary>
        public MeshMaterial(string name = "")
        {
            self = new HandleRef(this, tsMeshMaterial_new_s(name));
            owner = true;
        }

        /// <summary>
        /// geometry.getSelf() is called before the native call, so a null geometry throws
        /// NullReferenceException in managed code and no native object is created.
        /// </summary>
        public MeshMaterial(MeshGeometry geometry, string name = "")
        {
            self = new HandleRef(this, tsMeshMaterial_new_MGs(geometry.getSelf(), name));
            owner = true;
        }

        /// <summary>
        /// The pointer from copyPtr is taken as owned unconditionally, unlike the nint constructor,
        /// which asks the native side.
        /// </summary>
        public MeshMaterial(MeshMaterial ptr)
        {
            self = new HandleRef(this, tsMeshMaterial_copyPtr(ptr.getSelf()));
            owner = true;
        }

        /// <summary>
        /// Adopts a pointer without copying it, and takes ownership from the native isOwnerPtr
        /// answer at this moment. clonePtr creates its wrapper through this constructor.
        /// </summary>
        public MeshMaterial(nint ptr)
        {
            self = new HandleRef(this, ptr);
            owner = tsMeshMaterial_isOwnerPtr(self);
        }

        /// <summary>
        /// Runs on the finalizer thread when the wrapper is collected. Wrappers built from a
        /// pointer the native side reported as not owned never delete it.
        /// </summary>
        ~MeshMaterial()
        {
            if (owner) tsMeshMaterial_delete(self);
        }

        #endregion

        #region Pointer

        /// <summary>
        /// The comparison is made by the native side using both handles; a null argument throws
        /// NullReferenceException at ptr.getSelf().
        /// </summary>
        public bool equalPtr(MeshMaterial ptr) { return tsMeshMaterial_equalPtr(self, ptr.getSelf()); }
        /// <summary>
        /// The native clone is wrapped through the nint constructor, so the new wrapper's owner
        /// flag comes from the native side, not from this wrapper.
        /// </summary>
        public MeshMaterial clonePtr() { return new MeshMaterial(tsMeshMaterial_clonePtr(self)); }
        public void clearPtr() { tsMeshMaterial_clearPtr(self); }
        public void destroyPtr() { tsMeshMaterial_destroyPtr(self); }
        /// <summary>
        /// Neither call touches the cached owner field, so the finalizer still acts on the
        /// ownership recorded at construction even after these calls.
        /// </summary>
        public void acquirePtr() { tsMeshMaterial_acquirePtr(self); }
        public void unacquirePtr() { tsMeshMaterial_unacquirePtr(self); }
        public bool isValidPtr() { return tsMeshMaterial_isValidPtr(self); }
        public bool isOwnerPtr() { return tsMeshMaterial_isOwnerPtr(self); }
        public bool isConstPtr() { return tsMeshMaterial_isConstPtr(self); }
        public uint getCountPtr() { return tsMeshMaterial_getCountPtr(self); }
        public nint getInternalPtr() { return tsMeshMaterial_getInternalPtr(self); }
        /// <summary>
        /// Other wrappers pass this HandleRef into their own native calls, as this class does with
        /// geometry.getSelf() and indices.getSelf().
        /// </summary>
        public HandleRef getSelf() { return self; }
        /// <summary>
        /// Returns the bare pointer. Unlike getSelf, nothing here keeps this wrapper alive, so the
        /// pointer should not be used after the wrapper may have been finalized.
        /// </summary>
        public nint getSelfPtr() { return self.Handle; }

        #endregion

        #region Material

        public void clear() { tsMeshMaterial_clear(self); }

        public void setName(string name) { tsMeshMaterial_setName(self, name); }
        /// <summary>
        /// The native call returns a raw pointer, and Base.getString turns it into a managed
        /// string.
        /// </summary>
        public string getName() { return Base.getString(tsMeshMaterial_getName(self)); }

        public uint getIndex() { return tsMeshMaterial_getIndex(self); }

        public void setIndices(MeshIndices indices) { tsMeshMaterial_setIndices(self, indices.getSelf()); }
        /// <summary>
        /// Builds a new managed wrapper on every call, so two calls never return the same object;
        /// compare the results with their pointer methods, not with reference equality.
        /// </summary>
        public MeshIndices getIndices() { return new MeshIndices(tsMeshMaterial_getIndices_c(self)); }

        /// <summary>
        /// check defaults to true and is forwarded unchanged to the native setGeometry.
        /// </summary>
        public void setGeometry(MeshGeometry geometry, bool check = true) { tsMeshMaterial_setGeometry(self, geometry.getSelf(), check); }
        public MeshGeometry getGeometry() { return new MeshGeometry(tsMeshMaterial_getGeometry_c(self)); }

        public void setData(string data) { tsMeshMaterial_setData_s(self, data); }
        /// <summary>
        /// Inside namespace Ixtevio, the name String finds Ixtevio.String before the using System
        /// directive is consulted. This overload therefore takes the library's string object, whose
        /// handle is passed, and not System.String.
        /// </summary>
        public void setData(String data) { tsMeshMaterial_setData_cS(self, data.getSelf()); }
        public string getData() { return Base.getString(tsMeshMaterial_getData(self)); }

        #endregion

        #region Parameters

        public void clearParameters() { tsMeshMaterial_clearParameters(self); }
        /// <summary>
        /// Returns whatever Boolean the native removal reports for the given type.
        /// </summary>
        public bool removeParameter(string type) { return tsMeshMaterial_removeParameter(self, type); }
        public void copyParameters(MeshMaterial material) { tsMeshMaterial_copyParameters(self, material.getSelf()); }

        /// <summary>
        /// The returned index can be fed to the index-based getters below, which avoids passing the
        /// type string again on each read.
        /// </summary>
        public uint findParameter(string type) { return tsMeshMaterial_findParameter(self, type); }
        public bool hasParameter(string type) { return tsMeshMaterial_hasParameter(self, type); }
        public uint getNumParameters() { return tsMeshMaterial_getNumParameters(self); }
        public string getParameterType(uint index) { return Base.getString(tsMeshMaterial_getParameterType(self, index)); }

        /// <summary>
        /// These overloads are picked by C# overload resolution: addParameter(type, 1) binds to the
        /// float overload because int converts implicitly to float but not to bool, and a string
        /// literal as the second argument binds to the string-name overload with layout "".
        /// </summary>
        public void addParameter(string type, bool value) { tsMeshMaterial_addParameter_sb(self, type, value); }
        public void addParameter(string type, float value) { tsMeshMaterial_addParameter_sf(self, type, value); }
        public void addParameter(string type, in Vector4f value) { tsMeshMaterial_addParameter_scV4(self, type, in value); }
        public void addParameter(string type, in Matrix3x2f value) { tsMeshMaterial_addParameter_scM32(self, type, in value); }
        public void addParameter(string type, in Color color) { tsMeshMaterial_addParameter_scC(self, type, in color); }
        public void addParameter(string type, string name, string layout = "") { tsMeshMaterial_addParameter_sss(self, type, name, layout); }
        /// <summary>
        /// Like the overload above, but passes the handle of an Ixtevio.String instead of
        /// marshalling a managed string; a null name throws in getSelf() before the native call.
        /// </summary>
        public void addParameter(string type, String name, string layout = "") { tsMeshMaterial_addParameter_scSs(self, type, name.getSelf(), layout); }
        public void addParameter(string type, Image image, string layout = "") { tsMeshMaterial_addParameter_scIs(self, type, image.getSelf(), layout); }
        public void addParameter(string type, Blob blob, string layout = "") { tsMeshMaterial_addParameter_sBs(self, type, blob.getSelf(), layout); }

        /// <summary>
        /// The index-based group; the same queries keyed by type string follow further down.
        /// </summary>
        public MeshMaterial.Flags getParameterFlags(uint index) { return tsMeshMaterial_getParameterFlags_cu(self, index); }
        public bool hasParameterFlag(uint index, MeshMaterial.Flags flags) { return tsMeshMaterial_hasParameterFlag_cuMMF(self, index, flags); }
        public bool hasParameterFlags(uint index, MeshMaterial.Flags flags) { return tsMeshMaterial_hasParameterFlags_cuMMF(self, index, flags); }

        /// <summary>
        /// Callers that omit value pass false, and a float read with no value passes 0f.
        /// </summary>
        public bool getParameterBool(uint index, bool value = false) { return tsMeshMaterial_getParameterBool_cub(self, index, value); }
        public float getParameterScalarf32(uint index, float value = 0f) { return tsMeshMaterial_getParameterScalarf32_cuf(self, index, value); }
        /// <summary>
        /// No default is possible for the struct argument, so callers must always supply a vector,
        /// matrix or color, and it is passed by readonly reference.
        /// </summary>
        public Vector4f getParameterVector4f(uint index, in Vector4f vector) { return tsMeshMaterial_getParameterVector4f_cucV4(self, index, in vector); }
        public Matrix3x2f getParameterMatrix3x2f(uint index, in Matrix3x2f matrix) { return tsMeshMaterial_getParameterMatrix3x2f_cucM32(self, index, in matrix); }
        public Color getParameterColor(uint index, in Color color) { return tsMeshMaterial_getParameterColor_cucC(self, index, in color); }
        /// <summary>
        /// A null name becomes Base.Null before the call. Otherwise the handle of the caller's
        /// String goes to the native side, and the returned pointer is converted with
        /// Base.getString either way.
        /// </summary>
        public string getParameterName(uint index, String name = null) { return Base.getString(tsMeshMaterial_getParameterName_cucS(self, index, name != null ? name.getSelf() : Base.Null)); }
        public string getParameterLayout(uint index, String layout = null) { return Base.getString(tsMeshMaterial_getParameterLayout_cucS(self, index, layout != null ? layout.getSelf() : Base.Null)); }
        /// <summary>
        /// Returns a new Image wrapper built from the native pointer on each call, and
        /// getParameterBlob below does the same with Blob.
        /// </summary>
        public Image getParameterImage(uint index) { return new Image(tsMeshMaterial_getParameterImage_cu(self, index)); }
        public Blob getParameterBlob(uint index) { return new Blob(tsMeshMaterial_getParameterBlob_cu(self, index)); }

        /// <summary>
        /// Mirrors the index-based group, except that the type string is marshalled to the native
        /// side on every call.
        /// </summary>
        public MeshMaterial.Flags getParameterFlags(string type) { return tsMeshMaterial_getParameterFlags_cs(self, type); }
        public bool hasParameterFlag(string type, MeshMaterial.Flags flags) { return tsMeshMaterial_hasParameterFlag_csMMF(self, type, flags); }
        public bool hasParameterFlags(string type, MeshMaterial.Flags flags) { return tsMeshMaterial_hasParameterFlags_csMMF(self, type, flags); }

        public bool getParameterBool(string type, bool value = false) { return tsMeshMaterial_getParameterBool_csb(self, type, value); }
        public float getParameterScalarf32(string type, float value = 0f) { return tsMeshMaterial_getParameterScalarf32_csf(self, type, value); }
        public Vector4f getParameterVector4f(string type, in Vector4f vector) { return tsMeshMaterial_getParameterVector4f_cscV4(self, type, in vector); }
        public Matrix3x2f getParameterMatrix3x2f(string type, in Matrix3x2f matrix) { return tsMeshMaterial_getParameterMatrix3x2f_cscM32(self, type, in matrix); }
        public Color getParameterColor(string type, in Color color) { return tsMeshMaterial_getParameterColor_cscC(self, type, in color); }
        /// <summary>
        /// Handles a null String the same way as the index-based getParameterName, by passing
        /// Base.Null.
        /// </summary>
        public string getParameterName(string type, String name = null) { return Base.getString(tsMeshMaterial_getParameterName_cscS(self, type, name != null ? name.getSelf() : Base.Null)); }
        public string getParameterLayout(string type, String layout = null) { return Base.getString(tsMeshMaterial_getParameterLayout_cscS(self, type, layout != null ? layout.getSelf() : Base.Null)); }

        #endregion

        #region Misc

        /// <summary>
        /// The int result comes straight from the native compare; the wrapper does not normalize
        /// it.
        /// </summary>
        public int compare(MeshMaterial material) { return tsMeshMaterial_compare(self, material.getSelf()); }
        public ulong getMemory() { return tsMeshMaterial_getMemory(self); }

        /// <summary>
        /// Makes five native calls. For example, a handle of 0x1234 prints as "Self: 0x00001234",
        /// because x8 pads to at least eight hex digits, and 64-bit pointers can print up to
        /// sixteen.
        /// </summary>
        public override string ToString()
        {
            // "Owner" appears twice: first the native isOwnerPtr answer, then the cached owner
            // field, so a mismatch between the two shows up here.
            return "Ixtevio.MeshMaterial: Valid: " + tsMeshMaterial_isValidPtr(self).ToString()
                + "; Owner: " + tsMeshMaterial_isOwnerPtr(self).ToString()
                + "; Const: " + tsMeshMaterial_isConstPtr(self).ToString()
                + "; Count: " + tsMeshMaterial_getCountPtr(self).ToString()
                + "; Internal: 0x" + tsMeshMaterial_getInternalPtr(self).ToString("x8")
                + "; Self: 0x" + self.Handle.ToString("x8")
                + "; Owner: " + owner.ToString();
        }

        /// <summary>
        /// The null check runs first and &amp;&amp; short-circuits, so a null reference yields
        /// false instead of throwing. A non-null wrapper is true only if the native side reports
        /// its pointer as valid.
        /// </summary>
        public static implicit operator bool(MeshMaterial ptr)
        {
            return ptr != null && tsMeshMaterial_isValidPtr(ptr.getSelf());
        }

        #endregion

        #region Enums

        /// <summary>
        /// Single-bit values let one uint hold several parameter kinds, and the native flag queries
        /// return and accept these bits.
        /// </summary>
        public enum Flags : uint
        {
            None = 0,
            Bool = (1 << 0),
            Scalarf32 = (1 << 1),
            Vector4f = (1 << 2),
            Matrix3x2f = (1 << 3),
            Color = (1 << 4),
            Name = (1 << 5),
            Layout = (1 << 6),
            Blob = (1 << 7),
            Image = (1 << 8),
            /// <summary>
            /// Combines three single bits: Blob 128 + Image 256 + Name 32 = 416 (0x1A0), so Texture
            /// is not a kind of its own but a mask of those three.
            /// </summary>
            Texture = (Blob | Image | Name),
        }

        #endregion
    }
}
