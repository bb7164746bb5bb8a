/*
 * Wraps a native HIPTexture object, forwarding each call to an exported C function with the
 * HandleRef held in the inherited self field. The constructors create, copy, adopt or cast the
 * native object, and toTexture returns a new base Texture wrapper. The three getters return raw
 * IntPtr values directly from the native side, with no managed wrapper, so the caller must know
 * what each pointer refers to. ToString and the bool conversion query the native object on each
 * call.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixtevio {

public sealed class HIPTexture : Texture {

	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsHIPTexture_new")]
	static extern IntPtr tsHIPTexture_new();
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsHIPTexture_delete")]
	static extern void tsHIPTexture_delete(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsHIPTexture_equalPtr")]
	static extern bool tsHIPTexture_equalPtr(HandleRef self, HandleRef ptr);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsHIPTexture_copyPtr")]
	static extern IntPtr tsHIPTexture_copyPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsHIPTexture_clonePtr")]
	static extern IntPtr tsHIPTexture_clonePtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsHIPTexture_clearPtr")]
	static extern void tsHIPTexture_clearPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsHIPTexture_destroyPtr")]
	static extern void tsHIPTexture_destroyPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsHIPTexture_acquirePtr")]
	static extern void tsHIPTexture_acquirePtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsHIPTexture_unacquirePtr")]
	static extern void tsHIPTexture_unacquirePtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsHIPTexture_isValidPtr")]
	static extern bool tsHIPTexture_isValidPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsHIPTexture_isOwnerPtr")]
	static extern bool tsHIPTexture_isOwnerPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsHIPTexture_isConstPtr")]
	static extern bool tsHIPTexture_isConstPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsHIPTexture_getCountPtr")]
	static extern uint tsHIPTexture_getCountPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsHIPTexture_getInternalPtr")]
	static extern IntPtr tsHIPTexture_getInternalPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsHIPTexture_equalTexturePtr")]
	static extern bool tsHIPTexture_equalTexturePtr(HandleRef self, HandleRef ptr);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsHIPTexture_castTexturePtr")]
	static extern IntPtr tsHIPTexture_castTexturePtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsHIPTexture_baseTexturePtr")]
	static extern IntPtr tsHIPTexture_baseTexturePtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsHIPTexture_getTextureArray")]
	static extern IntPtr tsHIPTexture_getTextureArray(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsHIPTexture_getTextureLevel")]
	static extern IntPtr tsHIPTexture_getTextureLevel(HandleRef self, uint index);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsHIPTexture_getChannelFormat")]
	static extern IntPtr tsHIPTexture_getChannelFormat(HandleRef self);

	/// <summary>
	/// Creates a new native object, and this wrapper owns it.
	/// </summary>
	public HIPTexture() {
		self = new HandleRef(this, tsHIPTexture_new());
		owner = true;
	}
	/// <summary>
	/// Copies the native object of ptr through the native copy function, and this wrapper owns the
	/// result.
	/// </summary>
	public HIPTexture(HIPTexture ptr) {
		self = new HandleRef(this, tsHIPTexture_copyPtr(ptr.getSelf()));
		owner = true;
	}
	/// <summary>
	/// Wraps the raw pointer without copying and asks the native object whether it is the owner.
	/// </summary>
	public HIPTexture(IntPtr ptr) {
		self = new HandleRef(this, ptr);
		owner = tsHIPTexture_isOwnerPtr(self);
	}
	/// <summary>
	/// Casts a base Texture through the native cast function. owner is not set in this constructor.
	/// </summary>
	public HIPTexture(Texture ptr) {
		self = new HandleRef(this, tsHIPTexture_castTexturePtr(ptr.getSelf()));
	}

	public Texture toTexture() {
		return new Texture(tsHIPTexture_baseTexturePtr(self));
	}

	/// <summary>
	/// Returns the native pointer as is. No Texture or other managed object is created around it.
	/// </summary>
	public IntPtr getTextureArray() {
		return tsHIPTexture_getTextureArray(self);
	}
	/// <summary>
	/// index goes to the native call unchecked, and the result is a raw pointer.
	/// </summary>
	public IntPtr getTextureLevel(uint index) {
		return tsHIPTexture_getTextureLevel(self, index);
	}
	/// <summary>
	/// Returns a raw pointer to the native channel format. Nothing is copied into managed memory.
	/// </summary>
	public IntPtr getChannelFormat() {
		return tsHIPTexture_getChannelFormat(self);
	}

	/// <summary>
	/// The first Owner value is queried natively and the last is the managed field. Both pointers
	/// print in hex with at least eight digits.
	/// </summary>
	public override string ToString() {
		return "Ixtevio.HIPTexture: Valid: " + tsHIPTexture_isValidPtr(self) + "; Owner: " + tsHIPTexture_isOwnerPtr(self) + "; Const: " + tsHIPTexture_isConstPtr(self) + "; Count: " + tsHIPTexture_getCountPtr(self) + "; Internal: 0x" + tsHIPTexture_getInternalPtr(self).ToString("x8") + "; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner;
	}

	/// <summary>
	/// Returns false for null without a native call. Otherwise the native validity check decides.
	/// </summary>
	public static implicit operator bool(HIPTexture ptr) {
		return (ptr != null) && tsHIPTexture_isValidPtr(ptr.getSelf());
	}
}

}
