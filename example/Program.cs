// The example: runs every job of the binding on input it makes, through the stand-in in stubs/,
// and prints what came back under the job's name.
using System;
using Ixtevio;

namespace Example {
	
	public static class Program {
		
		public static void Main() {
			TextJob.run();
			StreamJob.run();
			XmlJob.run();
			SystemJob.run();
			MathJob.run();
			ImageJob.run();
			MeshJob.run();
			MeshProcessingJob.run();
			WindowJob.run();
			DeviceJob.run();
			RenderJob.run();
			SortJob.run();
			FilterJob.run();
			BackendJob.run();
			CanvasJob.run();
			ControlJob.run();
			DialogJob.run();
			NetworkJob.run();
		}
		
		public static void print(string job, string what, object value) {
			Console.WriteLine(job + ": " + what + " = " + value);
		}
		
		// a color as (r g b a)
		public static string rgba(ImageColor c) { return "(" + c.r + " " + c.g + " " + c.b + " " + c.a + ")"; }
	}
}
