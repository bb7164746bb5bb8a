// Stand-in for the Ixtevio engine library (IxtevioC): the 2D canvas and its fonts.
// A Canvas keeps its elements in a list (added, raised, lowered); each element is a struct deriving from
// CanvasElement and keeps what it is given. Nothing is drawn on a GPU: what the canvas would draw is its
// elements sorted by order, one pipeline per element type and mode, one command per run of equal
// pipelines, inside the bound of the elements' positions. A Font is a FreeType face (of a file, or of the
// bytes read from a stream); a text is measured from the glyph advances (and kerning) at the style's size.
#include "ixtevio.h"
#include "stream.h"

#include <algorithm>
#include <cmath>
#include <set>
#include <vector>

#include <ft2build.h>
#include FT_FREETYPE_H

namespace {

struct Vector2f { float x, y; };
struct Vector3f { float x, y, z; };
struct Color { float r, g, b, a; };
struct Rect { float left, right, bottom, top; };

struct FontStyle {
	uint32_t size;
	uint32_t scale;
	bool mono;
	bool kerning;
	Vector2f spacing;
	Color color;
	Vector3f offset;
	Color shadow;
};
struct StrokeStyle {
	float width;
	float offset;
	Color color;
};
struct GradientStyle {
	float radius;
	float length;
	Vector2f center;
	Vector2f axis;
	Color color_0;
	Color color_1;
};

enum Type : uint32_t { TypeText = 0, TypeMesh, TypeRect, TypeStrip, TypeShape, TypeEllipse, NumTypes };
enum Mode : uint32_t { ModeSolid = 0, ModeTexture };

// the bound of the points an element is drawn around
struct Bound {
	bool empty = true;
	Rect rect = { 0.0f, 0.0f, 0.0f, 0.0f };
	void add(float x, float y, float r = 0.0f) {
		if(empty) rect = { x - r, x + r, y - r, y + r };
		else rect = { std::min(rect.left, x - r), std::max(rect.right, x + r), std::min(rect.bottom, y - r), std::max(rect.top, y + r) };
		empty = false;
	}
};

struct Canvas;

struct CanvasElement {
	explicit CanvasElement(Type type = NumTypes, Mode mode = ModeSolid) : type(type), mode(mode) { }
	virtual ~CanvasElement() { }
	virtual CanvasElement *clone() const { return new CanvasElement(*this); }
	virtual void bound(Bound &bound) const { (void)bound; }
	Type type;
	Mode mode;
	int32_t order = 0;
	Color color = { 1.0f, 1.0f, 1.0f, 1.0f };
};

struct Canvas {
	std::vector<CanvasElement*> elements;
	uint32_t add(CanvasElement *element) {
		elements.push_back(element);
		return (uint32_t)elements.size() - 1;
	}
	// what a draw would go through: the elements sorted by order, equal orders as listed
	std::vector<const CanvasElement*> drawList() const {
		std::vector<const CanvasElement*> ret(elements.begin(), elements.end());
		std::stable_sort(ret.begin(), ret.end(), [](const CanvasElement *a, const CanvasElement *b) { return a->order < b->order; });
		return ret;
	}
};

template <class Element> Element *attach(Canvas *canvas, Element *element) {
	if(canvas) canvas->add(element);
	return element;
}

struct CanvasText : CanvasElement {
	TS_CLONE(CanvasText)
	CanvasText() : CanvasElement(TypeText) { style.scale = 100; style.color = color; }
	void bound(Bound &bound) const override { bound.add(position.x, position.y); }
	std::string text;
	FontStyle style = {};
	Vector3f position = {};
};

struct CanvasShape : CanvasElement {
	TS_CLONE(CanvasShape)
	CanvasShape() : CanvasElement(TypeShape) { }
	void bound(Bound &bound) const override { for(const Vector3f &p : positions) bound.add(p.x, p.y); }
	std::vector<Vector3f> positions;
	StrokeStyle stroke = {};
};

struct CanvasStrip : CanvasElement {
	TS_CLONE(CanvasStrip)
	CanvasStrip() : CanvasElement(TypeStrip) { }
	void bound(Bound &bound) const override { for(const Vector3f &p : positions) bound.add(p.x, p.y, width * 0.5f); }
	std::vector<Vector3f> positions;
	float width = 1.0f;
};

struct CanvasEllipse : CanvasElement {
	TS_CLONE(CanvasEllipse)
	CanvasEllipse() : CanvasElement(TypeEllipse) { }
	void bound(Bound &bound) const override {
		bound.add(position_0.x, position_0.y, radius);
		bound.add(position_1.x, position_1.y, radius);
	}
	float radius = 0.0f;
	Vector3f position_0 = {}, position_1 = {};
	GradientStyle gradient = {};
};

struct CanvasVertex { Vector3f position; Vector2f texcoord; uint32_t color; };

struct CanvasMesh : CanvasElement {
	TS_CLONE(CanvasMesh)
	explicit CanvasMesh(Mode mode) : CanvasElement(TypeMesh, mode) { }
	void bound(Bound &bound) const override { for(const CanvasVertex &v : vertices) bound.add(v.position.x, v.position.y); }
	std::string texture;
	std::vector<CanvasVertex> vertices;
	std::vector<uint32_t> indices;
};

struct CanvasRect : CanvasElement {
	TS_CLONE(CanvasRect)
	CanvasRect() : CanvasElement(TypeRect) { }
	void bound(Bound &bound) const override {
		bound.add(position.x, position.y);
		bound.add(position.x + size.x, position.y + size.y);
	}
	float radius = 0.0f;
	Vector3f position = {};
	Vector2f size = {};
};

// FreeType
FT_Library ft_library() {
	static FT_Library library = nullptr;
	if(library == nullptr && FT_Init_FreeType(&library) != 0) library = nullptr;
	return library;
}

struct Font {
	FT_Face face = nullptr;
	std::string data;	// the bytes of a face loaded from a stream
	void clear() {
		if(face) FT_Done_Face(face);
		face = nullptr;
	}
};

// UTF-8 to code points
std::vector<uint32_t> ts_codes(const char *str) {
	std::vector<uint32_t> ret;
	const unsigned char *s = (const unsigned char*)(str ? str : "");
	while(*s) {
		uint32_t code = *s++;
		int extra = (code >= 0xf0) ? 3 : (code >= 0xe0) ? 2 : (code >= 0xc0) ? 1 : 0;
		if(extra) code &= (0x3f >> extra);
		for(; extra > 0 && (*s & 0xc0) == 0x80; extra--) code = (code << 6) | (*s++ & 0x3f);
		ret.push_back(code);
	}
	return ret;
}

}

/*
 */
TS_API Canvas *tsCanvas_new() { return new Canvas(); }
// the stand-in keeps no subcanvases: a canvas made with a parent is a canvas of its own
TS_API Canvas *tsCanvas_new_C(Canvas **parent) { (void)parent; return tsCanvas_new(); }
TS_DELETE(Canvas)
TS_API tsBool tsCanvas_isValidPtr(Canvas *self) { return self != nullptr; }
TS_POINTER(Canvas, Canvas)
TS_API tsBool tsCanvas_isOwnerPtr(Canvas *self) { (void)self; return false; }

TS_API tsBool tsCanvas_removeElement(Canvas *self, CanvasElement *element) {
	auto it = std::find(self->elements.begin(), self->elements.end(), element);
	if(it == self->elements.end()) return false;
	self->elements.erase(it);
	return true;
}
// raised elements are drawn last, lowered first, among equal orders
TS_API tsBool tsCanvas_raiseElement(Canvas *self, CanvasElement *element) {
	if(!tsCanvas_removeElement(self, element)) return false;
	self->elements.push_back(element);
	return true;
}
TS_API tsBool tsCanvas_lowerElement(Canvas *self, CanvasElement *element) {
	if(!tsCanvas_removeElement(self, element)) return false;
	self->elements.insert(self->elements.begin(), element);
	return true;
}
TS_API uint32_t tsCanvas_findElement(Canvas *self, CanvasElement *element) {
	auto it = std::find(self->elements.begin(), self->elements.end(), element);
	return (it == self->elements.end()) ? ~0u : (uint32_t)(it - self->elements.begin());
}
TS_API uint32_t tsCanvas_getNumElements(Canvas *self) { return (uint32_t)self->elements.size(); }
TS_API CanvasElement *tsCanvas_getElement_cu(Canvas *self, uint32_t index) {
	return (index < self->elements.size()) ? self->elements[index] : nullptr;
}

// draw statistics of what the canvas would draw now
TS_API uint32_t tsCanvas_getNumDrawElements(Canvas *self) { return (uint32_t)self->drawList().size(); }
TS_API uint32_t tsCanvas_getNumDrawPipelines(Canvas *self) {
	std::set<std::pair<uint32_t, uint32_t>> pipelines;
	for(const CanvasElement *element : self->drawList()) pipelines.insert({ element->type, element->mode });
	return (uint32_t)pipelines.size();
}
TS_API uint32_t tsCanvas_getNumDrawCommands(Canvas *self) {
	uint32_t ret = 0;
	const CanvasElement *last = nullptr;
	for(const CanvasElement *element : self->drawList()) {
		if(last == nullptr || last->type != element->type || last->mode != element->mode) ret++;
		last = element;
	}
	return ret;
}
TS_API Rect tsCanvas_getRect(Canvas *self) {
	Bound bound;
	for(const CanvasElement *element : self->elements) element->bound(bound);
	return bound.rect;
}

/*
 */
TS_API CanvasElement *tsCanvasElement_new() { return new CanvasElement(); }
TS_DELETE(CanvasElement)
TS_API tsBool tsCanvasElement_isValidPtr(CanvasElement *self) { return self != nullptr; }
TS_API tsBool tsCanvasElement_isOwnerPtr(CanvasElement *self) { (void)self; return false; }

TS_API uint32_t tsCanvasElement_getType(CanvasElement *self) { return self->type; }
TS_API const char *tsCanvasElement_getTypeName(CanvasElement *self) {
	static const char *names[] = { "Text", "Mesh", "Rect", "Strip", "Shape", "Ellipse", "Unknown" };
	return names[std::min<uint32_t>(self->type, NumTypes)];
}
TS_API void tsCanvasElement_setOrder(CanvasElement *self, int32_t order) { self->order = order; }
TS_API int32_t tsCanvasElement_getOrder(CanvasElement *self) { return self->order; }
TS_API void tsCanvasElement_setColor(CanvasElement *self, const Color *color) { self->color = *color; }
TS_API Color tsCanvasElement_getColor(CanvasElement *self) { return self->color; }

/*
 */
TS_API CanvasText *tsCanvasText_new_Cs(Canvas *canvas, const char *text) {
	CanvasText *ret = attach(canvas, new CanvasText());
	ret->text = ts_str(text);
	return ret;
}
TS_API CanvasText *tsCanvasText_new() { return tsCanvasText_new_Cs(nullptr, nullptr); }
TS_API CanvasText *tsCanvasText_new_C(Canvas *canvas) { return tsCanvasText_new_Cs(canvas, nullptr); }
TS_API CanvasText *tsCanvasText_new_CcS(Canvas *canvas, const String *text) { return tsCanvasText_new_Cs(canvas, ts_cstr(text)); }
TS_DELETE(CanvasText)
TS_API tsBool tsCanvasText_isValidPtr(CanvasText *self) { return self != nullptr; }
TS_POINTER(CanvasText, CanvasText)
TS_DERIVED(CanvasText, CanvasText, CanvasElement)
TS_API tsBool tsCanvasText_isOwnerPtr(CanvasText *self) { (void)self; return false; }
TS_DYNAMIC_CAST(CanvasText, CanvasText, CanvasElement)

TS_API void tsCanvasText_setFontColor(CanvasText *self, const Color *color) { self->style.color = *color; }
TS_API Color tsCanvasText_getFontColor(CanvasText *self) { return self->style.color; }
TS_API tsBool tsCanvasText_setFontSize(CanvasText *self, uint32_t size) {
	bool changed = (self->style.size != size);
	self->style.size = size;
	return changed;
}
TS_API uint32_t tsCanvasText_getFontSize(CanvasText *self) { return self->style.size; }
// true when the glyph size changes, as setFontSize answers
TS_API tsBool tsCanvasText_setFontStyle(CanvasText *self, const FontStyle *style) {
	bool changed = (self->style.size != style->size || self->style.scale != style->scale);
	self->style = *style;
	return changed;
}
TS_API FontStyle tsCanvasText_getFontStyle_c(CanvasText *self) { return self->style; }
TS_API void tsCanvasText_setPosition_fff(CanvasText *self, float x, float y, float z) { self->position = { x, y, z }; }
TS_API void tsCanvasText_setPosition_cV3(CanvasText *self, const Vector3f *position) { self->position = *position; }
TS_API Vector3f tsCanvasText_getPosition(CanvasText *self) { return self->position; }

/*
 */
TS_API CanvasShape *tsCanvasShape_new_C(Canvas *canvas) { return attach(canvas, new CanvasShape()); }
TS_API CanvasShape *tsCanvasShape_new() { return tsCanvasShape_new_C(nullptr); }
// the stand-in keeps no cubic flag
TS_API CanvasShape *tsCanvasShape_new_Cb(Canvas *canvas, tsBool cubic) { (void)cubic; return tsCanvasShape_new_C(canvas); }
TS_DELETE(CanvasShape)
TS_API tsBool tsCanvasShape_isValidPtr(CanvasShape *self) { return self != nullptr; }
TS_POINTER(CanvasShape, CanvasShape)
TS_DERIVED(CanvasShape, CanvasShape, CanvasElement)
TS_DYNAMIC_CAST(CanvasShape, CanvasShape, CanvasElement)
TS_API tsBool tsCanvasShape_isOwnerPtr(CanvasShape *self) { (void)self; return false; }
TS_API void tsCanvasShape_setPositions(CanvasShape *self, const Vector3f *positions, uint32_t num_positions) {
	self->positions.assign(positions, positions + num_positions);
}
TS_API void tsCanvasShape_setStrokeStyle(CanvasShape *self, const StrokeStyle *style) { self->stroke = *style; }
TS_API StrokeStyle tsCanvasShape_getStrokeStyle_c(CanvasShape *self) { return self->stroke; }

/*
 */
TS_API CanvasStrip *tsCanvasStrip_new_Cf(Canvas *canvas, float width) {
	CanvasStrip *ret = attach(canvas, new CanvasStrip());
	ret->width = width;
	return ret;
}
TS_API CanvasStrip *tsCanvasStrip_new() { return tsCanvasStrip_new_Cf(nullptr, 1.0f); }
TS_API CanvasStrip *tsCanvasStrip_new_C(Canvas *canvas) { return tsCanvasStrip_new_Cf(canvas, 1.0f); }
TS_DELETE(CanvasStrip)
TS_API tsBool tsCanvasStrip_isValidPtr(CanvasStrip *self) { return self != nullptr; }
TS_POINTER(CanvasStrip, CanvasStrip)
TS_DERIVED(CanvasStrip, CanvasStrip, CanvasElement)
TS_DYNAMIC_CAST(CanvasStrip, CanvasStrip, CanvasElement)
TS_API tsBool tsCanvasStrip_isOwnerPtr(CanvasStrip *self) { (void)self; return false; }
// a quadratic curve in as many even steps as keep the chords within threshold of the curve
TS_API void tsCanvasStrip_createQuadratic_cV2cV2cV2f(CanvasStrip *self, const Vector2f *p0, const Vector2f *p1, const Vector2f *p2, float threshold) {
	float dx = p0->x - 2.0f * p1->x + p2->x, dy = p0->y - 2.0f * p1->y + p2->y;
	float steps = std::ceil(std::sqrt(std::sqrt(dx * dx + dy * dy) / (4.0f * threshold)));
	uint32_t num = (steps >= 1.0f) ? (uint32_t)std::min(steps, 1024.0f) : 1u;
	self->positions.clear();
	for(uint32_t i = 0; i <= num; i++) {
		float t = (float)i / num, s = 1.0f - t;
		self->positions.push_back({ s * s * p0->x + 2.0f * s * t * p1->x + t * t * p2->x, s * s * p0->y + 2.0f * s * t * p1->y + t * t * p2->y, 0.0f });
	}
}
// the same curve through points in space: its steps as in the plane, its depth along them
TS_API void tsCanvasStrip_createQuadratic_cV3cV3cV3f(CanvasStrip *self, const Vector3f *p0, const Vector3f *p1, const Vector3f *p2, float threshold) {
	Vector2f q0 = { p0->x, p0->y }, q1 = { p1->x, p1->y }, q2 = { p2->x, p2->y };
	tsCanvasStrip_createQuadratic_cV2cV2cV2f(self, &q0, &q1, &q2, threshold);
	uint32_t num = (uint32_t)self->positions.size() - 1;
	for(uint32_t i = 0; i <= num; i++) {
		float t = (float)i / num, s = 1.0f - t;
		self->positions[i].z = s * s * p0->z + 2.0f * s * t * p1->z + t * t * p2->z;
	}
}
TS_API void tsCanvasStrip_setNumPositions(CanvasStrip *self, uint32_t num_positions) { self->positions.resize(num_positions); }
TS_API uint32_t tsCanvasStrip_getNumPositions(CanvasStrip *self) { return (uint32_t)self->positions.size(); }
TS_API void tsCanvasStrip_setPosition_ucV3(CanvasStrip *self, uint32_t index, const Vector3f *position) {
	if(index < self->positions.size()) self->positions[index] = *position;
}
TS_API void tsCanvasStrip_setPosition_ufff(CanvasStrip *self, uint32_t index, float x, float y, float z) {
	Vector3f position = { x, y, z };
	tsCanvasStrip_setPosition_ucV3(self, index, &position);
}
TS_API Vector3f tsCanvasStrip_getPosition_cu(CanvasStrip *self, uint32_t index) {
	return (index < self->positions.size()) ? self->positions[index] : Vector3f { 0.0f, 0.0f, 0.0f };
}

/*
 */
TS_API CanvasEllipse *tsCanvasEllipse_new_Cf(Canvas *canvas, float radius) {
	CanvasEllipse *ret = attach(canvas, new CanvasEllipse());
	ret->radius = radius;
	return ret;
}
TS_API CanvasEllipse *tsCanvasEllipse_new() { return tsCanvasEllipse_new_Cf(nullptr, 0.0f); }
TS_API CanvasEllipse *tsCanvasEllipse_new_C(Canvas *canvas) { return tsCanvasEllipse_new_Cf(canvas, 0.0f); }
TS_DELETE(CanvasEllipse)
TS_API tsBool tsCanvasEllipse_isValidPtr(CanvasEllipse *self) { return self != nullptr; }
TS_POINTER(CanvasEllipse, CanvasEllipse)
TS_DERIVED(CanvasEllipse, CanvasEllipse, CanvasElement)
TS_DYNAMIC_CAST(CanvasEllipse, CanvasEllipse, CanvasElement)
TS_API tsBool tsCanvasEllipse_isOwnerPtr(CanvasEllipse *self) { (void)self; return false; }
TS_API void tsCanvasEllipse_setPosition_fff(CanvasEllipse *self, float x, float y, float z) {
	self->position_0 = self->position_1 = { x, y, z };
}
TS_API void tsCanvasEllipse_setPosition_cV3(CanvasEllipse *self, const Vector3f *position) { tsCanvasEllipse_setPosition_fff(self, position->x, position->y, position->z); }
TS_API void tsCanvasEllipse_setPosition_cV3cV3(CanvasEllipse *self, const Vector3f *position_0, const Vector3f *position_1) {
	self->position_0 = *position_0;
	self->position_1 = *position_1;
}
TS_API void tsCanvasEllipse_setGradientStyle(CanvasEllipse *self, const GradientStyle *style) { self->gradient = *style; }
TS_API GradientStyle tsCanvasEllipse_getGradientStyle_c(CanvasEllipse *self) { return self->gradient; }

/*
 */
TS_API CanvasMesh *tsCanvasMesh_new_CCEM(Canvas *canvas, uint32_t mode) { return attach(canvas, new CanvasMesh((Mode)mode)); }
TS_API CanvasMesh *tsCanvasMesh_new() { return tsCanvasMesh_new_CCEM(nullptr, ModeSolid); }
TS_API CanvasMesh *tsCanvasMesh_new_C(Canvas *canvas) { return tsCanvasMesh_new_CCEM(canvas, ModeSolid); }
TS_DELETE(CanvasMesh)
TS_API tsBool tsCanvasMesh_isValidPtr(CanvasMesh *self) { return self != nullptr; }
TS_POINTER(CanvasMesh, CanvasMesh)
TS_DERIVED(CanvasMesh, CanvasMesh, CanvasElement)
TS_DYNAMIC_CAST(CanvasMesh, CanvasMesh, CanvasElement)
TS_API tsBool tsCanvasMesh_isOwnerPtr(CanvasMesh *self) { (void)self; return false; }
TS_API void tsCanvasMesh_setTextureName_s(CanvasMesh *self, const char *name) { self->texture = ts_str(name); }
TS_API void tsCanvasMesh_setTextureName_cS(CanvasMesh *self, const String *name) { tsCanvasMesh_setTextureName_s(self, ts_cstr(name)); }
TS_API const char *tsCanvasMesh_getTextureName(CanvasMesh *self) { return self->texture.c_str(); }
TS_API uint32_t tsCanvasMesh_addVertex_ffu(CanvasMesh *self, float x, float y, uint32_t color) {
	self->vertices.push_back({ { x, y, 0.0f }, { 0.0f, 0.0f }, color });
	return (uint32_t)self->vertices.size() - 1;
}
TS_API uint32_t tsCanvasMesh_addVertex_fffffu(CanvasMesh *self, float x, float y, float z, float s, float t, uint32_t color) {
	self->vertices.push_back({ { x, y, z }, { s, t }, color });
	return (uint32_t)self->vertices.size() - 1;
}
TS_API uint32_t tsCanvasMesh_addVertex_fffu(CanvasMesh *self, float x, float y, float z, uint32_t color) { return tsCanvasMesh_addVertex_fffffu(self, x, y, z, 0.0f, 0.0f, color); }
TS_API uint32_t tsCanvasMesh_addVertex_cV3cV2u(CanvasMesh *self, const Vector3f *position, const Vector2f *texcoord, uint32_t color) {
	return tsCanvasMesh_addVertex_fffffu(self, position->x, position->y, position->z, texcoord->x, texcoord->y, color);
}
TS_API uint32_t tsCanvasMesh_addVertex_cV3cV2(CanvasMesh *self, const Vector3f *position, const Vector2f *texcoord) { return tsCanvasMesh_addVertex_cV3cV2u(self, position, texcoord, 0xffffffffu); }
TS_API uint32_t tsCanvasMesh_addVertex_cV3u(CanvasMesh *self, const Vector3f *position, uint32_t color) { return tsCanvasMesh_addVertex_fffu(self, position->x, position->y, position->z, color); }
TS_API uint32_t tsCanvasMesh_addVertex_cV3(CanvasMesh *self, const Vector3f *position) { return tsCanvasMesh_addVertex_cV3u(self, position, 0xffffffffu); }
TS_API void tsCanvasMesh_setNumVertices(CanvasMesh *self, uint32_t num_vertices) { self->vertices.resize(num_vertices); }
TS_API uint32_t tsCanvasMesh_getNumVertices(CanvasMesh *self) { return (uint32_t)self->vertices.size(); }
TS_API void tsCanvasMesh_addIndices_upu(CanvasMesh *self, const uint32_t *indices, uint32_t num_indices) {
	self->indices.insert(self->indices.end(), indices, indices + num_indices);
}
TS_API void tsCanvasMesh_addIndices_uu(CanvasMesh *self, uint32_t i0, uint32_t i1) {
	self->indices.insert(self->indices.end(), { i0, i1 });
}
TS_API void tsCanvasMesh_addIndices_uuu(CanvasMesh *self, uint32_t i0, uint32_t i1, uint32_t i2) {
	self->indices.insert(self->indices.end(), { i0, i1, i2 });
}
TS_API void tsCanvasMesh_addIndices_uuuu(CanvasMesh *self, uint32_t i0, uint32_t i1, uint32_t i2, uint32_t i3) {
	self->indices.insert(self->indices.end(), { i0, i1, i2, i3 });
}
TS_API void tsCanvasMesh_setNumIndices(CanvasMesh *self, uint32_t num_indices) { self->indices.resize(num_indices); }
TS_API uint32_t tsCanvasMesh_getNumIndices(CanvasMesh *self) { return (uint32_t)self->indices.size(); }

/*
 */
TS_API CanvasRect *tsCanvasRect_new_Cf(Canvas *canvas, float radius) {
	CanvasRect *ret = attach(canvas, new CanvasRect());
	ret->radius = radius;
	return ret;
}
TS_API CanvasRect *tsCanvasRect_new() { return tsCanvasRect_new_Cf(nullptr, 0.0f); }
TS_DELETE(CanvasRect)
TS_API tsBool tsCanvasRect_isValidPtr(CanvasRect *self) { return self != nullptr; }
TS_API tsBool tsCanvasRect_isOwnerPtr(CanvasRect *self) { (void)self; return false; }
TS_API void tsCanvasRect_setSize_ff(CanvasRect *self, float width, float height) { self->size = { width, height }; }
TS_API void tsCanvasRect_setPosition_fff(CanvasRect *self, float x, float y, float z) { self->position = { x, y, z }; }

/*
 */
TS_API Font *tsFont_new() { return new Font(); }
TS_DELETE(Font)
TS_API tsBool tsFont_isValidPtr(Font *self) { return self != nullptr; }
TS_POINTER(Font, Font)
TS_API tsBool tsFont_isOwnerPtr(Font *self) { (void)self; return false; }
TS_API tsBool tsFont_isLoaded(Font *self) { return self->face != nullptr; }
TS_API tsBool tsFont_load_s(Font *self, const char *name) {
	self->clear();
	if(ft_library() == nullptr || name == nullptr) return false;
	if(FT_New_Face(ft_library(), name, 0, &self->face) != 0) self->face = nullptr;
	return self->face != nullptr;
}
// a stream is read from its position to its end, and its bytes are kept while the face is
TS_API tsBool tsFont_load_St(Font *self, Stream *stream) {
	self->clear();
	if(ft_library() == nullptr || stream == nullptr || !stream->isOpened()) return false;
	self->data = ts_read_stream(stream);
	if(FT_New_Memory_Face(ft_library(), (const FT_Byte*)self->data.data(), (FT_Long)self->data.size(), 0, &self->face) != 0) self->face = nullptr;
	return self->face != nullptr;
}
// the text's lines: as wide as the widest line's glyph advances, a line height each
static Rect ts_rect(Font *self, const Vector3f *position, const FontStyle *style, const std::vector<uint32_t> &codes) {
	Rect ret = { position->x, position->x, position->y, position->y };
	if(self->face == nullptr) return ret;
	uint32_t size = style->size * (style->scale ? style->scale : 100u) / 100u;
	if(FT_Set_Pixel_Sizes(self->face, 0, std::max(size, 1u)) != 0) return ret;
	bool kerning = style->kerning && FT_HAS_KERNING(self->face);
	float width = 0.0f, line = 0.0f;
	uint32_t lines = 1;
	FT_UInt last = 0;
	for(uint32_t code : codes) {
		if(code == '\n') {
			width = std::max(width, line);
			line = 0.0f;
			last = 0;
			lines++;
			continue;
		}
		FT_UInt glyph = FT_Get_Char_Index(self->face, code);
		if(kerning && last && glyph) {
			FT_Vector delta;
			if(FT_Get_Kerning(self->face, last, glyph, FT_KERNING_DEFAULT, &delta) == 0) line += delta.x / 64.0f;
		}
		if(FT_Load_Glyph(self->face, glyph, FT_LOAD_DEFAULT) == 0) line += self->face->glyph->advance.x / 64.0f + style->spacing.x;
		last = glyph;
	}
	width = std::max(width, line);
	float height = lines * (self->face->size->metrics.height / 64.0f + style->spacing.y);
	ret.right = position->x + width;
	ret.top = position->y + height;
	return ret;
}
TS_API Rect tsFont_getRect_cV3cFSs(Font *self, const Vector3f *position, const FontStyle *style, const char *str) { return ts_rect(self, position, style, ts_codes(str)); }
// a text of code points ends at a zero
TS_API Rect tsFont_getRect_cV3cFSup(Font *self, const Vector3f *position, const FontStyle *style, const uint32_t *str) {
	std::vector<uint32_t> codes;
	for(; str && *str; str++) codes.push_back(*str);
	return ts_rect(self, position, style, codes);
}
