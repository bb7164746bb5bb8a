/*
 * Reads fixed-width signed and unsigned integers of 8, 16, 32 and 64 bits from the native stream.
 * Every width comes as a pair of overloads: one passes the caller's status byte by reference so
 * the library can read and update it, and the other supplies a local status of 1 and discards it.
 * A second group with an e suffix covers only 32- and 64-bit values and calls its own native
 * exports. No method does any managed conversion beyond the declared return type.
 */
using System.Runtime.InteropServices;

namespace Ixtevio {
public partial class Stream {
	/// <summary>
	/// Each managed return type must match the width of the native export: sbyte or byte for 8
	/// bits, short or ushort for 16, int or uint for 32, and long or ulong for 64.
	/// </summary>
	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern sbyte tsStream_readi8(HandleRef self, ref byte status);
	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern byte tsStream_readu8(HandleRef self, ref byte status);
	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern short tsStream_readi16(HandleRef self, ref byte status);
	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern ushort tsStream_readu16(HandleRef self, ref byte status);
	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern int tsStream_readi32(HandleRef self, ref byte status);
	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern uint tsStream_readu32(HandleRef self, ref byte status);
	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern long tsStream_readi64(HandleRef self, ref byte status);
	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern ulong tsStream_readu64(HandleRef self, ref byte status);

	/// <summary>
	/// The e-suffixed exports exist only for 32- and 64-bit widths, so 8- and 16-bit reads have no
	/// such variant.
	/// </summary>
	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern int tsStream_readi32e(HandleRef self, ref byte status);
	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern uint tsStream_readu32e(HandleRef self, ref byte status);
	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern long tsStream_readi64e(HandleRef self, ref byte status);
	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern ulong tsStream_readu64e(HandleRef self, ref byte status);

	/// <summary>
	/// The status byte is both input and output: its value on entry reaches the library, and
	/// whatever the library stores in it is visible to the caller afterwards.
	/// </summary>
	public sbyte readi8(ref byte status) { return tsStream_readi8(self, ref status); }
	/// <summary>
	/// This overload starts its own status at 1, so a caller that needs the value the library
	/// writes back must use the ref overload instead.
	/// </summary>
	public sbyte readi8() { byte status = 1; return tsStream_readi8(self, ref status); }
	public byte readu8(ref byte status) { return tsStream_readu8(self, ref status); }
	public byte readu8() { byte status = 1; return tsStream_readu8(self, ref status); }
	public short readi16(ref byte status) { return tsStream_readi16(self, ref status); }
	public short readi16() { byte status = 1; return tsStream_readi16(self, ref status); }
	public ushort readu16(ref byte status) { return tsStream_readu16(self, ref status); }
	public ushort readu16() { byte status = 1; return tsStream_readu16(self, ref status); }
	public int readi32(ref byte status) { return tsStream_readi32(self, ref status); }
	public int readi32() { byte status = 1; return tsStream_readi32(self, ref status); }
	public uint readu32(ref byte status) { return tsStream_readu32(self, ref status); }
	public uint readu32() { byte status = 1; return tsStream_readu32(self, ref status); }
	public long readi64(ref byte status) { return tsStream_readi64(self, ref status); }
	public long readi64() { byte status = 1; return tsStream_readi64(self, ref status); }
	public ulong readu64(ref byte status) { return tsStream_readu64(self, ref status); }
	public ulong readu64() { byte status = 1; return tsStream_readu64(self, ref status); }

	/// <summary>
	/// These follow the same pairing as the plain reads but go to the e-suffixed exports.
	/// </summary>
	public int readi32e(ref byte status) { return tsStream_readi32e(self, ref status); }
	public int readi32e() { byte status = 1; return tsStream_readi32e(self, ref status); }
	public uint readu32e(ref byte status) { return tsStream_readu32e(self, ref status); }
	public uint readu32e() { byte status = 1; return tsStream_readu32e(self, ref status); }
	public long readi64e(ref byte status) { return tsStream_readi64e(self, ref status); }
	public long readi64e() { byte status = 1; return tsStream_readi64e(self, ref status); }
	public ulong readu64e(ref byte status) { return tsStream_readu64e(self, ref status); }
	public ulong readu64e() { byte status = 1; return tsStream_readu64e(self, ref status); }
} }
