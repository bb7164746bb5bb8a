/*
 * Wraps a native panel control, which lays out children in columns with spacing and per-column
 * ratios, behind a HandleRef-holding managed class. Each method hands the handle to a function
 * imported from libIxtevioC_arm64.dylib and returns its result as is. New panels are owned by the
 * wrapper, copies own the copied object, raw-pointer wrappers ask native code about ownership, and
 * a rect handle can be cast into a panel or a panel turned back into its rect base. ControlDialog
 * extends this class with its own handle handling.
 */
namespace Ixtevio {

//-----------------------------------------------------------------------------#
//
//  Control Panel class
//
//-----------------------------------------------------------------------------#

using System.Runtime.InteropServices;

/// <summary>
/// Each constructor stores its native pointer in self; methods then pass that HandleRef, not a raw
/// pointer, so this wrapper cannot be collected during a call.
/// </summary>
public class ControlPanel : ControlRect {

	/*
	 *  Control Panel constructors
	 */
	
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern nint tsControlPanel_new();
	public ControlPanel() {
		self = new HandleRef(this, tsControlPanel_new());
		owner = true;
	}
	
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern nint tsControlPanel_new_C(ref nint parent);
	public ControlPanel(in Control parent) {
		// A null parent is turned into a zero pointer, and native code gets the address of the
		// local parent_ through ref.
		nint parent_ = (parent != null) ? parent.getSelfPtr() : System.IntPtr.Zero;
		self = new HandleRef(this, tsControlPanel_new_C(ref parent_));
		owner = true;
	}
	
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern nint tsControlPanel_new_Cu(ref nint parent, uint columns);
	public ControlPanel(in Control parent, uint columns) {
		nint parent_ = (parent != null) ? parent.getSelfPtr() : System.IntPtr.Zero;
		// columns is unsigned, so native code receives only zero or positive counts.
		self = new HandleRef(this, tsControlPanel_new_Cu(ref parent_, columns));
		owner = true;
	}
	
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern nint tsControlPanel_new_Cuff(ref nint parent, uint columns, float x, float y);
	public ControlPanel(in Control parent, uint columns, float x, float y) {
		nint parent_ = (parent != null) ? parent.getSelfPtr() : System.IntPtr.Zero;
		// Uses the same parent handling; columns, x and y reach native code unchanged.
		self = new HandleRef(this, tsControlPanel_new_Cuff(ref parent_, columns, x, y));
		owner = true;
	}
	
	/*
	 *  Copy constructor
	 */
	
	public ControlPanel(ControlPanel ptr) {
		// The source must be non-null. The pointer returned by tsControlPanel_copyPtr becomes this
		// wrapper's, and owner is set to true.
		self = new HandleRef(this, tsControlPanel_copyPtr(ptr.getSelf()));
		owner = true;
	}
	
	/*
	 *  Pointer constructor
	 */
	
	public ControlPanel(nint ptr) {
		self = new HandleRef(this, ptr);
		// Ownership of an adopted pointer is whatever native code reports, not assumed true.
		owner = tsControlPanel_isOwnerPtr(self);
	}
	
	/*
	 *  Constructors and destructor
	 */
	
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern void tsControlPanel_delete(HandleRef self);
	
	/*
	 *  Equal operator
	 */
	
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern bool tsControlPanel_equalPtr(HandleRef self, HandleRef ptr);
	
	/*
	 *  Copy and clone functions
	 */
	
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern nint tsControlPanel_copyPtr(HandleRef self);
	
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern nint tsControlPanel_clonePtr(HandleRef self);
	
	/*
	 *  Clear and destroy functions
	 */
	
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern void tsControlPanel_clearPtr(HandleRef self);
	
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern void tsControlPanel_destroyPtr(HandleRef self);
	
	/*
	 *  Counter acquire and release functions
	 */
	
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern void tsControlPanel_acquirePtr(HandleRef self);
	
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern void tsControlPanel_unacquirePtr(HandleRef self);
	
	/*
	 *  Valid, owner and const functions
	 */
	
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern bool tsControlPanel_isValidPtr(HandleRef self);
	
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern bool tsControlPanel_isOwnerPtr(HandleRef self);
	
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern bool tsControlPanel_isConstPtr(HandleRef self);
	
	/*
	 *  Counter and internal functions
	 */
	
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern uint tsControlPanel_getCountPtr(HandleRef self);
	
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern nint tsControlPanel_getInternalPtr(HandleRef self);
	
	/*
	 *  Equal operator
	 */
	
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern bool tsControlPanel_equalControlRectPtr(HandleRef self, HandleRef ptr);
	
	/*
	 *  Cast functions
	 */
	
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern nint tsControlPanel_castControlRectPtr(HandleRef self);
	
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern nint tsControlPanel_baseControlRectPtr(HandleRef self);
	
	public ControlPanel(ControlRect ptr) {
		// The conversion from rect handle to panel handle is done by
		// tsControlPanel_castControlRectPtr; ptr must be non-null.
		self = new HandleRef(this, tsControlPanel_castControlRectPtr(ptr.getSelf()));
	}
	
	public ControlRect toControlRect() {
		// The returned rect wrapper is built from a raw pointer, so it asks native code whether it
		// owns that pointer.
		return new ControlRect(tsControlPanel_baseControlRectPtr(self));
	}
	
	/*
	 *  Layout methods
	 */
	
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern void tsControlPanel_setColumns(HandleRef self, uint columns);
	public void setColumns(uint columns) {
		// The column count is forwarded unchanged; limits, if any, are left to native code.
		tsControlPanel_setColumns(self, columns);
	}
	
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern uint tsControlPanel_getColumns(HandleRef self);
	public uint getColumns() {
		return tsControlPanel_getColumns(self);
	}
	
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern void tsControlPanel_setSpacing_cV2(HandleRef self, in Vector2f spacing);
	public void setSpacing(in Vector2f spacing) {
		// Takes spacing as one vector passed by readonly reference; the overload below takes the
		// two components separately and calls a different native function.
		tsControlPanel_setSpacing_cV2(self, spacing);
	}
	
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern void tsControlPanel_setSpacing_ff(HandleRef self, float x, float y);
	public void setSpacing(float x, float y) {
		tsControlPanel_setSpacing_ff(self, x, y);
	}
	
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern Vector2f tsControlPanel_getSpacing(HandleRef self);
	public Vector2f getSpacing() {
		return tsControlPanel_getSpacing(self);
	}
	
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern void tsControlPanel_setColumnRatio(HandleRef self, uint index, float ratio);
	public void setColumnRatio(uint index, float ratio) {
		// index selects the column; what happens for an index at or past getColumns is left to
		// native code.
		tsControlPanel_setColumnRatio(self, index, ratio);
	}
	
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern float tsControlPanel_getColumnRatio(HandleRef self, uint index);
	public float getColumnRatio(uint index) {
		return tsControlPanel_getColumnRatio(self, index);
	}
	
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern Vector2f tsControlPanel_getControlsSize(HandleRef self);
	public Vector2f getControlsSize() {
		// Returns the size reported by native code for the panel's controls, as one Vector2f.
		return tsControlPanel_getControlsSize(self);
	}
	
	public override string ToString() {
		// Lists native validity, ownership, const flag, counter and internal pointer, then the
		// managed handle and owner field, with pointers in hex padded to eight digits.
		return "Ixtevio.ControlPanel: Valid: " + tsControlPanel_isValidPtr(self).ToString() + "; Owner: " + tsControlPanel_isOwnerPtr(self).ToString() + "; Const: " + tsControlPanel_isConstPtr(self).ToString() +
			"; Count: " + tsControlPanel_getCountPtr(self).ToString() + "; Internal: 0x" + tsControlPanel_getInternalPtr(self).ToString("x8") + "; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner.ToString(); }
	
	public static implicit operator bool(ControlPanel ptr) {
		// Lets a panel be used in a condition: a null reference is false, and otherwise native
		// code decides validity.
		return (ptr != null) && tsControlPanel_isValidPtr(ptr.getSelf());
	}
}

}
