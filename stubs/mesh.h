// Stand-in for the Ixtevio engine library (IxtevioC): the mesh objects that stubs/mesh.cpp keeps and
// stubs/meshprocess.cpp reads and builds. Not the engine: plain C++ objects linked by pointers.
#ifndef IXTEVIO_STUBS_MESH_H
#define IXTEVIO_STUBS_MESH_H

#include "ixtevio.h"
#include "image.h"

#include <cmath>
#include <limits>
#include <vector>
#include <algorithm>

namespace ixmesh {
	
	// value types laid out as the binding's structs
	struct Vector3f { float x, y, z; };
	struct Vector4f { float x, y, z, w; };
	struct Vector3d { double x, y, z; };
	struct Vector4d { double x, y, z, w; };
	struct Quaternionf { float x, y, z, w; };
	struct Quaterniond { double x, y, z, w; };
	struct Color { float r, g, b, a; };
	struct Matrix3x2f { Vector3f row_0, row_1; };
	struct Matrix4x3f { Vector4f row_0, row_1, row_2; };
	struct Matrix4x3d { Vector4d row_0, row_1, row_2; };
	struct BoundBoxf { Vector3f min, max; };
	struct BoundBoxd { Vector3d min, max; };
	struct BoundSpheref { Vector3f center; float radius; };
	
	// the binding's enums
	enum { AttributePosition = 1 };
	enum { IndicesTriangle = 3, IndicesTetrahedron = 5 };
	
	struct Mesh;
	struct MeshNode;
	struct MeshGeometry;
	struct MeshJoint;
	struct MeshMaterial;
	struct MeshAttachment;
	
	// index of a pointer in a list, or ~0u
	template <class Type> uint32_t find_ptr(const std::vector<Type*> &list, const Type *ptr) {
		for(size_t i = 0; i < list.size(); i++) if(list[i] == ptr) return (uint32_t)i;
		return ~0u;
	}
	// adds a pointer to a list (once when check is set) and returns its index
	template <class Type> uint32_t add_ptr(std::vector<Type*> &list, Type *ptr, tsBool check) {
		if(check) {
			uint32_t index = find_ptr(list, ptr);
			if(index != ~0u) return index;
		}
		list.push_back(ptr);
		return (uint32_t)list.size() - 1;
	}
	// removes a pointer from a list, and puts a pointer in the place of another: false when it is not there
	template <class Type> bool remove_ptr(std::vector<Type*> &list, const Type *ptr) {
		uint32_t index = find_ptr(list, ptr);
		if(index != ~0u) list.erase(list.begin() + index);
		return index != ~0u;
	}
	template <class Type> bool replace_ptr(std::vector<Type*> &list, const Type *old_ptr, Type *ptr) {
		uint32_t index = find_ptr(list, old_ptr);
		if(index != ~0u) list[index] = ptr;
		return index != ~0u;
	}
	
	// vectors
	inline Vector3f operator+(const Vector3f &a, const Vector3f &b) { return Vector3f { a.x + b.x, a.y + b.y, a.z + b.z }; }
	inline Vector3f operator-(const Vector3f &a, const Vector3f &b) { return Vector3f { a.x - b.x, a.y - b.y, a.z - b.z }; }
	inline Vector3f operator*(const Vector3f &a, float k) { return Vector3f { a.x * k, a.y * k, a.z * k }; }
	inline float dot(const Vector3f &a, const Vector3f &b) { return a.x * b.x + a.y * b.y + a.z * b.z; }
	
	// the bound box and sphere of positions (the sphere around the box center)
	inline bool get_bounds(const std::vector<Vector3f> &positions, BoundBoxf &box, BoundSpheref &sphere) {
		if(positions.empty()) return false;
		box.min = box.max = positions[0];
		for(const Vector3f &p : positions) {
			box.min.x = std::min(box.min.x, p.x); box.min.y = std::min(box.min.y, p.y); box.min.z = std::min(box.min.z, p.z);
			box.max.x = std::max(box.max.x, p.x); box.max.y = std::max(box.max.y, p.y); box.max.z = std::max(box.max.z, p.z);
		}
		sphere.center = (box.min + box.max) * 0.5f;
		sphere.radius = 0.0f;
		for(const Vector3f &p : positions) sphere.radius = std::max(sphere.radius, std::sqrt(dot(p - sphere.center, p - sphere.center)));
		return true;
	}
	
	struct MeshIndices {
		std::string name;
		uint32_t type = 0;
		uint32_t format = FormatRu32;
		std::vector<uint32_t> data;
		MeshGeometry *geometry = nullptr;
	};
	// all the values of indices are under a size
	inline bool valid_indices(const MeshIndices *indices, uint32_t size) { return std::all_of(indices->data.begin(), indices->data.end(), [&](uint32_t index) { return index < size; }); }
	
	struct MeshAttribute {
		std::string name;
		uint32_t type = 0;
		uint32_t format = 0;
		uint32_t index = 0;
		uint32_t size = 0;
		std::vector<uint8_t> data;
		MeshIndices *indices = nullptr;
		MeshGeometry *geometry = nullptr;
		uint32_t stride() const { return ts_image_format(format).getPixelSize(); }
		void create(uint32_t t, uint32_t f, uint32_t s) { type = t; format = f; size = s; data.assign((size_t)stride() * s, 0); }
		// the positions of a float attribute of three or four components
		std::vector<Vector3f> get_vectors() const {
			std::vector<Vector3f> ret;
			ImageFormatInfo info = ts_image_format(format);
			if(!info.is_float || info.component_size != 4 || info.components < 3) return ret;
			for(uint32_t i = 0; i < size; i++) {
				Vector3f v; memcpy(&v, data.data() + (size_t)stride() * i, sizeof(v));
				ret.push_back(v);
			}
			return ret;
		}
	};
	
	struct MeshGeometry {
		std::string name;
		Mesh *mesh = nullptr;
		std::vector<MeshIndices*> indices;
		std::vector<MeshAttribute*> attributes;
		std::vector<MeshJoint*> joints;
		std::vector<MeshMaterial*> materials;
		std::vector<MeshGeometry*> children;
		MeshGeometry *parent_0 = nullptr;
		MeshGeometry *parent_1 = nullptr;
		BoundBoxf box = {};
		BoundSpheref sphere = {};
		Matrix4x3f transform = { { 1.0f, 0.0f, 0.0f, 0.0f }, { 0.0f, 1.0f, 0.0f, 0.0f }, { 0.0f, 0.0f, 1.0f, 0.0f } };
		Matrix4x3f joint_itransform = transform;
		float min_visibility = 0.0f, max_visibility = std::numeric_limits<float>::max(), visibility_error = 0.0f;
		
		uint32_t add_indices(MeshIndices *ptr, tsBool check = 1) { ptr->geometry = this; return add_ptr(indices, ptr, check); }
		// check is for the attribute: the indices are added once
		uint32_t add_attribute(MeshAttribute *ptr, MeshIndices *ptr_indices, tsBool check = 1) {
			ptr->geometry = this;
			if(ptr_indices) { ptr->indices = ptr_indices; add_indices(ptr_indices); }
			return add_ptr(attributes, ptr, check);
		}
		// the attribute at an index, else the first attribute of a type (~0u: the first of the type)
		MeshAttribute *get_attribute(uint32_t index, uint32_t type) const {
			if(index < attributes.size()) return attributes[index];
			for(MeshAttribute *attribute : attributes) if(attribute->type == type) return attribute;
			return nullptr;
		}
		// the position attribute at an index (~0u: the first position attribute)
		MeshAttribute *get_position(uint32_t position) const { return get_attribute(position, AttributePosition); }
		// the primitive indices of an attribute (its own, else the geometry's first of a type)
		MeshIndices *get_indices(const MeshAttribute *attribute, uint32_t type) const {
			if(attribute && attribute->indices && attribute->indices->type == type) return attribute->indices;
			for(MeshIndices *ptr : indices) if(ptr->type == type) return ptr;
			return nullptr;
		}
		// computes the bound box and sphere from the positions
		bool create_bounds(uint32_t position) {
			MeshAttribute *attribute = get_position(position);
			return attribute && get_bounds(attribute->get_vectors(), box, sphere);
		}
		// replaces the content with positions and primitives of a type
		void set_primitives(const std::string &position_name, const std::vector<Vector3f> &positions, uint32_t type, const std::vector<uint32_t> &primitives) {
			indices.clear(); attributes.clear(); joints.clear(); materials.clear();
			MeshIndices *ptr_indices = new MeshIndices();
			ptr_indices->type = type;
			ptr_indices->data = primitives;
			MeshAttribute *attribute = new MeshAttribute();
			attribute->name = position_name;
			attribute->create(AttributePosition, FormatRGBf32, (uint32_t)positions.size());
			if(!positions.empty()) memcpy(attribute->data.data(), positions.data(), positions.size() * sizeof(Vector3f));
			add_attribute(attribute, ptr_indices);
			create_bounds(~0u);
		}
	};
	
	struct Mesh {
		std::string name;
		std::vector<MeshNode*> nodes;
		std::vector<MeshGeometry*> geometries;
		std::vector<struct MeshAnimation*> animations;
		uint32_t front = 0, right = 0, up = 0;
		bool loaded = false;
		uint32_t add_geometry(MeshGeometry *ptr, tsBool check) { ptr->mesh = this; return add_ptr(geometries, ptr, check); }
	};
	
	// a progress callback of the processing functions: false stops the work
	typedef tsBool (*ProgressCallback)(uint32_t progress, void *data);
}

#endif
