// J8 Mesh processing: MeshRefine, MeshReduce, MeshSolid, MeshGraph
using System;
using Ixtevio;

namespace Example {
	
	public static class MeshProcessingJob {
		
		// a flat grid of size x size squares, two triangles each
		public static MeshGeometry grid(uint size) {
			// row is the number of vertices along one side, one more than the number of squares,
			// so grid(4) has 5 * 5 = 25 vertices and 4 * 4 * 6 = 96 triangle indices.
			uint row = size + 1;
			MeshGeometry geometry = new MeshGeometry("grid");
			MeshAttribute positions = new MeshAttribute(MeshAttribute.Type.Position, Format.RGBf32, row * row, "position");
			MeshIndices indices = new MeshIndices(MeshIndices.Type.Triangle, Format.Ru32, size * size * 6, "triangles");
			// Vertex i sits at column i % row and line i / row with z at zero; with row 5, vertex
			// 7 lands at (2, 1, 0).
			for(uint i = 0; i < row * row; i++) positions.set(i, new Vector3f(i % row, i / row, 0.0f));
			for(uint i = 0; i < size * size; i++) {
				// v is the lower-left corner of square i, found from the square's column i % size
				// and line i / size in the vertex numbering; with size 4, square 5 gives v = 1 * 5
				// + 1 = 6.
				uint v = i / size * row + i % size;
				// Each square writes six consecutive indices, and the two triangles split it along
				// the diagonal from v + 1 to v + row; for v = 6 and row 5 they are (6, 7, 11) and
				// (11, 7, 12).
				indices.set(i * 6, v, v + 1, v + row);
				indices.set(i * 6 + 3, v + row, v + 1, v + row + 1);
			}
			geometry.addAttribute(positions, indices);
			return geometry;
		}
		
		public static uint vertices(MeshGeometry geometry) { return geometry.getAttribute(MeshAttribute.Type.Position).getSize(); }
		/// <summary>
		/// Index count is divided by 3 for triangles and by 4 for every other type, such as
		/// tetrahedra; geometry with no indices of the asked type counts 0.
		/// </summary>
		public static uint primitives(MeshGeometry geometry, MeshIndices.Type type) { MeshIndices indices = geometry.getIndices(type); return indices ? indices.getSize() / (type == MeshIndices.Type.Triangle ? 3u : 4u) : 0; }
		public static string counts(MeshGeometry geometry) { return vertices(geometry) + " vertices, " + primitives(geometry, MeshIndices.Type.Triangle) + " triangles"; }
		
		public static void run() {
			const string job = "J8 Mesh processing";
			MeshGeometry source = grid(4);
			Program.print(job, "grid", counts(source));
			MeshGeometry refined = new MeshGeometry("refined");
			Program.print(job, "MeshRefine.subdiv 1 step", MeshRefine.subdiv(refined, source, 1) + ", " + counts(refined));
			// Each progress lambda below captures these two counters; calls is reset before each
			// operation, but last is not, and the MeshGraph callback never sets it.
			uint calls = 0, last = 0;
			MeshGeometry reduced = new MeshGeometry("reduced");
			// The callback counts its calls, keeps the latest progress value and returns true on
			// every call.
			bool done = MeshReduce.collapse(reduced, source, 0.25f, 0.0f, (uint progress, IntPtr data) => { calls++; last = progress; return true; });
			Program.print(job, "MeshReduce.collapse 0.25", done + ", " + counts(reduced) + ", progress called " + calls + " times up to " + last);
			calls = 0;
			MeshGeometry solid = new MeshGeometry("solid");
			done = MeshSolid.create(solid, source, 1.0f, 0.9f, (uint progress, IntPtr data) => { calls++; last = progress; return true; });
			Program.print(job, "MeshSolid.create", done + ", " + vertices(solid) + " vertices, " + primitives(solid, MeshIndices.Type.Tetrahedron) + " tetrahedra, progress called " + calls + " times up to " + last);
			calls = 0;
			Mesh mesh = new Mesh();
			mesh.addGeometry(source);
			Mesh graph = new Mesh();
			// The source grid is first placed in a Mesh, since MeshGraph.create takes whole
			// meshes; its results are read back below as geometry 0 and geometry 1 of graph.
			done = MeshGraph.create(graph, mesh, 12, 8, (uint progress, IntPtr data) => { calls++; return true; });
			Program.print(job, "MeshGraph.create (at most 12 vertices, 8 triangles a cluster)", done + ", " + graph.getNumGeometries() + " geometries: " + graph.getGeometry(0).getName() + " with " + graph.getGeometry(0).getNumChildren() + " clusters of " + primitives(graph.getGeometry(1), MeshIndices.Type.Triangle) + " triangles, progress called " + calls + " times");
			// Here the callback returns false on every call, and the printed value is what
			// collapse returns after that.
			Program.print(job, "MeshReduce.collapse stopped by its callback", MeshReduce.collapse(reduced, source, 0.5f, 0.0f, (uint progress, IntPtr data) => false));
		}
	}
}
