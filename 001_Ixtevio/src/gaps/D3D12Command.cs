/*
 * Wraps a native command object from the shared library as a managed Command subtype. Its pointer
 * is kept in a HandleRef, so the wrapper cannot be collected during a call. Construction decides
 * where the pointer comes from and whether the wrapper owns it. After that, getD3D12Command and
 * update each pass self to a single extern entry point. ToString and the bool conversion query the
 * native object again on every use.
 */
namespace Ixtevio  {

using System;
using System.Runtime.InteropServices;

public sealed class D3D12Command : Command  {

	/// <summary>
	/// The wrapper owns this object because it was allocated here through the native constructor.
	/// </summary>
	public D3D12Command() { self = new HandleRef(this, tsD3D12Command_new()); owner = true; }

	/// <summary>
	/// Owns the pointer returned by the native copy call made on the other wrapper's object.
	/// </summary>
	public D3D12Command(D3D12Command ptr) { self = new HandleRef(this, tsD3D12Command_copyPtr(ptr.getSelf())); owner = true; }

	/// <summary>
	/// Wraps an existing pointer and asks the native side whether it is an owner instead of
	/// assuming so.
	/// </summary>
	public D3D12Command(IntPtr ptr) { self = new HandleRef(this, ptr); owner = tsD3D12Command_isOwnerPtr(self); }

	/// <summary>
	/// Native cast from a base Command; this constructor does not assign owner.
	/// </summary>
	public D3D12Command(Command ptr) { self = new HandleRef(this, tsD3D12Command_castCommandPtr(ptr.getSelf())); }

	/// <summary>
	/// The new modifier hides the inherited toCommand, and each call wraps the base pointer in a
	/// fresh Command object.
	/// </summary>
	public new Command toCommand() { return new Command(tsD3D12Command_baseCommandPtr(self)); }

	/// <summary>
	/// Returns the raw IntPtr from native code with no managed wrapper built around it.
	/// </summary>
	public IntPtr getD3D12Command() { return tsD3D12Command_getD3D12Command(self); }

	public void update() { tsD3D12Command_update(self); }

	/// <summary>
	/// Valid, Owner, Const, Count and Internal come from native calls at formatting time. The final
	/// Owner is the managed flag, so both views of ownership can be read side by side.
	/// </summary>
	public override string ToString() { return "Ixtevio.D3D12Command: Valid: " + tsD3D12Command_isValidPtr(self) + "; Owner: " + tsD3D12Command_isOwnerPtr(self) + "; Const: " + tsD3D12Command_isConstPtr(self) + "; Count: " + tsD3D12Command_getCountPtr(self) + "; Internal: 0x" + tsD3D12Command_getInternalPtr(self).ToString("x8") + "; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner; }

	/// <summary>
	/// Short-circuits on null before any native call, so a null reference converts to false.
	/// </summary>
	public static implicit operator bool(D3D12Command ptr) { return ptr != null && tsD3D12Command_isValidPtr(ptr.getSelf()); }

	#region Shared Library

	/// <summary>
	/// Each wrapper class declares this library name itself, and every extern in this class binds
	/// to it.
	/// </summary>
	const string nativeLibName = "libIxtevioC_arm64.dylib";

	[DllImport(nativeLibName, EntryPoint = "tsD3D12Command_new")]
	static extern private IntPtr tsD3D12Command_new();

	[DllImport(nativeLibName, EntryPoint = "tsD3D12Command_delete")]
	static extern private void tsD3D12Command_delete(HandleRef self);

	[DllImport(nativeLibName, EntryPoint = "tsD3D12Command_equalPtr")]
	static extern private bool tsD3D12Command_equalPtr(HandleRef self, HandleRef ptr);

	[DllImport(nativeLibName, EntryPoint = "tsD3D12Command_copyPtr")]
	static extern private IntPtr tsD3D12Command_copyPtr(HandleRef self);

	[DllImport(nativeLibName, EntryPoint = "tsD3D12Command_clonePtr")]
	static extern private IntPtr tsD3D12Command_clonePtr(HandleRef self);

	[DllImport(nativeLibName, EntryPoint = "tsD3D12Command_clearPtr")]
	static extern private void tsD3D12Command_clearPtr(HandleRef self);

	[DllImport(nativeLibName, EntryPoint = "tsD3D12Command_destroyPtr")]
	static extern private void tsD3D12Command_destroyPtr(HandleRef self);

	[DllImport(nativeLibName, EntryPoint = "tsD3D12Command_acquirePtr")]
	static extern private void tsD3D12Command_acquirePtr(HandleRef self);

	[DllImport(nativeLibName, EntryPoint = "tsD3D12Command_unacquirePtr")]
	static extern private void tsD3D12Command_unacquirePtr(HandleRef self);

	[DllImport(nativeLibName, EntryPoint = "tsD3D12Command_isValidPtr")]
	static extern private bool tsD3D12Command_isValidPtr(HandleRef self);

	[DllImport(nativeLibName, EntryPoint = "tsD3D12Command_isOwnerPtr")]
	static extern private bool tsD3D12Command_isOwnerPtr(HandleRef self);

	[DllImport(nativeLibName, EntryPoint = "tsD3D12Command_isConstPtr")]
	static extern private bool tsD3D12Command_isConstPtr(HandleRef self);

	[DllImport(nativeLibName, EntryPoint = "tsD3D12Command_getCountPtr")]
	static extern private UInt32 tsD3D12Command_getCountPtr(HandleRef self);

	[DllImport(nativeLibName, EntryPoint = "tsD3D12Command_getInternalPtr")]
	static extern private IntPtr tsD3D12Command_getInternalPtr(HandleRef self);

	[DllImport(nativeLibName, EntryPoint = "tsD3D12Command_equalCommandPtr")]
	static extern private bool tsD3D12Command_equalCommandPtr(HandleRef self, HandleRef ptr);

	[DllImport(nativeLibName, EntryPoint = "tsD3D12Command_castCommandPtr")]
	static extern private IntPtr tsD3D12Command_castCommandPtr(HandleRef self);

	[DllImport(nativeLibName, EntryPoint = "tsD3D12Command_baseCommandPtr")]
	static extern private IntPtr tsD3D12Command_baseCommandPtr(HandleRef self);

	[DllImport(nativeLibName, EntryPoint = "tsD3D12Command_getD3D12Command")]
	static extern private IntPtr tsD3D12Command_getD3D12Command(HandleRef self);

	[DllImport(nativeLibName, EntryPoint = "tsD3D12Command_update")]
	static extern private void tsD3D12Command_update(HandleRef self);

	#endregion
}

}
