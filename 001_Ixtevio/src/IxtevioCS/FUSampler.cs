/*
 * Wraps a native sampler object from libIxtevioC_arm64.dylib that can be built over a list of
 * other samplers, forwarding each call through P/Invoke. Each constructor gets a native pointer by
 * creating a new object, copying another, adopting a raw pointer or casting a base Sampler. It
 * stores that pointer in the inherited self handle, along with the owner flag. Every public method
 * then passes self to the matching tsFUSampler function, so all calls after construction depend on
 * that handle. The mask and child-sampler accessors are plain forwards with no checks on the
 * managed side.
 */
using System;
using System.Runtime.InteropServices;

#pragma warning disable CS1591
#pragma warning disable CS8632

namespace Ixtevio {

public sealed class FUSampler : Sampler {

	/// <summary>
	/// Each import binds by name to a C export of the arm64 dylib. HandleRef arguments keep the
	/// managed wrapper reachable until the native call returns.
	/// </summary>
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern IntPtr tsFUSampler_new();
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern IntPtr tsFUSampler_new_cASb(
		IntPtr[] samplers,
		UInt32 samplers_size,
		bool owner
	);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern void tsFUSampler_delete(
		HandleRef self
	);

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern bool tsFUSampler_equalPtr(
		HandleRef self,
		HandleRef ptr
	);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern IntPtr tsFUSampler_copyPtr(
		HandleRef self
	);

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern IntPtr tsFUSampler_clonePtr(
		HandleRef self
	);

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern void tsFUSampler_clearPtr(
		HandleRef self
	);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern void tsFUSampler_destroyPtr(
		HandleRef self
	);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern void tsFUSampler_acquirePtr(
		HandleRef self
	);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern void tsFUSampler_unacquirePtr(
		HandleRef self
	);

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern bool tsFUSampler_isValidPtr(
		HandleRef self
	);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern bool tsFUSampler_isOwnerPtr(
		HandleRef self
	);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern bool tsFUSampler_isConstPtr(
		HandleRef self
	);

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern UInt32 tsFUSampler_getCountPtr(
		HandleRef self
	);

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern IntPtr tsFUSampler_getInternalPtr(
		HandleRef self
	);

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern bool tsFUSampler_equalSamplerPtr(
		HandleRef self,
		HandleRef ptr
	);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern IntPtr tsFUSampler_castSamplerPtr(
		HandleRef self
	);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern IntPtr tsFUSampler_baseSamplerPtr(
		HandleRef self
	);

	/** \name Parameters
	 *
	 *  @{
	 */

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern void tsFUSampler_setMask(
		HandleRef self,
		UInt32 mask
	);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern UInt32 tsFUSampler_getMask(
		HandleRef self
	);

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern UInt32 tsFUSampler_getNumSamplers(
		HandleRef self
	);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern IntPtr tsFUSampler_getSampler_cu(
		HandleRef self,
		UInt32 index
	);

	/** @} */


	public FUSampler() : base(true) {
		// The pointer returned by the native constructor becomes the handle, and owner is set true
		// for it.
		self = new HandleRef(this,tsFUSampler_new());
		owner = true;
	}
	public FUSampler(Sampler[] samplers,bool owner = false) : base(true) {
		// Each managed sampler is reduced to its native pointer in array order, so the native side
		// sees position i as samplers[i]. A null array or null element throws
		// NullReferenceException here, before any native call.
		IntPtr[] samplers_p = new IntPtr[samplers.Length];
		for(int samplers_i = 0;samplers_i < samplers.Length;++samplers_i) samplers_p[samplers_i] = samplers[samplers_i].getSelfPtr();
		// The owner parameter only goes to the native constructor. Because it shadows the field,
		// the next line needs this. to set the wrapper's own flag, which is always true here.
		self = new HandleRef(this,tsFUSampler_new_cASb(samplers_p, (UInt32)samplers.Length, owner));
		this.owner = true;
	}
	public FUSampler(FUSampler ptr) : base(true) {
		// Stores the pointer returned by the native copy call made on the other wrapper's handle.
		self = new HandleRef(this,tsFUSampler_copyPtr(ptr.getSelf()));
		owner = true;
	}
	public FUSampler(IntPtr ptr) : base(false) {
		self = new HandleRef(this,ptr);
		// An adopted pointer may or may not own its object, so the flag is read back from the
		// native side rather than assumed.
		owner = tsFUSampler_isOwnerPtr(self);
	}
	public FUSampler(Sampler ptr) : base(false) {
		// The native cast turns a base Sampler handle into this type's pointer, which is wrapped
		// as returned.
		self = new HandleRef(this,tsFUSampler_castSamplerPtr(ptr.getSelf()));
	}
	public Sampler toSampler() {
		// Goes the opposite way to the cast constructor, wrapping the native base pointer in a
		// plain Sampler.
		return new Sampler(tsFUSampler_baseSamplerPtr(self));
	}

	/** \name Parameters
	 *
	 *  @{
	 */

	public void setMask(UInt32 mask) {
		tsFUSampler_setMask(self,mask);
	}
	public UInt32 getMask() {
		return tsFUSampler_getMask(self);
	}

	public UInt32 getNumSamplers() {
		return tsFUSampler_getNumSamplers(self);
	}
	public Sampler getSampler(UInt32 index) {
		// index reaches the native call unchanged, with no bounds check against getNumSamplers
		// here. Each call wraps the result in a new Sampler.
		return new Sampler(tsFUSampler_getSampler_cu(self,index));
	}

	/** @} */


	public override string ToString() {
		// Builds a diagnostic line from native queries. The first Owner is the native flag and the
		// last is the managed field. Format x8 pads to at least eight hex digits, so a handle of
		// 0x1f2 prints as 0x000001f2.
		return (
			"Ixtevio.FUSampler: "
			+ "Valid: " + tsFUSampler_isValidPtr(self) + "; "
			+ "Owner: " + tsFUSampler_isOwnerPtr(self) + "; "
			+ "Const: " + tsFUSampler_isConstPtr(self) + "; "
			+ "Count: " + tsFUSampler_getCountPtr(self) + "; "
			+ "Internal: 0x" + tsFUSampler_getInternalPtr(self).ToString("x8") + "; "
			+ "Self: 0x" + self.Handle.ToString("x8") + "; "
			+ "Owner: " + owner
		);
	}
	public static implicit operator bool(FUSampler ptr) {
		// The null test short-circuits, so a null reference yields false without entering native
		// code. Otherwise validity is decided natively.
		return ptr != null && tsFUSampler_isValidPtr(ptr.getSelf());
	}

};

} // namespace Ixtevio
