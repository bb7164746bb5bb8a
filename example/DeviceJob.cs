// J10 GPU device and resources: Context, Device, Buffer, Texture, ...
using Ixtevio;

namespace Example {
	
	public static class DeviceJob {
		
		public static void run() {
			const string job = "J10 GPU device and resources";
		}
	}
}
