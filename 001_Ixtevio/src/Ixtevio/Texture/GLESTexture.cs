/*
 * Wraps a native OpenGL ES texture object from libIxtevioC_arm64.dylib in a managed Texture
 * subclass. Each public member forwards to one P/Invoke entry point and passes the inherited self
 * HandleRef as the native object. The class holds no state beyond self and the inherited owner
 * flag. A wrapper is first built around a new, copied, adopted or cast native pointer. create then
 * hands the native side a target, texture id, flags and format, and the getters read values back
 * from it.
 */
using System;
using System.Runtime.InteropServices;

using Ixtevio;

namespace Ixtevio {
/*****************************************************************************\
*
* GLESTexture
*
\*****************************************************************************/
public sealed class GLESTexture : Texture {

	/// <summary>
	/// The runtime resolves each entry point from this library on its first call, so a missing
	/// library or symbol raises DllNotFoundException or EntryPointNotFoundException at that call,
	/// not when the class loads.
	/// </summary>
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern nint tsGLESTexture_new();

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern void tsGLESTexture_delete(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern bool tsGLESTexture_equalPtr(HandleRef self, HandleRef ptr);

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern nint tsGLESTexture_copyPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern nint tsGLESTexture_clonePtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern void tsGLESTexture_clearPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern void tsGLESTexture_destroyPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern void tsGLESTexture_acquirePtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern void tsGLESTexture_unacquirePtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern bool tsGLESTexture_isValidPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern bool tsGLESTexture_isOwnerPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern bool tsGLESTexture_isConstPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern uint tsGLESTexture_getCountPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern nint tsGLESTexture_getInternalPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern bool tsGLESTexture_equalTexturePtr(HandleRef self, HandleRef ptr);

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern nint tsGLESTexture_castTexturePtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern nint tsGLESTexture_baseTexturePtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern bool tsGLESTexture_create(HandleRef self, uint target, uint texture_id, Texture.Flags flags, Format format);

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern uint tsGLESTexture_getTarget(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern uint tsGLESTexture_getInternalFormat(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern uint tsGLESTexture_getTextureID(HandleRef self);

	/// <summary>
	/// HandleRef keeps this wrapper reachable for the duration of each native call made with self,
	/// so the GC cannot collect it mid-call; owner is set because this wrapper allocated the
	/// object.
	/// </summary>
	public GLESTexture() { self = new HandleRef(this, tsGLESTexture_new()); owner = true; }
	public GLESTexture(GLESTexture ptr) { self = new HandleRef(this, tsGLESTexture_copyPtr(ptr.getSelf())); owner = true; }
	public GLESTexture(nint ptr) { self = new HandleRef(this, ptr); owner = tsGLESTexture_isOwnerPtr(self); }
	/// <summary>
	/// The base handle goes through the native cast, and this constructor does not assign owner, so
	/// owner keeps the value it had before the body ran.
	/// </summary>
	public GLESTexture(Texture ptr) { self = new HandleRef(this, tsGLESTexture_castTexturePtr(ptr.getSelf())); }

	public Texture toTexture() { return new Texture(tsGLESTexture_baseTexturePtr(self)); }

	public bool create(uint target, uint texture_id, Texture.Flags flags = Texture.Flags.None, Format format = Format.Unknown) { return tsGLESTexture_create(self, target, texture_id, flags, format); }

	public uint getTarget() { return tsGLESTexture_getTarget(self); }
	public uint getInternalFormat() { return tsGLESTexture_getInternalFormat(self); }
	public uint getTextureID() { return tsGLESTexture_getTextureID(self); }

	/// <summary>
	/// Every status value is queried live at call time. Internal and Self use "x8", which pads to
	/// at least eight hex digits: a handle of 0x1a2b prints as 0x00001a2b, while a longer address
	/// prints in full.
	/// </summary>
	public override string ToString() { return "Ixtevio.GLESTexture: Valid: " + tsGLESTexture_isValidPtr(self).ToString() + "; Owner: " + tsGLESTexture_isOwnerPtr(self).ToString() + "; Const: " + tsGLESTexture_isConstPtr(self).ToString() + "; Count: " + tsGLESTexture_getCountPtr(self).ToString() + "; Internal: 0x" + tsGLESTexture_getInternalPtr(self).ToString("x8") + "; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner.ToString(); }

	/// <summary>
	/// &amp;&amp; short-circuits after the null test, so if (tex) on a null reference is false
	/// without any native call.
	/// </summary>
	public static implicit operator bool(GLESTexture ptr) { return ptr != null && tsGLESTexture_isValidPtr(ptr.getSelf()); }

}

}
