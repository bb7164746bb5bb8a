/*
 * Wraps a native combo-box control from a C library. Each public method passes the HandleRef
 * stored in the inherited `self` field to a matching extern entry point, then converts the result:
 * strings go through Base.getString, and returned pointers are wrapped in new managed objects.
 * Constructors can create a native object that the wrapper owns, wrap an existing pointer after
 * asking the library whether it owns it, or cast a ControlText handle. Items are addressed by uint
 * index, and each text operation has two overloads: one takes a managed string marshalled as a C
 * string, the other takes a library String passed by its handle. Event setters wrap a managed
 * callback in a delegate with a native signature, keep that delegate alive with a GCHandle, and
 * hand its function pointer and a user data pointer to the library.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixtevio {

/// <summary>
/// Sealed subclass of ControlText, so it inherits `self`, `owner` and getSelf from that base and
/// adds only combo-specific calls.
/// </summary>
public sealed class ControlCombo:ControlText {

	/* constructors
	 */
	public ControlCombo() {
		// Creates a fresh native combo with no parent and marks this wrapper as its owner.
		self = new HandleRef(this,tsControlCombo_new());
		owner = true;
	}
	
	public ControlCombo(in Control parent) {
		// A null parent becomes IntPtr.Zero, so the native constructor receives a zero pointer
		// instead of the managed code throwing; the pointer is passed by reference.
		IntPtr parent_ = parent != null ? parent.getSelfPtr() : IntPtr.Zero;
		self = new HandleRef(this,tsControlCombo_new_C(ref parent_));
		owner = true;
	}

	public ControlCombo(ControlCombo ptr) {
		// Builds the handle from tsControlCombo_copyPtr applied to the other wrapper's handle and
		// marks the new wrapper as owner; a null `ptr` throws NullReferenceException before any
		// native call.
		self = new HandleRef(this,tsControlCombo_copyPtr(ptr.getSelf()));
		owner = true;
	}
	
	public ControlCombo(IntPtr ptr) {
		self = new HandleRef(this,ptr);
		// Ownership is asked of the library instead of assumed, so wrapping a pointer that this
		// side does not own leaves `owner` false; callbacks use this constructor.
		owner = tsControlCombo_isOwnerPtr(self);
	}
	
	public ControlCombo(ControlText ptr) {
		// Obtains the combo pointer from a ControlText handle through the library cast; unlike the
		// other constructors, this one does not assign `owner`.
		self = new HandleRef(this,tsControlCombo_castControlTextPtr(ptr.getSelf()));
	}
	public ControlText toControlText() {
		// Passes the pointer from tsControlCombo_baseControlTextPtr to ControlText's IntPtr
		// constructor, giving a base-typed wrapper around what the library returns.
		return new ControlText(tsControlCombo_baseControlTextPtr(self));
	}

	/* state
	 */
	public void setTextEnabled(bool enabled) {
		// Forwards the flag unchanged; isTextEnabled reads it back from the native object, not
		// from any managed copy.
		tsControlCombo_setTextEnabled(self,enabled);
	}
	public bool isTextEnabled() {
		return tsControlCombo_isTextEnabled(self);
	}
	 
	/// <summary>
	/// Like every setter here, this keeps no managed state, so the getter always reflects what the
	/// native side holds.
	/// </summary>
	public void setMultiSelection(bool multi_selection) {
		tsControlCombo_setMultiSelection(self,multi_selection);
	}
	public bool isMultiSelection() {
		return tsControlCombo_isMultiSelection(self);
	}

	public void setComboText(string text) {
		tsControlCombo_setComboText_s(self,text);
	}
	public void setComboText(String text) {
		// `text` must be non-null, because getSelf is called on it before the native call is made.
		tsControlCombo_setComboText_cS(self,text.getSelf());
	}
	public string getComboText() {
		// The native call returns a raw pointer, and Base.getString turns it into a managed
		// string.
		return Base.getString(tsControlCombo_getComboText(self));
	}
	 
	public void setComboColor(in Color color) {
		// Color is passed as a readonly reference (`in`), so the native function receives its
		// address instead of a by-value copy of the struct.
		tsControlCombo_setComboColor(self,in color);
	}
	public Color getComboColor() {
		// The native function returns Color by value, so no conversion step is needed here.
		return tsControlCombo_getComboColor(self);
	}

	public void setItemsSpacing(float spacing) {
		tsControlCombo_setItemsSpacing(self,spacing);
	}
	public float getItemsSpacing() {
		return tsControlCombo_getItemsSpacing(self);
	}

	/* items
	 */
	public void clearItems() {
		// Removes every item in the native list; getNumItems afterwards reports whatever count the
		// library keeps.
		tsControlCombo_clearItems(self);
	}

	public uint addItem(string text) {
		// Appends an item and returns the uint reported by the library for it.
		return tsControlCombo_addItem_s(self,text);
	}
	public uint addItem(String text) {
		return tsControlCombo_addItem_cS(self,text.getSelf());
	}
	public void addItem(uint index,string text) {
		// The index overloads insert at a caller-chosen position and return nothing, unlike the
		// append overloads.
		tsControlCombo_addItem_us(self,index,text);
	}
	public void addItem(uint index,String text) {
		tsControlCombo_addItem_ucS(self,index,text.getSelf());
	}

	public void removeItem(uint index) {
		// Forwards the index as is; no range check against getNumItems is made on the managed
		// side.
		tsControlCombo_removeItem(self,index);
	}

	public uint getNumItems() {
		return tsControlCombo_getNumItems(self);
	}

	public bool switchItemSelected(uint index) {
		// Returns the bool the library reports after toggling the item's selection.
		return tsControlCombo_switchItemSelected(self,index);
	}

	public void setItemSelected(uint index,bool selected) {
		tsControlCombo_setItemSelected(self,index,selected);
	}
	public bool isItemSelected(uint index) {
		return tsControlCombo_isItemSelected(self,index);
	}

	public void setItemText(uint index,string text) {
		tsControlCombo_setItemText_us(self,index,text);
	}
	public void setItemText(uint index,String text) {
		tsControlCombo_setItemText_ucS(self,index,text.getSelf());
	}
	public string getItemText(uint index) {
		return Base.getString(tsControlCombo_getItemText(self,index));
	}
	public uint findItemText(string text) {
		// The managed string is marshalled as a null-terminated C string for the duration of the
		// call, and the library's uint result is returned untouched.
		return tsControlCombo_findItemText_cs(self,text);
	}
	public uint findItemText(String text) {
		return tsControlCombo_findItemText_ccS(self,text.getSelf());
	}

	public void setItemColor(uint index,in Color color) {
		// Per-item color uses the same readonly-reference passing as setComboColor.
		tsControlCombo_setItemColor(self,index,in color);
	}
	public Color getItemColor(uint index) {
		return tsControlCombo_getItemColor(self,index);
	}

	/* current
	 */
	public void setCurrentIndex(uint index,bool callback = false) {
		// The `callback` flag defaults to false and is forwarded unchanged, so the caller decides
		// what the library receives for it.
		tsControlCombo_setCurrentIndex(self,index,callback);
	}
	public bool setCurrentText(string text,bool callback = false) {
		// Unlike setCurrentIndex, selection by text returns the library's bool result.
		return tsControlCombo_setCurrentText_sb(self,text,callback);
	}
	public bool setCurrentText(String text,bool callback = false) {
		return tsControlCombo_setCurrentText_cSb(self,text.getSelf(),callback);
	}
	public uint getCurrentIndex() {
		return tsControlCombo_getCurrentIndex(self);
	}
	public string getCurrentText() {
		// The current item's text comes back as a native pointer, converted by Base.getString.
		return Base.getString(tsControlCombo_getCurrentText(self));
	}

	/* events
	 */
	public delegate void ClickedCallback(ControlCombo a0,IntPtr data_);
	/// <summary>
	/// Native-facing signature, in which the control arrives as a raw pointer; the managed adapter
	/// built in setClickedCallback matches this shape.
	/// </summary>
	public delegate void ClickedCallback_(IntPtr a0,IntPtr data_);
	/// <summary>
	/// Holds a GCHandle to the adapter delegate so the garbage collector cannot reclaim it while
	/// the library keeps its function pointer.
	/// </summary>
	private GCHandle ClickedCallback_38;
	public void setClickedCallback(ClickedCallback func,IntPtr data = default) {
		ClickedCallback_ func_ = null;
		// The adapter wraps the incoming pointer with the IntPtr constructor, so the ControlCombo
		// handed to `func` asks the library whether it owns the object.
		if(func != null) func_ = delegate(IntPtr a0_,IntPtr data_) { func(new ControlCombo(a0_),data_); };
		// When `func` is null, no adapter or handle is created, and a null delegate is still
		// passed through Base.getFunc.
		if(func_ != null) ClickedCallback_38 = GCHandle.Alloc(func_);
		// `data` defaults to IntPtr.Zero and is given to the library together with the function
		// pointer; the adapter receives it back as `data_`.
		tsControlCombo_setClickedCallback(self,Base.getFunc(func_),data);
	}
	public bool isClicked() {
		return tsControlCombo_isClicked(self);
	}

	public delegate void ChangedCallback(ControlCombo a0,IntPtr data_);
	public delegate void ChangedCallback_(IntPtr a0,IntPtr data_);
	private GCHandle ChangedCallback_41;
	public void setChangedCallback(ChangedCallback func,IntPtr data = default) {
		ChangedCallback_ func_ = null;
		// Same adapter pattern as the clicked callback, wrapping the raw control pointer in a new
		// ControlCombo for the managed handler.
		if(func != null) func_ = delegate(IntPtr a0_,IntPtr data_) { func(new ControlCombo(a0_),data_); };
		// Keeps this delegate reachable through its own GCHandle field, separate from the clicked
		// one.
		if(func_ != null) ChangedCallback_41 = GCHandle.Alloc(func_);
		tsControlCombo_setChangedCallback(self,Base.getFunc(func_),data);
	}
	public bool isChanged() {
		// Polls the library's changed state instead of relying on the callback.
		return tsControlCombo_isChanged(self);
	}

	/* mesh
	 */
	public CanvasMesh getCanvasMesh() {
		// Each call wraps the returned pointer in a new CanvasMesh object.
		return new CanvasMesh(tsControlCombo_getCanvasMesh(self));
	}

	/* string functions
	 */
	public override string ToString() {
		// Builds a diagnostic line. The first Owner value comes from the library and the last from
		// the managed field, so the two can be compared. "x8" pads hex to at least eight digits; a
		// pointer of 0x1F prints as 0x0000001f, while wider 64-bit values print in full.
		return
		"Ixtevio.ControlCombo: " +
		"Valid: " + tsControlCombo_isValidPtr(self) + "; " +
		"Owner: " + tsControlCombo_isOwnerPtr(self) + "; " +
		"Const: " + tsControlCombo_isConstPtr(self) + "; " +
		"Count: " + tsControlCombo_getCountPtr(self) + "; " +
		"Internal: 0x" + tsControlCombo_getInternalPtr(self).ToString("x8") + "; " +
		"Self: 0x" + self.Handle.ToString("x8") + "; " +
		"Owner: " + owner;
	}
	
	/* operators
	 */
	public static implicit operator bool(ControlCombo ptr) {
		// A null reference yields false without any native call; otherwise validity is asked of
		// the library, which lets callers write `if(combo)`.
		return ptr != null && tsControlCombo_isValidPtr(ptr.getSelf());
	}
	
	/* internal
	 */
	#region Internal
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlCombo_new")]
	static extern IntPtr tsControlCombo_new();
	/// <summary>
	/// The parent is declared `ref IntPtr`, which matches the `ref parent_` argument in the
	/// parenting constructor.
	/// </summary>
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlCombo_new_C")]
	static extern IntPtr tsControlCombo_new_C(ref IntPtr parent);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlCombo_delete")]
	static extern void tsControlCombo_delete(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlCombo_equalPtr")]
	static extern bool tsControlCombo_equalPtr(HandleRef self,HandleRef ptr);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlCombo_copyPtr")]
	static extern IntPtr tsControlCombo_copyPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlCombo_clonePtr")]
	static extern IntPtr tsControlCombo_clonePtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlCombo_clearPtr")]
	static extern void tsControlCombo_clearPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlCombo_destroyPtr")]
	static extern void tsControlCombo_destroyPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlCombo_acquirePtr")]
	static extern void tsControlCombo_acquirePtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlCombo_unacquirePtr")]
	static extern void tsControlCombo_unacquirePtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlCombo_isValidPtr")]
	static extern bool tsControlCombo_isValidPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlCombo_isOwnerPtr")]
	static extern bool tsControlCombo_isOwnerPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlCombo_isConstPtr")]
	static extern bool tsControlCombo_isConstPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlCombo_getCountPtr")]
	static extern UInt32 tsControlCombo_getCountPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlCombo_getInternalPtr")]
	static extern IntPtr tsControlCombo_getInternalPtr(HandleRef self);

	/// <summary>
	/// Entry points that relate this combo to its ControlText base; the cast constructor and
	/// toControlText use two of them.
	/// </summary>
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlCombo_equalControlTextPtr")]
	static extern bool tsControlCombo_equalControlTextPtr(HandleRef self,HandleRef ptr);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlCombo_castControlTextPtr")]
	static extern IntPtr tsControlCombo_castControlTextPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlCombo_baseControlTextPtr")]
	static extern IntPtr tsControlCombo_baseControlTextPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlCombo_setTextEnabled")]
	static extern void tsControlCombo_setTextEnabled(HandleRef self,bool enabled);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlCombo_isTextEnabled")]
	static extern bool tsControlCombo_isTextEnabled(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlCombo_setMultiSelection")]
	static extern void tsControlCombo_setMultiSelection(HandleRef self,bool multi_selection);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlCombo_isMultiSelection")]
	static extern bool tsControlCombo_isMultiSelection(HandleRef self);
	/// <summary>
	/// LPStr makes the marshaller convert the managed string to a null-terminated ANSI buffer for
	/// each call.
	/// </summary>
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlCombo_setComboText_s")]
	static extern void tsControlCombo_setComboText_s(HandleRef self,[MarshalAs(UnmanagedType.LPStr)] string text);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlCombo_setComboText_cS")]
	static extern void tsControlCombo_setComboText_cS(HandleRef self,HandleRef text);
	/// <summary>
	/// Declared to return IntPtr instead of string, so the conversion happens in Base.getString and
	/// not in the marshaller.
	/// </summary>
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlCombo_getComboText")]
	static extern IntPtr tsControlCombo_getComboText(HandleRef self);
	/// <summary>
	/// The `in Color` parameter mirrors the public setter, so the struct's address is what crosses
	/// to native code.
	/// </summary>
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlCombo_setComboColor")]
	static extern void tsControlCombo_setComboColor(HandleRef self,in Color color);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlCombo_getComboColor")]
	static extern Color tsControlCombo_getComboColor(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlCombo_setItemsSpacing")]
	static extern void tsControlCombo_setItemsSpacing(HandleRef self,float spacing);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlCombo_getItemsSpacing")]
	static extern float tsControlCombo_getItemsSpacing(HandleRef self);

	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlCombo_clearItems")]
	static extern void tsControlCombo_clearItems(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlCombo_addItem_s")]
	static extern UInt32 tsControlCombo_addItem_s(HandleRef self,[MarshalAs(UnmanagedType.LPStr)] string text);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlCombo_addItem_cS")]
	static extern UInt32 tsControlCombo_addItem_cS(HandleRef self,HandleRef text);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlCombo_addItem_us")]
	static extern void tsControlCombo_addItem_us(HandleRef self,UInt32 index,[MarshalAs(UnmanagedType.LPStr)] string text);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlCombo_addItem_ucS")]
	static extern void tsControlCombo_addItem_ucS(HandleRef self,UInt32 index,HandleRef text);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlCombo_removeItem")]
	static extern void tsControlCombo_removeItem(HandleRef self,UInt32 index);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlCombo_getNumItems")]
	static extern UInt32 tsControlCombo_getNumItems(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlCombo_switchItemSelected")]
	static extern bool tsControlCombo_switchItemSelected(HandleRef self,UInt32 index);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlCombo_setItemSelected")]
	static extern void tsControlCombo_setItemSelected(HandleRef self,UInt32 index,bool selected);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlCombo_isItemSelected")]
	static extern bool tsControlCombo_isItemSelected(HandleRef self,UInt32 index);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlCombo_setItemText_us")]
	static extern void tsControlCombo_setItemText_us(HandleRef self,UInt32 index,[MarshalAs(UnmanagedType.LPStr)] string text);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlCombo_setItemText_ucS")]
	static extern void tsControlCombo_setItemText_ucS(HandleRef self,UInt32 index,HandleRef text);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlCombo_getItemText")]
	static extern IntPtr tsControlCombo_getItemText(HandleRef self,UInt32 index);
	/// <summary>
	/// Search entry points return UInt32, which the public findItemText overloads return directly.
	/// </summary>
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlCombo_findItemText_cs")]
	static extern UInt32 tsControlCombo_findItemText_cs(HandleRef self,[MarshalAs(UnmanagedType.LPStr)] string text);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlCombo_findItemText_ccS")]
	static extern UInt32 tsControlCombo_findItemText_ccS(HandleRef self,HandleRef text);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlCombo_setItemColor")]
	static extern void tsControlCombo_setItemColor(HandleRef self,UInt32 index,in Color color);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlCombo_getItemColor")]
	static extern Color tsControlCombo_getItemColor(HandleRef self,UInt32 index);

	/// <summary>
	/// The callback flag is marshalled as a plain bool alongside the index.
	/// </summary>
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlCombo_setCurrentIndex")]
	static extern void tsControlCombo_setCurrentIndex(HandleRef self,UInt32 index,bool callback);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlCombo_setCurrentText_sb")]
	static extern bool tsControlCombo_setCurrentText_sb(HandleRef self,[MarshalAs(UnmanagedType.LPStr)] string text,bool callback);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlCombo_setCurrentText_cSb")]
	static extern bool tsControlCombo_setCurrentText_cSb(HandleRef self,HandleRef text,bool callback);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlCombo_getCurrentIndex")]
	static extern UInt32 tsControlCombo_getCurrentIndex(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlCombo_getCurrentText")]
	static extern IntPtr tsControlCombo_getCurrentText(HandleRef self);

	/// <summary>
	/// Callbacks cross as a raw function pointer plus an opaque data pointer, both produced on the
	/// managed side.
	/// </summary>
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlCombo_setClickedCallback")]
	static extern void tsControlCombo_setClickedCallback(HandleRef self,IntPtr func,IntPtr data_);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlCombo_isClicked")]
	static extern bool tsControlCombo_isClicked(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlCombo_setChangedCallback")]
	static extern void tsControlCombo_setChangedCallback(HandleRef self,IntPtr func,IntPtr data_);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlCombo_isChanged")]
	static extern bool tsControlCombo_isChanged(HandleRef self);

	/// <summary>
	/// Returns a bare pointer; getCanvasMesh wraps it in a managed CanvasMesh.
	/// </summary>
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlCombo_getCanvasMesh")]
	static extern IntPtr tsControlCombo_getCanvasMesh(HandleRef self);
	#endregion
}

}
