// J4 System services: Sys, Time, Date, Info, Log, Allocator, Desktop
using Ixtevio;

namespace Example {
	
	public static class SystemJob {
		
		public static void run() {
			const string job = "J4 System services";
		}
	}
}
