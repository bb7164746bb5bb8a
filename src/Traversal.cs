using System;
using System.Runtime.InteropServices;

namespace Ixtevio {
	
	////////////////////////////////////////////////////////////////////////////////
	//
	// tsTraversal Interface
	//
	////////////////////////////////////////////////////////////////////////////////
	public class Traversal {
		protected HandleRef self;
		protected bool owner;
		
		[DllImport(Base.LIBRARY)] private static extern IntPtr tsTraversal_new();
		[DllImport(Base.LIBRARY)] private static extern void tsTraversal_delete(HandleRef self);
		[DllImport(Base.LIBRARY)] private static extern bool tsTraversal_isValidPtr(HandleRef self);
		[DllImport(Base.LIBRARY)] private static extern bool tsTraversal_isOwnerPtr(HandleRef self);
		
		public Traversal() {
			self = new HandleRef(this, tsTraversal_new());
			owner = true;
		}
		public Traversal(IntPtr ptr) {
			self = new HandleRef(this, ptr);
			owner = tsTraversal_isOwnerPtr(self);
		}
		~Traversal() {
			if(owner) tsTraversal_delete(self);
		}
		
		public HandleRef getSelf() { return self; }
		public IntPtr getSelfPtr() { return self.Handle; }
		public bool isValidPtr() { return tsTraversal_isValidPtr(self); }
		
		public static implicit operator bool(Traversal ptr) { return ptr != null && tsTraversal_isValidPtr(ptr.getSelf()); }
	}
}
