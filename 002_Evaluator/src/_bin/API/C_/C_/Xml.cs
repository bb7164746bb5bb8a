/*
 * Wraps a native XML node behind a managed class. Each public method passes the node handle held
 * in self, plus its own arguments, to a matching Cdecl export of the native library and returns
 * the result. String results go through Base.getString, and node pointers come back as new Xml
 * wrappers. Constructors create or copy a native node and own it; wrappers built from a raw
 * pointer take their ownership from the native side, and the finalizer deletes only owned nodes.
 * Node, text-data and attribute access come in overloads for built-in strings, this namespace's
 * String type, integers with a radix, floating values with digit formatting, and arrays with a
 * separate count. Any String, Stream or Xml argument read through getSelf throws
 * NullReferenceException before the native call when it is null.
 */
using System;
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace Ixtevio {

/// <summary>
/// Sealed and without IDisposable, so an owned native node is deleted in the finalizer, at a time
/// the garbage collector chooses.
/// </summary>
public sealed class Xml {

	/// <summary>
	/// Every DllImport in the class names this constant, so changing it redirects all native calls
	/// at once; the runtime binds each import the first time it is called.
	/// </summary>
	const string library = "libIxtevioC_arm64d.dylib";

	/// <summary>
	/// Native node pointer paired with this wrapper; HandleRef keeps the wrapper reachable until
	/// each P/Invoke returns, so the finalizer cannot delete the node during a native call that
	/// uses it.
	/// </summary>
	private HandleRef self;
	/// <summary>
	/// Decides whether the finalizer deletes the node; it is set only in the constructors, so later
	/// calls such as acquirePtr or unacquirePtr do not change it.
	/// </summary>
	private bool owner;

	/// <summary>
	/// All imports use Cdecl; bool parameters and results use the default P/Invoke marshaling, a
	/// four-byte integer, since none carries a MarshalAs for bool.
	/// </summary>
	[DllImport(library, CallingConvention = CallingConvention.Cdecl)]
	private static extern IntPtr tsXml_new();
	/// <summary>
	/// Creates an empty native node and marks this wrapper as its owner.
	/// </summary>
	public Xml() {
		self = new HandleRef(this, tsXml_new());
		owner = true;
	}

	/// <summary>
	/// CharSet.Ansi marshals each string argument as a null-terminated ANSI copy that lives only
	/// for the call.
	/// </summary>
	[DllImport(library, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
	private static extern IntPtr tsXml_new_ss(string name, string attributes);
	/// <summary>
	/// When attributes is omitted it is an empty string, not null, so the native side receives a
	/// pointer to an empty C string.
	/// </summary>
	public Xml(string name, string attributes = "") {
		self = new HandleRef(this, tsXml_new_ss(name, attributes));
		owner = true;
	}

	/// <summary>
	/// No CharSet is given, but DllImport defaults to ANSI, so attributes marshals the same way as
	/// in the plain-string constructor.
	/// </summary>
	[DllImport(library, CallingConvention = CallingConvention.Cdecl)]
	private static extern IntPtr tsXml_new_cSs(HandleRef name, string attributes);
	/// <summary>
	/// String here resolves to the String type of this namespace, not System.String, because the
	/// enclosing namespace is searched before the using System directive; a null name throws at
	/// getSelf.
	/// </summary>
	public Xml(String name, string attributes = "") {
		self = new HandleRef(this, tsXml_new_cSs(name.getSelf(), attributes));
		owner = true;
	}

	[DllImport(library, CallingConvention = CallingConvention.Cdecl)]
	private static extern IntPtr tsXml_new_Xss(ref IntPtr parent, string name, string attributes);
	/// <summary>
	/// The in modifier only passes the reference read-only; it has no effect on how parent reaches
	/// native code.
	/// </summary>
	public Xml(in Xml parent, string name, string attributes = "") {
		// A null parent becomes IntPtr.Zero instead of throwing, so the native side receives a
		// zero parent.
		IntPtr parent_self = (parent != null) ? parent.getSelfPtr() : IntPtr.Zero;
		// The parent pointer goes by reference to a local copy, so anything the native side writes
		// back lands in parent_self and is dropped; the parent wrapper's own handle is left
		// unchanged.
		self = new HandleRef(this, tsXml_new_Xss(ref parent_self, name, attributes));
		owner = true;
	}

	[DllImport(library, CallingConvention = CallingConvention.Cdecl)]
	private static extern IntPtr tsXml_new_XcSs(ref IntPtr parent, HandleRef name, string attributes);
	/// <summary>
	/// Same as the constructor above, with the name given as this namespace's String; name must not
	/// be null, while parent may be.
	/// </summary>
	public Xml(in Xml parent, String name, string attributes = "") {
		IntPtr parent_self = (parent != null) ? parent.getSelfPtr() : IntPtr.Zero;
		self = new HandleRef(this, tsXml_new_XcSs(ref parent_self, name.getSelf(), attributes));
		owner = true;
	}

	/// <summary>
	/// The new pointer comes from tsXml_copyPtr on ptr's handle, and owner is set to true without
	/// asking the native side; ptr must not be null.
	/// </summary>
	public Xml(Xml ptr) {
		self = new HandleRef(this, tsXml_copyPtr(ptr.getSelf()));
		owner = true;
	}

	/// <summary>
	/// Wraps an existing pointer without copying it or checking it for zero. Every method below
	/// that returns an Xml builds it through this constructor, so each such result is a fresh
	/// wrapper object.
	/// </summary>
	public Xml(IntPtr ptr) {
		self = new HandleRef(this, ptr);
		// Ownership is read from the native object now held in self, so the finalizer deletes this
		// node only if the native side reported this handle as owner at construction time.
		owner = tsXml_isOwnerPtr(self);
	}

	[DllImport(library, CallingConvention = CallingConvention.Cdecl)]
	private static extern void tsXml_delete(HandleRef self);
	/// <summary>
	/// Runs on the finalizer thread after the wrapper becomes unreachable; wrappers with owner
	/// false never call tsXml_delete, whatever happened to the node since construction.
	/// </summary>
	~Xml() {
		if(owner) tsXml_delete(self);
	}

	[DllImport(library, CallingConvention = CallingConvention.Cdecl)]
	private static extern bool tsXml_equalPtr(HandleRef self, HandleRef ptr);
	/// <summary>
	/// Compares natively through the two handles rather than by wrapper identity; two wrappers from
	/// separate getChild calls are always different objects, so == cannot be used here. ptr must
	/// not be null.
	/// </summary>
	public bool equalPtr(Xml ptr) {
		return tsXml_equalPtr(self, ptr.getSelf());
	}

	/// <summary>
	/// Has no public wrapper of its own; it is used only by the Xml(Xml) constructor.
	/// </summary>
	[DllImport(library, CallingConvention = CallingConvention.Cdecl)]
	private static extern IntPtr tsXml_copyPtr(HandleRef self);
	[DllImport(library, CallingConvention = CallingConvention.Cdecl)]
	private static extern IntPtr tsXml_clonePtr(HandleRef self);
	/// <summary>
	/// The clone pointer goes through the IntPtr constructor, so whether the clone is deleted on
	/// collection depends on what tsXml_isOwnerPtr reports for it.
	/// </summary>
	public Xml clonePtr() {
		return new Xml(tsXml_clonePtr(self));
	}

	[DllImport(library, CallingConvention = CallingConvention.Cdecl)]
	private static extern void tsXml_clearPtr(HandleRef self);
	/// <summary>
	/// Forwards directly; the managed wrapper keeps its handle and owner field afterwards.
	/// </summary>
	public void clearPtr() {
		tsXml_clearPtr(self);
	}

	/// <summary>
	/// After clearPtr, destroyPtr, acquirePtr or unacquirePtr the owner field still holds the value
	/// set at construction, so the finalizer of an owning wrapper still calls tsXml_delete.
	/// </summary>
	[DllImport(library, CallingConvention = CallingConvention.Cdecl)]
	private static extern void tsXml_destroyPtr(HandleRef self);
	public void destroyPtr() {
		tsXml_destroyPtr(self);
	}

	[DllImport(library, CallingConvention = CallingConvention.Cdecl)]
	private static extern void tsXml_acquirePtr(HandleRef self);
	public void acquirePtr() {
		tsXml_acquirePtr(self);
	}

	[DllImport(library, CallingConvention = CallingConvention.Cdecl)]
	private static extern void tsXml_unacquirePtr(HandleRef self);
	public void unacquirePtr() {
		tsXml_unacquirePtr(self);
	}

	[DllImport(library, CallingConvention = CallingConvention.Cdecl)]
	private static extern bool tsXml_isValidPtr(HandleRef self);
	/// <summary>
	/// Asks the native side on each call; the implicit bool conversion below uses the same export.
	/// </summary>
	public bool isValidPtr() {
		return tsXml_isValidPtr(self);
	}

	[DllImport(library, CallingConvention = CallingConvention.Cdecl)]
	private static extern bool tsXml_isOwnerPtr(HandleRef self);
	/// <summary>
	/// Queries the native state on each call, so the result can differ from the owner field, which
	/// was fixed at construction and is what the finalizer uses.
	/// </summary>
	public bool isOwnerPtr() {
		return tsXml_isOwnerPtr(self);
	}

	[DllImport(library, CallingConvention = CallingConvention.Cdecl)]
	private static extern bool tsXml_isConstPtr(HandleRef self);
	public bool isConstPtr() {
		return tsXml_isConstPtr(self);
	}

	[DllImport(library, CallingConvention = CallingConvention.Cdecl)]
	private static extern uint tsXml_getCountPtr(HandleRef self);
	/// <summary>
	/// Returns the native count unchanged as a uint.
	/// </summary>
	public uint getCountPtr() {
		return tsXml_getCountPtr(self);
	}

	[DllImport(library, CallingConvention = CallingConvention.Cdecl)]
	private static extern IntPtr tsXml_getInternalPtr(HandleRef self);
	/// <summary>
	/// Returns a raw native pointer that is not wrapped, so no ownership or keep-alive comes with
	/// it.
	/// </summary>
	public IntPtr getInternalPtr() {
		return tsXml_getInternalPtr(self);
	}

	/// <summary>
	/// Lets other wrappers pass this node to native calls while the HandleRef keeps this wrapper
	/// alive for the duration of each call.
	/// </summary>
	public HandleRef getSelf() {
		return self;
	}

	/// <summary>
	/// Bare pointer without the keep-alive of HandleRef; a caller that passes it on must keep this
	/// wrapper reachable itself until the native call returns.
	/// </summary>
	public IntPtr getSelfPtr() {
		return self.Handle;
	}

	[DllImport(library, CallingConvention = CallingConvention.Cdecl)]
	private static extern void tsXml_clear(HandleRef self);
	/// <summary>
	/// Forwards to native code; unlike clearPtr it goes to tsXml_clear.
	/// </summary>
	public void clear() {
		tsXml_clear(self);
	}

	[DllImport(library, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
	private static extern bool tsXml_create_szb(HandleRef self, string str, ulong size, bool owner);
	/// <summary>
	/// size and owner pass through unchanged, with defaults 0 and false; the owner parameter hides
	/// the field inside this method, so the call never changes the wrapper's own ownership.
	/// </summary>
	public bool create(string str, ulong size = 0, bool owner = false) {
		return tsXml_create_szb(self, str, size, owner);
	}

	[DllImport(library, CallingConvention = CallingConvention.Cdecl)]
	private static extern bool tsXml_create_cSzb(HandleRef self, HandleRef str, ulong size, bool owner);
	/// <summary>
	/// Same as the string overload, with the text taken from this namespace's String through
	/// getSelf.
	/// </summary>
	public bool create(String str, ulong size = 0, bool owner = false) {
		return tsXml_create_cSzb(self, str.getSelf(), size, owner);
	}

	[DllImport(library, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
	private static extern bool tsXml_load_s(HandleRef self, string name);
	/// <summary>
	/// Returns the native bool result unchanged; the name is marshaled as ANSI.
	/// </summary>
	public bool load(string name) {
		return tsXml_load_s(self, name);
	}

	[DllImport(library, CallingConvention = CallingConvention.Cdecl)]
	private static extern bool tsXml_load_cS(HandleRef self, HandleRef name);
	public bool load(String name) {
		return tsXml_load_cS(self, name.getSelf());
	}

	[DllImport(library, CallingConvention = CallingConvention.Cdecl)]
	private static extern bool tsXml_load_St(HandleRef self, HandleRef stream);
	/// <summary>
	/// Stream resolves to this namespace's type, because System.IO is not imported; a null stream
	/// throws at getSelf.
	/// </summary>
	public bool load(Stream stream) {
		return tsXml_load_St(self, stream.getSelf());
	}

	[DllImport(library, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
	private static extern bool tsXml_save_csb(HandleRef self, string name, bool compact);
	/// <summary>
	/// compact defaults to false and is passed through with the name as given.
	/// </summary>
	public bool save(string name, bool compact = false) {
		return tsXml_save_csb(self, name, compact);
	}

	[DllImport(library, CallingConvention = CallingConvention.Cdecl)]
	private static extern bool tsXml_save_ccSb(HandleRef self, HandleRef name, bool compact);
	/// <summary>
	/// The import carries no CharSet, which does not matter because it takes only handles and a
	/// bool.
	/// </summary>
	public bool save(String name, bool compact = false) {
		return tsXml_save_ccSb(self, name.getSelf(), compact);
	}

	[DllImport(library, CallingConvention = CallingConvention.Cdecl)]
	private static extern bool tsXml_save_cStb(HandleRef self, HandleRef stream, bool compact);
	public bool save(Stream stream, bool compact = false) {
		return tsXml_save_cStb(self, stream.getSelf(), compact);
	}

	[DllImport(library, CallingConvention = CallingConvention.Cdecl)]
	private static extern IntPtr tsXml_getRoot_c(HandleRef self);
	/// <summary>
	/// Each call builds a new wrapper around the returned pointer, with ownership decided by the
	/// native side.
	/// </summary>
	public Xml getRoot() {
		return new Xml(tsXml_getRoot_c(self));
	}

	[DllImport(library, CallingConvention = CallingConvention.Cdecl)]
	private static extern uint tsXml_setParent(HandleRef self, HandleRef parent, bool check);
	/// <summary>
	/// check defaults to true; the native uint result is returned as is, and a null parent throws
	/// at getSelf.
	/// </summary>
	public uint setParent(Xml parent, bool check = true) {
		return tsXml_setParent(self, parent.getSelf(), check);
	}

	[DllImport(library, CallingConvention = CallingConvention.Cdecl)]
	private static extern IntPtr tsXml_getParent_c(HandleRef self);
	public Xml getParent() {
		return new Xml(tsXml_getParent_c(self));
	}

	[DllImport(library, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
	private static extern IntPtr tsXml_addChild_sb(HandleRef self, string name, bool check);
	/// <summary>
	/// The returned child pointer is wrapped through the IntPtr constructor, so the child wrapper
	/// deletes the node only if the native side reports it as owner.
	/// </summary>
	public Xml addChild(string name, bool check = true) {
		return new Xml(tsXml_addChild_sb(self, name, check));
	}

	[DllImport(library, CallingConvention = CallingConvention.Cdecl)]
	private static extern uint tsXml_addChild_Xb(HandleRef self, HandleRef child, bool check);
	/// <summary>
	/// Attaches an existing wrapper's node and returns the native uint result; child keeps its own
	/// owner field, which this call does not touch.
	/// </summary>
	public uint addChild(Xml child, bool check = true) {
		return tsXml_addChild_Xb(self, child.getSelf(), check);
	}

	[DllImport(library, CallingConvention = CallingConvention.Cdecl)]
	private static extern bool tsXml_removeChild(HandleRef self, HandleRef child);
	/// <summary>
	/// Returns the native bool; the child wrapper still exists afterwards, with its owner field as
	/// set at construction.
	/// </summary>
	public bool removeChild(Xml child) {
		return tsXml_removeChild(self, child.getSelf());
	}

	[DllImport(library, CallingConvention = CallingConvention.Cdecl)]
	private static extern void tsXml_releaseChildren(HandleRef self);
	public void releaseChildren() {
		tsXml_releaseChildren(self);
	}

	[DllImport(library, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
	private static extern uint tsXml_findChild(HandleRef self, string name);
	/// <summary>
	/// Returns the native uint result for the name; isChild below gives the same lookup as a bool.
	/// </summary>
	public uint findChild(string name) {
		return tsXml_findChild(self, name);
	}

	[DllImport(library, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
	private static extern bool tsXml_isChild(HandleRef self, string name);
	public bool isChild(string name) {
		return tsXml_isChild(self, name);
	}

	[DllImport(library, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
	private static extern IntPtr tsXml_getChild_cs(HandleRef self, string name);
	/// <summary>
	/// Looks up by name and wraps whatever pointer comes back, without a zero check; test the
	/// result with the bool conversion.
	/// </summary>
	public Xml getChild(string name) {
		return new Xml(tsXml_getChild_cs(self, name));
	}

	[DllImport(library, CallingConvention = CallingConvention.Cdecl)]
	private static extern uint tsXml_getNumChildren(HandleRef self);
	/// <summary>
	/// Pair with getChild(uint) to walk the children; the count is read fresh on each call.
	/// </summary>
	public uint getNumChildren() {
		return tsXml_getNumChildren(self);
	}

	[DllImport(library, CallingConvention = CallingConvention.Cdecl)]
	private static extern IntPtr tsXml_getChild_cu(HandleRef self, uint index);
	/// <summary>
	/// The index is passed through without a range check here; the fully qualified name refers to
	/// this same class.
	/// </summary>
	public Xml getChild(uint index) {
		return new Ixtevio.Xml(tsXml_getChild_cu(self, index));
	}

	[DllImport(library, CallingConvention = CallingConvention.Cdecl)]
	private static extern IntPtr tsXml_getPathName(HandleRef self);
	/// <summary>
	/// Base.getString turns the returned native pointer into a managed string.
	/// </summary>
	public string getPathName() {
		return Ixtevio.Base.getString(tsXml_getPathName(self));
	}

	[DllImport(library, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
	private static extern void tsXml_setName_s(HandleRef self, string name);
	/// <summary>
	/// The name is marshaled as a temporary ANSI copy for the call.
	/// </summary>
	public void setName(string name) {
		tsXml_setName_s(self, name);
	}

	[DllImport(library, CallingConvention = CallingConvention.Cdecl)]
	private static extern void tsXml_setName_cS(HandleRef self, HandleRef name);
	public void setName(String name) {
		tsXml_setName_cS(self, name.getSelf());
	}

	[DllImport(library, CallingConvention = CallingConvention.Cdecl)]
	private static extern IntPtr tsXml_getName(HandleRef self);
	/// <summary>
	/// Reads the name through the same Base.getString conversion as getPathName.
	/// </summary>
	public string getName() {
		return Ixtevio.Base.getString(tsXml_getName(self));
	}

	[DllImport(library, CallingConvention = CallingConvention.Cdecl)]
	private static extern void tsXml_setData_b(HandleRef self, bool value);
	/// <summary>
	/// The bool overload has no formatting options; the value goes straight to the native call.
	/// </summary>
	public void setData(bool value) {
		tsXml_setData_b(self, value);
	}

	[DllImport(library, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
	private static extern void tsXml_setData_s(HandleRef self, string value);
	public void setData(string value) {
		tsXml_setData_s(self, value);
	}

	[DllImport(library, CallingConvention = CallingConvention.Cdecl)]
	private static extern void tsXml_setData_cS(HandleRef self, HandleRef value);
	public void setData(String value) {
		tsXml_setData_cS(self, value.getSelf());
	}

	[DllImport(library, CallingConvention = CallingConvention.Cdecl)]
	private static extern void tsXml_setData_iu(HandleRef self, int value, uint radix);
	/// <summary>
	/// radix defaults to 10 and is passed through unchanged, so setData(255, 16) sends 255 with
	/// radix 16.
	/// </summary>
	public void setData(int value, uint radix = 10) {
		tsXml_setData_iu(self, value, radix);
	}

	[DllImport(library, CallingConvention = CallingConvention.Cdecl)]
	private static extern void tsXml_setData_uu(HandleRef self, uint value, uint radix);
	public void setData(uint value, uint radix = 10) {
		tsXml_setData_uu(self, value, radix);
	}

	[DllImport(library, CallingConvention = CallingConvention.Cdecl)]
	private static extern void tsXml_setData_u64u(HandleRef self, ulong value, uint radix);
	/// <summary>
	/// ulong maps to the 64-bit native export; overload resolution picks it for a ulong argument,
	/// such as a literal with the UL suffix.
	/// </summary>
	public void setData(ulong value, uint radix = 10) {
		tsXml_setData_u64u(self, value, radix);
	}

	[DllImport(library, CallingConvention = CallingConvention.Cdecl)]
	private static extern void tsXml_setData_fubb(HandleRef self, float value, uint digits, bool compact, bool exponent);
	/// <summary>
	/// Float formatting defaults are 6 digits with compact and exponent both true, against 12
	/// digits for the double overload below.
	/// </summary>
	public void setData(float value, uint digits = 6, bool compact = true, bool exponent = true) {
		tsXml_setData_fubb(self, value, digits, compact, exponent);
	}

	[DllImport(library, CallingConvention = CallingConvention.Cdecl)]
	private static extern void tsXml_setData_f64ubb(HandleRef self, double value, uint digits, bool compact, bool exponent);
	public void setData(double value, uint digits = 12, bool compact = true, bool exponent = true) {
		tsXml_setData_f64ubb(self, value, digits, compact, exponent);
	}

	[DllImport(library, CallingConvention = CallingConvention.Cdecl)]
	private static extern IntPtr tsXml_getData_c(HandleRef self);
	/// <summary>
	/// The text comes back through Base.getString.
	/// </summary>
	public string getData() {
		return Ixtevio.Base.getString(tsXml_getData_c(self));
	}

	[DllImport(library, CallingConvention = CallingConvention.Cdecl)]
	private static extern bool tsXml_getDataBool(HandleRef self);
	public bool getDataBool() {
		return tsXml_getDataBool(self);
	}

	[DllImport(library, CallingConvention = CallingConvention.Cdecl)]
	private static extern int tsXml_getDatai32(HandleRef self, uint radix);
	/// <summary>
	/// Reads the data natively as a 32-bit signed value with the given radix, default 10.
	/// </summary>
	public int getDatai32(uint radix = 10) {
		return tsXml_getDatai32(self, radix);
	}

	[DllImport(library, CallingConvention = CallingConvention.Cdecl)]
	private static extern uint tsXml_getDatau32(HandleRef self, uint radix);
	public uint getDatau32(uint radix = 10) {
		return tsXml_getDatau32(self, radix);
	}

	[DllImport(library, CallingConvention = CallingConvention.Cdecl)]
	private static extern ulong tsXml_getDatau64(HandleRef self, uint radix);
	public ulong getDatau64(uint radix = 10) {
		return tsXml_getDatau64(self, radix);
	}

	[DllImport(library, CallingConvention = CallingConvention.Cdecl)]
	private static extern float tsXml_getDataf32(HandleRef self);
	/// <summary>
	/// No radix parameter is taken for floating reads.
	/// </summary>
	public float getDataf32() {
		return tsXml_getDataf32(self);
	}

	[DllImport(library, CallingConvention = CallingConvention.Cdecl)]
	private static extern double tsXml_getDataf64(HandleRef self);
	public double getDataf64() {
		return tsXml_getDataf64(self);
	}

	[DllImport(library, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
	private static extern IntPtr tsXml_getData_cscS(HandleRef self, string name, HandleRef value);
	/// <summary>
	/// A null value becomes Base.Null, so no getSelf call is made on null and the native side
	/// receives that handle in its place.
	/// </summary>
	public string getData(string name, String value = null) {
		return Ixtevio.Base.getString(tsXml_getData_cscS(self, name, (value != null) ? value.getSelf() : Base.Null));
	}

	[DllImport(library, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
	private static extern bool tsXml_getData_csb(HandleRef self, string name, bool value);
	/// <summary>
	/// C# picks the overload from the static type of value: getData("n", 0) selects the int
	/// version, getData("n", 0u) the uint one, 0UL the ulong one, 0.0f the float one and 0.0 the
	/// double one.
	/// </summary>
	public bool getData(string name, bool value) {
		return tsXml_getData_csb(self, name, value);
	}

	[DllImport(library, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
	private static extern int tsXml_getData_csiu(HandleRef self, string name, int value, uint radix);
	/// <summary>
	/// name and value are passed together with radix, default 10, and the native int result is
	/// returned unchanged.
	/// </summary>
	public int getData(string name, int value, uint radix = 10) {
		return tsXml_getData_csiu(self, name, value, radix);
	}

	[DllImport(library, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
	private static extern uint tsXml_getData_csuu(HandleRef self, string name, uint value, uint radix);
	public uint getData(string name, uint value, uint radix = 10) {
		return tsXml_getData_csuu(self, name, value, radix);
	}

	[DllImport(library, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
	private static extern ulong tsXml_getData_csu64u(HandleRef self, string name, ulong value, uint radix);
	public ulong getData(string name, ulong value, uint radix = 10) {
		return tsXml_getData_csu64u(self, name, value, radix);
	}

	[DllImport(library, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
	private static extern float tsXml_getData_csf(HandleRef self, string name, float value);
	/// <summary>
	/// Takes no digit or radix parameters, unlike the setter for float.
	/// </summary>
	public float getData(string name, float value) {
		return tsXml_getData_csf(self, name, value);
	}

	[DllImport(library, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
	private static extern double tsXml_getData_csf64(HandleRef self, string name, double value);
	public double getData(string name, double value) {
		return tsXml_getData_csf64(self, name, value);
	}

	[DllImport(library, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
	private static extern void tsXml_setData_spuu(HandleRef self, [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.LPStr), In][Out] string[] values, uint size, uint wrap);
	/// <summary>
	/// Each element is marshaled as an ANSI char pointer inside a native pointer array; size is
	/// passed as given and is not checked against values.Length here, and wrap defaults to
	/// UInt32.MaxValue.
	/// </summary>
	public void setData(string[] values, uint size, uint wrap = UInt32.MaxValue) {
		tsXml_setData_spuu(self, values, size, wrap);
	}

	[DllImport(library, CallingConvention = CallingConvention.Cdecl)]
	private static extern void tsXml_setData_cSuu(HandleRef self, ref IntPtr values, uint size, uint wrap);
	/// <summary>
	/// values' pointer goes by reference to a local copy, so a null values sends IntPtr.Zero, and
	/// anything written back is dropped.
	/// </summary>
	public void setData(in String values, uint size, uint wrap = UInt32.MaxValue) {
		IntPtr values_ptr = (values != null) ? values.getSelfPtr() : IntPtr.Zero;
		tsXml_setData_cSuu(self, ref values_ptr, size, wrap);
	}

	[DllImport(library, CallingConvention = CallingConvention.Cdecl)]
	private static extern void tsXml_setData_ipuuu(HandleRef self, [MarshalAs(UnmanagedType.LPArray), In][Out] int[] values, uint size, uint radix, uint wrap);
	/// <summary>
	/// Int arrays are blittable and are pinned for the call, so any native writes show up in values
	/// afterwards; size is not compared with values.Length.
	/// </summary>
	public void setData(int[] values, uint size, uint radix = 10, uint wrap = UInt32.MaxValue) {
		tsXml_setData_ipuuu(self, values, size, radix, wrap);
	}

	[DllImport(library, CallingConvention = CallingConvention.Cdecl)]
	private static extern void tsXml_setData_upuuu(HandleRef self, [MarshalAs(UnmanagedType.LPArray), In][Out] uint[] values, uint size, uint radix, uint wrap);
	public void setData(uint[] values, uint size, uint radix = 10, uint wrap = UInt32.MaxValue) {
		tsXml_setData_upuuu(self, values, size, radix, wrap);
	}

	[DllImport(library, CallingConvention = CallingConvention.Cdecl)]
	private static extern void tsXml_setData_fpuubbu(HandleRef self, [MarshalAs(UnmanagedType.LPArray), In][Out] float[] values, uint size, uint digits, bool compact, bool exponent, uint wrap);
	/// <summary>
	/// Array defaults match the float scalar setter (6 digits, compact, exponent), with wrap last.
	/// </summary>
	public void setData(float[] values, uint size, uint digits = 6, bool compact = true, bool exponent = true, uint wrap = UInt32.MaxValue) {
		tsXml_setData_fpuubbu(self, values, size, digits, compact, exponent, wrap);
	}

	[DllImport(library, CallingConvention = CallingConvention.Cdecl)]
	private static extern void tsXml_setData_f64puubbu(HandleRef self, [MarshalAs(UnmanagedType.LPArray), In][Out] double[] values, uint size, uint digits, bool compact, bool exponent, uint wrap);
	/// <summary>
	/// Same as the float array overload, with 12 digits by default.
	/// </summary>
	public void setData(double[] values, uint size, uint digits = 12, bool compact = true, bool exponent = true, uint wrap = UInt32.MaxValue) {
		tsXml_setData_f64puubbu(self, values, size, digits, compact, exponent, wrap);
	}

	[DllImport(library, CallingConvention = CallingConvention.Cdecl)]
	private static extern uint tsXml_getData_cSu(HandleRef self, ref IntPtr values, uint size);
	/// <summary>
	/// Uses the same by-reference local copy as the String setter; the native uint result is
	/// returned unchanged.
	/// </summary>
	public uint getData(in String values, uint size) {
		IntPtr values_ptr = (values != null) ? values.getSelfPtr() : IntPtr.Zero;
		return tsXml_getData_cSu(self, ref values_ptr, size);
	}

	[DllImport(library, CallingConvention = CallingConvention.Cdecl)]
	private static extern uint tsXml_getData_ciruu(HandleRef self, [MarshalAs(UnmanagedType.LPArray), In][Out] int[] values, uint size, uint radix);
	/// <summary>
	/// The caller supplies and sizes the array; Out marshaling makes native writes visible in
	/// values after the call, and the uint result is returned as is.
	/// </summary>
	public uint getData(int[] values, uint size, uint radix = 10) {
		return tsXml_getData_ciruu(self, values, size, radix);
	}

	[DllImport(library, CallingConvention = CallingConvention.Cdecl)]
	private static extern uint tsXml_getData_curuu(HandleRef self, [MarshalAs(UnmanagedType.LPArray), In][Out] uint[] values, uint size, uint radix);
	public uint getData(uint[] values, uint size, uint radix = 10) {
		return tsXml_getData_curuu(self, values, size, radix);
	}

	[DllImport(library, CallingConvention = CallingConvention.Cdecl)]
	private static extern uint tsXml_getData_cfru(HandleRef self, [MarshalAs(UnmanagedType.LPArray), In][Out] float[] values, uint size);
	/// <summary>
	/// Float arrays take no radix; only the buffer and size are passed.
	/// </summary>
	public uint getData(float[] values, uint size) {
		return tsXml_getData_cfru(self, values, size);
	}

	[DllImport(library, CallingConvention = CallingConvention.Cdecl)]
	private static extern uint tsXml_getData_cf64ru(HandleRef self, [MarshalAs(UnmanagedType.LPArray), In][Out] double[] values, uint size);
	public uint getData(double[] values, uint size) {
		return tsXml_getData_cf64ru(self, values, size);
	}

	[DllImport(library, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
	private static extern uint tsXml_addAttribute(HandleRef self, string name);
	/// <summary>
	/// Returns the native uint result for the added attribute name.
	/// </summary>
	public uint addAttribute(string name) {
		return tsXml_addAttribute(self, name);
	}

	[DllImport(library, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
	private static extern bool tsXml_removeAttribute(HandleRef self, string name);
	/// <summary>
	/// Returns the native bool result; findAttribute and isAttribute below look up the same name as
	/// a uint and a bool.
	/// </summary>
	public bool removeAttribute(string name) {
		return tsXml_removeAttribute(self, name);
	}

	[DllImport(library, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
	private static extern uint tsXml_findAttribute(HandleRef self, string name);
	public uint findAttribute(string name) {
		return tsXml_findAttribute(self, name);
	}

	[DllImport(library, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
	private static extern bool tsXml_isAttribute(HandleRef self, string name);
	public bool isAttribute(string name) {
		return tsXml_isAttribute(self, name);
	}

	[DllImport(library, CallingConvention = CallingConvention.Cdecl)]
	private static extern void tsXml_removeAttributes(HandleRef self);
	/// <summary>
	/// Forwards without arguments besides the handle.
	/// </summary>
	public void removeAttributes() {
		tsXml_removeAttributes(self);
	}

	[DllImport(library, CallingConvention = CallingConvention.Cdecl)]
	private static extern uint tsXml_getNumAttributes(HandleRef self);
	/// <summary>
	/// Read fresh each call; pair with getAttributeName and the index-based accessors to walk
	/// attributes.
	/// </summary>
	public uint getNumAttributes() {
		return tsXml_getNumAttributes(self);
	}

	[DllImport(library, CallingConvention = CallingConvention.Cdecl)]
	private static extern IntPtr tsXml_getAttributeName(HandleRef self, uint index);
	/// <summary>
	/// The index is not range-checked here; the name comes back through Base.getString.
	/// </summary>
	public string getAttributeName(uint index) {
		return Ixtevio.Base.getString(tsXml_getAttributeName(self, index));
	}

	[DllImport(library, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
	private static extern bool tsXml_setAttributes(HandleRef self, string str);
	/// <summary>
	/// Passes the whole string to native code and returns its bool result.
	/// </summary>
	public bool setAttributes(string str) {
		return tsXml_setAttributes(self, str);
	}

	[DllImport(library, CallingConvention = CallingConvention.Cdecl)]
	private static extern void tsXml_setAttribute_ub(HandleRef self, uint index, bool value);
	/// <summary>
	/// Index-based setters mirror the setData overloads and their defaults, with the attribute
	/// index first.
	/// </summary>
	public void setAttribute(uint index, bool value) {
		tsXml_setAttribute_ub(self, index, value);
	}

	[DllImport(library, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
	private static extern void tsXml_setAttribute_us(HandleRef self, uint index, string value);
	public void setAttribute(uint index, string value) {
		tsXml_setAttribute_us(self, index, value);
	}

	[DllImport(library, CallingConvention = CallingConvention.Cdecl)]
	private static extern void tsXml_setAttribute_ucS(HandleRef self, uint index, HandleRef value);
	/// <summary>
	/// A null value throws at getSelf before the native call.
	/// </summary>
	public void setAttribute(uint index, String value) {
		tsXml_setAttribute_ucS(self, index, value.getSelf());
	}

	[DllImport(library, CallingConvention = CallingConvention.Cdecl)]
	private static extern void tsXml_setAttribute_uiu(HandleRef self, uint index, int value, uint radix);
	/// <summary>
	/// radix defaults to 10 and is passed through with the index and value.
	/// </summary>
	public void setAttribute(uint index, int value, uint radix = 10) {
		tsXml_setAttribute_uiu(self, index, value, radix);
	}

	[DllImport(library, CallingConvention = CallingConvention.Cdecl)]
	private static extern void tsXml_setAttribute_uuu(HandleRef self, uint index, uint value, uint radix);
	public void setAttribute(uint index, uint value, uint radix = 10) {
		tsXml_setAttribute_uuu(self, index, value, radix);
	}

	[DllImport(library, CallingConvention = CallingConvention.Cdecl)]
	private static extern void tsXml_setAttribute_uu64u(HandleRef self, uint index, ulong value, uint radix);
	public void setAttribute(uint index, ulong value, uint radix = 10) {
		tsXml_setAttribute_uu64u(self, index, value, radix);
	}

	[DllImport(library, CallingConvention = CallingConvention.Cdecl)]
	private static extern void tsXml_setAttribute_ufubb(HandleRef self, uint index, float value, uint digits, bool compact, bool exponent);
	/// <summary>
	/// Defaults are 6 digits, compact and exponent true, as in setData(float).
	/// </summary>
	public void setAttribute(uint index, float value, uint digits = 6, bool compact = true, bool exponent = true) {
		tsXml_setAttribute_ufubb(self, index, value, digits, compact, exponent);
	}

	[DllImport(library, CallingConvention = CallingConvention.Cdecl)]
	private static extern void tsXml_setAttribute_uf64ubb(HandleRef self, uint index, double value, uint digits, bool compact, bool exponent);
	public void setAttribute(uint index, double value, uint digits = 12, bool compact = true, bool exponent = true) {
		tsXml_setAttribute_uf64ubb(self, index, value, digits, compact, exponent);
	}

	[DllImport(library, CallingConvention = CallingConvention.Cdecl)]
	private static extern IntPtr tsXml_getAttribute_cu(HandleRef self, uint index);
	/// <summary>
	/// Returns the attribute text converted through Base.getString.
	/// </summary>
	public string getAttribute(uint index) {
		return Ixtevio.Base.getString(tsXml_getAttribute_cu(self, index));
	}

	[DllImport(library, CallingConvention = CallingConvention.Cdecl)]
	private static extern int tsXml_getAttributei32(HandleRef self, uint index, uint radix);
	/// <summary>
	/// Reads by index as a 32-bit signed value; radix defaults to 10.
	/// </summary>
	public int getAttributei32(uint index, uint radix = 10) {
		return tsXml_getAttributei32(self, index, radix);
	}

	[DllImport(library, CallingConvention = CallingConvention.Cdecl)]
	private static extern uint tsXml_getAttributeu32(HandleRef self, uint index, uint radix);
	public uint getAttributeu32(uint index, uint radix = 10) {
		return tsXml_getAttributeu32(self, index, radix);
	}

	[DllImport(library, CallingConvention = CallingConvention.Cdecl)]
	private static extern ulong tsXml_getAttributeu64(HandleRef self, uint index, uint radix);
	public ulong getAttributeu64(uint index, uint radix = 10) {
		return tsXml_getAttributeu64(self, index, radix);
	}

	[DllImport(library, CallingConvention = CallingConvention.Cdecl)]
	private static extern float tsXml_getAttributef32(HandleRef self, uint index);
	/// <summary>
	/// Floating reads take only the index.
	/// </summary>
	public float getAttributef32(uint index) {
		return tsXml_getAttributef32(self, index);
	}

	[DllImport(library, CallingConvention = CallingConvention.Cdecl)]
	private static extern double tsXml_getAttributef64(HandleRef self, uint index);
	public double getAttributef64(uint index) {
		return tsXml_getAttributef64(self, index);
	}

	[DllImport(library, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
	private static extern IntPtr tsXml_getAttribute_cscS(HandleRef self, string name, HandleRef value);
	/// <summary>
	/// A null value is replaced by Base.Null, as in getData(string, String).
	/// </summary>
	public string getAttribute(string name, String value = null) {
		return Ixtevio.Base.getString(tsXml_getAttribute_cscS(self, name, (value != null) ? value.getSelf() : Base.Null));
	}

	[DllImport(library, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
	private static extern bool tsXml_getAttribute_csb(HandleRef self, string name, bool value);
	/// <summary>
	/// Overload choice follows the static type of value, as with the getData(name, value) family: a
	/// literal 0 selects int, 0u uint, 0.0 double.
	/// </summary>
	public bool getAttribute(string name, bool value) {
		return tsXml_getAttribute_csb(self, name, value);
	}

	[DllImport(library, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
	private static extern int tsXml_getAttribute_csiu(HandleRef self, string name, int value, uint radix);
	public int getAttribute(string name, int value, uint radix = 10) {
		return tsXml_getAttribute_csiu(self, name, value, radix);
	}

	[DllImport(library, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
	private static extern uint tsXml_getAttribute_csuu(HandleRef self, string name, uint value, uint radix);
	public uint getAttribute(string name, uint value, uint radix = 10) {
		return tsXml_getAttribute_csuu(self, name, value, radix);
	}

	[DllImport(library, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
	private static extern ulong tsXml_getAttribute_csu64u(HandleRef self, string name, ulong value, uint radix);
	public ulong getAttribute(string name, ulong value, uint radix = 10) {
		return tsXml_getAttribute_csu64u(self, name, value, radix);
	}

	[DllImport(library, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
	private static extern float tsXml_getAttribute_csf(HandleRef self, string name, float value);
	public float getAttribute(string name, float value) {
		return tsXml_getAttribute_csf(self, name, value);
	}

	[DllImport(library, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
	private static extern double tsXml_getAttribute_csf64(HandleRef self, string name, double value);
	public double getAttribute(string name, double value) {
		return tsXml_getAttribute_csf64(self, name, value);
	}

	[DllImport(library, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
	private static extern void tsXml_setAttribute_uspus(HandleRef self, uint index, [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.LPStr), In][Out] string[] values, uint size, string delimiter);
	/// <summary>
	/// Strings are marshaled as an array of ANSI pointers; delimiter defaults to an empty string
	/// rather than null, and size is passed as given.
	/// </summary>
	public void setAttribute(uint index, string[] values, uint size, string delimiter = "") {
		tsXml_setAttribute_uspus(self, index, values, size, delimiter);
	}

	[DllImport(library, CallingConvention = CallingConvention.Cdecl)]
	private static extern void tsXml_setAttribute_ucSus(HandleRef self, uint index, ref IntPtr values, uint size, string delimiter);
	/// <summary>
	/// The String pointer goes by reference to a local copy; a null values sends IntPtr.Zero.
	/// </summary>
	public void setAttribute(uint index, in String values, uint size, string delimiter = "") {
		IntPtr values_ptr = (values != null) ? values.getSelfPtr() : IntPtr.Zero;
		tsXml_setAttribute_ucSus(self, index, ref values_ptr, size, delimiter);
	}

	[DllImport(library, CallingConvention = CallingConvention.Cdecl)]
	private static extern void tsXml_setAttribute_uipuu(HandleRef self, uint index, [MarshalAs(UnmanagedType.LPArray), In][Out] int[] values, uint size, uint radix);
	/// <summary>
	/// Pinned int array with size and radix passed as given.
	/// </summary>
	public void setAttribute(uint index, int[] values, uint size, uint radix = 10) {
		tsXml_setAttribute_uipuu(self, index, values, size, radix);
	}

	[DllImport(library, CallingConvention = CallingConvention.Cdecl)]
	private static extern void tsXml_setAttribute_uupuu(HandleRef self, uint index, [MarshalAs(UnmanagedType.LPArray), In][Out] uint[] values, uint size, uint radix);
	public void setAttribute(uint index, uint[] values, uint size, uint radix = 10) {
		tsXml_setAttribute_uupuu(self, index, values, size, radix);
	}

	[DllImport(library, CallingConvention = CallingConvention.Cdecl)]
	private static extern void tsXml_setAttribute_ufpuubb(HandleRef self, uint index, [MarshalAs(UnmanagedType.LPArray), In][Out] float[] values, uint size, uint digits, bool compact, bool exponent);
	public void setAttribute(uint index, float[] values, uint size, uint digits = 6, bool compact = true, bool exponent = true) {
		// Float array defaults are 6 digits with compact and exponent true.
		tsXml_setAttribute_ufpuubb(self, index, values, size, digits, compact, exponent);
	}

	[DllImport(library, CallingConvention = CallingConvention.Cdecl)]
	private static extern void tsXml_setAttribute_uf64puubb(HandleRef self, uint index, [MarshalAs(UnmanagedType.LPArray), In][Out] double[] values, uint size, uint digits, bool compact, bool exponent);
	public void setAttribute(uint index, double[] values, uint size, uint digits = 12, bool compact = true, bool exponent = true) {
		tsXml_setAttribute_uf64puubb(self, index, values, size, digits, compact, exponent);
	}

	[DllImport(library, CallingConvention = CallingConvention.Cdecl)]
	private static extern uint tsXml_getAttribute_cuSus(HandleRef self, uint index, ref IntPtr values, uint size, [MarshalAs(UnmanagedType.LPStr), In] string delimiter);
	/// <summary>
	/// The explicit LPStr on delimiter gives the same ANSI marshaling the other imports get by
	/// default.
	/// </summary>
	public uint getAttribute(uint index, in String values, uint size, string delimiter = "") {
		IntPtr values_ptr = (values != null) ? values.getSelfPtr() : IntPtr.Zero;
		return tsXml_getAttribute_cuSus(self, index, ref values_ptr, size, delimiter);
	}

	[DllImport(library, CallingConvention = CallingConvention.Cdecl)]
	private static extern uint tsXml_getAttribute_cuiruu(HandleRef self, uint index, [MarshalAs(UnmanagedType.LPArray), In][Out] int[] values, uint size, uint radix);
	/// <summary>
	/// The caller's array receives any values written natively; the uint result comes back as is.
	/// </summary>
	public uint getAttribute(uint index, int[] values, uint size, uint radix = 10) {
		return tsXml_getAttribute_cuiruu(self, index, values, size, radix);
	}

	[DllImport(library, CallingConvention = CallingConvention.Cdecl)]
	private static extern uint tsXml_getAttribute_cuuruu(HandleRef self, uint index, [MarshalAs(UnmanagedType.LPArray), In][Out] uint[] values, uint size, uint radix);
	public uint getAttribute(uint index, uint[] values, uint size, uint radix = 10) {
		return tsXml_getAttribute_cuuruu(self, index, values, size, radix);
	}

	[DllImport(library, CallingConvention = CallingConvention.Cdecl)]
	private static extern uint tsXml_getAttribute_cufru(HandleRef self, uint index, [MarshalAs(UnmanagedType.LPArray), In][Out] float[] values, uint size);
	/// <summary>
	/// Float and double array reads take no radix.
	/// </summary>
	public uint getAttribute(uint index, float[] values, uint size) {
		return tsXml_getAttribute_cufru(self, index, values, size);
	}

	[DllImport(library, CallingConvention = CallingConvention.Cdecl)]
	private static extern uint tsXml_getAttribute_cuf64ru(HandleRef self, uint index, [MarshalAs(UnmanagedType.LPArray), In][Out] double[] values, uint size);
	public uint getAttribute(uint index, double[] values, uint size) {
		return tsXml_getAttribute_cuf64ru(self, index, values, size);
	}

	/// <summary>
	/// Calls the native exports directly, so it reports live native state. Format x8 pads to at
	/// least 8 hex digits without truncating: a pointer of 0x7f12 prints as 00007f12, while
	/// 0x100000000 prints as all 9 digits. Owner appears twice, first as the native answer and last
	/// as the managed field.
	/// </summary>
	public override string ToString() {
		return "Ixtevio.Xml: Valid: " + tsXml_isValidPtr(self) + "; Owner: " + tsXml_isOwnerPtr(self) + "; Const: " + tsXml_isConstPtr(self) + "; Count: " + tsXml_getCountPtr(self) + "; Internal: 0x" + tsXml_getInternalPtr(self).ToString("x8") + "; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner;
	}

	/// <summary>
	/// Lets a wrapper be tested with if (node); a null reference returns false before any native
	/// call, and otherwise the result is tsXml_isValidPtr.
	/// </summary>
	public static implicit operator bool(Xml ptr) {
		return (ptr != null && tsXml_isValidPtr(ptr.getSelf()));
	}
}

}
