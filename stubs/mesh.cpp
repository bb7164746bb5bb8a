// Stand-in for the Ixtevio engine library (IxtevioC): Mesh, MeshNode, MeshGeometry, MeshAttribute,
// MeshIndices, MeshMaterial, MeshJoint, MeshAttachment, MeshAnimation, MeshTransform.
// Not the engine: the mesh objects and their links are kept in memory (stubs/mesh.h), the bound box is
// computed from the positions, the transform keys are interpolated by time (lerp, slerp for rotations),
// a transform matrix is kept as its translate, rotate and scale keys.
#include "mesh.h"

using namespace ixmesh;

namespace ixmesh {
	
	// a typed parameter of a material or an attachment
	enum ParameterKind { KindBool, KindScalar, KindVector, KindMatrix, KindColor, KindName, KindBlob, KindImage };
	struct Parameter {
		std::string type;
		ParameterKind kind = KindBool;
		float value[6] = {};
		std::string name, layout;
		const void *object = nullptr;
	};
	struct Parameters {
		std::vector<Parameter> list;
		uint32_t find(const char *type) const {
			for(size_t i = 0; i < list.size(); i++) if(list[i].type == ts_str(type)) return (uint32_t)i;
			return ~0u;
		}
		// a parameter of a type is added once: adding it again replaces its value
		Parameter &add(const char *type, ParameterKind kind, const void *value, size_t size) {
			uint32_t index = find(type);
			if(index == ~0u) { index = (uint32_t)list.size(); list.emplace_back(); }
			Parameter &parameter = list[index];
			parameter = Parameter();
			parameter.type = ts_str(type);
			parameter.kind = kind;
			if(value) memcpy(parameter.value, value, size);
			return parameter;
		}
		const Parameter *get(uint32_t index, ParameterKind kind) const {
			return (index < list.size() && list[index].kind == kind) ? &list[index] : nullptr;
		}
	};
	// the flags of each kind, as MeshMaterial.Flags and MeshAttachment.Flags number them
	static const uint32_t material_flags[] = { 0x01, 0x02, 0x04, 0x08, 0x10, 0x20, 0x80, 0x100 };
	static const uint32_t attachment_flags[] = { 1, 2, 4, 0, 8, 16, 0, 0 };
	
	struct MeshNode {
		std::string name;
		Mesh *mesh = nullptr;
		MeshNode *parent = nullptr;
		std::vector<MeshNode*> children;
		std::vector<MeshGeometry*> geometries;
		std::vector<MeshAttachment*> attachments;
		// moves the node under a parent, out of its former parent's children
		uint32_t set_parent(MeshNode *ptr, tsBool check) {
			if(parent && parent != ptr) parent->children.erase(std::remove(parent->children.begin(), parent->children.end(), this), parent->children.end());
			parent = ptr;
			return ptr ? add_ptr(ptr->children, this, check) : ~0u;
		}
	};
	
	struct MeshMaterial {
		std::string name;
		MeshGeometry *geometry = nullptr;
		Parameters parameters;
	};
	
	struct MeshJoint {
		std::string name;
		MeshNode *node = nullptr;
		MeshGeometry *geometry = nullptr;
	};
	
	struct MeshAttachment {
		std::string name;
		uint32_t type = 0;
		MeshNode *node = nullptr;
		Parameters parameters;
	};
	
	// keys of one value kind, sorted by time
	template <class Type> struct Keys {
		struct Key { double time; Type value; };
		std::vector<Key> keys;
		void set(double time, const Type &value) {
			auto it = keys.begin();
			while(it != keys.end() && it->time < time) ++it;
			if(it != keys.end() && it->time == time) it->value = value;
			else keys.insert(it, Key { time, value });
		}
		// the value at a time: the first or last key outside them, interpolated between two keys
		template <class Func> Type get(double time, const Type &value, Func lerp) const {
			if(keys.empty()) return value;
			if(time <= keys.front().time) return keys.front().value;
			if(time >= keys.back().time) return keys.back().value;
			size_t i = 1;
			while(keys[i].time <= time) i++;
			const Key &k0 = keys[i - 1], &k1 = keys[i];
			return lerp(k0.value, k1.value, (float)((time - k0.time) / (k1.time - k0.time)));
		}
	};
	
	struct MeshTransform {
		Keys<Vector3d> translate;
		Keys<Quaternionf> rotate;
		Keys<Vector3f> scale;
		
		void times(double &min, double &max) const {
			auto add = [&](double time) { min = std::min(min, time); max = std::max(max, time); };
			for(auto &key : translate.keys) add(key.time);
			for(auto &key : rotate.keys) add(key.time);
			for(auto &key : scale.keys) add(key.time);
		}
		Vector3d get_translate(double time) const {
			return translate.get(time, Vector3d { 0.0, 0.0, 0.0 }, [](const Vector3d &a, const Vector3d &b, float k) {
				return Vector3d { a.x + (b.x - a.x) * k, a.y + (b.y - a.y) * k, a.z + (b.z - a.z) * k };
			});
		}
		Quaternionf get_rotate(double time) const {
			return rotate.get(time, Quaternionf { 0.0f, 0.0f, 0.0f, 1.0f }, [](const Quaternionf &a, Quaternionf b, float k) {
				float c = a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w;
				if(c < 0.0f) { b = Quaternionf { -b.x, -b.y, -b.z, -b.w }; c = -c; }
				float k0 = 1.0f - k, k1 = k;
				if(c < 0.9999f) {
					float angle = std::acos(c), s = std::sin(angle);
					k0 = std::sin(angle * (1.0f - k)) / s;
					k1 = std::sin(angle * k) / s;
				}
				return Quaternionf { a.x * k0 + b.x * k1, a.y * k0 + b.y * k1, a.z * k0 + b.z * k1, a.w * k0 + b.w * k1 };
			});
		}
		Vector3f get_scale(double time) const {
			return scale.get(time, Vector3f { 1.0f, 1.0f, 1.0f }, [](const Vector3f &a, const Vector3f &b, float k) {
				return Vector3f { a.x + (b.x - a.x) * k, a.y + (b.y - a.y) * k, a.z + (b.z - a.z) * k };
			});
		}
		// the translate, rotate and scale keys at a time of translate * rotate * scale (a mirror is a negative scale x)
		void set_transform(double time, const Matrix4x3d &transform) {
			const Vector4d *rows[3] = { &transform.row_0, &transform.row_1, &transform.row_2 };
			double m[3][3], s[3];
			for(int i = 0; i < 3; i++) { m[i][0] = rows[i]->x; m[i][1] = rows[i]->y; m[i][2] = rows[i]->z; }
			for(int j = 0; j < 3; j++) s[j] = std::sqrt(m[0][j] * m[0][j] + m[1][j] * m[1][j] + m[2][j] * m[2][j]);
			double det = m[0][0] * (m[1][1] * m[2][2] - m[1][2] * m[2][1]) - m[0][1] * (m[1][0] * m[2][2] - m[1][2] * m[2][0]) + m[0][2] * (m[1][0] * m[2][1] - m[1][1] * m[2][0]);
			if(det < 0.0) s[0] = -s[0];
			for(int i = 0; i < 3; i++) for(int j = 0; j < 3; j++) m[i][j] /= (s[j] != 0.0) ? s[j] : 1.0;
			// the unit quaternion of the rotation matrix
			double x, y, z, w, trace = m[0][0] + m[1][1] + m[2][2];
			if(trace > 0.0) { double k = std::sqrt(trace + 1.0) * 2.0; w = 0.25 * k; x = (m[2][1] - m[1][2]) / k; y = (m[0][2] - m[2][0]) / k; z = (m[1][0] - m[0][1]) / k; }
			else if(m[0][0] > m[1][1] && m[0][0] > m[2][2]) { double k = std::sqrt(1.0 + m[0][0] - m[1][1] - m[2][2]) * 2.0; w = (m[2][1] - m[1][2]) / k; x = 0.25 * k; y = (m[0][1] + m[1][0]) / k; z = (m[0][2] + m[2][0]) / k; }
			else if(m[1][1] > m[2][2]) { double k = std::sqrt(1.0 + m[1][1] - m[0][0] - m[2][2]) * 2.0; w = (m[0][2] - m[2][0]) / k; x = (m[0][1] + m[1][0]) / k; y = 0.25 * k; z = (m[1][2] + m[2][1]) / k; }
			else { double k = std::sqrt(1.0 + m[2][2] - m[0][0] - m[1][1]) * 2.0; w = (m[1][0] - m[0][1]) / k; x = (m[0][2] + m[2][0]) / k; y = (m[1][2] + m[2][1]) / k; z = 0.25 * k; }
			translate.set(time, Vector3d { transform.row_0.w, transform.row_1.w, transform.row_2.w });
			rotate.set(time, Quaternionf { (float)x, (float)y, (float)z, (float)w });
			scale.set(time, Vector3f { (float)s[0], (float)s[1], (float)s[2] });
		}
	};
	
	struct MeshAnimation {
		std::string name;
		Mesh *mesh = nullptr;
		std::vector<MeshTransform*> transforms;
		MeshTransform *get(uint32_t node) {
			while(transforms.size() <= node) transforms.push_back(new MeshTransform());
			return transforms[node];
		}
	};
}

/*****************************************************************************\
 *
 * Mesh
 *
\*****************************************************************************/

TS_API Mesh *tsMesh_new() { return new Mesh(); }
TS_DELETE(Mesh)
TS_API tsBool tsMesh_isValidPtr(const Mesh *self) { return self != nullptr; }
TS_POINTER(Mesh, Mesh)
TS_API tsBool tsMesh_isOwnerPtr(const Mesh *self) { (void)self; return 0; }
TS_API void tsMesh_setName(Mesh *self, const char *name) { self->name = ts_str(name); }
TS_API const char *tsMesh_getName(const Mesh *self) { return ts_ret(self->name); }

TS_API uint32_t tsMesh_addNode(Mesh *self, MeshNode *node, tsBool check) { node->mesh = self; return add_ptr(self->nodes, node, check); }
TS_API uint32_t tsMesh_findNode_ccMN(const Mesh *self, const MeshNode *node) { return find_ptr(self->nodes, node); }
TS_API uint32_t tsMesh_findNode_cs(const Mesh *self, const char *name) {
	for(size_t i = 0; i < self->nodes.size(); i++) if(self->nodes[i]->name == ts_str(name)) return (uint32_t)i;
	return ~0u;
}
TS_API uint32_t tsMesh_getNumNodes(const Mesh *self) { return (uint32_t)self->nodes.size(); }
TS_API MeshNode *tsMesh_getNode_cu(const Mesh *self, uint32_t index) { return (index < self->nodes.size()) ? self->nodes[index] : nullptr; }

TS_API uint32_t tsMesh_addGeometry_MGb(Mesh *self, MeshGeometry *geometry, tsBool check) { return self->add_geometry(geometry, check); }
TS_API uint32_t tsMesh_addGeometry_MGMNb(Mesh *self, MeshGeometry *geometry, MeshNode *node, tsBool check) { add_ptr(node->geometries, geometry, check); return self->add_geometry(geometry, check); }
TS_API uint32_t tsMesh_getNumGeometries(const Mesh *self) { return (uint32_t)self->geometries.size(); }
TS_API MeshGeometry *tsMesh_getGeometry_cu(const Mesh *self, uint32_t index) { return (index < self->geometries.size()) ? self->geometries[index] : nullptr; }
TS_API uint64_t tsMesh_getNumGeometryPrimitives(const Mesh *self) {
	uint64_t ret = 0;
	for(MeshGeometry *geometry : self->geometries) {
		MeshIndices *indices = geometry->get_indices(geometry->get_position(~0u), IndicesTriangle);
		if(indices) ret += indices->data.size() / 3;
	}
	return ret;
}

TS_API uint32_t tsMesh_getNumAnimations(const Mesh *self) { return (uint32_t)self->animations.size(); }

/*****************************************************************************\
 *
 * MeshNode
 *
\*****************************************************************************/

static MeshNode *new_node(Mesh *mesh, MeshNode **parent, const char *name) {
	MeshNode *ret = new MeshNode();
	ret->name = ts_str(name);
	if(parent && *parent) ret->set_parent(*parent, 1);
	if(mesh) tsMesh_addNode(mesh, ret, 1);
	return ret;
}
TS_API MeshNode *tsMeshNode_new_s(const char *name) { return new_node(nullptr, nullptr, name); }
TS_API MeshNode *tsMeshNode_new_Ms(Mesh *mesh, const char *name) { return new_node(mesh, nullptr, name); }
TS_API MeshNode *tsMeshNode_new_MNs(MeshNode **parent, const char *name) { return new_node(nullptr, parent, name); }
TS_API MeshNode *tsMeshNode_new_MMNs(Mesh *mesh, MeshNode **parent, const char *name) { return new_node(mesh, parent, name); }
TS_DELETE(MeshNode)
TS_API tsBool tsMeshNode_isValidPtr(const MeshNode *self) { return self != nullptr; }
TS_POINTER(MeshNode, MeshNode)
TS_API tsBool tsMeshNode_isOwnerPtr(const MeshNode *self) { (void)self; return 0; }
TS_API void tsMeshNode_setName(MeshNode *self, const char *name) { self->name = ts_str(name); }
TS_API const char *tsMeshNode_getName(const MeshNode *self) { return ts_ret(self->name); }
TS_API uint32_t tsMeshNode_getIndex(const MeshNode *self) { return self->mesh ? find_ptr(self->mesh->nodes, self) : ~0u; }
TS_API uint32_t tsMeshNode_setParent(MeshNode *self, MeshNode *parent, tsBool check) { return self->set_parent(parent, check); }
TS_API MeshNode *tsMeshNode_getParent_c(const MeshNode *self) { return self->parent; }
TS_API tsBool tsMeshNode_isRoot(const MeshNode *self) { return self->parent == nullptr; }
TS_API uint32_t tsMeshNode_addChild(MeshNode *self, MeshNode *child, tsBool check) { return child->set_parent(self, check); }
TS_API uint32_t tsMeshNode_getNumChildren(const MeshNode *self) { return (uint32_t)self->children.size(); }
TS_API MeshNode *tsMeshNode_getChild_cu(const MeshNode *self, uint32_t index) { return (index < self->children.size()) ? self->children[index] : nullptr; }
TS_API uint32_t tsMeshNode_addGeometry(MeshNode *self, MeshGeometry *geometry, tsBool check) { return add_ptr(self->geometries, geometry, check); }
TS_API uint32_t tsMeshNode_addAttachment(MeshNode *self, MeshAttachment *attachment, tsBool check) {
	attachment->node = self;
	return add_ptr(self->attachments, attachment, check);
}

/*****************************************************************************\
 *
 * MeshGeometry
 *
\*****************************************************************************/

TS_API MeshGeometry *tsMeshGeometry_new_s(const char *name) { MeshGeometry *ret = new MeshGeometry(); ret->name = ts_str(name); return ret; }
TS_API MeshGeometry *tsMeshGeometry_new_Ms(Mesh *mesh, const char *name) { MeshGeometry *ret = tsMeshGeometry_new_s(name); mesh->add_geometry(ret, 1); return ret; }
TS_DELETE(MeshGeometry)
TS_API tsBool tsMeshGeometry_isValidPtr(const MeshGeometry *self) { return self != nullptr; }
TS_POINTER(MeshGeometry, MeshGeometry)
TS_API tsBool tsMeshGeometry_isOwnerPtr(const MeshGeometry *self) { (void)self; return 0; }
TS_API void tsMeshGeometry_setName(MeshGeometry *self, const char *name) { self->name = ts_str(name); }
TS_API const char *tsMeshGeometry_getName(const MeshGeometry *self) { return ts_ret(self->name); }

TS_API uint32_t tsMeshGeometry_addAttribute_MAb(MeshGeometry *self, MeshAttribute *attribute, tsBool check) {
	attribute->geometry = self;
	return add_ptr(self->attributes, attribute, check);
}
TS_API uint32_t tsMeshGeometry_addAttribute_MAMIb(MeshGeometry *self, MeshAttribute *attribute, MeshIndices *indices, tsBool check) {
	attribute->indices = indices;
	attribute->geometry = self;
	self->add_indices(indices);
	return add_ptr(self->attributes, attribute, check);
}
TS_API uint32_t tsMeshGeometry_getNumAttributes_c(const MeshGeometry *self) { return (uint32_t)self->attributes.size(); }
TS_API uint32_t tsMeshGeometry_getNumAttributes_cMAT(const MeshGeometry *self, uint32_t type) {
	return (uint32_t)std::count_if(self->attributes.begin(), self->attributes.end(), [&](const MeshAttribute *attribute) { return attribute->type == type; });
}
TS_API uint32_t tsMeshGeometry_getNumAttributes_ccMI(const MeshGeometry *self, const MeshIndices *indices) {
	return (uint32_t)std::count_if(self->attributes.begin(), self->attributes.end(), [&](const MeshAttribute *attribute) { return attribute->indices == indices; });
}
TS_API MeshAttribute *tsMeshGeometry_getAttribute_cu(const MeshGeometry *self, uint32_t index) { return (index < self->attributes.size()) ? self->attributes[index] : nullptr; }
TS_API MeshAttribute *tsMeshGeometry_getAttribute_cMATu(const MeshGeometry *self, uint32_t type, uint32_t index) {
	for(MeshAttribute *attribute : self->attributes) if(attribute->type == type && attribute->index == index) return attribute;
	return nullptr;
}
TS_API MeshIndices *tsMeshGeometry_getIndices_cMIT(const MeshGeometry *self, uint32_t type) {
	for(MeshIndices *indices : self->indices) if(indices->type == type) return indices;
	return nullptr;
}
TS_API MeshIndices *tsMeshGeometry_getIndices_cu(const MeshGeometry *self, uint32_t index) { return (index < self->indices.size()) ? self->indices[index] : nullptr; }
TS_API uint32_t tsMeshGeometry_getNumChildren(const MeshGeometry *self) { return (uint32_t)self->children.size(); }
TS_API uint32_t tsMeshGeometry_getNumJoints(const MeshGeometry *self) { return (uint32_t)self->joints.size(); }
TS_API uint32_t tsMeshGeometry_findMaterial_ccMM(const MeshGeometry *self, const MeshMaterial *material) { return find_ptr(self->materials, material); }
TS_API uint32_t tsMeshGeometry_findMaterial_cs(const MeshGeometry *self, const char *name) {
	for(size_t i = 0; i < self->materials.size(); i++) if(self->materials[i]->name == ts_str(name)) return (uint32_t)i;
	return ~0u;
}
TS_API MeshMaterial *tsMeshGeometry_getMaterial_cu(const MeshGeometry *self, uint32_t index) { return (index < self->materials.size()) ? self->materials[index] : nullptr; }
TS_API tsBool tsMeshGeometry_createBounds(MeshGeometry *self, tsBool force, uint32_t position) { (void)force; return self->create_bounds(position); }
TS_API void tsMeshGeometry_setBoundBox(MeshGeometry *self, const BoundBoxf *box) { self->box = *box; }
TS_API BoundBoxf tsMeshGeometry_getBoundBox(const MeshGeometry *self) { return self->box; }
TS_API void tsMeshGeometry_setBoundSphere(MeshGeometry *self, const BoundSpheref *sphere) { self->sphere = *sphere; }
TS_API BoundSpheref tsMeshGeometry_getBoundSphere(const MeshGeometry *self) { return self->sphere; }

/*****************************************************************************\
 *
 * MeshAttribute
 *
\*****************************************************************************/

TS_API MeshAttribute *tsMeshAttribute_new_MATFusu(uint32_t type, uint32_t format, uint32_t size, const char *name, uint32_t index) {
	MeshAttribute *ret = new MeshAttribute();
	ret->create(type, format, size);
	ret->name = ts_str(name);
	ret->index = index;
	return ret;
}
TS_API MeshAttribute *tsMeshAttribute_new_su(const char *name, uint32_t index) { return tsMeshAttribute_new_MATFusu(0, 0, 0, name, index); }
TS_API MeshAttribute *tsMeshAttribute_new_MATFsu(uint32_t type, uint32_t format, const char *name, uint32_t index) { return tsMeshAttribute_new_MATFusu(type, format, 0, name, index); }
TS_API MeshAttribute *tsMeshAttribute_new_MATFuu(uint32_t type, uint32_t format, uint32_t size, uint32_t index) { return tsMeshAttribute_new_MATFusu(type, format, size, nullptr, index); }
TS_DELETE(MeshAttribute)
TS_API tsBool tsMeshAttribute_isValidPtr(const MeshAttribute *self) { return self != nullptr; }
TS_POINTER(MeshAttribute, MeshAttribute)
TS_API tsBool tsMeshAttribute_isOwnerPtr(const MeshAttribute *self) { (void)self; return 0; }
TS_API void tsMeshAttribute_setName(MeshAttribute *self, const char *name) { self->name = ts_str(name); }
TS_API const char *tsMeshAttribute_getName(const MeshAttribute *self) { return ts_ret(self->name); }
TS_API void tsMeshAttribute_setSize(MeshAttribute *self, uint32_t size, tsBool discard, tsBool clear) {
	(void)discard;
	self->size = size;
	if(clear) self->data.assign((size_t)self->stride() * size, 0);
	else self->data.resize((size_t)self->stride() * size);
}
TS_API uint32_t tsMeshAttribute_getSize(const MeshAttribute *self) { return self->size; }
TS_API void *tsMeshAttribute_getPtr_cu(MeshAttribute *self, uint32_t index) {
	return (index < self->size) ? self->data.data() + (size_t)self->stride() * index : nullptr;
}

/*****************************************************************************\
 *
 * MeshIndices
 *
\*****************************************************************************/

TS_API MeshIndices *tsMeshIndices_new_MITFus(uint32_t type, uint32_t format, uint32_t size, const char *name) {
	MeshIndices *ret = new MeshIndices();
	ret->type = type;
	ret->format = format;
	ret->data.assign(size, 0);
	ret->name = ts_str(name);
	return ret;
}
TS_API MeshIndices *tsMeshIndices_new_s(const char *name) { return tsMeshIndices_new_MITFus(0, FormatRu32, 0, name); }
TS_API MeshIndices *tsMeshIndices_new_MITFs(uint32_t type, uint32_t format, const char *name) { return tsMeshIndices_new_MITFus(type, format, 0, name); }
TS_DELETE(MeshIndices)
TS_API tsBool tsMeshIndices_isValidPtr(const MeshIndices *self) { return self != nullptr; }
TS_POINTER(MeshIndices, MeshIndices)
TS_API tsBool tsMeshIndices_isOwnerPtr(const MeshIndices *self) { (void)self; return 0; }
TS_API void tsMeshIndices_setSize(MeshIndices *self, uint32_t size, tsBool discard, tsBool clear) {
	(void)discard;
	if(clear) self->data.assign(size, 0);
	else self->data.resize(size);
}
TS_API uint32_t tsMeshIndices_getSize(const MeshIndices *self) { return (uint32_t)self->data.size(); }
TS_API void tsMeshIndices_set_uuuu(MeshIndices *self, uint32_t index, uint32_t value_0, uint32_t value_1, uint32_t value_2) {
	if(self->data.size() < (size_t)index + 3) self->data.resize((size_t)index + 3);
	self->data[index + 0] = value_0;
	self->data[index + 1] = value_1;
	self->data[index + 2] = value_2;
}
// values at an index and after it, as set_uuuu sets three of them; a value past the end reads 0
static void set_values(MeshIndices *self, uint32_t index, std::initializer_list<uint32_t> values) {
	if(self->data.size() < (size_t)index + values.size()) self->data.resize((size_t)index + values.size());
	std::copy(values.begin(), values.end(), self->data.begin() + index);
}
static uint32_t get_value(const MeshIndices *self, size_t index) { return (index < self->data.size()) ? self->data[index] : 0; }
TS_API void tsMeshIndices_set_uu(MeshIndices *self, uint32_t index, uint32_t value) { set_values(self, index, { value }); }
TS_API void tsMeshIndices_set_uuu(MeshIndices *self, uint32_t index, uint32_t value_0, uint32_t value_1) { set_values(self, index, { value_0, value_1 }); }
TS_API void tsMeshIndices_set_uuuuu(MeshIndices *self, uint32_t index, uint32_t value_0, uint32_t value_1, uint32_t value_2, uint32_t value_3) { set_values(self, index, { value_0, value_1, value_2, value_3 }); }
TS_API uint32_t tsMeshIndices_get_cu(const MeshIndices *self, uint32_t index) { return get_value(self, index); }
TS_API void tsMeshIndices_get_cuurur(const MeshIndices *self, uint32_t index, uint32_t *value_0, uint32_t *value_1) {
	*value_0 = get_value(self, index); *value_1 = get_value(self, (size_t)index + 1);
}
TS_API void tsMeshIndices_get_cuururur(const MeshIndices *self, uint32_t index, uint32_t *value_0, uint32_t *value_1, uint32_t *value_2) {
	tsMeshIndices_get_cuurur(self, index, value_0, value_1); *value_2 = get_value(self, (size_t)index + 2);
}
TS_API void tsMeshIndices_get_cuurururur(const MeshIndices *self, uint32_t index, uint32_t *value_0, uint32_t *value_1, uint32_t *value_2, uint32_t *value_3) {
	tsMeshIndices_get_cuururur(self, index, value_0, value_1, value_2); *value_3 = get_value(self, (size_t)index + 3);
}

/*****************************************************************************\
 *
 * MeshMaterial and MeshAttachment parameters
 *
\*****************************************************************************/

static uint32_t get_flags(const Parameters &parameters, uint32_t index, const uint32_t *flags) {
	if(index >= parameters.list.size()) return 0;
	return flags[parameters.list[index].kind];
}
static const char *get_name(const Parameters &parameters, uint32_t index, const std::string *name) {
	const Parameter *parameter = parameters.get(index, KindName);
	return ts_ret(parameter ? parameter->name : (name ? *name : std::string()));
}

TS_API MeshMaterial *tsMeshMaterial_new_s(const char *name) { MeshMaterial *ret = new MeshMaterial(); ret->name = ts_str(name); return ret; }
TS_API MeshMaterial *tsMeshMaterial_new_MGs(MeshGeometry *geometry, const char *name) {
	MeshMaterial *ret = tsMeshMaterial_new_s(name);
	ret->geometry = geometry;
	geometry->materials.push_back(ret);
	return ret;
}
TS_DELETE(MeshMaterial)
TS_API tsBool tsMeshMaterial_isValidPtr(const MeshMaterial *self) { return self != nullptr; }
TS_POINTER(MeshMaterial, MeshMaterial)
TS_API tsBool tsMeshMaterial_isOwnerPtr(const MeshMaterial *self) { (void)self; return 0; }
TS_API void tsMeshMaterial_setName(MeshMaterial *self, const char *name) { self->name = ts_str(name); }
TS_API const char *tsMeshMaterial_getName(const MeshMaterial *self) { return ts_ret(self->name); }
TS_API tsBool tsMeshMaterial_hasParameter(const MeshMaterial *self, const char *type) { return self->parameters.find(type) != ~0u; }
TS_API uint32_t tsMeshMaterial_getNumParameters(const MeshMaterial *self) { return (uint32_t)self->parameters.list.size(); }
TS_API const char *tsMeshMaterial_getParameterType(const MeshMaterial *self, uint32_t index) {
	return ts_ret((index < self->parameters.list.size()) ? self->parameters.list[index].type : std::string());
}
TS_API void tsMeshMaterial_addParameter_sb(MeshMaterial *self, const char *type, tsBool value) { float v = value ? 1.0f : 0.0f; self->parameters.add(type, KindBool, &v, sizeof(v)); }
TS_API void tsMeshMaterial_addParameter_sf(MeshMaterial *self, const char *type, float value) { self->parameters.add(type, KindScalar, &value, sizeof(value)); }
TS_API void tsMeshMaterial_addParameter_scV4(MeshMaterial *self, const char *type, const Vector4f *value) { self->parameters.add(type, KindVector, value, sizeof(Vector4f)); }
TS_API void tsMeshMaterial_addParameter_scM32(MeshMaterial *self, const char *type, const Matrix3x2f *value) { self->parameters.add(type, KindMatrix, value, sizeof(Matrix3x2f)); }
TS_API void tsMeshMaterial_addParameter_scC(MeshMaterial *self, const char *type, const Color *color) { self->parameters.add(type, KindColor, color, sizeof(Color)); }
TS_API void tsMeshMaterial_addParameter_sss(MeshMaterial *self, const char *type, const char *name, const char *layout) {
	Parameter &parameter = self->parameters.add(type, KindName, nullptr, 0);
	parameter.name = ts_str(name);
	parameter.layout = ts_str(layout);
}
TS_API void tsMeshMaterial_addParameter_scSs(MeshMaterial *self, const char *type, const String *name, const char *layout) { tsMeshMaterial_addParameter_sss(self, type, ts_cstr(name), layout); }
static void add_object(MeshMaterial *self, const char *type, ParameterKind kind, const void *object, const char *layout) {
	Parameter &parameter = self->parameters.add(type, kind, nullptr, 0);
	parameter.object = object;
	parameter.layout = ts_str(layout);
}
TS_API void tsMeshMaterial_addParameter_scIs(MeshMaterial *self, const char *type, const void *image, const char *layout) { add_object(self, type, KindImage, image, layout); }
TS_API void tsMeshMaterial_addParameter_sBs(MeshMaterial *self, const char *type, const void *blob, const char *layout) { add_object(self, type, KindBlob, blob, layout); }
TS_API uint32_t tsMeshMaterial_getParameterFlags_cu(const MeshMaterial *self, uint32_t index) { return get_flags(self->parameters, index, material_flags); }
TS_API tsBool tsMeshMaterial_getParameterBool_cub(const MeshMaterial *self, uint32_t index, tsBool value) {
	const Parameter *parameter = self->parameters.get(index, KindBool);
	return parameter ? (parameter->value[0] != 0.0f) : value;
}
TS_API float tsMeshMaterial_getParameterScalarf32_cuf(const MeshMaterial *self, uint32_t index, float value) {
	const Parameter *parameter = self->parameters.get(index, KindScalar);
	return parameter ? parameter->value[0] : value;
}
TS_API Color tsMeshMaterial_getParameterColor_cucC(const MeshMaterial *self, uint32_t index, const Color *color) {
	const Parameter *parameter = self->parameters.get(index, KindColor);
	Color ret = *color;
	if(parameter) memcpy(&ret, parameter->value, sizeof(ret));
	return ret;
}
TS_API const char *tsMeshMaterial_getParameterName_cucS(const MeshMaterial *self, uint32_t index, const std::string *name) { return get_name(self->parameters, index, name); }
TS_API uint32_t tsMeshMaterial_getParameterFlags_cs(const MeshMaterial *self, const char *type) { return get_flags(self->parameters, self->parameters.find(type), material_flags); }
TS_API tsBool tsMeshMaterial_getParameterBool_csb(const MeshMaterial *self, const char *type, tsBool value) {
	const Parameter *parameter = self->parameters.get(self->parameters.find(type), KindBool);
	return parameter ? (parameter->value[0] != 0.0f) : value;
}
TS_API float tsMeshMaterial_getParameterScalarf32_csf(const MeshMaterial *self, const char *type, float value) {
	const Parameter *parameter = self->parameters.get(self->parameters.find(type), KindScalar);
	return parameter ? parameter->value[0] : value;
}
TS_API Color tsMeshMaterial_getParameterColor_cscC(const MeshMaterial *self, const char *type, const Color *color) {
	const Parameter *parameter = self->parameters.get(self->parameters.find(type), KindColor);
	Color ret = *color;
	if(parameter) memcpy(&ret, parameter->value, sizeof(ret));
	return ret;
}
TS_API const char *tsMeshMaterial_getParameterName_cscS(const MeshMaterial *self, const char *type, const std::string *name) {
	return get_name(self->parameters, self->parameters.find(type), name);
}

TS_API MeshAttachment *tsMeshAttachment_new_MATs(uint32_t type, const char *name) {
	MeshAttachment *ret = new MeshAttachment();
	ret->type = type;
	ret->name = ts_str(name);
	return ret;
}
TS_API MeshAttachment *tsMeshAttachment_new_s(const char *name) { return tsMeshAttachment_new_MATs(0, name); }
TS_API MeshAttachment *tsMeshAttachment_new_MNs(MeshNode *node, const char *name) {
	MeshAttachment *ret = tsMeshAttachment_new_MATs(0, name);
	tsMeshNode_addAttachment(node, ret, 1);
	return ret;
}
TS_DELETE(MeshAttachment)
TS_API tsBool tsMeshAttachment_isValidPtr(const MeshAttachment *self) { return self != nullptr; }
TS_POINTER(MeshAttachment, MeshAttachment)
TS_API tsBool tsMeshAttachment_isOwnerPtr(const MeshAttachment *self) { (void)self; return 0; }
TS_API void tsMeshAttachment_setName(MeshAttachment *self, const char *name) { self->name = ts_str(name); }
TS_API const char *tsMeshAttachment_getName(const MeshAttachment *self) { return ts_ret(self->name); }
TS_API const char *tsMeshAttachment_getTypeName_c(const MeshAttachment *self) {
	static const char *names[] = { "Unknown", "LightGlobal", "LightPoint", "LightSpot", "LightImage", "CameraPerspective", "CameraOrthographic" };
	return (self->type < 7) ? names[self->type] : "Unknown";
}
TS_API const char *tsMeshAttachment_getTypeName_MAT(uint32_t type) { MeshAttachment attachment; attachment.type = type; return tsMeshAttachment_getTypeName_c(&attachment); }
TS_API void tsMeshAttachment_setNode(MeshAttachment *self, MeshNode *node, tsBool check) {
	if(node) tsMeshNode_addAttachment(node, self, check);
	else self->node = nullptr;
}
TS_API MeshNode *tsMeshAttachment_getNode_c(const MeshAttachment *self) { return self->node; }
TS_API uint32_t tsMeshAttachment_getNumParameters(const MeshAttachment *self) { return (uint32_t)self->parameters.list.size(); }
TS_API void tsMeshAttachment_addParameter_sb(MeshAttachment *self, const char *type, tsBool value) { float v = value ? 1.0f : 0.0f; self->parameters.add(type, KindBool, &v, sizeof(v)); }
TS_API void tsMeshAttachment_addParameter_sf(MeshAttachment *self, const char *type, float value) { self->parameters.add(type, KindScalar, &value, sizeof(value)); }
TS_API void tsMeshAttachment_addParameter_scV4(MeshAttachment *self, const char *type, const Vector4f *vector) { self->parameters.add(type, KindVector, vector, sizeof(Vector4f)); }
TS_API void tsMeshAttachment_addParameter_scC(MeshAttachment *self, const char *type, const Color *color) { self->parameters.add(type, KindColor, color, sizeof(Color)); }
TS_API void tsMeshAttachment_addParameter_ss(MeshAttachment *self, const char *type, const char *name) { self->parameters.add(type, KindName, nullptr, 0).name = ts_str(name); }
TS_API void tsMeshAttachment_addParameter_scS(MeshAttachment *self, const char *type, const String *name) { tsMeshAttachment_addParameter_ss(self, type, ts_cstr(name)); }
TS_API uint32_t tsMeshAttachment_getParameterFlags_cu(const MeshAttachment *self, uint32_t index) { return get_flags(self->parameters, index, attachment_flags); }
TS_API float tsMeshAttachment_getParameterScalarf32_cuf(const MeshAttachment *self, uint32_t index, float value) {
	const Parameter *parameter = self->parameters.get(index, KindScalar);
	return parameter ? parameter->value[0] : value;
}
TS_API uint32_t tsMeshAttachment_getParameterFlags_cs(const MeshAttachment *self, const char *type) { return get_flags(self->parameters, self->parameters.find(type), attachment_flags); }
TS_API float tsMeshAttachment_getParameterScalarf32_csf(const MeshAttachment *self, const char *type, float value) {
	const Parameter *parameter = self->parameters.get(self->parameters.find(type), KindScalar);
	return parameter ? parameter->value[0] : value;
}

/*****************************************************************************\
 *
 * MeshJoint
 *
\*****************************************************************************/

TS_API MeshJoint *tsMeshJoint_new_s(const char *name) { MeshJoint *ret = new MeshJoint(); ret->name = ts_str(name); return ret; }
TS_API MeshJoint *tsMeshJoint_new_MGs(MeshGeometry *geometry, const char *name) {
	MeshJoint *ret = new MeshJoint();
	ret->name = ts_str(name);
	ret->geometry = geometry;
	geometry->joints.push_back(ret);
	return ret;
}
TS_DELETE(MeshJoint)
TS_API tsBool tsMeshJoint_isValidPtr(const MeshJoint *self) { return self != nullptr; }
TS_POINTER(MeshJoint, MeshJoint)
TS_API tsBool tsMeshJoint_isOwnerPtr(const MeshJoint *self) { (void)self; return 0; }
TS_API void tsMeshJoint_setNode(MeshJoint *self, MeshNode *node) { self->node = node; }
TS_API MeshNode *tsMeshJoint_getNode_c(const MeshJoint *self) { return self->node; }

/*****************************************************************************\
 *
 * MeshAnimation and MeshTransform
 *
\*****************************************************************************/

TS_API MeshAnimation *tsMeshAnimation_new_s(const char *name) { MeshAnimation *ret = new MeshAnimation(); ret->name = ts_str(name); return ret; }
TS_API MeshAnimation *tsMeshAnimation_new_Ms(Mesh *mesh, const char *name) {
	MeshAnimation *ret = new MeshAnimation();
	ret->name = ts_str(name);
	ret->mesh = mesh;
	mesh->animations.push_back(ret);
	return ret;
}
TS_DELETE(MeshAnimation)
TS_API tsBool tsMeshAnimation_isValidPtr(const MeshAnimation *self) { return self != nullptr; }
TS_POINTER(MeshAnimation, MeshAnimation)
TS_API tsBool tsMeshAnimation_isOwnerPtr(const MeshAnimation *self) { (void)self; return 0; }
TS_API void tsMeshAnimation_setNumTransforms(MeshAnimation *self, uint32_t num_transforms) {
	if(num_transforms) self->get(num_transforms - 1);
	self->transforms.resize(num_transforms);
}
TS_API uint32_t tsMeshAnimation_getNumTransforms(const MeshAnimation *self) { return (uint32_t)self->transforms.size(); }
TS_API MeshTransform *tsMeshAnimation_getTransform_cu(MeshAnimation *self, uint32_t node) { return (node < self->transforms.size()) ? self->transforms[node] : nullptr; }
TS_API void tsMeshAnimation_setTransform_f64ucM43f(MeshAnimation *self, double time, uint32_t node, const Matrix4x3d *transform, float threshold) {
	(void)threshold; self->get(node)->set_transform(time, *transform);
}
TS_API void tsMeshAnimation_setTranslate(MeshAnimation *self, double time, uint32_t node, const Vector3d *translate, float threshold) {
	(void)threshold; self->get(node)->translate.set(time, *translate);
}
TS_API void tsMeshAnimation_setRotate(MeshAnimation *self, double time, uint32_t node, const Quaternionf *rotate, float threshold) {
	(void)threshold; self->get(node)->rotate.set(time, *rotate);
}
// the keys of each transform of the animation, as MeshTransform's forms transform them
TS_API void tsMeshTransform_setTransform_cV3(MeshTransform *self, const Vector3d *scale);
TS_API void tsMeshTransform_setTransform_cM43(MeshTransform *self, const Matrix4x3d *transform);
TS_API void tsMeshAnimation_setTransform_cV3(MeshAnimation *self, const Vector3d *scale) { for(MeshTransform *transform : self->transforms) tsMeshTransform_setTransform_cV3(transform, scale); }
TS_API void tsMeshAnimation_setTransform_cM43(MeshAnimation *self, const Matrix4x3d *transform) { for(MeshTransform *ptr : self->transforms) tsMeshTransform_setTransform_cM43(ptr, transform); }

TS_API MeshTransform *tsMeshTransform_new() { return new MeshTransform(); }
TS_DELETE(MeshTransform)
TS_API tsBool tsMeshTransform_isValidPtr(const MeshTransform *self) { return self != nullptr; }
TS_POINTER(MeshTransform, MeshTransform)
TS_API tsBool tsMeshTransform_isOwnerPtr(const MeshTransform *self) { (void)self; return 0; }
TS_API void tsMeshTransform_setTransform_f64cM43f(MeshTransform *self, double time, const Matrix4x3d *transform, float threshold) { (void)threshold; self->set_transform(time, *transform); }
TS_API void tsMeshTransform_setTranslate(MeshTransform *self, double time, const Vector3d *translate, float threshold) { (void)threshold; self->translate.set(time, *translate); }
TS_API void tsMeshTransform_setRotate(MeshTransform *self, double time, const Quaternionf *rotate, float threshold) { (void)threshold; self->rotate.set(time, *rotate); }
TS_API void tsMeshTransform_setScale(MeshTransform *self, double time, const Vector3f *scale, float threshold) { (void)threshold; self->scale.set(time, *scale); }
TS_API Vector3d tsMeshTransform_getTranslate(const MeshTransform *self, double time) { return self->get_translate(time); }
TS_API Quaternionf tsMeshTransform_getRotate(const MeshTransform *self, double time) { return self->get_rotate(time); }
TS_API Vector3f tsMeshTransform_getScale(const MeshTransform *self, double time) { return self->get_scale(time); }
TS_API Matrix4x3d tsMeshTransform_getTransform(const MeshTransform *self, double time) {
	// translate * rotate * scale, the rotation matrix from the unit quaternion
	Vector3d t = self->get_translate(time);
	Quaternionf q = self->get_rotate(time);
	Vector3f s = self->get_scale(time);
	double x = q.x, y = q.y, z = q.z, w = q.w;
	double r[3][3] = {
		{ 1.0 - 2.0 * (y * y + z * z), 2.0 * (x * y - z * w), 2.0 * (x * z + y * w) },
		{ 2.0 * (x * y + z * w), 1.0 - 2.0 * (x * x + z * z), 2.0 * (y * z - x * w) },
		{ 2.0 * (x * z - y * w), 2.0 * (y * z + x * w), 1.0 - 2.0 * (x * x + y * y) },
	};
	Matrix4x3d ret;
	Vector4d *rows[3] = { &ret.row_0, &ret.row_1, &ret.row_2 };
	double tv[3] = { t.x, t.y, t.z };
	for(int i = 0; i < 3; i++) *rows[i] = Vector4d { r[i][0] * s.x, r[i][1] * s.y, r[i][2] * s.z, tv[i] };
	return ret;
}
TS_API double tsMeshTransform_getMinTime(const MeshTransform *self) { double min = 1e300, max = -1e300; self->times(min, max); return (min > max) ? 0.0 : min; }
TS_API double tsMeshTransform_getMaxTime(const MeshTransform *self) { double min = 1e300, max = -1e300; self->times(min, max); return (min > max) ? 0.0 : max; }
// the translate keys scaled
TS_API void tsMeshTransform_setTransform_cV3(MeshTransform *self, const Vector3d *scale) {
	for(auto &key : self->translate.keys) key.value = Vector3d { key.value.x * scale->x, key.value.y * scale->y, key.value.z * scale->z };
}
// transform * the transform at each key time (at time 0 without keys)
TS_API void tsMeshTransform_setTransform_cM43(MeshTransform *self, const Matrix4x3d *transform) {
	std::vector<double> times;
	for(auto &key : self->translate.keys) times.push_back(key.time);
	for(auto &key : self->rotate.keys) times.push_back(key.time);
	for(auto &key : self->scale.keys) times.push_back(key.time);
	if(times.empty()) times.push_back(0.0);
	std::sort(times.begin(), times.end());
	times.erase(std::unique(times.begin(), times.end()), times.end());
	std::vector<Matrix4x3d> products;
	const Vector4d *m[3] = { &transform->row_0, &transform->row_1, &transform->row_2 };
	for(double time : times) {
		Matrix4x3d key = tsMeshTransform_getTransform(self, time), ret;
		const Vector4d *k[3] = { &key.row_0, &key.row_1, &key.row_2 };
		Vector4d *r[3] = { &ret.row_0, &ret.row_1, &ret.row_2 };
		for(int i = 0; i < 3; i++) {
			r[i]->x = m[i]->x * k[0]->x + m[i]->y * k[1]->x + m[i]->z * k[2]->x;
			r[i]->y = m[i]->x * k[0]->y + m[i]->y * k[1]->y + m[i]->z * k[2]->y;
			r[i]->z = m[i]->x * k[0]->z + m[i]->y * k[1]->z + m[i]->z * k[2]->z;
			r[i]->w = m[i]->x * k[0]->w + m[i]->y * k[1]->w + m[i]->z * k[2]->w + m[i]->w;
		}
		products.push_back(ret);
	}
	for(size_t i = 0; i < times.size(); i++) self->set_transform(times[i], products[i]);
}
