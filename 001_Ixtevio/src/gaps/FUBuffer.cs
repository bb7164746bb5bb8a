/*
 * Wraps a native buffer built from a set of other buffers plus a 32-bit mask, exposed as a managed
 * Buffer subtype. One constructor gathers the raw pointers of a managed Buffer array and passes
 * them, with their count, to the native side. getNumBuffers and getBuffer then read the members
 * back by index, and each result is wrapped in a new Buffer object. The remaining constructors,
 * the conversions and ToString follow the same pattern: each passes the HandleRef self to one
 * extern per call.
 */
namespace Ixtevio  {

using System;
using System.Runtime.InteropServices;

public sealed class FUBuffer : Buffer  {

	public FUBuffer() { self = new HandleRef(this, tsFUBuffer_new()); owner = true; }

	/// <summary>
	/// Array.ConvertAll maps each Buffer to its getSelfPtr value in order, so three buffers become
	/// an IntPtr array of length 3 passed with buffers_size 3. The owner argument goes to native
	/// code unchanged. The wrapper's own field is set through this.owner, because the parameter
	/// shadows it, and it is always true. A null array throws ArgumentNullException from
	/// ConvertAll, and a null element throws inside the lambda before any native call.
	/// </summary>
	public FUBuffer(Buffer[] buffers, bool owner = false) { self = new HandleRef(this, tsFUBuffer_new_cABb(Array.ConvertAll(buffers, element => element.getSelfPtr()), (uint)buffers.Length, owner)); this.owner = true; }

	public FUBuffer(FUBuffer ptr) { self = new HandleRef(this, tsFUBuffer_copyPtr(ptr.getSelf())); owner = true; }

	/// <summary>
	/// Ownership of an adopted pointer is reported by the native object.
	/// </summary>
	public FUBuffer(IntPtr ptr) { self = new HandleRef(this, ptr); owner = tsFUBuffer_isOwnerPtr(self); }

	/// <summary>
	/// Cast constructor; owner is left unassigned here.
	/// </summary>
	public FUBuffer(Buffer ptr) { self = new HandleRef(this, tsFUBuffer_castBufferPtr(ptr.getSelf())); }

	public new Buffer toBuffer() { return new Buffer(tsFUBuffer_baseBufferPtr(self)); }

	/// <summary>
	/// The mask is passed through as an unsigned 32-bit value with no check on the managed side.
	/// </summary>
	public void setMask(UInt32 mask) { tsFUBuffer_setMask(self, mask); }

	public UInt32 getMask() { return tsFUBuffer_getMask(self); }

	public UInt32 getNumBuffers() { return tsFUBuffer_getNumBuffers(self); }

	/// <summary>
	/// The index is sent to native code without a check on this side. Each call builds a new Buffer
	/// wrapper, so two calls with the same index give distinct managed objects.
	/// </summary>
	public Buffer getBuffer(UInt32 index) { return new Buffer(tsFUBuffer_getBuffer_cu(self, index)); }

	public override string ToString() { return "Ixtevio.FUBuffer: Valid: " + tsFUBuffer_isValidPtr(self) + "; Owner: " + tsFUBuffer_isOwnerPtr(self) + "; Const: " + tsFUBuffer_isConstPtr(self) + "; Count: " + tsFUBuffer_getCountPtr(self) + "; Internal: 0x" + tsFUBuffer_getInternalPtr(self).ToString("x8") + "; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner; }

	/// <summary>
	/// A null wrapper converts to false without reaching native code.
	/// </summary>
	public static implicit operator bool(FUBuffer ptr) { return ptr != null && tsFUBuffer_isValidPtr(ptr.getSelf()); }

	#region Shared Library

	const string nativeLibName = "libIxtevioC_arm64.dylib";

	[DllImport(nativeLibName, EntryPoint = "tsFUBuffer_new")]
	static extern private IntPtr tsFUBuffer_new();

	/// <summary>
	/// Receives the pointer array marshalled as a native array together with its element count, so
	/// the native side is given the length explicitly.
	/// </summary>
	[DllImport(nativeLibName, EntryPoint = "tsFUBuffer_new_cABb")]
	static extern private IntPtr tsFUBuffer_new_cABb(IntPtr[] buffers, UInt32 buffers_size, bool owner);

	[DllImport(nativeLibName, EntryPoint = "tsFUBuffer_delete")]
	static extern private void tsFUBuffer_delete(HandleRef self);

	[DllImport(nativeLibName, EntryPoint = "tsFUBuffer_equalPtr")]
	static extern private bool tsFUBuffer_equalPtr(HandleRef self, HandleRef ptr);

	[DllImport(nativeLibName, EntryPoint = "tsFUBuffer_copyPtr")]
	static extern private IntPtr tsFUBuffer_copyPtr(HandleRef self);

	[DllImport(nativeLibName, EntryPoint = "tsFUBuffer_clonePtr")]
	static extern private IntPtr tsFUBuffer_clonePtr(HandleRef self);

	[DllImport(nativeLibName, EntryPoint = "tsFUBuffer_clearPtr")]
	static extern private void tsFUBuffer_clearPtr(HandleRef self);

	[DllImport(nativeLibName, EntryPoint = "tsFUBuffer_destroyPtr")]
	static extern private void tsFUBuffer_destroyPtr(HandleRef self);

	[DllImport(nativeLibName, EntryPoint = "tsFUBuffer_acquirePtr")]
	static extern private void tsFUBuffer_acquirePtr(HandleRef self);

	[DllImport(nativeLibName, EntryPoint = "tsFUBuffer_unacquirePtr")]
	static extern private void tsFUBuffer_unacquirePtr(HandleRef self);

	[DllImport(nativeLibName, EntryPoint = "tsFUBuffer_isValidPtr")]
	static extern private bool tsFUBuffer_isValidPtr(HandleRef self);

	[DllImport(nativeLibName, EntryPoint = "tsFUBuffer_isOwnerPtr")]
	static extern private bool tsFUBuffer_isOwnerPtr(HandleRef self);

	[DllImport(nativeLibName, EntryPoint = "tsFUBuffer_isConstPtr")]
	static extern private bool tsFUBuffer_isConstPtr(HandleRef self);

	[DllImport(nativeLibName, EntryPoint = "tsFUBuffer_getCountPtr")]
	static extern private UInt32 tsFUBuffer_getCountPtr(HandleRef self);

	[DllImport(nativeLibName, EntryPoint = "tsFUBuffer_getInternalPtr")]
	static extern private IntPtr tsFUBuffer_getInternalPtr(HandleRef self);

	[DllImport(nativeLibName, EntryPoint = "tsFUBuffer_equalBufferPtr")]
	static extern private bool tsFUBuffer_equalBufferPtr(HandleRef self, HandleRef ptr);

	[DllImport(nativeLibName, EntryPoint = "tsFUBuffer_castBufferPtr")]
	static extern private IntPtr tsFUBuffer_castBufferPtr(HandleRef self);

	[DllImport(nativeLibName, EntryPoint = "tsFUBuffer_baseBufferPtr")]
	static extern private IntPtr tsFUBuffer_baseBufferPtr(HandleRef self);

	[DllImport(nativeLibName, EntryPoint = "tsFUBuffer_setMask")]
	static extern private void tsFUBuffer_setMask(HandleRef self, UInt32 mask);

	[DllImport(nativeLibName, EntryPoint = "tsFUBuffer_getMask")]
	static extern private UInt32 tsFUBuffer_getMask(HandleRef self);

	[DllImport(nativeLibName, EntryPoint = "tsFUBuffer_getNumBuffers")]
	static extern private UInt32 tsFUBuffer_getNumBuffers(HandleRef self);

	[DllImport(nativeLibName, EntryPoint = "tsFUBuffer_getBuffer_cu")]
	static extern private IntPtr tsFUBuffer_getBuffer_cu(HandleRef self, UInt32 index);

	#endregion
}

}
