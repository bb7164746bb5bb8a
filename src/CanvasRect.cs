/*
 * Derives a rectangle element from CanvasElement, calling tsCanvasRect_ exports for construction,
 * size, position and validity. The base class supplies finalization and the calls shared by all
 * element types.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixtevio {
	
	////////////////////////////////////////////////////////////////////////////////
	//
	// tsCanvasRect Interface
	//
	////////////////////////////////////////////////////////////////////////////////
	public class CanvasRect : CanvasElement {
		[DllImport(Base.LIBRARY)] private static extern IntPtr tsCanvasRect_new();
		[DllImport(Base.LIBRARY)] private static extern IntPtr tsCanvasRect_new_Cf(HandleRef canvas, float radius);
		[DllImport(Base.LIBRARY)] private static extern bool tsCanvasRect_isValidPtr(HandleRef self);
		[DllImport(Base.LIBRARY)] private static extern bool tsCanvasRect_isOwnerPtr(HandleRef self);
		
		/// <summary>
		/// base(true) only sets the ownership flag; the rectangle is created here, so the base
		/// constructor never allocates a plain element.
		/// </summary>
		public CanvasRect() : base(true) {
			self = new HandleRef(this, tsCanvasRect_new());
			owner = true;
		}
		public CanvasRect(Canvas canvas, float radius = 0.0f) : base(true) {
			self = new HandleRef(this, tsCanvasRect_new_Cf(canvas.getSelf(), radius));
			owner = true;
		}
		/// <summary>
		/// Wraps an existing pointer, and the library decides ownership, so the finalizer deletes
		/// it only when the library reports an owner.
		/// </summary>
		public CanvasRect(IntPtr ptr) : base(false) {
			self = new HandleRef(this, ptr);
			owner = tsCanvasRect_isOwnerPtr(self);
		}
		
		[DllImport(Base.LIBRARY)] private static extern void tsCanvasRect_setSize_ff(HandleRef self, float width, float height);
		public void setSize(float width, float height) { tsCanvasRect_setSize_ff(self, width, height); }
		
		[DllImport(Base.LIBRARY)] private static extern void tsCanvasRect_setPosition_fff(HandleRef self, float x, float y, float z);
		public void setPosition(float x, float y, float z = 0.0f) { tsCanvasRect_setPosition_fff(self, x, y, z); }
		
		public static implicit operator bool(CanvasRect ptr) { return ptr != null && tsCanvasRect_isValidPtr(ptr.getSelf()); }
	}
}
