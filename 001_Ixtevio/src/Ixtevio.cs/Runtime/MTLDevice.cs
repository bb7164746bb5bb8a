/*
 * Wraps a native Metal device as a Device subclass, calling into libIxtevioC_arm64.dylib through
 * P/Invoke with tsMTLDevice_ entry points. Constructors store a created, copied, adopted or cast
 * native pointer in the inherited self handle, and every method passes that handle back. Besides
 * the device, queue and command pointers, it returns raw pointers for several kinds of encoder and
 * has a call that ends an encoder. What those encoder calls do to native state lives entirely in
 * the library; this class only forwards them. ToString and the bool conversion report the native
 * side's view of the object.
 */
using System;
using System.Runtime.InteropServices;
namespace Ixtevio {
	public sealed class MTLDevice : Device {
		[DllImport("libIxtevioC_arm64.dylib")]
		static extern IntPtr tsMTLDevice_new();
		/// <summary>
		/// This wrapper owns the native device it creates here and in the Context, Surface and
		/// Window overloads. Those overloads differ only in the factory that receives the
		/// argument's handle.
		/// </summary>
		public MTLDevice() { self = new HandleRef(this, tsMTLDevice_new()); owner = true; }
		
		[DllImport("libIxtevioC_arm64.dylib")]
		static extern IntPtr tsMTLDevice_new_C(HandleRef context);
		public MTLDevice(Context context) { self = new HandleRef(this, tsMTLDevice_new_C(context.getSelf())); owner = true; }
		
		[DllImport("libIxtevioC_arm64.dylib")]
		static extern IntPtr tsMTLDevice_new_S(HandleRef surface);
		public MTLDevice(Surface surface) { self = new HandleRef(this, tsMTLDevice_new_S(surface.getSelf())); owner = true; }
		
		[DllImport("libIxtevioC_arm64.dylib")]
		static extern IntPtr tsMTLDevice_new_W(HandleRef window);
		public MTLDevice(Window window) { self = new HandleRef(this, tsMTLDevice_new_W(window.getSelf())); owner = true; }
		
		[DllImport("libIxtevioC_arm64.dylib")]
		static extern void tsMTLDevice_delete(HandleRef self);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		static extern bool tsMTLDevice_equalPtr(HandleRef self, HandleRef ptr);
		[DllImport("libIxtevioC_arm64.dylib")]
		static extern IntPtr tsMTLDevice_copyPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		static extern IntPtr tsMTLDevice_clonePtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		static extern void tsMTLDevice_clearPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		static extern void tsMTLDevice_destroyPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		static extern void tsMTLDevice_acquirePtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		static extern void tsMTLDevice_unacquirePtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		static extern bool tsMTLDevice_isValidPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		static extern bool tsMTLDevice_isOwnerPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		static extern bool tsMTLDevice_isConstPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		static extern uint tsMTLDevice_getCountPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		static extern IntPtr tsMTLDevice_getInternalPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		static extern bool tsMTLDevice_equalDevicePtr(HandleRef self, HandleRef ptr);
		[DllImport("libIxtevioC_arm64.dylib")]
		static extern IntPtr tsMTLDevice_castDevicePtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		static extern IntPtr tsMTLDevice_baseDevicePtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		static extern IntPtr tsMTLDevice_getMTLDevice(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		static extern IntPtr tsMTLDevice_getQueue(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		static extern IntPtr tsMTLDevice_getCommand(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		static extern IntPtr tsMTLDevice_getEncoder(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		static extern IntPtr tsMTLDevice_getRenderEncoder(HandleRef self, IntPtr descriptor);
		[DllImport("libIxtevioC_arm64.dylib")]
		static extern IntPtr tsMTLDevice_getComputeEncoder(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		static extern IntPtr tsMTLDevice_getTracingEncoder(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		static extern IntPtr tsMTLDevice_getBlitEncoder(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		static extern void tsMTLDevice_endEncoder(HandleRef self);
		
		/// <summary>
		/// Wraps the pointer produced by the native copyPtr from the source handle and marks it
		/// owned. The source wrapper is left as it was.
		/// </summary>
		public MTLDevice(MTLDevice ptr) { self = new HandleRef(this, tsMTLDevice_copyPtr(ptr.getSelf())); owner = true; }
		/// <summary>
		/// For a pointer obtained elsewhere, ownership is taken from what the native object reports
		/// rather than set to true.
		/// </summary>
		public MTLDevice(IntPtr ptr) { self = new HandleRef(this, ptr); owner = tsMTLDevice_isOwnerPtr(self); }
		/// <summary>
		/// Casts a generic Device through the library. owner is not set in this constructor, so it
		/// stays at the base class's value.
		/// </summary>
		public MTLDevice(Device ptr) { self = new HandleRef(this, tsMTLDevice_castDevicePtr(ptr.getSelf())); }
		
		/// <summary>
		/// Produces a separate Device wrapper around the native base pointer.
		/// </summary>
		public Device toDevice() { return new Device(tsMTLDevice_baseDevicePtr(self)); }
		
		/// <summary>
		/// Raw pointers come straight from the library, with no managed wrapper or release
		/// tracking.
		/// </summary>
		public IntPtr getMTLDevice() { return tsMTLDevice_getMTLDevice(self); }
		public IntPtr getQueue() { return tsMTLDevice_getQueue(self); }
		public IntPtr getCommand() { return tsMTLDevice_getCommand(self); }
		
		/// <summary>
		/// Every encoder getter returns whatever native pointer the library gives back.
		/// getRenderEncoder forwards its descriptor pointer unchanged, so the caller must supply
		/// one the library accepts.
		/// </summary>
		public IntPtr getEncoder() { return tsMTLDevice_getEncoder(self); }
		public IntPtr getRenderEncoder(IntPtr descriptor) { return tsMTLDevice_getRenderEncoder(self, descriptor); }
		public IntPtr getComputeEncoder() { return tsMTLDevice_getComputeEncoder(self); }
		public IntPtr getTracingEncoder() { return tsMTLDevice_getTracingEncoder(self); }
		public IntPtr getBlitEncoder() { return tsMTLDevice_getBlitEncoder(self); }
		
		/// <summary>
		/// Takes no encoder argument and returns nothing, so which encoder it ends is decided on
		/// the native side.
		/// </summary>
		public void endEncoder() { tsMTLDevice_endEncoder(self); }
		
		/// <summary>
		/// Format "x8" pads hex to at least eight digits, so 0x1a2b prints as 00001a2b, while
		/// longer addresses print in full. Owner is printed twice, once from the native query and
		/// once from the managed field.
		/// </summary>
		public override string ToString() { return "Ixtevio.MTLDevice: Valid: " + tsMTLDevice_isValidPtr(self) + "; Owner: " + tsMTLDevice_isOwnerPtr(self) + "; Const: " + tsMTLDevice_isConstPtr(self) + "; Count: " + tsMTLDevice_getCountPtr(self) + "; Internal: 0x" + tsMTLDevice_getInternalPtr(self).ToString("x8") + "; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner; }
		/// <summary>
		/// Makes a device usable as a condition. It is false for null, with no native call;
		/// otherwise the library's validity check gives the answer.
		/// </summary>
		public static implicit operator bool(MTLDevice ptr) { return ptr != null && tsMTLDevice_isValidPtr(ptr.getSelf()); }
	}
}
