using System;
using System.Runtime.InteropServices;

namespace Ixtevio {
	
	////////////////////////////////////////////////////////////////////////////////
	//
	// tsCompute Interface
	//
	////////////////////////////////////////////////////////////////////////////////
	public class Compute {
		protected HandleRef self;
		protected bool owner;
		
		[DllImport(Base.LIBRARY)] private static extern IntPtr tsCompute_new();
		[DllImport(Base.LIBRARY)] private static extern void tsCompute_delete(HandleRef self);
		[DllImport(Base.LIBRARY)] private static extern bool tsCompute_isValidPtr(HandleRef self);
		[DllImport(Base.LIBRARY)] private static extern bool tsCompute_isOwnerPtr(HandleRef self);
		
		public Compute() {
			self = new HandleRef(this, tsCompute_new());
			owner = true;
		}
		public Compute(IntPtr ptr) {
			self = new HandleRef(this, ptr);
			owner = tsCompute_isOwnerPtr(self);
		}
		~Compute() {
			if(owner) tsCompute_delete(self);
		}
		
		public HandleRef getSelf() { return self; }
		public IntPtr getSelfPtr() { return self.Handle; }
		public bool isValidPtr() { return tsCompute_isValidPtr(self); }
		
		public static implicit operator bool(Compute ptr) { return ptr != null && tsCompute_isValidPtr(ptr.getSelf()); }
	}
}
