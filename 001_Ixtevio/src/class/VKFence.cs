/*
 * Wraps a native Vulkan-backed fence and adds getters for the underlying fence, semaphore and
 * shared handle, each returned as a raw IntPtr. It forwards its calls to tsVKFence_* exports and
 * stores its handle in the self field inherited from Fence, whose finalizer uses the owner flag.
 * It converts to and from a plain Fence through the native castFencePtr and baseFencePtr calls.
 */
namespace Ixtevio
{
using System;
using System.Runtime;
using System.Runtime.InteropServices;

#region Public Class

/*
 */
public sealed class VKFence : Fence
{
	// private pointer
	#region Private Pointer

	[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsVKFence_new")]
	private static extern IntPtr tsVKFence_new();

	[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsVKFence_delete")]
	private static extern void tsVKFence_delete(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsVKFence_equalPtr")]
	private static extern bool tsVKFence_equalPtr(HandleRef self, HandleRef ptr);

	[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsVKFence_copyPtr")]
	private static extern IntPtr tsVKFence_copyPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsVKFence_clonePtr")]
	private static extern IntPtr tsVKFence_clonePtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsVKFence_clearPtr")]
	private static extern void tsVKFence_clearPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsVKFence_destroyPtr")]
	private static extern void tsVKFence_destroyPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsVKFence_acquirePtr")]
	private static extern void tsVKFence_acquirePtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsVKFence_unacquirePtr")]
	private static extern void tsVKFence_unacquirePtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsVKFence_isValidPtr")]
	private static extern bool tsVKFence_isValidPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsVKFence_isOwnerPtr")]
	private static extern bool tsVKFence_isOwnerPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsVKFence_isConstPtr")]
	private static extern bool tsVKFence_isConstPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsVKFence_getCountPtr")]
	private static extern uint tsVKFence_getCountPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsVKFence_getInternalPtr")]
	private static extern IntPtr tsVKFence_getInternalPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsVKFence_equalFencePtr")]
	private static extern bool tsVKFence_equalFencePtr(HandleRef self, HandleRef ptr);

	/// <summary>
	/// Turns a base Fence handle into a handle of this type for the VKFence(Fence) constructor.
	/// </summary>
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsVKFence_castFencePtr")]
	private static extern IntPtr tsVKFence_castFencePtr(HandleRef self);

	/// <summary>
	/// Goes from this handle back to a base Fence handle for toFence.
	/// </summary>
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsVKFence_baseFencePtr")]
	private static extern IntPtr tsVKFence_baseFencePtr(HandleRef self);

	#endregion

	// interop
	#region Interop

	[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsVKFence_getVKFence")]
	private static extern IntPtr tsVKFence_getVKFence(HandleRef self);

	/// <summary>
	/// These getters return native values as IntPtr without wrapping them, so the caller interprets
	/// them and the wrapper does not release them.
	/// </summary>
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsVKFence_getSemaphore")]
	private static extern IntPtr tsVKFence_getSemaphore(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsVKFence_getSharedHandle")]
	private static extern IntPtr tsVKFence_getSharedHandle(HandleRef self);

	#endregion

	// constructor
	#region Constructor

	/*
	 */
	public VKFence() : base(true)
	{
		// The new native object is owned here and released by the base finalizer.
		this.self = new HandleRef(this, tsVKFence_new());
		this.owner = true;
	}

	/*
	 */
	public VKFence(VKFence ptr) : base(true)
	{
		// copyPtr makes a separate native handle, so both wrappers can release their own handles.
		this.self = new HandleRef(this, tsVKFence_copyPtr(ptr.getSelf()));
		this.owner = true;
	}

	/*
	 *  implicit constructor
	 */
	public VKFence(IntPtr ptr) : base(false)
	{
		this.self = new HandleRef(this, ptr);
		// The owner flag reflects what the native handle reports, so a borrowed pointer is not
		// deleted by the finalizer.
		this.owner = tsVKFence_isOwnerPtr(this.self);
	}

	/*
	 */
	public VKFence(Fence ptr) : base(false)
	{
		// owner stays false from base(false), so the cast handle is never released by this
		// wrapper.
		this.self = new HandleRef(this, tsVKFence_castFencePtr(ptr.getSelf()));
	}

	#endregion

	// public functions
	#region Public Functions

	/*
	 */
	public Fence toFence()
	{
		// The Fence(IntPtr) constructor sets the result's ownership from the native handle.
		return new Fence(tsVKFence_baseFencePtr(this.self));
	}

	#endregion

	// interop
	#region Interop

	public IntPtr getVKFence()
	{
		// The handle is read from the native object on every call and is not cached.
		return tsVKFence_getVKFence(this.self);
	}

	public IntPtr getSemaphore()
	{
		return tsVKFence_getSemaphore(this.self);
	}

	public IntPtr getSharedHandle()
	{
		return tsVKFence_getSharedHandle(this.self);
	}

	#endregion

	#region Public Virtual Functions

	/*
	 */
	public override string ToString()
	{
		return "Ixtevio.VKFence:" +
			" Valid: " + tsVKFence_isValidPtr(this.self).ToString() +
			"; Owner: " + tsVKFence_isOwnerPtr(this.self).ToString() +
			"; Const: " + tsVKFence_isConstPtr(this.self).ToString() +
			"; Count: " + tsVKFence_getCountPtr(this.self).ToString() +
			"; Internal: 0x" + tsVKFence_getInternalPtr(this.self).ToString("x8") +
			"; Self: 0x" + this.self.Handle.ToString("x8") +
			"; Owner: " + this.owner.ToString();
	}

	#endregion

	// implicit operators
	#region Implicit Operators

	/*
	 *  check operator
	 */
	public static implicit operator bool(VKFence ptr)
	{
		// A null reference gives false without a native call. Otherwise the native validity check
		// decides.
		return ptr != null && tsVKFence_isValidPtr(ptr.getSelf());
	}

	#endregion
}

#endregion
}
