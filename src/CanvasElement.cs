/*
 * Wraps a native canvas element in a HandleRef and forwards each public method to a
 * tsCanvasElement_ export of Base.LIBRARY, passing self. An instance either creates and owns its
 * native object or wraps an existing pointer, and in that case the library reports whether the
 * wrapper owns it. Only owners delete the native object when finalized. Subclasses take the
 * protected constructor and then assign self themselves. Native string results are read as UTF-8
 * through Base.getString.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixtevio {
	
	////////////////////////////////////////////////////////////////////////////////
	//
	// tsCanvasElement Interface
	//
	////////////////////////////////////////////////////////////////////////////////
	public class CanvasElement {
		/// <summary>
		/// Pairs the native pointer with this wrapper, so the wrapper stays reachable for the
		/// length of each native call.
		/// </summary>
		protected HandleRef self;
		/// <summary>
		/// True when the finalizer must delete the native object; false leaves a borrowed pointer
		/// alone.
		/// </summary>
		protected bool owner;
		
		public enum Type : UInt32 {
			Text = 0,
			Mesh,
			Rect,
			Strip,
			Shape,
			Ellipse,
			NumTypes,
		};
		
		public enum Mode : UInt32 {
			Solid = 0,
			Texture,
			NumModes,
		};
		
		public delegate bool DrawCallback(Command command, CanvasElement element, IntPtr data);
		public delegate bool DrawCallback_(IntPtr command, IntPtr element, IntPtr data);
		
		[DllImport(Base.LIBRARY)] private static extern IntPtr tsCanvasElement_new();
		[DllImport(Base.LIBRARY)] private static extern void tsCanvasElement_delete(HandleRef self);
		[DllImport(Base.LIBRARY)] private static extern bool tsCanvasElement_isValidPtr(HandleRef self);
		[DllImport(Base.LIBRARY)] private static extern bool tsCanvasElement_isOwnerPtr(HandleRef self);
		
		public CanvasElement() {
			self = new HandleRef(this, tsCanvasElement_new());
			owner = true;
		}
		public CanvasElement(IntPtr ptr) {
			self = new HandleRef(this, ptr);
			owner = tsCanvasElement_isOwnerPtr(self);
		}
		/// <summary>
		/// Leaves self as a zero handle, so a derived constructor must assign it before any native
		/// call.
		/// </summary>
		protected CanvasElement(bool owner) {
			this.owner = owner;
		}
		~CanvasElement() {
			if(owner) tsCanvasElement_delete(self);
		}
		
		public HandleRef getSelf() { return self; }
		public IntPtr getSelfPtr() { return self.Handle; }
		public bool isValidPtr() { return tsCanvasElement_isValidPtr(self); }
		
		[DllImport(Base.LIBRARY)] private static extern Type tsCanvasElement_getType(HandleRef self);
		[DllImport(Base.LIBRARY)] private static extern IntPtr tsCanvasElement_getTypeName(HandleRef self);
		public Type getType() { return tsCanvasElement_getType(self); }
		public string getTypeName() { return Base.getString(tsCanvasElement_getTypeName(self)); }
		
		[DllImport(Base.LIBRARY)] private static extern void tsCanvasElement_setOrder(HandleRef self, int order);
		[DllImport(Base.LIBRARY)] private static extern int tsCanvasElement_getOrder(HandleRef self);
		public void setOrder(int order) { tsCanvasElement_setOrder(self, order); }
		public int getOrder() { return tsCanvasElement_getOrder(self); }
		
		[DllImport(Base.LIBRARY)] private static extern void tsCanvasElement_setColor(HandleRef self, in Color color);
		[DllImport(Base.LIBRARY)] private static extern Color tsCanvasElement_getColor(HandleRef self);
		public void setColor(in Color color) { tsCanvasElement_setColor(self, in color); }
		public Color getColor() { return tsCanvasElement_getColor(self); }
		
		/// <summary>
		/// Null-safe truth test: a null reference is false without a native call; otherwise the
		/// library's validity check decides.
		/// </summary>
		public static implicit operator bool(CanvasElement ptr) { return ptr != null && tsCanvasElement_isValidPtr(ptr.getSelf()); }
	}
}
