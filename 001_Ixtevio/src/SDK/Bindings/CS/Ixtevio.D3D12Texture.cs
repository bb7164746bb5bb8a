/*
 * Wraps a native D3D12 texture object behind a C# handle. Every public call forwards the inherited
 * self HandleRef to a matching C export and returns its result unchanged. Compared with the D3D11
 * wrapper, it adds a resource state: create takes an initial state as a raw uint, and
 * setTextureState and getTextureState write and read that state on the native object, with no
 * managed copy kept. Its four view getters return ulong values instead of pointers, and
 * getSharedHandle is a second handle getter beside getInteropHandle. Ownership follows the same
 * constructor rules: new and copied objects are owned, while a wrapped IntPtr asks the native side
 * through isOwnerPtr.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixtevio {

/// <summary>
/// Sealed subclass of Texture with no fields of its own; self and owner come from the base class.
/// </summary>
public sealed class D3D12Texture : Texture {

	/// <summary>
	/// Imports bind by name to C exports. Passing the handle as a HandleRef keeps this wrapper
	/// alive until each native call returns.
	/// </summary>
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern IntPtr tsD3D12Texture_new();
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern void tsD3D12Texture_delete(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern bool tsD3D12Texture_equalPtr(HandleRef self, HandleRef ptr);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern IntPtr tsD3D12Texture_copyPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern IntPtr tsD3D12Texture_clonePtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern void tsD3D12Texture_clearPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern void tsD3D12Texture_destroyPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern void tsD3D12Texture_acquirePtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern void tsD3D12Texture_unacquirePtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern bool tsD3D12Texture_isValidPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern bool tsD3D12Texture_isOwnerPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern bool tsD3D12Texture_isConstPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern uint tsD3D12Texture_getCountPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern IntPtr tsD3D12Texture_getInternalPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern bool tsD3D12Texture_equalTexturePtr(HandleRef self, HandleRef ptr);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern IntPtr tsD3D12Texture_castTexturePtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern IntPtr tsD3D12Texture_baseTexturePtr(HandleRef self);
	/// <summary>
	/// state is an untyped uint passed straight through, so any value compiles. The enums cross as
	/// their underlying integers, and the texture pointer is not inspected.
	/// </summary>
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern bool tsD3D12Texture_create(HandleRef self, Texture.Type type, IntPtr texture, uint state, Texture.Flags flags, Format format);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern uint tsD3D12Texture_getDXGIFormat(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern IntPtr tsD3D12Texture_getD3D12Texture(HandleRef self);
	/// <summary>
	/// The view getters return ulong, which is 64 bits on every platform, unlike the pointer-sized
	/// IntPtr getters around them.
	/// </summary>
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern ulong tsD3D12Texture_getShaderResourceView(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern ulong tsD3D12Texture_getRenderTargetView(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern ulong tsD3D12Texture_getDepthStencilView(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern ulong tsD3D12Texture_getUnorderedAccessView(HandleRef self);
	/// <summary>
	/// The state lives only in the native object, so a state set through one wrapper is seen
	/// through any other wrapper built on the same native pointer.
	/// </summary>
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern void tsD3D12Texture_setTextureState(HandleRef self, uint state);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern uint tsD3D12Texture_getTextureState(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern IntPtr tsD3D12Texture_getSharedHandle(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern IntPtr tsD3D12Texture_getInteropHandle(HandleRef self);
	/// <summary>
	/// Allocates a fresh native object and marks this wrapper as its owner.
	/// </summary>
	public D3D12Texture() { self = new HandleRef(this, tsD3D12Texture_new()); owner = true; }
	/// <summary>
	/// Copies the argument's native object and owns the copy. A null argument throws
	/// NullReferenceException at ptr.getSelf().
	/// </summary>
	public D3D12Texture(D3D12Texture ptr) { self = new HandleRef(this, tsD3D12Texture_copyPtr(ptr.getSelf())); owner = true; }
	/// <summary>
	/// Wraps an existing native pointer without copying it, and takes the ownership flag from the
	/// native isOwnerPtr result.
	/// </summary>
	public D3D12Texture(IntPtr ptr) { self = new HandleRef(this, ptr); owner = tsD3D12Texture_isOwnerPtr(self); }
	/* base functions */
	public D3D12Texture(Texture ptr) { self = new HandleRef(this, tsD3D12Texture_castTexturePtr(ptr.getSelf())); }
	/// <summary>
	/// Each call builds a new Texture around the pointer from baseTexturePtr, so repeated calls
	/// give different managed objects.
	/// </summary>
	public Texture toTexture() { return new Texture(tsD3D12Texture_baseTexturePtr(self)); }
	/* creation */
	public bool create(Texture.Type type, IntPtr texture, uint state, Texture.Flags flags = Texture.Flags.None, Format format = Format.Unknown) { return tsD3D12Texture_create(self,type,texture,state,flags,format); }
	/// <summary>
	/// Returns the native format as a raw uint, separate from the Format enum passed to create.
	/// </summary>
	public uint getDXGIFormat() { return tsD3D12Texture_getDXGIFormat(self); }
	public IntPtr getD3D12Texture() { return tsD3D12Texture_getD3D12Texture(self); }
	/* resource views */
	public ulong getShaderResourceView() { return tsD3D12Texture_getShaderResourceView(self); }
	public ulong getRenderTargetView() { return tsD3D12Texture_getRenderTargetView(self); }
	public ulong getDepthStencilView() { return tsD3D12Texture_getDepthStencilView(self); }
	/// <summary>
	/// A zero value comes back unchanged; the wrapper does not validate any view value.
	/// </summary>
	public ulong getUnorderedAccessView() { return tsD3D12Texture_getUnorderedAccessView(self); }
	/* resource states */
	public void setTextureState(uint state) { tsD3D12Texture_setTextureState(self,state); }
	/// <summary>
	/// Each call crosses into native code; nothing is cached on the managed side.
	/// </summary>
	public uint getTextureState() { return tsD3D12Texture_getTextureState(self); }
	/* interop functions */
	public IntPtr getSharedHandle() { return tsD3D12Texture_getSharedHandle(self); }
	/// <summary>
	/// Like getSharedHandle, returns the native pointer unchanged, including zero.
	/// </summary>
	public IntPtr getInteropHandle() { return tsD3D12Texture_getInteropHandle(self); }
	/* overrides */
	public override string ToString() { return "Ixtevio.D3D12Texture: Valid: " + tsD3D12Texture_isValidPtr(self).ToString() + "; Owner: " + tsD3D12Texture_isOwnerPtr(self).ToString() + "; Const: " + tsD3D12Texture_isConstPtr(self).ToString() + "; Count: " + tsD3D12Texture_getCountPtr(self).ToString() + "; Internal: 0x" + tsD3D12Texture_getInternalPtr(self).ToString("x8") + "; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner.ToString(); }
	/// <summary>
	/// A null reference gives false without a native call; otherwise the result is the native
	/// isValidPtr check.
	/// </summary>
	public static implicit operator bool(D3D12Texture ptr) { return ptr != null && tsD3D12Texture_isValidPtr(ptr.getSelf()); }
}

}
