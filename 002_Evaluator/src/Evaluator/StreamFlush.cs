/*
 * Forwards flush to the native stream and hands back the library's bool unchanged.
 */
using System.Runtime.InteropServices;

namespace Ixtevio {
	public partial class Stream {
		[DllImport("libIxtevioC_arm64d.dylib")]
		static extern bool tsStream_flush(HandleRef self);

		public bool flush() { return tsStream_flush(self); }
	}
}
