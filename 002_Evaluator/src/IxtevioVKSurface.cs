// MARK: === VulkanSurface ===

using System;
using System.Runtime.InteropServices;

namespace Ixtevio {

//
//! The Vulkan surface class.
//
public sealed class VKSurface : Surface
{
	// constructors
	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern IntPtr tsVKSurface_new();
	/// <summary>
	/// HandleRef keeps the VKContext wrapper reachable until the native constructor returns.
	/// </summary>
	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern IntPtr tsVKSurface_new_V(HandleRef context);

	// destructor
	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern void tsVKSurface_delete(HandleRef self);

	// construction
	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern bool tsVKSurface_equalPtr(HandleRef self, HandleRef ptr);

	// copying
	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern IntPtr tsVKSurface_copyPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern IntPtr tsVKSurface_clonePtr(HandleRef self);

	// destroying
	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern void tsVKSurface_clearPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern void tsVKSurface_destroyPtr(HandleRef self);

	// resource management
	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern void tsVKSurface_acquirePtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern void tsVKSurface_unacquirePtr(HandleRef self);

	// validation
	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern bool tsVKSurface_isValidPtr(HandleRef self);
	/// <summary>
	/// The IntPtr constructor consults this flag so that an adopted pointer's ownership matches
	/// what the native object reports.
	/// </summary>
	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern bool tsVKSurface_isOwnerPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern bool tsVKSurface_isConstPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern uint tsVKSurface_getCountPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern IntPtr tsVKSurface_getInternalPtr(HandleRef self);

	// conversion
	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern bool tsVKSurface_equalSurfacePtr(HandleRef self, HandleRef ptr);
	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern IntPtr tsVKSurface_castSurfacePtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern IntPtr tsVKSurface_baseSurfacePtr(HandleRef self);

	// parameters
	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern IntPtr tsVKSurface_getInstance(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern IntPtr tsVKSurface_getAdapter(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern IntPtr tsVKSurface_getDevice(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern IntPtr tsVKSurface_getQueue(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern IntPtr tsVKSurface_getCommand(HandleRef self);
	/// <summary>
	/// The family comes back as a 32-bit unsigned value rather than a pointer.
	/// </summary>
	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern uint tsVKSurface_getFamily(HandleRef self);
	/// <summary>
	/// Vulkan handles cross as IntPtr, which is pointer-sized; in a 64-bit process that matches the
	/// 64-bit width Vulkan gives every handle.
	/// </summary>
	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern void tsVKSurface_setColorImage(HandleRef self, IntPtr image);
	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern void tsVKSurface_setDepthImage(HandleRef self, IntPtr image);
	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern IntPtr tsVKSurface_getColorImage(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern IntPtr tsVKSurface_getDepthImage(HandleRef self);
	/// <summary>
	/// Image views are set separately from images, each through its own native call. The managed
	/// side does no checking, so IntPtr.Zero passes through.
	/// </summary>
	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern void tsVKSurface_setColorImageView(HandleRef self, IntPtr image_view);
	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern void tsVKSurface_setDepthImageView(HandleRef self, IntPtr image_view);
	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern IntPtr tsVKSurface_getColorImageView(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern IntPtr tsVKSurface_getDepthImageView(HandleRef self);
	/// <summary>
	/// The render pass and framebuffer are opaque handles that are stored and returned without any
	/// managed validation.
	/// </summary>
	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern void tsVKSurface_setRenderPass(HandleRef self, IntPtr render_pass);
	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern void tsVKSurface_setFramebuffer(HandleRef self, IntPtr framebuffer);
	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern IntPtr tsVKSurface_getRenderPass(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern IntPtr tsVKSurface_getFramebuffer(HandleRef self);
	/// <summary>
	/// Pixel formats come back as 32-bit unsigned values.
	/// </summary>
	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern uint tsVKSurface_getColorPixelFormat(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern uint tsVKSurface_getDepthPixelFormat(HandleRef self);

	///
	//! Constructs an invalid surface.
	///
	public VKSurface()
	{
		// An owned native surface is created without a context.
		self = new HandleRef(this, tsVKSurface_new());
		owner = true;
	}

	///
	//! Constructs a surface.
	///
	public VKSurface(VKContext context)
	{
		// The context's handle is the only argument the native constructor receives, and this
		// wrapper owns the result.
		self = new HandleRef(this, tsVKSurface_new_V(context.getSelf()));
		owner = true;
	}

	///
	//! Constructs a surface copy.
	///
	public VKSurface(VKSurface ptr)
	{
		// copyPtr is called on the source's handle, and the wrapper takes ownership of whatever
		// pointer comes back.
		self = new HandleRef(this, tsVKSurface_copyPtr(ptr.getSelf()));
		owner = true;
	}

	///
	//! Constructs a surface from a pointer.
	///
	public VKSurface(IntPtr ptr)
	{
		// The pointer is wrapped without validation, so an invalid pointer shows up only through
		// native checks such as the Boolean conversion.
		self = new HandleRef(this, ptr);
		// Ownership mirrors the native flag instead of being set to true as in the context and
		// copy constructors.
		owner = tsVKSurface_isOwnerPtr(self);
	}

	///
	//! Constructs a surface from a surface.
	///
	public VKSurface(Surface ptr)
	{
		// castSurfacePtr maps a generic surface handle to a Vulkan surface pointer, and owner is
		// not assigned in this constructor.
		self = new HandleRef(this, tsVKSurface_castSurfacePtr(ptr.getSelf()));
	}

	///
	//! Casts the Vulkan surface to the surface.
	///
	public Surface toSurface()
	{
		// baseSurfacePtr returns the generic surface pointer, which a new Surface instance wraps.
		return new Surface(tsVKSurface_baseSurfacePtr(self));
	}

	///
	//! Returns the Vulkan instance.
	///
	public IntPtr getInstance()
	{
		// The instance comes back as a raw pointer that callers use directly with Vulkan calls,
		// with no wrapper around it.
		return tsVKSurface_getInstance(self);
	}

	///
	//! Returns the Vulkan adapter.
	///
	public IntPtr getAdapter()
	{
		return tsVKSurface_getAdapter(self);
	}

	///
	//! Returns the Vulkan device.
	///
	public IntPtr getDevice()
	{
		return tsVKSurface_getDevice(self);
	}

	///
	//! Returns the Vulkan queue.
	///
	public IntPtr getQueue()
	{
		return tsVKSurface_getQueue(self);
	}

	///
	//! Returns the Vulkan command buffer.
	///
	public IntPtr getCommand()
	{
		// The command handle is read from the native object on every call, so the wrapper keeps no
		// cached copy.
		return tsVKSurface_getCommand(self);
	}

	///
	//! Returns the Vulkan family.
	///
	public uint getFamily()
	{
		return tsVKSurface_getFamily(self);
	}

	///
	//! Set color image handle.
	///
	public void setColorImage(IntPtr image)
	{
		// Setters forward the handle unchanged, and the matching getter reads it back from the
		// native object.
		tsVKSurface_setColorImage(self, image);
	}

	///
	//! Set depth image handle.
	///
	public void setDepthImage(IntPtr image)
	{
		tsVKSurface_setDepthImage(self, image);
	}

	///
	//! Returns color image handle.
	///
	public IntPtr getColorImage()
	{
		return tsVKSurface_getColorImage(self);
	}

	///
	//! Returns depth image handle.
	///
	public IntPtr getDepthImage()
	{
		return tsVKSurface_getDepthImage(self);
	}

	///
	//! Set color image view handle.
	///
	public void setColorImageView(IntPtr image_view)
	{
		tsVKSurface_setColorImageView(self, image_view);
	}

	///
	//! Set depth image view handle.
	///
	public void setDepthImageView(IntPtr image_view)
	{
		tsVKSurface_setDepthImageView(self, image_view);
	}

	///
	//! Returns color image view handle.
	///
	public IntPtr getColorImageView()
	{
		return tsVKSurface_getColorImageView(self);
	}

	///
	//! Returns depth image view handle.
	///
	public IntPtr getDepthImageView()
	{
		return tsVKSurface_getDepthImageView(self);
	}

	///
	//! Set render pass handle.
	///
	public void setRenderPass(IntPtr render_pass)
	{
		// The render pass is set independently of the framebuffer, each through its own native
		// call.
		tsVKSurface_setRenderPass(self, render_pass);
	}

	///
	//! Set framebuffer handle.
	///
	public void setFramebuffer(IntPtr framebuffer)
	{
		tsVKSurface_setFramebuffer(self, framebuffer);
	}

	///
	//! Returns render pass handle.
	///
	public IntPtr getRenderPass()
	{
		return tsVKSurface_getRenderPass(self);
	}

	///
	//! Returns framebuffer handle.
	///
	public IntPtr getFramebuffer()
	{
		return tsVKSurface_getFramebuffer(self);
	}

	///
	//! Returns the color pixel format.
	///
	public uint getColorPixelFormat()
	{
		return tsVKSurface_getColorPixelFormat(self);
	}

	///
	//! Returns the depth pixel format.
	///
	public uint getDepthPixelFormat()
	{
		return tsVKSurface_getDepthPixelFormat(self);
	}
	
	public override string ToString()
	{
		// Every value is queried from the native object when the string is built. The format "x8"
		// pads to at least eight lowercase hex digits, so 0x10 prints as 0x00000010, while a full
		// 64-bit address prints all its digits. The last Owner is the managed field, and the
		// earlier one is the native flag.
		return "Ixtevio.VKSurface: Valid: " + (tsVKSurface_isValidPtr(self) ? "True" : "False") + "; Owner: " +
		       (tsVKSurface_isOwnerPtr(self) ? "True" : "False") + "; Const: " +
		       (tsVKSurface_isConstPtr(self) ? "True" : "False") + "; Count: " +
		       tsVKSurface_getCountPtr(self) + "; Internal: 0x" + tsVKSurface_getInternalPtr(self).ToString("x8") +
		       "; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner;
	}

	public static implicit operator Boolean(VKSurface ptr)
	{
		// The null check short-circuits, so a null reference yields false without crossing into
		// native code. Otherwise the native validity query decides the result.
		return (ptr != null) && tsVKSurface_isValidPtr(ptr.getSelf());
	}
}

} // Ixtevio
