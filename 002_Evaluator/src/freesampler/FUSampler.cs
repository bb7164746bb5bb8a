/*
 * Wraps a native sampler object from a dynamic library, which combines an array of other samplers
 * under a mask, behind a managed class built on Sampler. Each constructor stores the native
 * pointer in the inherited self handle and decides whether this wrapper owns it. Every other
 * method forwards that handle to the matching native entry point. Objects returned by the native
 * side, such as child samplers or the base view, are wrapped in new Sampler instances.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixtevio {

sealed public class FUSampler : Sampler {
	/// <summary>
	/// Each import passes self as a HandleRef, so the managed wrapper is not collected while the
	/// native call is still using its pointer.
	/// </summary>
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsFUSampler_new")]
	private static extern IntPtr tsFUSampler_new();
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsFUSampler_new_cASb")]
	private static extern IntPtr tsFUSampler_new_cASb(IntPtr[] samplers, uint samplers_size, bool owner);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsFUSampler_delete")]
	private static extern void tsFUSampler_delete(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsFUSampler_equalPtr")]
	private static extern bool tsFUSampler_equalPtr(HandleRef self, HandleRef ptr);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsFUSampler_copyPtr")]
	private static extern IntPtr tsFUSampler_copyPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsFUSampler_clonePtr")]
	private static extern IntPtr tsFUSampler_clonePtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsFUSampler_clearPtr")]
	private static extern void tsFUSampler_clearPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsFUSampler_destroyPtr")]
	private static extern void tsFUSampler_destroyPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsFUSampler_acquirePtr")]
	private static extern void tsFUSampler_acquirePtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsFUSampler_unacquirePtr")]
	private static extern void tsFUSampler_unacquirePtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsFUSampler_isValidPtr")]
	private static extern bool tsFUSampler_isValidPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsFUSampler_isOwnerPtr")]
	private static extern bool tsFUSampler_isOwnerPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsFUSampler_isConstPtr")]
	private static extern bool tsFUSampler_isConstPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsFUSampler_getCountPtr")]
	private static extern uint tsFUSampler_getCountPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsFUSampler_getInternalPtr")]
	private static extern IntPtr tsFUSampler_getInternalPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsFUSampler_equalSamplerPtr")]
	private static extern bool tsFUSampler_equalSamplerPtr(HandleRef self, HandleRef ptr);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsFUSampler_castSamplerPtr")]
	private static extern IntPtr tsFUSampler_castSamplerPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsFUSampler_baseSamplerPtr")]
	private static extern IntPtr tsFUSampler_baseSamplerPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsFUSampler_setMask")]
	private static extern void tsFUSampler_setMask(HandleRef self, uint mask);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsFUSampler_getMask")]
	private static extern uint tsFUSampler_getMask(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsFUSampler_getNumSamplers")]
	private static extern uint tsFUSampler_getNumSamplers(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsFUSampler_getSampler_cu")]
	private static extern IntPtr tsFUSampler_getSampler_cu(HandleRef self, uint index);

	// Create Free Sampler
	public FUSampler() {
		// The new native object is created here, so this wrapper owns it.
		self = new HandleRef(this, tsFUSampler_new());
		owner = true;
	}

	// Create Free Sampler
	public FUSampler(Sampler[] samplers, bool owner = false) {
		// Each element's native pointer is collected in order. A null array or element throws
		// before any native call is made.
		var samplers_ptr = new IntPtr[samplers.Length];
		for(int i = 0; i < samplers.Length; i++) samplers_ptr[i] = samplers[i].getSelfPtr();
		// The owner parameter is only forwarded to the native constructor. It hides the field of
		// the same name, so the next line needs this. to set the field.
		self = new HandleRef(this, tsFUSampler_new_cASb(samplers_ptr, (uint)samplers.Length, owner));
		this.owner = true;
	}

	// Copy constructor
	public FUSampler(FUSampler ptr) {
		// The native copy is made from the source's handle, and this wrapper owns the new copy.
		self = new HandleRef(this, tsFUSampler_copyPtr(ptr.getSelf()));
		owner = true;
	}

	// Ptr constructor
	public FUSampler(IntPtr ptr) {
		// Wraps an existing native pointer. Ownership is not assumed; the native object is asked
		// for it.
		self = new HandleRef(this, ptr);
		owner = tsFUSampler_isOwnerPtr(self);
	}

	// Sampler constructor
	public FUSampler(Sampler ptr) {
		// The cast from the general sampler is done by the native side on the given sampler's
		// handle.
		self = new HandleRef(this, tsFUSampler_castSamplerPtr(ptr.getSelf()));
	}

	// Safe upcast
	public Sampler toSampler() { return new Sampler(tsFUSampler_baseSamplerPtr(self)); }

	// Set mask
	public void setMask(uint mask) { tsFUSampler_setMask(self, mask); }

	// Get mask
	public uint getMask() { return tsFUSampler_getMask(self); }

	// Get the number of samplers
	public uint getNumSamplers() { return tsFUSampler_getNumSamplers(self); }

	// Get a sampler
	public Sampler getSampler(uint index) { return new Sampler(tsFUSampler_getSampler_cu(self, index)); }

	// String representation
	override public string ToString() {
		// Mixes the native view (valid, owner, const, count, internal pointer) with the managed
		// handle and owner field. For example, a handle of 0x1a2b prints as "Self: 0x00001a2b",
		// because "x8" pads to at least eight hex digits.
		return GetType().ToString() + ": Valid: " + tsFUSampler_isValidPtr(self) + "; Owner: " + tsFUSampler_isOwnerPtr(self) + "; Const: " + tsFUSampler_isConstPtr(self) + "; Count: " + tsFUSampler_getCountPtr(self) + "; Internal: 0x" + tsFUSampler_getInternalPtr(self).ToString("x8") + "; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner;
	}

	// Boolean operator
	static public implicit operator bool(FUSampler ptr) { return (object)ptr != null && tsFUSampler_isValidPtr(ptr.getSelf()); }
}

}
