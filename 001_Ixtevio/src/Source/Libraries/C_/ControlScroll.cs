/*
 * Wraps a native scroll control in a managed class. Each constructor and method forwards to a
 * P/Invoke entry point in Base.library and passes the HandleRef stored in self, which keeps the
 * managed object reachable for the length of each native call. Constructors create a native object
 * and own it, copy or cast from another wrapper, or adopt an existing pointer and ask the native
 * side whether it owns it. Clicked and changed handlers are wrapped in cdecl delegates whose
 * GCHandles are kept in fields. When native code calls back with a raw pointer, that pointer is
 * wrapped again as a new ControlScroll.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixtevio {

	public sealed class ControlScroll : ControlText {

		/// <summary>
		/// These are the managed handler signatures. a0 is a fresh wrapper built from the pointer
		/// the native side passes, and data_ is forwarded exactly as the native side supplies it.
		/// </summary>
		public delegate void ClickedCallback(ControlScroll a0, nint data_);
		public delegate void ChangedCallback(ControlScroll a0, nint data_);

		/// <summary>
		/// These hold the GCHandles allocated for the registered delegates. This stops the garbage
		/// collector from reclaiming a delegate while native code keeps a function pointer to it.
		/// Each new non-null registration overwrites the stored handle.
		/// </summary>
		private GCHandle ClickedCallback_29;
		private GCHandle ChangedCallback_32;

		[DllImport(Base.library, EntryPoint="tsControlScroll_new")] static extern nint tsControlScroll_new();
		/// <summary>
		/// The parent is passed by reference as a raw pointer. The three-number constructors differ
		/// only in the numeric type of value, frame and range.
		/// </summary>
		[DllImport(Base.library, EntryPoint="tsControlScroll_new_Cb")] static extern nint tsControlScroll_new_Cb(ref nint parent, bool vertical);
		[DllImport(Base.library, EntryPoint="tsControlScroll_new_Cf64b")] static extern nint tsControlScroll_new_Cf64b(ref nint parent, double value, bool vertical);
		[DllImport(Base.library, EntryPoint="tsControlScroll_new_Cf64f64f64b")] static extern nint tsControlScroll_new_Cf64f64f64b(ref nint parent, double value, double frame, double range, bool vertical);
		[DllImport(Base.library, EntryPoint="tsControlScroll_new_Cuuub")] static extern nint tsControlScroll_new_Cuuub(ref nint parent, uint value, uint frame, uint range, bool vertical);
		[DllImport(Base.library, EntryPoint="tsControlScroll_new_Ciiib")] static extern nint tsControlScroll_new_Ciiib(ref nint parent, int value, int frame, int range, bool vertical);
		[DllImport(Base.library, EntryPoint="tsControlScroll_delete")] static extern void tsControlScroll_delete(HandleRef self);
		[DllImport(Base.library, EntryPoint="tsControlScroll_equalPtr")] static extern bool tsControlScroll_equalPtr(HandleRef self, HandleRef ptr);
		[DllImport(Base.library, EntryPoint="tsControlScroll_copyPtr")] static extern nint tsControlScroll_copyPtr(HandleRef self);
		[DllImport(Base.library, EntryPoint="tsControlScroll_clonePtr")] static extern nint tsControlScroll_clonePtr(HandleRef self);
		[DllImport(Base.library, EntryPoint="tsControlScroll_clearPtr")] static extern void tsControlScroll_clearPtr(HandleRef self);
		[DllImport(Base.library, EntryPoint="tsControlScroll_destroyPtr")] static extern void tsControlScroll_destroyPtr(HandleRef self);
		[DllImport(Base.library, EntryPoint="tsControlScroll_acquirePtr")] static extern void tsControlScroll_acquirePtr(HandleRef self);
		[DllImport(Base.library, EntryPoint="tsControlScroll_unacquirePtr")] static extern void tsControlScroll_unacquirePtr(HandleRef self);
		[DllImport(Base.library, EntryPoint="tsControlScroll_isValidPtr")] static extern bool tsControlScroll_isValidPtr(HandleRef self);
		[DllImport(Base.library, EntryPoint="tsControlScroll_isOwnerPtr")] static extern bool tsControlScroll_isOwnerPtr(HandleRef self);
		[DllImport(Base.library, EntryPoint="tsControlScroll_isConstPtr")] static extern bool tsControlScroll_isConstPtr(HandleRef self);
		[DllImport(Base.library, EntryPoint="tsControlScroll_getCountPtr")] static extern uint tsControlScroll_getCountPtr(HandleRef self);
		[DllImport(Base.library, EntryPoint="tsControlScroll_getInternalPtr")] static extern nint tsControlScroll_getInternalPtr(HandleRef self);
		[DllImport(Base.library, EntryPoint="tsControlScroll_equalControlTextPtr")] static extern bool tsControlScroll_equalControlTextPtr(HandleRef self, HandleRef ptr);
		[DllImport(Base.library, EntryPoint="tsControlScroll_castControlTextPtr")] static extern nint tsControlScroll_castControlTextPtr(HandleRef self);
		[DllImport(Base.library, EntryPoint="tsControlScroll_baseControlTextPtr")] static extern nint tsControlScroll_baseControlTextPtr(HandleRef self);
		[DllImport(Base.library, EntryPoint="tsControlScroll_setVertical")] static extern void tsControlScroll_setVertical(HandleRef self, bool vertical, bool text);
		[DllImport(Base.library, EntryPoint="tsControlScroll_isHorizontal")] static extern bool tsControlScroll_isHorizontal(HandleRef self);
		[DllImport(Base.library, EntryPoint="tsControlScroll_isVertical")] static extern bool tsControlScroll_isVertical(HandleRef self);
		/// <summary>
		/// The string overload lets the marshaller convert a managed string. The _cS variant takes
		/// the handle of a wrapped String object instead.
		/// </summary>
		[DllImport(Base.library, EntryPoint="tsControlScroll_setPrevText_s")] static extern void tsControlScroll_setPrevText_s(HandleRef self, string text);
		[DllImport(Base.library, EntryPoint="tsControlScroll_setPrevText_cS")] static extern void tsControlScroll_setPrevText_cS(HandleRef self, HandleRef text);
		[DllImport(Base.library, EntryPoint="tsControlScroll_getPrevText")] static extern nint tsControlScroll_getPrevText(HandleRef self);
		[DllImport(Base.library, EntryPoint="tsControlScroll_setNextText_s")] static extern void tsControlScroll_setNextText_s(HandleRef self, string text);
		[DllImport(Base.library, EntryPoint="tsControlScroll_setNextText_cS")] static extern void tsControlScroll_setNextText_cS(HandleRef self, HandleRef text);
		[DllImport(Base.library, EntryPoint="tsControlScroll_getNextText")] static extern nint tsControlScroll_getNextText(HandleRef self);
		/// <summary>
		/// Color goes in by readonly reference and comes back by value.
		/// </summary>
		[DllImport(Base.library, EntryPoint="tsControlScroll_setScrollColor")] static extern void tsControlScroll_setScrollColor(HandleRef self, in Color color);
		[DllImport(Base.library, EntryPoint="tsControlScroll_getScrollColor")] static extern Color tsControlScroll_getScrollColor(HandleRef self);
		[DllImport(Base.library, EntryPoint="tsControlScroll_setStep")] static extern void tsControlScroll_setStep(HandleRef self, double step);
		[DllImport(Base.library, EntryPoint="tsControlScroll_getStep")] static extern double tsControlScroll_getStep(HandleRef self);
		[DllImport(Base.library, EntryPoint="tsControlScroll_setValue")] static extern void tsControlScroll_setValue(HandleRef self, double value, bool callback);
		[DllImport(Base.library, EntryPoint="tsControlScroll_getValue")] static extern double tsControlScroll_getValue(HandleRef self);
		[DllImport(Base.library, EntryPoint="tsControlScroll_setFrame")] static extern void tsControlScroll_setFrame(HandleRef self, double frame);
		[DllImport(Base.library, EntryPoint="tsControlScroll_getFrame")] static extern double tsControlScroll_getFrame(HandleRef self);
		[DllImport(Base.library, EntryPoint="tsControlScroll_setRange")] static extern void tsControlScroll_setRange(HandleRef self, double range);
		[DllImport(Base.library, EntryPoint="tsControlScroll_getRange")] static extern double tsControlScroll_getRange(HandleRef self);
		[DllImport(Base.library, EntryPoint="tsControlScroll_setFrameAlign")] static extern void tsControlScroll_setFrameAlign(HandleRef self, Control.Align align);
		[DllImport(Base.library, EntryPoint="tsControlScroll_getFrameAlign")] static extern Control.Align tsControlScroll_getFrameAlign(HandleRef self);
		[DllImport(Base.library, EntryPoint="tsControlScroll_hasFrameAlign")] static extern bool tsControlScroll_hasFrameAlign(HandleRef self, Control.Align align);
		[DllImport(Base.library, EntryPoint="tsControlScroll_hasFrameAligns")] static extern bool tsControlScroll_hasFrameAligns(HandleRef self, Control.Align aligns);
		/// <summary>
		/// A callback is registered as a raw function pointer plus an opaque data pointer.
		/// </summary>
		[DllImport(Base.library, EntryPoint="tsControlScroll_setClickedCallback")] static extern void tsControlScroll_setClickedCallback(HandleRef self, nint func, nint data_);
		[DllImport(Base.library, EntryPoint="tsControlScroll_isClicked")] static extern bool tsControlScroll_isClicked(HandleRef self);
		[DllImport(Base.library, EntryPoint="tsControlScroll_setChangedCallback")] static extern void tsControlScroll_setChangedCallback(HandleRef self, nint func, nint data_);
		[DllImport(Base.library, EntryPoint="tsControlScroll_isChanged")] static extern bool tsControlScroll_isChanged(HandleRef self, bool clear);
		[DllImport(Base.library, EntryPoint="tsControlScroll_getCanvasMesh")] static extern nint tsControlScroll_getCanvasMesh(HandleRef self);

		/// <summary>
		/// Creates a native scroll control with no parent, owned by this wrapper.
		/// </summary>
		public ControlScroll() {
			self = new HandleRef(this, tsControlScroll_new());
			owner = true;
		}
		/// <summary>
		/// A null parent is sent as a zero pointer. new ControlScroll(p, true) binds this overload.
		/// new ControlScroll(p, 1) does not, because int converts to double but not to bool, so it
		/// reaches the next overload with value 1.0.
		/// </summary>
		public ControlScroll(in Control parent, bool vertical = false) {
			nint parent_ = parent != null ? parent.getSelfPtr() : nint.Zero;
			self = new HandleRef(this, tsControlScroll_new_Cb(ref parent_, vertical));
			owner = true;
		}
		public ControlScroll(in Control parent, double value, bool vertical = false) {
			nint parent_ = parent != null ? parent.getSelfPtr() : nint.Zero;
			self = new HandleRef(this, tsControlScroll_new_Cf64b(ref parent_, value, vertical));
			owner = true;
		}
		/// <summary>
		/// The argument types pick among the three-number overloads. (p, 5, 10, 100) binds the int
		/// version, (p, 5u, 10u, 100u) binds the uint one and (p, 5.0, 10.0, 100.0) binds this one.
		/// Each calls a separate native constructor.
		/// </summary>
		public ControlScroll(in Control parent, double value, double frame, double range, bool vertical = false) {
			nint parent_ = parent != null ? parent.getSelfPtr() : nint.Zero;
			self = new HandleRef(this, tsControlScroll_new_Cf64f64f64b(ref parent_, value, frame, range, vertical));
			owner = true;
		}
		public ControlScroll(in Control parent, uint value, uint frame, uint range, bool vertical = false) {
			nint parent_ = parent != null ? parent.getSelfPtr() : nint.Zero;
			self = new HandleRef(this, tsControlScroll_new_Cuuub(ref parent_, value, frame, range, vertical));
			owner = true;
		}
		public ControlScroll(in Control parent, int value, int frame, int range, bool vertical = false) {
			nint parent_ = parent != null ? parent.getSelfPtr() : nint.Zero;
			self = new HandleRef(this, tsControlScroll_new_Ciiib(ref parent_, value, frame, range, vertical));
			owner = true;
		}
		/// <summary>
		/// Asks the native side for a copy of ptr's object and owns the result. ptr must not be
		/// null, since getSelf is called on it.
		/// </summary>
		public ControlScroll(ControlScroll ptr) {
			self = new HandleRef(this, tsControlScroll_copyPtr(ptr.getSelf()));
			owner = true;
		}
		/// <summary>
		/// Adopts an existing native pointer, such as the one a callback receives. Ownership is
		/// read back from the native object rather than assumed.
		/// </summary>
		public ControlScroll(nint ptr) {
			self = new HandleRef(this, ptr);
			owner = tsControlScroll_isOwnerPtr(self);
		}
		/// <summary>
		/// Converts a ControlText wrapper's object through the native cast function. Unlike the
		/// other constructors, this one does not assign owner.
		/// </summary>
		public ControlScroll(ControlText ptr) {
			self = new HandleRef(this, tsControlScroll_castControlTextPtr(ptr.getSelf()));
		}
		/// <summary>
		/// Returns a new ControlText wrapper around the base pointer the native side gives for this
		/// object.
		/// </summary>
		public ControlText toControlText() {
			return new ControlText(tsControlScroll_baseControlTextPtr(self));
		}

		/// <summary>
		/// text defaults to true and is forwarded together with the orientation in one native call.
		/// </summary>
		public void setVertical(bool vertical, bool text = true) {
			tsControlScroll_setVertical(self, vertical, text);
		}
		public bool isHorizontal() {
			return tsControlScroll_isHorizontal(self);
		}
		public bool isVertical() {
			return tsControlScroll_isVertical(self);
		}

		public void setPrevText(string text) {
			tsControlScroll_setPrevText_s(self, text);
		}
		public void setPrevText(String text) {
			tsControlScroll_setPrevText_cS(self, text.getSelf());
		}
		/// <summary>
		/// The native pointer that comes back is turned into a managed string by Base.getString, as
		/// in getNextText.
		/// </summary>
		public string getPrevText() {
			return Base.getString(tsControlScroll_getPrevText(self));
		}
		public void setNextText(string text) {
			tsControlScroll_setNextText_s(self, text);
		}
		public void setNextText(String text) {
			tsControlScroll_setNextText_cS(self, text.getSelf());
		}
		public string getNextText() {
			return Base.getString(tsControlScroll_getNextText(self));
		}

		public void setScrollColor(in Color color) {
			tsControlScroll_setScrollColor(self, color);
		}
		public Color getScrollColor() {
			return tsControlScroll_getScrollColor(self);
		}

		public void setStep(double step) {
			tsControlScroll_setStep(self, step);
		}
		public double getStep() {
			return tsControlScroll_getStep(self);
		}

		/// <summary>
		/// The callback flag is forwarded to native as given and defaults to false.
		/// </summary>
		public void setValue(double value, bool callback = false) {
			tsControlScroll_setValue(self, value, callback);
		}
		public double getValue() {
			return tsControlScroll_getValue(self);
		}
		public void setFrame(double frame) {
			tsControlScroll_setFrame(self, frame);
		}
		public double getFrame() {
			return tsControlScroll_getFrame(self);
		}
		public void setRange(double range) {
			tsControlScroll_setRange(self, range);
		}
		public double getRange() {
			return tsControlScroll_getRange(self);
		}

		/// <summary>
		/// hasFrameAlign and hasFrameAligns both take a Control.Align, and separate native
		/// functions answer them.
		/// </summary>
		public void setFrameAlign(Control.Align align) {
			tsControlScroll_setFrameAlign(self, align);
		}
		public Control.Align getFrameAlign() {
			return tsControlScroll_getFrameAlign(self);
		}
		public bool hasFrameAlign(Control.Align align) {
			return tsControlScroll_hasFrameAlign(self, align);
		}
		public bool hasFrameAligns(Control.Align aligns) {
			return tsControlScroll_hasFrameAligns(self, aligns);
		}

		/// <summary>
		/// Wraps func in a lambda that builds a ControlScroll from the raw pointer on every call.
		/// The lambda is pinned with a GCHandle so it outlives this call, and native receives the
		/// function pointer from Base.getFunc. When func is null, no lambda or handle is created,
		/// the stored handle stays as it was, and Base.getFunc receives null.
		/// </summary>
		public void setClickedCallback(ClickedCallback func, nint data = default) {
			ClickedCallback_ func_ = null;
			if(func != null) func_ = (nint a0_, nint data_) => { func(new ControlScroll(a0_), data_); };
			// Without this handle, only native code would refer to the lambda. The garbage
			// collector does not track native references, so it could collect the lambda while it
			// is still registered.
			if(func_ != null) ClickedCallback_29 = GCHandle.Alloc(func_);
			tsControlScroll_setClickedCallback(self, Base.getFunc(func_), data);
		}
		public bool isClicked() {
			return tsControlScroll_isClicked(self);
		}
		/// <summary>
		/// Follows the same pattern as setClickedCallback but keeps its handle in
		/// ChangedCallback_32.
		/// </summary>
		public void setChangedCallback(ChangedCallback func, nint data = default) {
			ChangedCallback_ func_ = null;
			if(func != null) func_ = (nint a0_, nint data_) => { func(new ControlScroll(a0_), data_); };
			if(func_ != null) ChangedCallback_32 = GCHandle.Alloc(func_);
			tsControlScroll_setChangedCallback(self, Base.getFunc(func_), data);
		}
		/// <summary>
		/// clear defaults to true and is forwarded to native unchanged.
		/// </summary>
		public bool isChanged(bool clear = true) {
			return tsControlScroll_isChanged(self, clear);
		}

		//callbacks
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		public delegate void ClickedCallback_(nint a0, nint data_);
		/// <summary>
		/// Both native-facing delegate types are marked cdecl, so the function pointers handed to
		/// the set*Callback entry points use that calling convention.
		/// </summary>
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		public delegate void ChangedCallback_(nint a0, nint data_);


		/// <summary>
		/// Wraps the canvas mesh pointer the native side returns in a new CanvasMesh object.
		/// </summary>
		public CanvasMesh getCanvasMesh() {
			return new CanvasMesh(tsControlScroll_getCanvasMesh(self));
		}

		/// <summary>
		/// Builds a diagnostic line from native state queries. Pointers print as at least eight
		/// lowercase hex digits, such as 0x0000abcd. The first Owner is the native flag and the
		/// last is the managed owner field, so the two can be compared.
		/// </summary>
		public override string ToString() {
			return "Ixtevio.ControlScroll: Valid: " + tsControlScroll_isValidPtr(self) + "; Owner: " + tsControlScroll_isOwnerPtr(self) + "; Const: " + tsControlScroll_isConstPtr(self) + "; Count: " + tsControlScroll_getCountPtr(self) + "; Internal: 0x" + tsControlScroll_getInternalPtr(self).ToString("x8") + "; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner;
		}

		/// <summary>
		/// Lets a wrapper be tested as a condition. A null reference gives false without calling
		/// native code; otherwise the native validity check decides.
		/// </summary>
		public static implicit operator bool(ControlScroll ptr) {
			return ptr != null && tsControlScroll_isValidPtr(ptr.getSelf());
		}
	}
}
