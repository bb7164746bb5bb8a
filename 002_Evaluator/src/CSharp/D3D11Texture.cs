/*
 * Wraps a native D3D11 texture in a managed class derived from Texture, and every public call is
 * forwarded through P/Invoke on the handle held in self. The constructors differ in how they get
 * that handle: a new native object, a native copy of another wrapper, an adopted raw pointer, or a
 * native cast from a base Texture. After create binds an existing Direct3D 11 texture pointer, the
 * getters return that texture, its views, its DXGI format and an interop handle as raw values that
 * the caller passes on to Direct3D. toTexture goes the other way and gives a base Texture wrapper
 * for the same native object.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixtevio {

public sealed class D3D11Texture: Texture
{
	/// <summary>
	/// Every entry point takes the native object as a HandleRef, which keeps this wrapper reachable
	/// by the garbage collector until the native call returns.
	/// </summary>
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsD3D11Texture_new")]
	private static extern IntPtr tsD3D11Texture_new();
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsD3D11Texture_delete")]
	private static extern void tsD3D11Texture_delete(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsD3D11Texture_equalPtr")]
	private static extern bool tsD3D11Texture_equalPtr(HandleRef self, HandleRef ptr);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsD3D11Texture_copyPtr")]
	private static extern IntPtr tsD3D11Texture_copyPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsD3D11Texture_clonePtr")]
	private static extern IntPtr tsD3D11Texture_clonePtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsD3D11Texture_clearPtr")]
	private static extern void tsD3D11Texture_clearPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsD3D11Texture_destroyPtr")]
	private static extern void tsD3D11Texture_destroyPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsD3D11Texture_acquirePtr")]
	private static extern void tsD3D11Texture_acquirePtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsD3D11Texture_unacquirePtr")]
	private static extern void tsD3D11Texture_unacquirePtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsD3D11Texture_isValidPtr")]
	private static extern bool tsD3D11Texture_isValidPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsD3D11Texture_isOwnerPtr")]
	private static extern bool tsD3D11Texture_isOwnerPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsD3D11Texture_isConstPtr")]
	private static extern bool tsD3D11Texture_isConstPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsD3D11Texture_getCountPtr")]
	private static extern uint tsD3D11Texture_getCountPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsD3D11Texture_getInternalPtr")]
	private static extern IntPtr tsD3D11Texture_getInternalPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsD3D11Texture_equalTexturePtr")]
	private static extern bool tsD3D11Texture_equalTexturePtr(HandleRef self, HandleRef ptr);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsD3D11Texture_castTexturePtr")]
	private static extern IntPtr tsD3D11Texture_castTexturePtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsD3D11Texture_baseTexturePtr")]
	private static extern IntPtr tsD3D11Texture_baseTexturePtr(HandleRef self);
	/// <summary>
	/// The enum arguments are marshalled as their underlying integer values, and the texture
	/// argument is a raw pointer passed through unchanged.
	/// </summary>
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsD3D11Texture_create")]
	private static extern bool tsD3D11Texture_create(HandleRef self, Texture.Type type, IntPtr texture, Texture.Flags flags, Format format);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsD3D11Texture_getDXGIFormat")]
	private static extern uint tsD3D11Texture_getDXGIFormat(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsD3D11Texture_getD3D11Texture")]
	private static extern IntPtr tsD3D11Texture_getD3D11Texture(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsD3D11Texture_getShaderResourceView")]
	private static extern IntPtr tsD3D11Texture_getShaderResourceView(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsD3D11Texture_getRenderTargetView")]
	private static extern IntPtr tsD3D11Texture_getRenderTargetView(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsD3D11Texture_getDepthStencilView")]
	private static extern IntPtr tsD3D11Texture_getDepthStencilView(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsD3D11Texture_getUnorderedAccessView")]
	private static extern IntPtr tsD3D11Texture_getUnorderedAccessView(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsD3D11Texture_getInteropHandle")]
	private static extern IntPtr tsD3D11Texture_getInteropHandle(HandleRef self);
	
	/// <summary>
	/// Allocates a fresh native object, which this wrapper marks as its own.
	/// </summary>
	public D3D11Texture() {
		self = new HandleRef(this, tsD3D11Texture_new());
		owner = true;
	}
	/// <summary>
	/// Has the native side copy the object behind ptr; getSelf is called on ptr, so a null argument
	/// throws a NullReferenceException before any native call.
	/// </summary>
	public D3D11Texture(D3D11Texture ptr) {
		self = new HandleRef(this, tsD3D11Texture_copyPtr(ptr.getSelf()));
		owner = true;
	}
	/// <summary>
	/// Adopts an existing native pointer without copying it, and takes ownership from the native
	/// object's own flag, so a borrowed pointer is not claimed.
	/// </summary>
	public D3D11Texture(IntPtr ptr) {
		self = new HandleRef(this, ptr);
		owner = tsD3D11Texture_isOwnerPtr(self);
	}
	/// <summary>
	/// Converts a base Texture to this type through the native cast entry point, which receives the
	/// handle of ptr.
	/// </summary>
	public D3D11Texture(Texture ptr) {
		self = new HandleRef(this, tsD3D11Texture_castTexturePtr(ptr.getSelf()));
	}
	/// <summary>
	/// Builds a new base Texture wrapper from the native base pointer, so this object can be handed
	/// to code that expects a Texture.
	/// </summary>
	public Texture toTexture() {
		return new Texture(tsD3D11Texture_baseTexturePtr(self));
	}
	/// <summary>
	/// Binds an existing Direct3D 11 texture, given as a raw pointer, to this object. Flags default
	/// to None and format to Unknown, and the returned bool is the native result.
	/// </summary>
	public bool create(Texture.Type type, IntPtr texture, Texture.Flags flags = Texture.Flags.None, Format format = Format.Unknown) {
		return tsD3D11Texture_create(self, type, texture, flags, format);
	}
	/// <summary>
	/// The DXGI format comes back as a raw unsigned integer, not as a managed enum.
	/// </summary>
	public uint getDXGIFormat() {
		return tsD3D11Texture_getDXGIFormat(self);
	}
	public IntPtr getD3D11Texture() {
		return tsD3D11Texture_getD3D11Texture(self);
	}
	/// <summary>
	/// Each view getter returns a native pointer as an IntPtr, ready to pass to Direct3D 11 calls.
	/// </summary>
	public IntPtr getShaderResourceView() {
		return tsD3D11Texture_getShaderResourceView(self);
	}
	public IntPtr getRenderTargetView() {
		return tsD3D11Texture_getRenderTargetView(self);
	}
	public IntPtr getDepthStencilView() {
		return tsD3D11Texture_getDepthStencilView(self);
	}
	public IntPtr getUnorderedAccessView() {
		return tsD3D11Texture_getUnorderedAccessView(self);
	}
	public IntPtr getInteropHandle() {
		return tsD3D11Texture_getInteropHandle(self);
	}
	/// <summary>
	/// Builds a diagnostic line. The first Owner is the native object's own flag and the last one
	/// is this wrapper's field, so the two can differ. Handles use the x8 format, padded to at
	/// least eight hex digits; for example, 0x1a2b prints as 0x00001a2b.
	/// </summary>
	public override string ToString() {
		return "Ixtevio.D3D11Texture: Valid: " + tsD3D11Texture_isValidPtr(self) + "; Owner: " + tsD3D11Texture_isOwnerPtr(self) + "; Const: " + tsD3D11Texture_isConstPtr(self) + "; Count: " + tsD3D11Texture_getCountPtr(self) + "; Internal: 0x" + tsD3D11Texture_getInternalPtr(self).ToString("x8") + "; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner;
	}
	/// <summary>
	/// Lets a wrapper be tested directly in a condition: null yields false without any native call,
	/// and otherwise the native validity check decides.
	/// </summary>
	public static implicit operator bool(D3D11Texture ptr) {
		return ptr != null && tsD3D11Texture_isValidPtr(ptr.getSelf());
	}
}

}
