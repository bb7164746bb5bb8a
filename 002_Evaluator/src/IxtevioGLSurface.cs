// MARK: === OpenGLSurface ===

using System;
using System.Runtime.InteropServices;

namespace Ixtevio {

//
//! The OpenGL surface class.
//
public sealed class GLSurface : Surface
{
	// constructors
	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern IntPtr tsGLSurface_new();
	/// <summary>
	/// Only the context's native handle crosses the boundary; the HandleRef keeps the GLContext
	/// wrapper from being collected until the call returns.
	/// </summary>
	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern IntPtr tsGLSurface_new_G(HandleRef context);

	// destructor
	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern void tsGLSurface_delete(HandleRef self);

	// construction
	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern bool tsGLSurface_equalPtr(HandleRef self, HandleRef ptr);

	// copying
	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern IntPtr tsGLSurface_copyPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern IntPtr tsGLSurface_clonePtr(HandleRef self);

	// destroying
	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern void tsGLSurface_clearPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern void tsGLSurface_destroyPtr(HandleRef self);

	// resource management
	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern void tsGLSurface_acquirePtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern void tsGLSurface_unacquirePtr(HandleRef self);

	// validation
	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern bool tsGLSurface_isValidPtr(HandleRef self);
	/// <summary>
	/// The IntPtr constructor reads this to decide whether an adopted pointer is owned, and
	/// ToString reads it for its report.
	/// </summary>
	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern bool tsGLSurface_isOwnerPtr(HandleRef self);
	/// <summary>
	/// Declared bool returns use the default bool marshaling, a 4-byte integer where any nonzero
	/// value means true.
	/// </summary>
	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern bool tsGLSurface_isConstPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern uint tsGLSurface_getCountPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern IntPtr tsGLSurface_getInternalPtr(HandleRef self);

	// conversion
	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern bool tsGLSurface_equalSurfacePtr(HandleRef self, HandleRef ptr);
	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern IntPtr tsGLSurface_castSurfacePtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern IntPtr tsGLSurface_baseSurfacePtr(HandleRef self);

	// parameters
	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern IntPtr tsGLSurface_getContext(HandleRef self);
	/// <summary>
	/// Texture and framebuffer names cross as 32-bit unsigned values. The managed side passes any
	/// value, including zero, straight through without checking it.
	/// </summary>
	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern void tsGLSurface_setColorTextureID(HandleRef self, uint texture_id);
	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern void tsGLSurface_setDepthTextureID(HandleRef self, uint texture_id);
	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern uint tsGLSurface_getColorTextureID(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern uint tsGLSurface_getDepthTextureID(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern void tsGLSurface_setFramebufferID(HandleRef self, uint framebuffer_id);
	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern uint tsGLSurface_getFramebufferID(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern uint tsGLSurface_getColorInternalFormat(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern uint tsGLSurface_getDepthInternalFormat(HandleRef self);

	///
	//! Constructs an invalid surface.
	///
	public GLSurface()
	{
		// Pairing the native pointer with this wrapper in a HandleRef keeps the wrapper alive
		// during every later P/Invoke call made through self.
		self = new HandleRef(this, tsGLSurface_new());
		// A pointer created here belongs to this wrapper. The IntPtr constructor instead asks the
		// native object whether it owns itself.
		owner = true;
	}

	///
	//! Constructs a surface.
	///
	public GLSurface(GLContext context)
	{
		self = new HandleRef(this, tsGLSurface_new_G(context.getSelf()));
		owner = true;
	}

	///
	//! Constructs a surface copy.
	///
	public GLSurface(GLSurface ptr)
	{
		// The source wrapper only supplies its handle to copyPtr, and this wrapper owns the
		// pointer that copyPtr returns.
		self = new HandleRef(this, tsGLSurface_copyPtr(ptr.getSelf()));
		owner = true;
	}

	///
	//! Constructs a surface from a pointer.
	///
	public GLSurface(IntPtr ptr)
	{
		// The pointer is adopted as given, with no validation on the managed side, so an invalid
		// pointer is only caught by later native calls such as the Boolean conversion.
		self = new HandleRef(this, ptr);
		// Ownership follows the native flag, so a pointer that the native side reports as not
		// owning leaves owner false here.
		owner = tsGLSurface_isOwnerPtr(self);
	}

	///
	//! Constructs a surface from a surface.
	///
	public GLSurface(Surface ptr)
	{
		// castSurfacePtr converts the generic surface handle into an OpenGL surface pointer.
		// Unlike the other constructors, this one does not assign owner.
		self = new HandleRef(this, tsGLSurface_castSurfacePtr(ptr.getSelf()));
	}

	///
	//! Casts the OpenGL surface to the surface.
	///
	public Surface toSurface()
	{
		// This is the reverse of the Surface constructor: baseSurfacePtr yields the generic
		// surface pointer, and a Surface taking that pointer wraps it.
		return new Surface(tsGLSurface_baseSurfacePtr(self));
	}

	///
	//! Returns the OpenGL context.
	///
	public IntPtr getContext()
	{
		// The result is the raw native context pointer, not a GLContext wrapper.
		return tsGLSurface_getContext(self);
	}

	///
	//! Sets the OpenGL color texture handle.
	///
	public void setColorTextureID(uint texture_id)
	{
		tsGLSurface_setColorTextureID(self, texture_id);
	}

	///
	//! Sets the OpenGL depth texture handle.
	///
	public void setDepthTextureID(uint texture_id)
	{
		tsGLSurface_setDepthTextureID(self, texture_id);
	}

	///
	//! Returns the OpenGL color texture handle.
	///
	public uint getColorTextureID()
	{
		return tsGLSurface_getColorTextureID(self);
	}

	///
	//! Returns the OpenGL depth texture handle.
	///
	public uint getDepthTextureID()
	{
		return tsGLSurface_getDepthTextureID(self);
	}

	///
	//! Sets the OpenGL framebuffer ID handle.
	///
	public void setFramebufferID(uint framebuffer_id)
	{
		tsGLSurface_setFramebufferID(self, framebuffer_id);
	}

	///
	//! Returns the OpenGL framebuffer ID handle.
	///
	public uint getFramebufferID()
	{
		return tsGLSurface_getFramebufferID(self);
	}

	///
	//! Returns the OpenGL color internal format.
	///
	public uint getColorInternalFormat()
	{
		return tsGLSurface_getColorInternalFormat(self);
	}

	///
	//! Returns the OpenGL depth internal format.
	///
	public uint getDepthInternalFormat()
	{
		return tsGLSurface_getDepthInternalFormat(self);
	}
	
	public override string ToString()
	{
		// Each field queries the native object when the string is built, so the text shows its
		// state at that moment. The format "x8" prints lowercase hex padded to at least eight
		// digits, so 0x1a2b prints as 0x00001a2b. The first Owner is the native flag, and the last
		// is the managed owner field.
		return "Ixtevio.GLSurface: Valid: " + (tsGLSurface_isValidPtr(self) ? "True" : "False") + "; Owner: " +
		       (tsGLSurface_isOwnerPtr(self) ? "True" : "False") + "; Const: " +
		       (tsGLSurface_isConstPtr(self) ? "True" : "False") + "; Count: " +
		       tsGLSurface_getCountPtr(self) + "; Internal: 0x" + tsGLSurface_getInternalPtr(self).ToString("x8") +
		       "; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner;
	}

	public static implicit operator Boolean(GLSurface ptr)
	{
		// The null test short-circuits, so a null reference gives false without any native call.
		// Otherwise the native validity check decides the result, which lets callers write if
		// (surface).
		return (ptr != null) && tsGLSurface_isValidPtr(ptr.getSelf());
	}
}

} // Ixtevio
