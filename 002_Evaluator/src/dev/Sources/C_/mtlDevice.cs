/*
 * Wraps a native device object from the Ixtevio C library and exposes it to managed code. Beyond
 * create, copy and cast, it hands out raw handles for the device, queue and command object. It
 * also hands out several kinds of encoder, and it can end the current encoder. Each member
 * forwards to a P/Invoke entry point with the wrapper's HandleRef self, keeping only self and the
 * inherited owner flag on the managed side. The encoder getters and endEncoder all act on that
 * same native device, so any state linking them is held natively rather than in this class.
 */
using System.Runtime.InteropServices;

namespace Ixtevio {
	public sealed class MTLDevice : Device {
		/// <summary>
		/// Entry points are looked up by name in the native library the first time each one is
		/// called. A missing export only fails at that call.
		/// </summary>
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsMTLDevice_new")] private static extern System.IntPtr tsMTLDevice_new();
		/// <summary>
		/// Constructor entry points that take a Context, Surface or Window handle and return a new
		/// native pointer for the overload of the same shape.
		/// </summary>
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsMTLDevice_new_C")] private static extern System.IntPtr tsMTLDevice_new_C(System.Runtime.InteropServices.HandleRef context);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsMTLDevice_new_S")] private static extern System.IntPtr tsMTLDevice_new_S(System.Runtime.InteropServices.HandleRef surface);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsMTLDevice_new_W")] private static extern System.IntPtr tsMTLDevice_new_W(System.Runtime.InteropServices.HandleRef window);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsMTLDevice_delete")] private static extern void tsMTLDevice_delete(System.Runtime.InteropServices.HandleRef self);
		/// <summary>
		/// A second HandleRef parameter keeps the other wrapper from being collected until the
		/// comparison returns.
		/// </summary>
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsMTLDevice_equalPtr")] private static extern bool tsMTLDevice_equalPtr(System.Runtime.InteropServices.HandleRef self, System.Runtime.InteropServices.HandleRef ptr);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsMTLDevice_copyPtr")] private static extern System.IntPtr tsMTLDevice_copyPtr(System.Runtime.InteropServices.HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsMTLDevice_clonePtr")] private static extern System.IntPtr tsMTLDevice_clonePtr(System.Runtime.InteropServices.HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsMTLDevice_clearPtr")] private static extern void tsMTLDevice_clearPtr(System.Runtime.InteropServices.HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsMTLDevice_destroyPtr")] private static extern void tsMTLDevice_destroyPtr(System.Runtime.InteropServices.HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsMTLDevice_acquirePtr")] private static extern void tsMTLDevice_acquirePtr(System.Runtime.InteropServices.HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsMTLDevice_unacquirePtr")] private static extern void tsMTLDevice_unacquirePtr(System.Runtime.InteropServices.HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsMTLDevice_isValidPtr")] private static extern bool tsMTLDevice_isValidPtr(System.Runtime.InteropServices.HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsMTLDevice_isOwnerPtr")] private static extern bool tsMTLDevice_isOwnerPtr(System.Runtime.InteropServices.HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsMTLDevice_isConstPtr")] private static extern bool tsMTLDevice_isConstPtr(System.Runtime.InteropServices.HandleRef self);
		/// <summary>
		/// Unsigned 32-bit count, used only in ToString.
		/// </summary>
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsMTLDevice_getCountPtr")] private static extern uint tsMTLDevice_getCountPtr(System.Runtime.InteropServices.HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsMTLDevice_getInternalPtr")] private static extern System.IntPtr tsMTLDevice_getInternalPtr(System.Runtime.InteropServices.HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsMTLDevice_equalDevicePtr")] private static extern bool tsMTLDevice_equalDevicePtr(System.Runtime.InteropServices.HandleRef self, System.Runtime.InteropServices.HandleRef ptr);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsMTLDevice_castDevicePtr")] private static extern System.IntPtr tsMTLDevice_castDevicePtr(System.Runtime.InteropServices.HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsMTLDevice_baseDevicePtr")] private static extern System.IntPtr tsMTLDevice_baseDevicePtr(System.Runtime.InteropServices.HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsMTLDevice_getMTLDevice")] private static extern System.IntPtr tsMTLDevice_getMTLDevice(System.Runtime.InteropServices.HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsMTLDevice_getQueue")] private static extern System.IntPtr tsMTLDevice_getQueue(System.Runtime.InteropServices.HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsMTLDevice_getCommand")] private static extern System.IntPtr tsMTLDevice_getCommand(System.Runtime.InteropServices.HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsMTLDevice_getEncoder")] private static extern System.IntPtr tsMTLDevice_getEncoder(System.Runtime.InteropServices.HandleRef self);
		/// <summary>
		/// The only import with a raw IntPtr argument: the descriptor is not a wrapper, so nothing
		/// keeps its target alive on the managed side.
		/// </summary>
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsMTLDevice_getRenderEncoder")] private static extern System.IntPtr tsMTLDevice_getRenderEncoder(System.Runtime.InteropServices.HandleRef self, System.IntPtr descriptor);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsMTLDevice_getComputeEncoder")] private static extern System.IntPtr tsMTLDevice_getComputeEncoder(System.Runtime.InteropServices.HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsMTLDevice_getTracingEncoder")] private static extern System.IntPtr tsMTLDevice_getTracingEncoder(System.Runtime.InteropServices.HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsMTLDevice_getBlitEncoder")] private static extern System.IntPtr tsMTLDevice_getBlitEncoder(System.Runtime.InteropServices.HandleRef self);
		/// <summary>
		/// Returns nothing, so this class gives no managed signal of whether an encoder was
		/// actually ended.
		/// </summary>
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsMTLDevice_endEncoder")] private static extern void tsMTLDevice_endEncoder(System.Runtime.InteropServices.HandleRef self);
		/// <summary>
		/// Creating constructors store the native result in self and set owner to true, since the
		/// pointer was just produced for this wrapper.
		/// </summary>
		public MTLDevice() { self = new System.Runtime.InteropServices.HandleRef(this, tsMTLDevice_new()); owner = true; }
		public MTLDevice(Context context) { self = new System.Runtime.InteropServices.HandleRef(this, tsMTLDevice_new_C(context.getSelf())); owner = true; }
		public MTLDevice(Surface surface) { self = new System.Runtime.InteropServices.HandleRef(this, tsMTLDevice_new_S(surface.getSelf())); owner = true; }
		public MTLDevice(Window window) { self = new System.Runtime.InteropServices.HandleRef(this, tsMTLDevice_new_W(window.getSelf())); owner = true; }
		/// <summary>
		/// Builds from the native copy of ptr's object, not from ptr's handle itself, and takes
		/// ownership of the returned pointer.
		/// </summary>
		public MTLDevice(MTLDevice ptr) { self = new System.Runtime.InteropServices.HandleRef(this, tsMTLDevice_copyPtr(ptr.getSelf())); owner = true; }
		/// <summary>
		/// Wraps a pointer produced elsewhere without copying it. owner is set from the native
		/// isOwnerPtr answer, so a borrowed pointer stays non-owning.
		/// </summary>
		public MTLDevice(System.IntPtr ptr) { self = new System.Runtime.InteropServices.HandleRef(this, ptr); owner = tsMTLDevice_isOwnerPtr(self); }
		/// <summary>
		/// Passes the base Device's handle through the native cast. owner is not assigned in this
		/// constructor.
		/// </summary>
		public MTLDevice(Device ptr) { self = new System.Runtime.InteropServices.HandleRef(this, tsMTLDevice_castDevicePtr(ptr.getSelf())); }
		/// <summary>
		/// The new modifier hides the base toDevice, so calls through a Device-typed reference
		/// reach the base version. The native base pointer is wrapped by Device's IntPtr
		/// constructor.
		/// </summary>
		public new Device toDevice() { return new Device(tsMTLDevice_baseDevicePtr(self)); }
		/// <summary>
		/// Returns a raw native handle. This class keeps no record of it and does not manage its
		/// lifetime.
		/// </summary>
		public System.IntPtr getMTLDevice() { return tsMTLDevice_getMTLDevice(self); }
		public System.IntPtr getQueue() { return tsMTLDevice_getQueue(self); }
		public System.IntPtr getCommand() { return tsMTLDevice_getCommand(self); }
		/// <summary>
		/// Each encoder getter returns a bare IntPtr straight from the native device. The managed
		/// side does no caching and no null check, so a zero pointer is passed back unchanged.
		/// </summary>
		public System.IntPtr getEncoder() { return tsMTLDevice_getEncoder(self); }
		/// <summary>
		/// descriptor is forwarded as is, and the returned render encoder is a raw pointer like the
		/// other getters.
		/// </summary>
		public System.IntPtr getRenderEncoder(System.IntPtr descriptor) { return tsMTLDevice_getRenderEncoder(self, descriptor); }
		public System.IntPtr getComputeEncoder() { return tsMTLDevice_getComputeEncoder(self); }
		public System.IntPtr getTracingEncoder() { return tsMTLDevice_getTracingEncoder(self); }
		public System.IntPtr getBlitEncoder() { return tsMTLDevice_getBlitEncoder(self); }
		/// <summary>
		/// Forwards to the native device with no argument. Which encoder it acts on is decided
		/// natively, not by any managed field.
		/// </summary>
		public void endEncoder() { tsMTLDevice_endEncoder(self); }
		/// <summary>
		/// Five native queries plus the managed handle and owner field. With x8, each pointer has
		/// at least eight lowercase hex digits, so a handle of 0x10 shows as 0x00000010. The two
		/// Owner entries come from the native side and the managed field in that order.
		/// </summary>
		public override string ToString() { return "Ixtevio.MTLDevice: Valid: " + tsMTLDevice_isValidPtr(self) + "; Owner: " + tsMTLDevice_isOwnerPtr(self) + "; Const: " + tsMTLDevice_isConstPtr(self) + "; Count: " + tsMTLDevice_getCountPtr(self) + "; Internal: 0x" + tsMTLDevice_getInternalPtr(self).ToString("x8") + "; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner; }
		/// <summary>
		/// Conversion for conditions: a null wrapper gives false without a native call, and any
		/// other wrapper defers to tsMTLDevice_isValidPtr on its handle.
		/// </summary>
		public static implicit operator bool(MTLDevice ptr) { return ptr != null && tsMTLDevice_isValidPtr(ptr.getSelf()); }
	}
}
