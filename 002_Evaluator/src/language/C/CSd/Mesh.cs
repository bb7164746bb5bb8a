/*
 * Wraps a native mesh object from the named native library in a managed class. Most public methods
 * pass the HandleRef `self`, plus the handles of any wrapper arguments, to a matching extern and
 * return the native result unchanged, so the mesh state itself lives on the native side. The
 * constructors set the `owner` flag, and the finalizer reads it: meshes created or copied here are
 * always owners, while a wrapper around an existing pointer asks the native side. An optional
 * Async becomes a raw pointer, or IntPtr.Zero when absent, before each call. Nodes, geometries and
 * animations come back as fresh wrappers around returned pointers.
 */
using System.Runtime.InteropServices;

namespace Ixtevio {

	//
	//  Mesh class
	//
	public sealed class Mesh {
		
		/// <summary>
		/// Axis values are 32-bit unsigned, so they cross to native code at that size. Unknown is 0
		/// and the six signed axes follow in order, giving PX = 1 up to NZ = 6.
		/// </summary>
		public enum Axis : uint {
			Unknown = 0,
			PX,         ///< +X axis
			PY,         ///< +Y axis
			PZ,         ///< +Z axis
			NX,         ///< -X axis
			NY,         ///< -Y axis
			NZ,         ///< -Z axis
			/// <summary>
			/// NumAxes comes after the last axis and so equals 7. That is one more than the highest
			/// real axis value, because Unknown takes slot 0.
			/// </summary>
			NumAxes,
		}

		/// <summary>
		/// Basis names a whole front/right/up arrangement in one value. setBasis(Basis) takes it
		/// and getBasis returns it. Like Axis, it is a uint starting with Unknown = 0.
		/// </summary>
		public enum Basis : uint {
			Unknown = 0,
			XUpRight,
			YUpRight,
			ZUpRight,
			XUpLeft,
			YUpLeft,
			ZUpLeft,
			ZUpMaya,
			/// <summary>
			/// NumBases follows the seven named bases and equals 8.
			/// </summary>
			NumBases,
		}

		/// <summary>
		/// Flags is a bit set, so members combine with |; for example, Embed | _32Bit gives 3, and
		/// None (0) sets no bit. The value is passed unchanged to the info, load and save functions
		/// that take it.
		/// </summary>
		public enum Flags : uint {
			None = 0,
			Embed = (1u << 0),
			_32Bit = (1u << 1),
		}
		
		/// <summary>
		/// Pairs this wrapper with the native pointer. Passing a HandleRef rather than a bare
		/// IntPtr keeps this object, and so its finalizer, from being collected while a native call
		/// that uses it is still running.
		/// </summary>
		System.Runtime.InteropServices.HandleRef self;
		/// <summary>
		/// Decides whether the finalizer frees the native mesh. Only the constructors write it, so
		/// later calls such as acquirePtr or unacquirePtr do not change it.
		/// </summary>
		bool owner;
		
		/// <summary>
		/// Every extern in this class binds to this same library file, and each entry point name
		/// defaults to the method name.
		/// </summary>
		[DllImport("libIxtevioC_arm64d.dylib")] static extern System.IntPtr tsMesh_new();

		
		[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsMesh_delete(System.Runtime.InteropServices.HandleRef self);
		
		/// <summary>
		/// Creates a new native mesh and always marks this wrapper as its owner, so the finalizer
		/// will delete it.
		/// </summary>
		public Mesh() {
			self = new HandleRef(this, tsMesh_new());
			owner = true;
		}

		/// <summary>
		/// Wraps the pointer that tsMesh_copyPtr returns for the given mesh and always claims
		/// ownership of it. A null argument throws NullReferenceException at ptr.getSelf() before
		/// any native call.
		/// </summary>
		public Mesh(Mesh ptr) {
			self = new HandleRef(this, tsMesh_copyPtr(ptr.getSelf()));
			owner = true;
		}

		/// <summary>
		/// Adopts an existing pointer, then asks the native side whether this handle owns it. That
		/// answer fixes the owner flag for the wrapper's lifetime. clonePtr takes this path.
		/// </summary>
		public Mesh(System.IntPtr ptr) {
			self = new HandleRef(this, ptr);
			owner = tsMesh_isOwnerPtr(self);
		}

		/// <summary>
		/// Runs on the finalizer thread once the wrapper is unreachable. Only an owner calls
		/// tsMesh_delete, so a wrapper whose pointer was reported as not owned leaves the native
		/// mesh alone.
		/// </summary>
		~Mesh() {
			if(owner) tsMesh_delete(self);
		}

		//
		//  Pointer manipulation
		//
		[DllImport("libIxtevioC_arm64d.dylib")] static extern bool tsMesh_equalPtr(System.Runtime.InteropServices.HandleRef self, System.Runtime.InteropServices.HandleRef ptr);
		
		/// <summary>
		/// Compares the two native pointers, not the managed references, so two distinct Mesh
		/// objects can compare equal here. ptr must not be null.
		/// </summary>
		public bool equalPtr(Mesh ptr) {
			return tsMesh_equalPtr(self, ptr.getSelf());
		}
		
		[DllImport("libIxtevioC_arm64d.dylib")] static extern System.IntPtr tsMesh_copyPtr(System.Runtime.InteropServices.HandleRef self);
		
		[DllImport("libIxtevioC_arm64d.dylib")] static extern System.IntPtr tsMesh_clonePtr(System.Runtime.InteropServices.HandleRef self);
		
		/// <summary>
		/// Returns a new wrapper over the native clone. Its ownership comes from tsMesh_isOwnerPtr
		/// in the IntPtr constructor, not from this object's flag.
		/// </summary>
		public Mesh clonePtr() {
			return new Mesh(tsMesh_clonePtr(self));
		}
		
		[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsMesh_clearPtr(System.Runtime.InteropServices.HandleRef self);
		
		/// <summary>
		/// Forwards to tsMesh_clearPtr and leaves the managed owner field as it is.
		/// </summary>
		public void clearPtr() {
			tsMesh_clearPtr(self);
		}
		
		[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsMesh_destroyPtr(System.Runtime.InteropServices.HandleRef self);
		
		/// <summary>
		/// Forwards to tsMesh_destroyPtr with this wrapper's handle. The finalizer still acts on
		/// the owner value recorded at construction.
		/// </summary>
		public void destroyPtr() {
			tsMesh_destroyPtr(self);
		}
		
		[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsMesh_acquirePtr(System.Runtime.InteropServices.HandleRef self);
		
		/// <summary>
		/// Calls the native acquire on this handle; the managed owner flag keeps its constructor
		/// value.
		/// </summary>
		public void acquirePtr() {
			tsMesh_acquirePtr(self);
		}
		
		[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsMesh_unacquirePtr(System.Runtime.InteropServices.HandleRef self);
		
		/// <summary>
		/// Calls the native unacquire on this handle; like acquirePtr, it does not update the
		/// managed owner flag.
		/// </summary>
		public void unacquirePtr() {
			tsMesh_unacquirePtr(self);
		}
		
		[DllImport("libIxtevioC_arm64d.dylib")] static extern bool tsMesh_isValidPtr(System.Runtime.InteropServices.HandleRef self);
		
		/// <summary>
		/// Reports native validity. The implicit bool conversion at the end of the class makes the
		/// same check after a null test.
		/// </summary>
		public bool isValidPtr() {
			return tsMesh_isValidPtr(self);
		}
		
		[DllImport("libIxtevioC_arm64d.dylib")] static extern bool tsMesh_isOwnerPtr(System.Runtime.InteropServices.HandleRef self);
		
		/// <summary>
		/// Asks the native side for its current ownership answer, which can differ from the owner
		/// field the finalizer reads. ToString prints both values.
		/// </summary>
		public bool isOwnerPtr() {
			return tsMesh_isOwnerPtr(self);
		}
		
		[DllImport("libIxtevioC_arm64d.dylib")] static extern bool tsMesh_isConstPtr(System.Runtime.InteropServices.HandleRef self);
		
		public bool isConstPtr() {
			return tsMesh_isConstPtr(self);
		}
		
		[DllImport("libIxtevioC_arm64d.dylib")] static extern uint tsMesh_getCountPtr(System.Runtime.InteropServices.HandleRef self);
		
		/// <summary>
		/// Returns the native count as a 32-bit unsigned value.
		/// </summary>
		public uint getCountPtr() {
			return tsMesh_getCountPtr(self);
		}
		
		[DllImport("libIxtevioC_arm64d.dylib")] static extern System.IntPtr tsMesh_getInternalPtr(System.Runtime.InteropServices.HandleRef self);
		
		/// <summary>
		/// Returns the pointer the native object reports as internal. This differs from getSelfPtr,
		/// which returns the handle this wrapper holds.
		/// </summary>
		public System.IntPtr getInternalPtr() {
			return tsMesh_getInternalPtr(self);
		}
		
		/// <summary>
		/// Exposes the HandleRef so other wrappers can pass this mesh into their own native calls
		/// while keeping it reachable.
		/// </summary>
		public System.Runtime.InteropServices.HandleRef getSelf() {
			return self;
		}

		/// <summary>
		/// Returns the bare handle. Unlike getSelf, it carries no reference that keeps this wrapper
		/// alive while the pointer is used.
		/// </summary>
		public System.IntPtr getSelfPtr() {
			return self.Handle;
		}
		
		[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsMesh_clear(System.Runtime.InteropServices.HandleRef self);
		
		/// <summary>
		/// Forwards to tsMesh_clear, an entry point separate from clearPtr. clearNodes,
		/// clearGeometries and clearAnimations are further separate calls.
		/// </summary>
		public void clear() {
			tsMesh_clear(self);
		}
		
		//
		//  Information and I/O functions
		//
		[DllImport("libIxtevioC_arm64d.dylib")] static extern bool tsMesh_isLoaded(System.Runtime.InteropServices.HandleRef self);
		
		/// <summary>
		/// Returns the native loaded state unchanged.
		/// </summary>
		public bool isLoaded() {
			return tsMesh_isLoaded(self);
		}
		
		//  Info methods
		[DllImport("libIxtevioC_arm64d.dylib")] static extern bool tsMesh_info_sMFA(System.Runtime.InteropServices.HandleRef self, string name, Flags flags, ref System.IntPtr _async);
		
		/// <summary>
		/// Reduces the optional Async to a raw pointer, IntPtr.Zero when none is given, as each
		/// info and load overload does. The pointer goes by reference because the extern takes a
		/// pointer to that slot, but the slot is not read back afterwards. With only a name, as in
		/// info("a"), this overload is chosen with Flags.None, since the Async-only overload needs
		/// a second argument.
		/// </summary>
		public bool info(string name, Flags flags = Flags.None, in Async async = null) {
			System.IntPtr async_ptr = async != null ? async.getSelfPtr() : System.IntPtr.Zero;
			return tsMesh_info_sMFA(self, name, flags, ref async_ptr);
		}
		
		[DllImport("libIxtevioC_arm64d.dylib")] static extern bool tsMesh_info_cSMFA(System.Runtime.InteropServices.HandleRef self, System.Runtime.InteropServices.HandleRef name, Flags flags, ref System.IntPtr _async);
		
		/// <summary>
		/// String here is a wrapper type with getSelf, not the C# string keyword. The native side
		/// therefore receives a handle instead of marshalled text, and a null String throws before
		/// the call.
		/// </summary>
		public bool info(String name, Flags flags = Flags.None, in Async async = null) {
			System.IntPtr async_ptr = async != null ? async.getSelfPtr() : System.IntPtr.Zero;
			return tsMesh_info_cSMFA(self, name.getSelf(), flags, ref async_ptr);
		}
		
		[DllImport("libIxtevioC_arm64d.dylib")] static extern bool tsMesh_info_StMFA(System.Runtime.InteropServices.HandleRef self, System.Runtime.InteropServices.HandleRef stream, Flags flags, ref System.IntPtr _async);
		
		/// <summary>
		/// Reads through the Stream wrapper's handle; a null stream throws at stream.getSelf().
		/// </summary>
		public bool info(Stream stream, Flags flags = Flags.None, in Async async = null) {
			System.IntPtr async_ptr = async != null ? async.getSelfPtr() : System.IntPtr.Zero;
			return tsMesh_info_StMFA(self, stream.getSelf(), flags, ref async_ptr);
		}
		
		//  Info methods
		[DllImport("libIxtevioC_arm64d.dylib")] static extern bool tsMesh_info_sA(System.Runtime.InteropServices.HandleRef self, string name, ref System.IntPtr _async);
		
		/// <summary>
		/// Has no Flags parameter and calls the _sA entry point rather than _sMFA. Because an Async
		/// does not convert to Flags, a call with a name and an Async can only bind here, never to
		/// the flags overload.
		/// </summary>
		public bool info(string name, in Async async) {
			System.IntPtr async_ptr = async != null ? async.getSelfPtr() : System.IntPtr.Zero;
			return tsMesh_info_sA(self, name, ref async_ptr);
		}
		
		[DllImport("libIxtevioC_arm64d.dylib")] static extern bool tsMesh_info_cSA(System.Runtime.InteropServices.HandleRef self, System.Runtime.InteropServices.HandleRef name, ref System.IntPtr _async);
		
		public bool info(String name, in Async async) {
			System.IntPtr async_ptr = async != null ? async.getSelfPtr() : System.IntPtr.Zero;
			return tsMesh_info_cSA(self, name.getSelf(), ref async_ptr);
		}
		
		[DllImport("libIxtevioC_arm64d.dylib")] static extern bool tsMesh_info_StA(System.Runtime.InteropServices.HandleRef self, System.Runtime.InteropServices.HandleRef stream, ref System.IntPtr _async);
		
		public bool info(Stream stream, in Async async) {
			System.IntPtr async_ptr = async != null ? async.getSelfPtr() : System.IntPtr.Zero;
			return tsMesh_info_StA(self, stream.getSelf(), ref async_ptr);
		}
		
		//  Load methods
		[DllImport("libIxtevioC_arm64d.dylib")] static extern bool tsMesh_load_sMFA(System.Runtime.InteropServices.HandleRef self, string name, Flags flags, ref System.IntPtr _async);
		
		/// <summary>
		/// Mirrors info: the same three source kinds (managed string, String handle, Stream) and
		/// the same Async handling. Each returns the native success flag.
		/// </summary>
		public bool load(string name, Flags flags = Flags.None, in Async async = null) {
			System.IntPtr async_ptr = async != null ? async.getSelfPtr() : System.IntPtr.Zero;
			return tsMesh_load_sMFA(self, name, flags, ref async_ptr);
		}
		
		[DllImport("libIxtevioC_arm64d.dylib")] static extern bool tsMesh_load_cSMFA(System.Runtime.InteropServices.HandleRef self, System.Runtime.InteropServices.HandleRef name, Flags flags, ref System.IntPtr _async);
		
		public bool load(String name, Flags flags = Flags.None, in Async async = null) {
			System.IntPtr async_ptr = async != null ? async.getSelfPtr() : System.IntPtr.Zero;
			return tsMesh_load_cSMFA(self, name.getSelf(), flags, ref async_ptr);
		}
		
		[DllImport("libIxtevioC_arm64d.dylib")] static extern bool tsMesh_load_StMFA(System.Runtime.InteropServices.HandleRef self, System.Runtime.InteropServices.HandleRef stream, Flags flags, ref System.IntPtr _async);
		
		public bool load(Stream stream, Flags flags = Flags.None, in Async async = null) {
			System.IntPtr async_ptr = async != null ? async.getSelfPtr() : System.IntPtr.Zero;
			return tsMesh_load_StMFA(self, stream.getSelf(), flags, ref async_ptr);
		}
		
		//  Load methods
		[DllImport("libIxtevioC_arm64d.dylib")] static extern bool tsMesh_load_sA(System.Runtime.InteropServices.HandleRef self, string name, ref System.IntPtr _async);
		
		/// <summary>
		/// Chosen for load(name, async). It reaches a separate entry point with no flags argument,
		/// so this form cannot carry any Flags value.
		/// </summary>
		public bool load(string name, in Async async) {
			System.IntPtr async_ptr = async != null ? async.getSelfPtr() : System.IntPtr.Zero;
			return tsMesh_load_sA(self, name, ref async_ptr);
		}
		
		[DllImport("libIxtevioC_arm64d.dylib")] static extern bool tsMesh_load_cSA(System.Runtime.InteropServices.HandleRef self, System.Runtime.InteropServices.HandleRef name, ref System.IntPtr _async);
		
		public bool load(String name, in Async async) {
			System.IntPtr async_ptr = async != null ? async.getSelfPtr() : System.IntPtr.Zero;
			return tsMesh_load_cSA(self, name.getSelf(), ref async_ptr);
		}
		
		[DllImport("libIxtevioC_arm64d.dylib")] static extern bool tsMesh_load_StA(System.Runtime.InteropServices.HandleRef self, System.Runtime.InteropServices.HandleRef stream, ref System.IntPtr _async);
		
		public bool load(Stream stream, in Async async) {
			System.IntPtr async_ptr = async != null ? async.getSelfPtr() : System.IntPtr.Zero;
			return tsMesh_load_StA(self, stream.getSelf(), ref async_ptr);
		}
		
		//  Save methods
		[DllImport("libIxtevioC_arm64d.dylib")] static extern bool tsMesh_save_csMF(System.Runtime.InteropServices.HandleRef self, string name, Flags flags);
		
		/// <summary>
		/// Save takes no Async argument. Each overload forwards the name or stream with its flags,
		/// defaulting to None, and returns the native result.
		/// </summary>
		public bool save(string name, Flags flags = Flags.None) {
			return tsMesh_save_csMF(self, name, flags);
		}
		
		[DllImport("libIxtevioC_arm64d.dylib")] static extern bool tsMesh_save_ccSMF(System.Runtime.InteropServices.HandleRef self, System.Runtime.InteropServices.HandleRef name, Flags flags);
		
		public bool save(String name, Flags flags = Flags.None) {
			return tsMesh_save_ccSMF(self, name.getSelf(), flags);
		}
		
		[DllImport("libIxtevioC_arm64d.dylib")] static extern bool tsMesh_save_cStMF(System.Runtime.InteropServices.HandleRef self, System.Runtime.InteropServices.HandleRef stream, Flags flags);
		
		public bool save(Stream stream, Flags flags = Flags.None) {
			return tsMesh_save_cStMF(self, stream.getSelf(), flags);
		}
		
		//
		//  Mesh basis functions
		//
		[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsMesh_setName(System.Runtime.InteropServices.HandleRef self, string name);
		
		/// <summary>
		/// Marshals the name as managed text; getName reads it back through Base.getString.
		/// </summary>
		public void setName(string name) {
			tsMesh_setName(self, name);
		}
		
		[DllImport("libIxtevioC_arm64d.dylib")] static extern System.IntPtr tsMesh_getName(System.Runtime.InteropServices.HandleRef self);
		
		/// <summary>
		/// Converts the returned native pointer with Base.getString. The three axis-name getters
		/// use Base.getCString instead, while getBasisName uses getString again.
		/// </summary>
		public string getName() {
			return Base.getString(tsMesh_getName(self));
		}
		
		[DllImport("libIxtevioC_arm64d.dylib")] static extern bool tsMesh_setBasis_MAMAMA(System.Runtime.InteropServices.HandleRef self, Axis front, Axis right, Axis up);
		
		/// <summary>
		/// Passes three Axis values in front, right, up order. Swapping arguments sends different
		/// values to the same native parameters, so the order matters. Returns the native result as
		/// bool.
		/// </summary>
		public bool setBasis(Axis front, Axis right, Axis up) {
			return tsMesh_setBasis_MAMAMA(self, front, right, up);
		}
		
		[DllImport("libIxtevioC_arm64d.dylib")] static extern bool tsMesh_setBasis_MB(System.Runtime.InteropServices.HandleRef self, Basis basis);
		
		/// <summary>
		/// Sets all three directions at once from a single Basis value and returns the native
		/// result.
		/// </summary>
		public bool setBasis(Basis basis) {
			return tsMesh_setBasis_MB(self, basis);
		}
		
		[DllImport("libIxtevioC_arm64d.dylib")] static extern Axis tsMesh_getFrontAxis(System.Runtime.InteropServices.HandleRef self);
		
		/// <summary>
		/// Each axis getter casts the native uint straight to the enum. C# does not check enum
		/// ranges, so a value outside the declared members passes through as is.
		/// </summary>
		public Axis getFrontAxis() {
			return tsMesh_getFrontAxis(self);
		}
		
		[DllImport("libIxtevioC_arm64d.dylib")] static extern Axis tsMesh_getRightAxis(System.Runtime.InteropServices.HandleRef self);
		
		public Axis getRightAxis() {
			return tsMesh_getRightAxis(self);
		}
		
		[DllImport("libIxtevioC_arm64d.dylib")] static extern Axis tsMesh_getUpAxis(System.Runtime.InteropServices.HandleRef self);
		
		public Axis getUpAxis() {
			return tsMesh_getUpAxis(self);
		}
		
		[DllImport("libIxtevioC_arm64d.dylib")] static extern Basis tsMesh_getBasis(System.Runtime.InteropServices.HandleRef self);
		
		public Basis getBasis() {
			return tsMesh_getBasis(self);
		}
		
		[DllImport("libIxtevioC_arm64d.dylib")] static extern System.IntPtr tsMesh_getFrontAxisName(System.Runtime.InteropServices.HandleRef self);
		
		/// <summary>
		/// Converts the returned pointer with Base.getCString; the right and up name getters do the
		/// same.
		/// </summary>
		public string getFrontAxisName() {
			return Base.getCString(tsMesh_getFrontAxisName(self));
		}
		
		[DllImport("libIxtevioC_arm64d.dylib")] static extern System.IntPtr tsMesh_getRightAxisName(System.Runtime.InteropServices.HandleRef self);
		
		public string getRightAxisName() {
			return Base.getCString(tsMesh_getRightAxisName(self));
		}
		
		[DllImport("libIxtevioC_arm64d.dylib")] static extern System.IntPtr tsMesh_getUpAxisName(System.Runtime.InteropServices.HandleRef self);
		
		public string getUpAxisName() {
			return Base.getCString(tsMesh_getUpAxisName(self));
		}
		
		[DllImport("libIxtevioC_arm64d.dylib")] static extern System.IntPtr tsMesh_getBasisName(System.Runtime.InteropServices.HandleRef self);
		
		public string getBasisName() {
			// Unlike the axis-name getters, converts through Base.getString.
			return Base.getString(tsMesh_getBasisName(self));
		}
		
		//
		//  Mesh node functions
		//
		[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsMesh_clearNodes(System.Runtime.InteropServices.HandleRef self);
		
		public void clearNodes() {
			tsMesh_clearNodes(self);
		}
		
		[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsMesh_reserveNodes(System.Runtime.InteropServices.HandleRef self, uint num_nodes);
		
		/// <summary>
		/// Takes a 32-bit count. Node, geometry and animation counts all use uint, while the
		/// position and primitive totals use ulong.
		/// </summary>
		public void reserveNodes(uint num_nodes) {
			tsMesh_reserveNodes(self, num_nodes);
		}
		
		[DllImport("libIxtevioC_arm64d.dylib")] static extern uint tsMesh_addNode(System.Runtime.InteropServices.HandleRef self, System.Runtime.InteropServices.HandleRef node, bool check);
		
		/// <summary>
		/// Returns the uint index the native side gives for the added node. check defaults to true
		/// and is passed as given, and a null node throws before the native call.
		/// </summary>
		public uint addNode(MeshNode node, bool check = true) {
			return tsMesh_addNode(self, node.getSelf(), check);
		}
		
		[DllImport("libIxtevioC_arm64d.dylib")] static extern bool tsMesh_removeNode(System.Runtime.InteropServices.HandleRef self, System.Runtime.InteropServices.HandleRef node);
		
		public bool removeNode(MeshNode node) {
			return tsMesh_removeNode(self, node.getSelf());
		}
		
		[DllImport("libIxtevioC_arm64d.dylib")] static extern uint tsMesh_findNode_ccMN(System.Runtime.InteropServices.HandleRef self, System.Runtime.InteropServices.HandleRef node);
		
		/// <summary>
		/// Looks up by wrapper handle; the next overload looks up by name. Both return a uint index
		/// from native code, and this class does not turn a failed lookup into an exception.
		/// </summary>
		public uint findNode(MeshNode node) {
			return tsMesh_findNode_ccMN(self, node.getSelf());
		}
		
		[DllImport("libIxtevioC_arm64d.dylib")] static extern uint tsMesh_findNode_cs(System.Runtime.InteropServices.HandleRef self, string name);
		
		public uint findNode(string name) {
			return tsMesh_findNode_cs(self, name);
		}
		
		[DllImport("libIxtevioC_arm64d.dylib")] static extern uint tsMesh_getNumNodes(System.Runtime.InteropServices.HandleRef self);
		
		public uint getNumNodes() {
			return tsMesh_getNumNodes(self);
		}
		
		[DllImport("libIxtevioC_arm64d.dylib")] static extern System.IntPtr tsMesh_getNode_cu(System.Runtime.InteropServices.HandleRef self, uint index);
		
		/// <summary>
		/// Wraps the returned pointer in a new MeshNode on every call, so two calls with the same
		/// index yield different managed objects. The index goes to native code unchecked.
		/// </summary>
		public MeshNode getNode(uint index) {
			return new MeshNode(tsMesh_getNode_cu(self, index));
		}
		
		[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsMesh_createLocalTransforms(System.Runtime.InteropServices.HandleRef self, in Matrix4x3d itransform);
		
		/// <summary>
		/// The matrix is declared `in`, so callers pass a readonly reference. The local and global
		/// variants differ only in which native entry point they call.
		/// </summary>
		public void createLocalTransforms(in Matrix4x3d itransform) {
			tsMesh_createLocalTransforms(self, itransform);
		}
		
		[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsMesh_createGlobalTransforms(System.Runtime.InteropServices.HandleRef self, in Matrix4x3d transform);
		
		public void createGlobalTransforms(in Matrix4x3d transform) {
			tsMesh_createGlobalTransforms(self, transform);
		}
		
		//
		//  Mesh geometry functions
		//
		[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsMesh_clearGeometries(System.Runtime.InteropServices.HandleRef self);
		
		public void clearGeometries() {
			tsMesh_clearGeometries(self);
		}
		
		[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsMesh_reserveGeometries(System.Runtime.InteropServices.HandleRef self, uint num_geometries);
		
		public void reserveGeometries(uint num_geometries) {
			tsMesh_reserveGeometries(self, num_geometries);
		}
		
		[DllImport("libIxtevioC_arm64d.dylib")] static extern uint tsMesh_addGeometry_MGb(System.Runtime.InteropServices.HandleRef self, System.Runtime.InteropServices.HandleRef geometry, bool check);
		
		/// <summary>
		/// Adds a geometry without a node; the next overload also passes a MeshNode handle. Both
		/// return the native uint result.
		/// </summary>
		public uint addGeometry(MeshGeometry geometry, bool check = true) {
			return tsMesh_addGeometry_MGb(self, geometry.getSelf(), check);
		}
		
		[DllImport("libIxtevioC_arm64d.dylib")] static extern uint tsMesh_addGeometry_MGMNb(System.Runtime.InteropServices.HandleRef self, System.Runtime.InteropServices.HandleRef geometry, System.Runtime.InteropServices.HandleRef node, bool check);
		
		public uint addGeometry(MeshGeometry geometry, MeshNode node, bool check = true) {
			return tsMesh_addGeometry_MGMNb(self, geometry.getSelf(), node.getSelf(), check);
		}
		
		[DllImport("libIxtevioC_arm64d.dylib")] static extern bool tsMesh_removeGeometry(System.Runtime.InteropServices.HandleRef self, System.Runtime.InteropServices.HandleRef geometry);
		
		public bool removeGeometry(MeshGeometry geometry) {
			return tsMesh_removeGeometry(self, geometry.getSelf());
		}
		
		[DllImport("libIxtevioC_arm64d.dylib")] static extern bool tsMesh_replaceGeometry(System.Runtime.InteropServices.HandleRef self, System.Runtime.InteropServices.HandleRef old_geometry, System.Runtime.InteropServices.HandleRef geometry);
		
		/// <summary>
		/// old_geometry goes first and geometry second, matching the native parameter order;
		/// swapping them reverses the roles.
		/// </summary>
		public bool replaceGeometry(MeshGeometry old_geometry, MeshGeometry geometry) {
			return tsMesh_replaceGeometry(self, old_geometry.getSelf(), geometry.getSelf());
		}
		
		[DllImport("libIxtevioC_arm64d.dylib")] static extern uint tsMesh_findGeometry_ccMG(System.Runtime.InteropServices.HandleRef self, System.Runtime.InteropServices.HandleRef geometry);
		
		public uint findGeometry(MeshGeometry geometry) {
			return tsMesh_findGeometry_ccMG(self, geometry.getSelf());
		}
		
		[DllImport("libIxtevioC_arm64d.dylib")] static extern uint tsMesh_findGeometry_cs(System.Runtime.InteropServices.HandleRef self, string name);
		
		public uint findGeometry(string name) {
			return tsMesh_findGeometry_cs(self, name);
		}
		
		[DllImport("libIxtevioC_arm64d.dylib")] static extern uint tsMesh_getNumGeometries(System.Runtime.InteropServices.HandleRef self);
		
		public uint getNumGeometries() {
			return tsMesh_getNumGeometries(self);
		}
		
		[DllImport("libIxtevioC_arm64d.dylib")] static extern System.IntPtr tsMesh_getGeometry_cu(System.Runtime.InteropServices.HandleRef self, uint index);
		
		/// <summary>
		/// Like getNode, builds a fresh MeshGeometry wrapper around the returned pointer on every
		/// call.
		/// </summary>
		public MeshGeometry getGeometry(uint index) {
			return new MeshGeometry(tsMesh_getGeometry_cu(self, index));
		}
		
		[DllImport("libIxtevioC_arm64d.dylib")] static extern bool tsMesh_hasGeometryIndices(System.Runtime.InteropServices.HandleRef self, MeshIndices.Type type);
		
		/// <summary>
		/// The type argument is an enum nested in MeshIndices and is passed by value;
		/// hasGeometryAttribute does the same with MeshAttribute.Type.
		/// </summary>
		public bool hasGeometryIndices(MeshIndices.Type type) {
			return tsMesh_hasGeometryIndices(self, type);
		}
		
		[DllImport("libIxtevioC_arm64d.dylib")] static extern bool tsMesh_hasGeometryAttribute(System.Runtime.InteropServices.HandleRef self, MeshAttribute.Type type);
		
		public bool hasGeometryAttribute(MeshAttribute.Type type) {
			return tsMesh_hasGeometryAttribute(self, type);
		}
		
		[DllImport("libIxtevioC_arm64d.dylib")] static extern ulong tsMesh_getNumGeometryPositions(System.Runtime.InteropServices.HandleRef self);
		
		/// <summary>
		/// Returned as a 64-bit ulong, wider than the uint used for node, geometry and animation
		/// counts, which top out at 4294967295.
		/// </summary>
		public ulong getNumGeometryPositions() {
			return tsMesh_getNumGeometryPositions(self);
		}
		
		[DllImport("libIxtevioC_arm64d.dylib")] static extern ulong tsMesh_getNumGeometryPrimitives(System.Runtime.InteropServices.HandleRef self);
		
		public ulong getNumGeometryPrimitives() {
			return tsMesh_getNumGeometryPrimitives(self);
		}
		
		//
		//  Mesh animation functions
		//
		[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsMesh_clearAnimations(System.Runtime.InteropServices.HandleRef self);
		
		public void clearAnimations() {
			tsMesh_clearAnimations(self);
		}
		
		[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsMesh_reserveAnimations(System.Runtime.InteropServices.HandleRef self, uint num_animations);
		
		public void reserveAnimations(uint num_animations) {
			tsMesh_reserveAnimations(self, num_animations);
		}
		
		[DllImport("libIxtevioC_arm64d.dylib")] static extern uint tsMesh_addAnimation(System.Runtime.InteropServices.HandleRef self, System.Runtime.InteropServices.HandleRef animation, bool check);
		
		public uint addAnimation(MeshAnimation animation, bool check = true) {
			return tsMesh_addAnimation(self, animation.getSelf(), check);
		}
		
		[DllImport("libIxtevioC_arm64d.dylib")] static extern bool tsMesh_removeAnimation(System.Runtime.InteropServices.HandleRef self, System.Runtime.InteropServices.HandleRef animation);
		
		public bool removeAnimation(MeshAnimation animation) {
			return tsMesh_removeAnimation(self, animation.getSelf());
		}
		
		[DllImport("libIxtevioC_arm64d.dylib")] static extern bool tsMesh_replaceAnimation(System.Runtime.InteropServices.HandleRef self, System.Runtime.InteropServices.HandleRef old_animation, System.Runtime.InteropServices.HandleRef animation);
		
		public bool replaceAnimation(MeshAnimation old_animation, MeshAnimation animation) {
			return tsMesh_replaceAnimation(self, old_animation.getSelf(), animation.getSelf());
		}
		
		[DllImport("libIxtevioC_arm64d.dylib")] static extern uint tsMesh_findAnimation_ccMA(System.Runtime.InteropServices.HandleRef self, System.Runtime.InteropServices.HandleRef animation);
		
		public uint findAnimation(MeshAnimation animation) {
			return tsMesh_findAnimation_ccMA(self, animation.getSelf());
		}
		
		[DllImport("libIxtevioC_arm64d.dylib")] static extern uint tsMesh_findAnimation_cs(System.Runtime.InteropServices.HandleRef self, string name);
		
		public uint findAnimation(string name) {
			return tsMesh_findAnimation_cs(self, name);
		}
		
		[DllImport("libIxtevioC_arm64d.dylib")] static extern uint tsMesh_getNumAnimations(System.Runtime.InteropServices.HandleRef self);
		
		public uint getNumAnimations() {
			return tsMesh_getNumAnimations(self);
		}
		
		[DllImport("libIxtevioC_arm64d.dylib")] static extern System.IntPtr tsMesh_getAnimation_cu(System.Runtime.InteropServices.HandleRef self, uint index);
		
		/// <summary>
		/// Each call builds a new MeshAnimation wrapper around the returned pointer.
		/// </summary>
		public MeshAnimation getAnimation(uint index) {
			return new MeshAnimation(tsMesh_getAnimation_cu(self, index));
		}
		
		[DllImport("libIxtevioC_arm64d.dylib")] static extern BoundBoxd tsMesh_getBoundBox_c(System.Runtime.InteropServices.HandleRef self);
		
		/// <summary>
		/// One of three bound-box queries: for the whole mesh, for one node and for one geometry.
		/// Each returns the BoundBoxd value the native function produces.
		/// </summary>
		public BoundBoxd getBoundBox() {
			return tsMesh_getBoundBox_c(self);
		}
		
		[DllImport("libIxtevioC_arm64d.dylib")] static extern BoundBoxd tsMesh_getBoundBox_ccMN(System.Runtime.InteropServices.HandleRef self, System.Runtime.InteropServices.HandleRef node);
		
		public BoundBoxd getBoundBox(MeshNode node) {
			return tsMesh_getBoundBox_ccMN(self, node.getSelf());
		}
		
		[DllImport("libIxtevioC_arm64d.dylib")] static extern BoundBoxd tsMesh_getBoundBox_ccMG(System.Runtime.InteropServices.HandleRef self, System.Runtime.InteropServices.HandleRef geometry);
		
		public BoundBoxd getBoundBox(MeshGeometry geometry) {
			return tsMesh_getBoundBox_ccMG(self, geometry.getSelf());
		}
		
		//
		//  Internal geometry functions
		//
		[DllImport("libIxtevioC_arm64d.dylib")] static extern bool tsMesh_createBounds_bA(System.Runtime.InteropServices.HandleRef self, bool force, ref System.IntPtr _async);
		
		/// <summary>
		/// Uses the same Async handling as load, with a missing Async becoming IntPtr.Zero.
		/// Overloads with and without force call different entry points, so leaving force out calls
		/// another function rather than passing false.
		/// </summary>
		public bool createBounds(bool force, in Async async = null) {
			System.IntPtr async_ptr = async != null ? async.getSelfPtr() : System.IntPtr.Zero;
			return tsMesh_createBounds_bA(self, force, ref async_ptr);
		}
		
		[DllImport("libIxtevioC_arm64d.dylib")] static extern bool tsMesh_createBounds_A(System.Runtime.InteropServices.HandleRef self, ref System.IntPtr _async);
		
		public bool createBounds(in Async async = null) {
			System.IntPtr async_ptr = async != null ? async.getSelfPtr() : System.IntPtr.Zero;
			return tsMesh_createBounds_A(self, ref async_ptr);
		}
		
		[DllImport("libIxtevioC_arm64d.dylib")] static extern bool tsMesh_createBasis_bA(System.Runtime.InteropServices.HandleRef self, bool force, ref System.IntPtr _async);
		
		public bool createBasis(bool force, in Async async = null) {
			System.IntPtr async_ptr = async != null ? async.getSelfPtr() : System.IntPtr.Zero;
			return tsMesh_createBasis_bA(self, force, ref async_ptr);
		}
		
		[DllImport("libIxtevioC_arm64d.dylib")] static extern bool tsMesh_createBasis_fbA(System.Runtime.InteropServices.HandleRef self, float angle, bool force, ref System.IntPtr _async);
		
		/// <summary>
		/// angle is a float placed before force, matching the _fbA entry point. The other
		/// createBasis overloads drop one or both of these parameters.
		/// </summary>
		public bool createBasis(float angle, bool force, in Async async = null) {
			System.IntPtr async_ptr = async != null ? async.getSelfPtr() : System.IntPtr.Zero;
			return tsMesh_createBasis_fbA(self, angle, force, ref async_ptr);
		}
		
		[DllImport("libIxtevioC_arm64d.dylib")] static extern bool tsMesh_createBasis_A(System.Runtime.InteropServices.HandleRef self, ref System.IntPtr _async);
		
		public bool createBasis(in Async async = null) {
			System.IntPtr async_ptr = async != null ? async.getSelfPtr() : System.IntPtr.Zero;
			return tsMesh_createBasis_A(self, ref async_ptr);
		}
		
		[DllImport("libIxtevioC_arm64d.dylib")] static extern bool tsMesh_createBasis_fA(System.Runtime.InteropServices.HandleRef self, float angle, ref System.IntPtr _async);
		
		public bool createBasis(float angle, in Async async = null) {
			System.IntPtr async_ptr = async != null ? async.getSelfPtr() : System.IntPtr.Zero;
			return tsMesh_createBasis_fA(self, angle, ref async_ptr);
		}
		
		[DllImport("libIxtevioC_arm64d.dylib")] static extern bool tsMesh_createNormals_bA(System.Runtime.InteropServices.HandleRef self, bool force, ref System.IntPtr _async);
		
		public bool createNormals(bool force, in Async async = null) {
			System.IntPtr async_ptr = async != null ? async.getSelfPtr() : System.IntPtr.Zero;
			return tsMesh_createNormals_bA(self, force, ref async_ptr);
		}
		
		[DllImport("libIxtevioC_arm64d.dylib")] static extern bool tsMesh_createNormals_fbA(System.Runtime.InteropServices.HandleRef self, float angle, bool force, ref System.IntPtr _async);
		
		/// <summary>
		/// Same layout as the float-and-bool createBasis overload, forwarding angle then force to
		/// the _fbA normals entry point.
		/// </summary>
		public bool createNormals(float angle, bool force, in Async async = null) {
			System.IntPtr async_ptr = async != null ? async.getSelfPtr() : System.IntPtr.Zero;
			return tsMesh_createNormals_fbA(self, angle, force, ref async_ptr);
		}
		
		[DllImport("libIxtevioC_arm64d.dylib")] static extern bool tsMesh_createNormals_A(System.Runtime.InteropServices.HandleRef self, ref System.IntPtr _async);
		
		public bool createNormals(in Async async = null) {
			System.IntPtr async_ptr = async != null ? async.getSelfPtr() : System.IntPtr.Zero;
			return tsMesh_createNormals_A(self, ref async_ptr);
		}
		
		[DllImport("libIxtevioC_arm64d.dylib")] static extern bool tsMesh_createNormals_fA(System.Runtime.InteropServices.HandleRef self, float angle, ref System.IntPtr _async);
		
		public bool createNormals(float angle, in Async async = null) {
			System.IntPtr async_ptr = async != null ? async.getSelfPtr() : System.IntPtr.Zero;
			return tsMesh_createNormals_fA(self, angle, ref async_ptr);
		}
		
		[DllImport("libIxtevioC_arm64d.dylib")] static extern bool tsMesh_createTangents_bA(System.Runtime.InteropServices.HandleRef self, bool force, ref System.IntPtr _async);
		
		public bool createTangents(bool force, in Async async = null) {
			System.IntPtr async_ptr = async != null ? async.getSelfPtr() : System.IntPtr.Zero;
			return tsMesh_createTangents_bA(self, force, ref async_ptr);
		}
		
		[DllImport("libIxtevioC_arm64d.dylib")] static extern bool tsMesh_createTangents_A(System.Runtime.InteropServices.HandleRef self, ref System.IntPtr _async);
		
		public bool createTangents(in Async async = null) {
			System.IntPtr async_ptr = async != null ? async.getSelfPtr() : System.IntPtr.Zero;
			return tsMesh_createTangents_A(self, ref async_ptr);
		}
		
		[DllImport("libIxtevioC_arm64d.dylib")] static extern bool tsMesh_createIslands_uubA(System.Runtime.InteropServices.HandleRef self, uint max_attributes, uint max_primitives, bool force, ref System.IntPtr _async);
		
		/// <summary>
		/// max_attributes and max_primitives are forwarded unchanged as uint values, followed by
		/// force and the Async pointer.
		/// </summary>
		public bool createIslands(uint max_attributes, uint max_primitives, bool force, in Async async = null) {
			System.IntPtr async_ptr = async != null ? async.getSelfPtr() : System.IntPtr.Zero;
			return tsMesh_createIslands_uubA(self, max_attributes, max_primitives, force, ref async_ptr);
		}
		
		[DllImport("libIxtevioC_arm64d.dylib")] static extern bool tsMesh_createIslands_uuA(System.Runtime.InteropServices.HandleRef self, uint max_attributes, uint max_primitives, ref System.IntPtr _async);
		
		public bool createIslands(uint max_attributes, uint max_primitives, in Async async = null) {
			System.IntPtr async_ptr = async != null ? async.getSelfPtr() : System.IntPtr.Zero;
			return tsMesh_createIslands_uuA(self, max_attributes, max_primitives, ref async_ptr);
		}
		
		[DllImport("libIxtevioC_arm64d.dylib")] static extern bool tsMesh_optimizeIndices_ubA(System.Runtime.InteropServices.HandleRef self, uint cache, bool transparent, ref System.IntPtr _async);
		
		/// <summary>
		/// Forwards cache and transparent unchanged. The parameterless overload calls _A and the
		/// cache-only one calls _uA, so each form reaches its own native function.
		/// </summary>
		public bool optimizeIndices(uint cache, bool transparent, in Async async = null) {
			System.IntPtr async_ptr = async != null ? async.getSelfPtr() : System.IntPtr.Zero;
			return tsMesh_optimizeIndices_ubA(self, cache, transparent, ref async_ptr);
		}
		
		[DllImport("libIxtevioC_arm64d.dylib")] static extern bool tsMesh_optimizeIndices_A(System.Runtime.InteropServices.HandleRef self, ref System.IntPtr _async);
		
		public bool optimizeIndices(in Async async = null) {
			System.IntPtr async_ptr = async != null ? async.getSelfPtr() : System.IntPtr.Zero;
			return tsMesh_optimizeIndices_A(self, ref async_ptr);
		}
		
		[DllImport("libIxtevioC_arm64d.dylib")] static extern bool tsMesh_optimizeIndices_uA(System.Runtime.InteropServices.HandleRef self, uint cache, ref System.IntPtr _async);
		
		public bool optimizeIndices(uint cache, in Async async = null) {
			System.IntPtr async_ptr = async != null ? async.getSelfPtr() : System.IntPtr.Zero;
			return tsMesh_optimizeIndices_uA(self, cache, ref async_ptr);
		}
		
		[DllImport("libIxtevioC_arm64d.dylib")] static extern bool tsMesh_optimizeAttributes(System.Runtime.InteropServices.HandleRef self, ref System.IntPtr _async);
		
		public bool optimizeAttributes(in Async async = null) {
			System.IntPtr async_ptr = async != null ? async.getSelfPtr() : System.IntPtr.Zero;
			return tsMesh_optimizeAttributes(self, ref async_ptr);
		}
		
		[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsMesh_optimizeMaterials(System.Runtime.InteropServices.HandleRef self);
		
		public void optimizeMaterials() {
			tsMesh_optimizeMaterials(self);
		}
		
		[DllImport("libIxtevioC_arm64d.dylib")] static extern bool tsMesh_optimizeWinding(System.Runtime.InteropServices.HandleRef self, bool clockwise);
		
		/// <summary>
		/// clockwise defaults to false; the result is the native return value.
		/// </summary>
		public bool optimizeWinding(bool clockwise = false) {
			return tsMesh_optimizeWinding(self, clockwise);
		}
		
		[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsMesh_optimizeGeometries(System.Runtime.InteropServices.HandleRef self, float threshold, uint depth);
		
		/// <summary>
		/// The defaults 1E-3f and 16 are bound at each call site, so compiled callers pass those
		/// numbers as constants.
		/// </summary>
		public void optimizeGeometries(float threshold = 1E-3f, uint depth = 16) {
			tsMesh_optimizeGeometries(self, threshold, depth);
		}
		
		[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsMesh_optimizeAnimations(System.Runtime.InteropServices.HandleRef self, float threshold);
		
		/// <summary>
		/// threshold defaults to 1E-6f, a factor of 1000 smaller than the optimizeGeometries
		/// default.
		/// </summary>
		public void optimizeAnimations(float threshold = 1E-6f) {
			tsMesh_optimizeAnimations(self, threshold);
		}
		
		[DllImport("libIxtevioC_arm64d.dylib")] static extern bool tsMesh_optimizeOrder(System.Runtime.InteropServices.HandleRef self);
		
		public bool optimizeOrder() {
			return tsMesh_optimizeOrder(self);
		}
		
		[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsMesh_mergeGeometries(System.Runtime.InteropServices.HandleRef self);
		
		public void mergeGeometries() {
			tsMesh_mergeGeometries(self);
		}
		
		[DllImport("libIxtevioC_arm64d.dylib")] static extern bool tsMesh_packAttributes(System.Runtime.InteropServices.HandleRef self, bool remove);
		
		/// <summary>
		/// remove defaults to true in both packAttributes and unpackAttributes.
		/// </summary>
		public bool packAttributes(bool remove = true) {
			return tsMesh_packAttributes(self, remove);
		}
		
		[DllImport("libIxtevioC_arm64d.dylib")] static extern bool tsMesh_unpackAttributes(System.Runtime.InteropServices.HandleRef self, bool remove);
		
		public bool unpackAttributes(bool remove = true) {
			return tsMesh_unpackAttributes(self, remove);
		}
		
		[DllImport("libIxtevioC_arm64d.dylib")] static extern bool tsMesh_setTransform(System.Runtime.InteropServices.HandleRef self, in Vector3d scale);
		
		/// <summary>
		/// Passes the scale vector by readonly reference and returns the native success flag.
		/// </summary>
		public bool setTransform(in Vector3d scale) {
			return tsMesh_setTransform(self, scale);
		}
		
		[DllImport("libIxtevioC_arm64d.dylib")] static extern ulong tsMesh_getMemory(System.Runtime.InteropServices.HandleRef self);
		
		/// <summary>
		/// Returns the native 64-bit figure unchanged.
		/// </summary>
		public ulong getMemory() {
			return tsMesh_getMemory(self);
		}
		
		//
		//  Conversion functions
		//
		public override string ToString() {
			// Combines five native queries with the managed fields. The first Owner entry is the
			// native answer and the last is this wrapper's own flag, so the two can differ.
			// Pointers use the "x8" format, which pads to at least eight hex digits, so 255 prints
			// as 0x000000ff.
			return  "Ixtevio.Mesh: Valid: " + tsMesh_isValidPtr(self) + "; Owner: " + tsMesh_isOwnerPtr(self) + "; Const: " + tsMesh_isConstPtr(self) + "; Count: " + tsMesh_getCountPtr(self) + "; Internal: 0x" + tsMesh_getInternalPtr(self).ToString("x8") + "; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner;
		}
		
		/// <summary>
		/// Lets a Mesh stand as a condition, as in if (mesh). A null reference gives false without
		/// touching native code because &amp;&amp; short-circuits; otherwise native validity
		/// decides.
		/// </summary>
		public static implicit operator bool(Mesh ptr) {
		    // ptr != null is a plain reference comparison, since the class defines no == operator,
		    // so it does not re-enter this conversion.
		    return (ptr != null) && tsMesh_isValidPtr(ptr.getSelf());
		}
	}
}
