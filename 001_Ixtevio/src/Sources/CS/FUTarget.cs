/*
 * Wraps a native object from the arm64 Ixtevio C library in a managed class by keeping its handle
 * in the inherited self field and an ownership flag in owner. Each public method forwards self to
 * a matching tsFUTarget_ export and wraps any returned pointer in a new Target. A handle must come
 * from one of the constructors before any other member is used. The native side tracks a mask and
 * an indexed list of child targets.
 */
namespace Ixtevio {

using System.Runtime.InteropServices;

public sealed class FUTarget : Target {

	/* Constructor
	*/
	[DllImport("libIxtevioC_arm64.dylib")] private static extern nint tsFUTarget_new();
	public FUTarget() {
		// Creates a fresh native object, so this wrapper marks itself as its owner.
		self = new HandleRef(this, tsFUTarget_new()); owner = true;
	}
	
	/* Constructor
	*/
	[DllImport("libIxtevioC_arm64.dylib")] private static extern nint tsFUTarget_new_cATb(nint[] targets, uint targets_size, bool owner);
	public FUTarget(Target[] targets, bool owner = false) {
		// A null array or a null element throws before any native call. Each child is passed as a
		// raw pointer.
		nint[] _targets = new nint[targets.Length]; for(int i = 0; i < targets.Length; i++) {_targets[i] = targets[i].getSelfPtr();}
		// The owner argument only goes to the native constructor. The wrapper always owns the new
		// object itself.
		self = new HandleRef(this, tsFUTarget_new_cATb(_targets, (uint)targets.Length, owner)); this.owner = true;
	}
	
	/* Constructor
	*/
	[DllImport("libIxtevioC_arm64.dylib")] private static extern void tsFUTarget_delete(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern nint tsFUTarget_copyPtr(HandleRef self);
	public FUTarget(FUTarget ptr) {
		// Copies the native object behind ptr, so the wrapper owns the copy, not ptr's object.
		self = new HandleRef(this, tsFUTarget_copyPtr(ptr.getSelf())); owner = true;
	}
	
	/* Constructor
	*/
	[DllImport("libIxtevioC_arm64.dylib")] private static extern bool tsFUTarget_equalPtr(HandleRef self, HandleRef ptr);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern nint tsFUTarget_clonePtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern void tsFUTarget_clearPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern void tsFUTarget_destroyPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern void tsFUTarget_acquirePtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern void tsFUTarget_unacquirePtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern bool tsFUTarget_isValidPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern bool tsFUTarget_isOwnerPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern bool tsFUTarget_isConstPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern uint tsFUTarget_getCountPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern nint tsFUTarget_getInternalPtr(HandleRef self);
	public FUTarget(nint ptr) {
		// Wraps an existing pointer and asks the native side about ownership instead of assuming
		// it.
		self = new HandleRef(this, ptr); owner = tsFUTarget_isOwnerPtr(self);
	}
	
	/* Constructor
	*/
	[DllImport("libIxtevioC_arm64.dylib")] private static extern nint tsFUTarget_castTargetPtr(HandleRef self);
	public FUTarget(Target ptr) {
		// Unlike the other constructors, this cast leaves owner unassigned.
		self = new HandleRef(this, tsFUTarget_castTargetPtr(ptr.getSelf()));
	}
	
	/* Operators
	*/
	[DllImport("libIxtevioC_arm64.dylib")] private static extern bool tsFUTarget_equalTargetPtr(HandleRef self, HandleRef ptr);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern nint tsFUTarget_baseTargetPtr(HandleRef self);
	/// <summary>
	/// Wraps the base-class pointer in a separate Target instance.
	/// </summary>
	public Target toTarget() {return new Target(tsFUTarget_baseTargetPtr(self));} /* conversion */
	
	/* Mask
	*/
	[DllImport("libIxtevioC_arm64.dylib")] private static extern void tsFUTarget_setMask(HandleRef self, uint mask);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern uint tsFUTarget_getMask(HandleRef self);
	public void setMask(uint mask) {tsFUTarget_setMask(self, mask);}
	public uint getMask() {return tsFUTarget_getMask(self);}
	
	/* Targets
	*/
	[DllImport("libIxtevioC_arm64.dylib")] private static extern uint tsFUTarget_getNumTargets(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern nint tsFUTarget_getTarget_cu(HandleRef self, uint index);
	public uint getNumTargets() {return tsFUTarget_getNumTargets(self);}
	/// <summary>
	/// The index is passed unchecked. Keep it below getNumTargets().
	/// </summary>
	public Target getTarget(uint index) {return new Target(tsFUTarget_getTarget_cu(self, index));}
	
	/* Description
	*/
	public override string ToString() {
		// The first Owner reports native ownership and the last reports the managed flag. The "x8"
		// format pads each address to at least eight hex digits.
		return "Ixtevio." + GetType().Name + ": Valid: " + tsFUTarget_isValidPtr(self).ToString() + "; Owner: " + tsFUTarget_isOwnerPtr(self).ToString() + "; Const: " + tsFUTarget_isConstPtr(self).ToString() + "; Count: " + tsFUTarget_getCountPtr(self).ToString() + "; Internal: 0x" + tsFUTarget_getInternalPtr(self).ToString("x8") + "; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner.ToString();
	}
	
	/* Validation
	*/
	public static implicit operator bool(FUTarget ptr) {
		// && short-circuits, so a null wrapper gives false without a native call.
		return ptr != null && tsFUTarget_isValidPtr(ptr.getSelf());
	}
}

}
