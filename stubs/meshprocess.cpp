// Stand-in for the Ixtevio engine library (IxtevioC): MeshRefine, MeshReduce, MeshSolid, MeshGraph.
// Not the engine: the plainest honest version of each, computed from the input geometry's positions
// and triangles (stubs/mesh.h): subdivision splits each triangle in four at its edge midpoints;
// reduction collapses the shortest edge to its midpoint until the triangle ratio is met; a solid is one
// tetrahedron a triangle to the center of the positions; a graph is the whole geometry with clusters of
// at most max_primitives triangles and max_attributes vertices as its children. The threshold arguments
// are kept but not used; only the positions and triangles are carried to the result. The Mesh forms run
// the geometry form on each geometry of the source mesh and add each result to the destination mesh.
#include "mesh.h"

#include <map>

using namespace ixmesh;

namespace {
	
	// the positions and triangles of a geometry
	struct Triangles {
		std::string name;
		std::vector<Vector3f> positions;
		std::vector<uint32_t> indices;
		
		bool get(const MeshGeometry *src, uint32_t position) {
			const MeshAttribute *attribute = src->get_position(position);
			const MeshIndices *triangles = src->get_indices(attribute, IndicesTriangle);
			if(attribute == nullptr || triangles == nullptr) return false;
			name = attribute->name;
			positions = attribute->get_vectors();
			indices = triangles->data;
			return valid_indices(triangles, (uint32_t)positions.size()) && !positions.empty();
		}
		// keeps only the positions the triangles use
		void compact() {
			std::vector<uint32_t> remap(positions.size(), ~0u);
			std::vector<Vector3f> used;
			for(uint32_t &index : indices) {
				if(remap[index] == ~0u) { remap[index] = (uint32_t)used.size(); used.push_back(positions[index]); }
				index = remap[index];
			}
			positions.swap(used);
		}
	};
	
	// one subdivision step: each triangle in four, the edge midpoints shared by the triangles of an edge
	void subdiv(Triangles &mesh) {
		std::map<std::pair<uint32_t, uint32_t>, uint32_t> edges;
		auto split = [&](uint32_t a, uint32_t b) {
			auto key = std::make_pair(std::min(a, b), std::max(a, b));
			auto it = edges.find(key);
			if(it != edges.end()) return it->second;
			mesh.positions.push_back((mesh.positions[a] + mesh.positions[b]) * 0.5f);
			return edges[key] = (uint32_t)mesh.positions.size() - 1;
		};
		std::vector<uint32_t> indices;
		for(size_t i = 0; i + 2 < mesh.indices.size(); i += 3) {
			uint32_t a = mesh.indices[i + 0], b = mesh.indices[i + 1], c = mesh.indices[i + 2];
			uint32_t ab = split(a, b), bc = split(b, c), ca = split(c, a);
			for(uint32_t index : { a, ab, ca, ab, b, bc, ca, bc, c, ab, bc, ca }) indices.push_back(index);
		}
		mesh.indices.swap(indices);
	}
	
	// the Mesh forms: the geometry form on each geometry of the source, each result a geometry of the destination
	// (the source's list copied first: the destination may be the source)
	template <class Func> tsBool each_geometry(Mesh *dest, const Mesh *src, Func func) {
		std::vector<MeshGeometry*> geometries = src->geometries;
		for(MeshGeometry *geometry : geometries) {
			MeshGeometry *ret = new MeshGeometry();
			ret->name = geometry->name;
			if(!func(ret, geometry)) return 0;
			dest->add_geometry(ret, 0);
		}
		return 1;
	}
}

/*****************************************************************************\
 *
 * MeshRefine
 *
\*****************************************************************************/

TS_API tsBool tsMeshRefine_subdiv_MGcMGuu(MeshGeometry *dest, const MeshGeometry *src, uint32_t steps, uint32_t position) {
	Triangles mesh;
	if(!mesh.get(src, position)) return 0;
	for(uint32_t i = 0; i < steps; i++) subdiv(mesh);
	dest->set_primitives(mesh.name, mesh.positions, IndicesTriangle, mesh.indices);
	return 1;
}
TS_API tsBool tsMeshRefine_subdiv_McMu(Mesh *dest, const Mesh *src, uint32_t steps) {
	return each_geometry(dest, src, [&](MeshGeometry *d, const MeshGeometry *s) { return tsMeshRefine_subdiv_MGcMGuu(d, s, steps, ~0u); });
}

/*****************************************************************************\
 *
 * MeshReduce
 *
\*****************************************************************************/

TS_API tsBool tsMeshReduce_collapse_MGcMGffcMRPCu(MeshGeometry *dest, const MeshGeometry *src, float ratio, float threshold, ProgressCallback func, uint32_t position, void *data) {
	(void)threshold;
	Triangles mesh;
	if(!mesh.get(src, position)) return 0;
	size_t num_triangles = mesh.indices.size() / 3;
	size_t target = (size_t)std::max(0.0f, std::floor(num_triangles * std::min(ratio, 1.0f)));
	while(mesh.indices.size() / 3 > target) {
		// the shortest edge of the triangles left
		uint32_t a = ~0u, b = ~0u;
		float length = 0.0f;
		for(size_t i = 0; i < mesh.indices.size(); i++) {
			uint32_t i0 = mesh.indices[i], i1 = mesh.indices[(i % 3 == 2) ? i - 2 : i + 1];
			Vector3f d = mesh.positions[i0] - mesh.positions[i1];
			float l = dot(d, d);
			if(a == ~0u || l < length) { a = std::min(i0, i1); b = std::max(i0, i1); length = l; }
		}
		if(a == ~0u) break;
		// b goes to a at the edge midpoint; the triangles of the edge are gone
		mesh.positions[a] = (mesh.positions[a] + mesh.positions[b]) * 0.5f;
		std::vector<uint32_t> indices;
		for(size_t i = 0; i + 2 < mesh.indices.size(); i += 3) {
			uint32_t t[3] = { mesh.indices[i], mesh.indices[i + 1], mesh.indices[i + 2] };
			for(uint32_t &index : t) if(index == b) index = a;
			if(t[0] == t[1] || t[1] == t[2] || t[2] == t[0]) continue;
			indices.insert(indices.end(), t, t + 3);
		}
		mesh.indices.swap(indices);
		uint32_t progress = (uint32_t)(100 * (num_triangles - mesh.indices.size() / 3) / std::max<size_t>(num_triangles - target, 1));
		if(func && !func(std::min(progress, 100u), data)) return 0;
	}
	mesh.compact();
	dest->set_primitives(mesh.name, mesh.positions, IndicesTriangle, mesh.indices);
	return 1;
}
TS_API tsBool tsMeshReduce_collapse_McMffcMRPC(Mesh *dest, const Mesh *src, float ratio, float threshold, ProgressCallback func, void *data) {
	return each_geometry(dest, src, [&](MeshGeometry *d, const MeshGeometry *s) { return tsMeshReduce_collapse_MGcMGffcMRPCu(d, s, ratio, threshold, func, ~0u, data); });
}

/*****************************************************************************\
 *
 * MeshSolid
 *
\*****************************************************************************/

TS_API tsBool tsMeshSolid_create_MGcMGffcMSPCu(MeshGeometry *dest, const MeshGeometry *src, float ratio, float threshold, ProgressCallback func, uint32_t position, void *data) {
	(void)ratio; (void)threshold;
	Triangles mesh;
	if(!mesh.get(src, position)) return 0;
	Vector3f center = { 0.0f, 0.0f, 0.0f };
	for(const Vector3f &p : mesh.positions) center = center + p;
	mesh.positions.push_back(center * (1.0f / mesh.positions.size()));
	uint32_t apex = (uint32_t)mesh.positions.size() - 1;
	std::vector<uint32_t> tetrahedra;
	size_t num_triangles = mesh.indices.size() / 3;
	for(size_t i = 0; i < num_triangles; i++) {
		tetrahedra.insert(tetrahedra.end(), mesh.indices.begin() + i * 3, mesh.indices.begin() + i * 3 + 3);
		tetrahedra.push_back(apex);
		if(func && !func((uint32_t)(100 * (i + 1) / num_triangles), data)) return 0;
	}
	dest->set_primitives(mesh.name, mesh.positions, IndicesTetrahedron, tetrahedra);
	return 1;
}
TS_API tsBool tsMeshSolid_create_McMffcMSPC(Mesh *dest, const Mesh *src, float ratio, float threshold, ProgressCallback func, void *data) {
	return each_geometry(dest, src, [&](MeshGeometry *d, const MeshGeometry *s) { return tsMeshSolid_create_MGcMGffcMSPCu(d, s, ratio, threshold, func, ~0u, data); });
}

/*****************************************************************************\
 *
 * MeshGraph
 *
\*****************************************************************************/

TS_API tsBool tsMeshGraph_create_MMuucMGPCA(Mesh *dest, const Mesh *src, uint32_t max_attributes, uint32_t max_primitives, ProgressCallback func, void **async, void *data) {
	(void)async;
	std::vector<MeshGeometry*> geometries = src->geometries;
	for(MeshGeometry *geometry : geometries) {
		Triangles mesh;
		if(!mesh.get(geometry, ~0u)) return 0;
		MeshGeometry *root = new MeshGeometry();
		root->name = geometry->name;
		root->set_primitives(mesh.name, mesh.positions, IndicesTriangle, mesh.indices);
		dest->add_geometry(root, 0);
		// clusters in the order of the triangles
		size_t num_triangles = mesh.indices.size() / 3;
		std::map<uint32_t, uint32_t> remap;
		Triangles cluster;
		auto flush = [&](size_t done) {
			if(cluster.indices.empty()) return true;
			MeshGeometry *child = new MeshGeometry();
			child->name = root->name + "_" + std::to_string(root->children.size());
			child->set_primitives(mesh.name, cluster.positions, IndicesTriangle, cluster.indices);
			child->parent_0 = root;
			root->children.push_back(child);
			dest->add_geometry(child, 0);
			remap.clear();
			cluster = Triangles();
			return !func || func((uint32_t)(100 * done / num_triangles), data);
		};
		for(size_t i = 0; i < num_triangles; i++) {
			uint32_t num_new = 0;
			for(size_t j = 0; j < 3; j++) num_new += remap.count(mesh.indices[i * 3 + j]) ? 0 : 1;
			if(cluster.indices.size() / 3 + 1 > max_primitives || remap.size() + num_new > max_attributes) {
				if(!flush(i)) return 0;
			}
			for(size_t j = 0; j < 3; j++) {
				uint32_t index = mesh.indices[i * 3 + j];
				auto it = remap.find(index);
				if(it == remap.end()) {
					it = remap.emplace(index, (uint32_t)cluster.positions.size()).first;
					cluster.positions.push_back(mesh.positions[index]);
				}
				cluster.indices.push_back(it->second);
			}
		}
		if(!flush(num_triangles)) return 0;
	}
	return 1;
}
