// J6 Images: Image, ImageSampler
using Ixtevio;

namespace Example {
	
	public static class ImageJob {
		
		public static void run() {
			const string job = "J6 Images";
		}
	}
}
