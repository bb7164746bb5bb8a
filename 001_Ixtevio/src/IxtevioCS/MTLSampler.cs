/*
 * Wraps a native sampler object from libIxtevioC_arm64.dylib through P/Invoke, with an indirect
 * on/off switch as its only setting. Each constructor fills the inherited self handle and owner
 * flag by creating, copying, adopting or casting a native pointer. Every later method passes self
 * to the matching tsMTLSampler function. Conversion to and from the base Sampler goes through
 * native cast and base calls rather than managed casts.
 */
using System;
using System.Runtime.InteropServices;

#pragma warning disable CS1591
#pragma warning disable CS8632

namespace Ixtevio {

public sealed class MTLSampler : Sampler {

	/// <summary>
	/// Imports resolve by name against the arm64 dylib. Passing HandleRef keeps the wrapper alive
	/// for the duration of each call.
	/// </summary>
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern IntPtr tsMTLSampler_new();
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern void tsMTLSampler_delete(
		HandleRef self
	);

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern bool tsMTLSampler_equalPtr(
		HandleRef self,
		HandleRef ptr
	);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern IntPtr tsMTLSampler_copyPtr(
		HandleRef self
	);

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern IntPtr tsMTLSampler_clonePtr(
		HandleRef self
	);

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern void tsMTLSampler_clearPtr(
		HandleRef self
	);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern void tsMTLSampler_destroyPtr(
		HandleRef self
	);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern void tsMTLSampler_acquirePtr(
		HandleRef self
	);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern void tsMTLSampler_unacquirePtr(
		HandleRef self
	);

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern bool tsMTLSampler_isValidPtr(
		HandleRef self
	);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern bool tsMTLSampler_isOwnerPtr(
		HandleRef self
	);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern bool tsMTLSampler_isConstPtr(
		HandleRef self
	);

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern UInt32 tsMTLSampler_getCountPtr(
		HandleRef self
	);

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern IntPtr tsMTLSampler_getInternalPtr(
		HandleRef self
	);

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern bool tsMTLSampler_equalSamplerPtr(
		HandleRef self,
		HandleRef ptr
	);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern IntPtr tsMTLSampler_castSamplerPtr(
		HandleRef self
	);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern IntPtr tsMTLSampler_baseSamplerPtr(
		HandleRef self
	);

	/** \name Parameters
	 *
	 *  @{
	 */

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern void tsMTLSampler_setIndirect(
		HandleRef self,
		bool enabled
	);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern bool tsMTLSampler_isIndirect(
		HandleRef self
	);

	/** @} */


	public MTLSampler() : base(true) {
		// The freshly created native pointer becomes the handle, and the wrapper marks itself as
		// owner.
		self = new HandleRef(this,tsMTLSampler_new());
		owner = true;
	}
	public MTLSampler(MTLSampler ptr) : base(true) {
		// Stores the pointer the native copy call returns for the other wrapper's handle, with
		// owner set true.
		self = new HandleRef(this,tsMTLSampler_copyPtr(ptr.getSelf()));
		owner = true;
	}
	public MTLSampler(IntPtr ptr) : base(false) {
		self = new HandleRef(this,ptr);
		// Ownership of an adopted raw pointer is not known in managed code, so it is queried from
		// the native object.
		owner = tsMTLSampler_isOwnerPtr(self);
	}
	public MTLSampler(Sampler ptr) : base(false) {
		// The base handle is converted by the native cast function and wrapped as returned.
		self = new HandleRef(this,tsMTLSampler_castSamplerPtr(ptr.getSelf()));
	}
	public Sampler toSampler() {
		// Each call produces a new Sampler around the native base pointer.
		return new Sampler(tsMTLSampler_baseSamplerPtr(self));
	}

	/** \name Parameters
	 *
	 *  @{
	 */

	public void setIndirect(bool enabled) {
		// The flag is forwarded directly; isIndirect reads it back from the same native object.
		tsMTLSampler_setIndirect(self,enabled);
	}
	public bool isIndirect() {
		return tsMTLSampler_isIndirect(self);
	}

	/** @} */


	public override string ToString() {
		// Diagnostic text from native queries. The two Owner entries differ in source: the first
		// comes from native code, the last from the managed field. Format x8 pads handles to at
		// least eight hex digits.
		return (
			"Ixtevio.MTLSampler: "
			+ "Valid: " + tsMTLSampler_isValidPtr(self) + "; "
			+ "Owner: " + tsMTLSampler_isOwnerPtr(self) + "; "
			+ "Const: " + tsMTLSampler_isConstPtr(self) + "; "
			+ "Count: " + tsMTLSampler_getCountPtr(self) + "; "
			+ "Internal: 0x" + tsMTLSampler_getInternalPtr(self).ToString("x8") + "; "
			+ "Self: 0x" + self.Handle.ToString("x8") + "; "
			+ "Owner: " + owner
		);
	}
	public static implicit operator bool(MTLSampler ptr) {
		// A null reference returns false before any native call; otherwise the native validity
		// check decides.
		return ptr != null && tsMTLSampler_isValidPtr(ptr.getSelf());
	}

};

} // namespace Ixtevio
