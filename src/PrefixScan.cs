using System;
using System.Runtime.InteropServices;

namespace Ixtevio {
	
	////////////////////////////////////////////////////////////////////////////////
	//
	// tsPrefixScan Interface
	//
	////////////////////////////////////////////////////////////////////////////////
	public class PrefixScan {
		protected HandleRef self;
		protected bool owner;
		
		[DllImport(Base.LIBRARY)] private static extern IntPtr tsPrefixScan_new();
		[DllImport(Base.LIBRARY)] private static extern void tsPrefixScan_delete(HandleRef self);
		[DllImport(Base.LIBRARY)] private static extern bool tsPrefixScan_isValidPtr(HandleRef self);
		[DllImport(Base.LIBRARY)] private static extern bool tsPrefixScan_isOwnerPtr(HandleRef self);
		
		public PrefixScan() {
			self = new HandleRef(this, tsPrefixScan_new());
			owner = true;
		}
		public PrefixScan(IntPtr ptr) {
			self = new HandleRef(this, ptr);
			owner = tsPrefixScan_isOwnerPtr(self);
		}
		~PrefixScan() {
			if(owner) tsPrefixScan_delete(self);
		}
		
		public HandleRef getSelf() { return self; }
		public IntPtr getSelfPtr() { return self.Handle; }
		public bool isValidPtr() { return tsPrefixScan_isValidPtr(self); }
		
		public static implicit operator bool(PrefixScan ptr) { return ptr != null && tsPrefixScan_isValidPtr(ptr.getSelf()); }
	}
}
