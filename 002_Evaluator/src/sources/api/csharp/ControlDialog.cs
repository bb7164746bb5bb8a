/*
 * Wraps a native dialog control through P/Invoke. Managed code can create one, convert it to and
 * from its panel base, get and set its constrained, resizable and resize-area settings, and
 * register an update callback. Each wrapper keeps the native pointer in the inherited self handle,
 * and each public method passes that handle to the matching native entry point and returns the
 * native result unchanged. Wrappers that create or copy a native object record themselves as
 * owner, while wrapping a raw pointer asks native code for the owner flag.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixtevio {
	public class ControlDialog : ControlPanel {
		/// <summary>
		/// Native constructors, one for each public overload; the parent goes by reference as a raw
		/// pointer, so a null parent reaches native code as IntPtr.Zero.
		/// </summary>
		[DllImport("libIxtevioC_arm64d.dylib")] static extern IntPtr tsControlDialog_new();
		[DllImport("libIxtevioC_arm64d.dylib")] static extern IntPtr tsControlDialog_new_C(ref IntPtr parent);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern IntPtr tsControlDialog_new_Cu(ref IntPtr parent, uint columns);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern IntPtr tsControlDialog_new_Cuff(ref IntPtr parent, uint columns, float x, float y);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsControlDialog_delete(HandleRef self);

		/// <summary>
		/// Pointer-level entry points: copyPtr backs the copy constructor, and the validity, owner,
		/// const, count and internal queries feed ToString and the bool conversion.
		/// </summary>
		[DllImport("libIxtevioC_arm64d.dylib")] static extern bool tsControlDialog_equalPtr(HandleRef self, HandleRef ptr);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern IntPtr tsControlDialog_copyPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern IntPtr tsControlDialog_clonePtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsControlDialog_clearPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsControlDialog_destroyPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsControlDialog_acquirePtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsControlDialog_unacquirePtr(HandleRef self);

		[DllImport("libIxtevioC_arm64d.dylib")] static extern bool tsControlDialog_isValidPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern bool tsControlDialog_isOwnerPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern bool tsControlDialog_isConstPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern uint tsControlDialog_getCountPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern IntPtr tsControlDialog_getInternalPtr(HandleRef self);

		/// <summary>
		/// castControlPanelPtr turns a panel pointer into a dialog pointer for the ControlPanel
		/// constructor, and baseControlPanelPtr goes the other way for toControlPanel.
		/// </summary>
		[DllImport("libIxtevioC_arm64d.dylib")] static extern bool tsControlDialog_equalControlPanelPtr(HandleRef self, HandleRef ptr);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern IntPtr tsControlDialog_castControlPanelPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern IntPtr tsControlDialog_baseControlPanelPtr(HandleRef self);

		[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsControlDialog_setConstrained(HandleRef self, bool contrained);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern bool tsControlDialog_isConstrained(HandleRef self);

		[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsControlDialog_setResizable(HandleRef self, bool resizable);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern bool tsControlDialog_isResizable(HandleRef self);

		[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsControlDialog_setResizeArea(HandleRef self, float area);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern float tsControlDialog_getResizeArea(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern Control.Align tsControlDialog_getResizeAlign(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern bool tsControlDialog_hasResizeAlign(HandleRef self, Control.Align align);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern bool tsControlDialog_hasResizeAligns(HandleRef self, Control.Align aligns);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsControlDialog_setMousePosition(HandleRef self, in Vector2f position);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern Vector2f tsControlDialog_getMousePosition(HandleRef self);

		/// <summary>
		/// Managed callback shape: it gets a new ControlDialog wrapper for the dialog and the data
		/// pointer handed on from the native call.
		/// </summary>
		public delegate void UpdatedCallback(ControlDialog a0, IntPtr data_);
		/// <summary>
		/// Native-facing form of the same callback, with the dialog as a raw pointer;
		/// setUpdatedCallback adapts UpdatedCallback to this shape.
		/// </summary>
		public delegate void UpdatedCallback_(IntPtr a0, IntPtr data_);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsControlDialog_setUpdatedCallback(HandleRef self, IntPtr func, IntPtr data_);
		/// <summary>
		/// Holds a GCHandle to the latest adapter delegate, so the garbage collector cannot reclaim
		/// it while native code may still call through its function pointer.
		/// </summary>
		GCHandle UpdatedCallback_15;
		[DllImport("libIxtevioC_arm64d.dylib")] static extern bool tsControlDialog_isUpdated(HandleRef self);



		public ControlDialog() {
			self = new HandleRef(this,tsControlDialog_new());
			owner = true;
		}

		public ControlDialog(in Control parent) {
			IntPtr parent_ = parent != null ? parent.getSelfPtr() : IntPtr.Zero;
			self = new HandleRef(this,tsControlDialog_new_C(ref parent_));
			owner = true;
		}

		public ControlDialog(in Control parent, uint columns) {
			IntPtr parent_ = parent != null ? parent.getSelfPtr() : IntPtr.Zero;
			self = new HandleRef(this,tsControlDialog_new_Cu(ref parent_,columns));
			owner = true;
		}

		public ControlDialog(in Control parent, uint columns, float x, float y) {
			IntPtr parent_ = parent != null ? parent.getSelfPtr() : IntPtr.Zero;
			self = new HandleRef(this,tsControlDialog_new_Cuff(ref parent_,columns,x,y));
			owner = true;
		}

		/// <summary>
		/// Copies the native object behind ptr through copyPtr instead of sharing its handle, then
		/// marks the copy as owned; a null ptr throws NullReferenceException at ptr.getSelf().
		/// </summary>
		public ControlDialog(ControlDialog ptr) {
			self = new HandleRef(this,tsControlDialog_copyPtr(ptr.getSelf()));
			owner = true;
		}

		/// <summary>
		/// Adopts an existing native pointer without copying it, and takes the owner flag from
		/// isOwnerPtr for that pointer; update callbacks build their dialog argument this way.
		/// </summary>
		public ControlDialog(IntPtr ptr) {
			self = new HandleRef(this,ptr);
			owner = tsControlDialog_isOwnerPtr(self);
		}

		public ControlDialog(ControlPanel ptr) {
			self = new HandleRef(this,tsControlDialog_castControlPanelPtr(ptr.getSelf()));
		}

		/// <summary>
		/// The base pointer is wrapped through ControlPanel's IntPtr constructor, so the returned
		/// panel's owner flag also comes from the native query.
		/// </summary>
		public ControlPanel toControlPanel() { return new ControlPanel(tsControlDialog_baseControlPanelPtr(self)); }

		public void setConstrained(bool contrained) { tsControlDialog_setConstrained(self,contrained); }

		public bool isConstrained() { return tsControlDialog_isConstrained(self); }


		public void setResizable(bool resizable) { tsControlDialog_setResizable(self,resizable); }

		public bool isResizable() { return tsControlDialog_isResizable(self); }


		public void setResizeArea(float area) { tsControlDialog_setResizeArea(self,area); }

		public float getResizeArea() { return tsControlDialog_getResizeArea(self); }

		public Control.Align getResizeAlign() { return tsControlDialog_getResizeAlign(self); }

		public bool hasResizeAlign(Control.Align align) { return tsControlDialog_hasResizeAlign(self,align); }

		public bool hasResizeAligns(Control.Align aligns) { return tsControlDialog_hasResizeAligns(self,aligns); }


		/// <summary>
		/// The Vector2f goes to native code by read-only reference, not as a copied value argument.
		/// </summary>
		public void setMousePosition(in Vector2f position) { tsControlDialog_setMousePosition(self,position); }


		public Vector2f getMousePosition() { return tsControlDialog_getMousePosition(self); }


		/// <summary>
		/// The adapter turns the raw dialog pointer into a new ControlDialog on every call and
		/// forwards data_ to func unchanged. The value getFunc builds from the adapter is
		/// registered together with data. A null func creates no adapter and no handle, and getFunc
		/// receives null.
		/// </summary>
		public void setUpdatedCallback(UpdatedCallback func, IntPtr data = default) {
			UpdatedCallback_ func_ = null;
			if(func != null) func_ = (IntPtr a0_, IntPtr data_) => { func(new ControlDialog(a0_),data_); };
			// The handle is taken before the native registration, so the delegate stays reachable
			// from the moment native code can invoke it.
			if(func_ != null) UpdatedCallback_15 = GCHandle.Alloc(func_);
			tsControlDialog_setUpdatedCallback(self,getFunc(func_),data);
		}


		public bool isUpdated() { return tsControlDialog_isUpdated(self); }


		/// <summary>
		/// Builds a diagnostic line from native validity, ownership, const flag, count and internal
		/// pointer, plus the managed handle and owner field. The format x8 pads hex to at least
		/// eight digits, so a handle of 0x1a2b prints as 0x00001a2b. The first Owner is the native
		/// answer and the second is the managed field.
		/// </summary>
		public override String ToString() { return "Ixtevio.ControlDialog: Valid: " + tsControlDialog_isValidPtr(self).ToString() + "; Owner: " + tsControlDialog_isOwnerPtr(self).ToString() + "; Const: " + tsControlDialog_isConstPtr(self).ToString() + "; Count: " + tsControlDialog_getCountPtr(self).ToString() + "; Internal: 0x" + tsControlDialog_getInternalPtr(self).ToString("x8") + "; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner.ToString(); }

		/// <summary>
		/// A null reference yields false without any native call; otherwise the result is the
		/// native validity check, which lets callers write if (dialog).
		/// </summary>
		public static implicit operator bool(ControlDialog ptr) { return ptr != null && tsControlDialog_isValidPtr(ptr.getSelf()); }
	}
}
