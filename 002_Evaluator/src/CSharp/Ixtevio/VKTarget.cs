using System;
using System.Runtime.InteropServices;
namespace Ixtevio {

/**
 * Vulkan target.
 */
public sealed class VKTarget : Target {

	/**
	 * Constructors.
	 */
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern IntPtr tsVKTarget_new();

	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern void tsVKTarget_delete(HandleRef self);



	public VKTarget() {
		// The new native object belongs to this wrapper, so owner is set. HandleRef keeps this
		// wrapper reachable until each native call using the handle returns.
		self = new HandleRef(this, tsVKTarget_new());
		owner = true;
	}

	public VKTarget(VKTarget ptr) {
		// Copies through the other wrapper's handle, so a null argument throws
		// NullReferenceException. The copy is owned by this wrapper.
		self = new HandleRef(this, tsVKTarget_copyPtr(ptr.getSelf()));
		owner = true;
	}

	public VKTarget(IntPtr ptr) {
		self = new HandleRef(this, ptr);
		// A raw pointer is adopted as it is, and ownership is read back from the native object
		// rather than assumed.
		owner = tsVKTarget_isOwnerPtr(self);
	}

	public VKTarget(Target ptr) {
		// Converts a base Target handle through the native cast, so ptr must not be null.
		self = new HandleRef(this, tsVKTarget_castTargetPtr(ptr.getSelf()));
	}



	/**
	 * Operators.
	 */
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern bool tsVKTarget_equalPtr(HandleRef self, HandleRef ptr);



	/**
	 * Copy operations.
	 */
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern IntPtr tsVKTarget_copyPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern IntPtr tsVKTarget_clonePtr(HandleRef self);

	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern void tsVKTarget_clearPtr(HandleRef self);



	/**
	 * Destroy operations.
	 */
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern void tsVKTarget_destroyPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern void tsVKTarget_acquirePtr(HandleRef self);

	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern void tsVKTarget_unacquirePtr(HandleRef self);



	/**
	 * Base property functions are used to get the current status of the object. isOwner() function informs whether the object is an owner of internal data and can manage its lifetime. isConst() function informs whether or not the object data are constant.
	 */
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern bool tsVKTarget_isValidPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern bool tsVKTarget_isOwnerPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern bool tsVKTarget_isConstPtr(HandleRef self);



	/**
	 * Count functions are used to get the current object allocation length.
	 */
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern UInt32 tsVKTarget_getCountPtr(HandleRef self);



	/**
	 * Internal function gets underlying object pointer.
	 */
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern IntPtr tsVKTarget_getInternalPtr(HandleRef self);



	/**
	 * Equality operator.
	 */
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern bool tsVKTarget_equalTargetPtr(HandleRef self, HandleRef ptr);

	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern IntPtr tsVKTarget_castTargetPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern IntPtr tsVKTarget_baseTargetPtr(HandleRef self);



	/**
	 * Vulkan object.
	 */
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern IntPtr tsVKTarget_getRenderPass(HandleRef self);

	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern IntPtr tsVKTarget_getFramebuffer(HandleRef self);



	/**
	 * Target creation.
	 */
	public Target toTarget() {
		// Returns a separate Target wrapper around the base pointer of the same native object.
		return new Target(tsVKTarget_baseTargetPtr(self));
	}



	/**
	 * Vulkan target configuration.
	 */
	public IntPtr getRenderPass() {
		// The render pass and framebuffer come back as raw native pointers with no managed
		// wrapper.
		return tsVKTarget_getRenderPass(self);
	}

	public IntPtr getFramebuffer() {
		return tsVKTarget_getFramebuffer(self);
	}



	/**
	 * Check whether the object is valid.
	 */
	public override String ToString() {
		// Owner appears twice: first the native flag, then the managed field, so a mismatch shows.
		// "x8" pads to at least eight hex digits.
		return "Ixtevio.VKTarget: Valid: " + tsVKTarget_isValidPtr(self) + "; Owner: " + tsVKTarget_isOwnerPtr(self) + "; Const: " + tsVKTarget_isConstPtr(self) + "; Count: " + tsVKTarget_getCountPtr(self) + "; Internal: 0x" + tsVKTarget_getInternalPtr(self).ToString("x8") + "; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner;
	}

	public static implicit operator bool(VKTarget ptr) {
		// A null wrapper gives false without any native call.
		return ptr != null && tsVKTarget_isValidPtr(ptr.getSelf());
	}

}}
