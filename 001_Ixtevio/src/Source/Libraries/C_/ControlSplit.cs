/*
 * Wraps a native split control and forwards every method to Base.library through the HandleRef in
 * self. Constructors create and own a new native object, copy another split, cast from a Control
 * wrapper, or adopt a raw pointer and read its ownership from native. toControl goes the other way
 * and wraps the native base pointer as a plain Control.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixtevio {

	public sealed class ControlSplit : Control {

		[DllImport(Base.library, EntryPoint="tsControlSplit_new")] static extern nint tsControlSplit_new();
		/// <summary>
		/// The parent is passed by reference as a raw pointer, and the value overload takes a
		/// float.
		/// </summary>
		[DllImport(Base.library, EntryPoint="tsControlSplit_new_Cb")] static extern nint tsControlSplit_new_Cb(ref nint parent, bool vertical);
		[DllImport(Base.library, EntryPoint="tsControlSplit_new_Cfb")] static extern nint tsControlSplit_new_Cfb(ref nint parent, float value, bool vertical);
		[DllImport(Base.library, EntryPoint="tsControlSplit_delete")] static extern void tsControlSplit_delete(HandleRef self);
		[DllImport(Base.library, EntryPoint="tsControlSplit_equalPtr")] static extern bool tsControlSplit_equalPtr(HandleRef self, HandleRef ptr);
		[DllImport(Base.library, EntryPoint="tsControlSplit_copyPtr")] static extern nint tsControlSplit_copyPtr(HandleRef self);
		[DllImport(Base.library, EntryPoint="tsControlSplit_clonePtr")] static extern nint tsControlSplit_clonePtr(HandleRef self);
		[DllImport(Base.library, EntryPoint="tsControlSplit_clearPtr")] static extern void tsControlSplit_clearPtr(HandleRef self);
		[DllImport(Base.library, EntryPoint="tsControlSplit_destroyPtr")] static extern void tsControlSplit_destroyPtr(HandleRef self);
		[DllImport(Base.library, EntryPoint="tsControlSplit_acquirePtr")] static extern void tsControlSplit_acquirePtr(HandleRef self);
		[DllImport(Base.library, EntryPoint="tsControlSplit_unacquirePtr")] static extern void tsControlSplit_unacquirePtr(HandleRef self);
		[DllImport(Base.library, EntryPoint="tsControlSplit_isValidPtr")] static extern bool tsControlSplit_isValidPtr(HandleRef self);
		[DllImport(Base.library, EntryPoint="tsControlSplit_isOwnerPtr")] static extern bool tsControlSplit_isOwnerPtr(HandleRef self);
		[DllImport(Base.library, EntryPoint="tsControlSplit_isConstPtr")] static extern bool tsControlSplit_isConstPtr(HandleRef self);
		[DllImport(Base.library, EntryPoint="tsControlSplit_getCountPtr")] static extern uint tsControlSplit_getCountPtr(HandleRef self);
		[DllImport(Base.library, EntryPoint="tsControlSplit_getInternalPtr")] static extern nint tsControlSplit_getInternalPtr(HandleRef self);
		[DllImport(Base.library, EntryPoint="tsControlSplit_equalControlPtr")] static extern bool tsControlSplit_equalControlPtr(HandleRef self, HandleRef ptr);
		[DllImport(Base.library, EntryPoint="tsControlSplit_castControlPtr")] static extern nint tsControlSplit_castControlPtr(HandleRef self);
		[DllImport(Base.library, EntryPoint="tsControlSplit_baseControlPtr")] static extern nint tsControlSplit_baseControlPtr(HandleRef self);
		[DllImport(Base.library, EntryPoint="tsControlSplit_setAbsolute")] static extern void tsControlSplit_setAbsolute(HandleRef self, bool absolute);
		[DllImport(Base.library, EntryPoint="tsControlSplit_isAbsolute")] static extern bool tsControlSplit_isAbsolute(HandleRef self);
		[DllImport(Base.library, EntryPoint="tsControlSplit_setVertical")] static extern void tsControlSplit_setVertical(HandleRef self, bool vertical);
		[DllImport(Base.library, EntryPoint="tsControlSplit_isHorizontal")] static extern bool tsControlSplit_isHorizontal(HandleRef self);
		[DllImport(Base.library, EntryPoint="tsControlSplit_isVertical")] static extern bool tsControlSplit_isVertical(HandleRef self);
		[DllImport(Base.library, EntryPoint="tsControlSplit_setValue")] static extern void tsControlSplit_setValue(HandleRef self, float value);
		[DllImport(Base.library, EntryPoint="tsControlSplit_getValue")] static extern float tsControlSplit_getValue(HandleRef self);
		[DllImport(Base.library, EntryPoint="tsControlSplit_setHandleSize")] static extern void tsControlSplit_setHandleSize(HandleRef self, float size);
		[DllImport(Base.library, EntryPoint="tsControlSplit_getHandleSize")] static extern float tsControlSplit_getHandleSize(HandleRef self);
		/// <summary>
		/// The controls size comes back by value as a Vector2f struct.
		/// </summary>
		[DllImport(Base.library, EntryPoint="tsControlSplit_getControlsSize")] static extern Vector2f tsControlSplit_getControlsSize(HandleRef self);

		public ControlSplit() {
			self = new HandleRef(this, tsControlSplit_new());
			owner = true;
		}
		/// <summary>
		/// A null parent is sent as a zero pointer. new ControlSplit(p, true) binds this overload.
		/// new ControlSplit(p, 1) binds the float overload with value 1.0f, because int converts to
		/// float but not to bool.
		/// </summary>
		public ControlSplit(in Control parent, bool vertical = false) {
			nint parent_ = parent != null ? parent.getSelfPtr() : nint.Zero;
			self = new HandleRef(this, tsControlSplit_new_Cb(ref parent_, vertical));
			owner = true;
		}
		public ControlSplit(in Control parent, float value, bool vertical = false) {
			nint parent_ = parent != null ? parent.getSelfPtr() : nint.Zero;
			self = new HandleRef(this, tsControlSplit_new_Cfb(ref parent_, value, vertical));
			owner = true;
		}
		/// <summary>
		/// Copies ptr's native object and owns the copy. ptr must not be null, since getSelf is
		/// called on it.
		/// </summary>
		public ControlSplit(ControlSplit ptr) {
			self = new HandleRef(this, tsControlSplit_copyPtr(ptr.getSelf()));
			owner = true;
		}
		/// <summary>
		/// Adopts a raw pointer and asks native whether this wrapper owns it, instead of assuming
		/// ownership.
		/// </summary>
		public ControlSplit(nint ptr) {
			self = new HandleRef(this, ptr);
			owner = tsControlSplit_isOwnerPtr(self);
		}
		/// <summary>
		/// Casts a Control wrapper's object through the native cast function. Unlike the other
		/// constructors, this one does not assign owner.
		/// </summary>
		public ControlSplit(Control ptr) {
			self = new HandleRef(this, tsControlSplit_castControlPtr(ptr.getSelf()));
		}
		/// <summary>
		/// Returns a new Control wrapper around the base pointer the native side gives for this
		/// object.
		/// </summary>
		public Control toControl() {
			return new Control(tsControlSplit_baseControlPtr(self));
		}

		public void setAbsolute(bool absolute) {
			tsControlSplit_setAbsolute(self, absolute);
		}
		public bool isAbsolute() {
			return tsControlSplit_isAbsolute(self);
		}

		public void setVertical(bool vertical) {
			tsControlSplit_setVertical(self, vertical);
		}
		public bool isHorizontal() {
			return tsControlSplit_isHorizontal(self);
		}
		public bool isVertical() {
			return tsControlSplit_isVertical(self);
		}

		/// <summary>
		/// The split value is a float, unlike the double values of ControlScroll, so a double
		/// argument needs an explicit cast.
		/// </summary>
		public void setValue(float value) {
			tsControlSplit_setValue(self, value);
		}
		public float getValue() {
			return tsControlSplit_getValue(self);
		}
		public void setHandleSize(float size) {
			tsControlSplit_setHandleSize(self, size);
		}
		public float getHandleSize() {
			return tsControlSplit_getHandleSize(self);
		}
		public Vector2f getControlsSize() {
			return tsControlSplit_getControlsSize(self);
		}

		/// <summary>
		/// Builds a diagnostic line from native state queries, with pointers printed as at least
		/// eight lowercase hex digits. The first Owner is the native flag and the last is the
		/// managed owner field.
		/// </summary>
		public override string ToString() {
			return "Ixtevio.ControlSplit: Valid: " + tsControlSplit_isValidPtr(self) + "; Owner: " + tsControlSplit_isOwnerPtr(self) + "; Const: " + tsControlSplit_isConstPtr(self) + "; Count: " + tsControlSplit_getCountPtr(self) + "; Internal: 0x" + tsControlSplit_getInternalPtr(self).ToString("x8") + "; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner;
		}

		/// <summary>
		/// A null reference gives false without calling native code; otherwise the native validity
		/// check decides.
		/// </summary>
		public static implicit operator bool(ControlSplit ptr) {
			return ptr != null && tsControlSplit_isValidPtr(ptr.getSelf());
		}
	}
}
