/*
 * Wraps a native VKShader object from libIxtevioC_arm64d.dylib in a managed Shader subclass,
 * forwarding each member to a tsVKShader_ C function through P/Invoke. The native pointer sits in
 * the inherited self handle, and the constructors set the owner flag according to where the
 * pointer came from. Besides casting between VKShader and Shader, it only exposes a raw module
 * pointer.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixtevio {

public sealed class VKShader : Shader {

	/// <summary>
	/// Native calls receive self as a HandleRef, keeping this wrapper reachable while each call
	/// runs.
	/// </summary>
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern IntPtr tsVKShader_new();
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern void tsVKShader_delete(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern bool tsVKShader_equalPtr(HandleRef self, HandleRef ptr);
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern IntPtr tsVKShader_copyPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern IntPtr tsVKShader_clonePtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern void tsVKShader_clearPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern void tsVKShader_destroyPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern void tsVKShader_acquirePtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern void tsVKShader_unacquirePtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern bool tsVKShader_isValidPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern bool tsVKShader_isOwnerPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern bool tsVKShader_isConstPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern uint tsVKShader_getCountPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern IntPtr tsVKShader_getInternalPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern bool tsVKShader_equalShaderPtr(HandleRef self, HandleRef ptr);
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern IntPtr tsVKShader_castShaderPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern IntPtr tsVKShader_baseShaderPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern IntPtr tsVKShader_getModule(HandleRef self);

	/// <summary>
	/// Allocates a native object and records this wrapper as its owner.
	/// </summary>
	public VKShader() {
		self = new HandleRef(this, tsVKShader_new());
		owner = true;
	}

	/// <summary>
	/// Copies another VKShader's native object with copyPtr and owns the result; null input throws
	/// NullReferenceException at getSelf.
	/// </summary>
	public VKShader(VKShader ptr) {
		self = new HandleRef(this, tsVKShader_copyPtr(ptr.getSelf()));
		owner = true;
	}

	/// <summary>
	/// Wraps the given pointer without copying, taking ownership from the native isOwnerPtr answer.
	/// </summary>
	public VKShader(IntPtr ptr) {
		self = new HandleRef(this, ptr);
		owner = tsVKShader_isOwnerPtr(self);
	}

	/// <summary>
	/// Narrows a base Shader handle to a VKShader pointer through the native cast.
	/// </summary>
	public VKShader(Shader ptr) {
		self = new HandleRef(this, tsVKShader_castShaderPtr(ptr.getSelf()));
	}

	/// <summary>
	/// Returns a new Shader wrapper over the pointer from baseShaderPtr.
	/// </summary>
	public Shader toShader() {
		return new Shader(tsVKShader_baseShaderPtr(self));
	}

	/// <summary>
	/// Returns the native module pointer as is; it is not wrapped or released here.
	/// </summary>
	public IntPtr getModule() {
		return tsVKShader_getModule(self);
	}

	/// <summary>
	/// The first Owner reflects native ownership and the last the managed owner field; x8 formats
	/// hex to at least eight digits, so 0xabc becomes 0x00000abc.
	/// </summary>
	public override String ToString() {
		return "Ixtevio.VKShader: " +
		       "Valid: " + tsVKShader_isValidPtr(self) + "; " +
		       "Owner: " + tsVKShader_isOwnerPtr(self) + "; " +
		       "Const: " + tsVKShader_isConstPtr(self) + "; " +
		       "Count: " + tsVKShader_getCountPtr(self) + "; " +
		       "Internal: 0x" + tsVKShader_getInternalPtr(self).ToString("x8") + "; " +
		       "Self: 0x" + self.Handle.ToString("x8") + "; " +
		       "Owner: " + owner;
	}

	/// <summary>
	/// A null VKShader is false with no native call; otherwise validity comes from isValidPtr.
	/// </summary>
	public static implicit operator bool(VKShader ptr) {
		return ptr != null && tsVKShader_isValidPtr(ptr.getSelf());
	}
}

}
