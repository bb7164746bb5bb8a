/*
 * Wraps a sealed native window control that extends ControlDialog and binds a dialog to an
 * optional root control and two Window objects, a parent and a dialog window. Construction passes
 * the root as a raw pointer and both windows as HandleRefs to native constructors. getParentWindow
 * and getDialogWindow return new Window wrappers around the pointers that native code reports.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixtevio {
	sealed public class ControlWindow : ControlDialog {
		[DllImport("libIxtevioC_arm64d.dylib")] static extern IntPtr tsControlWindow_new();
		/// <summary>
		/// The root goes by reference as a raw pointer, while parent and window go as HandleRef,
		/// which keeps their managed wrappers reachable until the native call returns.
		/// </summary>
		[DllImport("libIxtevioC_arm64d.dylib")] static extern IntPtr tsControlWindow_new_CRWW(ref IntPtr root, HandleRef parent, HandleRef window);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern IntPtr tsControlWindow_new_CRWWu(ref IntPtr root, HandleRef parent, HandleRef window, uint columns);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern IntPtr tsControlWindow_new_CRWWuff(ref IntPtr root, HandleRef parent, HandleRef window, uint columns, float x, float y);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsControlWindow_delete(HandleRef self);

		[DllImport("libIxtevioC_arm64d.dylib")] static extern bool tsControlWindow_equalPtr(HandleRef self, HandleRef ptr);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern IntPtr tsControlWindow_copyPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern IntPtr tsControlWindow_clonePtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsControlWindow_clearPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsControlWindow_destroyPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsControlWindow_acquirePtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsControlWindow_unacquirePtr(HandleRef self);

		[DllImport("libIxtevioC_arm64d.dylib")] static extern bool tsControlWindow_isValidPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern bool tsControlWindow_isOwnerPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern bool tsControlWindow_isConstPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern uint tsControlWindow_getCountPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern IntPtr tsControlWindow_getInternalPtr(HandleRef self);

		[DllImport("libIxtevioC_arm64d.dylib")] static extern bool tsControlWindow_equalControlDialogPtr(HandleRef self, HandleRef ptr);
		/// <summary>
		/// Native conversions between dialog and window pointers, used by the ControlDialog
		/// constructor and by toControlDialog.
		/// </summary>
		[DllImport("libIxtevioC_arm64d.dylib")] static extern IntPtr tsControlWindow_castControlDialogPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern IntPtr tsControlWindow_baseControlDialogPtr(HandleRef self);

		[DllImport("libIxtevioC_arm64d.dylib")] static extern IntPtr tsControlWindow_getParentWindow(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern IntPtr tsControlWindow_getDialogWindow(HandleRef self);



		public ControlWindow() {
			self = new HandleRef(this,tsControlWindow_new());
			owner = true;
		}

		/// <summary>
		/// The root may be null and is then sent as IntPtr.Zero, but parent and window are
		/// dereferenced directly, so a null for either throws NullReferenceException before any
		/// native object is made.
		/// </summary>
		public ControlWindow(in ControlRoot root, Window parent, Window window) {
			IntPtr root_ = root != null ? root.getSelfPtr() : IntPtr.Zero;
			self = new HandleRef(this,tsControlWindow_new_CRWW(ref root_,parent.getSelf(),window.getSelf()));
			owner = true;
		}

		public ControlWindow(in ControlRoot root, Window parent, Window window, uint columns) {
			IntPtr root_ = root != null ? root.getSelfPtr() : IntPtr.Zero;
			self = new HandleRef(this,tsControlWindow_new_CRWWu(ref root_,parent.getSelf(),window.getSelf(),columns));
			owner = true;
		}

		public ControlWindow(in ControlRoot root, Window parent, Window window, uint columns, float x, float y) {
			IntPtr root_ = root != null ? root.getSelfPtr() : IntPtr.Zero;
			self = new HandleRef(this,tsControlWindow_new_CRWWuff(ref root_,parent.getSelf(),window.getSelf(),columns,x,y));
			owner = true;
		}

		/// <summary>
		/// Copies the native window behind ptr through copyPtr and marks the new wrapper as owner.
		/// </summary>
		public ControlWindow(ControlWindow ptr) {
			self = new HandleRef(this,tsControlWindow_copyPtr(ptr.getSelf()));
			owner = true;
		}

		/// <summary>
		/// Wraps an existing native pointer without copying; the owner flag comes from the native
		/// isOwnerPtr query.
		/// </summary>
		public ControlWindow(IntPtr ptr) {
			self = new HandleRef(this,ptr);
			owner = tsControlWindow_isOwnerPtr(self);
		}

		/// <summary>
		/// Asks native code to cast the dialog's pointer to a window pointer and wraps the result.
		/// </summary>
		public ControlWindow(ControlDialog ptr) {
			self = new HandleRef(this,tsControlWindow_castControlDialogPtr(ptr.getSelf()));
		}

		/// <summary>
		/// Builds the returned ControlDialog through its IntPtr constructor from the native base
		/// pointer.
		/// </summary>
		public ControlDialog toControlDialog() { return new ControlDialog(tsControlWindow_baseControlDialogPtr(self)); }


		/// <summary>
		/// Each call creates a separate Window wrapper around the pointer native code returns, so
		/// two calls give two distinct managed objects.
		/// </summary>
		public Window getParentWindow() { return new Window(tsControlWindow_getParentWindow(self)); }
		public Window getDialogWindow() { return new Window(tsControlWindow_getDialogWindow(self)); }


		/// <summary>
		/// Diagnostic summary with native validity, owner, const flag, count and internal pointer,
		/// then the managed handle and owner field, all pointers padded to eight hex digits.
		/// </summary>
		public override String ToString() { return "Ixtevio.ControlWindow: Valid: " + tsControlWindow_isValidPtr(self).ToString() + "; Owner: " + tsControlWindow_isOwnerPtr(self).ToString() + "; Const: " + tsControlWindow_isConstPtr(self).ToString() + "; Count: " + tsControlWindow_getCountPtr(self).ToString() + "; Internal: 0x" + tsControlWindow_getInternalPtr(self).ToString("x8") + "; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner.ToString(); }

		/// <summary>
		/// A null reference gives false without calling native code; otherwise the native validity
		/// check decides.
		/// </summary>
		public static implicit operator bool(ControlWindow ptr) { return ptr != null && tsControlWindow_isValidPtr(ptr.getSelf()); }
	}
}
