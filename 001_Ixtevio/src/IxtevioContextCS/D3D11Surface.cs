/*
 * Wraps a native D3D11 surface object from the IxtevioC library as a managed Surface subclass.
 * Each constructor gets a native pointer in one of five ways: fresh, from a context, copied,
 * adopted raw, or cast from a base Surface. It stores that pointer in the inherited self handle,
 * and most constructors also set the inherited owner flag. Every other method forwards self to the
 * matching exported function and returns its result unchanged. Device objects, swap chain, targets
 * and views travel as raw IntPtr values that this wrapper neither inspects nor releases.
 */
namespace Ixtevio {
using System;
using System.Runtime.InteropServices;

public sealed class D3D11Surface : Surface
{
	////////////////////////////////////////////////////////////////////////////

	/* Constructor
	 */
	public D3D11Surface()
	{
		// Allocates a native surface with no context and marks this wrapper as owner. HandleRef
		// keeps this object reachable until each native call that receives self returns.
		self = new HandleRef(this, tsD3D11Surface_new());
		owner = true;
	}

	public D3D11Surface(D3D11Context context)
	{
		// Builds the native surface from the context's native handle. The context must not be
		// null, since getSelf is called on it directly.
		self = new HandleRef(this, tsD3D11Surface_new_D3D11C(context.getSelf()));
		owner = true;
	}

	/* Copy
	 */
	public D3D11Surface(D3D11Surface ptr)
	{
		// Asks native code to copy the other wrapper's pointer instead of reusing its handle, so
		// this wrapper owns what comes back.
		self = new HandleRef(this, tsD3D11Surface_copyPtr(ptr.getSelf()));
		owner = true;
	}

	public D3D11Surface(IntPtr ptr)
	{
		// Adopts an existing native pointer as it is. Ownership is not assumed but read back from
		// native code, so owner matches what the library reports for that pointer.
		self = new HandleRef(this, ptr);
		owner = tsD3D11Surface_isOwnerPtr(self);
	}

	/* Cast
	 */
	public D3D11Surface(Surface ptr)
	{
		// Converts a base Surface handle through the native cast. What it yields for a Surface
		// that is not a D3D11 surface is decided natively, so test the result with the bool
		// conversion before using it.
		self = new HandleRef(this, tsD3D11Surface_castSurfacePtr(ptr.getSelf()));
	}

	/* Cast to base Surface
	 */
	public Surface toSurface()
	{
		// Builds a fresh base Surface wrapper through Surface's IntPtr constructor around the
		// native base pointer.
		return new Surface(tsD3D11Surface_baseSurfacePtr(self));
	}

	////////////////////////////////////////////////////////////////////////////

	public IntPtr getFactory()
	{
		// Getters return the native pointer stored in the surface. These are plain addresses, so
		// holding one does not keep the underlying object alive.
		return tsD3D11Surface_getFactory(self);
	}

	public IntPtr getDevice()
	{
		return tsD3D11Surface_getDevice(self);
	}

	public IntPtr getContext()
	{
		return tsD3D11Surface_getContext(self);
	}

	public void setSwapChain(IntPtr swap_chain)
	{
		// Setters pass the caller's pointer straight to native code, with no check or managed copy
		// kept here, so IntPtr.Zero arrives as zero.
		tsD3D11Surface_setSwapChain(self, swap_chain);
	}

	public IntPtr getSwapChain()
	{
		return tsD3D11Surface_getSwapChain(self);
	}

	public void setRenderTarget(IntPtr render_target)
	{
		tsD3D11Surface_setRenderTarget(self, render_target);
	}

	public void setDepthStencil(IntPtr depth_stencil)
	{
		tsD3D11Surface_setDepthStencil(self, depth_stencil);
	}

	public IntPtr getRenderTarget()
	{
		return tsD3D11Surface_getRenderTarget(self);
	}

	public IntPtr getDepthStencil()
	{
		return tsD3D11Surface_getDepthStencil(self);
	}

	public void setRenderTargetView(IntPtr render_target_view)
	{
		tsD3D11Surface_setRenderTargetView(self, render_target_view);
	}

	public void setDepthStencilView(IntPtr depth_stencil_view)
	{
		tsD3D11Surface_setDepthStencilView(self, depth_stencil_view);
	}

	public IntPtr getRenderTargetView()
	{
		return tsD3D11Surface_getRenderTargetView(self);
	}

	public IntPtr getDepthStencilView()
	{
		return tsD3D11Surface_getDepthStencilView(self);
	}

	public uint getColorDXGIFormat()
	{
		// The format comes back as a plain uint DXGI format code rather than a managed enum, so
		// callers compare it against numeric format values.
		return tsD3D11Surface_getColorDXGIFormat(self);
	}

	public uint getDepthDXGIFormat()
	{
		return tsD3D11Surface_getDepthDXGIFormat(self);
	}

	/* String
	 */
#pragma warning disable 109
	public override string ToString()
	{
		// Mixes native state (validity, ownership, constness, count, internal pointer) with
		// managed state (handle and owner field), which lets the two Owner entries be compared.
		// The x8 format pads hex to at least eight digits without truncating longer pointers.
		return "Ixtevio.D3D11Surface: Valid: " + tsD3D11Surface_isValidPtr(self) + "; Owner: " + tsD3D11Surface_isOwnerPtr(self) + "; Const: " + tsD3D11Surface_isConstPtr(self) + "; Count: " + tsD3D11Surface_getCountPtr(self) + "; Internal: 0x" + tsD3D11Surface_getInternalPtr(self).ToString("x8") + "; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner;
	}
#pragma warning restore 109
	/* Implicit cast to bool
	 */
	public static implicit operator bool(D3D11Surface ptr)
	{
		// The null test short-circuits, so a null reference yields false without a native call.
		// Otherwise validity comes from native code; for example, if (surface) is false for both
		// null and invalid surfaces.
		return (ptr != null && tsD3D11Surface_isValidPtr(ptr.getSelf()));
	}

	////////////////////////////////////////////////////////////////////////////

	[DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsD3D11Surface_new();
	/// <summary>
	/// Every import names the same native library and receives the surface as a HandleRef, keeping
	/// this wrapper alive for the duration of the call.
	/// </summary>
	[DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsD3D11Surface_new_D3D11C(HandleRef context);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern void tsD3D11Surface_delete(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib")] private static extern bool tsD3D11Surface_equalPtr(HandleRef self, HandleRef ptr);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsD3D11Surface_copyPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsD3D11Surface_clonePtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern void tsD3D11Surface_clearPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern void tsD3D11Surface_destroyPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern void tsD3D11Surface_acquirePtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern void tsD3D11Surface_unacquirePtr(HandleRef self);

	/// <summary>
	/// Status queries feed ToString, the bool conversion and the IntPtr constructor's ownership
	/// lookup.
	/// </summary>
	[DllImport("libIxtevioC_arm64.dylib")] private static extern bool tsD3D11Surface_isValidPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern bool tsD3D11Surface_isOwnerPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern bool tsD3D11Surface_isConstPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern uint tsD3D11Surface_getCountPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsD3D11Surface_getInternalPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib")] private static extern bool tsD3D11Surface_equalSurfacePtr(HandleRef self, HandleRef ptr);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsD3D11Surface_castSurfacePtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsD3D11Surface_baseSurfacePtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsD3D11Surface_getFactory(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsD3D11Surface_getDevice(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsD3D11Surface_getContext(HandleRef self);

	/// <summary>
	/// Each resource has a setter and getter pair on the native side. IntPtr parameters let any
	/// native pointer type pass through untyped.
	/// </summary>
	[DllImport("libIxtevioC_arm64.dylib")] private static extern void tsD3D11Surface_setSwapChain(HandleRef self, IntPtr swap_chain);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsD3D11Surface_getSwapChain(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib")] private static extern void tsD3D11Surface_setRenderTarget(HandleRef self, IntPtr render_target);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern void tsD3D11Surface_setDepthStencil(HandleRef self, IntPtr depth_stencil);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsD3D11Surface_getRenderTarget(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsD3D11Surface_getDepthStencil(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib")] private static extern void tsD3D11Surface_setRenderTargetView(HandleRef self, IntPtr render_target_view);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern void tsD3D11Surface_setDepthStencilView(HandleRef self, IntPtr depth_stencil_view);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsD3D11Surface_getRenderTargetView(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsD3D11Surface_getDepthStencilView(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib")] private static extern uint tsD3D11Surface_getColorDXGIFormat(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern uint tsD3D11Surface_getDepthDXGIFormat(HandleRef self);
}
}
