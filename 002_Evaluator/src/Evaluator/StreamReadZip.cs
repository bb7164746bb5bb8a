/*
 * Mirrors the Lz4 family for the library's Zip exports. Raw-pointer reads and writes forward
 * directly, while the array overloads stage data through a temporary unmanaged block whose size is
 * the first element's marshalled size times the array length. decode and encode pair this stream
 * with another one and take a status byte. decodeZip also passes a window that defaults to 15, and
 * writeZip and encodeZip pass a level that defaults to -1.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixtevio {
public partial class Stream {

	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern ulong tsStream_readZip(HandleRef self, IntPtr dest, ulong size);
	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern ulong tsStream_writeZip(HandleRef self, IntPtr src, ulong size, int level);
	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern ulong tsStream_writeZipFast(HandleRef self, IntPtr src, ulong size);
	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern ulong tsStream_writeZipBest(HandleRef self, IntPtr src, ulong size);
	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern ulong tsStream_decodeZip(HandleRef self, HandleRef src, ulong size, ref byte status, int window);
	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern ulong tsStream_encodeZip(HandleRef self, HandleRef dest, ulong size, ref byte status, int level);
	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern ulong tsStream_encodeZipFast(HandleRef self, HandleRef dest, ulong size, ref byte status);
	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern ulong tsStream_encodeZipBest(HandleRef self, HandleRef dest, ulong size, ref byte status);

	public ulong readZip(IntPtr dest, ulong size) { return tsStream_readZip(self, dest, size); }

	/// <summary>
	/// For a short[10] the stride is 2 and the block is 20 bytes. An empty dest throws at dest[0],
	/// and the copy back into dest happens after the native read, before the block is freed.
	/// </summary>
	public ulong readZip<Type>(ref Type[] dest) {
		int stride = Marshal.SizeOf<Type>(dest[0]);
		int size = stride * dest.Length;
		IntPtr ptr = Marshal.AllocHGlobal(size);
		ulong result = readZip(ptr, (ulong)size);
		Base.setData<Type>(ref dest, ptr, stride);
		Marshal.FreeHGlobal(ptr);
		return result;
	}

	public ulong writeZip(IntPtr src, ulong size, int level = -1) {
		return tsStream_writeZip(self, src, size, level);
	}

	/// <summary>
	/// The block must be filled from src before writeZip runs, because the native side reads from
	/// it; the level goes through unchanged.
	/// </summary>
	public ulong writeZip<Type>(Type[] src, int level = -1) {
		int stride = Marshal.SizeOf<Type>(src[0]);
		int size = stride * src.Length;
		IntPtr ptr = Marshal.AllocHGlobal(size);
		Base.getData<Type>(src, ptr, stride);
		ulong result = writeZip(ptr, (ulong)size, level);
		Marshal.FreeHGlobal(ptr);
		return result;
	}

	/// <summary>
	/// The Fast and Best exports take no level argument.
	/// </summary>
	public ulong writeZipFast(IntPtr src, ulong size) { return tsStream_writeZipFast(self, src, size); }

	public ulong writeZipFast<Type>(Type[] src) {
		int stride = Marshal.SizeOf<Type>(src[0]);
		int size = stride * src.Length;
		IntPtr ptr = Marshal.AllocHGlobal(size);
		Base.getData<Type>(src, ptr, stride);
		ulong result = writeZipFast(ptr, (ulong)size);
		Marshal.FreeHGlobal(ptr);
		return result;
	}

	/// <summary>
	/// Same staging as writeZipFast, for example 8 bytes for a single double, only routed to the
	/// Best export.
	/// </summary>
	public ulong writeZipBest(IntPtr src, ulong size) { return tsStream_writeZipBest(self, src, size); }

	public ulong writeZipBest<Type>(Type[] src) {
		int stride = Marshal.SizeOf<Type>(src[0]);
		int size = stride * src.Length;
		IntPtr ptr = Marshal.AllocHGlobal(size);
		Base.getData<Type>(src, ptr, stride);
		ulong result = writeZipBest(ptr, (ulong)size);
		Marshal.FreeHGlobal(ptr);
		return result;
	}

	/// <summary>
	/// The window is forwarded as is and gets no managed handling; this stream's handle goes first
	/// and src's second.
	/// </summary>
	public ulong decodeZip(Stream src, ulong size, ref byte status, int window = 15) { return tsStream_decodeZip(self, src.getSelf(), size, ref status, window); }
	public ulong decodeZip(Stream src, ulong size, int window = 15) { byte status = 1; return tsStream_decodeZip(self, src.getSelf(), size, ref status, window); }
	/// <summary>
	/// encode's level defaults to -1 like writeZip's, and the overloads without status supply 1 and
	/// drop it.
	/// </summary>
	public ulong encodeZip(Stream dest, ulong size, ref byte status, int level = -1) { return tsStream_encodeZip(self, dest.getSelf(), size, ref status, level); }
	public ulong encodeZip(Stream dest, ulong size, int level = -1) { byte status = 1; return tsStream_encodeZip(self, dest.getSelf(), size, ref status, level); }
	public ulong encodeZipFast(Stream dest, ulong size, ref byte status) { return tsStream_encodeZipFast(self, dest.getSelf(), size, ref status); }
	public ulong encodeZipFast(Stream dest, ulong size) { byte status = 1; return tsStream_encodeZipFast(self, dest.getSelf(), size, ref status); }
	public ulong encodeZipBest(Stream dest, ulong size, ref byte status) { return tsStream_encodeZipBest(self, dest.getSelf(), size, ref status); }
	public ulong encodeZipBest(Stream dest, ulong size) { byte status = 1; return tsStream_encodeZipBest(self, dest.getSelf(), size, ref status); }
} }
