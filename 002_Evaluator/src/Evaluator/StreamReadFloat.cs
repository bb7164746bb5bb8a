/*
 * Reads single floats and doubles from the native stream, each with one overload that shares
 * status with the caller and one that keeps it local.
 */
using System.Runtime.InteropServices;

namespace Ixtevio {
public partial class Stream {
	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern float tsStream_readf32(HandleRef self, ref byte status);
	[DllImport("libIxtevioC_arm64d.dylib")]
	static extern double tsStream_readf64(HandleRef self, ref byte status);

	public float readf32(ref byte status) { return tsStream_readf32(self, ref status); }
	/// <summary>
	/// Here the status local starts at 1 and is dropped after the call, so whatever the library
	/// writes into it is lost.
	/// </summary>
	public float readf32() { byte status = 1; return tsStream_readf32(self, ref status); }
	public double readf64(ref byte status) { return tsStream_readf64(self, ref status); }
	public double readf64() { byte status = 1; return tsStream_readf64(self, ref status); }
} }
