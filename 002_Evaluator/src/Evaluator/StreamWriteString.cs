/*
 * writeString and puts each accept either a managed string, marshalled by the runtime for the
 * call, or an Ixtevio String whose handle is passed directly.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixtevio {
public partial class Stream {
	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern bool tsStream_writeString_cS(HandleRef self, HandleRef str);
	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern bool tsStream_writeString_s(HandleRef self, string str);
	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern bool tsStream_puts_s(HandleRef self, string str);
	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern bool tsStream_puts_cS(HandleRef self, HandleRef str);

	/// <summary>
	/// Inside namespace Ixtevio, String means the library wrapper rather than System.String, so the
	/// overload is chosen by static type: wrappers go to the _cS export and plain strings to the _s
	/// export.
	/// </summary>
	public bool writeString(String str) {
		return tsStream_writeString_cS(self, str.getSelf());
	}

	public bool writeString(string str) {
		return tsStream_writeString_s(self, str);
	}

	public bool puts(string str) {
		return tsStream_puts_s(self, str);
	}

	public bool puts(String str) {
		return tsStream_puts_cS(self, str.getSelf());
	}
} }
