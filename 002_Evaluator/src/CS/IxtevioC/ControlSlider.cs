/*
 * Wraps a native slider control for .NET by holding its native pointer in the HandleRef named self
 * and forwarding each accessor to a P/Invoke entry point in the library named by Bindings.name.
 * Constructors pick a native factory by argument types, pass the parent's pointer (or zero) by
 * reference, and record in owner whether this wrapper owns the native object. Callback setters
 * wrap managed delegates in lambdas that rebuild a ControlSlider from the raw pointer. They pin
 * each lambda with a GCHandle kept in a field and give native code a function pointer obtained
 * from Base.getFunc.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixtevio {

/// <summary>
/// The self and owner fields are not declared here, so they come from a base class; every method
/// below reads self, and most constructors set owner.
/// </summary>
public sealed class ControlSlider : ControlText {

	/// <summary>
	/// Builds a slider with no parent; owner is set to true because this wrapper created the native
	/// object.
	/// </summary>
	public ControlSlider() {
		self = new HandleRef(this, tsControlSlider_new());
		owner = true;
	}

	public ControlSlider(in Control parent) {
		// A null parent becomes IntPtr.Zero. The pointer is passed by ref to a local copy, so any
		// value the native side writes back is never read.
		IntPtr tmpParent0_ = parent != null ? parent.getSelfPtr() : IntPtr.Zero;
		self = new HandleRef(this, tsControlSlider_new_C(ref tmpParent0_));
		owner = true;
	}
	public ControlSlider(in Control parent, string text) {
		IntPtr tmpParent0_ = parent != null ? parent.getSelfPtr() : IntPtr.Zero;
		self = new HandleRef(this, tsControlSlider_new_Cs(ref tmpParent0_, text));
		owner = true;
	}
	/// <summary>
	/// String here is the library's own String type, since it exposes getSelf; a null text throws
	/// NullReferenceException before any native call is made.
	/// </summary>
	public ControlSlider(in Control parent, String text) {
		IntPtr tmpParent0_ = parent != null ? parent.getSelfPtr() : IntPtr.Zero;
		self = new HandleRef(this, tsControlSlider_new_CcS(ref tmpParent0_, text.getSelf()));
		owner = true;
	}
	/// <summary>
	/// digits is passed through unchanged; how it is used is decided natively, as with setDigits.
	/// </summary>
	public ControlSlider(in Control parent, string text, uint digits) {
		IntPtr tmpParent0_ = parent != null ? parent.getSelfPtr() : IntPtr.Zero;
		self = new HandleRef(this, tsControlSlider_new_Csu(ref tmpParent0_, text, digits));
		owner = true;
	}
	public ControlSlider(in Control parent, string text, uint digits, double value) {
		IntPtr tmpParent0_ = parent != null ? parent.getSelfPtr() : IntPtr.Zero;
		self = new HandleRef(this, tsControlSlider_new_Csuf64(ref tmpParent0_, text, digits, value));
		owner = true;
	}
	public ControlSlider(in Control parent, string text, uint digits, double value, double min, double max) {
		IntPtr tmpParent0_ = parent != null ? parent.getSelfPtr() : IntPtr.Zero;
		self = new HandleRef(this, tsControlSlider_new_Csuf64f64f64(ref tmpParent0_, text, digits, value, min, max));
		owner = true;
	}
	/// <summary>
	/// Chosen for double arguments, for example (parent, "Gain", 0.5, 0.0, 1.0). Integer literals
	/// would go to the int overload instead.
	/// </summary>
	public ControlSlider(in Control parent, string text, double value, double min, double max) {
		IntPtr tmpParent0_ = parent != null ? parent.getSelfPtr() : IntPtr.Zero;
		self = new HandleRef(this, tsControlSlider_new_Csf64f64f64(ref tmpParent0_, text, value, min, max));
		owner = true;
	}
	/// <summary>
	/// C# overload resolution picks this version only for unsigned arguments such as (parent, "N",
	/// 5u, 0u, 10u). Plain literals like 5, 0, 10 are int, an exact match that makes the next
	/// overload win.
	/// </summary>
	public ControlSlider(in Control parent, string text, uint value, uint min, uint max) {
		IntPtr tmpParent0_ = parent != null ? parent.getSelfPtr() : IntPtr.Zero;
		self = new HandleRef(this, tsControlSlider_new_Csuuu(ref tmpParent0_, text, value, min, max));
		owner = true;
	}
	/// <summary>
	/// Chosen for signed integer arguments, for example (parent, "N", 5, 0, 10), because int
	/// literals match it exactly and need no conversion.
	/// </summary>
	public ControlSlider(in Control parent, string text, int value, int min, int max) {
		IntPtr tmpParent0_ = parent != null ? parent.getSelfPtr() : IntPtr.Zero;
		self = new HandleRef(this, tsControlSlider_new_Csiii(ref tmpParent0_, text, value, min, max));
		owner = true;
	}

	/// <summary>
	/// Asks the native side for a copy of the other wrapper's pointer and marks it owned; a null
	/// argument throws before the call.
	/// </summary>
	public ControlSlider(ControlSlider ptr) {
		self = new HandleRef(this, tsControlSlider_copyPtr(ptr.getSelf()));
		owner = true;
	}

	/// <summary>
	/// Adopts an existing native pointer, such as the ones the callback lambdas receive, and asks
	/// the native side about ownership instead of assuming it.
	/// </summary>
	public ControlSlider(IntPtr ptr) {
		self = new HandleRef(this, ptr);
		owner = tsControlSlider_isOwnerPtr(self);
	}

	/// <summary>
	/// Casts a ControlText pointer to a slider; owner is not assigned here, so it keeps whatever
	/// value it already had.
	/// </summary>
	public ControlSlider(ControlText ptr) {
		self = new HandleRef(this, tsControlSlider_castControlTextPtr(ptr.getSelf()));
	}

	public ControlText toControlText() {
		// The base pointer is wrapped by ControlText's own IntPtr constructor, which decides that
		// wrapper's ownership.
		return new ControlText(tsControlSlider_baseControlTextPtr(self));
	}

	public void setConstrained(bool contrained) {
		tsControlSlider_setConstrained(self, contrained);
	}

	public bool isConstrained() {
		return tsControlSlider_isConstrained(self);
	}

	public void setTextEnabled(bool enabled) {
		tsControlSlider_setTextEnabled(self, enabled);
	}

	public bool isTextEnabled() {
		return tsControlSlider_isTextEnabled(self);
	}

	/// <summary>
	/// The color is passed by in reference, so the struct is not copied and the native side
	/// receives its address.
	/// </summary>
	public void setSliderColor(in Color color) {
		tsControlSlider_setSliderColor(self, in color);
	}

	public Color getSliderColor() {
		return tsControlSlider_getSliderColor(self);
	}

	public void setDigits(uint digits) {
		tsControlSlider_setDigits(self, digits);
	}

	public uint getDigits() {
		return tsControlSlider_getDigits(self);
	}

	public void setStep(double step) {
		tsControlSlider_setStep(self, step);
	}

	public double getStep() {
		return tsControlSlider_getStep(self);
	}

	public void setBase(double base_) {
		tsControlSlider_setBase(self, base_);
	}

	public double getBase() {
		return tsControlSlider_getBase(self);
	}

	public void setFormat(string format) {
		tsControlSlider_setFormat_s(self, format);
	}

	public void setFormat(String format) {
		tsControlSlider_setFormat_cS(self, format.getSelf());
	}

	/// <summary>
	/// The native call returns a pointer, and Base.getString turns it into a managed string.
	/// </summary>
	public string getFormat() {
		return Base.getString(tsControlSlider_getFormat(self));
	}

	/// <summary>
	/// callback and exponent both default to false and are forwarded as given, so a plain
	/// setValue(x) passes false for both.
	/// </summary>
	public void setValue(double value, bool callback = false, bool exponent = false) {
		tsControlSlider_setValue(self, value, callback, exponent);
	}

	public double getValue(bool exponent = false) {
		return tsControlSlider_getValue(self, exponent);
	}

	/// <summary>
	/// getValuef32, getValueu32 and getValuei32 read the same value as getValue; each calls its own
	/// entry point, so the conversion to the smaller type happens natively.
	/// </summary>
	public float getValuef32(bool exponent = false) {
		return tsControlSlider_getValuef32(self, exponent);
	}

	public uint getValueu32(bool exponent = false) {
		return tsControlSlider_getValueu32(self, exponent);
	}

	public int getValuei32(bool exponent = false) {
		return tsControlSlider_getValuei32(self, exponent);
	}

	/// <summary>
	/// setRange, getMinRange and getMaxRange take the same exponent flag as the value methods. It
	/// defaults to false.
	/// </summary>
	public void setRange(double min, double max, bool exponent = false) {
		tsControlSlider_setRange(self, min, max, exponent);
	}

	public double getMinRange(bool exponent = false) {
		return tsControlSlider_getMinRange(self, exponent);
	}

	public double getMaxRange(bool exponent = false) {
		return tsControlSlider_getMaxRange(self, exponent);
	}

	public void setHandleSize(float size) {
		tsControlSlider_setHandleSize(self, size);
	}

	public float getHandleSize() {
		return tsControlSlider_getHandleSize(self);
	}

	/// <summary>
	/// Pairs the public signature with its native-facing twin, which gets the raw slider pointer
	/// instead of a wrapper. The user's delegate returns the string shown for the value.
	/// </summary>
	public delegate string FormatCallback(ControlSlider a0, IntPtr data_);
	public delegate string FormatCallback_(IntPtr a0, IntPtr data_);
	/// <summary>
	/// Holds the handle for the most recently set format lambda; each later call overwrites it.
	/// </summary>
	GCHandle FormatCallback_35;
	public void setFormatCallback(FormatCallback func, IntPtr data = new IntPtr()) {
		FormatCallback_ tmpFunc = null;
		// The lambda adapts native calls to the user's delegate by wrapping a0_ in a fresh
		// ControlSlider, whose ownership comes from isOwnerPtr.
		if(func != null) tmpFunc = (IntPtr a0_, IntPtr data_) => { return func(new ControlSlider(a0_), data_); };
		// GCHandle.Alloc keeps the lambda reachable, because the GC could otherwise collect it
		// while native code still holds its function pointer. A null func leaves the field
		// untouched.
		if(tmpFunc != null) FormatCallback_35 = GCHandle.Alloc(tmpFunc);
		// Base.getFunc converts the lambda, or null when no delegate was given, into the IntPtr
		// that native code stores together with data.
		tsControlSlider_setFormatCallback(self, Base.getFunc(tmpFunc), data);
	}

	public delegate void PressedCallback(ControlSlider a0, IntPtr data_);
	public delegate void PressedCallback_(IntPtr a0, IntPtr data_);
	GCHandle PressedCallback_37;
	/// <summary>
	/// Uses the same wrap, pin and register pattern as setFormatCallback, except that the user
	/// delegate returns nothing.
	/// </summary>
	public void setPressedCallback(PressedCallback func, IntPtr data = new IntPtr()) {
		PressedCallback_ tmpFunc = null;
		if(func != null) tmpFunc = (IntPtr a0_, IntPtr data_) => { func(new ControlSlider(a0_), data_); };
		if(tmpFunc != null) PressedCallback_37 = GCHandle.Alloc(tmpFunc);
		tsControlSlider_setPressedCallback(self, Base.getFunc(tmpFunc), data);
	}

	public bool isPressed() {
		return tsControlSlider_isPressed(self);
	}

	public delegate void ReleasedCallback(ControlSlider a0, IntPtr data_);
	public delegate void ReleasedCallback_(IntPtr a0, IntPtr data_);
	GCHandle ReleasedCallback_40;
	/// <summary>
	/// Uses the same pattern as setPressedCallback, with its own handle field, so the pressed and
	/// released lambdas stay pinned independently.
	/// </summary>
	public void setReleasedCallback(ReleasedCallback func, IntPtr data = new IntPtr()) {
		ReleasedCallback_ tmpFunc = null;
		if(func != null) tmpFunc = (IntPtr a0_, IntPtr data_) => { func(new ControlSlider(a0_), data_); };
		if(tmpFunc != null) ReleasedCallback_40 = GCHandle.Alloc(tmpFunc);
		tsControlSlider_setReleasedCallback(self, Base.getFunc(tmpFunc), data);
	}

	public bool isReleased() {
		return tsControlSlider_isReleased(self);
	}

	public delegate void ClickedCallback(ControlSlider a0, IntPtr data_);
	public delegate void ClickedCallback_(IntPtr a0, IntPtr data_);
	GCHandle ClickedCallback_43;
	public void setClickedCallback(ClickedCallback func, IntPtr data = new IntPtr()) {
		ClickedCallback_ tmpFunc = null;
		if(func != null) tmpFunc = (IntPtr a0_, IntPtr data_) => { func(new ControlSlider(a0_), data_); };
		if(tmpFunc != null) ClickedCallback_43 = GCHandle.Alloc(tmpFunc);
		tsControlSlider_setClickedCallback(self, Base.getFunc(tmpFunc), data);
	}

	GCHandle ClickedCallback_44;
	/// <summary>
	/// Reuses the ClickedCallback delegate types but keeps a separate handle field. Setting this
	/// does not overwrite the handle for the single-click lambda.
	/// </summary>
	public void setClicked2Callback(ClickedCallback func, IntPtr data = new IntPtr()) {
		ClickedCallback_ tmpFunc = null;
		if(func != null) tmpFunc = (IntPtr a0_, IntPtr data_) => { func(new ControlSlider(a0_), data_); };
		if(tmpFunc != null) ClickedCallback_44 = GCHandle.Alloc(tmpFunc);
		tsControlSlider_setClicked2Callback(self, Base.getFunc(tmpFunc), data);
	}

	GCHandle ClickedCallback_45;
	/// <summary>
	/// Also reuses ClickedCallback, with a third handle field, so all three click lambdas stay
	/// pinned at once.
	/// </summary>
	public void setClickedRightCallback(ClickedCallback func, IntPtr data = new IntPtr()) {
		ClickedCallback_ tmpFunc = null;
		if(func != null) tmpFunc = (IntPtr a0_, IntPtr data_) => { func(new ControlSlider(a0_), data_); };
		if(tmpFunc != null) ClickedCallback_45 = GCHandle.Alloc(tmpFunc);
		tsControlSlider_setClickedRightCallback(self, Base.getFunc(tmpFunc), data);
	}

	public bool isClicked() {
		return tsControlSlider_isClicked(self);
	}

	public delegate void ChangedCallback(ControlSlider a0, IntPtr data_);
	public delegate void ChangedCallback_(IntPtr a0, IntPtr data_);
	GCHandle ChangedCallback_50;
	/// <summary>
	/// Same pattern again; the lambda is stored in ChangedCallback_50, apart from the click
	/// handles.
	/// </summary>
	public void setChangedCallback(ChangedCallback func, IntPtr data = new IntPtr()) {
		ChangedCallback_ tmpFunc = null;
		if(func != null) tmpFunc = (IntPtr a0_, IntPtr data_) => { func(new ControlSlider(a0_), data_); };
		if(tmpFunc != null) ChangedCallback_50 = GCHandle.Alloc(tmpFunc);
		tsControlSlider_setChangedCallback(self, Base.getFunc(tmpFunc), data);
	}

	/// <summary>
	/// clear defaults to true and is forwarded, so a plain isChanged() call passes true.
	/// </summary>
	public bool isChanged(bool clear = true) {
		return tsControlSlider_isChanged(self, clear);
	}

	public CanvasMesh getCanvasMesh() {
		// Wraps the returned pointer with CanvasMesh's own IntPtr constructor.
		return new CanvasMesh(tsControlSlider_getCanvasMesh(self));
	}

	public override string ToString() {
		// Reports the native validity, ownership, const flag, count and internal pointer next to
		// the managed self handle and owner field. The "x8" format pads hex to at least eight
		// digits, so a pointer of 0x1A prints as 0x0000001a.
		return "Ixtevio.ControlSlider: Valid: " + tsControlSlider_isValidPtr(self).ToString() + "; Owner: " + tsControlSlider_isOwnerPtr(self).ToString() + "; Const: " + tsControlSlider_isConstPtr(self).ToString() + "; Count: " + tsControlSlider_getCountPtr(self).ToString() + "; Internal: 0x" + tsControlSlider_getInternalPtr(self).ToString("x8") + "; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner.ToString();
	}

	public static implicit operator bool(ControlSlider ptr) {
		// A null reference becomes false without a native call; otherwise the native validity
		// check decides, so a wrapper around a dead pointer also tests false.
		return ptr != null && tsControlSlider_isValidPtr(ptr.getSelf());
	}

	/*
	 * Bindings
	 */
	[DllImport(Bindings.name)]
	private static extern IntPtr tsControlSlider_new();
	/// <summary>
	/// Each factory takes the parent pointer by ref, so the marshaller passes the address of the
	/// caller's local IntPtr.
	/// </summary>
	[DllImport(Bindings.name)]
	private static extern IntPtr tsControlSlider_new_C(ref IntPtr parent);
	[DllImport(Bindings.name)]
	private static extern IntPtr tsControlSlider_new_Cs(ref IntPtr parent, string text);
	[DllImport(Bindings.name)]
	private static extern IntPtr tsControlSlider_new_CcS(ref IntPtr parent, HandleRef text);
	[DllImport(Bindings.name)]
	private static extern IntPtr tsControlSlider_new_Csu(ref IntPtr parent, string text, uint digits);
	[DllImport(Bindings.name)]
	private static extern IntPtr tsControlSlider_new_Csuf64(ref IntPtr parent, string text, uint digits, double value);
	[DllImport(Bindings.name)]
	private static extern IntPtr tsControlSlider_new_Csuf64f64f64(ref IntPtr parent, string text, uint digits, double value, double min, double max);
	[DllImport(Bindings.name)]
	private static extern IntPtr tsControlSlider_new_Csf64f64f64(ref IntPtr parent, string text, double value, double min, double max);
	[DllImport(Bindings.name)]
	private static extern IntPtr tsControlSlider_new_Csuuu(ref IntPtr parent, string text, uint value, uint min, uint max);
	[DllImport(Bindings.name)]
	private static extern IntPtr tsControlSlider_new_Csiii(ref IntPtr parent, string text, int value, int min, int max);
	/// <summary>
	/// From here on each entry point takes the wrapper's HandleRef, which keeps the managed wrapper
	/// alive until the native call returns.
	/// </summary>
	[DllImport(Bindings.name)]
	private static extern void tsControlSlider_delete(HandleRef self);
	[DllImport(Bindings.name)]
	private static extern bool tsControlSlider_equalPtr(HandleRef self, HandleRef ptr);
	[DllImport(Bindings.name)]
	private static extern IntPtr tsControlSlider_copyPtr(HandleRef self);
	[DllImport(Bindings.name)]
	private static extern IntPtr tsControlSlider_clonePtr(HandleRef self);
	[DllImport(Bindings.name)]
	private static extern void tsControlSlider_clearPtr(HandleRef self);
	[DllImport(Bindings.name)]
	private static extern void tsControlSlider_destroyPtr(HandleRef self);
	[DllImport(Bindings.name)]
	private static extern void tsControlSlider_acquirePtr(HandleRef self);
	[DllImport(Bindings.name)]
	private static extern void tsControlSlider_unacquirePtr(HandleRef self);
	/// <summary>
	/// Backs both the implicit bool conversion and the Valid field in ToString.
	/// </summary>
	[DllImport(Bindings.name)]
	private static extern bool tsControlSlider_isValidPtr(HandleRef self);
	/// <summary>
	/// Backs the IntPtr constructor's ownership decision and the first Owner field in ToString.
	/// </summary>
	[DllImport(Bindings.name)]
	private static extern bool tsControlSlider_isOwnerPtr(HandleRef self);
	[DllImport(Bindings.name)]
	private static extern bool tsControlSlider_isConstPtr(HandleRef self);
	[DllImport(Bindings.name)]
	private static extern uint tsControlSlider_getCountPtr(HandleRef self);
	[DllImport(Bindings.name)]
	private static extern IntPtr tsControlSlider_getInternalPtr(HandleRef self);
	[DllImport(Bindings.name)]
	private static extern bool tsControlSlider_equalControlTextPtr(HandleRef self, HandleRef ptr);
	/// <summary>
	/// Used by the constructor that takes a ControlText, to get a slider pointer from a base-typed
	/// one.
	/// </summary>
	[DllImport(Bindings.name)]
	private static extern IntPtr tsControlSlider_castControlTextPtr(HandleRef self);
	[DllImport(Bindings.name)]
	private static extern IntPtr tsControlSlider_baseControlTextPtr(HandleRef self);
	[DllImport(Bindings.name)]
	private static extern void tsControlSlider_setConstrained(HandleRef self, bool contrained);
	[DllImport(Bindings.name)]
	private static extern bool tsControlSlider_isConstrained(HandleRef self);
	[DllImport(Bindings.name)]
	private static extern void tsControlSlider_setTextEnabled(HandleRef self, bool enabled);
	[DllImport(Bindings.name)]
	private static extern bool tsControlSlider_isTextEnabled(HandleRef self);
	[DllImport(Bindings.name)]
	private static extern void tsControlSlider_setSliderColor(HandleRef self, in Color color);
	[DllImport(Bindings.name)]
	private static extern Color tsControlSlider_getSliderColor(HandleRef self);
	[DllImport(Bindings.name)]
	private static extern void tsControlSlider_setDigits(HandleRef self, uint digits);
	[DllImport(Bindings.name)]
	private static extern uint tsControlSlider_getDigits(HandleRef self);
	[DllImport(Bindings.name)]
	private static extern void tsControlSlider_setStep(HandleRef self, double step);
	[DllImport(Bindings.name)]
	private static extern double tsControlSlider_getStep(HandleRef self);
	[DllImport(Bindings.name)]
	private static extern void tsControlSlider_setBase(HandleRef self, double base_);
	[DllImport(Bindings.name)]
	private static extern double tsControlSlider_getBase(HandleRef self);
	[DllImport(Bindings.name)]
	private static extern void tsControlSlider_setFormat_s(HandleRef self, string format);
	[DllImport(Bindings.name)]
	private static extern void tsControlSlider_setFormat_cS(HandleRef self, HandleRef format);
	/// <summary>
	/// Returns a raw pointer rather than a string, so getFormat must convert it through
	/// Base.getString.
	/// </summary>
	[DllImport(Bindings.name)]
	private static extern IntPtr tsControlSlider_getFormat(HandleRef self);
	[DllImport(Bindings.name)]
	private static extern void tsControlSlider_setValue(HandleRef self, double value, bool callback, bool exponent);
	[DllImport(Bindings.name)]
	private static extern double tsControlSlider_getValue(HandleRef self, bool exponent);
	[DllImport(Bindings.name)]
	private static extern float tsControlSlider_getValuef32(HandleRef self, bool exponent);
	[DllImport(Bindings.name)]
	private static extern uint tsControlSlider_getValueu32(HandleRef self, bool exponent);
	[DllImport(Bindings.name)]
	private static extern int tsControlSlider_getValuei32(HandleRef self, bool exponent);
	[DllImport(Bindings.name)]
	private static extern void tsControlSlider_setRange(HandleRef self, double min, double max, bool exponent);
	[DllImport(Bindings.name)]
	private static extern double tsControlSlider_getMinRange(HandleRef self, bool exponent);
	[DllImport(Bindings.name)]
	private static extern double tsControlSlider_getMaxRange(HandleRef self, bool exponent);
	[DllImport(Bindings.name)]
	private static extern void tsControlSlider_setHandleSize(HandleRef self, float size);
	[DllImport(Bindings.name)]
	private static extern float tsControlSlider_getHandleSize(HandleRef self);
	/// <summary>
	/// func is the IntPtr made by Base.getFunc, and data_ is handed back to that function as its
	/// second argument when native code calls it.
	/// </summary>
	[DllImport(Bindings.name)]
	private static extern void tsControlSlider_setFormatCallback(HandleRef self, IntPtr func, IntPtr data_);
	[DllImport(Bindings.name)]
	private static extern void tsControlSlider_setPressedCallback(HandleRef self, IntPtr func, IntPtr data_);
	[DllImport(Bindings.name)]
	private static extern bool tsControlSlider_isPressed(HandleRef self);
	[DllImport(Bindings.name)]
	private static extern void tsControlSlider_setReleasedCallback(HandleRef self, IntPtr func, IntPtr data_);
	[DllImport(Bindings.name)]
	private static extern bool tsControlSlider_isReleased(HandleRef self);
	[DllImport(Bindings.name)]
	private static extern void tsControlSlider_setClickedCallback(HandleRef self, IntPtr func, IntPtr data_);
	[DllImport(Bindings.name)]
	private static extern void tsControlSlider_setClicked2Callback(HandleRef self, IntPtr func, IntPtr data_);
	[DllImport(Bindings.name)]
	private static extern void tsControlSlider_setClickedRightCallback(HandleRef self, IntPtr func, IntPtr data_);
	[DllImport(Bindings.name)]
	private static extern bool tsControlSlider_isClicked(HandleRef self);
	[DllImport(Bindings.name)]
	private static extern void tsControlSlider_setChangedCallback(HandleRef self, IntPtr func, IntPtr data_);
	[DllImport(Bindings.name)]
	private static extern bool tsControlSlider_isChanged(HandleRef self, bool clear);
	[DllImport(Bindings.name)]
	private static extern IntPtr tsControlSlider_getCanvasMesh(HandleRef self);
}

}
