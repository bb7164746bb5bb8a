/*
 * Wraps a native mesh-index object through P/Invoke calls into one native library. Each instance
 * holds a HandleRef to the native object and an owner flag. Most public methods pass that handle
 * to a matching extern function and return its result unchanged, and native string pointers are
 * converted through Base helpers. Constructors that create or copy an object mark it owned, so the
 * finalizer deletes it. The raw-pointer constructor asks the native side whether it owns the
 * pointer, and methods returning new index sets, such as clonePtr, toFormat and toType, wrap their
 * results through that constructor.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixtevio {

/// <summary>
/// A sealed managed proxy that holds no index data itself. Every query or change goes through the
/// native object, so two wrappers around the same pointer see each other's changes.
/// </summary>
public sealed class MeshIndices {

	/* MeshIndices.Type enumeration
	 */
	public enum Type : uint {
		Unknown = 0,
		Point,
		Line,
		Triangle,
		Quadrilateral,
		Tetrahedron,
		Material,
		Island,
		Group,
		Joint,
		Edge,
		/// <summary>
		/// NumTypes comes out as 11: Unknown is 0 and each following member adds one, so Edge is
		/// 10. It counts the kinds before it and is not a kind itself.
		/// </summary>
		NumTypes,
	}

	/// <summary>
	/// HandleRef pairs the native pointer with this wrapper, so the garbage collector keeps the
	/// wrapper alive until a P/Invoke call using it returns. The finalizer therefore cannot run in
	/// the middle of such a call.
	/// </summary>
	HandleRef self;
	/// <summary>
	/// Set in each constructor and read only by the finalizer, which deletes the native object only
	/// when this is true.
	/// </summary>
	bool owner;

	/// <summary>
	/// Every declaration below must match its native export exactly in name, parameter order and
	/// types. Managed strings are marshaled with the default string marshaling, and enum arguments
	/// travel as their underlying integer values.
	/// </summary>
	[DllImport("libIxtevioC_arm64d.dylib")] static extern IntPtr tsMeshIndices_new_s(string name);
	[DllImport("libIxtevioC_arm64d.dylib")] static extern IntPtr tsMeshIndices_new_MITFs(Type type, Format format, string name);
	[DllImport("libIxtevioC_arm64d.dylib")] static extern IntPtr tsMeshIndices_new_MITFus(Type type, Format format, uint size, string name);
	[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsMeshIndices_delete(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")] static extern bool tsMeshIndices_equalPtr(HandleRef self, HandleRef ptr);
	[DllImport("libIxtevioC_arm64d.dylib")] static extern IntPtr tsMeshIndices_copyPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")] static extern IntPtr tsMeshIndices_clonePtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsMeshIndices_clearPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsMeshIndices_destroyPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsMeshIndices_acquirePtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsMeshIndices_unacquirePtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")] static extern bool tsMeshIndices_isValidPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")] static extern bool tsMeshIndices_isOwnerPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")] static extern bool tsMeshIndices_isConstPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")] static extern uint tsMeshIndices_getCountPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")] static extern IntPtr tsMeshIndices_getInternalPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsMeshIndices_clear(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsMeshIndices_setName(HandleRef self, string name);
	[DllImport("libIxtevioC_arm64d.dylib")] static extern IntPtr tsMeshIndices_getName(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsMeshIndices_create(HandleRef self, Type type, Format format, uint size);
	[DllImport("libIxtevioC_arm64d.dylib")] static extern Type tsMeshIndices_getType(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")] static extern IntPtr tsMeshIndices_getTypeName_MIT(Type type);
	[DllImport("libIxtevioC_arm64d.dylib")] static extern IntPtr tsMeshIndices_getTypeName_c(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")] static extern bool tsMeshIndices_isUnknown(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")] static extern bool tsMeshIndices_isPoint(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")] static extern bool tsMeshIndices_isLine(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")] static extern bool tsMeshIndices_isTriangle(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")] static extern bool tsMeshIndices_isQuadrilateral(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")] static extern bool tsMeshIndices_isTetrahedron(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")] static extern bool tsMeshIndices_isPrimitive(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")] static extern bool tsMeshIndices_isSolid(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")] static extern bool tsMeshIndices_isVolume(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")] static extern bool tsMeshIndices_isMaterial(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")] static extern bool tsMeshIndices_isGroup(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")] static extern bool tsMeshIndices_isJoint(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")] static extern bool tsMeshIndices_isEdge(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")] static extern uint tsMeshIndices_getPrimitiveSize(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")] static extern Format tsMeshIndices_getFormat(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")] static extern IntPtr tsMeshIndices_getFormatName(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsMeshIndices_setGeometry(HandleRef self, HandleRef geometry, bool check);
	[DllImport("libIxtevioC_arm64d.dylib")] static extern IntPtr tsMeshIndices_getGeometry_c(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsMeshIndices_setSize(HandleRef self, uint size, bool discard, bool clear);
	[DllImport("libIxtevioC_arm64d.dylib")] static extern uint tsMeshIndices_getSize(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")] static extern uint tsMeshIndices_getStride(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")] static extern ulong tsMeshIndices_getBytes(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsMeshIndices_setData_uuu(HandleRef self, uint value, uint size, uint offset);
	[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsMeshIndices_setData_pFuu(HandleRef self, IntPtr src, Format format, uint size, uint repeat);
	[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsMeshIndices_getData_cprFuu(HandleRef self, IntPtr dest, Format format, uint size, uint repeat);
	[DllImport("libIxtevioC_arm64d.dylib")] static extern IntPtr tsMeshIndices_getData_c(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsMeshIndices_set_uu(HandleRef self, uint index, uint value);
	[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsMeshIndices_set_uuu(HandleRef self, uint index, uint value_0, uint value_1);
	[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsMeshIndices_set_uuuu(HandleRef self, uint index, uint value_0, uint value_1, uint value_2);
	[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsMeshIndices_set_uuuuu(HandleRef self, uint index, uint value_0, uint value_1, uint value_2, uint value_3);
	[DllImport("libIxtevioC_arm64d.dylib")] static extern uint tsMeshIndices_get_cu(HandleRef self, uint index);
	[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsMeshIndices_get_cuurur(HandleRef self, uint index, ref uint value_0, ref uint value_1);
	[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsMeshIndices_get_cuururur(HandleRef self, uint index, ref uint value_0, ref uint value_1, ref uint value_2);
	[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsMeshIndices_get_cuurururur(HandleRef self, uint index, ref uint value_0, ref uint value_1, ref uint value_2, ref uint value_3);
	[DllImport("libIxtevioC_arm64d.dylib")] static extern IntPtr tsMeshIndices_getPtr_cu(HandleRef self, uint index);
	[DllImport("libIxtevioC_arm64d.dylib")] static extern bool tsMeshIndices_isDirect(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")] static extern bool tsMeshIndices_isUniform(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")] static extern uint tsMeshIndices_getMinIndex(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")] static extern uint tsMeshIndices_getMaxIndex(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")] static extern int tsMeshIndices_compare(HandleRef self, HandleRef indices);
	[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsMeshIndices_addIndices(HandleRef self, HandleRef indices, uint offset, bool expand);
	[DllImport("libIxtevioC_arm64d.dylib")] static extern IntPtr tsMeshIndices_toFormat(HandleRef self, Format format);
	[DllImport("libIxtevioC_arm64d.dylib")] static extern IntPtr tsMeshIndices_toType_cMIT(HandleRef self, Type type);
	[DllImport("libIxtevioC_arm64d.dylib")] static extern IntPtr tsMeshIndices_toType_cMITcMA(HandleRef self, Type type, HandleRef position_attribute);
	[DllImport("libIxtevioC_arm64d.dylib")] static extern ulong tsMeshIndices_getMemory(HandleRef self);

	/// <summary>
	/// The empty default name is still passed to the native constructor, which receives an empty
	/// string rather than null.
	/// </summary>
	public MeshIndices(string name = "") {
		self = new HandleRef(this, tsMeshIndices_new_s(name));
		owner = true;
	}

	public MeshIndices(Type type, Format format, string name = "") {
		self = new HandleRef(this, tsMeshIndices_new_MITFs(type, format, name));
		owner = true;
	}

	public MeshIndices(Type type, Format format, uint size, string name = "") {
		self = new HandleRef(this, tsMeshIndices_new_MITFus(type, format, size, name));
		owner = true;
	}

	/// <summary>
	/// The pointer returned by copyPtr is always treated as owned, unlike the raw-pointer
	/// constructor, which asks the native side. A null argument throws on ptr.getSelf() before any
	/// native call is made.
	/// </summary>
	public MeshIndices(MeshIndices ptr) {
		self = new HandleRef(this, tsMeshIndices_copyPtr(ptr.getSelf()));
		owner = true;
	}

	/// <summary>
	/// Ownership is taken from the native isOwnerPtr result, so a borrowed pointer is left for its
	/// real owner to delete. A wrapped owned pointer is deleted when this wrapper is finalized.
	/// </summary>
	public MeshIndices(IntPtr ptr) {
		self = new HandleRef(this, ptr);
		owner = tsMeshIndices_isOwnerPtr(self);
	}

	/// <summary>
	/// This runs on the finalizer thread at a time the garbage collector chooses, so the native
	/// object is released only after this wrapper becomes unreachable. The class has no explicit
	/// release path.
	/// </summary>
	~MeshIndices() {
		if(owner) tsMeshIndices_delete(self);
	}

	public bool equalPtr(MeshIndices ptr) { return tsMeshIndices_equalPtr(self, ptr.getSelf()); }
	/// <summary>
	/// The cloned pointer goes through the raw-pointer constructor, so whether the new wrapper
	/// deletes it depends on what the native side reports for that pointer.
	/// </summary>
	public MeshIndices clonePtr() { return new MeshIndices(tsMeshIndices_clonePtr(self)); }
	public void clearPtr() { tsMeshIndices_clearPtr(self); }
	public void destroyPtr() { tsMeshIndices_destroyPtr(self); }
	public void acquirePtr() { tsMeshIndices_acquirePtr(self); }
	public void unacquirePtr() { tsMeshIndices_unacquirePtr(self); }
	public bool isValidPtr() { return tsMeshIndices_isValidPtr(self); }
	public bool isOwnerPtr() { return tsMeshIndices_isOwnerPtr(self); }
	public bool isConstPtr() { return tsMeshIndices_isConstPtr(self); }
	public uint getCountPtr() { return tsMeshIndices_getCountPtr(self); }
	public IntPtr getInternalPtr() { return tsMeshIndices_getInternalPtr(self); }

	/// <summary>
	/// Used to hand this object to native calls made by other wrappers, as setGeometry does with
	/// geometry.getSelf().
	/// </summary>
	public HandleRef getSelf() { return self; }
	/// <summary>
	/// Returns the bare pointer without the HandleRef. The caller must keep this wrapper reachable
	/// while using it, or the finalizer may delete the object it points to.
	/// </summary>
	public IntPtr getSelfPtr() { return self.Handle; }

	public void clear() { tsMeshIndices_clear(self); }
	public void setName(string name) { tsMeshIndices_setName(self, name); }
	public string getName() { return Base.getString(tsMeshIndices_getName(self)); }
	/// <summary>
	/// A size of 0 is forwarded as given. What the native object does with a zero size is decided
	/// natively.
	/// </summary>
	public void create(Type type, Format format, uint size = 0) { tsMeshIndices_create(self, type, format, size); }
	public Type getType() { return tsMeshIndices_getType(self); }
	/// <summary>
	/// A static overload, so it needs no instance and no handle. It returns the native name for any
	/// enum value.
	/// </summary>
	public static string getTypeName(Type type) { return Base.getCString(tsMeshIndices_getTypeName_MIT(type)); }
	public string getTypeName() { return Base.getCString(tsMeshIndices_getTypeName_c(self)); }
	public bool isUnknown() { return tsMeshIndices_isUnknown(self); }
	public bool isPoint() { return tsMeshIndices_isPoint(self); }
	public bool isLine() { return tsMeshIndices_isLine(self); }
	public bool isTriangle() { return tsMeshIndices_isTriangle(self); }
	public bool isQuadrilateral() { return tsMeshIndices_isQuadrilateral(self); }
	public bool isTetrahedron() { return tsMeshIndices_isTetrahedron(self); }
	public bool isPrimitive() { return tsMeshIndices_isPrimitive(self); }
	public bool isSolid() { return tsMeshIndices_isSolid(self); }
	public bool isVolume() { return tsMeshIndices_isVolume(self); }
	public bool isMaterial() { return tsMeshIndices_isMaterial(self); }
	public bool isGroup() { return tsMeshIndices_isGroup(self); }
	public bool isJoint() { return tsMeshIndices_isJoint(self); }
	public bool isEdge() { return tsMeshIndices_isEdge(self); }
	public uint getPrimitiveSize() { return tsMeshIndices_getPrimitiveSize(self); }
	public Format getFormat() { return tsMeshIndices_getFormat(self); }
	public string getFormatName() { return Base.getCString(tsMeshIndices_getFormatName(self)); }
	/// <summary>
	/// A null geometry throws when geometry.getSelf() is called, before the native function is
	/// reached. The check flag is true unless the caller turns it off.
	/// </summary>
	public void setGeometry(MeshGeometry geometry, bool check = true) { tsMeshIndices_setGeometry(self, geometry.getSelf(), check); }
	/// <summary>
	/// Each call builds a new MeshGeometry around the returned pointer. That wrapper decides for
	/// itself whether it owns the pointer.
	/// </summary>
	public MeshGeometry getGeometry() { return new MeshGeometry(tsMeshIndices_getGeometry_c(self)); }
	/// <summary>
	/// The default discard is true and the default clear is false. Both are forwarded unchanged
	/// along with the new size.
	/// </summary>
	public void setSize(uint size, bool discard = true, bool clear = false) { tsMeshIndices_setSize(self, size, discard, clear); }
	public uint getSize() { return tsMeshIndices_getSize(self); }
	public uint getStride() { return tsMeshIndices_getStride(self); }
	public ulong getBytes() { return tsMeshIndices_getBytes(self); }
	/// <summary>
	/// Writes one repeated index value. The size and offset both default to 0 and are passed
	/// through as given.
	/// </summary>
	public void setData(uint value, uint size = 0, uint offset = 0) { tsMeshIndices_setData_uuu(self, value, size, offset); }
	/// <summary>
	/// src is an unmanaged pointer that the native side reads from. The memory must stay valid and
	/// unmoved for the whole call, so pinned or native memory is needed. Format.Unknown and repeat
	/// = 1 are the defaults.
	/// </summary>
	public void setData(IntPtr src, Format format = Format.Unknown, uint size = 0, uint repeat = 1) { tsMeshIndices_setData_pFuu(self, src, format, size, repeat); }
	/// <summary>
	/// dest must point to memory the caller has allocated and that is large enough for what the
	/// native side writes.
	/// </summary>
	public void getData(IntPtr dest, Format format = Format.Unknown, uint size = 0, uint repeat = 1) { tsMeshIndices_getData_cprFuu(self, dest, format, size, repeat); }
	/// <summary>
	/// Returns the native buffer address directly. Like getSelfPtr, it is only meaningful while
	/// this wrapper and its native object are alive.
	/// </summary>
	public IntPtr getData() { return tsMeshIndices_getData_c(self); }
	public void set(uint index, uint value) { tsMeshIndices_set_uu(self, index, value); }
	/// <summary>
	/// The overloads with two, three and four values write that many consecutive values in one
	/// native call for a single index. They pair with the get overloads below.
	/// </summary>
	public void set(uint index, uint value_0, uint value_1) { tsMeshIndices_set_uuu(self, index, value_0, value_1); }
	public void set(uint index, uint value_0, uint value_1, uint value_2) { tsMeshIndices_set_uuuu(self, index, value_0, value_1, value_2); }
	public void set(uint index, uint value_0, uint value_1, uint value_2, uint value_3) { tsMeshIndices_set_uuuuu(self, index, value_0, value_1, value_2, value_3); }
	public uint get(uint index) { return tsMeshIndices_get_cu(self, index); }
	/// <summary>
	/// The values are passed by reference so that the native function can write them. The caller's
	/// variables hold the results when the call returns.
	/// </summary>
	public void get(uint index, ref uint value_0, ref uint value_1) { tsMeshIndices_get_cuurur(self, index, ref value_0, ref value_1); }
	public void get(uint index, ref uint value_0, ref uint value_1, ref uint value_2) { tsMeshIndices_get_cuururur(self, index, ref value_0, ref value_1, ref value_2); }
	public void get(uint index, ref uint value_0, ref uint value_1, ref uint value_2, ref uint value_3) { tsMeshIndices_get_cuurururur(self, index, ref value_0, ref value_1, ref value_2, ref value_3); }
	public IntPtr getPtr(uint index) { return tsMeshIndices_getPtr_cu(self, index); }
	public bool isDirect() { return tsMeshIndices_isDirect(self); }
	public bool isUniform() { return tsMeshIndices_isUniform(self); }
	public uint getMinIndex() { return tsMeshIndices_getMinIndex(self); }
	public uint getMaxIndex() { return tsMeshIndices_getMaxIndex(self); }
	/// <summary>
	/// The native int result is returned unchanged. A null argument throws on indices.getSelf().
	/// </summary>
	public int compare(MeshIndices indices) { return tsMeshIndices_compare(self, indices.getSelf()); }
	/// <summary>
	/// offset has no default and must always be given. expand defaults to false.
	/// </summary>
	public void addIndices(MeshIndices indices, uint offset, bool expand = false) { tsMeshIndices_addIndices(self, indices.getSelf(), offset, expand); }
	/// <summary>
	/// The conversion result is a new wrapper, and this object is not changed by this call.
	/// Ownership of the result follows the native isOwnerPtr answer.
	/// </summary>
	public MeshIndices toFormat(Format format) { return new MeshIndices(tsMeshIndices_toFormat(self, format)); }
	public MeshIndices toType(Type type) { return new MeshIndices(tsMeshIndices_toType_cMIT(self, type)); }
	/// <summary>
	/// position_attribute must not be null, because its handle is read before the native call.
	/// </summary>
	public MeshIndices toType(Type type, MeshAttribute position_attribute) { return new MeshIndices(tsMeshIndices_toType_cMITcMA(self, type, position_attribute.getSelf())); }
	public ulong getMemory() { return tsMeshIndices_getMemory(self); }

	/// <summary>
	/// "Owner" appears twice in the output. The first is the native isOwnerPtr answer and the last
	/// is the managed owner field, so the two can be compared. The "x8" format pads the handle to
	/// at least eight hex digits, and a longer pointer prints in full.
	/// </summary>
	public override string ToString() { return "Ixtevio.MeshIndices: Valid: " + tsMeshIndices_isValidPtr(self) + "; Owner: " + tsMeshIndices_isOwnerPtr(self) + "; Const: " + tsMeshIndices_isConstPtr(self) + "; Count: " + tsMeshIndices_getCountPtr(self) + "; Internal: 0x" + tsMeshIndices_getInternalPtr(self).ToString("x8") + "; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner; }
	/// <summary>
	/// The null check comes first, so a null reference converts to false instead of throwing.
	/// Otherwise the result is the native validity check, so a wrapper whose native object reports
	/// invalid is also false.
	/// </summary>
	public static implicit operator bool(MeshIndices ptr) { return ptr != null && tsMeshIndices_isValidPtr(ptr.getSelf()); }
};

}
