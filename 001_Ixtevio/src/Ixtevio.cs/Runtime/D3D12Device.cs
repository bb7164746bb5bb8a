/*
 * Wraps a native Direct3D 12 device as a Device subclass through P/Invoke into
 * libIxtevioC_arm64.dylib. Constructors obtain a native pointer from a tsD3D12Device_ factory,
 * copy or cast, then store it in the inherited self handle, and every method forwards self to the
 * library. Beyond the shared construction and inspection pattern, it lets callers tell the native
 * device the state of a Buffer or Texture. It also exposes raw native pointers for the device, its
 * queue and its command object. The wrapper holds no state of its own beyond self and owner.
 */
using System;
using System.Runtime.InteropServices;
namespace Ixtevio {
	public sealed class D3D12Device : Device {
		[DllImport("libIxtevioC_arm64.dylib")]
		static extern IntPtr tsD3D12Device_new();
		/// <summary>
		/// A newly created native device is owned by this wrapper, as are those from the Context,
		/// Surface and Window overloads that follow. Each overload passes only the argument's
		/// handle to its own factory.
		/// </summary>
		public D3D12Device() { self = new HandleRef(this, tsD3D12Device_new()); owner = true; }
		
		[DllImport("libIxtevioC_arm64.dylib")]
		static extern IntPtr tsD3D12Device_new_C(HandleRef context);
		public D3D12Device(Context context) { self = new HandleRef(this, tsD3D12Device_new_C(context.getSelf())); owner = true; }
		
		[DllImport("libIxtevioC_arm64.dylib")]
		static extern IntPtr tsD3D12Device_new_S(HandleRef surface);
		public D3D12Device(Surface surface) { self = new HandleRef(this, tsD3D12Device_new_S(surface.getSelf())); owner = true; }
		
		[DllImport("libIxtevioC_arm64.dylib")]
		static extern IntPtr tsD3D12Device_new_W(HandleRef window);
		public D3D12Device(Window window) { self = new HandleRef(this, tsD3D12Device_new_W(window.getSelf())); owner = true; }
		
		[DllImport("libIxtevioC_arm64.dylib")]
		static extern void tsD3D12Device_delete(HandleRef self);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		static extern bool tsD3D12Device_equalPtr(HandleRef self, HandleRef ptr);
		[DllImport("libIxtevioC_arm64.dylib")]
		static extern IntPtr tsD3D12Device_copyPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		static extern IntPtr tsD3D12Device_clonePtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		static extern void tsD3D12Device_clearPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		static extern void tsD3D12Device_destroyPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		static extern void tsD3D12Device_acquirePtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		static extern void tsD3D12Device_unacquirePtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		static extern bool tsD3D12Device_isValidPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		static extern bool tsD3D12Device_isOwnerPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		static extern bool tsD3D12Device_isConstPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		static extern uint tsD3D12Device_getCountPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		static extern IntPtr tsD3D12Device_getInternalPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		static extern bool tsD3D12Device_equalDevicePtr(HandleRef self, HandleRef ptr);
		[DllImport("libIxtevioC_arm64.dylib")]
		static extern IntPtr tsD3D12Device_castDevicePtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		static extern IntPtr tsD3D12Device_baseDevicePtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		static extern void tsD3D12Device_setBufferState(HandleRef self, HandleRef buffer, uint state);
		[DllImport("libIxtevioC_arm64.dylib")]
		static extern void tsD3D12Device_setTextureState(HandleRef self, HandleRef texture, uint state);
		[DllImport("libIxtevioC_arm64.dylib")]
		static extern IntPtr tsD3D12Device_getD3D12Device(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		static extern IntPtr tsD3D12Device_getQueue(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		static extern IntPtr tsD3D12Device_getCommand(HandleRef self);
		
		/// <summary>
		/// Ownership of the pointer returned by the native copyPtr goes to this wrapper. The source
		/// keeps its handle, since nothing here modifies it.
		/// </summary>
		public D3D12Device(D3D12Device ptr) { self = new HandleRef(this, tsD3D12Device_copyPtr(ptr.getSelf())); owner = true; }
		/// <summary>
		/// Takes a pointer made elsewhere as is. The owner flag comes from the native isOwnerPtr
		/// query, so a borrowed pointer is not treated as owned.
		/// </summary>
		public D3D12Device(IntPtr ptr) { self = new HandleRef(this, ptr); owner = tsD3D12Device_isOwnerPtr(self); }
		/// <summary>
		/// Goes through the native cast from a generic Device. This is the only constructor that
		/// leaves owner unassigned, so the base class's value stands.
		/// </summary>
		public D3D12Device(Device ptr) { self = new HandleRef(this, tsD3D12Device_castDevicePtr(ptr.getSelf())); }
		
		/// <summary>
		/// Returns a fresh Device wrapper for the native base pointer instead of returning this
		/// object.
		/// </summary>
		public Device toDevice() { return new Device(tsD3D12Device_baseDevicePtr(self)); }
		
		/// <summary>
		/// The handle from getSelf() and the state value are passed to the library as given.
		/// Nothing on this side checks the range of the uint, and a null buffer or texture fails at
		/// getSelf() before the native call.
		/// </summary>
		public void setBufferState(Buffer buffer, uint state) { tsD3D12Device_setBufferState(self, buffer.getSelf(), state); }
		public void setTextureState(Texture texture, uint state) { tsD3D12Device_setTextureState(self, texture.getSelf(), state); }
		
		/// <summary>
		/// These three return native pointers directly. The managed side neither wraps them nor
		/// manages their lifetime.
		/// </summary>
		public IntPtr getD3D12Device() { return tsD3D12Device_getD3D12Device(self); }
		public IntPtr getQueue() { return tsD3D12Device_getQueue(self); }
		public IntPtr getCommand() { return tsD3D12Device_getCommand(self); }
		
		/// <summary>
		/// Combines native status queries with the managed handle and owner field. Format "x8"
		/// gives lowercase hex of at least eight digits, so 0xff prints as 000000ff. The first
		/// Owner is the native report and the second is the local field, so the two can be
		/// compared.
		/// </summary>
		public override string ToString() { return "Ixtevio.D3D12Device: Valid: " + tsD3D12Device_isValidPtr(self) + "; Owner: " + tsD3D12Device_isOwnerPtr(self) + "; Const: " + tsD3D12Device_isConstPtr(self) + "; Count: " + tsD3D12Device_getCountPtr(self) + "; Internal: 0x" + tsD3D12Device_getInternalPtr(self).ToString("x8") + "; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner; }
		/// <summary>
		/// Null short-circuits to false before any native call; otherwise validity is decided by
		/// the library.
		/// </summary>
		public static implicit operator bool(D3D12Device ptr) { return ptr != null && tsD3D12Device_isValidPtr(ptr.getSelf()); }
	}
}
