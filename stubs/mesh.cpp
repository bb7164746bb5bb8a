// Stand-in for the Ixtevio engine library (IxtevioC): Mesh, MeshNode, MeshGeometry, MeshAttribute,
// MeshIndices, MeshMaterial, MeshJoint, MeshAttachment, MeshAnimation, MeshTransform.
// Not the engine: the mesh objects and their links are kept in memory (stubs/mesh.h), the bound box is
// computed from the positions, the transform keys are interpolated by time (lerp, slerp for rotations),
// a transform matrix is kept as its translate, rotate and scale keys. The work on a geometry is the plainest
// version on its attributes' values (image.h converts their components): normals, tangents, bases (a
// normal and a tangent as one quaternion), islands, triangle order, merged attributes, validation; a file
// or a Stream is Wavefront OBJ text.
#include "mesh.h"
#include "image.h"
#include "stream.h"

#include <array>
#include <functional>
#include <map>
#include <set>
#include <sstream>
#include <strings.h>
#include <tuple>

using namespace ixmesh;

// the unit quaternion of a rotation matrix's rows (math.cpp), through its C function
TS_API void tsQuaterniond_set(Quaterniond *q, const Vector4d *row_0, const Vector4d *row_1, const Vector4d *row_2);

namespace ixmesh {
	
	// the binding's enums that the work below names
	enum { AttributeBasis = 2, AttributeNormal, AttributeTangent, AttributeBinormal, AttributeTexCoord, AttributeWeights, AttributeJoints, AttributeColor, AttributeCrease, AttributeIndex };
	enum { IndicesPoint = 1, IndicesLine = 2, IndicesQuadrilateral = 4, IndicesMaterial = 6, IndicesIsland, IndicesGroup, IndicesJoint, IndicesEdge };
	enum { AxisUnknown = 0, NumAxes = 7, NumBases = 8 };
	
	// -1, 0 or 1 as a is under, equal to or over b
	template <class Type> int order(const Type &a, const Type &b) { return (a < b) ? -1 : (b < a) ? 1 : 0; }
	
	// the objects of a list let go of their owner (all, one, or one for another)
	template <class Type, class Owner> void clear_owned(std::vector<Type*> &list, Owner *Type::*owner) { for(Type *ptr : list) ptr->*owner = nullptr; list.clear(); }
	template <class Type, class Owner> bool remove_owned(std::vector<Type*> &list, Type *ptr, Owner *Type::*owner) {
		if(!remove_ptr(list, ptr)) return false;
		ptr->*owner = nullptr;
		return true;
	}
	template <class Type, class Owner> bool replace_owned(std::vector<Type*> &list, Type *old_ptr, Type *ptr, Owner *Type::*owner, Owner *self) {
		if(!replace_ptr(list, old_ptr, ptr)) return false;
		old_ptr->*owner = nullptr;
		ptr->*owner = self;
		return true;
	}
	// moves an object to the list of an owner, out of the list of its former owner; its index in the list
	template <class Type, class Owner> uint32_t set_owner(Type *self, Owner *Type::*owner, std::vector<Type*> Owner::*list, Owner *ptr, tsBool check) {
		Owner *former = self->*owner;
		if(former && former != ptr) remove_ptr(former->*list, self);
		self->*owner = ptr;
		return ptr ? add_ptr(ptr->*list, self, check) : ~0u;
	}
	// the object at an index, else null
	template <class Type> Type *at(const std::vector<Type*> &list, uint32_t index) { return (index < list.size()) ? list[index] : nullptr; }
	// the index of the first object of a name
	template <class Type> uint32_t find_name(const std::vector<Type*> &list, const char *name) {
		for(size_t i = 0; i < list.size(); i++) if(list[i]->name == ts_str(name)) return (uint32_t)i;
		return ~0u;
	}
	
	// vectors (mesh.h has +, -, * and dot)
	inline Vector3f cross(const Vector3f &a, const Vector3f &b) { return Vector3f { a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x }; }
	inline Vector3f normalize(const Vector3f &a) { float length = std::sqrt(dot(a, a)); return (length > 0.0f) ? a * (1.0f / length) : a; }
	inline Vector3f xyz(const Vector4f &v) { return Vector3f { v.x, v.y, v.z }; }
	
	// affine matrices of three rows (Matrix4x3f, Matrix4x3d)
	template <class Matrix> auto &row(Matrix &m, int i) { return (&m.row_0)[i]; }
	template <class Matrix> Matrix identity() { Matrix ret = {}; ret.row_0.x = ret.row_1.y = ret.row_2.z = 1; return ret; }
	template <class Matrix> Matrix mul(const Matrix &a, const Matrix &b) {
		Matrix ret;
		for(int i = 0; i < 3; i++) {
			const auto &m = row(a, i);
			auto &r = row(ret, i);
			r.x = m.x * b.row_0.x + m.y * b.row_1.x + m.z * b.row_2.x;
			r.y = m.x * b.row_0.y + m.y * b.row_1.y + m.z * b.row_2.y;
			r.z = m.x * b.row_0.z + m.y * b.row_1.z + m.z * b.row_2.z;
			r.w = m.x * b.row_0.w + m.y * b.row_1.w + m.z * b.row_2.w + m.w;
		}
		return ret;
	}
	// the cofactor rows (r1 x r2, r2 x r0, r0 x r1): the inverse transposed times the determinant, which turns normals
	template <class Matrix> void cofactor(const Matrix &m, double c[3][3]) {
		for(int i = 0; i < 3; i++) {
			const auto &a = row(m, (i + 1) % 3), &b = row(m, (i + 2) % 3);
			c[i][0] = (double)a.y * b.z - (double)a.z * b.y;
			c[i][1] = (double)a.z * b.x - (double)a.x * b.z;
			c[i][2] = (double)a.x * b.y - (double)a.y * b.x;
		}
	}
	template <class Matrix> Matrix inverse(const Matrix &m) {
		double c[3][3];
		cofactor(m, c);
		double det = c[0][0] * m.row_0.x + c[0][1] * m.row_0.y + c[0][2] * m.row_0.z, k = (det != 0.0) ? 1.0 / det : 0.0;
		Matrix ret;
		for(int i = 0; i < 3; i++) {
			auto &r = row(ret, i);
			r.x = c[0][i] * k; r.y = c[1][i] * k; r.z = c[2][i] * k;
			r.w = -(r.x * m.row_0.w + r.y * m.row_1.w + r.z * m.row_2.w);
		}
		return ret;
	}
	template <class Matrix, class Vector> Vector point(const Matrix &m, const Vector &p, bool translate = true) {
		Vector ret;
		for(int i = 0; i < 3; i++) {
			const auto &r = row(m, i);
			(&ret.x)[i] = r.x * p.x + r.y * p.y + r.z * p.z + (translate ? r.w : 0);
		}
		return ret;
	}
	
	// the unit quaternion of a rotation matrix (tsQuaterniond_set on its rows), and the rotation matrix of a unit quaternion
	inline Quaternionf to_quaternion(const double m[3][3]) {
		Vector4d rows[3];
		for(int i = 0; i < 3; i++) rows[i] = Vector4d { m[i][0], m[i][1], m[i][2], 0.0 };
		Quaterniond q;
		tsQuaterniond_set(&q, &rows[0], &rows[1], &rows[2]);
		return Quaternionf { (float)q.x, (float)q.y, (float)q.z, (float)q.w };
	}
	inline void to_matrix(const Quaternionf &q, double r[3][3]) {
		double x = q.x, y = q.y, z = q.z, w = q.w;
		r[0][0] = 1.0 - 2.0 * (y * y + z * z); r[0][1] = 2.0 * (x * y - z * w); r[0][2] = 2.0 * (x * z + y * w);
		r[1][0] = 2.0 * (x * y + z * w); r[1][1] = 1.0 - 2.0 * (x * x + z * z); r[1][2] = 2.0 * (y * z - x * w);
		r[2][0] = 2.0 * (x * z - y * w); r[2][1] = 2.0 * (y * z + x * w); r[2][2] = 1.0 - 2.0 * (x * x + y * y);
	}
	// a normal and a tangent (w: the sign of the binormal, cross(normal, tangent)) as the quaternion of the frame
	// (tangent, binormal, normal) with the sign as the sign of w, and back
	inline Quaternionf basis_quaternion(const Vector3f &normal, const Vector4f &tangent) {
		Vector3f n = normalize(normal), t = normalize(xyz(tangent) - n * dot(n, xyz(tangent))), b = cross(n, t);
		double m[3][3] = { { t.x, b.x, n.x }, { t.y, b.y, n.y }, { t.z, b.z, n.z } };
		Quaternionf q = to_quaternion(m);
		if(q.w < 0.0f) q = Quaternionf { -q.x, -q.y, -q.z, -q.w };
		q.w = std::max(q.w, 1e-6f);
		return (tangent.w < 0.0f) ? Quaternionf { -q.x, -q.y, -q.z, -q.w } : q;
	}
	inline void basis_frame(const Quaternionf &q, Vector3f &normal, Vector4f &tangent) {
		double r[3][3];
		to_matrix(q, r);
		normal = Vector3f { (float)r[0][2], (float)r[1][2], (float)r[2][2] };
		tangent = Vector4f { (float)r[0][0], (float)r[1][0], (float)r[2][0], (q.w < 0.0f) ? -1.0f : 1.0f };
	}
	
	// the name of a plain Format, as the table of the formats has it (Unknown for the others)
	inline std::string format_name(uint32_t format) { ImageFormatInfo info = ts_image_format(format); return info.components ? info.name : "Unknown"; }
	// a Format whose components the stand-in converts (not f16)
	inline bool is_plain(uint32_t format) { ImageFormatInfo info = ts_image_format(format); return info.components && !(info.is_float && info.component_size == 2); }
	
	// a component of an attribute's element as a float (normalized integers in [-1, 1] or [0, 1]), and set from one
	inline float get_value(const MeshAttribute *attribute, uint32_t index, uint32_t component) {
		ImageFormatInfo info = ts_image_format(attribute->format);
		return (component < info.components) ? (float)get_normalized(attribute->data.data() + (size_t)attribute->stride() * index, info, component) : 0.0f;
	}
	inline void set_value(MeshAttribute *attribute, uint32_t index, uint32_t component, float value) {
		ImageFormatInfo info = ts_image_format(attribute->format);
		if(component < info.components) set_normalized(attribute->data.data() + (size_t)attribute->stride() * index, info, component, value);
	}
	// the elements as four floats (0 for the components the format has not), and the elements set from vectors
	inline std::vector<Vector4f> get_values(const MeshAttribute *attribute) {
		std::vector<Vector4f> ret(attribute->size);
		for(uint32_t i = 0; i < attribute->size; i++) for(uint32_t j = 0; j < 4; j++) (&ret[i].x)[j] = get_value(attribute, i, j);
		return ret;
	}
	template <class Type> void set_values(MeshAttribute *attribute, const std::vector<Type> &values) {
		attribute->size = (uint32_t)values.size();
		attribute->data.assign((size_t)attribute->stride() * values.size(), 0);
		for(uint32_t i = 0; i < attribute->size; i++) for(uint32_t j = 0; j < sizeof(Type) / sizeof(float); j++) set_value(attribute, i, j, (&values[i].x)[j]);
	}
	inline std::vector<Vector3f> get_points(const MeshAttribute *attribute) {
		std::vector<Vector3f> ret;
		for(const Vector4f &v : get_values(attribute)) ret.push_back(xyz(v));
		return ret;
	}
	// the values of an attribute added after those of self (converted when the formats differ)
	inline void add_values(MeshAttribute *self, const MeshAttribute *attribute) {
		if(self->format == attribute->format) {
			std::vector<uint8_t> data = attribute->data;
			self->data.insert(self->data.end(), data.begin(), data.end());
			self->size += attribute->size;
			return;
		}
		std::vector<Vector4f> values = get_values(self), add = get_values(attribute);
		values.insert(values.end(), add.begin(), add.end());
		set_values(self, values);
	}
	
	// the values of a primitive (Point, Line, Triangle, Quadrilateral, Tetrahedron), of an element of the others
	inline bool is_primitive(uint32_t type) { return type >= IndicesPoint && type <= IndicesTetrahedron; }
	inline uint32_t primitive_size(uint32_t type) { static const uint32_t sizes[] = { 0, 1, 2, 3, 4, 4, 1, 1, 1, 1, 2 }; return (type < 11) ? sizes[type] : 0; }
	inline int compare(const MeshIndices *self, const MeshIndices *indices) { return order(std::tie(self->type, self->data), std::tie(indices->type, indices->data)); }
	// the values of indices after those of self, plus an offset; expand widens the format to hold them
	inline void add_indices(MeshIndices *self, const MeshIndices *indices, uint32_t offset, bool expand) {
		std::vector<uint32_t> data = indices->data;
		for(uint32_t value : data) self->data.push_back(value + offset);
		uint32_t max = self->data.empty() ? 0 : *std::max_element(self->data.begin(), self->data.end());
		if(expand && self->format == FormatRu8 && max > 0xff) self->format = FormatRu16;
		if(expand && self->format == FormatRu16 && max > 0xffff) self->format = FormatRu32;
	}
	// primitives as another type: quadrilaterals and tetrahedra as triangles (outward as MeshSolid makes them),
	// triangles paired at a shared edge into quadrilaterals (with positions, at their longest shared edge; one
	// unpaired repeats its last vertex), the distinct edges as lines or edges, the distinct vertices as points
	inline MeshIndices *to_type(const MeshIndices *self, uint32_t type, const MeshAttribute *position) {
		static const uint32_t edges[][12] = { {}, {}, { 0, 1 }, { 0, 1, 1, 2, 2, 0 }, { 0, 1, 1, 2, 2, 3, 3, 0 }, { 0, 1, 0, 2, 0, 3, 1, 2, 1, 3, 2, 3 } };
		static const uint32_t num_edges[] = { 0, 0, 1, 3, 4, 6 };
		if(!is_primitive(self->type)) return nullptr;
		uint32_t size = primitive_size(self->type);
		const std::vector<uint32_t> &data = self->data;
		size_t num = data.size() / size;
		MeshIndices *ret = new MeshIndices(*self);
		ret->type = type;
		ret->geometry = nullptr;
		ret->data.clear();
		auto add = [&](std::initializer_list<uint32_t> values) { ret->data.insert(ret->data.end(), values); };
		if(type == self->type) ret->data = data;
		else if(type == IndicesTriangle && self->type == IndicesQuadrilateral) for(size_t i = 0; i < num; i++) { const uint32_t *q = &data[i * 4]; add({ q[0], q[1], q[2], q[0], q[2], q[3] }); }
		else if(type == IndicesTriangle && self->type == IndicesTetrahedron) for(size_t i = 0; i < num; i++) { const uint32_t *t = &data[i * 4]; add({ t[0], t[1], t[2], t[0], t[3], t[1], t[1], t[3], t[2], t[2], t[3], t[0] }); }
		else if(type == IndicesQuadrilateral && self->type == IndicesTriangle) {
			std::vector<Vector3f> positions = position ? get_points(position) : std::vector<Vector3f>();
			std::vector<bool> used(num);
			for(size_t i = 0; i < num; i++) {
				if(used[i]) continue;
				used[i] = true;
				const uint32_t *t = &data[i * 3];
				size_t pair = num;
				uint32_t quad[4] = { t[0], t[1], t[2], t[2] };
				float length = -1.0f;
				for(size_t j = i + 1; j < num; j++) for(uint32_t e = 0; e < 3 && !used[j]; e++) for(uint32_t f = 0; f < 3; f++) {
					const uint32_t *s = &data[j * 3], a = t[e], b = t[(e + 1) % 3];
					if(s[f] != b || s[(f + 1) % 3] != a) continue;
					float l = (a < positions.size() && b < positions.size()) ? dot(positions[a] - positions[b], positions[a] - positions[b]) : 0.0f;
					if(l > length) { pair = j; length = l; quad[0] = a; quad[1] = s[(f + 2) % 3]; quad[2] = b; quad[3] = t[(e + 2) % 3]; }
				}
				if(pair < num) used[pair] = true;
				add({ quad[0], quad[1], quad[2], quad[3] });
			}
		}
		else if((type == IndicesLine || type == IndicesEdge) && self->type != IndicesPoint) {
			std::set<std::pair<uint32_t, uint32_t>> done;
			for(size_t i = 0; i < num; i++) for(uint32_t e = 0; e < num_edges[self->type]; e++) {
				uint32_t a = data[i * size + edges[self->type][e * 2]], b = data[i * size + edges[self->type][e * 2 + 1]];
				if(done.insert(std::minmax(a, b)).second) add({ a, b });
			}
		}
		else if(type == IndicesPoint) {
			std::set<uint32_t> done;
			for(size_t i = 0; i < num * size; i++) if(done.insert(data[i]).second) add({ data[i] });
		}
		else { delete ret; return nullptr; }
		return ret;
	}
	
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
		bool remove(const char *type) {
			uint32_t index = find(type);
			if(index != ~0u) list.erase(list.begin() + index);
			return index != ~0u;
		}
		const Parameter *get(uint32_t index, ParameterKind kind) const {
			return (index < list.size() && list[index].kind == kind) ? &list[index] : nullptr;
		}
		// the value of a parameter of a kind, else the value given
		template <class Type> Type get_value(uint32_t index, ParameterKind kind, const Type &value) const {
			const Parameter *parameter = get(index, kind);
			Type ret = value;
			if(parameter) memcpy(&ret, parameter->value, sizeof(ret));
			return ret;
		}
		bool get_bool(uint32_t index, bool value) const { return get_value(index, KindBool, value ? 1.0f : 0.0f) != 0.0f; }
		// a layout or a name of a parameter that has one, else the default given
		const char *get_text(uint32_t index, std::string Parameter::*text, const std::string *value) const {
			const Parameter *parameter = (index < list.size()) ? &list[index] : nullptr;
			bool has = parameter && (text == &Parameter::name ? parameter->kind == KindName : !parameter->layout.empty());
			return ts_ret(has ? parameter->*text : (value ? *value : std::string()));
		}
	};
	inline int compare(const Parameters &a, const Parameters &b) {
		int ret = order(a.list.size(), b.list.size());
		for(size_t i = 0; !ret && i < a.list.size(); i++) {
			const Parameter &p = a.list[i], &q = b.list[i];
			ret = order(std::tie(p.type, p.kind, p.name, p.layout, p.object), std::tie(q.type, q.kind, q.name, q.layout, q.object));
			for(int j = 0; !ret && j < 6; j++) ret = order(p.value[j], q.value[j]);
		}
		return ret;
	}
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
		Matrix4x3d local = identity<Matrix4x3d>(), global = local, pivot = local;
		Vector4f morph = {};
		// moves the node under a parent, out of its former parent's children
		uint32_t set_parent(MeshNode *ptr, tsBool check) { return set_owner(this, &MeshNode::parent, &MeshNode::children, ptr, check); }
		// the local transforms of the node and its children from their global ones (itransform: the inverse of
		// the global transform above the node), and the global ones from the local ones
		void create_local(const Matrix4x3d &itransform) {
			local = mul(itransform, global);
			Matrix4x3d iglobal = inverse(global);
			for(MeshNode *child : children) child->create_local(iglobal);
		}
		void create_global(const Matrix4x3d &transform) {
			global = mul(transform, local);
			for(MeshNode *child : children) child->create_global(global);
		}
	};
	
	struct MeshMaterial {
		std::string name, data;
		MeshGeometry *geometry = nullptr;
		MeshIndices *indices = nullptr;
		Parameters parameters;
	};
	
	struct MeshJoint {
		std::string name;
		MeshNode *node = nullptr;
		MeshGeometry *geometry = nullptr;
		MeshIndices *indices = nullptr;
		Matrix4x3f itransform = identity<Matrix4x3f>();
		BoundBoxf box = {};
		BoundSpheref sphere = {};
	};
	
	struct MeshAttachment {
		std::string name, data;
		uint32_t type = 0;
		MeshNode *node = nullptr;
		Parameters parameters;
		Matrix4x3f transform = identity<Matrix4x3f>();
	};
	
	// interpolation of each key kind (slerp on the shorter arc for rotations), and the largest difference of
	// two values' components (a quaternion and its negation are one rotation)
	template <class Type> Type lerp(const Type &a, const Type &b, float k) {
		Type ret;
		for(size_t i = 0; i < sizeof(Type) / sizeof(a.x); i++) (&ret.x)[i] = (&a.x)[i] + ((&b.x)[i] - (&a.x)[i]) * k;
		return ret;
	}
	inline Quaternionf lerp(const Quaternionf &a, Quaternionf b, float k) {
		float c = a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w;
		if(c < 0.0f) { b = Quaternionf { -b.x, -b.y, -b.z, -b.w }; c = -c; }
		float k0 = 1.0f - k, k1 = k;
		if(c < 0.9999f) {
			float angle = std::acos(c), s = std::sin(angle);
			k0 = std::sin(angle * (1.0f - k)) / s;
			k1 = std::sin(angle * k) / s;
		}
		return Quaternionf { a.x * k0 + b.x * k1, a.y * k0 + b.y * k1, a.z * k0 + b.z * k1, a.w * k0 + b.w * k1 };
	}
	template <class Type> float distance(const Type &a, const Type &b) {
		float ret = 0.0f;
		for(size_t i = 0; i < sizeof(Type) / sizeof(a.x); i++) ret = std::max(ret, (float)std::fabs((&a.x)[i] - (&b.x)[i]));
		return ret;
	}
	inline float distance(const Quaternionf &a, const Quaternionf &b) { return std::min(distance<Quaternionf>(a, b), distance<Quaternionf>(a, Quaternionf { -b.x, -b.y, -b.z, -b.w })); }
	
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
		Type get(double time, const Type &value) const {
			if(keys.empty()) return value;
			if(time <= keys.front().time) return keys.front().value;
			if(time >= keys.back().time) return keys.back().value;
			size_t i = 1;
			while(keys[i].time <= time) i++;
			const Key &k0 = keys[i - 1], &k1 = keys[i];
			return lerp(k0.value, k1.value, (float)((time - k0.time) / (k1.time - k0.time)));
		}
		// removes each key that its neighbours interpolate within the threshold, and a last key equal to the one before
		void optimize(float threshold) {
			for(size_t i = 1; i + 1 < keys.size();) {
				const Key &k0 = keys[i - 1], &k1 = keys[i + 1];
				if(distance(lerp(k0.value, k1.value, (float)((keys[i].time - k0.time) / (k1.time - k0.time))), keys[i].value) <= threshold) keys.erase(keys.begin() + i);
				else i++;
			}
			if(keys.size() == 2 && distance(keys[0].value, keys[1].value) <= threshold) keys.pop_back();
		}
	};
	
	struct MeshTransform {
		Keys<Vector3d> translate;
		Keys<Quaternionf> rotate;
		Keys<Vector3f> scale;
		Keys<Vector4f> morph;
		
		void times(double &min, double &max) const {
			auto add = [&](double time) { min = std::min(min, time); max = std::max(max, time); };
			for(auto &key : translate.keys) add(key.time);
			for(auto &key : rotate.keys) add(key.time);
			for(auto &key : scale.keys) add(key.time);
			for(auto &key : morph.keys) add(key.time);
		}
		bool has_transform() const { return !translate.keys.empty() || !rotate.keys.empty() || !scale.keys.empty(); }
		Vector3d get_translate(double time) const { return translate.get(time, Vector3d { 0.0, 0.0, 0.0 }); }
		Quaternionf get_rotate(double time) const { return rotate.get(time, Quaternionf { 0.0f, 0.0f, 0.0f, 1.0f }); }
		Vector3f get_scale(double time) const { return scale.get(time, Vector3f { 1.0f, 1.0f, 1.0f }); }
		Vector4f get_morph(double time) const { return morph.get(time, Vector4f { 0.0f, 0.0f, 0.0f, 0.0f }); }
		// translate * rotate * scale
		Matrix4x3d get_transform(double time) const {
			Vector3d t = get_translate(time);
			Vector3f s = get_scale(time);
			double r[3][3], tv[3] = { t.x, t.y, t.z };
			to_matrix(get_rotate(time), r);
			Matrix4x3d ret;
			for(int i = 0; i < 3; i++) row(ret, i) = Vector4d { r[i][0] * s.x, r[i][1] * s.y, r[i][2] * s.z, tv[i] };
			return ret;
		}
		// the translate, rotate and scale keys at a time of translate * rotate * scale (a mirror is a negative scale x)
		void set_transform(double time, const Matrix4x3d &transform) {
			double m[3][3], s[3];
			for(int i = 0; i < 3; i++) { m[i][0] = row(transform, i).x; m[i][1] = row(transform, i).y; m[i][2] = row(transform, i).z; }
			for(int j = 0; j < 3; j++) s[j] = std::sqrt(m[0][j] * m[0][j] + m[1][j] * m[1][j] + m[2][j] * m[2][j]);
			double det = m[0][0] * (m[1][1] * m[2][2] - m[1][2] * m[2][1]) - m[0][1] * (m[1][0] * m[2][2] - m[1][2] * m[2][0]) + m[0][2] * (m[1][0] * m[2][1] - m[1][1] * m[2][0]);
			if(det < 0.0) s[0] = -s[0];
			for(int i = 0; i < 3; i++) for(int j = 0; j < 3; j++) m[i][j] /= (s[j] != 0.0) ? s[j] : 1.0;
			translate.set(time, Vector3d { transform.row_0.w, transform.row_1.w, transform.row_2.w });
			rotate.set(time, to_quaternion(m));
			scale.set(time, Vector3f { (float)s[0], (float)s[1], (float)s[2] });
		}
	};
	
	struct MeshAnimation {
		std::string name;
		Mesh *mesh = nullptr;
		std::vector<MeshTransform*> transforms;
		// the local and global transforms and the morphs of the nodes at the time set
		std::vector<Matrix4x3d> locals, globals;
		std::vector<Vector4f> morphs;
		MeshTransform *get(uint32_t node) {
			while(transforms.size() <= node) transforms.push_back(new MeshTransform());
			return transforms[node];
		}
		void times(double &min, double &max) const { for(const MeshTransform *transform : transforms) transform->times(min, max); }
		// the time in the keys' range and the from-to range (looped or clamped); a node's local transform is its
		// keys' transform there, a channel without keys keeping the node's own value (else its own), its global one
		// its parent's (or the root transform) times it
		void set_time(double time, const Matrix4x3d &transform, bool loop, double from, double to) {
			double min = 1e300, max = -1e300;
			times(min, max);
			min = std::max(min, from); max = std::min(max, to);
			if(loop && max > min) time -= std::floor((time - min) / (max - min)) * (max - min);
			else if(min <= max) time = std::min(std::max(time, min), max);
			size_t num = mesh ? mesh->nodes.size() : transforms.size();
			locals.resize(num); globals.resize(num); morphs.resize(num);
			for(size_t i = 0; i < num; i++) {
				const MeshNode *node = mesh ? mesh->nodes[i] : nullptr;
				const MeshTransform *keys = at(transforms, (uint32_t)i);
				locals[i] = node ? node->local : identity<Matrix4x3d>();
				if(keys && keys->has_transform()) {
					MeshTransform own;
					own.set_transform(time, locals[i]);
					if(!keys->translate.keys.empty()) own.translate = keys->translate;
					if(!keys->rotate.keys.empty()) own.rotate = keys->rotate;
					if(!keys->scale.keys.empty()) own.scale = keys->scale;
					locals[i] = own.get_transform(time);
				}
				morphs[i] = (keys && !keys->morph.keys.empty()) ? keys->get_morph(time) : node ? node->morph : Vector4f {};
			}
			std::vector<bool> done(num);
			std::function<void(size_t)> global = [&](size_t i) {
				if(done[i]) return;
				done[i] = true;
				uint32_t parent = (mesh && mesh->nodes[i]->parent) ? find_ptr(mesh->nodes, mesh->nodes[i]->parent) : ~0u;
				if(parent != ~0u) global(parent);
				globals[i] = mul((parent != ~0u) ? globals[parent] : transform, locals[i]);
			};
			for(size_t i = 0; i < num; i++) global(i);
		}
		// the transform of a node at the time set, else the node's own
		Matrix4x3d get_transform(uint32_t node, bool is_global) const {
			const std::vector<Matrix4x3d> &list = is_global ? globals : locals;
			if(node < list.size()) return list[node];
			if(mesh && node < mesh->nodes.size()) return is_global ? mesh->nodes[node]->global : mesh->nodes[node]->local;
			return identity<Matrix4x3d>();
		}
		uint32_t get_node(const MeshNode *node) const { return mesh ? find_ptr(mesh->nodes, node) : ~0u; }
	};
	
	// the bound box of the geometries' boxes in the nodes, by the global transforms that a function gives for
	// each node index: of one node, of one geometry, or of all; for a geometry no node holds, its own box; without nodes, of the geometries;
	// a geometry_box given stands for the geometry's box
	template <class Func> BoundBoxd get_box(const Mesh *mesh, const MeshNode *node, const MeshGeometry *geometry, Func global, const BoundBoxf *geometry_box = nullptr) {
		BoundBoxd ret = {};
		bool empty = true;
		auto add = [&](const BoundBoxf &box, const Matrix4x3d &transform) {
			for(int i = 0; i < 8; i++) {
				Vector3d p = point(transform, Vector3d { (i & 1) ? box.max.x : box.min.x, (i & 2) ? box.max.y : box.min.y, (i & 4) ? box.max.z : box.min.z });
				if(empty) ret.min = ret.max = p;
				empty = false;
				for(int j = 0; j < 3; j++) { (&ret.min.x)[j] = std::min((&ret.min.x)[j], (&p.x)[j]); (&ret.max.x)[j] = std::max((&ret.max.x)[j], (&p.x)[j]); }
			}
		};
		for(size_t i = 0; mesh && i < mesh->nodes.size(); i++) {
			if(node && mesh->nodes[i] != node) continue;
			for(const MeshGeometry *g : mesh->nodes[i]->geometries) if(!geometry || g == geometry) add(geometry_box ? *geometry_box : g->box, global((uint32_t)i));
		}
		if(empty && geometry) add(geometry_box ? *geometry_box : geometry->box, identity<Matrix4x3d>());
		else if(empty && !node && mesh) for(const MeshGeometry *g : mesh->geometries) add(g->box, identity<Matrix4x3d>());
		return ret;
	}
	
	// the bytes that an object keeps (with the objects it holds)
	inline uint64_t memory(const MeshAttribute *attribute) { return sizeof(*attribute) + attribute->data.size(); }
	inline uint64_t memory(const MeshIndices *indices) { return sizeof(*indices) + indices->data.size() * sizeof(uint32_t); }
	inline uint64_t memory(const MeshMaterial *material) { return sizeof(*material) + material->parameters.list.size() * sizeof(Parameter) + material->data.size(); }
	inline uint64_t memory(const MeshAttachment *attachment) { return sizeof(*attachment) + attachment->parameters.list.size() * sizeof(Parameter) + attachment->data.size(); }
	inline uint64_t memory(const MeshJoint *joint) { return sizeof(*joint); }
	inline uint64_t memory(const MeshNode *node) { return sizeof(*node) + (node->children.size() + node->geometries.size() + node->attachments.size()) * sizeof(void*); }
	inline uint64_t memory(const MeshTransform *transform) {
		return sizeof(*transform) + transform->translate.keys.size() * sizeof(Keys<Vector3d>::Key) + transform->rotate.keys.size() * sizeof(Keys<Quaternionf>::Key) +
			transform->scale.keys.size() * sizeof(Keys<Vector3f>::Key) + transform->morph.keys.size() * sizeof(Keys<Vector4f>::Key);
	}
	template <class Type> uint64_t memory(const std::vector<Type*> &list) { uint64_t ret = 0; for(const Type *ptr : list) ret += memory(ptr); return ret; }
	inline uint64_t memory(const MeshAnimation *animation) { return sizeof(*animation) + memory(animation->transforms) + (animation->locals.size() + animation->globals.size()) * sizeof(Matrix4x3d) + animation->morphs.size() * sizeof(Vector4f); }
	inline uint64_t memory(const MeshGeometry *geometry) { return sizeof(*geometry) + memory(geometry->attributes) + memory(geometry->indices) + memory(geometry->materials) + memory(geometry->joints); }
	inline uint64_t memory(const Mesh *mesh) { return sizeof(*mesh) + memory(mesh->nodes) + memory(mesh->geometries) + memory(mesh->animations); }
}

/*****************************************************************************\
 *
 * The work on a geometry's attributes and indices
 *
\*****************************************************************************/

namespace ixmesh {
	
	// the attributes of a type: their number, the index of the one of an index (or the first)
	inline uint32_t count_type(const MeshGeometry *geometry, uint32_t type) {
		return (uint32_t)std::count_if(geometry->attributes.begin(), geometry->attributes.end(), [&](const MeshAttribute *attribute) { return attribute->type == type; });
	}
	inline uint32_t find_attribute(const MeshGeometry *geometry, uint32_t type, uint32_t index = ~0u) {
		for(size_t i = 0; i < geometry->attributes.size(); i++) if(geometry->attributes[i]->type == type && (index == ~0u || geometry->attributes[i]->index == index)) return (uint32_t)i;
		return ~0u;
	}
	inline uint32_t find_indices(const MeshGeometry *geometry, uint32_t type) {
		for(size_t i = 0; i < geometry->indices.size(); i++) if(geometry->indices[i]->type == type) return (uint32_t)i;
		return ~0u;
	}
	// the triangle indices of attributes, one list each: false when one has none, not as many values as the first, or a value past its attribute
	inline bool get_corners(const MeshGeometry *geometry, const std::vector<MeshAttribute*> &attributes, std::vector<MeshIndices*> &indices) {
		indices.clear();
		for(MeshAttribute *attribute : attributes) {
			MeshIndices *ptr = attribute ? geometry->get_indices(attribute, IndicesTriangle) : nullptr;
			if(!ptr || ptr->data.size() != (indices.empty() ? ptr : indices[0])->data.size() || !valid_indices(ptr, attribute->size)) return false;
			indices.push_back(ptr);
		}
		return true;
	}
	// an attribute of a geometry given new values: the one at an index, else a new one with the next index of its type
	template <class Type> uint32_t put_attribute(MeshGeometry *geometry, uint32_t index, uint32_t type, uint32_t format, const std::vector<Type> &values, MeshIndices *indices) {
		MeshAttribute *attribute = at(geometry->attributes, index);
		if(!attribute) {
			attribute = new MeshAttribute();
			attribute->index = count_type(geometry, type);
			geometry->add_attribute(attribute, nullptr);
		}
		attribute->create(type, format, 0);
		set_values(attribute, values);
		attribute->indices = indices;
		geometry->add_indices(indices);
		return find_ptr(geometry->attributes, attribute);
	}
	
	// normals: at each vertex of the positions, the normalized sum of the normals of its triangles; under an angle
	// (degrees), at each corner the normalized sum of those of the triangles at its vertex within that angle of its
	// own, with indices of their own (a normal for each different sum at a vertex)
	inline uint32_t create_normals(MeshGeometry *geometry, float angle, bool force, uint32_t position, bool append) {
		uint32_t index = find_attribute(geometry, AttributeNormal, 0);
		if(index != ~0u && !force && !append) return index;
		MeshAttribute *attribute = geometry->get_position(position);
		std::vector<MeshIndices*> triangles;
		if(!get_corners(geometry, { attribute }, triangles)) return ~0u;
		std::vector<Vector3f> positions = get_points(attribute), faces, normals;
		const std::vector<uint32_t> &corners = triangles[0]->data;
		size_t num = corners.size() / 3 * 3;
		for(size_t i = 0; i < num; i += 3) {
			const Vector3f &p0 = positions[corners[i]], &p1 = positions[corners[i + 1]], &p2 = positions[corners[i + 2]];
			faces.push_back(normalize(cross(p1 - p0, p2 - p0)));
		}
		MeshIndices *indices = triangles[0];
		if(angle >= 180.0f) {
			normals.assign(positions.size(), Vector3f {});
			for(size_t i = 0; i < num; i++) normals[corners[i]] = normals[corners[i]] + faces[i / 3];
			for(Vector3f &normal : normals) normal = normalize(normal);
		} else {
			float limit = std::cos(angle * 3.14159265f / 180.0f);
			// the triangles at each vertex
			std::vector<std::vector<uint32_t>> around(positions.size());
			for(size_t i = 0; i < num; i++) around[corners[i]].push_back((uint32_t)i / 3);
			std::map<std::tuple<uint32_t, float, float, float>, uint32_t> remap;
			indices = new MeshIndices();
			indices->type = IndicesTriangle;
			for(size_t i = 0; i < num; i++) {
				Vector3f sum = {};
				for(uint32_t face : around[corners[i]]) if(dot(faces[face], faces[i / 3]) >= limit) sum = sum + faces[face];
				Vector3f normal = normalize(sum);
				auto it = remap.emplace(std::make_tuple(corners[i], normal.x, normal.y, normal.z), (uint32_t)normals.size()).first;
				if(it->second == normals.size()) normals.push_back(normal);
				indices->data.push_back(it->second);
			}
		}
		return put_attribute(geometry, append ? ~0u : index, AttributeNormal, FormatRGBf32, normals, indices);
	}
	
	// tangents: from the positions and texture coordinates of each triangle, summed at the texture coordinates'
	// vertices and made orthogonal to the normals there; w is the sign of the binormal (cross(normal, tangent))
	inline uint32_t create_tangents(MeshGeometry *geometry, bool force, uint32_t position, uint32_t normal, uint32_t texcoord, bool append) {
		uint32_t index = find_attribute(geometry, AttributeTangent, 0);
		if(index != ~0u && !force && !append) return index;
		if(normal >= geometry->attributes.size() && (normal = find_attribute(geometry, AttributeNormal)) == ~0u) normal = create_normals(geometry, 180.0f, false, position, false);
		std::vector<MeshAttribute*> attributes = { geometry->get_position(position), geometry->get_attribute(normal, AttributeNormal), geometry->get_attribute(texcoord, AttributeTexCoord) };
		std::vector<MeshIndices*> indices;
		if(normal == ~0u || !get_corners(geometry, attributes, indices)) return ~0u;
		std::vector<Vector4f> values[3] = { get_values(attributes[0]), get_values(attributes[1]), get_values(attributes[2]) };
		std::vector<Vector3f> tangents(attributes[2]->size), binormals(tangents.size()), normals(tangents.size());
		const std::vector<uint32_t> &p = indices[0]->data, &n = indices[1]->data, &t = indices[2]->data;
		for(size_t i = 0; i + 2 < p.size(); i += 3) {
			Vector3f e1 = xyz(values[0][p[i + 1]]) - xyz(values[0][p[i]]), e2 = xyz(values[0][p[i + 2]]) - xyz(values[0][p[i]]);
			const Vector4f &t0 = values[2][t[i]], &t1 = values[2][t[i + 1]], &t2 = values[2][t[i + 2]];
			float u1 = t1.x - t0.x, v1 = t1.y - t0.y, u2 = t2.x - t0.x, v2 = t2.y - t0.y, r = u1 * v2 - u2 * v1, k = (r != 0.0f) ? 1.0f / r : 0.0f;
			Vector3f tangent = (e1 * v2 - e2 * v1) * k, binormal = (e2 * u1 - e1 * u2) * k;
			for(size_t j = i; j < i + 3; j++) {
				tangents[t[j]] = tangents[t[j]] + tangent;
				binormals[t[j]] = binormals[t[j]] + binormal;
				normals[t[j]] = normals[t[j]] + xyz(values[1][n[j]]);
			}
		}
		std::vector<Vector4f> ret(tangents.size());
		for(size_t i = 0; i < ret.size(); i++) {
			Vector3f nn = normalize(normals[i]), tt = normalize(tangents[i] - nn * dot(nn, tangents[i]));
			ret[i] = Vector4f { tt.x, tt.y, tt.z, (dot(cross(nn, tt), binormals[i]) < 0.0f) ? -1.0f : 1.0f };
		}
		return put_attribute(geometry, append ? ~0u : index, AttributeTangent, FormatRGBAf32, ret, indices[2]);
	}
	
	// bases: the normal and the tangent at each corner as one quaternion (basis_quaternion) at the tangents' vertices
	inline uint32_t create_basis(MeshGeometry *geometry, float angle, bool force, uint32_t position, uint32_t normal, uint32_t tangent, bool append) {
		uint32_t index = find_attribute(geometry, AttributeBasis, 0);
		if(index != ~0u && !force && !append) return index;
		if(normal >= geometry->attributes.size() && (normal = find_attribute(geometry, AttributeNormal)) == ~0u) normal = create_normals(geometry, angle, false, position, false);
		if(tangent >= geometry->attributes.size() && (tangent = find_attribute(geometry, AttributeTangent)) == ~0u) tangent = create_tangents(geometry, false, position, normal, ~0u, false);
		std::vector<MeshAttribute*> attributes = { geometry->get_attribute(normal, AttributeNormal), geometry->get_attribute(tangent, AttributeTangent) };
		std::vector<MeshIndices*> indices;
		if(normal == ~0u || tangent == ~0u || !get_corners(geometry, attributes, indices)) return ~0u;
		std::vector<Vector4f> normals = get_values(attributes[0]), tangents = get_values(attributes[1]);
		std::vector<Quaternionf> basis(tangents.size());
		for(size_t i = 0; i < indices[1]->data.size(); i++) basis[indices[1]->data[i]] = basis_quaternion(xyz(normals[indices[0]->data[i]]), tangents[indices[1]->data[i]]);
		return put_attribute(geometry, append ? ~0u : index, AttributeBasis, FormatRGBAf32, basis, indices[1]);
	}
	
	// the indices at an index, else the triangles of the position attribute at position
	inline const MeshIndices *get_triangles(const MeshGeometry *geometry, uint32_t index, uint32_t position) {
		return (index < geometry->indices.size()) ? geometry->indices[index] : geometry->get_indices(geometry->get_position(position), IndicesTriangle);
	}
	
	// islands: for each triangle, its island number; triangles in order, a new island when one would pass
	// max_attributes vertices or max_primitives triangles
	inline uint32_t create_islands(MeshGeometry *geometry, uint32_t max_attributes, uint32_t max_primitives, bool force, uint32_t index, uint32_t position, bool append) {
		uint32_t islands = find_indices(geometry, IndicesIsland);
		if(islands != ~0u && !force && !append) return islands;
		const MeshIndices *triangles = get_triangles(geometry, index, position);
		if(!triangles || max_attributes < 3 || max_primitives == 0) return ~0u;
		MeshIndices *ret = (islands != ~0u && !append) ? geometry->indices[islands] : new MeshIndices();
		ret->type = IndicesIsland;
		ret->data.clear();
		std::set<uint32_t> vertices;
		uint32_t island = 0, num = 0;
		for(size_t i = 0; i + 2 < triangles->data.size(); i += 3) {
			const uint32_t *t = &triangles->data[i];
			size_t num_new = !vertices.count(t[0]) + !vertices.count(t[1]) + !vertices.count(t[2]);
			if(num == max_primitives || vertices.size() + num_new > max_attributes) { island++; num = 0; vertices.clear(); }
			vertices.insert(t, t + 3);
			ret->data.push_back(island);
			num++;
		}
		return geometry->add_indices(ret);
	}
	
	// the triangles sorted by their smallest vertex (stably; transparent ones keep their order), each turned to
	// begin there with its winding kept; the triangle and island lists of as many triangles follow
	inline bool optimize_indices(MeshGeometry *geometry, bool transparent, uint32_t index, uint32_t position) {
		const MeshIndices *triangles = get_triangles(geometry, index, position);
		if(!triangles || triangles->type != IndicesTriangle || triangles->data.size() % 3) return false;
		size_t num = triangles->data.size() / 3;
		std::vector<uint32_t> order(num), turn(num), first(num);
		for(size_t i = 0; i < num; i++) {
			const uint32_t *t = &triangles->data[i * 3];
			order[i] = (uint32_t)i;
			turn[i] = (t[1] < t[0] && t[1] <= t[2]) ? 1 : (t[2] < t[0] && t[2] < t[1]) ? 2 : 0;
			first[i] = t[turn[i]];
		}
		if(!transparent) std::stable_sort(order.begin(), order.end(), [&](uint32_t a, uint32_t b) { return first[a] < first[b]; });
		for(MeshIndices *indices : geometry->indices) {
			std::vector<uint32_t> data = indices->data;
			if(indices->type == IndicesTriangle && data.size() == num * 3) {
				for(size_t i = 0; i < num; i++) for(size_t j = 0; j < 3; j++) indices->data[i * 3 + j] = data[order[i] * 3 + (turn[order[i]] + j) % 3];
			}
			else if(indices->type == IndicesIsland && data.size() == num) for(size_t i = 0; i < num; i++) indices->data[i] = data[order[i]];
		}
		return true;
	}
	
	// the distinct combinations of the attributes' elements at the corners that the index lists give: each attribute
	// keeps one element a combination, in the order of their first corners, and the corners index them
	inline std::vector<uint32_t> merge_corners(const std::vector<MeshAttribute*> &attributes, const std::vector<MeshIndices*> &indices) {
		std::map<std::string, uint32_t> remap;
		std::vector<std::vector<uint8_t>> data(attributes.size());
		std::vector<uint32_t> ret;
		for(size_t i = 0; i < indices[0]->data.size(); i++) {
			std::string key;
			for(size_t j = 0; j < attributes.size(); j++) key.append((const char*)attributes[j]->data.data() + (size_t)attributes[j]->stride() * indices[j]->data[i], attributes[j]->stride());
			auto it = remap.emplace(key, (uint32_t)remap.size());
			size_t offset = 0;
			for(size_t j = 0; it.second && j < attributes.size(); offset += attributes[j]->stride(), j++) data[j].insert(data[j].end(), key.begin() + offset, key.begin() + offset + attributes[j]->stride());
			ret.push_back(it.first->second);
		}
		for(size_t j = 0; j < attributes.size(); j++) { attributes[j]->data.swap(data[j]); attributes[j]->size = (uint32_t)remap.size(); }
		return ret;
	}
	// all the attributes on one triangle list: an element for each distinct combination of their elements at a corner
	inline bool optimize_attributes(MeshGeometry *geometry) {
		std::vector<MeshIndices*> indices;
		if(geometry->attributes.empty() || !get_corners(geometry, geometry->attributes, indices)) return false;
		MeshIndices *ret = new MeshIndices(*indices[0]);
		ret->data = merge_corners(geometry->attributes, indices);
		for(MeshIndices *ptr : indices) remove_owned(geometry->indices, ptr, &MeshIndices::geometry);
		for(MeshAttribute *attribute : geometry->attributes) attribute->indices = ret;
		geometry->add_indices(ret);
		return true;
	}
	
	// a geometry's materials of the same parameters as an earlier one are removed, its material indices renumbered
	inline void optimize_materials(MeshGeometry *geometry) {
		std::vector<MeshMaterial*> materials;
		std::vector<uint32_t> remap;
		for(MeshMaterial *material : geometry->materials) {
			uint32_t index = 0;
			while(index < materials.size() && compare(materials[index]->parameters, material->parameters)) index++;
			if(index == materials.size()) materials.push_back(material);
			else material->geometry = nullptr;
			remap.push_back(index);
		}
		geometry->materials.swap(materials);
		for(MeshIndices *indices : geometry->indices) if(indices->type == IndicesMaterial) for(uint32_t &value : indices->data) if(value < remap.size()) value = remap[value];
	}
	
	// the triangles turned to face away from the center of the positions: counterclockwise seen from outside, or clockwise
	inline bool optimize_winding(MeshGeometry *geometry, bool clockwise) {
		MeshAttribute *attribute = geometry->get_position(~0u);
		std::vector<MeshIndices*> triangles;
		if(!get_corners(geometry, { attribute }, triangles) || attribute->size == 0) return false;
		std::vector<Vector3f> positions = get_points(attribute);
		Vector3f center = {};
		for(const Vector3f &p : positions) center = center + p * (1.0f / positions.size());
		size_t num = triangles[0]->data.size() / 3;
		std::vector<bool> flip(num);
		for(size_t i = 0; i < num; i++) {
			const Vector3f &p0 = positions[triangles[0]->data[i * 3]], &p1 = positions[triangles[0]->data[i * 3 + 1]], &p2 = positions[triangles[0]->data[i * 3 + 2]];
			flip[i] = (dot(cross(p1 - p0, p2 - p0), (p0 + p1 + p2) * (1.0f / 3.0f) - center) < 0.0f) != clockwise;
		}
		for(MeshIndices *indices : geometry->indices) {
			if(indices->type == IndicesTriangle && indices->data.size() == num * 3) for(size_t i = 0; i < num; i++) if(flip[i]) std::swap(indices->data[i * 3 + 1], indices->data[i * 3 + 2]);
		}
		return true;
	}
	
	// positions by a transform, normals by its cofactor matrix, tangents and binormals by its 3x3 part, bases as their
	// normals and tangents; false for the other types
	inline bool transform_attribute(MeshAttribute *attribute, const Matrix4x3f &m) {
		uint32_t type = attribute->type;
		if(type != AttributePosition && type != AttributeBasis && type != AttributeNormal && type != AttributeTangent && type != AttributeBinormal) return false;
		double c[3][3];
		cofactor(m, c);
		auto normal = [&](const Vector3f &n) { return normalize(Vector3f { (float)(c[0][0] * n.x + c[0][1] * n.y + c[0][2] * n.z), (float)(c[1][0] * n.x + c[1][1] * n.y + c[1][2] * n.z), (float)(c[2][0] * n.x + c[2][1] * n.y + c[2][2] * n.z) }); };
		std::vector<Vector4f> values = get_values(attribute);
		for(Vector4f &v : values) {
			if(type == AttributeBasis) {
				Vector3f n; Vector4f t;
				basis_frame(Quaternionf { v.x, v.y, v.z, v.w }, n, t);
				Vector3f d = normalize(point(m, xyz(t), false));
				Quaternionf q = basis_quaternion(normal(n), Vector4f { d.x, d.y, d.z, t.w });
				v = Vector4f { q.x, q.y, q.z, q.w };
				continue;
			}
			Vector3f p = (type == AttributePosition) ? point(m, xyz(v)) : (type == AttributeNormal) ? normal(xyz(v)) : normalize(point(m, xyz(v), false));
			v.x = p.x; v.y = p.y; v.z = p.z;
		}
		set_values(attribute, values);
		return true;
	}
	
	// attributes compared by type, size and then values within the threshold, the spatial ones of self transformed first
	inline int compare(const MeshAttribute *self, const MeshAttribute *attribute, const Matrix4x3f &transform, float threshold, bool spatial) {
		int ret = order(std::tie(self->type, self->size), std::tie(attribute->type, attribute->size));
		if(ret) return ret;
		MeshAttribute copy = *self;
		if(spatial) transform_attribute(&copy, transform);
		std::vector<Vector4f> a = get_values(&copy), b = get_values(attribute);
		for(size_t i = 0; i < a.size(); i++) for(int j = 0; j < 4; j++) {
			float d = (&a[i].x)[j] - (&b[i].x)[j];
			if(std::fabs(d) > threshold) return (d < 0.0f) ? -1 : 1;
		}
		return 0;
	}
	inline int compare(const MeshGeometry *self, const MeshGeometry *geometry, const Matrix4x3f &transform, float threshold, bool spatial) {
		int ret = order(std::make_tuple(self->attributes.size(), self->indices.size()), std::make_tuple(geometry->attributes.size(), geometry->indices.size()));
		for(size_t i = 0; !ret && i < self->attributes.size(); i++) ret = compare(self->attributes[i], geometry->attributes[i], transform, threshold, spatial);
		for(size_t i = 0; !ret && i < self->indices.size(); i++) ret = compare(self->indices[i], geometry->indices[i]);
		return ret;
	}
	
	// a normal and a tangent attribute of one size as a basis attribute in a format of four components, and back
	inline bool pack_attributes(MeshAttribute *self, const MeshAttribute *normal, const MeshAttribute *tangent, uint32_t format) {
		if(normal->size != tangent->size || !is_plain(format) || ts_image_format(format).components != 4) return false;
		std::vector<Vector4f> normals = get_values(normal), tangents = get_values(tangent);
		std::vector<Quaternionf> basis(normals.size());
		for(size_t i = 0; i < basis.size(); i++) basis[i] = basis_quaternion(xyz(normals[i]), tangents[i]);
		self->create(AttributeBasis, format, 0);
		set_values(self, basis);
		self->indices = normal->indices;
		return true;
	}
	inline bool unpack_attributes(const MeshAttribute *self, MeshAttribute *normal, MeshAttribute *tangent) {
		if(ts_image_format(self->format).components != 4) return false;
		std::vector<Vector4f> values = get_values(self), tangents(values.size());
		std::vector<Vector3f> normals(values.size());
		for(size_t i = 0; i < values.size(); i++) basis_frame(Quaternionf { values[i].x, values[i].y, values[i].z, values[i].w }, normals[i], tangents[i]);
		normal->create(AttributeNormal, (is_plain(normal->format) && ts_image_format(normal->format).components >= 3) ? normal->format : (uint32_t)FormatRGBf32, 0);
		tangent->create(AttributeTangent, (is_plain(tangent->format) && ts_image_format(tangent->format).components == 4) ? tangent->format : (uint32_t)FormatRGBAf32, 0);
		set_values(normal, normals);
		set_values(tangent, tangents);
		normal->indices = tangent->indices = self->indices;
		return true;
	}
	// each normal with a tangent of its index and indices as one basis attribute, and each basis as a normal and a tangent;
	// remove takes the attributes packed or unpacked away; false when there was none
	inline bool pack_attributes(MeshGeometry *geometry, bool remove) {
		bool ret = false;
		for(MeshAttribute *normal : std::vector<MeshAttribute*>(geometry->attributes)) {
			uint32_t index = (normal->type == AttributeNormal) ? find_attribute(geometry, AttributeTangent, normal->index) : ~0u;
			MeshAttribute *tangent = (index != ~0u) ? geometry->attributes[index] : nullptr;
			if(!tangent || tangent->indices != normal->indices) continue;
			MeshAttribute *basis = new MeshAttribute();
			if(!pack_attributes(basis, normal, tangent, FormatRGBAf32)) continue;
			basis->index = normal->index;
			geometry->add_attribute(basis, basis->indices);
			if(remove) { remove_owned(geometry->attributes, normal, &MeshAttribute::geometry); remove_owned(geometry->attributes, tangent, &MeshAttribute::geometry); }
			ret = true;
		}
		return ret;
	}
	inline bool unpack_attributes(MeshGeometry *geometry, bool remove) {
		bool ret = false;
		for(MeshAttribute *basis : std::vector<MeshAttribute*>(geometry->attributes)) {
			if(basis->type != AttributeBasis) continue;
			MeshAttribute *normal = new MeshAttribute(), *tangent = new MeshAttribute();
			if(!unpack_attributes(basis, normal, tangent)) continue;
			normal->index = tangent->index = basis->index;
			geometry->add_attribute(normal, normal->indices);
			geometry->add_attribute(tangent, tangent->indices);
			if(remove) remove_owned(geometry->attributes, basis, &MeshAttribute::geometry);
			ret = true;
		}
		return ret;
	}
	
	// each primitive list holds whole primitives, and each attribute's indices are under its size
	inline bool validate(const MeshGeometry *geometry) {
		for(const MeshIndices *indices : geometry->indices) if(is_primitive(indices->type) && indices->data.size() % primitive_size(indices->type)) return false;
		for(const MeshAttribute *attribute : geometry->attributes) {
			const MeshIndices *indices = attribute->indices ? attribute->indices : geometry->get_indices(attribute, IndicesTriangle);
			if(indices && !valid_indices(indices, attribute->size)) return false;
		}
		return true;
	}
	
	// the geometries in each node merged into its first one of the same layout (the attributes' types, formats and
	// places of their indices, the indices' types), when no other node holds them: values added, indices offset
	inline bool same_layout(const MeshGeometry *a, const MeshGeometry *b) {
		if(a == b || a->attributes.size() != b->attributes.size() || a->indices.size() != b->indices.size()) return false;
		for(size_t i = 0; i < a->attributes.size(); i++) {
			const MeshAttribute *p = a->attributes[i], *q = b->attributes[i];
			if(!p->indices || p->type != q->type || p->format != q->format || find_ptr(a->indices, p->indices) != find_ptr(b->indices, q->indices)) return false;
		}
		for(size_t i = 0; i < a->indices.size(); i++) if(a->indices[i]->type != b->indices[i]->type) return false;
		return true;
	}
	inline void merge_geometries(Mesh *mesh) {
		for(MeshNode *node : mesh->nodes) {
			for(size_t i = 1; i < node->geometries.size();) {
				MeshGeometry *dest = node->geometries[0], *src = node->geometries[i];
				auto held = [&](const MeshNode *n) { return n != node && find_ptr(n->geometries, src) != ~0u; };
				if(!same_layout(dest, src) || std::any_of(mesh->nodes.begin(), mesh->nodes.end(), held)) { i++; continue; }
				for(size_t j = 0; j < src->indices.size(); j++) {
					auto it = std::find_if(dest->attributes.begin(), dest->attributes.end(), [&](const MeshAttribute *attribute) { return attribute->indices == dest->indices[j]; });
					add_indices(dest->indices[j], src->indices[j], (it != dest->attributes.end()) ? (*it)->size : 0, true);
				}
				for(size_t j = 0; j < src->attributes.size(); j++) add_values(dest->attributes[j], src->attributes[j]);
				node->geometries.erase(node->geometries.begin() + i);
				remove_owned(mesh->geometries, src, &MeshGeometry::mesh);
				dest->create_bounds(~0u);
			}
		}
	}
	// the geometries that compare equal (within the threshold) to an earlier one: the nodes hold the earlier one, the mesh loses them
	inline void optimize_geometries(Mesh *mesh, float threshold) {
		for(size_t i = 0; i < mesh->geometries.size(); i++) {
			for(size_t j = i + 1; j < mesh->geometries.size();) {
				MeshGeometry *geometry = mesh->geometries[i], *same = mesh->geometries[j];
				if(compare(same, geometry, identity<Matrix4x3f>(), threshold, true)) { j++; continue; }
				for(MeshNode *node : mesh->nodes) {
					if(!replace_ptr(node->geometries, same, geometry)) continue;
					auto it = std::find(node->geometries.begin(), node->geometries.end(), geometry);
					if((it = std::find(it + 1, node->geometries.end(), geometry)) != node->geometries.end()) node->geometries.erase(it);
				}
				remove_owned(mesh->geometries, same, &MeshGeometry::mesh);
			}
		}
	}
	// the nodes in depth-first order from the roots (parents before children); the animations' transforms follow their nodes
	inline bool optimize_order(Mesh *mesh) {
		std::vector<MeshNode*> nodes;
		std::function<void(MeshNode*)> add = [&](MeshNode *node) {
			if(find_ptr(mesh->nodes, node) == ~0u || find_ptr(nodes, node) != ~0u) return;
			nodes.push_back(node);
			for(MeshNode *child : node->children) add(child);
		};
		for(MeshNode *node : mesh->nodes) if(find_ptr(mesh->nodes, node->parent) == ~0u) add(node);
		for(MeshNode *node : mesh->nodes) add(node);
		for(MeshAnimation *animation : mesh->animations) {
			if(animation->transforms.empty()) continue;
			std::vector<MeshTransform*> transforms;
			for(MeshNode *node : nodes) {
				uint32_t index = find_ptr(mesh->nodes, node);
				transforms.push_back((index < animation->transforms.size()) ? animation->transforms[index] : new MeshTransform());
			}
			animation->transforms.swap(transforms);
		}
		mesh->nodes.swap(nodes);
		return true;
	}
	
	// Wavefront OBJ text: each geometry an object ("o") of its positions ("v"), first texture coordinates ("vt"),
	// first normals ("vn") and triangles ("f"), with the indices counted from 1 through the whole text
	inline std::string save_obj(const Mesh *mesh) {
		static const char *prefixes[] = { "v", "vt", "vn" };
		static const uint32_t components[] = { 3, 2, 3 };
		std::string ret;
		uint32_t base[3] = { 1, 1, 1 };
		char number[32];
		for(const MeshGeometry *geometry : mesh->geometries) {
			MeshAttribute *attributes[3] = { geometry->get_position(~0u), geometry->get_attribute(~0u, AttributeTexCoord), geometry->get_attribute(~0u, AttributeNormal) };
			MeshIndices *indices[3] = {};
			for(size_t i = 0; i < 3; i++) {
				std::vector<MeshIndices*> list;
				if(attributes[i] && get_corners(geometry, { attributes[0], attributes[i] }, list)) indices[i] = list[1];
			}
			if(!indices[0]) continue;
			ret += "o " + geometry->name + "\n";
			for(size_t i = 0; i < 3; i++) {
				if(!indices[i]) continue;
				for(const Vector4f &v : get_values(attributes[i])) {
					ret += prefixes[i];
					for(uint32_t j = 0; j < components[i]; j++) { snprintf(number, sizeof(number), " %.9g", (&v.x)[j]); ret += number; }
					ret += "\n";
				}
			}
			for(size_t i = 0; i < indices[0]->data.size(); i++) {
				ret += (i % 3) ? " " : "f ";
				ret += std::to_string(base[0] + indices[0]->data[i]);
				if(indices[1] || indices[2]) ret += "/" + (indices[1] ? std::to_string(base[1] + indices[1]->data[i]) : std::string());
				if(indices[2]) ret += "/" + std::to_string(base[2] + indices[2]->data[i]);
				if(i % 3 == 2) ret += "\n";
			}
			for(size_t i = 0; i < 3; i++) if(indices[i]) base[i] += attributes[i]->size;
		}
		return ret;
	}
	// a geometry and a node for each object ("o" or "g"), of the positions, texture coordinates and normals that its
	// faces use (polygons as triangle fans); false for a face past the values or no faces
	inline bool load_obj(Mesh *mesh, const std::string &text) {
		static const uint32_t types[] = { AttributePosition, AttributeTexCoord, AttributeNormal };
		static const uint32_t formats[] = { FormatRGBf32, FormatRGf32, FormatRGBf32 };
		static const char *names[] = { "position", "texcoord", "normal" };
		struct Object { std::string name; std::vector<int64_t> corners[3]; };
		std::vector<Vector4f> values[3];
		std::vector<Object> objects(1);
		std::istringstream lines(text);
		std::string line, word;
		while(std::getline(lines, line)) {
			std::istringstream words(line);
			if(!(words >> word)) continue;
			if(word == "v" || word == "vt" || word == "vn") {
				Vector4f v = {};
				words >> v.x >> v.y >> v.z;
				values[(word == "v") ? 0 : (word == "vt") ? 1 : 2].push_back(v);
			}
			else if(word == "o" || word == "g") {
				if(!objects.back().corners[0].empty()) objects.emplace_back();
				std::getline(words >> std::ws, objects.back().name);
			}
			else if(word == "f") {
				std::vector<std::array<int64_t, 3>> face;
				while(words >> word) {
					std::array<int64_t, 3> corner = { -1, -1, -1 };
					const char *str = word.c_str();
					for(int i = 0; i < 3 && str; i++) {
						long long index = (*str && *str != '/') ? strtoll(str, nullptr, 10) : 0;
						if(index) corner[i] = (index < 0) ? (int64_t)values[i].size() + index : index - 1;
						str = strchr(str, '/');
						if(str) str++;
					}
					face.push_back(corner);
				}
				for(size_t i = 2; i < face.size(); i++) for(size_t j : { (size_t)0, i - 1, i }) for(int k = 0; k < 3; k++) objects.back().corners[k].push_back(face[j][k]);
			}
		}
		*mesh = Mesh();
		for(const Object &object : objects) {
			if(object.corners[0].empty()) continue;
			MeshGeometry *geometry = new MeshGeometry();
			geometry->name = object.name;
			for(int i = 0; i < 3; i++) {
				std::map<int64_t, uint32_t> remap;
				std::vector<Vector4f> used;
				MeshIndices *indices = new MeshIndices();
				indices->type = IndicesTriangle;
				for(int64_t index : object.corners[i]) {
					if(index < 0 || index >= (int64_t)values[i].size()) break;
					auto it = remap.emplace(index, (uint32_t)used.size()).first;
					if(it->second == used.size()) used.push_back(values[i][index]);
					indices->data.push_back(it->second);
				}
				if(indices->data.size() < object.corners[i].size()) { if(i == 0) return false; continue; }
				geometry->attributes[put_attribute(geometry, ~0u, types[i], formats[i], used, indices)]->name = names[i];
			}
			geometry->create_bounds(~0u);
			mesh->add_geometry(geometry, 0);
			MeshNode *node = new MeshNode();
			node->name = object.name;
			node->mesh = mesh;
			mesh->nodes.push_back(node);
			node->geometries.push_back(geometry);
		}
		return !mesh->geometries.empty();
	}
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
TS_API uint32_t tsMesh_findNode_cs(const Mesh *self, const char *name) { return find_name(self->nodes, name); }
TS_API uint32_t tsMesh_getNumNodes(const Mesh *self) { return (uint32_t)self->nodes.size(); }
TS_API MeshNode *tsMesh_getNode_cu(const Mesh *self, uint32_t index) { return at(self->nodes, index); }

TS_API uint32_t tsMesh_addGeometry_MGb(Mesh *self, MeshGeometry *geometry, tsBool check) { return self->add_geometry(geometry, check); }
TS_API uint32_t tsMesh_addGeometry_MGMNb(Mesh *self, MeshGeometry *geometry, MeshNode *node, tsBool check) { add_ptr(node->geometries, geometry, check); return self->add_geometry(geometry, check); }
TS_API uint32_t tsMesh_getNumGeometries(const Mesh *self) { return (uint32_t)self->geometries.size(); }
TS_API MeshGeometry *tsMesh_getGeometry_cu(const Mesh *self, uint32_t index) { return at(self->geometries, index); }
TS_API uint64_t tsMesh_getNumGeometryPrimitives(const Mesh *self) {
	uint64_t ret = 0;
	for(MeshGeometry *geometry : self->geometries) {
		MeshIndices *indices = geometry->get_indices(geometry->get_position(~0u), IndicesTriangle);
		if(indices) ret += indices->data.size() / 3;
	}
	return ret;
}

TS_API uint32_t tsMesh_getNumAnimations(const Mesh *self) { return (uint32_t)self->animations.size(); }

TS_API void tsMesh_clear(Mesh *self) { *self = Mesh(); }
TS_API void tsMesh_clearNodes(Mesh *self) { clear_owned(self->nodes, &MeshNode::mesh); }
TS_API void tsMesh_reserveNodes(Mesh *self, uint32_t num_nodes) { self->nodes.reserve(num_nodes); }
TS_API tsBool tsMesh_removeNode(Mesh *self, MeshNode *node) { return remove_owned(self->nodes, node, &MeshNode::mesh); }
TS_API void tsMesh_createLocalTransforms(Mesh *self, const Matrix4x3d *itransform) { for(MeshNode *node : self->nodes) if(!node->parent) node->create_local(*itransform); }
TS_API void tsMesh_createGlobalTransforms(Mesh *self, const Matrix4x3d *transform) { for(MeshNode *node : self->nodes) if(!node->parent) node->create_global(*transform); }

TS_API void tsMesh_clearGeometries(Mesh *self) { clear_owned(self->geometries, &MeshGeometry::mesh); }
TS_API void tsMesh_reserveGeometries(Mesh *self, uint32_t num_geometries) { self->geometries.reserve(num_geometries); }
TS_API tsBool tsMesh_removeGeometry(Mesh *self, MeshGeometry *geometry) { return remove_owned(self->geometries, geometry, &MeshGeometry::mesh); }
TS_API tsBool tsMesh_replaceGeometry(Mesh *self, MeshGeometry *old_geometry, MeshGeometry *geometry) { return replace_owned(self->geometries, old_geometry, geometry, &MeshGeometry::mesh, self); }
TS_API uint32_t tsMesh_findGeometry_ccMG(const Mesh *self, const MeshGeometry *geometry) { return find_ptr(self->geometries, geometry); }
TS_API uint32_t tsMesh_findGeometry_cs(const Mesh *self, const char *name) { return find_name(self->geometries, name); }
TS_API tsBool tsMesh_hasGeometryIndices(const Mesh *self, uint32_t type) { return std::any_of(self->geometries.begin(), self->geometries.end(), [&](const MeshGeometry *geometry) { return find_indices(geometry, type) != ~0u; }); }
TS_API tsBool tsMesh_hasGeometryAttribute(const Mesh *self, uint32_t type) { return std::any_of(self->geometries.begin(), self->geometries.end(), [&](const MeshGeometry *geometry) { return find_attribute(geometry, type) != ~0u; }); }
TS_API uint64_t tsMesh_getNumGeometryPositions(const Mesh *self) {
	uint64_t ret = 0;
	for(MeshGeometry *geometry : self->geometries) if(MeshAttribute *attribute = geometry->get_position(~0u)) ret += attribute->size;
	return ret;
}

TS_API void tsMesh_clearAnimations(Mesh *self) { clear_owned(self->animations, &MeshAnimation::mesh); }
TS_API void tsMesh_reserveAnimations(Mesh *self, uint32_t num_animations) { self->animations.reserve(num_animations); }
TS_API uint32_t tsMesh_addAnimation(Mesh *self, MeshAnimation *animation, tsBool check) { animation->mesh = self; return add_ptr(self->animations, animation, check); }
TS_API tsBool tsMesh_removeAnimation(Mesh *self, MeshAnimation *animation) { return remove_owned(self->animations, animation, &MeshAnimation::mesh); }
TS_API tsBool tsMesh_replaceAnimation(Mesh *self, MeshAnimation *old_animation, MeshAnimation *animation) { return replace_owned(self->animations, old_animation, animation, &MeshAnimation::mesh, self); }
TS_API uint32_t tsMesh_findAnimation_ccMA(const Mesh *self, const MeshAnimation *animation) { return find_ptr(self->animations, animation); }
TS_API uint32_t tsMesh_findAnimation_cs(const Mesh *self, const char *name) { return find_name(self->animations, name); }
TS_API MeshAnimation *tsMesh_getAnimation_cu(const Mesh *self, uint32_t index) { return at(self->animations, index); }

// the bound boxes of the geometries by the global transforms of the nodes
static Matrix4x3d node_global(const Mesh *self, uint32_t index) { return self->nodes[index]->global; }
TS_API BoundBoxd tsMesh_getBoundBox_c(const Mesh *self) { return get_box(self, nullptr, nullptr, [&](uint32_t index) { return node_global(self, index); }); }
TS_API BoundBoxd tsMesh_getBoundBox_ccMN(const Mesh *self, const MeshNode *node) { return get_box(self, node, nullptr, [&](uint32_t index) { return node_global(self, index); }); }
TS_API BoundBoxd tsMesh_getBoundBox_ccMG(const Mesh *self, const MeshGeometry *geometry) { return get_box(self, nullptr, geometry, [&](uint32_t index) { return node_global(self, index); }); }

// the axes (front, right, up) of each Basis: right-handed ones have cross(right, up) = front
static const uint32_t bases[NumBases][3] = { { 0, 0, 0 }, { 2, 3, 1 }, { 3, 1, 2 }, { 1, 2, 3 }, { 5, 3, 1 }, { 6, 1, 2 }, { 4, 2, 3 }, { 5, 1, 3 } };
static const char *axis_names[NumAxes] = { "Unknown", "PX", "PY", "PZ", "NX", "NY", "NZ" };
static const char *basis_names[NumBases] = { "Unknown", "XUpRight", "YUpRight", "ZUpRight", "XUpLeft", "YUpLeft", "ZUpLeft", "ZUpMaya" };
// three axes of three different lines
TS_API tsBool tsMesh_setBasis_MAMAMA(Mesh *self, uint32_t front, uint32_t right, uint32_t up) {
	if(front - 1 > 5 || right - 1 > 5 || up - 1 > 5 || (front - 1) % 3 == (right - 1) % 3 || (front - 1) % 3 == (up - 1) % 3 || (right - 1) % 3 == (up - 1) % 3) return 0;
	self->front = front; self->right = right; self->up = up;
	return 1;
}
TS_API tsBool tsMesh_setBasis_MB(Mesh *self, uint32_t basis) { return basis < NumBases && tsMesh_setBasis_MAMAMA(self, bases[basis][0], bases[basis][1], bases[basis][2]); }
TS_API uint32_t tsMesh_getFrontAxis(const Mesh *self) { return self->front; }
TS_API uint32_t tsMesh_getRightAxis(const Mesh *self) { return self->right; }
TS_API uint32_t tsMesh_getUpAxis(const Mesh *self) { return self->up; }
TS_API uint32_t tsMesh_getBasis(const Mesh *self) {
	for(uint32_t i = 1; i < NumBases; i++) if(bases[i][0] == self->front && bases[i][1] == self->right && bases[i][2] == self->up) return i;
	return 0;
}
TS_API const char *tsMesh_getFrontAxisName(const Mesh *self) { return axis_names[(self->front < NumAxes) ? self->front : 0]; }
TS_API const char *tsMesh_getRightAxisName(const Mesh *self) { return axis_names[(self->right < NumAxes) ? self->right : 0]; }
TS_API const char *tsMesh_getUpAxisName(const Mesh *self) { return axis_names[(self->up < NumAxes) ? self->up : 0]; }
TS_API const char *tsMesh_getBasisName(const Mesh *self) { return basis_names[tsMesh_getBasis(self)]; }

static bool is_obj(const char *name) { std::string str = ts_str(name); return str.size() > 4 && strcasecmp(str.c_str() + str.size() - 4, ".obj") == 0; }

// load and save read and write Wavefront OBJ (load_obj, save_obj): a file of that extension, or a Stream; info loads as load does, and the mesh is not loaded
TS_API tsBool tsMesh_load_sMFA(Mesh *self, const char *name, uint32_t flags, void **async) {
	(void)flags; (void)async;
	std::string data;
	return is_obj(name) && ts_read_file(name, data) && (self->loaded = load_obj(self, data));
}
TS_API tsBool tsMesh_load_StMFA(Mesh *self, Stream *stream, uint32_t flags, void **async) { (void)flags; (void)async; return self->loaded = load_obj(self, ts_read_stream(stream)); }
TS_API tsBool tsMesh_load_cSMFA(Mesh *self, const String *name, uint32_t flags, void **async) { return tsMesh_load_sMFA(self, ts_cstr(name), flags, async); }
TS_API tsBool tsMesh_load_sA(Mesh *self, const char *name, void **async) { return tsMesh_load_sMFA(self, name, 0, async); }
TS_API tsBool tsMesh_load_cSA(Mesh *self, const String *name, void **async) { return tsMesh_load_sMFA(self, ts_cstr(name), 0, async); }
TS_API tsBool tsMesh_load_StA(Mesh *self, Stream *stream, void **async) { return tsMesh_load_StMFA(self, stream, 0, async); }
TS_API tsBool tsMesh_info_sMFA(Mesh *self, const char *name, uint32_t flags, void **async) { tsBool ret = tsMesh_load_sMFA(self, name, flags, async); self->loaded = false; return ret; }
TS_API tsBool tsMesh_info_StMFA(Mesh *self, Stream *stream, uint32_t flags, void **async) { tsBool ret = tsMesh_load_StMFA(self, stream, flags, async); self->loaded = false; return ret; }
TS_API tsBool tsMesh_info_cSMFA(Mesh *self, const String *name, uint32_t flags, void **async) { return tsMesh_info_sMFA(self, ts_cstr(name), flags, async); }
TS_API tsBool tsMesh_info_sA(Mesh *self, const char *name, void **async) { return tsMesh_info_sMFA(self, name, 0, async); }
TS_API tsBool tsMesh_info_cSA(Mesh *self, const String *name, void **async) { return tsMesh_info_sMFA(self, ts_cstr(name), 0, async); }
TS_API tsBool tsMesh_info_StA(Mesh *self, Stream *stream, void **async) { return tsMesh_info_StMFA(self, stream, 0, async); }
TS_API tsBool tsMesh_isLoaded(const Mesh *self) { return self->loaded; }
TS_API tsBool tsMesh_save_csMF(const Mesh *self, const char *name, uint32_t flags) { (void)flags; return is_obj(name) && ts_write_file(name, save_obj(self)); }
TS_API tsBool tsMesh_save_ccSMF(const Mesh *self, const String *name, uint32_t flags) { return tsMesh_save_csMF(self, ts_cstr(name), flags); }
TS_API tsBool tsMesh_save_cStMF(const Mesh *self, Stream *stream, uint32_t flags) { (void)flags; std::string data = save_obj(self); return stream->write(data.data(), data.size()) == data.size(); }

// the work of each geometry: true when each one succeeds
template <class Func> static tsBool each_geometry(Mesh *self, Func func) { return std::all_of(self->geometries.begin(), self->geometries.end(), func); }
TS_API tsBool tsMesh_createBounds_bA(Mesh *self, tsBool force, void **async) { (void)force; (void)async; return each_geometry(self, [](MeshGeometry *geometry) { return geometry->create_bounds(~0u); }); }
TS_API tsBool tsMesh_createBounds_A(Mesh *self, void **async) { return tsMesh_createBounds_bA(self, 0, async); }
TS_API tsBool tsMesh_createBasis_fbA(Mesh *self, float angle, tsBool force, void **async) { (void)async; return each_geometry(self, [&](MeshGeometry *geometry) { return create_basis(geometry, angle, force, ~0u, ~0u, ~0u, false) != ~0u; }); }
TS_API tsBool tsMesh_createBasis_fA(Mesh *self, float angle, void **async) { return tsMesh_createBasis_fbA(self, angle, 0, async); }
TS_API tsBool tsMesh_createBasis_bA(Mesh *self, tsBool force, void **async) { return tsMesh_createBasis_fbA(self, 180.0f, force, async); }
TS_API tsBool tsMesh_createBasis_A(Mesh *self, void **async) { return tsMesh_createBasis_fbA(self, 180.0f, 0, async); }
TS_API tsBool tsMesh_createNormals_fbA(Mesh *self, float angle, tsBool force, void **async) { (void)async; return each_geometry(self, [&](MeshGeometry *geometry) { return create_normals(geometry, angle, force, ~0u, false) != ~0u; }); }
TS_API tsBool tsMesh_createNormals_fA(Mesh *self, float angle, void **async) { return tsMesh_createNormals_fbA(self, angle, 0, async); }
TS_API tsBool tsMesh_createNormals_bA(Mesh *self, tsBool force, void **async) { return tsMesh_createNormals_fbA(self, 180.0f, force, async); }
TS_API tsBool tsMesh_createNormals_A(Mesh *self, void **async) { return tsMesh_createNormals_fbA(self, 180.0f, 0, async); }
TS_API tsBool tsMesh_createTangents_bA(Mesh *self, tsBool force, void **async) { (void)async; return each_geometry(self, [&](MeshGeometry *geometry) { return create_tangents(geometry, force, ~0u, ~0u, ~0u, false) != ~0u; }); }
TS_API tsBool tsMesh_createTangents_A(Mesh *self, void **async) { return tsMesh_createTangents_bA(self, 0, async); }
TS_API tsBool tsMesh_createIslands_uubA(Mesh *self, uint32_t max_attributes, uint32_t max_primitives, tsBool force, void **async) {
	(void)async; return each_geometry(self, [&](MeshGeometry *geometry) { return create_islands(geometry, max_attributes, max_primitives, force, ~0u, ~0u, false) != ~0u; });
}
TS_API tsBool tsMesh_createIslands_uuA(Mesh *self, uint32_t max_attributes, uint32_t max_primitives, void **async) { return tsMesh_createIslands_uubA(self, max_attributes, max_primitives, 0, async); }
TS_API tsBool tsMesh_optimizeIndices_ubA(Mesh *self, uint32_t cache, tsBool transparent, void **async) { (void)cache; (void)async; return each_geometry(self, [&](MeshGeometry *geometry) { return optimize_indices(geometry, transparent, ~0u, ~0u); }); }
TS_API tsBool tsMesh_optimizeIndices_uA(Mesh *self, uint32_t cache, void **async) { return tsMesh_optimizeIndices_ubA(self, cache, 0, async); }
TS_API tsBool tsMesh_optimizeIndices_A(Mesh *self, void **async) { return tsMesh_optimizeIndices_ubA(self, 32, 0, async); }
TS_API tsBool tsMesh_optimizeAttributes(Mesh *self, void **async) { (void)async; return each_geometry(self, optimize_attributes); }
TS_API void tsMesh_optimizeMaterials(Mesh *self) { for(MeshGeometry *geometry : self->geometries) optimize_materials(geometry); }
TS_API tsBool tsMesh_optimizeWinding(Mesh *self, tsBool clockwise) { return each_geometry(self, [&](MeshGeometry *geometry) { return optimize_winding(geometry, clockwise); }); }
TS_API void tsMesh_optimizeGeometries(Mesh *self, float threshold, uint32_t depth) { (void)depth; optimize_geometries(self, threshold); }
TS_API void tsMeshAnimation_optimizeTransforms(MeshAnimation *self, float threshold);
TS_API void tsMesh_optimizeAnimations(Mesh *self, float threshold) { for(MeshAnimation *animation : self->animations) tsMeshAnimation_optimizeTransforms(animation, threshold); }
TS_API tsBool tsMesh_optimizeOrder(Mesh *self) { return optimize_order(self); }
TS_API void tsMesh_mergeGeometries(Mesh *self) { merge_geometries(self); }
// true when a geometry packed or unpacked
TS_API tsBool tsMesh_packAttributes(Mesh *self, tsBool remove) { bool ret = false; for(MeshGeometry *geometry : self->geometries) ret |= pack_attributes(geometry, remove); return ret; }
TS_API tsBool tsMesh_unpackAttributes(Mesh *self, tsBool remove) { bool ret = false; for(MeshGeometry *geometry : self->geometries) ret |= unpack_attributes(geometry, remove); return ret; }
// the nodes' translations, the geometries' positions and the animations' translate keys scaled
TS_API void tsMeshNode_setTransform(MeshNode *self, const Vector3d *scale);
TS_API void tsMeshAnimation_setTransform_cV3(MeshAnimation *self, const Vector3d *scale);
TS_API tsBool tsMeshGeometry_setTransform_cV3(MeshGeometry *self, const Vector3f *scale);
TS_API tsBool tsMesh_setTransform(Mesh *self, const Vector3d *scale) {
	Vector3f s = { (float)scale->x, (float)scale->y, (float)scale->z };
	for(MeshNode *node : self->nodes) tsMeshNode_setTransform(node, scale);
	for(MeshAnimation *animation : self->animations) tsMeshAnimation_setTransform_cV3(animation, scale);
	return each_geometry(self, [&](MeshGeometry *geometry) { return tsMeshGeometry_setTransform_cV3(geometry, &s); });
}
TS_API uint64_t tsMesh_getMemory(const Mesh *self) { return memory(self); }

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
TS_API MeshNode *tsMeshNode_getChild_cu(const MeshNode *self, uint32_t index) { return at(self->children, index); }
TS_API uint32_t tsMeshNode_addGeometry(MeshNode *self, MeshGeometry *geometry, tsBool check) { return add_ptr(self->geometries, geometry, check); }
TS_API uint32_t tsMeshNode_addAttachment(MeshNode *self, MeshAttachment *attachment, tsBool check) { return set_owner(attachment, &MeshAttachment::node, &MeshNode::attachments, self, check); }

// clear lets the children go and keeps the node in its parent and its mesh
TS_API void tsMeshNode_releaseChildren(MeshNode *self) { clear_owned(self->children, &MeshNode::parent); }
TS_API void tsMeshNode_clear(MeshNode *self) {
	tsMeshNode_releaseChildren(self);
	MeshNode node;
	node.mesh = self->mesh; node.parent = self->parent;
	*self = node;
}
// a copy of the node and its children in a mesh, without a parent; the copies hold the same geometries and attachments
TS_API MeshNode *tsMeshNode_clone(const MeshNode *self, Mesh *mesh) {
	MeshNode *ret = new MeshNode(*self);
	ret->parent = nullptr; ret->mesh = nullptr;
	ret->children.clear();
	if(mesh) tsMesh_addNode(mesh, ret, 1);
	for(MeshNode *child : self->children) tsMeshNode_clone(child, mesh)->set_parent(ret, 1);
	return ret;
}
TS_API void tsMeshNode_setMesh(MeshNode *self, Mesh *mesh, tsBool check) { set_owner(self, &MeshNode::mesh, &Mesh::nodes, mesh, check); }
TS_API Mesh *tsMeshNode_getMesh_c(const MeshNode *self) { return self->mesh; }
TS_API void tsMeshNode_reserveChildren(MeshNode *self, uint32_t num_children) { self->children.reserve(num_children); }
TS_API tsBool tsMeshNode_removeChild(MeshNode *self, MeshNode *child) { return remove_owned(self->children, child, &MeshNode::parent); }
TS_API uint32_t tsMeshNode_findChild(const MeshNode *self, const MeshNode *child) { return find_ptr(self->children, child); }
TS_API void tsMeshNode_clearGeometries(MeshNode *self) { self->geometries.clear(); }
TS_API void tsMeshNode_reserveGeometries(MeshNode *self, uint32_t num_geometries) { self->geometries.reserve(num_geometries); }
TS_API tsBool tsMeshNode_removeGeometry(MeshNode *self, const MeshGeometry *geometry) { return remove_ptr(self->geometries, geometry); }
TS_API tsBool tsMeshNode_replaceGeometry(MeshNode *self, const MeshGeometry *old_geometry, MeshGeometry *geometry) { return replace_ptr(self->geometries, old_geometry, geometry); }
TS_API uint32_t tsMeshNode_findGeometry(const MeshNode *self, const MeshGeometry *geometry) { return find_ptr(self->geometries, geometry); }
TS_API uint32_t tsMeshNode_getNumGeometries(const MeshNode *self) { return (uint32_t)self->geometries.size(); }
TS_API MeshGeometry *tsMeshNode_getGeometry_cu(const MeshNode *self, uint32_t index) { return at(self->geometries, index); }
TS_API void tsMeshNode_clearAttachments(MeshNode *self) { clear_owned(self->attachments, &MeshAttachment::node); }
TS_API void tsMeshNode_reserveAttachments(MeshNode *self, uint32_t num_attachments) { self->attachments.reserve(num_attachments); }
TS_API tsBool tsMeshNode_removeAttachment(MeshNode *self, MeshAttachment *attachment) { return remove_owned(self->attachments, attachment, &MeshAttachment::node); }
TS_API tsBool tsMeshNode_replaceAttachment(MeshNode *self, MeshAttachment *old_attachment, MeshAttachment *attachment) { return replace_owned(self->attachments, old_attachment, attachment, &MeshAttachment::node, self); }
TS_API uint32_t tsMeshNode_findAttachment_ccMA(const MeshNode *self, const MeshAttachment *attachment) { return find_ptr(self->attachments, attachment); }
TS_API uint32_t tsMeshNode_findAttachment_cs(const MeshNode *self, const char *name) { return find_name(self->attachments, name); }
TS_API uint32_t tsMeshNode_getNumAttachments(const MeshNode *self) { return (uint32_t)self->attachments.size(); }
TS_API MeshAttachment *tsMeshNode_getAttachment_cu(const MeshNode *self, uint32_t index) { return at(self->attachments, index); }
TS_API void tsMeshNode_setLocalTransform(MeshNode *self, const Matrix4x3d *transform) { self->local = *transform; }
TS_API Matrix4x3d tsMeshNode_getLocalTransform(const MeshNode *self) { return self->local; }
TS_API void tsMeshNode_setGlobalTransform(MeshNode *self, const Matrix4x3d *transform) { self->global = *transform; }
TS_API Matrix4x3d tsMeshNode_getGlobalTransform(const MeshNode *self) { return self->global; }
TS_API void tsMeshNode_setPivotTransform(MeshNode *self, const Matrix4x3d *transform) { self->pivot = *transform; }
TS_API Matrix4x3d tsMeshNode_getPivotTransform(const MeshNode *self) { return self->pivot; }
TS_API void tsMeshNode_setMorphTransform(MeshNode *self, const Vector4f *transform) { self->morph = *transform; }
TS_API Vector4f tsMeshNode_getMorphTransform(const MeshNode *self) { return self->morph; }
TS_API void tsMeshNode_createLocalTransforms(MeshNode *self, const Matrix4x3d *itransform) { self->create_local(*itransform); }
TS_API void tsMeshNode_createGlobalTransforms(MeshNode *self, const Matrix4x3d *transform) { self->create_global(*transform); }
// the translations of the local, global and pivot transforms scaled
TS_API void tsMeshNode_setTransform(MeshNode *self, const Vector3d *scale) {
	for(Matrix4x3d *m : { &self->local, &self->global, &self->pivot }) { m->row_0.w *= scale->x; m->row_1.w *= scale->y; m->row_2.w *= scale->z; }
}
TS_API uint64_t tsMeshNode_getMemory(const MeshNode *self) { return memory(self); }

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

TS_API uint32_t tsMeshGeometry_addAttribute_MAb(MeshGeometry *self, MeshAttribute *attribute, tsBool check) { return self->add_attribute(attribute, nullptr, check); }
TS_API uint32_t tsMeshGeometry_addAttribute_MAMIb(MeshGeometry *self, MeshAttribute *attribute, MeshIndices *indices, tsBool check) { return self->add_attribute(attribute, indices, check); }
TS_API uint32_t tsMeshGeometry_getNumAttributes_c(const MeshGeometry *self) { return (uint32_t)self->attributes.size(); }
TS_API uint32_t tsMeshGeometry_getNumAttributes_cMAT(const MeshGeometry *self, uint32_t type) { return count_type(self, type); }
TS_API uint32_t tsMeshGeometry_getNumAttributes_ccMI(const MeshGeometry *self, const MeshIndices *indices) {
	return (uint32_t)std::count_if(self->attributes.begin(), self->attributes.end(), [&](const MeshAttribute *attribute) { return attribute->indices == indices; });
}
TS_API MeshAttribute *tsMeshGeometry_getAttribute_cu(const MeshGeometry *self, uint32_t index) { return at(self->attributes, index); }
TS_API MeshAttribute *tsMeshGeometry_getAttribute_cMATu(const MeshGeometry *self, uint32_t type, uint32_t index) { return at(self->attributes, find_attribute(self, type, index)); }
TS_API MeshIndices *tsMeshGeometry_getIndices_cMIT(const MeshGeometry *self, uint32_t type) { return at(self->indices, find_indices(self, type)); }
TS_API MeshIndices *tsMeshGeometry_getIndices_cu(const MeshGeometry *self, uint32_t index) { return at(self->indices, index); }
TS_API uint32_t tsMeshGeometry_getNumChildren(const MeshGeometry *self) { return (uint32_t)self->children.size(); }
TS_API uint32_t tsMeshGeometry_getNumJoints(const MeshGeometry *self) { return (uint32_t)self->joints.size(); }
TS_API uint32_t tsMeshGeometry_findMaterial_ccMM(const MeshGeometry *self, const MeshMaterial *material) { return find_ptr(self->materials, material); }
TS_API uint32_t tsMeshGeometry_findMaterial_cs(const MeshGeometry *self, const char *name) { return find_name(self->materials, name); }
TS_API MeshMaterial *tsMeshGeometry_getMaterial_cu(const MeshGeometry *self, uint32_t index) { return at(self->materials, index); }
TS_API tsBool tsMeshGeometry_createBounds(MeshGeometry *self, tsBool force, uint32_t position) { (void)force; return self->create_bounds(position); }
TS_API void tsMeshGeometry_setBoundBox(MeshGeometry *self, const BoundBoxf *box) { self->box = *box; }
TS_API BoundBoxf tsMeshGeometry_getBoundBox(const MeshGeometry *self) { return self->box; }
TS_API void tsMeshGeometry_setBoundSphere(MeshGeometry *self, const BoundSpheref *sphere) { self->sphere = *sphere; }
TS_API BoundSpheref tsMeshGeometry_getBoundSphere(const MeshGeometry *self) { return self->sphere; }

// clear keeps the geometry in its mesh and under its parents
TS_API void tsMeshGeometry_clear(MeshGeometry *self) {
	MeshGeometry geometry;
	geometry.mesh = self->mesh; geometry.parent_0 = self->parent_0; geometry.parent_1 = self->parent_1;
	*self = geometry;
}
TS_API uint32_t tsMeshGeometry_getIndex(const MeshGeometry *self) { return self->mesh ? find_ptr(self->mesh->geometries, self) : ~0u; }
TS_API void tsMeshGeometry_setMesh(MeshGeometry *self, Mesh *mesh, tsBool check) { set_owner(self, &MeshGeometry::mesh, &Mesh::geometries, mesh, check); }
TS_API Mesh *tsMeshGeometry_getMesh_c(const MeshGeometry *self) { return self->mesh; }

// a child of two parents: the children of both hold it
TS_API uint32_t tsMeshGeometry_setParent0(MeshGeometry *self, MeshGeometry *parent, tsBool check) { return set_owner(self, &MeshGeometry::parent_0, &MeshGeometry::children, parent, check); }
TS_API uint32_t tsMeshGeometry_setParent1(MeshGeometry *self, MeshGeometry *parent, tsBool check) { return set_owner(self, &MeshGeometry::parent_1, &MeshGeometry::children, parent, check); }
TS_API MeshGeometry *tsMeshGeometry_getParent0_c(const MeshGeometry *self) { return self->parent_0; }
TS_API MeshGeometry *tsMeshGeometry_getParent1_c(const MeshGeometry *self) { return self->parent_1; }
TS_API tsBool tsMeshGeometry_isRoot(const MeshGeometry *self) { return !self->parent_0 && !self->parent_1; }
TS_API void tsMeshGeometry_reserveChildren(MeshGeometry *self, uint32_t num_children) { self->children.reserve(num_children); }
TS_API uint32_t tsMeshGeometry_addChild0(MeshGeometry *self, MeshGeometry *child, tsBool check) { return tsMeshGeometry_setParent0(child, self, check); }
TS_API uint32_t tsMeshGeometry_addChild1(MeshGeometry *self, MeshGeometry *child, tsBool check) { return tsMeshGeometry_setParent1(child, self, check); }
TS_API tsBool tsMeshGeometry_removeChild(MeshGeometry *self, MeshGeometry *child) {
	if(!remove_ptr(self->children, child)) return 0;
	if(child->parent_0 == self) child->parent_0 = nullptr;
	if(child->parent_1 == self) child->parent_1 = nullptr;
	return 1;
}
TS_API void tsMeshGeometry_releaseChildren(MeshGeometry *self) { while(!self->children.empty()) tsMeshGeometry_removeChild(self, self->children.back()); }
TS_API uint32_t tsMeshGeometry_findChild(const MeshGeometry *self, const MeshGeometry *child) { return find_ptr(self->children, child); }
TS_API MeshGeometry *tsMeshGeometry_getChild_cu(const MeshGeometry *self, uint32_t index) { return at(self->children, index); }

TS_API void tsMeshGeometry_clearIndices(MeshGeometry *self) { clear_owned(self->indices, &MeshIndices::geometry); }
TS_API void tsMeshGeometry_reserveIndices(MeshGeometry *self, uint32_t num_indices) { self->indices.reserve(num_indices); }
TS_API uint32_t tsMeshGeometry_addIndices(MeshGeometry *self, MeshIndices *indices, tsBool check) { return self->add_indices(indices, check); }
TS_API tsBool tsMeshGeometry_removeIndices(MeshGeometry *self, MeshIndices *indices) { return remove_owned(self->indices, indices, &MeshIndices::geometry); }
TS_API tsBool tsMeshGeometry_replaceIndices(MeshGeometry *self, MeshIndices *old_indices, MeshIndices *indices) { return replace_owned(self->indices, old_indices, indices, &MeshIndices::geometry, self); }
TS_API uint32_t tsMeshGeometry_findIndices_ccMI(const MeshGeometry *self, const MeshIndices *indices) { return find_ptr(self->indices, indices); }
TS_API uint32_t tsMeshGeometry_findIndices_cMIT(const MeshGeometry *self, uint32_t type) { return find_indices(self, type); }
TS_API tsBool tsMeshGeometry_hasIndices(const MeshGeometry *self, uint32_t type) { return find_indices(self, type) != ~0u; }
TS_API tsBool tsMeshGeometry_hasSolidIndices(const MeshGeometry *self) { return find_indices(self, IndicesTetrahedron) != ~0u; }
TS_API uint32_t tsMeshGeometry_getNumIndices_c(const MeshGeometry *self) { return (uint32_t)self->indices.size(); }
TS_API uint32_t tsMeshGeometry_getNumIndices_cMIT(const MeshGeometry *self, uint32_t type) {
	return (uint32_t)std::count_if(self->indices.begin(), self->indices.end(), [&](const MeshIndices *indices) { return indices->type == type; });
}

TS_API void tsMeshGeometry_clearAttributes(MeshGeometry *self) { clear_owned(self->attributes, &MeshAttribute::geometry); }
TS_API void tsMeshGeometry_reserveAttributes(MeshGeometry *self, uint32_t num_attributes) { self->attributes.reserve(num_attributes); }
TS_API tsBool tsMeshGeometry_removeAttribute(MeshGeometry *self, MeshAttribute *attribute) { return remove_owned(self->attributes, attribute, &MeshAttribute::geometry); }
TS_API tsBool tsMeshGeometry_replaceAttribute(MeshGeometry *self, MeshAttribute *old_attribute, MeshAttribute *attribute) { return replace_owned(self->attributes, old_attribute, attribute, &MeshAttribute::geometry, self); }
// the attributes on the old indices go on the new ones
TS_API tsBool tsMeshGeometry_replaceAttributeIndices(MeshGeometry *self, MeshIndices *old_indices, MeshIndices *indices) {
	bool ret = false;
	for(MeshAttribute *attribute : self->attributes) if(attribute->indices == old_indices) { attribute->indices = indices; ret = true; }
	return ret;
}
TS_API uint32_t tsMeshGeometry_findAttribute_cMATu(const MeshGeometry *self, uint32_t type, uint32_t index) { return find_attribute(self, type, index); }
TS_API uint32_t tsMeshGeometry_findAttribute_cMATFu(const MeshGeometry *self, uint32_t type, uint32_t format, uint32_t index) {
	for(size_t i = 0; i < self->attributes.size(); i++) if(self->attributes[i]->type == type && self->attributes[i]->format == format && self->attributes[i]->index == index) return (uint32_t)i;
	return ~0u;
}
TS_API uint32_t tsMeshGeometry_findAttribute_csu(const MeshGeometry *self, const char *name, uint32_t index) {
	for(size_t i = 0; i < self->attributes.size(); i++) if(self->attributes[i]->name == ts_str(name) && self->attributes[i]->index == index) return (uint32_t)i;
	return ~0u;
}
TS_API uint32_t tsMeshGeometry_findAttribute_ccMA(const MeshGeometry *self, const MeshAttribute *attribute) { return find_ptr(self->attributes, attribute); }
TS_API tsBool tsMeshGeometry_hasAttribute_cMATFu(const MeshGeometry *self, uint32_t type, uint32_t format, uint32_t index) { return tsMeshGeometry_findAttribute_cMATFu(self, type, format, index) != ~0u; }
TS_API tsBool tsMeshGeometry_hasAttribute_cMATu(const MeshGeometry *self, uint32_t type, uint32_t index) { return find_attribute(self, type, index) != ~0u; }
TS_API tsBool tsMeshGeometry_hasAttribute_csu(const MeshGeometry *self, const char *name, uint32_t index) { return tsMeshGeometry_findAttribute_csu(self, name, index) != ~0u; }
TS_API tsBool tsMeshGeometry_hasAttribute_ccMA(const MeshGeometry *self, const MeshAttribute *attribute) { return find_ptr(self->attributes, attribute) != ~0u; }

TS_API void tsMeshGeometry_clearJoints(MeshGeometry *self) { clear_owned(self->joints, &MeshJoint::geometry); }
TS_API void tsMeshGeometry_reserveJoints(MeshGeometry *self, uint32_t num_joints) { self->joints.reserve(num_joints); }
TS_API uint32_t tsMeshGeometry_addJoint_MJb(MeshGeometry *self, MeshJoint *joint, tsBool check) { joint->geometry = self; return add_ptr(self->joints, joint, check); }
TS_API uint32_t tsMeshGeometry_addJoint_MJMNb(MeshGeometry *self, MeshJoint *joint, MeshNode *node, tsBool check) { joint->node = node; return tsMeshGeometry_addJoint_MJb(self, joint, check); }
TS_API tsBool tsMeshGeometry_removeJoint(MeshGeometry *self, MeshJoint *joint) { return remove_owned(self->joints, joint, &MeshJoint::geometry); }
TS_API tsBool tsMeshGeometry_replaceJoint(MeshGeometry *self, MeshJoint *old_joint, MeshJoint *joint) { return replace_owned(self->joints, old_joint, joint, &MeshJoint::geometry, self); }
TS_API uint32_t tsMeshGeometry_findJoint_ccMJ(const MeshGeometry *self, const MeshJoint *joint) { return find_ptr(self->joints, joint); }
TS_API uint32_t tsMeshGeometry_findJoint_ccMN(const MeshGeometry *self, const MeshNode *node) {
	for(size_t i = 0; i < self->joints.size(); i++) if(self->joints[i]->node == node) return (uint32_t)i;
	return ~0u;
}
TS_API uint32_t tsMeshGeometry_findJoint_cs(const MeshGeometry *self, const char *name) { return find_name(self->joints, name); }
TS_API MeshJoint *tsMeshGeometry_getJoint_cu(const MeshGeometry *self, uint32_t index) { return at(self->joints, index); }

TS_API void tsMeshGeometry_clearMaterials(MeshGeometry *self) { clear_owned(self->materials, &MeshMaterial::geometry); }
TS_API void tsMeshGeometry_reserveMaterials(MeshGeometry *self, uint32_t num_materials) { self->materials.reserve(num_materials); }
TS_API uint32_t tsMeshGeometry_addMaterial_MMb(MeshGeometry *self, MeshMaterial *material, tsBool check) { material->geometry = self; return add_ptr(self->materials, material, check); }
TS_API uint32_t tsMeshGeometry_addMaterial_MMMIb(MeshGeometry *self, MeshMaterial *material, MeshIndices *indices, tsBool check) {
	material->indices = indices;
	self->add_indices(indices);
	return tsMeshGeometry_addMaterial_MMb(self, material, check);
}
TS_API tsBool tsMeshGeometry_removeMaterial(MeshGeometry *self, MeshMaterial *material) { return remove_owned(self->materials, material, &MeshMaterial::geometry); }
TS_API tsBool tsMeshGeometry_replaceMaterial(MeshGeometry *self, MeshMaterial *old_material, MeshMaterial *material) { return replace_owned(self->materials, old_material, material, &MeshMaterial::geometry, self); }
TS_API uint32_t tsMeshGeometry_getNumMaterials(const MeshGeometry *self) { return (uint32_t)self->materials.size(); }

// a transform applied moves the attributes (transform_attribute) and the bounds, else it is kept
TS_API tsBool tsMeshGeometry_setTransform_cM43b(MeshGeometry *self, const Matrix4x3f *transform, tsBool apply) {
	if(!apply) { self->transform = *transform; return 1; }
	for(MeshAttribute *attribute : self->attributes) transform_attribute(attribute, *transform);
	self->create_bounds(~0u);
	return 1;
}
TS_API tsBool tsMeshGeometry_setTransform_cV3(MeshGeometry *self, const Vector3f *scale) {
	Matrix4x3f transform = { { scale->x, 0.0f, 0.0f, 0.0f }, { 0.0f, scale->y, 0.0f, 0.0f }, { 0.0f, 0.0f, scale->z, 0.0f } };
	return tsMeshGeometry_setTransform_cM43b(self, &transform, 1);
}
TS_API Matrix4x3f tsMeshGeometry_getTransform(const MeshGeometry *self) { return self->transform; }
TS_API void tsMeshGeometry_setJointITransform(MeshGeometry *self, const Matrix4x3f *itransform) { self->joint_itransform = *itransform; }
TS_API Matrix4x3f tsMeshGeometry_getJointITransform(const MeshGeometry *self) { return self->joint_itransform; }
TS_API void tsMeshGeometry_setMinVisibility(MeshGeometry *self, float distance) { self->min_visibility = distance; }
TS_API void tsMeshGeometry_setMaxVisibility(MeshGeometry *self, float distance) { self->max_visibility = distance; }
TS_API void tsMeshGeometry_setVisibilityRange(MeshGeometry *self, float min, float max) { self->min_visibility = min; self->max_visibility = max; }
TS_API float tsMeshGeometry_getMinVisibility(const MeshGeometry *self) { return self->min_visibility; }
TS_API float tsMeshGeometry_getMaxVisibility(const MeshGeometry *self) { return self->max_visibility; }
TS_API tsBool tsMeshGeometry_hasVisibilityRange(const MeshGeometry *self) { return self->min_visibility > 0.0f || self->max_visibility < std::numeric_limits<float>::max(); }
TS_API void tsMeshGeometry_setVisibilityError(MeshGeometry *self, float error) { self->visibility_error = error; }
TS_API float tsMeshGeometry_getVisibilityError(const MeshGeometry *self) { return self->visibility_error; }

// the work on the attributes and indices (above); without an angle, normals are smooth across every angle
TS_API uint32_t tsMeshGeometry_createBasis_fbuuub(MeshGeometry *self, float angle, tsBool force, uint32_t position, uint32_t normal, uint32_t tangent, tsBool append) { return create_basis(self, angle, force, position, normal, tangent, append); }
TS_API uint32_t tsMeshGeometry_createBasis_buuub(MeshGeometry *self, tsBool force, uint32_t position, uint32_t normal, uint32_t tangent, tsBool append) { return create_basis(self, 180.0f, force, position, normal, tangent, append); }
TS_API uint32_t tsMeshGeometry_createNormals_fbub(MeshGeometry *self, float angle, tsBool force, uint32_t position, tsBool append) { return create_normals(self, angle, force, position, append); }
TS_API uint32_t tsMeshGeometry_createNormals_bub(MeshGeometry *self, tsBool force, uint32_t position, tsBool append) { return create_normals(self, 180.0f, force, position, append); }
TS_API uint32_t tsMeshGeometry_createTangents(MeshGeometry *self, tsBool force, uint32_t position, uint32_t normal, uint32_t texcoord, tsBool append) { return create_tangents(self, force, position, normal, texcoord, append); }
TS_API uint32_t tsMeshGeometry_createIslands(MeshGeometry *self, uint32_t max_attributes, uint32_t max_primitives, tsBool force, uint32_t index, uint32_t position, tsBool append) {
	return create_islands(self, max_attributes, max_primitives, force, index, position, append);
}
TS_API tsBool tsMeshGeometry_optimizeIndices(MeshGeometry *self, uint32_t cache, tsBool transparent, uint32_t index, uint32_t position) { (void)cache; return optimize_indices(self, transparent, index, position); }
TS_API tsBool tsMeshGeometry_optimizeAttributes(MeshGeometry *self, uint32_t material) { (void)material; return optimize_attributes(self); }
TS_API void tsMeshGeometry_optimizeMaterials(MeshGeometry *self) { optimize_materials(self); }
TS_API tsBool tsMeshGeometry_packAttributes(MeshGeometry *self, tsBool remove) { return pack_attributes(self, remove); }
TS_API tsBool tsMeshGeometry_unpackAttributes(MeshGeometry *self, tsBool remove) { return unpack_attributes(self, remove); }
TS_API int32_t tsMeshGeometry_compare(const MeshGeometry *self, const MeshGeometry *geometry, const Matrix4x3f *transform, float threshold, tsBool spatial) { return compare(self, geometry, *transform, threshold, spatial); }
// optimized: every attribute on one index list (as optimizeAttributes leaves them)
TS_API tsBool tsMeshGeometry_isOptimized(const MeshGeometry *self) {
	return !self->attributes.empty() && self->attributes[0]->indices && std::all_of(self->attributes.begin(), self->attributes.end(), [&](const MeshAttribute *attribute) { return attribute->indices == self->attributes[0]->indices; });
}
TS_API tsBool tsMeshGeometry_validate(const MeshGeometry *self) { return validate(self); }
TS_API uint64_t tsMeshGeometry_getMemory(const MeshGeometry *self) { return memory(self); }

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

// clear keeps the attribute in its geometry
TS_API void tsMeshAttribute_clear(MeshAttribute *self) { MeshAttribute attribute; attribute.geometry = self->geometry; *self = attribute; }
TS_API void tsMeshAttribute_create(MeshAttribute *self, uint32_t type, uint32_t format, uint32_t size) { self->create(type, format, size); }
TS_API uint32_t tsMeshAttribute_getType(const MeshAttribute *self) { return self->type; }
TS_API const char *tsMeshAttribute_getTypeName_MAT(uint32_t type) {
	static const char *names[] = { "Unknown", "Position", "Basis", "Normal", "Tangent", "Binormal", "TexCoord", "Weights", "Joints", "Color", "Crease", "Index" };
	return names[(type < 12) ? type : 0];
}
TS_API const char *tsMeshAttribute_getTypeName_c(const MeshAttribute *self) { return tsMeshAttribute_getTypeName_MAT(self->type); }
TS_API tsBool tsMeshAttribute_isUnknown(const MeshAttribute *self) { return self->type == 0; }
TS_API tsBool tsMeshAttribute_isPosition(const MeshAttribute *self) { return self->type == AttributePosition; }
TS_API tsBool tsMeshAttribute_isBasis(const MeshAttribute *self) { return self->type == AttributeBasis; }
TS_API tsBool tsMeshAttribute_isNormal(const MeshAttribute *self) { return self->type == AttributeNormal; }
TS_API tsBool tsMeshAttribute_isTangent(const MeshAttribute *self) { return self->type == AttributeTangent; }
TS_API tsBool tsMeshAttribute_isBinormal(const MeshAttribute *self) { return self->type == AttributeBinormal; }
TS_API tsBool tsMeshAttribute_isTexCoord(const MeshAttribute *self) { return self->type == AttributeTexCoord; }
TS_API tsBool tsMeshAttribute_isWeights(const MeshAttribute *self) { return self->type == AttributeWeights; }
TS_API tsBool tsMeshAttribute_isJoints(const MeshAttribute *self) { return self->type == AttributeJoints; }
TS_API tsBool tsMeshAttribute_isColor(const MeshAttribute *self) { return self->type == AttributeColor; }
TS_API tsBool tsMeshAttribute_isCrease(const MeshAttribute *self) { return self->type == AttributeCrease; }
// spatial: moved by a transform (positions and directions); normalized: unit directions; vertex: of the vertex itself; packed: a basis of a normal and a tangent
TS_API tsBool tsMeshAttribute_isSpatial(const MeshAttribute *self) { return self->type >= AttributePosition && self->type <= AttributeBinormal; }
TS_API tsBool tsMeshAttribute_isNormalized(const MeshAttribute *self) { return self->type >= AttributeBasis && self->type <= AttributeBinormal; }
TS_API tsBool tsMeshAttribute_isVertex(const MeshAttribute *self) { return self->type == AttributePosition || self->type == AttributeWeights || self->type == AttributeJoints; }
TS_API tsBool tsMeshAttribute_isPacked(const MeshAttribute *self) { return self->type == AttributeBasis; }
TS_API uint32_t tsMeshAttribute_getFormat(const MeshAttribute *self) { return self->format; }
TS_API const char *tsMeshAttribute_getFormatName(const MeshAttribute *self) { return ts_ret(format_name(self->format)); }
TS_API uint32_t tsMeshAttribute_getComponents(const MeshAttribute *self) { return ts_image_format(self->format).components; }
TS_API uint32_t tsMeshAttribute_getStride(const MeshAttribute *self) { return self->stride(); }
TS_API uint64_t tsMeshAttribute_getBytes(const MeshAttribute *self) { return self->data.size(); }
TS_API void tsMeshAttribute_setIndex(MeshAttribute *self, uint32_t index) { self->index = index; }
TS_API uint32_t tsMeshAttribute_getIndex(const MeshAttribute *self) { return self->index; }
TS_API void tsMeshAttribute_setIndices(MeshAttribute *self, MeshIndices *indices) { self->indices = indices; }
TS_API MeshIndices *tsMeshAttribute_getIndices_c(const MeshAttribute *self) { return self->indices; }
TS_API void tsMeshAttribute_setGeometry(MeshAttribute *self, MeshGeometry *geometry, tsBool check) { set_owner(self, &MeshAttribute::geometry, &MeshGeometry::attributes, geometry, check); }
TS_API MeshGeometry *tsMeshAttribute_getGeometry_c(const MeshAttribute *self) { return self->geometry; }

// elements copied with a stride (0: the attribute's), a size of 0 for all; setData to a larger size grows the attribute
TS_API void tsMeshAttribute_setData_puu(MeshAttribute *self, const void *src, uint32_t size, uint32_t stride) {
	if(size > self->size) tsMeshAttribute_setSize(self, size, 0, 0);
	for(uint32_t i = 0; i < (size ? size : self->size); i++) memcpy(self->data.data() + (size_t)self->stride() * i, (const uint8_t*)src + (size_t)(stride ? stride : self->stride()) * i, self->stride());
}
TS_API void tsMeshAttribute_getData_cpruu(const MeshAttribute *self, void *dest, uint32_t size, uint32_t stride) {
	for(uint32_t i = 0; i < std::min(size ? size : self->size, self->size); i++) memcpy((uint8_t*)dest + (size_t)(stride ? stride : self->stride()) * i, self->data.data() + (size_t)self->stride() * i, self->stride());
}
// the elements at the indices given from the source's consecutive ones, and to the destination's
TS_API void tsMeshAttribute_setData_pcA32u(MeshAttribute *self, const void *src, const uint32_t *indices, uint32_t indices_size, uint32_t stride) {
	for(uint32_t i = 0; i < indices_size; i++) if(indices[i] < self->size) memcpy(self->data.data() + (size_t)self->stride() * indices[i], (const uint8_t*)src + (size_t)(stride ? stride : self->stride()) * i, self->stride());
}
TS_API void tsMeshAttribute_getData_cprcA32u(const MeshAttribute *self, void *dest, const uint32_t *indices, uint32_t indices_size, uint32_t stride) {
	for(uint32_t i = 0; i < indices_size; i++) if(indices[i] < self->size) memcpy((uint8_t*)dest + (size_t)(stride ? stride : self->stride()) * i, self->data.data() + (size_t)self->stride() * indices[i], self->stride());
}
TS_API void tsMeshAttribute_getData_cprcMIu(const MeshAttribute *self, void *dest, const MeshIndices *indices, uint32_t stride) { tsMeshAttribute_getData_cprcA32u(self, dest, indices->data.data(), (uint32_t)indices->data.size(), stride); }
TS_API const void *tsMeshAttribute_getData_c(const MeshAttribute *self) { return self->data.data(); }
// bytes from an element on, up to the end of the data
TS_API void tsMeshAttribute_setValue(MeshAttribute *self, uint32_t index, const void *src, uint64_t size) {
	size_t offset = (size_t)self->stride() * index;
	if(offset < self->data.size()) memcpy(self->data.data() + offset, src, std::min<size_t>(size, self->data.size() - offset));
}
TS_API void tsMeshAttribute_getValue(const MeshAttribute *self, uint32_t index, void *dest, uint64_t size) {
	size_t offset = (size_t)self->stride() * index;
	if(offset < self->data.size()) memcpy(dest, self->data.data() + offset, std::min<size_t>(size, self->data.size() - offset));
}

TS_API int32_t tsMeshAttribute_compare(const MeshAttribute *self, const MeshAttribute *attribute, const Matrix4x3f *transform, float threshold, tsBool spatial) { return compare(self, attribute, *transform, threshold, spatial); }
TS_API void tsMeshAttribute_addAttribute(MeshAttribute *self, const MeshAttribute *attribute) { add_values(self, attribute); }
TS_API tsBool tsMeshAttribute_setTransform(MeshAttribute *self, const Matrix4x3f *transform) { return transform_attribute(self, *transform); }
// each component of self moved toward the attribute's by k
TS_API tsBool tsMeshAttribute_morphAttribute(MeshAttribute *self, const MeshAttribute *attribute, float k) {
	if(attribute->size != self->size) return 0;
	std::vector<Vector4f> values = get_values(self), target = get_values(attribute);
	for(size_t i = 0; i < values.size(); i++) values[i] = lerp(values[i], target[i], k);
	set_values(self, values);
	return 1;
}
TS_API tsBool tsMeshAttribute_packAttributes(MeshAttribute *self, const MeshAttribute *attribute_0, const MeshAttribute *attribute_1, uint32_t format) { return pack_attributes(self, attribute_0, attribute_1, format); }
TS_API tsBool tsMeshAttribute_unpackAttributes(const MeshAttribute *self, MeshAttribute *attribute_0, MeshAttribute *attribute_1) { return unpack_attributes(self, attribute_0, attribute_1); }
// a copy of the distinct elements in the order the indices use them, the indices renumbered; null for an index past the size
TS_API MeshAttribute *tsMeshAttribute_optimizeAttribute(const MeshAttribute *self, MeshIndices *indices) {
	if(!valid_indices(indices, self->size)) return nullptr;
	MeshAttribute *ret = new MeshAttribute(*self);
	indices->data = merge_corners({ ret }, { indices });
	ret->indices = indices;
	return ret;
}
// a copy with an element for each index (0 past the size), without indices
TS_API MeshAttribute *tsMeshAttribute_toDirect(const MeshAttribute *self, const MeshIndices *indices) {
	MeshAttribute *ret = new MeshAttribute(*self);
	ret->indices = nullptr;
	ret->size = (uint32_t)indices->data.size();
	ret->data.assign((size_t)ret->stride() * ret->size, 0);
	tsMeshAttribute_getData_cprcMIu(self, ret->data.data(), indices, 0);
	return ret;
}
// a copy in another format (its components converted, 0 for those self has not), or of another type; null for a format the stand-in does not convert
TS_API MeshAttribute *tsMeshAttribute_toFormat(const MeshAttribute *self, uint32_t format) {
	if(!is_plain(format)) return nullptr;
	MeshAttribute *ret = new MeshAttribute(*self);
	ret->format = format;
	set_values(ret, get_values(self));
	return ret;
}
TS_API MeshAttribute *tsMeshAttribute_toType(const MeshAttribute *self, uint32_t type) { MeshAttribute *ret = new MeshAttribute(*self); ret->type = type; return ret; }

// the covariance of the elements about their mean (the mean in the w column); the frame of the box along its eigenvectors (Jacobi rotations), at the box's center
TS_API Matrix4x3f tsMeshAttribute_getCovarianceMatrix(const MeshAttribute *self) {
	std::vector<Vector3f> points = get_points(self);
	Vector3f mean = {};
	for(const Vector3f &p : points) mean = mean + p * (1.0f / points.size());
	Matrix4x3f ret = {};
	for(int i = 0; i < 3; i++) {
		Vector4f &r = row(ret, i);
		for(const Vector3f &p : points) { Vector3f d = p - mean; float k = (&d.x)[i] / points.size(); r.x += d.x * k; r.y += d.y * k; r.z += d.z * k; }
		r.w = (&mean.x)[i];
	}
	return ret;
}
TS_API Matrix4x3f tsMeshAttribute_getMinTransform(const MeshAttribute *self) {
	Matrix4x3f covariance = tsMeshAttribute_getCovarianceMatrix(self);
	double a[3][3], v[3][3] = { { 1.0, 0.0, 0.0 }, { 0.0, 1.0, 0.0 }, { 0.0, 0.0, 1.0 } };
	for(int i = 0; i < 3; i++) { a[i][0] = row(covariance, i).x; a[i][1] = row(covariance, i).y; a[i][2] = row(covariance, i).z; }
	for(int sweep = 0; sweep < 16; sweep++) for(int p = 0; p < 2; p++) for(int q = p + 1; q < 3; q++) {
		if(std::fabs(a[p][q]) < 1e-12) continue;
		double theta = (a[q][q] - a[p][p]) / (2.0 * a[p][q]), t = ((theta < 0.0) ? -1.0 : 1.0) / (std::fabs(theta) + std::sqrt(theta * theta + 1.0));
		double c = 1.0 / std::sqrt(t * t + 1.0), s = t * c;
		for(int k = 0; k < 3; k++) { double x = a[k][p], y = a[k][q]; a[k][p] = c * x - s * y; a[k][q] = s * x + c * y; }
		for(int k = 0; k < 3; k++) { double x = a[p][k], y = a[q][k]; a[p][k] = c * x - s * y; a[q][k] = s * x + c * y; }
		for(int k = 0; k < 3; k++) { double x = v[k][p], y = v[k][q]; v[k][p] = c * x - s * y; v[k][q] = s * x + c * y; }
	}
	Matrix4x3f ret;
	for(int i = 0; i < 3; i++) row(ret, i) = Vector4f { (float)v[i][0], (float)v[i][1], (float)v[i][2], 0.0f };
	std::vector<Vector3f> points = get_points(self);
	Matrix4x3f itransform = inverse(ret);
	for(Vector3f &p : points) p = point(itransform, p);
	// the center of the points' bound box in that frame (zero without points)
	BoundBoxf box = {}; BoundSpheref sphere = {};
	get_bounds(points, box, sphere);
	Vector3f center = point(ret, sphere.center);
	ret.row_0.w = center.x; ret.row_1.w = center.y; ret.row_2.w = center.z;
	return ret;
}
TS_API BoundBoxf tsMeshAttribute_getBoundBox(const MeshAttribute *self) { BoundBoxf box = {}; BoundSpheref sphere = {}; get_bounds(get_points(self), box, sphere); return box; }
TS_API BoundSpheref tsMeshAttribute_getBoundSphere(const MeshAttribute *self) { BoundBoxf box = {}; BoundSpheref sphere = {}; get_bounds(get_points(self), box, sphere); return sphere; }
TS_API uint64_t tsMeshAttribute_getMemory(const MeshAttribute *self) { return memory(self); }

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
// values at an index and after it, the indices grown to hold them; a value past the end reads 0
static void set_values(MeshIndices *self, uint32_t index, std::initializer_list<uint32_t> values) {
	if(self->data.size() < (size_t)index + values.size()) self->data.resize((size_t)index + values.size());
	std::copy(values.begin(), values.end(), self->data.begin() + index);
}
static uint32_t get_value(const MeshIndices *self, size_t index) { return (index < self->data.size()) ? self->data[index] : 0; }
TS_API void tsMeshIndices_set_uu(MeshIndices *self, uint32_t index, uint32_t value) { set_values(self, index, { value }); }
TS_API void tsMeshIndices_set_uuu(MeshIndices *self, uint32_t index, uint32_t value_0, uint32_t value_1) { set_values(self, index, { value_0, value_1 }); }
TS_API void tsMeshIndices_set_uuuu(MeshIndices *self, uint32_t index, uint32_t value_0, uint32_t value_1, uint32_t value_2) { set_values(self, index, { value_0, value_1, value_2 }); }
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

// the values are kept as u32 whatever the format: getData gives them so, getData with a format converts them
TS_API void tsMeshIndices_clear(MeshIndices *self) { MeshIndices indices; indices.geometry = self->geometry; *self = indices; }
TS_API void tsMeshIndices_create(MeshIndices *self, uint32_t type, uint32_t format, uint32_t size) { self->type = type; self->format = format; self->data.assign(size, 0); }
TS_API void tsMeshIndices_setName(MeshIndices *self, const char *name) { self->name = ts_str(name); }
TS_API const char *tsMeshIndices_getName(const MeshIndices *self) { return ts_ret(self->name); }
TS_API uint32_t tsMeshIndices_getType(const MeshIndices *self) { return self->type; }
TS_API const char *tsMeshIndices_getTypeName_MIT(uint32_t type) {
	static const char *names[] = { "Unknown", "Point", "Line", "Triangle", "Quadrilateral", "Tetrahedron", "Material", "Island", "Group", "Joint", "Edge" };
	return names[(type < 11) ? type : 0];
}
TS_API const char *tsMeshIndices_getTypeName_c(const MeshIndices *self) { return tsMeshIndices_getTypeName_MIT(self->type); }
TS_API tsBool tsMeshIndices_isUnknown(const MeshIndices *self) { return self->type == 0; }
TS_API tsBool tsMeshIndices_isPoint(const MeshIndices *self) { return self->type == IndicesPoint; }
TS_API tsBool tsMeshIndices_isLine(const MeshIndices *self) { return self->type == IndicesLine; }
TS_API tsBool tsMeshIndices_isTriangle(const MeshIndices *self) { return self->type == IndicesTriangle; }
TS_API tsBool tsMeshIndices_isQuadrilateral(const MeshIndices *self) { return self->type == IndicesQuadrilateral; }
TS_API tsBool tsMeshIndices_isTetrahedron(const MeshIndices *self) { return self->type == IndicesTetrahedron; }
TS_API tsBool tsMeshIndices_isMaterial(const MeshIndices *self) { return self->type == IndicesMaterial; }
TS_API tsBool tsMeshIndices_isGroup(const MeshIndices *self) { return self->type == IndicesGroup; }
TS_API tsBool tsMeshIndices_isJoint(const MeshIndices *self) { return self->type == IndicesJoint; }
TS_API tsBool tsMeshIndices_isEdge(const MeshIndices *self) { return self->type == IndicesEdge; }
// primitives: points to tetrahedra; solid and volume: tetrahedra (as MeshSolid makes them)
TS_API tsBool tsMeshIndices_isPrimitive(const MeshIndices *self) { return is_primitive(self->type); }
TS_API tsBool tsMeshIndices_isSolid(const MeshIndices *self) { return self->type == IndicesTetrahedron; }
TS_API tsBool tsMeshIndices_isVolume(const MeshIndices *self) { return self->type == IndicesTetrahedron; }
TS_API uint32_t tsMeshIndices_getPrimitiveSize(const MeshIndices *self) { return primitive_size(self->type); }
TS_API uint32_t tsMeshIndices_getFormat(const MeshIndices *self) { return self->format; }
TS_API const char *tsMeshIndices_getFormatName(const MeshIndices *self) { return ts_ret(format_name(self->format)); }
TS_API uint32_t tsMeshIndices_getStride(const MeshIndices *self) { return ts_image_format(self->format).getPixelSize(); }
TS_API uint64_t tsMeshIndices_getBytes(const MeshIndices *self) { return (uint64_t)self->data.size() * tsMeshIndices_getStride(self); }
TS_API void tsMeshIndices_setGeometry(MeshIndices *self, MeshGeometry *geometry, tsBool check) { set_owner(self, &MeshIndices::geometry, &MeshGeometry::indices, geometry, check); }
TS_API MeshGeometry *tsMeshIndices_getGeometry_c(const MeshIndices *self) { return self->geometry; }
// size values from an offset set to one value (0: up to the end)
TS_API void tsMeshIndices_setData_uuu(MeshIndices *self, uint32_t value, uint32_t size, uint32_t offset) {
	if(size && self->data.size() < (size_t)offset + size) self->data.resize((size_t)offset + size);
	for(size_t i = offset; i < (size ? (size_t)offset + size : self->data.size()); i++) self->data[i] = value;
}
// size values (0: all) in a format of 1, 2 or 4 bytes (Unknown: the indices' own), the whole run repeated
TS_API void tsMeshIndices_setData_pFuu(MeshIndices *self, const void *src, uint32_t format, uint32_t size, uint32_t repeat) {
	uint32_t bytes = ts_image_format(format ? format : self->format).getPixelSize();
	std::vector<uint32_t> values(size ? size : self->data.size());
	for(size_t i = 0; i < values.size(); i++) memcpy(&values[i], (const uint8_t*)src + bytes * i, std::min(bytes, 4u));
	self->data.clear();
	for(uint32_t i = 0; i < repeat; i++) self->data.insert(self->data.end(), values.begin(), values.end());
}
TS_API void tsMeshIndices_getData_cprFuu(const MeshIndices *self, void *dest, uint32_t format, uint32_t size, uint32_t repeat) {
	uint32_t bytes = std::min(ts_image_format(format ? format : self->format).getPixelSize(), 4u);
	size_t num = std::min<size_t>(size ? size : self->data.size(), self->data.size());
	for(size_t i = 0; i < num * repeat; i++) memcpy((uint8_t*)dest + bytes * i, &self->data[i % num], bytes);
}
TS_API const uint32_t *tsMeshIndices_getData_c(const MeshIndices *self) { return self->data.data(); }
TS_API const uint32_t *tsMeshIndices_getPtr_cu(const MeshIndices *self, uint32_t index) { return (index < self->data.size()) ? &self->data[index] : nullptr; }
// direct: each value is its index; uniform: all values are one
TS_API tsBool tsMeshIndices_isDirect(const MeshIndices *self) { for(size_t i = 0; i < self->data.size(); i++) if(self->data[i] != i) return 0; return 1; }
TS_API tsBool tsMeshIndices_isUniform(const MeshIndices *self) { return std::all_of(self->data.begin(), self->data.end(), [&](uint32_t value) { return value == self->data[0]; }); }
TS_API uint32_t tsMeshIndices_getMinIndex(const MeshIndices *self) { return self->data.empty() ? 0 : *std::min_element(self->data.begin(), self->data.end()); }
TS_API uint32_t tsMeshIndices_getMaxIndex(const MeshIndices *self) { return self->data.empty() ? 0 : *std::max_element(self->data.begin(), self->data.end()); }
TS_API int32_t tsMeshIndices_compare(const MeshIndices *self, const MeshIndices *indices) { return compare(self, indices); }
TS_API void tsMeshIndices_addIndices(MeshIndices *self, const MeshIndices *indices, uint32_t offset, tsBool expand) { add_indices(self, indices, offset, expand); }
// a copy in an index format (one unsigned component), the values cut to its bytes; null for others
TS_API MeshIndices *tsMeshIndices_toFormat(const MeshIndices *self, uint32_t format) {
	ImageFormatInfo info = ts_image_format(format);
	if(info.components != 1 || info.is_float || info.is_signed || info.component_size > 4) return nullptr;
	MeshIndices *ret = new MeshIndices(*self);
	ret->format = format;
	ret->geometry = nullptr;
	for(uint32_t &value : ret->data) value &= (info.component_size < 4) ? (1u << (info.component_size * 8)) - 1 : ~0u;
	return ret;
}
TS_API MeshIndices *tsMeshIndices_toType_cMITcMA(const MeshIndices *self, uint32_t type, const MeshAttribute *position_attribute) { return to_type(self, type, position_attribute); }
TS_API MeshIndices *tsMeshIndices_toType_cMIT(const MeshIndices *self, uint32_t type) { return to_type(self, type, nullptr); }
TS_API uint64_t tsMeshIndices_getMemory(const MeshIndices *self) { return memory(self); }

/*****************************************************************************\
 *
 * MeshMaterial and MeshAttachment parameters
 *
\*****************************************************************************/

static uint32_t get_flags(const Parameters &parameters, uint32_t index, const uint32_t *flags) {
	if(index >= parameters.list.size()) return 0;
	return flags[parameters.list[index].kind];
}
static const char *get_name(const Parameters &parameters, uint32_t index, const std::string *name) { return parameters.get_text(index, &Parameter::name, name); }
static const char *get_type(const Parameters &parameters, uint32_t index) { return ts_ret((index < parameters.list.size()) ? parameters.list[index].type : std::string()); }

TS_API MeshMaterial *tsMeshMaterial_new_s(const char *name) { MeshMaterial *ret = new MeshMaterial(); ret->name = ts_str(name); return ret; }
TS_API MeshMaterial *tsMeshMaterial_new_MGs(MeshGeometry *geometry, const char *name) {
	MeshMaterial *ret = tsMeshMaterial_new_s(name);
	tsMeshGeometry_addMaterial_MMb(geometry, ret, 0);
	return ret;
}
TS_DELETE(MeshMaterial)
TS_API tsBool tsMeshMaterial_isValidPtr(const MeshMaterial *self) { return self != nullptr; }
TS_POINTER(MeshMaterial, MeshMaterial)
TS_API tsBool tsMeshMaterial_isOwnerPtr(const MeshMaterial *self) { (void)self; return 0; }
// clear keeps the material in its geometry
TS_API void tsMeshMaterial_clear(MeshMaterial *self) { MeshMaterial material; material.geometry = self->geometry; *self = material; }
TS_API void tsMeshMaterial_setName(MeshMaterial *self, const char *name) { self->name = ts_str(name); }
TS_API const char *tsMeshMaterial_getName(const MeshMaterial *self) { return ts_ret(self->name); }
TS_API uint32_t tsMeshMaterial_getIndex(const MeshMaterial *self) { return self->geometry ? find_ptr(self->geometry->materials, self) : ~0u; }
TS_API void tsMeshMaterial_setIndices(MeshMaterial *self, MeshIndices *indices) { self->indices = indices; }
TS_API MeshIndices *tsMeshMaterial_getIndices_c(const MeshMaterial *self) { return self->indices; }
TS_API void tsMeshMaterial_setGeometry(MeshMaterial *self, MeshGeometry *geometry, tsBool check) { set_owner(self, &MeshMaterial::geometry, &MeshGeometry::materials, geometry, check); }
TS_API MeshGeometry *tsMeshMaterial_getGeometry_c(const MeshMaterial *self) { return self->geometry; }
TS_API void tsMeshMaterial_setData_s(MeshMaterial *self, const char *data) { self->data = ts_str(data); }
TS_API void tsMeshMaterial_setData_cS(MeshMaterial *self, const String *data) { tsMeshMaterial_setData_s(self, ts_cstr(data)); }
TS_API const char *tsMeshMaterial_getData(const MeshMaterial *self) { return ts_ret(self->data); }
TS_API void tsMeshMaterial_clearParameters(MeshMaterial *self) { self->parameters.list.clear(); }
TS_API tsBool tsMeshMaterial_removeParameter(MeshMaterial *self, const char *type) { return self->parameters.remove(type); }
TS_API void tsMeshMaterial_copyParameters(MeshMaterial *self, const MeshMaterial *material) { self->parameters = material->parameters; }
TS_API uint32_t tsMeshMaterial_findParameter(const MeshMaterial *self, const char *type) { return self->parameters.find(type); }
TS_API tsBool tsMeshMaterial_hasParameter(const MeshMaterial *self, const char *type) { return self->parameters.find(type) != ~0u; }
TS_API uint32_t tsMeshMaterial_getNumParameters(const MeshMaterial *self) { return (uint32_t)self->parameters.list.size(); }
TS_API const char *tsMeshMaterial_getParameterType(const MeshMaterial *self, uint32_t index) { return get_type(self->parameters, index); }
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
TS_API tsBool tsMeshMaterial_hasParameterFlag_cuMMF(const MeshMaterial *self, uint32_t index, uint32_t flags) { return (tsMeshMaterial_getParameterFlags_cu(self, index) & flags) != 0; }
TS_API tsBool tsMeshMaterial_hasParameterFlags_cuMMF(const MeshMaterial *self, uint32_t index, uint32_t flags) { return (tsMeshMaterial_getParameterFlags_cu(self, index) & flags) == flags; }
TS_API tsBool tsMeshMaterial_getParameterBool_cub(const MeshMaterial *self, uint32_t index, tsBool value) { return self->parameters.get_bool(index, value); }
TS_API float tsMeshMaterial_getParameterScalarf32_cuf(const MeshMaterial *self, uint32_t index, float value) { return self->parameters.get_value(index, KindScalar, value); }
TS_API Vector4f tsMeshMaterial_getParameterVector4f_cucV4(const MeshMaterial *self, uint32_t index, const Vector4f *vector) { return self->parameters.get_value(index, KindVector, *vector); }
TS_API Matrix3x2f tsMeshMaterial_getParameterMatrix3x2f_cucM32(const MeshMaterial *self, uint32_t index, const Matrix3x2f *matrix) { return self->parameters.get_value(index, KindMatrix, *matrix); }
TS_API Color tsMeshMaterial_getParameterColor_cucC(const MeshMaterial *self, uint32_t index, const Color *color) { return self->parameters.get_value(index, KindColor, *color); }
TS_API const char *tsMeshMaterial_getParameterName_cucS(const MeshMaterial *self, uint32_t index, const std::string *name) { return get_name(self->parameters, index, name); }
TS_API const char *tsMeshMaterial_getParameterLayout_cucS(const MeshMaterial *self, uint32_t index, const std::string *layout) { return self->parameters.get_text(index, &Parameter::layout, layout); }
TS_API const void *tsMeshMaterial_getParameterImage_cu(const MeshMaterial *self, uint32_t index) { const Parameter *parameter = self->parameters.get(index, KindImage); return parameter ? parameter->object : nullptr; }
TS_API const void *tsMeshMaterial_getParameterBlob_cu(const MeshMaterial *self, uint32_t index) { const Parameter *parameter = self->parameters.get(index, KindBlob); return parameter ? parameter->object : nullptr; }
TS_API uint32_t tsMeshMaterial_getParameterFlags_cs(const MeshMaterial *self, const char *type) { return tsMeshMaterial_getParameterFlags_cu(self, self->parameters.find(type)); }
TS_API tsBool tsMeshMaterial_hasParameterFlag_csMMF(const MeshMaterial *self, const char *type, uint32_t flags) { return tsMeshMaterial_hasParameterFlag_cuMMF(self, self->parameters.find(type), flags); }
TS_API tsBool tsMeshMaterial_hasParameterFlags_csMMF(const MeshMaterial *self, const char *type, uint32_t flags) { return tsMeshMaterial_hasParameterFlags_cuMMF(self, self->parameters.find(type), flags); }
TS_API tsBool tsMeshMaterial_getParameterBool_csb(const MeshMaterial *self, const char *type, tsBool value) { return tsMeshMaterial_getParameterBool_cub(self, self->parameters.find(type), value); }
TS_API float tsMeshMaterial_getParameterScalarf32_csf(const MeshMaterial *self, const char *type, float value) { return tsMeshMaterial_getParameterScalarf32_cuf(self, self->parameters.find(type), value); }
TS_API Vector4f tsMeshMaterial_getParameterVector4f_cscV4(const MeshMaterial *self, const char *type, const Vector4f *vector) { return tsMeshMaterial_getParameterVector4f_cucV4(self, self->parameters.find(type), vector); }
TS_API Matrix3x2f tsMeshMaterial_getParameterMatrix3x2f_cscM32(const MeshMaterial *self, const char *type, const Matrix3x2f *matrix) { return tsMeshMaterial_getParameterMatrix3x2f_cucM32(self, self->parameters.find(type), matrix); }
TS_API Color tsMeshMaterial_getParameterColor_cscC(const MeshMaterial *self, const char *type, const Color *color) { return tsMeshMaterial_getParameterColor_cucC(self, self->parameters.find(type), color); }
TS_API const char *tsMeshMaterial_getParameterName_cscS(const MeshMaterial *self, const char *type, const std::string *name) { return get_name(self->parameters, self->parameters.find(type), name); }
TS_API const char *tsMeshMaterial_getParameterLayout_cscS(const MeshMaterial *self, const char *type, const std::string *layout) { return tsMeshMaterial_getParameterLayout_cucS(self, self->parameters.find(type), layout); }
// materials in the order of their names and then their parameters
TS_API int32_t tsMeshMaterial_compare(const MeshMaterial *self, const MeshMaterial *material) { int32_t ret = order(self->name, material->name); return ret ? ret : compare(self->parameters, material->parameters); }
TS_API uint64_t tsMeshMaterial_getMemory(const MeshMaterial *self) { return memory(self); }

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
// clear keeps the attachment on its node
TS_API void tsMeshAttachment_clear(MeshAttachment *self) { MeshAttachment attachment; attachment.node = self->node; *self = attachment; }
TS_API void tsMeshAttachment_setName(MeshAttachment *self, const char *name) { self->name = ts_str(name); }
TS_API const char *tsMeshAttachment_getName(const MeshAttachment *self) { return ts_ret(self->name); }
TS_API void tsMeshAttachment_setType(MeshAttachment *self, uint32_t type) { self->type = type; }
TS_API uint32_t tsMeshAttachment_getType(const MeshAttachment *self) { return self->type; }
TS_API const char *tsMeshAttachment_getTypeName_MAT(uint32_t type) {
	static const char *names[] = { "Unknown", "LightGlobal", "LightPoint", "LightSpot", "LightImage", "CameraPerspective", "CameraOrthographic" };
	return (type < 7) ? names[type] : "Unknown";
}
TS_API const char *tsMeshAttachment_getTypeName_c(const MeshAttachment *self) { return tsMeshAttachment_getTypeName_MAT(self->type); }
TS_API tsBool tsMeshAttachment_isUnknown(const MeshAttachment *self) { return self->type == 0; }
TS_API tsBool tsMeshAttachment_isLight(const MeshAttachment *self) { return self->type >= 1 && self->type <= 4; }
TS_API tsBool tsMeshAttachment_isCamera(const MeshAttachment *self) { return self->type == 5 || self->type == 6; }
TS_API void tsMeshAttachment_setNode(MeshAttachment *self, MeshNode *node, tsBool check) { set_owner(self, &MeshAttachment::node, &MeshNode::attachments, node, check); }
TS_API MeshNode *tsMeshAttachment_getNode_c(const MeshAttachment *self) { return self->node; }
TS_API void tsMeshAttachment_setData_s(MeshAttachment *self, const char *data) { self->data = ts_str(data); }
TS_API void tsMeshAttachment_setData_cS(MeshAttachment *self, const String *data) { tsMeshAttachment_setData_s(self, ts_cstr(data)); }
TS_API const char *tsMeshAttachment_getData(const MeshAttachment *self) { return ts_ret(self->data); }
TS_API void tsMeshAttachment_clearParameters(MeshAttachment *self) { self->parameters.list.clear(); }
TS_API tsBool tsMeshAttachment_removeParameter(MeshAttachment *self, const char *type) { return self->parameters.remove(type); }
TS_API void tsMeshAttachment_copyParameters(MeshAttachment *self, const MeshAttachment *attachment) { self->parameters = attachment->parameters; }
TS_API uint32_t tsMeshAttachment_findParameter(const MeshAttachment *self, const char *type) { return self->parameters.find(type); }
TS_API tsBool tsMeshAttachment_hasParameter(const MeshAttachment *self, const char *type) { return self->parameters.find(type) != ~0u; }
TS_API uint32_t tsMeshAttachment_getNumParameters(const MeshAttachment *self) { return (uint32_t)self->parameters.list.size(); }
TS_API const char *tsMeshAttachment_getParameterType(const MeshAttachment *self, uint32_t index) { return get_type(self->parameters, index); }
TS_API void tsMeshAttachment_addParameter_sb(MeshAttachment *self, const char *type, tsBool value) { float v = value ? 1.0f : 0.0f; self->parameters.add(type, KindBool, &v, sizeof(v)); }
TS_API void tsMeshAttachment_addParameter_sf(MeshAttachment *self, const char *type, float value) { self->parameters.add(type, KindScalar, &value, sizeof(value)); }
TS_API void tsMeshAttachment_addParameter_scV4(MeshAttachment *self, const char *type, const Vector4f *vector) { self->parameters.add(type, KindVector, vector, sizeof(Vector4f)); }
TS_API void tsMeshAttachment_addParameter_scC(MeshAttachment *self, const char *type, const Color *color) { self->parameters.add(type, KindColor, color, sizeof(Color)); }
TS_API void tsMeshAttachment_addParameter_ss(MeshAttachment *self, const char *type, const char *name) { self->parameters.add(type, KindName, nullptr, 0).name = ts_str(name); }
TS_API void tsMeshAttachment_addParameter_scS(MeshAttachment *self, const char *type, const String *name) { tsMeshAttachment_addParameter_ss(self, type, ts_cstr(name)); }
TS_API uint32_t tsMeshAttachment_getParameterFlags_cu(const MeshAttachment *self, uint32_t index) { return get_flags(self->parameters, index, attachment_flags); }
TS_API tsBool tsMeshAttachment_hasParameterFlag_cuMAF(const MeshAttachment *self, uint32_t index, uint32_t flags) { return (tsMeshAttachment_getParameterFlags_cu(self, index) & flags) != 0; }
TS_API tsBool tsMeshAttachment_hasParameterFlags_cuMAF(const MeshAttachment *self, uint32_t index, uint32_t flags) { return (tsMeshAttachment_getParameterFlags_cu(self, index) & flags) == flags; }
TS_API tsBool tsMeshAttachment_getParameterBool_cub(const MeshAttachment *self, uint32_t index, tsBool value) { return self->parameters.get_bool(index, value); }
TS_API float tsMeshAttachment_getParameterScalarf32_cuf(const MeshAttachment *self, uint32_t index, float value) { return self->parameters.get_value(index, KindScalar, value); }
TS_API Vector4f tsMeshAttachment_getParameterVector4f_cucV4(const MeshAttachment *self, uint32_t index, const Vector4f *vector) { return self->parameters.get_value(index, KindVector, *vector); }
TS_API Color tsMeshAttachment_getParameterColor_cucC(const MeshAttachment *self, uint32_t index, const Color *color) { return self->parameters.get_value(index, KindColor, *color); }
TS_API const char *tsMeshAttachment_getParameterName_cucS(const MeshAttachment *self, uint32_t index, const std::string *name) { return get_name(self->parameters, index, name); }
TS_API uint32_t tsMeshAttachment_getParameterFlags_cs(const MeshAttachment *self, const char *type) { return tsMeshAttachment_getParameterFlags_cu(self, self->parameters.find(type)); }
TS_API tsBool tsMeshAttachment_hasParameterFlag_csMAF(const MeshAttachment *self, const char *type, uint32_t flags) { return tsMeshAttachment_hasParameterFlag_cuMAF(self, self->parameters.find(type), flags); }
TS_API tsBool tsMeshAttachment_hasParameterFlags_csMAF(const MeshAttachment *self, const char *type, uint32_t flags) { return tsMeshAttachment_hasParameterFlags_cuMAF(self, self->parameters.find(type), flags); }
TS_API tsBool tsMeshAttachment_getParameterBool_csb(const MeshAttachment *self, const char *type, tsBool value) { return tsMeshAttachment_getParameterBool_cub(self, self->parameters.find(type), value); }
TS_API float tsMeshAttachment_getParameterScalarf32_csf(const MeshAttachment *self, const char *type, float value) { return tsMeshAttachment_getParameterScalarf32_cuf(self, self->parameters.find(type), value); }
TS_API Vector4f tsMeshAttachment_getParameterVector4f_cscV4(const MeshAttachment *self, const char *type, const Vector4f *vector) { return tsMeshAttachment_getParameterVector4f_cucV4(self, self->parameters.find(type), vector); }
TS_API Color tsMeshAttachment_getParameterColor_cscC(const MeshAttachment *self, const char *type, const Color *color) { return tsMeshAttachment_getParameterColor_cucC(self, self->parameters.find(type), color); }
TS_API const char *tsMeshAttachment_getParameterName_cscS(const MeshAttachment *self, const char *type, const std::string *name) { return get_name(self->parameters, self->parameters.find(type), name); }
// the transform kept; a scale scales its translation
TS_API void tsMeshAttachment_setTransform_cM43(MeshAttachment *self, const Matrix4x3f *transform) { self->transform = *transform; }
TS_API void tsMeshAttachment_setTransform_cV3(MeshAttachment *self, const Vector3f *scale) { self->transform.row_0.w *= scale->x; self->transform.row_1.w *= scale->y; self->transform.row_2.w *= scale->z; }
TS_API Matrix4x3f tsMeshAttachment_getTransform(const MeshAttachment *self) { return self->transform; }
// attachments in the order of their types, names and then parameters
TS_API int32_t tsMeshAttachment_compare(const MeshAttachment *self, const MeshAttachment *attachment) {
	int32_t ret = order(std::tie(self->type, self->name), std::tie(attachment->type, attachment->name));
	return ret ? ret : compare(self->parameters, attachment->parameters);
}
TS_API uint64_t tsMeshAttachment_getMemory(const MeshAttachment *self) { return memory(self); }

/*****************************************************************************\
 *
 * MeshJoint
 *
\*****************************************************************************/

TS_API MeshJoint *tsMeshJoint_new_s(const char *name) { MeshJoint *ret = new MeshJoint(); ret->name = ts_str(name); return ret; }
TS_API MeshJoint *tsMeshJoint_new_MGs(MeshGeometry *geometry, const char *name) {
	MeshJoint *ret = tsMeshJoint_new_s(name);
	tsMeshGeometry_addJoint_MJb(geometry, ret, 0);
	return ret;
}
TS_DELETE(MeshJoint)
TS_API tsBool tsMeshJoint_isValidPtr(const MeshJoint *self) { return self != nullptr; }
TS_POINTER(MeshJoint, MeshJoint)
TS_API tsBool tsMeshJoint_isOwnerPtr(const MeshJoint *self) { (void)self; return 0; }
TS_API void tsMeshJoint_setNode(MeshJoint *self, MeshNode *node) { self->node = node; }
TS_API MeshNode *tsMeshJoint_getNode_c(const MeshJoint *self) { return self->node; }
// clear keeps the joint in its geometry
TS_API void tsMeshJoint_clear(MeshJoint *self) { MeshJoint joint; joint.geometry = self->geometry; *self = joint; }
TS_API void tsMeshJoint_setName(MeshJoint *self, const char *name) { self->name = ts_str(name); }
TS_API const char *tsMeshJoint_getName(const MeshJoint *self) { return ts_ret(self->name); }
// the node's index in its mesh, and its transforms (the identity without a node)
TS_API uint32_t tsMeshJoint_getNodeIndex(const MeshJoint *self) { return self->node ? tsMeshNode_getIndex(self->node) : ~0u; }
TS_API Matrix4x3d tsMeshJoint_getLocalTransform(const MeshJoint *self) { return self->node ? self->node->local : identity<Matrix4x3d>(); }
TS_API Matrix4x3d tsMeshJoint_getGlobalTransform(const MeshJoint *self) { return self->node ? self->node->global : identity<Matrix4x3d>(); }
TS_API void tsMeshJoint_setIndices(MeshJoint *self, MeshIndices *indices) { self->indices = indices; }
TS_API MeshIndices *tsMeshJoint_getIndices_c(const MeshJoint *self) { return self->indices; }
TS_API void tsMeshJoint_setGeometry(MeshJoint *self, MeshGeometry *geometry, tsBool check) { set_owner(self, &MeshJoint::geometry, &MeshGeometry::joints, geometry, check); }
TS_API MeshGeometry *tsMeshJoint_getGeometry_c(const MeshJoint *self) { return self->geometry; }
TS_API void tsMeshJoint_setBoundBox(MeshJoint *self, const BoundBoxf *box) { self->box = *box; }
TS_API BoundBoxf tsMeshJoint_getBoundBox(const MeshJoint *self) { return self->box; }
TS_API void tsMeshJoint_setBoundSphere(MeshJoint *self, const BoundSpheref *sphere) { self->sphere = *sphere; }
TS_API BoundSpheref tsMeshJoint_getBoundSphere(const MeshJoint *self) { return self->sphere; }
TS_API void tsMeshJoint_setITransform(MeshJoint *self, const Matrix4x3f *itransform) { self->itransform = *itransform; }
TS_API Matrix4x3f tsMeshJoint_getITransform(const MeshJoint *self) { return self->itransform; }
// joints in the order of their names and then their inverse transforms
TS_API int32_t tsMeshJoint_compare(const MeshJoint *self, const MeshJoint *joint) {
	int32_t ret = order(self->name, joint->name);
	for(int i = 0; !ret && i < 12; i++) ret = order((&self->itransform.row_0.x)[i], (&joint->itransform.row_0.x)[i]);
	return ret;
}
TS_API uint64_t tsMeshJoint_getMemory(const MeshJoint *self) { return memory(self); }

/*****************************************************************************\
 *
 * MeshAnimation and MeshTransform
 *
\*****************************************************************************/

TS_API MeshAnimation *tsMeshAnimation_new_s(const char *name) { MeshAnimation *ret = new MeshAnimation(); ret->name = ts_str(name); return ret; }
TS_API MeshAnimation *tsMeshAnimation_new_Ms(Mesh *mesh, const char *name) {
	MeshAnimation *ret = tsMeshAnimation_new_s(name);
	tsMesh_addAnimation(mesh, ret, 0);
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
TS_API MeshTransform *tsMeshAnimation_getTransform_cu(MeshAnimation *self, uint32_t node) { return at(self->transforms, node); }
TS_API void tsMeshAnimation_setTransform_f64ucM43f(MeshAnimation *self, double time, uint32_t node, const Matrix4x3d *transform, float threshold) {
	(void)threshold; self->get(node)->set_transform(time, *transform);
}
TS_API void tsMeshAnimation_setTranslate(MeshAnimation *self, double time, uint32_t node, const Vector3d *translate, float threshold) {
	(void)threshold; self->get(node)->translate.set(time, *translate);
}
TS_API void tsMeshAnimation_setRotate(MeshAnimation *self, double time, uint32_t node, const Quaternionf *rotate, float threshold) {
	(void)threshold; self->get(node)->rotate.set(time, *rotate);
}
TS_API void tsMeshAnimation_setScale(MeshAnimation *self, double time, uint32_t node, const Vector3f *scale, float threshold) { (void)threshold; self->get(node)->scale.set(time, *scale); }
TS_API void tsMeshAnimation_setMorph(MeshAnimation *self, double time, uint32_t node, const Vector4f *morph, float threshold) { (void)threshold; self->get(node)->morph.set(time, *morph); }
// clear keeps the animation in its mesh
TS_API void tsMeshAnimation_clear(MeshAnimation *self) { MeshAnimation animation; animation.mesh = self->mesh; *self = animation; }
TS_API void tsMeshAnimation_setName(MeshAnimation *self, const char *name) { self->name = ts_str(name); }
TS_API const char *tsMeshAnimation_getName(const MeshAnimation *self) { return ts_ret(self->name); }
TS_API uint32_t tsMeshAnimation_getIndex(const MeshAnimation *self) { return self->mesh ? find_ptr(self->mesh->animations, self) : ~0u; }
TS_API void tsMeshAnimation_setMesh(MeshAnimation *self, Mesh *mesh, tsBool check) { set_owner(self, &MeshAnimation::mesh, &Mesh::animations, mesh, check); }
TS_API Mesh *tsMeshAnimation_getMesh_c(const MeshAnimation *self) { return self->mesh; }
// the first (or last) key time of an animation or transform, 0 without keys
template <class Type> static double key_time(const Type *self, bool last) { double min = 1e300, max = -1e300; self->times(min, max); return (min > max) ? 0.0 : last ? max : min; }
TS_API double tsMeshAnimation_getMinTime(const MeshAnimation *self) { return key_time(self, false); }
TS_API double tsMeshAnimation_getMaxTime(const MeshAnimation *self) { return key_time(self, true); }
TS_API void tsMeshAnimation_setTime_f64cM43bf64f64(MeshAnimation *self, double time, const Matrix4x3d *transform, tsBool loop, double from, double to) { self->set_time(time, *transform, loop, from, to); }
TS_API void tsMeshAnimation_setTime_f64bf64f64(MeshAnimation *self, double time, tsBool loop, double from, double to) { self->set_time(time, identity<Matrix4x3d>(), loop, from, to); }
TS_API Matrix4x3d tsMeshAnimation_getLocalTransform_cu(const MeshAnimation *self, uint32_t node) { return self->get_transform(node, false); }
TS_API Matrix4x3d tsMeshAnimation_getLocalTransform_ccMN(const MeshAnimation *self, const MeshNode *node) { return self->get_transform(self->get_node(node), false); }
TS_API Matrix4x3d tsMeshAnimation_getLocalTransform_ccMJ(const MeshAnimation *self, const MeshJoint *joint) { return self->get_transform(self->get_node(joint->node), false); }
TS_API Matrix4x3d tsMeshAnimation_getGlobalTransform_cu(const MeshAnimation *self, uint32_t node) { return self->get_transform(node, true); }
TS_API Matrix4x3d tsMeshAnimation_getGlobalTransform_ccMN(const MeshAnimation *self, const MeshNode *node) { return self->get_transform(self->get_node(node), true); }
TS_API Matrix4x3d tsMeshAnimation_getGlobalTransform_ccMJ(const MeshAnimation *self, const MeshJoint *joint) { return self->get_transform(self->get_node(joint->node), true); }
TS_API Vector4f tsMeshAnimation_getMorphTransform_cu(const MeshAnimation *self, uint32_t node) {
	if(node < self->morphs.size()) return self->morphs[node];
	return (self->mesh && node < self->mesh->nodes.size()) ? self->mesh->nodes[node]->morph : Vector4f {};
}
TS_API Vector4f tsMeshAnimation_getMorphTransform_ccMN(const MeshAnimation *self, const MeshNode *node) { return tsMeshAnimation_getMorphTransform_cu(self, self->get_node(node)); }
// the bound boxes of the geometries by the global transforms at the time set; a morph moves the positions toward
// the position attributes of index 1 to 4 by its x to w (as morphAttribute moves them), the box is of those
TS_API BoundBoxd tsMeshAnimation_getBoundBox_c(const MeshAnimation *self) { return get_box(self->mesh, nullptr, nullptr, [&](uint32_t index) { return self->get_transform(index, true); }); }
TS_API BoundBoxd tsMeshAnimation_getBoundBox_ccMN(const MeshAnimation *self, const MeshNode *node) { return get_box(self->mesh, node, nullptr, [&](uint32_t index) { return self->get_transform(index, true); }); }
TS_API BoundBoxd tsMeshAnimation_getBoundBox_ccMG(const MeshAnimation *self, const MeshGeometry *geometry) { return get_box(self->mesh, nullptr, geometry, [&](uint32_t index) { return self->get_transform(index, true); }); }
TS_API BoundBoxd tsMeshAnimation_getBoundBox_ccMGcV4(const MeshAnimation *self, const MeshGeometry *geometry, const Vector4f *morph) {
	const MeshAttribute *position = geometry->get_position(~0u);
	std::vector<Vector3f> base = position ? get_points(position) : std::vector<Vector3f>(), points = base;
	for(uint32_t i = 0; i < 4; i++) {
		uint32_t index = find_attribute(geometry, AttributePosition, i + 1);
		std::vector<Vector3f> target = (index != ~0u) ? get_points(geometry->attributes[index]) : std::vector<Vector3f>();
		for(size_t j = 0; j < points.size() && j < target.size(); j++) points[j] = points[j] + (target[j] - base[j]) * (&morph->x)[i];
	}
	BoundBoxf box = geometry->box;
	BoundSpheref sphere = {};
	get_bounds(points, box, sphere);
	return get_box(self->mesh, nullptr, geometry, [&](uint32_t index) { return self->get_transform(index, true); }, &box);
}
TS_API void tsMeshAnimation_optimizeTransforms(MeshAnimation *self, float threshold);
TS_API uint64_t tsMeshAnimation_getMemory(const MeshAnimation *self) { return memory(self); }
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
TS_API Matrix4x3d tsMeshTransform_getTransform(const MeshTransform *self, double time) { return self->get_transform(time); }
TS_API double tsMeshTransform_getMinTime(const MeshTransform *self) { return key_time(self, false); }
TS_API double tsMeshTransform_getMaxTime(const MeshTransform *self) { return key_time(self, true); }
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
	for(double time : times) products.push_back(mul(*transform, self->get_transform(time)));
	for(size_t i = 0; i < times.size(); i++) self->set_transform(times[i], products[i]);
}
TS_API void tsMeshTransform_setMorph(MeshTransform *self, double time, const Vector4f *morph, float threshold) { (void)threshold; self->morph.set(time, *morph); }
TS_API Vector4f tsMeshTransform_getMorph(const MeshTransform *self, double time) { return self->get_morph(time); }
TS_API tsBool tsMeshTransform_hasTranslateKeys(const MeshTransform *self) { return !self->translate.keys.empty(); }
TS_API tsBool tsMeshTransform_hasRotateKeys(const MeshTransform *self) { return !self->rotate.keys.empty(); }
TS_API tsBool tsMeshTransform_hasScaleKeys(const MeshTransform *self) { return !self->scale.keys.empty(); }
TS_API tsBool tsMeshTransform_hasTransformKeys(const MeshTransform *self) { return self->has_transform(); }
TS_API tsBool tsMeshTransform_hasMorphKeys(const MeshTransform *self) { return !self->morph.keys.empty(); }
TS_API void tsMeshTransform_clear(MeshTransform *self) { *self = MeshTransform(); }
TS_API uint64_t tsMeshTransform_getMemory(const MeshTransform *self) { return memory(self); }

// each key that its neighbours interpolate within the threshold goes
TS_API void tsMeshAnimation_optimizeTransforms(MeshAnimation *self, float threshold) {
	for(MeshTransform *transform : self->transforms) { transform->translate.optimize(threshold); transform->rotate.optimize(threshold); transform->scale.optimize(threshold); transform->morph.optimize(threshold); }
}
