/*
 * Wraps a native D3D11 shader object in a HandleRef so managed code can create, copy, adopt or
 * downcast one and read its device pointers. Every member is a P/Invoke into
 * libIxtevioC_arm64.dylib that takes the wrapper's self handle. The native object does all the
 * work, and this class only keeps the handle and the owner flag it inherits from Shader. The
 * constructors set self, and the other methods assume self is already set.
 */
using System;
using System.Runtime.InteropServices;

/*
 */
namespace Ixtevio {

/*
 */
public sealed class D3D11Shader : Shader {

	/*
	 */
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern IntPtr tsD3D11Shader_new();
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern void tsD3D11Shader_delete(HandleRef self);

	/*
	 */
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern IntPtr tsD3D11Shader_copyPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern IntPtr tsD3D11Shader_clonePtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern void tsD3D11Shader_clearPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern void tsD3D11Shader_destroyPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern bool tsD3D11Shader_equalPtr(HandleRef self, HandleRef ptr);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern void tsD3D11Shader_acquirePtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern void tsD3D11Shader_unacquirePtr(HandleRef self);

	/*
	 */
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern bool tsD3D11Shader_isValidPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern bool tsD3D11Shader_isOwnerPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern bool tsD3D11Shader_isConstPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern uint tsD3D11Shader_getCountPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern IntPtr tsD3D11Shader_getInternalPtr(HandleRef self);

	/*
	 */
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern bool tsD3D11Shader_equalShaderPtr(HandleRef self, HandleRef ptr);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern IntPtr tsD3D11Shader_castShaderPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern IntPtr tsD3D11Shader_baseShaderPtr(HandleRef self);

	/*
	 */
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern IntPtr tsD3D11Shader_getD3D11Shader(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern IntPtr tsD3D11Shader_getShaderBlob(HandleRef self);

	/*
	 */
	public D3D11Shader() {
		// Allocates a new native object and marks this wrapper as its owner.
		self = new HandleRef(this, tsD3D11Shader_new());
		owner = true;
	}
	public D3D11Shader(D3D11Shader ptr) {
		// Asks the native side to copy the other wrapper's object and owns the copy; a null
		// argument throws NullReferenceException before any native call is made.
		self = new HandleRef(this, tsD3D11Shader_copyPtr(ptr.getSelf()));
		owner = true;
	}
	public D3D11Shader(IntPtr ptr) {
		self = new HandleRef(this, ptr);
		// Adopts an existing pointer and asks the native object whether it is the owner instead of
		// assuming so.
		owner = tsD3D11Shader_isOwnerPtr(self);
	}

	/*
	 */
	public D3D11Shader(Shader ptr) {
		// Converts a generic Shader handle through the native cast function, so the result depends
		// on what object the base handle really refers to.
		self = new HandleRef(this, tsD3D11Shader_castShaderPtr(ptr.getSelf()));
	}
	public Shader toShader() {
		// Does the reverse conversion, wrapping the native base pointer in a new Shader.
		return new Shader(tsD3D11Shader_baseShaderPtr(self));
	}

	/*
	 */
	public IntPtr getD3D11Shader() {
		// Both getters return raw native pointers as they are, with no managed wrapper around
		// them.
		return tsD3D11Shader_getD3D11Shader(self);
	}
	public IntPtr getShaderBlob() {
		return tsD3D11Shader_getShaderBlob(self);
	}

	/*
	 */
	public override string ToString() {
		// Owner is reported twice, first as the native side sees it and then as the managed field,
		// so a mismatch shows up here; x8 pads the hex to at least eight digits and prints more
		// for wider addresses.
		return "Ixtevio.D3D11Shader: Valid: " + tsD3D11Shader_isValidPtr(self) + "; Owner: " + tsD3D11Shader_isOwnerPtr(self) + "; Const: " + tsD3D11Shader_isConstPtr(self) + "; Count: " + tsD3D11Shader_getCountPtr(self) + "; Internal: 0x" + tsD3D11Shader_getInternalPtr(self).ToString("x8") + "; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner;
	}

	/*
	 */
	public static implicit operator bool(D3D11Shader ptr) {
		// Short-circuit evaluation makes a null wrapper return false without any native call.
		return ptr != null && tsD3D11Shader_isValidPtr(ptr.getSelf());
	}
}

/*
 */
} // namespace Ixtevio
