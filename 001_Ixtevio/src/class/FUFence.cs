/*
 * Wraps a native multi-fence object that groups several Fence handles, exposing them by index
 * along with a uint mask kept on the native side. Every call goes through a tsFUFence_* export in
 * the native library and passes the HandleRef stored in the inherited self field. Self, owner and
 * the base-class finalizer are shared with Fence. Each constructor first runs the protected
 * Fence(bool) constructor and then assigns self itself. castFencePtr and baseFencePtr convert
 * between this type's handle and a plain Fence handle in each direction.
 */
namespace Ixtevio
{
using System;
using System.Runtime;
using System.Runtime.InteropServices;

#region Public Class

/*
 */
public sealed class FUFence : Fence
{
	// private pointer
	#region Private Pointer

	[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsFUFence_new")]
	private static extern IntPtr tsFUFence_new();

	/// <summary>
	/// The bool owner argument goes only to the native object. The wrapper's own owner field is set
	/// to true regardless by the constructor that calls this.
	/// </summary>
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsFUFence_new_cAFb")]
	private static extern IntPtr tsFUFence_new_cAFb(IntPtr[] fences, uint fences_size, bool owner);

	[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsFUFence_delete")]
	private static extern void tsFUFence_delete(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsFUFence_equalPtr")]
	private static extern bool tsFUFence_equalPtr(HandleRef self, HandleRef ptr);

	[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsFUFence_copyPtr")]
	private static extern IntPtr tsFUFence_copyPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsFUFence_clonePtr")]
	private static extern IntPtr tsFUFence_clonePtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsFUFence_clearPtr")]
	private static extern void tsFUFence_clearPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsFUFence_destroyPtr")]
	private static extern void tsFUFence_destroyPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsFUFence_acquirePtr")]
	private static extern void tsFUFence_acquirePtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsFUFence_unacquirePtr")]
	private static extern void tsFUFence_unacquirePtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsFUFence_isValidPtr")]
	private static extern bool tsFUFence_isValidPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsFUFence_isOwnerPtr")]
	private static extern bool tsFUFence_isOwnerPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsFUFence_isConstPtr")]
	private static extern bool tsFUFence_isConstPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsFUFence_getCountPtr")]
	private static extern uint tsFUFence_getCountPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsFUFence_getInternalPtr")]
	private static extern IntPtr tsFUFence_getInternalPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsFUFence_equalFencePtr")]
	private static extern bool tsFUFence_equalFencePtr(HandleRef self, HandleRef ptr);

	/// <summary>
	/// Takes the handle of a base Fence and returns a handle of this derived type. It is used by
	/// the FUFence(Fence) constructor.
	/// </summary>
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsFUFence_castFencePtr")]
	private static extern IntPtr tsFUFence_castFencePtr(HandleRef self);

	/// <summary>
	/// Does the reverse of castFencePtr and returns a base Fence handle. toFence wraps the result.
	/// </summary>
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsFUFence_baseFencePtr")]
	private static extern IntPtr tsFUFence_baseFencePtr(HandleRef self);

	#endregion

	// setting
	#region Setting

	[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsFUFence_setMask")]
	private static extern void tsFUFence_setMask(HandleRef self, uint mask);

	[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsFUFence_getMask")]
	private static extern uint tsFUFence_getMask(HandleRef self);

	#endregion

	// fences
	#region Fences

	[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsFUFence_getNumFences")]
	private static extern uint tsFUFence_getNumFences(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsFUFence_getFence_cu")]
	private static extern IntPtr tsFUFence_getFence_cu(HandleRef self, uint index);

	#endregion

	// constructor
	#region Constructor

	public FUFence() : base(true)
	{
		// The fresh native object is owned by this wrapper, so the Fence finalizer releases it
		// once the wrapper is collected.
		this.self = new HandleRef(this, tsFUFence_new());
		this.owner = true;
	}

	public FUFence(Fence[] fences, bool owner = false) : base(true)
	{
		// Only raw handles can be marshalled as an array, so each Fence is reduced to its IntPtr.
		// A null element throws here before any native call, while an empty array passes a size of
		// 0.
		IntPtr[] self_fences = new IntPtr[fences.Length];
		for(int i = 0; i < fences.Length; i++) self_fences[i] = fences[i].getSelfPtr();
		// The array length is passed next to the array. For example, two fences give a handle
		// array of 2 entries and a fences_size of 2.
		this.self = new HandleRef(this, tsFUFence_new_cAFb(self_fences, (uint)fences.Length, owner));
		this.owner = true;
	}

	/*
	 */
	public FUFence(FUFence ptr) : base(true)
	{
		// copyPtr returns a new native handle for the source, and this wrapper marks itself as its
		// owner.
		this.self = new HandleRef(this, tsFUFence_copyPtr(ptr.getSelf()));
		this.owner = true;
	}

	/*
	 *  implicit constructor
	 */
	public FUFence(IntPtr ptr) : base(false)
	{
		this.self = new HandleRef(this, ptr);
		// Ownership of a raw pointer is whatever the native side reports, so a borrowed pointer is
		// not released by the finalizer.
		this.owner = tsFUFence_isOwnerPtr(this.self);
	}

	/*
	 */
	public FUFence(Fence ptr) : base(false)
	{
		// owner is never set in this constructor, so it keeps the false from base(false) and the
		// finalizer leaves the cast handle alone.
		this.self = new HandleRef(this, tsFUFence_castFencePtr(ptr.getSelf()));
	}

	#endregion

	// public functions
	#region Public Functions

	/*
	 */
	public Fence toFence()
	{
		// The returned Fence takes its owner flag from tsFence_isOwnerPtr through the
		// Fence(IntPtr) constructor.
		return new Fence(tsFUFence_baseFencePtr(this.self));
	}

	#endregion

	// setting
	#region Setting

	/*
	 */
	public void setMask(uint mask)
	{
		tsFUFence_setMask(this.self, mask);
	}

	public uint getMask()
	{
		return tsFUFence_getMask(this.self);
	}

	#endregion

	// fences
	#region Fences

	public uint getNumFences()
	{
		return tsFUFence_getNumFences(this.self);
	}

	public Fence getFence(uint index)
	{
		// The index is not checked on the managed side. The result is wrapped through
		// Fence(IntPtr), so its ownership comes from the native handle.
		return new Fence(tsFUFence_getFence_cu(this.self, index));
	}

	#endregion

	#region Public Virtual Functions

	/*
	 */
	public override string ToString()
	{
		return "Ixtevio.FUFence:" +
			" Valid: " + tsFUFence_isValidPtr(this.self).ToString() +
			"; Owner: " + tsFUFence_isOwnerPtr(this.self).ToString() +
			"; Const: " + tsFUFence_isConstPtr(this.self).ToString() +
			"; Count: " + tsFUFence_getCountPtr(this.self).ToString() +
			"; Internal: 0x" + tsFUFence_getInternalPtr(this.self).ToString("x8") +
			"; Self: 0x" + this.self.Handle.ToString("x8") +
			"; Owner: " + this.owner.ToString();
	}

	#endregion

	// implicit operators
	#region Implicit Operators

	/*
	 *  check operator
	 */
	public static implicit operator bool(FUFence ptr)
	{
		// The null test short-circuits, so a null reference yields false without any native call.
		return ptr != null && tsFUFence_isValidPtr(ptr.getSelf());
	}

	#endregion
}

#endregion
}
