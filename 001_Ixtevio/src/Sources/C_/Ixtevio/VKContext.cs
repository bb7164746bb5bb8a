/*
 * Wraps a native VKContext object from libIxtevioC_arm64.dylib as a managed Context subclass
 * through P/Invoke. Constructors set the inherited self handle and owner flag, and instance
 * methods forward self to one exported function each. create takes an instance, a function
 * pointer, an adapter, a device and two unsigned numbers; the getters then report the native
 * instance, adapter, device, queue, command object and queue properties. Static helpers take no
 * handle: some register extension names or a features pointer, and others look up function
 * pointers or test a result code.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixtevio {

	public sealed class VKContext : Context {

		/// <summary>
		/// All imports bind the same library by file name; HandleRef arguments keep this wrapper
		/// alive for the length of each call, and bool results use default four-byte marshaling.
		/// </summary>
		[DllImport("libIxtevioC_arm64.dylib")]
		static extern IntPtr tsVKContext_new();

		[DllImport("libIxtevioC_arm64.dylib")]
		static extern void tsVKContext_delete(HandleRef self);

		[DllImport("libIxtevioC_arm64.dylib")]
		static extern bool tsVKContext_equalPtr(HandleRef self, HandleRef ptr);

		[DllImport("libIxtevioC_arm64.dylib")]
		static extern IntPtr tsVKContext_copyPtr(HandleRef self);

		[DllImport("libIxtevioC_arm64.dylib")]
		static extern IntPtr tsVKContext_clonePtr(HandleRef self);

		[DllImport("libIxtevioC_arm64.dylib")]
		static extern void tsVKContext_clearPtr(HandleRef self);

		[DllImport("libIxtevioC_arm64.dylib")]
		static extern void tsVKContext_destroyPtr(HandleRef self);

		[DllImport("libIxtevioC_arm64.dylib")]
		static extern void tsVKContext_acquirePtr(HandleRef self);

		[DllImport("libIxtevioC_arm64.dylib")]
		static extern void tsVKContext_unacquirePtr(HandleRef self);

		[DllImport("libIxtevioC_arm64.dylib")]
		static extern bool tsVKContext_isValidPtr(HandleRef self);

		[DllImport("libIxtevioC_arm64.dylib")]
		static extern bool tsVKContext_isOwnerPtr(HandleRef self);

		[DllImport("libIxtevioC_arm64.dylib")]
		static extern bool tsVKContext_isConstPtr(HandleRef self);

		[DllImport("libIxtevioC_arm64.dylib")]
		static extern uint tsVKContext_getCountPtr(HandleRef self);

		[DllImport("libIxtevioC_arm64.dylib")]
		static extern IntPtr tsVKContext_getInternalPtr(HandleRef self);

		[DllImport("libIxtevioC_arm64.dylib")]
		static extern bool tsVKContext_equalContextPtr(HandleRef self, HandleRef ptr);

		[DllImport("libIxtevioC_arm64.dylib")]
		static extern IntPtr tsVKContext_castContextPtr(HandleRef self);

		[DllImport("libIxtevioC_arm64.dylib")]
		static extern IntPtr tsVKContext_baseContextPtr(HandleRef self);

		[DllImport("libIxtevioC_arm64.dylib")]
		static extern bool tsVKContext_create(HandleRef self, IntPtr instance, IntPtr func, IntPtr adapter, IntPtr device, uint family, uint index);

		[DllImport("libIxtevioC_arm64.dylib")]
		static extern IntPtr tsVKContext_getInstance(HandleRef self);

		[DllImport("libIxtevioC_arm64.dylib")]
		static extern IntPtr tsVKContext_getAdapter(HandleRef self);

		[DllImport("libIxtevioC_arm64.dylib")]
		static extern IntPtr tsVKContext_getDevice(HandleRef self);

		[DllImport("libIxtevioC_arm64.dylib")]
		static extern IntPtr tsVKContext_getQueue(HandleRef self);

		[DllImport("libIxtevioC_arm64.dylib")]
		static extern IntPtr tsVKContext_getCommand(HandleRef self);

		[DllImport("libIxtevioC_arm64.dylib")]
		static extern uint tsVKContext_getFamily(HandleRef self);

		[DllImport("libIxtevioC_arm64.dylib")]
		static extern uint tsVKContext_getNumQueues(HandleRef self);

		[DllImport("libIxtevioC_arm64.dylib")]
		static extern uint tsVKContext_getQueueFlags(HandleRef self, uint index);

		[DllImport("libIxtevioC_arm64.dylib")]
		static extern uint tsVKContext_getQueueFamily(HandleRef self, uint index);

		[DllImport("libIxtevioC_arm64.dylib")]
		static extern void tsVKContext_addContextExtension(string name);

		[DllImport("libIxtevioC_arm64.dylib")]
		static extern void tsVKContext_addAdapterExtension(string name);

		[DllImport("libIxtevioC_arm64.dylib")]
		static extern void tsVKContext_addAdapterFeatures(IntPtr features);

		[DllImport("libIxtevioC_arm64.dylib")]
		static extern IntPtr tsVKContext_getInstanceProcAddress();

		[DllImport("libIxtevioC_arm64.dylib")]
		static extern IntPtr tsVKContext_getDeviceProcAddress();

		[DllImport("libIxtevioC_arm64.dylib")]
		static extern IntPtr tsVKContext_getProcAddress(string name);

		[DllImport("libIxtevioC_arm64.dylib")]
		static extern bool tsVKContext_error(uint result);

		public VKContext() {
			// A fresh native allocation is owned by this wrapper.
			self = new HandleRef(this, tsVKContext_new());
			owner = true;
		}

		public VKContext(VKContext ptr) {
			// Copies the other wrapper's native object; a null argument throws at getSelf before
			// any native call.
			self = new HandleRef(this, tsVKContext_copyPtr(ptr.getSelf()));
			owner = true;
		}

		public VKContext(IntPtr ptr) {
			self = new HandleRef(this, ptr);
			// Reads ownership from the adopted native object, so wrapping a borrowed pointer does
			// not claim it.
			owner = tsVKContext_isOwnerPtr(self);
		}

		public VKContext(Context ptr) {
			// Casts the base Context's native object; owner is not set here and keeps the base
			// class's value.
			self = new HandleRef(this, tsVKContext_castContextPtr(ptr.getSelf()));
		}

		public Context toContext() {
			// New Context wrapping the native base view of this object.
			return new Context(tsVKContext_baseContextPtr(self));
		}

		public bool create(IntPtr instance, IntPtr func, IntPtr adapter, IntPtr device, uint family, uint index) {
			// Arguments are passed straight through in the same order; the wrapper validates none
			// of them.
			return tsVKContext_create(self, instance, func, adapter, device, family, index);
		}

		public IntPtr getInstance() {
			return tsVKContext_getInstance(self);
		}

		public IntPtr getAdapter() {
			return tsVKContext_getAdapter(self);
		}

		public IntPtr getDevice() {
			return tsVKContext_getDevice(self);
		}

		public IntPtr getQueue() {
			return tsVKContext_getQueue(self);
		}

		public IntPtr getCommand() {
			return tsVKContext_getCommand(self);
		}

		public uint getFamily() {
			return tsVKContext_getFamily(self);
		}

		public uint getNumQueues() {
			// Count reported by native code, usable as the upper bound for the index taken by
			// getQueueFlags and getQueueFamily.
			return tsVKContext_getNumQueues(self);
		}

		public uint getQueueFlags(uint index) {
			// index is forwarded unchecked; the wrapper does not compare it with getNumQueues, so
			// any range check is native.
			return tsVKContext_getQueueFlags(self, index);
		}

		public uint getQueueFamily(uint index) {
			return tsVKContext_getQueueFamily(self, index);
		}

		public static void addContextExtension(string name) {
			// No handle is passed, so the name cannot be tied to a particular instance; it is
			// marshaled as a null-terminated 8-bit string.
			tsVKContext_addContextExtension(name);
		}

		public static void addAdapterExtension(string name) {
			// Like addContextExtension, handle-free and string-marshaled for the call only.
			tsVKContext_addAdapterExtension(name);
		}

		public static void addAdapterFeatures(IntPtr features) {
			// features is an opaque pointer; its layout is not described on the managed side.
			tsVKContext_addAdapterFeatures(features);
		}

		public static IntPtr getInstanceProcAddress() {
			// Returns a raw function pointer; calling it from C# needs
			// Marshal.GetDelegateForFunctionPointer or an unmanaged function pointer type.
			return tsVKContext_getInstanceProcAddress();
		}

		public static IntPtr getDeviceProcAddress() {
			return tsVKContext_getDeviceProcAddress();
		}

		public static IntPtr getProcAddress(string name) {
			// The name lookup is static and handle-free, so it uses no wrapper's device or
			// instance.
			return tsVKContext_getProcAddress(name);
		}

		public static bool error(uint result) {
			return tsVKContext_error(result);
		}

		/// <summary>
		/// Diagnostic text from five native queries and the managed owner field; Owner is printed
		/// twice, native report first, and x8 only sets a minimum width.
		/// </summary>
		public override string ToString() { return "Ixtevio.VKContext: Valid: " + tsVKContext_isValidPtr(self) + "; Owner: " + tsVKContext_isOwnerPtr(self) + "; Const: " + tsVKContext_isConstPtr(self) + "; Count: " + tsVKContext_getCountPtr(self) + "; Internal: 0x" + tsVKContext_getInternalPtr(self).ToString("x8") + "; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner; }

		/// <summary>
		/// Allows if (ctx) checks; a null reference short-circuits to false before reaching native
		/// code.
		/// </summary>
		public static implicit operator bool(VKContext ptr) { return (ptr != null) && tsVKContext_isValidPtr(ptr.getSelf()); }

	}

}
