/*
 * Positions the native stream: tell returns the offset from the library, and the three seeks
 * forward an offset and return the library's bool.
 */
using System.Runtime.InteropServices;

namespace Ixtevio {
public partial class Stream {
	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern ulong tsStream_tell(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern bool tsStream_seek(HandleRef self, ulong offset);
	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern bool tsStream_seekBack(HandleRef self, ulong offset);
	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern bool tsStream_seekCur(HandleRef self, long offset);

	public ulong tell() { return tsStream_tell(self); }
	public bool seek(ulong offset) { return tsStream_seek(self, offset); }
	public bool seekBack(ulong offset) { return tsStream_seekBack(self, offset); }
	/// <summary>
	/// This is the only seek that takes a signed long, so a negative offset such as -4 reaches the
	/// library unchanged, whereas seek and seekBack take ulong and cannot carry a sign.
	/// </summary>
	public bool seekCur(long offset) { return tsStream_seekCur(self, offset); }
} }
