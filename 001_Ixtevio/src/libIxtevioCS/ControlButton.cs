/*
 * Wraps a native button control from the Ixtevio C library so C# code can create, copy, style and
 * query it through P/Invoke entry points. Each wrapper holds a HandleRef in the inherited self
 * field, and the inherited owner flag records whether the managed side took the native object.
 * Setters and getters forward self straight to the matching native call. The three callback
 * setters route native events back into managed delegates and keep those delegates alive with
 * GCHandle fields.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixtevio {

public sealed class ControlButton : ControlText {

	/// <summary>
	/// Every DllImport in this class resolves against this single library name, so renaming it
	/// retargets all entry points at once.
	/// </summary>
	private const string library = "libIxtevioC_arm64.dylib";
	
	[DllImport(library, EntryPoint = "tsControlButton_new")]
	private static extern IntPtr tsControlButton_new();
	
	/// <summary>
	/// Creates a parentless native button, and the wrapper claims ownership of it.
	/// </summary>
	public ControlButton() { self = new HandleRef(this, tsControlButton_new()); owner = true; }
	
	[DllImport(library, EntryPoint = "tsControlButton_new_C")]
	private static extern IntPtr tsControlButton_new_C(ref IntPtr parent);
	
	/// <summary>
	/// A null parent is sent as IntPtr.Zero; either way the native side receives the address of the
	/// local parent_, not the parent's handle itself.
	/// </summary>
	public ControlButton(in Control parent) {
		IntPtr parent_ = parent != null ? parent.getSelfPtr() : IntPtr.Zero;
		self = new HandleRef(this, tsControlButton_new_C(ref parent_));
		owner = true;
	}
	
	[DllImport(library, EntryPoint = "tsControlButton_new_Cs")]
	private static extern IntPtr tsControlButton_new_Cs(ref IntPtr parent, string text);
	
	/// <summary>
	/// The text goes through default P/Invoke string marshaling.
	/// </summary>
	public ControlButton(in Control parent, string text) {
		IntPtr parent_ = parent != null ? parent.getSelfPtr() : IntPtr.Zero;
		self = new HandleRef(this, tsControlButton_new_Cs(ref parent_, text));
		owner = true;
	}
	
	[DllImport(library, EntryPoint = "tsControlButton_new_CcS")]
	private static extern IntPtr tsControlButton_new_CcS(ref IntPtr parent, HandleRef text);
	
	/// <summary>
	/// String here is the library's own string wrapper rather than System.String, as the getSelf
	/// call shows; text must be non-null because getSelf is called on it unconditionally.
	/// </summary>
	public ControlButton(in Control parent, String text) {
		IntPtr parent_ = parent != null ? parent.getSelfPtr() : IntPtr.Zero;
		self = new HandleRef(this, tsControlButton_new_CcS(ref parent_, text.getSelf()));
		owner = true;
	}
	
	[DllImport(library, EntryPoint = "tsControlButton_delete")]
	private static extern void tsControlButton_delete(HandleRef self);

	[DllImport(library, EntryPoint = "tsControlButton_equalPtr")]
	private static extern Boolean tsControlButton_equalPtr(HandleRef self, HandleRef ptr);
	
	[DllImport(library, EntryPoint = "tsControlButton_copyPtr")]
	private static extern IntPtr tsControlButton_copyPtr(HandleRef self);
	
	[DllImport(library, EntryPoint = "tsControlButton_clonePtr")]
	private static extern IntPtr tsControlButton_clonePtr(HandleRef self);
	
	[DllImport(library, EntryPoint = "tsControlButton_clearPtr")]
	private static extern void tsControlButton_clearPtr(HandleRef self);
	
	[DllImport(library, EntryPoint = "tsControlButton_destroyPtr")]
	private static extern void tsControlButton_destroyPtr(HandleRef self);
	
	[DllImport(library, EntryPoint = "tsControlButton_acquirePtr")]
	private static extern void tsControlButton_acquirePtr(HandleRef self);
	
	[DllImport(library, EntryPoint = "tsControlButton_unacquirePtr")]
	private static extern void tsControlButton_unacquirePtr(HandleRef self);
	
	[DllImport(library, EntryPoint = "tsControlButton_isValidPtr")]
	private static extern Boolean tsControlButton_isValidPtr(HandleRef self);
	
	[DllImport(library, EntryPoint = "tsControlButton_isOwnerPtr")]
	private static extern Boolean tsControlButton_isOwnerPtr(HandleRef self);
	
	[DllImport(library, EntryPoint = "tsControlButton_isConstPtr")]
	private static extern Boolean tsControlButton_isConstPtr(HandleRef self);
	
	[DllImport(library, EntryPoint = "tsControlButton_getCountPtr")]
	private static extern UInt32 tsControlButton_getCountPtr(HandleRef self);
	
	[DllImport(library, EntryPoint = "tsControlButton_getInternalPtr")]
	private static extern IntPtr tsControlButton_getInternalPtr(HandleRef self);
	
	[DllImport(library, EntryPoint = "tsControlButton_equalControlTextPtr")]
	private static extern Boolean tsControlButton_equalControlTextPtr(HandleRef self, HandleRef ptr);
	
	[DllImport(library, EntryPoint = "tsControlButton_castControlTextPtr")]
	private static extern IntPtr tsControlButton_castControlTextPtr(HandleRef self);
	
	[DllImport(library, EntryPoint = "tsControlButton_baseControlTextPtr")]
	private static extern IntPtr tsControlButton_baseControlTextPtr(HandleRef self);
	
	/// <summary>
	/// Builds a second wrapper from a native copy of ptr's object, and this wrapper owns that copy;
	/// ptr must be non-null.
	/// </summary>
	public ControlButton(ControlButton ptr) { self = new HandleRef(this, tsControlButton_copyPtr(ptr.getSelf())); owner = true; }
	
	/// <summary>
	/// Adopts an existing native pointer and asks the native side whether it is the owner instead
	/// of assuming so. The callback wrappers below rely on this constructor.
	/// </summary>
	public ControlButton(IntPtr ptr) { self = new HandleRef(this, ptr); owner = tsControlButton_isOwnerPtr(self); }
	
	/// <summary>
	/// Gets its handle by asking the native side to cast ptr's ControlText object to a button.
	/// </summary>
	public ControlButton(ControlText ptr) { self = new HandleRef(this, tsControlButton_castControlTextPtr(ptr.getSelf())); }
	
	/// <summary>
	/// Returns a new ControlText wrapper around the native base-class pointer of this button.
	/// </summary>
	public ControlText toControlText() { return new ControlText(tsControlButton_baseControlTextPtr(self)); }
	
	[DllImport(library, EntryPoint = "tsControlButton_setBackground")]
	private static extern void tsControlButton_setBackground(HandleRef self, Boolean background);
	
	/// <summary>
	/// Like the other setters here, this only forwards self and the value, so any range checking
	/// happens natively.
	/// </summary>
	public void setBackground(Boolean background) { tsControlButton_setBackground(self, background); }
	
	[DllImport(library, EntryPoint = "tsControlButton_getBackground")]
	private static extern Boolean tsControlButton_getBackground(HandleRef self);
	
	public Boolean getBackground() { return tsControlButton_getBackground(self); }
	
	[DllImport(library, EntryPoint = "tsControlButton_setButtonMode")]
	private static extern void tsControlButton_setButtonMode(HandleRef self, CanvasElement.Mode mode);
	
	public void setButtonMode(CanvasElement.Mode mode) { tsControlButton_setButtonMode(self, mode); }
	
	[DllImport(library, EntryPoint = "tsControlButton_getButtonMode")]
	private static extern CanvasElement.Mode tsControlButton_getButtonMode(HandleRef self);
	
	public CanvasElement.Mode getButtonMode() { return tsControlButton_getButtonMode(self); }
	
	[DllImport(library, EntryPoint = "tsControlButton_setButtonRadius")]
	private static extern void tsControlButton_setButtonRadius(HandleRef self, Single radius);
	
	public void setButtonRadius(Single radius) { tsControlButton_setButtonRadius(self, radius); }
	
	[DllImport(library, EntryPoint = "tsControlButton_getButtonRadius")]
	private static extern Single tsControlButton_getButtonRadius(HandleRef self);
	
	public Single getButtonRadius() { return tsControlButton_getButtonRadius(self); }
	
	[DllImport(library, EntryPoint = "tsControlButton_setButtonColor")]
	private static extern void tsControlButton_setButtonColor(HandleRef self, in Color color);
	
	/// <summary>
	/// The in modifier passes the Color by read-only reference, and the matching getter returns a
	/// Color struct by value.
	/// </summary>
	public void setButtonColor(in Color color) { tsControlButton_setButtonColor(self, color); }
	
	[DllImport(library, EntryPoint = "tsControlButton_getButtonColor")]
	private static extern Color tsControlButton_getButtonColor(HandleRef self);
	
	public Color getButtonColor() { return tsControlButton_getButtonColor(self); }
	
	[DllImport(library, EntryPoint = "tsControlButton_setStrokeStyle")]
	private static extern void tsControlButton_setStrokeStyle(HandleRef self, in StrokeStyle style);
	
	public void setStrokeStyle(in StrokeStyle style) { tsControlButton_setStrokeStyle(self, style); }
	
	[DllImport(library, EntryPoint = "tsControlButton_getStrokeStyleConst")]
	private static extern StrokeStyle tsControlButton_getStrokeStyleConst(HandleRef self);
	
	/// <summary>
	/// Both stroke style getters return a StrokeStyle by value; they differ only in the native
	/// entry point they call.
	/// </summary>
	public StrokeStyle getStrokeStyleConst() { return tsControlButton_getStrokeStyleConst(self); }
	
	[DllImport(library, EntryPoint = "tsControlButton_getStrokeStyle_c")]
	private static extern StrokeStyle tsControlButton_getStrokeStyle_c(HandleRef self);
	
	public StrokeStyle getStrokeStyle() { return tsControlButton_getStrokeStyle_c(self); }
	
	[DllImport(library, EntryPoint = "tsControlButton_setGradientStyle")]
	private static extern void tsControlButton_setGradientStyle(HandleRef self, in GradientStyle style);
	
	public void setGradientStyle(in GradientStyle style) { tsControlButton_setGradientStyle(self, style); }
	
	[DllImport(library, EntryPoint = "tsControlButton_getGradientStyleConst")]
	private static extern GradientStyle tsControlButton_getGradientStyleConst(HandleRef self);
	
	/// <summary>
	/// The gradient getters follow the same pairing as the stroke style ones.
	/// </summary>
	public GradientStyle getGradientStyleConst() { return tsControlButton_getGradientStyleConst(self); }
	
	[DllImport(library, EntryPoint = "tsControlButton_getGradientStyle_c")]
	private static extern GradientStyle tsControlButton_getGradientStyle_c(HandleRef self);
	
	public GradientStyle getGradientStyle() { return tsControlButton_getGradientStyle_c(self); }
	
	/// <summary>
	/// Holds the current pressed delegate so the garbage collector cannot reclaim it while native
	/// code keeps its function pointer. Each call to setPressedCallback replaces this field.
	/// </summary>
	GCHandle PressedCallback_20;
	/// <summary>
	/// The raw shape the native side invokes, with the button as a bare pointer. The public
	/// PressedCallback below takes a ControlButton instead.
	/// </summary>
	public delegate void PressedCallback_(IntPtr a0, Single x, Single y, IntPtr data_);
	public delegate void PressedCallback(ControlButton a0, Single x, Single y, IntPtr data_);
	[DllImport(library, EntryPoint = "tsControlButton_setPressedCallback")]
	private static extern void tsControlButton_setPressedCallback(HandleRef self, IntPtr func, IntPtr data_);
	
	/// <summary>
	/// Wraps func in a lambda that turns the native pointer into a ControlButton before calling it,
	/// pins that lambda with GCHandle.Alloc, and passes its function pointer from Base.getFunc to
	/// native code. For a null func no wrapper or handle is made, and null goes to Base.getFunc.
	/// The data value is not inspected and comes back unchanged as data_.
	/// </summary>
	public void setPressedCallback(PressedCallback func, IntPtr data = default) {
		PressedCallback_ _func = null;
		if(func != null) {
			_func = (IntPtr a0_, Single x_, Single y_, IntPtr data_) => {
				// Each event builds a fresh wrapper around a0_, so a0 is a different object from
				// the ControlButton the callback was registered on, even when both refer to the
				// same native control.
				func(new ControlButton(a0_), x_, y_, data_);
			};
		}
		if(_func != null) { PressedCallback_20 = GCHandle.Alloc(_func); }
		tsControlButton_setPressedCallback(self, Base.getFunc(_func), data);
	}
	
	[DllImport(library, EntryPoint = "tsControlButton_isPressed")]
	private static extern Boolean tsControlButton_isPressed(HandleRef self);
	
	/// <summary>
	/// Reads the pressed state from the native control; this works whether or not a pressed
	/// callback is set.
	/// </summary>
	public Boolean isPressed() { return tsControlButton_isPressed(self); }
	
	GCHandle ReleasedCallback_23;
	public delegate void ReleasedCallback_(IntPtr a0, Single x, Single y, IntPtr data_);
	public delegate void ReleasedCallback(ControlButton a0, Single x, Single y, IntPtr data_);
	[DllImport(library, EntryPoint = "tsControlButton_setReleasedCallback")]
	private static extern void tsControlButton_setReleasedCallback(HandleRef self, IntPtr func, IntPtr data_);
	
	/// <summary>
	/// Same wrapping and pinning scheme as setPressedCallback, with the handle kept in
	/// ReleasedCallback_23.
	/// </summary>
	public void setReleasedCallback(ReleasedCallback func, IntPtr data = default) {
		ReleasedCallback_ _func = null;
		if(func != null) {
			_func = (IntPtr a0_, Single x_, Single y_, IntPtr data_) => {
				func(new ControlButton(a0_), x_, y_, data_);
			};
		}
		if(_func != null) { ReleasedCallback_23 = GCHandle.Alloc(_func); }
		tsControlButton_setReleasedCallback(self, Base.getFunc(_func), data);
	}
	
	[DllImport(library, EntryPoint = "tsControlButton_isReleased")]
	private static extern Boolean tsControlButton_isReleased(HandleRef self);
	
	public Boolean isReleased() { return tsControlButton_isReleased(self); }
	
	/// <summary>
	/// Clicked events carry no coordinates, so this delegate pair takes only the button and the
	/// user data.
	/// </summary>
	GCHandle ClickedCallback_26;
	public delegate void ClickedCallback_(IntPtr a0, IntPtr data_);
	public delegate void ClickedCallback(ControlButton a0, IntPtr data_);
	[DllImport(library, EntryPoint = "tsControlButton_setClickedCallback")]
	private static extern void tsControlButton_setClickedCallback(HandleRef self, IntPtr func, IntPtr data_);
	
	/// <summary>
	/// Same scheme as the other callback setters: a null func registers no wrapper, and a non-null
	/// one is pinned in ClickedCallback_26.
	/// </summary>
	public void setClickedCallback(ClickedCallback func, IntPtr data = default) {
		ClickedCallback_ _func = null;
		if(func != null) {
			_func = (IntPtr a0_, IntPtr data_) => {
				func(new ControlButton(a0_), data_);
			};
		}
		if(_func != null) { ClickedCallback_26 = GCHandle.Alloc(_func); }
		tsControlButton_setClickedCallback(self, Base.getFunc(_func), data);
	}
	
	[DllImport(library, EntryPoint = "tsControlButton_isClicked")]
	private static extern Boolean tsControlButton_isClicked(HandleRef self);
	
	public Boolean isClicked() { return tsControlButton_isClicked(self); }
	
	[DllImport(library, EntryPoint = "tsControlButton_getCanvasRect")]
	private static extern IntPtr tsControlButton_getCanvasRect(HandleRef self);
	
	/// <summary>
	/// Wraps the pointer the native call returns in a new CanvasRect; whether that wrapper owns it
	/// is settled by CanvasRect.
	/// </summary>
	public CanvasRect getCanvasRect() { return new CanvasRect(tsControlButton_getCanvasRect(self)); }
	
	[DllImport(library, EntryPoint = "tsControlButton_getCanvasMesh")]
	private static extern IntPtr tsControlButton_getCanvasMesh(HandleRef self);
	
	/// <summary>
	/// Same pattern as getCanvasRect, for the button's mesh.
	/// </summary>
	public CanvasMesh getCanvasMesh() { return new CanvasMesh(tsControlButton_getCanvasMesh(self)); }
	
	/// <summary>
	/// Mixes native state with managed state. The first Owner comes from the native object and the
	/// last from the managed owner field, so the two can disagree. The format x8 pads to at least
	/// eight hex digits, so a handle of 0x1a2b prints as 0x00001a2b, while a wider 64-bit pointer
	/// prints all of its digits.
	/// </summary>
	public override string ToString() { return "Ixtevio.ControlButton: Valid: " + tsControlButton_isValidPtr(self) + "; Owner: " + tsControlButton_isOwnerPtr(self) + "; Const: " + tsControlButton_isConstPtr(self) + "; Count: " + tsControlButton_getCountPtr(self) + "; Internal: 0x" + tsControlButton_getInternalPtr(self).ToString("x8") + "; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner; }
	
	/// <summary>
	/// Lets a button be tested directly in a condition. A null reference yields false without
	/// calling native code; otherwise the native validity check decides.
	/// </summary>
	public static implicit operator Boolean(ControlButton ptr) { return ptr != null && tsControlButton_isValidPtr(ptr.getSelf()); }
};

}
