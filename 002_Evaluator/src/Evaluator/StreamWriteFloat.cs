/*
 * Writes a single float or double to the native stream and returns the library's bool for that one
 * value.
 */
using System.Runtime.InteropServices;

namespace Ixtevio {
public partial class Stream {
	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern bool tsStream_writef32(HandleRef self, float value);
	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern bool tsStream_writef64(HandleRef self, double value);

	public bool writef32(float value) { return tsStream_writef32(self, value); }
	public bool writef64(double value) { return tsStream_writef64(self, value); }
} }
