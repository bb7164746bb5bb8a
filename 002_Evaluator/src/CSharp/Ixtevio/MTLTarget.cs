using System;
using System.Runtime.InteropServices;
namespace Ixtevio {

/**
 * Metal target.
 */
public sealed class MTLTarget : Target {

	/**
	 * Constructors.
	 */
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern IntPtr tsMTLTarget_new();

	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern void tsMTLTarget_delete(HandleRef self);



	public MTLTarget() {
		// The new native object belongs to this wrapper, so owner is set. HandleRef keeps this
		// wrapper reachable until each native call using the handle returns.
		self = new HandleRef(this, tsMTLTarget_new());
		owner = true;
	}

	public MTLTarget(MTLTarget ptr) {
		// Copies through the other wrapper's handle, so a null argument throws
		// NullReferenceException. The copy is owned by this wrapper.
		self = new HandleRef(this, tsMTLTarget_copyPtr(ptr.getSelf()));
		owner = true;
	}

	public MTLTarget(IntPtr ptr) {
		self = new HandleRef(this, ptr);
		// A raw pointer is adopted as it is, and ownership is read back from the native object
		// rather than assumed.
		owner = tsMTLTarget_isOwnerPtr(self);
	}

	public MTLTarget(Target ptr) {
		// Converts a base Target handle through the native cast, so ptr must not be null.
		self = new HandleRef(this, tsMTLTarget_castTargetPtr(ptr.getSelf()));
	}



	/**
	 * Operators.
	 */
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern bool tsMTLTarget_equalPtr(HandleRef self, HandleRef ptr);



	/**
	 * Copy operations.
	 */
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern IntPtr tsMTLTarget_copyPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern IntPtr tsMTLTarget_clonePtr(HandleRef self);

	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern void tsMTLTarget_clearPtr(HandleRef self);



	/**
	 * Destroy operations.
	 */
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern void tsMTLTarget_destroyPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern void tsMTLTarget_acquirePtr(HandleRef self);

	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern void tsMTLTarget_unacquirePtr(HandleRef self);



	/**
	 * Base property functions are used to get the current status of the object. isOwner() function informs whether the object is an owner of internal data and can manage its lifetime. isConst() function informs whether or not the object data are constant.
	 */
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern bool tsMTLTarget_isValidPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern bool tsMTLTarget_isOwnerPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern bool tsMTLTarget_isConstPtr(HandleRef self);



	/**
	 * Count functions are used to get the current object allocation length.
	 */
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern UInt32 tsMTLTarget_getCountPtr(HandleRef self);



	/**
	 * Internal function gets underlying object pointer.
	 */
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern IntPtr tsMTLTarget_getInternalPtr(HandleRef self);



	/**
	 * Equality operator.
	 */
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern bool tsMTLTarget_equalTargetPtr(HandleRef self, HandleRef ptr);

	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern IntPtr tsMTLTarget_castTargetPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern IntPtr tsMTLTarget_baseTargetPtr(HandleRef self);



	/**
	 * Metal object.
	 */
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern IntPtr tsMTLTarget_getDescriptor(HandleRef self);



	/**
	 * Target creation.
	 */
	public Target toTarget() {
		// Returns a separate Target wrapper around the base pointer of the same native object.
		return new Target(tsMTLTarget_baseTargetPtr(self));
	}



	/**
	 * Metal target configuration.
	 */
	public IntPtr getDescriptor() {
		// The descriptor comes back as a raw native pointer with no managed wrapper.
		return tsMTLTarget_getDescriptor(self);
	}



	/**
	 * Check whether the object is valid.
	 */
	public override String ToString() {
		// Owner appears twice: first the native flag, then the managed field, so a mismatch shows.
		// "x8" pads to at least eight hex digits.
		return "Ixtevio.MTLTarget: Valid: " + tsMTLTarget_isValidPtr(self) + "; Owner: " + tsMTLTarget_isOwnerPtr(self) + "; Const: " + tsMTLTarget_isConstPtr(self) + "; Count: " + tsMTLTarget_getCountPtr(self) + "; Internal: 0x" + tsMTLTarget_getInternalPtr(self).ToString("x8") + "; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner;
	}

	public static implicit operator bool(MTLTarget ptr) {
		// A null wrapper gives false without any native call.
		return ptr != null && tsMTLTarget_isValidPtr(ptr.getSelf());
	}

}}
