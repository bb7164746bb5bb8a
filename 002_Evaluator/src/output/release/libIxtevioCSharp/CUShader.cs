/*
 * Wraps a native CUShader object from libIxtevioC_arm64d.dylib in a managed Shader subclass, and
 * each member forwards to a matching tsCUShader_ C function through P/Invoke. The native pointer
 * lives in the inherited self handle, and each constructor decides how the owner flag is set.
 * Conversions run both ways: a base Shader handle is narrowed through castShaderPtr, and toShader
 * widens back through baseShaderPtr.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixtevio {

public sealed class CUShader : Shader {

	/// <summary>
	/// Every native call receives self as a HandleRef, so the managed wrapper stays reachable until
	/// the call returns.
	/// </summary>
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern IntPtr tsCUShader_new();
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern void tsCUShader_delete(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern bool tsCUShader_equalPtr(HandleRef self, HandleRef ptr);
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern IntPtr tsCUShader_copyPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern IntPtr tsCUShader_clonePtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern void tsCUShader_clearPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern void tsCUShader_destroyPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern void tsCUShader_acquirePtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern void tsCUShader_unacquirePtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern bool tsCUShader_isValidPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern bool tsCUShader_isOwnerPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern bool tsCUShader_isConstPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern uint tsCUShader_getCountPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern IntPtr tsCUShader_getInternalPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern bool tsCUShader_equalShaderPtr(HandleRef self, HandleRef ptr);
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern IntPtr tsCUShader_castShaderPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern IntPtr tsCUShader_baseShaderPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern IntPtr tsCUShader_getModule(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern IntPtr tsCUShader_getFunction(HandleRef self);

	/// <summary>
	/// Creates a fresh native object and marks this wrapper as its owner.
	/// </summary>
	public CUShader() {
		self = new HandleRef(this, tsCUShader_new());
		owner = true;
	}

	/// <summary>
	/// Duplicates the native object behind another CUShader through copyPtr; a null argument throws
	/// NullReferenceException at getSelf before any native call.
	/// </summary>
	public CUShader(CUShader ptr) {
		self = new HandleRef(this, tsCUShader_copyPtr(ptr.getSelf()));
		owner = true;
	}

	/// <summary>
	/// Wraps an existing pointer without copying it, and takes ownership from what the native side
	/// reports for that pointer.
	/// </summary>
	public CUShader(IntPtr ptr) {
		self = new HandleRef(this, ptr);
		owner = tsCUShader_isOwnerPtr(self);
	}

	/// <summary>
	/// Builds a CUShader view of a base Shader handle through the native cast.
	/// </summary>
	public CUShader(Shader ptr) {
		self = new HandleRef(this, tsCUShader_castShaderPtr(ptr.getSelf()));
	}

	/// <summary>
	/// Returns a new Shader wrapper around the pointer that baseShaderPtr yields for this object.
	/// </summary>
	public Shader toShader() {
		return new Shader(tsCUShader_baseShaderPtr(self));
	}

	/// <summary>
	/// Hands back a raw native pointer; nothing here wraps or releases it.
	/// </summary>
	public IntPtr getModule() {
		return tsCUShader_getModule(self);
	}

	public IntPtr getFunction() {
		return tsCUShader_getFunction(self);
	}

	/// <summary>
	/// The first Owner value comes from isOwnerPtr and the last from the managed owner field, so
	/// the two can be compared; x8 prints lowercase hex padded to at least eight digits, so 0x1f
	/// shows as 0x0000001f.
	/// </summary>
	public override String ToString() {
		return "Ixtevio.CUShader: " +
		       "Valid: " + tsCUShader_isValidPtr(self) + "; " +
		       "Owner: " + tsCUShader_isOwnerPtr(self) + "; " +
		       "Const: " + tsCUShader_isConstPtr(self) + "; " +
		       "Count: " + tsCUShader_getCountPtr(self) + "; " +
		       "Internal: 0x" + tsCUShader_getInternalPtr(self).ToString("x8") + "; " +
		       "Self: 0x" + self.Handle.ToString("x8") + "; " +
		       "Owner: " + owner;
	}

	/// <summary>
	/// Lets a CUShader stand in a condition: null yields false without any native call, otherwise
	/// isValidPtr decides.
	/// </summary>
	public static implicit operator bool(CUShader ptr) {
		return ptr != null && tsCUShader_isValidPtr(ptr.getSelf());
	}
}

}
