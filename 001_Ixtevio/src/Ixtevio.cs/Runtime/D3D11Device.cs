/*
 * Wraps a native Direct3D 11 device as a managed Device subclass, reaching it through P/Invoke
 * calls into libIxtevioC_arm64.dylib. Each constructor gets a native pointer from a matching
 * tsD3D11Device_ entry point and stores it in the inherited self handle, along with an owner flag.
 * Every later call passes self back to the library. Because self is a HandleRef, this managed
 * object stays reachable while a native call runs. Accessors return raw native pointers, and
 * ToString and the bool conversion ask the native side for its state.
 */
using System;
using System.Runtime.InteropServices;
namespace Ixtevio {
	public sealed class D3D11Device : Device {
		[DllImport("libIxtevioC_arm64.dylib")]
		static extern IntPtr tsD3D11Device_new();
		/// <summary>
		/// Creating a fresh native device makes this wrapper its owner. The Context, Surface and
		/// Window overloads below work the same way and differ only in which native factory gets
		/// the argument's handle. A null argument fails at getSelf() before the library is called.
		/// </summary>
		public D3D11Device() { self = new HandleRef(this, tsD3D11Device_new()); owner = true; }
		
		[DllImport("libIxtevioC_arm64.dylib")]
		static extern IntPtr tsD3D11Device_new_C(HandleRef context);
		public D3D11Device(Context context) { self = new HandleRef(this, tsD3D11Device_new_C(context.getSelf())); owner = true; }
		
		[DllImport("libIxtevioC_arm64.dylib")]
		static extern IntPtr tsD3D11Device_new_S(HandleRef surface);
		public D3D11Device(Surface surface) { self = new HandleRef(this, tsD3D11Device_new_S(surface.getSelf())); owner = true; }
		
		[DllImport("libIxtevioC_arm64.dylib")]
		static extern IntPtr tsD3D11Device_new_W(HandleRef window);
		public D3D11Device(Window window) { self = new HandleRef(this, tsD3D11Device_new_W(window.getSelf())); owner = true; }
		
		[DllImport("libIxtevioC_arm64.dylib")]
		static extern void tsD3D11Device_delete(HandleRef self);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		static extern bool tsD3D11Device_equalPtr(HandleRef self, HandleRef ptr);
		[DllImport("libIxtevioC_arm64.dylib")]
		static extern IntPtr tsD3D11Device_copyPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		static extern IntPtr tsD3D11Device_clonePtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		static extern void tsD3D11Device_clearPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		static extern void tsD3D11Device_destroyPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		static extern void tsD3D11Device_acquirePtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		static extern void tsD3D11Device_unacquirePtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		static extern bool tsD3D11Device_isValidPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		static extern bool tsD3D11Device_isOwnerPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		static extern bool tsD3D11Device_isConstPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		static extern uint tsD3D11Device_getCountPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		static extern IntPtr tsD3D11Device_getInternalPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		static extern bool tsD3D11Device_equalDevicePtr(HandleRef self, HandleRef ptr);
		[DllImport("libIxtevioC_arm64.dylib")]
		static extern IntPtr tsD3D11Device_castDevicePtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		static extern IntPtr tsD3D11Device_baseDevicePtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		static extern IntPtr tsD3D11Device_getD3D11Device(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		static extern IntPtr tsD3D11Device_getCommand(HandleRef self);
		
		/// <summary>
		/// The native copyPtr produces a pointer from the source's handle, and this wrapper owns
		/// the result. The source wrapper's own self and owner fields are not touched here.
		/// </summary>
		public D3D11Device(D3D11Device ptr) { self = new HandleRef(this, tsD3D11Device_copyPtr(ptr.getSelf())); owner = true; }
		/// <summary>
		/// Adopts an existing native pointer without creating anything. Ownership is not assumed:
		/// it is read back from the native object, so wrapping a pointer the library reports as
		/// non-owning leaves owner false.
		/// </summary>
		public D3D11Device(IntPtr ptr) { self = new HandleRef(this, ptr); owner = tsD3D11Device_isOwnerPtr(self); }
		/// <summary>
		/// Converts a generic Device through the native cast. Unlike the other constructors, this
		/// one never assigns owner, so the field keeps whatever value the base class gives it.
		/// </summary>
		public D3D11Device(Device ptr) { self = new HandleRef(this, tsD3D11Device_castDevicePtr(ptr.getSelf())); }
		
		/// <summary>
		/// Builds a new Device around the native base pointer, so the result is a separate managed
		/// wrapper that goes through Device's own IntPtr constructor.
		/// </summary>
		public Device toDevice() { return new Device(tsD3D11Device_baseDevicePtr(self)); }
		
		/// <summary>
		/// Both getters hand back the native pointers unchanged. Nothing on the managed side
		/// records or releases them.
		/// </summary>
		public IntPtr getD3D11Device() { return tsD3D11Device_getD3D11Device(self); }
		public IntPtr getCommand() { return tsD3D11Device_getCommand(self); }
		
		/// <summary>
		/// Puts native validity, ownership, const flag, count and internal pointer beside the
		/// managed handle and owner field. Format "x8" pads hex to at least eight digits, so a
		/// handle of 0x1a2b prints as 00001a2b, while a wider 64-bit address prints all its digits.
		/// Owner appears twice: first the native answer, then the managed field.
		/// </summary>
		public override string ToString() { return "Ixtevio.D3D11Device: Valid: " + tsD3D11Device_isValidPtr(self) + "; Owner: " + tsD3D11Device_isOwnerPtr(self) + "; Const: " + tsD3D11Device_isConstPtr(self) + "; Count: " + tsD3D11Device_getCountPtr(self) + "; Internal: 0x" + tsD3D11Device_getInternalPtr(self).ToString("x8") + "; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner; }
		/// <summary>
		/// Lets a device be tested directly in a condition. A null reference gives false without
		/// any native call; otherwise the answer is the native validity check.
		/// </summary>
		public static implicit operator bool(D3D11Device ptr) { return ptr != null && tsD3D11Device_isValidPtr(ptr.getSelf()); }
	}
}
