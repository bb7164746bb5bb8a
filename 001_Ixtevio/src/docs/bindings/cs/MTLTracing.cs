/*
 * Wraps a native Metal tracing object so that managed code can reach its Metal descriptors and
 * acceleration structure through the common Tracing type. All the behaviour lives in the native
 * library, and each member passes the shared self handle to a matching exported function. The
 * constructors create, copy, adopt or cast a native handle, and the owner flag records whether the
 * wrapper treats itself as responsible for that handle. The Metal getters return raw pointers that
 * no managed object wraps.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace Ixtevio {

public sealed class MTLTracing : Tracing {
	[DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsMTLTracing_new();
	
	[DllImport("libIxtevioC_arm64.dylib")] private static extern void tsMTLTracing_delete(HandleRef self);
	
	[DllImport("libIxtevioC_arm64.dylib")] private static extern bool tsMTLTracing_equalPtr(HandleRef self, HandleRef ptr);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsMTLTracing_copyPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsMTLTracing_clonePtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern void tsMTLTracing_clearPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern void tsMTLTracing_destroyPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern void tsMTLTracing_acquirePtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern void tsMTLTracing_unacquirePtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern bool tsMTLTracing_isValidPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern bool tsMTLTracing_isOwnerPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern bool tsMTLTracing_isConstPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern uint tsMTLTracing_getCountPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsMTLTracing_getInternalPtr(HandleRef self);
	
	[DllImport("libIxtevioC_arm64.dylib")] private static extern bool tsMTLTracing_equalTracingPtr(HandleRef self, HandleRef ptr);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsMTLTracing_castTracingPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsMTLTracing_baseTracingPtr(HandleRef self);
	
	[DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsMTLTracing_getGeometryDesc(HandleRef self, uint index);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsMTLTracing_getPrimitiveDesc(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsMTLTracing_getInstanceDesc(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsMTLTracing_getAccelerationStructure(HandleRef self);
	
	/// <summary>
	/// Constructor
	/// </summary>
	public MTLTracing() {
		// A new native object is created here, so this wrapper becomes its owner.
		self = new HandleRef(this, tsMTLTracing_new());
		owner = true;
	}
	
	/// <summary>
	/// Copy constructor
	/// </summary>
	public MTLTracing(MTLTracing ptr) {
		// The copy is made from the source's native handle, and the new handle belongs to this
		// wrapper whether or not the source owned its own.
		self = new HandleRef(this, tsMTLTracing_copyPtr(ptr.getSelf()));
		owner = true;
	}
	public MTLTracing(IntPtr ptr) {
		self = new HandleRef(this, ptr);
		// For an adopted pointer, ownership comes from the native object itself, so a borrowed
		// pointer stays unowned.
		owner = tsMTLTracing_isOwnerPtr(self);
	}
	public MTLTracing(Tracing ptr) {
		// Casts the base handle to a Metal one on the native side, and owner is not assigned here.
		self = new HandleRef(this, tsMTLTracing_castTracingPtr(ptr.getSelf()));
	}
	
	/// <summary>
	/// Type conversion
	/// </summary>
	public new Tracing toTracing() { return new Tracing(tsMTLTracing_baseTracingPtr(self)); }
	
	/// <summary>
	/// Get Metal geometry desc
	/// </summary>
	public IntPtr getGeometryDesc(uint index) {
		// The index selects one geometry descriptor, and the pointer comes back raw, so the caller
		// must interpret it and the managed side does not manage its lifetime.
		return tsMTLTracing_getGeometryDesc(self, index);
	}
	
	/// <summary>
	/// Get Metal primitive desc
	/// </summary>
	public IntPtr getPrimitiveDesc() {
		// The pointer is passed through unchanged from the native call.
		return tsMTLTracing_getPrimitiveDesc(self);
	}
	
	/// <summary>
	/// Get Metal instance desc
	/// </summary>
	public IntPtr getInstanceDesc() {
		// The pointer is passed through unchanged from the native call, with no wrapper around it.
		return tsMTLTracing_getInstanceDesc(self);
	}
	
	/// <summary>
	/// Get acceleration structure
	/// </summary>
	public IntPtr getAccelerationStructure() {
		// The acceleration structure is exposed only as a raw pointer; unlike the tracing buffer
		// in the D3D12 and Vulkan wrappers, it is not wrapped in a Buffer.
		return tsMTLTracing_getAccelerationStructure(self);
	}
	
	/// <summary>
	/// Conversion to string
	/// </summary>
	public override string ToString() { return "Ixtevio.MTLTracing: Valid: " + tsMTLTracing_isValidPtr(self) + "; Owner: " + tsMTLTracing_isOwnerPtr(self) + "; Const: " + tsMTLTracing_isConstPtr(self) + "; Count: " + tsMTLTracing_getCountPtr(self) + "; Internal: 0x" + tsMTLTracing_getInternalPtr(self).ToString("x8") + "; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner; }
	
	/// <summary>
	/// Conversion to bool
	/// </summary>
	public static implicit operator bool(MTLTracing ptr) { return ptr != null && tsMTLTracing_isValidPtr(ptr.getSelf()); }
};

}
