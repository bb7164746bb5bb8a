/*
 * Gives managed code a handle-based wrapper around a native D3D12 shader, following the same
 * pattern as the other shader wrappers. Each call forwards the self HandleRef to an export of
 * libIxtevioC_arm64.dylib. Construction is the only place where self and owner are set. After
 * that, the object can be cast to and from the generic Shader, inspected, or asked for its shader
 * blob.
 */
using System;
using System.Runtime.InteropServices;

/*
 */
namespace Ixtevio {

/*
 */
public sealed class D3D12Shader : Shader {

	/*
	 */
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern IntPtr tsD3D12Shader_new();
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern void tsD3D12Shader_delete(HandleRef self);

	/*
	 */
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern IntPtr tsD3D12Shader_copyPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern IntPtr tsD3D12Shader_clonePtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern void tsD3D12Shader_clearPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern void tsD3D12Shader_destroyPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern bool tsD3D12Shader_equalPtr(HandleRef self, HandleRef ptr);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern void tsD3D12Shader_acquirePtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern void tsD3D12Shader_unacquirePtr(HandleRef self);

	/*
	 */
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern bool tsD3D12Shader_isValidPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern bool tsD3D12Shader_isOwnerPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern bool tsD3D12Shader_isConstPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern uint tsD3D12Shader_getCountPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern IntPtr tsD3D12Shader_getInternalPtr(HandleRef self);

	/*
	 */
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern bool tsD3D12Shader_equalShaderPtr(HandleRef self, HandleRef ptr);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern IntPtr tsD3D12Shader_castShaderPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern IntPtr tsD3D12Shader_baseShaderPtr(HandleRef self);

	/*
	 */
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern IntPtr tsD3D12Shader_getShaderBlob(HandleRef self);

	/*
	 */
	public D3D12Shader() {
		// Creates the native object, so this wrapper owns it.
		self = new HandleRef(this, tsD3D12Shader_new());
		owner = true;
	}
	public D3D12Shader(D3D12Shader ptr) {
		// Duplicates another wrapper's native object through copyPtr and owns the duplicate;
		// passing null throws before native code runs.
		self = new HandleRef(this, tsD3D12Shader_copyPtr(ptr.getSelf()));
		owner = true;
	}
	public D3D12Shader(IntPtr ptr) {
		self = new HandleRef(this, ptr);
		// Wraps a pointer obtained elsewhere and reads whether it owns that object from the native
		// side.
		owner = tsD3D12Shader_isOwnerPtr(self);
	}

	/*
	 */
	public D3D12Shader(Shader ptr) {
		// Relies on the native cast to get a D3D12 view of a generic Shader handle.
		self = new HandleRef(this, tsD3D12Shader_castShaderPtr(ptr.getSelf()));
	}
	public Shader toShader() {
		// Wraps the native base pointer of this object in a plain Shader.
		return new Shader(tsD3D12Shader_baseShaderPtr(self));
	}

	/*
	 */
	public IntPtr getShaderBlob() {
		// Hands back the native blob pointer unwrapped.
		return tsD3D12Shader_getShaderBlob(self);
	}

	/*
	 */
	public override string ToString() {
		// Combines native-reported state with the managed handle and owner field, so the native
		// and managed ownership views can be compared in one line.
		return "Ixtevio.D3D12Shader: Valid: " + tsD3D12Shader_isValidPtr(self) + "; Owner: " + tsD3D12Shader_isOwnerPtr(self) + "; Const: " + tsD3D12Shader_isConstPtr(self) + "; Count: " + tsD3D12Shader_getCountPtr(self) + "; Internal: 0x" + tsD3D12Shader_getInternalPtr(self).ToString("x8") + "; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner;
	}

	/*
	 */
	public static implicit operator bool(D3D12Shader ptr) {
		// A null reference returns false before native code is reached, thanks to short-circuit
		// evaluation.
		return ptr != null && tsD3D12Shader_isValidPtr(ptr.getSelf());
	}
}

/*
 */
} // namespace Ixtevio
