/*
 * Wraps a native D3D12 render target object and reaches it through P/Invoke calls that pass the
 * stored handle back each time. The constructors take one of four routes: create a new native
 * object, copy another wrapper's object, adopt a raw pointer, or cast a base Target. Each route
 * stores its result in the inherited self handle, which every later call uses. The owner flag is
 * set to true for new and copied objects and is read from the native side for adopted pointers.
 * Accessors return the render target view and depth stencil view values, and the Boolean
 * conversion reports whether the native pointer is valid.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixtevio {
	
	public sealed class D3D12Target: Target {
		/// <summary>
		/// Every import below binds to this one library name, and the runtime resolves it on the
		/// first call.
		/// </summary>
		private const String libIxtevioC = "libIxtevioC_arm64d.dylib";
		
		[DllImport(libIxtevioC, EntryPoint="tsD3D12Target_new")]
		private static extern IntPtr tsD3D12Target_new();
		
		[DllImport(libIxtevioC, EntryPoint="tsD3D12Target_delete")]
		private static extern void tsD3D12Target_delete(HandleRef self);
		
		[DllImport(libIxtevioC, EntryPoint="tsD3D12Target_equalPtr")]
		private static extern Boolean tsD3D12Target_equalPtr(HandleRef self, HandleRef ptr);
		
		[DllImport(libIxtevioC, EntryPoint="tsD3D12Target_copyPtr")]
		private static extern IntPtr tsD3D12Target_copyPtr(HandleRef self);
		
		[DllImport(libIxtevioC, EntryPoint="tsD3D12Target_clonePtr")]
		private static extern IntPtr tsD3D12Target_clonePtr(HandleRef self);
		
		[DllImport(libIxtevioC, EntryPoint="tsD3D12Target_clearPtr")]
		private static extern void tsD3D12Target_clearPtr(HandleRef self);
		
		[DllImport(libIxtevioC, EntryPoint="tsD3D12Target_destroyPtr")]
		private static extern void tsD3D12Target_destroyPtr(HandleRef self);
		
		[DllImport(libIxtevioC, EntryPoint="tsD3D12Target_acquirePtr")]
		private static extern void tsD3D12Target_acquirePtr(HandleRef self);
		
		[DllImport(libIxtevioC, EntryPoint="tsD3D12Target_unacquirePtr")]
		private static extern void tsD3D12Target_unacquirePtr(HandleRef self);
		
		[DllImport(libIxtevioC, EntryPoint="tsD3D12Target_isValidPtr")]
		private static extern Boolean tsD3D12Target_isValidPtr(HandleRef self);
		
		[DllImport(libIxtevioC, EntryPoint="tsD3D12Target_isOwnerPtr")]
		private static extern Boolean tsD3D12Target_isOwnerPtr(HandleRef self);
		
		[DllImport(libIxtevioC, EntryPoint="tsD3D12Target_isConstPtr")]
		private static extern Boolean tsD3D12Target_isConstPtr(HandleRef self);
		
		[DllImport(libIxtevioC, EntryPoint="tsD3D12Target_getCountPtr")]
		private static extern UInt32 tsD3D12Target_getCountPtr(HandleRef self);
		
		[DllImport(libIxtevioC, EntryPoint="tsD3D12Target_getInternalPtr")]
		private static extern IntPtr tsD3D12Target_getInternalPtr(HandleRef self);
		
		[DllImport(libIxtevioC, EntryPoint="tsD3D12Target_equalTargetPtr")]
		private static extern Boolean tsD3D12Target_equalTargetPtr(HandleRef self, HandleRef ptr);
		
		[DllImport(libIxtevioC, EntryPoint="tsD3D12Target_castTargetPtr")]
		private static extern IntPtr tsD3D12Target_castTargetPtr(HandleRef self);
		
		[DllImport(libIxtevioC, EntryPoint="tsD3D12Target_baseTargetPtr")]
		private static extern IntPtr tsD3D12Target_baseTargetPtr(HandleRef self);
		
		[DllImport(libIxtevioC, EntryPoint="tsD3D12Target_getRenderTargetViews")]
		private static extern IntPtr tsD3D12Target_getRenderTargetViews(HandleRef self);
		
		[DllImport(libIxtevioC, EntryPoint="tsD3D12Target_getDepthStencilView")]
		private static extern UInt64 tsD3D12Target_getDepthStencilView(HandleRef self);
		
		public D3D12Target() {
			// HandleRef keeps this wrapper reachable for the garbage collector while a native call
			// is using the pointer.
			self = new HandleRef(this, tsD3D12Target_new());
			owner = true;
		}
		
		public D3D12Target(D3D12Target ptr) {
			self = new HandleRef(this, tsD3D12Target_copyPtr(ptr.getSelf()));
			owner = true;
		}
		
		/// <summary>
		/// Adopts the given pointer as is, and asks the native object whether it is an owner rather
		/// than assuming it.
		/// </summary>
		public D3D12Target(IntPtr ptr) {
			self = new HandleRef(this, ptr);
			owner = tsD3D12Target_isOwnerPtr(self);
		}
		
		public D3D12Target(Target ptr) {
			// Converts a base Target's native handle into a D3D12 handle through the native cast
			// function.
			self = new HandleRef(this, tsD3D12Target_castTargetPtr(ptr.getSelf()));
		}
		
		public Target toTarget() {
			return new Target(tsD3D12Target_baseTargetPtr(self));
		}
		
		public UInt64[] getRenderTargetViews() {
			// The native call returns a pointer to the views, and getNumTargets supplies the
			// length handed to Base.getArray, so 3 targets gives a length of 3.
			return Base.getArray<UInt64>(tsD3D12Target_getRenderTargetViews(self), getNumTargets());
		}
		
		public UInt64 getDepthStencilView() {
			return tsD3D12Target_getDepthStencilView(self);
		}
		
		public override String ToString() {
			// Internal and Self are printed as lowercase hex padded to at least 8 digits. The
			// first Owner field comes from the native object and the last is the managed flag.
			return "Ixtevio.D3D12Target: Valid: " + tsD3D12Target_isValidPtr(self) + "; Owner: " + tsD3D12Target_isOwnerPtr(self) + "; Const: " + tsD3D12Target_isConstPtr(self) + "; Count: " + tsD3D12Target_getCountPtr(self) + "; Internal: 0x" + tsD3D12Target_getInternalPtr(self).ToString("x8") + "; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner;
		}
		
		public static implicit operator Boolean(D3D12Target ptr) {
			// The null check comes first, so an unset reference converts to false without calling
			// getSelf.
			return ptr != null && tsD3D12Target_isValidPtr(ptr.getSelf());
		}
	}
}
