/*
 * Wraps one native kernel object, reached through a C library, in a managed class whose methods
 * each forward to an exported function with the stored handle. A constructor gets the native
 * pointer in one of three ways: a new object, a copy of another wrapper's object, or an adopted
 * raw pointer. It records whether this wrapper owns it, and the finalizer deletes the native
 * object only in that case. The other calls load or build a shader, size and offset the resource
 * groups (samplers, textures, surfaces, uniforms, storages, tracings, texels, tables) and set the
 * group size. The setters return this so they can be chained.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixtevio
{
	public class Kernel
	{
		/// <summary>
		/// Native pointer paired with this wrapper. Passing a HandleRef rather than a bare IntPtr
		/// keeps the wrapper reachable until each platform-invoke call returns, so the finalizer
		/// cannot delete the object while a call is still using it.
		/// </summary>
		protected HandleRef self;
		/// <summary>
		/// Decides whether the finalizer calls tsKernel_delete. The default and copy constructors
		/// set it to true. The IntPtr constructor takes the answer from the native isOwnerPtr query
		/// at construction time, and nothing in this class changes it afterwards.
		/// </summary>
		protected bool owner;
		
		/// <summary>
		/// Every extern below binds by name to an export of the same native library. The managed
		/// methods further down are thin wrappers that pass self as the first argument.
		/// </summary>
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern IntPtr tsKernel_new();
		
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsKernel_delete(HandleRef self);
		
		/// <summary>
		/// With no MarshalAs attribute, a bool return is marshalled by default as a 4-byte integer,
		/// where nonzero maps to true. The native side must return a value of that width.
		/// </summary>
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsKernel_equalPtr(HandleRef self, HandleRef ptr);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern IntPtr tsKernel_copyPtr(HandleRef self);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern IntPtr tsKernel_clonePtr(HandleRef self);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsKernel_clearPtr(HandleRef self);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsKernel_destroyPtr(HandleRef self);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsKernel_acquirePtr(HandleRef self);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsKernel_unacquirePtr(HandleRef self);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsKernel_isValidPtr(HandleRef self);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsKernel_isOwnerPtr(HandleRef self);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsKernel_isConstPtr(HandleRef self);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern uint tsKernel_getCountPtr(HandleRef self);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern IntPtr tsKernel_getInternalPtr(HandleRef self);
		
		/// <summary>
		/// Platform is returned from native code as its underlying integer value, so the native
		/// enum numbering must match the managed one.
		/// </summary>
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern Platform tsKernel_getPlatform(HandleRef self);
		
		/// <summary>
		/// Returns a pointer to native character data rather than a string. getPlatformName turns
		/// it into a managed string through Base.getCString.
		/// </summary>
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern IntPtr tsKernel_getPlatformName(HandleRef self);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern uint tsKernel_getIndex(HandleRef self);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsKernel_clear(HandleRef self);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsKernel_isCreated(HandleRef self);
		
		/// <summary>
		/// A managed string argument is copied by default into a temporary null-terminated native
		/// buffer that lasts only for the call.
		/// </summary>
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsKernel_setName(HandleRef self, string name);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern IntPtr tsKernel_getName(HandleRef self);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsKernel_create(HandleRef self);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsKernel_setParameters(HandleRef self, HandleRef kernel);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsKernel_saveState(HandleRef self, HandleRef stream);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsKernel_setShader(HandleRef self, HandleRef shader, bool owner);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern IntPtr tsKernel_getComputeShader(HandleRef self);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsKernel_loadShader_ss(HandleRef self, string name, string format);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsKernel_loadShaderGLSL_ss(HandleRef self, string name, string format);
		
		/// <summary>
		/// includes is marshalled as an array of native string pointers, and size carries its
		/// length because the native side gets no length from the array itself.
		/// </summary>
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsKernel_loadShader_scSspu(HandleRef self, string name, HandleRef macros, string[] includes, uint size);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsKernel_loadShaderGLSL_scSspu(HandleRef self, string name, HandleRef macros, string[] includes, uint size);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsKernel_loadShaderSPIRV(HandleRef self, string name);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsKernel_createShader_ss(HandleRef self, string src, string format);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsKernel_createShaderGLSL_ss(HandleRef self, string src, string format);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsKernel_createShader_scSspu(HandleRef self, string src, HandleRef macros, string[] includes, uint size);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsKernel_createShaderGLSL_scSspu(HandleRef self, string src, HandleRef macros, string[] includes, uint size);
		
		/// <summary>
		/// The uint array reaches native code as a pointer to its elements, with the element count
		/// passed separately in data_size.
		/// </summary>
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsKernel_createShaderSPIRV(HandleRef self, uint[] data, uint data_size);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern uint tsKernel_addSampler(HandleRef self);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern IntPtr tsKernel_setSamplers(HandleRef self, uint num);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern uint tsKernel_getNumSamplers(HandleRef self);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern IntPtr tsKernel_setSamplerOffset(HandleRef self, uint offset);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern uint tsKernel_getSamplerOffset(HandleRef self);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern IntPtr tsKernel_setSamplerArray(HandleRef self, uint index, uint num, bool array);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern uint tsKernel_getSamplerArray(HandleRef self, uint index);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern uint tsKernel_addTexture(HandleRef self);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern IntPtr tsKernel_setTextures(HandleRef self, uint num);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern uint tsKernel_getNumTextures(HandleRef self);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern IntPtr tsKernel_setTextureOffset(HandleRef self, uint offset);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern uint tsKernel_getTextureOffset(HandleRef self);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern IntPtr tsKernel_setTextureArray(HandleRef self, uint index, uint num, bool array);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern uint tsKernel_getTextureArray(HandleRef self, uint index);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern uint tsKernel_addSurface(HandleRef self);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern IntPtr tsKernel_setSurfaces(HandleRef self, uint num);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern uint tsKernel_getNumSurfaces(HandleRef self);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern IntPtr tsKernel_setSurfaceOffset(HandleRef self, uint offset);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern uint tsKernel_getSurfaceOffset(HandleRef self);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern IntPtr tsKernel_setSurfaceArray(HandleRef self, uint index, uint num, bool array);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern uint tsKernel_getSurfaceArray(HandleRef self, uint index);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern uint tsKernel_addUniform(HandleRef self, BindFlags flags);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern IntPtr tsKernel_setUniforms(HandleRef self, uint num, BindFlags flags);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern uint tsKernel_getNumUniforms(HandleRef self);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern IntPtr tsKernel_setUniformOffset(HandleRef self, uint offset);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern uint tsKernel_getUniformOffset(HandleRef self);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern IntPtr tsKernel_setUniformFlags(HandleRef self, uint index, BindFlags flags);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern BindFlags tsKernel_getUniformFlags(HandleRef self, uint index);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern uint tsKernel_addStorage(HandleRef self, BindFlags flags);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern IntPtr tsKernel_setStorages(HandleRef self, uint num, BindFlags flags);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern uint tsKernel_getNumStorages(HandleRef self);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern IntPtr tsKernel_setStorageOffset(HandleRef self, uint offset);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern uint tsKernel_getStorageOffset(HandleRef self);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern IntPtr tsKernel_setStorageFlags(HandleRef self, uint index, BindFlags flags);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern BindFlags tsKernel_getStorageFlags(HandleRef self, uint index);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern uint tsKernel_addTracing(HandleRef self);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern IntPtr tsKernel_setTracings(HandleRef self, uint num);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern uint tsKernel_getNumTracings(HandleRef self);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern IntPtr tsKernel_setTracingOffset(HandleRef self, uint offset);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern uint tsKernel_getTracingOffset(HandleRef self);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern uint tsKernel_addTexel(HandleRef self);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern IntPtr tsKernel_setTexels(HandleRef self, uint num);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern uint tsKernel_getNumTexels(HandleRef self);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern IntPtr tsKernel_setTexelOffset(HandleRef self, uint offset);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern uint tsKernel_getTexelOffset(HandleRef self);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern uint tsKernel_addTable(HandleRef self, TableType type, uint size);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern uint tsKernel_getNumTables(HandleRef self);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern IntPtr tsKernel_setTableOffset(HandleRef self, uint offset);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern uint tsKernel_getTableOffset(HandleRef self);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern IntPtr tsKernel_setTableType(HandleRef self, uint index, TableType type, uint size, BindFlags flags);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern TableType tsKernel_getTableType(HandleRef self, uint index);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern uint tsKernel_getTableSize(HandleRef self, uint index);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern IntPtr tsKernel_setTableFlags(HandleRef self, uint index, BindFlags flags);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern BindFlags tsKernel_getTableFlags(HandleRef self, uint index);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsKernel_setGroupSize(HandleRef self, uint width, uint height, uint depth);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern uint tsKernel_getGroupSizeX(HandleRef self);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern uint tsKernel_getGroupSizeY(HandleRef self);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern uint tsKernel_getGroupSizeZ(HandleRef self);
		
		/// <summary>
		/// Allocates a fresh native kernel and owns it, so the finalizer deletes it.
		/// </summary>
		public Kernel() {
			self = new HandleRef(this, tsKernel_new());
			owner = true;
		}
		
		/// <summary>
		/// Asks the native side to copy the object behind ptr and owns the result. A null ptr
		/// throws NullReferenceException at getSelf before any native call is made.
		/// </summary>
		public Kernel(Kernel ptr) {
			self = new HandleRef(this, tsKernel_copyPtr(ptr.getSelf()));
			owner = true;
		}
		
		/// <summary>
		/// Adopts an existing native pointer. Ownership comes from the native object's own owner
		/// flag, so wrapping a borrowed pointer does not lead to a second delete.
		/// </summary>
		public Kernel(IntPtr ptr) {
			self = new HandleRef(this, ptr);
			owner = tsKernel_isOwnerPtr(self);
		}
		
		/// <summary>
		/// Runs on the finalizer thread at a time the garbage collector chooses. The native object
		/// therefore lives at least as long as this wrapper stays reachable, and it is deleted only
		/// when owner is true.
		/// </summary>
		~Kernel() {
			if(owner) tsKernel_delete(self);
		}
		
		public bool equalPtr(Kernel ptr) {
			return tsKernel_equalPtr(self, ptr.getSelf());
		}
		
		/// <summary>
		/// The cloned pointer goes through the IntPtr constructor, so whether the new wrapper
		/// deletes it depends on the clone's native owner flag.
		/// </summary>
		public Kernel clonePtr() {
			return new Kernel(tsKernel_clonePtr(self));
		}
		
		public void clearPtr() {
			tsKernel_clearPtr(self);
		}
		
		public void destroyPtr() {
			tsKernel_destroyPtr(self);
		}
		
		public void acquirePtr() {
			tsKernel_acquirePtr(self);
		}
		
		public void unacquirePtr() {
			tsKernel_unacquirePtr(self);
		}
		
		public bool isValidPtr() {
			return tsKernel_isValidPtr(self);
		}

		public bool isOwnerPtr() {
			return tsKernel_isOwnerPtr(self);
		}

		public bool isConstPtr() {
			return tsKernel_isConstPtr(self);
		}
		
		public uint getCountPtr() {
			return tsKernel_getCountPtr(self);
		}
		
		public IntPtr getInternalPtr() {
			return tsKernel_getInternalPtr(self);
		}
		
		/// <summary>
		/// Other wrappers pass this HandleRef to their own native calls, for example setParameters
		/// below. That keeps this wrapper alive for the duration of the call.
		/// </summary>
		public HandleRef getSelf() {
			return self;
		}

		/// <summary>
		/// Returns the bare pointer, which does not keep the wrapper alive. If the wrapper is
		/// collected and owns the object, the pointer may no longer be valid.
		/// </summary>
		public IntPtr getSelfPtr() {
			return self.Handle;
		}

		public Platform getPlatform() {
			return tsKernel_getPlatform(self);
		}
		
		/// <summary>
		/// Uses Base.getCString, whereas getName uses Base.getString. The two returned pointers go
		/// through different helpers and should not be swapped.
		/// </summary>
		public string getPlatformName() {
			return Base.getCString(tsKernel_getPlatformName(self));
		}
		
		public uint getIndex() {
			return tsKernel_getIndex(self);
		}
		
		public void clear() {
			tsKernel_clear(self);
		}
		
		public bool isCreated() {
			return tsKernel_isCreated(self);
		}
		
		public void setName(string name) {
			tsKernel_setName(self, name);
		}
		
		public string getName() {
			return Base.getString(tsKernel_getName(self));
		}
		
		public bool create() {
			return tsKernel_create(self);
		}
		
		/// <summary>
		/// Passes the other kernel's handle to native code. A null kernel throws
		/// NullReferenceException before the call.
		/// </summary>
		public void setParameters(Kernel kernel) {
			tsKernel_setParameters(self, kernel.getSelf());
		}
		
		/// <summary>
		/// Writes through the native stream behind the given wrapper and returns the native success
		/// flag.
		/// </summary>
		public bool saveState(Stream stream) {
			return tsKernel_saveState(self, stream.getSelf());
		}
		
		/// <summary>
		/// owner is handed to native code together with the shader. It defaults to false, and this
		/// class keeps no record of it.
		/// </summary>
		public void setShader(Shader shader, bool owner = false) {
			tsKernel_setShader(self, shader.getSelf(), owner);
		}
		
		/// <summary>
		/// Wraps the returned pointer through Shader's IntPtr constructor. Any ownership decision
		/// is left to that class.
		/// </summary>
		public Shader getComputeShader() {
			return new Shader(tsKernel_getComputeShader(self));
		}
		
		/// <summary>
		/// The format is run through string.Format before it is passed on. Literal braces must
		/// therefore be doubled even when no args are given. For example, format "A={0}" with args
		/// 3 sends "A=3", while a lone "{" throws FormatException.
		/// </summary>
		public bool loadShader(string name, string format, params object[] args) {
			return tsKernel_loadShader_ss(self, name, string.Format(format, args));
		}
		
		public bool loadShaderGLSL(string name, string format, params object[] args) {
			return tsKernel_loadShaderGLSL_ss(self, name, string.Format(format, args));
		}
		
		/// <summary>
		/// String here is the namespace's own type, since getSelf is called on it. A null macros
		/// sends Base.Null, and a null includes sends a null array with size 0. For example,
		/// includes {"a","b"} sends size 2.
		/// </summary>
		public bool loadShader(string name, String macros = null, string[] includes = null) {
			return tsKernel_loadShader_scSspu(self, name, macros != null ? macros.getSelf() : Base.Null, includes, ((uint)(includes != null ? includes.Length : 0)));
		}
		
		/// <summary>
		/// Same marshalling as the loadShader overload above, but calls the GLSL export.
		/// </summary>
		public bool loadShaderGLSL(string name, String macros = null, string[] includes = null) {
			return tsKernel_loadShaderGLSL_scSspu(self, name, macros != null ? macros.getSelf() : Base.Null, includes, ((uint)(includes != null ? includes.Length : 0)));
		}
		
		/// <summary>
		/// Only the name crosses to native code, and the native success flag is returned.
		/// </summary>
		public bool loadShaderSPIRV(string name) {
			return tsKernel_loadShaderSPIRV(self, name);
		}
		
		/// <summary>
		/// Unlike the loadShader overload that takes a format, this one passes format through
		/// unchanged, without string.Format.
		/// </summary>
		public bool createShader(string src, string format) {
			return tsKernel_createShader_ss(self, src, format);
		}
		
		public bool createShaderGLSL(string src, string format) {
			return tsKernel_createShaderGLSL_ss(self, src, format);
		}
		
		/// <summary>
		/// Builds from source text rather than a name. macros and includes are handled the same way
		/// as in loadShader.
		/// </summary>
		public bool createShader(string src, String macros = null, string[] includes = null) {
			return tsKernel_createShader_scSspu(self, src, macros != null ? macros.getSelf() : Base.Null, includes, ((uint)(includes != null ? includes.Length : 0)));
		}
		
		public bool createShaderGLSL(string src, String macros = null, string[] includes = null) {
			return tsKernel_createShaderGLSL_scSspu(self, src, macros != null ? macros.getSelf() : Base.Null, includes, ((uint)(includes != null ? includes.Length : 0)));
		}
		
		/// <summary>
		/// data.Length is read before the native call, so a null array throws
		/// NullReferenceException in managed code. An empty array sends a count of 0.
		/// </summary>
		public bool createShaderSPIRV(uint[] data) {
			return tsKernel_createShaderSPIRV(self, data, ((uint)data.Length));
		}
		
		/// <summary>
		/// Returns the uint that the native add call reports. The native side decides what the
		/// value means.
		/// </summary>
		public uint addSampler() {
			return tsKernel_addSampler(self);
		}
		
		/// <summary>
		/// Returns this so configuration calls chain, for example
		/// k.setSamplers(2).setSamplerOffset(1).
		/// </summary>
		public Kernel setSamplers(uint num) {
			tsKernel_setSamplers(self, num);
			return this;
		}
		public uint getNumSamplers() {
			return tsKernel_getNumSamplers(self);
		}
		public Kernel setSamplerOffset(uint offset) {
			tsKernel_setSamplerOffset(self, offset);
			return this;
		}
		public uint getSamplerOffset() {
			return tsKernel_getSamplerOffset(self);
		}
		/// <summary>
		/// index selects an entry within the sampler group. num and array are passed unchanged, and
		/// getSamplerArray reads back the value stored for the same index.
		/// </summary>
		public Kernel setSamplerArray(uint index, uint num, bool array) {
			tsKernel_setSamplerArray(self, index, num, array);
			return this;
		}
		public uint getSamplerArray(uint index) {
			return tsKernel_getSamplerArray(self, index);
		}
		
		public uint addTexture() {
			return tsKernel_addTexture(self);
		}
		
		public Kernel setTextures(uint num) {
			tsKernel_setTextures(self, num);
			return this;
		}
		public uint getNumTextures() {
			return tsKernel_getNumTextures(self);
		}
		public Kernel setTextureOffset(uint offset) {
			tsKernel_setTextureOffset(self, offset);
			return this;
		}
		public uint getTextureOffset() {
			return tsKernel_getTextureOffset(self);
		}
		/// <summary>
		/// Texture counterpart of setSamplerArray, with the same index, num and array arguments.
		/// </summary>
		public Kernel setTextureArray(uint index, uint num, bool array) {
			tsKernel_setTextureArray(self, index, num, array);
			return this;
		}
		public uint getTextureArray(uint index) {
			return tsKernel_getTextureArray(self, index);
		}
		
		public uint addSurface() {
			return tsKernel_addSurface(self);
		}
		
		public Kernel setSurfaces(uint num) {
			tsKernel_setSurfaces(self, num);
			return this;
		}
		public uint getNumSurfaces() {
			return tsKernel_getNumSurfaces(self);
		}
		public Kernel setSurfaceOffset(uint offset) {
			tsKernel_setSurfaceOffset(self, offset);
			return this;
		}
		public uint getSurfaceOffset() {
			return tsKernel_getSurfaceOffset(self);
		}
		/// <summary>
		/// Surface counterpart of setSamplerArray, with the same index, num and array arguments.
		/// </summary>
		public Kernel setSurfaceArray(uint index, uint num, bool array) {
			tsKernel_setSurfaceArray(self, index, num, array);
			return this;
		}
		public uint getSurfaceArray(uint index) {
			return tsKernel_getSurfaceArray(self, index);
		}
		
		/// <summary>
		/// Without an argument, flags is BindFlags.BindFlagNone, and that value is sent to native
		/// code explicitly.
		/// </summary>
		public uint addUniform(BindFlags flags = BindFlags.BindFlagNone) {
			return tsKernel_addUniform(self, flags);
		}
		
		/// <summary>
		/// Sends num together with flags in one native call. Without an argument, flags is
		/// BindFlags.BindFlagNone.
		/// </summary>
		public Kernel setUniforms(uint num, BindFlags flags = BindFlags.BindFlagNone) {
			tsKernel_setUniforms(self, num, flags);
			return this;
		}
		public uint getNumUniforms() {
			return tsKernel_getNumUniforms(self);
		}
		public Kernel setUniformOffset(uint offset) {
			tsKernel_setUniformOffset(self, offset);
			return this;
		}
		public uint getUniformOffset() {
			return tsKernel_getUniformOffset(self);
		}
		/// <summary>
		/// Changes the flags of the uniform at index. getUniformFlags reads them back for the same
		/// index.
		/// </summary>
		public Kernel setUniformFlags(uint index, BindFlags flags) {
			tsKernel_setUniformFlags(self, index, flags);
			return this;
		}
		public BindFlags getUniformFlags(uint index) {
			return tsKernel_getUniformFlags(self, index);
		}
		
		public uint addStorage(BindFlags flags = BindFlags.BindFlagNone) {
			return tsKernel_addStorage(self, flags);
		}
		
		/// <summary>
		/// Storage counterpart of setUniforms, with the same BindFlags.BindFlagNone default.
		/// </summary>
		public Kernel setStorages(uint num, BindFlags flags = BindFlags.BindFlagNone) {
			tsKernel_setStorages(self, num, flags);
			return this;
		}
		public uint getNumStorages() {
			return tsKernel_getNumStorages(self);
		}
		public Kernel setStorageOffset(uint offset) {
			tsKernel_setStorageOffset(self, offset);
			return this;
		}
		public uint getStorageOffset() {
			return tsKernel_getStorageOffset(self);
		}
		/// <summary>
		/// Changes the flags of the storage at index. getStorageFlags reads them back.
		/// </summary>
		public Kernel setStorageFlags(uint index, BindFlags flags) {
			tsKernel_setStorageFlags(self, index, flags);
			return this;
		}
		public BindFlags getStorageFlags(uint index) {
			return tsKernel_getStorageFlags(self, index);
		}
		
		public uint addTracing() {
			return tsKernel_addTracing(self);
		}
		
		/// <summary>
		/// The tracing group has a count and an offset but no per-index array or flag calls in this
		/// wrapper.
		/// </summary>
		public Kernel setTracings(uint num) {
			tsKernel_setTracings(self, num);
			return this;
		}
		public uint getNumTracings() {
			return tsKernel_getNumTracings(self);
		}
		public Kernel setTracingOffset(uint offset) {
			tsKernel_setTracingOffset(self, offset);
			return this;
		}
		public uint getTracingOffset() {
			return tsKernel_getTracingOffset(self);
		}
		
		public uint addTexel() {
			return tsKernel_addTexel(self);
		}
		
		/// <summary>
		/// The texel group likewise exposes only a count and an offset.
		/// </summary>
		public Kernel setTexels(uint num) {
			tsKernel_setTexels(self, num);
			return this;
		}
		public uint getNumTexels() {
			return tsKernel_getNumTexels(self);
		}
		public Kernel setTexelOffset(uint offset) {
			tsKernel_setTexelOffset(self, offset);
			return this;
		}
		public uint getTexelOffset() {
			return tsKernel_getTexelOffset(self);
		}
		
		/// <summary>
		/// Tables are added with a type and a size. This wrapper has no call that sets the table
		/// count directly.
		/// </summary>
		public uint addTable(TableType type, uint size) {
			return tsKernel_addTable(self, type, size);
		}
		
		public uint getNumTables() {
			return tsKernel_getNumTables(self);
		}
		public Kernel setTableOffset(uint offset) {
			tsKernel_setTableOffset(self, offset);
			return this;
		}
		public uint getTableOffset() {
			return tsKernel_getTableOffset(self);
		}
		/// <summary>
		/// Sets type, size and flags for the table at index in one native call. flags defaults to
		/// BindFlags.BindFlagNone.
		/// </summary>
		public Kernel setTableType(uint index, TableType type, uint size, BindFlags flags = BindFlags.BindFlagNone) {
			tsKernel_setTableType(self, index, type, size, flags);
			return this;
		}
		public TableType getTableType(uint index) {
			return tsKernel_getTableType(self, index);
		}
		public uint getTableSize(uint index) {
			return tsKernel_getTableSize(self, index);
		}
		/// <summary>
		/// Changes only the flags of the table at index. getTableType and getTableSize read back
		/// the other fields.
		/// </summary>
		public Kernel setTableFlags(uint index, BindFlags flags) {
			tsKernel_setTableFlags(self, index, flags);
			return this;
		}
		public BindFlags getTableFlags(uint index) {
			return tsKernel_getTableFlags(self, index);
		}
		
		/// <summary>
		/// height and depth default to 1, so setGroupSize(64) sends 64, 1, 1. The three values can
		/// be read back separately through the getGroupSize methods.
		/// </summary>
		public void setGroupSize(uint width, uint height = 1, uint depth = 1) {
			tsKernel_setGroupSize(self, width, height, depth);
		}
		
		public uint getGroupSizeX() {
			return tsKernel_getGroupSizeX(self);
		}
		
		public uint getGroupSizeY() {
			return tsKernel_getGroupSizeY(self);
		}
		
		public uint getGroupSizeZ() {
			return tsKernel_getGroupSizeZ(self);
		}
		
		/// <summary>
		/// Makes five native queries and prints the internal pointer and the handle in lowercase
		/// hex. "x8" pads to at least eight digits, so a 64-bit pointer may print more. The final
		/// Owner field is the managed flag, while the earlier one comes from native code.
		/// </summary>
		public override string ToString() {
			return "Ixtevio.Kernel: Valid: " + tsKernel_isValidPtr(self) + "; Owner: " + tsKernel_isOwnerPtr(self) + "; Const: " + tsKernel_isConstPtr(self) + "; Count: " + tsKernel_getCountPtr(self) + "; Internal: 0x" + tsKernel_getInternalPtr(self).ToString("x8") + "; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner;
		}

		/// <summary>
		/// Allows code such as if (kernel). A null reference gives false without a native call,
		/// because &amp;&amp; stops early, and ptr != null is a reference comparison since Kernel
		/// defines no equality operator.
		/// </summary>
		public static implicit operator bool(Kernel ptr) {
			return ptr != null && tsKernel_isValidPtr(ptr.getSelf());
		}
	}
}
