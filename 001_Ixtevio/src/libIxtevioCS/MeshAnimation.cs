/*
 * Wraps a native mesh animation object from the libIxtevioC_arm64.dylib library so C# code can
 * build, key, evaluate and measure it. Each managed method forwards to one P/Invoke entry point
 * and passes the HandleRef field self as the native object. Constructors either create or copy a
 * native object, which the wrapper then owns, or adopt an existing pointer and ask the native side
 * whether it owns it. The finalizer deletes the native object only when the owner field is set, so
 * ownership is fixed once construction ends.
 */
namespace Ixtevio {

/// <summary>
/// Sealed wrapper whose state is just the native handle and the ownership flag; every query and
/// change happens on the native object.
/// </summary>
public sealed class MeshAnimation {

	/// <summary>
	/// None of these imports sets a calling convention, CharSet or MarshalAs, so string, bool and
	/// struct arguments use the default P/Invoke marshalling; a bool crosses as a 4-byte integer.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")]
	static extern System.IntPtr tsMeshAnimation_new_s(string name);
	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")]
	static extern System.IntPtr tsMeshAnimation_new_Ms(System.Runtime.InteropServices.HandleRef mesh, string name);
	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")]
	static extern void tsMeshAnimation_delete(System.Runtime.InteropServices.HandleRef self);
	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")]
	static extern bool tsMeshAnimation_equalPtr(System.Runtime.InteropServices.HandleRef self, System.Runtime.InteropServices.HandleRef ptr);
	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")]
	static extern System.IntPtr tsMeshAnimation_copyPtr(System.Runtime.InteropServices.HandleRef self);
	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")]
	static extern System.IntPtr tsMeshAnimation_clonePtr(System.Runtime.InteropServices.HandleRef self);
	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")]
	static extern void tsMeshAnimation_clearPtr(System.Runtime.InteropServices.HandleRef self);
	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")]
	static extern void tsMeshAnimation_destroyPtr(System.Runtime.InteropServices.HandleRef self);
	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")]
	static extern void tsMeshAnimation_acquirePtr(System.Runtime.InteropServices.HandleRef self);
	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")]
	static extern void tsMeshAnimation_unacquirePtr(System.Runtime.InteropServices.HandleRef self);
	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")]
	static extern bool tsMeshAnimation_isValidPtr(System.Runtime.InteropServices.HandleRef self);
	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")]
	static extern bool tsMeshAnimation_isOwnerPtr(System.Runtime.InteropServices.HandleRef self);
	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")]
	static extern bool tsMeshAnimation_isConstPtr(System.Runtime.InteropServices.HandleRef self);
	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")]
	static extern uint tsMeshAnimation_getCountPtr(System.Runtime.InteropServices.HandleRef self);
	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")]
	static extern System.IntPtr tsMeshAnimation_getInternalPtr(System.Runtime.InteropServices.HandleRef self);
	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")]
	static extern void tsMeshAnimation_clear(System.Runtime.InteropServices.HandleRef self);
	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")]
	static extern uint tsMeshAnimation_getIndex(System.Runtime.InteropServices.HandleRef self);
	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")]
	static extern void tsMeshAnimation_setName(System.Runtime.InteropServices.HandleRef self, string name);
	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")]
	static extern System.IntPtr tsMeshAnimation_getName(System.Runtime.InteropServices.HandleRef self);
	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")]
	static extern void tsMeshAnimation_setMesh(System.Runtime.InteropServices.HandleRef self, System.Runtime.InteropServices.HandleRef mesh, bool check);
	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")]
	static extern System.IntPtr tsMeshAnimation_getMesh_c(System.Runtime.InteropServices.HandleRef self);
	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")]
	static extern double tsMeshAnimation_getMinTime(System.Runtime.InteropServices.HandleRef self);
	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")]
	static extern double tsMeshAnimation_getMaxTime(System.Runtime.InteropServices.HandleRef self);
	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")]
	static extern void tsMeshAnimation_setNumTransforms(System.Runtime.InteropServices.HandleRef self, uint num_transforms);
	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")]
	static extern uint tsMeshAnimation_getNumTransforms(System.Runtime.InteropServices.HandleRef self);
	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")]
	static extern System.IntPtr tsMeshAnimation_getTransform_cu(System.Runtime.InteropServices.HandleRef self, uint node);
	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")]
	static extern void tsMeshAnimation_setTransform_f64ucM43f(System.Runtime.InteropServices.HandleRef self, double time, uint node, in Matrix4x3d transform, float threshold);
	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")]
	static extern void tsMeshAnimation_setTranslate(System.Runtime.InteropServices.HandleRef self, double time, uint node, in Vector3d translate, float threshold);
	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")]
	static extern void tsMeshAnimation_setRotate(System.Runtime.InteropServices.HandleRef self, double time, uint node, in Quaternionf rotate, float threshold);
	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")]
	static extern void tsMeshAnimation_setScale(System.Runtime.InteropServices.HandleRef self, double time, uint node, in Vector3f scale, float threshold);
	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")]
	static extern void tsMeshAnimation_setMorph(System.Runtime.InteropServices.HandleRef self, double time, uint node, in Vector4f morph, float threshold);
	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")]
	static extern void tsMeshAnimation_setTime_f64cM43bf64f64(System.Runtime.InteropServices.HandleRef self, double time, in Matrix4x3d transform, bool loop, double from, double to);
	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")]
	static extern void tsMeshAnimation_setTime_f64bf64f64(System.Runtime.InteropServices.HandleRef self, double time, bool loop, double from, double to);
	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")]
	static extern Matrix4x3d tsMeshAnimation_getLocalTransform_cu(System.Runtime.InteropServices.HandleRef self, uint node);
	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")]
	static extern Matrix4x3d tsMeshAnimation_getLocalTransform_ccMN(System.Runtime.InteropServices.HandleRef self, System.Runtime.InteropServices.HandleRef node);
	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")]
	static extern Matrix4x3d tsMeshAnimation_getLocalTransform_ccMJ(System.Runtime.InteropServices.HandleRef self, System.Runtime.InteropServices.HandleRef joint);
	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")]
	static extern Matrix4x3d tsMeshAnimation_getGlobalTransform_cu(System.Runtime.InteropServices.HandleRef self, uint node);
	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")]
	static extern Matrix4x3d tsMeshAnimation_getGlobalTransform_ccMN(System.Runtime.InteropServices.HandleRef self, System.Runtime.InteropServices.HandleRef node);
	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")]
	static extern Matrix4x3d tsMeshAnimation_getGlobalTransform_ccMJ(System.Runtime.InteropServices.HandleRef self, System.Runtime.InteropServices.HandleRef joint);
	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")]
	static extern Vector4f tsMeshAnimation_getMorphTransform_cu(System.Runtime.InteropServices.HandleRef self, uint node);
	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")]
	static extern Vector4f tsMeshAnimation_getMorphTransform_ccMN(System.Runtime.InteropServices.HandleRef self, System.Runtime.InteropServices.HandleRef node);
	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")]
	static extern BoundBoxd tsMeshAnimation_getBoundBox_c(System.Runtime.InteropServices.HandleRef self);
	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")]
	static extern BoundBoxd tsMeshAnimation_getBoundBox_ccMN(System.Runtime.InteropServices.HandleRef self, System.Runtime.InteropServices.HandleRef node);
	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")]
	static extern BoundBoxd tsMeshAnimation_getBoundBox_ccMG(System.Runtime.InteropServices.HandleRef self, System.Runtime.InteropServices.HandleRef geometry);
	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")]
	static extern BoundBoxd tsMeshAnimation_getBoundBox_ccMGcV4(System.Runtime.InteropServices.HandleRef self, System.Runtime.InteropServices.HandleRef geometry, in Vector4f morph);
	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")]
	static extern void tsMeshAnimation_setTransform_cV3(System.Runtime.InteropServices.HandleRef self, in Vector3d scale);
	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")]
	static extern void tsMeshAnimation_setTransform_cM43(System.Runtime.InteropServices.HandleRef self, in Matrix4x3d transform);
	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")]
	static extern void tsMeshAnimation_optimizeTransforms(System.Runtime.InteropServices.HandleRef self, float threshold);
	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")]
	static extern ulong tsMeshAnimation_getMemory(System.Runtime.InteropServices.HandleRef self);

	/// <summary>
	/// HandleRef ties the native pointer to this wrapper, which keeps the wrapper from being
	/// collected while a native call that uses self is still running.
	/// </summary>
	public MeshAnimation(string name = "") { self = new System.Runtime.InteropServices.HandleRef(this, tsMeshAnimation_new_s(name)); owner = true; }
	/// <summary>
	/// Reads mesh.getSelf() directly, so a null mesh throws NullReferenceException before any
	/// native call.
	/// </summary>
	public MeshAnimation(Mesh mesh, string name = "") { self = new System.Runtime.InteropServices.HandleRef(this, tsMeshAnimation_new_Ms(mesh.getSelf(), name)); owner = true; }
	/// <summary>
	/// owner is set to true without asking the native side, so this wrapper deletes the copied
	/// object in its finalizer.
	/// </summary>
	public MeshAnimation(MeshAnimation ptr) { self = new System.Runtime.InteropServices.HandleRef(this, tsMeshAnimation_copyPtr(ptr.getSelf())); owner = true; }
	/// <summary>
	/// Unlike the other constructors, ownership comes from tsMeshAnimation_isOwnerPtr, so wrapping
	/// a pointer the native side does not own leaves the finalizer with nothing to delete.
	/// </summary>
	public MeshAnimation(System.IntPtr ptr) { self = new System.Runtime.InteropServices.HandleRef(this, ptr); owner = tsMeshAnimation_isOwnerPtr(self); }
	/// <summary>
	/// Runs on the finalizer thread; no Dispose exists, so native deletion waits for garbage
	/// collection.
	/// </summary>
	~MeshAnimation() { if (owner) tsMeshAnimation_delete(self); }

	/// <summary>
	/// A null ptr throws NullReferenceException at ptr.getSelf().
	/// </summary>
	public bool equalPtr(MeshAnimation ptr) { return tsMeshAnimation_equalPtr(self, ptr.getSelf()); }
	/// <summary>
	/// The cloned pointer goes through the IntPtr constructor, so the new wrapper's ownership is
	/// whatever the native side reports for the clone.
	/// </summary>
	public MeshAnimation clonePtr() { return new MeshAnimation(tsMeshAnimation_clonePtr(self)); }
	/// <summary>
	/// These four calls act only on the native handle; the managed owner field is never updated
	/// after construction, so the finalizer still decides from the value captured then.
	/// </summary>
	public void clearPtr() { tsMeshAnimation_clearPtr(self); }
	public void destroyPtr() { tsMeshAnimation_destroyPtr(self); }
	public void acquirePtr() { tsMeshAnimation_acquirePtr(self); }
	public void unacquirePtr() { tsMeshAnimation_unacquirePtr(self); }
	public bool isValidPtr() { return tsMeshAnimation_isValidPtr(self); }
	public bool isOwnerPtr() { return tsMeshAnimation_isOwnerPtr(self); }
	public bool isConstPtr() { return tsMeshAnimation_isConstPtr(self); }
	public uint getCountPtr() { return tsMeshAnimation_getCountPtr(self); }
	public System.IntPtr getInternalPtr() { return tsMeshAnimation_getInternalPtr(self); }
	/// <summary>
	/// getSelf returns the HandleRef for passing to other wrappers' native calls, while getSelfPtr
	/// returns only the raw pointer without the link to this wrapper.
	/// </summary>
	public System.Runtime.InteropServices.HandleRef getSelf() { return self; }
	public System.IntPtr getSelfPtr() { return self.Handle; }

	public void clear() { tsMeshAnimation_clear(self); }
	public uint getIndex() { return tsMeshAnimation_getIndex(self); }
	public void setName(string name) { tsMeshAnimation_setName(self, name); }
	/// <summary>
	/// The native call returns a pointer that Base.getString turns into a managed string.
	/// </summary>
	public string getName() { return Base.getString(tsMeshAnimation_getName(self)); }
	/// <summary>
	/// check defaults to true and is forwarded unchanged.
	/// </summary>
	public void setMesh(Mesh mesh, bool check = true) { tsMeshAnimation_setMesh(self, mesh.getSelf(), check); }
	/// <summary>
	/// Each call builds a new Mesh wrapper around the returned pointer, so repeated calls give
	/// distinct managed objects for one native mesh.
	/// </summary>
	public Mesh getMesh() { return new Mesh(tsMeshAnimation_getMesh_c(self)); }
	public double getMinTime() { return tsMeshAnimation_getMinTime(self); }
	public double getMaxTime() { return tsMeshAnimation_getMaxTime(self); }
	public void setNumTransforms(uint num_transforms) { tsMeshAnimation_setNumTransforms(self, num_transforms); }
	public uint getNumTransforms() { return tsMeshAnimation_getNumTransforms(self); }
	/// <summary>
	/// As with getMesh, each call creates a fresh MeshTransform wrapper for the pointer returned
	/// for node.
	/// </summary>
	public MeshTransform getTransform(uint node) { return new MeshTransform(tsMeshAnimation_getTransform_cu(self, node)); }
	/// <summary>
	/// The keyed setters share a default threshold of 0.000001f, which is forwarded with the key
	/// value.
	/// </summary>
	public void setTransform(double time, uint node, in Matrix4x3d transform, float threshold = 0.000001f) { tsMeshAnimation_setTransform_f64ucM43f(self, time, node, transform, threshold); }
	public void setTranslate(double time, uint node, in Vector3d translate, float threshold = 0.000001f) { tsMeshAnimation_setTranslate(self, time, node, translate, threshold); }
	public void setRotate(double time, uint node, in Quaternionf rotate, float threshold = 0.000001f) { tsMeshAnimation_setRotate(self, time, node, rotate, threshold); }
	public void setScale(double time, uint node, in Vector3f scale, float threshold = 0.000001f) { tsMeshAnimation_setScale(self, time, node, scale, threshold); }
	public void setMorph(double time, uint node, in Vector4f morph, float threshold = 0.000001f) { tsMeshAnimation_setMorph(self, time, node, morph, threshold); }
	/// <summary>
	/// from and to default to plus and minus 3.4028234663852886e+38, the largest finite float
	/// value, so the default bounds span the widest float range.
	/// </summary>
	public void setTime(double time, in Matrix4x3d transform, bool loop = true, double from = -3.4028234663852886e+38, double to = 3.4028234663852886e+38) { tsMeshAnimation_setTime_f64cM43bf64f64(self, time, transform, loop, from, to); }
	/// <summary>
	/// loop has no default here; without it a call such as setTime(t, m) would resolve to the
	/// transform overload above instead.
	/// </summary>
	public void setTime(double time, bool loop, double from = -3.4028234663852886e+38, double to = 3.4028234663852886e+38) { tsMeshAnimation_setTime_f64bf64f64(self, time, loop, from, to); }
	/// <summary>
	/// Each evaluation comes in forms keyed by node index, MeshNode or MeshJoint; the object forms
	/// pass their own handle, and a null argument throws before the native call.
	/// </summary>
	public Matrix4x3d getLocalTransform(uint node) { return tsMeshAnimation_getLocalTransform_cu(self, node); }
	public Matrix4x3d getLocalTransform(MeshNode node) { return tsMeshAnimation_getLocalTransform_ccMN(self, node.getSelf()); }
	public Matrix4x3d getLocalTransform(MeshJoint joint) { return tsMeshAnimation_getLocalTransform_ccMJ(self, joint.getSelf()); }
	public Matrix4x3d getGlobalTransform(uint node) { return tsMeshAnimation_getGlobalTransform_cu(self, node); }
	public Matrix4x3d getGlobalTransform(MeshNode node) { return tsMeshAnimation_getGlobalTransform_ccMN(self, node.getSelf()); }
	public Matrix4x3d getGlobalTransform(MeshJoint joint) { return tsMeshAnimation_getGlobalTransform_ccMJ(self, joint.getSelf()); }
	/// <summary>
	/// Morph weights come back as a Vector4f, the same type that setMorph takes.
	/// </summary>
	public Vector4f getMorphTransform(uint node) { return tsMeshAnimation_getMorphTransform_cu(self, node); }
	public Vector4f getMorphTransform(MeshNode node) { return tsMeshAnimation_getMorphTransform_ccMN(self, node.getSelf()); }
	/// <summary>
	/// Overloads pick the native entry point by argument: the whole animation, one node, one
	/// geometry, or one geometry with explicit morph weights passed by reference.
	/// </summary>
	public BoundBoxd getBoundBox() { return tsMeshAnimation_getBoundBox_c(self); }
	public BoundBoxd getBoundBox(MeshNode node) { return tsMeshAnimation_getBoundBox_ccMN(self, node.getSelf()); }
	public BoundBoxd getBoundBox(MeshGeometry geometry) { return tsMeshAnimation_getBoundBox_ccMG(self, geometry.getSelf()); }
	public BoundBoxd getBoundBox(MeshGeometry geometry, in Vector4f morph) { return tsMeshAnimation_getBoundBox_ccMGcV4(self, geometry.getSelf(), morph); }
	/// <summary>
	/// These two overloads take no time or node, unlike the keyed setTransform, and C# chooses
	/// between them by the parameter type, Vector3d or Matrix4x3d.
	/// </summary>
	public void setTransform(in Vector3d scale) { tsMeshAnimation_setTransform_cV3(self, scale); }
	public void setTransform(in Matrix4x3d transform) { tsMeshAnimation_setTransform_cM43(self, transform); }
	/// <summary>
	/// Uses the same 0.000001f default as the keyed setters.
	/// </summary>
	public void optimizeTransforms(float threshold = 0.000001f) { tsMeshAnimation_optimizeTransforms(self, threshold); }
	/// <summary>
	/// The size is returned as a 64-bit unsigned value straight from the native call.
	/// </summary>
	public ulong getMemory() { return tsMeshAnimation_getMemory(self); }

	/// <summary>
	/// Handles null first, so "if (animation)" is false for both a null reference and an invalid
	/// native object, and no native call is made for null.
	/// </summary>
	public static implicit operator bool(MeshAnimation ptr) { return ptr != null && tsMeshAnimation_isValidPtr(ptr.getSelf()); }

	/// <summary>
	/// Owner appears twice: first as reported by the native object, then as the managed owner field
	/// that controls the finalizer. The format x8 pads each pointer to at least eight hex digits.
	/// </summary>
	public override string ToString() { return "Ixtevio.MeshAnimation: Valid: " + tsMeshAnimation_isValidPtr(self) + "; Owner: " + tsMeshAnimation_isOwnerPtr(self) + "; Const: " + tsMeshAnimation_isConstPtr(self) + "; Count: " + tsMeshAnimation_getCountPtr(self) + "; Internal: 0x" + tsMeshAnimation_getInternalPtr(self).ToString("x8") + "; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner; }

	/// <summary>
	/// Starts as an empty HandleRef and is replaced in every constructor before any method can use
	/// it.
	/// </summary>
	System.Runtime.InteropServices.HandleRef self = new System.Runtime.InteropServices.HandleRef();
	/// <summary>
	/// Set once during construction and read only by the finalizer and ToString.
	/// </summary>
	bool owner = false;
};

}
