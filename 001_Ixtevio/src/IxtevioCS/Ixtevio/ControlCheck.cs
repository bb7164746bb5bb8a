/*
 * Wraps a native check-box control through P/Invoke: each public method forwards the wrapper's
 * `self` handle to the matching `tsControlCheck_*` entry point and converts the result back into
 * managed types. The constructors either create a native object, copy one, cast one, or adopt an
 * existing pointer, and they record in `owner` whether this wrapper owns it. The clicked callback
 * is adapted from a managed delegate that takes a `ControlCheck` to a pointer-based delegate that
 * native code can call, and the adapter is pinned in a `GCHandle` so the garbage collector cannot
 * collect it while native code may still call it.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixtevio {

public sealed class ControlCheck : ControlText {

	[DllImport("libIxtevioC_arm64.dylib")]
	static extern IntPtr tsControlCheck_new();

	[DllImport("libIxtevioC_arm64.dylib")]
	static extern IntPtr tsControlCheck_new_C(ref IntPtr parent);

	[DllImport("libIxtevioC_arm64.dylib")]
	static extern IntPtr tsControlCheck_new_Cs(ref IntPtr parent, string text);

	[DllImport("libIxtevioC_arm64.dylib")]
	static extern IntPtr tsControlCheck_new_CcS(ref IntPtr parent, HandleRef text);

	[DllImport("libIxtevioC_arm64.dylib")]
	static extern IntPtr tsControlCheck_new_Csb(ref IntPtr parent, string text, bool checked_);

	[DllImport("libIxtevioC_arm64.dylib")]
	static extern IntPtr tsControlCheck_new_CcSb(ref IntPtr parent, HandleRef text, bool checked_);

	[DllImport("libIxtevioC_arm64.dylib")]
	static extern void tsControlCheck_delete(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib")]
	static extern bool tsControlCheck_equalPtr(HandleRef self, HandleRef ptr);

	[DllImport("libIxtevioC_arm64.dylib")]
	static extern IntPtr tsControlCheck_copyPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib")]
	static extern IntPtr tsControlCheck_clonePtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib")]
	static extern void tsControlCheck_clearPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib")]
	static extern void tsControlCheck_destroyPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib")]
	static extern void tsControlCheck_acquirePtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib")]
	static extern void tsControlCheck_unacquirePtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib")]
	static extern bool tsControlCheck_isValidPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib")]
	static extern bool tsControlCheck_isOwnerPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib")]
	static extern bool tsControlCheck_isConstPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib")]
	static extern uint tsControlCheck_getCountPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib")]
	static extern IntPtr tsControlCheck_getInternalPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib")]
	static extern bool tsControlCheck_equalControlTextPtr(HandleRef self, HandleRef ptr);

	[DllImport("libIxtevioC_arm64.dylib")]
	static extern IntPtr tsControlCheck_castControlTextPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib")]
	static extern IntPtr tsControlCheck_baseControlTextPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib")]
	static extern void tsControlCheck_setCheckText_s(HandleRef self, string text);

	[DllImport("libIxtevioC_arm64.dylib")]
	static extern void tsControlCheck_setCheckText_cS(HandleRef self, HandleRef text);

	[DllImport("libIxtevioC_arm64.dylib")]
	static extern IntPtr tsControlCheck_getCheckText(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib")]
	static extern void tsControlCheck_setCheckColor(HandleRef self, in Color color);

	[DllImport("libIxtevioC_arm64.dylib")]
	static extern Color tsControlCheck_getCheckColor(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib")]
	static extern void tsControlCheck_setCheckedColor(HandleRef self, in Color color);

	[DllImport("libIxtevioC_arm64.dylib")]
	static extern Color tsControlCheck_getCheckedColor(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib")]
	static extern bool tsControlCheck_switchChecked(HandleRef self, bool callback);

	[DllImport("libIxtevioC_arm64.dylib")]
	static extern void tsControlCheck_setChecked(HandleRef self, bool checked_, bool callback);

	[DllImport("libIxtevioC_arm64.dylib")]
	static extern bool tsControlCheck_isChecked(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib")]
	static extern void tsControlCheck_setClickedCallback(HandleRef self, IntPtr func, IntPtr data_);

	[DllImport("libIxtevioC_arm64.dylib")]
	static extern bool tsControlCheck_isClicked(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib")]
	static extern IntPtr tsControlCheck_getCanvasMesh(HandleRef self);

	public delegate void ClickedCallback(ControlCheck a0, IntPtr data_);

	/// <summary>
	/// Holds the `GCHandle` for the most recent clicked adapter so the delegate stays reachable by
	/// the garbage collector; each non-null registration overwrites it with a new handle.
	/// </summary>
	GCHandle ClickedCallback_16;
	/// <summary>
	/// This is the signature native code actually calls: it receives the raw control pointer, which
	/// the adapter wraps into a `ControlCheck` before calling the user's delegate.
	/// </summary>
	public delegate void ClickedCallback_(IntPtr a0, IntPtr data_);

	public ControlCheck()
	{
		// The wrapper created this native object, so it marks itself as the owner.
		self = new HandleRef(this, tsControlCheck_new());
		owner = true;
	}

	public ControlCheck(in Control parent)
	{
		// A null parent is passed as `IntPtr.Zero`, and the pointer is passed by reference to the
		// native constructor.
		IntPtr _parent = parent?.getSelfPtr() ?? IntPtr.Zero;
		self = new HandleRef(this, tsControlCheck_new_C(ref _parent));
		owner = true;
	}

	public ControlCheck(in Control parent, string text)
	{
		IntPtr _parent = parent?.getSelfPtr() ?? IntPtr.Zero;
		self = new HandleRef(this, tsControlCheck_new_Cs(ref _parent, text));
		owner = true;
	}

	public ControlCheck(in Control parent, String text)
	{
		IntPtr _parent = parent?.getSelfPtr() ?? IntPtr.Zero;
		// This overload takes the library's `String` wrapper rather than `System.string`, so
		// `text` must be non-null because `getSelf` is called on it.
		self = new HandleRef(this, tsControlCheck_new_CcS(ref _parent, text.getSelf()));
		owner = true;
	}

	public ControlCheck(in Control parent, string text, bool checked_)
	{
		IntPtr _parent = parent?.getSelfPtr() ?? IntPtr.Zero;
		self = new HandleRef(this, tsControlCheck_new_Csb(ref _parent, text, checked_));
		owner = true;
	}

	public ControlCheck(in Control parent, String text, bool checked_)
	{
		IntPtr _parent = parent?.getSelfPtr() ?? IntPtr.Zero;
		self = new HandleRef(this, tsControlCheck_new_CcSb(ref _parent, text.getSelf(), checked_));
		owner = true;
	}

	/// <summary>
	/// Makes a native copy of another wrapper's object, so `ptr` must be non-null, and the new
	/// wrapper owns the copy.
	/// </summary>
	public ControlCheck(ControlCheck ptr)
	{
		self = new HandleRef(this, tsControlCheck_copyPtr(ptr.getSelf()));
		owner = true;
	}

	/// <summary>
	/// Adopts an existing native pointer and asks the native side whether that pointer owns its
	/// object, rather than assuming ownership.
	/// </summary>
	public ControlCheck(IntPtr ptr)
	{
		self = new HandleRef(this, ptr);
		owner = tsControlCheck_isOwnerPtr(self);
	}

	/// <summary>
	/// Casts a `ControlText` handle to a check control, and `owner` is not assigned in this
	/// constructor.
	/// </summary>
	public ControlCheck(ControlText ptr)
	{
		self = new HandleRef(this, tsControlCheck_castControlTextPtr(ptr.getSelf()));
	}

	public ControlText toControlText()
	{
		// Returns a new `ControlText` wrapper built from the base pointer through the `IntPtr`
		// constructor, so ownership is decided by that constructor.
		return new ControlText(tsControlCheck_baseControlTextPtr(self));
	}

	public void setCheckText(string text)
	{
		tsControlCheck_setCheckText_s(self, text);
	}

	public void setCheckText(String text)
	{
		tsControlCheck_setCheckText_cS(self, text.getSelf());
	}

	public string getCheckText()
	{
		// The native call returns a pointer, and `Base.getString` turns it into a managed string.
		return Base.getString(tsControlCheck_getCheckText(self));
	}

	public void setCheckColor(in Color color)
	{
		tsControlCheck_setCheckColor(self, color);
	}

	public Color getCheckColor()
	{
		return tsControlCheck_getCheckColor(self);
	}

	public void setCheckedColor(in Color color)
	{
		tsControlCheck_setCheckedColor(self, color);
	}

	public Color getCheckedColor()
	{
		return tsControlCheck_getCheckedColor(self);
	}

	/// <summary>
	/// When `callback` is false, which is the default, that flag is passed to native code
	/// unchanged, and the returned bool comes straight from the native switch call.
	/// </summary>
	public bool switchChecked(bool callback = false)
	{
		return tsControlCheck_switchChecked(self, callback);
	}

	public void setChecked(bool checked_, bool callback = false)
	{
		tsControlCheck_setChecked(self, checked_, callback);
	}

	public bool isChecked()
	{
		return tsControlCheck_isChecked(self);
	}

	public void setClickedCallback(ClickedCallback func, IntPtr data = default)
	{
		// A null `func` leaves `funcCS` null, so nothing is pinned and `Base.getFunc(null)` is
		// what gets registered.
		ClickedCallback_ funcCS = null;
		if(func != null) {
			// Each click builds a fresh `ControlCheck` from the raw pointer, so whether that
			// temporary wrapper owns the object is decided by `tsControlCheck_isOwnerPtr`.
			funcCS = (a0, data_) => { func(new ControlCheck(a0), data_); };
		}
		if(funcCS != null) ClickedCallback_16 = GCHandle.Alloc(funcCS);
		// `data` is passed through untouched and comes back to the callback as `data_`.
		tsControlCheck_setClickedCallback(self, Base.getFunc(funcCS), data);
	}

	public bool isClicked()
	{
		return tsControlCheck_isClicked(self);
	}

	public CanvasMesh getCanvasMesh()
	{
		// Wraps the returned pointer in a new `CanvasMesh` each time the method is called.
		return new CanvasMesh(tsControlCheck_getCanvasMesh(self));
	}

	public override string ToString()
	{
		// The pointers are printed as lowercase hex padded to at least eight digits, so a handle
		// of 4096 appears as `0x00001000`, and longer 64-bit values print in full.
		return "Ixtevio.ControlCheck: Valid: " + tsControlCheck_isValidPtr(self).ToString() +
		               "; Owner: " + tsControlCheck_isOwnerPtr(self).ToString() +
		               "; Const: " + tsControlCheck_isConstPtr(self).ToString() +
		               "; Count: " + tsControlCheck_getCountPtr(self).ToString() +
		            "; Internal: 0x" + tsControlCheck_getInternalPtr(self).ToString("x8") +
		                "; Self: 0x" + self.Handle.ToString("x8") +
		               "; Owner: " + owner.ToString();
	}

	/// <summary>
	/// A null reference converts to false without calling native code; otherwise the result is the
	/// native validity check on the handle.
	/// </summary>
	public static implicit operator bool(ControlCheck ptr)
	{
		return ptr != null && tsControlCheck_isValidPtr(ptr.getSelf());
	}
}

}
