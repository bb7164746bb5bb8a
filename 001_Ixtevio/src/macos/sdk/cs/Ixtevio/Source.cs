/*
 * Wraps a native data source that can be created empty, built from a byte buffer, copied, or
 * adopted from a raw pointer. It is then opened by name, with flags for callback use and writing.
 * Static helpers query a name, modification time or size without any instance. Static
 * `setCallback` overloads register process-wide managed delegates with the native side. The
 * delegates are held in static GCHandle fields so they stay reachable while native code holds the
 * function pointers obtained from Base.getFunc.
 */
#pragma warning disable 0169, 0649

using System;
using System.Runtime.InteropServices;

namespace Ixtevio {

/******************************************************************************\
*
* Source
*
\******************************************************************************/

public sealed class Source : Stream {

	/******************************************************************************\
	*
	* Callback Functions
	*
	\******************************************************************************/
	
	public delegate bool IsCallback(string name, IntPtr data);
	/// <summary>
	/// Both delegate types receive the requested name plus the data pointer given at registration.
	/// OpenCallback returns a Stream wrapper instead of a flag.
	/// </summary>
	public delegate Stream OpenCallback(string name, IntPtr data);
	
	/******************************************************************************\
	*
	* Constructor / Destructor
	*
	\******************************************************************************/
	
	[DllImport("libIxtevioC_arm64.dylib")]
	extern static IntPtr tsSource_new();
	/// <summary>
	/// Creates an empty native source owned by this wrapper.
	/// </summary>
	public Source() {
		self = new HandleRef(this, tsSource_new());
		owner = true;
	}
	
	[DllImport("libIxtevioC_arm64.dylib")]
	extern static IntPtr tsSource_new_u8pzs(byte[] data, UInt64 size, string name);
	/// <summary>
	/// The size is passed separately from the array and is not checked against `data.Length` here.
	/// A typical call is `new Source(buf, (ulong)buf.Length)`.
	/// </summary>
	public Source(byte[] data, UInt64 size, string name = "") {
		self = new HandleRef(this, tsSource_new_u8pzs(data, size, name));
		owner = true;
	}

	[DllImport("libIxtevioC_arm64.dylib")]
	extern static IntPtr tsSource_copyPtr(HandleRef self);
	public Source(Source ptr) {
		self = new HandleRef(this, tsSource_copyPtr(ptr.getSelf()));
		owner = true;
	}

	[DllImport("libIxtevioC_arm64.dylib")]
	extern static bool tsSource_isOwnerPtr(HandleRef self);
	/// <summary>
	/// Adopts an existing pointer; ownership comes from the native side.
	/// </summary>
	public Source(IntPtr ptr) {
		self = new HandleRef(this, ptr);
		owner = tsSource_isOwnerPtr(self);
	}

	/******************************************************************************\
	*
	* Functions
	*
	\******************************************************************************/
	
	[DllImport("libIxtevioC_arm64.dylib")]
	extern static bool tsSource_open_sbb(HandleRef self, string name, bool callback, bool write);
	/// <summary>
	/// By default the callback flag is true and write is false, so `open("x")` passes true and
	/// false.
	/// </summary>
	public bool open(string name, bool callback = true, bool write = false) {
		return tsSource_open_sbb(self, name, callback, write);
	}

	[DllImport("libIxtevioC_arm64.dylib")]
	extern static bool tsSource_open_cSbb(HandleRef self, HandleRef name, bool callback, bool write);
	public bool open(String name, bool callback = true, bool write = false) {
		return tsSource_open_cSbb(self, name.getSelf(), callback, write);
	}

	[DllImport("libIxtevioC_arm64.dylib")]
	extern static void tsSource_close(HandleRef self);
	public void close() {
		tsSource_close(self);
	}

	[DllImport("libIxtevioC_arm64.dylib")]
	extern static void tsSource_setName_szz(HandleRef self, string name, UInt64 offset, UInt64 size);
	/// <summary>
	/// Name, offset and size are forwarded unchanged, with no range check on the managed side.
	/// </summary>
	public void setName(string name, UInt64 offset, UInt64 size) {
		tsSource_setName_szz(self, name, offset, size);
	}

	[DllImport("libIxtevioC_arm64.dylib")]
	extern static void tsSource_setName_cSzz(HandleRef self, HandleRef name, UInt64 offset, UInt64 size);
	public void setName(String name, UInt64 offset, UInt64 size) {
		tsSource_setName_cSzz(self, name.getSelf(), offset, size);
	}

	[DllImport("libIxtevioC_arm64.dylib")]
	extern static void tsSource_setData(HandleRef self, byte[] data, UInt64 size, string name);
	/// <summary>
	/// The buffer and size follow the same rule as the byte-array constructor: the size is taken as
	/// given.
	/// </summary>
	public void setData(byte[] data, UInt64 size, string name = "") {
		tsSource_setData(self, data, size, name);
	}

	[DllImport("libIxtevioC_arm64.dylib")]
	extern static bool tsSource_isSource_s(string name);
	/// <summary>
	/// Static checks by name; the `String` overload passes the library String's handle instead of
	/// marshalled text.
	/// </summary>
	public static bool isSource(string name) {
		return tsSource_isSource_s(name);
	}

	[DllImport("libIxtevioC_arm64.dylib")]
	extern static bool tsSource_isSource_cS(HandleRef name);
	public static bool isSource(String name) {
		return tsSource_isSource_cS(name.getSelf());
	}

	[DllImport("libIxtevioC_arm64.dylib")]
	extern static UInt64 tsSource_getMTime(string name);
	/// <summary>
	/// Both getMTime and getSize are static, take a name and return 64-bit values straight from the
	/// native side.
	/// </summary>
	public static UInt64 getMTime(string name) {
		return tsSource_getMTime(name);
	}

	[DllImport("libIxtevioC_arm64.dylib")]
	extern static UInt64 tsSource_getSize(string name);
	public static UInt64 getSize(string name) {
		return tsSource_getSize(name);
	}

	/// <summary>
	/// Holds the delegate from the single-delegate overload, so the garbage collector does not
	/// reclaim it while native code may still call it.
	/// </summary>
	static GCHandle OpenCallback_12;

	[DllImport("libIxtevioC_arm64.dylib")]
	extern static void tsSource_setCallback_SOCpr(IntPtr open_func, IntPtr data);
	public static void setCallback(Source.OpenCallback open_func, IntPtr data = default) {
		// A null delegate gets no handle, and the previously stored handle is left in place.
		if(open_func != null) OpenCallback_12 = GCHandle.Alloc(open_func);
		tsSource_setCallback_SOCpr(Base.getFunc(open_func), data);
	}

	/// <summary>
	/// Separate fields for the two-delegate overload, so registrations through the two overloads do
	/// not overwrite each other's handles.
	/// </summary>
	static GCHandle OpenCallback_13;
	static GCHandle IsCallback_13;

	[DllImport("libIxtevioC_arm64.dylib")]
	extern static void tsSource_setCallback_SOCSICpr(IntPtr open_func, IntPtr is_func, IntPtr data);
	/// <summary>
	/// Each non-null delegate is pinned independently, so passing only `open_func` leaves any
	/// earlier stored `is_func` handle untouched.
	/// </summary>
	public static void setCallback(Source.OpenCallback open_func, Source.IsCallback is_func, IntPtr data = default) {
		if(open_func != null) OpenCallback_13 = GCHandle.Alloc(open_func);
		if(is_func != null) IsCallback_13 = GCHandle.Alloc(is_func);
		tsSource_setCallback_SOCSICpr(Base.getFunc(open_func), Base.getFunc(is_func), data);
	}

	[DllImport("libIxtevioC_arm64.dylib")]
	extern static IntPtr tsSource_getCallbackData();
	/// <summary>
	/// Returns whatever data pointer the native side currently holds for callbacks, unchanged.
	/// </summary>
	public static IntPtr getCallbackData() {
		return tsSource_getCallbackData();
	}

	/******************************************************************************\
	*
	* Object
	*
	\******************************************************************************/
	
	[DllImport("libIxtevioC_arm64.dylib")]
	extern static void tsSource_delete(HandleRef self);
	
	[DllImport("libIxtevioC_arm64.dylib")]
	extern static bool tsSource_equalPtr(HandleRef self, HandleRef ptr);
	
	[DllImport("libIxtevioC_arm64.dylib")]
	extern static IntPtr tsSource_clonePtr(HandleRef self);
	
	[DllImport("libIxtevioC_arm64.dylib")]
	extern static void tsSource_clearPtr(HandleRef self);
	
	[DllImport("libIxtevioC_arm64.dylib")]
	extern static void tsSource_destroyPtr(HandleRef self);
	
	[DllImport("libIxtevioC_arm64.dylib")]
	extern static void tsSource_acquirePtr(HandleRef self);
	
	[DllImport("libIxtevioC_arm64.dylib")]
	extern static void tsSource_unacquirePtr(HandleRef self);
	
	[DllImport("libIxtevioC_arm64.dylib")]
	extern static bool tsSource_isValidPtr(HandleRef self);
	
	[DllImport("libIxtevioC_arm64.dylib")]
	extern static bool tsSource_isConstPtr(HandleRef self);
	
	[DllImport("libIxtevioC_arm64.dylib")]
	extern static uint tsSource_getCountPtr(HandleRef self);
	
	[DllImport("libIxtevioC_arm64.dylib")]
	extern static IntPtr tsSource_getInternalPtr(HandleRef self);
	
	/// <summary>
	/// Queries the native object on each call; the trailing Owner is the managed field.
	/// </summary>
	public override string ToString() {
		return "Ixtevio.Source: Valid: " + tsSource_isValidPtr(self) + "; Owner: " + tsSource_isOwnerPtr(self) + "; Const: " + tsSource_isConstPtr(self) + "; Count: " + tsSource_getCountPtr(self) + "; Internal: 0x" + tsSource_getInternalPtr(self).ToString("x8") + "; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner;
	}
	
	/// <summary>
	/// A null reference or an invalid native source both convert to false.
	/// </summary>
	public static implicit operator bool(Source ptr) {
		return ptr != null && tsSource_isValidPtr(ptr.getSelf());
	}
}

}
