/*
 * Wraps a native HIP buffer object for .NET, with each public call forwarding the managed handle
 * to a matching function in a native library. Each wrapper holds the native pointer in a HandleRef
 * and an owner flag. Constructors decide where that pointer comes from and whether this wrapper
 * owns it. Accessors hand back raw pointers or plain values that the native side reports.
 */
namespace Ixtevio  {

using System;
using System.Runtime.InteropServices;

public sealed class HIPBuffer : Buffer  {

	/// <summary>
	/// Creates a new native object, and this wrapper owns it.
	/// </summary>
	public HIPBuffer() { self = new HandleRef(this, tsHIPBuffer_new()); owner = true; }

	/// <summary>
	/// Asks the native side for a copy of the other wrapper's pointer and owns the result, so the
	/// two wrappers hold separate handles.
	/// </summary>
	public HIPBuffer(HIPBuffer ptr) { self = new HandleRef(this, tsHIPBuffer_copyPtr(ptr.getSelf())); owner = true; }

	/// <summary>
	/// Wraps a pointer created elsewhere, and asks the native side whether that pointer carries
	/// ownership instead of assuming it does.
	/// </summary>
	public HIPBuffer(IntPtr ptr) { self = new HandleRef(this, ptr); owner = tsHIPBuffer_isOwnerPtr(self); }

	/// <summary>
	/// Casts a base Buffer pointer to this type natively; owner is not assigned here, so it keeps
	/// whatever value the base class gives it.
	/// </summary>
	public HIPBuffer(Buffer ptr) { self = new HandleRef(this, tsHIPBuffer_castBufferPtr(ptr.getSelf())); }

	/// <summary>
	/// Hides the base toBuffer with new and builds a Buffer over the native base pointer, so the
	/// call still reaches this version through a HIPBuffer reference.
	/// </summary>
	public new Buffer toBuffer() { return new Buffer(tsHIPBuffer_baseBufferPtr(self)); }

	public IntPtr getBufferPtr() { return tsHIPBuffer_getBufferPtr(self); }

	/// <summary>
	/// Builds a byte array of getSize() elements from the native data pointer, so its length
	/// follows the reported size, not the pointer.
	/// </summary>
	public byte[] getBufferData() { return Base.getArray<byte>(tsHIPBuffer_getBufferData(self), getSize()); }

	public IntPtr getBufferEvent() { return tsHIPBuffer_getBufferEvent(self); }

	public UInt32 getArrayFormat() { return tsHIPBuffer_getArrayFormat(self); }

	public UInt32 getArrayChannels() { return tsHIPBuffer_getArrayChannels(self); }

	public IntPtr getSharedMemory() { return tsHIPBuffer_getSharedMemory(self); }

	/// <summary>
	/// The x8 format pads to at least eight hex digits, so 0x1a0 prints as 000001a0 and longer
	/// 64-bit pointers print in full. Ownership appears twice: first as the native report, then as
	/// the managed flag.
	/// </summary>
	public override string ToString() { return "Ixtevio.HIPBuffer: Valid: " + tsHIPBuffer_isValidPtr(self) + "; Owner: " + tsHIPBuffer_isOwnerPtr(self) + "; Const: " + tsHIPBuffer_isConstPtr(self) + "; Count: " + tsHIPBuffer_getCountPtr(self) + "; Internal: 0x" + tsHIPBuffer_getInternalPtr(self).ToString("x8") + "; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner; }

	/// <summary>
	/// Lets a wrapper be tested directly in a condition; a null reference gives false without any
	/// native call, and otherwise the native validity check decides.
	/// </summary>
	public static implicit operator bool(HIPBuffer ptr) { return ptr != null && tsHIPBuffer_isValidPtr(ptr.getSelf()); }

	#region Shared Library

	/// <summary>
	/// Every import resolves against this single file name, an arm64 dynamic library.
	/// </summary>
	const string nativeLibName = "libIxtevioC_arm64.dylib";

	/// <summary>
	/// Imports take HandleRef rather than IntPtr so the wrapper stays reachable until the native
	/// call returns.
	/// </summary>
	[DllImport(nativeLibName, EntryPoint = "tsHIPBuffer_new")]
	static extern private IntPtr tsHIPBuffer_new();

	[DllImport(nativeLibName, EntryPoint = "tsHIPBuffer_delete")]
	static extern private void tsHIPBuffer_delete(HandleRef self);

	[DllImport(nativeLibName, EntryPoint = "tsHIPBuffer_equalPtr")]
	static extern private bool tsHIPBuffer_equalPtr(HandleRef self, HandleRef ptr);

	[DllImport(nativeLibName, EntryPoint = "tsHIPBuffer_copyPtr")]
	static extern private IntPtr tsHIPBuffer_copyPtr(HandleRef self);

	[DllImport(nativeLibName, EntryPoint = "tsHIPBuffer_clonePtr")]
	static extern private IntPtr tsHIPBuffer_clonePtr(HandleRef self);

	[DllImport(nativeLibName, EntryPoint = "tsHIPBuffer_clearPtr")]
	static extern private void tsHIPBuffer_clearPtr(HandleRef self);

	[DllImport(nativeLibName, EntryPoint = "tsHIPBuffer_destroyPtr")]
	static extern private void tsHIPBuffer_destroyPtr(HandleRef self);

	[DllImport(nativeLibName, EntryPoint = "tsHIPBuffer_acquirePtr")]
	static extern private void tsHIPBuffer_acquirePtr(HandleRef self);

	[DllImport(nativeLibName, EntryPoint = "tsHIPBuffer_unacquirePtr")]
	static extern private void tsHIPBuffer_unacquirePtr(HandleRef self);

	[DllImport(nativeLibName, EntryPoint = "tsHIPBuffer_isValidPtr")]
	static extern private bool tsHIPBuffer_isValidPtr(HandleRef self);

	[DllImport(nativeLibName, EntryPoint = "tsHIPBuffer_isOwnerPtr")]
	static extern private bool tsHIPBuffer_isOwnerPtr(HandleRef self);

	[DllImport(nativeLibName, EntryPoint = "tsHIPBuffer_isConstPtr")]
	static extern private bool tsHIPBuffer_isConstPtr(HandleRef self);

	[DllImport(nativeLibName, EntryPoint = "tsHIPBuffer_getCountPtr")]
	static extern private UInt32 tsHIPBuffer_getCountPtr(HandleRef self);

	[DllImport(nativeLibName, EntryPoint = "tsHIPBuffer_getInternalPtr")]
	static extern private IntPtr tsHIPBuffer_getInternalPtr(HandleRef self);

	[DllImport(nativeLibName, EntryPoint = "tsHIPBuffer_equalBufferPtr")]
	static extern private bool tsHIPBuffer_equalBufferPtr(HandleRef self, HandleRef ptr);

	[DllImport(nativeLibName, EntryPoint = "tsHIPBuffer_castBufferPtr")]
	static extern private IntPtr tsHIPBuffer_castBufferPtr(HandleRef self);

	[DllImport(nativeLibName, EntryPoint = "tsHIPBuffer_baseBufferPtr")]
	static extern private IntPtr tsHIPBuffer_baseBufferPtr(HandleRef self);

	[DllImport(nativeLibName, EntryPoint = "tsHIPBuffer_getBufferPtr")]
	static extern private IntPtr tsHIPBuffer_getBufferPtr(HandleRef self);

	[DllImport(nativeLibName, EntryPoint = "tsHIPBuffer_getBufferData")]
	static extern private IntPtr tsHIPBuffer_getBufferData(HandleRef self);

	[DllImport(nativeLibName, EntryPoint = "tsHIPBuffer_getBufferEvent")]
	static extern private IntPtr tsHIPBuffer_getBufferEvent(HandleRef self);

	[DllImport(nativeLibName, EntryPoint = "tsHIPBuffer_getArrayFormat")]
	static extern private UInt32 tsHIPBuffer_getArrayFormat(HandleRef self);

	[DllImport(nativeLibName, EntryPoint = "tsHIPBuffer_getArrayChannels")]
	static extern private UInt32 tsHIPBuffer_getArrayChannels(HandleRef self);

	[DllImport(nativeLibName, EntryPoint = "tsHIPBuffer_getSharedMemory")]
	static extern private IntPtr tsHIPBuffer_getSharedMemory(HandleRef self);

	#endregion
}

}
