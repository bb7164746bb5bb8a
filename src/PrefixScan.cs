/*
 * Wraps a native prefix-scan object and frees it in the finalizer when this wrapper owns it. Use
 * it by calling create once for a device, mode, group count and region count, then dispatch with a
 * compute over a range of a buffer. Both calls return the native success flag.
 */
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
		
		/// <summary>
		/// Values count up from 0; NumModes gives the number of modes and is not a mode itself.
		/// </summary>
		public enum Mode : UInt32 {
			Single = 0,
			Multiple,
			NumModes,
		};
		
		/// <summary>
		/// Bit flags that can be combined; All is the OR of the three bits, 0b111.
		/// </summary>
		public enum Flags : UInt32 {
			None = 0,
			Single = 1 << 0,
			Multiple = 1 << 1,
			Indirect = 1 << 2,
			All = Single | Multiple | Indirect,
		};
		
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
		/// <summary>
		/// Only an owning wrapper deletes the native object, so a wrapper adopted over a pointer
		/// the native side reports as not owned leaves it alone.
		/// </summary>
		~PrefixScan() {
			if(owner) tsPrefixScan_delete(self);
		}
		
		public HandleRef getSelf() { return self; }
		public IntPtr getSelfPtr() { return self.Handle; }
		public bool isValidPtr() { return tsPrefixScan_isValidPtr(self); }
		
		[DllImport(Base.LIBRARY)] private static extern bool tsPrefixScan_create_cDPSMuuA(HandleRef self, HandleRef device, Mode mode, UInt32 groups, UInt32 regions, ref IntPtr async);
		[DllImport(Base.LIBRARY)] private static extern bool tsPrefixScan_dispatch_CBuuPSF(HandleRef self, HandleRef compute, HandleRef data, UInt32 offset, UInt32 size, Flags flags);
		
		/// <summary>
		/// The device's handle is read before the call, so device must not be null. A null async is
		/// sent as IntPtr.Zero, passed by reference.
		/// </summary>
		public bool create(Device device, Mode mode, UInt32 groups = 256, UInt32 regions = 1, in Async async = null) { IntPtr async_ptr = async != null ? async.getSelfPtr() : IntPtr.Zero; return tsPrefixScan_create_cDPSMuuA(self, device.getSelf(), mode, groups, regions, ref async_ptr); }
		/// <summary>
		/// The handles of compute and data are read before the call, so neither may be null;
		/// offset, size and flags are passed on unchanged.
		/// </summary>
		public bool dispatch(Compute compute, Buffer data, UInt32 offset, UInt32 size, Flags flags = Flags.None) { return tsPrefixScan_dispatch_CBuuPSF(self, compute.getSelf(), data.getSelf(), offset, size, flags); }
		
		public static implicit operator bool(PrefixScan ptr) { return ptr != null && tsPrefixScan_isValidPtr(ptr.getSelf()); }
	}
}
