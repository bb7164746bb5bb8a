/*
 * Wraps a native panel object through P/Invoke. Managed code can create one under an optional
 * parent, convert it to and from its ControlRect base, and get and set its column count, spacing
 * and per-column ratios, as well as read the combined size of its controls. Every method forwards
 * the inherited self handle to one native entry point and returns the result unchanged.
 * ControlDialog derives from this class and follows the same construction and ownership pattern.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixtevio {
	public class ControlPanel : ControlRect {
		/// <summary>
		/// Native constructors matching the public overloads; the parent travels by reference as a
		/// raw pointer, and IntPtr.Zero stands for no parent.
		/// </summary>
		[DllImport("libIxtevioC_arm64d.dylib")] static extern IntPtr tsControlPanel_new();
		[DllImport("libIxtevioC_arm64d.dylib")] static extern IntPtr tsControlPanel_new_C(ref IntPtr parent);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern IntPtr tsControlPanel_new_Cu(ref IntPtr parent, uint columns);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern IntPtr tsControlPanel_new_Cuff(ref IntPtr parent, uint columns, float x, float y);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsControlPanel_delete(HandleRef self);

		[DllImport("libIxtevioC_arm64d.dylib")] static extern bool tsControlPanel_equalPtr(HandleRef self, HandleRef ptr);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern IntPtr tsControlPanel_copyPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern IntPtr tsControlPanel_clonePtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsControlPanel_clearPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsControlPanel_destroyPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsControlPanel_acquirePtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsControlPanel_unacquirePtr(HandleRef self);

		[DllImport("libIxtevioC_arm64d.dylib")] static extern bool tsControlPanel_isValidPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern bool tsControlPanel_isOwnerPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern bool tsControlPanel_isConstPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern uint tsControlPanel_getCountPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern IntPtr tsControlPanel_getInternalPtr(HandleRef self);

		/// <summary>
		/// castControlRectPtr serves the ControlRect constructor and baseControlRectPtr serves
		/// toControlRect, each converting the pointer between the two types on the native side.
		/// </summary>
		[DllImport("libIxtevioC_arm64d.dylib")] static extern bool tsControlPanel_equalControlRectPtr(HandleRef self, HandleRef ptr);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern IntPtr tsControlPanel_castControlRectPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern IntPtr tsControlPanel_baseControlRectPtr(HandleRef self);

		[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsControlPanel_setColumns(HandleRef self, uint columns);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern uint tsControlPanel_getColumns(HandleRef self);

		/// <summary>
		/// Two native setters for the same spacing: one reads a Vector2f by read-only reference,
		/// the other takes the x and y components separately.
		/// </summary>
		[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsControlPanel_setSpacing_cV2(HandleRef self, in Vector2f spacing);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsControlPanel_setSpacing_ff(HandleRef self, float x, float y);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern Vector2f tsControlPanel_getSpacing(HandleRef self);

		[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsControlPanel_setColumnRatio(HandleRef self, uint index, float ratio);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern float tsControlPanel_getColumnRatio(HandleRef self, uint index);

		[DllImport("libIxtevioC_arm64d.dylib")] static extern Vector2f tsControlPanel_getControlsSize(HandleRef self);



		/// <summary>
		/// Creates a parentless native panel and records this wrapper as its owner.
		/// </summary>
		public ControlPanel() {
			self = new HandleRef(this,tsControlPanel_new());
			owner = true;
		}

		/// <summary>
		/// A null parent is sent as IntPtr.Zero; otherwise the parent's raw pointer is passed by
		/// reference to the native constructor.
		/// </summary>
		public ControlPanel(in Control parent) {
			IntPtr parent_ = parent != null ? parent.getSelfPtr() : IntPtr.Zero;
			self = new HandleRef(this,tsControlPanel_new_C(ref parent_));
			owner = true;
		}

		public ControlPanel(in Control parent, uint columns) {
			IntPtr parent_ = parent != null ? parent.getSelfPtr() : IntPtr.Zero;
			self = new HandleRef(this,tsControlPanel_new_Cu(ref parent_,columns));
			owner = true;
		}

		public ControlPanel(in Control parent, uint columns, float x, float y) {
			IntPtr parent_ = parent != null ? parent.getSelfPtr() : IntPtr.Zero;
			self = new HandleRef(this,tsControlPanel_new_Cuff(ref parent_,columns,x,y));
			owner = true;
		}

		/// <summary>
		/// Makes a native copy of the panel behind ptr rather than sharing it, so the two wrappers
		/// refer to separate native objects; ptr must not be null.
		/// </summary>
		public ControlPanel(ControlPanel ptr) {
			self = new HandleRef(this,tsControlPanel_copyPtr(ptr.getSelf()));
			owner = true;
		}

		/// <summary>
		/// Wraps an existing pointer without copying, taking ownership from the native isOwnerPtr
		/// answer; toControlPanel in ControlDialog relies on this path.
		/// </summary>
		public ControlPanel(IntPtr ptr) {
			self = new HandleRef(this,ptr);
			owner = tsControlPanel_isOwnerPtr(self);
		}

		/// <summary>
		/// Converts a rectangle's native pointer to a panel pointer through the native cast entry
		/// point and wraps the result.
		/// </summary>
		public ControlPanel(ControlRect ptr) {
			self = new HandleRef(this,tsControlPanel_castControlRectPtr(ptr.getSelf()));
		}

		/// <summary>
		/// The returned ControlRect is built from the native base pointer through its IntPtr
		/// constructor.
		/// </summary>
		public ControlRect toControlRect() { return new ControlRect(tsControlPanel_baseControlRectPtr(self)); }

		public void setColumns(uint columns) { tsControlPanel_setColumns(self,columns); }

		public uint getColumns() { return tsControlPanel_getColumns(self); }


		public void setSpacing(in Vector2f spacing) { tsControlPanel_setSpacing_cV2(self,spacing); }
		public void setSpacing(float x, float y) { tsControlPanel_setSpacing_ff(self,x,y); }


		public Vector2f getSpacing() { return tsControlPanel_getSpacing(self); }


		/// <summary>
		/// The wrapper does no check on index; it is forwarded to native code as given, as it is in
		/// getColumnRatio.
		/// </summary>
		public void setColumnRatio(uint index, float ratio) { tsControlPanel_setColumnRatio(self,index,ratio); }

		public float getColumnRatio(uint index) { return tsControlPanel_getColumnRatio(self,index); }


		/// <summary>
		/// Returns the Vector2f produced by native code for the panel's controls, marshaled back by
		/// value.
		/// </summary>
		public Vector2f getControlsSize() { return tsControlPanel_getControlsSize(self); }


		/// <summary>
		/// Same diagnostic layout as the other wrappers: native validity, owner, const, count and
		/// internal pointer, then the managed handle and owner field, with pointers in eight-digit
		/// lowercase hex.
		/// </summary>
		public override String ToString() { return "Ixtevio.ControlPanel: Valid: " + tsControlPanel_isValidPtr(self).ToString() + "; Owner: " + tsControlPanel_isOwnerPtr(self).ToString() + "; Const: " + tsControlPanel_isConstPtr(self).ToString() + "; Count: " + tsControlPanel_getCountPtr(self).ToString() + "; Internal: 0x" + tsControlPanel_getInternalPtr(self).ToString("x8") + "; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner.ToString(); }

		/// <summary>
		/// Null-safe truth test: false for a null reference, otherwise whatever the native validity
		/// query reports.
		/// </summary>
		public static implicit operator bool(ControlPanel ptr) { return ptr != null && tsControlPanel_isValidPtr(ptr.getSelf()); }
	}
}
