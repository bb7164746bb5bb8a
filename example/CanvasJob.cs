// J15 2D canvas: Canvas, CanvasElement, Font, ...
using Ixtevio;

namespace Example {
	
	public static class CanvasJob {
		
		public static void run() {
			const string job = "J15 2D canvas";
		}
	}
}
