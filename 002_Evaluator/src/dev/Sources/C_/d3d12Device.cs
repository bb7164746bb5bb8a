/*
 * Wraps a native device object from the Ixtevio C library and lets managed code create, copy and
 * cast it. It can also push state values for buffers and textures and read back raw native handles
 * for the device, queue and command object. Each member forwards to a P/Invoke entry point with
 * the wrapper's HandleRef self, so almost all state lives natively. Only self and the owner flag,
 * both inherited from Device, stay managed. The constructor chosen fixes where the native pointer
 * comes from, and every later call works through that one pointer.
 */
using System.Runtime.InteropServices;

namespace Ixtevio {
	public sealed class D3D12Device : Device {
		/// <summary>
		/// Each import is resolved by EntryPoint name on first use. A missing export therefore
		/// fails with EntryPointNotFoundException only when that particular method is first called.
		/// </summary>
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsD3D12Device_new")] private static extern System.IntPtr tsD3D12Device_new();
		/// <summary>
		/// The _C, _S and _W entry points build the native object from a Context, Surface or Window
		/// handle respectively, matching the overloads below.
		/// </summary>
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsD3D12Device_new_C")] private static extern System.IntPtr tsD3D12Device_new_C(System.Runtime.InteropServices.HandleRef context);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsD3D12Device_new_S")] private static extern System.IntPtr tsD3D12Device_new_S(System.Runtime.InteropServices.HandleRef surface);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsD3D12Device_new_W")] private static extern System.IntPtr tsD3D12Device_new_W(System.Runtime.InteropServices.HandleRef window);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsD3D12Device_delete")] private static extern void tsD3D12Device_delete(System.Runtime.InteropServices.HandleRef self);
		/// <summary>
		/// Members that take a second HandleRef compare or act on two native objects; both wrappers
		/// stay reachable for the duration of the call.
		/// </summary>
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsD3D12Device_equalPtr")] private static extern bool tsD3D12Device_equalPtr(System.Runtime.InteropServices.HandleRef self, System.Runtime.InteropServices.HandleRef ptr);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsD3D12Device_copyPtr")] private static extern System.IntPtr tsD3D12Device_copyPtr(System.Runtime.InteropServices.HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsD3D12Device_clonePtr")] private static extern System.IntPtr tsD3D12Device_clonePtr(System.Runtime.InteropServices.HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsD3D12Device_clearPtr")] private static extern void tsD3D12Device_clearPtr(System.Runtime.InteropServices.HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsD3D12Device_destroyPtr")] private static extern void tsD3D12Device_destroyPtr(System.Runtime.InteropServices.HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsD3D12Device_acquirePtr")] private static extern void tsD3D12Device_acquirePtr(System.Runtime.InteropServices.HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsD3D12Device_unacquirePtr")] private static extern void tsD3D12Device_unacquirePtr(System.Runtime.InteropServices.HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsD3D12Device_isValidPtr")] private static extern bool tsD3D12Device_isValidPtr(System.Runtime.InteropServices.HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsD3D12Device_isOwnerPtr")] private static extern bool tsD3D12Device_isOwnerPtr(System.Runtime.InteropServices.HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsD3D12Device_isConstPtr")] private static extern bool tsD3D12Device_isConstPtr(System.Runtime.InteropServices.HandleRef self);
		/// <summary>
		/// Reported only through ToString as an unsigned 32-bit count.
		/// </summary>
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsD3D12Device_getCountPtr")] private static extern uint tsD3D12Device_getCountPtr(System.Runtime.InteropServices.HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsD3D12Device_getInternalPtr")] private static extern System.IntPtr tsD3D12Device_getInternalPtr(System.Runtime.InteropServices.HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsD3D12Device_equalDevicePtr")] private static extern bool tsD3D12Device_equalDevicePtr(System.Runtime.InteropServices.HandleRef self, System.Runtime.InteropServices.HandleRef ptr);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsD3D12Device_castDevicePtr")] private static extern System.IntPtr tsD3D12Device_castDevicePtr(System.Runtime.InteropServices.HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsD3D12Device_baseDevicePtr")] private static extern System.IntPtr tsD3D12Device_baseDevicePtr(System.Runtime.InteropServices.HandleRef self);
		/// <summary>
		/// The state argument crosses as a plain uint with no managed validation. Whatever value
		/// the caller supplies reaches the native side unchanged.
		/// </summary>
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsD3D12Device_setBufferState")] private static extern void tsD3D12Device_setBufferState(System.Runtime.InteropServices.HandleRef self, System.Runtime.InteropServices.HandleRef buffer, uint state);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsD3D12Device_setTextureState")] private static extern void tsD3D12Device_setTextureState(System.Runtime.InteropServices.HandleRef self, System.Runtime.InteropServices.HandleRef texture, uint state);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsD3D12Device_getD3D12Device")] private static extern System.IntPtr tsD3D12Device_getD3D12Device(System.Runtime.InteropServices.HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsD3D12Device_getQueue")] private static extern System.IntPtr tsD3D12Device_getQueue(System.Runtime.InteropServices.HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsD3D12Device_getCommand")] private static extern System.IntPtr tsD3D12Device_getCommand(System.Runtime.InteropServices.HandleRef self);
		/// <summary>
		/// Each creating constructor stores the returned pointer in self and sets owner to true,
		/// because this wrapper holds the object the native call just produced.
		/// </summary>
		public D3D12Device() { self = new System.Runtime.InteropServices.HandleRef(this, tsD3D12Device_new()); owner = true; }
		public D3D12Device(Context context) { self = new System.Runtime.InteropServices.HandleRef(this, tsD3D12Device_new_C(context.getSelf())); owner = true; }
		public D3D12Device(Surface surface) { self = new System.Runtime.InteropServices.HandleRef(this, tsD3D12Device_new_S(surface.getSelf())); owner = true; }
		public D3D12Device(Window window) { self = new System.Runtime.InteropServices.HandleRef(this, tsD3D12Device_new_W(window.getSelf())); owner = true; }
		/// <summary>
		/// Copies through the native copy call instead of sharing ptr's handle, and marks the new
		/// wrapper as owner of the pointer it gets back.
		/// </summary>
		public D3D12Device(D3D12Device ptr) { self = new System.Runtime.InteropServices.HandleRef(this, tsD3D12Device_copyPtr(ptr.getSelf())); owner = true; }
		/// <summary>
		/// Wraps an existing pointer as is. The owner flag is asked of the native object, so
		/// wrapping a borrowed pointer does not make this wrapper its owner.
		/// </summary>
		public D3D12Device(System.IntPtr ptr) { self = new System.Runtime.InteropServices.HandleRef(this, ptr); owner = tsD3D12Device_isOwnerPtr(self); }
		/// <summary>
		/// Casts a base Device through the native cast function. owner is left unassigned here,
		/// unlike the constructors above.
		/// </summary>
		public D3D12Device(Device ptr) { self = new System.Runtime.InteropServices.HandleRef(this, tsD3D12Device_castDevicePtr(ptr.getSelf())); }
		/// <summary>
		/// Because of new, this method hides Device.toDevice instead of overriding it. Which
		/// version runs depends on the static type of the reference. The native base pointer is
		/// wrapped by Device's IntPtr constructor.
		/// </summary>
		public new Device toDevice() { return new Device(tsD3D12Device_baseDevicePtr(self)); }
		/// <summary>
		/// Passes both handles and the raw state in one call. The buffer's HandleRef keeps that
		/// wrapper alive until the native side returns.
		/// </summary>
		public void setBufferState(Buffer buffer, uint state) { tsD3D12Device_setBufferState(self, buffer.getSelf(), state); }
		/// <summary>
		/// Same pattern as setBufferState, but for a Texture handle.
		/// </summary>
		public void setTextureState(Texture texture, uint state) { tsD3D12Device_setTextureState(self, texture.getSelf(), state); }
		/// <summary>
		/// Returns a bare IntPtr from the native side. No wrapper is created and no ownership is
		/// recorded by this class.
		/// </summary>
		public System.IntPtr getD3D12Device() { return tsD3D12Device_getD3D12Device(self); }
		/// <summary>
		/// The queue and command handles below are returned the same way, as raw pointers the
		/// caller receives directly.
		/// </summary>
		public System.IntPtr getQueue() { return tsD3D12Device_getQueue(self); }
		public System.IntPtr getCommand() { return tsD3D12Device_getCommand(self); }
		/// <summary>
		/// Builds a diagnostic line from five native queries plus the managed fields. x8 pads each
		/// pointer to at least eight hex digits, so 0xff prints as 0x000000ff. The first Owner is
		/// the native report and the last is the managed owner field, so the two can be compared.
		/// </summary>
		public override string ToString() { return "Ixtevio.D3D12Device: Valid: " + tsD3D12Device_isValidPtr(self) + "; Owner: " + tsD3D12Device_isOwnerPtr(self) + "; Const: " + tsD3D12Device_isConstPtr(self) + "; Count: " + tsD3D12Device_getCountPtr(self) + "; Internal: 0x" + tsD3D12Device_getInternalPtr(self).ToString("x8") + "; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner; }
		/// <summary>
		/// Makes `if (device)` work. A null reference short-circuits to false before any native
		/// call, and otherwise tsD3D12Device_isValidPtr gives the answer.
		/// </summary>
		public static implicit operator bool(D3D12Device ptr) { return ptr != null && tsD3D12Device_isValidPtr(ptr.getSelf()); }
	}
}
