/*
 * Wraps a native slider control in a managed class: each method forwards to a tsControlSlider_
 * function of the native library and passes the wrapped handle held in self. Constructors either
 * create a native object or adopt an existing one, and they record in owner whether this wrapper
 * owns it. Setters and getters for range, step, digits, format and value pass straight through,
 * and an optional exponent flag goes unchanged to the native side. Event registration wraps each
 * managed delegate in a second delegate that receives a raw pointer. That wrapper is pinned with a
 * GCHandle in a per-event field, and Base.getFunc's result is handed to the native setter along
 * with a caller-supplied data pointer.
 */
using System.Runtime.InteropServices;

namespace Ixtevio {
/****************************************************************************\
*
* Control Slider
*
\****************************************************************************/

public sealed class ControlSlider : ControlText {

	/// <summary>
	/// Creates a native slider with no parent; the parameterless constructor uses the returned
	/// pointer as its handle.
	/// </summary>
	[DllImport("libIxtevioC_arm64.dylib")]
	static extern nint tsControlSlider_new();

	/// <summary>
	/// The parent goes by reference to a local pointer, so the native side receives the address of
	/// that local rather than the pointer value itself.
	/// </summary>
	[DllImport("libIxtevioC_arm64.dylib")]
	static extern nint tsControlSlider_new_C(ref nint parent);

	/// <summary>
	/// Strings declared with LPStr are marshalled as null-terminated narrow character buffers that
	/// last for the call; the HandleRef variant below passes the handle of an existing String
	/// object instead.
	/// </summary>
	[DllImport("libIxtevioC_arm64.dylib")]
	static extern nint tsControlSlider_new_Cs(ref nint parent, [MarshalAs(UnmanagedType.LPStr)] string text);

	[DllImport("libIxtevioC_arm64.dylib")]
	static extern nint tsControlSlider_new_CcS(ref nint parent, HandleRef text);

	[DllImport("libIxtevioC_arm64.dylib")]
	static extern nint tsControlSlider_new_Csu(ref nint parent, [MarshalAs(UnmanagedType.LPStr)] string text, uint digits);

	[DllImport("libIxtevioC_arm64.dylib")]
	static extern nint tsControlSlider_new_Csuf64(ref nint parent, [MarshalAs(UnmanagedType.LPStr)] string text, uint digits, double value);

	[DllImport("libIxtevioC_arm64.dylib")]
	static extern nint tsControlSlider_new_Csuf64f64f64(ref nint parent, [MarshalAs(UnmanagedType.LPStr)] string text, uint digits, double value, double min, double max);

	[DllImport("libIxtevioC_arm64.dylib")]
	static extern nint tsControlSlider_new_Csf64f64f64(ref nint parent, [MarshalAs(UnmanagedType.LPStr)] string text, double value, double min, double max);

	[DllImport("libIxtevioC_arm64.dylib")]
	static extern nint tsControlSlider_new_Csuuu(ref nint parent, [MarshalAs(UnmanagedType.LPStr)] string text, uint value, uint min, uint max);

	[DllImport("libIxtevioC_arm64.dylib")]
	static extern nint tsControlSlider_new_Csiii(ref nint parent, [MarshalAs(UnmanagedType.LPStr)] string text, int value, int min, int max);

	/// <summary>
	/// The wrapper created here owns the new native object, because owner is set to true.
	/// </summary>
	public ControlSlider() { self = new HandleRef(this, tsControlSlider_new()); owner = true; }
	/// <summary>
	/// A null parent is sent as a reference to a zero pointer, so the native side still receives a
	/// valid address when there is no parent. Each parented constructor below repeats this step.
	/// </summary>
	public ControlSlider(in Control parent) { nint parent_ = parent != null ? parent.getSelfPtr() : default; self = new HandleRef(this, tsControlSlider_new_C(ref parent_)); owner = true; }
	public ControlSlider(in Control parent, string text) { nint parent_ = parent != null ? parent.getSelfPtr() : default; self = new HandleRef(this, tsControlSlider_new_Cs(ref parent_, text)); owner = true; }
	/// <summary>
	/// text.getSelf() supplies the handle of an existing String object, so no string marshalling
	/// happens; a null text throws before any native call is made.
	/// </summary>
	public ControlSlider(in Control parent, String text) { nint parent_ = parent != null ? parent.getSelfPtr() : default; self = new HandleRef(this, tsControlSlider_new_CcS(ref parent_, text.getSelf())); owner = true; }
	public ControlSlider(in Control parent, string text, uint digits) { nint parent_ = parent != null ? parent.getSelfPtr() : default; self = new HandleRef(this, tsControlSlider_new_Csu(ref parent_, text, digits)); owner = true; }
	public ControlSlider(in Control parent, string text, uint digits, double value) { nint parent_ = parent != null ? parent.getSelfPtr() : default; self = new HandleRef(this, tsControlSlider_new_Csuf64(ref parent_, text, digits, value)); owner = true; }
	public ControlSlider(in Control parent, string text, uint digits, double value, double min, double max) { nint parent_ = parent != null ? parent.getSelfPtr() : default; self = new HandleRef(this, tsControlSlider_new_Csuf64f64f64(ref parent_, text, digits, value, min, max)); owner = true; }
	public ControlSlider(in Control parent, string text, double value, double min, double max) { nint parent_ = parent != null ? parent.getSelfPtr() : default; self = new HandleRef(this, tsControlSlider_new_Csf64f64f64(ref parent_, text, value, min, max)); owner = true; }
	/// <summary>
	/// Overload resolution picks the native entry point from the static argument types. For
	/// example, 5u, 0u, 10u selects this uint form, plain literals 5, 0, 10 select the int form
	/// below, and 0.5, 0.0, 1.0 select the double form above.
	/// </summary>
	public ControlSlider(in Control parent, string text, uint value, uint min, uint max) { nint parent_ = parent != null ? parent.getSelfPtr() : default; self = new HandleRef(this, tsControlSlider_new_Csuuu(ref parent_, text, value, min, max)); owner = true; }
	public ControlSlider(in Control parent, string text, int value, int min, int max) { nint parent_ = parent != null ? parent.getSelfPtr() : default; self = new HandleRef(this, tsControlSlider_new_Csiii(ref parent_, text, value, min, max)); owner = true; }
	/// <summary>
	/// Builds a wrapper around the native copy of ptr's object and marks it as owner; ptr must not
	/// be null, since getSelf is called on it.
	/// </summary>
	public ControlSlider(ControlSlider ptr) { self = new HandleRef(this, tsControlSlider_copyPtr(ptr.getSelf())); owner = true; }
	/// <summary>
	/// Adopts a raw pointer without copying it and asks the native side, through
	/// tsControlSlider_isOwnerPtr, whether this wrapper owns it. The callback wrappers below use
	/// this form to turn the pointer they receive into a ControlSlider.
	/// </summary>
	public ControlSlider(nint ptr) { self = new HandleRef(this, ptr); owner = tsControlSlider_isOwnerPtr(self); }
	/// <summary>
	/// Converts a ControlText wrapper through the native cast function; the bool conversion at the
	/// end of the class can test whether the resulting handle is valid.
	/// </summary>
	public ControlSlider(ControlText ptr) { self = new HandleRef(this, tsControlSlider_castControlTextPtr(ptr.getSelf())); }

	/// <summary>
	/// Goes the other way and wraps the native base pointer in a new ControlText.
	/// </summary>
	public ControlText toControlText() { return new ControlText(tsControlSlider_baseControlTextPtr(self)); }

	[DllImport("libIxtevioC_arm64.dylib")]
	static extern void tsControlSlider_setConstrained(HandleRef self, bool contrained);
	public void setConstrained(bool contrained) { tsControlSlider_setConstrained(self, contrained); }

	[DllImport("libIxtevioC_arm64.dylib")]
	static extern bool tsControlSlider_isConstrained(HandleRef self);
	public bool isConstrained() { return tsControlSlider_isConstrained(self); }

	[DllImport("libIxtevioC_arm64.dylib")]
	static extern void tsControlSlider_setTextEnabled(HandleRef self, bool enabled);
	public void setTextEnabled(bool enabled) { tsControlSlider_setTextEnabled(self, enabled); }

	[DllImport("libIxtevioC_arm64.dylib")]
	static extern bool tsControlSlider_isTextEnabled(HandleRef self);
	public bool isTextEnabled() { return tsControlSlider_isTextEnabled(self); }

	[DllImport("libIxtevioC_arm64.dylib")]
	static extern void tsControlSlider_setSliderColor(HandleRef self, in Color color);
	/// <summary>
	/// The color is passed as a readonly reference, which matches the in parameter of the native
	/// declaration.
	/// </summary>
	public void setSliderColor(in Color color) { tsControlSlider_setSliderColor(self, in color); }

	[DllImport("libIxtevioC_arm64.dylib")]
	static extern Color tsControlSlider_getSliderColor(HandleRef self);
	public Color getSliderColor() { return tsControlSlider_getSliderColor(self); }

	[DllImport("libIxtevioC_arm64.dylib")]
	static extern void tsControlSlider_setDigits(HandleRef self, uint digits);
	public void setDigits(uint digits) { tsControlSlider_setDigits(self, digits); }

	[DllImport("libIxtevioC_arm64.dylib")]
	static extern uint tsControlSlider_getDigits(HandleRef self);
	public uint getDigits() { return tsControlSlider_getDigits(self); }

	[DllImport("libIxtevioC_arm64.dylib")]
	static extern void tsControlSlider_setStep(HandleRef self, double step);
	public void setStep(double step) { tsControlSlider_setStep(self, step); }

	[DllImport("libIxtevioC_arm64.dylib")]
	static extern double tsControlSlider_getStep(HandleRef self);
	public double getStep() { return tsControlSlider_getStep(self); }

	[DllImport("libIxtevioC_arm64.dylib")]
	static extern void tsControlSlider_setBase(HandleRef self, double base_);
	public void setBase(double base_) { tsControlSlider_setBase(self, base_); }

	[DllImport("libIxtevioC_arm64.dylib")]
	static extern double tsControlSlider_getBase(HandleRef self);
	public double getBase() { return tsControlSlider_getBase(self); }

	[DllImport("libIxtevioC_arm64.dylib")]
	static extern void tsControlSlider_setFormat_s(HandleRef self, [MarshalAs(UnmanagedType.LPStr)] string format);
	public void setFormat(string format) { tsControlSlider_setFormat_s(self, format); }

	[DllImport("libIxtevioC_arm64.dylib")]
	static extern void tsControlSlider_setFormat_cS(HandleRef self, HandleRef format);
	public void setFormat(String format) { tsControlSlider_setFormat_cS(self, format.getSelf()); }

	[DllImport("libIxtevioC_arm64.dylib")]
	static extern nint tsControlSlider_getFormat(HandleRef self);
	/// <summary>
	/// The native getter returns a pointer, and Base.getString turns it into a managed string.
	/// </summary>
	public string getFormat() { return Base.getString(tsControlSlider_getFormat(self)); }

	[DllImport("libIxtevioC_arm64.dylib")]
	static extern void tsControlSlider_setValue(HandleRef self, double value, bool callback, bool exponent);
	/// <summary>
	/// callback defaults to false, so a plain setValue(x) forwards false for it. exponent is
	/// forwarded as given, as it is in every getter and range call that takes it.
	/// </summary>
	public void setValue(double value, bool callback = false, bool exponent = false) { tsControlSlider_setValue(self, value, callback, exponent); }

	[DllImport("libIxtevioC_arm64.dylib")]
	static extern double tsControlSlider_getValue(HandleRef self, bool exponent);
	/// <summary>
	/// getValue and its f32, u32 and i32 siblings each call a separate native getter for their
	/// type; none of them converts on the managed side.
	/// </summary>
	public double getValue(bool exponent = false) { return tsControlSlider_getValue(self, exponent); }

	[DllImport("libIxtevioC_arm64.dylib")]
	static extern float tsControlSlider_getValuef32(HandleRef self, bool exponent);
	public float getValuef32(bool exponent = false) { return tsControlSlider_getValuef32(self, exponent); }

	[DllImport("libIxtevioC_arm64.dylib")]
	static extern uint tsControlSlider_getValueu32(HandleRef self, bool exponent);
	public uint getValueu32(bool exponent = false) { return tsControlSlider_getValueu32(self, exponent); }

	[DllImport("libIxtevioC_arm64.dylib")]
	static extern int tsControlSlider_getValuei32(HandleRef self, bool exponent);
	public int getValuei32(bool exponent = false) { return tsControlSlider_getValuei32(self, exponent); }

	[DllImport("libIxtevioC_arm64.dylib")]
	static extern void tsControlSlider_setRange(HandleRef self, double min, double max, bool exponent);
	/// <summary>
	/// min and max are forwarded in the order given with no check here, so any ordering or clamping
	/// rule is left to the native setter.
	/// </summary>
	public void setRange(double min, double max, bool exponent = false) { tsControlSlider_setRange(self, min, max, exponent); }

	[DllImport("libIxtevioC_arm64.dylib")]
	static extern double tsControlSlider_getMinRange(HandleRef self, bool exponent);
	public double getMinRange(bool exponent = false) { return tsControlSlider_getMinRange(self, exponent); }

	[DllImport("libIxtevioC_arm64.dylib")]
	static extern double tsControlSlider_getMaxRange(HandleRef self, bool exponent);
	public double getMaxRange(bool exponent = false) { return tsControlSlider_getMaxRange(self, exponent); }

	[DllImport("libIxtevioC_arm64.dylib")]
	static extern void tsControlSlider_setHandleSize(HandleRef self, float size);
	public void setHandleSize(float size) { tsControlSlider_setHandleSize(self, size); }

	[DllImport("libIxtevioC_arm64.dylib")]
	static extern float tsControlSlider_getHandleSize(HandleRef self);
	public float getHandleSize() { return tsControlSlider_getHandleSize(self); }

	/// <summary>
	/// Public form of the format callback: the handler receives the slider as a wrapper and returns
	/// a string.
	/// </summary>
	public delegate string FormatCallback(ControlSlider a0, nint data_);
	/// <summary>
	/// Native-facing form, in which the slider arrives as a raw pointer and is wrapped before the
	/// public handler runs.
	/// </summary>
	public delegate string FormatCallback_(nint a0, nint data_);
	/// <summary>
	/// Holds a GCHandle to the last non-null format wrapper, which keeps that delegate reachable
	/// for the garbage collector while the handle is held.
	/// </summary>
	GCHandle FormatCallback_35;
	[DllImport("libIxtevioC_arm64.dylib")]
	static extern void tsControlSlider_setFormatCallback(HandleRef self, nint func, nint data_);
	public void setFormatCallback(FormatCallback func, nint data = default) {
		// The lambda captures func and builds a new ControlSlider from the incoming pointer on
		// every call, so the handler sees a fresh wrapper rather than this instance; data_ is
		// passed through untouched.
		FormatCallback_ func_ = null; if (func != null) { func_ = (a0, data_) => { return func(new ControlSlider(a0), data_); }; }
		// With a null func the field keeps its previous handle and Base.getFunc receives null.
		if (func_ != null) { FormatCallback_35 = GCHandle.Alloc(func_); }
		// data is handed to the native setter together with the function, and the lambda forwards
		// whatever the native side later supplies as data_.
		tsControlSlider_setFormatCallback(self, Base.getFunc(func_), data);
	}

	public delegate void PressedCallback(ControlSlider a0, nint data_);
	public delegate void PressedCallback_(nint a0, nint data_);
	GCHandle PressedCallback_37;
	[DllImport("libIxtevioC_arm64.dylib")]
	static extern void tsControlSlider_setPressedCallback(HandleRef self, nint func, nint data_);
	public void setPressedCallback(PressedCallback func, nint data = default) {
		// Press events follow the same pattern: a null handler passes null on, and any other
		// handler is wrapped and pinned in PressedCallback_37.
		PressedCallback_ func_ = null; if (func != null) { func_ = (a0, data_) => { func(new ControlSlider(a0), data_); }; }
		if (func_ != null) { PressedCallback_37 = GCHandle.Alloc(func_); }
		tsControlSlider_setPressedCallback(self, Base.getFunc(func_), data);
	}

	[DllImport("libIxtevioC_arm64.dylib")]
	static extern bool tsControlSlider_isPressed(HandleRef self);
	public bool isPressed() { return tsControlSlider_isPressed(self); }

	public delegate void ReleasedCallback(ControlSlider a0, nint data_);
	public delegate void ReleasedCallback_(nint a0, nint data_);
	GCHandle ReleasedCallback_40;
	[DllImport("libIxtevioC_arm64.dylib")]
	static extern void tsControlSlider_setReleasedCallback(HandleRef self, nint func, nint data_);
	public void setReleasedCallback(ReleasedCallback func, nint data = default) {
		// Release events follow the same pattern, with the pinned wrapper kept in
		// ReleasedCallback_40.
		ReleasedCallback_ func_ = null; if (func != null) { func_ = (a0, data_) => { func(new ControlSlider(a0), data_); }; }
		if (func_ != null) { ReleasedCallback_40 = GCHandle.Alloc(func_); }
		tsControlSlider_setReleasedCallback(self, Base.getFunc(func_), data);
	}

	[DllImport("libIxtevioC_arm64.dylib")]
	static extern bool tsControlSlider_isReleased(HandleRef self);
	public bool isReleased() { return tsControlSlider_isReleased(self); }

	public delegate void ClickedCallback(ControlSlider a0, nint data_);
	public delegate void ClickedCallback_(nint a0, nint data_);
	GCHandle ClickedCallback_43;
	[DllImport("libIxtevioC_arm64.dylib")]
	static extern void tsControlSlider_setClickedCallback(HandleRef self, nint func, nint data_);
	public void setClickedCallback(ClickedCallback func, nint data = default) {
		// The ClickedCallback type serves three registrations, and each keeps its own handle field
		// (_43, _44, _45), so setting one leaves the handles of the others in place.
		ClickedCallback_ func_ = null; if (func != null) { func_ = (a0, data_) => { func(new ControlSlider(a0), data_); }; }
		if (func_ != null) { ClickedCallback_43 = GCHandle.Alloc(func_); }
		tsControlSlider_setClickedCallback(self, Base.getFunc(func_), data);
	}
	/// <summary>
	/// Separate handle field for the Clicked2 registration.
	/// </summary>
	GCHandle ClickedCallback_44;
	[DllImport("libIxtevioC_arm64.dylib")]
	static extern void tsControlSlider_setClicked2Callback(HandleRef self, nint func, nint data_);
	public void setClicked2Callback(ClickedCallback func, nint data = default) {
		ClickedCallback_ func_ = null; if (func != null) { func_ = (a0, data_) => { func(new ControlSlider(a0), data_); }; }
		if (func_ != null) { ClickedCallback_44 = GCHandle.Alloc(func_); }
		tsControlSlider_setClicked2Callback(self, Base.getFunc(func_), data);
	}
	/// <summary>
	/// Separate handle field for the right-click registration.
	/// </summary>
	GCHandle ClickedCallback_45;
	[DllImport("libIxtevioC_arm64.dylib")]
	static extern void tsControlSlider_setClickedRightCallback(HandleRef self, nint func, nint data_);
	public void setClickedRightCallback(ClickedCallback func, nint data = default) {
		ClickedCallback_ func_ = null; if (func != null) { func_ = (a0, data_) => { func(new ControlSlider(a0), data_); }; }
		if (func_ != null) { ClickedCallback_45 = GCHandle.Alloc(func_); }
		tsControlSlider_setClickedRightCallback(self, Base.getFunc(func_), data);
	}

	[DllImport("libIxtevioC_arm64.dylib")]
	static extern bool tsControlSlider_isClicked(HandleRef self);
	public bool isClicked() { return tsControlSlider_isClicked(self); }

	public delegate void ChangedCallback(ControlSlider a0, nint data_);
	public delegate void ChangedCallback_(nint a0, nint data_);
	GCHandle ChangedCallback_50;
	[DllImport("libIxtevioC_arm64.dylib")]
	static extern void tsControlSlider_setChangedCallback(HandleRef self, nint func, nint data_);
	public void setChangedCallback(ChangedCallback func, nint data = default) {
		// Change events use the same wrap-and-pin pattern, with the handle kept in
		// ChangedCallback_50.
		ChangedCallback_ func_ = null; if (func != null) { func_ = (a0, data_) => { func(new ControlSlider(a0), data_); }; }
		if (func_ != null) { ChangedCallback_50 = GCHandle.Alloc(func_); }
		tsControlSlider_setChangedCallback(self, Base.getFunc(func_), data);
	}

	[DllImport("libIxtevioC_arm64.dylib")]
	static extern bool tsControlSlider_isChanged(HandleRef self, bool clear);
	/// <summary>
	/// clear defaults to true, so a plain isChanged() forwards true; pass false to query without
	/// requesting the clear.
	/// </summary>
	public bool isChanged(bool clear = true) { return tsControlSlider_isChanged(self, clear); }

	[DllImport("libIxtevioC_arm64.dylib")]
	static extern nint tsControlSlider_getCanvasMesh(HandleRef self);
	/// <summary>
	/// Wraps the returned pointer in a new CanvasMesh through its pointer constructor.
	/// </summary>
	public CanvasMesh getCanvasMesh() { return new CanvasMesh(tsControlSlider_getCanvasMesh(self)); }

	/// <summary>
	/// Each entry point takes a HandleRef, which keeps the managed wrapper reachable until the
	/// native call returns.
	/// </summary>
	[DllImport("libIxtevioC_arm64.dylib")] static extern void tsControlSlider_delete(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")] static extern bool tsControlSlider_equalPtr(HandleRef self, HandleRef ptr);
	[DllImport("libIxtevioC_arm64.dylib")] static extern nint tsControlSlider_copyPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")] static extern nint tsControlSlider_clonePtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")] static extern void tsControlSlider_clearPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")] static extern void tsControlSlider_destroyPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")] static extern void tsControlSlider_acquirePtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")] static extern void tsControlSlider_unacquirePtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")] static extern bool tsControlSlider_isValidPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")] static extern bool tsControlSlider_isOwnerPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")] static extern bool tsControlSlider_isConstPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")] static extern uint tsControlSlider_getCountPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")] static extern nint tsControlSlider_getInternalPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")] static extern bool tsControlSlider_equalControlTextPtr(HandleRef self, HandleRef ptr);
	[DllImport("libIxtevioC_arm64.dylib")] static extern nint tsControlSlider_castControlTextPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")] static extern nint tsControlSlider_baseControlTextPtr(HandleRef self);
	/// <summary>
	/// Builds a diagnostic line from native state and the managed handle. The first Owner value is
	/// the native answer and the second is the managed owner field. Format x8 pads to at least
	/// eight hex digits, so 0x1A0 prints as 000001a0, while a longer 64-bit address prints in full.
	/// </summary>
	public override string ToString() { return "Ixtevio.ControlSlider: Valid: " + tsControlSlider_isValidPtr(self) + "; Owner: " + tsControlSlider_isOwnerPtr(self) + "; Const: " + tsControlSlider_isConstPtr(self) + "; Count: " + tsControlSlider_getCountPtr(self) + "; Internal: 0x" + tsControlSlider_getInternalPtr(self).ToString("x8") + "; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner; }
	/// <summary>
	/// A null reference converts to false without a native call; otherwise
	/// tsControlSlider_isValidPtr decides the result, so if (slider) checks both conditions.
	/// </summary>
	public static implicit operator bool(ControlSlider ptr) { return ptr != null && tsControlSlider_isValidPtr(ptr.getSelf()); }
};

}
