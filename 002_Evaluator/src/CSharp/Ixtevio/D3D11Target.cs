using System;
using System.Runtime.InteropServices;
namespace Ixtevio {

/**
 * Direct3D 11 target.
 */
public sealed class D3D11Target : Target {

	/**
	 * Constructors.
	 */
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern IntPtr tsD3D11Target_new();

	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern void tsD3D11Target_delete(HandleRef self);



	public D3D11Target() {
		self = new HandleRef(this, tsD3D11Target_new());
		owner = true;
	}

	public D3D11Target(D3D11Target ptr) {
		self = new HandleRef(this, tsD3D11Target_copyPtr(ptr.getSelf()));
		owner = true;
	}

	public D3D11Target(IntPtr ptr) {
		self = new HandleRef(this, ptr);
		owner = tsD3D11Target_isOwnerPtr(self);
	}

	public D3D11Target(Target ptr) {
		self = new HandleRef(this, tsD3D11Target_castTargetPtr(ptr.getSelf()));
	}



	/**
	 * Operators.
	 */
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern bool tsD3D11Target_equalPtr(HandleRef self, HandleRef ptr);



	/**
	 * Copy operations.
	 */
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern IntPtr tsD3D11Target_copyPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern IntPtr tsD3D11Target_clonePtr(HandleRef self);

	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern void tsD3D11Target_clearPtr(HandleRef self);



	/**
	 * Destroy operations.
	 */
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern void tsD3D11Target_destroyPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern void tsD3D11Target_acquirePtr(HandleRef self);

	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern void tsD3D11Target_unacquirePtr(HandleRef self);



	/**
	 * Base property functions are used to get the current status of the object. isOwner() function informs whether the object is an owner of internal data and can manage its lifetime. isConst() function informs whether or not the object data are constant.
	 */
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern bool tsD3D11Target_isValidPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern bool tsD3D11Target_isOwnerPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern bool tsD3D11Target_isConstPtr(HandleRef self);



	/**
	 * Count functions are used to get the current object allocation length.
	 */
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern UInt32 tsD3D11Target_getCountPtr(HandleRef self);



	/**
	 * Internal function gets underlying object pointer.
	 */
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern IntPtr tsD3D11Target_getInternalPtr(HandleRef self);



	/**
	 * Equality operator.
	 */
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern bool tsD3D11Target_equalTargetPtr(HandleRef self, HandleRef ptr);

	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern IntPtr tsD3D11Target_castTargetPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern IntPtr tsD3D11Target_baseTargetPtr(HandleRef self);



	/**
	 * Direct3D 11 object.
	 */
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern IntPtr tsD3D11Target_getRenderTargetViews(HandleRef self);

	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern IntPtr tsD3D11Target_getDepthStencilView(HandleRef self);



	/**
	 * Target creation.
	 */
	public Target toTarget() {
		return new Target(tsD3D11Target_baseTargetPtr(self));
	}



	/**
	 * Direct3D 11 render target configuration.
	 */
	public IntPtr[] getRenderTargetViews() {
		return Base.getArray<IntPtr>(tsD3D11Target_getRenderTargetViews(self), getNumTargets());
	}

	public IntPtr getDepthStencilView() {
		return tsD3D11Target_getDepthStencilView(self);
	}



	/**
	 * Check whether the object is valid.
	 */
	public override String ToString() {
		return "Ixtevio.D3D11Target: Valid: " + tsD3D11Target_isValidPtr(self) + "; Owner: " + tsD3D11Target_isOwnerPtr(self) + "; Const: " + tsD3D11Target_isConstPtr(self) + "; Count: " + tsD3D11Target_getCountPtr(self) + "; Internal: 0x" + tsD3D11Target_getInternalPtr(self).ToString("x8") + "; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner;
	}

	public static implicit operator bool(D3D11Target ptr) {
		return ptr != null && tsD3D11Target_isValidPtr(ptr.getSelf());
	}

}}
