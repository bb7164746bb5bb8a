/*
 * Wraps a native mesh geometry object, reached through exported C functions in one native library,
 * in a managed class. Each public method passes the stored handle and its arguments to a matching
 * extern entry point and returns the native result unchanged. Raw pointers that come back are
 * wrapped in new managed objects, and native strings are converted through Base.getString. The
 * only managed state is the handle and an owner flag fixed at construction, and the finalizer
 * reads that flag to decide whether to delete the native object. Methods take and return a Mesh,
 * other geometries as parents and children, indices, attributes, joints and materials, all held on
 * the native side.
 */
namespace Ixtevio {
	/// <summary>
	/// Sealed, so no subclass can add state or override the finalizer. Each instance is a thin view
	/// over one native pointer. Several managed wrappers can refer to the same native object,
	/// because every getter that returns an object here builds a fresh wrapper around the pointer
	/// it receives.
	/// </summary>
	public sealed class MeshGeometry {
		// constructor
		public MeshGeometry(string name = "") {
			// HandleRef pairs the new native pointer with this wrapper, so the wrapper stays
			// reachable for the whole of every extern call that receives self. The default name is
			// the empty string, which is marshalled like any other.
			self = new System.Runtime.InteropServices.HandleRef(this, tsMeshGeometry_new_s(name));
			// Set without asking the native side: a wrapper that created its native object is
			// responsible for deleting it when finalized. Compare the IntPtr constructor, which
			// queries ownership instead.
			owner = true;
		}
		
		/// <summary>
		/// Creates the geometry against an existing Mesh. mesh.getSelf() is called before the
		/// native constructor, so a null mesh throws NullReferenceException and no native object is
		/// created.
		/// </summary>
		public MeshGeometry(Mesh mesh, string name = "") {
			self = new System.Runtime.InteropServices.HandleRef(this, tsMeshGeometry_new_Ms(mesh.getSelf(), name));
			owner = true;
		}
		
		/// <summary>
		/// Builds a wrapper from the pointer that the native copyPtr returns for ptr's handle. The
		/// new wrapper is marked as owner whatever ptr's own owner flag is, so each of the two
		/// wrappers may call delete on its own pointer when finalized. A null ptr throws
		/// NullReferenceException before any native call.
		/// </summary>
		public MeshGeometry(MeshGeometry ptr) {
			self = new System.Runtime.InteropServices.HandleRef(this, tsMeshGeometry_copyPtr(ptr.getSelf()));
			owner = true;
		}
		
		/// <summary>
		/// Adopts a raw pointer, such as the ones returned by clonePtr, getParent0, getParent1 and
		/// getChild. Ownership is not assumed here but decided on the next line.
		/// </summary>
		public MeshGeometry(System.IntPtr ptr) {
			self = new System.Runtime.InteropServices.HandleRef(this, ptr);
			// Queried only after self is assigned, because the native check needs the handle. A
			// false result means this wrapper's finalizer never deletes the object, and the result
			// is not re-read later even if native ownership changes.
			owner = tsMeshGeometry_isOwnerPtr(self);
		}
		
		// destructor
		~MeshGeometry() { if(owner) tsMeshGeometry_delete(self); }
		
		// pointer methods
		public bool equalPtr(MeshGeometry ptr) { return tsMeshGeometry_equalPtr(self, ptr.getSelf()); }
		
		/// <summary>
		/// Goes through the IntPtr constructor. Whether the clone is deleted on finalization
		/// therefore depends on what the native isOwnerPtr reports for it at that moment.
		/// </summary>
		public MeshGeometry clonePtr() { return new MeshGeometry(tsMeshGeometry_clonePtr(self)); }
		
		/// <summary>
		/// Only native state is touched. The managed owner field keeps its constructor value, so
		/// the finalizer's decision is unaffected by this call.
		/// </summary>
		public void clearPtr() { tsMeshGeometry_clearPtr(self); }
		
		/// <summary>
		/// As with the other pointer methods, the owner field is not changed. The finalizer still
		/// calls the native delete if owner was true at construction.
		/// </summary>
		public void destroyPtr() { tsMeshGeometry_destroyPtr(self); }
		
		/// <summary>
		/// Forwards to the native side only. Later isOwnerPtr calls reflect the native state, while
		/// the owner field still holds the value captured when this wrapper was built.
		/// </summary>
		public void acquirePtr() { tsMeshGeometry_acquirePtr(self); }
		
		/// <summary>
		/// Mirrors acquirePtr and likewise leaves the managed owner field as it was.
		/// </summary>
		public void unacquirePtr() { tsMeshGeometry_unacquirePtr(self); }
		
		/// <summary>
		/// Makes the same native check as the implicit bool conversion, but without that
		/// conversion's null test, so calling it on a null reference throws.
		/// </summary>
		public bool isValidPtr() { return tsMeshGeometry_isValidPtr(self); }
		
		/// <summary>
		/// Asks the native side on every call. The owner field, by contrast, holds true for the
		/// name, mesh and copy constructors and the one-time native answer for the IntPtr
		/// constructor.
		/// </summary>
		public bool isOwnerPtr() { return tsMeshGeometry_isOwnerPtr(self); }
		
		public bool isConstPtr() { return tsMeshGeometry_isConstPtr(self); }
		
		/// <summary>
		/// The native count is returned as a uint without change. ToString prints it under Count.
		/// </summary>
		public uint getCountPtr() { return tsMeshGeometry_getCountPtr(self); }
		
		/// <summary>
		/// A native query, separate from getSelfPtr, which reads the stored handle without any
		/// native call. ToString prints both values.
		/// </summary>
		public System.IntPtr getInternalPtr() { return tsMeshGeometry_getInternalPtr(self); }
		
		// handle methods
		public System.Runtime.InteropServices.HandleRef getSelf() { return self; }
		
		/// <summary>
		/// Returns only the raw pointer. Unlike the HandleRef from getSelf, the IntPtr alone does
		/// not keep this wrapper reachable, so a caller that uses the value must keep the wrapper
		/// alive, for example with GC.KeepAlive, or the finalizer may delete the object first.
		/// </summary>
		public System.IntPtr getSelfPtr() { return self.Handle; }
		
		// object methods
		public void clear() { tsMeshGeometry_clear(self); }
		
		/// <summary>
		/// The marshalled copy of the string exists only for the duration of the call.
		/// </summary>
		public void setName(string name) { tsMeshGeometry_setName(self, name); }
		
		/// <summary>
		/// The native function returns a raw character pointer rather than a marshalled string.
		/// Base.getString turns it into a managed string.
		/// </summary>
		public string getName() { return Base.getString(tsMeshGeometry_getName(self)); }
		
		public uint getIndex() { return tsMeshGeometry_getIndex(self); }
		
		/// <summary>
		/// check defaults to true and is forwarded as given. A null mesh throws in getSelf before
		/// the native call.
		/// </summary>
		public void setMesh(Mesh mesh, bool check = true) { tsMeshGeometry_setMesh(self, mesh.getSelf(), check); }
		
		/// <summary>
		/// Each call builds a new Mesh wrapper around the returned pointer. Two calls therefore
		/// never yield reference-equal objects, even when they wrap the same native mesh.
		/// </summary>
		public Mesh getMesh() { return new Mesh(tsMeshGeometry_getMesh_c(self)); }
		
		/// <summary>
		/// setParent0 and setParent1 call separate native entry points with identical arguments.
		/// The uint result is returned unchanged and a null parent throws before the native call.
		/// </summary>
		public uint setParent0(MeshGeometry parent, bool check = true) { return tsMeshGeometry_setParent0(self, parent.getSelf(), check); }
		
		public uint setParent1(MeshGeometry parent, bool check = true) { return tsMeshGeometry_setParent1(self, parent.getSelf(), check); }
		
		/// <summary>
		/// The result is always a non-null wrapper. A missing parent can only be detected through
		/// native queries such as isValidPtr or the implicit bool conversion, never by comparing
		/// with null.
		/// </summary>
		public MeshGeometry getParent0() { return new MeshGeometry(tsMeshGeometry_getParent0_c(self)); }
		
		/// <summary>
		/// Same wrapping rule as getParent0: always non-null, with ownership decided by the native
		/// isOwnerPtr.
		/// </summary>
		public MeshGeometry getParent1() { return new MeshGeometry(tsMeshGeometry_getParent1_c(self)); }
		
		public bool isRoot() { return tsMeshGeometry_isRoot(self); }
		
		public void reserveChildren(uint num_children) { tsMeshGeometry_reserveChildren(self, num_children); }
		
		/// <summary>
		/// addChild0 and addChild1 differ only in the entry point they call. Each dereferences
		/// child first, so a null child throws NullReferenceException.
		/// </summary>
		public uint addChild0(MeshGeometry child, bool check = true) { return tsMeshGeometry_addChild0(self, child.getSelf(), check); }
		
		public uint addChild1(MeshGeometry child, bool check = true) { return tsMeshGeometry_addChild1(self, child.getSelf(), check); }
		
		/// <summary>
		/// The native bool result is returned directly. No managed wrapper of the child is changed
		/// or released.
		/// </summary>
		public bool removeChild(MeshGeometry child) { return tsMeshGeometry_removeChild(self, child.getSelf()); }
		
		public void releaseChildren() { tsMeshGeometry_releaseChildren(self); }
		
		/// <summary>
		/// Returns the native uint result unchanged, with no managed interpretation of a missing
		/// child.
		/// </summary>
		public uint findChild(MeshGeometry child) { return tsMeshGeometry_findChild(self, child.getSelf()); }
		
		public uint getNumChildren() { return tsMeshGeometry_getNumChildren(self); }
		
		/// <summary>
		/// index goes to the native side unchecked. When looping up to getNumChildren(), use i &lt;
		/// count rather than i &lt;= count - 1, because with zero children count - 1 wraps to
		/// 4294967295 in uint arithmetic.
		/// </summary>
		public MeshGeometry getChild(uint index) { return new MeshGeometry(tsMeshGeometry_getChild_cu(self, index)); }
		
		public void clearIndices() { tsMeshGeometry_clearIndices(self); }
		
		public void reserveIndices(uint num_indices) { tsMeshGeometry_reserveIndices(self, num_indices); }
		
		/// <summary>
		/// check defaults to true. The uint from the native add is returned as is, and a null
		/// indices argument throws in getSelf.
		/// </summary>
		public uint addIndices(MeshIndices indices, bool check = true) { return tsMeshGeometry_addIndices(self, indices.getSelf(), check); }
		
		public bool removeIndices(MeshIndices indices) { return tsMeshGeometry_removeIndices(self, indices.getSelf()); }
		
		/// <summary>
		/// Both arguments are dereferenced before the call, so either one being null throws before
		/// any native state changes.
		/// </summary>
		public bool replaceIndices(MeshIndices old_indices, MeshIndices indices) { return tsMeshGeometry_replaceIndices(self, old_indices.getSelf(), indices.getSelf()); }
		
		/// <summary>
		/// This overload and the MeshIndices.Type overload map to separately named exports, because
		/// C entry points cannot be overloaded. C# picks between them by argument type.
		/// </summary>
		public uint findIndices(MeshIndices indices) { return tsMeshGeometry_findIndices_ccMI(self, indices.getSelf()); }
		
		/// <summary>
		/// The enum is passed by value as its underlying integer.
		/// </summary>
		public uint findIndices(MeshIndices.Type type) { return tsMeshGeometry_findIndices_cMIT(self, type); }
		
		public bool hasIndices(MeshIndices.Type type) { return tsMeshGeometry_hasIndices(self, type); }
		
		public bool hasSolidIndices() { return tsMeshGeometry_hasSolidIndices(self); }
		
		/// <summary>
		/// A separate native query from the parameterless getNumIndices. Nothing in this class
		/// relates the two counts.
		/// </summary>
		public uint getNumIndices(MeshIndices.Type type) { return tsMeshGeometry_getNumIndices_cMIT(self, type); }
		
		/// <summary>
		/// Always returns a new non-null MeshIndices wrapper, whatever pointer the native side
		/// gives back for the type.
		/// </summary>
		public MeshIndices getIndices(MeshIndices.Type type) { return new MeshIndices(tsMeshGeometry_getIndices_cMIT(self, type)); }
		
		public uint getNumIndices() { return tsMeshGeometry_getNumIndices_c(self); }
		
		/// <summary>
		/// The index is forwarded unchecked. Bound a loop by getNumIndices() with i &lt; count so
		/// that an empty geometry does not wrap the limit to uint.MaxValue.
		/// </summary>
		public MeshIndices getIndices(uint index) { return new MeshIndices(tsMeshGeometry_getIndices_cu(self, index)); }
		
		public void clearAttributes() { tsMeshGeometry_clearAttributes(self); }
		
		public void reserveAttributes(uint num_attributes) { tsMeshGeometry_reserveAttributes(self, num_attributes); }
		
		/// <summary>
		/// This overload forwards only the attribute and check, while the next also links a
		/// MeshIndices. Each one calls its own export.
		/// </summary>
		public uint addAttribute(MeshAttribute attribute, bool check = true) { return tsMeshGeometry_addAttribute_MAb(self, attribute.getSelf(), check); }
		
		/// <summary>
		/// All three wrapper arguments are dereferenced through getSelf, so a null attribute or
		/// indices throws before the native call.
		/// </summary>
		public uint addAttribute(MeshAttribute attribute, MeshIndices indices, bool check = true) { return tsMeshGeometry_addAttribute_MAMIb(self, attribute.getSelf(), indices.getSelf(), check); }
		
		public bool removeAttribute(MeshAttribute attribute) { return tsMeshGeometry_removeAttribute(self, attribute.getSelf()); }
		
		/// <summary>
		/// The old and new attributes are passed as handles in that order. The native bool result
		/// is returned unchanged.
		/// </summary>
		public bool replaceAttribute(MeshAttribute old_attribute, MeshAttribute attribute) { return tsMeshGeometry_replaceAttribute(self, old_attribute.getSelf(), attribute.getSelf()); }
		
		/// <summary>
		/// Acts on indices objects rather than attributes, and goes to its own export.
		/// </summary>
		public bool replaceAttributeIndices(MeshIndices old_indices, MeshIndices indices) { return tsMeshGeometry_replaceAttributeIndices(self, old_indices.getSelf(), indices.getSelf()); }
		
		/// <summary>
		/// The call findAttribute(t) selects the (type, index) overload with index 0, because this
		/// overload's format parameter has no default. Only findAttribute(t, f) or findAttribute(t,
		/// f, i) reach this one.
		/// </summary>
		public uint findAttribute(MeshAttribute.Type type, Format format, uint index = 0) { return tsMeshGeometry_findAttribute_cMATFu(self, type, format, index); }
		
		public uint findAttribute(MeshAttribute.Type type, uint index = 0) { return tsMeshGeometry_findAttribute_cMATu(self, type, index); }
		
		/// <summary>
		/// The name is marshalled for the call only. The index argument defaults to 0 as in the
		/// type-based overloads.
		/// </summary>
		public uint findAttribute(string name, uint index = 0) { return tsMeshGeometry_findAttribute_csu(self, name, index); }
		
		/// <summary>
		/// Looks up by object handle instead of by type or name, through its own export.
		/// </summary>
		public uint findAttribute(MeshAttribute attribute) { return tsMeshGeometry_findAttribute_ccMA(self, attribute.getSelf()); }
		
		/// <summary>
		/// The hasAttribute overloads parallel the findAttribute ones one to one, and overload
		/// resolution between them follows the same rules.
		/// </summary>
		public bool hasAttribute(MeshAttribute.Type type, Format format, uint index = 0) { return tsMeshGeometry_hasAttribute_cMATFu(self, type, format, index); }
		
		public bool hasAttribute(MeshAttribute.Type type, uint index = 0) { return tsMeshGeometry_hasAttribute_cMATu(self, type, index); }
		
		public bool hasAttribute(string name, uint index = 0) { return tsMeshGeometry_hasAttribute_csu(self, name, index); }
		
		public bool hasAttribute(MeshAttribute attribute) { return tsMeshGeometry_hasAttribute_ccMA(self, attribute.getSelf()); }
		
		/// <summary>
		/// The getNumAttributes overloads count by type, by indices object, or with no argument.
		/// Each calls its own native query.
		/// </summary>
		public uint getNumAttributes(MeshAttribute.Type type) { return tsMeshGeometry_getNumAttributes_cMAT(self, type); }
		
		public uint getNumAttributes(MeshIndices indices) { return tsMeshGeometry_getNumAttributes_ccMI(self, indices.getSelf()); }
		
		/// <summary>
		/// index defaults to 0, so getAttribute(t) asks for the first attribute of that type. The
		/// result is always a new non-null wrapper.
		/// </summary>
		public MeshAttribute getAttribute(MeshAttribute.Type type, uint index = 0) { return new MeshAttribute(tsMeshGeometry_getAttribute_cMATu(self, type, index)); }
		
		public uint getNumAttributes() { return tsMeshGeometry_getNumAttributes_c(self); }
		
		/// <summary>
		/// The argument type decides between this overload and getAttribute(type, index): a uint
		/// goes here, a MeshAttribute.Type goes there.
		/// </summary>
		public MeshAttribute getAttribute(uint index) { return new MeshAttribute(tsMeshGeometry_getAttribute_cu(self, index)); }
		
		public void clearJoints() { tsMeshGeometry_clearJoints(self); }
		
		public void reserveJoints(uint num_joints) { tsMeshGeometry_reserveJoints(self, num_joints); }
		
		/// <summary>
		/// This overload forwards only the joint, while the next also passes a MeshNode. A null
		/// joint throws in getSelf.
		/// </summary>
		public uint addJoint(MeshJoint joint, bool check = true) { return tsMeshGeometry_addJoint_MJb(self, joint.getSelf(), check); }
		
		/// <summary>
		/// Both joint and node are dereferenced before the native call.
		/// </summary>
		public uint addJoint(MeshJoint joint, MeshNode node, bool check = true) { return tsMeshGeometry_addJoint_MJMNb(self, joint.getSelf(), node.getSelf(), check); }
		
		public bool removeJoint(MeshJoint joint) { return tsMeshGeometry_removeJoint(self, joint.getSelf()); }
		
		public bool replaceJoint(MeshJoint old_joint, MeshJoint joint) { return tsMeshGeometry_replaceJoint(self, old_joint.getSelf(), joint.getSelf()); }
		
		public uint findJoint(MeshJoint joint) { return tsMeshGeometry_findJoint_ccMJ(self, joint.getSelf()); }
		
		/// <summary>
		/// Looks up by MeshNode handle, through an export distinct from the MeshJoint and name
		/// lookups.
		/// </summary>
		public uint findJoint(MeshNode node) { return tsMeshGeometry_findJoint_ccMN(self, node.getSelf()); }
		
		/// <summary>
		/// The name string is marshalled for this call only.
		/// </summary>
		public uint findJoint(string name) { return tsMeshGeometry_findJoint_cs(self, name); }
		
		public uint getNumJoints() { return tsMeshGeometry_getNumJoints(self); }
		
		/// <summary>
		/// The index is unchecked and the result is always a new non-null MeshJoint wrapper.
		/// </summary>
		public MeshJoint getJoint(uint index) { return new MeshJoint(tsMeshGeometry_getJoint_cu(self, index)); }
		
		public void clearMaterials() { tsMeshGeometry_clearMaterials(self); }
		
		public void reserveMaterials(uint num_materials) { tsMeshGeometry_reserveMaterials(self, num_materials); }
		
		/// <summary>
		/// As with addAttribute, this overload omits the indices, and the next one binds the
		/// material together with a MeshIndices handle.
		/// </summary>
		public uint addMaterial(MeshMaterial material, bool check = true) { return tsMeshGeometry_addMaterial_MMb(self, material.getSelf(), check); }
		
		/// <summary>
		/// Material and indices are both dereferenced first, so a null for either throws before the
		/// native call.
		/// </summary>
		public uint addMaterial(MeshMaterial material, MeshIndices indices, bool check = true) { return tsMeshGeometry_addMaterial_MMMIb(self, material.getSelf(), indices.getSelf(), check); }
		
		public bool removeMaterial(MeshMaterial material) { return tsMeshGeometry_removeMaterial(self, material.getSelf()); }
		
		public bool replaceMaterial(MeshMaterial old_material, MeshMaterial material) { return tsMeshGeometry_replaceMaterial(self, old_material.getSelf(), material.getSelf()); }
		
		public uint findMaterial(MeshMaterial material) { return tsMeshGeometry_findMaterial_ccMM(self, material.getSelf()); }
		
		/// <summary>
		/// Looks up by name through its own export. The uint result is returned unchanged.
		/// </summary>
		public uint findMaterial(string name) { return tsMeshGeometry_findMaterial_cs(self, name); }
		
		public uint getNumMaterials() { return tsMeshGeometry_getNumMaterials(self); }
		
		/// <summary>
		/// The index is forwarded unchecked, and each call wraps the pointer in a new MeshMaterial.
		/// </summary>
		public MeshMaterial getMaterial(uint index) { return new MeshMaterial(tsMeshGeometry_getMaterial_cu(self, index)); }
		
		/// <summary>
		/// in passes the box by read-only reference rather than by value, matching the in parameter
		/// on the extern declaration.
		/// </summary>
		public void setBoundBox(in BoundBoxf box) { tsMeshGeometry_setBoundBox(self, in box); }
		
		/// <summary>
		/// Returned by value, so the caller holds a copy. Edits to it reach the geometry only
		/// through setBoundBox.
		/// </summary>
		public BoundBoxf getBoundBox() { return tsMeshGeometry_getBoundBox(self); }
		
		/// <summary>
		/// Same in-by-reference passing as setBoundBox, applied to a BoundSpheref.
		/// </summary>
		public void setBoundSphere(in BoundSpheref sphere) { tsMeshGeometry_setBoundSphere(self, in sphere); }
		
		public BoundSpheref getBoundSphere() { return tsMeshGeometry_getBoundSphere(self); }
		
		/// <summary>
		/// The argument type alone picks the overload: a Vector3f comes here, a Matrix4x3f goes to
		/// the next one. The native bool is returned as is.
		/// </summary>
		public bool setTransform(in Vector3f scale) { return tsMeshGeometry_setTransform_cV3(self, in scale); }
		
		/// <summary>
		/// apply defaults to false and is forwarded unchanged with the matrix.
		/// </summary>
		public bool setTransform(in Matrix4x3f transform, bool apply = false) { return tsMeshGeometry_setTransform_cM43b(self, in transform, apply); }
		
		/// <summary>
		/// Returns a Matrix4x3f copy. Changing it does not affect the geometry until it is passed
		/// back through setTransform.
		/// </summary>
		public Matrix4x3f getTransform() { return tsMeshGeometry_getTransform(self); }
		
		/// <summary>
		/// The matrix is passed by read-only reference. getJointITransform returns a copy of the
		/// stored value.
		/// </summary>
		public void setJointITransform(in Matrix4x3f itransform) { tsMeshGeometry_setJointITransform(self, in itransform); }
		
		public Matrix4x3f getJointITransform() { return tsMeshGeometry_getJointITransform(self); }
		
		public void setMinVisibility(float distance) { tsMeshGeometry_setMinVisibility(self, distance); }
		
		public void setMaxVisibility(float distance) { tsMeshGeometry_setMaxVisibility(self, distance); }
		
		/// <summary>
		/// Sets both ends in one native call, instead of a setMinVisibility followed by a
		/// setMaxVisibility.
		/// </summary>
		public void setVisibilityRange(float min, float max) { tsMeshGeometry_setVisibilityRange(self, min, max); }
		
		public float getMinVisibility() { return tsMeshGeometry_getMinVisibility(self); }
		
		public float getMaxVisibility() { return tsMeshGeometry_getMaxVisibility(self); }
		
		/// <summary>
		/// The answer comes from the native side. This class does not compare the min and max
		/// values itself.
		/// </summary>
		public bool hasVisibilityRange() { return tsMeshGeometry_hasVisibilityRange(self); }
		
		public void setVisibilityError(float error) { tsMeshGeometry_setVisibilityError(self, error); }
		
		public float getVisibilityError() { return tsMeshGeometry_getVisibilityError(self); }
		
		/// <summary>
		/// force defaults to false, and position defaults to uint.MaxValue, which is 4294967295.
		/// That value is forwarded unchanged, like every uint.MaxValue default in the create and
		/// optimize methods.
		/// </summary>
		public bool createBounds(bool force = false, uint position = uint.MaxValue) { return tsMeshGeometry_createBounds(self, force, position); }
		
		/// <summary>
		/// With no arguments, createBasis() binds here. An integer argument such as createBasis(45)
		/// converts implicitly to float and selects the angle overload, because int never converts
		/// to bool.
		/// </summary>
		public uint createBasis(bool force = false, uint position = uint.MaxValue, uint normal = uint.MaxValue, uint tangent = uint.MaxValue, bool append = false) { return tsMeshGeometry_createBasis_buuub(self, force, position, normal, tangent, append); }
		
		/// <summary>
		/// angle is the only required parameter. The position, normal and tangent defaults match
		/// the other overload.
		/// </summary>
		public uint createBasis(float angle, bool force = false, uint position = uint.MaxValue, uint normal = uint.MaxValue, uint tangent = uint.MaxValue, bool append = false) { return tsMeshGeometry_createBasis_fbuuub(self, angle, force, position, normal, tangent, append); }
		
		/// <summary>
		/// Overload choice works as for createBasis: createNormals(true) comes here, and
		/// createNormals(30) or createNormals(30f) goes to the angle overload.
		/// </summary>
		public uint createNormals(bool force = false, uint position = uint.MaxValue, bool append = false) { return tsMeshGeometry_createNormals_bub(self, force, position, append); }
		
		public uint createNormals(float angle, bool force = false, uint position = uint.MaxValue, bool append = false) { return tsMeshGeometry_createNormals_fbub(self, angle, force, position, append); }
		
		/// <summary>
		/// position, normal and texcoord all default to uint.MaxValue, and append defaults to
		/// false. All of them are forwarded unchanged.
		/// </summary>
		public uint createTangents(bool force = false, uint position = uint.MaxValue, uint normal = uint.MaxValue, uint texcoord = uint.MaxValue, bool append = false) { return tsMeshGeometry_createTangents(self, force, position, normal, texcoord, append); }
		
		/// <summary>
		/// max_attributes and max_primitives are required. The remaining parameters default as in
		/// the other create methods.
		/// </summary>
		public uint createIslands(uint max_attributes, uint max_primitives, bool force = false, uint index = uint.MaxValue, uint position = uint.MaxValue, bool append = false) { return tsMeshGeometry_createIslands(self, max_attributes, max_primitives, force, index, position, append); }
		
		/// <summary>
		/// cache defaults to 32 and transparent to false. index and position default to
		/// uint.MaxValue, and all four reach the native call as given.
		/// </summary>
		public bool optimizeIndices(uint cache = 32, bool transparent = false, uint index = uint.MaxValue, uint position = uint.MaxValue) { return tsMeshGeometry_optimizeIndices(self, cache, transparent, index, position); }
		
		/// <summary>
		/// material defaults to uint.MaxValue and is forwarded unchanged. The native bool is
		/// returned.
		/// </summary>
		public bool optimizeAttributes(uint material = uint.MaxValue) { return tsMeshGeometry_optimizeAttributes(self, material); }
		
		public void optimizeMaterials() { tsMeshGeometry_optimizeMaterials(self); }
		
		/// <summary>
		/// remove defaults to true for both packAttributes and unpackAttributes.
		/// </summary>
		public bool packAttributes(bool remove = true) { return tsMeshGeometry_packAttributes(self, remove); }
		
		public bool unpackAttributes(bool remove = true) { return tsMeshGeometry_unpackAttributes(self, remove); }
		
		/// <summary>
		/// transform is required and passed by read-only reference. threshold defaults to 0.000001f
		/// and spatial to true, and the native int result is returned without interpretation.
		/// </summary>
		public int compare(MeshGeometry geometry, in Matrix4x3f transform, float threshold = 0.000001f, bool spatial = true) { return tsMeshGeometry_compare(self, geometry.getSelf(), in transform, threshold, spatial); }
		
		public bool isOptimized() { return tsMeshGeometry_isOptimized(self); }
		
		public bool validate() { return tsMeshGeometry_validate(self); }
		
		/// <summary>
		/// The native ulong is returned unchanged.
		/// </summary>
		public ulong getMemory() { return tsMeshGeometry_getMemory(self); }
		
		/// <summary>
		/// Each call makes five native queries. x8 pads the pointers to at least eight hex digits,
		/// so 0x1234 prints as 0x00001234 and wider values print in full. The first Owner entry is
		/// the live native answer and the last is the managed field captured at construction.
		/// </summary>
		public override string ToString() { return "Ixtevio.MeshGeometry: Valid: " + tsMeshGeometry_isValidPtr(self) + "; Owner: " + tsMeshGeometry_isOwnerPtr(self) + "; Const: " + tsMeshGeometry_isConstPtr(self) + "; Count: " + tsMeshGeometry_getCountPtr(self) + "; Internal: 0x" + tsMeshGeometry_getInternalPtr(self).ToString("x8") + "; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner; }
		
		/// <summary>
		/// A null reference yields false without a native call; otherwise the native validity check
		/// decides. Because getters such as getParent0 never return null, this conversion rather
		/// than a null test is how their results are checked.
		/// </summary>
		public static implicit operator bool(MeshGeometry ptr) { return ptr != null ? tsMeshGeometry_isValidPtr(ptr.getSelf()) : false; }
		
		///////////////////////////////////////////////////////////////////////////////
		// internal
		///////////////////////////////////////////////////////////////////////////////
		
		// handle
		private System.Runtime.InteropServices.HandleRef self;
		/// <summary>
		/// Read only by the finalizer to decide whether the native delete runs. It is true for the
		/// name, mesh and copy constructors and holds the native isOwnerPtr answer for the IntPtr
		/// constructor. Nothing after construction changes it.
		/// </summary>
		private bool owner;
		
		// create
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsMeshGeometry_new_s")]
		extern static System.IntPtr tsMeshGeometry_new_s(string name);
		/// <summary>
		/// Every import names the same native library file. The runtime loads it at the first call,
		/// so a missing library or entry point shows up then as DllNotFoundException or
		/// EntryPointNotFoundException, not when the class is loaded.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsMeshGeometry_new_Ms")]
		extern static System.IntPtr tsMeshGeometry_new_Ms(System.Runtime.InteropServices.HandleRef mesh, string name);
		
		// delete
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsMeshGeometry_delete")]
		extern static void tsMeshGeometry_delete(System.Runtime.InteropServices.HandleRef self);
		
		// ptr
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsMeshGeometry_equalPtr")]
		extern static bool tsMeshGeometry_equalPtr(System.Runtime.InteropServices.HandleRef self, System.Runtime.InteropServices.HandleRef ptr);
		/// <summary>
		/// Used only by the copy constructor, whose wrapper then always claims ownership of the
		/// returned pointer.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsMeshGeometry_copyPtr")]
		extern static System.IntPtr tsMeshGeometry_copyPtr(System.Runtime.InteropServices.HandleRef self);
		/// <summary>
		/// The returned pointer is passed to the IntPtr constructor, which asks isOwnerPtr whether
		/// the new wrapper owns it.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsMeshGeometry_clonePtr")]
		extern static System.IntPtr tsMeshGeometry_clonePtr(System.Runtime.InteropServices.HandleRef self);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsMeshGeometry_clearPtr")]
		extern static void tsMeshGeometry_clearPtr(System.Runtime.InteropServices.HandleRef self);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsMeshGeometry_destroyPtr")]
		extern static void tsMeshGeometry_destroyPtr(System.Runtime.InteropServices.HandleRef self);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsMeshGeometry_acquirePtr")]
		extern static void tsMeshGeometry_acquirePtr(System.Runtime.InteropServices.HandleRef self);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsMeshGeometry_unacquirePtr")]
		extern static void tsMeshGeometry_unacquirePtr(System.Runtime.InteropServices.HandleRef self);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsMeshGeometry_isValidPtr")]
		extern static bool tsMeshGeometry_isValidPtr(System.Runtime.InteropServices.HandleRef self);
		/// <summary>
		/// Used by the IntPtr constructor, the public isOwnerPtr and ToString. Only the constructor
		/// stores the answer.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsMeshGeometry_isOwnerPtr")]
		extern static bool tsMeshGeometry_isOwnerPtr(System.Runtime.InteropServices.HandleRef self);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsMeshGeometry_isConstPtr")]
		extern static bool tsMeshGeometry_isConstPtr(System.Runtime.InteropServices.HandleRef self);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsMeshGeometry_getCountPtr")]
		extern static uint tsMeshGeometry_getCountPtr(System.Runtime.InteropServices.HandleRef self);
		/// <summary>
		/// Returns a pointer-sized value that ToString formats in hex next to the stored handle.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsMeshGeometry_getInternalPtr")]
		extern static System.IntPtr tsMeshGeometry_getInternalPtr(System.Runtime.InteropServices.HandleRef self);
		
		// object
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsMeshGeometry_clear")]
		extern static void tsMeshGeometry_clear(System.Runtime.InteropServices.HandleRef self);
		/// <summary>
		/// String parameters set no CharSet, so the default ANSI marshalling applies. Under .NET on
		/// Unix-like systems such as macOS, that is encoded as UTF-8.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsMeshGeometry_setName")]
		extern static void tsMeshGeometry_setName(System.Runtime.InteropServices.HandleRef self, string name);
		/// <summary>
		/// Declared as IntPtr rather than string: a string return type would make the marshaller
		/// free the native buffer after copying it. The raw pointer is handed to Base.getString
		/// instead.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsMeshGeometry_getName")]
		extern static System.IntPtr tsMeshGeometry_getName(System.Runtime.InteropServices.HandleRef self);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsMeshGeometry_getIndex")]
		extern static uint tsMeshGeometry_getIndex(System.Runtime.InteropServices.HandleRef self);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsMeshGeometry_setMesh")]
		extern static void tsMeshGeometry_setMesh(System.Runtime.InteropServices.HandleRef self, System.Runtime.InteropServices.HandleRef mesh, bool check);
		/// <summary>
		/// The returned pointer is wrapped in a new Mesh on every call.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsMeshGeometry_getMesh_c")]
		extern static System.IntPtr tsMeshGeometry_getMesh_c(System.Runtime.InteropServices.HandleRef self);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsMeshGeometry_setParent0")]
		extern static uint tsMeshGeometry_setParent0(System.Runtime.InteropServices.HandleRef self, System.Runtime.InteropServices.HandleRef parent, bool check);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsMeshGeometry_setParent1")]
		extern static uint tsMeshGeometry_setParent1(System.Runtime.InteropServices.HandleRef self, System.Runtime.InteropServices.HandleRef parent, bool check);
		/// <summary>
		/// Returns a raw pointer that getParent0 wraps through the IntPtr constructor. getParent1
		/// handles its export the same way.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsMeshGeometry_getParent0_c")]
		extern static System.IntPtr tsMeshGeometry_getParent0_c(System.Runtime.InteropServices.HandleRef self);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsMeshGeometry_getParent1_c")]
		extern static System.IntPtr tsMeshGeometry_getParent1_c(System.Runtime.InteropServices.HandleRef self);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsMeshGeometry_isRoot")]
		extern static bool tsMeshGeometry_isRoot(System.Runtime.InteropServices.HandleRef self);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsMeshGeometry_reserveChildren")]
		extern static void tsMeshGeometry_reserveChildren(System.Runtime.InteropServices.HandleRef self, uint num_children);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsMeshGeometry_addChild0")]
		extern static uint tsMeshGeometry_addChild0(System.Runtime.InteropServices.HandleRef self, System.Runtime.InteropServices.HandleRef child, bool check);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsMeshGeometry_addChild1")]
		extern static uint tsMeshGeometry_addChild1(System.Runtime.InteropServices.HandleRef self, System.Runtime.InteropServices.HandleRef child, bool check);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsMeshGeometry_removeChild")]
		extern static bool tsMeshGeometry_removeChild(System.Runtime.InteropServices.HandleRef self, System.Runtime.InteropServices.HandleRef child);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsMeshGeometry_releaseChildren")]
		extern static void tsMeshGeometry_releaseChildren(System.Runtime.InteropServices.HandleRef self);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsMeshGeometry_findChild")]
		extern static uint tsMeshGeometry_findChild(System.Runtime.InteropServices.HandleRef self, System.Runtime.InteropServices.HandleRef child);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsMeshGeometry_getNumChildren")]
		extern static uint tsMeshGeometry_getNumChildren(System.Runtime.InteropServices.HandleRef self);
		/// <summary>
		/// Returns a raw pointer that getChild wraps through the IntPtr constructor, so ownership
		/// of each child wrapper comes from isOwnerPtr.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsMeshGeometry_getChild_cu")]
		extern static System.IntPtr tsMeshGeometry_getChild_cu(System.Runtime.InteropServices.HandleRef self, uint index);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsMeshGeometry_clearIndices")]
		extern static void tsMeshGeometry_clearIndices(System.Runtime.InteropServices.HandleRef self);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsMeshGeometry_reserveIndices")]
		extern static void tsMeshGeometry_reserveIndices(System.Runtime.InteropServices.HandleRef self, uint num_indices);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsMeshGeometry_addIndices")]
		extern static uint tsMeshGeometry_addIndices(System.Runtime.InteropServices.HandleRef self, System.Runtime.InteropServices.HandleRef indices, bool check);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsMeshGeometry_removeIndices")]
		extern static bool tsMeshGeometry_removeIndices(System.Runtime.InteropServices.HandleRef self, System.Runtime.InteropServices.HandleRef indices);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsMeshGeometry_replaceIndices")]
		extern static bool tsMeshGeometry_replaceIndices(System.Runtime.InteropServices.HandleRef self, System.Runtime.InteropServices.HandleRef old_indices, System.Runtime.InteropServices.HandleRef indices);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsMeshGeometry_findIndices_ccMI")]
		extern static uint tsMeshGeometry_findIndices_ccMI(System.Runtime.InteropServices.HandleRef self, System.Runtime.InteropServices.HandleRef indices);
		/// <summary>
		/// The enum is passed by value as its underlying integer, whose width has to match the
		/// native parameter.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsMeshGeometry_findIndices_cMIT")]
		extern static uint tsMeshGeometry_findIndices_cMIT(System.Runtime.InteropServices.HandleRef self, MeshIndices.Type type);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsMeshGeometry_hasIndices")]
		extern static bool tsMeshGeometry_hasIndices(System.Runtime.InteropServices.HandleRef self, MeshIndices.Type type);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsMeshGeometry_hasSolidIndices")]
		extern static bool tsMeshGeometry_hasSolidIndices(System.Runtime.InteropServices.HandleRef self);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsMeshGeometry_getNumIndices_cMIT")]
		extern static uint tsMeshGeometry_getNumIndices_cMIT(System.Runtime.InteropServices.HandleRef self, MeshIndices.Type type);
		/// <summary>
		/// Every getter export that returns an object pointer is declared as IntPtr and wrapped by
		/// the matching public method.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsMeshGeometry_getIndices_cMIT")]
		extern static System.IntPtr tsMeshGeometry_getIndices_cMIT(System.Runtime.InteropServices.HandleRef self, MeshIndices.Type type);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsMeshGeometry_getNumIndices_c")]
		extern static uint tsMeshGeometry_getNumIndices_c(System.Runtime.InteropServices.HandleRef self);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsMeshGeometry_getIndices_cu")]
		extern static System.IntPtr tsMeshGeometry_getIndices_cu(System.Runtime.InteropServices.HandleRef self, uint index);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsMeshGeometry_clearAttributes")]
		extern static void tsMeshGeometry_clearAttributes(System.Runtime.InteropServices.HandleRef self);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsMeshGeometry_reserveAttributes")]
		extern static void tsMeshGeometry_reserveAttributes(System.Runtime.InteropServices.HandleRef self, uint num_attributes);
		/// <summary>
		/// Every HandleRef parameter marshals as its bare pointer and keeps the wrapper it came
		/// from reachable until the call returns.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsMeshGeometry_addAttribute_MAb")]
		extern static uint tsMeshGeometry_addAttribute_MAb(System.Runtime.InteropServices.HandleRef self, System.Runtime.InteropServices.HandleRef attribute, bool check);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsMeshGeometry_addAttribute_MAMIb")]
		extern static uint tsMeshGeometry_addAttribute_MAMIb(System.Runtime.InteropServices.HandleRef self, System.Runtime.InteropServices.HandleRef attribute, System.Runtime.InteropServices.HandleRef indices, bool check);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsMeshGeometry_removeAttribute")]
		extern static bool tsMeshGeometry_removeAttribute(System.Runtime.InteropServices.HandleRef self, System.Runtime.InteropServices.HandleRef attribute);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsMeshGeometry_replaceAttribute")]
		extern static bool tsMeshGeometry_replaceAttribute(System.Runtime.InteropServices.HandleRef self, System.Runtime.InteropServices.HandleRef old_attribute, System.Runtime.InteropServices.HandleRef attribute);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsMeshGeometry_replaceAttributeIndices")]
		extern static bool tsMeshGeometry_replaceAttributeIndices(System.Runtime.InteropServices.HandleRef self, System.Runtime.InteropServices.HandleRef old_indices, System.Runtime.InteropServices.HandleRef indices);
		/// <summary>
		/// type, format and index are passed by value in that order, matching the public overload's
		/// parameter order.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsMeshGeometry_findAttribute_cMATFu")]
		extern static uint tsMeshGeometry_findAttribute_cMATFu(System.Runtime.InteropServices.HandleRef self, MeshAttribute.Type type, Format format, uint index);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsMeshGeometry_findAttribute_cMATu")]
		extern static uint tsMeshGeometry_findAttribute_cMATu(System.Runtime.InteropServices.HandleRef self, MeshAttribute.Type type, uint index);
		/// <summary>
		/// The name is marshalled as an ANSI string for this call only, like every other string
		/// parameter here.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsMeshGeometry_findAttribute_csu")]
		extern static uint tsMeshGeometry_findAttribute_csu(System.Runtime.InteropServices.HandleRef self, string name, uint index);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsMeshGeometry_findAttribute_ccMA")]
		extern static uint tsMeshGeometry_findAttribute_ccMA(System.Runtime.InteropServices.HandleRef self, System.Runtime.InteropServices.HandleRef attribute);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsMeshGeometry_hasAttribute_cMATFu")]
		extern static bool tsMeshGeometry_hasAttribute_cMATFu(System.Runtime.InteropServices.HandleRef self, MeshAttribute.Type type, Format format, uint index);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsMeshGeometry_hasAttribute_cMATu")]
		extern static bool tsMeshGeometry_hasAttribute_cMATu(System.Runtime.InteropServices.HandleRef self, MeshAttribute.Type type, uint index);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsMeshGeometry_hasAttribute_csu")]
		extern static bool tsMeshGeometry_hasAttribute_csu(System.Runtime.InteropServices.HandleRef self, string name, uint index);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsMeshGeometry_hasAttribute_ccMA")]
		extern static bool tsMeshGeometry_hasAttribute_ccMA(System.Runtime.InteropServices.HandleRef self, System.Runtime.InteropServices.HandleRef attribute);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsMeshGeometry_getNumAttributes_cMAT")]
		extern static uint tsMeshGeometry_getNumAttributes_cMAT(System.Runtime.InteropServices.HandleRef self, MeshAttribute.Type type);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsMeshGeometry_getNumAttributes_ccMI")]
		extern static uint tsMeshGeometry_getNumAttributes_ccMI(System.Runtime.InteropServices.HandleRef self, System.Runtime.InteropServices.HandleRef indices);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsMeshGeometry_getAttribute_cMATu")]
		extern static System.IntPtr tsMeshGeometry_getAttribute_cMATu(System.Runtime.InteropServices.HandleRef self, MeshAttribute.Type type, uint index);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsMeshGeometry_getNumAttributes_c")]
		extern static uint tsMeshGeometry_getNumAttributes_c(System.Runtime.InteropServices.HandleRef self);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsMeshGeometry_getAttribute_cu")]
		extern static System.IntPtr tsMeshGeometry_getAttribute_cu(System.Runtime.InteropServices.HandleRef self, uint index);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsMeshGeometry_clearJoints")]
		extern static void tsMeshGeometry_clearJoints(System.Runtime.InteropServices.HandleRef self);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsMeshGeometry_reserveJoints")]
		extern static void tsMeshGeometry_reserveJoints(System.Runtime.InteropServices.HandleRef self, uint num_joints);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsMeshGeometry_addJoint_MJb")]
		extern static uint tsMeshGeometry_addJoint_MJb(System.Runtime.InteropServices.HandleRef self, System.Runtime.InteropServices.HandleRef joint, bool check);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsMeshGeometry_addJoint_MJMNb")]
		extern static uint tsMeshGeometry_addJoint_MJMNb(System.Runtime.InteropServices.HandleRef self, System.Runtime.InteropServices.HandleRef joint, System.Runtime.InteropServices.HandleRef node, bool check);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsMeshGeometry_removeJoint")]
		extern static bool tsMeshGeometry_removeJoint(System.Runtime.InteropServices.HandleRef self, System.Runtime.InteropServices.HandleRef joint);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsMeshGeometry_replaceJoint")]
		extern static bool tsMeshGeometry_replaceJoint(System.Runtime.InteropServices.HandleRef self, System.Runtime.InteropServices.HandleRef old_joint, System.Runtime.InteropServices.HandleRef joint);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsMeshGeometry_findJoint_ccMJ")]
		extern static uint tsMeshGeometry_findJoint_ccMJ(System.Runtime.InteropServices.HandleRef self, System.Runtime.InteropServices.HandleRef joint);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsMeshGeometry_findJoint_ccMN")]
		extern static uint tsMeshGeometry_findJoint_ccMN(System.Runtime.InteropServices.HandleRef self, System.Runtime.InteropServices.HandleRef node);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsMeshGeometry_findJoint_cs")]
		extern static uint tsMeshGeometry_findJoint_cs(System.Runtime.InteropServices.HandleRef self, string name);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsMeshGeometry_getNumJoints")]
		extern static uint tsMeshGeometry_getNumJoints(System.Runtime.InteropServices.HandleRef self);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsMeshGeometry_getJoint_cu")]
		extern static System.IntPtr tsMeshGeometry_getJoint_cu(System.Runtime.InteropServices.HandleRef self, uint index);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsMeshGeometry_clearMaterials")]
		extern static void tsMeshGeometry_clearMaterials(System.Runtime.InteropServices.HandleRef self);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsMeshGeometry_reserveMaterials")]
		extern static void tsMeshGeometry_reserveMaterials(System.Runtime.InteropServices.HandleRef self, uint num_materials);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsMeshGeometry_addMaterial_MMb")]
		extern static uint tsMeshGeometry_addMaterial_MMb(System.Runtime.InteropServices.HandleRef self, System.Runtime.InteropServices.HandleRef material, bool check);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsMeshGeometry_addMaterial_MMMIb")]
		extern static uint tsMeshGeometry_addMaterial_MMMIb(System.Runtime.InteropServices.HandleRef self, System.Runtime.InteropServices.HandleRef material, System.Runtime.InteropServices.HandleRef indices, bool check);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsMeshGeometry_removeMaterial")]
		extern static bool tsMeshGeometry_removeMaterial(System.Runtime.InteropServices.HandleRef self, System.Runtime.InteropServices.HandleRef material);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsMeshGeometry_replaceMaterial")]
		extern static bool tsMeshGeometry_replaceMaterial(System.Runtime.InteropServices.HandleRef self, System.Runtime.InteropServices.HandleRef old_material, System.Runtime.InteropServices.HandleRef material);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsMeshGeometry_findMaterial_ccMM")]
		extern static uint tsMeshGeometry_findMaterial_ccMM(System.Runtime.InteropServices.HandleRef self, System.Runtime.InteropServices.HandleRef material);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsMeshGeometry_findMaterial_cs")]
		extern static uint tsMeshGeometry_findMaterial_cs(System.Runtime.InteropServices.HandleRef self, string name);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsMeshGeometry_getNumMaterials")]
		extern static uint tsMeshGeometry_getNumMaterials(System.Runtime.InteropServices.HandleRef self);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsMeshGeometry_getMaterial_cu")]
		extern static System.IntPtr tsMeshGeometry_getMaterial_cu(System.Runtime.InteropServices.HandleRef self, uint index);
		/// <summary>
		/// An in parameter on an extern declaration marshals as a pointer to the caller's
		/// BoundBoxf.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsMeshGeometry_setBoundBox")]
		extern static void tsMeshGeometry_setBoundBox(System.Runtime.InteropServices.HandleRef self, in BoundBoxf box);
		/// <summary>
		/// The struct is returned by value, so the native return type has to match BoundBoxf's
		/// managed layout.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsMeshGeometry_getBoundBox")]
		extern static BoundBoxf tsMeshGeometry_getBoundBox(System.Runtime.InteropServices.HandleRef self);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsMeshGeometry_setBoundSphere")]
		extern static void tsMeshGeometry_setBoundSphere(System.Runtime.InteropServices.HandleRef self, in BoundSpheref sphere);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsMeshGeometry_getBoundSphere")]
		extern static BoundSpheref tsMeshGeometry_getBoundSphere(System.Runtime.InteropServices.HandleRef self);
		/// <summary>
		/// The Vector3f goes by reference, and the result uses the default 4-byte bool marshalling.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsMeshGeometry_setTransform_cV3")]
		extern static bool tsMeshGeometry_setTransform_cV3(System.Runtime.InteropServices.HandleRef self, in Vector3f scale);
		/// <summary>
		/// The matrix goes by reference and apply uses the default 4-byte bool marshalling, as does
		/// the result.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsMeshGeometry_setTransform_cM43b")]
		extern static bool tsMeshGeometry_setTransform_cM43b(System.Runtime.InteropServices.HandleRef self, in Matrix4x3f transform, bool apply);
		/// <summary>
		/// Returns a Matrix4x3f by value, which the public getTransform hands back to the caller
		/// unchanged.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsMeshGeometry_getTransform")]
		extern static Matrix4x3f tsMeshGeometry_getTransform(System.Runtime.InteropServices.HandleRef self);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsMeshGeometry_setJointITransform")]
		extern static void tsMeshGeometry_setJointITransform(System.Runtime.InteropServices.HandleRef self, in Matrix4x3f itransform);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsMeshGeometry_getJointITransform")]
		extern static Matrix4x3f tsMeshGeometry_getJointITransform(System.Runtime.InteropServices.HandleRef self);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsMeshGeometry_setMinVisibility")]
		extern static void tsMeshGeometry_setMinVisibility(System.Runtime.InteropServices.HandleRef self, float distance);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsMeshGeometry_setMaxVisibility")]
		extern static void tsMeshGeometry_setMaxVisibility(System.Runtime.InteropServices.HandleRef self, float distance);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsMeshGeometry_setVisibilityRange")]
		extern static void tsMeshGeometry_setVisibilityRange(System.Runtime.InteropServices.HandleRef self, float min, float max);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsMeshGeometry_getMinVisibility")]
		extern static float tsMeshGeometry_getMinVisibility(System.Runtime.InteropServices.HandleRef self);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsMeshGeometry_getMaxVisibility")]
		extern static float tsMeshGeometry_getMaxVisibility(System.Runtime.InteropServices.HandleRef self);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsMeshGeometry_hasVisibilityRange")]
		extern static bool tsMeshGeometry_hasVisibilityRange(System.Runtime.InteropServices.HandleRef self);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsMeshGeometry_setVisibilityError")]
		extern static void tsMeshGeometry_setVisibilityError(System.Runtime.InteropServices.HandleRef self, float error);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsMeshGeometry_getVisibilityError")]
		extern static float tsMeshGeometry_getVisibilityError(System.Runtime.InteropServices.HandleRef self);
		/// <summary>
		/// force marshals as a 4-byte bool, and position is a plain 32-bit unsigned value.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsMeshGeometry_createBounds")]
		extern static bool tsMeshGeometry_createBounds(System.Runtime.InteropServices.HandleRef self, bool force, uint position);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsMeshGeometry_createBasis_buuub")]
		extern static uint tsMeshGeometry_createBasis_buuub(System.Runtime.InteropServices.HandleRef self, bool force, uint position, uint normal, uint tangent, bool append);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsMeshGeometry_createBasis_fbuuub")]
		extern static uint tsMeshGeometry_createBasis_fbuuub(System.Runtime.InteropServices.HandleRef self, float angle, bool force, uint position, uint normal, uint tangent, bool append);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsMeshGeometry_createNormals_bub")]
		extern static uint tsMeshGeometry_createNormals_bub(System.Runtime.InteropServices.HandleRef self, bool force, uint position, bool append);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsMeshGeometry_createNormals_fbub")]
		extern static uint tsMeshGeometry_createNormals_fbub(System.Runtime.InteropServices.HandleRef self, float angle, bool force, uint position, bool append);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsMeshGeometry_createTangents")]
		extern static uint tsMeshGeometry_createTangents(System.Runtime.InteropServices.HandleRef self, bool force, uint position, uint normal, uint texcoord, bool append);
		/// <summary>
		/// Parameter order here, two limits then force, index, position and append, matches the
		/// public createIslands exactly.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsMeshGeometry_createIslands")]
		extern static uint tsMeshGeometry_createIslands(System.Runtime.InteropServices.HandleRef self, uint max_attributes, uint max_primitives, bool force, uint index, uint position, bool append);
		/// <summary>
		/// cache, transparent, index and position are passed in the same order the public method
		/// declares them.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsMeshGeometry_optimizeIndices")]
		extern static bool tsMeshGeometry_optimizeIndices(System.Runtime.InteropServices.HandleRef self, uint cache, bool transparent, uint index, uint position);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsMeshGeometry_optimizeAttributes")]
		extern static bool tsMeshGeometry_optimizeAttributes(System.Runtime.InteropServices.HandleRef self, uint material);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsMeshGeometry_optimizeMaterials")]
		extern static void tsMeshGeometry_optimizeMaterials(System.Runtime.InteropServices.HandleRef self);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsMeshGeometry_packAttributes")]
		extern static bool tsMeshGeometry_packAttributes(System.Runtime.InteropServices.HandleRef self, bool remove);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsMeshGeometry_unpackAttributes")]
		extern static bool tsMeshGeometry_unpackAttributes(System.Runtime.InteropServices.HandleRef self, bool remove);
		/// <summary>
		/// The other geometry goes as a handle and the matrix by reference, followed by threshold
		/// and spatial. The int result is returned as is.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsMeshGeometry_compare")]
		extern static int tsMeshGeometry_compare(System.Runtime.InteropServices.HandleRef self, System.Runtime.InteropServices.HandleRef geometry, in Matrix4x3f transform, float threshold, bool spatial);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsMeshGeometry_isOptimized")]
		extern static bool tsMeshGeometry_isOptimized(System.Runtime.InteropServices.HandleRef self);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsMeshGeometry_validate")]
		extern static bool tsMeshGeometry_validate(System.Runtime.InteropServices.HandleRef self);
		/// <summary>
		/// Declared as ulong, so the native return has to be a 64-bit unsigned value.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsMeshGeometry_getMemory")]
		extern static ulong tsMeshGeometry_getMemory(System.Runtime.InteropServices.HandleRef self);
	}
}
