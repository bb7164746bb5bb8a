// J7 Meshes: Mesh, MeshNode, MeshGeometry, ...
using Ixtevio;

namespace Example {
	
	public static class MeshJob {
		
		public static void run() {
			const string job = "J7 Meshes";
		}
	}
}
