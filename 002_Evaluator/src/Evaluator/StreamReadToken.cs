/*
 * Reads a token either as a new managed string built through Base.getString or into an existing
 * String wrapper, and the library's bool reports the result.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixtevio {
public partial class Stream {
	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern IntPtr tsStream_readToken_br(HandleRef self, ref byte status);
	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern bool tsStream_readToken_Sb(HandleRef self, HandleRef dest, bool clear);

	public string readToken(ref byte status) {
		return Base.getString(tsStream_readToken_br(self, ref status));
	}

	public string readToken() {
		byte status = 1;
		return Base.getString(tsStream_readToken_br(self, ref status));
	}

	/// <summary>
	/// clear defaults to true, and a null dest throws NullReferenceException when its handle is
	/// fetched, before any native call.
	/// </summary>
	public bool readToken(String dest, bool clear = true) {
		return tsStream_readToken_Sb(self, dest.getSelf(), clear);
	}
} }
