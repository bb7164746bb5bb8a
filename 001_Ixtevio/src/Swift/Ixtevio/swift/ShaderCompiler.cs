/*
 * Drives a native shader compiler from managed code, wrapping it in the same handle-based pattern
 * as the shader classes it derives from. A caller constructs the compiler, can set flags on the
 * native object, and then asks for output for a Platform. The output comes either as binary data
 * written into a Stream's native handle or as source text returned as a string. Every call goes to
 * libIxtevioC_arm64.dylib with self as the first argument, so all compiler state lives on the
 * native side.
 */
using System;
using System.Runtime.InteropServices;

/*
 */
namespace Ixtevio {

/*
 */
public sealed class ShaderCompiler : Shader {

	/*
	 */
	public enum Flags : uint {
		/// <summary>
		/// Marshalled as uint to and from native code through setFlags and getFlags; None is zero.
		/// </summary>
		None				= 0,
		MSLIndirect			= 1,
	}

	/*
	 */
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern IntPtr tsShaderCompiler_new();
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern void tsShaderCompiler_delete(HandleRef self);

	/*
	 */
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern IntPtr tsShaderCompiler_copyPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern IntPtr tsShaderCompiler_clonePtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern void tsShaderCompiler_clearPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern void tsShaderCompiler_destroyPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern bool tsShaderCompiler_equalPtr(HandleRef self, HandleRef ptr);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern void tsShaderCompiler_acquirePtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern void tsShaderCompiler_unacquirePtr(HandleRef self);

	/*
	 */
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern bool tsShaderCompiler_isValidPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern bool tsShaderCompiler_isOwnerPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern bool tsShaderCompiler_isConstPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern uint tsShaderCompiler_getCountPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern IntPtr tsShaderCompiler_getInternalPtr(HandleRef self);

	/*
	 */
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern bool tsShaderCompiler_equalShaderPtr(HandleRef self, HandleRef ptr);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern IntPtr tsShaderCompiler_castShaderPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern IntPtr tsShaderCompiler_baseShaderPtr(HandleRef self);

	/*
	 */
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern void tsShaderCompiler_setFlags(HandleRef self, Flags flags);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern Flags tsShaderCompiler_getFlags(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern bool tsShaderCompiler_getBinary(HandleRef self, HandleRef stream, Platform platform);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern IntPtr tsShaderCompiler_getSource(HandleRef self, Platform platform);

	/*
	 */
	public ShaderCompiler() {
		// Creates a native compiler that this wrapper owns.
		self = new HandleRef(this, tsShaderCompiler_new());
		owner = true;
	}
	public ShaderCompiler(ShaderCompiler ptr) {
		// Copies another compiler's native object and owns the copy; passing null throws
		// NullReferenceException before any native call.
		self = new HandleRef(this, tsShaderCompiler_copyPtr(ptr.getSelf()));
		owner = true;
	}
	public ShaderCompiler(IntPtr ptr) {
		self = new HandleRef(this, ptr);
		// Wraps an existing pointer and takes the owner flag from the native object.
		owner = tsShaderCompiler_isOwnerPtr(self);
	}

	/*
	 */
	public ShaderCompiler(Shader ptr) {
		// Casts a generic Shader handle to a compiler handle on the native side.
		self = new HandleRef(this, tsShaderCompiler_castShaderPtr(ptr.getSelf()));
	}
	public Shader toShader() {
		// Wraps the compiler's native base pointer in a generic Shader.
		return new Shader(tsShaderCompiler_baseShaderPtr(self));
	}

	/*
	 */
	public void setFlags(Flags flags) {
		// Replaces the flags held by the native compiler; getFlags returns whatever the native
		// side currently holds.
		tsShaderCompiler_setFlags(self, flags);
	}
	public Flags getFlags() {
		return tsShaderCompiler_getFlags(self);
	}
	public bool getBinary(Stream stream, Platform platform = Platform.Unknown) {
		// Passes the stream's native handle so the native compiler writes the binary into it and
		// returns its success value; Platform.Unknown is used when no platform is given, and a
		// null stream throws from getSelf.
		return tsShaderCompiler_getBinary(self, stream.getSelf(), platform);
	}
	public string getSource(Platform platform = Platform.Unknown) {
		// The native call returns a string pointer, which Base.getString turns into a managed
		// string.
		return Base.getString(tsShaderCompiler_getSource(self, platform));
	}

	/*
	 */
	public override string ToString() {
		// Lists native validity, const state, count and internal pointer alongside the managed
		// handle, and shows owner both as the native side reports it and as the managed field.
		return "Ixtevio.ShaderCompiler: Valid: " + tsShaderCompiler_isValidPtr(self) + "; Owner: " + tsShaderCompiler_isOwnerPtr(self) + "; Const: " + tsShaderCompiler_isConstPtr(self) + "; Count: " + tsShaderCompiler_getCountPtr(self) + "; Internal: 0x" + tsShaderCompiler_getInternalPtr(self).ToString("x8") + "; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner;
	}

	/*
	 */
	public static implicit operator bool(ShaderCompiler ptr) {
		// Short-circuit evaluation lets a null compiler return false without calling native code.
		return ptr != null && tsShaderCompiler_isValidPtr(ptr.getSelf());
	}
}

/*
 */
} // namespace Ixtevio
