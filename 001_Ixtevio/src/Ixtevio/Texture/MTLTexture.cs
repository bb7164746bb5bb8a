/*
 * Gives managed code a Metal texture object held by libIxtevioC_arm64.dylib, as a sealed Texture
 * subclass. Each public call passes the inherited self handle to one native function and returns
 * its result unchanged. Nothing is cached, so every getter reflects the native state at call time.
 * A native object comes from allocation, a copy, adoption of a raw pointer or a cast from Texture.
 * create then attaches a native texture pointer with flags and format, and the remaining getters
 * expose pixel format, texture type and raw native pointers.
 */
using System;
using System.Runtime.InteropServices;

using Ixtevio;

namespace Ixtevio {
/*****************************************************************************\
*
* MTLTexture
*
\*****************************************************************************/
public sealed class MTLTexture : Texture {

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern nint tsMTLTexture_new();

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern void tsMTLTexture_delete(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern bool tsMTLTexture_equalPtr(HandleRef self, HandleRef ptr);

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern nint tsMTLTexture_copyPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern nint tsMTLTexture_clonePtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern void tsMTLTexture_clearPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern void tsMTLTexture_destroyPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern void tsMTLTexture_acquirePtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern void tsMTLTexture_unacquirePtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern bool tsMTLTexture_isValidPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern bool tsMTLTexture_isOwnerPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern bool tsMTLTexture_isConstPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern uint tsMTLTexture_getCountPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern nint tsMTLTexture_getInternalPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern bool tsMTLTexture_equalTexturePtr(HandleRef self, HandleRef ptr);

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern nint tsMTLTexture_castTexturePtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern nint tsMTLTexture_baseTexturePtr(HandleRef self);

	/// <summary>
	/// texture is passed as a plain pointer-sized integer, and the marshaller does nothing to keep
	/// the object it points to alive.
	/// </summary>
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern bool tsMTLTexture_create(HandleRef self, nint texture, Texture.Flags flags, Format format);

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern uint tsMTLTexture_getPixelFormat(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern uint tsMTLTexture_getTextureType(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern nint tsMTLTexture_getMTLTexture(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern nint tsMTLTexture_getMTLBuffer(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern nint tsMTLTexture_getSharedPtr(HandleRef self);

	public MTLTexture() { self = new HandleRef(this, tsMTLTexture_new()); owner = true; }
	public MTLTexture(MTLTexture ptr) { self = new HandleRef(this, tsMTLTexture_copyPtr(ptr.getSelf())); owner = true; }
	public MTLTexture(nint ptr) { self = new HandleRef(this, ptr); owner = tsMTLTexture_isOwnerPtr(self); }
	public MTLTexture(Texture ptr) { self = new HandleRef(this, tsMTLTexture_castTexturePtr(ptr.getSelf())); }

	/// <summary>
	/// Returns a separate Texture wrapper built from the native base-class pointer of this object,
	/// so the new wrapper is a different managed object from this one.
	/// </summary>
	public Texture toTexture() { return new Texture(tsMTLTexture_baseTexturePtr(self)); }

	/// <summary>
	/// Unlike the GL wrappers, create takes no target or id: the native texture arrives as one
	/// nint, flags default to None and format to Unknown, and the bool result is returned
	/// unchecked.
	/// </summary>
	public bool create(nint texture, Texture.Flags flags = Texture.Flags.None, Format format = Format.Unknown) { return tsMTLTexture_create(self, texture, flags, format); }

	public uint getPixelFormat() { return tsMTLTexture_getPixelFormat(self); }
	public uint getTextureType() { return tsMTLTexture_getTextureType(self); }
	/// <summary>
	/// These three getters return bare nint values; nothing on the managed side tracks or releases
	/// what they point to, and a zero value comes back as is.
	/// </summary>
	public nint getMTLTexture() { return tsMTLTexture_getMTLTexture(self); }
	public nint getMTLBuffer() { return tsMTLTexture_getMTLBuffer(self); }
	public nint getSharedPtr() { return tsMTLTexture_getSharedPtr(self); }

	/// <summary>
	/// Owner is printed from both the native query and the managed field; with "x8" a pointer of
	/// 0xff prints as 0x000000ff.
	/// </summary>
	public override string ToString() { return "Ixtevio.MTLTexture: Valid: " + tsMTLTexture_isValidPtr(self).ToString() + "; Owner: " + tsMTLTexture_isOwnerPtr(self).ToString() + "; Const: " + tsMTLTexture_isConstPtr(self).ToString() + "; Count: " + tsMTLTexture_getCountPtr(self).ToString() + "; Internal: 0x" + tsMTLTexture_getInternalPtr(self).ToString("x8") + "; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner.ToString(); }

	/// <summary>
	/// A null wrapper converts to false before any native call is made.
	/// </summary>
	public static implicit operator bool(MTLTexture ptr) { return ptr != null && tsMTLTexture_isValidPtr(ptr.getSelf()); }

}

}
