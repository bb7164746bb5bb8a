/*
 * Wraps a native WG context object built around three external pointers: instance, adapter and
 * device. The static open takes those three pointers with no wrapper, while create passes the same
 * three to an existing wrapper's native object; both report success only as a bool. The getters
 * return the pointers the native object holds. Construction, the cast to and from the base
 * Context, and the owner flag follow the same four paths as the other context wrappers.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixtevio {
	
	public sealed class WGContext : Context {
		
		/* System
		 */
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsWGContext_new")] static extern IntPtr tsWGContext_new();
		/// <summary>
		/// HandleRef keeps this wrapper alive for the length of each native call that receives it.
		/// </summary>
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsWGContext_delete")] static extern void tsWGContext_delete(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsWGContext_equalPtr")] static extern bool tsWGContext_equalPtr(HandleRef self, HandleRef ptr);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsWGContext_copyPtr")] static extern IntPtr tsWGContext_copyPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsWGContext_clonePtr")] static extern IntPtr tsWGContext_clonePtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsWGContext_clearPtr")] static extern void tsWGContext_clearPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsWGContext_destroyPtr")] static extern void tsWGContext_destroyPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsWGContext_acquirePtr")] static extern void tsWGContext_acquirePtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsWGContext_unacquirePtr")] static extern void tsWGContext_unacquirePtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsWGContext_isValidPtr")] static extern bool tsWGContext_isValidPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsWGContext_isOwnerPtr")] static extern bool tsWGContext_isOwnerPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsWGContext_isConstPtr")] static extern bool tsWGContext_isConstPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsWGContext_getCountPtr")] static extern uint tsWGContext_getCountPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsWGContext_getInternalPtr")] static extern IntPtr tsWGContext_getInternalPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsWGContext_equalContextPtr")] static extern bool tsWGContext_equalContextPtr(HandleRef self, HandleRef ptr);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsWGContext_castContextPtr")] static extern IntPtr tsWGContext_castContextPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsWGContext_baseContextPtr")] static extern IntPtr tsWGContext_baseContextPtr(HandleRef self);
		
		/* WG
		 */
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsWGContext_open")] static extern bool tsWGContext_open(IntPtr instance, IntPtr adapter, IntPtr device);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsWGContext_create")] static extern bool tsWGContext_create(HandleRef self, IntPtr instance, IntPtr adapter, IntPtr device);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsWGContext_getInstance")] static extern IntPtr tsWGContext_getInstance(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsWGContext_getAdapter")] static extern IntPtr tsWGContext_getAdapter(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsWGContext_getDevice")] static extern IntPtr tsWGContext_getDevice(HandleRef self);
		
		public WGContext() { self = new HandleRef(this, tsWGContext_new()); owner = true; }
		/// <summary>
		/// The native copy routine produces a new pointer, and this wrapper records that it owns
		/// it.
		/// </summary>
		public WGContext(WGContext ptr) { self = new HandleRef(this, tsWGContext_copyPtr(ptr.getSelf())); owner = true; }
		/// <summary>
		/// Ownership of an adopted pointer is whatever the native object reports, not assumed true.
		/// </summary>
		public WGContext(IntPtr ptr) { self = new HandleRef(this, ptr); owner = tsWGContext_isOwnerPtr(self); }
		/// <summary>
		/// No owner assignment here, so the base class's value stands.
		/// </summary>
		public WGContext(Context ptr) { self = new HandleRef(this, tsWGContext_castContextPtr(ptr.getSelf())); }
		
		public Context toContext() { return new Context(tsWGContext_baseContextPtr(self)); }
		
		/// <summary>
		/// Returns the native result directly; failure produces false, not an exception.
		/// </summary>
		public static bool open(IntPtr instance, IntPtr adapter, IntPtr device) { return tsWGContext_open(instance, adapter, device); }
		
		/// <summary>
		/// The three pointers go to the native object behind this wrapper; the bool result is the
		/// only failure signal.
		/// </summary>
		public bool create(IntPtr instance, IntPtr adapter, IntPtr device) { return tsWGContext_create(self, instance, adapter, device); }
		
		public IntPtr getInstance() { return tsWGContext_getInstance(self); }
		public IntPtr getAdapter() { return tsWGContext_getAdapter(self); }
		/// <summary>
		/// Here the device is returned as a pointer, unlike the integer device of the CU wrapper.
		/// </summary>
		public IntPtr getDevice() { return tsWGContext_getDevice(self); }
		
		/// <summary>
		/// Built from five native queries plus the managed handle and owner field; the x8 format
		/// pads to eight hex digits and prints wider values in full.
		/// </summary>
		public override string ToString() { return "Ixtevio.WGContext: Valid: " + tsWGContext_isValidPtr(self) + "; Owner: " + tsWGContext_isOwnerPtr(self) + "; Const: " + tsWGContext_isConstPtr(self) + "; Count: " + tsWGContext_getCountPtr(self) + "; Internal: 0x" + tsWGContext_getInternalPtr(self).ToString("x8") + "; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner; }
		/// <summary>
		/// The null test guards getSelf, so a null wrapper is simply false.
		/// </summary>
		public static implicit operator bool(WGContext ptr) { return ptr != null && tsWGContext_isValidPtr(ptr.getSelf()); }
	}
}
