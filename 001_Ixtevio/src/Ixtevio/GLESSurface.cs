/*
 * Wraps a native GLES surface object so managed code can create it, query its state and set the GL
 * texture and framebuffer names it uses. Each instance keeps a HandleRef to the native object in
 * self, and an owner flag, both inherited from Surface. Every public method forwards self to one
 * native entry point and returns its result unchanged. Conversions go both ways: to Surface
 * through a native base-pointer call, and from Surface through a native cast call.
 */
namespace Ixtevio {
using System;
using System.Runtime.InteropServices;

/*! \cond backend */
public sealed class GLESSurface : Surface {

	/// <summary>
	/// Every binding names its entry point explicitly, so renaming a C# method has no effect on
	/// which native symbol is called. Passing HandleRef rather than a bare IntPtr keeps the
	/// wrapping object alive until the native call returns.
	/// </summary>
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsGLESSurface_new")]
	private static extern IntPtr tsGLESSurface_new();
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsGLESSurface_new_G")]
	private static extern IntPtr tsGLESSurface_new_G(HandleRef context);
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsGLESSurface_delete")]
	private static extern void tsGLESSurface_delete(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsGLESSurface_equalPtr")]
	private static extern Boolean tsGLESSurface_equalPtr(HandleRef self, HandleRef ptr);
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsGLESSurface_copyPtr")]
	private static extern IntPtr tsGLESSurface_copyPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsGLESSurface_clonePtr")]
	private static extern IntPtr tsGLESSurface_clonePtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsGLESSurface_clearPtr")]
	private static extern void tsGLESSurface_clearPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsGLESSurface_destroyPtr")]
	private static extern void tsGLESSurface_destroyPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsGLESSurface_acquirePtr")]
	private static extern void tsGLESSurface_acquirePtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsGLESSurface_unacquirePtr")]
	private static extern void tsGLESSurface_unacquirePtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsGLESSurface_isValidPtr")]
	private static extern Boolean tsGLESSurface_isValidPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsGLESSurface_isOwnerPtr")]
	private static extern Boolean tsGLESSurface_isOwnerPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsGLESSurface_isConstPtr")]
	private static extern Boolean tsGLESSurface_isConstPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsGLESSurface_getCountPtr")]
	private static extern UInt32 tsGLESSurface_getCountPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsGLESSurface_getInternalPtr")]
	private static extern IntPtr tsGLESSurface_getInternalPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsGLESSurface_equalSurfacePtr")]
	private static extern Boolean tsGLESSurface_equalSurfacePtr(HandleRef self, HandleRef ptr);
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsGLESSurface_castSurfacePtr")]
	private static extern IntPtr tsGLESSurface_castSurfacePtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsGLESSurface_baseSurfacePtr")]
	private static extern IntPtr tsGLESSurface_baseSurfacePtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsGLESSurface_getContext")]
	private static extern IntPtr tsGLESSurface_getContext(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsGLESSurface_setColorTextureID")]
	private static extern void tsGLESSurface_setColorTextureID(HandleRef self, UInt32 texture_id);
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsGLESSurface_setDepthTextureID")]
	private static extern void tsGLESSurface_setDepthTextureID(HandleRef self, UInt32 texture_id);
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsGLESSurface_getColorTextureID")]
	private static extern UInt32 tsGLESSurface_getColorTextureID(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsGLESSurface_getDepthTextureID")]
	private static extern UInt32 tsGLESSurface_getDepthTextureID(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsGLESSurface_setFramebufferID")]
	private static extern void tsGLESSurface_setFramebufferID(HandleRef self, UInt32 framebuffer_id);
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsGLESSurface_getFramebufferID")]
	private static extern UInt32 tsGLESSurface_getFramebufferID(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsGLESSurface_getColorInternalFormat")]
	private static extern UInt32 tsGLESSurface_getColorInternalFormat(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsGLESSurface_getDepthInternalFormat")]
	private static extern UInt32 tsGLESSurface_getDepthInternalFormat(HandleRef self);

	/// <summary>
	/// Creates a fresh native surface with no context argument and marks this wrapper as its owner.
	/// </summary>
	public GLESSurface() {
		self = new HandleRef(this, tsGLESSurface_new());
		owner = true;
	}

	/// <summary>
	/// Requires a non-null context, because getSelf is called on it before the native constructor
	/// runs.
	/// </summary>
	public GLESSurface(GLESContext context) {
		self = new HandleRef(this, tsGLESSurface_new_G(context.getSelf()));
		owner = true;
	}

	/// <summary>
	/// Asks the native side for a copy of the other surface's pointer and marks this wrapper as
	/// owner of the copy. The source wrapper is not modified.
	/// </summary>
	public GLESSurface(GLESSurface ptr) {
		self = new HandleRef(this, tsGLESSurface_copyPtr(ptr.getSelf()));
		owner = true;
	}

	/// <summary>
	/// Adopts an existing native pointer as is. Ownership is read back from the native object
	/// instead of being assumed, so a pointer borrowed from elsewhere keeps whatever owner state
	/// the native side reports.
	/// </summary>
	public GLESSurface(IntPtr ptr) {
		self = new HandleRef(this, ptr);
		owner = tsGLESSurface_isOwnerPtr(self);
	}

	/// <summary>
	/// Converts a generic Surface through the native cast entry point, so the result depends on
	/// what that call returns for a surface of another kind.
	/// </summary>
	public GLESSurface(Surface ptr) {
		self = new HandleRef(this, tsGLESSurface_castSurfacePtr(ptr.getSelf()));
	}

	/// <summary>
	/// Each call builds a new Surface wrapper around the native base pointer.
	/// </summary>
	public Surface toSurface() { return new Surface(tsGLESSurface_baseSurfacePtr(self)); }

	/// <summary>
	/// Returns the raw native context pointer rather than a GLESContext; callers must wrap it
	/// themselves.
	/// </summary>
	public IntPtr getContext() { return tsGLESSurface_getContext(self); }
	/// <summary>
	/// Texture and framebuffer names are unsigned 32-bit values, matching GL object names. The
	/// setters only pass the value on, and the getters return whatever the native side currently
	/// holds.
	/// </summary>
	public void setColorTextureID(UInt32 texture_id) { tsGLESSurface_setColorTextureID(self, texture_id); }
	public void setDepthTextureID(UInt32 texture_id) { tsGLESSurface_setDepthTextureID(self, texture_id); }
	public UInt32 getColorTextureID() { return tsGLESSurface_getColorTextureID(self); }
	public UInt32 getDepthTextureID() { return tsGLESSurface_getDepthTextureID(self); }
	public void setFramebufferID(UInt32 framebuffer_id) { tsGLESSurface_setFramebufferID(self, framebuffer_id); }
	public UInt32 getFramebufferID() { return tsGLESSurface_getFramebufferID(self); }
	/// <summary>
	/// Internal formats have getters only, so no setter in this class changes them.
	/// </summary>
	public UInt32 getColorInternalFormat() { return tsGLESSurface_getColorInternalFormat(self); }
	public UInt32 getDepthInternalFormat() { return tsGLESSurface_getDepthInternalFormat(self); }

	/// <summary>
	/// Shows native state (valid, owner, const, count, internal pointer) next to the managed handle
	/// and the managed owner flag, so a mismatch between the two owner values is visible. Pointers
	/// print as at least eight lowercase hex digits.
	/// </summary>
	public override string ToString() {
		return "Ixtevio.GLESSurface: Valid: " + tsGLESSurface_isValidPtr(self).ToString() + "; Owner: " + tsGLESSurface_isOwnerPtr(self).ToString() +
			"; Const: " + tsGLESSurface_isConstPtr(self).ToString() + "; Count: " + tsGLESSurface_getCountPtr(self).ToString() + "; Internal: 0x" + tsGLESSurface_getInternalPtr(self).ToString("x8") +
			"; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner.ToString();
	}

	/// <summary>
	/// The null test runs first, so a null reference yields false without any native call. This
	/// lets a surface be used directly in a condition such as if (surface).
	/// </summary>
	public static implicit operator Boolean(GLESSurface ptr) { return ptr != null && tsGLESSurface_isValidPtr(ptr.getSelf()); }
}
/*! \endcond */
}
