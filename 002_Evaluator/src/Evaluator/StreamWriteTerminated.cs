/*
 * Writes a string followed by a caller-given term character, taking either an Ixtevio String
 * handle or a managed string.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixtevio {
public partial class Stream {
	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern bool tsStream_writeString_cSc(HandleRef self, HandleRef str, char term);
	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern bool tsStream_writeString_sc(HandleRef self, string str, char term);

	/// <summary>
	/// The wrapper's handle is fetched first, so a null str throws before the native call.
	/// </summary>
	public bool writeString(String str, char term) {
		return tsStream_writeString_cSc(self, str.getSelf(), term);
	}

	public bool writeString(string str, char term) {
		return tsStream_writeString_sc(self, str, term);
	}
} }
