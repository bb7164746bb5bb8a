/*
 * Reads raw bytes from the native stream into unmanaged memory, or into a managed array through a
 * temporary block.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixtevio {
public partial class Stream {

	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern ulong tsStream_read(HandleRef self, IntPtr dest, ulong size);

	public ulong read(IntPtr dest, ulong size) {
		return tsStream_read(self, dest, size);
	}

	public ulong read<Type>(ref Type[] dest) {
		// Stride is measured on the first element, so an empty array throws before anything is
		// allocated; an int[4] gives stride 4 and size 16.
		int stride = Marshal.SizeOf<Type>(dest[0]);
		int size = stride * dest.Length;
		IntPtr ptr = Marshal.AllocHGlobal(size);
		ulong result = read(ptr, (ulong)size);
		Base.setData<Type>(ref dest, ptr, stride);
		Marshal.FreeHGlobal(ptr);
		return result;
	}
} }
