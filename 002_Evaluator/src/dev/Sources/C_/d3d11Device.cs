/*
 * Wraps a native device object from the Ixtevio C library so managed code can create it, copy it,
 * cast it to and from the base Device, and read back raw native handles. Each member forwards to a
 * P/Invoke entry point and passes the wrapper's HandleRef self. The only state kept on the managed
 * side is self and the owner flag, both inherited from Device. The constructor chosen decides
 * where the native pointer comes from. After that, toDevice, getD3D11Device, getCommand, ToString
 * and the bool conversion only query it.
 */
using System.Runtime.InteropServices;

namespace Ixtevio {
	public sealed class D3D11Device : Device {
		/// <summary>
		/// Each import binds by EntryPoint name, and the library is loaded on first call. A missing
		/// library or symbol therefore shows up as DllNotFoundException or
		/// EntryPointNotFoundException at that call, not when the class loads.
		/// </summary>
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsD3D11Device_new")] private static extern System.IntPtr tsD3D11Device_new();
		/// <summary>
		/// The _C, _S and _W variants take the handle of a Context, Surface or Window and return a
		/// fresh native pointer for the matching constructor overload.
		/// </summary>
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsD3D11Device_new_C")] private static extern System.IntPtr tsD3D11Device_new_C(System.Runtime.InteropServices.HandleRef context);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsD3D11Device_new_S")] private static extern System.IntPtr tsD3D11Device_new_S(System.Runtime.InteropServices.HandleRef surface);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsD3D11Device_new_W")] private static extern System.IntPtr tsD3D11Device_new_W(System.Runtime.InteropServices.HandleRef window);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsD3D11Device_delete")] private static extern void tsD3D11Device_delete(System.Runtime.InteropServices.HandleRef self);
		/// <summary>
		/// HandleRef instead of a bare IntPtr keeps the managed wrapper reachable until the native
		/// call returns, so the garbage collector cannot finalize it mid-call.
		/// </summary>
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsD3D11Device_equalPtr")] private static extern bool tsD3D11Device_equalPtr(System.Runtime.InteropServices.HandleRef self, System.Runtime.InteropServices.HandleRef ptr);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsD3D11Device_copyPtr")] private static extern System.IntPtr tsD3D11Device_copyPtr(System.Runtime.InteropServices.HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsD3D11Device_clonePtr")] private static extern System.IntPtr tsD3D11Device_clonePtr(System.Runtime.InteropServices.HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsD3D11Device_clearPtr")] private static extern void tsD3D11Device_clearPtr(System.Runtime.InteropServices.HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsD3D11Device_destroyPtr")] private static extern void tsD3D11Device_destroyPtr(System.Runtime.InteropServices.HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsD3D11Device_acquirePtr")] private static extern void tsD3D11Device_acquirePtr(System.Runtime.InteropServices.HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsD3D11Device_unacquirePtr")] private static extern void tsD3D11Device_unacquirePtr(System.Runtime.InteropServices.HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsD3D11Device_isValidPtr")] private static extern bool tsD3D11Device_isValidPtr(System.Runtime.InteropServices.HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsD3D11Device_isOwnerPtr")] private static extern bool tsD3D11Device_isOwnerPtr(System.Runtime.InteropServices.HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsD3D11Device_isConstPtr")] private static extern bool tsD3D11Device_isConstPtr(System.Runtime.InteropServices.HandleRef self);
		/// <summary>
		/// The count comes back as an unsigned 32-bit value and is only shown by ToString.
		/// </summary>
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsD3D11Device_getCountPtr")] private static extern uint tsD3D11Device_getCountPtr(System.Runtime.InteropServices.HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsD3D11Device_getInternalPtr")] private static extern System.IntPtr tsD3D11Device_getInternalPtr(System.Runtime.InteropServices.HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsD3D11Device_equalDevicePtr")] private static extern bool tsD3D11Device_equalDevicePtr(System.Runtime.InteropServices.HandleRef self, System.Runtime.InteropServices.HandleRef ptr);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsD3D11Device_castDevicePtr")] private static extern System.IntPtr tsD3D11Device_castDevicePtr(System.Runtime.InteropServices.HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsD3D11Device_baseDevicePtr")] private static extern System.IntPtr tsD3D11Device_baseDevicePtr(System.Runtime.InteropServices.HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsD3D11Device_getD3D11Device")] private static extern System.IntPtr tsD3D11Device_getD3D11Device(System.Runtime.InteropServices.HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsD3D11Device_getCommand")] private static extern System.IntPtr tsD3D11Device_getCommand(System.Runtime.InteropServices.HandleRef self);
		/// <summary>
		/// Constructors that make or copy a native object set owner to true, which marks this
		/// wrapper as holding the result.
		/// </summary>
		public D3D11Device() { self = new System.Runtime.InteropServices.HandleRef(this, tsD3D11Device_new()); owner = true; }
		public D3D11Device(Context context) { self = new System.Runtime.InteropServices.HandleRef(this, tsD3D11Device_new_C(context.getSelf())); owner = true; }
		public D3D11Device(Surface surface) { self = new System.Runtime.InteropServices.HandleRef(this, tsD3D11Device_new_S(surface.getSelf())); owner = true; }
		public D3D11Device(Window window) { self = new System.Runtime.InteropServices.HandleRef(this, tsD3D11Device_new_W(window.getSelf())); owner = true; }
		/// <summary>
		/// Wraps the pointer returned by tsD3D11Device_copyPtr rather than reusing ptr's own
		/// handle, and claims ownership of that returned pointer.
		/// </summary>
		public D3D11Device(D3D11Device ptr) { self = new System.Runtime.InteropServices.HandleRef(this, tsD3D11Device_copyPtr(ptr.getSelf())); owner = true; }
		/// <summary>
		/// Adopts a pointer made elsewhere without copying it. Ownership is read back from the
		/// native object instead of assumed, so a non-owning pointer leaves owner false.
		/// </summary>
		public D3D11Device(System.IntPtr ptr) { self = new System.Runtime.InteropServices.HandleRef(this, ptr); owner = tsD3D11Device_isOwnerPtr(self); }
		/// <summary>
		/// Hands the base device's handle to the native cast and wraps whatever pointer it returns.
		/// Unlike the other constructors, this one does not assign owner.
		/// </summary>
		public D3D11Device(Device ptr) { self = new System.Runtime.InteropServices.HandleRef(this, tsD3D11Device_castDevicePtr(ptr.getSelf())); }
		/// <summary>
		/// Declared with new, so it hides rather than overrides the base toDevice: a call through a
		/// Device-typed reference runs the base method. The native base pointer is passed to
		/// Device's IntPtr constructor.
		/// </summary>
		public new Device toDevice() { return new Device(tsD3D11Device_baseDevicePtr(self)); }
		/// <summary>
		/// Returns the native handle as a raw IntPtr. This class neither wraps nor tracks it.
		/// </summary>
		public System.IntPtr getD3D11Device() { return tsD3D11Device_getD3D11Device(self); }
		public System.IntPtr getCommand() { return tsD3D11Device_getCommand(self); }
		/// <summary>
		/// Makes five native queries per call. Pointers use format x8, which pads to at least eight
		/// lowercase hex digits: a handle of 0x1a2b prints 0x00001a2b, while a 64-bit address keeps
		/// all its digits. The first Owner is the native answer and the last is the managed owner
		/// field.
		/// </summary>
		public override string ToString() { return "Ixtevio.D3D11Device: Valid: " + tsD3D11Device_isValidPtr(self) + "; Owner: " + tsD3D11Device_isOwnerPtr(self) + "; Const: " + tsD3D11Device_isConstPtr(self) + "; Count: " + tsD3D11Device_getCountPtr(self) + "; Internal: 0x" + tsD3D11Device_getInternalPtr(self).ToString("x8") + "; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner; }
		/// <summary>
		/// Allows a device to be tested as a condition. The null check short-circuits first, so a
		/// null reference gives false without calling the library; otherwise the native validity
		/// check decides.
		/// </summary>
		public static implicit operator bool(D3D11Device ptr) { return ptr != null && tsD3D11Device_isValidPtr(ptr.getSelf()); }
	}
}
