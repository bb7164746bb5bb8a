/*
 * Reads a string with a caller-given term character and a size that becomes uint.MaxValue when the
 * caller does not give one, then converts the result through Base.getString.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixtevio {
public partial class Stream {
	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern IntPtr tsStream_readString_cbru(HandleRef self, char term, ref byte status, uint size);

	public string readString(char term, ref byte status, uint size = uint.MaxValue) {
		return Base.getString(tsStream_readString_cbru(self, term, ref status, size));
	}

	/// <summary>
	/// The status local starts at 1 and is dropped after the call.
	/// </summary>
	public string readString(char term, uint size = uint.MaxValue) {
		byte status = 1;
		return Base.getString(tsStream_readString_cbru(self, term, ref status, size));
	}
} }
