/*
 * Wraps a native object, seen through the Compute base type, that groups several compute objects
 * and carries a mask. It follows the same handle-and-owner pattern as Context, using the self and
 * owner fields it inherits. It can also be built from a plain Compute by a native cast, and
 * toCompute turns it back into one. Contained computes are read by index, and each one comes back
 * in a fresh Compute wrapper.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixtevio {
	public sealed class FUCompute : Compute {
		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static IntPtr tsFUCompute_new();
		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static IntPtr tsFUCompute_new_cACb(IntPtr [] computes, uint computes_size, bool owner);
		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static void tsFUCompute_delete(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static bool tsFUCompute_equalPtr(HandleRef self, HandleRef ptr);
		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static IntPtr tsFUCompute_copyPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static IntPtr tsFUCompute_clonePtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static void tsFUCompute_clearPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static void tsFUCompute_destroyPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static void tsFUCompute_acquirePtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static void tsFUCompute_unacquirePtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static bool tsFUCompute_isValidPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static bool tsFUCompute_isOwnerPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static bool tsFUCompute_isConstPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static uint tsFUCompute_getCountPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static IntPtr tsFUCompute_getInternalPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static bool tsFUCompute_equalComputePtr(HandleRef self, HandleRef ptr);
		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static IntPtr tsFUCompute_castComputePtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static IntPtr tsFUCompute_baseComputePtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static void tsFUCompute_setMask(HandleRef self, uint mask);
		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static uint tsFUCompute_getMask(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static uint tsFUCompute_getNumComputes(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static IntPtr tsFUCompute_getCompute_cu(HandleRef self, uint index);

		public FUCompute() {
			self = new HandleRef(this, tsFUCompute_new());
			owner = true;
		}

		/// <summary>
		/// Gathers each compute's raw pointer into an array and passes it with its length, so an
		/// empty array gives a count of zero. The owner parameter hides the field, so it only
		/// reaches the native constructor, while this.owner marks the wrapper as owner.
		/// </summary>
		public FUCompute(Compute [] computes, bool owner = false) {
			IntPtr [] computes_ptrs = new IntPtr [computes.Length];
			for(int i = 0; i < computes.Length; i++) computes_ptrs[i] = computes[i].getSelfPtr();
			self = new HandleRef(this, tsFUCompute_new_cACb(computes_ptrs, (uint)computes.Length, owner));
			this.owner = true;
		}

		public FUCompute(FUCompute ptr) {
			// Owns the pointer returned by the native copy, independently of ptr.
			self = new HandleRef(this, tsFUCompute_copyPtr(ptr.getSelf()));
			owner = true;
		}

		public FUCompute(IntPtr ptr) {
			self = new HandleRef(this, ptr);
			// Ownership of an adopted pointer is read from the native side, not assumed.
			owner = tsFUCompute_isOwnerPtr(self);
		}

		/// <summary>
		/// The native cast turns the base handle into this type's pointer. Unlike every other
		/// constructor here, this one does not assign owner.
		/// </summary>
		public FUCompute(Compute ptr) {
			self = new HandleRef(this, tsFUCompute_castComputePtr(ptr.getSelf()));
		}

		/// <summary>
		/// Wraps the base pointer in a new Compute, so that constructor decides its ownership.
		/// </summary>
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
		/// Managed code does no range check on index; getNumComputes gives the count to iterate
		/// against.
		/// </summary>
		public Compute getCompute(uint index) {
			return new Compute(tsFUCompute_getCompute_cu(self, index));
		}

		/// <summary>
		/// Same layout as Context.ToString, with native ownership first and the managed flag last.
		/// </summary>
		public override String ToString() {
			return
			"Ixtevio.FUCompute: " +
			"Valid: " + tsFUCompute_isValidPtr(self).ToString() + "; " +
			"Owner: " + tsFUCompute_isOwnerPtr(self).ToString() + "; " +
			"Const: " + tsFUCompute_isConstPtr(self).ToString() + "; " +
			"Count: " + tsFUCompute_getCountPtr(self).ToString() + "; " +
			"Internal: 0x" + tsFUCompute_getInternalPtr(self).ToString("x8") + "; " +
			"Self: 0x" + self.Handle.ToString("x8") + "; " +
			"Owner: " + owner.ToString();
		}

		/// <summary>
		/// A null reference gives false without a native call; otherwise the native validity check
		/// decides.
		/// </summary>
		public static implicit operator bool(FUCompute ptr) {
			return (ptr != null && tsFUCompute_isValidPtr(ptr.getSelf()));
		}
	}
}
