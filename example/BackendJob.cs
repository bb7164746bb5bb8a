// J14 Backend interop: the backend classes
using Ixtevio;

namespace Example {
	
	public static class BackendJob {
		
		public static void run() {
			const string job = "J14 Backend interop";
		}
	}
}
