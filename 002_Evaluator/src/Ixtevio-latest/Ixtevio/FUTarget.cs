/*
 * Wraps a native FUTarget object through P/Invoke calls into the Ixtevio C library, keeping the
 * native pointer in the `self` handle and a managed `owner` flag. The constructors fill `self` in
 * one of several ways: a fresh native object, one built from an array of existing targets, a
 * native copy of another wrapper, an adopted raw pointer, or a cast from a base Target. Each
 * public method passes `self` to the matching native entry point and returns its result unchanged,
 * wrapping returned pointers in new Target objects.
 */
using System.Runtime.InteropServices;

namespace Ixtevio {

/*****************************************************************************\
 * FUTarget
\*****************************************************************************/
public sealed class FUTarget : Target {

	/*************************************************************************\
	 * Constructors
	 * Destructor
	\*************************************************************************/
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsFUTarget_new")]
	private static extern System.IntPtr tsFUTarget_new();

	/// <summary>
	/// The native side receives a plain array of native pointers with an explicit element count,
	/// plus its own ownership flag.
	/// </summary>
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsFUTarget_new_cATb")]
	private static extern System.IntPtr tsFUTarget_new_cATb(System.IntPtr[] targets, uint targets_size, bool owner);

	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsFUTarget_delete")]
	private static extern void tsFUTarget_delete(System.Runtime.InteropServices.HandleRef self);

	/// <summary>
	/// The managed wrapper marks itself as owner of the newly created native object.
	/// </summary>
	public FUTarget() { self = new System.Runtime.InteropServices.HandleRef(this, tsFUTarget_new()); owner = true; }

	/// <summary>
	/// Each Target is reduced to its native pointer with getSelfPtr, and the array length is passed
	/// as the count. For example, two targets produce a two-element pointer array and a count of 2.
	/// The `owner` parameter goes only to the native call; the managed `this.owner` field is set to
	/// true regardless. A null array makes ConvertAll throw before any native call is made.
	/// </summary>
	public FUTarget(Target[] targets, bool owner = false) { self = new System.Runtime.InteropServices.HandleRef(this, tsFUTarget_new_cATb(System.Array.ConvertAll<Target, System.IntPtr>(targets, target => target.getSelfPtr()), (uint)targets.Length, owner)); this.owner = true; }

	/*************************************************************************\
	 * API Pointer
	\*************************************************************************/
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsFUTarget_equalPtr")]
	private static extern bool tsFUTarget_equalPtr(System.Runtime.InteropServices.HandleRef self, System.Runtime.InteropServices.HandleRef ptr);

	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsFUTarget_copyPtr")]
	private static extern System.IntPtr tsFUTarget_copyPtr(System.Runtime.InteropServices.HandleRef self);

	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsFUTarget_clonePtr")]
	private static extern System.IntPtr tsFUTarget_clonePtr(System.Runtime.InteropServices.HandleRef self);

	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsFUTarget_clearPtr")]
	private static extern void tsFUTarget_clearPtr(System.Runtime.InteropServices.HandleRef self);

	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsFUTarget_destroyPtr")]
	private static extern void tsFUTarget_destroyPtr(System.Runtime.InteropServices.HandleRef self);

	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsFUTarget_acquirePtr")]
	private static extern void tsFUTarget_acquirePtr(System.Runtime.InteropServices.HandleRef self);

	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsFUTarget_unacquirePtr")]
	private static extern void tsFUTarget_unacquirePtr(System.Runtime.InteropServices.HandleRef self);

	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsFUTarget_isValidPtr")]
	private static extern bool tsFUTarget_isValidPtr(System.Runtime.InteropServices.HandleRef self);

	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsFUTarget_isOwnerPtr")]
	private static extern bool tsFUTarget_isOwnerPtr(System.Runtime.InteropServices.HandleRef self);

	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsFUTarget_isConstPtr")]
	private static extern bool tsFUTarget_isConstPtr(System.Runtime.InteropServices.HandleRef self);

	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsFUTarget_getCountPtr")]
	private static extern uint tsFUTarget_getCountPtr(System.Runtime.InteropServices.HandleRef self);

	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsFUTarget_getInternalPtr")]
	private static extern System.IntPtr tsFUTarget_getInternalPtr(System.Runtime.InteropServices.HandleRef self);

	/// <summary>
	/// Builds a new native object from the other wrapper's handle through tsFUTarget_copyPtr, so
	/// this wrapper claims ownership of the result.
	/// </summary>
	public FUTarget(FUTarget ptr) { self = new System.Runtime.InteropServices.HandleRef(this, tsFUTarget_copyPtr(ptr.getSelf())); owner = true; }
	/// <summary>
	/// Adopts an existing native pointer as given, and asks the native side whether that pointer is
	/// an owner instead of assuming it.
	/// </summary>
	public FUTarget(System.IntPtr ptr) { self = new System.Runtime.InteropServices.HandleRef(this, ptr); owner = tsFUTarget_isOwnerPtr(self); }

	/*************************************************************************\
	 * Internal Pointer
	\*************************************************************************/
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsFUTarget_equalTargetPtr")]
	private static extern bool tsFUTarget_equalTargetPtr(System.Runtime.InteropServices.HandleRef self, System.Runtime.InteropServices.HandleRef ptr);

	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsFUTarget_castTargetPtr")]
	private static extern System.IntPtr tsFUTarget_castTargetPtr(System.Runtime.InteropServices.HandleRef self);

	/// <summary>
	/// Converts a base Target handle to an FUTarget pointer on the native side. Unlike the other
	/// constructors, this one does not assign `owner`.
	/// </summary>
	public FUTarget(Target ptr) { self = new System.Runtime.InteropServices.HandleRef(this, tsFUTarget_castTargetPtr(ptr.getSelf())); }

	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsFUTarget_baseTargetPtr")]
	private static extern System.IntPtr tsFUTarget_baseTargetPtr(System.Runtime.InteropServices.HandleRef self);

	/// <summary>
	/// Wraps the native base-class pointer in a new managed Target through its IntPtr constructor.
	/// </summary>
	public Target toTarget() { return new Target(tsFUTarget_baseTargetPtr(self)); }

	/*************************************************************************\
	 * FUTarget
	\*************************************************************************/
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsFUTarget_setMask")]
	private static extern void tsFUTarget_setMask(System.Runtime.InteropServices.HandleRef self, uint mask);

	/// <summary>
	/// The mask value is forwarded unchanged as an unsigned 32-bit value.
	/// </summary>
	public void setMask(uint mask) { tsFUTarget_setMask(self, mask); }

	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsFUTarget_getMask")]
	private static extern uint tsFUTarget_getMask(System.Runtime.InteropServices.HandleRef self);

	public uint getMask() { return tsFUTarget_getMask(self); }

	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsFUTarget_getNumTargets")]
	private static extern uint tsFUTarget_getNumTargets(System.Runtime.InteropServices.HandleRef self);

	/// <summary>
	/// Reports the count held by the native object, which is the same count passed when the object
	/// was built from an array.
	/// </summary>
	public uint getNumTargets() { return tsFUTarget_getNumTargets(self); }

	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsFUTarget_getTarget_cu")]
	private static extern System.IntPtr tsFUTarget_getTarget_cu(System.Runtime.InteropServices.HandleRef self, uint index);

	/// <summary>
	/// The index is passed straight to the native getter, and the managed side does not check it
	/// against getNumTargets. The returned pointer is wrapped in a new Target.
	/// </summary>
	public Target getTarget(uint index) { return new Target(tsFUTarget_getTarget_cu(self, index)); }

	/*************************************************************************\
	 * Comparison
	\*************************************************************************/
	public override string ToString() { return "Ixtevio.FUTarget" + ": Valid: " + tsFUTarget_isValidPtr(self) + "; Owner: " + tsFUTarget_isOwnerPtr(self) + "; Const: " + tsFUTarget_isConstPtr(self) + "; Count: " + tsFUTarget_getCountPtr(self) + "; Internal: 0x" + tsFUTarget_getInternalPtr(self).ToString("x8") + "; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner; }

	/// <summary>
	/// A null reference converts to false without any native call, because the &amp;&amp;
	/// short-circuits. Otherwise the result is the native validity check, so `if (target)` works as
	/// a null-and-validity test.
	/// </summary>
	public static implicit operator bool(FUTarget ptr) { return (ptr != null) && tsFUTarget_isValidPtr(ptr.getSelf()); }
}

}
