/*
 * Wraps a native command object as a managed Command subtype. On top of the shared wrapper
 * pattern, it adds encoder access and two flush variants. A caller can fetch the raw encoder
 * pointer with getEncoder, hand an encoder back to flush, or call flush with boolean options
 * instead. update forwards with no arguments. Every method passes the HandleRef self to a matching
 * extern, so the wrapper stays reachable for the length of each native call.
 */
namespace Ixtevio  {

using System;
using System.Runtime.InteropServices;

public sealed class MTLCommand : Command  {

	/// <summary>
	/// Allocated natively here, so the wrapper is marked as owner.
	/// </summary>
	public MTLCommand() { self = new HandleRef(this, tsMTLCommand_new()); owner = true; }

	/// <summary>
	/// Owns the pointer returned by the native copy of the other wrapper's object.
	/// </summary>
	public MTLCommand(MTLCommand ptr) { self = new HandleRef(this, tsMTLCommand_copyPtr(ptr.getSelf())); owner = true; }

	/// <summary>
	/// Ownership of an adopted pointer comes from the native object, not from the caller.
	/// </summary>
	public MTLCommand(IntPtr ptr) { self = new HandleRef(this, ptr); owner = tsMTLCommand_isOwnerPtr(self); }

	/// <summary>
	/// Native cast from a base Command; this constructor does not set owner.
	/// </summary>
	public MTLCommand(Command ptr) { self = new HandleRef(this, tsMTLCommand_castCommandPtr(ptr.getSelf())); }

	/// <summary>
	/// The new modifier hides the inherited toCommand, and each call wraps the base pointer in a
	/// fresh Command object.
	/// </summary>
	public new Command toCommand() { return new Command(tsMTLCommand_baseCommandPtr(self)); }

	/// <summary>
	/// Returns the raw encoder pointer with no managed wrapper around it.
	/// </summary>
	public IntPtr getEncoder() { return tsMTLCommand_getEncoder(self); }

	/// <summary>
	/// Requires an explicit encoder argument, so calls to flush with no arguments or with only
	/// booleans resolve to the other overload.
	/// </summary>
	public void flush(IntPtr encoder, bool enqueue = false) { tsMTLCommand_flush_prb(self, encoder, enqueue); }

	/// <summary>
	/// flush() binds here with create and enqueue both false, while flush(true) sets only create.
	/// </summary>
	public void flush(bool create = false, bool enqueue = false) { tsMTLCommand_flush_bb(self, create, enqueue); }

	public void update() { tsMTLCommand_update(self); }

	/// <summary>
	/// The first Owner value is queried from native code, and the last is the managed flag set by
	/// the constructor. The x8 format pads both hexadecimal pointers to at least eight digits.
	/// </summary>
	public override string ToString() { return "Ixtevio.MTLCommand: Valid: " + tsMTLCommand_isValidPtr(self) + "; Owner: " + tsMTLCommand_isOwnerPtr(self) + "; Const: " + tsMTLCommand_isConstPtr(self) + "; Count: " + tsMTLCommand_getCountPtr(self) + "; Internal: 0x" + tsMTLCommand_getInternalPtr(self).ToString("x8") + "; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner; }

	/// <summary>
	/// Returns false for null without calling native code; otherwise the native validity check
	/// decides.
	/// </summary>
	public static implicit operator bool(MTLCommand ptr) { return ptr != null && tsMTLCommand_isValidPtr(ptr.getSelf()); }

	#region Shared Library

	const string nativeLibName = "libIxtevioC_arm64.dylib";

	[DllImport(nativeLibName, EntryPoint = "tsMTLCommand_new")]
	static extern private IntPtr tsMTLCommand_new();

	[DllImport(nativeLibName, EntryPoint = "tsMTLCommand_delete")]
	static extern private void tsMTLCommand_delete(HandleRef self);

	[DllImport(nativeLibName, EntryPoint = "tsMTLCommand_equalPtr")]
	static extern private bool tsMTLCommand_equalPtr(HandleRef self, HandleRef ptr);

	[DllImport(nativeLibName, EntryPoint = "tsMTLCommand_copyPtr")]
	static extern private IntPtr tsMTLCommand_copyPtr(HandleRef self);

	[DllImport(nativeLibName, EntryPoint = "tsMTLCommand_clonePtr")]
	static extern private IntPtr tsMTLCommand_clonePtr(HandleRef self);

	[DllImport(nativeLibName, EntryPoint = "tsMTLCommand_clearPtr")]
	static extern private void tsMTLCommand_clearPtr(HandleRef self);

	[DllImport(nativeLibName, EntryPoint = "tsMTLCommand_destroyPtr")]
	static extern private void tsMTLCommand_destroyPtr(HandleRef self);

	[DllImport(nativeLibName, EntryPoint = "tsMTLCommand_acquirePtr")]
	static extern private void tsMTLCommand_acquirePtr(HandleRef self);

	[DllImport(nativeLibName, EntryPoint = "tsMTLCommand_unacquirePtr")]
	static extern private void tsMTLCommand_unacquirePtr(HandleRef self);

	[DllImport(nativeLibName, EntryPoint = "tsMTLCommand_isValidPtr")]
	static extern private bool tsMTLCommand_isValidPtr(HandleRef self);

	[DllImport(nativeLibName, EntryPoint = "tsMTLCommand_isOwnerPtr")]
	static extern private bool tsMTLCommand_isOwnerPtr(HandleRef self);

	[DllImport(nativeLibName, EntryPoint = "tsMTLCommand_isConstPtr")]
	static extern private bool tsMTLCommand_isConstPtr(HandleRef self);

	[DllImport(nativeLibName, EntryPoint = "tsMTLCommand_getCountPtr")]
	static extern private UInt32 tsMTLCommand_getCountPtr(HandleRef self);

	[DllImport(nativeLibName, EntryPoint = "tsMTLCommand_getInternalPtr")]
	static extern private IntPtr tsMTLCommand_getInternalPtr(HandleRef self);

	[DllImport(nativeLibName, EntryPoint = "tsMTLCommand_equalCommandPtr")]
	static extern private bool tsMTLCommand_equalCommandPtr(HandleRef self, HandleRef ptr);

	[DllImport(nativeLibName, EntryPoint = "tsMTLCommand_castCommandPtr")]
	static extern private IntPtr tsMTLCommand_castCommandPtr(HandleRef self);

	[DllImport(nativeLibName, EntryPoint = "tsMTLCommand_baseCommandPtr")]
	static extern private IntPtr tsMTLCommand_baseCommandPtr(HandleRef self);

	[DllImport(nativeLibName, EntryPoint = "tsMTLCommand_getEncoder")]
	static extern private IntPtr tsMTLCommand_getEncoder(HandleRef self);

	/// <summary>
	/// The distinct entry-point suffixes keep the two flush overloads apart in the C exports, since
	/// C has no overloading.
	/// </summary>
	[DllImport(nativeLibName, EntryPoint = "tsMTLCommand_flush_prb")]
	static extern private void tsMTLCommand_flush_prb(HandleRef self, IntPtr encoder, bool enqueue);

	[DllImport(nativeLibName, EntryPoint = "tsMTLCommand_flush_bb")]
	static extern private void tsMTLCommand_flush_bb(HandleRef self, bool create, bool enqueue);

	[DllImport(nativeLibName, EntryPoint = "tsMTLCommand_update")]
	static extern private void tsMTLCommand_update(HandleRef self);

	#endregion
}

}
