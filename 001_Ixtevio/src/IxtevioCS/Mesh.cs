/*
 * Wraps a native mesh object from an arm64 dynamic library through P/Invoke. Each public method
 * passes the held handle and its arguments to a matching extern function and returns that result
 * unchanged. One of three constructors sets up the handle and an owner flag, and the finalizer
 * reads that flag to decide whether to delete the native object. Methods that take an optional
 * Async pass its raw pointer by reference, or IntPtr.Zero when none is given. Nodes, geometries
 * and animations come back as new wrapper objects built from the native pointers that the
 * accessors return.
 */
using System;
using System.Runtime.InteropServices;
namespace Ixtevio {
/// <summary>
/// The only managed state is the handle in self and the owner flag, so two wrappers around one
/// native pointer share every mesh change but each keeps its own owner flag.
/// </summary>
public sealed class Mesh {
/// <summary>
/// Marshalled as a plain uint in both directions, so each numeric value must match the native side
/// exactly. NumAxes is 7, the count of the values 0 through 6 above it.
/// </summary>
public enum Axis : uint {
Unknown = 0,
PX = 1,
PY = 2,
PZ = 3,
NX = 4,
NY = 5,
NZ = 6,
NumAxes = 7,
}
/// <summary>
/// Passed to and returned from the native side as uint like Axis. NumBases is 8, the count of the
/// values 0 through 7.
/// </summary>
public enum Basis : uint {
Unknown = 0,
XUpRight = 1,
YUpRight = 2,
ZUpRight = 3,
XUpLeft = 4,
YUpLeft = 5,
ZUpLeft = 6,
ZUpMaya = 7,
NumBases = 8,
}
/// <summary>
/// Bit flags that can be combined with |. Embed is bit 0 (1) and _32Bit is bit 1 (2), so passing
/// both sends 3 to the info, load and save entry points.
/// </summary>
public enum Flags : uint {
None = 0,
Embed = 1 << 0,
_32Bit = 1 << 1,
}
//--
// Constructors and Destructor
//--
private HandleRef self;
/// <summary>
/// Set once in each constructor and never changed afterwards. Calls such as acquirePtr,
/// unacquirePtr or destroyPtr leave it as it is, so the finalizer still follows the value from
/// construction.
/// </summary>
private bool owner;
/// <summary>
/// Every extern in this class names the same arm64 dylib, so loading a different library means
/// changing each of these attributes.
/// </summary>
[DllImport("libIxtevioC_arm64.dylib")]
private static extern IntPtr tsMesh_new();
/// <summary>
/// Creates a fresh native mesh and takes ownership of it, so the finalizer will delete it.
/// </summary>
public Mesh() {
// Pairing the pointer with this wrapper in a HandleRef keeps the wrapper reachable until each
// native call that receives self has returned.
self = new HandleRef(this, tsMesh_new());
owner = true;
}
[DllImport("libIxtevioC_arm64.dylib")]
private static extern IntPtr tsMesh_copyPtr(HandleRef self);
/// <summary>
/// Passes the source's handle to the native copy function and owns the pointer it returns. A null
/// ptr throws NullReferenceException at ptr.getSelf() before any native call.
/// </summary>
public Mesh(Mesh ptr) {
self = new HandleRef(this, tsMesh_copyPtr(ptr.getSelf()));
owner = true;
}
[DllImport("libIxtevioC_arm64.dylib")]
private static extern bool tsMesh_isOwnerPtr(HandleRef self);
/// <summary>
/// Wraps a pointer that already exists and asks the native side whether that pointer owns its
/// object. Wrappers built from accessor results, such as those from clonePtr, delete on
/// finalization only when that check returned true.
/// </summary>
public Mesh(IntPtr ptr) {
self = new HandleRef(this, ptr);
// Ownership is read only here. If it changes later on the native side, the managed flag doesn't
// follow.
owner = tsMesh_isOwnerPtr(self);
}
[DllImport("libIxtevioC_arm64.dylib")]
private static extern void tsMesh_delete(HandleRef self);
/// <summary>
/// Runs on the finalizer thread at a time the garbage collector picks. The class has no Dispose, so
/// an owned native mesh is released only when its wrapper is collected.
/// </summary>
~Mesh() { if(owner) { tsMesh_delete(self); } }
//--
// Static Operators
//--
[DllImport("libIxtevioC_arm64.dylib")]
private static extern bool tsMesh_equalPtr(HandleRef self, HandleRef ptr);
/// <summary>
/// The native side does the comparison, so two separate wrapper objects can compare equal. A null
/// ptr throws before the call.
/// </summary>
public bool equalPtr(Mesh ptr) { return tsMesh_equalPtr(self, ptr.getSelf()); }
[DllImport("libIxtevioC_arm64.dylib")]
private static extern IntPtr tsMesh_clonePtr(HandleRef self);
/// <summary>
/// The returned pointer goes through the IntPtr constructor, so whether the clone deletes its
/// native object depends on what tsMesh_isOwnerPtr reports for it.
/// </summary>
public Mesh clonePtr() { return new Mesh(tsMesh_clonePtr(self)); }
//--
// Pointer
//--
[DllImport("libIxtevioC_arm64.dylib")]
private static extern void tsMesh_clearPtr(HandleRef self);
/// <summary>
/// Forwards to the native side only. The managed owner flag is left as it is.
/// </summary>
public void clearPtr() { tsMesh_clearPtr(self); }
[DllImport("libIxtevioC_arm64.dylib")]
private static extern void tsMesh_destroyPtr(HandleRef self);
/// <summary>
/// The owner field isn't cleared here, so the finalizer still calls tsMesh_delete on this handle if
/// owner was true.
/// </summary>
public void destroyPtr() { tsMesh_destroyPtr(self); }
[DllImport("libIxtevioC_arm64.dylib")]
private static extern void tsMesh_acquirePtr(HandleRef self);
/// <summary>
/// Forwards to the native side. Like unacquirePtr below, it leaves the managed owner flag
/// untouched.
/// </summary>
public void acquirePtr() { tsMesh_acquirePtr(self); }
[DllImport("libIxtevioC_arm64.dylib")]
private static extern void tsMesh_unacquirePtr(HandleRef self);
public void unacquirePtr() { tsMesh_unacquirePtr(self); }
[DllImport("libIxtevioC_arm64.dylib")]
private static extern bool tsMesh_isValidPtr(HandleRef self);
public bool isValidPtr() { return tsMesh_isValidPtr(self); }
/// <summary>
/// Asks the native side on every call, so the answer can differ from the owner field captured at
/// construction. ToString prints both values.
/// </summary>
public bool isOwnerPtr() { return tsMesh_isOwnerPtr(self); }
[DllImport("libIxtevioC_arm64.dylib")]
private static extern bool tsMesh_isConstPtr(HandleRef self);
public bool isConstPtr() { return tsMesh_isConstPtr(self); }
[DllImport("libIxtevioC_arm64.dylib")]
private static extern uint tsMesh_getCountPtr(HandleRef self);
/// <summary>
/// Returns the native count as reported, with no managed bookkeeping.
/// </summary>
public uint getCountPtr() { return tsMesh_getCountPtr(self); }
[DllImport("libIxtevioC_arm64.dylib")]
private static extern IntPtr tsMesh_getInternalPtr(HandleRef self);
/// <summary>
/// Returns the pointer the native side reports. ToString prints it in hex next to the handle
/// itself.
/// </summary>
public IntPtr getInternalPtr() { return tsMesh_getInternalPtr(self); }
// Get Pointer
public HandleRef getSelf() { return self; }
/// <summary>
/// Unlike getSelf, the IntPtr returned here doesn't by itself keep this wrapper reachable during
/// later native calls.
/// </summary>
public IntPtr getSelfPtr() { return self.Handle; }
//--
// Mesh
//--
[DllImport("libIxtevioC_arm64.dylib")]
private static extern void tsMesh_clear(HandleRef self);
/// <summary>
/// Clears the whole native mesh through one call.
/// </summary>
public void clear() { tsMesh_clear( self); }
[DllImport("libIxtevioC_arm64.dylib")]
private static extern bool tsMesh_isLoaded(HandleRef self);
/// <summary>
/// Forwards the native loaded state. Nothing on the managed side tracks whether load succeeded.
/// </summary>
public bool isLoaded() { return tsMesh_isLoaded( self); }
/// <summary>
/// CharSet.Ansi marshals the managed string as a null-terminated narrow character string for the
/// duration of the call.
/// </summary>
[DllImport("libIxtevioC_arm64.dylib", CharSet = CharSet.Ansi)]
private static extern bool tsMesh_info_sMFA(HandleRef self, string name, Flags flags, ref IntPtr async);
/// <summary>
/// async0 holds the Async's pointer, or IntPtr.Zero when async is null, and goes to the native side
/// by reference. Anything the native side writes back lands only in this local and is dropped.
/// Example: info("a", Flags.Embed) sends flags 1 and a zero async pointer.
/// </summary>
public bool info(string name, Flags flags = Flags.None, in Async async = null) { var async0 = async != null ? async.getSelfPtr() : IntPtr.Zero; return tsMesh_info_sMFA( self, name, flags, ref async0); }
[DllImport("libIxtevioC_arm64.dylib")]
private static extern bool tsMesh_info_cSMFA(HandleRef self, HandleRef name, Flags flags, ref IntPtr async);
/// <summary>
/// Here String means a type in the Ixtevio namespace, which shadows System.String because it
/// exposes getSelf. This overload passes that object's native handle instead of marshalling text.
/// </summary>
public bool info(String name, Flags flags = Flags.None, in Async async = null) { var async0 = async != null ? async.getSelfPtr() : IntPtr.Zero; return tsMesh_info_cSMFA( self, name.getSelf(), flags, ref async0); }
[DllImport("libIxtevioC_arm64.dylib")]
private static extern bool tsMesh_info_StMFA(HandleRef self, HandleRef stream, Flags flags, ref IntPtr async);
/// <summary>
/// Passes the Stream wrapper's handle. A null stream throws before the native call.
/// </summary>
public bool info(Stream stream, Flags flags = Flags.None, in Async async = null) { var async0 = async != null ? async.getSelfPtr() : IntPtr.Zero; return tsMesh_info_StMFA( self, stream.getSelf(), flags, ref async0); }
[DllImport("libIxtevioC_arm64.dylib", CharSet = CharSet.Ansi)]
private static extern bool tsMesh_info_sA(HandleRef self, string name, ref IntPtr async);
/// <summary>
/// async has no default here, so info(name) binds to the flags overload. info(name, null) binds
/// here instead, because null doesn't convert to the Flags enum.
/// </summary>
public bool info(string name, in Async async) { var async0 = async != null ? async.getSelfPtr() : IntPtr.Zero; return tsMesh_info_sA( self, name, ref async0); }
[DllImport("libIxtevioC_arm64.dylib")]
private static extern bool tsMesh_info_cSA(HandleRef self, HandleRef name, ref IntPtr async);
/// <summary>
/// Same overload rules as the string version above, but passes the name object's handle.
/// </summary>
public bool info(String name, in Async async) { var async0 = async != null ? async.getSelfPtr() : IntPtr.Zero; return tsMesh_info_cSA( self, name.getSelf(), ref async0); }
[DllImport("libIxtevioC_arm64.dylib")]
private static extern bool tsMesh_info_StA(HandleRef self, HandleRef stream, ref IntPtr async);
/// <summary>
/// Stream counterpart of the flag-less overloads. The Async pointer is handled the same way.
/// </summary>
public bool info(Stream stream, in Async async) { var async0 = async != null ? async.getSelfPtr() : IntPtr.Zero; return tsMesh_info_StA( self, stream.getSelf(), ref async0); }
[DllImport("libIxtevioC_arm64.dylib", CharSet = CharSet.Ansi)]
private static extern bool tsMesh_load_sMFA(HandleRef self, string name, Flags flags, ref IntPtr async);
/// <summary>
/// Same Async handling as info. The bool from the native load is returned unchanged.
/// </summary>
public bool load(string name, Flags flags = Flags.None, in Async async = null) { var async0 = async != null ? async.getSelfPtr() : IntPtr.Zero; return tsMesh_load_sMFA( self, name, flags, ref async0); }
[DllImport("libIxtevioC_arm64.dylib")]
private static extern bool tsMesh_load_cSMFA(HandleRef self, HandleRef name, Flags flags, ref IntPtr async);
/// <summary>
/// Passes the name object's native handle, like the matching info overload.
/// </summary>
public bool load(String name, Flags flags = Flags.None, in Async async = null) { var async0 = async != null ? async.getSelfPtr() : IntPtr.Zero; return tsMesh_load_cSMFA( self, name.getSelf(), flags, ref async0); }
[DllImport("libIxtevioC_arm64.dylib")]
private static extern bool tsMesh_load_StMFA(HandleRef self, HandleRef stream, Flags flags, ref IntPtr async);
/// <summary>
/// Loads from a Stream wrapper's handle. A null stream throws before the native call.
/// </summary>
public bool load(Stream stream, Flags flags = Flags.None, in Async async = null) { var async0 = async != null ? async.getSelfPtr() : IntPtr.Zero; return tsMesh_load_StMFA( self, stream.getSelf(), flags, ref async0); }
[DllImport("libIxtevioC_arm64.dylib", CharSet = CharSet.Ansi)]
private static extern bool tsMesh_load_sA(HandleRef self, string name, ref IntPtr async);
/// <summary>
/// As with info, load(name, null) binds here and load(name) binds to the flags overload.
/// </summary>
public bool load(string name, in Async async) { var async0 = async != null ? async.getSelfPtr() : IntPtr.Zero; return tsMesh_load_sA( self, name, ref async0); }
[DllImport("libIxtevioC_arm64.dylib")]
private static extern bool tsMesh_load_cSA(HandleRef self, HandleRef name, ref IntPtr async);
/// <summary>
/// Same binding rules as the string overload above.
/// </summary>
public bool load(String name, in Async async) { var async0 = async != null ? async.getSelfPtr() : IntPtr.Zero; return tsMesh_load_cSA( self, name.getSelf(), ref async0); }
[DllImport("libIxtevioC_arm64.dylib")]
private static extern bool tsMesh_load_StA(HandleRef self, HandleRef stream, ref IntPtr async);
/// <summary>
/// Stream form without flags, calling its own native entry point.
/// </summary>
public bool load(Stream stream, in Async async) { var async0 = async != null ? async.getSelfPtr() : IntPtr.Zero; return tsMesh_load_StA( self, stream.getSelf(), ref async0); }
[DllImport("libIxtevioC_arm64.dylib", CharSet = CharSet.Ansi)]
private static extern bool tsMesh_save_csMF(HandleRef self, string name, Flags flags);
/// <summary>
/// The save overloads take no Async argument. Each one returns only when the native call does, with
/// its bool result.
/// </summary>
public bool save(string name, Flags flags = Flags.None) { return tsMesh_save_csMF( self, name, flags); }
[DllImport("libIxtevioC_arm64.dylib")]
private static extern bool tsMesh_save_ccSMF(HandleRef self, HandleRef name, Flags flags);
/// <summary>
/// Sends the name object's handle rather than marshalled text.
/// </summary>
public bool save(String name, Flags flags = Flags.None) { return tsMesh_save_ccSMF( self, name.getSelf(), flags); }
[DllImport("libIxtevioC_arm64.dylib")]
private static extern bool tsMesh_save_cStMF(HandleRef self, HandleRef stream, Flags flags);
/// <summary>
/// Writes to the given Stream wrapper's handle.
/// </summary>
public bool save(Stream stream, Flags flags = Flags.None) { return tsMesh_save_cStMF( self, stream.getSelf(), flags); }
[DllImport("libIxtevioC_arm64.dylib", CharSet = CharSet.Ansi)]
private static extern void tsMesh_setName(HandleRef self, string name);
/// <summary>
/// The name is marshalled as a narrow string for the call only.
/// </summary>
public void setName(string name) { tsMesh_setName( self, name); }
[DllImport("libIxtevioC_arm64.dylib")]
private static extern IntPtr tsMesh_getName(HandleRef self);
/// <summary>
/// The returned pointer is converted through Base.getString, while the axis name getters below use
/// Base.getCString.
/// </summary>
public string getName() { return Base.getString(tsMesh_getName(self)); }
[DllImport("libIxtevioC_arm64.dylib")]
private static extern bool tsMesh_setBasis_MAMAMA(HandleRef self, Axis front, Axis right, Axis up);
/// <summary>
/// The three axes are sent as uint values. The native bool result is passed straight back.
/// </summary>
public bool setBasis(Axis front, Axis right, Axis up) { return tsMesh_setBasis_MAMAMA( self, front, right, up); }
[DllImport("libIxtevioC_arm64.dylib")]
private static extern bool tsMesh_setBasis_MB(HandleRef self, Basis basis);
/// <summary>
/// Sets the basis from a single Basis value sent as uint.
/// </summary>
public bool setBasis(Basis basis) { return tsMesh_setBasis_MB( self, basis); }
[DllImport("libIxtevioC_arm64.dylib")]
private static extern Axis tsMesh_getFrontAxis(HandleRef self);
/// <summary>
/// Axis values come back as uint and are cast to the enum, so a value the enum doesn't name comes
/// through as a plain number.
/// </summary>
public Axis getFrontAxis() { return tsMesh_getFrontAxis( self); }
[DllImport("libIxtevioC_arm64.dylib")]
private static extern Axis tsMesh_getRightAxis(HandleRef self);
public Axis getRightAxis() { return tsMesh_getRightAxis( self); }
[DllImport("libIxtevioC_arm64.dylib")]
private static extern Axis tsMesh_getUpAxis(HandleRef self);
public Axis getUpAxis() { return tsMesh_getUpAxis( self); }
[DllImport("libIxtevioC_arm64.dylib")]
private static extern Basis tsMesh_getBasis(HandleRef self);
/// <summary>
/// Basis values come back cast the same way as the axis getters.
/// </summary>
public Basis getBasis() { return tsMesh_getBasis( self); }
[DllImport("libIxtevioC_arm64.dylib")]
private static extern IntPtr tsMesh_getFrontAxisName(HandleRef self);
/// <summary>
/// Converted through Base.getCString, the same as the right and up axis names.
/// </summary>
public string getFrontAxisName() { return Base.getCString(tsMesh_getFrontAxisName(self)); }
[DllImport("libIxtevioC_arm64.dylib")]
private static extern IntPtr tsMesh_getRightAxisName(HandleRef self);
public string getRightAxisName() { return Base.getCString(tsMesh_getRightAxisName(self)); }
[DllImport("libIxtevioC_arm64.dylib")]
private static extern IntPtr tsMesh_getUpAxisName(HandleRef self);
public string getUpAxisName() { return Base.getCString(tsMesh_getUpAxisName(self)); }
[DllImport("libIxtevioC_arm64.dylib")]
private static extern IntPtr tsMesh_getBasisName(HandleRef self);
/// <summary>
/// Uses Base.getString, unlike the three axis name getters above.
/// </summary>
public string getBasisName() { return Base.getString(tsMesh_getBasisName(self)); }
[DllImport("libIxtevioC_arm64.dylib")]
private static extern void tsMesh_clearNodes(HandleRef self);
/// <summary>
/// Clears only the node list. The geometry and animation lists have their own clear methods.
/// </summary>
public void clearNodes() { tsMesh_clearNodes( self); }
[DllImport("libIxtevioC_arm64.dylib")]
private static extern void tsMesh_reserveNodes(HandleRef self, uint num_nodes);
/// <summary>
/// Passes the requested count through as uint.
/// </summary>
public void reserveNodes(uint num_nodes) { tsMesh_reserveNodes( self, num_nodes); }
[DllImport("libIxtevioC_arm64.dylib")]
private static extern uint tsMesh_addNode(HandleRef self, HandleRef node, bool check);
/// <summary>
/// check defaults to true. The uint result is returned unchanged.
/// </summary>
public uint addNode(MeshNode node, bool check = true) { return tsMesh_addNode( self, node.getSelf(), check); }
[DllImport("libIxtevioC_arm64.dylib")]
private static extern bool tsMesh_removeNode(HandleRef self, HandleRef node);
/// <summary>
/// A null node throws at getSelf before the native call.
/// </summary>
public bool removeNode(MeshNode node) { return tsMesh_removeNode( self, node.getSelf()); }
[DllImport("libIxtevioC_arm64.dylib")]
private static extern uint tsMesh_findNode_ccMN(HandleRef self, HandleRef node);
/// <summary>
/// Looks up by the node's handle. The by-name overload below uses an Ansi-marshalled string.
/// </summary>
public uint findNode(MeshNode node) { return tsMesh_findNode_ccMN( self, node.getSelf()); }
[DllImport("libIxtevioC_arm64.dylib", CharSet = CharSet.Ansi)]
private static extern uint tsMesh_findNode_cs(HandleRef self, string name);
public uint findNode(string name) { return tsMesh_findNode_cs( self, name); }
[DllImport("libIxtevioC_arm64.dylib")]
private static extern uint tsMesh_getNumNodes(HandleRef self);
public uint getNumNodes() { return tsMesh_getNumNodes( self); }
[DllImport("libIxtevioC_arm64.dylib")]
private static extern IntPtr tsMesh_getNode_cu(HandleRef self, uint index);
/// <summary>
/// Builds a new MeshNode wrapper from the returned pointer on every call. Two calls with the same
/// index give different wrapper objects, so == between them is false.
/// </summary>
public MeshNode getNode(uint index) { return new MeshNode(tsMesh_getNode_cu( self, index)); }
[DllImport("libIxtevioC_arm64.dylib")]
private static extern void tsMesh_createLocalTransforms(HandleRef self, in Matrix4x3d itransform);
/// <summary>
/// The `in` modifier passes the matrix by read-only reference, so the native side receives its
/// address rather than a copy.
/// </summary>
public void createLocalTransforms(in Matrix4x3d itransform) { tsMesh_createLocalTransforms( self, in itransform); }
[DllImport("libIxtevioC_arm64.dylib")]
private static extern void tsMesh_createGlobalTransforms(HandleRef self, in Matrix4x3d transform);
/// <summary>
/// Passes the matrix by read-only reference, the same as createLocalTransforms.
/// </summary>
public void createGlobalTransforms(in Matrix4x3d transform) { tsMesh_createGlobalTransforms( self, in transform); }
[DllImport("libIxtevioC_arm64.dylib")]
private static extern void tsMesh_clearGeometries(HandleRef self);
/// <summary>
/// Clears only the geometry list.
/// </summary>
public void clearGeometries() { tsMesh_clearGeometries( self); }
[DllImport("libIxtevioC_arm64.dylib")]
private static extern void tsMesh_reserveGeometries(HandleRef self, uint num_geometries);
/// <summary>
/// Passes the requested geometry count through as uint.
/// </summary>
public void reserveGeometries(uint num_geometries) { tsMesh_reserveGeometries( self, num_geometries); }
[DllImport("libIxtevioC_arm64.dylib")]
private static extern uint tsMesh_addGeometry_MGb(HandleRef self, HandleRef geometry, bool check);
/// <summary>
/// check defaults to true, the same as addNode.
/// </summary>
public uint addGeometry(MeshGeometry geometry, bool check = true) { return tsMesh_addGeometry_MGb( self, geometry.getSelf(), check); }
[DllImport("libIxtevioC_arm64.dylib")]
private static extern uint tsMesh_addGeometry_MGMNb(HandleRef self, HandleRef geometry, HandleRef node, bool check);
/// <summary>
/// Sends both handles, so a null geometry or null node throws before the native call.
/// </summary>
public uint addGeometry(MeshGeometry geometry, MeshNode node, bool check = true) { return tsMesh_addGeometry_MGMNb( self, geometry.getSelf(), node.getSelf(), check); }
[DllImport("libIxtevioC_arm64.dylib")]
private static extern bool tsMesh_removeGeometry(HandleRef self, HandleRef geometry);
public bool removeGeometry(MeshGeometry geometry) { return tsMesh_removeGeometry( self, geometry.getSelf()); }
[DllImport("libIxtevioC_arm64.dylib")]
private static extern bool tsMesh_replaceGeometry(HandleRef self, HandleRef old_geometry, HandleRef geometry);
/// <summary>
/// Both arguments are dereferenced with getSelf, so either one being null throws.
/// </summary>
public bool replaceGeometry(MeshGeometry old_geometry, MeshGeometry geometry) { return tsMesh_replaceGeometry( self, old_geometry.getSelf(), geometry.getSelf()); }
[DllImport("libIxtevioC_arm64.dylib")]
private static extern uint tsMesh_findGeometry_ccMG(HandleRef self, HandleRef geometry);
/// <summary>
/// Searches by the geometry's handle.
/// </summary>
public uint findGeometry(MeshGeometry geometry) { return tsMesh_findGeometry_ccMG( self, geometry.getSelf()); }
[DllImport("libIxtevioC_arm64.dylib", CharSet = CharSet.Ansi)]
private static extern uint tsMesh_findGeometry_cs(HandleRef self, string name);
/// <summary>
/// Name lookup marshalled as a narrow string.
/// </summary>
public uint findGeometry(string name) { return tsMesh_findGeometry_cs( self, name); }
[DllImport("libIxtevioC_arm64.dylib")]
private static extern uint tsMesh_getNumGeometries(HandleRef self);
public uint getNumGeometries() { return tsMesh_getNumGeometries( self); }
[DllImport("libIxtevioC_arm64.dylib")]
private static extern IntPtr tsMesh_getGeometry_cu(HandleRef self, uint index);
/// <summary>
/// Like getNode, each call builds a separate MeshGeometry wrapper.
/// </summary>
public MeshGeometry getGeometry(uint index) { return new MeshGeometry(tsMesh_getGeometry_cu( self, index)); }
[DllImport("libIxtevioC_arm64.dylib")]
private static extern bool tsMesh_hasGeometryIndices(HandleRef self, MeshIndices.Type type);
/// <summary>
/// Passes a MeshIndices.Type value through to the native side as is.
/// </summary>
public bool hasGeometryIndices(MeshIndices.Type type) { return tsMesh_hasGeometryIndices( self, type); }
[DllImport("libIxtevioC_arm64.dylib")]
private static extern bool tsMesh_hasGeometryAttribute(HandleRef self, MeshAttribute.Type type);
/// <summary>
/// Passes a MeshAttribute.Type value through unchanged.
/// </summary>
public bool hasGeometryAttribute(MeshAttribute.Type type) { return tsMesh_hasGeometryAttribute( self, type); }
[DllImport("libIxtevioC_arm64.dylib")]
private static extern ulong tsMesh_getNumGeometryPositions(HandleRef self);
/// <summary>
/// Returned as ulong, wider than the uint node and geometry counts.
/// </summary>
public ulong getNumGeometryPositions() { return tsMesh_getNumGeometryPositions( self); }
[DllImport("libIxtevioC_arm64.dylib")]
private static extern ulong tsMesh_getNumGeometryPrimitives(HandleRef self);
/// <summary>
/// Also a ulong total, returned as the native side reports it.
/// </summary>
public ulong getNumGeometryPrimitives() { return tsMesh_getNumGeometryPrimitives( self); }
[DllImport("libIxtevioC_arm64.dylib")]
private static extern void tsMesh_clearAnimations(HandleRef self);
/// <summary>
/// Clears only the animation list.
/// </summary>
public void clearAnimations() { tsMesh_clearAnimations( self); }
[DllImport("libIxtevioC_arm64.dylib")]
private static extern void tsMesh_reserveAnimations(HandleRef self, uint num_animations);
/// <summary>
/// Passes the requested animation count through as uint.
/// </summary>
public void reserveAnimations(uint num_animations) { tsMesh_reserveAnimations( self, num_animations); }
[DllImport("libIxtevioC_arm64.dylib")]
private static extern uint tsMesh_addAnimation(HandleRef self, HandleRef animation, bool check);
/// <summary>
/// check defaults to true, the same as the node and geometry adds.
/// </summary>
public uint addAnimation(MeshAnimation animation, bool check = true) { return tsMesh_addAnimation( self, animation.getSelf(), check); }
[DllImport("libIxtevioC_arm64.dylib")]
private static extern bool tsMesh_removeAnimation(HandleRef self, HandleRef animation);
/// <summary>
/// A null animation throws before the native call.
/// </summary>
public bool removeAnimation(MeshAnimation animation) { return tsMesh_removeAnimation( self, animation.getSelf()); }
[DllImport("libIxtevioC_arm64.dylib")]
private static extern bool tsMesh_replaceAnimation(HandleRef self, HandleRef old_animation, HandleRef animation);
/// <summary>
/// Both animations are dereferenced, so either one being null throws.
/// </summary>
public bool replaceAnimation(MeshAnimation old_animation, MeshAnimation animation) { return tsMesh_replaceAnimation( self, old_animation.getSelf(), animation.getSelf()); }
[DllImport("libIxtevioC_arm64.dylib")]
private static extern uint tsMesh_findAnimation_ccMA(HandleRef self, HandleRef animation);
/// <summary>
/// Searches by the animation's handle.
/// </summary>
public uint findAnimation(MeshAnimation animation) { return tsMesh_findAnimation_ccMA( self, animation.getSelf()); }
[DllImport("libIxtevioC_arm64.dylib", CharSet = CharSet.Ansi)]
private static extern uint tsMesh_findAnimation_cs(HandleRef self, string name);
/// <summary>
/// Animation lookup by narrow-string name.
/// </summary>
public uint findAnimation(string name) { return tsMesh_findAnimation_cs( self, name); }
[DllImport("libIxtevioC_arm64.dylib")]
private static extern uint tsMesh_getNumAnimations(HandleRef self);
public uint getNumAnimations() { return tsMesh_getNumAnimations( self); }
[DllImport("libIxtevioC_arm64.dylib")]
private static extern IntPtr tsMesh_getAnimation_cu(HandleRef self, uint index);
/// <summary>
/// Returns a new MeshAnimation wrapper on every call, the same as getNode and getGeometry.
/// </summary>
public MeshAnimation getAnimation(uint index) { return new MeshAnimation(tsMesh_getAnimation_cu( self, index)); }
[DllImport("libIxtevioC_arm64.dylib")]
private static extern BoundBoxd tsMesh_getBoundBox_c(HandleRef self);
/// <summary>
/// The BoundBoxd struct is returned by value across the native boundary, so its managed layout must
/// match the native one.
/// </summary>
public BoundBoxd getBoundBox() { return tsMesh_getBoundBox_c( self); }
[DllImport("libIxtevioC_arm64.dylib")]
private static extern BoundBoxd tsMesh_getBoundBox_ccMN(HandleRef self, HandleRef node);
/// <summary>
/// Bounds for one node, passed by handle.
/// </summary>
public BoundBoxd getBoundBox(MeshNode node) { return tsMesh_getBoundBox_ccMN( self, node.getSelf()); }
[DllImport("libIxtevioC_arm64.dylib")]
private static extern BoundBoxd tsMesh_getBoundBox_ccMG(HandleRef self, HandleRef geometry);
/// <summary>
/// Bounds for one geometry, passed by handle.
/// </summary>
public BoundBoxd getBoundBox(MeshGeometry geometry) { return tsMesh_getBoundBox_ccMG( self, geometry.getSelf()); }
[DllImport("libIxtevioC_arm64.dylib")]
private static extern bool tsMesh_createBounds_bA(HandleRef self, bool force, ref IntPtr async);
/// <summary>
/// createBounds(true) binds here, because a bool doesn't convert to Async.
/// </summary>
public bool createBounds(bool force, in Async async = null) { var async0 = async != null ? async.getSelfPtr() : IntPtr.Zero; return tsMesh_createBounds_bA( self, force, ref async0); }
[DllImport("libIxtevioC_arm64.dylib")]
private static extern bool tsMesh_createBounds_A(HandleRef self, ref IntPtr async);
/// <summary>
/// createBounds() with no arguments binds here, using the native entry point that takes no force
/// flag.
/// </summary>
public bool createBounds(in Async async = null) { var async0 = async != null ? async.getSelfPtr() : IntPtr.Zero; return tsMesh_createBounds_A( self, ref async0); }
[DllImport("libIxtevioC_arm64.dylib")]
private static extern bool tsMesh_createBasis_bA(HandleRef self, bool force, ref IntPtr async);
/// <summary>
/// createBasis(true) binds here.
/// </summary>
public bool createBasis(bool force, in Async async = null) { var async0 = async != null ? async.getSelfPtr() : IntPtr.Zero; return tsMesh_createBasis_bA( self, force, ref async0); }
[DllImport("libIxtevioC_arm64.dylib")]
private static extern bool tsMesh_createBasis_fbA(HandleRef self, float angle, bool force, ref IntPtr async);
/// <summary>
/// createBasis(30f, true) binds here and sends the angle as a float.
/// </summary>
public bool createBasis(float angle, bool force, in Async async = null) { var async0 = async != null ? async.getSelfPtr() : IntPtr.Zero; return tsMesh_createBasis_fbA( self, angle, force, ref async0); }
[DllImport("libIxtevioC_arm64.dylib")]
private static extern bool tsMesh_createBasis_A(HandleRef self, ref IntPtr async);
/// <summary>
/// createBasis() with no arguments binds here.
/// </summary>
public bool createBasis(in Async async = null) { var async0 = async != null ? async.getSelfPtr() : IntPtr.Zero; return tsMesh_createBasis_A( self, ref async0); }
[DllImport("libIxtevioC_arm64.dylib")]
private static extern bool tsMesh_createBasis_fA(HandleRef self, float angle, ref IntPtr async);
/// <summary>
/// An int argument converts to float implicitly, so createBasis(30) binds here with angle 30.0.
/// </summary>
public bool createBasis(float angle, in Async async = null) { var async0 = async != null ? async.getSelfPtr() : IntPtr.Zero; return tsMesh_createBasis_fA( self, angle, ref async0); }
[DllImport("libIxtevioC_arm64.dylib")]
private static extern bool tsMesh_createNormals_bA(HandleRef self, bool force, ref IntPtr async);
/// <summary>
/// Same binding rules as the createBasis overloads: a bool first argument binds here.
/// </summary>
public bool createNormals(bool force, in Async async = null) { var async0 = async != null ? async.getSelfPtr() : IntPtr.Zero; return tsMesh_createNormals_bA( self, force, ref async0); }
[DllImport("libIxtevioC_arm64.dylib")]
private static extern bool tsMesh_createNormals_fbA(HandleRef self, float angle, bool force, ref IntPtr async);
/// <summary>
/// Takes an angle and a force flag, like createBasis(float, bool).
/// </summary>
public bool createNormals(float angle, bool force, in Async async = null) { var async0 = async != null ? async.getSelfPtr() : IntPtr.Zero; return tsMesh_createNormals_fbA( self, angle, force, ref async0); }
[DllImport("libIxtevioC_arm64.dylib")]
private static extern bool tsMesh_createNormals_A(HandleRef self, ref IntPtr async);
/// <summary>
/// createNormals() with no arguments binds here.
/// </summary>
public bool createNormals(in Async async = null) { var async0 = async != null ? async.getSelfPtr() : IntPtr.Zero; return tsMesh_createNormals_A( self, ref async0); }
[DllImport("libIxtevioC_arm64.dylib")]
private static extern bool tsMesh_createNormals_fA(HandleRef self, float angle, ref IntPtr async);
/// <summary>
/// createNormals(30) binds here with angle 30.0.
/// </summary>
public bool createNormals(float angle, in Async async = null) { var async0 = async != null ? async.getSelfPtr() : IntPtr.Zero; return tsMesh_createNormals_fA( self, angle, ref async0); }
[DllImport("libIxtevioC_arm64.dylib")]
private static extern bool tsMesh_createTangents_bA(HandleRef self, bool force, ref IntPtr async);
/// <summary>
/// createTangents(true) binds here.
/// </summary>
public bool createTangents(bool force, in Async async = null) { var async0 = async != null ? async.getSelfPtr() : IntPtr.Zero; return tsMesh_createTangents_bA( self, force, ref async0); }
[DllImport("libIxtevioC_arm64.dylib")]
private static extern bool tsMesh_createTangents_A(HandleRef self, ref IntPtr async);
/// <summary>
/// createTangents() with no arguments binds here.
/// </summary>
public bool createTangents(in Async async = null) { var async0 = async != null ? async.getSelfPtr() : IntPtr.Zero; return tsMesh_createTangents_A( self, ref async0); }
[DllImport("libIxtevioC_arm64.dylib")]
private static extern bool tsMesh_createIslands_uubA(HandleRef self, uint max_attributes, uint max_primitives, bool force, ref IntPtr async);
/// <summary>
/// Both limits are sent as uint, followed by the force flag.
/// </summary>
public bool createIslands(uint max_attributes, uint max_primitives, bool force, in Async async = null) { var async0 = async != null ? async.getSelfPtr() : IntPtr.Zero; return tsMesh_createIslands_uubA( self, max_attributes, max_primitives, force, ref async0); }
[DllImport("libIxtevioC_arm64.dylib")]
private static extern bool tsMesh_createIslands_uuA(HandleRef self, uint max_attributes, uint max_primitives, ref IntPtr async);
/// <summary>
/// Same limits without a force flag, calling a separate native entry point.
/// </summary>
public bool createIslands(uint max_attributes, uint max_primitives, in Async async = null) { var async0 = async != null ? async.getSelfPtr() : IntPtr.Zero; return tsMesh_createIslands_uuA( self, max_attributes, max_primitives, ref async0); }
[DllImport("libIxtevioC_arm64.dylib")]
private static extern bool tsMesh_optimizeIndices_ubA(HandleRef self, uint cache, bool transparent, ref IntPtr async);
/// <summary>
/// Sends both the cache value and the transparent flag.
/// </summary>
public bool optimizeIndices(uint cache, bool transparent, in Async async = null) { var async0 = async != null ? async.getSelfPtr() : IntPtr.Zero; return tsMesh_optimizeIndices_ubA( self, cache, transparent, ref async0); }
[DllImport("libIxtevioC_arm64.dylib")]
private static extern bool tsMesh_optimizeIndices_A(HandleRef self, ref IntPtr async);
/// <summary>
/// optimizeIndices() with no arguments binds here.
/// </summary>
public bool optimizeIndices(in Async async = null) { var async0 = async != null ? async.getSelfPtr() : IntPtr.Zero; return tsMesh_optimizeIndices_A( self, ref async0); }
[DllImport("libIxtevioC_arm64.dylib")]
private static extern bool tsMesh_optimizeIndices_uA(HandleRef self, uint cache, ref IntPtr async);
/// <summary>
/// optimizeIndices(32) binds here, because an int constant converts to uint.
/// </summary>
public bool optimizeIndices(uint cache, in Async async = null) { var async0 = async != null ? async.getSelfPtr() : IntPtr.Zero; return tsMesh_optimizeIndices_uA( self, cache, ref async0); }
[DllImport("libIxtevioC_arm64.dylib")]
private static extern bool tsMesh_optimizeAttributes(HandleRef self, ref IntPtr async);
/// <summary>
/// Same Async pointer handling as the other optional-async methods.
/// </summary>
public bool optimizeAttributes(in Async async = null) { var async0 = async != null ? async.getSelfPtr() : IntPtr.Zero; return tsMesh_optimizeAttributes( self, ref async0); }
[DllImport("libIxtevioC_arm64.dylib")]
private static extern void tsMesh_optimizeMaterials(HandleRef self);
/// <summary>
/// Returns nothing, so the caller gets no success result.
/// </summary>
public void optimizeMaterials() { tsMesh_optimizeMaterials( self); }
[DllImport("libIxtevioC_arm64.dylib")]
private static extern bool tsMesh_optimizeWinding(HandleRef self, bool clockwise);
/// <summary>
/// The default is counterclockwise (clockwise = false).
/// </summary>
public bool optimizeWinding(bool clockwise = false) { return tsMesh_optimizeWinding( self, clockwise); }
[DllImport("libIxtevioC_arm64.dylib")]
private static extern void tsMesh_optimizeGeometries(HandleRef self, float threshold, uint depth);
/// <summary>
/// The defaults 0.001 and 16 are sent to the native side unchanged. Nothing is checked on the
/// managed side.
/// </summary>
public void optimizeGeometries(float threshold = 0.001f, uint depth = 16) { tsMesh_optimizeGeometries( self, threshold, depth); }
[DllImport("libIxtevioC_arm64.dylib")]
private static extern void tsMesh_optimizeAnimations(HandleRef self, float threshold);
/// <summary>
/// The default threshold is 0.000001, sent as is.
/// </summary>
public void optimizeAnimations(float threshold = 0.000001f) { tsMesh_optimizeAnimations( self, threshold); }
[DllImport("libIxtevioC_arm64.dylib")]
private static extern bool tsMesh_optimizeOrder(HandleRef self);
/// <summary>
/// Returns the native bool unchanged.
/// </summary>
public bool optimizeOrder() { return tsMesh_optimizeOrder( self); }
[DllImport("libIxtevioC_arm64.dylib")]
private static extern void tsMesh_mergeGeometries(HandleRef self);
/// <summary>
/// Returns nothing, so callers can check the outcome only through getters such as getNumGeometries.
/// </summary>
public void mergeGeometries() { tsMesh_mergeGeometries( self); }
[DllImport("libIxtevioC_arm64.dylib")]
private static extern bool tsMesh_packAttributes(HandleRef self, bool remove);
/// <summary>
/// remove defaults to true, and unpackAttributes uses the same default.
/// </summary>
public bool packAttributes(bool remove = true) { return tsMesh_packAttributes( self, remove); }
[DllImport("libIxtevioC_arm64.dylib")]
private static extern bool tsMesh_unpackAttributes(HandleRef self, bool remove);
/// <summary>
/// Passes the remove flag through like packAttributes.
/// </summary>
public bool unpackAttributes(bool remove = true) { return tsMesh_unpackAttributes( self, remove); }
[DllImport("libIxtevioC_arm64.dylib")]
private static extern bool tsMesh_setTransform(HandleRef self, in Vector3d scale);
/// <summary>
/// The scale vector is passed by read-only reference to the native side.
/// </summary>
public bool setTransform(in Vector3d scale) { return tsMesh_setTransform( self, in scale); }
[DllImport("libIxtevioC_arm64.dylib")]
private static extern ulong tsMesh_getMemory(HandleRef self);
/// <summary>
/// Returns the native memory figure as ulong.
/// </summary>
public ulong getMemory() { return tsMesh_getMemory( self); }
/* IO */
public override string ToString() { return "Ixtevio.Mesh: Valid: " + tsMesh_isValidPtr(self).ToString() + "; Owner: " + tsMesh_isOwnerPtr(self).ToString() + "; Const: " + tsMesh_isConstPtr(self).ToString() + "; Count: " + tsMesh_getCountPtr(self).ToString() + "; Internal: 0x" + tsMesh_getInternalPtr(self).ToString("x8") + "; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner.ToString(); }
/* Operators */
public static implicit operator bool(Mesh ptr) { return ptr != null && tsMesh_isValidPtr(ptr.getSelf()); }
}
}
