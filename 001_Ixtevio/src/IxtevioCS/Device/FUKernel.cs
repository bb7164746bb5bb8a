/*
 * Wraps a native kernel object that groups other kernels, using the shared self handle and owner
 * flag. It is built from an array of Kernel wrappers whose native pointers are passed in one call.
 * After that, a mask and indexed access to the grouped kernels are read and written through native
 * calls. Conversion to and from the base Kernel also goes through native cast functions.
 */
using System;
using System.Runtime.InteropServices;
namespace Ixtevio{
public sealed class FUKernel : Kernel{
	[DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsFUKernel_new();
	[DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsFUKernel_new_cAKb(IntPtr[] kernels, uint kernels_size, bool owner);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern void tsFUKernel_delete(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern bool tsFUKernel_equalPtr(HandleRef self, HandleRef ptr);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsFUKernel_copyPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsFUKernel_clonePtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern void tsFUKernel_clearPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern void tsFUKernel_destroyPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern void tsFUKernel_acquirePtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern void tsFUKernel_unacquirePtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern bool tsFUKernel_isValidPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern bool tsFUKernel_isOwnerPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern bool tsFUKernel_isConstPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern uint tsFUKernel_getCountPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsFUKernel_getInternalPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern bool tsFUKernel_equalKernelPtr(HandleRef self, HandleRef ptr);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsFUKernel_castKernelPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsFUKernel_baseKernelPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern void tsFUKernel_setMask(HandleRef self, uint mask);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern uint tsFUKernel_getMask(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern uint tsFUKernel_getNumKernels(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsFUKernel_getKernel_cu(HandleRef self, uint index);
	public FUKernel(){
		self = new HandleRef(this, tsFUKernel_new());
		owner = true;
	}
	/// <summary>
	/// The owner argument is passed only to the native constructor; it does not change this
	/// wrapper's owner field.
	/// </summary>
	public FUKernel(Kernel[] kernels, Boolean owner = false){
		// Builds a parallel array of raw pointers for marshaling; a null array or a null element
		// throws here before any native call. An empty array passes a zero count.
		IntPtr[] kernels_ = new IntPtr[kernels.Length];
		for(int i = 0; i < kernels.Length; i++) kernels_[i] = kernels[i].getSelfPtr();
		self = new HandleRef(this, tsFUKernel_new_cAKb(kernels_, (uint)kernels.Length, owner));
		// The qualifier is required because the parameter named owner hides the field; the wrapper
		// always owns the new native group.
		this.owner = true;
	}
	/// <summary>
	/// Copies through the native copyPtr and owns the result.
	/// </summary>
	public FUKernel(FUKernel ptr){
		self = new HandleRef(this, tsFUKernel_copyPtr(ptr.getSelf()));
		owner = true;
	}
	/// <summary>
	/// Wraps an existing pointer without copying it and takes ownership from the native flag.
	/// </summary>
	public FUKernel(IntPtr ptr){
		self = new HandleRef(this, ptr);
		owner = tsFUKernel_isOwnerPtr(self);
	}
	/// <summary>
	/// Casts a generic Kernel on the native side; owner is not assigned by this constructor.
	/// </summary>
	public FUKernel(Kernel ptr){
		self = new HandleRef(this, tsFUKernel_castKernelPtr(ptr.getSelf()));
	}
	/// <summary>
	/// Returns a new Kernel wrapper around the native base pointer.
	/// </summary>
	public Kernel toKernel(){
		return new Kernel(tsFUKernel_baseKernelPtr(self));
	}
	/// <summary>
	/// The mask is passed through unchanged; no bits are checked on the managed side.
	/// </summary>
	public void setMask(uint mask){
		tsFUKernel_setMask(self, mask);
	}
	public uint getMask(){
		return tsFUKernel_getMask(self);
	}
	/// <summary>
	/// Gives the count to use as the exclusive upper bound for getKernel.
	/// </summary>
	public uint getNumKernels(){
		return tsFUKernel_getNumKernels(self);
	}
	/// <summary>
	/// The index is not range-checked here, and the returned pointer is wrapped in a plain Kernel,
	/// not in a subclass.
	/// </summary>
	public Kernel getKernel(uint index){
		return new Kernel(tsFUKernel_getKernel_cu(self, index));
	}
	public override string ToString(){
		// The native owner flag comes first and the managed field last; pointers are shown as at
		// least eight hex digits.
		return "Ixtevio.FUKernel: Valid: " + tsFUKernel_isValidPtr(self) + "; Owner: " + tsFUKernel_isOwnerPtr(self) + "; Const: " + tsFUKernel_isConstPtr(self) + "; Count: " + tsFUKernel_getCountPtr(self) + "; Internal: 0x" + tsFUKernel_getInternalPtr(self).ToString("x8") + "; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner;
	}
	/// <summary>
	/// Returns false for a null reference without calling native code; otherwise returns the native
	/// validity flag.
	/// </summary>
	public static implicit operator Boolean(FUKernel ptr){
		return ptr != null && tsFUKernel_isValidPtr(ptr.getSelf());
	}
}
}
