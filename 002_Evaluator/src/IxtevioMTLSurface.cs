// MARK: === MetalSurface ===

using System;
using System.Runtime.InteropServices;

namespace Ixtevio {

//
//! The Metal surface class.
//
public sealed class MTLSurface : Surface
{
	// constructors
	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern IntPtr tsMTLSurface_new();
	/// <summary>
	/// The MTLContext wrapper is passed through HandleRef, so it cannot be collected while the
	/// native constructor runs.
	/// </summary>
	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern IntPtr tsMTLSurface_new_M(HandleRef context);

	// destructor
	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern void tsMTLSurface_delete(HandleRef self);

	// construction
	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern bool tsMTLSurface_equalPtr(HandleRef self, HandleRef ptr);

	// copying
	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern IntPtr tsMTLSurface_copyPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern IntPtr tsMTLSurface_clonePtr(HandleRef self);

	// destroying
	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern void tsMTLSurface_clearPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern void tsMTLSurface_destroyPtr(HandleRef self);

	// resource management
	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern void tsMTLSurface_acquirePtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern void tsMTLSurface_unacquirePtr(HandleRef self);

	// validation
	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern bool tsMTLSurface_isValidPtr(HandleRef self);
	/// <summary>
	/// The IntPtr constructor uses this to take over ownership from whatever the native object
	/// reports.
	/// </summary>
	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern bool tsMTLSurface_isOwnerPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern bool tsMTLSurface_isConstPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern uint tsMTLSurface_getCountPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern IntPtr tsMTLSurface_getInternalPtr(HandleRef self);

	// conversion
	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern bool tsMTLSurface_equalSurfacePtr(HandleRef self, HandleRef ptr);
	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern IntPtr tsMTLSurface_castSurfacePtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern IntPtr tsMTLSurface_baseSurfacePtr(HandleRef self);

	// parameters
	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern IntPtr tsMTLSurface_getDevice(HandleRef self);
	/// <summary>
	/// The device, queue and command getters have no setters in this wrapper; their values come
	/// only from the native object.
	/// </summary>
	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern IntPtr tsMTLSurface_getQueue(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern IntPtr tsMTLSurface_getCommand(HandleRef self);
	/// <summary>
	/// The descriptor is an opaque pointer that is stored without any managed check, so IntPtr.Zero
	/// is passed through as well.
	/// </summary>
	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern void tsMTLSurface_setDescriptor(HandleRef self, IntPtr descriptor);
	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern IntPtr tsMTLSurface_getDescriptor(HandleRef self);
	/// <summary>
	/// Pixel formats come back as 32-bit unsigned values.
	/// </summary>
	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern uint tsMTLSurface_getColorPixelFormat(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern uint tsMTLSurface_getDepthPixelFormat(HandleRef self);

	///
	//! Constructs an invalid surface.
	///
	public MTLSurface()
	{
		// An owned native surface is created with no context attached.
		self = new HandleRef(this, tsMTLSurface_new());
		owner = true;
	}

	//
	//! Constructs a surface.
	//
	public MTLSurface(MTLContext context)
	{
		// Only the context's handle reaches the native constructor, and this wrapper owns the
		// surface that comes back.
		self = new HandleRef(this, tsMTLSurface_new_M(context.getSelf()));
		owner = true;
	}

	///
	//! Constructs a surface copy.
	///
	public MTLSurface(MTLSurface ptr)
	{
		// The new wrapper owns the pointer returned by copyPtr on the source's handle.
		self = new HandleRef(this, tsMTLSurface_copyPtr(ptr.getSelf()));
		owner = true;
	}

	///
	//! Constructs a surface from a pointer.
	///
	public MTLSurface(IntPtr ptr)
	{
		// Wrapping a raw pointer performs no check, so validity is only known through later calls
		// such as the Boolean conversion.
		self = new HandleRef(this, ptr);
		// Ownership is read from the native side rather than assumed, unlike the context and copy
		// constructors.
		owner = tsMTLSurface_isOwnerPtr(self);
	}

	///
	//! Constructs a surface from a surface.
	///
	public MTLSurface(Surface ptr)
	{
		// castSurfacePtr turns a generic surface handle into a Metal surface pointer, and owner is
		// not assigned here.
		self = new HandleRef(this, tsMTLSurface_castSurfacePtr(ptr.getSelf()));
	}

	///
	//! Casts the Metal surface to the surface.
	///
	public Surface toSurface()
	{
		// baseSurfacePtr gives the generic surface pointer, which a new Surface then wraps.
		return new Surface(tsMTLSurface_baseSurfacePtr(self));
	}

	///
	//! Returns the Metal device.
	///
	public IntPtr getDevice()
	{
		// This and the following getters return raw pointers, not wrappers, so callers receive the
		// native values unchanged.
		return tsMTLSurface_getDevice(self);
	}

	///
	//! Returns the Metal queue.
	///
	public IntPtr getQueue()
	{
		return tsMTLSurface_getQueue(self);
	}

	///
	//! Returns the Metal command buffer.
	///
	public IntPtr getCommand()
	{
		return tsMTLSurface_getCommand(self);
	}

	///
	//! Sets the surface descriptor.
	///
	public void setDescriptor(IntPtr descriptor)
	{
		// The value set here is what getDescriptor later reads back from the native object.
		tsMTLSurface_setDescriptor(self, descriptor);
	}

	///
	//! Returns the surface descriptor.
	///
	public IntPtr getDescriptor()
	{
		return tsMTLSurface_getDescriptor(self);
	}

	///
	//! Returns the color pixel format.
	///
	public uint getColorPixelFormat()
	{
		return tsMTLSurface_getColorPixelFormat(self);
	}

	///
	//! Returns the depth pixel format.
	///
	public uint getDepthPixelFormat()
	{
		return tsMTLSurface_getDepthPixelFormat(self);
	}
	
	public override string ToString()
	{
		// All values are read from the native object at call time. The format "x8" pads pointers
		// to at least eight lowercase hex digits, so 0xff prints as 0x000000ff. The two Owner
		// entries report the native flag and the managed owner field separately.
		return "Ixtevio.MTLSurface: Valid: " + (tsMTLSurface_isValidPtr(self) ? "True" : "False") + "; Owner: " +
		       (tsMTLSurface_isOwnerPtr(self) ? "True" : "False") + "; Const: " +
		       (tsMTLSurface_isConstPtr(self) ? "True" : "False") + "; Count: " +
		       tsMTLSurface_getCountPtr(self) + "; Internal: 0x" + tsMTLSurface_getInternalPtr(self).ToString("x8") +
		       "; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner;
	}

	public static implicit operator Boolean(MTLSurface ptr)
	{
		// A null reference short-circuits to false before any native call, and otherwise the
		// native validity check decides, so if (surface) works for both cases.
		return (ptr != null) && tsMTLSurface_isValidPtr(ptr.getSelf());
	}
}

} // Ixtevio
