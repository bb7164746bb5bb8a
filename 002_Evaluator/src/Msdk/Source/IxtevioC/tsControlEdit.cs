/*
 * Wraps a native text edit control in a managed class, where each public method passes the self
 * handle to a matching native entry point and returns the result as is or converted. Constructors
 * get the native object from the new, copy, cast or raw-pointer entry points and record in owner
 * whether this wrapper owns it. Text goes to native code either as a marshalled ANSI string or as
 * a handle to the library's own String type. Arrays and strings that come back are read out of
 * native memory. Event handlers are wrapped so that native code receives a function pointer, while
 * managed code receives a ControlEdit built around the pointer native code passes back.
 */
namespace Ixtevio {
	/// <summary>
	/// Subclass of ControlText whose only managed fields are the three callback handles, so the
	/// state of the control itself is kept on the native side.
	/// </summary>
	public sealed class ControlEdit : ControlText {
		/// <summary>
		/// Creates a native edit control with no parent; only the parameterless constructor calls
		/// it.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlEdit_new")]
		private static extern System.IntPtr tsControlEdit_new();

		/// <summary>
		/// The parent pointer is passed by reference, so native code receives the address of the
		/// caller's local copy rather than the pointer value itself.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlEdit_new_C")]
		private static extern System.IntPtr tsControlEdit_new_C(ref System.IntPtr parent);
		/// <summary>
		/// LPStr marshals the managed string as a null-terminated ANSI buffer that lasts for the
		/// duration of the call.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlEdit_new_Cs")]
		private static extern System.IntPtr tsControlEdit_new_Cs(ref System.IntPtr parent, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPStr)] string text);
		/// <summary>
		/// Takes the text as a handle to a library String object instead of a marshalled managed
		/// string.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlEdit_new_CcS")]
		private static extern System.IntPtr tsControlEdit_new_CcS(ref System.IntPtr parent, System.Runtime.InteropServices.HandleRef text);

		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlEdit_delete")]
		private static extern void tsControlEdit_delete(System.Runtime.InteropServices.HandleRef self);

		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlEdit_equalPtr")]
		private static extern bool tsControlEdit_equalPtr(System.Runtime.InteropServices.HandleRef self, System.Runtime.InteropServices.HandleRef ptr);
		/// <summary>
		/// Used by the copy constructor, which treats the returned pointer as owned by the new
		/// wrapper.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlEdit_copyPtr")]
		private static extern System.IntPtr tsControlEdit_copyPtr(System.Runtime.InteropServices.HandleRef self);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlEdit_clonePtr")]
		private static extern System.IntPtr tsControlEdit_clonePtr(System.Runtime.InteropServices.HandleRef self);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlEdit_clearPtr")]
		private static extern void tsControlEdit_clearPtr(System.Runtime.InteropServices.HandleRef self);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlEdit_destroyPtr")]
		private static extern void tsControlEdit_destroyPtr(System.Runtime.InteropServices.HandleRef self);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlEdit_acquirePtr")]
		private static extern void tsControlEdit_acquirePtr(System.Runtime.InteropServices.HandleRef self);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlEdit_unacquirePtr")]
		private static extern void tsControlEdit_unacquirePtr(System.Runtime.InteropServices.HandleRef self);
		/// <summary>
		/// Queried by ToString and by the implicit bool conversion.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlEdit_isValidPtr")]
		private static extern bool tsControlEdit_isValidPtr(System.Runtime.InteropServices.HandleRef self);
		/// <summary>
		/// Reports native ownership; the IntPtr constructor copies this answer into the managed
		/// owner field.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlEdit_isOwnerPtr")]
		private static extern bool tsControlEdit_isOwnerPtr(System.Runtime.InteropServices.HandleRef self);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlEdit_isConstPtr")]
		private static extern bool tsControlEdit_isConstPtr(System.Runtime.InteropServices.HandleRef self);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlEdit_getCountPtr")]
		private static extern uint tsControlEdit_getCountPtr(System.Runtime.InteropServices.HandleRef self);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlEdit_getInternalPtr")]
		private static extern System.IntPtr tsControlEdit_getInternalPtr(System.Runtime.InteropServices.HandleRef self);

		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlEdit_equalControlTextPtr")]
		private static extern bool tsControlEdit_equalControlTextPtr(System.Runtime.InteropServices.HandleRef self, System.Runtime.InteropServices.HandleRef ptr);
		/// <summary>
		/// Turns a ControlText pointer into a ControlEdit pointer for the ControlText constructor.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlEdit_castControlTextPtr")]
		private static extern System.IntPtr tsControlEdit_castControlTextPtr(System.Runtime.InteropServices.HandleRef self);
		/// <summary>
		/// Goes the other way and yields the ControlText view of this control for toControlText.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlEdit_baseControlTextPtr")]
		private static extern System.IntPtr tsControlEdit_baseControlTextPtr(System.Runtime.InteropServices.HandleRef self);

		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlEdit_setFrame")]
		private static extern void tsControlEdit_setFrame(System.Runtime.InteropServices.HandleRef self, bool frame);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlEdit_getFrame")]
		private static extern bool tsControlEdit_getFrame(System.Runtime.InteropServices.HandleRef self);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlEdit_setBackground")]
		private static extern void tsControlEdit_setBackground(System.Runtime.InteropServices.HandleRef self, bool background);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlEdit_getBackground")]
		private static extern bool tsControlEdit_getBackground(System.Runtime.InteropServices.HandleRef self);
		/// <summary>
		/// The Color struct is passed as a read-only reference through the in modifier.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlEdit_setEditColor")]
		private static extern void tsControlEdit_setEditColor(System.Runtime.InteropServices.HandleRef self, in Color color);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlEdit_getEditColor")]
		private static extern Color tsControlEdit_getEditColor(System.Runtime.InteropServices.HandleRef self);
		/// <summary>
		/// EditMode has a uint base, so it marshals as a 32-bit unsigned integer in both
		/// directions.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlEdit_setEditMode")]
		private static extern void tsControlEdit_setEditMode(System.Runtime.InteropServices.HandleRef self, EditMode mode);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlEdit_getEditMode")]
		private static extern EditMode tsControlEdit_getEditMode(System.Runtime.InteropServices.HandleRef self);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlEdit_setPasswordCode")]
		private static extern void tsControlEdit_setPasswordCode(System.Runtime.InteropServices.HandleRef self, uint code);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlEdit_getPasswordCode")]
		private static extern uint tsControlEdit_getPasswordCode(System.Runtime.InteropServices.HandleRef self);
		/// <summary>
		/// getNumCodes and getCodes together describe one native array: the first gives the element
		/// count and the second a pointer to its first element.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlEdit_getNumCodes")]
		private static extern uint tsControlEdit_getNumCodes(System.Runtime.InteropServices.HandleRef self);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlEdit_getCodes")]
		private static extern System.IntPtr tsControlEdit_getCodes(System.Runtime.InteropServices.HandleRef self);
		/// <summary>
		/// Both indices are sent in one call; the public wrapper fills selection_index with
		/// uint.MaxValue when the caller leaves it out.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlEdit_setCurrentIndex")]
		private static extern void tsControlEdit_setCurrentIndex(System.Runtime.InteropServices.HandleRef self, uint index, uint selection_index);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlEdit_getCurrentIndex")]
		private static extern uint tsControlEdit_getCurrentIndex(System.Runtime.InteropServices.HandleRef self);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlEdit_getSelectionIndex")]
		private static extern uint tsControlEdit_getSelectionIndex(System.Runtime.InteropServices.HandleRef self);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlEdit_setSelection")]
		private static extern void tsControlEdit_setSelection(System.Runtime.InteropServices.HandleRef self, bool current, bool changed);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlEdit_clearSelection")]
		private static extern void tsControlEdit_clearSelection(System.Runtime.InteropServices.HandleRef self);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlEdit_getSelectedText")]
		private static extern System.IntPtr tsControlEdit_getSelectedText(System.Runtime.InteropServices.HandleRef self);
		/// <summary>
		/// The root control is passed as its own handle next to the key and code values, and the
		/// bool comes straight back from native code.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlEdit_updateKeyboard")]
		private static extern bool tsControlEdit_updateKeyboard(System.Runtime.InteropServices.HandleRef self, System.Runtime.InteropServices.HandleRef root, uint key, uint code);
		/// <summary>
		/// Keeps the latest clicked wrapper delegate reachable while native code holds its function
		/// pointer; each setClickedCallback with a non-null handler assigns it again.
		/// </summary>
		private System.Runtime.InteropServices.GCHandle ClickedCallback_23;
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlEdit_setClickedCallback")]
		private static extern void tsControlEdit_setClickedCallback(System.Runtime.InteropServices.HandleRef self, System.IntPtr func, System.IntPtr data_);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlEdit_isClicked")]
		private static extern bool tsControlEdit_isClicked(System.Runtime.InteropServices.HandleRef self);
		/// <summary>
		/// Same role as ClickedCallback_23, for the changed handler.
		/// </summary>
		private System.Runtime.InteropServices.GCHandle ChangedCallback_26;
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlEdit_setChangedCallback")]
		private static extern void tsControlEdit_setChangedCallback(System.Runtime.InteropServices.HandleRef self, System.IntPtr func, System.IntPtr data_);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlEdit_isChanged")]
		private static extern bool tsControlEdit_isChanged(System.Runtime.InteropServices.HandleRef self);
		/// <summary>
		/// Same role as ClickedCallback_23, for the returned handler.
		/// </summary>
		private System.Runtime.InteropServices.GCHandle ReturnedCallback_29;
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlEdit_setReturnedCallback")]
		private static extern void tsControlEdit_setReturnedCallback(System.Runtime.InteropServices.HandleRef self, System.IntPtr func, System.IntPtr data_);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlEdit_isReturned")]
		private static extern bool tsControlEdit_isReturned(System.Runtime.InteropServices.HandleRef self);

		/// <summary>
		/// Returns a raw pointer that getCanvasMesh wraps in a CanvasMesh.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlEdit_getCanvasMesh")]
		private static extern System.IntPtr tsControlEdit_getCanvasMesh(System.Runtime.InteropServices.HandleRef self);


		/// <summary>
		/// owner is true because this wrapper created the native object itself.
		/// </summary>
		public ControlEdit() {
			self = new System.Runtime.InteropServices.HandleRef(this, tsControlEdit_new());
			owner = true;
		}
		public ControlEdit(in Control parent) {
			// A null parent is sent as IntPtr.Zero instead of being dereferenced, so a control can
			// be created without a parent.
			System.IntPtr _parent = (parent != null) ? parent.getSelfPtr() : System.IntPtr.Zero;
			self = new System.Runtime.InteropServices.HandleRef(this, tsControlEdit_new_C(ref _parent));
			owner = true;
		}
		public ControlEdit(in Control parent, string text) {
			// As in the parent-only constructor, a null parent becomes IntPtr.Zero; the managed
			// text is marshalled as ANSI.
			System.IntPtr _parent = (parent != null) ? parent.getSelfPtr() : System.IntPtr.Zero;
			self = new System.Runtime.InteropServices.HandleRef(this, tsControlEdit_new_Cs(ref _parent, text));
			owner = true;
		}
		public ControlEdit(in Control parent, String text) {
			System.IntPtr _parent = (parent != null) ? parent.getSelfPtr() : System.IntPtr.Zero;
			// Unlike parent, text has no null check, so a null String throws
			// NullReferenceException on getSelf before any native call.
			self = new System.Runtime.InteropServices.HandleRef(this, tsControlEdit_new_CcS(ref _parent, text.getSelf()));
			owner = true;
		}
		public ControlEdit(ControlEdit ptr) {
			// Builds a new native object from an existing control through copyPtr and owns it; a
			// null ptr throws on ptr.getSelf().
			self = new System.Runtime.InteropServices.HandleRef(this, tsControlEdit_copyPtr(ptr.getSelf()));
			owner = true;
		}
		public ControlEdit(System.IntPtr ptr) {
			// Wraps an existing pointer without creating anything, and owner mirrors what
			// isOwnerPtr reports for it. The callback adapters use this constructor for the
			// control that native code passes back.
			self = new System.Runtime.InteropServices.HandleRef(this, ptr);
			owner = tsControlEdit_isOwnerPtr(self);
		}
		public ControlEdit(ControlText ptr) {
			// Reinterprets a ControlText as an edit control through the native cast entry point;
			// the implicit bool conversion can check whether the resulting pointer is valid.
			self = new System.Runtime.InteropServices.HandleRef(this, tsControlEdit_castControlTextPtr(ptr.getSelf()));
		}

		public ControlText toControlText() {
			// Wraps the native base-class pointer in a ControlText so that ControlText methods can
			// be called on this control.
			return new ControlText(tsControlEdit_baseControlTextPtr(self));
		}

		public void setFrame(bool frame) {
			tsControlEdit_setFrame(self, frame);
		}
		public bool getFrame() {
			return tsControlEdit_getFrame(self);
		}
		public void setBackground(bool background) {
			tsControlEdit_setBackground(self, background);
		}
		public bool getBackground() {
			return tsControlEdit_getBackground(self);
		}
		public void setEditColor(in Color color) {
			tsControlEdit_setEditColor(self, color);
		}
		public Color getEditColor() {
			return tsControlEdit_getEditColor(self);
		}
		public void setEditMode(EditMode mode) {
			tsControlEdit_setEditMode(self, mode);
		}
		public EditMode getEditMode() {
			return tsControlEdit_getEditMode(self);
		}
		public void setPasswordCode(uint code) {
			tsControlEdit_setPasswordCode(self, code);
		}
		public uint getPasswordCode() {
			return tsControlEdit_getPasswordCode(self);
		}
		public uint getNumCodes() {
			return tsControlEdit_getNumCodes(self);
		}
		public uint[] getCodes() {
			// The array pointer is fetched first, then the managed array is sized from
			// getNumCodes.
			System.IntPtr codes_ = tsControlEdit_getCodes(self);
			uint[] codes = new uint[getNumCodes()];
			// Each element is read as a 32-bit value at offset i * 4 and cast to uint. For
			// example, three codes are read at offsets 0, 4 and 8; with zero codes the loop never
			// runs and the pointer is never read.
			for(int i = 0; i < codes.Length; i++) codes[i] = (uint)System.Runtime.InteropServices.Marshal.ReadInt32(codes_, i * sizeof(uint));
			return codes;
		}
		/// <summary>
		/// When only the cursor index is given, selection_index is forwarded as uint.MaxValue.
		/// </summary>
		public void setCurrentIndex(uint index, uint selection_index = uint.MaxValue) {
			tsControlEdit_setCurrentIndex(self, index, selection_index);
		}
		public uint getCurrentIndex() {
			return tsControlEdit_getCurrentIndex(self);
		}
		public uint getSelectionIndex() {
			return tsControlEdit_getSelectionIndex(self);
		}
		/// <summary>
		/// Both flags default to false and are forwarded unchanged.
		/// </summary>
		public void setSelection(bool current = false, bool changed = false) {
			tsControlEdit_setSelection(self, current, changed);
		}
		public void clearSelection() {
			tsControlEdit_clearSelection(self);
		}
		public string getSelectedText() {
			// Base.getString converts the returned native pointer into a managed string.
			return Base.getString(tsControlEdit_getSelectedText(self));
		}
		public bool updateKeyboard(ControlRoot root, uint key, uint code) {
			// A null root throws on root.getSelf() before the native call is made.
			return tsControlEdit_updateKeyboard(self, root.getSelf(), key, code);
		}

		/// <summary>
		/// Each event has two delegate types: the public one hands the handler a ControlEdit, while
		/// the underscore one matches the native signature with a raw pointer, and the setter
		/// adapts between them.
		/// </summary>
		public delegate void ClickedCallback(ControlEdit a0, System.IntPtr data_);
		public delegate void ClickedCallback_(System.IntPtr a0, System.IntPtr data_);
		public void setClickedCallback(ClickedCallback func, System.IntPtr data = default) {
			ClickedCallback_ func_ = null;
			// On every invocation the lambda wraps the native control pointer in a fresh
			// ControlEdit through the IntPtr constructor, so that wrapper's owner follows the
			// native ownership report.
			if(func != null) func_ = new ClickedCallback_((a0_, data_) => { func(new ControlEdit(a0_), data_); });
			// The handle keeps the adapter delegate reachable after this method returns; without
			// it the garbage collector could reclaim the delegate and native code would be left
			// holding an invalid function pointer.
			if(func_ != null) ClickedCallback_23 = System.Runtime.InteropServices.GCHandle.Alloc(func_);
			// When func is null, func_ stays null, no handle is allocated, and native code
			// receives whatever Base.getFunc returns for null.
			tsControlEdit_setClickedCallback(self, Base.getFunc(func_), data);
		}
		public bool isClicked() {
			return tsControlEdit_isClicked(self);
		}
		public delegate void ChangedCallback(ControlEdit a0, System.IntPtr data_);
		public delegate void ChangedCallback_(System.IntPtr a0, System.IntPtr data_);
		public void setChangedCallback(ChangedCallback func, System.IntPtr data = default) {
			ChangedCallback_ func_ = null;
			// Same adapter as for the clicked event, handing the handler a new ControlEdit for
			// each call.
			if(func != null) func_ = new ChangedCallback_((a0_, data_) => { func(new ControlEdit(a0_), data_); });
			// The handle is stored in ChangedCallback_26 for the same reachability reason as the
			// clicked handler.
			if(func_ != null) ChangedCallback_26 = System.Runtime.InteropServices.GCHandle.Alloc(func_);
			tsControlEdit_setChangedCallback(self, Base.getFunc(func_), data);
		}
		public bool isChanged() {
			return tsControlEdit_isChanged(self);
		}
		public delegate void ReturnedCallback(ControlEdit a0, System.IntPtr data_);
		public delegate void ReturnedCallback_(System.IntPtr a0, System.IntPtr data_);
		public void setReturnedCallback(ReturnedCallback func, System.IntPtr data = default) {
			ReturnedCallback_ func_ = null;
			// Same adapter pattern, with the handle kept in ReturnedCallback_29.
			if(func != null) func_ = new ReturnedCallback_((a0_, data_) => { func(new ControlEdit(a0_), data_); });
			if(func_ != null) ReturnedCallback_29 = System.Runtime.InteropServices.GCHandle.Alloc(func_);
			tsControlEdit_setReturnedCallback(self, Base.getFunc(func_), data);
		}
		public bool isReturned() {
			return tsControlEdit_isReturned(self);
		}

		public CanvasMesh getCanvasMesh() {
			// Each call wraps the returned pointer in a new CanvasMesh object.
			return new CanvasMesh(tsControlEdit_getCanvasMesh(self));
		}

		public override string ToString() {
			// The first Owner value is the native ownership report and the last is the managed
			// owner field, so the two can be compared. The x8 format writes pointers as lowercase
			// hexadecimal padded to at least eight digits.
			return "Ixtevio.ControlEdit: Valid: " + tsControlEdit_isValidPtr(self) + "; Owner: " + tsControlEdit_isOwnerPtr(self) + "; Const: " + tsControlEdit_isConstPtr(self) + "; Count: " + tsControlEdit_getCountPtr(self) + "; Internal: 0x" + tsControlEdit_getInternalPtr(self).ToString("x8") + "; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner;
		}
		public static implicit operator bool(ControlEdit ptr) {
			// A null reference gives false without a native call; otherwise the native validity
			// check decides, which lets callers write if (edit).
			return ptr != null && tsControlEdit_isValidPtr(ptr.getSelf());
		}

		/// <summary>
		/// The values 0 through 5 are sent unchanged by setEditMode and read back by getEditMode.
		/// </summary>
		public enum EditMode : uint {
			Text = 0x00,
			Password = 0x01,
			Number = 0x02,
			Signed = 0x03,
			Unsigned = 0x04,
			Hexadecimal = 0x05,
		}
	}
}
