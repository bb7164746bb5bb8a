// Stand-in for the Ixtevio engine library (IxtevioC): the GPU device and its resources (J10).
// Not a GPU: a Context and a Device keep the Platform they were made for; buffers keep their bytes and
// textures their texels in host memory, and setting, reading, copying and clearing them is byte work
// on that memory. Samplers, tables, fences and queries keep their state; a Time query reads the host's
// steady clock, a fence is signaled by signalFence and consumed by waitFence (nothing else signals it).
// A texture's mipmaps are made by createMipmaps, each halving the one before by averaging 2x2 (2x2x2) texels.
#include "device.h"

#include <algorithm>
#include <chrono>
#include <unistd.h>

struct Stream;

// served in render.cpp (J11) and image.cpp (J6): the Device functions here that make shaders and textures,
// and build tracing structures together, forward to them, and a texture table names its type as an image does
TS_API Shader *tsDevice_createShader_cSTss(Device *self, uint32_t type, const char *src, const char *format);
TS_API Texture *tsDevice_createTexture_ccITFA(Device *self, const Image *image, uint32_t flags, void **async);
TS_API Texture *tsDevice_createTexture_cTTFcSuTF(Device *self, uint32_t type, uint32_t format, const Size *size, uint32_t layers, uint32_t flags);
TS_API tsBool tsDevice_buildTracing_cTBzTF(Device *self, Tracing *tracing, Buffer *buffer, uint64_t offset, uint32_t flags);
TS_API uint64_t tsTracing_getBuildSize(const Tracing *self);
TS_API tsBool tsShader_createSPIRV(Shader *self, uint32_t type, const uint32_t *data, uint32_t size);
TS_API tsBool tsImage_load_sIFuA(Image *self, const char *name, uint32_t flags, uint32_t offset, void **async);
TS_API tsBool tsImage_load_StIFuA(Image *self, Stream *stream, uint32_t flags, uint32_t offset, void **async);
TS_API const char *tsImage_getTypeName_IT(uint32_t type);

// served below: what the Device functions that make a buffer, table, fence, query or sampler call on the device's empty one
TS_API tsBool tsBuffer_create(Buffer *self, uint32_t flags, uint64_t size, uint32_t format);
TS_API tsBool tsBufferTable_create(BufferTable *self, uint32_t size);
TS_API tsBool tsTextureTable_create(TextureTable *self, uint32_t type, uint32_t size);
TS_API tsBool tsFence_create(Fence *self, uint32_t flags);
TS_API tsBool tsQuery_create(Query *self, uint32_t type);
TS_API void tsSampler_setAnisotropy(Sampler *self, uint32_t anisotropy);
TS_API void tsSampler_setParameters(Sampler *self, const Sampler *sampler);

static uint64_t ts_now() {
	return (uint64_t)std::chrono::duration_cast<std::chrono::nanoseconds>(std::chrono::steady_clock::now().time_since_epoch()).count();
}

bool ts_query_begin(Query *query, std::vector<Query*> *queries) {
	if(query == nullptr || !query->created || (query->began && !query->ended)) return false;
	query->began = true;
	query->ended = false;
	query->statistics = {};
	query->begin_time = query->end_time = ts_now();
	if(queries != nullptr) queries->push_back(query);
	return true;
}

// taken out of the queries even where it was not running
void ts_query_end(Query *query, std::vector<Query*> *queries) {
	if(queries != nullptr) queries->erase(std::remove(queries->begin(), queries->end(), query), queries->end());
	if(query == nullptr || !query->began || query->ended) return;
	query->ended = true;
	query->end_time = ts_now();
}

// the size of a buffer: all of it, for the forms without a size
static uint64_t ts_buffer_size(const Buffer *buffer) { return (buffer != nullptr) ? buffer->data.size() : 0; }

// an object emptied as new makes it, still of its platform and device
template <class Type> static void ts_clear(Type *self) {
	DeviceObject object = *self;
	*self = Type();
	self->platform = object.platform;
	self->index = object.index;
	self->device = object.device;
}

// the names of the flags set, separated by spaces ("None" for none)
static std::string ts_flags_name(uint32_t flags, const char *const *names, uint32_t num) {
	std::string ret;
	for(uint32_t i = 0; i < num; i++) if(flags & (1u << i)) ret += (ret.empty() ? "" : " ") + std::string(names[i]);
	return ret.empty() ? "None" : ret;
}
static const char *const ts_buffer_flags[] = { "Read", "Write", "Source", "Sparse", "Shared", "Mapped", "Extern", "Interop", "Dynamic",
	"Uniform", "Storage", "Address", "Tracing", "Scratch", "Binding", "Indirect", "Conditional", "Vertex", "Index", "Texel", "Accel" };
static const char *const ts_fence_flags[] = { "Semaphore", "Signaled", "Shared", "Extern" };

/*
 * Context
 */
TS_API Context *tsContext_new() { return new Context(); }
TS_API Context *tsContext_new_Pu(uint32_t platform, uint32_t index) {
	Context *self = new Context();
	self->platform = platform;
	self->index = (index == ~0u) ? 0 : index;
	return self;
}
TS_DELETE(Context)
TS_API tsBool tsContext_isValidPtr(const Context *self) { return self != nullptr && self->created; }
TS_POINTER(Context, Context)
TS_API tsBool tsContext_isOwnerPtr(const Context *self) { return self != nullptr; }
TS_API const char *tsContext_getPlatformName(const Context *self) { return ts_platform_name(self->platform); }

// a context is made for one named platform: Unknown and Any name none
TS_API tsBool tsContext_create(Context *self) {
	self->created = (self->platform > PlatformUnknown && self->platform < PlatformAny);
	return self->created;
}
TS_API tsBool tsContext_isCreated(const Context *self) { return self->created; }
TS_API uint32_t tsContext_getPlatform(const Context *self) { return self->platform; }
TS_API uint32_t tsContext_getIndex(const Context *self) { return self->index; }

// nothing waits on the host: a created context has flushed and finished its work
TS_API tsBool tsContext_flush(Context *self) { return self->created; }
TS_API tsBool tsContext_finish(Context *self) { return self->created; }

/*
 * Device
 */
TS_API Device *tsDevice_new_C(Context *context) {
	Device *self = new Device();
	self->context = context;
	if(context != nullptr && context->created) {
		self->platform = context->platform;
		self->index = context->index;
		self->name = std::string("Ixtevio stand-in device (") + ts_platform_name(self->platform) + ")";
		self->created = true;
	}
	return self;
}
// the stand-in's surfaces and windows have no context: a device made over one is never created
TS_API Device *tsDevice_new_S(const void *surface) { return tsDevice_new_C(nullptr); }
TS_API Device *tsDevice_new_W(const void *window) { return tsDevice_new_C(nullptr); }
TS_DELETE(Device)
TS_API tsBool tsDevice_isValidPtr(const Device *self) { return self != nullptr && self->created; }
TS_POINTER(Device, Device)
TS_API tsBool tsDevice_isOwnerPtr(const Device *self) { return self != nullptr; }
TS_API uint32_t tsDevice_getPlatform(const Device *self) { return self->platform; }
TS_API const char *tsDevice_getPlatformName(const Device *self) { return ts_platform_name(self->platform); }
TS_API const char *tsDevice_getName(const Device *self) { return ts_ret(self->name); }

TS_API uint32_t tsDevice_getIndex(const Device *self) { return self->index; }
TS_API const char *tsDevice_getVendor(const Device *self) { return "Ixtevio stand-in"; }
TS_API const char *tsDevice_getVersion(const Device *self) { return "stand-in (no GPU driver)"; }

// a texture can be made in a plain Format (createTexture2D), and a target draws into one
TS_API tsBool tsDevice_hasTexture(const Device *self, uint32_t format) { return self->created && ts_image_format(format).getPixelSize() != 0; }
TS_API tsBool tsDevice_hasTarget(const Device *self, uint32_t format) { return tsDevice_hasTexture(self, format); }
// the stand-in's devices have no surface (a device made over one is never created)
TS_API tsBool tsDevice_hasSurface(const Device *self, uint32_t format) { return false; }
// every Query.Type and Shader.Type the device creates
TS_API tsBool tsDevice_hasQuery(const Device *self, uint32_t type) { return self->created && type >= Query::Time && type <= Query::Statistics; }
TS_API tsBool tsDevice_hasShader(const Device *self, uint32_t type) { return self->created && type >= 1 && type <= 14; }	// Vertex to Callable

// Device.Features, its bools one byte each
struct DeviceFeatures {
	uint8_t threadAccess, sparseBuffer, bufferTable, sparseTexture, sparseArrayTexture, cubeArrayTexture, textureTable, baseInstanceIndex;
	uint8_t drawIndirectIndex, drawIndirectCount, taskIndirectCount, vertexStorage, vertexIndexLayer, geometryPassthrough, fragmentBarycentric, fragmentStencilExport;
	uint8_t dualSourceBlending, depthRangeOneToOne, conservativeRaster, conditionalRendering, rayTracing, computeTracing, fragmentTracing, indirectTracing;
	uint32_t recursionDepth;
	uint8_t subgroupVote, subgroupMath, subgroupShuffle;
	uint32_t subgroupSize, minSubgroupSize, maxSubgroupSize;
	uint8_t shaderu8, shaderf16, shaderu16, shaderf64, shaderu64;
	uint8_t atomicGroupf32, atomicGroupu64, atomicBufferf32, atomicBufferu64, atomicTexturef32, atomicTextureu32, atomicTextureu64;
	uint8_t matrix16f16, matrix16x8x8f16, matrix16x8x16f16, matrix16f16f32, matrix16x8x8f16f32, matrix16x8x16f16f32;
	uint32_t uniformAlignment, storageAlignment, maxTextureSamples, maxTexture2DSize, maxTexture3DSize, maxTextureLayers;
	uint32_t maxGroupSizeX, maxGroupSizeY, maxGroupSizeZ, maxGroupCountX, maxGroupCountY, maxGroupCountZ;
	uint32_t maxTaskCount, maxTaskMemory, maxTaskMeshes, maxMeshMemory, maxMeshVertices, maxMeshPrimitives, maxViewportCount, maxClipCullCount;
	uint64_t maxUniformSize, maxStorageSize;
	uint32_t groupMemory;
	uint64_t videoMemory;
	uint32_t vendorID, deviceID, pciBusID, pciDomainID, pciDeviceID;
};

// what the stand-in has: buffer and texture tables, cube textures with layers, traversals over tracing
// structures; its memory is the host's; nothing else
TS_API void tsDevice_getFeatures_DF(const Device *self, DeviceFeatures *features) {
	*features = {};
	if(!self->created) return;
	features->bufferTable = features->textureTable = features->cubeArrayTexture = features->rayTracing = 1;
	features->videoMemory = (uint64_t)sysconf(_SC_PHYS_PAGES) * (uint64_t)sysconf(_SC_PAGE_SIZE);
}

// another device of the context: the stand-in has one kind of queue, so each is a device as this one (a
// Fusion device, made over no context, over the same devices)
TS_API Device *tsDevice_createDevice(Device *self, uint32_t index, uint32_t frames) {
	if(!self->created) return nullptr;
	Device *device = ts_clone(self);
	device->index = index;
	return device;
}
TS_API Device *tsDevice_createCommandDevice(Device *self, uint32_t frames) { return tsDevice_createDevice(self, self->index, frames); }
TS_API Device *tsDevice_createComputeDevice(Device *self, uint32_t frames) { return tsDevice_createDevice(self, self->index, frames); }
TS_API Device *tsDevice_createCopyDevice(Device *self, uint32_t frames) { return tsDevice_createDevice(self, self->index, frames); }

// the stand-in does its work when it is called: nothing is queued to execute, flush or wait for
TS_API tsBool tsDevice_execute(Device *self, Device *device) { return self->created && device != nullptr && device->created; }
TS_API tsBool tsDevice_flush(Device *self) { return self->created; }
TS_API tsBool tsDevice_finish(Device *self) { return self->created; }
TS_API tsBool tsDevice_check(Device *self) { return self->created; }
// a new frame; as the targets (render.cpp), a flip neither waits for the fence nor signals it
TS_API tsBool tsDevice_flip_c(Device *self) { return self->created; }
TS_API tsBool tsDevice_flip_cF(Device *self, Fence *fence) { return tsDevice_flip_c(self); }

/*
 * Device buffers
 */
TS_API Buffer *tsDevice_createBuffer_c(Device *self) { return self->created ? ts_device_object(self, new Buffer()) : nullptr; }
// the empty buffer created, with a copy of src when there is one
TS_API Buffer *tsDevice_createBuffer_cBFpzF(Device *self, uint32_t flags, const void *src, uint64_t size, uint32_t format) {
	Buffer *buffer = tsDevice_createBuffer_c(self);
	if(buffer == nullptr || !tsBuffer_create(buffer, flags, size, format)) return nullptr;
	if(src != nullptr) memcpy(buffer->data.data(), src, size);
	return buffer;
}

TS_API Buffer *tsDevice_createBuffer_cBFzF(Device *self, uint32_t flags, uint64_t size, uint32_t format) {
	return tsDevice_createBuffer_cBFpzF(self, flags, nullptr, size, format);
}

// the stand-in shares no memory between devices: a buffer made from a shared one is a copy of it
TS_API Buffer *tsDevice_createBuffer_cB(Device *self, const Buffer *shared) {
	return (shared != nullptr) ? tsDevice_createBuffer_cBFpzF(self, shared->flags, shared->data.data(), shared->data.size(), shared->format) : nullptr;
}

TS_API tsBool tsDevice_setBuffer_cBzpz(Device *self, Buffer *buffer, uint64_t offset, const void *src, uint64_t size) {
	if(src == nullptr || !ts_buffer_range(buffer, offset, size)) return false;
	memcpy(buffer->data.data() + offset, src, size);
	return true;
}
TS_API tsBool tsDevice_setBuffer_cBpz(Device *self, Buffer *buffer, const void *src, uint64_t size) { return tsDevice_setBuffer_cBzpz(self, buffer, 0, src, size); }
TS_API tsBool tsDevice_setBuffer_cBp(Device *self, Buffer *buffer, const void *src) { return tsDevice_setBuffer_cBzpz(self, buffer, 0, src, ts_buffer_size(buffer)); }

TS_API tsBool tsDevice_getBuffer_cBzprz(Device *self, Buffer *buffer, uint64_t offset, void *dest, uint64_t size) {
	if(dest == nullptr || !ts_buffer_range(buffer, offset, size)) return false;
	memcpy(dest, buffer->data.data() + offset, size);
	return true;
}
TS_API tsBool tsDevice_getBuffer_cBprz(Device *self, Buffer *buffer, void *dest, uint64_t size) { return tsDevice_getBuffer_cBzprz(self, buffer, 0, dest, size); }
TS_API tsBool tsDevice_getBuffer_cBpr(Device *self, Buffer *buffer, void *dest) { return tsDevice_getBuffer_cBzprz(self, buffer, 0, dest, ts_buffer_size(buffer)); }

// the ranges may overlap when both are in one buffer
TS_API tsBool tsDevice_copyBuffer_cBzBzz(Device *self, Buffer *buffer, uint64_t dest_offset, Buffer *src, uint64_t src_offset, uint64_t size) {
	if(!ts_buffer_range(buffer, dest_offset, size) || !ts_buffer_range(src, src_offset, size)) return false;
	memmove(buffer->data.data() + dest_offset, src->data.data() + src_offset, size);
	return true;
}
TS_API tsBool tsDevice_copyBuffer_cBzBz(Device *self, Buffer *buffer, uint64_t dest_offset, Buffer *src, uint64_t size) { return tsDevice_copyBuffer_cBzBzz(self, buffer, dest_offset, src, 0, size); }
TS_API tsBool tsDevice_copyBuffer_cBBz(Device *self, Buffer *buffer, Buffer *src, uint64_t size) { return tsDevice_copyBuffer_cBzBzz(self, buffer, 0, src, 0, size); }
TS_API tsBool tsDevice_copyBuffer_cBB(Device *self, Buffer *buffer, Buffer *src) { return tsDevice_copyBuffer_cBzBzz(self, buffer, 0, src, 0, ts_buffer_size(src)); }

// fills the range with the first texel of src in the format (zeros without src); the range holds whole texels
TS_API tsBool tsDevice_clearBuffer_cBFzpz(Device *self, Buffer *buffer, uint32_t format, uint64_t offset, const void *src, uint64_t size) {
	if(!ts_buffer_range(buffer, offset, size)) return false;
	uint8_t *dest = buffer->data.data() + offset;
	if(src == nullptr) {
		memset(dest, 0, size);
		return true;
	}
	uint32_t texel_size = ts_image_format(format).getPixelSize();
	if(texel_size == 0 || size % texel_size != 0) return false;
	for(uint64_t i = 0; i < size; i += texel_size) memcpy(dest + i, src, texel_size);
	return true;
}
TS_API tsBool tsDevice_clearBuffer_cBFpz(Device *self, Buffer *buffer, uint32_t format, const void *src, uint64_t size) { return tsDevice_clearBuffer_cBFzpz(self, buffer, format, 0, src, size); }
TS_API tsBool tsDevice_clearBuffer_cBFp(Device *self, Buffer *buffer, uint32_t format, const void *src) { return tsDevice_clearBuffer_cBFzpz(self, buffer, format, 0, src, ts_buffer_size(buffer)); }

TS_API tsBool tsDevice_clearBuffer_cB(Device *self, Buffer *buffer) {
	if(buffer == nullptr || !buffer->created) return false;
	std::fill(buffer->data.begin(), buffer->data.end(), 0);
	return true;
}

// the buffer's own bytes from the offset, until unmapBuffer
TS_API void *tsDevice_mapBuffer_cBzz(Device *self, Buffer *buffer, uint64_t offset, uint64_t size) {
	if(!ts_buffer_range(buffer, offset, size) || !buffer->created) return nullptr;
	buffer->mapped = true;
	return buffer->data.data() + offset;
}
TS_API void *tsDevice_mapBuffer_cBz(Device *self, Buffer *buffer, uint64_t size) { return tsDevice_mapBuffer_cBzz(self, buffer, 0, size); }
TS_API void *tsDevice_mapBuffer_cB(Device *self, Buffer *buffer) { return tsDevice_mapBuffer_cBzz(self, buffer, 0, ts_buffer_size(buffer)); }
TS_API tsBool tsDevice_unmapBuffer(Device *self, Buffer *buffer) {
	if(buffer == nullptr || !buffer->mapped) return false;
	buffer->mapped = false;
	return true;
}

// the bytes are the device's as soon as they are written: a flush has nothing to move
TS_API tsBool tsDevice_flushBuffer(Device *self, Buffer *buffer, uint32_t flags) { return buffer != nullptr && buffer->created; }
TS_API tsBool tsDevice_flushBuffers_ccABBF(Device *self, Buffer **buffers, uint32_t size, uint32_t flags) {
	for(uint32_t i = 0; i < size; i++) if(!tsDevice_flushBuffer(self, buffers[i], flags)) return false;
	return true;
}

// a released buffer is empty, as its clear leaves it
TS_API void tsDevice_releaseBuffer(Device *self, Buffer *buffer) { if(buffer != nullptr) ts_clear(buffer); }

/*
 * Device textures
 */
// 2D, 3D and cube textures: those of createTexture (render.cpp) of their type, size and layers
TS_API Texture *tsDevice_createTexture2D_cFuuuTF(Device *self, uint32_t format, uint32_t width, uint32_t height, uint32_t layers, uint32_t flags) {
	const Size size = { width, height, 1 };
	return tsDevice_createTexture_cTTFcSuTF(self, Texture::Type2D, format, &size, layers, flags);
}
TS_API Texture *tsDevice_createTexture2D_cFuuTF(Device *self, uint32_t format, uint32_t width, uint32_t height, uint32_t flags) { return tsDevice_createTexture2D_cFuuuTF(self, format, width, height, 1, flags); }
TS_API Texture *tsDevice_createTexture2D_cFuTF(Device *self, uint32_t format, uint32_t size, uint32_t flags) { return tsDevice_createTexture2D_cFuuTF(self, format, size, size, flags); }
TS_API Texture *tsDevice_createTexture3D_cFuuuTF(Device *self, uint32_t format, uint32_t width, uint32_t height, uint32_t depth, uint32_t flags) {
	const Size size = { width, height, depth };
	return tsDevice_createTexture_cTTFcSuTF(self, Texture::Type3D, format, &size, 1, flags);
}
TS_API Texture *tsDevice_createTexture3D_cFuTF(Device *self, uint32_t format, uint32_t size, uint32_t flags) { return tsDevice_createTexture3D_cFuuuTF(self, format, size, size, size, flags); }
TS_API Texture *tsDevice_createTextureCube_cFuuTF(Device *self, uint32_t format, uint32_t size, uint32_t layers, uint32_t flags) {
	const Size extent = { size, size, 1 };
	return tsDevice_createTexture_cTTFcSuTF(self, Texture::TypeCube, format, &extent, layers, flags);
}
TS_API Texture *tsDevice_createTextureCube_cFuTF(Device *self, uint32_t format, uint32_t size, uint32_t flags) { return tsDevice_createTextureCube_cFuuTF(self, format, size, 1, flags); }

// the texture of the image a file or a stream holds, as Image.load reads it (PNG)
TS_API Texture *tsDevice_loadTexture_csTFIFuA(Device *self, const char *name, uint32_t flags, uint32_t image_flags, uint32_t offset, void **async) {
	Image image;
	return tsImage_load_sIFuA(&image, name, image_flags, offset, nullptr) ? tsDevice_createTexture_ccITFA(self, &image, flags, async) : nullptr;
}
TS_API Texture *tsDevice_loadTexture_ccSTFIFuA(Device *self, const String *name, uint32_t flags, uint32_t image_flags, uint32_t offset, void **async) {
	return tsDevice_loadTexture_csTFIFuA(self, ts_cstr(name), flags, image_flags, offset, async);
}
TS_API Texture *tsDevice_loadTexture_cStTFIFuA(Device *self, Stream *stream, uint32_t flags, uint32_t image_flags, uint32_t offset, void **async) {
	Image image;
	return tsImage_load_StIFuA(&image, stream, image_flags, offset, nullptr) ? tsDevice_createTexture_ccITFA(self, &image, flags, async) : nullptr;
}

// the origin and slice of the texture forms without them
static const Origin ts_origin0 = { 0, 0, 0 };
static const Slice ts_slice0 = { 0, 0, 0 };

// the texels of a created texture, with its mipmaps (null for a texture not created)
static Image *ts_texels(Texture *texture) { return (texture != nullptr && texture->created) ? &texture->image : nullptr; }

// the image is of the texture's type, format and size
TS_API tsBool tsDevice_setTexture_cTcI(Device *self, Texture *texture, const Image *image) {
	if(texture == nullptr || !texture->created || image == nullptr) return false;
	const Image &dest = texture->image;
	if(image->type != dest.type || image->format != dest.format || image->width != dest.width || image->height != dest.height ||
		image->depth != dest.depth || image->layers != dest.layers || image->mipmaps != dest.mipmaps) return false;
	texture->image.data = image->data;
	return true;
}

// a slice of the image goes into a slice of the texture at an origin
TS_API tsBool tsDevice_setTexture_cTcOcScIcS(Device *self, Texture *texture, const Origin *dest_origin, const Slice *dest_slice, Image *image, const Slice *src_slice) {
	return ts_copy_slice(ts_texels(texture), *dest_origin, *dest_slice, image, *src_slice);
}
TS_API tsBool tsDevice_setTexture_cTcOcI(Device *self, Texture *texture, const Origin *dest_origin, Image *image) { return tsDevice_setTexture_cTcOcScIcS(self, texture, dest_origin, &ts_slice0, image, &ts_slice0); }
TS_API tsBool tsDevice_setTexture_cTcScI(Device *self, Texture *texture, const Slice *dest_slice, Image *image) { return tsDevice_setTexture_cTcOcScIcS(self, texture, &ts_origin0, dest_slice, image, &ts_slice0); }

// an image that is not created becomes one of the texture's type, format and size; a created one must be one
TS_API tsBool tsDevice_getTexture_cTI(Device *self, Texture *texture, Image *image) {
	if(texture == nullptr || !texture->created || image == nullptr) return false;
	const Image &src = texture->image;
	if(image->isCreated() && (image->type != src.type || image->format != src.format || image->width != src.width ||
		image->height != src.height || image->depth != src.depth || image->layers != src.layers)) return false;
	*image = src;
	return true;
}

// a slice of the texture goes into a slice of the image; an image that is not created becomes one of the
// texture's type, format and size first
TS_API tsBool tsDevice_getTexture_cTcSIcS(Device *self, Texture *texture, const Slice *src_slice, Image *image, const Slice *dest_slice) {
	Image *src = ts_texels(texture);
	if(src == nullptr || image == nullptr || !src->hasSlice(*src_slice)) return false;
	const Region size = src->getRegion(src_slice->mipmap);
	if(!image->isCreated()) image->create(src->type, src->format, size.width, size.height, size.depth, src->layers);
	return ts_copy_slice(image, ts_origin0, *dest_slice, src, *src_slice);
}
TS_API tsBool tsDevice_getTexture_cTIcS(Device *self, Texture *texture, Image *image, const Slice *dest_slice) { return tsDevice_getTexture_cTcSIcS(self, texture, &ts_slice0, image, dest_slice); }

// a region of a slice of src goes into a slice of the texture at an origin; both are of one format
TS_API tsBool tsDevice_copyTexture_cTcOcSTcRcS(Device *self, Texture *texture, const Origin *dest_origin, const Slice *dest_slice, Texture *src, const Region *src_region, const Slice *src_slice) {
	return copy_region(ts_texels(texture), ts_texels(src), *dest_origin, *src_region, *dest_slice, *src_slice);
}
TS_API tsBool tsDevice_copyTexture_cTcOTcR(Device *self, Texture *texture, const Origin *dest_origin, Texture *src, const Region *src_region) { return tsDevice_copyTexture_cTcOcSTcRcS(self, texture, dest_origin, &ts_slice0, src, src_region, &ts_slice0); }
// all of a slice of src
TS_API tsBool tsDevice_copyTexture_cTcSTcS(Device *self, Texture *texture, const Slice *dest_slice, Texture *src, const Slice *src_slice) {
	return ts_copy_slice(ts_texels(texture), ts_origin0, *dest_slice, ts_texels(src), *src_slice);
}

// the mipmaps of a texture down to one texel, made (cleared) the first time they are asked for
static void ts_create_mipmaps(Texture *texture) {
	Image image;
	if(texture->image.mipmaps == 1 && ts_add_mipmaps(image, texture->image)) texture->image = std::move(image);
}

// every face, layer and mipmap of src, into a texture of its format and size
TS_API tsBool tsDevice_copyTexture_cTT(Device *self, Texture *texture, Texture *src) {
	if(texture == nullptr || !texture->created || src == nullptr || !src->created) return false;
	if(src->image.mipmaps > 1) ts_create_mipmaps(texture);
	for(uint32_t mipmap = 0; mipmap < src->image.mipmaps; mipmap++) {
		for(uint32_t layer = 0; layer < src->image.layers; layer++) {
			for(uint32_t face = 0; face < src->image.faces; face++) {
				const Slice slice = { face, layer, mipmap };
				if(!tsDevice_copyTexture_cTcSTcS(self, texture, &slice, src, &slice)) return false;
			}
		}
	}
	return true;
}

// fills a region of a slice with the first texel of src in the texture's format (zeros without src)
TS_API tsBool tsDevice_clearTexture_cTcRcSp(Device *self, Texture *texture, const Region *region, const Slice *slice, const void *src) {
	Image *image = ts_texels(texture);
	if(image == nullptr || !image->hasSlice(*slice)) return false;
	uint32_t depth = std::max(region->depth, 1u), m = slice->mipmap;
	if(!image->hasRegion(*region, m)) return false;
	std::vector<uint8_t> texel(image->getPixelSize(), 0);
	if(src != nullptr) memcpy(texel.data(), src, texel.size());
	for(uint32_t z = 0; z < depth; z++) {
		for(uint32_t y = 0; y < region->height; y++) {
			for(uint32_t x = 0; x < region->width; x++) memcpy(image->getPixel(region->x + x, region->y + y, region->z + z, slice->face, slice->layer, m), texel.data(), texel.size());
		}
	}
	return true;
}
TS_API tsBool tsDevice_clearTexture_cTcRp(Device *self, Texture *texture, const Region *region, const void *src) { return tsDevice_clearTexture_cTcRcSp(self, texture, region, &ts_slice0, src); }
// all of a slice
TS_API tsBool tsDevice_clearTexture_cTcSp(Device *self, Texture *texture, const Slice *slice, const void *src) {
	const Image *image = ts_texels(texture);
	if(image == nullptr) return false;
	const Region region = image->getRegion(slice->mipmap);
	return tsDevice_clearTexture_cTcRcSp(self, texture, &region, slice, src);
}
// every face, layer and mipmap
TS_API tsBool tsDevice_clearTexture_cTp(Device *self, Texture *texture, const void *src) {
	if(texture == nullptr || !texture->created) return false;
	for(uint32_t mipmap = 0; mipmap < texture->image.mipmaps; mipmap++) {
		for(uint32_t layer = 0; layer < texture->image.layers; layer++) {
			for(uint32_t face = 0; face < texture->image.faces; face++) {
				const Slice slice = { face, layer, mipmap };
				if(!tsDevice_clearTexture_cTcSp(self, texture, &slice, src)) return false;
			}
		}
	}
	return true;
}

// the mipmaps after the slice's one, of its face and layer, each halving the one before
TS_API tsBool tsDevice_createMipmaps_cTcS(Device *self, Texture *texture, const Slice *slice) {
	if(texture == nullptr || !texture->created || slice->face >= texture->image.faces || slice->layer >= texture->image.layers) return false;
	ts_create_mipmaps(texture);
	if(slice->mipmap >= texture->image.mipmaps) return false;
	for(uint32_t mipmap = slice->mipmap + 1; mipmap < texture->image.mipmaps; mipmap++) ts_halve_mipmap(texture->image, mipmap, slice->face, slice->layer);
	return true;
}
// of every face and layer
TS_API tsBool tsDevice_createMipmaps_cT(Device *self, Texture *texture) {
	if(texture == nullptr || !texture->created) return false;
	for(uint32_t layer = 0; layer < texture->image.layers; layer++) {
		for(uint32_t face = 0; face < texture->image.faces; face++) {
			const Slice slice = { face, layer, 0 };
			if(!tsDevice_createMipmaps_cTcS(self, texture, &slice)) return false;
		}
	}
	return true;
}

// the stand-in's textures are not sparse (Features.sparseTexture): their pages cannot be bound
TS_API tsBool tsDevice_bindTexture_cTcRcSb(Device *self, Texture *texture, const Region *region, const Slice *slice, tsBool commit) { return false; }
TS_API tsBool tsDevice_bindTexture_cTcRcSbF(Device *self, Texture *texture, const Region *region, const Slice *slice, tsBool commit, Fence *fence) { return tsDevice_bindTexture_cTcRcSb(self, texture, region, slice, commit); }
TS_API tsBool tsDevice_bindTexture_cTcRucSub(Device *self, Texture *texture, const Region *regions, uint32_t num_regions, const Slice *slices, uint32_t num_slices, tsBool commit) {
	return tsDevice_bindTexture_cTcRcSb(self, texture, regions, slices, commit);
}
TS_API tsBool tsDevice_bindTexture_cTcRucSubF(Device *self, Texture *texture, const Region *regions, uint32_t num_regions, const Slice *slices, uint32_t num_slices, tsBool commit, Fence *fence) {
	return tsDevice_bindTexture_cTcRcSb(self, texture, regions, slices, commit);
}

// the texels are the device's as soon as they are written: a flush has nothing to move
TS_API tsBool tsDevice_flushTexture_cTcSTF(Device *self, Texture *texture, const Slice *slice, uint32_t flags) {
	const Image *image = ts_texels(texture);
	return image != nullptr && image->hasSlice(*slice);
}
TS_API tsBool tsDevice_flushTexture_cTTF(Device *self, Texture *texture, uint32_t flags) { return tsDevice_flushTexture_cTcSTF(self, texture, &ts_slice0, flags); }
TS_API tsBool tsDevice_flushTextures_ccATTF(Device *self, Texture **textures, uint32_t size, uint32_t flags) {
	for(uint32_t i = 0; i < size; i++) if(!tsDevice_flushTexture_cTTF(self, textures[i], flags)) return false;
	return true;
}

// a released texture is empty: no texels, not created
TS_API void tsDevice_releaseTexture(Device *self, Texture *texture) { if(texture != nullptr) ts_clear(texture); }

/*
 * Device shaders, kernels, pipelines, traversals and tracing structures (the objects are served in render.cpp)
 */

// GLSL is the language the stand-in's shaders keep
TS_API Shader *tsDevice_createShaderGLSL_cSTss(Device *self, uint32_t type, const char *src, const char *format) { return tsDevice_createShader_cSTss(self, type, src, format); }
TS_API Shader *tsDevice_createShaderGLSL_cSTscS(Device *self, uint32_t type, const char *src, const String *macros) { return tsDevice_createShader_cSTss(self, type, src, ts_cstr(macros)); }

// a shader of the text of a file, after the preprocessor as one made from a string
TS_API Shader *tsDevice_loadShader_cSTss(Device *self, uint32_t type, const char *name, const char *format) {
	std::string src;
	return (self->created && ts_read_file(name, src)) ? tsDevice_createShader_cSTss(self, type, src.c_str(), format) : nullptr;
}
TS_API Shader *tsDevice_loadShader_cSTscS(Device *self, uint32_t type, const char *name, const String *macros) { return tsDevice_loadShader_cSTss(self, type, name, ts_cstr(macros)); }
TS_API Shader *tsDevice_loadShaderGLSL_cSTss(Device *self, uint32_t type, const char *name, const char *format) { return tsDevice_loadShader_cSTss(self, type, name, format); }
TS_API Shader *tsDevice_loadShaderGLSL_cSTscS(Device *self, uint32_t type, const char *name, const String *macros) { return tsDevice_loadShader_cSTss(self, type, name, ts_cstr(macros)); }

// a shader of SPIR-V words, kept as given by Shader.createSPIRV (render.cpp); from a file, its words
TS_API Shader *tsDevice_createShaderSPIRV(Device *self, uint32_t type, const uint32_t *data, uint32_t size) {
	if(!self->created) return nullptr;
	Shader *shader = ts_device_object(self, new Shader());
	return tsShader_createSPIRV(shader, type, data, size) ? shader : nullptr;
}
TS_API Shader *tsDevice_loadShaderSPIRV(Device *self, uint32_t type, const char *name) {
	std::vector<uint32_t> words;
	if(!ts_read_spirv(name, words)) return nullptr;
	return tsDevice_createShaderSPIRV(self, type, words.data(), (uint32_t)words.size());
}

// a released object is no longer created (a tracing structure no longer built)
TS_API void tsDevice_releaseKernel(Device *self, Kernel *kernel) { if(kernel != nullptr) kernel->created = false; }
TS_API void tsDevice_releasePipeline(Device *self, Pipeline *pipeline) { if(pipeline != nullptr) pipeline->created = false; }
TS_API void tsDevice_releaseTraversal(Device *self, Traversal *traversal) { if(traversal != nullptr) traversal->created = false; }
TS_API void tsDevice_releaseTracing(Device *self, Tracing *tracing) { if(tracing != nullptr) tracing->built = false; }

// Tracing.Instance: a Matrix4x3f, data, mask, flags, offset and the tracing structure
struct TracingInstance {
	float transform[12];
	uint32_t data, mask, flags, offset;
	void *tracing, *padding;
};
static_assert(sizeof(TracingInstance) == 80, "laid out as Tracing.Instance");

// the instances go, as given, into the instance buffer of an instance structure, at its offset
TS_API tsBool tsDevice_setTracing(Device *self, Tracing *tracing, const TracingInstance *instances, uint32_t num_instances) {
	if(tracing == nullptr || tracing->type != Tracing::Instance || num_instances > tracing->instances.num) return false;
	uint64_t size = sizeof(TracingInstance) * (uint64_t)num_instances;
	if(!ts_buffer_range(tracing->instances.buffer, tracing->instances.offset, size)) return false;
	memcpy(tracing->instances.buffer->data.data() + tracing->instances.offset, instances, size);
	return true;
}

// each structure is built into the buffer after the one before, from the offset
TS_API tsBool tsDevice_buildTracings_ccATBzTF(Device *self, Tracing **tracings, uint32_t size, Buffer *buffer, uint64_t offset, uint32_t flags) {
	for(uint32_t i = 0; i < size; i++) {
		if(tracings[i] == nullptr || !tsDevice_buildTracing_cTBzTF(self, tracings[i], buffer, offset, flags)) return false;
		offset += tsTracing_getBuildSize(tracings[i]);
	}
	return true;
}
TS_API tsBool tsDevice_buildTracings_ccATBTF(Device *self, Tracing **tracings, uint32_t size, Buffer *buffer, uint32_t flags) { return tsDevice_buildTracings_ccATBzTF(self, tracings, size, buffer, 0, flags); }

// the u64 address of each structure, as an instance names it (the stand-in's address is its object), at the
// offset and a stride apart (8 bytes for a stride of 0)
TS_API tsBool tsDevice_copyTracings(Device *self, Tracing **tracings, uint32_t size, Buffer *buffer, uint64_t offset, uint64_t stride) {
	if(stride == 0) stride = sizeof(uint64_t);
	for(uint32_t i = 0; i < size; i++) {
		uint64_t address = (uint64_t)(uintptr_t)tracings[i];
		if(tracings[i] == nullptr || !tsDevice_setBuffer_cBzpz(self, buffer, offset + stride * i, &address, sizeof(address))) return false;
	}
	return true;
}
TS_API tsBool tsDevice_copyTracing(Device *self, Tracing *tracing, Buffer *buffer, uint64_t offset) { return tsDevice_copyTracings(self, &tracing, 1, buffer, offset, 0); }

// a structure's data is the device's as soon as it is written: a flush has nothing to move
TS_API tsBool tsDevice_flushTracing(Device *self, Tracing *tracing) { return tracing != nullptr && tracing->device != nullptr; }
TS_API tsBool tsDevice_flushTracings(Device *self, Tracing **tracings, uint32_t size) {
	for(uint32_t i = 0; i < size; i++) if(!tsDevice_flushTracing(self, tracings[i])) return false;
	return true;
}

/*
 * Device samplers, tables, fences and queries
 */
TS_API Sampler *tsDevice_createSampler_cSFSWMu(Device *self, uint32_t filter, uint32_t mode, uint32_t anisotropy) {
	if(!self->created) return nullptr;
	Sampler *sampler = ts_device_object(self, new Sampler());
	sampler->filter = filter;
	sampler->wrap_s = sampler->wrap_t = sampler->wrap_r = mode;
	tsSampler_setAnisotropy(sampler, anisotropy);
	sampler->created = true;
	return sampler;
}
TS_API Sampler *tsDevice_createSampler_c(Device *self) { return tsDevice_createSampler_cSFSWMu(self, 0, 1, 1); }	// Point, Repeat, 1 as a Sampler starts
// every parameter of the sampler given, as Sampler.setParameters (below) takes them
TS_API Sampler *tsDevice_createSampler_ccS(Device *self, const Sampler *sampler) {
	Sampler *ret = (sampler != nullptr) ? tsDevice_createSampler_c(self) : nullptr;
	if(ret != nullptr) tsSampler_setParameters(ret, sampler);
	return ret;
}
TS_API void tsDevice_releaseSampler(Device *self, Sampler *sampler) { if(sampler != nullptr) ts_clear(sampler); }

TS_API BufferTable *tsDevice_createBufferTable_ccABb(Device *self, Buffer **buffers, uint32_t size, tsBool owner) {
	if(!self->created || size == 0) return nullptr;
	BufferTable *table = ts_device_object(self, new BufferTable());
	table->buffers.assign(buffers, buffers + size);
	table->owners.assign(size, owner != 0);
	table->created = true;
	return table;
}
TS_API BufferTable *tsDevice_createBufferTable_c(Device *self) { return self->created ? ts_device_object(self, new BufferTable()) : nullptr; }
TS_API BufferTable *tsDevice_createBufferTable_cu(Device *self, uint32_t size) {
	BufferTable *table = tsDevice_createBufferTable_c(self);
	return (table != nullptr && tsBufferTable_create(table, size)) ? table : nullptr;
}

// a buffer goes into a slot the table has
TS_API tsBool tsDevice_setBufferTable_cBTuBb(Device *self, BufferTable *table, uint32_t index, Buffer *buffer, tsBool owner) {
	if(table == nullptr || index >= table->buffers.size() || buffer == nullptr) return false;
	table->buffers[index] = buffer;
	table->owners[index] = (owner != 0);
	return true;
}
// the buffers go into the slots from the index on
TS_API tsBool tsDevice_setBufferTable_cBTucABb(Device *self, BufferTable *table, uint32_t index, Buffer **buffers, uint32_t size, tsBool owner) {
	for(uint32_t i = 0; i < size; i++) if(!tsDevice_setBufferTable_cBTuBb(self, table, index + i, buffers[i], owner)) return false;
	return true;
}
TS_API void tsDevice_releaseBufferTable(Device *self, BufferTable *table) { if(table != nullptr) ts_clear(table); }

TS_API TextureTable *tsDevice_createTextureTable_c(Device *self) { return self->created ? ts_device_object(self, new TextureTable()) : nullptr; }
TS_API TextureTable *tsDevice_createTextureTable_cTTu(Device *self, uint32_t type, uint32_t size) {
	TextureTable *table = tsDevice_createTextureTable_c(self);
	return (table != nullptr && tsTextureTable_create(table, type, size)) ? table : nullptr;
}

// a texture of the table's type goes into a slot the table has
TS_API tsBool tsDevice_setTextureTable_cTTuTb(Device *self, TextureTable *table, uint32_t index, Texture *texture, tsBool owner) {
	if(table == nullptr || index >= table->textures.size() || texture == nullptr || texture->image.type != table->type) return false;
	table->textures[index] = texture;
	table->owners[index] = (owner != 0);
	return true;
}

// the textures go into the slots from the index on
TS_API tsBool tsDevice_setTextureTable_cTTucATb(Device *self, TextureTable *table, uint32_t index, Texture **textures, uint32_t size, tsBool owner) {
	for(uint32_t i = 0; i < size; i++) if(!tsDevice_setTextureTable_cTTuTb(self, table, index + i, textures[i], owner)) return false;
	return true;
}

// a table of the first texture's type holding the textures
TS_API TextureTable *tsDevice_createTextureTable_ccATb(Device *self, Texture **textures, uint32_t size, tsBool owner) {
	TextureTable *table = (size > 0 && textures[0] != nullptr) ? tsDevice_createTextureTable_cTTu(self, textures[0]->image.type, size) : nullptr;
	return (table != nullptr && tsDevice_setTextureTable_cTTucATb(self, table, 0, textures, size, owner)) ? table : nullptr;
}
TS_API void tsDevice_releaseTextureTable(Device *self, TextureTable *table) { if(table != nullptr) ts_clear(table); }

TS_API Fence *tsDevice_createFence_cFF(Device *self, uint32_t flags) {
	Fence *fence = self->created ? ts_device_object(self, new Fence()) : nullptr;
	return (fence != nullptr && tsFence_create(fence, flags)) ? fence : nullptr;
}
TS_API Fence *tsDevice_createFence_c(Device *self) { return tsDevice_createFence_cFF(self, 0); }
// the stand-in shares nothing between devices: a fence made from a shared one is a copy of its flags
TS_API Fence *tsDevice_createFence_cF(Device *self, const Fence *shared) { return (shared != nullptr) ? tsDevice_createFence_cFF(self, shared->flags) : nullptr; }

TS_API tsBool tsDevice_signalFence(Device *self, Fence *fence) {
	if(fence == nullptr || !fence->created) return false;
	fence->flags |= Fence::FlagSignaled;
	return true;
}

// a wait consumes the signal; without one it would wait for ever, so the stand-in says false
TS_API tsBool tsDevice_waitFence(Device *self, Fence *fence) {
	if(fence == nullptr || (fence->flags & Fence::FlagSignaled) == 0) return false;
	fence->flags &= ~Fence::FlagSignaled;
	return true;
}

TS_API Query *tsDevice_createQuery_c(Device *self) { return self->created ? ts_device_object(self, new Query()) : nullptr; }
TS_API Query *tsDevice_createQuery_cQT(Device *self, uint32_t type) {
	Query *query = tsDevice_createQuery_c(self);
	return (query != nullptr && tsQuery_create(query, type)) ? query : nullptr;
}

TS_API tsBool tsDevice_beginQuery(Device *self, Query *query) { return ts_query_begin(query); }
TS_API void tsDevice_endQuery(Device *self, Query *query) { ts_query_end(query); }

// the size of a query's result: u64 nanoseconds (Time), the u64 host clock at its end (Clock), u32 samples
// (Samples, Samples1: none, as nothing is rasterised), its Statistics
static uint64_t ts_query_size(const Query *query) {
	switch(query->type) {
		case Query::Time: case Query::Clock: return sizeof(uint64_t);
		case Query::Samples: case Query::Samples1: return sizeof(uint32_t);
		case Query::Statistics: return sizeof(QueryStatistics);
	}
	return 0;
}

// the bytes of an ended query's result
static bool ts_query_result(const Query *query, void *dest) {
	if(query == nullptr || !query->ended) return false;
	uint64_t time = (query->type == Query::Time) ? query->end_time - query->begin_time : query->end_time;
	uint32_t samples = 0;
	if(query->type == Query::Statistics) memcpy(dest, &query->statistics, sizeof(QueryStatistics));
	else if(query->type == Query::Samples || query->type == Query::Samples1) memcpy(dest, &samples, sizeof(samples));
	else memcpy(dest, &time, sizeof(time));
	return true;
}

// each query's result goes into the buffer at the offset, a stride apart (its result's size for a stride of 0)
TS_API tsBool tsDevice_copyQueries_ccAQBzz(Device *self, Query **queries, uint32_t size, Buffer *buffer, uint64_t offset, uint64_t stride) {
	for(uint32_t i = 0; i < size; i++) {
		if(queries[i] == nullptr) return false;
		std::vector<uint8_t> result(ts_query_size(queries[i]));
		if(!ts_query_result(queries[i], result.data()) || !tsDevice_setBuffer_cBzpz(self, buffer, offset, result.data(), result.size())) return false;
		offset += (stride != 0) ? stride : result.size();
	}
	return true;
}
TS_API tsBool tsDevice_copyQuery(Device *self, Query *query, Buffer *buffer, uint64_t offset) { return tsDevice_copyQueries_ccAQBzz(self, &query, 1, buffer, offset, 0); }

/*
 * Buffer and BufferTable
 */
TS_API Buffer *tsBuffer_new() { return new Buffer(); }
TS_DELETE(Buffer)
TS_API tsBool tsBuffer_isValidPtr(const Buffer *self) { return self != nullptr && self->device != nullptr; }
TS_POINTER(Buffer, Buffer)
TS_API tsBool tsBuffer_isOwnerPtr(const Buffer *self) { return self != nullptr; }
TS_API uint64_t tsBuffer_getSize(const Buffer *self) { return self->data.size(); }
TS_API uint32_t tsBuffer_getPlatform(const Buffer *self) { return self->platform; }
TS_API const char *tsBuffer_getPlatformName(const Buffer *self) { return ts_platform_name(self->platform); }
TS_API uint32_t tsBuffer_getIndex(const Buffer *self) { return ts_index(self); }
TS_API void tsBuffer_setName(Buffer *self, const char *name) { self->name = ts_str(name); }
TS_API const char *tsBuffer_getName(const Buffer *self) { return ts_ret(self->name); }
TS_API void tsBuffer_clear(Buffer *self) { ts_clear(self); }
TS_API tsBool tsBuffer_isCreated(const Buffer *self) { return self->created; }
TS_API tsBool tsBuffer_isMapped(const Buffer *self) { return self->mapped; }

// size cleared bytes, as createBuffer makes them
TS_API tsBool tsBuffer_create(Buffer *self, uint32_t flags, uint64_t size, uint32_t format) {
	if(size == 0) return false;
	ts_clear(self);
	self->flags = flags;
	self->format = format;
	self->data.assign(size, 0);
	self->created = true;
	return true;
}

TS_API uint32_t tsBuffer_getFlags(const Buffer *self) { return self->flags; }
TS_API tsBool tsBuffer_hasFlag(const Buffer *self, uint32_t flags) { return (self->flags & flags) != 0; }
TS_API tsBool tsBuffer_hasFlags(const Buffer *self, uint32_t flags) { return (self->flags & flags) == flags; }
TS_API const char *tsBuffer_getFlagsName(const Buffer *self) { return ts_ret(ts_flags_name(self->flags, ts_buffer_flags, 21)); }
TS_API uint32_t tsBuffer_getFormat(const Buffer *self) { return self->format; }
TS_API const char *tsBuffer_getFormatName(const Buffer *self) { return ts_image_format(self->format).name; }
TS_API uint32_t tsBuffer_getComponents(const Buffer *self) { return ts_image_format(self->format).components; }
TS_API uint32_t tsBuffer_getPixelSize(const Buffer *self) { return ts_image_format(self->format).getPixelSize(); }
// the host's page: a buffer's bytes are host memory
TS_API uint64_t tsBuffer_getPageSize(const Buffer *self) { return (uint64_t)sysconf(_SC_PAGE_SIZE); }
TS_API const char *tsBuffer_getDescription(const Buffer *self) {
	return ts_ret(std::to_string(self->data.size()) + " bytes, flags " + ts_flags_name(self->flags, ts_buffer_flags, 21) + ", format " + ts_image_format(self->format).name);
}

TS_API BufferTable *tsBufferTable_new() { return new BufferTable(); }
TS_DELETE(BufferTable)
TS_API tsBool tsBufferTable_isValidPtr(const BufferTable *self) { return self != nullptr && self->created; }
TS_POINTER(BufferTable, BufferTable)
TS_API tsBool tsBufferTable_isOwnerPtr(const BufferTable *self) { return self != nullptr; }
TS_API uint32_t tsBufferTable_getSize(const BufferTable *self) { return (uint32_t)self->buffers.size(); }
TS_API Buffer *tsBufferTable_get(BufferTable *self, uint32_t index) { return (index < self->buffers.size()) ? self->buffers[index] : nullptr; }
TS_API uint32_t tsBufferTable_getPlatform(const BufferTable *self) { return self->platform; }
TS_API const char *tsBufferTable_getPlatformName(const BufferTable *self) { return ts_platform_name(self->platform); }
TS_API uint32_t tsBufferTable_getIndex(const BufferTable *self) { return ts_index(self); }
TS_API void tsBufferTable_setName(BufferTable *self, const char *name) { self->name = ts_str(name); }
TS_API const char *tsBufferTable_getName(const BufferTable *self) { return ts_ret(self->name); }
TS_API void tsBufferTable_clear(BufferTable *self) { ts_clear(self); }
TS_API tsBool tsBufferTable_isCreated(const BufferTable *self) { return self->created; }
TS_API tsBool tsBufferTable_isOwner(const BufferTable *self, uint32_t index) { return index < self->owners.size() && self->owners[index]; }
// the table's own memory: a buffer pointer a slot
TS_API uint64_t tsBufferTable_getMemory(const BufferTable *self) { return self->buffers.size() * sizeof(Buffer*); }

// size empty slots, as createBufferTable makes them
TS_API tsBool tsBufferTable_create(BufferTable *self, uint32_t size) {
	if(size == 0) return false;
	ts_clear(self);
	self->buffers.assign(size, nullptr);
	self->owners.assign(size, false);
	self->created = true;
	return true;
}

/*
 * Texture and TextureTable
 */
TS_API Texture *tsTexture_new() { return new Texture(); }
TS_DELETE(Texture)
TS_API tsBool tsTexture_isValidPtr(const Texture *self) { return self != nullptr && self->device != nullptr; }
TS_API tsBool tsTexture_isOwnerPtr(const Texture *self) { return self != nullptr; }
TS_API uint32_t tsTexture_getPlatform(const Texture *self) { return self->platform; }
TS_API uint32_t tsTexture_getType(const Texture *self) { return self->image.type; }
TS_API uint32_t tsTexture_getFormat(const Texture *self) { return self->image.format; }
TS_API uint32_t tsTexture_getWidth(const Texture *self) { return self->image.width; }
TS_API uint32_t tsTexture_getHeight(const Texture *self) { return self->image.height; }

TS_API TextureTable *tsTextureTable_new() { return new TextureTable(); }
TS_DELETE(TextureTable)
TS_API tsBool tsTextureTable_isValidPtr(const TextureTable *self) { return self != nullptr && self->created; }
TS_POINTER(TextureTable, TextureTable)
TS_API tsBool tsTextureTable_isOwnerPtr(const TextureTable *self) { return self != nullptr; }
TS_API Texture *tsTextureTable_get(TextureTable *self, uint32_t index) { return (index < self->textures.size()) ? self->textures[index] : nullptr; }
TS_API uint32_t tsTextureTable_getPlatform(const TextureTable *self) { return self->platform; }
TS_API const char *tsTextureTable_getPlatformName(const TextureTable *self) { return ts_platform_name(self->platform); }
TS_API uint32_t tsTextureTable_getIndex(const TextureTable *self) { return ts_index(self); }
TS_API void tsTextureTable_setName(TextureTable *self, const char *name) { self->name = ts_str(name); }
TS_API const char *tsTextureTable_getName(const TextureTable *self) { return ts_ret(self->name); }
TS_API void tsTextureTable_clear(TextureTable *self) { ts_clear(self); }
TS_API tsBool tsTextureTable_isCreated(const TextureTable *self) { return self->created; }
TS_API uint32_t tsTextureTable_getType(const TextureTable *self) { return self->type; }
TS_API const char *tsTextureTable_getTypeName(const TextureTable *self) { return tsImage_getTypeName_IT(self->type); }
TS_API uint32_t tsTextureTable_getSize(const TextureTable *self) { return (uint32_t)self->textures.size(); }
TS_API tsBool tsTextureTable_isOwner(const TextureTable *self, uint32_t index) { return index < self->owners.size() && self->owners[index]; }
// the table's own memory: a texture pointer a slot
TS_API uint64_t tsTextureTable_getMemory(const TextureTable *self) { return self->textures.size() * sizeof(Texture*); }

// size empty slots of a type, as createTextureTable makes them
TS_API tsBool tsTextureTable_create(TextureTable *self, uint32_t type, uint32_t size) {
	if(type == Texture::Unknown || type > Texture::TypeCube || size == 0) return false;
	ts_clear(self);
	self->type = type;
	self->textures.assign(size, nullptr);
	self->owners.assign(size, false);
	self->created = true;
	return true;
}

/*
 * Sampler
 */
TS_API Sampler *tsSampler_new() { return new Sampler(); }
TS_DELETE(Sampler)
TS_API tsBool tsSampler_isValidPtr(const Sampler *self) { return self != nullptr && self->created; }
TS_POINTER(Sampler, Sampler)
TS_API tsBool tsSampler_isOwnerPtr(const Sampler *self) { return self != nullptr; }
TS_API void tsSampler_setWrapMode_SWMSWMSWM(Sampler *self, uint32_t mode_s, uint32_t mode_t, uint32_t mode_r) {
	self->wrap_s = mode_s; self->wrap_t = mode_t; self->wrap_r = mode_r;
}
TS_API void tsSampler_setWrapMode_SWM(Sampler *self, uint32_t mode) { tsSampler_setWrapMode_SWMSWMSWM(self, mode, mode, mode); }
TS_API void tsSampler_setFilter(Sampler *self, uint32_t filter) { self->filter = filter; }
TS_API void tsSampler_setAnisotropy(Sampler *self, uint32_t anisotropy) { self->anisotropy = std::min(std::max(anisotropy, 1u), 16u); }	// 1 to 16, createSampler's too
TS_API void tsSampler_setWrapModeS(Sampler *self, uint32_t mode) { self->wrap_s = mode; }
TS_API void tsSampler_setWrapModeT(Sampler *self, uint32_t mode) { self->wrap_t = mode; }
TS_API void tsSampler_setWrapModeR(Sampler *self, uint32_t mode) { self->wrap_r = mode; }
TS_API uint32_t tsSampler_getFilter(const Sampler *self) { return self->filter; }
TS_API uint32_t tsSampler_getAnisotropy(const Sampler *self) { return self->anisotropy; }
TS_API uint32_t tsSampler_getWrapModeS(const Sampler *self) { return self->wrap_s; }
TS_API uint32_t tsSampler_getWrapModeT(const Sampler *self) { return self->wrap_t; }
TS_API uint32_t tsSampler_getWrapModeR(const Sampler *self) { return self->wrap_r; }
TS_API uint32_t tsSampler_getPlatform(const Sampler *self) { return self->platform; }
TS_API const char *tsSampler_getPlatformName(const Sampler *self) { return ts_platform_name(self->platform); }
TS_API uint32_t tsSampler_getIndex(const Sampler *self) { return ts_index(self); }
TS_API void tsSampler_clear(Sampler *self) { ts_clear(self); }
TS_API tsBool tsSampler_isCreated(const Sampler *self) { return self->created; }
TS_API tsBool tsSampler_create(Sampler *self) { self->created = true; return true; }	// every parameter has a value
// the other sampler's parameters: everything but its platform, device and creation
TS_API void tsSampler_setParameters(Sampler *self, const Sampler *sampler) {
	Sampler parameters = *sampler;
	static_cast<DeviceObject&>(parameters) = *self;
	parameters.created = self->created;
	*self = parameters;
}
// Point and Bipoint read the nearest texel
TS_API tsBool tsSampler_isPointFilter(const Sampler *self) { return self->filter == 0 || self->filter == 2; }
TS_API tsBool tsSampler_hasAnisotropy(const Sampler *self) { return self->anisotropy > 1; }
TS_API void tsSampler_setLod(Sampler *self, float min, float max, float bias) { self->lod_min = min; self->lod_max = max; self->lod_bias = bias; }
TS_API void tsSampler_setLodMin(Sampler *self, float min) { self->lod_min = min; }
TS_API void tsSampler_setLodMax(Sampler *self, float max) { self->lod_max = max; }
TS_API void tsSampler_setLodBias(Sampler *self, float bias) { self->lod_bias = bias; }
TS_API float tsSampler_getLodMin(const Sampler *self) { return self->lod_min; }
TS_API float tsSampler_getLodMax(const Sampler *self) { return self->lod_max; }
TS_API float tsSampler_getLodBias(const Sampler *self) { return self->lod_bias; }
TS_API void tsSampler_setBorderColor_cC(Sampler *self, const Color *color) { self->border = *color; }
TS_API void tsSampler_setBorderColor_ffff(Sampler *self, float r, float g, float b, float a) { self->border = { r, g, b, a }; }
TS_API Color tsSampler_getBorderColor(const Sampler *self) { return self->border; }
TS_API void tsSampler_setCompareFunc(Sampler *self, uint32_t func) { self->compare_func = func; }
TS_API uint32_t tsSampler_getCompareFunc(const Sampler *self) { return self->compare_func; }
TS_API void tsSampler_setReductionMode(Sampler *self, uint32_t mode) { self->reduction_mode = mode; }
TS_API uint32_t tsSampler_getReductionMode(const Sampler *self) { return self->reduction_mode; }

/*
 * Fence and Query
 */
TS_API Fence *tsFence_new() { return new Fence(); }
TS_DELETE(Fence)
TS_API tsBool tsFence_isValidPtr(const Fence *self) { return self != nullptr && self->created; }
TS_POINTER(Fence, Fence)
TS_API tsBool tsFence_isOwnerPtr(const Fence *self) { return self != nullptr; }
TS_API tsBool tsFence_hasFlag(const Fence *self, uint32_t flags) { return (self->flags & flags) != 0; }
TS_API tsBool tsFence_hasFlags(const Fence *self, uint32_t flags) { return (self->flags & flags) == flags; }
TS_API uint32_t tsFence_getFlags(const Fence *self) { return self->flags; }
TS_API const char *tsFence_getFlagsName(const Fence *self) { return ts_ret(ts_flags_name(self->flags, ts_fence_flags, 4)); }
TS_API const char *tsFence_getDescription(const Fence *self) { return ts_ret(std::string("flags ") + ts_flags_name(self->flags, ts_fence_flags, 4)); }
TS_API uint32_t tsFence_getPlatform(const Fence *self) { return self->platform; }
TS_API const char *tsFence_getPlatformName(const Fence *self) { return ts_platform_name(self->platform); }
TS_API uint32_t tsFence_getIndex(const Fence *self) { return ts_index(self); }
TS_API void tsFence_clear(Fence *self) { ts_clear(self); }
TS_API tsBool tsFence_isCreated(const Fence *self) { return self->created; }
TS_API tsBool tsFence_create(Fence *self, uint32_t flags) {
	ts_clear(self);
	self->flags = flags;
	self->created = true;
	return true;
}

TS_API Query *tsQuery_new() { return new Query(); }
TS_DELETE(Query)
TS_API tsBool tsQuery_isValidPtr(const Query *self) { return self != nullptr; }
TS_POINTER(Query, Query)
TS_API tsBool tsQuery_isOwnerPtr(const Query *self) { return self != nullptr; }
TS_API tsBool tsQuery_isBegan(const Query *self) { return self->began; }
TS_API tsBool tsQuery_isEnded(const Query *self) { return self->ended; }
TS_API tsBool tsQuery_isAvailable(const Query *self) { return self->ended; }
TS_API uint32_t tsQuery_getPlatform(const Query *self) { return self->platform; }
TS_API const char *tsQuery_getPlatformName(const Query *self) { return ts_platform_name(self->platform); }
TS_API uint32_t tsQuery_getIndex(const Query *self) { return ts_index(self); }
TS_API void tsQuery_clear(Query *self) { ts_clear(self); }
TS_API tsBool tsQuery_isCreated(const Query *self) { return self->created; }
TS_API tsBool tsQuery_create(Query *self, uint32_t type) {
	if(type == Query::Unknown || type > Query::Statistics) return false;
	ts_clear(self);
	self->type = type;
	self->created = true;
	return true;
}

TS_API uint32_t tsQuery_getType(const Query *self) { return self->type; }
TS_API const char *tsQuery_getTypeName_QT(uint32_t type) {
	static const char *names[] = { "Unknown", "Time", "Clock", "Samples", "Samples1", "Statistics" };
	return (type <= Query::Statistics) ? names[type] : names[0];
}
TS_API const char *tsQuery_getTypeName_c(const Query *self) { return tsQuery_getTypeName_QT(self->type); }
TS_API uint64_t tsQuery_getTypeSize(const Query *self) { return ts_query_size(self); }
TS_API tsBool tsQuery_isTime(const Query *self) { return self->type == Query::Time; }
TS_API tsBool tsQuery_isClock(const Query *self) { return self->type == Query::Clock; }
TS_API tsBool tsQuery_isSamples(const Query *self) { return self->type == Query::Samples; }
TS_API tsBool tsQuery_isSamples1(const Query *self) { return self->type == Query::Samples1; }
TS_API tsBool tsQuery_isStatistics(const Query *self) { return self->type == Query::Statistics; }
TS_API tsBool tsQuery_isTimeType(const Query *self) { return self->type == Query::Time || self->type == Query::Clock; }
TS_API tsBool tsQuery_isSamplesType(const Query *self) { return self->type == Query::Samples || self->type == Query::Samples1; }

// the result's bytes (its type's size), once the query has ended
TS_API tsBool tsQuery_get(const Query *self, void *dest, uint64_t size, tsBool wait) {
	return dest != nullptr && size >= ts_query_size(self) && ts_query_result(self, dest);
}

// the samples that passed: none, as nothing is rasterised; status 0 while the query has no result
TS_API uint32_t tsQuery_getSamples(const Query *self, tsBool wait, uint8_t *status) {
	if(status != nullptr) *status = (tsQuery_isSamplesType(self) && self->ended);
	return 0;
}

// nanoseconds between begin and end; status 0 while the query has no result
TS_API uint64_t tsQuery_getTime(const Query *self, tsBool wait, uint8_t *status) {
	bool ready = (self->type == Query::Time && self->ended);
	if(status != nullptr) *status = ready;
	return ready ? self->end_time - self->begin_time : 0;
}

// what the draws and dispatches between begin and end counted
TS_API tsBool tsQuery_getStatistics_bQS(const Query *self, tsBool wait, QueryStatistics *statistics) {
	if(self->type != Query::Statistics || !self->ended) return false;
	*statistics = self->statistics;
	return true;
}
