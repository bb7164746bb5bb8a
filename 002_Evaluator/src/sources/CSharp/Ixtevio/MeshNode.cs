/*
 * Wraps a native mesh node in a managed class: most public methods pass the held handle to a
 * matching native entry point and return its result unchanged. Strings that come back are decoded
 * through Base.getString, and native pointers that come back are wrapped in new Mesh, MeshNode,
 * MeshGeometry or MeshAttachment objects. The handle lives in self, and the owner flag beside it
 * decides whether the finalizer deletes the native object. Constructors that create or copy a node
 * always claim ownership, while wrapping a raw pointer asks the native side whether that pointer
 * owns its object. Each node holds a parent, children, geometries, attachments and several
 * transforms, all stored on the native side.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixtevio {
	public sealed class MeshNode {
		/// <summary>
		/// HandleRef pairs the native pointer with this wrapper, so the wrapper stays reachable for
		/// the whole of each native call and the finalizer cannot delete the object while a call is
		/// still using it.
		/// </summary>
		private HandleRef self;
		/// <summary>
		/// Decides whether the finalizer calls tsMeshNode_delete. It is set once in each
		/// constructor, and no shown method changes it afterwards.
		/// </summary>
		bool owner;
		/// <summary>
		/// Managed strings passed to these entry points are marshalled by the default P/Invoke
		/// rules. Strings returned by the native side come back as IntPtr and are decoded by
		/// Base.getString rather than marshalled directly.
		/// </summary>
		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static IntPtr tsMeshNode_new_s(String name);
		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static IntPtr tsMeshNode_new_Ms(HandleRef mesh, String name);
		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static IntPtr tsMeshNode_new_MNs(ref IntPtr parent, String name);
		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static IntPtr tsMeshNode_new_MMNs(HandleRef mesh, ref IntPtr parent, String name);
		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static void tsMeshNode_delete(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static bool tsMeshNode_equalPtr(HandleRef self, HandleRef ptr);
		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static IntPtr tsMeshNode_copyPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static IntPtr tsMeshNode_clonePtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static void tsMeshNode_clearPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static void tsMeshNode_destroyPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static void tsMeshNode_acquirePtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static void tsMeshNode_unacquirePtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static bool tsMeshNode_isValidPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static bool tsMeshNode_isOwnerPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static bool tsMeshNode_isConstPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static uint tsMeshNode_getCountPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static IntPtr tsMeshNode_getInternalPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static void tsMeshNode_clear(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static IntPtr tsMeshNode_clone(HandleRef self, HandleRef mesh);
		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static void tsMeshNode_setName(HandleRef self, String name);
		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static IntPtr tsMeshNode_getName(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static uint tsMeshNode_getIndex(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static void tsMeshNode_setMesh(HandleRef self, HandleRef mesh, bool check);
		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static IntPtr tsMeshNode_getMesh_c(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static uint tsMeshNode_setParent(HandleRef self, HandleRef parent, bool check);
		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static IntPtr tsMeshNode_getParent_c(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static bool tsMeshNode_isRoot(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static void tsMeshNode_reserveChildren(HandleRef self, uint num_children);
		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static uint tsMeshNode_addChild(HandleRef self, HandleRef child, bool check);
		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static bool tsMeshNode_removeChild(HandleRef self, HandleRef child);
		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static void tsMeshNode_releaseChildren(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static uint tsMeshNode_findChild(HandleRef self, HandleRef child);
		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static uint tsMeshNode_getNumChildren(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static IntPtr tsMeshNode_getChild_cu(HandleRef self, uint index);
		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static void tsMeshNode_clearGeometries(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static void tsMeshNode_reserveGeometries(HandleRef self, uint num_geometries);
		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static uint tsMeshNode_addGeometry(HandleRef self, HandleRef geometry, bool check);
		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static bool tsMeshNode_removeGeometry(HandleRef self, HandleRef geometry);
		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static bool tsMeshNode_replaceGeometry(HandleRef self, HandleRef old_geometry, HandleRef geometry);
		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static uint tsMeshNode_findGeometry(HandleRef self, HandleRef geometry);
		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static uint tsMeshNode_getNumGeometries(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static IntPtr tsMeshNode_getGeometry_cu(HandleRef self, uint index);
		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static void tsMeshNode_clearAttachments(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static void tsMeshNode_reserveAttachments(HandleRef self, uint num_attachments);
		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static uint tsMeshNode_addAttachment(HandleRef self, HandleRef attachment, bool check);
		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static bool tsMeshNode_removeAttachment(HandleRef self, HandleRef attachment);
		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static bool tsMeshNode_replaceAttachment(HandleRef self, HandleRef old_attachment, HandleRef attachment);
		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static uint tsMeshNode_findAttachment_ccMA(HandleRef self, HandleRef attachment);
		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static uint tsMeshNode_findAttachment_cs(HandleRef self, String name);
		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static uint tsMeshNode_getNumAttachments(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static IntPtr tsMeshNode_getAttachment_cu(HandleRef self, uint index);
		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static void tsMeshNode_setLocalTransform(HandleRef self, in Matrix4x3d transform);
		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static Matrix4x3d tsMeshNode_getLocalTransform(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static void tsMeshNode_setGlobalTransform(HandleRef self, in Matrix4x3d transform);
		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static Matrix4x3d tsMeshNode_getGlobalTransform(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static void tsMeshNode_setPivotTransform(HandleRef self, in Matrix4x3d transform);
		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static Matrix4x3d tsMeshNode_getPivotTransform(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static void tsMeshNode_setMorphTransform(HandleRef self, in Vector4f transform);
		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static Vector4f tsMeshNode_getMorphTransform(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static void tsMeshNode_createLocalTransforms(HandleRef self, in Matrix4x3d itransform);
		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static void tsMeshNode_createGlobalTransforms(HandleRef self, in Matrix4x3d transform);
		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static void tsMeshNode_setTransform(HandleRef self, in Vector3d scale);
		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static ulong tsMeshNode_getMemory(HandleRef self);
		/// <summary>
		/// Creates a fresh native node with the given name, which defaults to an empty string, and
		/// takes ownership of it.
		/// </summary>
		public MeshNode(String name = "") {
			self = new HandleRef(this, tsMeshNode_new_s(name));
			owner = true;
		}
		/// <summary>
		/// mesh must not be null, because mesh.getSelf() is dereferenced before the native call.
		/// </summary>
		public MeshNode(Mesh mesh, String name = "") {
			self = new HandleRef(this, tsMeshNode_new_Ms(mesh.getSelf(), name));
			owner = true;
		}
		/// <summary>
		/// A null parent becomes IntPtr.Zero. The handle is copied into a local first, so the
		/// native call can write through the ref without changing the handle stored in parent.
		/// </summary>
		public MeshNode(in MeshNode parent, String name = "") {
			IntPtr _parent_ = parent != null ? parent.getSelfPtr() : IntPtr.Zero;
			self = new HandleRef(this, tsMeshNode_new_MNs(ref _parent_, name));
			owner = true;
		}
		/// <summary>
		/// Combines the two constructors above: mesh must be non-null, while parent may be null and
		/// is then sent as IntPtr.Zero.
		/// </summary>
		public MeshNode(Mesh mesh, in MeshNode parent, String name = "") {
			IntPtr _parent_ = parent != null ? parent.getSelfPtr() : IntPtr.Zero;
			self = new HandleRef(this, tsMeshNode_new_MMNs(mesh.getSelf(), ref _parent_, name));
			owner = true;
		}
		/// <summary>
		/// Obtains a new native pointer from tsMeshNode_copyPtr and always owns it, whatever the
		/// source wrapper's ownership is. A null ptr throws before any native call.
		/// </summary>
		public MeshNode(MeshNode ptr) {
			self = new HandleRef(this, tsMeshNode_copyPtr(ptr.getSelf()));
			owner = true;
		}
		/// <summary>
		/// Used by every method that returns a MeshNode. Ownership is read from the native object,
		/// so a wrapper around a borrowed pointer such as a parent or child does not delete it when
		/// finalized.
		/// </summary>
		public MeshNode(IntPtr ptr) {
			self = new HandleRef(this, ptr);
			owner = tsMeshNode_isOwnerPtr(self);
		}
		/// <summary>
		/// Runs on the finalizer thread at a time the GC chooses. Non-owning wrappers leave the
		/// native object alone.
		/// </summary>
		~MeshNode() {
			if(owner) tsMeshNode_delete(self);
		}
		/// <summary>
		/// Compares the native objects behind the two handles, not the managed references. ptr must
		/// be non-null.
		/// </summary>
		public bool equalPtr(MeshNode ptr) {
			return tsMeshNode_equalPtr(self, ptr.getSelf());
		}
		/// <summary>
		/// The result's owner flag comes from the native side through the IntPtr constructor, not
		/// from this wrapper.
		/// </summary>
		public MeshNode clonePtr() {
			return new MeshNode(tsMeshNode_clonePtr(self));
		}
		public void clearPtr() {
			tsMeshNode_clearPtr(self);
		}
		public void destroyPtr() {
			tsMeshNode_destroyPtr(self);
		}
		public void acquirePtr() {
			tsMeshNode_acquirePtr(self);
		}
		public void unacquirePtr() {
			tsMeshNode_unacquirePtr(self);
		}
		public bool isValidPtr() {
			return tsMeshNode_isValidPtr(self);
		}
		public bool isOwnerPtr() {
			return tsMeshNode_isOwnerPtr(self);
		}
		public bool isConstPtr() {
			return tsMeshNode_isConstPtr(self);
		}
		public uint getCountPtr() {
			return tsMeshNode_getCountPtr(self);
		}
		public IntPtr getInternalPtr() {
			return tsMeshNode_getInternalPtr(self);
		}
		/// <summary>
		/// Returns the HandleRef itself, so other wrappers' native calls also keep this object
		/// alive while they run.
		/// </summary>
		public HandleRef getSelf() {
			return self;
		}
		/// <summary>
		/// Returns the bare pointer without the keep-alive pairing. The parent constructors use it
		/// to fill their ref slot.
		/// </summary>
		public IntPtr getSelfPtr() {
			return self.Handle;
		}
		public void clear() {
			tsMeshNode_clear(self);
		}
		public MeshNode clone(Mesh mesh) {
			return new MeshNode(tsMeshNode_clone(self, mesh.getSelf()));
		}
		public void setName(String name) {
			tsMeshNode_setName(self, name);
		}
		/// <summary>
		/// The native call returns a pointer to character data, which Base.getString turns into a
		/// managed string on every call.
		/// </summary>
		public String getName() {
			return Base.getString(tsMeshNode_getName(self));
		}
		public uint getIndex() {
			return tsMeshNode_getIndex(self);
		}
		public void setMesh(Mesh mesh, bool check = true) {
			tsMeshNode_setMesh(self, mesh.getSelf(), check);
		}
		/// <summary>
		/// Wraps whatever pointer the native side returns, so a node without a mesh still yields a
		/// Mesh object rather than null.
		/// </summary>
		public Mesh getMesh() {
			return new Mesh(tsMeshNode_getMesh_c(self));
		}
		/// <summary>
		/// Passes check through unchanged and returns the native uint result. parent must be
		/// non-null because its handle is read first.
		/// </summary>
		public uint setParent(MeshNode parent, bool check = true) {
			return tsMeshNode_setParent(self, parent.getSelf(), check);
		}
		/// <summary>
		/// Always returns a MeshNode, even for a root. Test it with the implicit bool conversion,
		/// which asks the native side whether the pointer is valid.
		/// </summary>
		public MeshNode getParent() {
			return new MeshNode(tsMeshNode_getParent_c(self));
		}
		public bool isRoot() {
			return tsMeshNode_isRoot(self);
		}
		/// <summary>
		/// Only forwards the requested capacity. The child count reported by getNumChildren is
		/// whatever the native side tracks.
		/// </summary>
		public void reserveChildren(uint num_children) {
			tsMeshNode_reserveChildren(self, num_children);
		}
		/// <summary>
		/// Returns the native uint result. check defaults to true, as it does in setMesh,
		/// setParent, addGeometry and addAttachment.
		/// </summary>
		public uint addChild(MeshNode child, bool check = true) {
			return tsMeshNode_addChild(self, child.getSelf(), check);
		}
		public bool removeChild(MeshNode child) {
			return tsMeshNode_removeChild(self, child.getSelf());
		}
		public void releaseChildren() {
			tsMeshNode_releaseChildren(self);
		}
		public uint findChild(MeshNode child) {
			return tsMeshNode_findChild(self, child.getSelf());
		}
		public uint getNumChildren() {
			return tsMeshNode_getNumChildren(self);
		}
		/// <summary>
		/// The index is not range-checked here; the native call receives it as given. Iterate from
		/// 0 to getNumChildren() - 1.
		/// </summary>
		public MeshNode getChild(uint index) {
			return new MeshNode(tsMeshNode_getChild_cu(self, index));
		}
		public void clearGeometries() {
			tsMeshNode_clearGeometries(self);
		}
		public void reserveGeometries(uint num_geometries) {
			tsMeshNode_reserveGeometries(self, num_geometries);
		}
		/// <summary>
		/// The geometry must be non-null because its handle is read before the native call.
		/// </summary>
		public uint addGeometry(MeshGeometry geometry, bool check = true) {
			return tsMeshNode_addGeometry(self, geometry.getSelf(), check);
		}
		public bool removeGeometry(MeshGeometry geometry) {
			return tsMeshNode_removeGeometry(self, geometry.getSelf());
		}
		/// <summary>
		/// Both geometries must be non-null, and the native call decides the bool result.
		/// </summary>
		public bool replaceGeometry(MeshGeometry old_geometry, MeshGeometry geometry) {
			return tsMeshNode_replaceGeometry(self, old_geometry.getSelf(), geometry.getSelf());
		}
		public uint findGeometry(MeshGeometry geometry) {
			return tsMeshNode_findGeometry(self, geometry.getSelf());
		}
		public uint getNumGeometries() {
			return tsMeshNode_getNumGeometries(self);
		}
		/// <summary>
		/// Like getChild, this wraps the returned pointer without checking the index against
		/// getNumGeometries.
		/// </summary>
		public MeshGeometry getGeometry(uint index) {
			return new MeshGeometry(tsMeshNode_getGeometry_cu(self, index));
		}
		public void clearAttachments() {
			tsMeshNode_clearAttachments(self);
		}
		public void reserveAttachments(uint num_attachments) {
			tsMeshNode_reserveAttachments(self, num_attachments);
		}
		public uint addAttachment(MeshAttachment attachment, bool check = true) {
			return tsMeshNode_addAttachment(self, attachment.getSelf(), check);
		}
		public bool removeAttachment(MeshAttachment attachment) {
			return tsMeshNode_removeAttachment(self, attachment.getSelf());
		}
		public bool replaceAttachment(MeshAttachment old_attachment, MeshAttachment attachment) {
			return tsMeshNode_replaceAttachment(self, old_attachment.getSelf(), attachment.getSelf());
		}
		/// <summary>
		/// Two overloads search the same attachment list, one by object handle and one by name,
		/// through separate native entry points.
		/// </summary>
		public uint findAttachment(MeshAttachment attachment) {
			return tsMeshNode_findAttachment_ccMA(self, attachment.getSelf());
		}
		public uint findAttachment(String name) {
			return tsMeshNode_findAttachment_cs(self, name);
		}
		public uint getNumAttachments() {
			return tsMeshNode_getNumAttachments(self);
		}
		/// <summary>
		/// The index is passed unchecked; stay below getNumAttachments().
		/// </summary>
		public MeshAttachment getAttachment(uint index) {
			return new MeshAttachment(tsMeshNode_getAttachment_cu(self, index));
		}
		/// <summary>
		/// Each transform setter and getter pair reads and writes native state directly, and
		/// nothing is cached on the managed side.
		/// </summary>
		public void setLocalTransform(in Matrix4x3d transform) {
			tsMeshNode_setLocalTransform(self, transform);
		}
		public Matrix4x3d getLocalTransform() {
			return tsMeshNode_getLocalTransform(self);
		}
		public void setGlobalTransform(in Matrix4x3d transform) {
			tsMeshNode_setGlobalTransform(self, transform);
		}
		public Matrix4x3d getGlobalTransform() {
			return tsMeshNode_getGlobalTransform(self);
		}
		public void setPivotTransform(in Matrix4x3d transform) {
			tsMeshNode_setPivotTransform(self, transform);
		}
		public Matrix4x3d getPivotTransform() {
			return tsMeshNode_getPivotTransform(self);
		}
		public void setMorphTransform(in Vector4f transform) {
			tsMeshNode_setMorphTransform(self, transform);
		}
		public Vector4f getMorphTransform() {
			return tsMeshNode_getMorphTransform(self);
		}
		/// <summary>
		/// The matrix goes to the native side by reference through in, so no managed copy of it is
		/// made.
		/// </summary>
		public void createLocalTransforms(in Matrix4x3d itransform) {
			tsMeshNode_createLocalTransforms(self, itransform);
		}
		public void createGlobalTransforms(in Matrix4x3d transform) {
			tsMeshNode_createGlobalTransforms(self, transform);
		}
		/// <summary>
		/// Takes a Vector3d named scale and passes it by reference to the native setTransform entry
		/// point.
		/// </summary>
		public void setTransform(in Vector3d scale) {
			tsMeshNode_setTransform(self, in scale);
		}
		/// <summary>
		/// Returns the native ulong figure directly.
		/// </summary>
		public ulong getMemory() {
			return tsMeshNode_getMemory(self);
		}
		/// <summary>
		/// Reports native validity, ownership, constness and count, then the internal and handle
		/// pointers in hex, then the managed owner flag. The format x8 pads to at least eight hex
		/// digits, so a handle 0x1A2B prints as 0x00001a2b and wider pointers print in full.
		/// </summary>
		public override String ToString() {
			String str = "Ixtevio.MeshNode:";
			str += " Valid: " + tsMeshNode_isValidPtr(self);
			str += "; Owner: " + tsMeshNode_isOwnerPtr(self);
			str += "; Const: " + tsMeshNode_isConstPtr(self);
			str += "; Count: " + tsMeshNode_getCountPtr(self);
			str += "; Internal: 0x" + tsMeshNode_getInternalPtr(self).ToString("x8");
			str += "; Self: 0x" + self.Handle.ToString("x8");
			str += "; Owner: " + owner;
			return str;
		}
		/// <summary>
		/// Lets callers write if (node). A null reference gives false without a native call;
		/// otherwise the result is the native validity check.
		/// </summary>
		public static implicit operator bool(MeshNode ptr) {
			return ptr != null && tsMeshNode_isValidPtr(ptr.getSelf());
		}
	};
}
