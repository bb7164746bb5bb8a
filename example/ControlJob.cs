// J16 UI controls: Control, ControlRoot, Control*
using Ixtevio;

namespace Example {
	
	public static class ControlJob {
		
		public static void run() {
			const string job = "J16 UI controls";
		}
	}
}
