// J5 Math: Vector2d, Quaterniond
using Ixtevio;

namespace Example {
	
	public static class MathJob {
		
		public static void run() {
			const string job = "J5 Math";
		}
	}
}
