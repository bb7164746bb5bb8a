/*
 * Wraps a native text control. It is created empty, under a parent control with initial text, or
 * adopted from a pointer, and setText and getText carry the string across the native boundary.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixtevio {
	
	////////////////////////////////////////////////////////////////////////////////
	//
	// tsControlText Interface
	//
	////////////////////////////////////////////////////////////////////////////////
	public class ControlText : Control {
		[DllImport(Base.LIBRARY)] private static extern IntPtr tsControlText_new();
		[DllImport(Base.LIBRARY)] private static extern bool tsControlText_isValidPtr(HandleRef self);
		[DllImport(Base.LIBRARY)] private static extern bool tsControlText_isOwnerPtr(HandleRef self);
		[DllImport(Base.LIBRARY)] private static extern IntPtr tsControlText_new_Cs(ref IntPtr parent, string text);
		[DllImport(Base.LIBRARY)] private static extern void tsControlText_setText_s(HandleRef self, string text);
		[DllImport(Base.LIBRARY)] private static extern IntPtr tsControlText_getText(HandleRef self);
		
		public ControlText() {
			self = new HandleRef(this, tsControlText_new());
			owner = true;
		}
		public ControlText(in Control parent, string text) {
			// A null parent becomes IntPtr.Zero, so the control is created with no parent. The
			// pointer goes by ref, so the native constructor receives its address rather than its
			// value.
			IntPtr parent_ = (parent != null) ? parent.getSelfPtr() : IntPtr.Zero;
			self = new HandleRef(this, tsControlText_new_Cs(ref parent_, text));
			owner = true;
		}
		public ControlText(IntPtr ptr) {
			self = new HandleRef(this, ptr);
			owner = tsControlText_isOwnerPtr(self);
		}
		
		public void setText(string text) { tsControlText_setText_s(self, text); }
		/// <summary>
		/// The returned native pointer is read as UTF-8 through Base.getString, so a null pointer
		/// comes back as a null string.
		/// </summary>
		public string getText() { return Base.getString(tsControlText_getText(self)); }
		
		public static implicit operator bool(ControlText ptr) { return ptr != null && tsControlText_isValidPtr(ptr.getSelf()); }
	}
}
