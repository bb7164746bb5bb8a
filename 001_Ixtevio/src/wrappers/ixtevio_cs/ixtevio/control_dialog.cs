/*
 * Wraps a native dialog control in a managed object that keeps its native pointer in a HandleRef
 * and forwards each public method to functions imported from libIxtevioC_arm64.dylib. Constructors
 * either create a new native dialog and mark the wrapper as owner, copy an existing dialog, wrap a
 * raw pointer whose ownership is read back from native code, or cast a panel handle to a dialog.
 * Resize settings, the mouse position and an updated flag are read and written on the native side.
 * An updated callback is bridged so that native code calling back with raw pointers reaches a
 * managed handler that receives dialog wrappers.
 */
namespace Ixtevio {

//-----------------------------------------------------------------------------#
//
//  Control Dialog class
//
//-----------------------------------------------------------------------------#

using System.Runtime.InteropServices;

/// <summary>
/// Every constructor below assigns self, which pairs this wrapper with its native pointer so the
/// wrapper stays reachable for the length of each native call that receives it.
/// </summary>
public class ControlDialog : ControlPanel {

	/*
	 *  Control Dialog constructors
	 */
	
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern nint tsControlDialog_new();
	/// <summary>
	/// Creates a native dialog with no parent, and this wrapper is marked as its owner.
	/// </summary>
	public ControlDialog() {
		self = new HandleRef(this, tsControlDialog_new());
		owner = true;
	}
	
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern nint tsControlDialog_new_C(ref nint parent);
	public ControlDialog(in Control parent) {
		// A null parent is sent as a zero pointer. Because of ref, native code receives the
		// address of the local parent_, not the pointer value itself.
		nint parent_ = (parent != null) ? parent.getSelfPtr() : System.IntPtr.Zero;
		self = new HandleRef(this, tsControlDialog_new_C(ref parent_));
		owner = true;
	}
	
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern nint tsControlDialog_new_Cu(ref nint parent, uint columns);
	/// <summary>
	/// The column count is unsigned, so a negative count cannot be passed.
	/// </summary>
	public ControlDialog(in Control parent, uint columns) {
		nint parent_ = (parent != null) ? parent.getSelfPtr() : System.IntPtr.Zero;
		self = new HandleRef(this, tsControlDialog_new_Cu(ref parent_, columns));
		owner = true;
	}
	
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern nint tsControlDialog_new_Cuff(ref nint parent, uint columns, float x, float y);
	/// <summary>
	/// Handles a null parent the same way as the constructors above; columns, x and y are forwarded
	/// exactly as given.
	/// </summary>
	public ControlDialog(in Control parent, uint columns, float x, float y) {
		nint parent_ = (parent != null) ? parent.getSelfPtr() : System.IntPtr.Zero;
		self = new HandleRef(this, tsControlDialog_new_Cuff(ref parent_, columns, x, y));
		owner = true;
	}
	
	/*
	 *  Copy constructor
	 */
	
	public ControlDialog(ControlDialog ptr) {
		// Builds the new native object from tsControlDialog_copyPtr on the source's handle and
		// marks this wrapper as its owner. ptr must be non-null, because getSelf is called on it
		// directly.
		self = new HandleRef(this, tsControlDialog_copyPtr(ptr.getSelf()));
		owner = true;
	}
	
	/*
	 *  Pointer constructor
	 */
	
	public ControlDialog(nint ptr) {
		// Wraps a pointer obtained elsewhere, such as inside the updated callback. Ownership is
		// not assumed; it is taken from what native code reports for this pointer.
		self = new HandleRef(this, ptr);
		owner = tsControlDialog_isOwnerPtr(self);
	}
	
	/*
	 *  Constructors and destructor
	 */
	
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern void tsControlDialog_delete(HandleRef self);
	
	/*
	 *  Equal operator
	 */
	
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern bool tsControlDialog_equalPtr(HandleRef self, HandleRef ptr);
	
	/*
	 *  Copy and clone functions
	 */
	
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern nint tsControlDialog_copyPtr(HandleRef self);
	
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern nint tsControlDialog_clonePtr(HandleRef self);
	
	/*
	 *  Clear and destroy functions
	 */
	
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern void tsControlDialog_clearPtr(HandleRef self);
	
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern void tsControlDialog_destroyPtr(HandleRef self);
	
	/*
	 *  Counter acquire and release functions
	 */
	
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern void tsControlDialog_acquirePtr(HandleRef self);
	
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern void tsControlDialog_unacquirePtr(HandleRef self);
	
	/*
	 *  Valid, owner and const functions
	 */
	
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern bool tsControlDialog_isValidPtr(HandleRef self);
	
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern bool tsControlDialog_isOwnerPtr(HandleRef self);
	
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern bool tsControlDialog_isConstPtr(HandleRef self);
	
	/*
	 *  Counter and internal functions
	 */
	
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern uint tsControlDialog_getCountPtr(HandleRef self);
	
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern nint tsControlDialog_getInternalPtr(HandleRef self);
	
	/*
	 *  Equal operator
	 */
	
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern bool tsControlDialog_equalControlPanelPtr(HandleRef self, HandleRef ptr);
	
	/*
	 *  Cast functions
	 */
	
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern nint tsControlDialog_castControlPanelPtr(HandleRef self);
	
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern nint tsControlDialog_baseControlPanelPtr(HandleRef self);
	
	public ControlDialog(ControlPanel ptr) {
		// Native code performs the cast from the panel handle to a dialog handle. ptr must be
		// non-null, because getSelf is called on it.
		self = new HandleRef(this, tsControlDialog_castControlPanelPtr(ptr.getSelf()));
	}
	
	public ControlPanel toControlPanel() {
		// Returns a new panel wrapper over the native base pointer. Since that wrapper comes from
		// the pointer constructor, its ownership flag is read from native code.
		return new ControlPanel(tsControlDialog_baseControlPanelPtr(self));
	}
	
	/*
	 *  Resizing methods
	 */
	
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern void tsControlDialog_setConstrained(HandleRef self, bool contrained);
	public void setConstrained(bool contrained) {
		tsControlDialog_setConstrained(self, contrained);
	}
	
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern bool tsControlDialog_isConstrained(HandleRef self);
	public bool isConstrained() {
		return tsControlDialog_isConstrained(self);
	}
	
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern void tsControlDialog_setResizable(HandleRef self, bool resizable);
	public void setResizable(bool resizable) {
		tsControlDialog_setResizable(self, resizable);
	}
	
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern bool tsControlDialog_isResizable(HandleRef self);
	public bool isResizable() {
		return tsControlDialog_isResizable(self);
	}
	
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern void tsControlDialog_setResizeArea(HandleRef self, float area);
	/// <summary>
	/// The area is forwarded as given; this wrapper applies no range check.
	/// </summary>
	public void setResizeArea(float area) {
		tsControlDialog_setResizeArea(self, area);
	}
	
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern float tsControlDialog_getResizeArea(HandleRef self);
	public float getResizeArea() {
		return tsControlDialog_getResizeArea(self);
	}
	
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern Control.Align tsControlDialog_getResizeAlign(HandleRef self);
	public Control.Align getResizeAlign() {
		return tsControlDialog_getResizeAlign(self);
	}
	
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern bool tsControlDialog_hasResizeAlign(HandleRef self, Control.Align align);
	/// <summary>
	/// Both alignment checks pass their Align argument unchanged, and the native side decides
	/// whether it matches.
	/// </summary>
	public bool hasResizeAlign(Control.Align align) {
		return tsControlDialog_hasResizeAlign(self, align);
	}
	
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern bool tsControlDialog_hasResizeAligns(HandleRef self, Control.Align aligns);
	public bool hasResizeAligns(Control.Align aligns) {
		return tsControlDialog_hasResizeAligns(self, aligns);
	}
	
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern void tsControlDialog_setMousePosition(HandleRef self, in Vector2f position);
	/// <summary>
	/// The vector is passed by readonly reference.
	/// </summary>
	public void setMousePosition(in Vector2f position) {
		tsControlDialog_setMousePosition(self, position);
	}
	
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern Vector2f tsControlDialog_getMousePosition(HandleRef self);
	public Vector2f getMousePosition() {
		return tsControlDialog_getMousePosition(self);
	}
	
	/// <summary>
	/// Handlers receive a managed dialog wrapper. UpdatedCallback_ is the raw form that native code
	/// actually calls, with the dialog as a pointer.
	/// </summary>
	public delegate void UpdatedCallback(ControlDialog a0, nint data_);
	public delegate void UpdatedCallback_(nint a0, nint data_);
	/// <summary>
	/// Holds the GCHandle of the most recently bridged delegate, so the garbage collector keeps
	/// that delegate alive while native code holds its function pointer.
	/// </summary>
	private System.Runtime.InteropServices.GCHandle UpdatedCallback_15;
	
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern void tsControlDialog_setUpdatedCallback(HandleRef self, nint func, nint data_);
	public void setUpdatedCallback(UpdatedCallback func, nint data = default) {
		UpdatedCallback_ func_ = null;
		// On each native invocation the received pointer is wrapped in a new ControlDialog through
		// the pointer constructor, and data_ is forwarded untouched.
		if(func != null) func_ = new UpdatedCallback_((nint a0, nint data_) => func(new ControlDialog(a0), data_));
		// A null func allocates nothing and leaves the stored handle as it was. A non-null func
		// replaces the stored handle.
		if(func_ != null) UpdatedCallback_15 = System.Runtime.InteropServices.GCHandle.Alloc(func_);
		// data goes to native code here and comes back as data_ on each invocation; this wrapper
		// never reads it.
		tsControlDialog_setUpdatedCallback(self, Base.getFunc(func_), data);
	}
	
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern bool tsControlDialog_isUpdated(HandleRef self);
	public bool isUpdated() {
		return tsControlDialog_isUpdated(self);
	}
	
	public override string ToString() {
		// Both flags are labelled "Owner": the first is what native code reports, the last is the
		// managed owner field. The x8 format pads hex to at least eight digits without cutting
		// longer values, so a pointer of 0x1a2b3c4d5e prints all ten digits.
		return "Ixtevio.ControlDialog: Valid: " + tsControlDialog_isValidPtr(self).ToString() + "; Owner: " + tsControlDialog_isOwnerPtr(self).ToString() + "; Const: " + tsControlDialog_isConstPtr(self).ToString() +
			"; Count: " + tsControlDialog_getCountPtr(self).ToString() + "; Internal: 0x" + tsControlDialog_getInternalPtr(self).ToString("x8") + "; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner.ToString(); }
	
	public static implicit operator bool(ControlDialog ptr) {
		// A null reference gives false without any native call; otherwise native code reports
		// whether the handle is valid.
		return (ptr != null) && tsControlDialog_isValidPtr(ptr.getSelf());
	}
}

}
