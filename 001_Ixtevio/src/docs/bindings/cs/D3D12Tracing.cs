/*
 * Wraps a native D3D12 tracing object behind the managed Tracing hierarchy and calls into the
 * native library through P/Invoke for every operation. Each instance keeps the native handle in
 * self, which it shares with the base class, and every getter passes that handle to a matching
 * native function. The constructors create, copy, adopt or cast a native handle, and the owner
 * flag they set records whether this wrapper treats itself as responsible for that handle. The
 * D3D12 getters return raw pointers or a 64-bit value without wrapping them, while the tracing
 * buffer comes back wrapped in a Buffer.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace Ixtevio {

public sealed class D3D12Tracing : Tracing {
	[DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsD3D12Tracing_new();
	
	[DllImport("libIxtevioC_arm64.dylib")] private static extern void tsD3D12Tracing_delete(HandleRef self);
	
	/// <summary>
	/// These bool results use the default P/Invoke marshalling for bool, which reads a 4-byte
	/// native boolean.
	/// </summary>
	[DllImport("libIxtevioC_arm64.dylib")] private static extern bool tsD3D12Tracing_equalPtr(HandleRef self, HandleRef ptr);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsD3D12Tracing_copyPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsD3D12Tracing_clonePtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern void tsD3D12Tracing_clearPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern void tsD3D12Tracing_destroyPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern void tsD3D12Tracing_acquirePtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern void tsD3D12Tracing_unacquirePtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern bool tsD3D12Tracing_isValidPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern bool tsD3D12Tracing_isOwnerPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern bool tsD3D12Tracing_isConstPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern uint tsD3D12Tracing_getCountPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsD3D12Tracing_getInternalPtr(HandleRef self);
	
	[DllImport("libIxtevioC_arm64.dylib")] private static extern bool tsD3D12Tracing_equalTracingPtr(HandleRef self, HandleRef ptr);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsD3D12Tracing_castTracingPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsD3D12Tracing_baseTracingPtr(HandleRef self);
	
	[DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsD3D12Tracing_getGeometryDesc(HandleRef self, uint index);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsD3D12Tracing_getBuildInputs(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsD3D12Tracing_getPrebuildInfo(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsD3D12Tracing_getBuildDesc(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsD3D12Tracing_getTracingBuffer(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern ulong tsD3D12Tracing_getShaderResourceView(HandleRef self);
	
	/// <summary>
	/// Constructor
	/// </summary>
	public D3D12Tracing() {
		// A fresh native object is created here, so the wrapper marks itself as its owner.
		self = new HandleRef(this, tsD3D12Tracing_new());
		owner = true;
	}
	
	/// <summary>
	/// Copy constructor
	/// </summary>
	public D3D12Tracing(D3D12Tracing ptr) {
		// The native copy function returns a handle separate from the source's, and this wrapper
		// owns the new handle whether or not the source owned its own.
		self = new HandleRef(this, tsD3D12Tracing_copyPtr(ptr.getSelf()));
		owner = true;
	}
	public D3D12Tracing(IntPtr ptr) {
		self = new HandleRef(this, ptr);
		// Adopting an existing pointer takes the ownership flag from the native object itself, so
		// wrapping a borrowed pointer does not claim it.
		owner = tsD3D12Tracing_isOwnerPtr(self);
	}
	public D3D12Tracing(Tracing ptr) {
		// Turns a base Tracing handle into a D3D12 one through the native cast function, and owner
		// is not assigned here.
		self = new HandleRef(this, tsD3D12Tracing_castTracingPtr(ptr.getSelf()));
	}
	
	/// <summary>
	/// Type conversion
	/// </summary>
	public new Tracing toTracing() { return new Tracing(tsD3D12Tracing_baseTracingPtr(self)); }
	
	/// <summary>
	/// Get D3D12 geometry description
	/// </summary>
	public IntPtr getGeometryDesc(uint index) {
		// Returns the raw native pointer for the geometry at the given index, and no managed
		// object wraps it, so its meaning and lifetime stay on the native side.
		return tsD3D12Tracing_getGeometryDesc(self, index);
	}
	
	/// <summary>
	/// Get D3D12 build inputs
	/// </summary>
	public IntPtr getBuildInputs() {
		return tsD3D12Tracing_getBuildInputs(self);
	}
	
	/// <summary>
	/// Get D3D12 prebuild info
	/// </summary>
	public IntPtr getPrebuildInfo() {
		return tsD3D12Tracing_getPrebuildInfo(self);
	}
	
	/// <summary>
	/// Get D3D12 build desc
	/// </summary>
	public IntPtr getBuildDesc() {
		return tsD3D12Tracing_getBuildDesc(self);
	}
	
	/// <summary>
	/// Get tracing buffer
	/// </summary>
	public new Buffer getTracingBuffer() {
		// This member is declared with new, so it runs only when called through a D3D12Tracing
		// reference, and a call through a Tracing reference reaches the base member instead.
		return new Buffer(tsD3D12Tracing_getTracingBuffer(self));
	}
	
	/// <summary>
	/// Get acceleration structure shader resource view
	/// </summary>
	public ulong getShaderResourceView() {
		// The view comes back as a plain 64-bit value rather than as a pointer or a wrapper
		// object.
		return tsD3D12Tracing_getShaderResourceView(self);
	}
	
	/// <summary>
	/// Conversion to string
	/// </summary>
	public override string ToString() { return "Ixtevio.D3D12Tracing: Valid: " + tsD3D12Tracing_isValidPtr(self) + "; Owner: " + tsD3D12Tracing_isOwnerPtr(self) + "; Const: " + tsD3D12Tracing_isConstPtr(self) + "; Count: " + tsD3D12Tracing_getCountPtr(self) + "; Internal: 0x" + tsD3D12Tracing_getInternalPtr(self).ToString("x8") + "; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner; }
	
	/// <summary>
	/// Conversion to bool
	/// </summary>
	public static implicit operator bool(D3D12Tracing ptr) { return ptr != null && tsD3D12Tracing_isValidPtr(ptr.getSelf()); }
};

}
