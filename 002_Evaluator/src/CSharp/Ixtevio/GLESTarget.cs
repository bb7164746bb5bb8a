using System;
using System.Runtime.InteropServices;
namespace Ixtevio {

/**
 * OpenGL ES target.
 */
public sealed class GLESTarget : Target {

	/**
	 * Constructors.
	 */
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern IntPtr tsGLESTarget_new();

	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern void tsGLESTarget_delete(HandleRef self);



	public GLESTarget() {
		// The new native object belongs to this wrapper, so owner is set. HandleRef keeps this
		// wrapper reachable until each native call using the handle returns.
		self = new HandleRef(this, tsGLESTarget_new());
		owner = true;
	}

	public GLESTarget(GLESTarget ptr) {
		// Copies through the other wrapper's handle, so a null argument throws
		// NullReferenceException. The copy is owned by this wrapper.
		self = new HandleRef(this, tsGLESTarget_copyPtr(ptr.getSelf()));
		owner = true;
	}

	public GLESTarget(IntPtr ptr) {
		self = new HandleRef(this, ptr);
		// A raw pointer is adopted as it is, and ownership is read back from the native object
		// rather than assumed.
		owner = tsGLESTarget_isOwnerPtr(self);
	}

	public GLESTarget(Target ptr) {
		// Converts a base Target handle through the native cast, so ptr must not be null.
		self = new HandleRef(this, tsGLESTarget_castTargetPtr(ptr.getSelf()));
	}



	/**
	 * Operators.
	 */
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern bool tsGLESTarget_equalPtr(HandleRef self, HandleRef ptr);



	/**
	 * Copy operations.
	 */
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern IntPtr tsGLESTarget_copyPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern IntPtr tsGLESTarget_clonePtr(HandleRef self);

	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern void tsGLESTarget_clearPtr(HandleRef self);



	/**
	 * Destroy operations.
	 */
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern void tsGLESTarget_destroyPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern void tsGLESTarget_acquirePtr(HandleRef self);

	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern void tsGLESTarget_unacquirePtr(HandleRef self);



	/**
	 * Base property functions are used to get the current status of the object. isOwner() function informs whether the object is an owner of internal data and can manage its lifetime. isConst() function informs whether or not the object data are constant.
	 */
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern bool tsGLESTarget_isValidPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern bool tsGLESTarget_isOwnerPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern bool tsGLESTarget_isConstPtr(HandleRef self);



	/**
	 * Count functions are used to get the current object allocation length.
	 */
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern UInt32 tsGLESTarget_getCountPtr(HandleRef self);



	/**
	 * Internal function gets underlying object pointer.
	 */
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern IntPtr tsGLESTarget_getInternalPtr(HandleRef self);



	/**
	 * Equality operator.
	 */
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern bool tsGLESTarget_equalTargetPtr(HandleRef self, HandleRef ptr);

	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern IntPtr tsGLESTarget_castTargetPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern IntPtr tsGLESTarget_baseTargetPtr(HandleRef self);



	/**
	 * OpenGL ES object.
	 */
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern UInt32 tsGLESTarget_getFramebufferID(HandleRef self);



	/**
	 * Target creation.
	 */
	public Target toTarget() {
		// Returns a separate Target wrapper around the base pointer of the same native object.
		return new Target(tsGLESTarget_baseTargetPtr(self));
	}



	/**
	 * OpenGL ES target configuration.
	 */
	public uint getFramebufferID() {
		// The framebuffer ID is passed through unchanged as an unsigned 32-bit value.
		return tsGLESTarget_getFramebufferID(self);
	}



	/**
	 * Check whether the object is valid.
	 */
	public override String ToString() {
		// Owner appears twice: first the native flag, then the managed field, so a mismatch shows.
		// "x8" pads to at least eight hex digits.
		return "Ixtevio.GLESTarget: Valid: " + tsGLESTarget_isValidPtr(self) + "; Owner: " + tsGLESTarget_isOwnerPtr(self) + "; Const: " + tsGLESTarget_isConstPtr(self) + "; Count: " + tsGLESTarget_getCountPtr(self) + "; Internal: 0x" + tsGLESTarget_getInternalPtr(self).ToString("x8") + "; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner;
	}

	public static implicit operator bool(GLESTarget ptr) {
		// A null wrapper gives false without any native call.
		return ptr != null && tsGLESTarget_isValidPtr(ptr.getSelf());
	}

}}
