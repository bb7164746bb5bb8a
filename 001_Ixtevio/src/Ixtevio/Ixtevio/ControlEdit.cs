/*
 * Wraps a native edit control from libIxtevioC_arm64.dylib for managed code. Each public method
 * forwards to a tsControlEdit_ entry point and passes the handle in self, so the native side does
 * the work. Constructors create, copy, cast or adopt a native object and set owner to record
 * whether this wrapper holds it. The three set...Callback methods work the same way. Each wraps
 * the caller's delegate in a lambda that takes the raw native pointer, keeps that lambda alive
 * with a GCHandle stored in a field, and hands it to native code. getCodes copies native data into
 * a managed array.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixtevio {

/// <summary>
/// A sealed subclass of ControlText. toControlText and the ControlText constructor convert between
/// the two types through native cast and base calls, not through a managed cast.
/// </summary>
public unsafe sealed class ControlEdit : ControlText {

	/// <summary>
	/// Entry points that create, copy, cast and inspect the native object. In this class they are
	/// called only by the constructors, toControlText, ToString and the bool conversion.
	/// </summary>
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlEdit_new")]
	static extern IntPtr tsControlEdit_new();
	/// imported
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlEdit_new_C")]
	static extern IntPtr tsControlEdit_new_C(ref IntPtr parent);
	/// imported
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlEdit_new_Cs")]
	static extern IntPtr tsControlEdit_new_Cs(ref IntPtr parent, string text);
	/// imported
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlEdit_new_CcS")]
	static extern IntPtr tsControlEdit_new_CcS(ref IntPtr parent, HandleRef text);
	/// imported
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlEdit_delete")]
	static extern void tsControlEdit_delete(HandleRef self);
	/// imported
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlEdit_equalPtr")]
	static extern bool tsControlEdit_equalPtr(HandleRef self, HandleRef ptr);
	/// imported
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlEdit_copyPtr")]
	static extern IntPtr tsControlEdit_copyPtr(HandleRef self);
	/// imported
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlEdit_clonePtr")]
	static extern IntPtr tsControlEdit_clonePtr(HandleRef self);
	/// imported
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlEdit_clearPtr")]
	static extern void tsControlEdit_clearPtr(HandleRef self);
	/// imported
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlEdit_destroyPtr")]
	static extern void tsControlEdit_destroyPtr(HandleRef self);
	/// imported
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlEdit_acquirePtr")]
	static extern void tsControlEdit_acquirePtr(HandleRef self);
	/// imported
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlEdit_unacquirePtr")]
	static extern void tsControlEdit_unacquirePtr(HandleRef self);
	/// imported
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlEdit_isValidPtr")]
	static extern bool tsControlEdit_isValidPtr(HandleRef self);
	/// imported
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlEdit_isOwnerPtr")]
	static extern bool tsControlEdit_isOwnerPtr(HandleRef self);
	/// imported
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlEdit_isConstPtr")]
	static extern bool tsControlEdit_isConstPtr(HandleRef self);
	/// imported
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlEdit_getCountPtr")]
	static extern uint tsControlEdit_getCountPtr(HandleRef self);
	/// imported
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlEdit_getInternalPtr")]
	static extern IntPtr tsControlEdit_getInternalPtr(HandleRef self);
	/// imported
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlEdit_equalControlTextPtr")]
	static extern bool tsControlEdit_equalControlTextPtr(HandleRef self, HandleRef ptr);
	/// imported
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlEdit_castControlTextPtr")]
	static extern IntPtr tsControlEdit_castControlTextPtr(HandleRef self);
	/// imported
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlEdit_baseControlTextPtr")]
	static extern IntPtr tsControlEdit_baseControlTextPtr(HandleRef self);

	/// <summary>
	/// Entry points for properties and events. Each wrapper below passes self as the first
	/// argument, so the native call acts on this control.
	/// </summary>
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlEdit_setFrame")]
	static extern void tsControlEdit_setFrame(HandleRef self, bool frame);
	/// imported
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlEdit_getFrame")]
	static extern bool tsControlEdit_getFrame(HandleRef self);
	/// imported
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlEdit_setBackground")]
	static extern void tsControlEdit_setBackground(HandleRef self, bool background);
	/// imported
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlEdit_getBackground")]
	static extern bool tsControlEdit_getBackground(HandleRef self);
	/// imported
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlEdit_setEditColor")]
	static extern void tsControlEdit_setEditColor(HandleRef self, in Color color);
	/// imported
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlEdit_getEditColor")]
	static extern Color tsControlEdit_getEditColor(HandleRef self);
	/// imported
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlEdit_setEditMode")]
	static extern void tsControlEdit_setEditMode(HandleRef self, EditMode mode);
	/// imported
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlEdit_getEditMode")]
	static extern EditMode tsControlEdit_getEditMode(HandleRef self);
	/// imported
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlEdit_setPasswordCode")]
	static extern void tsControlEdit_setPasswordCode(HandleRef self, uint code);
	/// imported
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlEdit_getPasswordCode")]
	static extern uint tsControlEdit_getPasswordCode(HandleRef self);
	/// imported
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlEdit_getNumCodes")]
	static extern uint tsControlEdit_getNumCodes(HandleRef self);
	/// imported
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlEdit_getCodes")]
	static extern uint* tsControlEdit_getCodes(HandleRef self);
	/// imported
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlEdit_setCurrentIndex")]
	static extern void tsControlEdit_setCurrentIndex(HandleRef self, uint index, uint selection_index);
	/// imported
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlEdit_getCurrentIndex")]
	static extern uint tsControlEdit_getCurrentIndex(HandleRef self);
	/// imported
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlEdit_getSelectionIndex")]
	static extern uint tsControlEdit_getSelectionIndex(HandleRef self);
	/// imported
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlEdit_setSelection")]
	static extern void tsControlEdit_setSelection(HandleRef self, bool current, bool changed);
	/// imported
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlEdit_clearSelection")]
	static extern void tsControlEdit_clearSelection(HandleRef self);
	/// imported
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlEdit_getSelectedText")]
	static extern IntPtr tsControlEdit_getSelectedText(HandleRef self);
	/// imported
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlEdit_updateKeyboard")]
	static extern bool tsControlEdit_updateKeyboard(HandleRef self, HandleRef root, uint key, uint code);
	/// imported
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlEdit_setClickedCallback")]
	static extern void tsControlEdit_setClickedCallback(HandleRef self, IntPtr func, IntPtr data_);
	/// imported
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlEdit_isClicked")]
	static extern bool tsControlEdit_isClicked(HandleRef self);
	/// imported
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlEdit_setChangedCallback")]
	static extern void tsControlEdit_setChangedCallback(HandleRef self, IntPtr func, IntPtr data_);
	/// imported
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlEdit_isChanged")]
	static extern bool tsControlEdit_isChanged(HandleRef self);
	/// imported
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlEdit_setReturnedCallback")]
	static extern void tsControlEdit_setReturnedCallback(HandleRef self, IntPtr func, IntPtr data_);
	/// imported
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlEdit_isReturned")]
	static extern bool tsControlEdit_isReturned(HandleRef self);

	/// <summary>
	/// Returns a raw mesh pointer, which getCanvasMesh wraps in a CanvasMesh.
	/// </summary>
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlEdit_getCanvasMesh")]
	static extern IntPtr tsControlEdit_getCanvasMesh(HandleRef self);

	/// <summary>
	/// Passed by value as a uint to setEditMode and returned the same way from getEditMode, so
	/// these numbers (0 through 5) must match the native side's values.
	/// </summary>
	public enum EditMode : uint {
		Text				= 0,
		Password			= 1,
		Number				= 2,
		Signed				= 3,
		Unsigned			= 4,
		Hexadecimal			= 5,
	}

	/// <summary>
	/// This is the signature callers supply. The native library calls ChangedCallback_ with a raw
	/// pointer instead, and setChangedCallback adapts one to the other.
	/// </summary>
	public delegate void ChangedCallback(ControlEdit? self, IntPtr data_);
	/// imported
	public delegate void ChangedCallback_(IntPtr self, IntPtr data_);
	/// Installing a callback function that will be called when the edit text changed.
	public void setChangedCallback(ChangedCallback? func, IntPtr data=default) {
		// Stays null when func is null. In that case no GCHandle is allocated and null is passed
		// to Base.getFunc.
		ChangedCallback_? func_=null;
		if(func!=null) {
			// The adapter builds a new ControlEdit through the IntPtr constructor on every call.
			// The callback therefore receives a fresh wrapper, not this instance, and that
			// wrapper's ownership comes from tsControlEdit_isOwnerPtr.
			func_ = (IntPtr self, IntPtr data_) => { func(new ControlEdit(self), data_); };
		}
		// The GCHandle keeps the adapter lambda reachable while native code holds its function
		// pointer. Without it the garbage collector could collect the delegate, and a later native
		// callback would fail.
		if(func_!=null) ChangedCallback_fp = GCHandle.Alloc(func_);
		// data goes to native code unchanged and comes back as data_ on each call.
		tsControlEdit_setChangedCallback(self,Base.getFunc(func_),data);
	}

	/// <summary>
	/// Public signature for click events, adapted the same way as ChangedCallback.
	/// </summary>
	public delegate void ClickedCallback(ControlEdit? self, IntPtr data_);
	/// imported
	public delegate void ClickedCallback_(IntPtr self, IntPtr data_);
	/// Installing a callback function that will be called when the edit is clicked.
	public void setClickedCallback(ClickedCallback? func, IntPtr data=default) {
		ClickedCallback_? func_=null;
		if(func!=null) {
			// Same adapter as in setChangedCallback: each click hands the callback a new wrapper
			// built from the native pointer.
			func_ = (IntPtr self, IntPtr data_) => { func(new ControlEdit(self), data_); };
		}
		// Keeps the click adapter alive while native code holds it.
		if(func_!=null) ClickedCallback_fp = GCHandle.Alloc(func_);
		tsControlEdit_setClickedCallback(self,Base.getFunc(func_),data);
	}

	/// <summary>
	/// Public signature for return events, adapted the same way as the other two callbacks.
	/// </summary>
	public delegate void ReturnedCallback(ControlEdit? self, IntPtr data_);
	/// imported
	public delegate void ReturnedCallback_(IntPtr self, IntPtr data_);
	/// Installing a callback function that will be called when the edit is returned.
	public void setReturnedCallback(ReturnedCallback? func, IntPtr data=default) {
		ReturnedCallback_? func_=null;
		if(func!=null) {
			func_ = (IntPtr self, IntPtr data_) => { func(new ControlEdit(self), data_); };
		}
		// Keeps the return adapter alive while native code holds it.
		if(func_!=null) ReturnedCallback_fp = GCHandle.Alloc(func_);
		tsControlEdit_setReturnedCallback(self,Base.getFunc(func_),data);
	}

	/// <summary>
	/// One handle per callback kind. Each set...Callback call stores a new handle in its field only
	/// when func is non-null.
	/// </summary>
	GCHandle ClickedCallback_fp;
	GCHandle ChangedCallback_fp;
	GCHandle ReturnedCallback_fp;

	/// <summary>
	/// Creates a native control with no parent. owner is true, marking this wrapper as holder of
	/// the native object.
	/// </summary>
	public ControlEdit() {
		self = new HandleRef(this,tsControlEdit_new());
		owner = true;
	}
	/// constructor
	public ControlEdit(in Control parent) {
		// A null parent becomes IntPtr.Zero. parent_ is passed by ref, so the native constructor
		// receives the address of the pointer rather than the pointer itself.
		IntPtr parent_=(parent!=null) ? parent.getSelfPtr() : IntPtr.Zero;
		self = new HandleRef(this,tsControlEdit_new_C(ref parent_));
		owner = true;
	}
	/// constructor
	public ControlEdit(in Control parent, string text) {
		IntPtr parent_=(parent!=null) ? parent.getSelfPtr() : IntPtr.Zero;
		// text is a managed string marshalled by the runtime. The next overload takes an Ixtevio
		// String and passes its native handle instead.
		self = new HandleRef(this,tsControlEdit_new_Cs(ref parent_,text));
		owner = true;
	}
	/// constructor
	public ControlEdit(in Control parent, String text) {
		IntPtr parent_=(parent!=null) ? parent.getSelfPtr() : IntPtr.Zero;
		// Unlike parent, text is not checked for null, so a null String throws
		// NullReferenceException here.
		self = new HandleRef(this,tsControlEdit_new_CcS(ref parent_,text.getSelf()));
		owner = true;
	}
	/// constructor
	public ControlEdit(ControlEdit ptr) {
		// Passes ptr's handle to tsControlEdit_copyPtr. The result is marked owned whatever ptr's
		// own owner flag is.
		self = new HandleRef(this,tsControlEdit_copyPtr(ptr.getSelf()));
		owner = true;
	}
	/// constructor
	public ControlEdit(IntPtr ptr) {
		// Adopts an existing native pointer, as the callback adapters do.
		self = new HandleRef(this,ptr);
		// Ownership is read from the native object instead of being set to true.
		owner = tsControlEdit_isOwnerPtr(self);
	}
	/// constructor
	public ControlEdit(ControlText ptr) {
		// Converts a ControlText handle to an edit handle through the native cast entry point.
		self = new HandleRef(this,tsControlEdit_castControlTextPtr(ptr.getSelf()));
	}

	/// cast
	public ControlText toControlText() {
		// Returns a new ControlText built from the native base pointer through ControlText's
		// IntPtr-taking constructor.
		return new ControlText(tsControlEdit_baseControlTextPtr(self));
	}

	public void setFrame(bool frame) {
		tsControlEdit_setFrame(self,frame);
	}
	/// method
	public bool getFrame() {
		return tsControlEdit_getFrame(self);
	}
	/// method
	public void setBackground(bool background) {
		tsControlEdit_setBackground(self,background);
	}
	/// method
	public bool getBackground() {
		return tsControlEdit_getBackground(self);
	}
	/// method
	public void setEditColor(in Color color) {
		tsControlEdit_setEditColor(self,color);
	}
	/// method
	public Color getEditColor() {
		return tsControlEdit_getEditColor(self);
	}
	/// method
	public void setEditMode(EditMode mode) {
		tsControlEdit_setEditMode(self,mode);
	}
	/// method
	public EditMode getEditMode() {
		return tsControlEdit_getEditMode(self);
	}
	/// method
	public void setPasswordCode(uint code) {
		tsControlEdit_setPasswordCode(self,code);
	}
	/// method
	public uint getPasswordCode() {
		return tsControlEdit_getPasswordCode(self);
	}
	/// method
	public uint getNumCodes() {
		return tsControlEdit_getNumCodes(self);
	}
	/// method
	public uint[] getCodes() {
		// The count is read first and bounds the copy, so a count of 0 skips the loop and returns
		// an empty array. For example, num = 3 copies codes[0] through codes[2] into a new managed
		// array, so the result does not point into native memory.
		uint num = tsControlEdit_getNumCodes(self);
		uint* codes = tsControlEdit_getCodes(self);
		uint[] ret = new uint[num];
		for(uint i = 0; i < num; i++) ret[i] = codes[i];
		return ret;
	}
	/// method
	public void setCurrentIndex(uint index, uint selection_index=~0u) {
		tsControlEdit_setCurrentIndex(self,index,selection_index);
	}
	/// method
	public uint getCurrentIndex() {
		return tsControlEdit_getCurrentIndex(self);
	}
	/// method
	public uint getSelectionIndex() {
		return tsControlEdit_getSelectionIndex(self);
	}
	/// method
	public void setSelection(bool current=false, bool changed=false) {
		tsControlEdit_setSelection(self,current,changed);
	}
	/// method
	public void clearSelection() {
		tsControlEdit_clearSelection(self);
	}
	/// method
	public string getSelectedText() {
		// The native call returns a raw pointer, which Base.getString turns into a managed string.
		return Base.getString(tsControlEdit_getSelectedText(self));
	}
	/// method
	public bool updateKeyboard(ControlRoot root, uint key, uint code) {
		// root must be non-null, because root.getSelf() is evaluated before the native call. key
		// and code pass through unchanged, and the native boolean is returned.
		return tsControlEdit_updateKeyboard(self,root.getSelf(),key,code);
	}
	/// Check whether the edit was clicked.
	public bool isClicked() {
		return tsControlEdit_isClicked(self);
	}
	/// Check whether the text was changed.
	public bool isChanged() {
		return tsControlEdit_isChanged(self);
	}
	/// Check whether the edit was returned.
	public bool isReturned() {
		return tsControlEdit_isReturned(self);
	}

	public CanvasMesh getCanvasMesh() {
		// Each call creates a new CanvasMesh wrapper around the returned pointer.
		return new CanvasMesh(tsControlEdit_getCanvasMesh(self));
	}

	public override string ToString() {
		// Builds a diagnostic line from five native queries plus managed state. Owner appears
		// twice: first the native isOwnerPtr answer, last the managed owner field, so a mismatch
		// is visible. The x8 format pads to at least eight hex digits and prints more for larger
		// pointers.
		return "Ixtevio.ControlEdit: Valid: " + tsControlEdit_isValidPtr(self).ToString() + "; Owner: " + tsControlEdit_isOwnerPtr(self).ToString() + "; Const: " + tsControlEdit_isConstPtr(self).ToString() + "; Count: " + tsControlEdit_getCountPtr(self).ToString() + "; Internal: 0x" + tsControlEdit_getInternalPtr(self).ToString("x8") + "; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner.ToString();
	}

	public static implicit operator bool(ControlEdit? ptr) {
		// A null reference yields false without a native call. Otherwise the native object is
		// asked whether it is valid, so if (edit) checks both.
		return ptr!=null && tsControlEdit_isValidPtr(ptr.getSelf());
	}

};

}
