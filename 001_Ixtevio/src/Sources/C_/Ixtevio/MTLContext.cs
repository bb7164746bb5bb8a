/*
 * Wraps a native MTLContext object from libIxtevioC_arm64.dylib as a managed Context subclass
 * through P/Invoke. Constructors set the inherited self handle and owner flag, and each method
 * forwards self to one exported function, returning raw pointers untouched. After create receives
 * a device and a queue, the getters expose the native device, queue, command object and encoder
 * objects, and endEncoder closes the current encoder on the native side. The wrapper keeps no
 * state of its own beyond self and owner, so all encoder bookkeeping lives in native code.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixtevio {

	public sealed class MTLContext : Context {

		/// <summary>
		/// Every import names the same library file; HandleRef keeps this wrapper alive during each
		/// call, and bool returns are marshaled as four-byte values by default.
		/// </summary>
		[DllImport("libIxtevioC_arm64.dylib")]
		static extern IntPtr tsMTLContext_new();

		[DllImport("libIxtevioC_arm64.dylib")]
		static extern void tsMTLContext_delete(HandleRef self);

		[DllImport("libIxtevioC_arm64.dylib")]
		static extern bool tsMTLContext_equalPtr(HandleRef self, HandleRef ptr);

		[DllImport("libIxtevioC_arm64.dylib")]
		static extern IntPtr tsMTLContext_copyPtr(HandleRef self);

		[DllImport("libIxtevioC_arm64.dylib")]
		static extern IntPtr tsMTLContext_clonePtr(HandleRef self);

		[DllImport("libIxtevioC_arm64.dylib")]
		static extern void tsMTLContext_clearPtr(HandleRef self);

		[DllImport("libIxtevioC_arm64.dylib")]
		static extern void tsMTLContext_destroyPtr(HandleRef self);

		[DllImport("libIxtevioC_arm64.dylib")]
		static extern void tsMTLContext_acquirePtr(HandleRef self);

		[DllImport("libIxtevioC_arm64.dylib")]
		static extern void tsMTLContext_unacquirePtr(HandleRef self);

		[DllImport("libIxtevioC_arm64.dylib")]
		static extern bool tsMTLContext_isValidPtr(HandleRef self);

		[DllImport("libIxtevioC_arm64.dylib")]
		static extern bool tsMTLContext_isOwnerPtr(HandleRef self);

		[DllImport("libIxtevioC_arm64.dylib")]
		static extern bool tsMTLContext_isConstPtr(HandleRef self);

		[DllImport("libIxtevioC_arm64.dylib")]
		static extern uint tsMTLContext_getCountPtr(HandleRef self);

		[DllImport("libIxtevioC_arm64.dylib")]
		static extern IntPtr tsMTLContext_getInternalPtr(HandleRef self);

		[DllImport("libIxtevioC_arm64.dylib")]
		static extern bool tsMTLContext_equalContextPtr(HandleRef self, HandleRef ptr);

		[DllImport("libIxtevioC_arm64.dylib")]
		static extern IntPtr tsMTLContext_castContextPtr(HandleRef self);

		[DllImport("libIxtevioC_arm64.dylib")]
		static extern IntPtr tsMTLContext_baseContextPtr(HandleRef self);

		[DllImport("libIxtevioC_arm64.dylib")]
		static extern bool tsMTLContext_create(HandleRef self, IntPtr device, IntPtr queue);

		[DllImport("libIxtevioC_arm64.dylib")]
		static extern IntPtr tsMTLContext_getDevice(HandleRef self);

		[DllImport("libIxtevioC_arm64.dylib")]
		static extern IntPtr tsMTLContext_getQueue(HandleRef self);

		[DllImport("libIxtevioC_arm64.dylib")]
		static extern IntPtr tsMTLContext_getCommand(HandleRef self);

		[DllImport("libIxtevioC_arm64.dylib")]
		static extern IntPtr tsMTLContext_getEncoder(HandleRef self);

		[DllImport("libIxtevioC_arm64.dylib")]
		static extern IntPtr tsMTLContext_getRenderEncoder(HandleRef self, IntPtr descriptor);

		[DllImport("libIxtevioC_arm64.dylib")]
		static extern IntPtr tsMTLContext_getComputeEncoder(HandleRef self);

		[DllImport("libIxtevioC_arm64.dylib")]
		static extern IntPtr tsMTLContext_getTracingEncoder(HandleRef self);

		[DllImport("libIxtevioC_arm64.dylib")]
		static extern IntPtr tsMTLContext_getBlitEncoder(HandleRef self);

		[DllImport("libIxtevioC_arm64.dylib")]
		static extern void tsMTLContext_endEncoder(HandleRef self);

		public MTLContext() {
			// A newly allocated native object belongs to this wrapper, hence owner is true.
			self = new HandleRef(this, tsMTLContext_new());
			owner = true;
		}

		public MTLContext(MTLContext ptr) {
			// Copies the other wrapper's native object; passing null throws at getSelf before
			// native code runs.
			self = new HandleRef(this, tsMTLContext_copyPtr(ptr.getSelf()));
			owner = true;
		}

		public MTLContext(IntPtr ptr) {
			self = new HandleRef(this, ptr);
			// The owner flag comes from the native object rather than being assumed, so a borrowed
			// pointer is not treated as owned.
			owner = tsMTLContext_isOwnerPtr(self);
		}

		public MTLContext(Context ptr) {
			// Native cast from the base Context; owner is left as the base class sets it.
			self = new HandleRef(this, tsMTLContext_castContextPtr(ptr.getSelf()));
		}

		public Context toContext() {
			// Returns a new Context wrapping the native base view of this object.
			return new Context(tsMTLContext_baseContextPtr(self));
		}

		public bool create(IntPtr device, IntPtr queue) {
			// Both pointers are forwarded as opaque values; the wrapper neither checks nor stores
			// them.
			return tsMTLContext_create(self, device, queue);
		}

		public IntPtr getDevice() {
			return tsMTLContext_getDevice(self);
		}

		public IntPtr getQueue() {
			return tsMTLContext_getQueue(self);
		}

		public IntPtr getCommand() {
			// Returns whatever command object native code currently holds; the managed side caches
			// nothing.
			return tsMTLContext_getCommand(self);
		}

		public IntPtr getEncoder() {
			return tsMTLContext_getEncoder(self);
		}

		public IntPtr getRenderEncoder(IntPtr descriptor) {
			// descriptor is handed to native code as an opaque pointer and is not kept by the
			// wrapper.
			return tsMTLContext_getRenderEncoder(self, descriptor);
		}

		public IntPtr getComputeEncoder() {
			return tsMTLContext_getComputeEncoder(self);
		}

		public IntPtr getTracingEncoder() {
			return tsMTLContext_getTracingEncoder(self);
		}

		public IntPtr getBlitEncoder() {
			return tsMTLContext_getBlitEncoder(self);
		}

		public void endEncoder() {
			// The encoder getters and endEncoder all act on native state behind self, so any
			// required pairing of get and end calls is enforced, if at all, in native code.
			tsMTLContext_endEncoder(self);
		}

		/// <summary>
		/// Diagnostic string built from five native queries plus the managed owner field; the two
		/// Owner entries report native and managed ownership separately and can disagree.
		/// </summary>
		public override string ToString() { return "Ixtevio.MTLContext: Valid: " + tsMTLContext_isValidPtr(self) + "; Owner: " + tsMTLContext_isOwnerPtr(self) + "; Const: " + tsMTLContext_isConstPtr(self) + "; Count: " + tsMTLContext_getCountPtr(self) + "; Internal: 0x" + tsMTLContext_getInternalPtr(self).ToString("x8") + "; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner; }

		/// <summary>
		/// Null-safe truth test: &amp;&amp; stops at a null reference, so isValidPtr is only called
		/// on a real wrapper.
		/// </summary>
		public static implicit operator bool(MTLContext ptr) { return (ptr != null) && tsMTLContext_isValidPtr(ptr.getSelf()); }

	}

}
