/*
 * printf sends a single format string, with no further arguments, to the library's printf export
 * and returns its bool.
 */
using System.Runtime.InteropServices;

namespace Ixtevio { public partial class Stream {
	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern bool tsStream_printf(HandleRef self, string format);

	public bool printf(string format) { return tsStream_printf(self, format); }
} }
