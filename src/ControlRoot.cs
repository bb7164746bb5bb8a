/*
 * Wraps a native root control. It is created natively or adopted from a pointer, receives the
 * mouse position and button state through setMouse, and is advanced with update, which returns the
 * native result.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixtevio {
	
	////////////////////////////////////////////////////////////////////////////////
	//
	// tsControlRoot Interface
	//
	////////////////////////////////////////////////////////////////////////////////
	public class ControlRoot : Control {
		[DllImport(Base.LIBRARY)] private static extern IntPtr tsControlRoot_new();
		[DllImport(Base.LIBRARY)] private static extern bool tsControlRoot_isValidPtr(HandleRef self);
		[DllImport(Base.LIBRARY)] private static extern bool tsControlRoot_isOwnerPtr(HandleRef self);
		[DllImport(Base.LIBRARY)] private static extern void tsControlRoot_setMouse(HandleRef self, int x, int y, Control.Button buttons);
		[DllImport(Base.LIBRARY)] private static extern bool tsControlRoot_update(HandleRef self);
		
		public ControlRoot() {
			self = new HandleRef(this, tsControlRoot_new());
			owner = true;
		}
		public ControlRoot(IntPtr ptr) {
			self = new HandleRef(this, ptr);
			// When wrapping an existing pointer, the native side decides whether this wrapper owns
			// it, rather than ownership being assumed.
			owner = tsControlRoot_isOwnerPtr(self);
		}
		
		public void setMouse(int x, int y, Control.Button buttons) { tsControlRoot_setMouse(self, x, y, buttons); }
		public bool update() { return tsControlRoot_update(self); }
		
		/// <summary>
		/// False for a null reference and for any handle the native side does not accept as valid.
		/// </summary>
		public static implicit operator bool(ControlRoot ptr) { return ptr != null && tsControlRoot_isValidPtr(ptr.getSelf()); }
	}
}
