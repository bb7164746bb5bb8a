// J17 Native dialogs: Dialog*
using Ixtevio;

namespace Example {
	
	public static class DialogJob {
		
		public static void run() {
			const string job = "J17 Native dialogs";
		}
	}
}
