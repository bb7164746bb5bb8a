/*
 * Reads a string from the native stream through two separate exports, readString and gets, and
 * converts each returned pointer with Base.getString.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixtevio {
public partial class Stream {
	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern IntPtr tsStream_readString_br(HandleRef self, ref byte status);
	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern IntPtr tsStream_gets(HandleRef self, ref byte status);

	public string readString(ref byte status) {
		return Base.getString(tsStream_readString_br(self, ref status));
	}

	public string readString() {
		// The local status starts at 1 and is not returned to the caller.
		byte status = 1;
		return Base.getString(tsStream_readString_br(self, ref status));
	}

	/// <summary>
	/// gets uses its own export, distinct from readString, with the same pairing of status and
	/// no-status overloads.
	/// </summary>
	public string gets(ref byte status) {
		return Base.getString(tsStream_gets(self, ref status));
	}

	public string gets() {
		byte status = 1;
		return Base.getString(tsStream_gets(self, ref status));
	}
} }
