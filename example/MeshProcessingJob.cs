// J8 Mesh processing: MeshRefine, MeshReduce, MeshSolid, MeshGraph
using Ixtevio;

namespace Example {
	
	public static class MeshProcessingJob {
		
		public static void run() {
			const string job = "J8 Mesh processing";
		}
	}
}
