/*
 * Passes this stream, another stream, a size and a status byte to the library's readStream and
 * writeStream exports, and returns the ulong the library reports.
 */
using System.Runtime.InteropServices;

namespace Ixtevio {
public partial class Stream {
	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern ulong tsStream_readStream(HandleRef self, HandleRef dest, ulong size, ref byte status);
	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern ulong tsStream_writeStream(HandleRef self, HandleRef src, ulong size, ref byte status);

	/// <summary>
	/// readStream names the other stream dest and writeStream names it src, but in both this
	/// stream's handle goes first, and a null argument throws before the native call.
	/// </summary>
	public ulong readStream(Stream dest, ulong size, ref byte status) { return tsStream_readStream(self, dest.getSelf(), size, ref status); }
	/// <summary>
	/// Overloads without status start a local at 1 and discard it.
	/// </summary>
	public ulong readStream(Stream dest, ulong size) { byte status = 1; return tsStream_readStream(self, dest.getSelf(), size, ref status); }
	public ulong writeStream(Stream src, ulong size, ref byte status) { return tsStream_writeStream(self, src.getSelf(), size, ref status); }
	public ulong writeStream(Stream src, ulong size) { byte status = 1; return tsStream_writeStream(self, src.getSelf(), size, ref status); }
} }
