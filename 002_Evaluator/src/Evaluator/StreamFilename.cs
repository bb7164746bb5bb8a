/*
 * Fetches the stream's name from the library and turns the returned native pointer into a managed
 * string through Base.getString.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixtevio { public partial class Stream {

	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern IntPtr tsStream_getName(HandleRef self);

	public string getName() { return Base.getString(tsStream_getName(self)); }
} }
