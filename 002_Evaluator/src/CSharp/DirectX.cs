/*
 * Wraps two native graphics contexts, D3D12 and D3D11, as managed classes derived from Context.
 * Each method passes the wrapper's handle to a matching function in the native library and returns
 * the result unchanged, so the context state is held natively and the wrapper keeps only the
 * handle and an ownership flag. A wrapper comes from a new native object, a copy of another
 * wrapper, an adopted raw pointer or a cast from a base Context. create then binds it to device
 * pointers the caller supplies, and the getters hand back raw native pointers.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixtevio {
	
	/// <summary>
	/// Every instance call passes self, a HandleRef that names this wrapper as its owner, so the
	/// garbage collector keeps the wrapper alive until the native call returns and the handle stays
	/// usable throughout.
	/// </summary>
	public sealed class D3D12Context : Context {
		
		// C functions
		[DllImport("libIxtevioC_arm64d.dylib")] static extern IntPtr tsD3D12Context_new();
		[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsD3D12Context_delete(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern bool tsD3D12Context_equalPtr(HandleRef self, HandleRef ptr);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern IntPtr tsD3D12Context_copyPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern IntPtr tsD3D12Context_clonePtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsD3D12Context_clearPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsD3D12Context_destroyPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsD3D12Context_acquirePtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsD3D12Context_unacquirePtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern bool tsD3D12Context_isValidPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern bool tsD3D12Context_isOwnerPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern bool tsD3D12Context_isConstPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern uint tsD3D12Context_getCountPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern IntPtr tsD3D12Context_getInternalPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern bool tsD3D12Context_equalContextPtr(HandleRef self, HandleRef ptr);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern IntPtr tsD3D12Context_castContextPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern IntPtr tsD3D12Context_baseContextPtr(HandleRef self);
		/// <summary>
		/// Bool results use the default marshalling, which reads a 4-byte value where any nonzero
		/// value means true.
		/// </summary>
		[DllImport("libIxtevioC_arm64d.dylib")] static extern bool tsD3D12Context_create(HandleRef self, IntPtr device, IntPtr queue);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern IntPtr tsD3D12Context_getFactory(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern IntPtr tsD3D12Context_getDevice(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern IntPtr tsD3D12Context_getQueue(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern IntPtr tsD3D12Context_getCommand(HandleRef self);
		/// <summary>
		/// The name is marshalled with the default DllImport string rules, as a null-terminated
		/// copy that lasts only for the call.
		/// </summary>
		[DllImport("libIxtevioC_arm64d.dylib")] static extern IntPtr tsD3D12Context_getProcAddress(string name);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern bool tsD3D12Context_error(uint result);
		
		/// <summary>
		/// The wrapper made the native object itself, so it marks itself owner without asking the
		/// native side.
		/// </summary>
		public D3D12Context() {
			self = new HandleRef(this,tsD3D12Context_new());
			owner = true;
		}
		
		/// <summary>
		/// The handle comes from the native copy function rather than from ptr's handle, and the
		/// new wrapper is marked owner. A null ptr throws NullReferenceException at getSelf.
		/// </summary>
		public D3D12Context(D3D12Context ptr) {
			self = new HandleRef(this,tsD3D12Context_copyPtr(ptr.getSelf()));
			owner = true;
		}
		
		/// <summary>
		/// Adopts the pointer as it is. Ownership is read back from the native side instead of
		/// assumed, so a borrowed pointer is not marked as owned here.
		/// </summary>
		public D3D12Context(IntPtr ptr) {
			self = new HandleRef(this,ptr);
			owner = tsD3D12Context_isOwnerPtr(self);
		}
		
		/// <summary>
		/// Wraps whatever the native cast returns, with no check here. Test the result with the
		/// bool conversion before use.
		/// </summary>
		public D3D12Context(Context ptr) {
			self = new HandleRef(this,tsD3D12Context_castContextPtr(ptr.getSelf()));
		}
		
		/// <summary>
		/// Returns a new Context wrapper around the native base pointer, built through Context's
		/// IntPtr constructor.
		/// </summary>
		public Context toContext() { return new Context(tsD3D12Context_baseContextPtr(self)); }
		
		/// <summary>
		/// The device and queue pointers go to the native side untouched, and the return value is
		/// the native success flag.
		/// </summary>
		public bool create(IntPtr device,IntPtr queue) { return tsD3D12Context_create(self,device,queue); }
		
		/// <summary>
		/// Each getter returns a raw native pointer that this wrapper neither tracks nor releases.
		/// </summary>
		public IntPtr getFactory() { return tsD3D12Context_getFactory(self); }
		public IntPtr getDevice() { return tsD3D12Context_getDevice(self); }
		public IntPtr getQueue() { return tsD3D12Context_getQueue(self); }
		public IntPtr getCommand() { return tsD3D12Context_getCommand(self); }
		
		/// <summary>
		/// Static, so it can be called before any context instance exists.
		/// </summary>
		public static IntPtr getProcAddress(string name) { return tsD3D12Context_getProcAddress(name); }
		/// <summary>
		/// Passes a numeric result code to the native check and returns its verdict.
		/// </summary>
		public static bool error(uint result) { return tsD3D12Context_error(result); }
		
		/// <summary>
		/// The first Owner value comes from the native side and the second from the managed owner
		/// field, so the two can be compared. "x8" pads to at least eight hex digits: a handle of
		/// 0x1a prints as 0x0000001a, and wider pointers print in full.
		/// </summary>
		public override string ToString() { return "Ixtevio.D3D12Context: Valid: " + tsD3D12Context_isValidPtr(self) + "; Owner: " + tsD3D12Context_isOwnerPtr(self) + "; Const: " + tsD3D12Context_isConstPtr(self) + "; Count: " + tsD3D12Context_getCountPtr(self) + "; Internal: 0x" + tsD3D12Context_getInternalPtr(self).ToString("x8") + "; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner; }
		/// <summary>
		/// Null is checked first, so a null reference yields false without a native call. Otherwise
		/// the native validity query decides, which lets callers write if (ctx).
		/// </summary>
		public static implicit operator bool(D3D12Context ptr) { return ptr != null && tsD3D12Context_isValidPtr(ptr.getSelf()); }
	}
	
	/// <summary>
	/// Follows the same pattern as D3D12Context. Here create takes only a device, and the third
	/// getter returns the native D3D11 context instead of a queue or command pointer.
	/// </summary>
	public sealed class D3D11Context : Context {
		
		// C functions
		[DllImport("libIxtevioC_arm64d.dylib")] static extern IntPtr tsD3D11Context_new();
		[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsD3D11Context_delete(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern bool tsD3D11Context_equalPtr(HandleRef self, HandleRef ptr);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern IntPtr tsD3D11Context_copyPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern IntPtr tsD3D11Context_clonePtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsD3D11Context_clearPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsD3D11Context_destroyPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsD3D11Context_acquirePtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsD3D11Context_unacquirePtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern bool tsD3D11Context_isValidPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern bool tsD3D11Context_isOwnerPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern bool tsD3D11Context_isConstPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern uint tsD3D11Context_getCountPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern IntPtr tsD3D11Context_getInternalPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern bool tsD3D11Context_equalContextPtr(HandleRef self, HandleRef ptr);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern IntPtr tsD3D11Context_castContextPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern IntPtr tsD3D11Context_baseContextPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern bool tsD3D11Context_create(HandleRef self, IntPtr device);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern IntPtr tsD3D11Context_getFactory(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern IntPtr tsD3D11Context_getDevice(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern IntPtr tsD3D11Context_getD3D11Context(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern IntPtr tsD3D11Context_getProcAddress(string name);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern bool tsD3D11Context_error(uint result);
		
		public D3D11Context() {
			self = new HandleRef(this,tsD3D11Context_new());
			owner = true;
		}
		
		/// <summary>
		/// Takes its handle from the native copy function and is marked owner. A null ptr throws at
		/// getSelf.
		/// </summary>
		public D3D11Context(D3D11Context ptr) {
			self = new HandleRef(this,tsD3D11Context_copyPtr(ptr.getSelf()));
			owner = true;
		}
		
		/// <summary>
		/// The owner flag mirrors what the native side reports for the adopted pointer.
		/// </summary>
		public D3D11Context(IntPtr ptr) {
			self = new HandleRef(this,ptr);
			owner = tsD3D11Context_isOwnerPtr(self);
		}
		
		/// <summary>
		/// The cast result is wrapped unchecked. Use the bool conversion to test it.
		/// </summary>
		public D3D11Context(Context ptr) {
			self = new HandleRef(this,tsD3D11Context_castContextPtr(ptr.getSelf()));
		}
		
		public Context toContext() { return new Context(tsD3D11Context_baseContextPtr(self)); }
		
		/// <summary>
		/// Unlike the D3D12 version, no queue pointer is passed.
		/// </summary>
		public bool create(IntPtr device) { return tsD3D11Context_create(self,device); }
		
		public IntPtr getFactory() { return tsD3D11Context_getFactory(self); }
		public IntPtr getDevice() { return tsD3D11Context_getDevice(self); }
		/// <summary>
		/// Returns the raw native D3D11 context pointer, which the wrapper does not release.
		/// </summary>
		public IntPtr getD3D11Context() { return tsD3D11Context_getD3D11Context(self); }
		
		/// <summary>
		/// Static and independent of any instance.
		/// </summary>
		public static IntPtr getProcAddress(string name) { return tsD3D11Context_getProcAddress(name); }
		public static bool error(uint result) { return tsD3D11Context_error(result); }
		
		/// <summary>
		/// Reports native validity, ownership, const state, count and internal pointer next to this
		/// wrapper's handle and owner field. "x8" sets a minimum of eight hex digits, not a
		/// maximum.
		/// </summary>
		public override string ToString() { return "Ixtevio.D3D11Context: Valid: " + tsD3D11Context_isValidPtr(self) + "; Owner: " + tsD3D11Context_isOwnerPtr(self) + "; Const: " + tsD3D11Context_isConstPtr(self) + "; Count: " + tsD3D11Context_getCountPtr(self) + "; Internal: 0x" + tsD3D11Context_getInternalPtr(self).ToString("x8") + "; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner; }
		/// <summary>
		/// Yields false for null before any native call, and otherwise returns the native validity
		/// flag.
		/// </summary>
		public static implicit operator bool(D3D11Context ptr) { return ptr != null && tsD3D11Context_isValidPtr(ptr.getSelf()); }
	}
}
