/*
 * Wraps a native blob object from the arm64 Ixtevio library behind a managed class through
 * P/Invoke. Each constructor stores the native pointer in the self handle it gets from its base
 * class and records ownership in owner. Instance methods pass self to the matching native
 * function. Native pointers that come back are turned into managed strings or arrays through Base
 * helpers. The static hash overloads work on data outside any blob, and the generic ones first
 * copy a managed array into unmanaged memory.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixtevio {
	
/* Blob class
 */
public sealed class Blob : Stream {
	
	/// <summary>
	/// Native entry points bound by export name; HandleRef arguments keep the wrapping managed
	/// object reachable until each call returns, so it cannot be finalized mid-call.
	/// </summary>
	[DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsBlob_new_s(string name);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsBlob_new_cS(HandleRef name);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsBlob_new_u8pzs(byte[] data, UInt64 size, string name);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsBlob_new_bls(byte[] blob, string name);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsBlob_new_cBb(HandleRef blob, bool move);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern void tsBlob_delete(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern bool tsBlob_equalPtr(HandleRef self, HandleRef ptr);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsBlob_copyPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsBlob_clonePtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern void tsBlob_clearPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern void tsBlob_destroyPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern void tsBlob_acquirePtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern void tsBlob_unacquirePtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern bool tsBlob_isValidPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern bool tsBlob_isOwnerPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern bool tsBlob_isConstPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern UInt32 tsBlob_getCountPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsBlob_getInternalPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern void tsBlob_release(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern void tsBlob_clear(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern void tsBlob_setName_s(HandleRef self, string name);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern void tsBlob_setName_cS(HandleRef self, HandleRef name);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern void tsBlob_setSize(HandleRef self, UInt64 size);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern void tsBlob_setCapacity(HandleRef self, UInt64 size);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern UInt64 tsBlob_getCapacity(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern bool tsBlob_setData_u8pz(HandleRef self, byte[] data, UInt64 size);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern bool tsBlob_setData_bl(HandleRef self, byte[] blob);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern bool tsBlob_setData_cB(HandleRef self, HandleRef blob);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsBlob_getData_c(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsBlob_encodeBase64(HandleRef self, UInt64 size);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern bool tsBlob_decodeBase64(HandleRef self, string src);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern void tsBlob_getMD5_urz(HandleRef self, UInt32[] hash, UInt64 size);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsBlob_getMD5_z(HandleRef self, UInt64 size);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsBlob_getMD5_cS(HandleRef str);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsBlob_getMD5_pz(IntPtr src, UInt64 size);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsBlob_getMD5_Stz(HandleRef src, UInt64 size);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern void tsBlob_getSHA1_urz(HandleRef self, UInt32[] hash, UInt64 size);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsBlob_getSHA1_z(HandleRef self, UInt64 size);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsBlob_getSHA1_cS(HandleRef str);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsBlob_getSHA1_pz(IntPtr src, UInt64 size);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsBlob_getSHA1_Stz(HandleRef src, UInt64 size);
	
	/// <summary>
	/// The C# string constructors default the name to an empty string, which is forwarded to native
	/// code as is.
	/// </summary>
	public Blob(string name = "") { self = new HandleRef(this, tsBlob_new_s(name)); owner = true; }
	/// <summary>
	/// The String overloads take the library's wrapper type that exposes getSelf, not the C#
	/// string, and pass its native handle instead of marshalling text.
	/// </summary>
	public Blob(String name) { self = new HandleRef(this, tsBlob_new_cS(name.getSelf())); owner = true; }
	public Blob(byte[] data, UInt64 size, string name = "") { self = new HandleRef(this, tsBlob_new_u8pzs(data, size, name)); owner = true; }
	public Blob(byte[] blob, string name = "") { self = new HandleRef(this, tsBlob_new_bls(blob, name)); owner = true; }
	/// <summary>
	/// The move flag goes to native code unchanged; the managed object is still marked as owner
	/// whatever flag is passed.
	/// </summary>
	public Blob(Blob blob, bool move) { self = new HandleRef(this, tsBlob_new_cBb(blob.getSelf(), move)); owner = true; }
	/// <summary>
	/// Builds a new wrapper from tsBlob_copyPtr on the other blob's handle and marks it as owner.
	/// </summary>
	public Blob(Blob ptr) { self = new HandleRef(this, tsBlob_copyPtr(ptr.getSelf())); owner = true; }
	/// <summary>
	/// Wraps an existing native pointer; unlike the other constructors, ownership is asked of the
	/// native object rather than set to true.
	/// </summary>
	public Blob(IntPtr ptr) { self = new HandleRef(this, ptr); owner = tsBlob_isOwnerPtr(self); }
	
	/// <summary>
	/// Mutators forward straight to native code with no managed checks on their arguments.
	/// </summary>
	public void release() { tsBlob_release(self); }
	public void clear() { tsBlob_clear(self); }
	public void setName(string name) { tsBlob_setName_s(self, name); }
	public void setName(String name) { tsBlob_setName_cS(self, name.getSelf()); }
	public void setSize(UInt64 size) { tsBlob_setSize(self, size); }
	public void setCapacity(UInt64 size) { tsBlob_setCapacity(self, size); }
	public UInt64 getCapacity() { return tsBlob_getCapacity(self); }
	/// <summary>
	/// The size is passed separately from the array and is not compared with data.Length here; the
	/// native result is returned unchanged.
	/// </summary>
	public bool setData(byte[] data, UInt64 size) { return tsBlob_setData_u8pz(self, data, size); }
	public bool setData(byte[] blob) { return tsBlob_setData_bl(self, blob); }
	public bool setData(Blob blob) { return tsBlob_setData_cB(self, blob.getSelf()); }
	/// <summary>
	/// Reads getSize() bytes, using the base class size, from the native data pointer into a byte
	/// array through Base.getArray.
	/// </summary>
	public byte[] getData() { return Base.getArray<byte>(tsBlob_getData_c(self), getSize()); }
	/// <summary>
	/// The size argument, 0 by default, is forwarded untouched, and the returned native pointer is
	/// converted with Base.getString.
	/// </summary>
	public string encodeBase64(UInt64 size = 0) { return Base.getString(tsBlob_encodeBase64(self, size)); }
	public bool decodeBase64(string src) { return tsBlob_decodeBase64(self, src); }
	/// <summary>
	/// Writes into the caller's hash array; its length is not checked on the managed side.
	/// </summary>
	public void getMD5(UInt32[] hash, UInt64 size = 0) { tsBlob_getMD5_urz(self, hash, size); }
	public string getMD5(UInt64 size = 0) { return Base.getString(tsBlob_getMD5_z(self, size)); }
	public static string getMD5(String str) { return Base.getString(tsBlob_getMD5_cS(str.getSelf())); }
	public static string getMD5(IntPtr src, UInt64 size) { return Base.getString(tsBlob_getMD5_pz(src, size)); }
	public static string getMD5<Type>(Type[] src)
	{
		// The element size is taken from src[0], so an empty array throws here before any memory
		// is allocated.
		int stride = Marshal.SizeOf(src[0]);
		// Byte count is stride times element count; for example, four Int32 values give stride 4
		// and size 16.
		int size = stride * src.Length;
		IntPtr ptr = Marshal.AllocHGlobal(size);
		// Fills the unmanaged buffer from the managed elements, laid out stride bytes apart.
		Base.getData(src, ptr, stride);
		string str = getMD5(ptr, (UInt64)size);
		// The buffer is freed only after the hash string has been built from it.
		Marshal.FreeHGlobal(ptr);
		return str;
	}
	/// <summary>
	/// Hashes any Stream through its native handle, so it is static and needs no blob.
	/// </summary>
	public static string getMD5(Stream src, UInt64 size = 0) { return Base.getString(tsBlob_getMD5_Stz(src.getSelf(), size)); }
	public void getSHA1(UInt32[] hash, UInt64 size = 0) { tsBlob_getSHA1_urz(self, hash, size); }
	public string getSHA1(UInt64 size = 0) { return Base.getString(tsBlob_getSHA1_z(self, size)); }
	public static string getSHA1(String str) { return Base.getString(tsBlob_getSHA1_cS(str.getSelf())); }
	public static string getSHA1(IntPtr src, UInt64 size) { return Base.getString(tsBlob_getSHA1_pz(src, size)); }
	public static string getSHA1<Type>(Type[] src)
	{
		// Same path as the generic MD5 helper: measure src[0], allocate stride times length bytes,
		// fill, hash, free.
		int stride = Marshal.SizeOf(src[0]);
		int size = stride * src.Length;
		IntPtr ptr = Marshal.AllocHGlobal(size);
		Base.getData(src, ptr, stride);
		string str = getSHA1(ptr, (UInt64)size);
		Marshal.FreeHGlobal(ptr);
		return str;
	}
	/// <summary>
	/// Static SHA1 counterpart for any Stream, forwarding size unchanged.
	/// </summary>
	public static string getSHA1(Stream src, UInt64 size = 0) { return Base.getString(tsBlob_getSHA1_Stz(src.getSelf(), size)); }
	
	/// <summary>
	/// Reports native state next to the managed owner flag, so "Owner" appears twice; handles are
	/// formatted in hex padded to at least eight digits.
	/// </summary>
	public override string ToString() { return "Ixtevio.Blob: Valid: " + tsBlob_isValidPtr(self).ToString() + "; Owner: " + tsBlob_isOwnerPtr(self).ToString() + "; Const: " + tsBlob_isConstPtr(self).ToString() + "; Count: " + tsBlob_getCountPtr(self).ToString() + "; Internal: 0x" + tsBlob_getInternalPtr(self).ToString("x8") + "; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner.ToString(); }
	/// <summary>
	/// Lets a Blob be tested directly as a condition: null or a blob whose native pointer is not
	/// valid converts to false.
	/// </summary>
	public static implicit operator bool(Blob ptr) { return ptr != null && tsBlob_isValidPtr(ptr.getSelf()); }
}

}
