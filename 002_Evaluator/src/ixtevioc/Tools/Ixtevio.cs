/*
 * Wraps native device objects from a shared C library in two sealed managed classes derived from
 * Device: one for a Vulkan device, and one that groups several devices behind a mask. Each
 * instance stores its native pointer in the inherited self field as a HandleRef. Each public
 * method other than ToString forwards to one matching P/Invoke entry point, passing self first.
 * Constructors create a native object, copy one, cast from a base Device, or adopt a raw pointer,
 * and the owner field records ownership. toDevice and the implicit bool conversion let callers
 * return to the base type and test validity.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixtevio {
/*****************************************************************************\
*
* Vulkan Device
*
\*****************************************************************************/
public sealed class VKDevice : Device {

	/// <summary>
	/// Every DllImport in this class binds to the library named here, so changing this name moves
	/// where all of the native calls below resolve.
	/// </summary>
	private const string LIBRARY = "libIxtevioC_arm64d.dylib";

	/// <summary>
	/// These four creation entry points differ only in their source: nothing, a context, a surface
	/// or a window. Each one is paired with one public constructor below.
	/// </summary>
	[DllImport(LIBRARY)] private static extern IntPtr	tsVKDevice_new();
	[DllImport(LIBRARY)] private static extern IntPtr	tsVKDevice_new_C(HandleRef context);
	[DllImport(LIBRARY)] private static extern IntPtr	tsVKDevice_new_S(HandleRef surface);
	[DllImport(LIBRARY)] private static extern IntPtr	tsVKDevice_new_W(HandleRef window);

	[DllImport(LIBRARY)] private static extern void		tsVKDevice_delete(HandleRef self);

	[DllImport(LIBRARY)] private static extern bool		tsVKDevice_equalPtr(HandleRef self, HandleRef ptr);
	[DllImport(LIBRARY)] private static extern IntPtr	tsVKDevice_copyPtr(HandleRef self);
	[DllImport(LIBRARY)] private static extern IntPtr	tsVKDevice_clonePtr(HandleRef self);
	[DllImport(LIBRARY)] private static extern void		tsVKDevice_clearPtr(HandleRef self);
	[DllImport(LIBRARY)] private static extern void		tsVKDevice_destroyPtr(HandleRef self);

	[DllImport(LIBRARY)] private static extern void		tsVKDevice_acquirePtr(HandleRef self);
	[DllImport(LIBRARY)] private static extern void		tsVKDevice_unacquirePtr(HandleRef self);

	[DllImport(LIBRARY)] private static extern bool		tsVKDevice_isValidPtr(HandleRef self);
	[DllImport(LIBRARY)] private static extern bool		tsVKDevice_isOwnerPtr(HandleRef self);
	[DllImport(LIBRARY)] private static extern bool		tsVKDevice_isConstPtr(HandleRef self);
	[DllImport(LIBRARY)] private static extern uint		tsVKDevice_getCountPtr(HandleRef self);
	[DllImport(LIBRARY)] private static extern IntPtr	tsVKDevice_getInternalPtr(HandleRef self);
	[DllImport(LIBRARY)] private static extern bool		tsVKDevice_equalDevicePtr(HandleRef self, HandleRef ptr);
	[DllImport(LIBRARY)] private static extern IntPtr	tsVKDevice_castDevicePtr(HandleRef self);
	[DllImport(LIBRARY)] private static extern IntPtr	tsVKDevice_baseDevicePtr(HandleRef self);

	[DllImport(LIBRARY)] private static extern void		tsVKDevice_setBufferAccess(HandleRef self, HandleRef buffer, uint access);
	[DllImport(LIBRARY)] private static extern void		tsVKDevice_setTextureLayout(HandleRef self, HandleRef texture, uint layout);

	/// <summary>
	/// Fences and semaphores pass as raw IntPtr values rather than wrapped objects, so this class
	/// holds no reference to them and the caller must keep them valid for the call.
	/// </summary>
	[DllImport(LIBRARY)] private static extern bool		tsVKDevice_waitVKFence(HandleRef self, IntPtr fence, ulong timeout, bool reset);
	[DllImport(LIBRARY)] private static extern bool		tsVKDevice_signalVKFence(HandleRef self, IntPtr fence);

	[DllImport(LIBRARY)] private static extern void		tsVKDevice_waitSemaphore(HandleRef self, IntPtr semaphore, uint mask);
	[DllImport(LIBRARY)] private static extern void		tsVKDevice_signalSemaphore(HandleRef self, IntPtr semaphore);

	[DllImport(LIBRARY)] private static extern bool		tsVKDevice_hasMemoryType(HandleRef self, uint flags);
	[DllImport(LIBRARY)] private static extern uint		tsVKDevice_getMemoryIndex(HandleRef self, uint types, uint flags);

	[DllImport(LIBRARY)] private static extern IntPtr	tsVKDevice_getInstance(HandleRef self);
	[DllImport(LIBRARY)] private static extern IntPtr	tsVKDevice_getAdapter(HandleRef self);
	[DllImport(LIBRARY)] private static extern IntPtr	tsVKDevice_getVKDevice(HandleRef self);
	[DllImport(LIBRARY)] private static extern IntPtr	tsVKDevice_getQueue(HandleRef self);
	[DllImport(LIBRARY)] private static extern IntPtr	tsVKDevice_getCommand(HandleRef self);
	[DllImport(LIBRARY)] private static extern uint		tsVKDevice_getFamily(HandleRef self);

	/// <summary>
	/// Each creating constructor marks this wrapper as the owner of the native object it has just
	/// requested.
	/// </summary>
	public VKDevice() {
		self = new HandleRef(this, tsVKDevice_new());
		owner = true;
	}

	/// <summary>
	/// getSelf() passes the context as a HandleRef, which keeps the managed context reachable until
	/// the native call returns.
	/// </summary>
	public VKDevice(Context context) {
		self = new HandleRef(this, tsVKDevice_new_C(context.getSelf()));
		owner = true;
	}

	public VKDevice(Surface surface) {
		self = new HandleRef(this, tsVKDevice_new_S(surface.getSelf()));
		owner = true;
	}

	public VKDevice(Window window) {
		self = new HandleRef(this, tsVKDevice_new_W(window.getSelf()));
		owner = true;
	}

	/// <summary>
	/// Wraps the pointer returned by tsVKDevice_copyPtr rather than ptr's own handle, and marks the
	/// new wrapper as owner.
	/// </summary>
	public VKDevice(VKDevice ptr) {
		self = new HandleRef(this, tsVKDevice_copyPtr(ptr.getSelf()));
		owner = true;
	}

	/// <summary>
	/// Adopts an existing native pointer without creating or copying anything, and reads ownership
	/// back from the native side. A borrowed pointer therefore leaves owner false whenever the
	/// native query reports it so.
	/// </summary>
	public VKDevice(IntPtr ptr) {
		self = new HandleRef(this, ptr);
		owner = tsVKDevice_isOwnerPtr(self);
	}

	/// <summary>
	/// The cast to this type happens on the native side. owner is not assigned here, so it keeps
	/// whatever value the Device base leaves it.
	/// </summary>
	public VKDevice(Device ptr) {
		self = new HandleRef(this, tsVKDevice_castDevicePtr(ptr.getSelf()));
	}

	/// <summary>
	/// Wraps the native base pointer in a new Device on each call, so repeated calls return
	/// distinct managed objects.
	/// </summary>
	public Device toDevice() {
		return new Device(tsVKDevice_baseDevicePtr(self));
	}

	public void setBufferAccess(Buffer buffer, uint access) {
		tsVKDevice_setBufferAccess(self, buffer.getSelf(), access);
	}

	public void setTextureLayout(Texture texture, uint layout) {
		tsVKDevice_setTextureLayout(self, texture.getSelf(), layout);
	}

	public bool waitVKFence(IntPtr fence, ulong timeout, bool reset) {
		return tsVKDevice_waitVKFence(self, fence, timeout, reset);
	}

	public bool signalVKFence(IntPtr fence) {
		return tsVKDevice_signalVKFence(self, fence);
	}

	public void waitSemaphore(IntPtr semaphore, uint mask) {
		tsVKDevice_waitSemaphore(self, semaphore, mask);
	}

	public void signalSemaphore(IntPtr semaphore) {
		tsVKDevice_signalSemaphore(self, semaphore);
	}

	public bool hasMemoryType(uint flags) {
		return tsVKDevice_hasMemoryType(self, flags);
	}

	/// <summary>
	/// Both masks go to the native side unchanged, and the index is computed there.
	/// </summary>
	public uint getMemoryIndex(uint types, uint flags) {
		return tsVKDevice_getMemoryIndex(self, types, flags);
	}

	public IntPtr getInstance() {
		return tsVKDevice_getInstance(self);
	}

	public IntPtr getAdapter() {
		return tsVKDevice_getAdapter(self);
	}

	public IntPtr getVKDevice() {
		return tsVKDevice_getVKDevice(self);
	}

	public IntPtr getQueue() {
		return tsVKDevice_getQueue(self);
	}

	public IntPtr getCommand() {
		return tsVKDevice_getCommand(self);
	}

	public uint getFamily() {
		return tsVKDevice_getFamily(self);
	}

	/// <summary>
	/// Queries validity, ownership, const state, count and internal pointer from the native side,
	/// then appends the managed handle and the managed owner field. The two Owner entries can
	/// therefore differ. Format x8 pads to at least eight hex digits, so a handle of 0x1A2B prints
	/// as 00001A2B and a wider 64-bit value prints in full.
	/// </summary>
	public override string ToString() {
		return "Ixtevio.VKDevice: " +
			"Valid: " + tsVKDevice_isValidPtr(self) + "; " +
			"Owner: " + tsVKDevice_isOwnerPtr(self) + "; " +
			"Const: " + tsVKDevice_isConstPtr(self) + "; " +
			"Count: " + tsVKDevice_getCountPtr(self) + "; " +
			"Internal: 0x" + tsVKDevice_getInternalPtr(self).ToString("x8") + "; " +
			"Self: 0x" + self.Handle.ToString("x8") + "; " +
			"Owner: " + owner;
	}

	/// <summary>
	/// The null check runs first, so a null reference converts to false without any native call.
	/// Otherwise the native validity query decides the result, which lets callers write if (device)
	/// to test both conditions.
	/// </summary>
	public static implicit operator bool(VKDevice ptr) {
		return ptr != null && tsVKDevice_isValidPtr(ptr.getSelf());
	}
}

/// <summary>
/// Holds several Device objects inside one native object with a mask. It can be created empty, from
/// an array, by copy, from a raw pointer, or by cast.
/// </summary>
public sealed class FUDevice : Device {

	private const string LIBRARY = "libIxtevioC_arm64d.dylib";

	[DllImport(LIBRARY)] private static extern IntPtr	tsFUDevice_new();
	/// <summary>
	/// The array is marshaled as a block of native pointers, with its element count passed
	/// separately as devices_size.
	/// </summary>
	[DllImport(LIBRARY)] private static extern IntPtr	tsFUDevice_new_cADb(IntPtr[] devices, uint devices_size, bool owner);

	[DllImport(LIBRARY)] private static extern void		tsFUDevice_delete(HandleRef self);

	[DllImport(LIBRARY)] private static extern bool		tsFUDevice_equalPtr(HandleRef self, HandleRef ptr);
	[DllImport(LIBRARY)] private static extern IntPtr	tsFUDevice_copyPtr(HandleRef self);
	[DllImport(LIBRARY)] private static extern IntPtr	tsFUDevice_clonePtr(HandleRef self);
	[DllImport(LIBRARY)] private static extern void		tsFUDevice_clearPtr(HandleRef self);
	[DllImport(LIBRARY)] private static extern void		tsFUDevice_destroyPtr(HandleRef self);

	[DllImport(LIBRARY)] private static extern void		tsFUDevice_acquirePtr(HandleRef self);
	[DllImport(LIBRARY)] private static extern void		tsFUDevice_unacquirePtr(HandleRef self);

	[DllImport(LIBRARY)] private static extern bool		tsFUDevice_isValidPtr(HandleRef self);
	[DllImport(LIBRARY)] private static extern bool		tsFUDevice_isOwnerPtr(HandleRef self);
	[DllImport(LIBRARY)] private static extern bool		tsFUDevice_isConstPtr(HandleRef self);
	[DllImport(LIBRARY)] private static extern uint		tsFUDevice_getCountPtr(HandleRef self);
	[DllImport(LIBRARY)] private static extern IntPtr	tsFUDevice_getInternalPtr(HandleRef self);
	[DllImport(LIBRARY)] private static extern bool		tsFUDevice_equalDevicePtr(HandleRef self, HandleRef ptr);
	[DllImport(LIBRARY)] private static extern IntPtr	tsFUDevice_castDevicePtr(HandleRef self);
	[DllImport(LIBRARY)] private static extern IntPtr	tsFUDevice_baseDevicePtr(HandleRef self);

	[DllImport(LIBRARY)] private static extern void		tsFUDevice_setMask(HandleRef self, uint mask);
	[DllImport(LIBRARY)] private static extern uint		tsFUDevice_getMask(HandleRef self);

	[DllImport(LIBRARY)] private static extern uint		tsFUDevice_getNumDevices(HandleRef self);
	[DllImport(LIBRARY)] private static extern IntPtr	tsFUDevice_getDevice_cu(HandleRef self, uint index);

	public FUDevice() {
		self = new HandleRef(this, tsFUDevice_new());
		owner = true;
	}

	/// <summary>
	/// Collects each device's raw pointer with getSelfPtr into a parallel array; an empty array
	/// passes a length of 0. A null array or a null element throws NullReferenceException before
	/// any native call. The owner parameter goes to the native constructor, while this.owner is set
	/// true separately for the wrapper itself, so new FUDevice(arr) forwards false yet still owns
	/// the group.
	/// </summary>
	public FUDevice(Device[] devices, bool owner = false) {
		var devices_ptr = new IntPtr[devices.Length];
		for(var i = 0; i < devices.Length; i++) devices_ptr[i] = devices[i].getSelfPtr();
		self = new HandleRef(this, tsFUDevice_new_cADb(devices_ptr, (uint)devices.Length, owner));
		this.owner = true;
	}

	public FUDevice(FUDevice ptr) {
		self = new HandleRef(this, tsFUDevice_copyPtr(ptr.getSelf()));
		owner = true;
	}

	public FUDevice(IntPtr ptr) {
		self = new HandleRef(this, ptr);
		owner = tsFUDevice_isOwnerPtr(self);
	}

	public FUDevice(Device ptr) {
		self = new HandleRef(this, tsFUDevice_castDevicePtr(ptr.getSelf()));
	}

	public Device toDevice() {
		return new Device(tsFUDevice_baseDevicePtr(self));
	}

	/// <summary>
	/// The mask lives in the native object, and getMask reads it back from there.
	/// </summary>
	public void setMask(uint mask) {
		tsFUDevice_setMask(self, mask);
	}

	public uint getMask() {
		return tsFUDevice_getMask(self);
	}

	public uint getNumDevices() {
		return tsFUDevice_getNumDevices(self);
	}

	/// <summary>
	/// index goes to the native side as is, with no managed comparison against getNumDevices. Each
	/// call wraps the result in a new Device.
	/// </summary>
	public Device getDevice(uint index) {
		return new Device(tsFUDevice_getDevice_cu(self, index));
	}

	public override string ToString() {
		return "Ixtevio.FUDevice: " +
			"Valid: " + tsFUDevice_isValidPtr(self) + "; " +
			"Owner: " + tsFUDevice_isOwnerPtr(self) + "; " +
			"Const: " + tsFUDevice_isConstPtr(self) + "; " +
			"Count: " + tsFUDevice_getCountPtr(self) + "; " +
			"Internal: 0x" + tsFUDevice_getInternalPtr(self).ToString("x8") + "; " +
			"Self: 0x" + self.Handle.ToString("x8") + "; " +
			"Owner: " + owner;
	}

	/// <summary>
	/// A null reference gives false without a native call; otherwise the native validity query
	/// decides the result.
	/// </summary>
	public static implicit operator bool(FUDevice ptr) {
		return ptr != null && tsFUDevice_isValidPtr(ptr.getSelf());
	}
}

}
