// Stand-in for the Ixtevio engine library (IxtevioC): the 2D canvas and its fonts.
// A Canvas keeps its elements in a list (added, raised, lowered), its subcanvases, its state, and its fonts
// and textures by name; each element is a struct deriving from CanvasElement and keeps what it is given.
// Nothing is drawn on a GPU: what the canvas would draw is its elements sorted by order, one pipeline per
// element type and mode, one command per run of equal pipelines, inside the bound of the elements'
// positions (a text measured with its font when the canvas has it); a disabled canvas draws nothing.
// Curves are flattened into positions within a threshold. A Font is a FreeType face (of a file, or of the
// bytes read from a stream); a text is measured from the glyph advances (and kerning) at the style's size.
#include "stream.h"
#include "styles.h"

#include <algorithm>
#include <cctype>
#include <cmath>
#include <cstdlib>
#include <map>
#include <set>
#include <vector>

#include <ft2build.h>
#include FT_FREETYPE_H

// the device objects a canvas is created with and its textures are (device.h), through their C functions
struct Device;
struct Target;
struct Texture;
struct Command;
struct Pipeline;
struct Image;
TS_API tsBool tsDevice_isValidPtr(const Device *self);
TS_API Texture *tsTarget_getColorTexture(const Target *self, uint32_t index);
TS_API uint32_t tsTarget_getDepthFormat(const Target *self);
TS_API uint32_t tsTarget_getMultisample(const Target *self);
TS_API uint32_t tsTexture_getFormat(const Texture *self);
TS_API uint32_t tsTexture_getWidth(const Texture *self);
TS_API Image *tsImage_new();
TS_API tsBool tsImage_load_StA(Image *self, Stream *stream, void **async);
TS_API Texture *tsDevice_createTexture_ccITFA(Device *self, const Image *image, uint32_t flags, void **async);
// a code point of UTF-8 text and the bytes it took (string.cpp)
TS_API uint32_t tsString_toUtf32_sur(const char *str, uint32_t *code);

namespace {

struct Vector4f { float x, y, z, w; };
struct Viewport { float x, y, width, height, znear, zfar; };
struct Matrix4x4f { Vector4f row_0, row_1, row_2, row_3; };

enum Type : uint32_t { TypeText = 0, TypeMesh, TypeRect, TypeStrip, TypeShape, TypeEllipse, NumTypes };
enum Mode : uint32_t { ModeSolid = 0, ModeTexture };

struct Canvas;

// the bound of the points an element is drawn around, on its canvas
struct Bound {
	const Canvas *canvas = nullptr;
	bool empty = true;
	Rect rect = { 0.0f, 0.0f, 0.0f, 0.0f };
	void add(float x, float y, float r = 0.0f) {
		if(empty) rect = { x - r, x + r, y - r, y + r };
		else rect = { std::min(rect.left, x - r), std::max(rect.right, x + r), std::min(rect.bottom, y - r), std::max(rect.top, y + r) };
		empty = false;
	}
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

// UTF-8 to code points, one at a time through string.cpp (none for nullptr)
std::vector<uint32_t> ts_codes(const char *str) {
	std::vector<uint32_t> ret;
	uint32_t code = 0;
	for(uint32_t n; (n = tsString_toUtf32_sur(str, &code)) > 0; str += n) ret.push_back(code);
	return ret;
}

// the face at the style's size (scaled in percent)
bool ts_size(const Font *font, const FontStyle *style) {
	if(font->face == nullptr) return false;
	uint32_t size = style->size * (style->scale ? style->scale : 100u) / 100u;
	return FT_Set_Pixel_Sizes(font->face, 0, std::max(size, 1u)) == 0;
}

// the glyph's advance at the face's size, with the style's spacing (0 for a glyph that does not load)
float ts_advance(const Font *font, FT_UInt glyph, const FontStyle *style) {
	if(FT_Load_Glyph(font->face, glyph, FT_LOAD_DEFAULT) != 0) return 0.0f;
	return font->face->glyph->advance.x / 64.0f + style->spacing.x;
}

// the text's lines: as wide as the widest line's glyph advances, a line height each
Rect ts_rect(const Font *self, const Vector3f *position, const FontStyle *style, const std::vector<uint32_t> &codes) {
	Rect ret = { position->x, position->x, position->y, position->y };
	if(!ts_size(self, style)) return ret;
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
		line += ts_advance(self, glyph, style);
		last = glyph;
	}
	width = std::max(width, line);
	float height = lines * (self->face->size->metrics.height / 64.0f + style->spacing.y);
	ret.right = position->x + width;
	ret.top = position->y + height;
	return ret;
}

// a quadratic (3 points) or cubic (4 points) Bezier curve in as many even steps as keep the chords within
// threshold of the curve (by the bound of its second derivative in the plane), its depth along them
std::vector<Vector3f> ts_curve(const Vector3f *p, uint32_t num_points, float threshold) {
	uint32_t degree = num_points - 1;
	float second = 0.0f;
	for(uint32_t i = 0; i + 2 < num_points; i++) {
		float dx = p[i].x - 2.0f * p[i + 1].x + p[i + 2].x, dy = p[i].y - 2.0f * p[i + 1].y + p[i + 2].y;
		second = std::max(second, std::sqrt(dx * dx + dy * dy));
	}
	second *= (float)(degree * (degree - 1));
	float steps = std::ceil(std::sqrt(second / (8.0f * threshold)));
	uint32_t num = (steps >= 1.0f) ? (uint32_t)std::min(steps, 1024.0f) : 1u;
	std::vector<Vector3f> ret;
	for(uint32_t i = 0; i <= num; i++) {
		float t = (float)i / num, s = 1.0f - t;
		float w[4] = { s * s, 2.0f * s * t, t * t, 0.0f };
		if(degree == 3) { w[0] = s * s * s; w[1] = 3.0f * s * s * t; w[2] = 3.0f * s * t * t; w[3] = t * t * t; }
		Vector3f q = { 0.0f, 0.0f, 0.0f };
		for(uint32_t j = 0; j <= degree; j++) q = { q.x + w[j] * p[j].x, q.y + w[j] * p[j].y, q.z + w[j] * p[j].z };
		ret.push_back(q);
	}
	return ret;
}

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

typedef tsBool (*CreateCallback)(Device *device, Canvas *canvas, uint32_t scale, void *data);
typedef tsBool (*CommandCallback)(Command *command, Canvas *canvas, void *data);
typedef tsBool (*PipelineCallback)(Pipeline *pipeline, Canvas *canvas, CanvasElement *element, void *data);

struct Canvas {
	std::vector<CanvasElement*> elements;
	Canvas *parent = nullptr;
	std::vector<Canvas*> children;
	int32_t order = 0;
	bool enabled = true;
	bool created = false;
	Device *device = nullptr;
	uint32_t color_format = 0, depth_format = 0, multisample = 1, scale = 0;
	uint32_t pipeline_hash = 0;
	uint32_t depth_mask = 0, depth_func = 0;	// Pipeline.DepthMask, DepthFunc
	Viewport viewport = { 0.0f, 0.0f, 0.0f, 0.0f, 0.0f, 1.0f };
	Color color = { 1.0f, 1.0f, 1.0f, 1.0f };
	Rect scissor = { -INFINITY, INFINITY, -INFINITY, INFINITY };
	Matrix4x4f transform = { { 1.0f, 0.0f, 0.0f, 0.0f }, { 0.0f, 1.0f, 0.0f, 0.0f }, { 0.0f, 0.0f, 1.0f, 0.0f }, { 0.0f, 0.0f, 0.0f, 1.0f } };
	std::map<std::string, Font*> fonts;
	std::map<std::string, Texture*> textures;
	CreateCallback create_func = nullptr; void *create_data = nullptr;
	CommandCallback begin_func = nullptr; void *begin_data = nullptr;
	CommandCallback draw_func = nullptr; void *draw_data = nullptr;
	uint32_t add(CanvasElement *element) {
		elements.push_back(element);
		return (uint32_t)elements.size() - 1;
	}
	// what a draw would go through: the elements sorted by order, equal orders as listed; none when disabled
	std::vector<const CanvasElement*> drawList() const {
		if(!enabled) return {};
		std::vector<const CanvasElement*> ret(elements.begin(), elements.end());
		std::stable_sort(ret.begin(), ret.end(), [](const CanvasElement *a, const CanvasElement *b) { return a->order < b->order; });
		return ret;
	}
	const Font *getFont(const std::string &name) const {
		auto it = fonts.find(name);
		return (it != fonts.end()) ? it->second : nullptr;
	}
};

template <class Element> Element *attach(Canvas *canvas, Element *element) {
	if(canvas) canvas->add(element);
	return element;
}

// a text is drawn around its position, over the rect its canvas's font of its name measures
struct CanvasText : CanvasElement {
	TS_CLONE(CanvasText)
	CanvasText() : CanvasElement(TypeText) { style.scale = 100; style.color = color; }
	void bound(Bound &bound) const override {
		const Font *font = bound.canvas ? bound.canvas->getFont(this->font) : nullptr;
		Rect rect = font ? ts_rect(font, &position, &style, ts_codes(text.c_str())) : Rect { position.x, position.x, position.y, position.y };
		bound.add(rect.left, rect.bottom);
		bound.add(rect.right, rect.top);
	}
	std::string text;
	std::string font;
	FontStyle style = {};
	Vector3f position = {};
};

struct CanvasShape : CanvasElement {
	TS_CLONE(CanvasShape)
	CanvasShape() : CanvasElement(TypeShape) { }
	void bound(Bound &bound) const override { for(const Vector3f &p : positions) bound.add(p.x, p.y); }
	std::vector<Vector3f> positions;
	StrokeStyle stroke = {};
	bool cubic = false;
	float threshold = 1.0f;
	GradientStyle gradient = {};
	Rect texcoord = { 0.0f, 1.0f, 0.0f, 1.0f };
};

struct CanvasStrip : CanvasElement {
	TS_CLONE(CanvasStrip)
	CanvasStrip() : CanvasElement(TypeStrip) { }
	void bound(Bound &bound) const override { for(const Vector3f &p : positions) bound.add(p.x, p.y, width * 0.5f); }
	std::vector<Vector3f> positions;
	float width = 1.0f;
	float offset = 0.0f;
	StrokeStyle stroke = {};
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
	std::string texture;
	StrokeStyle stroke = {};
	Rect texcoord = { 0.0f, 1.0f, 0.0f, 1.0f };
};

struct CanvasVertex { Vector3f position; Vector2f texcoord; uint32_t color; };

struct CanvasMesh : CanvasElement {
	TS_CLONE(CanvasMesh)
	explicit CanvasMesh(Mode mode) : CanvasElement(TypeMesh, mode) { }
	// the rect it is drawn in when one is set, else its vertices
	void bound(Bound &bound) const override {
		if(has_rect) {
			bound.add(rect.left, rect.bottom);
			bound.add(rect.right, rect.top);
		}
		else for(const CanvasVertex &v : vertices) bound.add(v.position.x, v.position.y);
	}
	std::string texture;
	std::vector<CanvasVertex> vertices;
	std::vector<uint32_t> indices;
	GradientStyle gradient = {};
	bool has_rect = false;
	Rect rect = {};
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

// a color as a vertex's packed ABGR bytes
uint32_t ts_pack(const Color *color) {
	auto byte = [](float c) { return (uint32_t)std::lround(std::min(std::max(c, 0.0f), 1.0f) * 255.0f); };
	return byte(color->r) | (byte(color->g) << 8) | (byte(color->b) << 16) | (byte(color->a) << 24);
}

}

TS_API tsBool tsFont_load_St(Font *self, Stream *stream);

/*
 */
TS_API Canvas *tsCanvas_new() { return new Canvas(); }
TS_API uint32_t tsCanvas_setParent(Canvas *self, Canvas *parent);
// a canvas made with a parent is its subcanvas
TS_API Canvas *tsCanvas_new_C(Canvas **parent) {
	Canvas *ret = tsCanvas_new();
	if(parent != nullptr && *parent != nullptr) tsCanvas_setParent(ret, *parent);
	return ret;
}
TS_DELETE(Canvas)
TS_API tsBool tsCanvas_isValidPtr(Canvas *self) { return self != nullptr; }
TS_POINTER(Canvas, Canvas)
TS_API tsBool tsCanvas_isOwnerPtr(Canvas *self) { (void)self; return false; }

// created for a device (the create callback may refuse it); clear empties the canvas but for its parent
TS_API void tsCanvas_releaseChildren(Canvas *self);
TS_API void tsCanvas_clear(Canvas *self) {
	tsCanvas_releaseChildren(self);
	Canvas *parent = self->parent;
	*self = Canvas();
	self->parent = parent;
}
TS_API tsBool tsCanvas_isCreated(Canvas *self) { return self->created; }
TS_API tsBool tsCanvas_create_cDFFuu(Canvas *self, Device *device, uint32_t color, uint32_t depth, uint32_t multisample, uint32_t scale) {
	self->created = false;
	if(!tsDevice_isValidPtr(device)) return false;
	self->device = device;
	self->color_format = color;
	self->depth_format = depth;
	self->multisample = multisample;
	self->scale = scale;
	self->created = (self->create_func == nullptr || self->create_func(device, self, scale, self->create_data));
	return self->created;
}
// the formats of the target's first color texture and of its depth texture, and the target's multisample
TS_API tsBool tsCanvas_create_cDcTu(Canvas *self, Device *device, const Target *target, uint32_t scale) {
	Texture *texture = (target != nullptr) ? tsTarget_getColorTexture(target, 0) : nullptr;
	return tsCanvas_create_cDFFuu(self, device, (texture != nullptr) ? tsTexture_getFormat(texture) : 0, (target != nullptr) ? tsTarget_getDepthFormat(target) : 0, (target != nullptr) ? tsTarget_getMultisample(target) : 1, scale);
}
// the scale it was created with, else the scale that takes its viewport to the target's width
TS_API uint32_t tsCanvas_getScale(Canvas *self, const Target *target, uint32_t scale) {
	if(self->scale != 0) return self->scale;
	Texture *texture = (target != nullptr) ? tsTarget_getColorTexture(target, 0) : nullptr;
	if(texture == nullptr || self->viewport.width <= 0.0f) return scale;
	return (uint32_t)std::lround(scale * tsTexture_getWidth(texture) / self->viewport.width);
}
TS_API void tsCanvas_setPipelineHash(Canvas *self, uint32_t hash) { self->pipeline_hash = hash; }
TS_API uint32_t tsCanvas_getPipelineHash(Canvas *self) { return self->pipeline_hash; }
TS_API uint32_t tsCanvas_getColorFormat(Canvas *self) { return self->color_format; }
TS_API uint32_t tsCanvas_getDepthFormat(Canvas *self) { return self->depth_format; }
TS_API uint32_t tsCanvas_getMultisample(Canvas *self) { return self->multisample; }
TS_API void tsCanvas_setOrder(Canvas *self, int32_t order) { self->order = order; }
TS_API int32_t tsCanvas_getOrder(Canvas *self) { return self->order; }
TS_API void tsCanvas_setEnabled(Canvas *self, tsBool enabled) { self->enabled = enabled; }
TS_API tsBool tsCanvas_isEnabled(Canvas *self) { return self->enabled; }
TS_API void tsCanvas_setViewport_cV(Canvas *self, const Viewport *viewport) { self->viewport = *viewport; }
TS_API void tsCanvas_setViewport_ff(Canvas *self, float width, float height) { self->viewport = { 0.0f, 0.0f, width, height, 0.0f, 1.0f }; }
TS_API void tsCanvas_setViewport_uu(Canvas *self, uint32_t width, uint32_t height) { tsCanvas_setViewport_ff(self, (float)width, (float)height); }
TS_API Viewport tsCanvas_getViewport(Canvas *self) { return self->viewport; }
TS_API float tsCanvas_getWidth(Canvas *self) { return self->viewport.width; }
TS_API float tsCanvas_getHeight(Canvas *self) { return self->viewport.height; }
// the clears give back the defaults: white, no scissor, the identity
TS_API void tsCanvas_clearColor(Canvas *self) { self->color = Canvas().color; }
TS_API void tsCanvas_setColor_cC(Canvas *self, const Color *color) { self->color = *color; }
TS_API void tsCanvas_setColor_ffff(Canvas *self, float r, float g, float b, float a) { self->color = { r, g, b, a }; }
TS_API Color tsCanvas_getColor(Canvas *self) { return self->color; }
TS_API void tsCanvas_clearScissor(Canvas *self) { self->scissor = Canvas().scissor; }
TS_API void tsCanvas_setScissor(Canvas *self, const Rect *scissor) { self->scissor = *scissor; }
TS_API Rect tsCanvas_getScissor(Canvas *self) { return self->scissor; }
TS_API void tsCanvas_clearTransform(Canvas *self) { self->transform = Canvas().transform; }
TS_API void tsCanvas_setTransform(Canvas *self, const Matrix4x4f *transform) { self->transform = *transform; }
TS_API Matrix4x4f tsCanvas_getTransform(Canvas *self) { return self->transform; }
TS_API void tsCanvas_setDepthMask(Canvas *self, uint32_t mask) { self->depth_mask = mask; }
TS_API uint32_t tsCanvas_getDepthMask(Canvas *self) { return self->depth_mask; }
TS_API void tsCanvas_setDepthFunc(Canvas *self, uint32_t func) { self->depth_func = func; }
TS_API uint32_t tsCanvas_getDepthFunc(Canvas *self) { return self->depth_func; }

// subcanvases: a canvas is the child of one parent at most
TS_API tsBool tsCanvas_removeChild(Canvas *self, Canvas *child) {
	auto it = std::find(self->children.begin(), self->children.end(), child);
	if(it == self->children.end()) return false;
	self->children.erase(it);
	child->parent = nullptr;
	return true;
}
// its index among the parent's children, ~0u for no parent
TS_API uint32_t tsCanvas_setParent(Canvas *self, Canvas *parent) {
	if(self->parent != nullptr) tsCanvas_removeChild(self->parent, self);
	if(parent == nullptr) return ~0u;
	self->parent = parent;
	parent->children.push_back(self);
	return (uint32_t)parent->children.size() - 1;
}
TS_API Canvas *tsCanvas_getParent_c(Canvas *self) { return self->parent; }
TS_API uint32_t tsCanvas_addChild(Canvas *self, Canvas *child) { return tsCanvas_setParent(child, self); }
TS_API tsBool tsCanvas_raiseChild(Canvas *self, Canvas *child) {
	if(!tsCanvas_removeChild(self, child)) return false;
	tsCanvas_setParent(child, self);
	return true;
}
TS_API tsBool tsCanvas_lowerChild(Canvas *self, Canvas *child) {
	if(!tsCanvas_removeChild(self, child)) return false;
	self->children.insert(self->children.begin(), child);
	child->parent = self;
	return true;
}
TS_API void tsCanvas_releaseChildren(Canvas *self) {
	for(Canvas *child : self->children) child->parent = nullptr;
	self->children.clear();
}
TS_API uint32_t tsCanvas_findChild(Canvas *self, Canvas *child) {
	auto it = std::find(self->children.begin(), self->children.end(), child);
	return (it == self->children.end()) ? ~0u : (uint32_t)(it - self->children.begin());
}
TS_API tsBool tsCanvas_isChild(Canvas *self, Canvas *child) { return tsCanvas_findChild(self, child) != ~0u; }
TS_API uint32_t tsCanvas_getNumChildren(Canvas *self) { return (uint32_t)self->children.size(); }
TS_API Canvas *tsCanvas_getChild_cu(Canvas *self, uint32_t index) { return (index < self->children.size()) ? self->children[index] : nullptr; }

// an element is listed once
TS_API uint32_t tsCanvas_findElement(Canvas *self, CanvasElement *element);
TS_API uint32_t tsCanvas_addElement(Canvas *self, CanvasElement *element) {
	uint32_t index = tsCanvas_findElement(self, element);
	return (index != ~0u) ? index : self->add(element);
}
TS_API tsBool tsCanvas_isElement(Canvas *self, CanvasElement *element) { return tsCanvas_findElement(self, element) != ~0u; }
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

// fonts by name, each a Font of the bytes the stream has left
TS_API tsBool tsCanvas_isFont(Canvas *self, const char *name) { return self->fonts.count(ts_str(name)) != 0; }
TS_API tsBool tsCanvas_addFont_sSt(Canvas *self, const char *name, Stream *stream) {
	Font *font = new Font();
	if(!tsFont_load_St(font, stream)) return false;
	self->fonts[ts_str(name)] = font;
	return true;
}
// a byte[] comes down without its length: no stand-in can know how many bytes to read
TS_API tsBool tsCanvas_addFont_sbl(Canvas *self, const char *name, const uint8_t *blob) { (void)self; (void)name; (void)blob; return false; }
TS_API void tsCanvas_removeFont(Canvas *self, const char *name) { self->fonts.erase(ts_str(name)); }
TS_API Font *tsCanvas_getFont(Canvas *self, const char *name) { return (Font*)self->getFont(ts_str(name)); }

// textures by name: a texture given, or one that the canvas's device makes of the image in a stream
TS_API tsBool tsCanvas_isTexture(Canvas *self, const char *name) { return self->textures.count(ts_str(name)) != 0; }
TS_API tsBool tsCanvas_addTexture_sT(Canvas *self, const char *name, Texture *texture) {
	if(texture == nullptr) return false;
	self->textures[ts_str(name)] = texture;
	return true;
}
TS_API tsBool tsCanvas_addTexture_sSt(Canvas *self, const char *name, Stream *stream) {
	if(!self->created) return false;
	Image *image = tsImage_new();
	if(!tsImage_load_StA(image, stream, nullptr)) return false;
	return tsCanvas_addTexture_sT(self, name, tsDevice_createTexture_ccITFA(self->device, image, 0, nullptr));
}
// a byte[] comes down without its length, as for addFont
TS_API tsBool tsCanvas_addTexture_sbl(Canvas *self, const char *name, const uint8_t *blob) { (void)self; (void)name; (void)blob; return false; }
TS_API void tsCanvas_removeTexture(Canvas *self, const char *name) { self->textures.erase(ts_str(name)); }
TS_API Texture *tsCanvas_getTexture(Canvas *self, const char *name) {
	auto it = self->textures.find(ts_str(name));
	return (it != self->textures.end()) ? it->second : nullptr;
}

// draw statistics of what the canvas would draw now; the counts need no order: all the elements, none when disabled
TS_API uint32_t tsCanvas_getNumDrawElements(Canvas *self) { return (self->enabled) ? (uint32_t)self->elements.size() : 0; }
TS_API uint32_t tsCanvas_getNumDrawPipelines(Canvas *self) {
	if(!self->enabled) return 0;
	std::set<std::pair<uint32_t, uint32_t>> pipelines;
	for(const CanvasElement *element : self->elements) pipelines.insert({ element->type, element->mode });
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
	bound.canvas = self;
	for(const CanvasElement *element : self->drawList()) element->bound(bound);
	return bound.rect;
}

// a draw is reported to the callbacks, not drawn: the begin callback (false draws nothing), the draw
// callback, then the subcanvases by order; the stand-in makes no pipelines, so the pipeline callback is
// never called
TS_API void tsCanvas_draw_C(Canvas *self, Command *command) {
	if(!self->enabled) return;
	if(self->begin_func && !self->begin_func(command, self, self->begin_data)) return;
	if(self->draw_func) self->draw_func(command, self, self->draw_data);
	std::vector<Canvas*> children = self->children;
	std::stable_sort(children.begin(), children.end(), [](const Canvas *a, const Canvas *b) { return a->order < b->order; });
	for(Canvas *child : children) tsCanvas_draw_C(child, command);
}
TS_API void tsCanvas_draw_CcT(Canvas *self, Command *command, const Target *target) { (void)target; tsCanvas_draw_C(self, command); }
TS_API void tsCanvas_setCreateCallback(Canvas *self, CreateCallback func, void *data) { self->create_func = func; self->create_data = data; }
TS_API void tsCanvas_setBeginCallback(Canvas *self, CommandCallback func, void *data) { self->begin_func = func; self->begin_data = data; }
TS_API void tsCanvas_setDrawCallback(Canvas *self, CommandCallback func, void *data) { self->draw_func = func; self->draw_data = data; }
TS_API void tsCanvas_setPipelineCallback(Canvas *self, PipelineCallback func, void *data) { (void)self; (void)func; (void)data; }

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

TS_API void tsCanvasText_setFontName_s(CanvasText *self, const char *name) { self->font = ts_str(name); }
TS_API void tsCanvasText_setFontName_cS(CanvasText *self, const String *name) { tsCanvasText_setFontName_s(self, ts_cstr(name)); }
TS_API const char *tsCanvasText_getFontName(CanvasText *self) { return ts_ret(self->font); }
TS_API void tsCanvasText_setFontColor(CanvasText *self, const Color *color) { self->style.color = *color; }
TS_API Color tsCanvasText_getFontColor(CanvasText *self) { return self->style.color; }
TS_API tsBool tsCanvasText_setFontSize(CanvasText *self, uint32_t size) {
	bool changed = (self->style.size != size);
	self->style.size = size;
	return changed;
}
TS_API uint32_t tsCanvasText_getFontSize(CanvasText *self) { return self->style.size; }
TS_API tsBool tsCanvasText_setFontScale(CanvasText *self, uint32_t scale) {
	bool changed = (self->style.scale != scale);
	self->style.scale = scale;
	return changed;
}
TS_API uint32_t tsCanvasText_getFontScale(CanvasText *self) { return self->style.scale; }
// true when the glyph size changes, as setFontSize answers
TS_API tsBool tsCanvasText_setFontStyle(CanvasText *self, const FontStyle *style) {
	bool changed = (self->style.size != style->size || self->style.scale != style->scale);
	self->style = *style;
	return changed;
}
TS_API FontStyle tsCanvasText_getFontStyle_c(CanvasText *self) { return self->style; }
TS_API FontStyle tsCanvasText_getFontStyleConst(CanvasText *self) { return tsCanvasText_getFontStyle_c(self); }
TS_API void tsCanvasText_setPosition_fff(CanvasText *self, float x, float y, float z) { self->position = { x, y, z }; }
TS_API void tsCanvasText_setPosition_cV3(CanvasText *self, const Vector3f *position) { self->position = *position; }
TS_API Vector3f tsCanvasText_getPosition(CanvasText *self) { return self->position; }
TS_API void tsCanvasText_setText_s(CanvasText *self, const char *text) { self->text = ts_str(text); }
TS_API void tsCanvasText_setText_cS(CanvasText *self, const String *text) { tsCanvasText_setText_s(self, ts_cstr(text)); }
TS_API const char *tsCanvasText_getText(CanvasText *self) { return ts_ret(self->text); }
// the stand-in records no command batches
TS_API void tsCanvasText_clearBatches(CanvasText *self) { (void)self; }

/*
 */
TS_API CanvasShape *tsCanvasShape_new_C(Canvas *canvas) { return attach(canvas, new CanvasShape()); }
TS_API CanvasShape *tsCanvasShape_new() { return tsCanvasShape_new_C(nullptr); }
TS_API CanvasShape *tsCanvasShape_new_Cb(Canvas *canvas, tsBool cubic) {
	CanvasShape *ret = tsCanvasShape_new_C(canvas);
	ret->cubic = cubic;
	return ret;
}
TS_DELETE(CanvasShape)
TS_API tsBool tsCanvasShape_isValidPtr(CanvasShape *self) { return self != nullptr; }
TS_POINTER(CanvasShape, CanvasShape)
TS_DERIVED(CanvasShape, CanvasShape, CanvasElement)
TS_DYNAMIC_CAST(CanvasShape, CanvasShape, CanvasElement)
TS_API tsBool tsCanvasShape_isOwnerPtr(CanvasShape *self) { (void)self; return false; }
TS_API void tsCanvasShape_setCubic(CanvasShape *self, tsBool cubic) { self->cubic = cubic; }
TS_API tsBool tsCanvasShape_isCubic(CanvasShape *self) { return self->cubic; }
TS_API void tsCanvasShape_setThreshold(CanvasShape *self, float threshold) { self->threshold = threshold; }
TS_API float tsCanvasShape_getThreshold(CanvasShape *self) { return self->threshold; }
TS_API void tsCanvasShape_setStrokeColor(CanvasShape *self, const Color *color) { self->stroke.color = *color; }
TS_API Color tsCanvasShape_getStrokeColor(CanvasShape *self) { return self->stroke.color; }
TS_API void tsCanvasShape_setStrokeStyle(CanvasShape *self, const StrokeStyle *style) { self->stroke = *style; }
TS_API StrokeStyle tsCanvasShape_getStrokeStyle_c(CanvasShape *self) { return self->stroke; }
TS_API StrokeStyle tsCanvasShape_getStrokeStyleConst(CanvasShape *self) { return tsCanvasShape_getStrokeStyle_c(self); }
TS_API void tsCanvasShape_setGradientStyle(CanvasShape *self, const GradientStyle *style) { self->gradient = *style; }
TS_API GradientStyle tsCanvasShape_getGradientStyle_c(CanvasShape *self) { return self->gradient; }
TS_API GradientStyle tsCanvasShape_getGradientStyleConst(CanvasShape *self) { return tsCanvasShape_getGradientStyle_c(self); }
TS_API void tsCanvasShape_clearPositions(CanvasShape *self) { self->positions.clear(); }
TS_API void tsCanvasShape_setNumPositions(CanvasShape *self, uint32_t num_positions) { self->positions.resize(num_positions); }
TS_API void tsCanvasShape_reservePositions(CanvasShape *self, uint32_t num_positions) { self->positions.reserve(num_positions); }
TS_API uint32_t tsCanvasShape_getNumPositions(CanvasShape *self) { return (uint32_t)self->positions.size(); }
TS_API void tsCanvasShape_setPositions(CanvasShape *self, const Vector3f *positions, uint32_t num_positions) {
	self->positions.assign(positions, positions + num_positions);
}
TS_API void tsCanvasShape_addPositions(CanvasShape *self, const Vector3f *positions, uint32_t num_positions) {
	self->positions.insert(self->positions.end(), positions, positions + num_positions);
}
TS_API void tsCanvasShape_setPosition_ucV3(CanvasShape *self, uint32_t index, const Vector3f *position) {
	if(index < self->positions.size()) self->positions[index] = *position;
}
TS_API void tsCanvasShape_setPosition_ufff(CanvasShape *self, uint32_t index, float x, float y, float z) {
	Vector3f position = { x, y, z };
	tsCanvasShape_setPosition_ucV3(self, index, &position);
}
TS_API Vector3f tsCanvasShape_getPosition_cu(CanvasShape *self, uint32_t index) {
	return (index < self->positions.size()) ? self->positions[index] : Vector3f { 0.0f, 0.0f, 0.0f };
}
TS_API uint32_t tsCanvasShape_addPosition_cV3(CanvasShape *self, const Vector3f *position) {
	self->positions.push_back(*position);
	return (uint32_t)self->positions.size() - 1;
}
TS_API uint32_t tsCanvasShape_addPosition_fff(CanvasShape *self, float x, float y, float z) {
	Vector3f position = { x, y, z };
	return tsCanvasShape_addPosition_cV3(self, &position);
}
TS_API uint32_t tsCanvasShape_addPosition_cV2(CanvasShape *self, const Vector2f *position) { return tsCanvasShape_addPosition_fff(self, position->x, position->y, 0.0f); }
TS_API void tsCanvasShape_setTexCoord_cR(CanvasShape *self, const Rect *texcoord) { self->texcoord = *texcoord; }
TS_API void tsCanvasShape_setTexCoord_ffff(CanvasShape *self, float left, float right, float bottom, float top) { self->texcoord = { left, right, bottom, top }; }
TS_API Rect tsCanvasShape_getTexCoord(CanvasShape *self) { return self->texcoord; }
// the outline of an SVG path's data (M, L, H, V, Q, T, C, S and Z, absolute and relative) scaled, its
// curves flattened within the shape's threshold; false, and the positions kept, for anything else (arcs)
TS_API tsBool tsCanvasShape_createSVG(CanvasShape *self, const char *src, float scale) {
	std::vector<Vector3f> positions;
	const char *s = (src != nullptr) ? src : "";
	Vector3f p = {}, start = {}, control = {};	// the current point, the subpath's start, the last control point
	char command = 0, last = 0;
	auto skip = [&]() { while(*s && (std::isspace((unsigned char)*s) || *s == ',')) s++; };
	auto number = [&](float &value) {
		skip();
		char *end = nullptr;
		value = std::strtof(s, &end);
		if(end == s) return false;
		s = end;
		return true;
	};
	auto point = [&](Vector3f &q, bool relative) {
		q.z = 0.0f;
		if(!number(q.x) || !number(q.y)) return false;
		if(relative) { q.x += p.x; q.y += p.y; }
		return true;
	};
	auto curve = [&](std::vector<Vector3f> points) {
		std::vector<Vector3f> flat = ts_curve(points.data(), (uint32_t)points.size(), self->threshold);
		positions.insert(positions.end(), flat.begin() + 1, flat.end());
	};
	for(skip(); *s; skip()) {
		if(std::isalpha((unsigned char)*s)) command = *s++;
		else if(command == 0) return false;
		bool relative = std::islower((unsigned char)command);
		char upper = (char)std::toupper((unsigned char)command);
		float value = 0.0f;
		Vector3f c0 = {}, c1 = {}, e = {};
		// a control point mirrored from the last curve of the same kind, else the current point
		Vector3f mirror = ((upper == 'T' && (last == 'Q' || last == 'T')) || (upper == 'S' && (last == 'C' || last == 'S'))) ? Vector3f { 2.0f * p.x - control.x, 2.0f * p.y - control.y, 0.0f } : p;
		switch(upper) {
			case 'M': if(!point(e, relative)) return false; p = start = e; positions.push_back(p); command = relative ? 'l' : 'L'; break;
			case 'L': if(!point(e, relative)) return false; p = e; positions.push_back(p); break;
			case 'H': if(!number(value)) return false; p.x = relative ? p.x + value : value; positions.push_back(p); break;
			case 'V': if(!number(value)) return false; p.y = relative ? p.y + value : value; positions.push_back(p); break;
			case 'Q': if(!point(c0, relative) || !point(e, relative)) return false; curve({ p, c0, e }); control = c0; p = e; break;
			case 'T': if(!point(e, relative)) return false; curve({ p, mirror, e }); control = mirror; p = e; break;
			case 'C': if(!point(c0, relative) || !point(c1, relative) || !point(e, relative)) return false; curve({ p, c0, c1, e }); control = c1; p = e; break;
			case 'S': if(!point(c1, relative) || !point(e, relative)) return false; curve({ p, mirror, c1, e }); control = c1; p = e; break;
			case 'Z': p = start; command = 0; break;
			default: return false;
		}
		last = upper;
	}
	for(Vector3f &position : positions) position = { position.x * scale, position.y * scale, 0.0f };
	self->positions = positions;
	return true;
}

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
TS_API void tsCanvasStrip_setWidth(CanvasStrip *self, float width) { self->width = width; }
TS_API float tsCanvasStrip_getWidth(CanvasStrip *self) { return self->width; }
TS_API void tsCanvasStrip_setOffset(CanvasStrip *self, float offset) { self->offset = offset; }
TS_API float tsCanvasStrip_getOffset(CanvasStrip *self) { return self->offset; }
TS_API void tsCanvasStrip_setStrokeColor(CanvasStrip *self, const Color *color) { self->stroke.color = *color; }
TS_API Color tsCanvasStrip_getStrokeColor(CanvasStrip *self) { return self->stroke.color; }
TS_API void tsCanvasStrip_setStrokeStyle(CanvasStrip *self, const StrokeStyle *style) { self->stroke = *style; }
TS_API StrokeStyle tsCanvasStrip_getStrokeStyle_c(CanvasStrip *self) { return self->stroke; }
TS_API StrokeStyle tsCanvasStrip_getStrokeStyleConst(CanvasStrip *self) { return tsCanvasStrip_getStrokeStyle_c(self); }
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
// a cubic curve, as the quadratic one
TS_API void tsCanvasStrip_createCubic_cV3cV3cV3cV3f(CanvasStrip *self, const Vector3f *p0, const Vector3f *p1, const Vector3f *p2, const Vector3f *p3, float threshold) {
	const Vector3f points[4] = { *p0, *p1, *p2, *p3 };
	self->positions = ts_curve(points, 4, threshold);
}
TS_API void tsCanvasStrip_createCubic_cV2cV2cV2cV2f(CanvasStrip *self, const Vector2f *p0, const Vector2f *p1, const Vector2f *p2, const Vector2f *p3, float threshold) {
	const Vector3f q0 = { p0->x, p0->y, 0.0f }, q1 = { p1->x, p1->y, 0.0f }, q2 = { p2->x, p2->y, 0.0f }, q3 = { p3->x, p3->y, 0.0f };
	tsCanvasStrip_createCubic_cV3cV3cV3cV3f(self, &q0, &q1, &q2, &q3, threshold);
}
TS_API void tsCanvasStrip_clearPositions(CanvasStrip *self) { self->positions.clear(); }
TS_API void tsCanvasStrip_setNumPositions(CanvasStrip *self, uint32_t num_positions) { self->positions.resize(num_positions); }
TS_API void tsCanvasStrip_reservePositions(CanvasStrip *self, uint32_t num_positions) { self->positions.reserve(num_positions); }
TS_API uint32_t tsCanvasStrip_getNumPositions(CanvasStrip *self) { return (uint32_t)self->positions.size(); }
TS_API void tsCanvasStrip_setPositions(CanvasStrip *self, const Vector3f *positions, uint32_t num_positions) {
	self->positions.assign(positions, positions + num_positions);
}
TS_API void tsCanvasStrip_addPositions(CanvasStrip *self, const Vector3f *positions, uint32_t num_positions) {
	self->positions.insert(self->positions.end(), positions, positions + num_positions);
}
// the positions themselves: .NET cannot marshal the Vector3f[] the binding declares as its return
TS_API const Vector3f *tsCanvasStrip_getPositions_c(CanvasStrip *self) { return self->positions.data(); }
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
TS_API uint32_t tsCanvasStrip_addPosition_cV3(CanvasStrip *self, const Vector3f *position) {
	self->positions.push_back(*position);
	return (uint32_t)self->positions.size() - 1;
}
TS_API uint32_t tsCanvasStrip_addPosition_fff(CanvasStrip *self, float x, float y, float z) {
	Vector3f position = { x, y, z };
	return tsCanvasStrip_addPosition_cV3(self, &position);
}
TS_API uint32_t tsCanvasStrip_addPosition_cV2(CanvasStrip *self, const Vector2f *position) { return tsCanvasStrip_addPosition_fff(self, position->x, position->y, 0.0f); }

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
TS_API void tsCanvasEllipse_setRadius(CanvasEllipse *self, float radius) { self->radius = radius; }
TS_API float tsCanvasEllipse_getRadius(CanvasEllipse *self) { return self->radius; }
TS_API void tsCanvasEllipse_setTextureName_s(CanvasEllipse *self, const char *name) { self->texture = ts_str(name); }
TS_API void tsCanvasEllipse_setTextureName_cS(CanvasEllipse *self, const String *name) { tsCanvasEllipse_setTextureName_s(self, ts_cstr(name)); }
TS_API const char *tsCanvasEllipse_getTextureName(CanvasEllipse *self) { return ts_ret(self->texture); }
TS_API void tsCanvasEllipse_setStrokeColor(CanvasEllipse *self, const Color *color) { self->stroke.color = *color; }
TS_API Color tsCanvasEllipse_getStrokeColor(CanvasEllipse *self) { return self->stroke.color; }
TS_API void tsCanvasEllipse_setStrokeStyle(CanvasEllipse *self, const StrokeStyle *style) { self->stroke = *style; }
TS_API StrokeStyle tsCanvasEllipse_getStrokeStyle_c(CanvasEllipse *self) { return self->stroke; }
TS_API StrokeStyle tsCanvasEllipse_getStrokeStyleConst(CanvasEllipse *self) { return tsCanvasEllipse_getStrokeStyle_c(self); }
TS_API void tsCanvasEllipse_setPosition_fff(CanvasEllipse *self, float x, float y, float z) {
	self->position_0 = self->position_1 = { x, y, z };
}
TS_API void tsCanvasEllipse_setPosition_cV3(CanvasEllipse *self, const Vector3f *position) { tsCanvasEllipse_setPosition_fff(self, position->x, position->y, position->z); }
TS_API void tsCanvasEllipse_setPosition_cV3cV3(CanvasEllipse *self, const Vector3f *position_0, const Vector3f *position_1) {
	self->position_0 = *position_0;
	self->position_1 = *position_1;
}
TS_API void tsCanvasEllipse_setPosition0_cV3(CanvasEllipse *self, const Vector3f *position) { self->position_0 = *position; }
TS_API void tsCanvasEllipse_setPosition0_fff(CanvasEllipse *self, float x, float y, float z) { self->position_0 = { x, y, z }; }
TS_API void tsCanvasEllipse_setPosition1_cV3(CanvasEllipse *self, const Vector3f *position) { self->position_1 = *position; }
TS_API void tsCanvasEllipse_setPosition1_fff(CanvasEllipse *self, float x, float y, float z) { self->position_1 = { x, y, z }; }
TS_API Vector3f tsCanvasEllipse_getPosition0(CanvasEllipse *self) { return self->position_0; }
TS_API Vector3f tsCanvasEllipse_getPosition1(CanvasEllipse *self) { return self->position_1; }
TS_API void tsCanvasEllipse_setGradientStyle(CanvasEllipse *self, const GradientStyle *style) { self->gradient = *style; }
TS_API GradientStyle tsCanvasEllipse_getGradientStyle_c(CanvasEllipse *self) { return self->gradient; }
TS_API GradientStyle tsCanvasEllipse_getGradientStyleConst(CanvasEllipse *self) { return tsCanvasEllipse_getGradientStyle_c(self); }
TS_API void tsCanvasEllipse_setTexCoord_cR(CanvasEllipse *self, const Rect *texcoord) { self->texcoord = *texcoord; }
TS_API void tsCanvasEllipse_setTexCoord_ffff(CanvasEllipse *self, float left, float right, float bottom, float top) { self->texcoord = { left, right, bottom, top }; }
TS_API Rect tsCanvasEllipse_getTexCoord(CanvasEllipse *self) { return self->texcoord; }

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
TS_API void tsCanvasMesh_setGradientStyle(CanvasMesh *self, const GradientStyle *style) { self->gradient = *style; }
TS_API GradientStyle tsCanvasMesh_getGradientStyle_c(CanvasMesh *self) { return self->gradient; }
TS_API GradientStyle tsCanvasMesh_getGradientStyleConst(CanvasMesh *self) { return tsCanvasMesh_getGradientStyle_c(self); }
TS_API void tsCanvasMesh_setRect(CanvasMesh *self, const Rect *rect) {
	self->rect = *rect;
	self->has_rect = true;
}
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
TS_API void tsCanvasMesh_clearVertices(CanvasMesh *self) { self->vertices.clear(); }
TS_API void tsCanvasMesh_setNumVertices(CanvasMesh *self, uint32_t num_vertices) { self->vertices.resize(num_vertices); }
TS_API void tsCanvasMesh_reserveVertices(CanvasMesh *self, uint32_t num_vertices) { self->vertices.reserve(num_vertices); }
TS_API uint32_t tsCanvasMesh_getNumVertices(CanvasMesh *self) { return (uint32_t)self->vertices.size(); }
TS_API void tsCanvasMesh_setVertices(CanvasMesh *self, const CanvasVertex *vertices, uint32_t num_vertices) { self->vertices.assign(vertices, vertices + num_vertices); }
TS_API void tsCanvasMesh_addVertices(CanvasMesh *self, const CanvasVertex *vertices, uint32_t num_vertices) { self->vertices.insert(self->vertices.end(), vertices, vertices + num_vertices); }
// the vertices themselves, which the binding copies
TS_API const CanvasVertex *tsCanvasMesh_getVertices_c(CanvasMesh *self) { return self->vertices.data(); }
TS_API void tsCanvasMesh_setVertex(CanvasMesh *self, uint32_t index, const CanvasVertex *vertex) {
	if(index < self->vertices.size()) self->vertices[index] = *vertex;
}
TS_API CanvasVertex tsCanvasMesh_getVertex_cu(CanvasMesh *self, uint32_t index) {
	return (index < self->vertices.size()) ? self->vertices[index] : CanvasVertex {};
}
TS_API void tsCanvasMesh_setVertexPosition_ucV3(CanvasMesh *self, uint32_t index, const Vector3f *position) {
	if(index < self->vertices.size()) self->vertices[index].position = *position;
}
TS_API void tsCanvasMesh_setVertexPosition_ufff(CanvasMesh *self, uint32_t index, float x, float y, float z) {
	Vector3f position = { x, y, z };
	tsCanvasMesh_setVertexPosition_ucV3(self, index, &position);
}
TS_API Vector3f tsCanvasMesh_getVertexPosition(CanvasMesh *self, uint32_t index) { return tsCanvasMesh_getVertex_cu(self, index).position; }
TS_API void tsCanvasMesh_setVertexTexCoord_ucV2(CanvasMesh *self, uint32_t index, const Vector2f *texcoord) {
	if(index < self->vertices.size()) self->vertices[index].texcoord = *texcoord;
}
TS_API void tsCanvasMesh_setVertexTexCoord_uff(CanvasMesh *self, uint32_t index, float s, float t) {
	Vector2f texcoord = { s, t };
	tsCanvasMesh_setVertexTexCoord_ucV2(self, index, &texcoord);
}
TS_API Vector2f tsCanvasMesh_getVertexTexCoord(CanvasMesh *self, uint32_t index) { return tsCanvasMesh_getVertex_cu(self, index).texcoord; }
TS_API void tsCanvasMesh_setVertexColor_uu(CanvasMesh *self, uint32_t index, uint32_t color) {
	if(index < self->vertices.size()) self->vertices[index].color = color;
}
// a Color is packed into the vertex's bytes, red in the lowest
TS_API void tsCanvasMesh_setVertexColor_ucC(CanvasMesh *self, uint32_t index, const Color *color) { tsCanvasMesh_setVertexColor_uu(self, index, ts_pack(color)); }
TS_API uint32_t tsCanvasMesh_getVertexColor(CanvasMesh *self, uint32_t index) { return tsCanvasMesh_getVertex_cu(self, index).color; }
TS_API void tsCanvasMesh_clearIndices(CanvasMesh *self) { self->indices.clear(); }
TS_API void tsCanvasMesh_setIndices(CanvasMesh *self, const uint32_t *indices, uint32_t num_indices) { self->indices.assign(indices, indices + num_indices); }
// the indices themselves, which the binding copies
TS_API const uint32_t *tsCanvasMesh_getIndices_c(CanvasMesh *self) { return self->indices.data(); }
TS_API void tsCanvasMesh_setIndex(CanvasMesh *self, uint32_t index, uint32_t value) {
	if(index < self->indices.size()) self->indices[index] = value;
}
TS_API uint32_t tsCanvasMesh_getIndex(CanvasMesh *self, uint32_t index) { return (index < self->indices.size()) ? self->indices[index] : 0; }
TS_API void tsCanvasMesh_addIndex(CanvasMesh *self, uint32_t i0) { self->indices.push_back(i0); }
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
TS_API void tsCanvasMesh_reserveIndices(CanvasMesh *self, uint32_t num_indices) { self->indices.reserve(num_indices); }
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
TS_API void tsFont_clear(Font *self) {
	self->clear();
	self->data.clear();
}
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
// the glyph's advance at the style's size, with the style's spacing, as getRect adds them up
TS_API float tsFont_getAdvance(Font *self, const FontStyle *style, uint32_t code) {
	return ts_size(self, style) ? ts_advance(self, FT_Get_Char_Index(self->face, code), style) : 0.0f;
}
TS_API Rect tsFont_getRect_cV3cFSs(Font *self, const Vector3f *position, const FontStyle *style, const char *str) { return ts_rect(self, position, style, ts_codes(str)); }
// a text of code points ends at a zero
static std::vector<uint32_t> ts_codes(const uint32_t *str) {
	std::vector<uint32_t> codes;
	for(; str && *str; str++) codes.push_back(*str);
	return codes;
}
TS_API Rect tsFont_getRect_cV3cFSup(Font *self, const Vector3f *position, const FontStyle *style, const uint32_t *str) { return ts_rect(self, position, style, ts_codes(str)); }
// no GPU: no glyphs are rasterised or drawn, so create and draw keep nothing; a loaded font flushes
TS_API void tsFont_create_cDcFSs(Font *self, Device *device, const FontStyle *style, const char *str) { (void)self; (void)device; (void)style; (void)str; }
TS_API void tsFont_create_cDcFSup(Font *self, Device *device, const FontStyle *style, const uint32_t *str) { (void)self; (void)device; (void)style; (void)str; }
TS_API void tsFont_draw_CcV3cFSs(Font *self, Command *command, const Vector3f *position, const FontStyle *style, const char *str) { (void)self; (void)command; (void)position; (void)style; (void)str; }
TS_API void tsFont_draw_CcV3cFSup(Font *self, Command *command, const Vector3f *position, const FontStyle *style, const uint32_t *str) { (void)self; (void)command; (void)position; (void)style; (void)str; }
TS_API tsBool tsFont_flush(Font *self, Device *device) { return self->face != nullptr && tsDevice_isValidPtr(device); }
