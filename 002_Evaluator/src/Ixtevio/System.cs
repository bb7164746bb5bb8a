/*
 * Wraps three kinds of native buffer objects so that managed code can create them, convert them to
 * and from the shared Buffer base and read the handles and views they expose. Each class follows
 * one pattern: private extern entry points take the wrapper's HandleRef, and each public method
 * passes self to one of them and returns the result unchanged. The self handle and owner flag come
 * from the Buffer base, and every constructor sets self before any other member can use it.
 * ToString and the bool conversion query the native side for validity, ownership and count.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixtevio {

/// <summary>
/// Wraps the native D3D12Buffer object. Unlike the other two classes, its create call also takes a
/// state value, which callers can later read and overwrite. It returns its views and buffer address
/// as 64-bit integers, not pointers.
/// </summary>
public sealed class D3D12Buffer : Buffer {

	/// <summary>
	/// Each import binds to the same native library by file name and is resolved by function name
	/// at first call. Renaming an extern here without renaming the native export raises
	/// EntryPointNotFoundException when that method is first used.
	/// </summary>
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern IntPtr tsD3D12Buffer_new();
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern void tsD3D12Buffer_delete(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern bool tsD3D12Buffer_equalPtr(HandleRef self, HandleRef ptr);
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern IntPtr tsD3D12Buffer_copyPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern IntPtr tsD3D12Buffer_clonePtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern void tsD3D12Buffer_clearPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern void tsD3D12Buffer_destroyPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern void tsD3D12Buffer_acquirePtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern void tsD3D12Buffer_unacquirePtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern bool tsD3D12Buffer_isValidPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern bool tsD3D12Buffer_isOwnerPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern bool tsD3D12Buffer_isConstPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern uint tsD3D12Buffer_getCountPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern IntPtr tsD3D12Buffer_getInternalPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern bool tsD3D12Buffer_equalBufferPtr(HandleRef self, HandleRef ptr);
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern IntPtr tsD3D12Buffer_castBufferPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern IntPtr tsD3D12Buffer_baseBufferPtr(HandleRef self);
	/// <summary>
	/// The flags, buffer pointer and state pass straight through to native code.
	/// </summary>
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern bool tsD3D12Buffer_create(HandleRef self, Flags flags, IntPtr buffer, uint state);
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern IntPtr tsD3D12Buffer_getD3D12Buffer(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern ulong tsD3D12Buffer_getUnorderedAccessView(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern ulong tsD3D12Buffer_getShaderResourceView(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern ulong tsD3D12Buffer_getBufferAddress(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern void tsD3D12Buffer_setBufferState(HandleRef self, uint state);
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern uint tsD3D12Buffer_getBufferState(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern IntPtr tsD3D12Buffer_getSharedHandle(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern IntPtr tsD3D12Buffer_getInteropHandle(HandleRef self);

	public D3D12Buffer() {
		// HandleRef ties the native pointer to this wrapper, so the garbage collector cannot
		// reclaim the wrapper while a native call that received self is still running. The freshly
		// allocated native object belongs to this wrapper, so owner is true.
		self = new HandleRef(this, tsD3D12Buffer_new()); owner = true;
	}
	public D3D12Buffer(D3D12Buffer ptr) {
		// Asks the native side to copy the object held by ptr and wraps the result as a new owned
		// object. ptr must not be null, because getSelf is called on it directly and would throw
		// before any native call.
		self = new HandleRef(this, tsD3D12Buffer_copyPtr(ptr.getSelf())); owner = true;
	}
	public D3D12Buffer(IntPtr ptr) {
		// Wraps an existing native pointer without copying. Ownership is not assumed but read back
		// from the native object, so the managed owner flag matches what the native side reports.
		self = new HandleRef(this, ptr); owner = tsD3D12Buffer_isOwnerPtr(self);
	}
	public D3D12Buffer(Buffer ptr) {
		// Converts a base Buffer handle to this type through the native cast function. This
		// constructor does not assign owner, so the wrapper keeps whatever value the base class
		// gives it. Test the result with the bool conversion before calling other members.
		self = new HandleRef(this, tsD3D12Buffer_castBufferPtr(ptr.getSelf()));
	}
	public Buffer toBuffer() {
		// Builds a new Buffer wrapper around the pointer the native side returns for the base part
		// of this object.
		return new Buffer(tsD3D12Buffer_baseBufferPtr(self));
	}
	public bool create(Flags flags, IntPtr buffer, uint state) {
		// A false result is the native call's own failure report, and no exception is raised here,
		// so callers must check the returned value.
		return tsD3D12Buffer_create(self, flags, buffer, state);
	}
	public IntPtr getD3D12Buffer() {
		return tsD3D12Buffer_getD3D12Buffer(self);
	}
	public ulong getUnorderedAccessView() {
		return tsD3D12Buffer_getUnorderedAccessView(self);
	}
	public ulong getShaderResourceView() {
		return tsD3D12Buffer_getShaderResourceView(self);
	}
	public ulong getBufferAddress() {
		return tsD3D12Buffer_getBufferAddress(self);
	}
	/// <summary>
	/// Overwrites the state recorded by the native object, which getBufferState reads back. The
	/// value is passed as a raw uint and is not checked on the managed side.
	/// </summary>
	public void setBufferState(uint state) {
		tsD3D12Buffer_setBufferState(self, state);
	}
	public uint getBufferState() {
		return tsD3D12Buffer_getBufferState(self);
	}
	public IntPtr getSharedHandle() {
		return tsD3D12Buffer_getSharedHandle(self);
	}
	public IntPtr getInteropHandle() {
		return tsD3D12Buffer_getInteropHandle(self);
	}

	/// <summary>
	/// Builds a one-line diagnostic from native queries plus the managed handle. Internal and Self
	/// use the "x8" format, which pads to at least eight hex digits: a handle of 0x1A2B prints as
	/// 0x00001a2b, while a longer 64-bit address prints in full. The first Owner entry is the
	/// native ownership flag and the last is the managed owner field, so the two can be compared
	/// side by side.
	/// </summary>
	public override String ToString() {
		String info;
		info  = "Ixtevio.D3D12Buffer: ";
		info += "Valid: " + tsD3D12Buffer_isValidPtr(self);
		info += "; Owner: " + tsD3D12Buffer_isOwnerPtr(self);
		info += "; Const: " + tsD3D12Buffer_isConstPtr(self);
		info += "; Count: " + tsD3D12Buffer_getCountPtr(self);
		info += "; Internal: 0x" + tsD3D12Buffer_getInternalPtr(self).ToString("x8");
		info += "; Self: 0x" + self.Handle.ToString("x8");
		info += "; Owner: " + owner;
		return info;
	}

	/// <summary>
	/// Makes the wrapper usable in a test such as if (buffer). A null reference yields false
	/// without touching native code, because &amp;&amp; short-circuits. Otherwise the result is the
	/// native validity check, so an existing wrapper can still test false, for example after a cast
	/// that produced no usable object.
	/// </summary>
	public static implicit operator bool(D3D12Buffer ptr) { return ptr != null && tsD3D12Buffer_isValidPtr(ptr.getSelf()); }
};

/// <summary>
/// Wraps the native D3D11Buffer object. Its create call takes no state argument, and its view
/// getters return IntPtr values rather than the 64-bit integers the D3D12 wrapper uses.
/// </summary>
public sealed class D3D11Buffer : Buffer {

	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern IntPtr tsD3D11Buffer_new();
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern void tsD3D11Buffer_delete(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern bool tsD3D11Buffer_equalPtr(HandleRef self, HandleRef ptr);
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern IntPtr tsD3D11Buffer_copyPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern IntPtr tsD3D11Buffer_clonePtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern void tsD3D11Buffer_clearPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern void tsD3D11Buffer_destroyPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern void tsD3D11Buffer_acquirePtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern void tsD3D11Buffer_unacquirePtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern bool tsD3D11Buffer_isValidPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern bool tsD3D11Buffer_isOwnerPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern bool tsD3D11Buffer_isConstPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern uint tsD3D11Buffer_getCountPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern IntPtr tsD3D11Buffer_getInternalPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern bool tsD3D11Buffer_equalBufferPtr(HandleRef self, HandleRef ptr);
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern IntPtr tsD3D11Buffer_castBufferPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern IntPtr tsD3D11Buffer_baseBufferPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern bool tsD3D11Buffer_create(HandleRef self, Flags flags, IntPtr buffer);
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern IntPtr tsD3D11Buffer_getD3D11Buffer(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern IntPtr tsD3D11Buffer_getUnorderedAccessView(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern IntPtr tsD3D11Buffer_getShaderResourceView(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern IntPtr tsD3D11Buffer_getInteropHandle(HandleRef self);

	public D3D11Buffer() {
		self = new HandleRef(this, tsD3D11Buffer_new()); owner = true;
	}
	public D3D11Buffer(D3D11Buffer ptr) {
		// Like the D3D12 copy constructor, this dereferences ptr directly and marks the new native
		// copy as owned.
		self = new HandleRef(this, tsD3D11Buffer_copyPtr(ptr.getSelf())); owner = true;
	}
	public D3D11Buffer(IntPtr ptr) {
		// Ownership comes from the native object, not from the caller.
		self = new HandleRef(this, ptr); owner = tsD3D11Buffer_isOwnerPtr(self);
	}
	public D3D11Buffer(Buffer ptr) {
		// As with the D3D12 cast, owner is left as the base class sets it.
		self = new HandleRef(this, tsD3D11Buffer_castBufferPtr(ptr.getSelf()));
	}
	public Buffer toBuffer() {
		return new Buffer(tsD3D11Buffer_baseBufferPtr(self));
	}
	public bool create(Flags flags, IntPtr buffer) {
		// The flags and buffer pointer are forwarded unchanged. The boolean is the only sign of
		// failure, and nothing is thrown.
		return tsD3D11Buffer_create(self, flags, buffer);
	}
	public IntPtr getD3D11Buffer() {
		return tsD3D11Buffer_getD3D11Buffer(self);
	}
	public IntPtr getUnorderedAccessView() {
		return tsD3D11Buffer_getUnorderedAccessView(self);
	}
	public IntPtr getShaderResourceView() {
		return tsD3D11Buffer_getShaderResourceView(self);
	}
	public IntPtr getInteropHandle() {
		return tsD3D11Buffer_getInteropHandle(self);
	}

	/// <summary>
	/// Uses the same format as the D3D12 version, so lines from different buffer types can be told
	/// apart only by their prefix.
	/// </summary>
	public override String ToString() {
		String info;
		info  = "Ixtevio.D3D11Buffer: ";
		info += "Valid: " + tsD3D11Buffer_isValidPtr(self);
		info += "; Owner: " + tsD3D11Buffer_isOwnerPtr(self);
		info += "; Const: " + tsD3D11Buffer_isConstPtr(self);
		info += "; Count: " + tsD3D11Buffer_getCountPtr(self);
		info += "; Internal: 0x" + tsD3D11Buffer_getInternalPtr(self).ToString("x8");
		info += "; Self: 0x" + self.Handle.ToString("x8");
		info += "; Owner: " + owner;
		return info;
	}

	/// <summary>
	/// Returns false for null without a native call; otherwise it returns the native validity
	/// result.
	/// </summary>
	public static implicit operator bool(D3D11Buffer ptr) { return ptr != null && tsD3D11Buffer_isValidPtr(ptr.getSelf()); }
};

/// <summary>
/// Wraps the native MTLBuffer object under the same construction, ownership and conversion rules as
/// the two classes above. Beyond those shared members it exposes only two getters: one for the
/// native buffer and one for a shared pointer.
/// </summary>
public sealed class MTLBuffer : Buffer {

	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern IntPtr tsMTLBuffer_new();
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern void tsMTLBuffer_delete(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern bool tsMTLBuffer_equalPtr(HandleRef self, HandleRef ptr);
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern IntPtr tsMTLBuffer_copyPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern IntPtr tsMTLBuffer_clonePtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern void tsMTLBuffer_clearPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern void tsMTLBuffer_destroyPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern void tsMTLBuffer_acquirePtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern void tsMTLBuffer_unacquirePtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern bool tsMTLBuffer_isValidPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern bool tsMTLBuffer_isOwnerPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern bool tsMTLBuffer_isConstPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern uint tsMTLBuffer_getCountPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern IntPtr tsMTLBuffer_getInternalPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern bool tsMTLBuffer_equalBufferPtr(HandleRef self, HandleRef ptr);
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern IntPtr tsMTLBuffer_castBufferPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern IntPtr tsMTLBuffer_baseBufferPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern bool tsMTLBuffer_create(HandleRef self, Flags flags, IntPtr buffer);
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern IntPtr tsMTLBuffer_getMTLBuffer(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")]
	private static extern IntPtr tsMTLBuffer_getSharedPtr(HandleRef self);

	public MTLBuffer() {
		self = new HandleRef(this, tsMTLBuffer_new()); owner = true;
	}
	public MTLBuffer(MTLBuffer ptr) {
		// Copies the native object behind ptr and takes ownership of the copy. A null ptr throws
		// in getSelf.
		self = new HandleRef(this, tsMTLBuffer_copyPtr(ptr.getSelf())); owner = true;
	}
	public MTLBuffer(IntPtr ptr) {
		// Wraps the pointer as given and asks the native side whether this wrapper owns it.
		self = new HandleRef(this, ptr); owner = tsMTLBuffer_isOwnerPtr(self);
	}
	public MTLBuffer(Buffer ptr) {
		// The cast goes through native code, and owner is not assigned here.
		self = new HandleRef(this, tsMTLBuffer_castBufferPtr(ptr.getSelf()));
	}
	public Buffer toBuffer() {
		return new Buffer(tsMTLBuffer_baseBufferPtr(self));
	}
	public bool create(Flags flags, IntPtr buffer) {
		// create takes no state argument here. Callers must check the returned boolean, because
		// failure raises no exception.
		return tsMTLBuffer_create(self, flags, buffer);
	}
	public IntPtr getMTLBuffer() {
		return tsMTLBuffer_getMTLBuffer(self);
	}
	public IntPtr getSharedPtr() {
		return tsMTLBuffer_getSharedPtr(self);
	}

	/// <summary>
	/// Reports the same fields in the same order as the other wrappers, with an MTLBuffer prefix.
	/// </summary>
	public override String ToString() {
		String info;
		info  = "Ixtevio.MTLBuffer: ";
		info += "Valid: " + tsMTLBuffer_isValidPtr(self);
		info += "; Owner: " + tsMTLBuffer_isOwnerPtr(self);
		info += "; Const: " + tsMTLBuffer_isConstPtr(self);
		info += "; Count: " + tsMTLBuffer_getCountPtr(self);
		info += "; Internal: 0x" + tsMTLBuffer_getInternalPtr(self).ToString("x8");
		info += "; Self: 0x" + self.Handle.ToString("x8");
		info += "; Owner: " + owner;
		return info;
	}

	/// <summary>
	/// The null check runs first, so a null reference never reaches the native validity query.
	/// </summary>
	public static implicit operator bool(MTLBuffer ptr) { return ptr != null && tsMTLBuffer_isValidPtr(ptr.getSelf()); }
};

}
