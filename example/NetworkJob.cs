// J18 Network: Socket, SocketSSL
using Ixtevio;

namespace Example {
	
	public static class NetworkJob {
		
		public static void run() {
			const string job = "J18 Network";
		}
	}
}
