/*
 * Wraps one native shader object in a managed class and forwards nearly every call through
 * P/Invoke to a single native dylib. Each instance holds a HandleRef to its native pointer and an
 * owner flag. Instance methods pass that handle as the first argument, and the finalizer deletes
 * the native object only when the flag is set. Load and create methods take a name, source text or
 * SPIR-V words, together with optional format, macro and include arguments. Static members change
 * cache, macro and include state that is not held by any instance, and two enumerations give stage
 * numbers and matching bit masks.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixtevio {
	public class Shader {
		/// <summary>
		/// Pairs the native pointer with this wrapper. Passing a HandleRef instead of a bare IntPtr
		/// keeps the wrapper reachable, and so not finalized, while a native call that uses it is
		/// still running.
		/// </summary>
		protected HandleRef self;
		/// <summary>
		/// Decides whether the finalizer calls tsShader_delete. No method here changes it after
		/// construction, so a later change in native ownership is not reflected in it; ToString
		/// prints both this flag and the native answer.
		/// </summary>
		protected bool owner;
		
		#region Shader C API
		
		/// <summary>
		/// Every import in this region binds to the same arm64 dylib by entry-point name. Instance
		/// functions take the shader handle first, and string parameters use the default P/Invoke
		/// string marshalling.
		/// </summary>
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsShader_new")]
		private static extern IntPtr tsShader_new();
		
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsShader_delete")]
		private static extern void tsShader_delete(HandleRef self);
		
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsShader_equalPtr")]
		private static extern bool tsShader_equalPtr(HandleRef self, HandleRef ptr);
		
		/// <summary>
		/// Returns a new native pointer, which the copy constructor wraps with owner set to true.
		/// </summary>
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsShader_copyPtr")]
		private static extern IntPtr tsShader_copyPtr(HandleRef self);
		
		/// <summary>
		/// Unlike copyPtr, the clone result goes through the IntPtr constructor, so its ownership
		/// comes from the native isOwnerPtr query.
		/// </summary>
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsShader_clonePtr")]
		private static extern IntPtr tsShader_clonePtr(HandleRef self);
		
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsShader_clearPtr")]
		private static extern void tsShader_clearPtr(HandleRef self);
		
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsShader_destroyPtr")]
		private static extern void tsShader_destroyPtr(HandleRef self);
		
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsShader_acquirePtr")]
		private static extern void tsShader_acquirePtr(HandleRef self);
		
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsShader_unacquirePtr")]
		private static extern void tsShader_unacquirePtr(HandleRef self);
		
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsShader_isValidPtr")]
		private static extern bool tsShader_isValidPtr(HandleRef self);
		
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsShader_isOwnerPtr")]
		private static extern bool tsShader_isOwnerPtr(HandleRef self);
		
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsShader_isConstPtr")]
		private static extern bool tsShader_isConstPtr(HandleRef self);
		
		/// <summary>
		/// Reads a count from the native object; ToString prints it alongside the validity, owner
		/// and const answers.
		/// </summary>
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsShader_getCountPtr")]
		private static extern uint tsShader_getCountPtr(HandleRef self);
		
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsShader_getInternalPtr")]
		private static extern IntPtr tsShader_getInternalPtr(HandleRef self);
		
		/// <summary>
		/// Platform comes back directly as an enum value, so its managed declaration has to match
		/// the native numbering.
		/// </summary>
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsShader_getPlatform")]
		private static extern Platform tsShader_getPlatform(HandleRef self);
		
		/// <summary>
		/// Returns a pointer to a C string, which getPlatformName converts through Base.getCString.
		/// </summary>
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsShader_getPlatformName")]
		private static extern IntPtr tsShader_getPlatformName(HandleRef self);
		
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsShader_getIndex")]
		private static extern uint tsShader_getIndex(HandleRef self);
		
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsShader_clear")]
		private static extern void tsShader_clear(HandleRef self);
		
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsShader_isCreated")]
		private static extern bool tsShader_isCreated(HandleRef self);
		
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsShader_saveState")]
		private static extern bool tsShader_saveState(HandleRef self, HandleRef stream);
		
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsShader_getType")]
		private static extern Shader.Type tsShader_getType(HandleRef self);
		
		/// <summary>
		/// Static variant that names any Type value passed in, while the _c variant names the type
		/// of a given shader.
		/// </summary>
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsShader_getTypeName_ST")]
		private static extern IntPtr tsShader_getTypeName_ST(Shader.Type type);
		
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsShader_getTypeName_c")]
		private static extern IntPtr tsShader_getTypeName_c(HandleRef self);
		
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsShader_isVertex")]
		private static extern bool tsShader_isVertex(HandleRef self);
		
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsShader_isControl")]
		private static extern bool tsShader_isControl(HandleRef self);
		
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsShader_isEvaluate")]
		private static extern bool tsShader_isEvaluate(HandleRef self);
		
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsShader_isGeometry")]
		private static extern bool tsShader_isGeometry(HandleRef self);
		
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsShader_isFragment")]
		private static extern bool tsShader_isFragment(HandleRef self);
		
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsShader_isCompute")]
		private static extern bool tsShader_isCompute(HandleRef self);
		
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsShader_isTask")]
		private static extern bool tsShader_isTask(HandleRef self);
		
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsShader_isMesh")]
		private static extern bool tsShader_isMesh(HandleRef self);
		
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsShader_isRayGen")]
		private static extern bool tsShader_isRayGen(HandleRef self);
		
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsShader_isRayMiss")]
		private static extern bool tsShader_isRayMiss(HandleRef self);
		
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsShader_isClosest")]
		private static extern bool tsShader_isClosest(HandleRef self);
		
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsShader_isFirstHit")]
		private static extern bool tsShader_isFirstHit(HandleRef self);
		
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsShader_isIntersection")]
		private static extern bool tsShader_isIntersection(HandleRef self);
		
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsShader_isCallable")]
		private static extern bool tsShader_isCallable(HandleRef self);
		
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsShader_isGraphicsType")]
		private static extern bool tsShader_isGraphicsType(HandleRef self);
		
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsShader_isTessellationType")]
		private static extern bool tsShader_isTessellationType(HandleRef self);
		
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsShader_isTracingType")]
		private static extern bool tsShader_isTracingType(HandleRef self);
		
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsShader_isMeshType")]
		private static extern bool tsShader_isMeshType(HandleRef self);
		
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsShader_getName")]
		private static extern IntPtr tsShader_getName(HandleRef self);
		
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsShader_getMacros")]
		private static extern IntPtr tsShader_getMacros(HandleRef self);
		
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsShader_setSamplerOffset")]
		private static extern void tsShader_setSamplerOffset(HandleRef self, int offset);
		
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsShader_getSamplerOffset")]
		private static extern int tsShader_getSamplerOffset(HandleRef self);
		
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsShader_setTextureOffset")]
		private static extern void tsShader_setTextureOffset(HandleRef self, int offset);
		
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsShader_getTextureOffset")]
		private static extern int tsShader_getTextureOffset(HandleRef self);
		
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsShader_setSurfaceOffset")]
		private static extern void tsShader_setSurfaceOffset(HandleRef self, int offset);
		
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsShader_getSurfaceOffset")]
		private static extern int tsShader_getSurfaceOffset(HandleRef self);
		
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsShader_setUniformOffset")]
		private static extern void tsShader_setUniformOffset(HandleRef self, int offset);
		
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsShader_getUniformOffset")]
		private static extern int tsShader_getUniformOffset(HandleRef self);
		
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsShader_setStorageOffset")]
		private static extern void tsShader_setStorageOffset(HandleRef self, int offset);
		
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsShader_getStorageOffset")]
		private static extern int tsShader_getStorageOffset(HandleRef self);
		
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsShader_setTracingOffset")]
		private static extern void tsShader_setTracingOffset(HandleRef self, int offset);
		
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsShader_getTracingOffset")]
		private static extern int tsShader_getTracingOffset(HandleRef self);
		
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsShader_setTexelOffset")]
		private static extern void tsShader_setTexelOffset(HandleRef self, int offset);
		
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsShader_getTexelOffset")]
		private static extern int tsShader_getTexelOffset(HandleRef self);
		
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsShader_setTableOffset")]
		private static extern void tsShader_setTableOffset(HandleRef self, int offset);
		
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsShader_getTableOffset")]
		private static extern int tsShader_getTableOffset(HandleRef self);
		
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsShader_setPatchSize")]
		private static extern void tsShader_setPatchSize(HandleRef self, uint size);
		
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsShader_getPatchSize")]
		private static extern uint tsShader_getPatchSize(HandleRef self);
		
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsShader_setInputSize")]
		private static extern void tsShader_setInputSize(HandleRef self, uint size);
		
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsShader_getInputSize")]
		private static extern uint tsShader_getInputSize(HandleRef self);
		
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsShader_setOutputSize")]
		private static extern void tsShader_setOutputSize(HandleRef self, uint size);
		
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsShader_getOutputSize")]
		private static extern uint tsShader_getOutputSize(HandleRef self);
		
		/// <summary>
		/// The _STss pair takes a type, a name or source, and a format string. The managed load
		/// overloads build that string with string.Format first, while create passes it unchanged.
		/// </summary>
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsShader_load_STss")]
		private static extern bool tsShader_load_STss(HandleRef self, Shader.Type type, string name, string format);
		
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsShader_create_STss")]
		private static extern bool tsShader_create_STss(HandleRef self, Shader.Type type, string src, string format);
		
		/// <summary>
		/// The includes array is passed with an explicit element count in size, because the native
		/// side receives only a pointer to the array.
		/// </summary>
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsShader_load_STscSspu")]
		private static extern bool tsShader_load_STscSspu(HandleRef self, Shader.Type type, string name, HandleRef macros, string[] includes, uint size);
		
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsShader_create_STscSspu")]
		private static extern bool tsShader_create_STscSspu(HandleRef self, Shader.Type type, string src, HandleRef macros, string[] includes, uint size);
		
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsShader_loadGLSL_STss")]
		private static extern bool tsShader_loadGLSL_STss(HandleRef self, Shader.Type type, string name, string format);
		
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsShader_createGLSL_STss")]
		private static extern bool tsShader_createGLSL_STss(HandleRef self, Shader.Type type, string src, string format);
		
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsShader_loadGLSL_STscSspu")]
		private static extern bool tsShader_loadGLSL_STscSspu(HandleRef self, Shader.Type type, string name, HandleRef macros, string[] includes, uint size);
		
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsShader_createGLSL_STscSspu")]
		private static extern bool tsShader_createGLSL_STscSspu(HandleRef self, Shader.Type type, string src, HandleRef macros, string[] includes, uint size);
		
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsShader_loadSPIRV")]
		private static extern bool tsShader_loadSPIRV(HandleRef self, Shader.Type type, string name);
		
		/// <summary>
		/// SPIR-V data crosses as a pointer to 32-bit words followed by a word count, not a byte
		/// count.
		/// </summary>
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsShader_createSPIRV")]
		private static extern bool tsShader_createSPIRV(HandleRef self, Shader.Type type, [MarshalAs(UnmanagedType.LPArray)] uint[] data, uint data_size);
		
		/// <summary>
		/// The cache, macro, include and preprocessor imports take no shader handle, so what they
		/// change is not held by any one Shader instance.
		/// </summary>
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsShader_hasCache")]
		private static extern bool tsShader_hasCache();
		
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsShader_setCache")]
		private static extern bool tsShader_setCache(string name);
		
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsShader_loadCache")]
		private static extern bool tsShader_loadCache(HandleRef hash, HandleRef stream);
		
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsShader_saveCache")]
		private static extern bool tsShader_saveCache(HandleRef hash, HandleRef stream);
		
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsShader_clearCache")]
		private static extern void tsShader_clearCache();
		
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsShader_isMacro")]
		private static extern bool tsShader_isMacro(string name);
		
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsShader_setMacro_si")]
		private static extern bool tsShader_setMacro_si(string name, int value);
		
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsShader_setMacro_su")]
		private static extern bool tsShader_setMacro_su(string name, uint value);
		
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsShader_setMacro_ss")]
		private static extern bool tsShader_setMacro_ss(string name, string value);
		
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsShader_setMacros")]
		private static extern bool tsShader_setMacros(string macros);
		
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsShader_removeMacro")]
		private static extern bool tsShader_removeMacro(string name);
		
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsShader_clearMacros")]
		private static extern void tsShader_clearMacros();
		
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsShader_isInclude")]
		private static extern bool tsShader_isInclude(string name);
		
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsShader_setInclude")]
		private static extern bool tsShader_setInclude(string name, HandleRef src);
		
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsShader_removeInclude")]
		private static extern bool tsShader_removeInclude(string name);
		
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsShader_clearIncludes")]
		private static extern void tsShader_clearIncludes();
		
		/// <summary>
		/// Both preprocessor imports return a pointer to result text, which the managed wrappers
		/// convert with Base.getString.
		/// </summary>
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsShader_preprocessor_ss")]
		private static extern IntPtr tsShader_preprocessor_ss(string src, string format);
		
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsShader_preprocessor_scSspu")]
		private static extern IntPtr tsShader_preprocessor_scSspu(string src, HandleRef macros, string[] includes, uint size);
		
		#endregion
		
		#region Constructor / Destructor
		
		/// <summary>
		/// Creates a new native shader and owns it, so the finalizer will delete it.
		/// </summary>
		public Shader() {
			self = new HandleRef(this, tsShader_new());
			owner = true;
		}
		
		/// <summary>
		/// Asks the native side for a copy of ptr and always owns the result. A null ptr throws
		/// NullReferenceException from getSelf before any native call.
		/// </summary>
		public Shader(Shader ptr) {
			self = new HandleRef(this, tsShader_copyPtr(ptr.getSelf()));
			owner = true;
		}
		
		/// <summary>
		/// Wraps an existing native pointer, such as the one clonePtr receives. Ownership is read
		/// once from the native object here; if it reports false, this wrapper never deletes the
		/// pointer.
		/// </summary>
		public Shader(IntPtr ptr) {
			self = new HandleRef(this, ptr);
			owner = tsShader_isOwnerPtr(self);
		}
		
		/// <summary>
		/// This is the only release path in the class. There is no Dispose, so the native object
		/// lives until the garbage collector finalizes an owning wrapper, and non-owning wrappers
		/// never delete it.
		/// </summary>
		~Shader() {
			if(owner) tsShader_delete(self);
		}
		
		#endregion
		
		#region Shader Functions
		
		/// <summary>
		/// Compares the native pointers through the library rather than the managed wrappers. A
		/// null argument throws before the call.
		/// </summary>
		public bool equalPtr(Shader ptr) {
			return tsShader_equalPtr(self, ptr.getSelf());
		}
		
		/// <summary>
		/// The returned wrapper's ownership is whatever the native object reports, because the
		/// result goes through the IntPtr constructor.
		/// </summary>
		public Shader clonePtr() {
			return new Shader(tsShader_clonePtr(self));
		}
		
		/// <summary>
		/// clearPtr, destroyPtr, acquirePtr and unacquirePtr forward straight to the native library
		/// and leave the managed owner flag alone. The finalizer still acts on the flag set at
		/// construction.
		/// </summary>
		public void clearPtr() {
			tsShader_clearPtr(self);
		}
		
		public void destroyPtr() {
			tsShader_destroyPtr(self);
		}
		
		public void acquirePtr() {
			tsShader_acquirePtr(self);
		}
		
		public void unacquirePtr() {
			tsShader_unacquirePtr(self);
		}
		
		/// <summary>
		/// Asks the native side. The implicit bool conversion below makes the same call after a
		/// null check.
		/// </summary>
		public bool isValidPtr() {
			return tsShader_isValidPtr(self);
		}
		
		public bool isOwnerPtr() {
			return tsShader_isOwnerPtr(self);
		}
		
		public bool isConstPtr() {
			return tsShader_isConstPtr(self);
		}
		
		public uint getCountPtr() {
			return tsShader_getCountPtr(self);
		}
		
		public IntPtr getInternalPtr() {
			return tsShader_getInternalPtr(self);
		}
		
		/// <summary>
		/// Other wrappers use this when they pass this shader to native code. Returning the
		/// HandleRef keeps this wrapper reachable for the duration of their call.
		/// </summary>
		public HandleRef getSelf() {
			return self;
		}
		
		/// <summary>
		/// The raw pointer does not keep this wrapper reachable. If owner is true and the wrapper
		/// is collected, the finalizer deletes the object this pointer refers to.
		/// </summary>
		public IntPtr getSelfPtr() {
			return self.Handle;
		}
		
		public Platform getPlatform() {
			return tsShader_getPlatform(self);
		}
		
		/// <summary>
		/// Converted with Base.getCString, the same helper both type-name methods use; getName and
		/// getMacros use Base.getString instead.
		/// </summary>
		public string getPlatformName() {
			return Base.getCString(tsShader_getPlatformName(self));
		}
		
		public uint getIndex() {
			return tsShader_getIndex(self);
		}
		
		public void clear() {
			tsShader_clear(self);
		}
		
		public bool isCreated() {
			return tsShader_isCreated(self);
		}
		
		/// <summary>
		/// Passes the stream wrapper's own handle, so a null stream throws before the native call.
		/// </summary>
		public bool saveState(Stream stream) {
			return tsShader_saveState(self, stream.getSelf());
		}
		
		public Shader.Type getType() {
			return tsShader_getType(self);
		}
		
		/// <summary>
		/// Static, so a name can be looked up for any Type value without a shader, for example
		/// getTypeName(Shader.Type.Fragment).
		/// </summary>
		public static string getTypeName(Shader.Type type) {
			return Base.getCString(tsShader_getTypeName_ST(type));
		}
		
		public string getTypeName() {
			return Base.getCString(tsShader_getTypeName_c(self));
		}
		
		/// <summary>
		/// Each stage test below asks the native object about its current type. No result is cached
		/// in the wrapper, so the answers follow later load or create calls.
		/// </summary>
		public bool isVertex() {
			return tsShader_isVertex(self);
		}
		
		public bool isControl() {
			return tsShader_isControl(self);
		}
		
		public bool isEvaluate() {
			return tsShader_isEvaluate(self);
		}
		
		public bool isGeometry() {
			return tsShader_isGeometry(self);
		}
		
		public bool isFragment() {
			return tsShader_isFragment(self);
		}
		
		public bool isCompute() {
			return tsShader_isCompute(self);
		}
		
		public bool isTask() {
			return tsShader_isTask(self);
		}
		
		public bool isMesh() {
			return tsShader_isMesh(self);
		}
		
		public bool isRayGen() {
			return tsShader_isRayGen(self);
		}
		
		public bool isRayMiss() {
			return tsShader_isRayMiss(self);
		}
		
		public bool isClosest() {
			return tsShader_isClosest(self);
		}
		
		public bool isFirstHit() {
			return tsShader_isFirstHit(self);
		}
		
		public bool isIntersection() {
			return tsShader_isIntersection(self);
		}
		
		public bool isCallable() {
			return tsShader_isCallable(self);
		}
		
		/// <summary>
		/// Group tests answered by the native library. Of these groups, only Graphics and Tracing
		/// have a combined value in Mask below.
		/// </summary>
		public bool isGraphicsType() {
			return tsShader_isGraphicsType(self);
		}
		
		public bool isTessellationType() {
			return tsShader_isTessellationType(self);
		}
		
		public bool isTracingType() {
			return tsShader_isTracingType(self);
		}
		
		public bool isMeshType() {
			return tsShader_isMeshType(self);
		}
		
		public string getName() {
			return Base.getString(tsShader_getName(self));
		}
		
		public string getMacros() {
			return Base.getString(tsShader_getMacros(self));
		}
		
		/// <summary>
		/// Each offset setter and getter stores or reads one signed int on the native object. The
		/// wrapper checks no range, so negative values pass through unchanged.
		/// </summary>
		public void setSamplerOffset(int offset) {
			tsShader_setSamplerOffset(self, offset);
		}
		
		public int getSamplerOffset() {
			return tsShader_getSamplerOffset(self);
		}
		
		public void setTextureOffset(int offset) {
			tsShader_setTextureOffset(self, offset);
		}
		
		public int getTextureOffset() {
			return tsShader_getTextureOffset(self);
		}
		
		public void setSurfaceOffset(int offset) {
			tsShader_setSurfaceOffset(self, offset);
		}
		
		public int getSurfaceOffset() {
			return tsShader_getSurfaceOffset(self);
		}
		
		public void setUniformOffset(int offset) {
			tsShader_setUniformOffset(self, offset);
		}
		
		public int getUniformOffset() {
			return tsShader_getUniformOffset(self);
		}
		
		public void setStorageOffset(int offset) {
			tsShader_setStorageOffset(self, offset);
		}
		
		public int getStorageOffset() {
			return tsShader_getStorageOffset(self);
		}
		
		public void setTracingOffset(int offset) {
			tsShader_setTracingOffset(self, offset);
		}
		
		public int getTracingOffset() {
			return tsShader_getTracingOffset(self);
		}
		
		public void setTexelOffset(int offset) {
			tsShader_setTexelOffset(self, offset);
		}
		
		public int getTexelOffset() {
			return tsShader_getTexelOffset(self);
		}
		
		public void setTableOffset(int offset) {
			tsShader_setTableOffset(self, offset);
		}
		
		public int getTableOffset() {
			return tsShader_getTableOffset(self);
		}
		
		/// <summary>
		/// Patch, input and output sizes are unsigned, so a negative int cast unchecked arrives as
		/// a large value; for example unchecked((uint)-1) is 4294967295.
		/// </summary>
		public void setPatchSize(uint size) {
			tsShader_setPatchSize(self, size);
		}
		
		public uint getPatchSize() {
			return tsShader_getPatchSize(self);
		}
		
		public void setInputSize(uint size) {
			tsShader_setInputSize(self, size);
		}
		
		public uint getInputSize() {
			return tsShader_getInputSize(self);
		}
		
		public void setOutputSize(uint size) {
			tsShader_setOutputSize(self, size);
		}
		
		public uint getOutputSize() {
			return tsShader_getOutputSize(self);
		}
		
		/// <summary>
		/// format is expanded with args by string.Format before the call, so its braces count as
		/// placeholders. load(type, "main", "x{0}", 2) passes "x2", and a lone '{' throws
		/// FormatException even with no args. A System.String third argument selects this overload,
		/// because the String parameter of the other overload is a type with getSelf, not
		/// System.String.
		/// </summary>
		public bool load(Shader.Type type, string name, string format, params object[] args) {
			return tsShader_load_STss(self, type, name, string.Format(format, args));
		}
		
		/// <summary>
		/// Unlike load, create passes format to native code unchanged, with no string.Format step.
		/// </summary>
		public bool create(Shader.Type type, string src, string format) {
			return tsShader_create_STss(self, type, src, format);
		}
		
		/// <summary>
		/// A null macros is replaced by Base.Null, and the include count is the array length, or 0
		/// when includes is null. So load(type, "a") passes Base.Null, a null array and a count of
		/// 0, while includes {"x","y"} gives a count of 2. A two-argument call resolves here
		/// because the format overload has no default for format.
		/// </summary>
		public bool load(Shader.Type type, string name, String macros = null, string[] includes = null) {
			return tsShader_load_STscSspu(self, type, name, macros != null ? macros.getSelf() : Base.Null, includes, (uint)(includes != null ? includes.Length : 0));
		}
		
		/// <summary>
		/// Prepares its arguments exactly as the load overload above, with src in place of name.
		/// </summary>
		public bool create(Shader.Type type, string src, String macros = null, string[] includes = null) {
			return tsShader_create_STscSspu(self, type, src, macros != null ? macros.getSelf() : Base.Null, includes, (uint)(includes != null ? includes.Length : 0));
		}
		
		/// <summary>
		/// The GLSL methods repeat the same rules: string.Format here, an unchanged format in
		/// createGLSL, and the same null-macros and include-count handling in the two overloads
		/// that follow.
		/// </summary>
		public bool loadGLSL(Shader.Type type, string name, string format, params object[] args) {
			return tsShader_loadGLSL_STss(self, type, name, string.Format(format, args));
		}
		
		public bool createGLSL(Shader.Type type, string src, string format) {
			return tsShader_createGLSL_STss(self, type, src, format);
		}
		
		public bool loadGLSL(Shader.Type type, string name, String macros = null, string[] includes = null) {
			return tsShader_loadGLSL_STscSspu(self, type, name, macros != null ? macros.getSelf() : Base.Null, includes, (uint)(includes != null ? includes.Length : 0));
		}
		
		public bool createGLSL(Shader.Type type, string src, String macros = null, string[] includes = null) {
			return tsShader_createGLSL_STscSspu(self, type, src, macros != null ? macros.getSelf() : Base.Null, includes, (uint)(includes != null ? includes.Length : 0));
		}
		
		public bool loadSPIRV(Shader.Type type, string name) {
			return tsShader_loadSPIRV(self, type, name);
		}
		
		/// <summary>
		/// The count is data.Length in elements, so 256 words, which is 1024 bytes, pass 256. A
		/// null array throws NullReferenceException on Length before the call.
		/// </summary>
		public bool createSPIRV(Shader.Type type, uint[] data) {
			return tsShader_createSPIRV(self, type, data, (uint)data.Length);
		}
		
		public static bool hasCache() {
			return tsShader_hasCache();
		}
		
		public static bool setCache(string name) {
			return tsShader_setCache(name);
		}
		
		/// <summary>
		/// loadCache and saveCache need non-null hash and stream wrappers, since getSelf is called
		/// on both before the native call.
		/// </summary>
		public static bool loadCache(String hash, Stream stream) {
			return tsShader_loadCache(hash.getSelf(), stream.getSelf());
		}
		
		public static bool saveCache(String hash, Stream stream) {
			return tsShader_saveCache(hash.getSelf(), stream.getSelf());
		}
		
		public static void clearCache() {
			tsShader_clearCache();
		}
		
		public static bool isMacro(string name) {
			return tsShader_isMacro(name);
		}
		
		/// <summary>
		/// The static type of the argument chooses the overload: setMacro("N", 4) calls the int
		/// version, setMacro("N", 4u) the uint version, and setMacro("N") the string version with
		/// an empty value.
		/// </summary>
		public static bool setMacro(string name, int value) {
			return tsShader_setMacro_si(name, value);
		}
		
		public static bool setMacro(string name, uint value) {
			return tsShader_setMacro_su(name, value);
		}
		
		public static bool setMacro(string name, string value = "") {
			return tsShader_setMacro_ss(name, value);
		}
		
		public static bool setMacros(string macros) {
			return tsShader_setMacros(macros);
		}
		
		public static bool removeMacro(string name) {
			return tsShader_removeMacro(name);
		}
		
		public static void clearMacros() {
			tsShader_clearMacros();
		}
		
		public static bool isInclude(string name) {
			return tsShader_isInclude(name);
		}
		
		/// <summary>
		/// Unlike the other include functions, this one passes the source as a String wrapper
		/// handle, so src must be non-null.
		/// </summary>
		public static bool setInclude(string name, String src) {
			return tsShader_setInclude(name, src.getSelf());
		}
		
		public static bool removeInclude(string name) {
			return tsShader_removeInclude(name);
		}
		
		public static void clearIncludes() {
			tsShader_clearIncludes();
		}
		
		/// <summary>
		/// A call such as preprocessor(src, "x") picks this overload, because "x" is a
		/// System.String. The next overload prepares macros and includes the same way as load and
		/// create.
		/// </summary>
		public static string preprocessor(string src, string format) {
			return Base.getString(tsShader_preprocessor_ss(src, format));
		}
		
		public static string preprocessor(string src, String macros = null, string[] includes = null) {
			return Base.getString(tsShader_preprocessor_scSspu(src, macros != null ? macros.getSelf() : Base.Null, includes, (uint)(includes != null ? includes.Length : 0)));
		}
		
		#endregion
		
		/// <summary>
		/// Owner appears twice: first the native isOwnerPtr answer, then the managed flag, so a
		/// mismatch between them shows. The x8 format pads to at least eight hex digits, so a
		/// 64-bit pointer still prints in full.
		/// </summary>
		public override string ToString () {
			return "Ixtevio.Shader: Valid: " + tsShader_isValidPtr(self) + "; Owner: " + tsShader_isOwnerPtr(self) +
				"; Const: " + tsShader_isConstPtr(self) +
				"; Count: " + tsShader_getCountPtr(self) +
				"; Internal: 0x" + tsShader_getInternalPtr(self).ToString("x8") +
				"; Self: 0x" + self.Handle.ToString("x8") +
				"; Owner: " + owner;
		}
		
		/// <summary>
		/// Lets a wrapper serve as a condition, as in if (shader). A null reference gives false,
		/// because &amp;&amp; stops before the native validity check.
		/// </summary>
		public static implicit operator bool(Shader ptr) {
			return ptr != null && tsShader_isValidPtr(ptr.getSelf());
		}
		
		#region Shader Enumerations
		
		/// <summary>
		/// Stage bits start at 0x0002 and leave bit 0 unused, so each stage's bit equals 1 shifted
		/// left by its Type value. For example, Vertex is 1 &lt;&lt; 1 = 0x0002 and Callable is 1
		/// &lt;&lt; 14 = 0x4000.
		/// </summary>
		public enum Mask : uint {
			None            = 0,
			
			Vertex          = 0x0002,
			Control         = 0x0004,
			Evaluate        = 0x0008,
			Geometry        = 0x0010,
			Fragment        = 0x0020,
			Compute         = 0x0040,
			Task            = 0x0080,
			Mesh            = 0x0100,
			RayGen          = 0x0200,
			RayMiss         = 0x0400,
			Closest         = 0x0800,
			FirstHit        = 0x1000,
			Intersection    = 0x2000,
			Callable        = 0x4000,
			
			/// <summary>
			/// Works out to 0x0002 | 0x0020 = 0x0022.
			/// </summary>
			VertexFragment  = Vertex | Fragment,
			
			/// <summary>
			/// Graphics is 0x003E and Tracing is 0x7E00. All adds Compute, Task and Mesh to give
			/// 0x7FFE, which sets every stage bit.
			/// </summary>
			Graphics        = Vertex | Control | Evaluate | Geometry | Fragment,
			Tracing         = RayGen | RayMiss | Closest | FirstHit | Intersection | Callable,
			All             = Graphics | Compute | Task | Mesh | Tracing,
			
		};
		
		/// <summary>
		/// Sequential stage numbers used by the native calls that take or return a Type. Unknown is
		/// 0, and NumTypes follows Callable, so it equals 15: Unknown plus the 14 stages.
		/// </summary>
		public enum Type : uint {
			Unknown         = 0,
			
			Vertex          = 0x0001,
			Control         = 0x0002,
			Evaluate        = 0x0003,
			Geometry        = 0x0004,
			Fragment        = 0x0005,
			Compute         = 0x0006,
			Task            = 0x0007,
			Mesh            = 0x0008,
			RayGen          = 0x0009,
			RayMiss         = 0x000a,
			Closest         = 0x000b,
			FirstHit        = 0x000c,
			Intersection    = 0x000d,
			Callable        = 0x000e,
			
			NumTypes
		};
		#endregion
	}
}
