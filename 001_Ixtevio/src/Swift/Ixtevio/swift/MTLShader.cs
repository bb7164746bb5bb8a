/*
 * Exposes a native Metal shader to managed code through a HandleRef wrapper. Every method passes
 * self to an export of libIxtevioC_arm64.dylib. The constructors choose where the native object
 * comes from and whether the wrapper owns it. On top of the shared create, copy, cast and inspect
 * pattern, the class can toggle an indirect mode on the native object and return the native
 * library and function pointers behind the shader.
 */
using System;
using System.Runtime.InteropServices;

/*
 */
namespace Ixtevio {

/*
 */
public sealed class MTLShader : Shader {

	/*
	 */
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern IntPtr tsMTLShader_new();
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern void tsMTLShader_delete(HandleRef self);

	/*
	 */
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern IntPtr tsMTLShader_copyPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern IntPtr tsMTLShader_clonePtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern void tsMTLShader_clearPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern void tsMTLShader_destroyPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern bool tsMTLShader_equalPtr(HandleRef self, HandleRef ptr);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern void tsMTLShader_acquirePtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern void tsMTLShader_unacquirePtr(HandleRef self);

	/*
	 */
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern bool tsMTLShader_isValidPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern bool tsMTLShader_isOwnerPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern bool tsMTLShader_isConstPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern uint tsMTLShader_getCountPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern IntPtr tsMTLShader_getInternalPtr(HandleRef self);

	/*
	 */
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern bool tsMTLShader_equalShaderPtr(HandleRef self, HandleRef ptr);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern IntPtr tsMTLShader_castShaderPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern IntPtr tsMTLShader_baseShaderPtr(HandleRef self);

	/*
	 */
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern void tsMTLShader_setIndirect(HandleRef self, bool enabled);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern bool tsMTLShader_isIndirect(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern IntPtr tsMTLShader_getLibrary(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern IntPtr tsMTLShader_getFunction(HandleRef self);

	/*
	 */
	public MTLShader() {
		// Allocates a new native Metal shader owned by this wrapper.
		self = new HandleRef(this, tsMTLShader_new());
		owner = true;
	}
	public MTLShader(MTLShader ptr) {
		// Copies the given wrapper's native object and owns the result; a null argument throws
		// NullReferenceException.
		self = new HandleRef(this, tsMTLShader_copyPtr(ptr.getSelf()));
		owner = true;
	}
	public MTLShader(IntPtr ptr) {
		self = new HandleRef(this, ptr);
		// Takes an existing pointer and asks the native object whether this wrapper owns it.
		owner = tsMTLShader_isOwnerPtr(self);
	}

	/*
	 */
	public MTLShader(Shader ptr) {
		// Gets a Metal-specific handle from a generic Shader through the native cast function.
		self = new HandleRef(this, tsMTLShader_castShaderPtr(ptr.getSelf()));
	}
	public Shader toShader() {
		// Wraps the native base pointer of this shader in a generic Shader.
		return new Shader(tsMTLShader_baseShaderPtr(self));
	}

	/*
	 */
	public void setIndirect(bool enabled) {
		// The flag is stored only on the native object; isIndirect reads that native state back
		// rather than a managed copy.
		tsMTLShader_setIndirect(self, enabled);
	}
	public bool isIndirect() {
		return tsMTLShader_isIndirect(self);
	}
	public IntPtr getLibrary() {
		// The library and function getters return raw native pointers without wrapping them.
		return tsMTLShader_getLibrary(self);
	}
	public IntPtr getFunction() {
		return tsMTLShader_getFunction(self);
	}

	/*
	 */
	public override string ToString() {
		// Shows owner both as the native side reports it and as the managed field, next to the
		// native internal pointer and the managed handle in hex.
		return "Ixtevio.MTLShader: Valid: " + tsMTLShader_isValidPtr(self) + "; Owner: " + tsMTLShader_isOwnerPtr(self) + "; Const: " + tsMTLShader_isConstPtr(self) + "; Count: " + tsMTLShader_getCountPtr(self) + "; Internal: 0x" + tsMTLShader_getInternalPtr(self).ToString("x8") + "; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner;
	}

	/*
	 */
	public static implicit operator bool(MTLShader ptr) {
		// Null is checked first, so a null wrapper gives false without calling native code.
		return ptr != null && tsMTLShader_isValidPtr(ptr.getSelf());
	}
}

/*
 */
} // namespace Ixtevio
