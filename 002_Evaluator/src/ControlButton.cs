/*
 * Wraps a native button control from a dynamic library through P/Invoke, so managed code can
 * create it, read and set its appearance, and react to its input events. Each constructor stores a
 * native pointer in a HandleRef tied to this instance. Each public method passes that handle to a
 * matching native entry point, and returned pointers are wrapped in new managed objects. The
 * callback setters turn user delegates into raw-pointer lambdas that rebuild a ControlButton
 * around the pointer they receive. Each setter keeps its lambda in a GCHandle field so the native
 * side can go on calling it.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixtevio {
	/// <summary>
	/// Derives from ControlText. The self handle and owner flag assigned throughout are not
	/// declared here, so they come from the base chain.
	/// </summary>
	public sealed class ControlButton : ControlText {
		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static private IntPtr tsControlButton_new();
		public ControlButton() {
			// HandleRef keeps this wrapper reachable for the length of every native call that
			// receives it, and owner is set because this instance created the native object.
			self = new HandleRef(this, tsControlButton_new());
			owner = true;
		}

		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static private IntPtr tsControlButton_new_C(ref IntPtr parent);
		public ControlButton(in Control parent) {
			// A null parent becomes a zero pointer here, so only the native side sees the missing
			// parent. The pointer goes by ref, so the native call receives the address of this
			// local copy.
			var parent_ = (parent != null) ? parent.getSelfPtr() : IntPtr.Zero;
			self = new HandleRef(this, tsControlButton_new_C(ref parent_));
			owner = true;
		}

		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static private IntPtr tsControlButton_new_Cs(ref IntPtr parent, string text);
		public ControlButton(in Control parent, string text) {
			var parent_ = (parent != null) ? parent.getSelfPtr() : IntPtr.Zero;
			self = new HandleRef(this, tsControlButton_new_Cs(ref parent_, text));
			owner = true;
		}

		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static private IntPtr tsControlButton_new_CcS(ref IntPtr parent, HandleRef text);
		/// <summary>
		/// String here resolves to Ixtevio.String rather than System.String, because types in the
		/// enclosing namespace take precedence over using directives. Its native handle comes from
		/// getSelf, so text must not be null, unlike parent.
		/// </summary>
		public ControlButton(in Control parent, String text) {
			var parent_ = (parent != null) ? parent.getSelfPtr() : IntPtr.Zero;
			self = new HandleRef(this, tsControlButton_new_CcS(ref parent_, text.getSelf()));
			owner = true;
		}

		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static private void tsControlButton_delete(HandleRef self);

		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static private bool tsControlButton_equalPtr(HandleRef self, HandleRef ptr);

		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static private IntPtr tsControlButton_copyPtr(HandleRef self);

		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static private IntPtr tsControlButton_clonePtr(HandleRef self);

		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static private void tsControlButton_clearPtr(HandleRef self);

		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static private void tsControlButton_destroyPtr(HandleRef self);

		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static private void tsControlButton_acquirePtr(HandleRef self);

		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static private void tsControlButton_unacquirePtr(HandleRef self);

		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static private bool tsControlButton_isValidPtr(HandleRef self);

		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static private bool tsControlButton_isOwnerPtr(HandleRef self);

		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static private bool tsControlButton_isConstPtr(HandleRef self);

		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static private uint tsControlButton_getCountPtr(HandleRef self);

		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static private IntPtr tsControlButton_getInternalPtr(HandleRef self);

		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static private bool tsControlButton_equalControlTextPtr(HandleRef self, HandleRef ptr);

		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static private IntPtr tsControlButton_castControlTextPtr(HandleRef self);

		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static private IntPtr tsControlButton_baseControlTextPtr(HandleRef self);
		/// <summary>
		/// Returns the same native object seen as its ControlText base, wrapped around whatever
		/// pointer the native base accessor gives back.
		/// </summary>
		public ControlText toControlText() {
			return new ControlText(tsControlButton_baseControlTextPtr(self));
		}

		/// <summary>
		/// The copy comes from the native copy entry, so this wrapper holds its own pointer and
		/// claims ownership of it. The argument must not be null.
		/// </summary>
		public ControlButton(ControlButton ptr) {
			self = new HandleRef(this, tsControlButton_copyPtr(ptr.getSelf()));
			owner = true;
		}

		/// <summary>
		/// Wraps an existing pointer and asks the native side whether it owns it, instead of
		/// assuming ownership. The callback lambdas below rely on this constructor.
		/// </summary>
		public ControlButton(IntPtr ptr) {
			self = new HandleRef(this, ptr);
			owner = tsControlButton_isOwnerPtr(self);
		}

		/// <summary>
		/// Converts through the native cast entry for ControlText. The owner flag is not assigned
		/// in this constructor.
		/// </summary>
		public ControlButton(ControlText ptr) {
			self = new HandleRef(this, tsControlButton_castControlTextPtr(ptr.getSelf()));
		}

		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static private void tsControlButton_setBackground(HandleRef self, bool background);
		public void setBackground(bool background) {
			tsControlButton_setBackground(self, background);
		}

		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static private bool tsControlButton_getBackground(HandleRef self);
		public bool getBackground() {
			return tsControlButton_getBackground(self);
		}

		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static private void tsControlButton_setButtonMode(HandleRef self, CanvasElement.Mode mode);
		public void setButtonMode(CanvasElement.Mode mode) {
			tsControlButton_setButtonMode(self, mode);
		}

		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static private CanvasElement.Mode tsControlButton_getButtonMode(HandleRef self);
		public CanvasElement.Mode getButtonMode() {
			return tsControlButton_getButtonMode(self);
		}

		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static private void tsControlButton_setButtonRadius(HandleRef self, float radius);
		public void setButtonRadius(float radius) {
			tsControlButton_setButtonRadius(self, radius);
		}

		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static private float tsControlButton_getButtonRadius(HandleRef self);
		public float getButtonRadius() {
			return tsControlButton_getButtonRadius(self);
		}

		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static private void tsControlButton_setButtonColor(HandleRef self, in Color color);
		public void setButtonColor(in Color color) {
			tsControlButton_setButtonColor(self, in color);
		}

		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static private Color tsControlButton_getButtonColor(HandleRef self);
		public Color getButtonColor() {
			return tsControlButton_getButtonColor(self);
		}

		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static private void tsControlButton_setStrokeStyle(HandleRef self, in StrokeStyle style);
		public void setStrokeStyle(in StrokeStyle style) {
			tsControlButton_setStrokeStyle(self, in style);
		}

		/// <summary>
		/// The Const and _c getters call separate native entries, and both return the StrokeStyle
		/// by value.
		/// </summary>
		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static private StrokeStyle tsControlButton_getStrokeStyleConst(HandleRef self);
		public StrokeStyle getStrokeStyleConst() {
			return tsControlButton_getStrokeStyleConst(self);
		}

		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static private StrokeStyle tsControlButton_getStrokeStyle_c(HandleRef self);
		public StrokeStyle getStrokeStyle() {
			return tsControlButton_getStrokeStyle_c(self);
		}

		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static private void tsControlButton_setGradientStyle(HandleRef self, in GradientStyle style);
		public void setGradientStyle(in GradientStyle style) {
			tsControlButton_setGradientStyle(self, in style);
		}

		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static private GradientStyle tsControlButton_getGradientStyleConst(HandleRef self);
		public GradientStyle getGradientStyleConst() {
			return tsControlButton_getGradientStyleConst(self);
		}

		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static private GradientStyle tsControlButton_getGradientStyle_c(HandleRef self);
		public GradientStyle getGradientStyle() {
			return tsControlButton_getGradientStyle_c(self);
		}

		/// <summary>
		/// The public delegate receives a managed ControlButton. The underscore variant is the
		/// shape handed to native code, which receives a raw pointer instead.
		/// </summary>
		public delegate void PressedCallback(ControlButton a0, float x, float y, IntPtr data_);
		public delegate void PressedCallback_(IntPtr a0, float x, float y, IntPtr data_);

		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static private void tsControlButton_setPressedCallback(HandleRef self, IntPtr func, IntPtr data_);
		/// <summary>
		/// Holds the wrapper delegate so the garbage collector cannot reclaim it while the native
		/// side keeps its function pointer.
		/// </summary>
		GCHandle PressedCallback_20;
		/// <summary>
		/// The data value defaults to zero and is given to the native side, which passes it back
		/// unchanged as data_ on each call.
		/// </summary>
		public void setPressedCallback(PressedCallback func, IntPtr data = new IntPtr()) {
			PressedCallback_ wrapper_func = null;
			// Every native invocation builds a fresh ControlButton through the IntPtr constructor,
			// so ownership of a0_ is decided by the native query and not by this wrapper.
			if (func != null) wrapper_func = (IntPtr a0_, float x_, float y_, IntPtr data_) => { func(new ControlButton(a0_), x_, y_, data_); };
			// The handle is allocated only for a non-null delegate. Each call overwrites the
			// field, so only the latest wrapper stays referenced here.
			if (wrapper_func != null) PressedCallback_20 = GCHandle.Alloc(wrapper_func);
			tsControlButton_setPressedCallback(self, Base.getFunc(wrapper_func), data);
		}

		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static private bool tsControlButton_isPressed(HandleRef self);
		/// <summary>
		/// Reports the native pressed state directly, with no state cached on the managed side.
		/// </summary>
		public bool isPressed() {
			return tsControlButton_isPressed(self);
		}

		public delegate void ReleasedCallback(ControlButton a0, float x, float y, IntPtr data_);
		public delegate void ReleasedCallback_(IntPtr a0, float x, float y, IntPtr data_);

		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static private void tsControlButton_setReleasedCallback(HandleRef self, IntPtr func, IntPtr data_);
		GCHandle ReleasedCallback_23;
		/// <summary>
		/// Follows the same wrapping and lifetime pattern as setPressedCallback, with its own
		/// handle field, so both callbacks can be registered at once.
		/// </summary>
		public void setReleasedCallback(ReleasedCallback func, IntPtr data = new IntPtr()) {
			ReleasedCallback_ wrapper_func = null;
			if (func != null) wrapper_func = (IntPtr a0_, float x_, float y_, IntPtr data_) => { func(new ControlButton(a0_), x_, y_, data_); };
			if (wrapper_func != null) ReleasedCallback_23 = GCHandle.Alloc(wrapper_func);
			tsControlButton_setReleasedCallback(self, Base.getFunc(wrapper_func), data);
		}

		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static private bool tsControlButton_isReleased(HandleRef self);
		public bool isReleased() {
			return tsControlButton_isReleased(self);
		}

		public delegate void ClickedCallback(ControlButton a0, IntPtr data_);
		public delegate void ClickedCallback_(IntPtr a0, IntPtr data_);

		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static private void tsControlButton_setClickedCallback(HandleRef self, IntPtr func, IntPtr data_);
		GCHandle ClickedCallback_26;
		/// <summary>
		/// The clicked callback carries no coordinates, only the button pointer and the user data.
		/// </summary>
		public void setClickedCallback(ClickedCallback func, IntPtr data = new IntPtr()) {
			ClickedCallback_ wrapper_func = null;
			if (func != null) wrapper_func = (IntPtr a0_, IntPtr data_) => { func(new ControlButton(a0_), data_); };
			if (wrapper_func != null) ClickedCallback_26 = GCHandle.Alloc(wrapper_func);
			tsControlButton_setClickedCallback(self, Base.getFunc(wrapper_func), data);
		}

		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static private bool tsControlButton_isClicked(HandleRef self);
		public bool isClicked() {
			return tsControlButton_isClicked(self);
		}

		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static private IntPtr tsControlButton_getCanvasRect(HandleRef self);
		/// <summary>
		/// Each call wraps the returned native pointer in a new CanvasRect, and getCanvasMesh does
		/// the same with CanvasMesh.
		/// </summary>
		public CanvasRect getCanvasRect() {
			return new CanvasRect(tsControlButton_getCanvasRect(self));
		}

		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static private IntPtr tsControlButton_getCanvasMesh(HandleRef self);
		public CanvasMesh getCanvasMesh() {
			return new CanvasMesh(tsControlButton_getCanvasMesh(self));
		}

		/// <summary>
		/// Both the native ownership query and the managed owner field are printed, since they can
		/// differ, for example after the ControlText cast constructor. The x8 format pads to at
		/// least eight hex digits, so 0x1a2b prints as 00001a2b, while wider pointers print in
		/// full.
		/// </summary>
		public override string ToString() {
			return "Ixtevio.ControlButton: Valid: " + tsControlButton_isValidPtr(self)
				+ "; Owner: " + tsControlButton_isOwnerPtr(self)
				+ "; Const: " + tsControlButton_isConstPtr(self)
				+ "; Count: " + tsControlButton_getCountPtr(self)
				+ "; Internal: 0x" + tsControlButton_getInternalPtr(self).ToString("x8")
				+ "; Self: 0x" + self.Handle.ToString("x8")
				+ "; Owner: " + owner
				+ "";
		}

		/// <summary>
		/// Makes if (button) false both for a null reference and for a wrapper whose native pointer
		/// the library reports as invalid. The null check must come first, or getSelf would throw.
		/// </summary>
		public static implicit operator bool(ControlButton ptr) {
			return (ptr != null) && tsControlButton_isValidPtr(ptr.getSelf());
		}
	}
}
