/*
 * Presents a native Vulkan texture from libIxtevioC_arm64.dylib as a sealed Texture subclass,
 * forwarding each public method to one P/Invoke function with the inherited self handle. Apart
 * from that handle and the owner flag there is no managed state, so layout and other values live
 * only on the native side. One of the four constructors picks the native object first. create then
 * supplies the type, native format, texture pointer, layout, flags and library format. After that,
 * the getters and setTextureLayout read or change the native state, and getTextureRange passes
 * caller memory together with a Slice.
 */
using System;
using System.Runtime.InteropServices;

using Ixtevio;

namespace Ixtevio {
/*****************************************************************************\
*
* VKTexture
*
\*****************************************************************************/
public sealed class VKTexture : Texture {

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern nint tsVKTexture_new();

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern void tsVKTexture_delete(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern bool tsVKTexture_equalPtr(HandleRef self, HandleRef ptr);

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern nint tsVKTexture_copyPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern nint tsVKTexture_clonePtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern void tsVKTexture_clearPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern void tsVKTexture_destroyPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern void tsVKTexture_acquirePtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern void tsVKTexture_unacquirePtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern bool tsVKTexture_isValidPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern bool tsVKTexture_isOwnerPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern bool tsVKTexture_isConstPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern uint tsVKTexture_getCountPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern nint tsVKTexture_getInternalPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern bool tsVKTexture_equalTexturePtr(HandleRef self, HandleRef ptr);

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern nint tsVKTexture_castTexturePtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern nint tsVKTexture_baseTexturePtr(HandleRef self);

	/// <summary>
	/// Two formats travel here: format is a raw uint and texture_format is the library's Format
	/// enum, and both are passed to the native side unchanged.
	/// </summary>
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern bool tsVKTexture_create(HandleRef self, Texture.Type type, uint format, nint texture, uint layout, Texture.Flags flags, Format texture_format);

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern uint tsVKTexture_getPixelFormat(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern nint tsVKTexture_getVKTexture(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern nint tsVKTexture_getTextureView(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern void tsVKTexture_setTextureLayout(HandleRef self, uint layout);

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern uint tsVKTexture_getTextureLayout(HandleRef self);

	/// <summary>
	/// in passes the Slice by reference, so the native side receives it by address rather than by
	/// value.
	/// </summary>
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern void tsVKTexture_getTextureRange(HandleRef self, nint range, in Slice slice);

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern nint tsVKTexture_getSharedPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern nint tsVKTexture_getInteropHandle(HandleRef self);

	public VKTexture() { self = new HandleRef(this, tsVKTexture_new()); owner = true; }
	public VKTexture(VKTexture ptr) { self = new HandleRef(this, tsVKTexture_copyPtr(ptr.getSelf())); owner = true; }
	/// <summary>
	/// Adopts an existing native pointer and takes owner from the native object's own answer.
	/// </summary>
	public VKTexture(nint ptr) { self = new HandleRef(this, ptr); owner = tsVKTexture_isOwnerPtr(self); }
	public VKTexture(Texture ptr) { self = new HandleRef(this, tsVKTexture_castTexturePtr(ptr.getSelf())); }

	public Texture toTexture() { return new Texture(tsVKTexture_baseTexturePtr(self)); }

	/// <summary>
	/// layout has no default, unlike flags and texture_format, so every call states it; the bool
	/// result is returned as given and nothing throws on false.
	/// </summary>
	public bool create(Texture.Type type, uint format, nint texture, uint layout, Texture.Flags flags = Texture.Flags.None, Format texture_format = Format.Unknown) { return tsVKTexture_create(self, type, format, texture, layout, flags, texture_format); }

	public uint getPixelFormat() { return tsVKTexture_getPixelFormat(self); }
	public nint getVKTexture() { return tsVKTexture_getVKTexture(self); }
	public nint getTextureView() { return tsVKTexture_getTextureView(self); }
	/// <summary>
	/// The managed side caches no layout, so getTextureLayout always asks the native object.
	/// </summary>
	public void setTextureLayout(uint layout) { tsVKTexture_setTextureLayout(self, layout); }
	public uint getTextureLayout() { return tsVKTexture_getTextureLayout(self); }
	/// <summary>
	/// The native function returns void, so any result can only come back through the memory at
	/// range, a raw address the marshaller passes unchanged.
	/// </summary>
	public void getTextureRange(nint range, in Slice slice) { tsVKTexture_getTextureRange(self, range, in slice); }
	public nint getSharedPtr() { return tsVKTexture_getSharedPtr(self); }
	public nint getInteropHandle() { return tsVKTexture_getInteropHandle(self); }

	/// <summary>
	/// Both Owner entries are printed, the native query first and the managed field last.
	/// </summary>
	public override string ToString() { return "Ixtevio.VKTexture: Valid: " + tsVKTexture_isValidPtr(self).ToString() + "; Owner: " + tsVKTexture_isOwnerPtr(self).ToString() + "; Const: " + tsVKTexture_isConstPtr(self).ToString() + "; Count: " + tsVKTexture_getCountPtr(self).ToString() + "; Internal: 0x" + tsVKTexture_getInternalPtr(self).ToString("x8") + "; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner.ToString(); }

	public static implicit operator bool(VKTexture ptr) { return ptr != null && tsVKTexture_isValidPtr(ptr.getSelf()); }

}

}
