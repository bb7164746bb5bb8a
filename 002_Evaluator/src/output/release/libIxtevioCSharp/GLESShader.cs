/*
 * Wraps a native GLESShader object from libIxtevioC_arm64d.dylib in a managed Shader subclass,
 * forwarding each member to a tsGLESShader_ C function through P/Invoke. The native pointer is
 * held in the inherited self handle, and the constructors set the owner flag from how that pointer
 * was obtained. Beyond construction and conversion to and from Shader, it exposes attaching to a
 * program id and reading two native uint values.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixtevio {

public sealed class GLESShader : Shader {

	/// <summary>
	/// Native calls take self as a HandleRef, which keeps this wrapper alive for the duration of
	/// each call.
	/// </summary>
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern IntPtr tsGLESShader_new();
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern void tsGLESShader_delete(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern bool tsGLESShader_equalPtr(HandleRef self, HandleRef ptr);
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern IntPtr tsGLESShader_copyPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern IntPtr tsGLESShader_clonePtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern void tsGLESShader_clearPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern void tsGLESShader_destroyPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern void tsGLESShader_acquirePtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern void tsGLESShader_unacquirePtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern bool tsGLESShader_isValidPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern bool tsGLESShader_isOwnerPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern bool tsGLESShader_isConstPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern uint tsGLESShader_getCountPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern IntPtr tsGLESShader_getInternalPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern bool tsGLESShader_equalShaderPtr(HandleRef self, HandleRef ptr);
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern IntPtr tsGLESShader_castShaderPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern IntPtr tsGLESShader_baseShaderPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern bool tsGLESShader_attachShader(HandleRef self, uint program_id);
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern uint tsGLESShader_getShaderType(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern uint tsGLESShader_getShaderID(HandleRef self);

	/// <summary>
	/// Allocates a new native object; this wrapper owns it.
	/// </summary>
	public GLESShader() {
		self = new HandleRef(this, tsGLESShader_new());
		owner = true;
	}

	/// <summary>
	/// Copies the native object of another GLESShader with copyPtr, so the two wrappers refer to
	/// separate native objects; passing null throws NullReferenceException at getSelf.
	/// </summary>
	public GLESShader(GLESShader ptr) {
		self = new HandleRef(this, tsGLESShader_copyPtr(ptr.getSelf()));
		owner = true;
	}

	/// <summary>
	/// Adopts an existing pointer as is; whether this wrapper owns it is asked of the native side,
	/// not assumed.
	/// </summary>
	public GLESShader(IntPtr ptr) {
		self = new HandleRef(this, ptr);
		owner = tsGLESShader_isOwnerPtr(self);
	}

	/// <summary>
	/// Narrows a base Shader handle to a GLESShader pointer through the native cast.
	/// </summary>
	public GLESShader(Shader ptr) {
		self = new HandleRef(this, tsGLESShader_castShaderPtr(ptr.getSelf()));
	}

	/// <summary>
	/// Produces a separate Shader wrapper over the base pointer returned by baseShaderPtr.
	/// </summary>
	public Shader toShader() {
		return new Shader(tsGLESShader_baseShaderPtr(self));
	}

	/// <summary>
	/// Passes program_id straight to native code and returns its result; no check happens on the
	/// managed side.
	/// </summary>
	public Boolean attachShader(uint program_id) {
		return tsGLESShader_attachShader(self, program_id);
	}

	/// <summary>
	/// getShaderType and getShaderID return the native uint values unchanged.
	/// </summary>
	public uint getShaderType() {
		return tsGLESShader_getShaderType(self);
	}

	public uint getShaderID() {
		return tsGLESShader_getShaderID(self);
	}

	/// <summary>
	/// Reports native validity, ownership, constness, count and internal pointer, then the handle
	/// and the managed owner field; x8 pads hex to eight digits, so 0xabc prints as 0x00000abc.
	/// </summary>
	public override String ToString() {
		return "Ixtevio.GLESShader: " +
		       "Valid: " + tsGLESShader_isValidPtr(self) + "; " +
		       "Owner: " + tsGLESShader_isOwnerPtr(self) + "; " +
		       "Const: " + tsGLESShader_isConstPtr(self) + "; " +
		       "Count: " + tsGLESShader_getCountPtr(self) + "; " +
		       "Internal: 0x" + tsGLESShader_getInternalPtr(self).ToString("x8") + "; " +
		       "Self: 0x" + self.Handle.ToString("x8") + "; " +
		       "Owner: " + owner;
	}

	/// <summary>
	/// A null reference converts to false with no native call; any other instance converts to the
	/// result of isValidPtr.
	/// </summary>
	public static implicit operator bool(GLESShader ptr) {
		return ptr != null && tsGLESShader_isValidPtr(ptr.getSelf());
	}
}

}
