/*
 * Wraps a native compute object built from a list of other Compute objects, using tsFUCompute_
 * entry points and the self handle and owner flag of its Compute base class. The array constructor
 * gathers each element's raw pointer and passes the whole list to native code in one call. After
 * that the members are reached only through getNumComputes and getCompute, and a mask value is
 * stored and read back through setMask and getMask.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixtevio {

public sealed class FUCompute : Compute {

	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsFUCompute_new") ]
	static extern IntPtr tsFUCompute_new();
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsFUCompute_new_cACb") ]
	static extern IntPtr tsFUCompute_new_cACb(IntPtr[] computes, uint computes_size, bool owner);
	[DllImport("libIxtevioC_arm64.dylib")]
	static extern void tsFUCompute_delete(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")]
	static extern bool tsFUCompute_equalPtr(HandleRef self, HandleRef ptr);
	[DllImport("libIxtevioC_arm64.dylib")]
	static extern IntPtr tsFUCompute_copyPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")]
	static extern IntPtr tsFUCompute_clonePtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")]
	static extern void tsFUCompute_clearPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")]
	static extern void tsFUCompute_destroyPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")]
	static extern void tsFUCompute_acquirePtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")]
	static extern void tsFUCompute_unacquirePtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")]
	static extern bool tsFUCompute_isValidPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")]
	static extern bool tsFUCompute_isOwnerPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")]
	static extern bool tsFUCompute_isConstPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")]
	static extern uint tsFUCompute_getCountPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")]
	static extern IntPtr tsFUCompute_getInternalPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")]
	static extern bool tsFUCompute_equalComputePtr(HandleRef self, HandleRef ptr);
	[DllImport("libIxtevioC_arm64.dylib")]
	static extern IntPtr tsFUCompute_castComputePtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")]
	static extern IntPtr tsFUCompute_baseComputePtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")]
	static extern void tsFUCompute_setMask(HandleRef self, uint mask);
	[DllImport("libIxtevioC_arm64.dylib")]
	static extern uint tsFUCompute_getMask(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")]
	static extern uint tsFUCompute_getNumComputes(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")]
	static extern IntPtr tsFUCompute_getCompute_cu(HandleRef self, uint index);

	public FUCompute() {
		self = new HandleRef(this, tsFUCompute_new());
		owner = true;
	}

	/// <summary>
	/// The parameter owner shadows the field: the caller's value travels to tsFUCompute_new_cACb
	/// with the pointer list, while this.owner is set true because this wrapper owns the combined
	/// object it just created.
	/// </summary>
	public FUCompute(Compute[] computes, bool owner = false) {
		// Each element contributes its getSelfPtr, so a null entry throws NullReferenceException
		// before any native call; an empty array sends a count of 0, and three computes give three
		// slots and computes_size 3.
		IntPtr[] computes_ptr = new IntPtr[computes.Length];
		for(int i = 0; i < computes.Length; i++) computes_ptr[i] = computes[i].getSelfPtr();
		self = new HandleRef(this, tsFUCompute_new_cACb(computes_ptr, (uint)computes.Length, owner));
		this.owner = true;
	}

	public FUCompute(FUCompute ptr) {
		self = new HandleRef(this, tsFUCompute_copyPtr(ptr.getSelf()));
		owner = true;
	}

	/// <summary>
	/// Adopts a native pointer, taking ownership only when tsFUCompute_isOwnerPtr reports it.
	/// </summary>
	public FUCompute(IntPtr ptr) {
		self = new HandleRef(this, ptr);
		owner = tsFUCompute_isOwnerPtr(self);
	}

	/// <summary>
	/// Casts an existing Compute through native code; owner keeps its false default, so this
	/// wrapper's finalizer never deletes the result.
	/// </summary>
	public FUCompute(Compute ptr) {
		self = new HandleRef(this, tsFUCompute_castComputePtr(ptr.getSelf()));
	}
	public Compute toCompute() {
		return new Compute(tsFUCompute_baseComputePtr(self));
	}

	public void setMask(uint mask) {
		tsFUCompute_setMask(self, mask);
	}
	public uint getMask() {
		return tsFUCompute_getMask(self);
	}
	public uint getNumComputes() {
		return tsFUCompute_getNumComputes(self);
	}
	/// <summary>
	/// Each call wraps the returned pointer in a new Compute; the index goes to native code with no
	/// bounds check here against getNumComputes.
	/// </summary>
	public Compute getCompute(uint index) {
		return new Compute(tsFUCompute_getCompute_cu(self, index));
	}

	public override string ToString() {
		return "Ixtevio.FUCompute: Valid: " + tsFUCompute_isValidPtr(self) + "; Owner: " + tsFUCompute_isOwnerPtr(self) + "; Const: " + tsFUCompute_isConstPtr(self) + "; Count: " + tsFUCompute_getCountPtr(self) + "; Internal: 0x" + tsFUCompute_getInternalPtr(self).ToString("x8") + "; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner;
	}
	/// <summary>
	/// Chosen over any Compute conversion when the static type is FUCompute; a null reference gives
	/// false with no native call.
	/// </summary>
	public static implicit operator bool(FUCompute ptr) {
		return ptr != null && tsFUCompute_isValidPtr(ptr.getSelf());
	}
}

}
