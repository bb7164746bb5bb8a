/*
 * Wraps a native GLESTexture object, forwarding each call to an exported C function with the
 * HandleRef stored in the inherited self field. Wrappers are created fresh, copied, adopted from a
 * raw pointer, or cast from a base Texture, and toTexture returns the base view. create is the
 * only call here that supplies a target and a texture id. It passes them, along with flags and
 * format, to the native side and reports the outcome as a bool. The getters then return target,
 * internal format and id from the native object. ToString and the bool conversion query native
 * state on every call.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixtevio {

public sealed class GLESTexture : Texture {

	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsGLESTexture_new")]
	static extern IntPtr tsGLESTexture_new();
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsGLESTexture_delete")]
	static extern void tsGLESTexture_delete(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsGLESTexture_equalPtr")]
	static extern bool tsGLESTexture_equalPtr(HandleRef self, HandleRef ptr);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsGLESTexture_copyPtr")]
	static extern IntPtr tsGLESTexture_copyPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsGLESTexture_clonePtr")]
	static extern IntPtr tsGLESTexture_clonePtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsGLESTexture_clearPtr")]
	static extern void tsGLESTexture_clearPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsGLESTexture_destroyPtr")]
	static extern void tsGLESTexture_destroyPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsGLESTexture_acquirePtr")]
	static extern void tsGLESTexture_acquirePtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsGLESTexture_unacquirePtr")]
	static extern void tsGLESTexture_unacquirePtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsGLESTexture_isValidPtr")]
	static extern bool tsGLESTexture_isValidPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsGLESTexture_isOwnerPtr")]
	static extern bool tsGLESTexture_isOwnerPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsGLESTexture_isConstPtr")]
	static extern bool tsGLESTexture_isConstPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsGLESTexture_getCountPtr")]
	static extern uint tsGLESTexture_getCountPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsGLESTexture_getInternalPtr")]
	static extern IntPtr tsGLESTexture_getInternalPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsGLESTexture_equalTexturePtr")]
	static extern bool tsGLESTexture_equalTexturePtr(HandleRef self, HandleRef ptr);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsGLESTexture_castTexturePtr")]
	static extern IntPtr tsGLESTexture_castTexturePtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsGLESTexture_baseTexturePtr")]
	static extern IntPtr tsGLESTexture_baseTexturePtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsGLESTexture_create")]
	static extern bool tsGLESTexture_create(HandleRef self, uint target, uint texture_id, Flags flags, Format format);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsGLESTexture_getTarget")]
	static extern uint tsGLESTexture_getTarget(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsGLESTexture_getInternalFormat")]
	static extern uint tsGLESTexture_getInternalFormat(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsGLESTexture_getTextureID")]
	static extern uint tsGLESTexture_getTextureID(HandleRef self);

	/// <summary>
	/// Creates a new native object, and this wrapper owns it.
	/// </summary>
	public GLESTexture() {
		self = new HandleRef(this, tsGLESTexture_new());
		owner = true;
	}
	/// <summary>
	/// Builds an owned native copy from the handle of ptr, so ptr must not be null.
	/// </summary>
	public GLESTexture(GLESTexture ptr) {
		self = new HandleRef(this, tsGLESTexture_copyPtr(ptr.getSelf()));
		owner = true;
	}
	/// <summary>
	/// Adopts the raw pointer without copying and reads ownership from the native object.
	/// </summary>
	public GLESTexture(IntPtr ptr) {
		self = new HandleRef(this, ptr);
		owner = tsGLESTexture_isOwnerPtr(self);
	}
	/// <summary>
	/// Casts a base Texture through the native cast function, and leaves owner unassigned.
	/// </summary>
	public GLESTexture(Texture ptr) {
		self = new HandleRef(this, tsGLESTexture_castTexturePtr(ptr.getSelf()));
	}

	public Texture toTexture() {
		return new Texture(tsGLESTexture_baseTexturePtr(self));
	}

	/// <summary>
	/// target and texture_id are passed through unchanged as unsigned numbers. Flags.None and
	/// Format.Unknown are the defaults, so create(target, id) supplies only the two numbers. A
	/// false return is the only failure signal, because nothing here throws.
	/// </summary>
	public bool create(uint target, uint texture_id, Flags flags = Flags.None, Format format = Format.Unknown) {
		return tsGLESTexture_create(self, target, texture_id, flags, format);
	}
	public uint getTarget() {
		return tsGLESTexture_getTarget(self);
	}
	/// <summary>
	/// The value comes from the native object, not from the format argument given to create.
	/// </summary>
	public uint getInternalFormat() {
		return tsGLESTexture_getInternalFormat(self);
	}
	public uint getTextureID() {
		return tsGLESTexture_getTextureID(self);
	}

	/// <summary>
	/// Combines native validity, ownership, const state, count and internal pointer with the handle
	/// and the managed owner field. Pointers print as hex padded to at least eight digits.
	/// </summary>
	public override string ToString() {
		return "Ixtevio.GLESTexture: Valid: " + tsGLESTexture_isValidPtr(self) + "; Owner: " + tsGLESTexture_isOwnerPtr(self) + "; Const: " + tsGLESTexture_isConstPtr(self) + "; Count: " + tsGLESTexture_getCountPtr(self) + "; Internal: 0x" + tsGLESTexture_getInternalPtr(self).ToString("x8") + "; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner;
	}

	/// <summary>
	/// A null wrapper yields false before any native call. Otherwise the native validity check
	/// decides.
	/// </summary>
	public static implicit operator bool(GLESTexture ptr) {
		return (ptr != null) && tsGLESTexture_isValidPtr(ptr.getSelf());
	}
}

}
