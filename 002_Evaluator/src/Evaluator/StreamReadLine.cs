/*
 * Reads one line either as a new managed string, converted through Base.getString, or into an
 * existing String wrapper whose flags go straight to the library.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixtevio {
public partial class Stream {
	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern IntPtr tsStream_readLine_br(HandleRef self, ref byte status);
	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern bool tsStream_readLine_Sbb(HandleRef self, HandleRef dest, bool empty, bool clear);

	public string readLine(ref byte status) {
		return Base.getString(tsStream_readLine_br(self, ref status));
	}

	public string readLine() {
		byte status = 1;
		return Base.getString(tsStream_readLine_br(self, ref status));
	}

	/// <summary>
	/// By default empty is false and clear is true; no managed string is built, only the library's
	/// bool is returned, and a null dest throws before the native call.
	/// </summary>
	public bool readLine(String dest, bool empty = false, bool clear = true) {
		return tsStream_readLine_Sbb(self, dest.getSelf(), empty, clear);
	}
} }
