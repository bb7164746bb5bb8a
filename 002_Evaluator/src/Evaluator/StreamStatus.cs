/*
 * Queries the native stream's state, three bool flags and a size, each forwarded directly with no
 * managed caching.
 */
using System.Runtime.InteropServices;

namespace Ixtevio { public partial class Stream {
	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern bool tsStream_isOpened(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern bool tsStream_isMapped(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern bool tsStream_isAvailable(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern ulong tsStream_getSize(HandleRef self);

	public bool isOpened() { return tsStream_isOpened(self); }
	public bool isMapped() { return tsStream_isMapped(self); }
	public bool isAvailable() { return tsStream_isAvailable(self); }
	/// <summary>
	/// Every call crosses into native code again, so repeated calls reflect the library's current
	/// size.
	/// </summary>
	public ulong getSize() { return tsStream_getSize(self); }
} }
