/*
 * Wraps a native window-backed dialog control, tying a control root to a parent window and a
 * dialog window, as a sealed managed class. As with the other wrappers, each method passes the
 * HandleRef to a function imported from libIxtevioC_arm64.dylib. Constructors create and own a new
 * native object, copy one, adopt a raw pointer with native-reported ownership, or cast a dialog
 * handle. The parent and dialog windows can be read back as new Window wrappers.
 */
namespace Ixtevio {

//-----------------------------------------------------------------------------#
//
//  Control Window class
//
//-----------------------------------------------------------------------------#

using System.Runtime.InteropServices;

/// <summary>
/// Sealed, so no further subclass can wrap its own native type on top of this one.
/// </summary>
public sealed class ControlWindow : ControlDialog {

	/*
	 *  Control Window constructors
	 */
	
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern nint tsControlWindow_new();
	public ControlWindow() {
		self = new HandleRef(this, tsControlWindow_new());
		owner = true;
	}
	
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern nint tsControlWindow_new_CRWW(ref nint root, HandleRef parent, HandleRef window);
	public ControlWindow(in ControlRoot root, Window parent, Window window) {
		// A null root becomes a zero pointer, and native code receives the address of root_.
		nint root_ = (root != null) ? root.getSelfPtr() : System.IntPtr.Zero;
		// Unlike root, parent and window have no null check: getSelf is called on them directly,
		// so both must be non-null.
		self = new HandleRef(this, tsControlWindow_new_CRWW(ref root_, parent.getSelf(), window.getSelf()));
		owner = true;
	}
	
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern nint tsControlWindow_new_CRWWu(ref nint root, HandleRef parent, HandleRef window, uint columns);
	public ControlWindow(in ControlRoot root, Window parent, Window window, uint columns) {
		nint root_ = (root != null) ? root.getSelfPtr() : System.IntPtr.Zero;
		// Same root and window handling as above, with columns forwarded unchanged.
		self = new HandleRef(this, tsControlWindow_new_CRWWu(ref root_, parent.getSelf(), window.getSelf(), columns));
		owner = true;
	}
	
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern nint tsControlWindow_new_CRWWuff(ref nint root, HandleRef parent, HandleRef window, uint columns, float x, float y);
	public ControlWindow(in ControlRoot root, Window parent, Window window, uint columns, float x, float y) {
		nint root_ = (root != null) ? root.getSelfPtr() : System.IntPtr.Zero;
		// Same handling, with columns and the x, y pair forwarded as given.
		self = new HandleRef(this, tsControlWindow_new_CRWWuff(ref root_, parent.getSelf(), window.getSelf(), columns, x, y));
		owner = true;
	}
	
	/*
	 *  Copy constructor
	 */
	
	public ControlWindow(ControlWindow ptr) {
		// ptr must be non-null. The pointer from tsControlWindow_copyPtr belongs to this wrapper.
		self = new HandleRef(this, tsControlWindow_copyPtr(ptr.getSelf()));
		owner = true;
	}
	
	/*
	 *  Pointer constructor
	 */
	
	public ControlWindow(nint ptr) {
		self = new HandleRef(this, ptr);
		// Ownership is taken from native code for the adopted pointer.
		owner = tsControlWindow_isOwnerPtr(self);
	}
	
	/*
	 *  Constructors and destructor
	 */
	
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern void tsControlWindow_delete(HandleRef self);
	
	/*
	 *  Equal operator
	 */
	
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern bool tsControlWindow_equalPtr(HandleRef self, HandleRef ptr);
	
	/*
	 *  Copy and clone functions
	 */
	
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern nint tsControlWindow_copyPtr(HandleRef self);
	
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern nint tsControlWindow_clonePtr(HandleRef self);
	
	/*
	 *  Clear and destroy functions
	 */
	
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern void tsControlWindow_clearPtr(HandleRef self);
	
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern void tsControlWindow_destroyPtr(HandleRef self);
	
	/*
	 *  Counter acquire and release functions
	 */
	
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern void tsControlWindow_acquirePtr(HandleRef self);
	
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern void tsControlWindow_unacquirePtr(HandleRef self);
	
	/*
	 *  Valid, owner and const functions
	 */
	
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern bool tsControlWindow_isValidPtr(HandleRef self);
	
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern bool tsControlWindow_isOwnerPtr(HandleRef self);
	
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern bool tsControlWindow_isConstPtr(HandleRef self);
	
	/*
	 *  Counter and internal functions
	 */
	
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern uint tsControlWindow_getCountPtr(HandleRef self);
	
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern nint tsControlWindow_getInternalPtr(HandleRef self);
	
	/*
	 *  Equal operator
	 */
	
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern bool tsControlWindow_equalControlDialogPtr(HandleRef self, HandleRef ptr);
	
	/*
	 *  Cast functions
	 */
	
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern nint tsControlWindow_castControlDialogPtr(HandleRef self);
	
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern nint tsControlWindow_baseControlDialogPtr(HandleRef self);
	
	public ControlWindow(ControlDialog ptr) {
		// Native code casts the dialog handle to a window handle; ptr must be non-null.
		self = new HandleRef(this, tsControlWindow_castControlDialogPtr(ptr.getSelf()));
	}
	
	public ControlDialog toControlDialog() {
		// The base dialog pointer is wrapped through the pointer constructor, so ownership comes
		// from native code.
		return new ControlDialog(tsControlWindow_baseControlDialogPtr(self));
	}
	
	/*
	 *  Window methods
	 */
	
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern nint tsControlWindow_getParentWindow(HandleRef self);
	public Window getParentWindow() {
		// Each call builds a new Window around the returned pointer, so two calls give two
		// distinct wrapper objects.
		return new Window(tsControlWindow_getParentWindow(self));
	}
	
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern nint tsControlWindow_getDialogWindow(HandleRef self);
	public Window getDialogWindow() {
		// Like getParentWindow, this returns a new Window wrapper on every call.
		return new Window(tsControlWindow_getDialogWindow(self));
	}
	
	public override string ToString() {
		// Both Owner entries appear: the native report first, then the managed field.
		return "Ixtevio.ControlWindow: Valid: " + tsControlWindow_isValidPtr(self).ToString() + "; Owner: " + tsControlWindow_isOwnerPtr(self).ToString() + "; Const: " + tsControlWindow_isConstPtr(self).ToString() +
			"; Count: " + tsControlWindow_getCountPtr(self).ToString() + "; Internal: 0x" + tsControlWindow_getInternalPtr(self).ToString("x8") + "; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner.ToString(); }
	
	public static implicit operator bool(ControlWindow ptr) {
		// A null reference is false with no native call.
		return (ptr != null) && tsControlWindow_isValidPtr(ptr.getSelf());
	}
}

}
