// J13 Signal, tensor and image filters: FourierTransform, TensorGraph, CubeFilter, DecoderJPEG
using Ixtevio;

namespace Example {
	
	public static class FilterJob {
		
		public static void run() {
			const string job = "J13 Signal, tensor and image filters";
		}
	}
}
