// Stand-in for the Ixtevio engine library (IxtevioC): GPU rendering and compute (J11).
// No shader is compiled or run. A shader keeps its macros and its source with them (and those of
// Shader.setMacros and setMacro) applied by a plain preprocessor (#define, #undef, #ifdef, #ifndef, #if,
// #elif, #else, #endif, #include of the includes set or of files in the include directories, and macro names
// replaced by their values), whether the source came as a string or from a file; SPIR-V words are kept
// as given. Pipelines, kernels, traversals and tracing structures keep their state; a target's begin
// clears its textures to its clear values and its end copies EndResolve textures to their resolve
// textures; commands and computes keep what is bound; draws and dispatches are checked and counted into
// the Statistics queries recording them (vertices, vertex invocations and primitives of a draw, with
// indices and indirect arguments read from what is bound; threads of a dispatch).
#include "device.h"
#include "stream.h"
#include "window.h"

#include <algorithm>
#include <cctype>
#include <cmath>
#include <map>
#include <sstream>

// served in device.cpp: a target's begin clears a slice of its textures with Device.clearTexture
TS_API tsBool tsDevice_clearTexture_cTcSp(Device *self, Texture *texture, const Slice *slice, const void *src);

enum : uint32_t {
	ShaderVertex = 1, ShaderControl, ShaderEvaluate, ShaderGeometry, ShaderFragment, ShaderCompute, ShaderTask, ShaderMesh,
	ShaderRayGen, ShaderRayMiss, ShaderClosest, ShaderFirstHit, ShaderIntersection, ShaderCallable,
};

// the kinds of bindings, in the order of the shaders' and kernels' offsets
enum : uint32_t { OffsetSampler, OffsetTexture, OffsetSurface, OffsetUniform, OffsetStorage, OffsetTracing, OffsetTexel, OffsetTable };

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

// an #if condition: a number, or two numbers compared; defined(NAME) or defined NAME is 1 when a macro
// defines the name; a name no macro defines is 0
static bool ts_condition(const std::string &expression, const Macros &macros) {
	std::string str = expression;
	for(size_t pos = str.find("defined"); pos != std::string::npos; pos = str.find("defined", pos + 1)) {
		if((pos > 0 && ts_is_name(str[pos - 1])) || (pos + 7 < str.size() && ts_is_name(str[pos + 7]))) continue;
		size_t begin = std::min(str.find_first_not_of(" \t(", pos + 7), str.size()), end = begin;
		while(end < str.size() && ts_is_name(str[end])) end++;
		str.replace(pos, ((end < str.size() && str[end] == ')') ? end + 1 : end) - pos, macros.count(str.substr(begin, end - begin)) ? "1" : "0");
	}
	str = ts_substitute(str, macros);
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

// the includes set with Shader.setInclude, by name
static std::map<std::string, std::string> ts_shader_includes;

// the directories an #include looks in: the given ones
static std::vector<std::string> ts_dirs(const char **includes, uint32_t size) {
	std::vector<std::string> dirs;
	for(uint32_t i = 0; includes != nullptr && i < size; i++) if(includes[i] != nullptr) dirs.push_back(includes[i]);
	return dirs;
}

// the text of an #include: the one set with setInclude, else the file in the first directory that has it
static bool ts_include(const std::string &name, const std::vector<std::string> &dirs, std::string &dest) {
	auto it = ts_shader_includes.find(name);
	if(it != ts_shader_includes.end()) { dest = it->second; return true; }
	for(const std::string &dir : dirs) if(ts_read_file((dir + "/" + name).c_str(), dest)) return true;
	return false;
}

// appends src to dest; false for an #elif, #else or #endif without its #if, an #if without its #endif or an
// #include not found (or nested deeper than 32)
static bool ts_preprocess(const std::string &src, Macros &macros, const std::vector<std::string> &dirs, std::string &dest, uint32_t depth = 0) {
	std::vector<std::pair<bool, bool>> stack;	// (the block is active, a later #elif or #else of it may still be)
	std::istringstream stream(src);
	std::string line;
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
				stack.push_back({ active && value, active && !value });
			} else if(word == "elif" || word == "else") {
				if(stack.empty()) return false;
				bool value = stack.back().second && (word == "else" || ts_condition(name + " " + rest, macros));
				stack.back() = { value, stack.back().second && !value };
			} else if(word == "endif") {
				if(stack.empty()) return false;
				stack.pop_back();
			} else if(!active) {
				continue;
			} else if(word == "define" && !name.empty()) {
				macros[name] = rest.empty() ? "1" : rest;
			} else if(word == "undef") {
				macros.erase(name);
			} else if(word == "include") {
				std::string text;	// "name" or <name>
				if(name.size() < 3 || depth >= 32 || !ts_include(name.substr(1, name.size() - 2), dirs, text)) return false;
				if(!ts_preprocess(text, macros, dirs, dest, depth + 1)) return false;
			} else {
				dest += line + "\n";
			}
			continue;
		}
		if(active) dest += ts_substitute(line, macros) + "\n";
	}
	return stack.empty();
}

// the macros every shader is created with (Shader.setMacros, setMacro); a shader's own macros take their place
static Macros ts_shader_macros;

static bool ts_preprocess(const char *src, const char *format, const std::vector<std::string> &dirs, std::string &dest) {
	Macros macros = ts_parse_macros(format);
	macros.insert(ts_shader_macros.begin(), ts_shader_macros.end());	// the names it does not have
	dest.clear();
	return src != nullptr && ts_preprocess(src, macros, dirs, dest);
}

static bool ts_shader_create(Shader *shader, uint32_t type, const char *src, const char *format, const std::vector<std::string> &dirs = {}) {
	shader->created = false;
	if(type == 0 || type > ShaderCallable || !ts_preprocess(src, format, dirs, shader->source)) return false;
	shader->type = type;
	shader->macros = ts_str(format);
	shader->spirv.clear();
	shader->created = true;
	return true;
}

// a file's text, created as a string is; its includes are looked for in its directory first
static bool ts_shader_load(Shader *shader, uint32_t type, const char *name, const char *format, std::vector<std::string> dirs) {
	std::string src;
	shader->created = false;
	if(!ts_read_file(name, src)) return false;
	std::string path = name;
	dirs.insert(dirs.begin(), (path.rfind('/') == std::string::npos) ? std::string(".") : path.substr(0, path.rfind('/')));
	if(!ts_shader_create(shader, type, src.c_str(), format, dirs)) return false;
	shader->name = path;
	return true;
}

// SPIR-V words are kept as given once their header is seen (five words, the first the magic number)
static bool ts_shader_create_spirv(Shader *shader, uint32_t type, const uint32_t *data, uint32_t size) {
	shader->created = false;
	if(type == 0 || type > ShaderCallable || data == nullptr || size < 5 || data[0] != 0x07230203u) return false;
	shader->type = type;
	shader->macros.clear();
	shader->source.clear();
	shader->spirv.assign(data, data + size);
	shader->created = true;
	return true;
}

bool ts_read_spirv(const char *name, std::vector<uint32_t> &words) {
	std::string data;
	if(!ts_read_file(name, data) || data.size() % 4 != 0) return false;
	words.resize(data.size() / 4);
	memcpy(words.data(), data.data(), data.size());
	return true;
}

static bool ts_shader_load_spirv(Shader *shader, uint32_t type, const char *name) {
	std::vector<uint32_t> words;
	shader->created = false;
	if(!ts_read_spirv(name, words)) return false;
	if(!ts_shader_create_spirv(shader, type, words.data(), (uint32_t)words.size())) return false;
	shader->name = name;
	return true;
}

// an object emptied: the platform, device, index and name it was made with stay
template <class Type> static void ts_clear(Type *self) {
	Type empty;
	static_cast<DeviceObject&>(empty) = *self;
	*self = empty;
}

// a stream written: u32 numbers, a string as a u32 length and its bytes (as a Blob writes them)
static bool ts_write(Stream *stream, const void *src, size_t size) { return stream->write(src, size) == size; }
static bool ts_write_u32(Stream *stream, uint32_t value) { return ts_write(stream, &value, 4); }
static bool ts_write_string(Stream *stream, const std::string &str) { return ts_write_u32(stream, (uint32_t)str.size()) && ts_write(stream, str.data(), str.size()); }
template <class Type> static bool ts_write_array(Stream *stream, const std::vector<Type> &array) {
	return ts_write_u32(stream, (uint32_t)array.size()) && ts_write(stream, array.data(), array.size() * sizeof(Type));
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
TS_API Shader *tsDevice_createShader_c(Device *self) { return self->created ? ts_device_object(self, new Shader()) : nullptr; }

TS_API Shader *tsShader_new() { return new Shader(); }
TS_DELETE(Shader)
TS_API tsBool tsShader_isValidPtr(const Shader *self) { return self != nullptr; }
TS_POINTER(Shader, Shader)
TS_API tsBool tsShader_isOwnerPtr(const Shader *self) { return self != nullptr; }
TS_API uint32_t tsShader_getPlatform(const Shader *self) { return self->platform; }
TS_API const char *tsShader_getPlatformName(const Shader *self) { return ts_platform_name(self->platform); }
TS_API uint32_t tsShader_getIndex(const Shader *self) { return ts_index(self); }
TS_API const char *tsShader_getName(const Shader *self) { return ts_ret(self->name); }
TS_API void tsShader_clear(Shader *self) { ts_clear(self); }
TS_API tsBool tsShader_isCreated(const Shader *self) { return self->created; }

// its type, macros, source and SPIR-V words, offsets and sizes
TS_API tsBool tsShader_saveState(const Shader *self, Stream *stream) {
	if(stream == nullptr || !ts_write_u32(stream, self->type) || !ts_write_string(stream, self->macros) || !ts_write_string(stream, self->source)) return false;
	return ts_write_array(stream, self->spirv) && ts_write(stream, self->offsets, sizeof(self->offsets)) &&
		ts_write_u32(stream, self->patch_size) && ts_write_u32(stream, self->input_size) && ts_write_u32(stream, self->output_size);
}

TS_API uint32_t tsShader_getType(const Shader *self) { return self->type; }
TS_API const char *tsShader_getTypeName_ST(uint32_t type) {
	static const char *names[] = { "Unknown", "Vertex", "Control", "Evaluate", "Geometry", "Fragment", "Compute", "Task", "Mesh",
		"RayGen", "RayMiss", "Closest", "FirstHit", "Intersection", "Callable" };
	return (type <= ShaderCallable) ? names[type] : names[0];
}
TS_API const char *tsShader_getTypeName_c(const Shader *self) { return tsShader_getTypeName_ST(self->type); }
TS_API tsBool tsShader_isVertex(const Shader *self) { return self->type == ShaderVertex; }
TS_API tsBool tsShader_isControl(const Shader *self) { return self->type == ShaderControl; }
TS_API tsBool tsShader_isEvaluate(const Shader *self) { return self->type == ShaderEvaluate; }
TS_API tsBool tsShader_isGeometry(const Shader *self) { return self->type == ShaderGeometry; }
TS_API tsBool tsShader_isFragment(const Shader *self) { return self->type == ShaderFragment; }
TS_API tsBool tsShader_isCompute(const Shader *self) { return self->type == ShaderCompute; }
TS_API tsBool tsShader_isTask(const Shader *self) { return self->type == ShaderTask; }
TS_API tsBool tsShader_isMesh(const Shader *self) { return self->type == ShaderMesh; }
TS_API tsBool tsShader_isRayGen(const Shader *self) { return self->type == ShaderRayGen; }
TS_API tsBool tsShader_isRayMiss(const Shader *self) { return self->type == ShaderRayMiss; }
TS_API tsBool tsShader_isClosest(const Shader *self) { return self->type == ShaderClosest; }
TS_API tsBool tsShader_isFirstHit(const Shader *self) { return self->type == ShaderFirstHit; }
TS_API tsBool tsShader_isIntersection(const Shader *self) { return self->type == ShaderIntersection; }
TS_API tsBool tsShader_isCallable(const Shader *self) { return self->type == ShaderCallable; }
TS_API tsBool tsShader_isGraphicsType(const Shader *self) { return self->type >= ShaderVertex && self->type <= ShaderFragment; }
TS_API tsBool tsShader_isTessellationType(const Shader *self) { return self->type == ShaderControl || self->type == ShaderEvaluate; }
TS_API tsBool tsShader_isTracingType(const Shader *self) { return self->type >= ShaderRayGen && self->type <= ShaderCallable; }
TS_API tsBool tsShader_isMeshType(const Shader *self) { return self->type == ShaderTask || self->type == ShaderMesh; }
TS_API const char *tsShader_getMacros(const Shader *self) { return ts_ret(self->macros); }

TS_API void tsShader_setSamplerOffset(Shader *self, int32_t offset) { self->offsets[OffsetSampler] = offset; }
TS_API int32_t tsShader_getSamplerOffset(const Shader *self) { return self->offsets[OffsetSampler]; }
TS_API void tsShader_setTextureOffset(Shader *self, int32_t offset) { self->offsets[OffsetTexture] = offset; }
TS_API int32_t tsShader_getTextureOffset(const Shader *self) { return self->offsets[OffsetTexture]; }
TS_API void tsShader_setSurfaceOffset(Shader *self, int32_t offset) { self->offsets[OffsetSurface] = offset; }
TS_API int32_t tsShader_getSurfaceOffset(const Shader *self) { return self->offsets[OffsetSurface]; }
TS_API void tsShader_setUniformOffset(Shader *self, int32_t offset) { self->offsets[OffsetUniform] = offset; }
TS_API int32_t tsShader_getUniformOffset(const Shader *self) { return self->offsets[OffsetUniform]; }
TS_API void tsShader_setStorageOffset(Shader *self, int32_t offset) { self->offsets[OffsetStorage] = offset; }
TS_API int32_t tsShader_getStorageOffset(const Shader *self) { return self->offsets[OffsetStorage]; }
TS_API void tsShader_setTracingOffset(Shader *self, int32_t offset) { self->offsets[OffsetTracing] = offset; }
TS_API int32_t tsShader_getTracingOffset(const Shader *self) { return self->offsets[OffsetTracing]; }
TS_API void tsShader_setTexelOffset(Shader *self, int32_t offset) { self->offsets[OffsetTexel] = offset; }
TS_API int32_t tsShader_getTexelOffset(const Shader *self) { return self->offsets[OffsetTexel]; }
TS_API void tsShader_setTableOffset(Shader *self, int32_t offset) { self->offsets[OffsetTable] = offset; }
TS_API int32_t tsShader_getTableOffset(const Shader *self) { return self->offsets[OffsetTable]; }
TS_API void tsShader_setPatchSize(Shader *self, uint32_t size) { self->patch_size = size; }
TS_API uint32_t tsShader_getPatchSize(const Shader *self) { return self->patch_size; }
TS_API void tsShader_setInputSize(Shader *self, uint32_t size) { self->input_size = size; }
TS_API uint32_t tsShader_getInputSize(const Shader *self) { return self->input_size; }
TS_API void tsShader_setOutputSize(Shader *self, uint32_t size) { self->output_size = size; }
TS_API uint32_t tsShader_getOutputSize(const Shader *self) { return self->output_size; }

// the stand-in's sources are GLSL: the GLSL forms are the plain ones
TS_API tsBool tsShader_create_STscSspu(Shader *self, uint32_t type, const char *src, const String *macros, const char **includes, uint32_t size) {
	return ts_shader_create(self, type, src, ts_cstr(macros), ts_dirs(includes, size));
}
TS_API tsBool tsShader_create_STss(Shader *self, uint32_t type, const char *src, const char *format) { return ts_shader_create(self, type, src, format); }
TS_API tsBool tsShader_createGLSL_STss(Shader *self, uint32_t type, const char *src, const char *format) { return ts_shader_create(self, type, src, format); }
TS_API tsBool tsShader_createGLSL_STscSspu(Shader *self, uint32_t type, const char *src, const String *macros, const char **includes, uint32_t size) { return tsShader_create_STscSspu(self, type, src, macros, includes, size); }
TS_API tsBool tsShader_load_STscSspu(Shader *self, uint32_t type, const char *name, const String *macros, const char **includes, uint32_t size) {
	return ts_shader_load(self, type, name, ts_cstr(macros), ts_dirs(includes, size));
}
TS_API tsBool tsShader_load_STss(Shader *self, uint32_t type, const char *name, const char *format) { return ts_shader_load(self, type, name, format, {}); }
TS_API tsBool tsShader_loadGLSL_STss(Shader *self, uint32_t type, const char *name, const char *format) { return ts_shader_load(self, type, name, format, {}); }
TS_API tsBool tsShader_loadGLSL_STscSspu(Shader *self, uint32_t type, const char *name, const String *macros, const char **includes, uint32_t size) { return tsShader_load_STscSspu(self, type, name, macros, includes, size); }
TS_API tsBool tsShader_createSPIRV(Shader *self, uint32_t type, const uint32_t *data, uint32_t size) { return ts_shader_create_spirv(self, type, data, size); }
TS_API tsBool tsShader_loadSPIRV(Shader *self, uint32_t type, const char *name) { return ts_shader_load_spirv(self, type, name); }

// the cache of compiled shaders keeps its name; the stand-in compiles nothing, so it caches nothing
static std::string ts_shader_cache;
TS_API tsBool tsShader_hasCache() { return !ts_shader_cache.empty(); }
TS_API tsBool tsShader_setCache(const char *name) { ts_shader_cache = ts_str(name); return !ts_shader_cache.empty(); }
TS_API tsBool tsShader_loadCache(const String *hash, Stream *stream) { return false; }
TS_API tsBool tsShader_saveCache(const String *hash, Stream *stream) { return false; }
TS_API void tsShader_clearCache() { }

// the macros replace those set before
TS_API tsBool tsShader_setMacros(const char *macros) { ts_shader_macros = ts_parse_macros(macros); return true; }
TS_API tsBool tsShader_isMacro(const char *name) { return ts_shader_macros.count(ts_str(name)) != 0; }
// a macro without a value is 1, as in setMacros
TS_API tsBool tsShader_setMacro_ss(const char *name, const char *value) {
	if(name == nullptr || *name == '\0') return false;
	ts_shader_macros[name] = (value != nullptr && *value != '\0') ? value : "1";
	return true;
}
TS_API tsBool tsShader_setMacro_si(const char *name, int32_t value) { return tsShader_setMacro_ss(name, std::to_string(value).c_str()); }
TS_API tsBool tsShader_setMacro_su(const char *name, uint32_t value) { return tsShader_setMacro_ss(name, std::to_string(value).c_str()); }
TS_API tsBool tsShader_removeMacro(const char *name) { return ts_shader_macros.erase(ts_str(name)) != 0; }
TS_API void tsShader_clearMacros() { ts_shader_macros.clear(); }

TS_API tsBool tsShader_isInclude(const char *name) { return ts_shader_includes.count(ts_str(name)) != 0; }
TS_API tsBool tsShader_setInclude(const char *name, const String *src) {
	if(name == nullptr || *name == '\0' || src == nullptr) return false;
	ts_shader_includes[name] = *src;
	return true;
}
TS_API tsBool tsShader_removeInclude(const char *name) { return ts_shader_includes.erase(ts_str(name)) != 0; }
TS_API void tsShader_clearIncludes() { ts_shader_includes.clear(); }

// the source with the macros (its own, then those set) applied; empty when it does not preprocess
static const char *ts_preprocessor(const char *src, const char *format, const std::vector<std::string> &dirs) {
	std::string dest;
	if(!ts_preprocess(src, format, dirs, dest)) dest.clear();
	return ts_ret(dest);
}
TS_API const char *tsShader_preprocessor_ss(const char *src, const char *format) { return ts_preprocessor(src, format, {}); }
TS_API const char *tsShader_preprocessor_scSspu(const char *src, const String *macros, const char **includes, uint32_t size) { return ts_preprocessor(src, ts_cstr(macros), ts_dirs(includes, size)); }

TS_API ShaderCompiler *tsShaderCompiler_new() { return new ShaderCompiler(); }
TS_DELETE(ShaderCompiler)
TS_API tsBool tsShaderCompiler_isValidPtr(const ShaderCompiler *self) { return self != nullptr; }
TS_POINTER(ShaderCompiler, ShaderCompiler)
TS_DERIVED(ShaderCompiler, ShaderCompiler, Shader)
TS_DYNAMIC_CAST(ShaderCompiler, ShaderCompiler, Shader)
TS_API tsBool tsShaderCompiler_isOwnerPtr(const ShaderCompiler *self) { return self != nullptr; }
TS_API void tsShaderCompiler_setFlags(ShaderCompiler *self, uint32_t flags) { self->flags = flags; }
TS_API uint32_t tsShaderCompiler_getFlags(const ShaderCompiler *self) { return self->flags; }

// the source with its macros applied, for any platform (nothing is translated)
TS_API const char *tsShaderCompiler_getSource(const ShaderCompiler *self, uint32_t platform) {
	return ts_ret(self->created ? self->source : std::string());
}
// compiling to GPU code is more than a stand-in does: no binary
TS_API tsBool tsShaderCompiler_getBinary(const ShaderCompiler *self, Stream *stream, uint32_t platform) { return false; }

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

TS_API void tsPipeline_setColorFormat(Pipeline *self, uint32_t format) { self->color_format = format; }
TS_API uint32_t tsPipeline_getColorFormat(const Pipeline *self) { return self->color_format; }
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
TS_API uint32_t tsKernel_getPlatform(const Kernel *self) { return self->platform; }
TS_API const char *tsKernel_getPlatformName(const Kernel *self) { return ts_platform_name(self->platform); }
TS_API uint32_t tsKernel_getIndex(const Kernel *self) { return ts_index(self); }
TS_API void tsKernel_clear(Kernel *self) { ts_clear(self); }
TS_API tsBool tsKernel_isCreated(const Kernel *self) { return self->created; }
TS_API void tsKernel_setName(Kernel *self, const char *name) { self->name = ts_str(name); }
TS_API const char *tsKernel_getName(const Kernel *self) { return ts_ret(self->name); }

// the bindings and the group size of another kernel; the shader stays
TS_API void tsKernel_setParameters(Kernel *self, const Kernel *kernel) {
	if(kernel == nullptr || kernel == self) return;
	Kernel parameters = *kernel;
	static_cast<DeviceObject&>(parameters) = *self;
	parameters.shader = self->shader;
	parameters.created = self->created;
	*self = parameters;
}

// its bindings, group size and the state of its shader
TS_API tsBool tsKernel_saveState(const Kernel *self, Stream *stream) {
	if(stream == nullptr) return false;
	bool ret = ts_write_array(stream, self->sampler_arrays) && ts_write_array(stream, self->texture_arrays) && ts_write_array(stream, self->surface_arrays);
	ret = ret && ts_write_array(stream, self->uniform_flags) && ts_write_array(stream, self->storage_flags) && ts_write_u32(stream, self->num_tracings);
	ret = ret && ts_write_u32(stream, self->num_texels) && ts_write_array(stream, self->tables) && ts_write(stream, self->offsets, sizeof(self->offsets));
	ret = ret && ts_write(stream, self->group_size, sizeof(self->group_size)) && ts_write_u32(stream, self->shader != nullptr);
	return ret && (self->shader == nullptr || tsShader_saveState(self->shader, stream));
}

TS_API void tsKernel_setShader(Kernel *self, Shader *shader, tsBool owner) { self->shader = shader; }
TS_API Shader *tsKernel_getComputeShader(const Kernel *self) { return self->shader; }

// a new compute shader of the kernel's platform and device, made by create; the kernel's once made
template <class Create> static bool ts_kernel_shader(Kernel *self, Create create) {
	Shader *shader = new Shader();
	shader->platform = self->platform;
	shader->device = self->device;
	shader->index = self->index;
	if(!create(shader)) return false;
	self->shader = shader;
	return true;
}
TS_API tsBool tsKernel_createShader_ss(Kernel *self, const char *src, const char *format) {
	return ts_kernel_shader(self, [&](Shader *shader) { return ts_shader_create(shader, ShaderCompute, src, format); });
}
TS_API tsBool tsKernel_createShader_scSspu(Kernel *self, const char *src, const String *macros, const char **includes, uint32_t size) {
	return ts_kernel_shader(self, [&](Shader *shader) { return ts_shader_create(shader, ShaderCompute, src, ts_cstr(macros), ts_dirs(includes, size)); });
}
TS_API tsBool tsKernel_createShaderGLSL_ss(Kernel *self, const char *src, const char *format) { return tsKernel_createShader_ss(self, src, format); }
TS_API tsBool tsKernel_createShaderGLSL_scSspu(Kernel *self, const char *src, const String *macros, const char **includes, uint32_t size) { return tsKernel_createShader_scSspu(self, src, macros, includes, size); }
TS_API tsBool tsKernel_loadShader_scSspu(Kernel *self, const char *name, const String *macros, const char **includes, uint32_t size) {
	return ts_kernel_shader(self, [&](Shader *shader) { return ts_shader_load(shader, ShaderCompute, name, ts_cstr(macros), ts_dirs(includes, size)); });
}
TS_API tsBool tsKernel_loadShader_ss(Kernel *self, const char *name, const char *format) {
	return ts_kernel_shader(self, [&](Shader *shader) { return ts_shader_load(shader, ShaderCompute, name, format, {}); });
}
TS_API tsBool tsKernel_loadShaderGLSL_ss(Kernel *self, const char *name, const char *format) { return tsKernel_loadShader_ss(self, name, format); }
TS_API tsBool tsKernel_loadShaderGLSL_scSspu(Kernel *self, const char *name, const String *macros, const char **includes, uint32_t size) { return tsKernel_loadShader_scSspu(self, name, macros, includes, size); }
TS_API tsBool tsKernel_createShaderSPIRV(Kernel *self, const uint32_t *data, uint32_t size) {
	return ts_kernel_shader(self, [&](Shader *shader) { return ts_shader_create_spirv(shader, ShaderCompute, data, size); });
}
TS_API tsBool tsKernel_loadShaderSPIRV(Kernel *self, const char *name) {
	return ts_kernel_shader(self, [&](Shader *shader) { return ts_shader_load_spirv(shader, ShaderCompute, name); });
}

// a binding added is the next index; an array size, flags or table of an index not added is 0
template <class Type> static uint32_t ts_add(std::vector<Type> &bindings, const Type &binding) { bindings.push_back(binding); return (uint32_t)bindings.size() - 1; }
template <class Type> static Type ts_get(const std::vector<Type> &bindings, uint32_t index) { return (index < bindings.size()) ? bindings[index] : Type(); }
template <class Type> static void ts_set(std::vector<Type> &bindings, uint32_t index, const Type &binding) { if(index < bindings.size()) bindings[index] = binding; }
// the element of an index, the vector grown to it (with default elements) when it is past the end
template <class Type> static Type &ts_at(std::vector<Type> &bindings, uint32_t index) {
	if(index >= bindings.size()) bindings.resize(index + 1);
	return bindings[index];
}

// an array binding keeps its size (the array flag is not kept)
TS_API uint32_t tsKernel_addSampler(Kernel *self) { return ts_add(self->sampler_arrays, 0u); }
TS_API Kernel *tsKernel_setSamplers(Kernel *self, uint32_t num) { self->sampler_arrays.assign(num, 0); return self; }
TS_API uint32_t tsKernel_getNumSamplers(const Kernel *self) { return (uint32_t)self->sampler_arrays.size(); }
TS_API Kernel *tsKernel_setSamplerArray(Kernel *self, uint32_t index, uint32_t num, tsBool array) { ts_set(self->sampler_arrays, index, num); return self; }
TS_API uint32_t tsKernel_getSamplerArray(const Kernel *self, uint32_t index) { return ts_get(self->sampler_arrays, index); }
TS_API uint32_t tsKernel_addTexture(Kernel *self) { return ts_add(self->texture_arrays, 0u); }
TS_API Kernel *tsKernel_setTextures(Kernel *self, uint32_t num) { self->texture_arrays.assign(num, 0); return self; }
TS_API uint32_t tsKernel_getNumTextures(const Kernel *self) { return (uint32_t)self->texture_arrays.size(); }
TS_API Kernel *tsKernel_setTextureArray(Kernel *self, uint32_t index, uint32_t num, tsBool array) { ts_set(self->texture_arrays, index, num); return self; }
TS_API uint32_t tsKernel_getTextureArray(const Kernel *self, uint32_t index) { return ts_get(self->texture_arrays, index); }
TS_API uint32_t tsKernel_addSurface(Kernel *self) { return ts_add(self->surface_arrays, 0u); }
TS_API Kernel *tsKernel_setSurfaces(Kernel *self, uint32_t num) { self->surface_arrays.assign(num, 0); return self; }
TS_API uint32_t tsKernel_getNumSurfaces(const Kernel *self) { return (uint32_t)self->surface_arrays.size(); }
TS_API Kernel *tsKernel_setSurfaceArray(Kernel *self, uint32_t index, uint32_t num, tsBool array) { ts_set(self->surface_arrays, index, num); return self; }
TS_API uint32_t tsKernel_getSurfaceArray(const Kernel *self, uint32_t index) { return ts_get(self->surface_arrays, index); }

// a uniform and a storage binding keep their flags
TS_API uint32_t tsKernel_addUniform(Kernel *self, uint32_t flags) { return ts_add(self->uniform_flags, flags); }
TS_API Kernel *tsKernel_setUniforms(Kernel *self, uint32_t num, uint32_t flags) { self->uniform_flags.assign(num, flags); return self; }
TS_API uint32_t tsKernel_getNumUniforms(const Kernel *self) { return (uint32_t)self->uniform_flags.size(); }
TS_API Kernel *tsKernel_setUniformFlags(Kernel *self, uint32_t index, uint32_t flags) { ts_set(self->uniform_flags, index, flags); return self; }
TS_API uint32_t tsKernel_getUniformFlags(const Kernel *self, uint32_t index) { return ts_get(self->uniform_flags, index); }
TS_API uint32_t tsKernel_addStorage(Kernel *self, uint32_t flags) { return ts_add(self->storage_flags, flags); }
TS_API Kernel *tsKernel_setStorages(Kernel *self, uint32_t num, uint32_t flags) { self->storage_flags.assign(num, flags); return self; }
TS_API uint32_t tsKernel_getNumStorages(const Kernel *self) { return (uint32_t)self->storage_flags.size(); }
TS_API Kernel *tsKernel_setStorageFlags(Kernel *self, uint32_t index, uint32_t flags) { ts_set(self->storage_flags, index, flags); return self; }
TS_API uint32_t tsKernel_getStorageFlags(const Kernel *self, uint32_t index) { return ts_get(self->storage_flags, index); }
TS_API uint32_t tsKernel_addTracing(Kernel *self) { return self->num_tracings++; }
TS_API Kernel *tsKernel_setTracings(Kernel *self, uint32_t num) { self->num_tracings = num; return self; }
TS_API uint32_t tsKernel_getNumTracings(const Kernel *self) { return self->num_tracings; }
TS_API uint32_t tsKernel_addTexel(Kernel *self) { return self->num_texels++; }
TS_API Kernel *tsKernel_setTexels(Kernel *self, uint32_t num) { self->num_texels = num; return self; }
TS_API uint32_t tsKernel_getNumTexels(const Kernel *self) { return self->num_texels; }
TS_API uint32_t tsKernel_addTable(Kernel *self, uint32_t type, uint32_t size) { return ts_add(self->tables, Kernel::Table { type, size, 0 }); }
TS_API uint32_t tsKernel_getNumTables(const Kernel *self) { return (uint32_t)self->tables.size(); }
TS_API Kernel *tsKernel_setTableType(Kernel *self, uint32_t index, uint32_t type, uint32_t size, uint32_t flags) { ts_set(self->tables, index, Kernel::Table { type, size, flags }); return self; }
TS_API uint32_t tsKernel_getTableType(const Kernel *self, uint32_t index) { return ts_get(self->tables, index).type; }
TS_API uint32_t tsKernel_getTableSize(const Kernel *self, uint32_t index) { return ts_get(self->tables, index).size; }
TS_API Kernel *tsKernel_setTableFlags(Kernel *self, uint32_t index, uint32_t flags) { if(index < self->tables.size()) self->tables[index].flags = flags; return self; }
TS_API uint32_t tsKernel_getTableFlags(const Kernel *self, uint32_t index) { return ts_get(self->tables, index).flags; }

TS_API Kernel *tsKernel_setSamplerOffset(Kernel *self, uint32_t offset) { self->offsets[OffsetSampler] = offset; return self; }
TS_API uint32_t tsKernel_getSamplerOffset(const Kernel *self) { return self->offsets[OffsetSampler]; }
TS_API Kernel *tsKernel_setTextureOffset(Kernel *self, uint32_t offset) { self->offsets[OffsetTexture] = offset; return self; }
TS_API uint32_t tsKernel_getTextureOffset(const Kernel *self) { return self->offsets[OffsetTexture]; }
TS_API Kernel *tsKernel_setSurfaceOffset(Kernel *self, uint32_t offset) { self->offsets[OffsetSurface] = offset; return self; }
TS_API uint32_t tsKernel_getSurfaceOffset(const Kernel *self) { return self->offsets[OffsetSurface]; }
TS_API Kernel *tsKernel_setUniformOffset(Kernel *self, uint32_t offset) { self->offsets[OffsetUniform] = offset; return self; }
TS_API uint32_t tsKernel_getUniformOffset(const Kernel *self) { return self->offsets[OffsetUniform]; }
TS_API Kernel *tsKernel_setStorageOffset(Kernel *self, uint32_t offset) { self->offsets[OffsetStorage] = offset; return self; }
TS_API uint32_t tsKernel_getStorageOffset(const Kernel *self) { return self->offsets[OffsetStorage]; }
TS_API Kernel *tsKernel_setTracingOffset(Kernel *self, uint32_t offset) { self->offsets[OffsetTracing] = offset; return self; }
TS_API uint32_t tsKernel_getTracingOffset(const Kernel *self) { return self->offsets[OffsetTracing]; }
TS_API Kernel *tsKernel_setTexelOffset(Kernel *self, uint32_t offset) { self->offsets[OffsetTexel] = offset; return self; }
TS_API uint32_t tsKernel_getTexelOffset(const Kernel *self) { return self->offsets[OffsetTexel]; }
TS_API Kernel *tsKernel_setTableOffset(Kernel *self, uint32_t offset) { self->offsets[OffsetTable] = offset; return self; }
TS_API uint32_t tsKernel_getTableOffset(const Kernel *self) { return self->offsets[OffsetTable]; }

TS_API void tsKernel_setGroupSize(Kernel *self, uint32_t width, uint32_t height, uint32_t depth) {
	self->group_size[0] = std::max(width, 1u); self->group_size[1] = std::max(height, 1u); self->group_size[2] = std::max(depth, 1u);
}
TS_API uint32_t tsKernel_getGroupSizeX(const Kernel *self) { return self->group_size[0]; }
TS_API uint32_t tsKernel_getGroupSizeY(const Kernel *self) { return self->group_size[1]; }
TS_API uint32_t tsKernel_getGroupSizeZ(const Kernel *self) { return self->group_size[2]; }

// a created compute shader is needed
TS_API tsBool tsKernel_create(Kernel *self) {
	self->created = (self->shader != nullptr && self->shader->created && self->shader->type == ShaderCompute);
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
	if(info.is_float) { set_component(dest, info, 0, value); return; }	// f16, f32 or f64 (image.h)
	int64_t i = (int64_t)v;
	memcpy(dest, &i, info.component_size);	// the low bytes (little endian)
}

// all of a slice of a created texture becomes the texel of a clear color
static void ts_clear_texture(Texture *texture, const Slice &slice, const Color &color) {
	ImageFormatInfo info = texture->image.getFormatInfo();
	if(info.components == 0) return;
	const float values[4] = { color.r, color.g, color.b, color.a };
	std::vector<uint8_t> texel(info.getPixelSize());
	for(uint32_t i = 0; i < info.components; i++) ts_set_component(texel.data() + info.component_size * i, info, values[i]);
	tsDevice_clearTexture_cTcSp(texture->device, texture, &slice, texel.data());
}

TS_API Target *tsDevice_createTarget_c(Device *self) { return self->created ? ts_device_object(self, new Target()) : nullptr; }
// the stand-in's surfaces and windows have no textures: their target is one of the served form, which
// keeps the surface for its size
TS_API Target *tsDevice_createTarget_cS(Device *self, const Surface *surface) {
	Target *target = (surface != nullptr) ? tsDevice_createTarget_c(self) : nullptr;
	if(target != nullptr) target->surface = surface;
	return target;
}
TS_API Target *tsDevice_createTarget_cW(Device *self, const void *window) { return (window != nullptr) ? tsDevice_createTarget_c(self) : nullptr; }
TS_API Target *tsTarget_new() { return new Target(); }
TS_DELETE(Target)
TS_API tsBool tsTarget_isValidPtr(const Target *self) { return self != nullptr; }
TS_POINTER(Target, Target)
TS_API tsBool tsTarget_isOwnerPtr(const Target *self) { return self != nullptr; }
TS_API uint32_t tsTarget_getPlatform(const Target *self) { return self->platform; }
TS_API const char *tsTarget_getPlatformName(const Target *self) { return ts_platform_name(self->platform); }
TS_API uint32_t tsTarget_getIndex(const Target *self) { return ts_index(self); }

static Target::Attachment &ts_target_color(Target *self, uint32_t index) { return ts_at(self->colors, index); }
TS_API void tsTarget_setClearColor_ffff(Target *self, float r, float g, float b, float a) { ts_target_color(self, 0).clear = { r, g, b, a }; }
TS_API void tsTarget_setClearColor_uffff(Target *self, uint32_t index, float r, float g, float b, float a) { ts_target_color(self, index).clear = { r, g, b, a }; }
TS_API void tsTarget_setClearColor_ucC(Target *self, uint32_t index, const Color *color) { ts_target_color(self, index).clear = *color; }
TS_API void tsTarget_setClearColor_cC(Target *self, const Color *color) { ts_target_color(self, 0).clear = *color; }
TS_API Color tsTarget_getClearColor(const Target *self, uint32_t index) { return ts_get(self->colors, index).clear; }
TS_API void tsTarget_setColorTexture_uTTOcS(Target *self, uint32_t index, Texture *texture, uint32_t op, const Slice *slice) {
	Target::Attachment &color = ts_target_color(self, index);
	color.texture = texture;
	color.op = op;
	color.slice = *slice;
}
TS_API void tsTarget_setColorTexture_TTOcS(Target *self, Texture *texture, uint32_t op, const Slice *slice) { tsTarget_setColorTexture_uTTOcS(self, 0, texture, op, slice); }
TS_API Texture *tsTarget_getColorTexture(const Target *self, uint32_t index) { return ts_get(self->colors, index).texture; }
TS_API uint32_t tsTarget_getNumTargets(const Target *self) { return (uint32_t)self->colors.size(); }
TS_API uint32_t tsTarget_getColorFormat(const Target *self, uint32_t index) {
	const Texture *texture = tsTarget_getColorTexture(self, index);
	return (texture != nullptr) ? texture->image.format : FormatUnknown;
}
TS_API uint32_t tsTarget_getColorOp(const Target *self, uint32_t index) { return ts_get(self->colors, index).op; }
TS_API Slice tsTarget_getColorTextureSlice(const Target *self, uint32_t index) { return ts_get(self->colors, index).slice; }
TS_API void tsTarget_setColorResolve_uTcS(Target *self, uint32_t index, Texture *texture, const Slice *slice) {
	Target::Attachment &color = ts_target_color(self, index);
	color.resolve = texture;
	color.resolve_slice = *slice;
}
TS_API void tsTarget_setColorResolve_TcS(Target *self, Texture *texture, const Slice *slice) { tsTarget_setColorResolve_uTcS(self, 0, texture, slice); }
TS_API Texture *tsTarget_getColorResolve(const Target *self, uint32_t index) { return ts_get(self->colors, index).resolve; }
TS_API Slice tsTarget_getColorResolveSlice(const Target *self, uint32_t index) { return ts_get(self->colors, index).resolve_slice; }

TS_API void tsTarget_setClearDepth(Target *self, float depth, uint32_t stencil) { self->clear_depth = depth; self->clear_stencil = stencil; }
TS_API float tsTarget_getClearDepth(const Target *self) { return self->clear_depth; }
TS_API uint32_t tsTarget_getClearStencil(const Target *self) { return self->clear_stencil; }
TS_API void tsTarget_setDepthTexture(Target *self, Texture *texture, uint32_t op, const Slice *slice) {
	self->depth.texture = texture;
	self->depth.op = op;
	self->depth.slice = *slice;
}
TS_API Texture *tsTarget_getDepthTexture(const Target *self) { return self->depth.texture; }
TS_API uint32_t tsTarget_getDepthOp(const Target *self) { return self->depth.op; }
TS_API Slice tsTarget_getDepthTextureSlice(const Target *self) { return self->depth.slice; }
TS_API uint32_t tsTarget_getDepthFormat(const Target *self) { return (self->depth.texture != nullptr) ? self->depth.texture->image.format : FormatUnknown; }
TS_API void tsTarget_setDepthResolve(Target *self, Texture *texture, const Slice *slice) { self->depth.resolve = texture; self->depth.resolve_slice = *slice; }
TS_API Texture *tsTarget_getDepthResolve(const Target *self) { return self->depth.resolve; }
TS_API Slice tsTarget_getDepthResolveSlice(const Target *self) { return self->depth.resolve_slice; }

// the size of its first color texture, else of its depth texture, else of its surface
static const Image *ts_target_image(const Target *self) {
	const Texture *texture = (!self->colors.empty() && self->colors[0].texture != nullptr) ? self->colors[0].texture : self->depth.texture;
	return (texture != nullptr) ? &texture->image : nullptr;
}
TS_API uint32_t tsTarget_getWidth(const Target *self) {
	const Image *image = ts_target_image(self);
	return (image != nullptr) ? image->width : (self->surface != nullptr) ? self->surface->width : 0;
}
TS_API uint32_t tsTarget_getHeight(const Target *self) {
	const Image *image = ts_target_image(self);
	return (image != nullptr) ? image->height : (self->surface != nullptr) ? self->surface->height : 0;
}
TS_API uint32_t tsTarget_getDepth(const Target *self) { const Image *image = ts_target_image(self); return (image != nullptr) ? image->depth : (self->surface != nullptr); }
TS_API uint32_t tsTarget_getFaces(const Target *self) { const Image *image = ts_target_image(self); return (image != nullptr) ? image->faces : (self->surface != nullptr); }
TS_API uint32_t tsTarget_getLayers(const Target *self) { const Image *image = ts_target_image(self); return (image != nullptr) ? image->layers : (self->surface != nullptr); }
// the stand-in's textures have one sample; a surface has one mipmap and its multisample
TS_API uint32_t tsTarget_getMipmaps(const Target *self) { const Image *image = ts_target_image(self); return (image != nullptr) ? image->mipmaps : (self->surface != nullptr); }
TS_API uint32_t tsTarget_getMultisample(const Target *self) {
	return (ts_target_image(self) == nullptr && self->surface != nullptr) ? std::max(self->surface->multisample, 1u) : 1;
}
TS_API tsBool tsTarget_hasMultisample(const Target *self) { return tsTarget_getMultisample(self) > 1; }
// the stand-in's targets keep rows top down, as its images do, and have no atomic (raster order) mode
TS_API tsBool tsTarget_isFlipped(const Target *self) { return false; }
TS_API tsBool tsTarget_isAtomic(const Target *self) { return false; }
TS_API tsBool tsTarget_isEnabled(const Target *self) { return self->enabled; }
// nothing is shown: the target takes the surface as the one it renders to
TS_API void tsTarget_swap(Target *self, const Surface *surface) { self->surface = surface; }

// a target begins once, with a created texture for each color and for its depth when it has one; a
// BeginClear color is cleared to its clear color, a BeginClear depth to its clear depth (and its stencil
// in a second component)
TS_API tsBool tsTarget_begin(Target *self) {
	if(self->enabled || self->colors.empty()) return false;
	for(const Target::Attachment &color : self->colors) {
		if(color.texture == nullptr || !color.texture->created) return false;
	}
	if(self->depth.texture != nullptr && !self->depth.texture->created) return false;
	for(Target::Attachment &color : self->colors) {
		if(color.op & 2) ts_clear_texture(color.texture, color.slice, color.clear);	// Target.Operation.BeginClear
	}
	if(self->depth.texture != nullptr && (self->depth.op & 2)) ts_clear_texture(self->depth.texture, self->depth.slice, Color { self->clear_depth, (float)self->clear_stencil, 0.0f, 0.0f });
	self->enabled = true;
	return true;
}

// an EndResolve attachment is copied to its resolve texture slice (the stand-in's textures have one sample)
static void ts_resolve(const Target::Attachment &attachment) {
	if(!(attachment.op & 16) || attachment.texture == nullptr || attachment.resolve == nullptr) return;	// Target.Operation.EndResolve
	ts_copy_slice(&attachment.resolve->image, Origin {}, attachment.resolve_slice, &attachment.texture->image, attachment.slice);
}
TS_API void tsTarget_end(Target *self) {
	if(!self->enabled) return;
	for(const Target::Attachment &color : self->colors) ts_resolve(color);
	ts_resolve(self->depth);
	self->enabled = false;
}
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

TS_API tsBool tsCommand_beginQuery(Command *self, Query *query) { return ts_query_begin(query, &self->queries); }
TS_API void tsCommand_endQuery(Command *self, Query *query) { ts_query_end(query, &self->queries); }

TS_API uint32_t tsCommand_getPlatform(const Command *self) { return self->platform; }
TS_API const char *tsCommand_getPlatformName(const Command *self) { return ts_platform_name(self->platform); }
TS_API uint32_t tsCommand_getIndex(const Command *self) { return ts_index(self); }

// nothing is rasterized: the viewports, scissors, blend color and stencil reference are not kept
TS_API void tsCommand_setViewport(Command *self, uint32_t index, const Command::Viewport *viewport) { (void)self; (void)index; (void)viewport; }
TS_API void tsCommand_setViewports(Command *self, const Command::Viewport *viewports, uint32_t num) { (void)self; (void)viewports; (void)num; }
TS_API void tsCommand_setScissor(Command *self, uint32_t index, const Command::Scissor *scissor) { (void)self; (void)index; (void)scissor; }
TS_API void tsCommand_setScissors(Command *self, const Command::Scissor *scissors, uint32_t num) { (void)self; (void)scissors; (void)num; }
TS_API void tsCommand_setBlendColor_cC(Command *self, const Color *color) { (void)self; (void)color; }
TS_API void tsCommand_setBlendColor_ffff(Command *self, float r, float g, float b, float a) { (void)self; (void)r; (void)g; (void)b; (void)a; }
TS_API void tsCommand_setStencilRef(Command *self, uint32_t ref) { (void)self; (void)ref; }

/*
 * What a command binds: objects in slots by index, or bytes kept in place of a buffer
 */
static Command::Binding &ts_binding(Command *self, uint32_t kind, uint32_t index) { return ts_at(self->bindings[kind], index); }
// an object in a slot in place of what was there
static void ts_bind(Command::Binding &binding, void *object, uint64_t offset = 0, uint32_t format = FormatUnknown) {
	binding = Command::Binding();
	binding.object = object; binding.offset = offset; binding.format = format;
}
template <class Type> static void ts_bind(Command *self, uint32_t kind, uint32_t index, Type **objects, uint32_t num, const uint64_t *offsets = nullptr, uint32_t num_offsets = 0) {
	for(uint32_t i = 0; i < num; i++) ts_bind(ts_binding(self, kind, index + i), objects[i], (i < num_offsets) ? offsets[i] : 0);
}
// size bytes in a slot in place of a buffer, a copy of src when there is one; the binding keeps its format
static void *ts_bind_data(Command::Binding &binding, const void *src, uint64_t size) {
	uint32_t format = binding.format;
	binding = Command::Binding();
	binding.format = format;
	binding.data.resize(size);
	if(src != nullptr && size != 0) memcpy(binding.data.data(), src, size);
	return binding.data.data();
}
static void ts_bind_offset(Command::Binding &binding, uint64_t offset, tsBool relative) { binding.offset = relative ? binding.offset + offset : offset; }

// size bytes of a binding from its offset and the offset given: its buffer's or its own; null when they are not all there
static const uint8_t *ts_binding_bytes(const Command::Binding &binding, uint64_t offset, uint64_t size) {
	const std::vector<uint8_t> &data = (binding.object != nullptr) ? static_cast<const Buffer*>(binding.object)->data : binding.data;
	offset += binding.offset;
	if(offset > data.size() || size > data.size() - offset) return nullptr;
	return data.data() + offset;
}

TS_API void tsCommand_setSampler(Command *self, uint32_t index, Sampler *sampler) { ts_bind(ts_binding(self, Command::Samplers, index), sampler); }
TS_API void tsCommand_setSamplers_ucAS(Command *self, uint32_t index, Sampler **samplers, uint32_t num) { ts_bind(self, Command::Samplers, index, samplers, num); }
// a texture is bound whole: the slice given is not kept
TS_API void tsCommand_setTexture_uTcS(Command *self, uint32_t index, Texture *texture, const Slice *slice) { (void)slice; ts_bind(ts_binding(self, Command::Textures, index), texture); }
TS_API void tsCommand_setTexture_uT(Command *self, uint32_t index, Texture *texture) { ts_bind(ts_binding(self, Command::Textures, index), texture); }
TS_API void tsCommand_setTextures_ucAT(Command *self, uint32_t index, Texture **textures, uint32_t num) { ts_bind(self, Command::Textures, index, textures, num); }
TS_API void tsCommand_setSurfaceTexture_uTcSF(Command *self, uint32_t index, Texture *texture, const Slice *slice, uint32_t format) {
	(void)slice;
	ts_bind(ts_binding(self, Command::Surfaces, index), texture, 0, format);
}
TS_API void tsCommand_setSurfaceTexture_uT(Command *self, uint32_t index, Texture *texture) { ts_bind(ts_binding(self, Command::Surfaces, index), texture); }
TS_API void tsCommand_setSurfaceTextures_ucAT(Command *self, uint32_t index, Texture **textures, uint32_t num) { ts_bind(self, Command::Surfaces, index, textures, num); }

// a buffer is bound from its offset to its end, as a size of zero asks; another size is not kept
TS_API void *tsCommand_getUniformData(Command *self, uint32_t index, uint64_t size) { return ts_bind_data(ts_binding(self, Command::Uniforms, index), nullptr, size); }
TS_API void tsCommand_setUniformData(Command *self, uint32_t index, const void *src, uint64_t size) { ts_bind_data(ts_binding(self, Command::Uniforms, index), src, size); }
TS_API void tsCommand_setUniformBuffer(Command *self, uint32_t index, Buffer *buffer, uint64_t offset, uint64_t size) { (void)size; ts_bind(ts_binding(self, Command::Uniforms, index), buffer, offset); }
TS_API void tsCommand_setUniformOffset(Command *self, uint32_t index, uint64_t offset, tsBool relative) { ts_bind_offset(ts_binding(self, Command::Uniforms, index), offset, relative); }
TS_API void tsCommand_setUniformBuffers_ucAB(Command *self, uint32_t index, Buffer **buffers, uint32_t num) { ts_bind(self, Command::Uniforms, index, buffers, num); }
TS_API void tsCommand_setUniformBuffers_ucABcA(Command *self, uint32_t index, Buffer **buffers, uint32_t num, const uint64_t *offsets, uint32_t num_offsets) {
	ts_bind(self, Command::Uniforms, index, buffers, num, offsets, num_offsets);
}
TS_API void *tsCommand_getStorageData(Command *self, uint32_t index, uint64_t size) { return ts_bind_data(ts_binding(self, Command::Storages, index), nullptr, size); }
TS_API void tsCommand_setStorageData(Command *self, uint32_t index, const void *src, uint64_t size) { ts_bind_data(ts_binding(self, Command::Storages, index), src, size); }
TS_API void tsCommand_setStorageBuffer(Command *self, uint32_t index, Buffer *buffer, uint64_t offset, uint64_t size) { (void)size; ts_bind(ts_binding(self, Command::Storages, index), buffer, offset); }
TS_API void tsCommand_setStorageOffset(Command *self, uint32_t index, uint64_t offset, tsBool relative) { ts_bind_offset(ts_binding(self, Command::Storages, index), offset, relative); }
TS_API void tsCommand_setStorageBuffers_ucAB(Command *self, uint32_t index, Buffer **buffers, uint32_t num) { ts_bind(self, Command::Storages, index, buffers, num); }
TS_API void tsCommand_setStorageBuffers_ucABcA(Command *self, uint32_t index, Buffer **buffers, uint32_t num, const uint64_t *offsets, uint32_t num_offsets) {
	ts_bind(self, Command::Storages, index, buffers, num, offsets, num_offsets);
}
TS_API void tsCommand_setTracing(Command *self, uint32_t index, Tracing *tracing) { ts_bind(ts_binding(self, Command::Tracings, index), tracing); }
TS_API void tsCommand_setTracings_ucAT(Command *self, uint32_t index, Tracing **tracings, uint32_t num) { ts_bind(self, Command::Tracings, index, tracings, num); }
TS_API void tsCommand_setTexelBuffer(Command *self, uint32_t index, Buffer *buffer) { ts_bind(ts_binding(self, Command::Texels, index), buffer); }
TS_API void tsCommand_setTexelBuffers_ucAB(Command *self, uint32_t index, Buffer **buffers, uint32_t num) { ts_bind(self, Command::Texels, index, buffers, num); }
TS_API void tsCommand_setTextureTable(Command *self, uint32_t index, TextureTable *table) { ts_bind(ts_binding(self, Command::TextureTables, index), table); }
TS_API void tsCommand_setTextureTables_ucATT(Command *self, uint32_t index, TextureTable **tables, uint32_t num) { ts_bind(self, Command::TextureTables, index, tables, num); }
TS_API void tsCommand_setStorageTable(Command *self, uint32_t index, BufferTable *table) { ts_bind(ts_binding(self, Command::StorageTables, index), table); }
TS_API void tsCommand_setStorageTables_ucABT(Command *self, uint32_t index, BufferTable **tables, uint32_t num) { ts_bind(self, Command::StorageTables, index, tables, num); }

TS_API void *tsCommand_getVertexData(Command *self, uint32_t index, uint64_t size) { return ts_bind_data(ts_binding(self, Command::Vertices, index), nullptr, size); }
TS_API void tsCommand_setVertexData(Command *self, uint32_t index, const void *src, uint64_t size) { ts_bind_data(ts_binding(self, Command::Vertices, index), src, size); }
TS_API void tsCommand_setVertexBuffer(Command *self, uint32_t index, Buffer *buffer, uint64_t offset) { ts_bind(ts_binding(self, Command::Vertices, index), buffer, offset); }
TS_API void tsCommand_setVertexOffset(Command *self, uint32_t index, uint64_t offset, tsBool relative) { ts_bind_offset(ts_binding(self, Command::Vertices, index), offset, relative); }
TS_API void tsCommand_setVertexBuffers_ucAB(Command *self, uint32_t index, Buffer **buffers, uint32_t num) { ts_bind(self, Command::Vertices, index, buffers, num); }
TS_API void tsCommand_setVertexBuffers_ucABcA(Command *self, uint32_t index, Buffer **buffers, uint32_t num, const uint64_t *offsets, uint32_t num_offsets) {
	ts_bind(self, Command::Vertices, index, buffers, num, offsets, num_offsets);
}
TS_API void *tsCommand_getIndexData(Command *self, uint32_t format, uint64_t size) { self->indices.format = format; return ts_bind_data(self->indices, nullptr, size); }
TS_API void tsCommand_setIndexData(Command *self, uint32_t format, const void *src, uint64_t size) { self->indices.format = format; ts_bind_data(self->indices, src, size); }
TS_API void tsCommand_setIndexBuffer(Command *self, uint32_t format, Buffer *buffer, uint64_t offset) { ts_bind(self->indices, buffer, offset, format); }
TS_API void tsCommand_setIndexOffset(Command *self, uint64_t offset, tsBool relative) { ts_bind_offset(self->indices, offset, relative); }
TS_API void *tsCommand_getIndirectData(Command *self, uint64_t size) { return ts_bind_data(self->indirect, nullptr, size); }
TS_API void tsCommand_setIndirectData(Command *self, const void *src, uint64_t size) { ts_bind_data(self->indirect, src, size); }
TS_API void tsCommand_setIndirectBuffer(Command *self, Buffer *buffer, uint64_t offset) { ts_bind(self->indirect, buffer, offset); }
TS_API void tsCommand_setIndirectOffset(Command *self, uint64_t offset, tsBool relative) { ts_bind_offset(self->indirect, offset, relative); }

/*
 * Command draws
 */
// a draw needs a created pipeline whose color format is the target's, inside begin and end, and no
// condition that read zero
static bool ts_draw(const Command *self) {
	const Pipeline *pipeline = self->pipeline;
	if(pipeline == nullptr || !pipeline->created || !self->target->enabled || !self->condition) return false;
	const Texture *texture = self->target->colors[0].texture;
	return tsPipeline_getColorFormat(pipeline) == texture->image.format;
}

// a draw is counted into the queries: its vertices, the vertex shader invocations and its triangles, for each instance
static void ts_count(Command *self, uint64_t num_vertices, uint64_t invocations, uint64_t num_instances) {
	for(Query *query : self->queries) {
		query->statistics.num_vertices += num_vertices * num_instances;
		query->statistics.vertex_invocations += invocations * num_instances;
		query->statistics.num_primitives += num_vertices / 3 * num_instances;
	}
}

// a triangle list
TS_API void tsCommand_drawArraysInstanced(Command *self, uint32_t num_vertices, uint32_t base_vertex, uint32_t num_instances, uint32_t base_instance) {
	if(ts_draw(self)) ts_count(self, num_vertices, num_vertices, num_instances);
}
TS_API void tsCommand_drawArrays(Command *self, uint32_t num_vertices, uint32_t base_vertex) { tsCommand_drawArraysInstanced(self, num_vertices, base_vertex, 1, 0); }

// an indexed triangle list: the indices are read from the index buffer or data (Ru16 or Ru32), and each
// distinct one is one vertex shader invocation; nothing is drawn when they are not all there
TS_API void tsCommand_drawElementsInstanced_uuiuu(Command *self, uint32_t num_indices, uint32_t base_index, int32_t base_vertex, uint32_t num_instances, uint32_t base_instance) {
	uint32_t size = (self->indices.format == FormatRu16) ? 2 : (self->indices.format == FormatRu32) ? 4 : 0;
	const uint8_t *src = (size != 0) ? ts_binding_bytes(self->indices, (uint64_t)base_index * size, (uint64_t)num_indices * size) : nullptr;
	if(src == nullptr || !ts_draw(self)) return;
	std::vector<uint32_t> indices(num_indices, 0);
	for(uint32_t i = 0; i < num_indices; i++) memcpy(&indices[i], src + (size_t)size * i, size);	// little endian
	std::sort(indices.begin(), indices.end());
	ts_count(self, num_indices, std::unique(indices.begin(), indices.end()) - indices.begin(), num_instances);
}
TS_API void tsCommand_drawElementsInstanced_uuu(Command *self, uint32_t num_indices, uint32_t base_index, uint32_t num_instances) {
	tsCommand_drawElementsInstanced_uuiuu(self, num_indices, base_index, 0, num_instances, 0);
}
TS_API void tsCommand_drawElements(Command *self, uint32_t num_indices, uint32_t base_index, int32_t base_vertex) {
	tsCommand_drawElementsInstanced_uuiuu(self, num_indices, base_index, base_vertex, 1, 0);
}

// mesh shader groups: the draw is counted, and no vertices
TS_API void tsCommand_drawMesh(Command *self, uint32_t width, uint32_t height, uint32_t depth) {
	if(ts_draw(self)) ts_count(self, 0, 0, 1);
}

// num_draws records stride bytes apart, each the u32 arguments of a draw: { num_vertices, num_instances,
// base_vertex, base_instance }, { num_indices, num_instances, base_index, base_vertex, base_instance } or
// { width, height, depth }; the draws stop at the first record that is not all there
enum : uint32_t { IndirectArrays, IndirectElements, IndirectMesh };
static void ts_draw_indirect(Command *self, const Command::Binding &binding, uint32_t num_draws, uint64_t stride, uint32_t type) {
	static const uint32_t sizes[] = { 16, 20, 12 };
	for(uint32_t i = 0; i < num_draws; i++) {
		const uint8_t *record = ts_binding_bytes(binding, stride * i, sizes[type]);
		if(record == nullptr) return;
		uint32_t args[5];
		memcpy(args, record, sizes[type]);
		if(type == IndirectArrays) tsCommand_drawArraysInstanced(self, args[0], args[2], args[1], args[3]);
		else if(type == IndirectElements) tsCommand_drawElementsInstanced_uuiuu(self, args[0], args[2], (int32_t)args[3], args[1], args[4]);
		else tsCommand_drawMesh(self, args[0], args[1], args[2]);
	}
}
static void ts_draw_indirect(Command *self, Buffer *buffer, uint64_t offset, uint32_t num_draws, uint64_t stride, uint32_t type) {
	Command::Binding binding;
	ts_bind(binding, buffer, offset);
	ts_draw_indirect(self, binding, num_draws, stride, type);
}
TS_API void tsCommand_drawArraysIndirect_uz(Command *self, uint32_t num_draws, uint64_t stride) { ts_draw_indirect(self, self->indirect, num_draws, stride, IndirectArrays); }
TS_API void tsCommand_drawArraysIndirect_Bzuz(Command *self, Buffer *buffer, uint64_t offset, uint32_t num_draws, uint64_t stride) { ts_draw_indirect(self, buffer, offset, num_draws, stride, IndirectArrays); }
TS_API void tsCommand_drawElementsIndirect_uz(Command *self, uint32_t num_draws, uint64_t stride) { ts_draw_indirect(self, self->indirect, num_draws, stride, IndirectElements); }
TS_API void tsCommand_drawElementsIndirect_Bzuz(Command *self, Buffer *buffer, uint64_t offset, uint32_t num_draws, uint64_t stride) { ts_draw_indirect(self, buffer, offset, num_draws, stride, IndirectElements); }
TS_API void tsCommand_drawMeshIndirect_uz(Command *self, uint32_t num_draws, uint64_t stride) { ts_draw_indirect(self, self->indirect, num_draws, stride, IndirectMesh); }
TS_API void tsCommand_drawMeshIndirect_Bzuz(Command *self, Buffer *buffer, uint64_t offset, uint32_t num_draws, uint64_t stride) { ts_draw_indirect(self, buffer, offset, num_draws, stride, IndirectMesh); }

// the draws up to endConditional are done when the u32 at the offset of the buffer is there and not zero
TS_API void tsCommand_beginConditional(Command *self, Buffer *buffer, uint64_t offset) {
	Command::Binding binding;
	ts_bind(binding, buffer, offset);
	const uint8_t *src = ts_binding_bytes(binding, 0, 4);
	uint32_t value = 0;
	if(src != nullptr) memcpy(&value, src, 4);
	self->condition = (value != 0);
}
TS_API void tsCommand_endConditional(Command *self) { self->condition = true; }

/*
 * Tracing
 */
// a create fills its new structure with the add and set forms below, and creates it with Tracing.create
TS_API uint32_t tsTracing_addVertexBuffer(Tracing *self, uint32_t num_vertices, uint32_t format, uint64_t stride, Buffer *buffer, uint64_t offset);
TS_API uint32_t tsTracing_addIndexBuffer(Tracing *self, uint32_t num_indices, uint32_t format, Buffer *buffer, uint64_t offset);
TS_API uint32_t tsTracing_addBoundBuffer(Tracing *self, uint32_t num_bounds, uint64_t stride, Buffer *buffer, uint64_t offset);
TS_API void tsTracing_setInstanceBuffer_uBz(Tracing *self, uint32_t num_instances, Buffer *buffer, uint64_t offset);
TS_API tsBool tsTracing_create(Tracing *self, uint32_t type, uint32_t flags);
// an empty structure, for Tracing.create
TS_API Tracing *tsDevice_createTracing_c(Device *self) { return self->created ? ts_device_object(self, new Tracing()) : nullptr; }
TS_API Tracing *tsDevice_createTracing_cuFzuFTF(Device *self, uint32_t num_vertices, uint32_t vertex_format, uint64_t vertex_stride, uint32_t num_indices, uint32_t index_format, uint32_t flags) {
	Tracing *tracing = tsDevice_createTracing_c(self);
	if(tracing == nullptr) return nullptr;
	tsTracing_addVertexBuffer(tracing, num_vertices, vertex_format, vertex_stride, nullptr, 0);
	tsTracing_addIndexBuffer(tracing, num_indices, index_format, nullptr, 0);
	return tsTracing_create(tracing, Tracing::Triangle, flags) ? tracing : nullptr;
}

// an instance structure and a bound structure keep their one geometry as the triangle one keeps its own
TS_API Tracing *tsDevice_createTracing_cuBzTF(Device *self, uint32_t num_instances, Buffer *instance_buffer, uint64_t instance_offset, uint32_t flags) {
	Tracing *tracing = tsDevice_createTracing_c(self);
	if(tracing == nullptr) return nullptr;
	tsTracing_setInstanceBuffer_uBz(tracing, num_instances, instance_buffer, instance_offset);
	return tsTracing_create(tracing, Tracing::Instance, flags) ? tracing : nullptr;
}
TS_API Tracing *tsDevice_createTracing_cuzBzTF(Device *self, uint32_t num_bounds, uint64_t bound_stride, Buffer *bound_buffer, uint64_t bound_offset, uint32_t flags) {
	Tracing *tracing = tsDevice_createTracing_c(self);
	if(tracing == nullptr) return nullptr;
	tsTracing_addBoundBuffer(tracing, num_bounds, bound_stride, bound_buffer, bound_offset);
	return tsTracing_create(tracing, Tracing::Bound, flags) ? tracing : nullptr;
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
TS_API uint32_t tsTracing_getPlatform(const Tracing *self) { return self->platform; }
TS_API const char *tsTracing_getPlatformName(const Tracing *self) { return ts_platform_name(self->platform); }
TS_API uint32_t tsTracing_getIndex(const Tracing *self) { return ts_index(self); }
TS_API void tsTracing_clear(Tracing *self) { ts_clear(self); }
TS_API void tsTracing_setName(Tracing *self, const char *name) { self->name = ts_str(name); }
TS_API const char *tsTracing_getName(const Tracing *self) { return ts_ret(self->name); }

// a structure is created with a type, and is built by Device.buildTracing
TS_API tsBool tsTracing_isCreated(const Tracing *self) { return self->type != Tracing::Unknown; }
TS_API tsBool tsTracing_isBuilt(const Tracing *self) { return self->built; }
TS_API uint32_t tsTracing_getType(const Tracing *self) { return self->type; }
TS_API const char *tsTracing_getTypeName_TT(uint32_t type) {
	static const char *names[] = { "Unknown", "Instance", "Triangle", "Bound" };
	return (type <= Tracing::Bound) ? names[type] : names[0];
}
TS_API const char *tsTracing_getTypeName_c(const Tracing *self) { return tsTracing_getTypeName_TT(self->type); }
TS_API tsBool tsTracing_isInstanceType(const Tracing *self) { return self->type == Tracing::Instance; }
TS_API tsBool tsTracing_isTriangleType(const Tracing *self) { return self->type == Tracing::Triangle; }
TS_API tsBool tsTracing_isBoundType(const Tracing *self) { return self->type == Tracing::Bound; }
TS_API tsBool tsTracing_isGeometryType(const Tracing *self) { return self->type == Tracing::Triangle || self->type == Tracing::Bound; }

// what the type needs: triangles have vertex geometries (and no more index geometries than those), bounds
// bound geometries, each with a count and a stride; instances a count
TS_API tsBool tsTracing_create(Tracing *self, uint32_t type, uint32_t flags) {
	auto whole = [](const std::vector<Tracing::Geometry> &geometries) {
		return !geometries.empty() && std::all_of(geometries.begin(), geometries.end(), [](const Tracing::Geometry &g) { return g.num != 0 && g.stride != 0; });
	};
	bool ret = false;
	if(type == Tracing::Triangle) ret = whole(self->vertices) && self->indices.size() <= self->vertices.size();
	else if(type == Tracing::Bound) ret = whole(self->bounds);
	else if(type == Tracing::Instance) ret = (self->instances.num != 0);
	if(!ret) return false;
	self->type = type;
	self->flags = flags;
	self->built = false;
	return true;
}

// the geometries and instances of another structure; it is not built
TS_API void tsTracing_setParameters(Tracing *self, const Tracing *tracing) {
	if(tracing == nullptr || tracing == self) return;
	Tracing parameters = *tracing;
	static_cast<DeviceObject&>(parameters) = *self;
	parameters.built = false;
	*self = parameters;
}
TS_API uint32_t tsTracing_getNumGeometries(const Tracing *self) { return (uint32_t)((self->type == Tracing::Bound) ? self->bounds.size() : self->vertices.size()); }

static uint32_t ts_add_geometry(Tracing *self, std::vector<Tracing::Geometry> &geometries, uint32_t num, uint32_t format, uint64_t stride, Buffer *buffer, uint64_t offset) {
	Tracing::Geometry geometry;
	geometry.num = num; geometry.format = format; geometry.stride = stride; geometry.buffer = buffer; geometry.offset = offset;
	geometries.push_back(geometry);
	self->built = false;
	return (uint32_t)geometries.size() - 1;
}

TS_API void tsTracing_setInstanceBuffer_Bz(Tracing *self, Buffer *buffer, uint64_t offset) { self->instances.buffer = buffer; self->instances.offset = offset; self->built = false; }
TS_API void tsTracing_setInstanceBuffer_uBz(Tracing *self, uint32_t num_instances, Buffer *buffer, uint64_t offset) {
	self->instances.num = num_instances;
	tsTracing_setInstanceBuffer_Bz(self, buffer, offset);
}
TS_API void tsTracing_setNumInstances(Tracing *self, uint32_t num_instances) { self->instances.num = num_instances; self->built = false; }
TS_API uint32_t tsTracing_getNumInstances(const Tracing *self) { return self->instances.num; }
TS_API Buffer *tsTracing_getInstanceBuffer(const Tracing *self) { return self->instances.buffer; }
TS_API uint64_t tsTracing_getInstanceOffset(const Tracing *self) { return self->instances.offset; }
TS_API void tsTracing_setIndirectBuffer(Tracing *self, Buffer *buffer, uint64_t offset) { self->indirect = buffer; self->indirect_offset = offset; self->built = false; }
TS_API Buffer *tsTracing_getIndirectBuffer(const Tracing *self) { return self->indirect; }
TS_API uint64_t tsTracing_getIndirectOffset(const Tracing *self) { return self->indirect_offset; }

TS_API uint32_t tsTracing_addVertexBuffer(Tracing *self, uint32_t num_vertices, uint32_t format, uint64_t stride, Buffer *buffer, uint64_t offset) {
	return ts_add_geometry(self, self->vertices, num_vertices, format, stride, buffer, offset);
}
TS_API uint32_t tsTracing_getVertexFormat(const Tracing *self, uint32_t index) { return ts_get(self->vertices, index).format; }
TS_API uint32_t tsTracing_getVertexStride(const Tracing *self, uint32_t index) { return (uint32_t)ts_get(self->vertices, index).stride; }
TS_API uint64_t tsTracing_getVertexOffset(const Tracing *self, uint32_t index) { return ts_get(self->vertices, index).offset; }

// an index geometry's stride is the size of its format
TS_API uint32_t tsTracing_addIndexBuffer(Tracing *self, uint32_t num_indices, uint32_t format, Buffer *buffer, uint64_t offset) {
	return ts_add_geometry(self, self->indices, num_indices, format, ts_image_format(format).getPixelSize(), buffer, offset);
}
TS_API void tsTracing_setNumIndices(Tracing *self, uint32_t index, uint32_t num_indices) {
	if(index < self->indices.size()) { self->indices[index].num = num_indices; self->built = false; }
}
TS_API uint32_t tsTracing_getNumIndices(const Tracing *self, uint32_t index) { return ts_get(self->indices, index).num; }
TS_API uint32_t tsTracing_getIndexFormat(const Tracing *self, uint32_t index) { return ts_get(self->indices, index).format; }
TS_API uint64_t tsTracing_getIndexOffset(const Tracing *self, uint32_t index) { return ts_get(self->indices, index).offset; }

TS_API uint32_t tsTracing_addBoundBuffer(Tracing *self, uint32_t num_bounds, uint64_t stride, Buffer *buffer, uint64_t offset) {
	return ts_add_geometry(self, self->bounds, num_bounds, FormatUnknown, stride, buffer, offset);
}
TS_API void tsTracing_setNumBounds(Tracing *self, uint32_t index, uint32_t num_bounds) {
	if(index < self->bounds.size()) { self->bounds[index].num = num_bounds; self->built = false; }
}
TS_API void tsTracing_setBoundBuffer_uBz(Tracing *self, uint32_t index, Buffer *buffer, uint64_t offset) {
	if(index < self->bounds.size()) { self->bounds[index].buffer = buffer; self->bounds[index].offset = offset; self->built = false; }
}
TS_API void tsTracing_setBoundBuffer_uuBz(Tracing *self, uint32_t index, uint32_t num_bounds, Buffer *buffer, uint64_t offset) {
	tsTracing_setNumBounds(self, index, num_bounds);
	tsTracing_setBoundBuffer_uBz(self, index, buffer, offset);
}
TS_API uint32_t tsTracing_getNumBounds(const Tracing *self, uint32_t index) { return ts_get(self->bounds, index).num; }
TS_API uint32_t tsTracing_getBoundStride(const Tracing *self, uint32_t index) { return (uint32_t)ts_get(self->bounds, index).stride; }
TS_API Buffer *tsTracing_getBoundBuffer(const Tracing *self, uint32_t index) { return ts_get(self->bounds, index).buffer; }
TS_API uint64_t tsTracing_getBoundOffset(const Tracing *self, uint32_t index) { return ts_get(self->bounds, index).offset; }
TS_API uint32_t tsTracing_getNumVertices(const Tracing *self, uint32_t index) { return ts_get(self->vertices, index).num; }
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
TS_API Buffer *tsTracing_getVertexBuffer(const Tracing *self, uint32_t index) { return ts_get(self->vertices, index).buffer; }
TS_API void tsTracing_setIndexBuffer_uBz(Tracing *self, uint32_t index, Buffer *buffer, uint64_t offset) {
	if(index < self->indices.size()) { self->indices[index].buffer = buffer; self->indices[index].offset = offset; self->built = false; }
}
TS_API void tsTracing_setIndexBuffer_uuBz(Tracing *self, uint32_t index, uint32_t num_indices, Buffer *buffer, uint64_t offset) {
	tsTracing_setNumIndices(self, index, num_indices);
	tsTracing_setIndexBuffer_uBz(self, index, buffer, offset);
}
TS_API Buffer *tsTracing_getIndexBuffer(const Tracing *self, uint32_t index) { return ts_get(self->indices, index).buffer; }

// the stand-in's structure is a copy of the geometry: the bytes of its vertices and indices
TS_API uint64_t tsTracing_getBuildSize(const Tracing *self) {
	uint64_t size = 0;
	for(const auto &g : self->vertices) size += g.num * g.stride;
	for(const auto &g : self->indices) size += g.num * g.stride;
	return size;
}

// a created structure's memory is its copy of the geometry; an update needs as much, with the Update flag
TS_API uint64_t tsTracing_getMemory(const Tracing *self) { return tsTracing_isCreated(self) ? tsTracing_getBuildSize(self) : 0; }
TS_API uint64_t tsTracing_getUpdateSize(const Tracing *self) { return (self->flags & 2) ? tsTracing_getBuildSize(self) : 0; }	// Tracing.Flags.Update
// the address of a created structure is the stand-in's own id of it: the object
TS_API uint64_t tsTracing_getTracingAddress(const Tracing *self) { return tsTracing_isCreated(self) ? (uint64_t)(uintptr_t)self : 0; }

// its type, geometries, instances and state, in words
TS_API const char *tsTracing_getDescription(const Tracing *self) {
	std::ostringstream ret;
	ret << tsTracing_getTypeName_c(self) << ":";
	for(const auto &g : self->vertices) ret << " " << g.num << " vertices";
	for(const auto &g : self->indices) ret << " " << g.num << " indices";
	for(const auto &g : self->bounds) ret << " " << g.num << " bounds";
	if(self->instances.num != 0) ret << " " << self->instances.num << " instances";
	ret << (self->built ? ", built" : ", not built");
	return ts_ret(ret.str());
}

// every geometry's buffer holds its data, and the build buffer holds the build size from the offset (0 without one)
TS_API tsBool tsDevice_buildTracing_cTBzTF(Device *self, Tracing *tracing, Buffer *buffer, uint64_t offset, uint32_t flags) {
	if(tracing == nullptr || !ts_buffer_range(buffer, offset, tsTracing_getBuildSize(tracing))) return false;
	for(const auto *geometries : { &tracing->vertices, &tracing->indices }) {
		for(const auto &g : *geometries) {
			if(g.num == 0) continue;
			if(!ts_buffer_range(g.buffer, g.offset, g.num * g.stride)) return false;
		}
	}
	tracing->built = true;
	return true;
}
TS_API tsBool tsDevice_buildTracing_cTBTF(Device *self, Tracing *tracing, Buffer *buffer, uint32_t flags) { return tsDevice_buildTracing_cTBzTF(self, tracing, buffer, 0, flags); }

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
TS_API void tsCompute_setStorageBuffer(Compute *self, uint32_t index, Buffer *buffer) { ts_at(self->storages, index) = buffer; }
TS_API void tsCompute_setTracing(Compute *self, uint32_t index, Tracing *tracing) { ts_at(self->tracings, index) = tracing; }

TS_API tsBool tsCompute_beginQuery(Compute *self, Query *query) { return ts_query_begin(query, &self->queries); }
TS_API void tsCompute_endQuery(Compute *self, Query *query) { ts_query_end(query, &self->queries); }

// the first num of the bound objects are there
template <class Type> static bool ts_bound(const std::vector<Type*> &objects, uint32_t num) {
	if(objects.size() < num) return false;
	return std::all_of(objects.begin(), objects.begin() + num, [](Type *object) { return object != nullptr; });
}

// the first num of the bound tracing structures are there and built
static bool ts_built(const std::vector<Tracing*> &tracings, uint32_t num) {
	return ts_bound(tracings, num) && std::all_of(tracings.begin(), tracings.begin() + num, [](const Tracing *tracing) { return tracing->built; });
}

// a kernel runs whole groups over width x height x depth threads; a traversal one ray generation per
// thread; each needs its storage buffers bound and its tracing structures bound and built
TS_API void tsCompute_dispatch(Compute *self, uint32_t width, uint32_t height, uint32_t depth) {
	uint64_t threads = 0;
	if(self->kernel != nullptr) {
		const Kernel *kernel = self->kernel;
		if(!kernel->created || !ts_bound(self->storages, (uint32_t)kernel->storage_flags.size()) || !ts_built(self->tracings, kernel->num_tracings)) return;
		const uint32_t size[3] = { width, height, depth };
		threads = 1;
		for(int i = 0; i < 3; i++) threads *= (uint64_t)(size[i] + kernel->group_size[i] - 1) / kernel->group_size[i] * kernel->group_size[i];
	} else if(self->traversal != nullptr) {
		const Traversal *traversal = self->traversal;
		if(!traversal->created || !ts_bound(self->storages, traversal->num_storages) || !ts_built(self->tracings, traversal->num_tracings)) return;
		threads = (uint64_t)width * height * depth;
	} else {
		return;
	}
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
	(void)num_threads;	// the stand-in runs each task at once, on no threads
	if(self->running) return false;
	self->running = true;
	return true;
}
TS_API uint32_t tsAsync_getNumTasks(const Async *self) { return self->num_tasks; }

// a texture of the image's type, format and size holding its texels; with an Async the stand-in runs
// the task at once and counts it there
TS_API Texture *tsDevice_createTexture_ccITFA(Device *self, const Image *image, uint32_t flags, void **async) {
	if(!self->created || image == nullptr || !image->isCreated()) return nullptr;
	Texture *texture = ts_device_object(self, new Texture());
	texture->flags = flags;
	texture->image = *image;
	texture->created = true;
	ts_async_task((Async**)async);
	return texture;
}
TS_API Texture *tsDevice_createTexture_c(Device *self) { return self->created ? ts_device_object(self, new Texture()) : nullptr; }

// the texture of a new image of the type, format, size and layers
TS_API Texture *tsDevice_createTexture_cTTFcSuTF(Device *self, uint32_t type, uint32_t format, const Size *size, uint32_t layers, uint32_t flags) {
	Image image;
	if(type <= Texture::TypeCube) image.create(type, format, size->width, size->height, size->depth, layers);
	return tsDevice_createTexture_ccITFA(self, &image, flags, nullptr);
}
TS_API Texture *tsDevice_createTexture_cTTFcSTF(Device *self, uint32_t type, uint32_t format, const Size *size, uint32_t flags) { return tsDevice_createTexture_cTTFcSuTF(self, type, format, size, 1, flags); }

// the stand-in shares no memory between devices: a texture made from a shared one is a copy of it
TS_API Texture *tsDevice_createTexture_cT(Device *self, const Texture *shared) { return (shared != nullptr) ? tsDevice_createTexture_ccITFA(self, &shared->image, shared->flags, nullptr) : nullptr; }
