/*
 * Writes raw bytes from unmanaged memory, or from a managed array copied into a temporary block,
 * to the native stream.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixtevio {
public partial class Stream {

	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern ulong tsStream_write(HandleRef self, IntPtr src, ulong size);

	public ulong write(IntPtr src, ulong size) {
		return tsStream_write(self, src, size);
	}

	/// <summary>
	/// The stride is taken from src[0], so an empty array throws; an int[3] gives 12 bytes, copied
	/// in by getData before the write.
	/// </summary>
	public ulong write<Type>(Type[] src) {
		int stride = Marshal.SizeOf<Type>(src[0]);
		int size = stride * src.Length;
		IntPtr ptr = Marshal.AllocHGlobal(size);
		Base.getData<Type>(src, ptr, stride);
		ulong result = write(ptr, (ulong)size);
		Marshal.FreeHGlobal(ptr);
		return result;
	}
} }
