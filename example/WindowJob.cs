// J9 Windows and the main loop: Window, Surface
using Ixtevio;

namespace Example {
	
	public static class WindowJob {
		
		public static void run() {
			const string job = "J9 Windows and the main loop";
		}
	}
}
