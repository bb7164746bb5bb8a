/*
 * Exposes the library's Lz4 read, write, decode and encode exports. The read and write methods
 * work on a raw pointer or on a managed array, and an array is staged through a temporary
 * unmanaged block sized from its first element. The decode and encode methods pair this stream
 * with another stream, a size and a status byte. Write and encode take a level that defaults to
 * -1, while the Fast and Best variants take no level and call separate exports.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixtevio {
public partial class Stream {

	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern ulong tsStream_readLz4(HandleRef self, IntPtr dest, ulong size);
	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern ulong tsStream_writeLz4(HandleRef self, IntPtr src, ulong size, int level);
	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern ulong tsStream_writeLz4Fast(HandleRef self, IntPtr src, ulong size);
	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern ulong tsStream_writeLz4Best(HandleRef self, IntPtr src, ulong size);
	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern ulong tsStream_decodeLz4(HandleRef self, HandleRef src, ulong size, ref byte status);
	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern ulong tsStream_encodeLz4(HandleRef self, HandleRef dest, ulong size, ref byte status, int level);
	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern ulong tsStream_encodeLz4Fast(HandleRef self, HandleRef dest, ulong size, ref byte status);
	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern ulong tsStream_encodeLz4Best(HandleRef self, HandleRef dest, ulong size, ref byte status);

	public ulong readLz4(IntPtr dest, ulong size) { return tsStream_readLz4(self, dest, size); }

	/// <summary>
	/// For a float[8] the stride is 4 and the block is 32 bytes. The result is whatever readLz4
	/// reports, not an element count, and setData copies the block back into dest before it is
	/// freed.
	/// </summary>
	public ulong readLz4<Type>(ref Type[] dest) {
		int stride = Marshal.SizeOf<Type>(dest[0]);
		int size = stride * dest.Length;
		IntPtr ptr = Marshal.AllocHGlobal(size);
		ulong result = readLz4(ptr, (ulong)size);
		Base.setData<Type>(ref dest, ptr, stride);
		Marshal.FreeHGlobal(ptr);
		return result;
	}

	/// <summary>
	/// The level is forwarded as is; -1 is only the default and gets no managed handling.
	/// </summary>
	public ulong writeLz4(IntPtr src, ulong size, int level = -1) {
		return tsStream_writeLz4(self, src, size, level);
	}

	/// <summary>
	/// This runs in the opposite order from the read path: getData fills the block from src before
	/// the native write, because the library reads from that block.
	/// </summary>
	public ulong writeLz4<Type>(Type[] src, int level = -1) {
		int stride = Marshal.SizeOf<Type>(src[0]);
		int size = stride * src.Length;
		IntPtr ptr = Marshal.AllocHGlobal(size);
		Base.getData<Type>(src, ptr, stride);
		ulong result = writeLz4(ptr, (ulong)size, level);
		Marshal.FreeHGlobal(ptr);
		return result;
	}

	/// <summary>
	/// The Fast and Best variants take no level and go to their own exports.
	/// </summary>
	public ulong writeLz4Fast(IntPtr src, ulong size) { return tsStream_writeLz4Fast(self, src, size); }

	public ulong writeLz4Fast<Type>(Type[] src) {
		int stride = Marshal.SizeOf<Type>(src[0]);
		int size = stride * src.Length;
		IntPtr ptr = Marshal.AllocHGlobal(size);
		Base.getData<Type>(src, ptr, stride);
		ulong result = writeLz4Fast(ptr, (ulong)size);
		Marshal.FreeHGlobal(ptr);
		return result;
	}

	public ulong writeLz4Best(IntPtr src, ulong size) { return tsStream_writeLz4Best(self, src, size); }

	public ulong writeLz4Best<Type>(Type[] src) {
		int stride = Marshal.SizeOf<Type>(src[0]);
		int size = stride * src.Length;
		IntPtr ptr = Marshal.AllocHGlobal(size);
		Base.getData<Type>(src, ptr, stride);
		ulong result = writeLz4Best(ptr, (ulong)size);
		Marshal.FreeHGlobal(ptr);
		return result;
	}

	/// <summary>
	/// This passes this stream first and src second, together with size and status; the overload
	/// without status supplies 1 and discards it.
	/// </summary>
	public ulong decodeLz4(Stream src, ulong size, ref byte status) { return tsStream_decodeLz4(self, src.getSelf(), size, ref status); }
	public ulong decodeLz4(Stream src, ulong size) { byte status = 1; return tsStream_decodeLz4(self, src.getSelf(), size, ref status); }
	/// <summary>
	/// Encode passes this stream first and dest second, the reverse of how decode names the other
	/// stream, and the level defaults to -1 in both overloads.
	/// </summary>
	public ulong encodeLz4(Stream dest, ulong size, ref byte status, int level = -1) { return tsStream_encodeLz4(self, dest.getSelf(), size, ref status, level); }
	public ulong encodeLz4(Stream dest, ulong size, int level = -1) { byte status = 1; return tsStream_encodeLz4(self, dest.getSelf(), size, ref status, level); }
	public ulong encodeLz4Fast(Stream dest, ulong size, ref byte status) { return tsStream_encodeLz4Fast(self, dest.getSelf(), size, ref status); }
	public ulong encodeLz4Fast(Stream dest, ulong size) { byte status = 1; return tsStream_encodeLz4Fast(self, dest.getSelf(), size, ref status); }
	public ulong encodeLz4Best(Stream dest, ulong size, ref byte status) { return tsStream_encodeLz4Best(self, dest.getSelf(), size, ref status); }
	public ulong encodeLz4Best(Stream dest, ulong size) { byte status = 1; return tsStream_encodeLz4Best(self, dest.getSelf(), size, ref status); }
} }
