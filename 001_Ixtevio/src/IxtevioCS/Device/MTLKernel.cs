/*
 * Wraps a native Metal kernel object as a Kernel subclass whose pointer lives in the inherited
 * self handle. Constructors create, copy, adopt or cast native objects and set owner from the
 * source. The indirect flag is set and read through native calls. getComputeFunction returns the
 * native function pointer without wrapping it.
 */
using System;
using System.Runtime.InteropServices;
namespace Ixtevio{
public sealed class MTLKernel : Kernel{
	[DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsMTLKernel_new();
	[DllImport("libIxtevioC_arm64.dylib")] private static extern void tsMTLKernel_delete(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern bool tsMTLKernel_equalPtr(HandleRef self, HandleRef ptr);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsMTLKernel_copyPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsMTLKernel_clonePtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern void tsMTLKernel_clearPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern void tsMTLKernel_destroyPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern void tsMTLKernel_acquirePtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern void tsMTLKernel_unacquirePtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern bool tsMTLKernel_isValidPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern bool tsMTLKernel_isOwnerPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern bool tsMTLKernel_isConstPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern uint tsMTLKernel_getCountPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsMTLKernel_getInternalPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern bool tsMTLKernel_equalKernelPtr(HandleRef self, HandleRef ptr);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsMTLKernel_castKernelPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsMTLKernel_baseKernelPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern void tsMTLKernel_setIndirect(HandleRef self, bool enabled);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern bool tsMTLKernel_isIndirect(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsMTLKernel_getComputeFunction(HandleRef self);
	/// <summary>
	/// A newly created native object is owned by this wrapper.
	/// </summary>
	public MTLKernel(){
		self = new HandleRef(this, tsMTLKernel_new());
		owner = true;
	}
	/// <summary>
	/// The native copyPtr makes a separate handle, which this wrapper owns.
	/// </summary>
	public MTLKernel(MTLKernel ptr){
		self = new HandleRef(this, tsMTLKernel_copyPtr(ptr.getSelf()));
		owner = true;
	}
	/// <summary>
	/// Adopts the given pointer as is; whether this wrapper owns it is read from the native object.
	/// </summary>
	public MTLKernel(IntPtr ptr){
		self = new HandleRef(this, ptr);
		owner = tsMTLKernel_isOwnerPtr(self);
	}
	/// <summary>
	/// Relies on the native cast to turn a generic Kernel into this type; owner is not assigned
	/// here.
	/// </summary>
	public MTLKernel(Kernel ptr){
		self = new HandleRef(this, tsMTLKernel_castKernelPtr(ptr.getSelf()));
	}
	/// <summary>
	/// Produces a separate base Kernel wrapper from the native base pointer.
	/// </summary>
	public Kernel toKernel(){
		return new Kernel(tsMTLKernel_baseKernelPtr(self));
	}
	/// <summary>
	/// The managed Boolean is marshaled straight to the native flag; isIndirect reads the same
	/// native state back.
	/// </summary>
	public void setIndirect(Boolean enabled){
		tsMTLKernel_setIndirect(self, enabled);
	}
	public Boolean isIndirect(){
		return tsMTLKernel_isIndirect(self);
	}
	/// <summary>
	/// Returns a raw pointer that has no wrapper and no ownership tracking attached.
	/// </summary>
	public IntPtr getComputeFunction(){
		return tsMTLKernel_getComputeFunction(self);
	}
	public override string ToString(){
		// Reports native validity, owner, const, count and internal pointer, then the managed
		// owner field, so the two owner values can be compared.
		return "Ixtevio.MTLKernel: Valid: " + tsMTLKernel_isValidPtr(self) + "; Owner: " + tsMTLKernel_isOwnerPtr(self) + "; Const: " + tsMTLKernel_isConstPtr(self) + "; Count: " + tsMTLKernel_getCountPtr(self) + "; Internal: 0x" + tsMTLKernel_getInternalPtr(self).ToString("x8") + "; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner;
	}
	/// <summary>
	/// Null yields false before the native call; any other reference yields the native validity
	/// result.
	/// </summary>
	public static implicit operator Boolean(MTLKernel ptr){
		return ptr != null && tsMTLKernel_isValidPtr(ptr.getSelf());
	}
}
}
