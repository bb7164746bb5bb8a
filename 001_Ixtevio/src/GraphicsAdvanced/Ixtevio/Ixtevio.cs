/*
 * Wraps the native buffer objects of libIxtevioC_arm64.dylib in managed classes, one sealed
 * subclass of Buffer per interface. Each class keeps its native object in the inherited self
 * HandleRef along with an owner flag. Four constructors set these: a new allocation, a library
 * copy of another wrapper, adoption of a raw pointer whose ownership is read from the library, or
 * a library cast from a base Buffer. Every other member passes self to one export with the class's
 * prefix and returns the value unchanged. toBuffer reverses the cast by wrapping the base pointer
 * in a new Buffer.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixtevio {
/// <summary>
/// Keeps no state of its own beyond the inherited self and owner, so all data read by the getters
/// lives in the native object. Its ToString prints the library's validity, ownership, const state,
/// count and internal pointer next to the managed handle. Owner appears twice there, first as the
/// library reports it and then as the managed flag, so any mismatch shows on one line. The implicit
/// bool conversion tests for null before making any native call.
/// </summary>
public sealed class VKBuffer : Buffer {

	/* internal
	 */
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsVKBuffer_new")]
	private static extern System.IntPtr tsVKBuffer_new();

	/// <summary>
	/// The library and the EntryPoint symbol are resolved on the first call, not when this class
	/// loads, so a missing library or symbol surfaces only then, as DllNotFoundException or
	/// EntryPointNotFoundException.
	/// </summary>
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsVKBuffer_delete")]
	private static extern void tsVKBuffer_delete(HandleRef self);

	/// <summary>
	/// Both arguments are HandleRefs, which keep each managed wrapper reachable until the call
	/// returns; the bool result uses the default 4-byte marshalling, where any nonzero value reads
	/// as true.
	/// </summary>
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsVKBuffer_equalPtr")]
	private static extern bool tsVKBuffer_equalPtr(HandleRef self, HandleRef ptr);

	/// <summary>
	/// Called by the copy constructor, which sets owner to true for the returned pointer without
	/// asking the library.
	/// </summary>
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsVKBuffer_copyPtr")]
	private static extern System.IntPtr tsVKBuffer_copyPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsVKBuffer_clonePtr")]
	private static extern System.IntPtr tsVKBuffer_clonePtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsVKBuffer_clearPtr")]
	private static extern void tsVKBuffer_clearPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsVKBuffer_destroyPtr")]
	private static extern void tsVKBuffer_destroyPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsVKBuffer_acquirePtr")]
	private static extern void tsVKBuffer_acquirePtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsVKBuffer_unacquirePtr")]
	private static extern void tsVKBuffer_unacquirePtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsVKBuffer_isValidPtr")]
	private static extern bool tsVKBuffer_isValidPtr(HandleRef self);

	/// <summary>
	/// Read by the IntPtr constructor to initialise owner and again by ToString, so right after
	/// adoption the two Owner fields printed there start out equal.
	/// </summary>
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsVKBuffer_isOwnerPtr")]
	private static extern bool tsVKBuffer_isOwnerPtr(HandleRef self);

	/// <summary>
	/// Read only by ToString, together with the count and internal pointer declared next.
	/// </summary>
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsVKBuffer_isConstPtr")]
	private static extern bool tsVKBuffer_isConstPtr(HandleRef self);

	/// <summary>
	/// The count is returned as a 32-bit unsigned value and only printed, never compared or changed
	/// on the managed side.
	/// </summary>
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsVKBuffer_getCountPtr")]
	private static extern uint tsVKBuffer_getCountPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsVKBuffer_getInternalPtr")]
	private static extern System.IntPtr tsVKBuffer_getInternalPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsVKBuffer_equalBufferPtr")]
	private static extern bool tsVKBuffer_equalBufferPtr(HandleRef self, HandleRef ptr);

	/// <summary>
	/// Called by the Buffer constructor with the base buffer's handle; the pointer it returns
	/// becomes this wrapper's self.
	/// </summary>
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsVKBuffer_castBufferPtr")]
	private static extern System.IntPtr tsVKBuffer_castBufferPtr(HandleRef self);

	/// <summary>
	/// Called by toBuffer, whose result is handed to the Buffer(IntPtr) constructor.
	/// </summary>
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsVKBuffer_baseBufferPtr")]
	private static extern System.IntPtr tsVKBuffer_baseBufferPtr(HandleRef self);

	/* constructor
	 */
	public VKBuffer() { self = new HandleRef(this, tsVKBuffer_new()); owner = true; }

	/* copy constructor
	 */
	public VKBuffer(VKBuffer ptr) { self = new HandleRef(this, tsVKBuffer_copyPtr(ptr.getSelf())); owner = true; }

	/* constructor by pointer
	 */
	public VKBuffer(System.IntPtr ptr) { self = new HandleRef(this, ptr); owner = tsVKBuffer_isOwnerPtr(self); }

	/* buffer constructor
	 */
	public VKBuffer(Buffer ptr) { self = new HandleRef(this, tsVKBuffer_castBufferPtr(ptr.getSelf())); }

	/* buffer conversion
	 */
	public Buffer toBuffer() { return new Buffer(tsVKBuffer_baseBufferPtr(self)); }

	/* create Vulkan external buffer
	 */
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsVKBuffer_create")]
	private static extern bool tsVKBuffer_create(HandleRef self, Buffer.Flags flags, System.UInt64 size, System.IntPtr buffer, uint access);
	/// <summary>
	/// The size travels as a 64-bit unsigned value and buffer as a raw pointer with no managed
	/// check, so a zero pointer or zero size reaches the library as is; the return is the library's
	/// success flag.
	/// </summary>
	public bool create(Buffer.Flags flags, System.UInt64 size, System.IntPtr buffer, uint access) { return tsVKBuffer_create(self, flags, size, buffer, access); }

	/* buffer getter
	 */
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsVKBuffer_getVKBuffer")]
	private static extern System.IntPtr tsVKBuffer_getVKBuffer(HandleRef self);
	/// <summary>
	/// Returns the handle as a plain IntPtr; a zero value is passed through without an exception.
	/// </summary>
	public System.IntPtr getVKBuffer() { return tsVKBuffer_getVKBuffer(self); }

	/* buffer view getter
	 */
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsVKBuffer_getBufferView")]
	private static extern System.IntPtr tsVKBuffer_getBufferView(HandleRef self);
	/// <summary>
	/// The view is returned as a plain IntPtr, like getVKBuffer, and a zero result is not turned
	/// into an exception.
	/// </summary>
	public System.IntPtr getBufferView() { return tsVKBuffer_getBufferView(self); }

	/* buffer address getter
	 */
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsVKBuffer_getBufferAddress")]
	private static extern System.UInt64 tsVKBuffer_getBufferAddress(HandleRef self);
	/// <summary>
	/// Returned as UInt64 rather than IntPtr, so all 64 bits are kept whatever the process pointer
	/// size.
	/// </summary>
	public System.UInt64 getBufferAddress() { return tsVKBuffer_getBufferAddress(self); }

	/* buffer access setter
	 */
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsVKBuffer_setBufferAccess")]
	private static extern void tsVKBuffer_setBufferAccess(HandleRef self, uint access);
	/// <summary>
	/// Writes the access value on the native object; it has the same uint type that create takes as
	/// its last argument and that getBufferAccess returns.
	/// </summary>
	public void setBufferAccess(uint access) { tsVKBuffer_setBufferAccess(self, access); }

	/* buffer access getter
	 */
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsVKBuffer_getBufferAccess")]
	private static extern uint tsVKBuffer_getBufferAccess(HandleRef self);
	/// <summary>
	/// Reads the current access value back from the native object on each call.
	/// </summary>
	public uint getBufferAccess() { return tsVKBuffer_getBufferAccess(self); }

	/* shared memory getter
	 */
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsVKBuffer_getSharedPtr")]
	private static extern System.IntPtr tsVKBuffer_getSharedPtr(HandleRef self);
	/// <summary>
	/// This and getInteropHandle both return plain IntPtr values whose lifetime this wrapper does
	/// not track.
	/// </summary>
	public System.IntPtr getSharedPtr() { return tsVKBuffer_getSharedPtr(self); }

	/* interop handle getter
	 */
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsVKBuffer_getInteropHandle")]
	private static extern System.IntPtr tsVKBuffer_getInteropHandle(HandleRef self);
	public System.IntPtr getInteropHandle() { return tsVKBuffer_getInteropHandle(self); }

	/* description
	 */
	public override string ToString() { return "Ixtevio.VKBuffer: Valid: " + tsVKBuffer_isValidPtr(self) + "; Owner: " + tsVKBuffer_isOwnerPtr(self) + "; Const: " + tsVKBuffer_isConstPtr(self) + "; Count: " + tsVKBuffer_getCountPtr(self) + "; Internal: 0x" + tsVKBuffer_getInternalPtr(self).ToString("x8") + "; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner; }

	/* validator
	 */
	public static implicit operator bool(VKBuffer ptr) { return ptr != null && tsVKBuffer_isValidPtr(ptr.getSelf()); }
}

/// <summary>
/// Follows the VKBuffer pattern over the tsGLBuffer_ exports. Here create identifies the native
/// object by two 32-bit unsigned values, a target and a buffer id. getTarget and getBufferID then
/// read those back from the native object rather than from any managed field.
/// </summary>
public sealed class GLBuffer : Buffer {

	/* internal
	 */
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsGLBuffer_new")]
	private static extern System.IntPtr tsGLBuffer_new();

	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsGLBuffer_delete")]
	private static extern void tsGLBuffer_delete(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsGLBuffer_equalPtr")]
	private static extern bool tsGLBuffer_equalPtr(HandleRef self, HandleRef ptr);

	/// <summary>
	/// As in VKBuffer, the copy constructor calls this and claims ownership of the result.
	/// </summary>
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsGLBuffer_copyPtr")]
	private static extern System.IntPtr tsGLBuffer_copyPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsGLBuffer_clonePtr")]
	private static extern System.IntPtr tsGLBuffer_clonePtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsGLBuffer_clearPtr")]
	private static extern void tsGLBuffer_clearPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsGLBuffer_destroyPtr")]
	private static extern void tsGLBuffer_destroyPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsGLBuffer_acquirePtr")]
	private static extern void tsGLBuffer_acquirePtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsGLBuffer_unacquirePtr")]
	private static extern void tsGLBuffer_unacquirePtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsGLBuffer_isValidPtr")]
	private static extern bool tsGLBuffer_isValidPtr(HandleRef self);

	/// <summary>
	/// Sets owner in the IntPtr constructor; ToString prints it beside the managed flag.
	/// </summary>
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsGLBuffer_isOwnerPtr")]
	private static extern bool tsGLBuffer_isOwnerPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsGLBuffer_isConstPtr")]
	private static extern bool tsGLBuffer_isConstPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsGLBuffer_getCountPtr")]
	private static extern uint tsGLBuffer_getCountPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsGLBuffer_getInternalPtr")]
	private static extern System.IntPtr tsGLBuffer_getInternalPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsGLBuffer_equalBufferPtr")]
	private static extern bool tsGLBuffer_equalBufferPtr(HandleRef self, HandleRef ptr);

	/// <summary>
	/// The Buffer constructor passes the base handle here and stores the result as self without
	/// assigning owner.
	/// </summary>
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsGLBuffer_castBufferPtr")]
	private static extern System.IntPtr tsGLBuffer_castBufferPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsGLBuffer_baseBufferPtr")]
	private static extern System.IntPtr tsGLBuffer_baseBufferPtr(HandleRef self);

	/* constructor
	 */
	public GLBuffer() { self = new HandleRef(this, tsGLBuffer_new()); owner = true; }

	/* copy constructor
	 */
	public GLBuffer(GLBuffer ptr) { self = new HandleRef(this, tsGLBuffer_copyPtr(ptr.getSelf())); owner = true; }

	/* constructor by pointer
	 */
	public GLBuffer(System.IntPtr ptr) { self = new HandleRef(this, ptr); owner = tsGLBuffer_isOwnerPtr(self); }

	/* buffer constructor
	 */
	public GLBuffer(Buffer ptr) { self = new HandleRef(this, tsGLBuffer_castBufferPtr(ptr.getSelf())); }

	/* buffer conversion
	 */
	public Buffer toBuffer() { return new Buffer(tsGLBuffer_baseBufferPtr(self)); }

	/* create OpenGL external buffer
	 */
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsGLBuffer_create")]
	private static extern bool tsGLBuffer_create(HandleRef self, Buffer.Flags flags, uint target, uint buffer_id);
	/// <summary>
	/// Both ids are marshalled as uint, so a buffer_id of 0 is passed through unchanged; the result
	/// is the library's success flag, returned without checking.
	/// </summary>
	public bool create(Buffer.Flags flags, uint target, uint buffer_id) { return tsGLBuffer_create(self, flags, target, buffer_id); }

	/* target getter
	 */
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsGLBuffer_getTarget")]
	private static extern uint tsGLBuffer_getTarget(HandleRef self);
	/// <summary>
	/// Reads the target from the native object on every call; nothing is cached on the managed
	/// side.
	/// </summary>
	public uint getTarget() { return tsGLBuffer_getTarget(self); }

	/* buffer id getter
	 */
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsGLBuffer_getBufferID")]
	private static extern uint tsGLBuffer_getBufferID(HandleRef self);
	/// <summary>
	/// Read from the native object on each call, like getTarget.
	/// </summary>
	public uint getBufferID() { return tsGLBuffer_getBufferID(self); }

	/* description
	 */
	public override string ToString() { return "Ixtevio.GLBuffer: Valid: " + tsGLBuffer_isValidPtr(self) + "; Owner: " + tsGLBuffer_isOwnerPtr(self) + "; Const: " + tsGLBuffer_isConstPtr(self) + "; Count: " + tsGLBuffer_getCountPtr(self) + "; Internal: 0x" + tsGLBuffer_getInternalPtr(self).ToString("x8") + "; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner; }

	/* validator
	 */
	public static implicit operator bool(GLBuffer ptr) { return ptr != null && tsGLBuffer_isValidPtr(ptr.getSelf()); }
}

/// <summary>
/// Mirrors GLBuffer over the tsGLESBuffer_ exports, with the same create signature and getters;
/// only the entry-point prefix and the ToString label differ.
/// </summary>
public sealed class GLESBuffer : Buffer {

	/* internal
	 */
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsGLESBuffer_new")]
	private static extern System.IntPtr tsGLESBuffer_new();

	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsGLESBuffer_delete")]
	private static extern void tsGLESBuffer_delete(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsGLESBuffer_equalPtr")]
	private static extern bool tsGLESBuffer_equalPtr(HandleRef self, HandleRef ptr);

	/// <summary>
	/// Used by the copy constructor; the new wrapper marks itself owner of the returned pointer.
	/// </summary>
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsGLESBuffer_copyPtr")]
	private static extern System.IntPtr tsGLESBuffer_copyPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsGLESBuffer_clonePtr")]
	private static extern System.IntPtr tsGLESBuffer_clonePtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsGLESBuffer_clearPtr")]
	private static extern void tsGLESBuffer_clearPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsGLESBuffer_destroyPtr")]
	private static extern void tsGLESBuffer_destroyPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsGLESBuffer_acquirePtr")]
	private static extern void tsGLESBuffer_acquirePtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsGLESBuffer_unacquirePtr")]
	private static extern void tsGLESBuffer_unacquirePtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsGLESBuffer_isValidPtr")]
	private static extern bool tsGLESBuffer_isValidPtr(HandleRef self);

	/// <summary>
	/// Used by the IntPtr constructor and by ToString to report ownership from the native side.
	/// </summary>
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsGLESBuffer_isOwnerPtr")]
	private static extern bool tsGLESBuffer_isOwnerPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsGLESBuffer_isConstPtr")]
	private static extern bool tsGLESBuffer_isConstPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsGLESBuffer_getCountPtr")]
	private static extern uint tsGLESBuffer_getCountPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsGLESBuffer_getInternalPtr")]
	private static extern System.IntPtr tsGLESBuffer_getInternalPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsGLESBuffer_equalBufferPtr")]
	private static extern bool tsGLESBuffer_equalBufferPtr(HandleRef self, HandleRef ptr);

	/// <summary>
	/// Converts a base Buffer handle for the Buffer constructor.
	/// </summary>
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsGLESBuffer_castBufferPtr")]
	private static extern System.IntPtr tsGLESBuffer_castBufferPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsGLESBuffer_baseBufferPtr")]
	private static extern System.IntPtr tsGLESBuffer_baseBufferPtr(HandleRef self);

	/* constructor
	 */
	public GLESBuffer() { self = new HandleRef(this, tsGLESBuffer_new()); owner = true; }

	/* copy constructor
	 */
	public GLESBuffer(GLESBuffer ptr) { self = new HandleRef(this, tsGLESBuffer_copyPtr(ptr.getSelf())); owner = true; }

	/* constructor by pointer
	 */
	public GLESBuffer(System.IntPtr ptr) { self = new HandleRef(this, ptr); owner = tsGLESBuffer_isOwnerPtr(self); }

	/* buffer constructor
	 */
	public GLESBuffer(Buffer ptr) { self = new HandleRef(this, tsGLESBuffer_castBufferPtr(ptr.getSelf())); }

	/* buffer conversion
	 */
	public Buffer toBuffer() { return new Buffer(tsGLESBuffer_baseBufferPtr(self)); }

	/* create OpenGL ES external buffer
	 */
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsGLESBuffer_create")]
	private static extern bool tsGLESBuffer_create(HandleRef self, Buffer.Flags flags, uint target, uint buffer_id);
	/// <summary>
	/// target and buffer_id are passed as 32-bit unsigned values exactly as in GLBuffer.create; the
	/// bool result is the library's success flag.
	/// </summary>
	public bool create(Buffer.Flags flags, uint target, uint buffer_id) { return tsGLESBuffer_create(self, flags, target, buffer_id); }

	/* target getter
	 */
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsGLESBuffer_getTarget")]
	private static extern uint tsGLESBuffer_getTarget(HandleRef self);
	public uint getTarget() { return tsGLESBuffer_getTarget(self); }

	/* buffer id getter
	 */
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsGLESBuffer_getBufferID")]
	private static extern uint tsGLESBuffer_getBufferID(HandleRef self);
	/// <summary>
	/// Read from the native object on each call.
	/// </summary>
	public uint getBufferID() { return tsGLESBuffer_getBufferID(self); }

	/* description
	 */
	public override string ToString() { return "Ixtevio.GLESBuffer: Valid: " + tsGLESBuffer_isValidPtr(self) + "; Owner: " + tsGLESBuffer_isOwnerPtr(self) + "; Const: " + tsGLESBuffer_isConstPtr(self) + "; Count: " + tsGLESBuffer_getCountPtr(self) + "; Internal: 0x" + tsGLESBuffer_getInternalPtr(self).ToString("x8") + "; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner; }

	/* validator
	 */
	public static implicit operator bool(GLESBuffer ptr) { return ptr != null && tsGLESBuffer_isValidPtr(ptr.getSelf()); }
}

/// <summary>
/// Follows the same wrapper pattern over the tsCUBuffer_ exports and exposes the native object
/// through getters. These return a device pointer as UInt64, an event and shared memory as IntPtr,
/// and array format and channel count as uint. The buffer contents come back as a byte array whose
/// length comes from the base class.
/// </summary>
public sealed class CUBuffer : Buffer {

	/* internal
	 */
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCUBuffer_new")]
	private static extern System.IntPtr tsCUBuffer_new();

	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCUBuffer_delete")]
	private static extern void tsCUBuffer_delete(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCUBuffer_equalPtr")]
	private static extern bool tsCUBuffer_equalPtr(HandleRef self, HandleRef ptr);

	/// <summary>
	/// Called by the copy constructor, which marks the new wrapper as owner.
	/// </summary>
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCUBuffer_copyPtr")]
	private static extern System.IntPtr tsCUBuffer_copyPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCUBuffer_clonePtr")]
	private static extern System.IntPtr tsCUBuffer_clonePtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCUBuffer_clearPtr")]
	private static extern void tsCUBuffer_clearPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCUBuffer_destroyPtr")]
	private static extern void tsCUBuffer_destroyPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCUBuffer_acquirePtr")]
	private static extern void tsCUBuffer_acquirePtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCUBuffer_unacquirePtr")]
	private static extern void tsCUBuffer_unacquirePtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCUBuffer_isValidPtr")]
	private static extern bool tsCUBuffer_isValidPtr(HandleRef self);

	/// <summary>
	/// Supplies owner when a raw pointer is adopted, and one of the two Owner fields in ToString.
	/// </summary>
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCUBuffer_isOwnerPtr")]
	private static extern bool tsCUBuffer_isOwnerPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCUBuffer_isConstPtr")]
	private static extern bool tsCUBuffer_isConstPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCUBuffer_getCountPtr")]
	private static extern uint tsCUBuffer_getCountPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCUBuffer_getInternalPtr")]
	private static extern System.IntPtr tsCUBuffer_getInternalPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCUBuffer_equalBufferPtr")]
	private static extern bool tsCUBuffer_equalBufferPtr(HandleRef self, HandleRef ptr);

	/// <summary>
	/// The Buffer constructor stores this result as self.
	/// </summary>
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCUBuffer_castBufferPtr")]
	private static extern System.IntPtr tsCUBuffer_castBufferPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCUBuffer_baseBufferPtr")]
	private static extern System.IntPtr tsCUBuffer_baseBufferPtr(HandleRef self);

	/* constructor
	 */
	public CUBuffer() { self = new HandleRef(this, tsCUBuffer_new()); owner = true; }

	/* copy constructor
	 */
	public CUBuffer(CUBuffer ptr) { self = new HandleRef(this, tsCUBuffer_copyPtr(ptr.getSelf())); owner = true; }

	/* constructor by pointer
	 */
	public CUBuffer(System.IntPtr ptr) { self = new HandleRef(this, ptr); owner = tsCUBuffer_isOwnerPtr(self); }

	/* buffer constructor
	 */
	public CUBuffer(Buffer ptr) { self = new HandleRef(this, tsCUBuffer_castBufferPtr(ptr.getSelf())); }

	/* buffer conversion
	 */
	public Buffer toBuffer() { return new Buffer(tsCUBuffer_baseBufferPtr(self)); }

	/* device ptr getter
	 */
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCUBuffer_getBufferPtr")]
	private static extern System.UInt64 tsCUBuffer_getBufferPtr(HandleRef self);
	/// <summary>
	/// The device pointer comes back as a 64-bit integer rather than an IntPtr, so marshalling
	/// never treats it as a host pointer.
	/// </summary>
	public System.UInt64 getBufferPtr() { return tsCUBuffer_getBufferPtr(self); }

	/* buffer data getter
	 */
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCUBuffer_getBufferData")]
	private static extern System.IntPtr tsCUBuffer_getBufferData(HandleRef self);
	/// <summary>
	/// C# evaluates arguments left to right, so the native data pointer is fetched first and
	/// getSize() from the base class second. That size, not a value from this library call, is the
	/// length handed to Base.getArray&lt;byte&gt;.
	/// </summary>
	public byte[] getBufferData() { return Base.getArray<byte>(tsCUBuffer_getBufferData(self), getSize()); }

	/* buffer event getter
	 */
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCUBuffer_getBufferEvent")]
	private static extern System.IntPtr tsCUBuffer_getBufferEvent(HandleRef self);
	/// <summary>
	/// The event is returned as a plain IntPtr with no managed wrapper.
	/// </summary>
	public System.IntPtr getBufferEvent() { return tsCUBuffer_getBufferEvent(self); }

	/* getter
	 */
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCUBuffer_getArrayFormat")]
	private static extern uint tsCUBuffer_getArrayFormat(HandleRef self);
	/// <summary>
	/// Format and channel count are separate calls, each returning the native value as uint.
	/// </summary>
	public uint getArrayFormat() { return tsCUBuffer_getArrayFormat(self); }

	/* getter
	 */
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCUBuffer_getArrayChannels")]
	private static extern uint tsCUBuffer_getArrayChannels(HandleRef self);
	/// <summary>
	/// Channel count read from the native object on each call.
	/// </summary>
	public uint getArrayChannels() { return tsCUBuffer_getArrayChannels(self); }

	/* shared memory getter
	 */
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCUBuffer_getSharedMemory")]
	private static extern System.IntPtr tsCUBuffer_getSharedMemory(HandleRef self);
	/// <summary>
	/// Returns the shared memory pointer unchanged; this wrapper does not manage its lifetime.
	/// </summary>
	public System.IntPtr getSharedMemory() { return tsCUBuffer_getSharedMemory(self); }

	/* description
	 */
	public override string ToString() { return "Ixtevio.CUBuffer: Valid: " + tsCUBuffer_isValidPtr(self) + "; Owner: " + tsCUBuffer_isOwnerPtr(self) + "; Const: " + tsCUBuffer_isConstPtr(self) + "; Count: " + tsCUBuffer_getCountPtr(self) + "; Internal: 0x" + tsCUBuffer_getInternalPtr(self).ToString("x8") + "; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner; }

	/* validator
	 */
	public static implicit operator bool(CUBuffer ptr) { return ptr != null && tsCUBuffer_isValidPtr(ptr.getSelf()); }
}
}
