/*
 * Wraps a native GLShader object from libIxtevioC_arm64d.dylib in a managed Shader subclass, with
 * each member forwarding to a tsGLShader_ C function through P/Invoke. The inherited self handle
 * carries the native pointer, and the constructors decide whether this wrapper is marked as owner.
 * Apart from creation and casting between GLShader and Shader, it attaches to a program id and
 * reads two native uint values.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixtevio {

public sealed class GLShader : Shader {

	/// <summary>
	/// Each import receives self as a HandleRef so the managed object cannot be collected mid-call.
	/// </summary>
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern IntPtr tsGLShader_new();
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern void tsGLShader_delete(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern bool tsGLShader_equalPtr(HandleRef self, HandleRef ptr);
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern IntPtr tsGLShader_copyPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern IntPtr tsGLShader_clonePtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern void tsGLShader_clearPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern void tsGLShader_destroyPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern void tsGLShader_acquirePtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern void tsGLShader_unacquirePtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern bool tsGLShader_isValidPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern bool tsGLShader_isOwnerPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern bool tsGLShader_isConstPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern uint tsGLShader_getCountPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern IntPtr tsGLShader_getInternalPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern bool tsGLShader_equalShaderPtr(HandleRef self, HandleRef ptr);
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern IntPtr tsGLShader_castShaderPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern IntPtr tsGLShader_baseShaderPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern bool tsGLShader_attachShader(HandleRef self, uint program_id);
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern uint tsGLShader_getShaderType(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern uint tsGLShader_getShaderID(HandleRef self);

	/// <summary>
	/// Creates a native object owned by this wrapper.
	/// </summary>
	public GLShader() {
		self = new HandleRef(this, tsGLShader_new());
		owner = true;
	}

	/// <summary>
	/// Makes a native copy of another GLShader through copyPtr and owns the copy; a null argument
	/// fails with NullReferenceException at getSelf.
	/// </summary>
	public GLShader(GLShader ptr) {
		self = new HandleRef(this, tsGLShader_copyPtr(ptr.getSelf()));
		owner = true;
	}

	/// <summary>
	/// Takes an existing pointer without copying; the owner flag mirrors what isOwnerPtr reports
	/// for it.
	/// </summary>
	public GLShader(IntPtr ptr) {
		self = new HandleRef(this, ptr);
		owner = tsGLShader_isOwnerPtr(self);
	}

	/// <summary>
	/// Narrows a base Shader handle to a GLShader pointer via castShaderPtr.
	/// </summary>
	public GLShader(Shader ptr) {
		self = new HandleRef(this, tsGLShader_castShaderPtr(ptr.getSelf()));
	}

	/// <summary>
	/// Returns a fresh Shader wrapper around the base pointer that baseShaderPtr gives back.
	/// </summary>
	public Shader toShader() {
		return new Shader(tsGLShader_baseShaderPtr(self));
	}

	/// <summary>
	/// Forwards program_id to the native attach call and returns its Boolean result unchanged.
	/// </summary>
	public Boolean attachShader(uint program_id) {
		return tsGLShader_attachShader(self, program_id);
	}

	/// <summary>
	/// getShaderType and getShaderID pass through native uint values without interpretation.
	/// </summary>
	public uint getShaderType() {
		return tsGLShader_getShaderType(self);
	}

	public uint getShaderID() {
		return tsGLShader_getShaderID(self);
	}

	/// <summary>
	/// Mixes native state with managed state; the two Owner entries come from isOwnerPtr and from
	/// the owner field, and x8 pads hex to eight digits, so 0x1f prints as 0x0000001f.
	/// </summary>
	public override String ToString() {
		return "Ixtevio.GLShader: " +
		       "Valid: " + tsGLShader_isValidPtr(self) + "; " +
		       "Owner: " + tsGLShader_isOwnerPtr(self) + "; " +
		       "Const: " + tsGLShader_isConstPtr(self) + "; " +
		       "Count: " + tsGLShader_getCountPtr(self) + "; " +
		       "Internal: 0x" + tsGLShader_getInternalPtr(self).ToString("x8") + "; " +
		       "Self: 0x" + self.Handle.ToString("x8") + "; " +
		       "Owner: " + owner;
	}

	/// <summary>
	/// Null converts to false without calling native code; otherwise the native isValidPtr result
	/// is used.
	/// </summary>
	public static implicit operator bool(GLShader ptr) {
		return ptr != null && tsGLShader_isValidPtr(ptr.getSelf());
	}
}

}
