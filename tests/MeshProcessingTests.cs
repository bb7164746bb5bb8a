// J8 Mesh processing: MeshRefine, MeshReduce, MeshSolid, MeshGraph through the stand-in
using System;
using Ixtevio;
using Xunit;
using static Example.MeshProcessingJob;

public class MeshProcessingTests {
	
	/// <summary>
	/// Counts index elements, not primitives. A triangle takes 3 and a tetrahedron 4, which is why
	/// the expectations below are written as 32u * 3 or 8u * 4.
	/// </summary>
	static uint indices(MeshGeometry geometry, MeshIndices.Type type) { return geometry.getIndices(type).getSize(); }
	
	[Fact]
	public void RunsEachOnAGrid() {
		// The counts here read grid(n) as n by n squares of two triangles each, as the other tests
		// bear out. For example grid(2) has 8 triangles, and one subdivision level splits each
		// into 4, giving the 32 checked below.
		MeshGeometry source = grid(2);
		MeshGeometry refined = new MeshGeometry(), reduced = new MeshGeometry(), solid = new MeshGeometry();
		uint calls = 0;
		Assert.True(MeshRefine.subdiv(refined, source, 1));
		// Each callback counts its calls and returns true so the operation goes on; a false return
		// stops it, as ReductionReduces shows.
		Assert.True(MeshReduce.collapse(reduced, source, 0.5f, 0.0f, (uint progress, IntPtr data) => { calls++; return true; }));
		Assert.True(MeshSolid.create(solid, source, 1.0f, 0.9f, (uint progress, IntPtr data) => { calls++; return true; }));
		Mesh mesh = new Mesh(), graph = new Mesh();
		mesh.addGeometry(source);
		Assert.True(MeshGraph.create(graph, mesh, 64, 2, (uint progress, IntPtr data) => { calls++; return true; }));
		Assert.Equal(32u * 3, indices(refined, MeshIndices.Type.Triangle));
		// A ratio of 0.5 of grid(2)'s 8 triangles allows at most 4.
		Assert.True(indices(reduced, MeshIndices.Type.Triangle) <= 4 * 3);
		// The asserted counts are one tetrahedron per source triangle: 8 for grid(2) here, and 2
		// for grid(1) in MeshFormsRunOnEachGeometry.
		Assert.Equal(8u * 4, indices(solid, MeshIndices.Type.Tetrahedron));
		Assert.Equal(10u, vertices(solid));
		// Geometry 0 of the graph is the parent whose children are the clusters, so 5 geometries
		// give 4 children; GraphClustersKeepTheirLimits checks that rule in general.
		Assert.Equal(5u, graph.getNumGeometries());
		Assert.Equal(4u, graph.getGeometry(0).getNumChildren());
		Assert.True(calls > 3);
	}
	
	[Fact]
	public void SubdivisionSharesTheEdgeMidpoints() {
		MeshGeometry source = grid(1), dest = new MeshGeometry();
		Assert.True(MeshRefine.subdiv(dest, source, 1));
		// Two triangles have 4 outer edges and 1 shared diagonal, so 5 midpoints join the 4
		// corners. A midpoint made once per triangle instead of once per edge would give 6.
		Assert.Equal(4u + 5u, vertices(dest));
		Assert.Equal(8u * 3, indices(dest, MeshIndices.Type.Triangle));
		Assert.True(MeshRefine.subdiv(dest, source, 2));
		// Level 2 splits twice, from 2 to 8 to 32 triangles, on a 5 by 5 lattice of 25 vertices.
		Assert.Equal(25u, vertices(dest));
		Assert.Equal(32u * 3, indices(dest, MeshIndices.Type.Triangle));
		Assert.True(dest.createBounds());
		// The new vertices stay inside the source's square, so the bound box still ends at (1, 1,
		// 0).
		Assert.Equal(new Vector3f(1.0f, 1.0f, 0.0f), dest.getBoundBox().max);
		Assert.False(MeshRefine.subdiv(dest, new MeshGeometry(), 1));
	}
	
	[Fact]
	public void ReductionReduces() {
		MeshGeometry source = grid(4), dest = new MeshGeometry();
		// grid(4) has 32 triangles, so 0.5 asks for at most 16; the lower end of the range also
		// rules out an empty result.
		Assert.True(MeshReduce.collapse(dest, source, 0.5f));
		uint half = indices(dest, MeshIndices.Type.Triangle) / 3;
		Assert.InRange(half, 1u, 16u);
		Assert.True(vertices(dest) < 25);
		// A ratio of 1.0 keeps every triangle and every vertex.
		Assert.True(MeshReduce.collapse(dest, source, 1.0f));
		Assert.Equal(32u * 3, indices(dest, MeshIndices.Type.Triangle));
		Assert.Equal(25u, vertices(dest));
		uint calls = 0;
		// The callback's false on its first call ends the collapse at once, and the collapse then
		// reports failure.
		Assert.False(MeshReduce.collapse(dest, source, 0.5f, 0.0f, (uint progress, IntPtr data) => { calls++; return false; }));
		Assert.Equal(1u, calls);
	}
	
	[Fact]
	public void GraphClustersKeepTheirLimits() {
		Mesh mesh = new Mesh(), graph = new Mesh();
		mesh.addGeometry(grid(3));
		Assert.True(MeshGraph.create(graph, mesh, 6, 5));
		uint triangles = 0;
		// Geometry 0 is the parent, so the clusters start at 1.
		for(uint i = 1; i < graph.getNumGeometries(); i++) {
			MeshGeometry cluster = graph.getGeometry(i);
			// The limits given to create are 6 vertices and 5 triangles per cluster.
			Assert.InRange(vertices(cluster), 3u, 6u);
			Assert.InRange(indices(cluster, MeshIndices.Type.Triangle) / 3, 1u, 5u);
			triangles += indices(cluster, MeshIndices.Type.Triangle) / 3;
		}
		// grid(3) has 3 × 3 squares of two triangles, so the clusters together hold all 18.
		Assert.Equal(18u, triangles);
		Assert.Equal(graph.getNumGeometries() - 1, graph.getGeometry(0).getNumChildren());
	}
	
	[Fact]
	public void AFailedResultHasNoIndicesOrPositions() {
		MeshGeometry dest = new MeshGeometry();
		// A failed solid leaves no tetrahedron indices and no positions in the destination.
		Assert.False(MeshSolid.create(dest, new MeshGeometry("empty")));
		Assert.False(dest.getIndices(MeshIndices.Type.Tetrahedron));
		Assert.False(dest.getAttribute(MeshAttribute.Type.Position));
		Mesh graph = new Mesh();
		// An empty mesh still succeeds but yields no geometry at all.
		Assert.True(MeshGraph.create(graph, new Mesh(), 64, 2));
		Assert.False(graph.getGeometry(0));
		Assert.True(MeshSolid.create(dest, grid(1)));
		Assert.True(dest.getIndices(MeshIndices.Type.Tetrahedron) && dest.getAttribute(MeshAttribute.Type.Position));
	}
	
	[Fact]
	public void MeshFormsRunOnEachGeometry() {
		Mesh source = new Mesh(), refined = new Mesh(), reduced = new Mesh(), solid = new Mesh();
		source.addGeometry(grid(1));
		source.addGeometry(grid(2));
		// A Mesh form applies the operation to each of the source's geometries and keeps their
		// order in the destination.
		Assert.True(MeshRefine.subdiv(refined, source, 1));
		Assert.True(MeshReduce.collapse(reduced, source, 1.0f));
		Assert.True(MeshSolid.create(solid, source));
		Assert.Equal(2u, refined.getNumGeometries());
		Assert.Equal(8u * 3, indices(refined.getGeometry(0), MeshIndices.Type.Triangle));
		Assert.Equal(32u * 3, indices(refined.getGeometry(1), MeshIndices.Type.Triangle));
		// the destination may be the source: its two geometries are refined again and added after them
		Assert.True(MeshRefine.subdiv(refined, refined, 1));
		Assert.Equal(4u, refined.getNumGeometries());
		// Geometry 3 is geometry 1, with its 32 triangles, refined again: 32 × 4 = 128.
		Assert.Equal(128u * 3, indices(refined.getGeometry(3), MeshIndices.Type.Triangle));
		// With ratio 1.0, grid(2) keeps its 8 triangles.
		Assert.Equal(8u * 3, indices(reduced.getGeometry(1), MeshIndices.Type.Triangle));
		Assert.Equal(2u * 4, indices(solid.getGeometry(0), MeshIndices.Type.Tetrahedron));
		Assert.Equal("grid", solid.getGeometry(1).getName());
		source.addGeometry(new MeshGeometry("empty"));
		// One empty geometry among the sources makes the whole mesh operation fail.
		Assert.False(MeshRefine.subdiv(new Mesh(), source, 1));
	}
}
