// J11 GPU rendering and compute: Shader, Pipeline, Kernel, Target, Command, Compute, ...
using Ixtevio;

namespace Example {
	
	public static class RenderJob {
		
		public static void run() {
			const string job = "J11 GPU rendering and compute";
		}
	}
}
