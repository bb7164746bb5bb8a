/*
 * Wraps a native mesh attachment object in a managed class and forwards every operation through
 * P/Invoke to the library named by Base.Lib, using the Base.CC calling convention. Each instance
 * holds a HandleRef to the native object and an owner flag. Constructors create or adopt the
 * native pointer, every instance method passes that handle as the first argument, and the
 * finalizer deletes the native object only when owner is set. An attachment carries a type, a
 * name, an optional node link, a string payload, a transform and a list of typed parameters. Those
 * parameters can be reached either by index or by type string, and native strings coming back are
 * turned into managed strings by Base helpers.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixtevio {

public sealed class MeshAttachment {
	/// <summary>
	/// Backed by uint so values pass straight through the native signatures that take or return
	/// MeshAttachment.Type. Members are numbered implicitly from zero, so Unknown is 0 and
	/// CameraOrthographic is 6.
	/// </summary>
	public new enum Type : uint {
		Unknown,
		LightGlobal,
		LightPoint,
		LightSpot,
		LightImage,
		CameraPerspective,
		CameraOrthographic,
		
		/// <summary>
		/// NumTypes follows the last real kind, so its value, 7, equals the number of entries
		/// before it; adding a kind above it moves it along automatically.
		/// </summary>
		NumTypes,
	};
	
	/// <summary>
	/// Each flag is a distinct power of two, so values can be OR-ed into a mask, for example Bool |
	/// Color gives 9, and handed to hasParameterFlag or hasParameterFlags.
	/// </summary>
	public new enum Flags : uint {
		None       = 0,
		Bool       = 1,
		Scalarf32  = 2,
		Vector4f   = 4,
		Color      = 8,
		Name       = 16,
	};
	
	
	/// <summary>
	/// Every import below takes the native object as a HandleRef named self as its first argument.
	/// HandleRef keeps the managed wrapper reachable for the length of the call, so the finalizer
	/// cannot delete the native object while a call is still running. The suffixes on the entry
	/// names keep the native overloads apart.
	/// </summary>
	[DllImport(Base.Lib, CallingConvention = Base.CC)]
	static extern IntPtr tsMeshAttachment_new_s(string name);
	[DllImport(Base.Lib, CallingConvention = Base.CC)]
	static extern IntPtr tsMeshAttachment_new_MATs(MeshAttachment.Type type, string name);
	[DllImport(Base.Lib, CallingConvention = Base.CC)]
	static extern IntPtr tsMeshAttachment_new_MNs(HandleRef node, string name);
	[DllImport(Base.Lib, CallingConvention = Base.CC)]
	static extern void tsMeshAttachment_delete(HandleRef self);
	[DllImport(Base.Lib, CallingConvention = Base.CC)]
	static extern bool tsMeshAttachment_equalPtr(HandleRef self, HandleRef ptr);
	[DllImport(Base.Lib, CallingConvention = Base.CC)]
	static extern IntPtr tsMeshAttachment_copyPtr(HandleRef self);
	[DllImport(Base.Lib, CallingConvention = Base.CC)]
	static extern IntPtr tsMeshAttachment_clonePtr(HandleRef self);
	[DllImport(Base.Lib, CallingConvention = Base.CC)]
	static extern void tsMeshAttachment_clearPtr(HandleRef self);
	[DllImport(Base.Lib, CallingConvention = Base.CC)]
	static extern void tsMeshAttachment_destroyPtr(HandleRef self);
	[DllImport(Base.Lib, CallingConvention = Base.CC)]
	static extern void tsMeshAttachment_acquirePtr(HandleRef self);
	[DllImport(Base.Lib, CallingConvention = Base.CC)]
	static extern void tsMeshAttachment_unacquirePtr(HandleRef self);
	[DllImport(Base.Lib, CallingConvention = Base.CC)]
	static extern bool tsMeshAttachment_isValidPtr(HandleRef self);
	[DllImport(Base.Lib, CallingConvention = Base.CC)]
	static extern bool tsMeshAttachment_isOwnerPtr(HandleRef self);
	[DllImport(Base.Lib, CallingConvention = Base.CC)]
	static extern bool tsMeshAttachment_isConstPtr(HandleRef self);
	[DllImport(Base.Lib, CallingConvention = Base.CC)]
	static extern uint tsMeshAttachment_getCountPtr(HandleRef self);
	[DllImport(Base.Lib, CallingConvention = Base.CC)]
	static extern IntPtr tsMeshAttachment_getInternalPtr(HandleRef self);
	[DllImport(Base.Lib, CallingConvention = Base.CC)]
	static extern void tsMeshAttachment_clear(HandleRef self);
	[DllImport(Base.Lib, CallingConvention = Base.CC)]
	static extern void tsMeshAttachment_setType(HandleRef self, MeshAttachment.Type type);
	[DllImport(Base.Lib, CallingConvention = Base.CC)]
	static extern MeshAttachment.Type tsMeshAttachment_getType(HandleRef self);
	[DllImport(Base.Lib, CallingConvention = Base.CC)]
	static extern IntPtr tsMeshAttachment_getTypeName_MAT(MeshAttachment.Type type);
	[DllImport(Base.Lib, CallingConvention = Base.CC)]
	static extern IntPtr tsMeshAttachment_getTypeName_c(HandleRef self);
	[DllImport(Base.Lib, CallingConvention = Base.CC)]
	static extern bool tsMeshAttachment_isUnknown(HandleRef self);
	[DllImport(Base.Lib, CallingConvention = Base.CC)]
	static extern bool tsMeshAttachment_isLight(HandleRef self);
	[DllImport(Base.Lib, CallingConvention = Base.CC)]
	static extern bool tsMeshAttachment_isCamera(HandleRef self);
	[DllImport(Base.Lib, CallingConvention = Base.CC)]
	static extern void tsMeshAttachment_setName(HandleRef self, string name);
	[DllImport(Base.Lib, CallingConvention = Base.CC)]
	static extern IntPtr tsMeshAttachment_getName(HandleRef self);
	[DllImport(Base.Lib, CallingConvention = Base.CC)]
	static extern void tsMeshAttachment_setNode(HandleRef self, HandleRef node, bool check);
	[DllImport(Base.Lib, CallingConvention = Base.CC)]
	static extern IntPtr tsMeshAttachment_getNode_c(HandleRef self);
	[DllImport(Base.Lib, CallingConvention = Base.CC)]
	static extern void tsMeshAttachment_setData_s(HandleRef self, string data);
	[DllImport(Base.Lib, CallingConvention = Base.CC)]
	static extern void tsMeshAttachment_setData_cS(HandleRef self, HandleRef data);
	[DllImport(Base.Lib, CallingConvention = Base.CC)]
	static extern IntPtr tsMeshAttachment_getData(HandleRef self);
	[DllImport(Base.Lib, CallingConvention = Base.CC)]
	static extern void tsMeshAttachment_clearParameters(HandleRef self);
	[DllImport(Base.Lib, CallingConvention = Base.CC)]
	static extern bool tsMeshAttachment_removeParameter(HandleRef self, string type);
	[DllImport(Base.Lib, CallingConvention = Base.CC)]
	static extern void tsMeshAttachment_copyParameters(HandleRef self, HandleRef attachment);
	[DllImport(Base.Lib, CallingConvention = Base.CC)]
	static extern uint tsMeshAttachment_findParameter(HandleRef self, string type);
	[DllImport(Base.Lib, CallingConvention = Base.CC)]
	static extern bool tsMeshAttachment_hasParameter(HandleRef self, string type);
	[DllImport(Base.Lib, CallingConvention = Base.CC)]
	static extern uint tsMeshAttachment_getNumParameters(HandleRef self);
	[DllImport(Base.Lib, CallingConvention = Base.CC)]
	static extern IntPtr tsMeshAttachment_getParameterType(HandleRef self, uint index);
	[DllImport(Base.Lib, CallingConvention = Base.CC)]
	static extern void tsMeshAttachment_addParameter_sb(HandleRef self, string type, bool value);
	[DllImport(Base.Lib, CallingConvention = Base.CC)]
	static extern void tsMeshAttachment_addParameter_sf(HandleRef self, string type, float value);
	[DllImport(Base.Lib, CallingConvention = Base.CC)]
	static extern void tsMeshAttachment_addParameter_scV4(HandleRef self, string type, in Vector4f vector);
	[DllImport(Base.Lib, CallingConvention = Base.CC)]
	static extern void tsMeshAttachment_addParameter_scC(HandleRef self, string type, in Color color);
	[DllImport(Base.Lib, CallingConvention = Base.CC)]
	static extern void tsMeshAttachment_addParameter_ss(HandleRef self, string type, string name);
	[DllImport(Base.Lib, CallingConvention = Base.CC)]
	static extern void tsMeshAttachment_addParameter_scS(HandleRef self, string type, HandleRef name);
	[DllImport(Base.Lib, CallingConvention = Base.CC)]
	static extern MeshAttachment.Flags tsMeshAttachment_getParameterFlags_cu(HandleRef self, uint index);
	[DllImport(Base.Lib, CallingConvention = Base.CC)]
	static extern bool tsMeshAttachment_hasParameterFlag_cuMAF(HandleRef self, uint index, MeshAttachment.Flags flags);
	[DllImport(Base.Lib, CallingConvention = Base.CC)]
	static extern bool tsMeshAttachment_hasParameterFlags_cuMAF(HandleRef self, uint index, MeshAttachment.Flags flags);
	[DllImport(Base.Lib, CallingConvention = Base.CC)]
	static extern bool tsMeshAttachment_getParameterBool_cub(HandleRef self, uint index, bool value);
	[DllImport(Base.Lib, CallingConvention = Base.CC)]
	static extern float tsMeshAttachment_getParameterScalarf32_cuf(HandleRef self, uint index, float value);
	[DllImport(Base.Lib, CallingConvention = Base.CC)]
	static extern Vector4f tsMeshAttachment_getParameterVector4f_cucV4(HandleRef self, uint index, in Vector4f vector);
	[DllImport(Base.Lib, CallingConvention = Base.CC)]
	static extern Color tsMeshAttachment_getParameterColor_cucC(HandleRef self, uint index, in Color color);
	[DllImport(Base.Lib, CallingConvention = Base.CC)]
	static extern IntPtr tsMeshAttachment_getParameterName_cucS(HandleRef self, uint index, HandleRef name);
	[DllImport(Base.Lib, CallingConvention = Base.CC)]
	static extern MeshAttachment.Flags tsMeshAttachment_getParameterFlags_cs(HandleRef self, string type);
	[DllImport(Base.Lib, CallingConvention = Base.CC)]
	static extern bool tsMeshAttachment_hasParameterFlag_csMAF(HandleRef self, string type, MeshAttachment.Flags flags);
	[DllImport(Base.Lib, CallingConvention = Base.CC)]
	static extern bool tsMeshAttachment_hasParameterFlags_csMAF(HandleRef self, string type, MeshAttachment.Flags flags);
	[DllImport(Base.Lib, CallingConvention = Base.CC)]
	static extern bool tsMeshAttachment_getParameterBool_csb(HandleRef self, string type, bool value);
	[DllImport(Base.Lib, CallingConvention = Base.CC)]
	static extern float tsMeshAttachment_getParameterScalarf32_csf(HandleRef self, string type, float value);
	[DllImport(Base.Lib, CallingConvention = Base.CC)]
	static extern Vector4f tsMeshAttachment_getParameterVector4f_cscV4(HandleRef self, string type, in Vector4f vector);
	[DllImport(Base.Lib, CallingConvention = Base.CC)]
	static extern Color tsMeshAttachment_getParameterColor_cscC(HandleRef self, string type, in Color color);
	[DllImport(Base.Lib, CallingConvention = Base.CC)]
	static extern IntPtr tsMeshAttachment_getParameterName_cscS(HandleRef self, string type, HandleRef name);
	[DllImport(Base.Lib, CallingConvention = Base.CC)]
	static extern void tsMeshAttachment_setTransform_cV3(HandleRef self, in Vector3f scale);
	[DllImport(Base.Lib, CallingConvention = Base.CC)]
	static extern void tsMeshAttachment_setTransform_cM43(HandleRef self, in Matrix4x3f transform);
	[DllImport(Base.Lib, CallingConvention = Base.CC)]
	static extern Matrix4x3f tsMeshAttachment_getTransform(HandleRef self);
	[DllImport(Base.Lib, CallingConvention = Base.CC)]
	static extern int tsMeshAttachment_compare(HandleRef self, HandleRef attachment);
	[DllImport(Base.Lib, CallingConvention = Base.CC)]
	static extern ulong tsMeshAttachment_getMemory(HandleRef self);
	
	
	/// <summary>
	/// Creates a fresh native object and takes ownership of it, so the finalizer will delete it.
	/// </summary>
	public MeshAttachment(string name = "") {
		self = new HandleRef(this, tsMeshAttachment_new_s(name));
		owner = true;
	}
	
	public MeshAttachment(MeshAttachment.Type type, string name = "") {
		self = new HandleRef(this, tsMeshAttachment_new_MATs(type, name));
		owner = true;
	}
	
	/// <summary>
	/// node.getSelf() is evaluated before the native call, so a null node throws
	/// NullReferenceException and no native object is created.
	/// </summary>
	public MeshAttachment(MeshNode node, string name = "") {
		self = new HandleRef(this, tsMeshAttachment_new_MNs(node.getSelf(), name));
		owner = true;
	}
	
	/// <summary>
	/// Wraps the result of copyPtr on the source's handle and marks it owned unconditionally,
	/// unlike the IntPtr constructor, which asks the native side.
	/// </summary>
	public MeshAttachment(MeshAttachment ptr) {
		self = new HandleRef(this, tsMeshAttachment_copyPtr(ptr.getSelf()));
		owner = true;
	}
	
	/// <summary>
	/// Adopts an existing native pointer. Ownership is read from the native object once, here, and
	/// then stays fixed in the owner field. clonePtr and getNode-style callers that receive raw
	/// pointers come through this path.
	/// </summary>
	public MeshAttachment(IntPtr ptr) {
		self = new HandleRef(this, ptr);
		owner = tsMeshAttachment_isOwnerPtr(self);
	}
	
	/// <summary>
	/// Runs on the garbage collector's finalizer thread, so native deletion happens only when the
	/// wrapper is collected. When owner is false, the native object is left untouched.
	/// </summary>
	~MeshAttachment() {
		if(owner) tsMeshAttachment_delete(self);
	}
	
	
	public bool equalPtr(MeshAttachment ptr) { return tsMeshAttachment_equalPtr(self, ptr.getSelf()); }
	/// <summary>
	/// The cloned pointer goes through the IntPtr constructor, so whether the new wrapper deletes
	/// it depends on what native isOwnerPtr reports at that moment.
	/// </summary>
	public MeshAttachment clonePtr() { return new MeshAttachment(tsMeshAttachment_clonePtr(self)); }
	public void clearPtr() { tsMeshAttachment_clearPtr(self); }
	public void destroyPtr() { tsMeshAttachment_destroyPtr(self); }
	public void acquirePtr() { tsMeshAttachment_acquirePtr(self); }
	public void unacquirePtr() { tsMeshAttachment_unacquirePtr(self); }
	public bool isValidPtr() { return tsMeshAttachment_isValidPtr(self); }
	public bool isOwnerPtr() { return tsMeshAttachment_isOwnerPtr(self); }
	public bool isConstPtr() { return tsMeshAttachment_isConstPtr(self); }
	public uint getCountPtr() { return tsMeshAttachment_getCountPtr(self); }
	public IntPtr getInternalPtr() { return tsMeshAttachment_getInternalPtr(self); }
	/// <summary>
	/// getSelf hands out the HandleRef so other wrappers can pass this object into their own native
	/// calls. getSelfPtr exposes only the raw address, without the HandleRef's reachability
	/// guarantee.
	/// </summary>
	public HandleRef getSelf() { return self; }
	public IntPtr getSelfPtr() { return self.Handle; }
	
	
	public void clear() { tsMeshAttachment_clear(self); }
	
	/// <summary>
	/// setType and getType carry the enum as a uint. isUnknown, isLight and isCamera are separate
	/// native queries on the same object rather than checks done on getType in managed code.
	/// </summary>
	public void setType(MeshAttachment.Type type) { tsMeshAttachment_setType(self, type); }
	public MeshAttachment.Type getType() { return tsMeshAttachment_getType(self); }
	/// <summary>
	/// The static form maps an enum value to its name without needing an instance. The instance
	/// form below returns the name of this object's current type; both convert the result through
	/// Base.getCString.
	/// </summary>
	public static string getTypeName(MeshAttachment.Type type) { return Base.getCString(tsMeshAttachment_getTypeName_MAT(type)); }
	public string getTypeName() { return Base.getCString(tsMeshAttachment_getTypeName_c(self)); }
	public bool isUnknown() { return tsMeshAttachment_isUnknown(self); }
	public bool isLight() { return tsMeshAttachment_isLight(self); }
	public bool isCamera() { return tsMeshAttachment_isCamera(self); }
	
	/// <summary>
	/// Names go in as managed strings and come back through Base.getString.
	/// </summary>
	public void setName(string name) { tsMeshAttachment_setName(self, name); }
	public string getName() { return Base.getString(tsMeshAttachment_getName(self)); }
	
	/// <summary>
	/// check defaults to true and is forwarded unchanged. Because node.getSelf() is read first, a
	/// null node throws before reaching native code.
	/// </summary>
	public void setNode(MeshNode node, bool check = true) { tsMeshAttachment_setNode(self, node.getSelf(), check); }
	/// <summary>
	/// Wraps the returned pointer in a new MeshNode on every call, so two calls give distinct
	/// managed objects even for the same native node.
	/// </summary>
	public MeshNode getNode() { return new MeshNode(tsMeshAttachment_getNode_c(self)); }
	
	public void setData(string data) { tsMeshAttachment_setData_s(self, data); }
	/// <summary>
	/// This overload takes the library's own String wrapper rather than System.String and passes
	/// its handle. The lowercase string overload above is marshalled from a managed string instead.
	/// </summary>
	public void setData(String data) { tsMeshAttachment_setData_cS(self, data.getSelf()); }
	public string getData() { return Base.getString(tsMeshAttachment_getData(self)); }
	
	
	/// <summary>
	/// removeParameter reports through its bool result what the native removal returned.
	/// copyParameters passes the other attachment's handle as the second argument.
	/// </summary>
	public void clearParameters() { tsMeshAttachment_clearParameters(self); }
	public bool removeParameter(string type) { return tsMeshAttachment_removeParameter(self, type); }
	public void copyParameters(MeshAttachment attachment) { tsMeshAttachment_copyParameters(self, attachment.getSelf()); }
	
	/// <summary>
	/// findParameter returns a uint position usable with the index-based accessors below.
	/// hasParameter answers the lookup as a bool instead.
	/// </summary>
	public uint findParameter(string type) { return tsMeshAttachment_findParameter(self, type); }
	public bool hasParameter(string type) { return tsMeshAttachment_hasParameter(self, type); }
	public uint getNumParameters() { return tsMeshAttachment_getNumParameters(self); }
	public string getParameterType(uint index) { return Base.getString(tsMeshAttachment_getParameterType(self, index)); }
	
	/// <summary>
	/// The addParameter overloads differ only by value type, and each routes to its own native
	/// entry. The Vector4f and Color forms pass the struct by readonly reference through in, so no
	/// managed copy is made for the call.
	/// </summary>
	public void addParameter(string type, bool value) { tsMeshAttachment_addParameter_sb(self, type, value); }
	public void addParameter(string type, float value) { tsMeshAttachment_addParameter_sf(self, type, value); }
	public void addParameter(string type, in Vector4f vector) { tsMeshAttachment_addParameter_scV4(self, type, vector); }
	public void addParameter(string type, in Color color) { tsMeshAttachment_addParameter_scC(self, type, color); }
	public void addParameter(string type, string name) { tsMeshAttachment_addParameter_ss(self, type, name); }
	public void addParameter(string type, String name) { tsMeshAttachment_addParameter_scS(self, type, name.getSelf()); }
	
	/// <summary>
	/// Index-based accessors expect an index from 0 to getNumParameters() minus one. The second
	/// argument of each getter is forwarded unchanged to the native call, with false and 0 as the
	/// managed defaults for the bool and float forms.
	/// </summary>
	public MeshAttachment.Flags getParameterFlags(uint index) { return tsMeshAttachment_getParameterFlags_cu(self, index); }
	public bool hasParameterFlag(uint index, MeshAttachment.Flags flags) { return tsMeshAttachment_hasParameterFlag_cuMAF(self, index, flags); }
	public bool hasParameterFlags(uint index, MeshAttachment.Flags flags) { return tsMeshAttachment_hasParameterFlags_cuMAF(self, index, flags); }
	public bool getParameterBool(uint index, bool value = false) { return tsMeshAttachment_getParameterBool_cub(self, index, value); }
	public float getParameterScalarf32(uint index, float value = 0) { return tsMeshAttachment_getParameterScalarf32_cuf(self, index, value); }
	public Vector4f getParameterVector4f(uint index, in Vector4f vector) { return tsMeshAttachment_getParameterVector4f_cucV4(self, index, vector); }
	public Color getParameterColor(uint index, in Color color) { return tsMeshAttachment_getParameterColor_cucC(self, index, color); }
	/// <summary>
	/// A null name is replaced by Base.Null, so no method is called on a null reference; otherwise
	/// the String wrapper's handle is passed. The returned pointer is turned into a managed string
	/// by Base.getString.
	/// </summary>
	public string getParameterName(uint index, String name = null) { return Base.getString(tsMeshAttachment_getParameterName_cucS(self, index, name != null ? name.getSelf() : Base.Null)); }
	
	/// <summary>
	/// These are the same queries keyed by the parameter type string instead of an index. Each
	/// calls its own native entry rather than going through findParameter in managed code.
	/// </summary>
	public MeshAttachment.Flags getParameterFlags(string type) { return tsMeshAttachment_getParameterFlags_cs(self, type); }
	public bool hasParameterFlag(string type, MeshAttachment.Flags flags) { return tsMeshAttachment_hasParameterFlag_csMAF(self, type, flags); }
	public bool hasParameterFlags(string type, MeshAttachment.Flags flags) { return tsMeshAttachment_hasParameterFlags_csMAF(self, type, flags); }
	public bool getParameterBool(string type, bool value = false) { return tsMeshAttachment_getParameterBool_csb(self, type, value); }
	public float getParameterScalarf32(string type, float value = 0) { return tsMeshAttachment_getParameterScalarf32_csf(self, type, value); }
	public Vector4f getParameterVector4f(string type, in Vector4f vector) { return tsMeshAttachment_getParameterVector4f_cscV4(self, type, vector); }
	public Color getParameterColor(string type, in Color color) { return tsMeshAttachment_getParameterColor_cscC(self, type, color); }
	public string getParameterName(string type, String name = null) { return Base.getString(tsMeshAttachment_getParameterName_cscS(self, type, name != null ? name.getSelf() : Base.Null)); }
	
	
	/// <summary>
	/// One overload takes only a Vector3f scale, the other a full Matrix4x3f, and both pass by
	/// readonly reference. getTransform returns the matrix by value.
	/// </summary>
	public void setTransform(in Vector3f scale) { tsMeshAttachment_setTransform_cV3(self, scale); }
	public void setTransform(in Matrix4x3f transform) { tsMeshAttachment_setTransform_cM43(self, transform); }
	public Matrix4x3f getTransform() { return tsMeshAttachment_getTransform(self); }
	
	/// <summary>
	/// Returns the native comparison result as an int. attachment.getSelf() makes a null argument
	/// throw before the call.
	/// </summary>
	public int compare(MeshAttachment attachment) { return tsMeshAttachment_compare(self, attachment.getSelf()); }
	
	/// <summary>
	/// Passes the native memory figure back unchanged as an unsigned 64-bit value.
	/// </summary>
	public ulong getMemory() { return tsMeshAttachment_getMemory(self); }
	
	
	/// <summary>
	/// Builds a diagnostic line from live native queries plus the managed state. The first Owner
	/// entry is what the native object reports now, and the last is the flag fixed at construction
	/// that governs the finalizer. Format x8 pads hex addresses to at least eight digits, so 0x1a0
	/// prints as 000001a0, while wider 64-bit addresses print in full.
	/// </summary>
	public override string ToString() {
		return "Ixtevio.MeshAttachment: " +
				"Valid: " + tsMeshAttachment_isValidPtr(self).ToString() + "; " +
				"Owner: " + tsMeshAttachment_isOwnerPtr(self).ToString() + "; " +
				"Const: " + tsMeshAttachment_isConstPtr(self).ToString() + "; " +
				"Count: " + tsMeshAttachment_getCountPtr(self).ToString() + "; " +
				"Internal: 0x" + tsMeshAttachment_getInternalPtr(self).ToString("x8") + "; " +
				"Self: 0x" + self.Handle.ToString("x8") + "; " +
				"Owner: " + owner.ToString();
	}
	
	/// <summary>
	/// Lets callers write if (attachment) to test that the reference is non-null and that the
	/// native object reports valid. The null check short-circuits, so no native call is made for
	/// null.
	/// </summary>
	public static implicit operator bool(MeshAttachment ptr) { return ptr != null && tsMeshAttachment_isValidPtr(ptr.getSelf()); }
	
	
	/// <summary>
	/// Handle to the native object, set once in a constructor and passed to every import.
	/// </summary>
	private HandleRef self;
	/// <summary>
	/// True when this wrapper must delete the native object in its finalizer. It is set by the
	/// creating constructors, or taken from isOwnerPtr when a raw pointer is adopted.
	/// </summary>
	private bool owner;
	
}

}
