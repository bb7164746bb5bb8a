// Stand-in for the Ixtevio engine library (IxtevioC): the GPU objects that device.cpp, render.cpp and the
// later device stand-ins (sort, filters, backend casts) share. There is no GPU: a device keeps its
// resources in host memory (a buffer's bytes in a std::vector, a texture's texels in an Image), and its
// shaders, pipelines, targets and commands keep their state. Every object keeps the Platform of the
// Context it was made for, so it can be cast to that platform's backend class.
#ifndef IXTEVIO_STUBS_DEVICE_H
#define IXTEVIO_STUBS_DEVICE_H

#include "image.h"

#include <string>
#include <vector>

// the binding's value types, laid out as the C# structs
struct Color { float r, g, b, a; };

// Platform values of the binding's Platform enum (002_Evaluator/src/IxtevioCS.cs)
enum : uint32_t {
	PlatformUnknown = 0, PlatformFusion, PlatformD3D12, PlatformD3D11, PlatformMTL, PlatformVK,
	PlatformGL, PlatformGLES, PlatformWG, PlatformCU, PlatformHIP, PlatformAny, NumPlatforms,
};

inline const char *ts_platform_name(uint32_t platform) {
	static const char *names[] = { "Unknown", "Fusion", "Direct3D12", "Direct3D11", "Metal", "Vulkan",
		"OpenGL", "OpenGLES", "WebGPU", "Cuda", "HIP", "Any" };
	return (platform < NumPlatforms) ? names[platform] : "Unknown";
}

// what every device object keeps: the platform it was made for and the device that made it
// (nullptr for an object the binding made with new and no device created)
struct Device;
struct DeviceObject {
	uint32_t platform = PlatformUnknown;
	uint32_t index = 0;
	Device *device = nullptr;
	std::string name;
};

struct Context : DeviceObject {
	bool created = false;
};

// a Device, or a Fusion device made by tsFUDevice_new (its class, which a clone copies and a cast reads)
struct Device : DeviceObject {
	virtual ~Device() { }
	virtual Device *clone() const { return new Device(*this); }
	Context *context = nullptr;
	bool created = false;
};

// a Fusion device (backend.cpp): one device over several devices; its mask says which of them are used
struct FUDevice : Device {
	TS_CLONE(FUDevice)
	std::vector<Device*> devices;
	uint32_t mask = 0;
};

struct Buffer : DeviceObject {
	uint32_t flags = 0;
	uint32_t format = FormatUnknown;
	std::vector<uint8_t> data;	// the buffer's bytes; its size is the buffer's size
	bool created = false;
	bool mapped = false;	// between mapBuffer and unmapBuffer
};

// a range of a buffer's bytes lies inside it
inline bool ts_buffer_range(const Buffer *buffer, uint64_t offset, uint64_t size) {
	return buffer != nullptr && offset <= buffer->data.size() && size <= buffer->data.size() - offset;
}

struct Texture : DeviceObject {
	enum Type : uint32_t { Unknown, Type2D, Type3D, TypeCube };	// the same values as Image::Type
	uint32_t flags = 0;
	Image image;	// the texels: type, format, size, faces, layers, mipmaps and bytes
	bool created = false;
};

struct Sampler : DeviceObject {
	uint32_t filter = 0, anisotropy = 1;
	uint32_t wrap_s = 1, wrap_t = 1, wrap_r = 1;	// Repeat
	bool created = false;
	float lod_min = -1000.0f, lod_max = 1000.0f, lod_bias = 0.0f;	// no clamp, as OpenGL starts
	Color border = { 0.0f, 0.0f, 0.0f, 0.0f };
	uint32_t compare_func = 0, reduction_mode = 0;	// Sampler.CompareFunc None, ReductionMode Average
};

struct BufferTable : DeviceObject {
	std::vector<Buffer*> buffers;
	std::vector<bool> owners;
	bool created = false;
};

struct TextureTable : DeviceObject {
	uint32_t type = Texture::Unknown;
	std::vector<Texture*> textures;
	std::vector<bool> owners;
	bool created = false;
};

struct Fence : DeviceObject {
	enum : uint32_t { FlagSemaphore = 1 << 0, FlagSignaled = 1 << 1 };
	uint32_t flags = 0;
	bool created = false;
};

// what a Statistics query counts, laid out as Query.Statistics
struct QueryStatistics {
	uint64_t num_vertices, num_primitives, vertex_invocations, control_invocations, evaluate_invocations;
	uint64_t geometry_invocations, geometry_primitives, fragment_invocations, compute_invocations;
	uint64_t clipping_invocations, clipping_primitives;
};

struct Query : DeviceObject {
	enum Type : uint32_t { Unknown, Time, Clock, Samples, Samples1, Statistics };
	uint32_t type = Unknown;
	bool created = false, began = false, ended = false;
	uint64_t begin_time = 0, end_time = 0;	// nanoseconds of the host's steady clock
	QueryStatistics statistics = {};	// what the draws and dispatches between begin and end counted
};

// a query begins (false if it is running) and ends; device.cpp does both for the device, the commands
// and the computes, whose queries (when given) it is added to as it begins and taken out of as it ends
bool ts_query_begin(Query *query, std::vector<Query*> *queries = nullptr);
void ts_query_end(Query *query, std::vector<Query*> *queries = nullptr);

// the words of a SPIR-V file (render.cpp): false when it cannot be read or its size is not a multiple of 4
bool ts_read_spirv(const char *name, std::vector<uint32_t> &words);

// a Shader, or a ShaderCompiler made by tsShaderCompiler_new (its class, which a clone copies and a cast reads)
struct Shader : DeviceObject {
	virtual ~Shader() { }
	virtual Shader *clone() const { return new Shader(*this); }
	uint32_t type = 0;	// Shader.Type
	std::string macros;	// the macros it was created with
	std::string source;	// its source with the macros applied
	bool created = false;
	std::vector<uint32_t> spirv;	// the SPIR-V words it was created with, as given
	int32_t offsets[8] = {};	// of its sampler, texture, surface, uniform, storage, tracing, texel and table bindings
	uint32_t patch_size = 0, input_size = 0, output_size = 0;
};

struct ShaderCompiler : Shader {
	TS_CLONE(ShaderCompiler)
	uint32_t flags = 0;
};

struct Pipeline : DeviceObject {
	std::vector<Shader*> shaders;
	uint32_t color_format = FormatUnknown;
	uint32_t blend_op = 0, blend_src = 0, blend_dest = 0;	// Pipeline.BlendOp, BlendFunc
	uint32_t depth_func = 0, depth_mask = 0;	// Pipeline.DepthFunc, DepthMask
	bool created = false;
};

struct Kernel : DeviceObject {
	Shader *shader = nullptr;
	uint32_t group_size[3] = { 1, 1, 1 };
	bool created = false;
	// the array size of each sampler, texture and surface binding, the BindFlags of each uniform and storage
	std::vector<uint32_t> sampler_arrays, texture_arrays, surface_arrays;
	std::vector<uint32_t> uniform_flags, storage_flags;
	uint32_t num_tracings = 0, num_texels = 0;
	struct Table { uint32_t type = 0, size = 0, flags = 0; };	// TableType, its size and BindFlags
	std::vector<Table> tables;
	uint32_t offsets[8] = {};	// of the bindings of each kind, in the order of Shader's offsets
};

struct Traversal : DeviceObject {
	std::vector<Shader*> shaders;
	uint32_t num_storages = 0, num_tracings = 0;
	bool created = false;
};

struct Tracing : DeviceObject {
	enum Type : uint32_t { Unknown, Instance, Triangle, Bound };
	// one geometry of a triangle or bound structure, or the instances of an instance structure
	struct Geometry {
		uint32_t num = 0;	// vertices, indices, bounds or instances
		uint32_t format = FormatUnknown;
		uint64_t stride = 0;
		Buffer *buffer = nullptr;
		uint64_t offset = 0;
	};
	uint32_t type = Unknown;
	uint32_t flags = 0;
	std::vector<Geometry> vertices, indices, bounds;
	Geometry instances;
	bool built = false;
	Buffer *indirect = nullptr;	// where a build reads its counts
	uint64_t indirect_offset = 0;
};

struct Target : DeviceObject {
	struct Attachment {
		Texture *texture = nullptr;
		uint32_t op = 0;	// Target.Operation
		Slice slice = {};
		Color clear = { 0.0f, 0.0f, 0.0f, 0.0f };
		Texture *resolve = nullptr;	// where an EndResolve attachment is copied at end
		Slice resolve_slice = {};
	};
	std::vector<Attachment> colors;
	bool enabled = false;	// between begin and end
	Attachment depth;
	float clear_depth = 1.0f;
	uint32_t clear_stencil = 0;
	const struct Surface *surface = nullptr;	// the surface it was made for or swapped to
};

// a draw or dispatch adds its counts to every query it is recording
struct Command : DeviceObject {
	Target *target = nullptr;
	Pipeline *pipeline = nullptr;
	std::vector<Query*> queries;
	// a slot keeps its object (or the bytes set in its place), its offset and format
	struct Binding {
		void *object = nullptr;
		uint64_t offset = 0;
		uint32_t format = 0;
		std::vector<uint8_t> data;
	};
	enum : uint32_t { Samplers, Textures, Surfaces, Uniforms, Storages, Tracings, Texels, TextureTables, StorageTables, Vertices, NumBindings };
	std::vector<Binding> bindings[NumBindings];
	Binding indices, indirect;
	// what setViewport and setScissor take, laid out as the C# structs (nothing is rasterized, so they are not kept)
	struct Viewport { float x, y, width, height, znear, zfar; };
	struct Scissor { int32_t x, y, width, height; };
	bool condition = true;	// false between a beginConditional that read zero and its end
};

struct Compute : DeviceObject {
	Kernel *kernel = nullptr;
	Traversal *traversal = nullptr;
	std::vector<Buffer*> storages;
	std::vector<Tracing*> tracings;
	std::vector<Query*> queries;
};

// tasks given to an Async are run at once by the stand-in; it counts them
struct Async {
	uint32_t num_tasks = 0;
	bool running = false;
};

// the Async given to a create runs its task at once
inline void ts_async_task(Async **async) { if(async != nullptr && *async != nullptr) (*async)->num_tasks++; }

// an object made by a device: the device's platform and the device itself
template <class Type> inline Type *ts_device_object(Device *device, Type *object) {
	object->platform = device->platform;
	object->device = device;
	return object;
}

// the index of an object: its device's, or its own for one made with new
inline uint32_t ts_index(const DeviceObject *self) { return (self->device != nullptr) ? self->device->index : self->index; }

#endif
