/*
 * Exposes a native OpenGL texture through a sealed Texture subclass whose every public member is a
 * one-line forward to libIxtevioC_arm64.dylib. The only state is the inherited self handle and
 * owner flag, both set up in the constructors. Callers build the wrapper, then call create with a
 * target, texture id, flags and format. After that they read the target, internal format and
 * texture id back through the getters.
 */
using System;
using System.Runtime.InteropServices;

using Ixtevio;

namespace Ixtevio {
/*****************************************************************************\
*
* GLTexture
*
\*****************************************************************************/
public sealed class GLTexture : Texture {

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern nint tsGLTexture_new();

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern void tsGLTexture_delete(HandleRef self);

	/// <summary>
	/// A bool return without MarshalAs uses the default four-byte BOOL marshalling, so any nonzero
	/// 32-bit value from the native side reads as true.
	/// </summary>
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern bool tsGLTexture_equalPtr(HandleRef self, HandleRef ptr);

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern nint tsGLTexture_copyPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern nint tsGLTexture_clonePtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern void tsGLTexture_clearPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern void tsGLTexture_destroyPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern void tsGLTexture_acquirePtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern void tsGLTexture_unacquirePtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern bool tsGLTexture_isValidPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern bool tsGLTexture_isOwnerPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern bool tsGLTexture_isConstPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern uint tsGLTexture_getCountPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern nint tsGLTexture_getInternalPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern bool tsGLTexture_equalTexturePtr(HandleRef self, HandleRef ptr);

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern nint tsGLTexture_castTexturePtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern nint tsGLTexture_baseTexturePtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern bool tsGLTexture_create(HandleRef self, uint target, uint texture_id, Texture.Flags flags, Format format);

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern uint tsGLTexture_getTarget(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern uint tsGLTexture_getInternalFormat(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern uint tsGLTexture_getTextureID(HandleRef self);

	public GLTexture() { self = new HandleRef(this, tsGLTexture_new()); owner = true; }
	/// <summary>
	/// Takes a native copy of the other wrapper's object instead of sharing its pointer, so this
	/// wrapper owns its own copy; a null ptr throws NullReferenceException at getSelf.
	/// </summary>
	public GLTexture(GLTexture ptr) { self = new HandleRef(this, tsGLTexture_copyPtr(ptr.getSelf())); owner = true; }
	/// <summary>
	/// Wraps the pointer without copying, and asks the native object whether it is an owner rather
	/// than assuming it.
	/// </summary>
	public GLTexture(nint ptr) { self = new HandleRef(this, ptr); owner = tsGLTexture_isOwnerPtr(self); }
	public GLTexture(Texture ptr) { self = new HandleRef(this, tsGLTexture_castTexturePtr(ptr.getSelf())); }

	public Texture toTexture() { return new Texture(tsGLTexture_baseTexturePtr(self)); }

	/// <summary>
	/// Flags.None and Format.Unknown apply when omitted. A false return is passed straight through
	/// and nothing throws, so callers have to check it.
	/// </summary>
	public bool create(uint target, uint texture_id, Texture.Flags flags = Texture.Flags.None, Format format = Format.Unknown) { return tsGLTexture_create(self, target, texture_id, flags, format); }

	public uint getTarget() { return tsGLTexture_getTarget(self); }
	public uint getInternalFormat() { return tsGLTexture_getInternalFormat(self); }
	public uint getTextureID() { return tsGLTexture_getTextureID(self); }

	/// <summary>
	/// Owner appears twice: first the native isOwnerPtr answer, then the managed owner field, so
	/// comparing them shows whether the two views of ownership match.
	/// </summary>
	public override string ToString() { return "Ixtevio.GLTexture: Valid: " + tsGLTexture_isValidPtr(self).ToString() + "; Owner: " + tsGLTexture_isOwnerPtr(self).ToString() + "; Const: " + tsGLTexture_isConstPtr(self).ToString() + "; Count: " + tsGLTexture_getCountPtr(self).ToString() + "; Internal: 0x" + tsGLTexture_getInternalPtr(self).ToString("x8") + "; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner.ToString(); }

	public static implicit operator bool(GLTexture ptr) { return ptr != null && tsGLTexture_isValidPtr(ptr.getSelf()); }

}

}
