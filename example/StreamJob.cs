// J2 Data streams and files: Stream, Blob, File, Source
using Ixtevio;

namespace Example {
	
	public static class StreamJob {
		
		public static void run() {
			const string job = "J2 Data streams and files";
		}
	}
}
