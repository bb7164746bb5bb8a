/*
 * Writes fixed-width signed and unsigned integers to the native stream, one value per call. The
 * 8-, 16-, 32- and 64-bit methods each take the matching C# type and return the library's bool. A
 * second group with an e suffix covers only 32- and 64-bit values and goes to separate native
 * exports. None of them track status the way the read methods do; the bool is the only result.
 */
using System.Runtime.InteropServices;

namespace Ixtevio {
public partial class Stream {

	/// <summary>
	/// Each parameter type must match the native export's width, because the value is passed by
	/// value with no conversion.
	/// </summary>
	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern bool tsStream_writei8(HandleRef self, sbyte value);
	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern bool tsStream_writeu8(HandleRef self, byte value);
	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern bool tsStream_writei16(HandleRef self, short value);
	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern bool tsStream_writeu16(HandleRef self, ushort value);
	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern bool tsStream_writei32(HandleRef self, int value);
	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern bool tsStream_writeu32(HandleRef self, uint value);
	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern bool tsStream_writei64(HandleRef self, long value);
	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern bool tsStream_writeu64(HandleRef self, ulong value);

	/// <summary>
	/// The e-suffixed exports exist only for 32- and 64-bit values, the same set the reads offer.
	/// </summary>
	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern bool tsStream_writei32e(HandleRef self, int value);
	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern bool tsStream_writeu32e(HandleRef self, uint value);
	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern bool tsStream_writei64e(HandleRef self, long value);
	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern bool tsStream_writeu64e(HandleRef self, ulong value);

	/// <summary>
	/// Each write forwards one value and returns the library's bool without changing the stream
	/// position on the managed side.
	/// </summary>
	public bool writei8(sbyte value) { return tsStream_writei8(self, value); }
	public bool writeu8(byte value) { return tsStream_writeu8(self, value); }
	public bool writei16(short value) { return tsStream_writei16(self, value); }
	public bool writeu16(ushort value) { return tsStream_writeu16(self, value); }
	public bool writei32(int value) { return tsStream_writei32(self, value); }
	public bool writeu32(uint value) { return tsStream_writeu32(self, value); }
	public bool writei64(long value) { return tsStream_writei64(self, value); }
	public bool writeu64(ulong value) { return tsStream_writeu64(self, value); }

	/// <summary>
	/// The e-suffixed writes pair with the e-suffixed reads of the same width.
	/// </summary>
	public bool writei32e(int value) { return tsStream_writei32e(self, value); }
	public bool writeu32e(uint value) { return tsStream_writeu32e(self, value); }
	public bool writei64e(long value) { return tsStream_writei64e(self, value); }
	public bool writeu64e(ulong value) { return tsStream_writeu64e(self, value); }
} }
