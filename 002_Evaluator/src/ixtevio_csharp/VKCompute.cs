/*
 * Wraps a native compute object and exposes raw handles held by it. Construction, copying,
 * adopting a raw pointer and casting from a base Compute follow the same ownership rules as
 * FUCompute, and toCompute gives the base view back. The command and descriptor getters return
 * bare IntPtr values, so no managed wrapper or owner flag is attached to them. update forwards to
 * the native object and reports nothing back.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixtevio {
	public sealed class VKCompute : Compute {
		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static IntPtr tsVKCompute_new();
		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static void tsVKCompute_delete(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static bool tsVKCompute_equalPtr(HandleRef self, HandleRef ptr);
		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static IntPtr tsVKCompute_copyPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static IntPtr tsVKCompute_clonePtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static void tsVKCompute_clearPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static void tsVKCompute_destroyPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static void tsVKCompute_acquirePtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static void tsVKCompute_unacquirePtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static bool tsVKCompute_isValidPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static bool tsVKCompute_isOwnerPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static bool tsVKCompute_isConstPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static uint tsVKCompute_getCountPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static IntPtr tsVKCompute_getInternalPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static bool tsVKCompute_equalComputePtr(HandleRef self, HandleRef ptr);
		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static IntPtr tsVKCompute_castComputePtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static IntPtr tsVKCompute_baseComputePtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static IntPtr tsVKCompute_getCommand(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static IntPtr tsVKCompute_getSamplerDescriptor(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static IntPtr tsVKCompute_getImageDescriptor(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static IntPtr tsVKCompute_getBufferDescriptor(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static IntPtr tsVKCompute_getTracingDescriptor(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static IntPtr tsVKCompute_getTexelDescriptor(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static void tsVKCompute_update(HandleRef self);

		/// <summary>
		/// Creates a fresh native object and marks this wrapper as its owner.
		/// </summary>
		public VKCompute() {
			self = new HandleRef(this, tsVKCompute_new());
			owner = true;
		}

		/// <summary>
		/// Takes ownership of the pointer returned by tsVKCompute_copyPtr, separately from ptr's
		/// object.
		/// </summary>
		public VKCompute(VKCompute ptr) {
			self = new HandleRef(this, tsVKCompute_copyPtr(ptr.getSelf()));
			owner = true;
		}

		/// <summary>
		/// Whether this wrapper owns the adopted pointer is decided by the native isOwnerPtr query.
		/// </summary>
		public VKCompute(IntPtr ptr) {
			self = new HandleRef(this, ptr);
			owner = tsVKCompute_isOwnerPtr(self);
		}

		/// <summary>
		/// The base handle is cast on the native side, and owner is not assigned here, unlike the
		/// other constructors.
		/// </summary>
		public VKCompute(Compute ptr) {
			self = new HandleRef(this, tsVKCompute_castComputePtr(ptr.getSelf()));
		}

		/// <summary>
		/// Returns the base view in a new Compute, whose constructor decides ownership of that
		/// pointer.
		/// </summary>
		public Compute toCompute() {
			return new Compute(tsVKCompute_baseComputePtr(self));
		}

		/// <summary>
		/// These getters return native handles as they are, with no wrapper, so nothing in this
		/// class releases them.
		/// </summary>
		public IntPtr getCommand() {
			return tsVKCompute_getCommand(self);
		}

		public IntPtr getSamplerDescriptor() {
			return tsVKCompute_getSamplerDescriptor(self);
		}

		public IntPtr getImageDescriptor() {
			return tsVKCompute_getImageDescriptor(self);
		}

		public IntPtr getBufferDescriptor() {
			return tsVKCompute_getBufferDescriptor(self);
		}

		public IntPtr getTracingDescriptor() {
			return tsVKCompute_getTracingDescriptor(self);
		}

		public IntPtr getTexelDescriptor() {
			return tsVKCompute_getTexelDescriptor(self);
		}

		/// <summary>
		/// Unlike Context.flush and finish, this returns no success flag to the caller.
		/// </summary>
		public void update() {
			tsVKCompute_update(self);
		}

		/// <summary>
		/// Prints native and managed ownership separately under the same label, as the other
		/// wrappers do.
		/// </summary>
		public override String ToString() {
			return
			"Ixtevio.VKCompute: " +
			"Valid: " + tsVKCompute_isValidPtr(self).ToString() + "; " +
			"Owner: " + tsVKCompute_isOwnerPtr(self).ToString() + "; " +
			"Const: " + tsVKCompute_isConstPtr(self).ToString() + "; " +
			"Count: " + tsVKCompute_getCountPtr(self).ToString() + "; " +
			"Internal: 0x" + tsVKCompute_getInternalPtr(self).ToString("x8") + "; " +
			"Self: 0x" + self.Handle.ToString("x8") + "; " +
			"Owner: " + owner.ToString();
		}

		/// <summary>
		/// A null reference gives false before any native call; otherwise the native validity check
		/// decides.
		/// </summary>
		public static implicit operator bool(VKCompute ptr) {
			return (ptr != null && tsVKCompute_isValidPtr(ptr.getSelf()));
		}
	}
}
