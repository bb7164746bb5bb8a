/*
 * Wraps one native kernel object from the libIxtevioC_arm64d library behind a managed class. Most
 * public methods forward to a matching tsKernel_ entry point, passing the stored handle as the
 * first argument. One of three constructors sets the handle and an owner flag, and the finalizer
 * deletes the native object only when that flag is true. The configuration setters discard the
 * pointer the native call returns and hand back this, so calls can be chained. Shader source,
 * binding counts, table settings and group size are all kept on the native side; the managed
 * object holds only the handle and the flag.
 */
namespace Ixtevio {

/// <summary>
/// There is no Dispose here, so the only place an owned native object is released is the finalizer,
/// at a time the garbage collector picks.
/// </summary>
public class Kernel {

	/// <summary>
	/// Pairs the native pointer with this wrapper, which keeps the wrapper reachable for the whole
	/// of each P/Invoke call, so the finalizer cannot delete the object in the middle of a call.
	/// Each constructor sets it once and nothing reassigns it.
	/// </summary>
	protected System.Runtime.InteropServices.HandleRef self;
	/// <summary>
	/// Decides whether the finalizer calls tsKernel_delete. The parameterless and copy constructors
	/// set it to true. For a wrapped raw pointer it is read from the native side once and never
	/// refreshed, so later acquirePtr or unacquirePtr calls do not change it.
	/// </summary>
	protected bool owner;

	/// <summary>
	/// Every import names this same library file, so it must be loadable under exactly that name at
	/// runtime. The first call into any entry point triggers the load, and a missing library shows
	/// up as DllNotFoundException at that call.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
	private static extern System.IntPtr tsKernel_new();

	/// <summary>
	/// Called only from the finalizer, and only when the managed owner flag is true.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
	private static extern void tsKernel_delete(System.Runtime.InteropServices.HandleRef self);

	/// <summary>
	/// bool parameters and results in these imports use default marshaling, which moves a 4-byte
	/// value across the boundary.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
	private static extern bool tsKernel_equalPtr(System.Runtime.InteropServices.HandleRef self, System.Runtime.InteropServices.HandleRef ptr);

	/// <summary>
	/// The copy constructor wraps this result and marks it owned without asking the native side.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
	private static extern System.IntPtr tsKernel_copyPtr(System.Runtime.InteropServices.HandleRef self);

	/// <summary>
	/// clonePtr passes this result to the IntPtr constructor, so its ownership is whatever
	/// tsKernel_isOwnerPtr reports for it.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
	private static extern System.IntPtr tsKernel_clonePtr(System.Runtime.InteropServices.HandleRef self);

	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
	private static extern void tsKernel_clearPtr(System.Runtime.InteropServices.HandleRef self);

	/// <summary>
	/// Reached only through destroyPtr; the finalizer does not call it and still decides on
	/// deletion from the owner flag alone.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
	private static extern void tsKernel_destroyPtr(System.Runtime.InteropServices.HandleRef self);

	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
	private static extern void tsKernel_acquirePtr(System.Runtime.InteropServices.HandleRef self);

	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
	private static extern void tsKernel_unacquirePtr(System.Runtime.InteropServices.HandleRef self);

	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
	private static extern bool tsKernel_isValidPtr(System.Runtime.InteropServices.HandleRef self);

	/// <summary>
	/// Queried once by the IntPtr constructor to set the owner flag, and queried again on every
	/// ToString call.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
	private static extern bool tsKernel_isOwnerPtr(System.Runtime.InteropServices.HandleRef self);

	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
	private static extern bool tsKernel_isConstPtr(System.Runtime.InteropServices.HandleRef self);

	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
	private static extern uint tsKernel_getCountPtr(System.Runtime.InteropServices.HandleRef self);

	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
	private static extern System.IntPtr tsKernel_getInternalPtr(System.Runtime.InteropServices.HandleRef self);

	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
	private static extern Platform tsKernel_getPlatform(System.Runtime.InteropServices.HandleRef self);

	/// <summary>
	/// Declared as IntPtr rather than string so the marshaler does not take over and free the
	/// native buffer, as it would for a string return type. Base.getCString builds the managed
	/// string from it.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
	private static extern System.IntPtr tsKernel_getPlatformName(System.Runtime.InteropServices.HandleRef self);

	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
	private static extern uint tsKernel_getIndex(System.Runtime.InteropServices.HandleRef self);

	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
	private static extern void tsKernel_clear(System.Runtime.InteropServices.HandleRef self);

	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
	private static extern bool tsKernel_isCreated(System.Runtime.InteropServices.HandleRef self);

	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
	private static extern void tsKernel_setName(System.Runtime.InteropServices.HandleRef self, string name);

	/// <summary>
	/// Also returned as a raw pointer; getName converts it with Base.getString rather than
	/// Base.getCString.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
	private static extern System.IntPtr tsKernel_getName(System.Runtime.InteropServices.HandleRef self);

	/// <summary>
	/// create returns this success value unchanged and adds no check of its own.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
	private static extern bool tsKernel_create(System.Runtime.InteropServices.HandleRef self);

	/// <summary>
	/// The second handle comes from another Kernel wrapper through its getSelf.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
	private static extern void tsKernel_setParameters(System.Runtime.InteropServices.HandleRef self, System.Runtime.InteropServices.HandleRef kernel);

	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
	private static extern bool tsKernel_saveState(System.Runtime.InteropServices.HandleRef self, System.Runtime.InteropServices.HandleRef stream);

	/// <summary>
	/// The owner argument is forwarded as given by setShader, whose default is false.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
	private static extern void tsKernel_setShader(System.Runtime.InteropServices.HandleRef self, System.Runtime.InteropServices.HandleRef shader, bool owner);

	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
	private static extern System.IntPtr tsKernel_getComputeShader(System.Runtime.InteropServices.HandleRef self);

	/// <summary>
	/// The params overloads of loadShader pass their already formatted string as format.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
	private static extern bool tsKernel_loadShader_ss(System.Runtime.InteropServices.HandleRef self, string name, string format);

	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
	private static extern bool tsKernel_loadShaderGLSL_ss(System.Runtime.InteropServices.HandleRef self, string name, string format);

	/// <summary>
	/// includes is marshaled as an array of native strings, and size tells the native side how many
	/// entries to read. The wrappers take size from includes.Length, or 0 when includes is null.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
	private static extern bool tsKernel_loadShader_scSspu(System.Runtime.InteropServices.HandleRef self, string name, System.Runtime.InteropServices.HandleRef macros, string[] includes, uint size);

	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
	private static extern bool tsKernel_loadShaderGLSL_scSspu(System.Runtime.InteropServices.HandleRef self, string name, System.Runtime.InteropServices.HandleRef macros, string[] includes, uint size);

	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
	private static extern bool tsKernel_loadShaderSPIRV(System.Runtime.InteropServices.HandleRef self, string name);

	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
	private static extern bool tsKernel_createShader_ss(System.Runtime.InteropServices.HandleRef self, string src, string format);

	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
	private static extern bool tsKernel_createShaderGLSL_ss(System.Runtime.InteropServices.HandleRef self, string src, string format);

	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
	private static extern bool tsKernel_createShader_scSspu(System.Runtime.InteropServices.HandleRef self, string src, System.Runtime.InteropServices.HandleRef macros, string[] includes, uint size);

	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
	private static extern bool tsKernel_createShaderGLSL_scSspu(System.Runtime.InteropServices.HandleRef self, string src, System.Runtime.InteropServices.HandleRef macros, string[] includes, uint size);

	/// <summary>
	/// data_size counts 32-bit words, taken from the uint array's Length, not bytes.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
	private static extern bool tsKernel_createShaderSPIRV(System.Runtime.InteropServices.HandleRef self, uint[] data, uint data_size);

	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
	private static extern uint tsKernel_addSampler(System.Runtime.InteropServices.HandleRef self);

	/// <summary>
	/// Like each set... import below, this returns a pointer that the managed setters ignore; they
	/// return this instead.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
	private static extern System.IntPtr tsKernel_setSamplers(System.Runtime.InteropServices.HandleRef self, uint num);

	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
	private static extern uint tsKernel_getNumSamplers(System.Runtime.InteropServices.HandleRef self);

	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
	private static extern System.IntPtr tsKernel_setSamplerOffset(System.Runtime.InteropServices.HandleRef self, uint offset);

	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
	private static extern uint tsKernel_getSamplerOffset(System.Runtime.InteropServices.HandleRef self);

	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
	private static extern System.IntPtr tsKernel_setSamplerArray(System.Runtime.InteropServices.HandleRef self, uint index, uint num, bool array);

	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
	private static extern uint tsKernel_getSamplerArray(System.Runtime.InteropServices.HandleRef self, uint index);

	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
	private static extern uint tsKernel_addTexture(System.Runtime.InteropServices.HandleRef self);

	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
	private static extern System.IntPtr tsKernel_setTextures(System.Runtime.InteropServices.HandleRef self, uint num);

	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
	private static extern uint tsKernel_getNumTextures(System.Runtime.InteropServices.HandleRef self);

	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
	private static extern System.IntPtr tsKernel_setTextureOffset(System.Runtime.InteropServices.HandleRef self, uint offset);

	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
	private static extern uint tsKernel_getTextureOffset(System.Runtime.InteropServices.HandleRef self);

	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
	private static extern System.IntPtr tsKernel_setTextureArray(System.Runtime.InteropServices.HandleRef self, uint index, uint num, bool array);

	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
	private static extern uint tsKernel_getTextureArray(System.Runtime.InteropServices.HandleRef self, uint index);

	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
	private static extern uint tsKernel_addSurface(System.Runtime.InteropServices.HandleRef self);

	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
	private static extern System.IntPtr tsKernel_setSurfaces(System.Runtime.InteropServices.HandleRef self, uint num);

	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
	private static extern uint tsKernel_getNumSurfaces(System.Runtime.InteropServices.HandleRef self);

	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
	private static extern System.IntPtr tsKernel_setSurfaceOffset(System.Runtime.InteropServices.HandleRef self, uint offset);

	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
	private static extern uint tsKernel_getSurfaceOffset(System.Runtime.InteropServices.HandleRef self);

	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
	private static extern System.IntPtr tsKernel_setSurfaceArray(System.Runtime.InteropServices.HandleRef self, uint index, uint num, bool array);

	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
	private static extern uint tsKernel_getSurfaceArray(System.Runtime.InteropServices.HandleRef self, uint index);

	/// <summary>
	/// BindFlags crosses the boundary as its underlying integer value, so its managed definition
	/// must match the native width.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
	private static extern uint tsKernel_addUniform(System.Runtime.InteropServices.HandleRef self, BindFlags flags);

	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
	private static extern System.IntPtr tsKernel_setUniforms(System.Runtime.InteropServices.HandleRef self, uint num, BindFlags flags);

	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
	private static extern uint tsKernel_getNumUniforms(System.Runtime.InteropServices.HandleRef self);

	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
	private static extern System.IntPtr tsKernel_setUniformOffset(System.Runtime.InteropServices.HandleRef self, uint offset);

	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
	private static extern uint tsKernel_getUniformOffset(System.Runtime.InteropServices.HandleRef self);

	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
	private static extern System.IntPtr tsKernel_setUniformFlags(System.Runtime.InteropServices.HandleRef self, uint index, BindFlags flags);

	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
	private static extern BindFlags tsKernel_getUniformFlags(System.Runtime.InteropServices.HandleRef self, uint index);

	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
	private static extern uint tsKernel_addStorage(System.Runtime.InteropServices.HandleRef self, BindFlags flags);

	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
	private static extern System.IntPtr tsKernel_setStorages(System.Runtime.InteropServices.HandleRef self, uint num, BindFlags flags);

	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
	private static extern uint tsKernel_getNumStorages(System.Runtime.InteropServices.HandleRef self);

	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
	private static extern System.IntPtr tsKernel_setStorageOffset(System.Runtime.InteropServices.HandleRef self, uint offset);

	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
	private static extern uint tsKernel_getStorageOffset(System.Runtime.InteropServices.HandleRef self);

	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
	private static extern System.IntPtr tsKernel_setStorageFlags(System.Runtime.InteropServices.HandleRef self, uint index, BindFlags flags);

	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
	private static extern BindFlags tsKernel_getStorageFlags(System.Runtime.InteropServices.HandleRef self, uint index);

	/// <summary>
	/// Tracing and texel bindings have add, set-count and offset calls only, with no per-index
	/// array or flags accessors.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
	private static extern uint tsKernel_addTracing(System.Runtime.InteropServices.HandleRef self);

	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
	private static extern System.IntPtr tsKernel_setTracings(System.Runtime.InteropServices.HandleRef self, uint num);

	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
	private static extern uint tsKernel_getNumTracings(System.Runtime.InteropServices.HandleRef self);

	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
	private static extern System.IntPtr tsKernel_setTracingOffset(System.Runtime.InteropServices.HandleRef self, uint offset);

	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
	private static extern uint tsKernel_getTracingOffset(System.Runtime.InteropServices.HandleRef self);

	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
	private static extern uint tsKernel_addTexel(System.Runtime.InteropServices.HandleRef self);

	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
	private static extern System.IntPtr tsKernel_setTexels(System.Runtime.InteropServices.HandleRef self, uint num);

	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
	private static extern uint tsKernel_getNumTexels(System.Runtime.InteropServices.HandleRef self);

	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
	private static extern System.IntPtr tsKernel_setTexelOffset(System.Runtime.InteropServices.HandleRef self, uint offset);

	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
	private static extern uint tsKernel_getTexelOffset(System.Runtime.InteropServices.HandleRef self);

	/// <summary>
	/// The type and size given here can be replaced later for an index through
	/// tsKernel_setTableType, which also takes flags.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
	private static extern uint tsKernel_addTable(System.Runtime.InteropServices.HandleRef self, TableType type, uint size);

	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
	private static extern uint tsKernel_getNumTables(System.Runtime.InteropServices.HandleRef self);

	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
	private static extern System.IntPtr tsKernel_setTableOffset(System.Runtime.InteropServices.HandleRef self, uint offset);

	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
	private static extern uint tsKernel_getTableOffset(System.Runtime.InteropServices.HandleRef self);

	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
	private static extern System.IntPtr tsKernel_setTableType(System.Runtime.InteropServices.HandleRef self, uint index, TableType type, uint size, BindFlags flags);

	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
	private static extern TableType tsKernel_getTableType(System.Runtime.InteropServices.HandleRef self, uint index);

	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
	private static extern uint tsKernel_getTableSize(System.Runtime.InteropServices.HandleRef self, uint index);

	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
	private static extern System.IntPtr tsKernel_setTableFlags(System.Runtime.InteropServices.HandleRef self, uint index, BindFlags flags);

	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
	private static extern BindFlags tsKernel_getTableFlags(System.Runtime.InteropServices.HandleRef self, uint index);

	/// <summary>
	/// The three axes are set together here and read back one at a time by the getGroupSize
	/// imports.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
	private static extern void tsKernel_setGroupSize(System.Runtime.InteropServices.HandleRef self, uint width, uint height, uint depth);

	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
	private static extern uint tsKernel_getGroupSizeX(System.Runtime.InteropServices.HandleRef self);

	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
	private static extern uint tsKernel_getGroupSizeY(System.Runtime.InteropServices.HandleRef self);

	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
	private static extern uint tsKernel_getGroupSizeZ(System.Runtime.InteropServices.HandleRef self);

	/// <summary>
	/// Creates a fresh native kernel and always owns it, so the finalizer will delete it.
	/// </summary>
	public Kernel() {
		self = new System.Runtime.InteropServices.HandleRef(this, tsKernel_new());
		owner = true;
	}

	/// <summary>
	/// Wraps the pointer tsKernel_copyPtr returns for ptr and marks it owned without asking the
	/// native side. A null ptr throws NullReferenceException before any native call.
	/// </summary>
	public Kernel(Kernel ptr) {
		self = new System.Runtime.InteropServices.HandleRef(this, tsKernel_copyPtr(ptr.getSelf()));
		owner = true;
	}

	/// <summary>
	/// Wraps an existing pointer, such as one from clonePtr or another wrapper's getSelfPtr. It
	/// asks the native side whether that pointer owns its object, and only then will the finalizer
	/// delete it. A zero pointer is not rejected here.
	/// </summary>
	public Kernel(System.IntPtr ptr) {
		self = new System.Runtime.InteropServices.HandleRef(this, ptr);
		owner = tsKernel_isOwnerPtr(self);
	}

	/// <summary>
	/// Runs on the finalizer thread. A wrapper without ownership leaves the native object
	/// untouched.
	/// </summary>
	~Kernel() {
		if(owner) tsKernel_delete(self);
	}

	/// <summary>
	/// The comparison is done on the native side from both handles; a null argument throws
	/// NullReferenceException in getSelf.
	/// </summary>
	public bool equalPtr(Kernel ptr) {
		return tsKernel_equalPtr(self, ptr.getSelf());
	}

	/// <summary>
	/// Ownership of the returned wrapper comes from the native query in the IntPtr constructor,
	/// whereas the copy constructor forces it to true.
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

	/// <summary>
	/// acquirePtr and unacquirePtr only change native state. The managed owner flag fixed at
	/// construction stays as it was, and the finalizer still follows that flag.
	/// </summary>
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

	/// <summary>
	/// This is the pointer the native side reports for the object behind the handle, which is
	/// distinct from getSelfPtr, the handle itself; ToString prints both.
	/// </summary>
	public System.IntPtr getInternalPtr() {
		return tsKernel_getInternalPtr(self);
	}

	/// <summary>
	/// Lets other wrappers pass this kernel into their own native calls, as setParameters here does
	/// with its argument.
	/// </summary>
	public System.Runtime.InteropServices.HandleRef getSelf() {
		return self;
	}

	/// <summary>
	/// Returns the bare handle. Holding it does not keep this wrapper alive, so an owned object can
	/// be deleted by the finalizer while the pointer is still in use.
	/// </summary>
	public System.IntPtr getSelfPtr() {
		return self.Handle;
	}

	public Platform getPlatform() {
		return tsKernel_getPlatform(self);
	}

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
	/// The argument's handle goes in as the second native argument; a null kernel throws
	/// NullReferenceException.
	/// </summary>
	public void setParameters(Kernel kernel) {
		tsKernel_setParameters(self, kernel.getSelf());
	}

	/// <summary>
	/// Returns the native result unchanged; a null stream throws NullReferenceException in getSelf.
	/// </summary>
	public bool saveState(Stream stream) {
		return tsKernel_saveState(self, stream.getSelf());
	}

	/// <summary>
	/// owner defaults to false and is sent along with the shader handle; the managed Shader
	/// wrapper's own state is not touched here.
	/// </summary>
	public void setShader(Shader shader, bool owner = false) {
		tsKernel_setShader(self, shader.getSelf(), owner);
	}

	/// <summary>
	/// Every call builds a new Shader around whatever pointer the native side returns, so two calls
	/// give two distinct managed objects.
	/// </summary>
	public Shader getComputeShader() {
		return new Shader(tsKernel_getComputeShader(self));
	}

	/// <summary>
	/// The second argument is built with string.Format(format, args) before the call, so braces in
	/// format act as placeholders. For example, loadShader("k", "#define N {0}", 64) passes
	/// "#define N 64". An unmatched brace throws FormatException even when no args are given.
	/// </summary>
	public bool loadShader(string name, string format, params object[] args) {
		return tsKernel_loadShader_ss(self, name, string.Format(format, args));
	}

	/// <summary>
	/// Formats the same way as the loadShader above, then sends the result to the GLSL entry point.
	/// </summary>
	public bool loadShaderGLSL(string name, string format, params object[] args) {
		return tsKernel_loadShaderGLSL_ss(self, name, string.Format(format, args));
	}

	/// <summary>
	/// This overload is picked when the second argument is a String wrapper or is left out. A null
	/// macros sends Base.Null, and a null includes sends size 0; with includes { "a.h", "b.h" }
	/// size is 2.
	/// </summary>
	public bool loadShader(string name, String macros = null, string[] includes = null) {
		return tsKernel_loadShader_scSspu(self, name, macros != null ? macros.getSelf() : Base.Null, includes, (uint)(includes != null ? includes.Length : 0));
	}

	/// <summary>
	/// Handles null macros and includes the same way as the loadShader overload above, using the
	/// GLSL entry point.
	/// </summary>
	public bool loadShaderGLSL(string name, String macros = null, string[] includes = null) {
		return tsKernel_loadShaderGLSL_scSspu(self, name, macros != null ? macros.getSelf() : Base.Null, includes, (uint)(includes != null ? includes.Length : 0));
	}

	public bool loadShaderSPIRV(string name) {
		return tsKernel_loadShaderSPIRV(self, name);
	}

	/// <summary>
	/// Unlike loadShader, there is no string.Format step here, so format reaches the native side
	/// exactly as written, braces included.
	/// </summary>
	public bool createShader(string src, string format) {
		return tsKernel_createShader_ss(self, src, format);
	}

	public bool createShaderGLSL(string src, string format) {
		return tsKernel_createShaderGLSL_ss(self, src, format);
	}

	/// <summary>
	/// Null macros becomes Base.Null and a null includes array gives size 0, as in the loadShader
	/// overload.
	/// </summary>
	public bool createShader(string src, String macros = null, string[] includes = null) {
		return tsKernel_createShader_scSspu(self, src, macros != null ? macros.getSelf() : Base.Null, includes, (uint)(includes != null ? includes.Length : 0));
	}

	public bool createShaderGLSL(string src, String macros = null, string[] includes = null) {
		return tsKernel_createShaderGLSL_scSspu(self, src, macros != null ? macros.getSelf() : Base.Null, includes, (uint)(includes != null ? includes.Length : 0));
	}

	/// <summary>
	/// A null data throws NullReferenceException on data.Length before the native call. A 256-word
	/// module is passed with data_size 256.
	/// </summary>
	public bool createShaderSPIRV(uint[] data) {
		return tsKernel_createShaderSPIRV(self, data, (uint)data.Length);
	}

	/// <summary>
	/// The returned uint comes straight from the native call.
	/// </summary>
	public uint addSampler() {
		return tsKernel_addSampler(self);
	}

	/// <summary>
	/// Discards the native return value and returns this, so calls can chain, as in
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
	/// index is passed to the native side with no range check here; num and array go along with it.
	/// </summary>
	public Kernel setSamplerArray(uint index, uint num, bool array) {
		tsKernel_setSamplerArray(self, index, num, array);
		return this;
	}

	/// <summary>
	/// The uint for index comes straight from the native side, with no check on index in this
	/// wrapper.
	/// </summary>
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
	/// Follows the same pattern as setSamplerArray: an unchecked index, then this returned for
	/// chaining.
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

	public Kernel setSurfaceArray(uint index, uint num, bool array) {
		tsKernel_setSurfaceArray(self, index, num, array);
		return this;
	}

	public uint getSurfaceArray(uint index) {
		return tsKernel_getSurfaceArray(self, index);
	}

	/// <summary>
	/// flags defaults to BindFlagNone, and the returned uint is the native call's result unchanged.
	/// </summary>
	public uint addUniform(BindFlags flags = BindFlags.BindFlagNone) {
		return tsKernel_addUniform(self, flags);
	}

	/// <summary>
	/// Leaving out flags sends BindFlagNone with the count.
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
	/// index is not checked here; the call returns this for chaining.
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
	/// Follows the same pattern as setUniformFlags, applied to storage bindings.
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
	/// The returned uint is the native result. The type and size can be changed later for an index
	/// through setTableType.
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
	/// Leaving out flags sends BindFlagNone to the native call together with the new type and size.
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

	public Kernel setTableFlags(uint index, BindFlags flags) {
		tsKernel_setTableFlags(self, index, flags);
		return this;
	}

	public BindFlags getTableFlags(uint index) {
		return tsKernel_getTableFlags(self, index);
	}

	/// <summary>
	/// height and depth default to 1, so setGroupSize(64) sends 64, 1, 1. Unlike the binding
	/// setters, this returns nothing, so it cannot be chained.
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
	/// The first Owner value is the native isOwnerPtr answer, and the second is the managed flag
	/// the finalizer uses. The two are read separately and need not agree, because the
	/// parameterless and copy constructors set the flag without asking. Pointers use the format x8,
	/// which gives at least eight hex digits and more when the value needs them.
	/// </summary>
	public override string ToString() {
		return "Ixtevio.Kernel: Valid: " + tsKernel_isValidPtr(self) + "; Owner: " + tsKernel_isOwnerPtr(self) + "; Const: " + tsKernel_isConstPtr(self) + "; Count: " + tsKernel_getCountPtr(self) + "; Internal: 0x" + tsKernel_getInternalPtr(self).ToString("x8") + "; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner;
	}

	/// <summary>
	/// Lets a kernel be used directly as a condition. A null reference short-circuits to false with
	/// no native call; otherwise the native validity check decides.
	/// </summary>
	public static implicit operator bool(Kernel ptr) {
		return ptr != null && tsKernel_isValidPtr(ptr.getSelf());
	}
}

}
