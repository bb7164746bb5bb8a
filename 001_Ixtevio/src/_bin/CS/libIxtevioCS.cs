/*
 * Wraps a native render-target object from a C library through P/Invoke, so managed code can set
 * its clear values, color and depth attachments and load/store operations, and begin or end it
 * with an optional fence. Target holds a HandleRef to the native pointer plus an owner flag, and
 * most public methods just pass that handle to a matching extern function and return its result.
 * D3D12Target derives from Target but binds its own set of exported functions, and converts to and
 * from the base through native cast and base-pointer calls. Whether the native object is deleted
 * depends on the owner flag set at construction, which the finalizer checks.
 */
using System;
using System.Runtime.InteropServices;


namespace Ixtevio {

/*
////////////////////////////////////////////////////////////////////////////////
//
// Target
//
////////////////////////////////////////////////////////////////////////////////
*/
public class Target {

	/// <summary>
	/// Bit flags in two groups: begin flags fit inside BeginMask and end flags fit inside EndMask,
	/// so `op &amp; Operation.BeginMask` isolates the begin part and `op &amp; Operation.EndMask`
	/// the end part. The Op* values each OR one flag from each group.
	/// </summary>
	public enum Operation : uint {
		BeginLoad =	 1,
		BeginClear =	 2,
		BeginDiscard =	 4,
		/// <summary>
		/// BeginMask = 1 | 2 | 4 = 7, covering every begin flag.
		/// </summary>
		BeginMask =	 7,
		EndStore =	 8,
		EndResolve =	16,
		EndDiscard =	32,
		/// <summary>
		/// EndMask = 8 | 16 | 32 = 56, covering every end flag and none of the begin flags.
		/// </summary>
		EndMask =	56,

		OpNone =		0,
		OpLoad =		Target.Operation.BeginLoad,
		/// <summary>
		/// OpLoadStore = 1 | 8 = 9; OpClearStore below is 2 | 8 = 10.
		/// </summary>
		OpLoadStore =	Target.Operation.BeginLoad | Target.Operation.EndStore,
		OpClearStore =	Target.Operation.BeginClear | Target.Operation.EndStore,
		/// <summary>
		/// OpClearDiscard = 2 | 32 = 34.
		/// </summary>
		OpClearDiscard =	Target.Operation.BeginClear | Target.Operation.EndDiscard,
		/// <summary>
		/// OpDefault is an alias, so it has the same numeric value, 10, as OpClearStore.
		/// </summary>
		OpDefault =	OpClearStore,
	}

	/// <summary>
	/// Native pointer wrapped in a HandleRef, which keeps this wrapper from being garbage-collected
	/// until a native call that receives it has returned.
	/// </summary>
	protected HandleRef self;
	/// <summary>
	/// Decides whether the finalizer deletes the native object; it is fixed at construction and no
	/// method here changes it.
	/// </summary>
	protected bool owner;
	/// <summary>
	/// Every entry point in both classes loads from this library name, so renaming or retargeting
	/// the library means changing each attribute.
	/// </summary>
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern IntPtr tsTarget_new();
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern void tsTarget_delete(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern bool tsTarget_equalPtr(HandleRef self, HandleRef ptr);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern IntPtr tsTarget_copyPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern IntPtr tsTarget_clonePtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern void tsTarget_clearPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern void tsTarget_destroyPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern void tsTarget_acquirePtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern void tsTarget_unacquirePtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern bool tsTarget_isValidPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern bool tsTarget_isOwnerPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern bool tsTarget_isConstPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern uint tsTarget_getCountPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern IntPtr tsTarget_getInternalPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern Platform tsTarget_getPlatform(HandleRef self);
	/// <summary>
	/// Returns a pointer to a native C string, which getPlatformName turns into a managed string
	/// through Base.getCString.
	/// </summary>
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern IntPtr tsTarget_getPlatformName(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern uint tsTarget_getIndex(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern bool tsTarget_begin_F(HandleRef self, HandleRef fence);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern bool tsTarget_begin(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern void tsTarget_end_F(HandleRef self, HandleRef fence);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern void tsTarget_end(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern void tsTarget_swap(HandleRef self, HandleRef surface);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern bool tsTarget_isEnabled(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern Format tsTarget_getColorFormat(HandleRef self, uint index);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern Format tsTarget_getDepthFormat(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern uint tsTarget_getMultisample(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern bool tsTarget_hasMultisample(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern bool tsTarget_isFlipped(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern bool tsTarget_isAtomic(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern uint tsTarget_getWidth(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern uint tsTarget_getHeight(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern uint tsTarget_getDepth(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern uint tsTarget_getFaces(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern uint tsTarget_getLayers(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern uint tsTarget_getMipmaps(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern void tsTarget_setClearColor_cC(HandleRef self, in Color color);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern void tsTarget_setClearColor_ucC(HandleRef self, uint index, in Color color);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern void tsTarget_setClearColor_ffff(HandleRef self, float r, float g, float b, float a);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern void tsTarget_setClearColor_uffff(HandleRef self, uint index, float r, float g, float b, float a);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern void tsTarget_setColorTexture_TTOcS(HandleRef self, HandleRef texture, Operation op, in Slice slice);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern void tsTarget_setColorTexture_uTTOcS(HandleRef self, uint index, HandleRef texture, Operation op, in Slice slice);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern void tsTarget_setColorResolve_TcS(HandleRef self, HandleRef texture, in Slice slice);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern void tsTarget_setColorResolve_uTcS(HandleRef self, uint index, HandleRef texture, in Slice slice);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern uint tsTarget_getNumTargets(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern Color tsTarget_getClearColor(HandleRef self, uint index);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern Operation tsTarget_getColorOp(HandleRef self, uint index);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern IntPtr tsTarget_getColorTexture(HandleRef self, uint index);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern IntPtr tsTarget_getColorResolve(HandleRef self, uint index);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern Slice tsTarget_getColorTextureSlice(HandleRef self, uint index);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern Slice tsTarget_getColorResolveSlice(HandleRef self, uint index);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern void tsTarget_setClearDepth(HandleRef self, float depth, uint stencil);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern void tsTarget_setDepthTexture(HandleRef self, HandleRef texture, Operation op, in Slice slice);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern void tsTarget_setDepthResolve(HandleRef self, HandleRef texture, in Slice slice);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern float tsTarget_getClearDepth(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern uint tsTarget_getClearStencil(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern Operation tsTarget_getDepthOp(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern IntPtr tsTarget_getDepthTexture(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern IntPtr tsTarget_getDepthResolve(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern Slice tsTarget_getDepthTextureSlice(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern Slice tsTarget_getDepthResolveSlice(HandleRef self);

	/// <summary>
	/// Allocates a fresh native object, so this wrapper owns it and the finalizer will delete it.
	/// </summary>
	public Target(){
		self = new HandleRef(this,tsTarget_new());
		owner = true;
	}

	/// <summary>
	/// Wraps a native copy of the other object's handle and owns that copy; passing null throws
	/// NullReferenceException when getSelf is called.
	/// </summary>
	public Target(Target ptr){
		self = new HandleRef(this,tsTarget_copyPtr(ptr.getSelf()));
		owner = true;
	}

	/// <summary>
	/// Adopts an existing pointer and asks the native side whether it owns it, so a pointer
	/// reported as non-owning is never deleted by this wrapper.
	/// </summary>
	public Target(IntPtr ptr){
		self = new HandleRef(this,ptr);
		owner = tsTarget_isOwnerPtr(self);
	}

	/// <summary>
	/// Leaves self unset so a derived class can fill it from its own native functions instead of
	/// having the base allocate a Target object.
	/// </summary>
	protected Target(bool owner){
		this.owner = owner;
	}

	/// <summary>
	/// D3D12Target declares no finalizer, so its owned handles are also released here, through
	/// tsTarget_delete.
	/// </summary>
	~Target(){
		if(owner) tsTarget_delete(self);
	}

	public bool equalPtr(Target ptr){
		return tsTarget_equalPtr(self,ptr.getSelf());
	}

	/// <summary>
	/// Goes through the IntPtr constructor, so the clone's ownership comes from tsTarget_isOwnerPtr
	/// rather than being assumed.
	/// </summary>
	public Target clonePtr(){
		return new Target(tsTarget_clonePtr(self));
	}

	/// <summary>
	/// These four calls change only the native object; the managed owner flag keeps its
	/// construction-time value, and the finalizer still follows that flag.
	/// </summary>
	public void clearPtr(){
		tsTarget_clearPtr(self);
	}

	public void destroyPtr(){
		tsTarget_destroyPtr(self);
	}

	public void acquirePtr(){
		tsTarget_acquirePtr(self);
	}

	public void unacquirePtr(){
		tsTarget_unacquirePtr(self);
	}

	public bool isValidPtr(){
		return tsTarget_isValidPtr(self);
	}

	public bool isOwnerPtr(){
		return tsTarget_isOwnerPtr(self);
	}

	public bool isConstPtr(){
		return tsTarget_isConstPtr(self);
	}

	public uint getCountPtr(){
		return tsTarget_getCountPtr(self);
	}

	public IntPtr getInternalPtr(){
		return tsTarget_getInternalPtr(self);
	}

	/// <summary>
	/// Other wrappers call this to pass this object into their native calls.
	/// </summary>
	public HandleRef getSelf(){
		return self;
	}

	/// <summary>
	/// Raw pointer without the HandleRef keep-alive, so the wrapper must stay reachable for as long
	/// as the pointer is in use.
	/// </summary>
	public IntPtr getSelfPtr(){
		return self.Handle;
	}

	public Platform getPlatform(){
		return tsTarget_getPlatform(self);
	}

	public string getPlatformName(){
		return Base.getCString(tsTarget_getPlatformName(self));
	}

	public uint getIndex(){
		return tsTarget_getIndex(self);
	}

	/// <summary>
	/// The fence is passed by its handle, so a null fence throws NullReferenceException before any
	/// native call; the native bool result is returned unchanged.
	/// </summary>
	public bool begin(Fence fence){
		return tsTarget_begin_F(self,fence.getSelf());
	}

	public bool begin(){
		return tsTarget_begin(self);
	}

	public void end(Fence fence){
		tsTarget_end_F(self,fence.getSelf());
	}

	public void end(){
		tsTarget_end(self);
	}

	/// <summary>
	/// The surface is passed by its handle; a null surface throws before reaching native code.
	/// </summary>
	public void swap(Surface surface){
		tsTarget_swap(self,surface.getSelf());
	}

	public bool isEnabled(){
		return tsTarget_isEnabled(self);
	}

	/// <summary>
	/// Index 0 is the default, so the call without an argument reads the first color attachment's
	/// format.
	/// </summary>
	public Format getColorFormat(uint index = 0){
		return tsTarget_getColorFormat(self,index);
	}

	public Format getDepthFormat(){
		return tsTarget_getDepthFormat(self);
	}

	public uint getMultisample(){
		return tsTarget_getMultisample(self);
	}

	public bool hasMultisample(){
		return tsTarget_hasMultisample(self);
	}

	public bool isFlipped(){
		return tsTarget_isFlipped(self);
	}

	public bool isAtomic(){
		return tsTarget_isAtomic(self);
	}

	public uint getWidth(){
		return tsTarget_getWidth(self);
	}

	public uint getHeight(){
		return tsTarget_getHeight(self);
	}

	public uint getDepth(){
		return tsTarget_getDepth(self);
	}

	public uint getFaces(){
		return tsTarget_getFaces(self);
	}

	public uint getLayers(){
		return tsTarget_getLayers(self);
	}

	public uint getMipmaps(){
		return tsTarget_getMipmaps(self);
	}

	/// <summary>
	/// The overloads without an index and with an index bind to separate native entry points; each
	/// call passes the values straight through.
	/// </summary>
	public void setClearColor(in Color color){
		tsTarget_setClearColor_cC(self,in color);
	}

	public void setClearColor(uint index, in Color color){
		tsTarget_setClearColor_ucC(self,index,in color);
	}

	public void setClearColor(float r, float g, float b, float a){
		tsTarget_setClearColor_ffff(self,r,g,b,a);
	}

	public void setClearColor(uint index, float r, float g, float b, float a){
		tsTarget_setClearColor_uffff(self,index,r,g,b,a);
	}

	/// <summary>
	/// Dereferences texture for its handle, so texture must be non-null; op is passed as its raw
	/// flag value.
	/// </summary>
	public void setColorTexture(Texture texture, Operation op, in Slice slice){
		tsTarget_setColorTexture_TTOcS(self,texture.getSelf(),op,in slice);
	}

	public void setColorTexture(uint index, Texture texture, Operation op, in Slice slice){
		tsTarget_setColorTexture_uTTOcS(self,index,texture.getSelf(),op,in slice);
	}

	public void setColorResolve(Texture texture, in Slice slice){
		tsTarget_setColorResolve_TcS(self,texture.getSelf(),in slice);
	}

	public void setColorResolve(uint index, Texture texture, in Slice slice){
		tsTarget_setColorResolve_uTcS(self,index,texture.getSelf(),in slice);
	}

	/// <summary>
	/// D3D12Target.getRenderTargetViews also uses this count as the length of the array it reads.
	/// </summary>
	public uint getNumTargets(){
		return tsTarget_getNumTargets(self);
	}

	public Color getClearColor(uint index = 0){
		return tsTarget_getClearColor(self,index);
	}

	public Operation getColorOp(uint index = 0){
		return tsTarget_getColorOp(self,index);
	}

	/// <summary>
	/// Each call builds a new Texture wrapper around the returned pointer, so two calls yield
	/// distinct managed objects for the same native texture.
	/// </summary>
	public Texture getColorTexture(uint index){
		return new Texture(tsTarget_getColorTexture(self,index));
	}

	public Texture getColorResolve(uint index){
		return new Texture(tsTarget_getColorResolve(self,index));
	}

	public Slice getColorTextureSlice(uint index){
		return tsTarget_getColorTextureSlice(self,index);
	}

	public Slice getColorResolveSlice(uint index){
		return tsTarget_getColorResolveSlice(self,index);
	}

	/// <summary>
	/// stencil defaults to 0, so setClearDepth(1.0f) sets depth 1.0 and stencil 0.
	/// </summary>
	public void setClearDepth(float depth, uint stencil = 0){
		tsTarget_setClearDepth(self,depth,stencil);
	}

	public void setDepthTexture(Texture texture, Operation op, in Slice slice){
		tsTarget_setDepthTexture(self,texture.getSelf(),op,in slice);
	}

	public void setDepthResolve(Texture texture, in Slice slice){
		tsTarget_setDepthResolve(self,texture.getSelf(),in slice);
	}

	public float getClearDepth(){
		return tsTarget_getClearDepth(self);
	}

	public uint getClearStencil(){
		return tsTarget_getClearStencil(self);
	}

	public Operation getDepthOp(){
		return tsTarget_getDepthOp(self);
	}

	public Texture getDepthTexture(){
		return new Texture(tsTarget_getDepthTexture(self));
	}

	public Texture getDepthResolve(){
		return new Texture(tsTarget_getDepthResolve(self));
	}

	public Slice getDepthTextureSlice(){
		return tsTarget_getDepthTextureSlice(self);
	}

	public Slice getDepthResolveSlice(){
		return tsTarget_getDepthResolveSlice(self);
	}

	/// <summary>
	/// Queries native state on every call; the first Owner field comes from the native side and the
	/// last from the managed flag, so the two can differ. The "x8" format pads the handle to at
	/// least eight hex digits.
	/// </summary>
	public override string ToString(){
		return "Ixtevio.Target: " +
			"Valid: " + tsTarget_isValidPtr(self) + "; " +
			"Owner: " + tsTarget_isOwnerPtr(self) + "; " +
			"Const: " + tsTarget_isConstPtr(self) + "; " +
			"Count: " + tsTarget_getCountPtr(self) + "; " +
			"Internal: 0x" + tsTarget_getInternalPtr(self).ToString("x8") + "; " +
			"Self: 0x" + self.Handle.ToString("x8") + "; " +
			"Owner: " + owner;
	}

	/// <summary>
	/// Null-safe, so `if (target)` is false both for a null reference and for a wrapper the native
	/// side reports as invalid.
	/// </summary>
	public static implicit operator bool(Target ptr){
		return ptr != null && tsTarget_isValidPtr(ptr.getSelf());
	}
}

/*
////////////////////////////////////////////////////////////////////////////////
//
// D3D12Target
//
////////////////////////////////////////////////////////////////////////////////
*/
public sealed class D3D12Target : Target {

	/// <summary>
	/// Mirrors the base bindings under the D3D12 prefix; inherited Target methods still call the
	/// tsTarget_ functions on this same handle.
	/// </summary>
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern IntPtr tsD3D12Target_new();
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern void tsD3D12Target_delete(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern bool tsD3D12Target_equalPtr(HandleRef self, HandleRef ptr);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern IntPtr tsD3D12Target_copyPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern IntPtr tsD3D12Target_clonePtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern void tsD3D12Target_clearPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern void tsD3D12Target_destroyPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern void tsD3D12Target_acquirePtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern void tsD3D12Target_unacquirePtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern bool tsD3D12Target_isValidPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern bool tsD3D12Target_isOwnerPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern bool tsD3D12Target_isConstPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern uint tsD3D12Target_getCountPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern IntPtr tsD3D12Target_getInternalPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern bool tsD3D12Target_equalTargetPtr(HandleRef self, HandleRef ptr);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern IntPtr tsD3D12Target_castTargetPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern IntPtr tsD3D12Target_baseTargetPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern IntPtr tsD3D12Target_getRenderTargetViews(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern ulong tsD3D12Target_getDepthStencilView(HandleRef self);

	/// <summary>
	/// base(true) runs the protected constructor, which allocates nothing, and self is then taken
	/// from the D3D12 native constructor.
	/// </summary>
	public D3D12Target() : base(true){
		self = new HandleRef(this,tsD3D12Target_new());
		owner = true;
	}

	public D3D12Target(D3D12Target ptr) : base(true){
		self = new HandleRef(this,tsD3D12Target_copyPtr(ptr.getSelf()));
		owner = true;
	}

	/// <summary>
	/// Ownership is asked from the D3D12 native side, as in the base IntPtr constructor.
	/// </summary>
	public D3D12Target(IntPtr ptr) : base(false){
		self = new HandleRef(this,ptr);
		owner = tsD3D12Target_isOwnerPtr(self);
	}

	/// <summary>
	/// owner stays false from base(false), so the finalizer never deletes this handle. The pointer
	/// comes from the native cast of the given Target's handle.
	/// </summary>
	public D3D12Target(Target ptr) : base(false){
		self = new HandleRef(this,tsD3D12Target_castTargetPtr(ptr.getSelf()));
	}

	/// <summary>
	/// Uses Target(IntPtr), so the returned wrapper's ownership comes from tsTarget_isOwnerPtr on
	/// the base pointer.
	/// </summary>
	public Target toTarget(){
		return new Target(tsD3D12Target_baseTargetPtr(self));
	}

	/// <summary>
	/// Reads getNumTargets() consecutive ulong values from the returned pointer; with two color
	/// attachments the result is a two-element array.
	/// </summary>
	public ulong[] getRenderTargetViews(){
		return Base.getArray<ulong>(tsD3D12Target_getRenderTargetViews(self), getNumTargets());
	}

	public ulong getDepthStencilView(){
		return tsD3D12Target_getDepthStencilView(self);
	}

	/// <summary>
	/// Same layout as Target.ToString, but every native query uses the D3D12 functions.
	/// </summary>
	public override string ToString(){
		return "Ixtevio.D3D12Target: " +
			"Valid: " + tsD3D12Target_isValidPtr(self) + "; " +
			"Owner: " + tsD3D12Target_isOwnerPtr(self) + "; " +
			"Const: " + tsD3D12Target_isConstPtr(self) + "; " +
			"Count: " + tsD3D12Target_getCountPtr(self) + "; " +
			"Internal: 0x" + tsD3D12Target_getInternalPtr(self).ToString("x8") + "; " +
			"Self: 0x" + self.Handle.ToString("x8") + "; " +
			"Owner: " + owner;
	}

	/// <summary>
	/// Hides the base operator for D3D12Target expressions, so they test validity through
	/// tsD3D12Target_isValidPtr; null still yields false.
	/// </summary>
	public static implicit operator bool(D3D12Target ptr){
		return ptr != null && tsD3D12Target_isValidPtr(ptr.getSelf());
	}
}

}
