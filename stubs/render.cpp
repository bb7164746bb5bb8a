// Stand-in for the Ixtevio engine library (IxtevioC): GPU rendering and compute (J11).
// No shader is compiled or run. A shader keeps its macros and its source with them (and those of
// Shader.setMacros) applied by a plain preprocessor (#define, #undef, #ifdef, #ifndef, #if, #else, #endif
// and macro names replaced by their values). Pipelines, kernels, traversals and tracing structures keep
// their state; a target's begin clears its color textures to its clear colors; draws and dispatches are
// checked and counted into the Statistics queries recording them (vertices and primitives of a draw,
// threads of a dispatch).
#include "device.h"

#include <algorithm>
#include <cctype>
#include <cmath>
#include <map>
#include <sstream>

enum : uint32_t { ShaderVertex = 1, ShaderFragment = 5, ShaderCompute = 6, ShaderRayGen = 9, ShaderCallable = 14 };

/*
 * A plain preprocessor
 */
typedef std::map<std::string, std::string> Macros;

// "NAME=VALUE; NAME2" (separated by ';', ',' or spaces); a name alone is 1
static Macros ts_parse_macros(const char *format) {
	Macros macros;
	std::string str = ts_str(format);
	for(char &c : str) if(c == ';' || c == ',') c = ' ';
	std::istringstream stream(str);
	std::string token;
	while(stream >> token) {
		size_t pos = token.find('=');
		if(pos == std::string::npos) macros[token] = "1";
		else if(pos > 0) macros[token.substr(0, pos)] = token.substr(pos + 1);
	}
	return macros;
}

static bool ts_is_name(char c) { return isalnum((unsigned char)c) || c == '_'; }

// each name that is a macro becomes its value (once: values are not scanned again)
static std::string ts_substitute(const std::string &line, const Macros &macros) {
	std::string ret;
	for(size_t i = 0; i < line.size();) {
		if(ts_is_name(line[i]) && !isdigit((unsigned char)line[i])) {
			size_t end = i;
			while(end < line.size() && ts_is_name(line[end])) end++;
			std::string name = line.substr(i, end - i);
			auto it = macros.find(name);
			ret += (it != macros.end()) ? it->second : name;
			i = end;
		} else {
			ret += line[i++];
		}
	}
	return ret;
}

// an #if condition: a number, or two numbers compared; a name no macro defines is 0
static bool ts_condition(const std::string &expression, const Macros &macros) {
	std::string str = ts_substitute(expression, macros);
	size_t pos = std::min(str.find_first_of("=!<>"), str.size()), end = std::min(str.find_first_not_of("=!<>", pos), str.size());
	std::string op = str.substr(pos, end - pos);
	long x = strtol(str.substr(0, pos).c_str(), nullptr, 0), y = strtol(str.c_str() + end, nullptr, 0);
	if(op.empty()) return x != 0;
	if(op == "==") return x == y;
	if(op == "!=") return x != y;
	if(op == "<") return x < y;
	if(op == ">") return x > y;
	if(op == "<=") return x <= y;
	if(op == ">=") return x >= y;
	return false;
}

// false for an #else or #endif without its #if, or an #if without its #endif
static bool ts_preprocess(const std::string &src, Macros macros, std::string &dest) {
	std::vector<std::pair<bool, bool>> stack;	// (the block is active, the block's parent is active)
	std::istringstream stream(src);
	std::string line;
	dest.clear();
	while(std::getline(stream, line)) {
		bool active = stack.empty() || stack.back().first;
		size_t start = line.find_first_not_of(" \t");
		if(start != std::string::npos && line[start] == '#') {
			std::istringstream directive(line.substr(start + 1));
			std::string word, name, rest;
			directive >> word >> name;
			std::getline(directive, rest);
			size_t pos = rest.find_first_not_of(" \t");
			rest = (pos == std::string::npos) ? std::string() : rest.substr(pos);
			if(word == "ifdef" || word == "ifndef" || word == "if") {
				bool value = (word == "if") ? ts_condition(name + " " + rest, macros) : ((macros.count(name) != 0) == (word == "ifdef"));
				stack.push_back({ active && value, active });
			} else if(word == "else") {
				if(stack.empty()) return false;
				stack.back().first = stack.back().second && !stack.back().first;
			} else if(word == "endif") {
				if(stack.empty()) return false;
				stack.pop_back();
			} else if(!active) {
				continue;
			} else if(word == "define" && !name.empty()) {
				macros[name] = rest.empty() ? "1" : rest;
			} else if(word == "undef") {
				macros.erase(name);
			} else {
				dest += line + "\n";
			}
			continue;
		}
		if(active) dest += ts_substitute(line, macros) + "\n";
	}
	return stack.empty();
}

// the macros every shader is created with (Shader.setMacros); a shader's own macros take their place
static Macros ts_shader_macros;

static bool ts_shader_create(Shader *shader, uint32_t type, const char *src, const char *format) {
	shader->created = false;
	if(type == 0 || type > ShaderCallable || src == nullptr) return false;
	Macros macros = ts_parse_macros(format);
	macros.insert(ts_shader_macros.begin(), ts_shader_macros.end());	// the names it does not have
	if(!ts_preprocess(src, macros, shader->source)) return false;
	shader->type = type;
	shader->macros = ts_str(format);
	shader->created = true;
	return true;
}

/*
 * Shader and ShaderCompiler
 */
TS_API Shader *tsDevice_createShader_cSTss(Device *self, uint32_t type, const char *src, const char *format) {
	if(!self->created) return nullptr;
	Shader *shader = ts_device_object(self, new Shader());
	return ts_shader_create(shader, type, src, format) ? shader : nullptr;
}
TS_API Shader *tsDevice_createShader_cSTscS(Device *self, uint32_t type, const char *src, const String *macros) { return tsDevice_createShader_cSTss(self, type, src, ts_cstr(macros)); }
TS_API Shader *tsDevice_createShader_c(Device *self) { return tsDevice_createShader_cSTss(self, 0, nullptr, nullptr); }

TS_API Shader *tsShader_new() { return new Shader(); }
TS_DELETE(Shader)
TS_API tsBool tsShader_isValidPtr(const Shader *self) { return self != nullptr; }
TS_POINTER(Shader, Shader)
TS_API tsBool tsShader_isOwnerPtr(const Shader *self) { return self != nullptr; }
TS_API uint32_t tsShader_getType(const Shader *self) { return self->type; }
TS_API const char *tsShader_getMacros(const Shader *self) { return ts_ret(self->macros); }
TS_API tsBool tsShader_create_STss(Shader *self, uint32_t type, const char *src, const char *format) { return ts_shader_create(self, type, src, format); }
// the stand-in's preprocessor reads no includes
TS_API tsBool tsShader_create_STscSspu(Shader *self, uint32_t type, const char *src, const String *macros, const char **includes, uint32_t size) { return ts_shader_create(self, type, src, ts_cstr(macros)); }
// the macros replace those set before
TS_API tsBool tsShader_setMacros(const char *macros) { ts_shader_macros = ts_parse_macros(macros); return true; }

TS_API ShaderCompiler *tsShaderCompiler_new() { return new ShaderCompiler(); }
TS_DELETE(ShaderCompiler)
TS_API tsBool tsShaderCompiler_isValidPtr(const ShaderCompiler *self) { return self != nullptr; }
TS_POINTER(ShaderCompiler, ShaderCompiler)
TS_DERIVED(ShaderCompiler, ShaderCompiler, Shader)
TS_API ShaderCompiler *tsShaderCompiler_castShaderPtr(Shader *ptr) { return (ptr != nullptr && ptr->compiler) ? static_cast<ShaderCompiler*>(ptr) : nullptr; }
TS_API tsBool tsShaderCompiler_isOwnerPtr(const ShaderCompiler *self) { return self != nullptr; }

// the source with its macros applied, for any platform (nothing is translated)
TS_API const char *tsShaderCompiler_getSource(const ShaderCompiler *self, uint32_t platform) {
	return ts_ret(self->created ? self->source : std::string());
}

// an object made from another one: a copy of its state, made by this device
template <class Type> static Type *ts_device_copy(Device *device, const Type *object) {
	return (device->created && object != nullptr) ? ts_device_object(device, new Type(*object)) : nullptr;
}

/*
 * Pipeline
 */
static Shader *ts_pipeline_shader(const Pipeline *self, uint32_t type) {
	for(Shader *shader : self->shaders) if(shader->type == type) return shader;
	return nullptr;
}

TS_API Pipeline *tsDevice_createPipeline_c(Device *self) { return self->created ? ts_device_object(self, new Pipeline()) : nullptr; }
TS_API Pipeline *tsDevice_createPipeline_ccP(Device *self, const Pipeline *pipeline) { return ts_device_copy(self, pipeline); }
TS_API Pipeline *tsPipeline_new() { return new Pipeline(); }
TS_DELETE(Pipeline)
TS_API tsBool tsPipeline_isValidPtr(const Pipeline *self) { return self != nullptr; }
TS_API tsBool tsPipeline_isOwnerPtr(const Pipeline *self) { return self != nullptr; }

// a shader takes the place of the pipeline's shader of its type
TS_API void tsPipeline_setShader(Pipeline *self, Shader *shader, tsBool owner) {
	if(shader == nullptr) return;
	auto it = std::find_if(self->shaders.begin(), self->shaders.end(), [&](Shader *s) { return s->type == shader->type; });
	if(it != self->shaders.end()) *it = shader;
	else self->shaders.push_back(shader);
}
TS_API Shader *tsPipeline_getVertexShader(const Pipeline *self) { return ts_pipeline_shader(self, ShaderVertex); }

TS_API void tsPipeline_setColorFormat(Pipeline *self, uint32_t format) { self->color_formats.assign(1, format); }
TS_API uint32_t tsPipeline_getColorFormat(const Pipeline *self) { return self->color_formats.empty() ? FormatUnknown : self->color_formats[0]; }
TS_API void tsPipeline_setBlend(Pipeline *self, uint32_t op, uint32_t src, uint32_t dest) { self->blend_op = op; self->blend_src = src; self->blend_dest = dest; }
TS_API uint32_t tsPipeline_getBlendOp(const Pipeline *self) { return self->blend_op; }
TS_API uint32_t tsPipeline_getBlendSrcFunc(const Pipeline *self) { return self->blend_src; }
TS_API uint32_t tsPipeline_getBlendDestFunc(const Pipeline *self) { return self->blend_dest; }
TS_API void tsPipeline_setDepthFunc(Pipeline *self, uint32_t func) { self->depth_func = func; }
TS_API uint32_t tsPipeline_getDepthFunc(const Pipeline *self) { return self->depth_func; }
TS_API void tsPipeline_setDepthMask(Pipeline *self, uint32_t mask) { self->depth_mask = mask; }
TS_API uint32_t tsPipeline_getDepthMask(const Pipeline *self) { return self->depth_mask; }

// a vertex shader is needed, and every shader is a created graphics one
TS_API tsBool tsPipeline_create(Pipeline *self) {
	bool graphics = std::all_of(self->shaders.begin(), self->shaders.end(), [](Shader *s) { return s->created && s->type >= ShaderVertex && s->type <= ShaderFragment; });
	self->created = graphics && ts_pipeline_shader(self, ShaderVertex) != nullptr;
	return self->created;
}

/*
 * Kernel
 */
TS_API Kernel *tsDevice_createKernel_c(Device *self) { return self->created ? ts_device_object(self, new Kernel()) : nullptr; }
TS_API Kernel *tsDevice_createKernel_ccK(Device *self, const Kernel *kernel) { return ts_device_copy(self, kernel); }
TS_API Kernel *tsKernel_new() { return new Kernel(); }
TS_DELETE(Kernel)
TS_API tsBool tsKernel_isValidPtr(const Kernel *self) { return self != nullptr; }
TS_POINTER(Kernel, Kernel)
TS_API tsBool tsKernel_isOwnerPtr(const Kernel *self) { return self != nullptr; }
TS_API Kernel *tsKernel_setStorages(Kernel *self, uint32_t num, uint32_t flags) { self->num_storages = num; return self; }
TS_API void tsKernel_setGroupSize(Kernel *self, uint32_t width, uint32_t height, uint32_t depth) {
	self->group_size[0] = std::max(width, 1u); self->group_size[1] = std::max(height, 1u); self->group_size[2] = std::max(depth, 1u);
}
TS_API uint32_t tsKernel_getGroupSizeX(const Kernel *self) { return self->group_size[0]; }
TS_API Shader *tsKernel_getComputeShader(const Kernel *self) { return self->shader; }

TS_API tsBool tsKernel_createShader_ss(Kernel *self, const char *src, const char *format) {
	Shader *shader = new Shader();
	shader->platform = self->platform;
	shader->device = self->device;
	if(!ts_shader_create(shader, ShaderCompute, src, format)) return false;
	self->shader = shader;
	return true;
}
// the stand-in's preprocessor reads no includes
TS_API tsBool tsKernel_createShader_scSspu(Kernel *self, const char *src, const String *macros, const char **includes, uint32_t size) { return tsKernel_createShader_ss(self, src, ts_cstr(macros)); }

// a created compute shader is needed
TS_API tsBool tsKernel_create(Kernel *self) {
	self->created = (self->shader != nullptr && self->shader->created);
	return self->created;
}

/*
 * Target
 */

// a component of a texel from a clear color component, in the texel's format
static void ts_set_component(uint8_t *dest, const ImageFormatInfo &info, float value) {
	double v = value;
	if(info.is_norm) {
		double max = (double)((1ull << (info.component_size * 8 - info.is_signed)) - 1);
		v = std::round(std::min(std::max(v, info.is_signed ? -1.0 : 0.0), 1.0) * max);
	}
	if(info.is_float) {
		if(info.component_size == 4) { float f = value; memcpy(dest, &f, 4); }
		else if(info.component_size == 8) memcpy(dest, &v, 8);
		return;
	}
	int64_t i = (int64_t)v;
	memcpy(dest, &i, info.component_size);	// the low bytes (little endian)
}

static void ts_clear_texture(Texture *texture, const Slice &slice, const Color &color) {
	Image &image = texture->image;
	ImageFormatInfo info = image.getFormatInfo();
	if(info.components == 0 || slice.face >= image.faces || slice.layer >= image.layers) return;
	const float values[4] = { color.r, color.g, color.b, color.a };
	std::vector<uint8_t> texel(info.getPixelSize());
	for(uint32_t i = 0; i < info.components; i++) ts_set_component(texel.data() + info.component_size * i, info, values[i]);
	uint8_t *dest = image.getSlice(slice.face, slice.layer);
	for(size_t offset = 0; offset < image.getSliceSize(); offset += texel.size()) memcpy(dest + offset, texel.data(), texel.size());
}

TS_API Target *tsDevice_createTarget_c(Device *self) { return self->created ? ts_device_object(self, new Target()) : nullptr; }
// the stand-in's surfaces and windows have no textures: their target is one of the served form
TS_API Target *tsDevice_createTarget_cS(Device *self, const void *surface) { return (surface != nullptr) ? tsDevice_createTarget_c(self) : nullptr; }
TS_API Target *tsDevice_createTarget_cW(Device *self, const void *window) { return (window != nullptr) ? tsDevice_createTarget_c(self) : nullptr; }
TS_API Target *tsTarget_new() { return new Target(); }
TS_DELETE(Target)
TS_API tsBool tsTarget_isValidPtr(const Target *self) { return self != nullptr; }
TS_POINTER(Target, Target)
TS_API tsBool tsTarget_isOwnerPtr(const Target *self) { return self != nullptr; }

static Target::Attachment &ts_target_color(Target *self, uint32_t index) {
	if(index >= self->colors.size()) self->colors.resize(index + 1);
	return self->colors[index];
}
TS_API void tsTarget_setClearColor_ffff(Target *self, float r, float g, float b, float a) { ts_target_color(self, 0).clear = { r, g, b, a }; }
TS_API void tsTarget_setClearColor_uffff(Target *self, uint32_t index, float r, float g, float b, float a) { ts_target_color(self, index).clear = { r, g, b, a }; }
TS_API void tsTarget_setClearColor_ucC(Target *self, uint32_t index, const Color *color) { ts_target_color(self, index).clear = *color; }
TS_API void tsTarget_setClearColor_cC(Target *self, const Color *color) { ts_target_color(self, 0).clear = *color; }
TS_API Color tsTarget_getClearColor(const Target *self, uint32_t index) {
	return (index < self->colors.size()) ? self->colors[index].clear : Color { 0.0f, 0.0f, 0.0f, 0.0f };
}
TS_API void tsTarget_setColorTexture_TTOcS(Target *self, Texture *texture, uint32_t op, const Slice *slice) {
	Target::Attachment &color = ts_target_color(self, 0);
	color.texture = texture;
	color.op = op;
	color.slice = *slice;
}
TS_API void tsTarget_setColorTexture_uTTOcS(Target *self, uint32_t index, Texture *texture, uint32_t op, const Slice *slice) {
	Target::Attachment &color = ts_target_color(self, index);
	color = { texture, op, *slice, color.clear };
}
TS_API Texture *tsTarget_getColorTexture(const Target *self, uint32_t index) { return (index < self->colors.size()) ? self->colors[index].texture : nullptr; }

// a target begins once, with a created texture for each color; a BeginClear color is cleared to its clear color
TS_API tsBool tsTarget_begin(Target *self) {
	if(self->enabled || self->colors.empty()) return false;
	for(const Target::Attachment &color : self->colors) {
		if(color.texture == nullptr || !color.texture->created) return false;
	}
	for(Target::Attachment &color : self->colors) {
		if(color.op & 2) ts_clear_texture(color.texture, color.slice, color.clear);	// Target.Operation.BeginClear
	}
	self->enabled = true;
	return true;
}
TS_API void tsTarget_end(Target *self) { self->enabled = false; }
// nothing else signals a fence (device.cpp), so the stand-in's targets neither wait for one nor signal it
TS_API tsBool tsTarget_begin_F(Target *self, Fence *fence) { return tsTarget_begin(self); }
TS_API void tsTarget_end_F(Target *self, Fence *fence) { tsTarget_end(self); }

/*
 * Command
 */
TS_API Command *tsDevice_createCommand_cT(Device *self, Target *target) {
	if(!self->created || target == nullptr || !target->enabled) return nullptr;
	Command *command = ts_device_object(self, new Command());
	command->target = target;
	return command;
}
TS_API Command *tsDevice_createCommand_c(Device *self) { return tsDevice_createCommand_cT(self, nullptr); }	// the stand-in's device has no target of its own
TS_API Command *tsCommand_new() { return new Command(); }
TS_DELETE(Command)
TS_API tsBool tsCommand_isValidPtr(const Command *self) { return self != nullptr; }
TS_POINTER(Command, Command)
TS_API tsBool tsCommand_isOwnerPtr(const Command *self) { return self != nullptr; }
TS_API void tsCommand_setPipeline(Command *self, Pipeline *pipeline) { self->pipeline = pipeline; }
TS_API Pipeline *tsCommand_getPipeline(const Command *self) { return self->pipeline; }

TS_API tsBool tsCommand_beginQuery(Command *self, Query *query) {
	if(!ts_query_begin(query)) return false;
	self->queries.push_back(query);
	return true;
}
TS_API void tsCommand_endQuery(Command *self, Query *query) {
	ts_query_end(query);
	self->queries.erase(std::remove(self->queries.begin(), self->queries.end(), query), self->queries.end());
}

// a triangle list is drawn with a created pipeline whose color format is the target's, inside begin and end
TS_API void tsCommand_drawArrays(Command *self, uint32_t num_vertices, uint32_t base_vertex) {
	const Pipeline *pipeline = self->pipeline;
	if(pipeline == nullptr || !pipeline->created || !self->target->enabled) return;
	const Texture *texture = self->target->colors[0].texture;
	if(tsPipeline_getColorFormat(pipeline) != texture->image.format) return;
	self->num_draws++;
	for(Query *query : self->queries) {
		query->statistics.num_vertices += num_vertices;
		query->statistics.vertex_invocations += num_vertices;
		query->statistics.num_primitives += num_vertices / 3;
	}
}

/*
 * Tracing
 */
TS_API Tracing *tsDevice_createTracing_cuFzuFTF(Device *self, uint32_t num_vertices, uint32_t vertex_format, uint64_t vertex_stride, uint32_t num_indices, uint32_t index_format, uint32_t flags) {
	if(!self->created || num_vertices == 0 || vertex_stride == 0) return nullptr;
	Tracing *tracing = ts_device_object(self, new Tracing());
	tracing->type = Tracing::Triangle;
	tracing->flags = flags;
	Tracing::Geometry vertices, indices;
	vertices.num = num_vertices; vertices.format = vertex_format; vertices.stride = vertex_stride;
	indices.num = num_indices; indices.format = index_format; indices.stride = ts_image_format(index_format).getPixelSize();
	tracing->vertices.push_back(vertices);
	tracing->indices.push_back(indices);
	return tracing;
}
TS_API Tracing *tsDevice_createTracing_c(Device *self) { return tsDevice_createTracing_cuFzuFTF(self, 0, FormatUnknown, 0, 0, FormatUnknown, 0); }

// an instance structure and a bound structure keep their one geometry as the triangle one keeps its own
TS_API Tracing *tsDevice_createTracing_cuBzTF(Device *self, uint32_t num_instances, Buffer *instance_buffer, uint64_t instance_offset, uint32_t flags) {
	if(!self->created || num_instances == 0) return nullptr;
	Tracing *tracing = ts_device_object(self, new Tracing());
	tracing->type = Tracing::Instance;
	tracing->flags = flags;
	tracing->instances.num = num_instances; tracing->instances.buffer = instance_buffer; tracing->instances.offset = instance_offset;
	return tracing;
}
TS_API Tracing *tsDevice_createTracing_cuzBzTF(Device *self, uint32_t num_bounds, uint64_t bound_stride, Buffer *bound_buffer, uint64_t bound_offset, uint32_t flags) {
	if(!self->created || num_bounds == 0 || bound_stride == 0) return nullptr;
	Tracing *tracing = ts_device_object(self, new Tracing());
	tracing->type = Tracing::Bound;
	tracing->flags = flags;
	Tracing::Geometry bounds;
	bounds.num = num_bounds; bounds.stride = bound_stride; bounds.buffer = bound_buffer; bounds.offset = bound_offset;
	tracing->bounds.push_back(bounds);
	return tracing;
}

// a copy is a new structure: it is not built
TS_API Tracing *tsDevice_createTracing_ccT(Device *self, const Tracing *tracing) {
	Tracing *ret = ts_device_copy(self, tracing);
	if(ret != nullptr) ret->built = false;
	return ret;
}
TS_API Tracing *tsTracing_new() { return new Tracing(); }
TS_DELETE(Tracing)
TS_API tsBool tsTracing_isValidPtr(const Tracing *self) { return self != nullptr; }
TS_POINTER(Tracing, Tracing)
TS_API tsBool tsTracing_isOwnerPtr(const Tracing *self) { return self != nullptr; }
TS_API uint32_t tsTracing_getNumVertices(const Tracing *self, uint32_t index) { return (index < self->vertices.size()) ? self->vertices[index].num : 0; }
TS_API void tsTracing_setNumVertices(Tracing *self, uint32_t index, uint32_t num_vertices) {
	if(index < self->vertices.size()) { self->vertices[index].num = num_vertices; self->built = false; }
}
TS_API void tsTracing_setVertexBuffer_uBz(Tracing *self, uint32_t index, Buffer *buffer, uint64_t offset) {
	if(index < self->vertices.size()) { self->vertices[index].buffer = buffer; self->vertices[index].offset = offset; self->built = false; }
}
TS_API void tsTracing_setVertexBuffer_uuBz(Tracing *self, uint32_t index, uint32_t num_vertices, Buffer *buffer, uint64_t offset) {
	tsTracing_setNumVertices(self, index, num_vertices);
	tsTracing_setVertexBuffer_uBz(self, index, buffer, offset);
}
TS_API Buffer *tsTracing_getVertexBuffer(const Tracing *self, uint32_t index) { return (index < self->vertices.size()) ? self->vertices[index].buffer : nullptr; }
TS_API void tsTracing_setIndexBuffer_uBz(Tracing *self, uint32_t index, Buffer *buffer, uint64_t offset) {
	if(index < self->indices.size()) { self->indices[index].buffer = buffer; self->indices[index].offset = offset; self->built = false; }
}
TS_API void tsTracing_setIndexBuffer_uuBz(Tracing *self, uint32_t index, uint32_t num_indices, Buffer *buffer, uint64_t offset) {
	if(index < self->indices.size()) self->indices[index].num = num_indices;
	tsTracing_setIndexBuffer_uBz(self, index, buffer, offset);
}
TS_API Buffer *tsTracing_getIndexBuffer(const Tracing *self, uint32_t index) { return (index < self->indices.size()) ? self->indices[index].buffer : nullptr; }

// the stand-in's structure is a copy of the geometry: the bytes of its vertices and indices
TS_API uint64_t tsTracing_getBuildSize(const Tracing *self) {
	uint64_t size = 0;
	for(const auto &g : self->vertices) size += g.num * g.stride;
	for(const auto &g : self->indices) size += g.num * g.stride;
	return size;
}

// every geometry's buffer holds its data, and the build buffer holds the build size
TS_API tsBool tsDevice_buildTracing_cTBTF(Device *self, Tracing *tracing, Buffer *buffer, uint32_t flags) {
	if(tracing == nullptr || buffer == nullptr || buffer->data.size() < tsTracing_getBuildSize(tracing)) return false;
	for(const auto *geometries : { &tracing->vertices, &tracing->indices }) {
		for(const auto &g : *geometries) {
			if(g.num == 0) continue;
			if(g.buffer == nullptr || g.offset > g.buffer->data.size() || g.buffer->data.size() - g.offset < g.num * g.stride) return false;
		}
	}
	tracing->built = true;
	return true;
}

// the build buffer holds the build size from the offset
TS_API tsBool tsDevice_buildTracing_cTBzTF(Device *self, Tracing *tracing, Buffer *buffer, uint64_t offset, uint32_t flags) {
	if(tracing == nullptr || buffer == nullptr || offset > buffer->data.size() || buffer->data.size() - offset < tsTracing_getBuildSize(tracing)) return false;
	return tsDevice_buildTracing_cTBTF(self, tracing, buffer, flags);
}

/*
 * Traversal
 */
TS_API Traversal *tsDevice_createTraversal_c(Device *self) { return self->created ? ts_device_object(self, new Traversal()) : nullptr; }
TS_API Traversal *tsDevice_createTraversal_ccT(Device *self, const Traversal *traversal) { return ts_device_copy(self, traversal); }
TS_API Traversal *tsTraversal_new() { return new Traversal(); }
TS_DELETE(Traversal)
TS_API tsBool tsTraversal_isValidPtr(const Traversal *self) { return self != nullptr; }
TS_API tsBool tsTraversal_isOwnerPtr(const Traversal *self) { return self != nullptr; }
TS_API void tsTraversal_setShader(Traversal *self, Shader *shader, tsBool owner) { if(shader != nullptr) self->shaders.push_back(shader); }
TS_API uint32_t tsTraversal_addStorage(Traversal *self) { return self->num_storages++; }
TS_API uint32_t tsTraversal_getNumStorages(const Traversal *self) { return self->num_storages; }
TS_API uint32_t tsTraversal_addTracing(Traversal *self) { return self->num_tracings++; }
TS_API uint32_t tsTraversal_getNumTracings(const Traversal *self) { return self->num_tracings; }

// a created ray generation shader is needed, and every shader is a created tracing one
TS_API tsBool tsTraversal_create(Traversal *self) {
	bool tracing = std::all_of(self->shaders.begin(), self->shaders.end(), [](Shader *s) { return s->created && s->type >= ShaderRayGen && s->type <= ShaderCallable; });
	bool raygen = std::any_of(self->shaders.begin(), self->shaders.end(), [](Shader *s) { return s->type == ShaderRayGen; });
	self->created = tracing && raygen;
	return self->created;
}

/*
 * Compute
 */
TS_API Compute *tsDevice_createCompute(Device *self) { return self->created ? ts_device_object(self, new Compute()) : nullptr; }
TS_API Compute *tsCompute_new() { return new Compute(); }
TS_DELETE(Compute)
TS_API tsBool tsCompute_isValidPtr(const Compute *self) { return self != nullptr; }
TS_API tsBool tsCompute_isOwnerPtr(const Compute *self) { return self != nullptr; }
TS_API void tsCompute_setKernel(Compute *self, Kernel *kernel) { self->kernel = kernel; self->traversal = nullptr; }
TS_API void tsCompute_setTraversal(Compute *self, Traversal *traversal) { self->traversal = traversal; self->kernel = nullptr; }
TS_API void tsCompute_setStorageBuffer(Compute *self, uint32_t index, Buffer *buffer) {
	if(index >= self->storages.size()) self->storages.resize(index + 1, nullptr);
	self->storages[index] = buffer;
}
TS_API void tsCompute_setTracing(Compute *self, uint32_t index, Tracing *tracing) {
	if(index >= self->tracings.size()) self->tracings.resize(index + 1, nullptr);
	self->tracings[index] = tracing;
}

TS_API tsBool tsCompute_beginQuery(Compute *self, Query *query) {
	if(!ts_query_begin(query)) return false;
	self->queries.push_back(query);
	return true;
}
TS_API void tsCompute_endQuery(Compute *self, Query *query) {
	ts_query_end(query);
	self->queries.erase(std::remove(self->queries.begin(), self->queries.end(), query), self->queries.end());
}

// the first num of the bound objects are there
template <class Type> static bool ts_bound(const std::vector<Type*> &objects, uint32_t num) {
	if(objects.size() < num) return false;
	return std::all_of(objects.begin(), objects.begin() + num, [](Type *object) { return object != nullptr; });
}

// a kernel runs whole groups over width x height x depth threads; a traversal one ray generation per
// thread, over built tracing structures; each needs its storage buffers bound
TS_API void tsCompute_dispatch(Compute *self, uint32_t width, uint32_t height, uint32_t depth) {
	uint64_t threads = 0;
	if(self->kernel != nullptr) {
		const Kernel *kernel = self->kernel;
		if(!kernel->created || !ts_bound(self->storages, kernel->num_storages)) return;
		const uint32_t size[3] = { width, height, depth };
		threads = 1;
		for(int i = 0; i < 3; i++) threads *= (uint64_t)(size[i] + kernel->group_size[i] - 1) / kernel->group_size[i] * kernel->group_size[i];
	} else if(self->traversal != nullptr) {
		const Traversal *traversal = self->traversal;
		if(!traversal->created || !ts_bound(self->storages, traversal->num_storages) || !ts_bound(self->tracings, traversal->num_tracings)) return;
		for(uint32_t i = 0; i < traversal->num_tracings; i++) if(!self->tracings[i]->built) return;
		threads = (uint64_t)width * height * depth;
	} else {
		return;
	}
	self->num_dispatches++;
	for(Query *query : self->queries) query->statistics.compute_invocations += threads;
}

/*
 * Async and textures made from images
 */
TS_API Async *tsAsync_new() { return new Async(); }
TS_DELETE(Async)
TS_API tsBool tsAsync_isValidPtr(const Async *self) { return self != nullptr; }
TS_API tsBool tsAsync_isOwnerPtr(const Async *self) { return self != nullptr; }
TS_API tsBool tsAsync_init(Async *self, uint32_t num_threads) {
	if(self->running) return false;
	self->num_threads = (num_threads == 0) ? 1 : num_threads;
	self->running = true;
	return true;
}
TS_API uint32_t tsAsync_getNumTasks(const Async *self) { return self->num_tasks; }

// a texture of the image's type, format and size holding its texels; with an Async the stand-in runs
// the task at once and counts it there
TS_API Texture *tsDevice_createTexture_ccITFA(Device *self, const Image *image, uint32_t flags, void **async) {
	if(!self->created || image == nullptr || !image->isCreated()) return nullptr;
	Texture *texture = ts_device_object(self, new Texture());
	texture->type = image->type;
	texture->flags = flags;
	texture->image = *image;
	texture->created = true;
	if(async != nullptr && *async != nullptr) ((Async*)*async)->num_tasks++;
	return texture;
}
TS_API Texture *tsDevice_createTexture_c(Device *self) { return tsDevice_createTexture_ccITFA(self, nullptr, 0, nullptr); }

// the texture of a new image of the type, format, size and layers
TS_API Texture *tsDevice_createTexture_cTTFcSuTF(Device *self, uint32_t type, uint32_t format, const Size *size, uint32_t layers, uint32_t flags) {
	Image image;
	if(type <= Texture::TypeCube) image.create(type, format, size->width, size->height, size->depth, layers);
	return tsDevice_createTexture_ccITFA(self, &image, flags, nullptr);
}
TS_API Texture *tsDevice_createTexture_cTTFcSTF(Device *self, uint32_t type, uint32_t format, const Size *size, uint32_t flags) { return tsDevice_createTexture_cTTFcSuTF(self, type, format, size, 1, flags); }

// the stand-in shares no memory between devices: a texture made from a shared one is a copy of it
TS_API Texture *tsDevice_createTexture_cT(Device *self, const Texture *shared) { return (shared != nullptr) ? tsDevice_createTexture_ccITFA(self, &shared->image, shared->flags, nullptr) : nullptr; }
