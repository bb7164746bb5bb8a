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
		[DllImport(Base.LIBRARY)] private static extern void tsCanvasRect_delete(HandleRef self);
		[DllImport(Base.LIBRARY)] private static extern bool tsCanvasRect_isValidPtr(HandleRef self);
		[DllImport(Base.LIBRARY)] private static extern bool tsCanvasRect_isOwnerPtr(HandleRef self);
		
		public CanvasRect() {
			self = new HandleRef(this, tsCanvasRect_new());
			owner = true;
		}
		public CanvasRect(IntPtr ptr) {
			self = new HandleRef(this, ptr);
			owner = tsCanvasRect_isOwnerPtr(self);
		}
		~CanvasRect() {
			if(owner) tsCanvasRect_delete(self);
		}
		
		public new HandleRef getSelf() { return self; }
		public new IntPtr getSelfPtr() { return self.Handle; }
		public new bool isValidPtr() { return tsCanvasRect_isValidPtr(self); }
		
		public static implicit operator bool(CanvasRect ptr) { return ptr != null && tsCanvasRect_isValidPtr(ptr.getSelf()); }
	}
}
