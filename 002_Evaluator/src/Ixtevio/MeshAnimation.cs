/*
 * Wraps a native mesh animation object from a native library, calling it through P/Invoke with a
 * HandleRef. Each public method passes `self`, plus any arguments, to one exported entry point and
 * returns the result directly. Related wrapper types such as Mesh, MeshNode, MeshJoint and
 * MeshGeometry take part by passing their own handles from getSelf(). The class creates, copies or
 * adopts a native pointer when it is constructed, and records in `owner` whether the finalizer
 * must delete it. Native strings come back as raw pointers and are converted by Base.getString.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixtevio {

	public sealed class MeshAnimation {

		/// <summary>
		/// Every binding loads the same dylib. Overloads of one C# method bind to different
		/// exported names, which is why the entry points carry suffixes beyond the method name.
		/// </summary>
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsMeshAnimation_new_s")] static extern IntPtr ts_mesh_animation_new_s(string name);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsMeshAnimation_new_Ms")] static extern IntPtr ts_mesh_animation_new_Ms(HandleRef mesh, string name);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsMeshAnimation_delete")] static extern void ts_mesh_animation_delete(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsMeshAnimation_equalPtr")] static extern bool ts_mesh_animation_equalPtr(HandleRef self, HandleRef ptr);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsMeshAnimation_copyPtr")] static extern IntPtr ts_mesh_animation_copyPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsMeshAnimation_clonePtr")] static extern IntPtr ts_mesh_animation_clonePtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsMeshAnimation_clearPtr")] static extern void ts_mesh_animation_clearPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsMeshAnimation_destroyPtr")] static extern void ts_mesh_animation_destroyPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsMeshAnimation_acquirePtr")] static extern void ts_mesh_animation_acquirePtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsMeshAnimation_unacquirePtr")] static extern void ts_mesh_animation_unacquirePtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsMeshAnimation_isValidPtr")] static extern bool ts_mesh_animation_isValidPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsMeshAnimation_isOwnerPtr")] static extern bool ts_mesh_animation_isOwnerPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsMeshAnimation_isConstPtr")] static extern bool ts_mesh_animation_isConstPtr(HandleRef self);
		/// <summary>
		/// These pointer-level queries (valid, owner, const, count, internal) report on the native
		/// object. ToString and the implicit bool conversion call them directly instead of through
		/// the public wrappers.
		/// </summary>
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsMeshAnimation_getCountPtr")] static extern uint ts_mesh_animation_getCountPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsMeshAnimation_getInternalPtr")] static extern IntPtr ts_mesh_animation_getInternalPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsMeshAnimation_clear")] static extern void ts_mesh_animation_clear(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsMeshAnimation_getIndex")] static extern uint ts_mesh_animation_getIndex(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsMeshAnimation_setName")] static extern void ts_mesh_animation_setName(HandleRef self, string name);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsMeshAnimation_getName")] static extern IntPtr ts_mesh_animation_getName(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsMeshAnimation_setMesh")] static extern void ts_mesh_animation_setMesh(HandleRef self, HandleRef mesh, bool check);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsMeshAnimation_getMesh_c")] static extern IntPtr ts_mesh_animation_getMesh_c(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsMeshAnimation_getMinTime")] static extern double ts_mesh_animation_getMinTime(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsMeshAnimation_getMaxTime")] static extern double ts_mesh_animation_getMaxTime(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsMeshAnimation_setNumTransforms")] static extern void ts_mesh_animation_setNumTransforms(HandleRef self, uint num_transforms);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsMeshAnimation_getNumTransforms")] static extern uint ts_mesh_animation_getNumTransforms(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsMeshAnimation_getTransform_cu")] static extern IntPtr ts_mesh_animation_getTransform_cu(HandleRef self, uint node);
		/// <summary>
		/// With `in`, a struct goes to the native call by read-only reference rather than as a copy
		/// on the managed side. The same form is used for every matrix, vector and quaternion
		/// argument below.
		/// </summary>
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsMeshAnimation_setTransform_f64ucM43f")] static extern void ts_mesh_animation_setTransform_f64ucM43f(HandleRef self, double time, uint node, in Matrix4x3d transform, float threshold);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsMeshAnimation_setTranslate")] static extern void ts_mesh_animation_setTranslate(HandleRef self, double time, uint node, in Vector3d translate, float threshold);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsMeshAnimation_setRotate")] static extern void ts_mesh_animation_setRotate(HandleRef self, double time, uint node, in Quaternionf rotate, float threshold);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsMeshAnimation_setScale")] static extern void ts_mesh_animation_setScale(HandleRef self, double time, uint node, in Vector3f scale, float threshold);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsMeshAnimation_setMorph")] static extern void ts_mesh_animation_setMorph(HandleRef self, double time, uint node, in Vector4f morph, float threshold);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsMeshAnimation_setTime_f64cM43bf64f64")] static extern void ts_mesh_animation_setTime_f64cM43bf64f64(HandleRef self, double time, in Matrix4x3d transform, bool loop, double from, double to);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsMeshAnimation_setTime_f64bf64f64")] static extern void ts_mesh_animation_setTime_f64bf64f64(HandleRef self, double time, bool loop, double from, double to);
		/// <summary>
		/// These entry points return Matrix4x3d, Vector4f and BoundBoxd by value, so those structs
		/// need a layout the marshaller can copy as returned.
		/// </summary>
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsMeshAnimation_getLocalTransform_cu")] static extern Matrix4x3d ts_mesh_animation_getLocalTransform_cu(HandleRef self, uint node);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsMeshAnimation_getLocalTransform_ccMN")] static extern Matrix4x3d ts_mesh_animation_getLocalTransform_ccMN(HandleRef self, HandleRef node);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsMeshAnimation_getLocalTransform_ccMJ")] static extern Matrix4x3d ts_mesh_animation_getLocalTransform_ccMJ(HandleRef self, HandleRef joint);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsMeshAnimation_getGlobalTransform_cu")] static extern Matrix4x3d ts_mesh_animation_getGlobalTransform_cu(HandleRef self, uint node);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsMeshAnimation_getGlobalTransform_ccMN")] static extern Matrix4x3d ts_mesh_animation_getGlobalTransform_ccMN(HandleRef self, HandleRef node);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsMeshAnimation_getGlobalTransform_ccMJ")] static extern Matrix4x3d ts_mesh_animation_getGlobalTransform_ccMJ(HandleRef self, HandleRef joint);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsMeshAnimation_getMorphTransform_cu")] static extern Vector4f ts_mesh_animation_getMorphTransform_cu(HandleRef self, uint node);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsMeshAnimation_getMorphTransform_ccMN")] static extern Vector4f ts_mesh_animation_getMorphTransform_ccMN(HandleRef self, HandleRef node);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsMeshAnimation_getBoundBox_c")] static extern BoundBoxd ts_mesh_animation_getBoundBox_c(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsMeshAnimation_getBoundBox_ccMN")] static extern BoundBoxd ts_mesh_animation_getBoundBox_ccMN(HandleRef self, HandleRef node);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsMeshAnimation_getBoundBox_ccMG")] static extern BoundBoxd ts_mesh_animation_getBoundBox_ccMG(HandleRef self, HandleRef geometry);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsMeshAnimation_getBoundBox_ccMGcV4")] static extern BoundBoxd ts_mesh_animation_getBoundBox_ccMGcV4(HandleRef self, HandleRef geometry, in Vector4f morph);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsMeshAnimation_setTransform_cV3")] static extern void ts_mesh_animation_setTransform_cV3(HandleRef self, in Vector3d scale);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsMeshAnimation_setTransform_cM43")] static extern void ts_mesh_animation_setTransform_cM43(HandleRef self, in Matrix4x3d transform);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsMeshAnimation_optimizeTransforms")] static extern void ts_mesh_animation_optimizeTransforms(HandleRef self, float threshold);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsMeshAnimation_getMemory")] static extern ulong ts_mesh_animation_getMemory(HandleRef self);

		/// <summary>
		/// The default name is an empty string, which is passed to the native constructor as is.
		/// `owner` is forced to true because this wrapper made the object, so the finalizer will
		/// delete it.
		/// </summary>
		public MeshAnimation(string name = "") { self = new HandleRef(this, ts_mesh_animation_new_s(name)); owner = true; }
		/// <summary>
		/// mesh.getSelf() is called before the native call, so a null Mesh throws a
		/// NullReferenceException on the managed side.
		/// </summary>
		public MeshAnimation(Mesh mesh, string name = "") { self = new HandleRef(this, ts_mesh_animation_new_Ms(mesh.getSelf(), name)); owner = true; }
		/// <summary>
		/// This builds its handle from copyPtr on the source's handle and always sets `owner` to
		/// true, unlike the IntPtr constructor, which asks the native side.
		/// </summary>
		public MeshAnimation(MeshAnimation ptr) { self = new HandleRef(this, ts_mesh_animation_copyPtr(ptr.getSelf())); owner = true; }
		/// <summary>
		/// Adopts a pointer produced elsewhere, for example by clonePtr. Ownership is taken from
		/// the native isOwnerPtr query instead of being assumed. Wrapping the same pointer twice
		/// this way therefore gives a delete only in wrappers whose query returned true.
		/// </summary>
		public MeshAnimation(IntPtr ptr) { self = new HandleRef(this, ptr); owner = ts_mesh_animation_isOwnerPtr(self); }
		/// <summary>
		/// Runs on the finalizer thread. It checks only the `owner` flag captured in the
		/// constructor, so a later acquirePtr or unacquirePtr does not change whether this wrapper
		/// deletes the object.
		/// </summary>
		~MeshAnimation() { if(owner) ts_mesh_animation_delete(self); }
		public bool equalPtr(MeshAnimation ptr) { return ts_mesh_animation_equalPtr(self, ptr.getSelf()); }
		/// <summary>
		/// The cloned pointer goes through the IntPtr constructor, so ownership of the clone is
		/// whatever the native side reports for it.
		/// </summary>
		public MeshAnimation clonePtr() { return new MeshAnimation(ts_mesh_animation_clonePtr(self)); }
		public void clearPtr() { ts_mesh_animation_clearPtr(self); }
		public void destroyPtr() { ts_mesh_animation_destroyPtr(self); }
		public void acquirePtr() { ts_mesh_animation_acquirePtr(self); }
		public void unacquirePtr() { ts_mesh_animation_unacquirePtr(self); }
		public bool isValidPtr() { return ts_mesh_animation_isValidPtr(self); }
		public bool isOwnerPtr() { return ts_mesh_animation_isOwnerPtr(self); }
		public bool isConstPtr() { return ts_mesh_animation_isConstPtr(self); }
		public uint getCountPtr() { return ts_mesh_animation_getCountPtr(self); }
		/// <summary>
		/// getInternalPtr returns what the native side reports as its internal pointer. getSelfPtr
		/// returns the raw handle this wrapper holds. ToString prints both in hex.
		/// </summary>
		public IntPtr getInternalPtr() { return ts_mesh_animation_getInternalPtr(self); }
		/// <summary>
		/// The HandleRef pairs the native pointer with this wrapper, which keeps the wrapper
		/// reachable, and its finalizer from running, while a native call that received it is in
		/// progress.
		/// </summary>
		public HandleRef getSelf() { return self; }
		public IntPtr getSelfPtr() { return self.Handle; }

		public void clear() { ts_mesh_animation_clear(self); }
		public uint getIndex() { return ts_mesh_animation_getIndex(self); }
		public void setName(string name) { ts_mesh_animation_setName(self, name); }
		/// <summary>
		/// The native call returns a string pointer, not a managed string, and Base.getString turns
		/// it into a C# string.
		/// </summary>
		public string getName() { return Base.getString(ts_mesh_animation_getName(self)); }
		public void setMesh(Mesh mesh, bool check = true) { ts_mesh_animation_setMesh(self, mesh.getSelf(), check); }
		/// <summary>
		/// A new Mesh wrapper is made on every call around the returned pointer. Two calls give two
		/// distinct managed objects for the same native mesh.
		/// </summary>
		public Mesh getMesh() { return new Mesh(ts_mesh_animation_getMesh_c(self)); }
		public double getMinTime() { return ts_mesh_animation_getMinTime(self); }
		public double getMaxTime() { return ts_mesh_animation_getMaxTime(self); }
		public void setNumTransforms(uint num_transforms) { ts_mesh_animation_setNumTransforms(self, num_transforms); }
		public uint getNumTransforms() { return ts_mesh_animation_getNumTransforms(self); }
		/// <summary>
		/// Each call wraps the pointer returned for `node` in a fresh MeshTransform. No wrapper is
		/// cached here.
		/// </summary>
		public MeshTransform getTransform(uint node) { return new MeshTransform(ts_mesh_animation_getTransform_cu(self, node)); }
		/// <summary>
		/// The five keyframe setters (transform, translate, rotate, scale, morph) share one
		/// pattern: time, node index, value and a threshold defaulting to 1e-06f, all forwarded
		/// unchanged to the native side.
		/// </summary>
		public void setTransform(double time, uint node, in Matrix4x3d transform, float threshold = 1e-06f) { ts_mesh_animation_setTransform_f64ucM43f(self, time, node, transform, threshold); }
		public void setTranslate(double time, uint node, in Vector3d translate, float threshold = 1e-06f) { ts_mesh_animation_setTranslate(self, time, node, translate, threshold); }
		public void setRotate(double time, uint node, in Quaternionf rotate, float threshold = 1e-06f) { ts_mesh_animation_setRotate(self, time, node, rotate, threshold); }
		public void setScale(double time, uint node, in Vector3f scale, float threshold = 1e-06f) { ts_mesh_animation_setScale(self, time, node, scale, threshold); }
		public void setMorph(double time, uint node, in Vector4f morph, float threshold = 1e-06f) { ts_mesh_animation_setMorph(self, time, node, morph, threshold); }
		/// <summary>
		/// `from` and `to` default to minus and plus float.MaxValue widened to double. `loop`
		/// defaults to true only in this overload, which also takes a transform matrix.
		/// </summary>
		public void setTime(double time, in Matrix4x3d transform, bool loop = true, double from = -3.4028234663852886e+38, double to = 3.4028234663852886e+38) { ts_mesh_animation_setTime_f64cM43bf64f64(self, time, transform, loop, from, to); }
		/// <summary>
		/// `loop` has no default here, so a call that gives only a time must pass either a
		/// transform or a loop flag to pick one of the two setTime overloads.
		/// </summary>
		public void setTime(double time, bool loop, double from = -3.4028234663852886e+38, double to = 3.4028234663852886e+38) { ts_mesh_animation_setTime_f64bf64f64(self, time, loop, from, to); }
		/// <summary>
		/// Local transforms can be asked for by node index, MeshNode or MeshJoint, and each form
		/// maps to its own entry point. The object forms pass the node's or joint's handle, so a
		/// null argument throws before the native call.
		/// </summary>
		public Matrix4x3d getLocalTransform(uint node) { return ts_mesh_animation_getLocalTransform_cu(self, node); }
		public Matrix4x3d getLocalTransform(MeshNode node) { return ts_mesh_animation_getLocalTransform_ccMN(self, node.getSelf()); }
		public Matrix4x3d getLocalTransform(MeshJoint joint) { return ts_mesh_animation_getLocalTransform_ccMJ(self, joint.getSelf()); }
		/// <summary>
		/// The global-transform overloads mirror the local ones: by index, MeshNode or MeshJoint,
		/// each returning a Matrix4x3d by value.
		/// </summary>
		public Matrix4x3d getGlobalTransform(uint node) { return ts_mesh_animation_getGlobalTransform_cu(self, node); }
		public Matrix4x3d getGlobalTransform(MeshNode node) { return ts_mesh_animation_getGlobalTransform_ccMN(self, node.getSelf()); }
		public Matrix4x3d getGlobalTransform(MeshJoint joint) { return ts_mesh_animation_getGlobalTransform_ccMJ(self, joint.getSelf()); }
		/// <summary>
		/// Morph values come back as a Vector4f, found either by node index or by MeshNode.
		/// </summary>
		public Vector4f getMorphTransform(uint node) { return ts_mesh_animation_getMorphTransform_cu(self, node); }
		public Vector4f getMorphTransform(MeshNode node) { return ts_mesh_animation_getMorphTransform_ccMN(self, node.getSelf()); }
		/// <summary>
		/// Without arguments this asks for the whole animation's bounds. The overloads narrow it to
		/// one node, one geometry, or one geometry under an explicit morph vector.
		/// </summary>
		public BoundBoxd getBoundBox() { return ts_mesh_animation_getBoundBox_c(self); }
		public BoundBoxd getBoundBox(MeshNode node) { return ts_mesh_animation_getBoundBox_ccMN(self, node.getSelf()); }
		public BoundBoxd getBoundBox(MeshGeometry geometry) { return ts_mesh_animation_getBoundBox_ccMG(self, geometry.getSelf()); }
		public BoundBoxd getBoundBox(MeshGeometry geometry, in Vector4f morph) { return ts_mesh_animation_getBoundBox_ccMGcV4(self, geometry.getSelf(), morph); }
		/// <summary>
		/// These two setTransform overloads take only a vector or a matrix, with no time or node.
		/// They bind to entry points distinct from the keyframe setTransform above, so the argument
		/// list alone decides which native function runs.
		/// </summary>
		public void setTransform(in Vector3d scale) { ts_mesh_animation_setTransform_cV3(self, scale); }
		public void setTransform(in Matrix4x3d transform) { ts_mesh_animation_setTransform_cM43(self, transform); }
		/// <summary>
		/// The threshold defaults to 1e-06f, the same default as the keyframe setters, and is
		/// passed straight to the native optimizer.
		/// </summary>
		public void optimizeTransforms(float threshold = 1e-06f) { ts_mesh_animation_optimizeTransforms(self, threshold); }
		/// <summary>
		/// The native side returns the memory size as an unsigned 64-bit value.
		/// </summary>
		public ulong getMemory() { return ts_mesh_animation_getMemory(self); }

		/// <summary>
		/// Each field is a live native query, so ToString makes five native calls. The first Owner
		/// entry is the native isOwnerPtr result, and the last is the managed `owner` flag from
		/// construction, so the two can differ. With "x8", IntPtr values print in hex with at least
		/// eight digits, and 64-bit pointers may print more.
		/// </summary>
		public override string ToString() { return "Ixtevio.MeshAnimation:"
			+ " Valid: " + ts_mesh_animation_isValidPtr(self) + ";"
			+ " Owner: " + ts_mesh_animation_isOwnerPtr(self) + ";"
			+ " Const: " + ts_mesh_animation_isConstPtr(self) + ";"
			+ " Count: " + ts_mesh_animation_getCountPtr(self) + ";"
			+ " Internal: 0x" + ts_mesh_animation_getInternalPtr(self).ToString("x8") + ";"
			+ " Self: 0x" + self.Handle.ToString("x8") + ";"
			+ " Owner: " + owner; }
		
		/// <summary>
		/// The null check runs first, so `if (anim)` is false for a null reference without a native
		/// call. For a non-null wrapper the result is the native validity check.
		/// </summary>
		public static implicit operator bool(MeshAnimation ptr) { return ptr != null && ts_mesh_animation_isValidPtr(ptr.getSelf()); }

		/// <summary>
		/// This is the native pointer plus its wrapper. It is set once in a constructor and passed
		/// to every native call.
		/// </summary>
		HandleRef self;
		/// <summary>
		/// Set once in the constructor, this flag decides whether the finalizer calls delete.
		/// </summary>
		bool owner;

	};
}
