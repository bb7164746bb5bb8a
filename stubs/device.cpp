// Stand-in for the Ixtevio engine library (IxtevioC): the GPU device and its resources (J10).
// Not a GPU: a Context and a Device keep the Platform they were made for; buffers keep their bytes and
// textures their texels in host memory, and setting, reading, copying and clearing them is byte work
// on that memory. Samplers, tables, fences and queries keep their state; a Time query reads the host's
// steady clock, a fence is signaled by signalFence and consumed by waitFence (nothing else signals it).
#include "device.h"

#include <algorithm>
#include <chrono>

static uint64_t ts_now() {
	return (uint64_t)std::chrono::duration_cast<std::chrono::nanoseconds>(std::chrono::steady_clock::now().time_since_epoch()).count();
}

bool ts_query_begin(Query *query) {
	if(query == nullptr || !query->created || (query->began && !query->ended)) return false;
	query->began = true;
	query->ended = false;
	query->statistics = {};
	query->begin_time = query->end_time = ts_now();
	return true;
}

void ts_query_end(Query *query) {
	if(query == nullptr || !query->began || query->ended) return;
	query->ended = true;
	query->end_time = ts_now();
}

// a range of a buffer's bytes lies inside it
static bool ts_buffer_range(const Buffer *buffer, uint64_t offset, uint64_t size) {
	return buffer != nullptr && offset <= buffer->data.size() && size <= buffer->data.size() - offset;
}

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
TS_API const char *tsContext_getPlatformName(const Context *self) { return ts_platform_name(self->platform); }

// a context is made for one named platform: Unknown and Any name none
TS_API tsBool tsContext_create(Context *self) {
	self->created = (self->platform > PlatformUnknown && self->platform < PlatformAny);
	return self->created;
}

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
TS_DELETE(Device)
TS_API tsBool tsDevice_isValidPtr(const Device *self) { return self != nullptr && self->created; }
TS_API tsBool tsDevice_isOwnerPtr(const Device *self) { return self != nullptr; }
TS_API uint32_t tsDevice_getPlatform(const Device *self) { return self->platform; }
TS_API const char *tsDevice_getPlatformName(const Device *self) { return ts_platform_name(self->platform); }
TS_API const char *tsDevice_getName(const Device *self) { return ts_ret(self->name); }

/*
 * Device buffers
 */
TS_API Buffer *tsDevice_createBuffer_cBFpzF(Device *self, uint32_t flags, const void *src, uint64_t size, uint32_t format) {
	if(!self->created || size == 0) return nullptr;
	Buffer *buffer = ts_device_object(self, new Buffer());
	buffer->flags = flags;
	buffer->format = format;
	buffer->data.assign(size, 0);
	if(src != nullptr) memcpy(buffer->data.data(), src, size);
	buffer->created = true;
	return buffer;
}

TS_API Buffer *tsDevice_createBuffer_cBFzF(Device *self, uint32_t flags, uint64_t size, uint32_t format) {
	return tsDevice_createBuffer_cBFpzF(self, flags, nullptr, size, format);
}

TS_API tsBool tsDevice_setBuffer_cBzpz(Device *self, Buffer *buffer, uint64_t offset, const void *src, uint64_t size) {
	if(src == nullptr || !ts_buffer_range(buffer, offset, size)) return false;
	memcpy(buffer->data.data() + offset, src, size);
	return true;
}

TS_API tsBool tsDevice_getBuffer_cBprz(Device *self, Buffer *buffer, void *dest, uint64_t size) {
	if(dest == nullptr || !ts_buffer_range(buffer, 0, size)) return false;
	memcpy(dest, buffer->data.data(), size);
	return true;
}

// the ranges may overlap when both are in one buffer
TS_API tsBool tsDevice_copyBuffer_cBzBzz(Device *self, Buffer *buffer, uint64_t dest_offset, Buffer *src, uint64_t src_offset, uint64_t size) {
	if(!ts_buffer_range(buffer, dest_offset, size) || !ts_buffer_range(src, src_offset, size)) return false;
	memmove(buffer->data.data() + dest_offset, src->data.data() + src_offset, size);
	return true;
}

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

TS_API tsBool tsDevice_clearBuffer_cB(Device *self, Buffer *buffer) {
	if(buffer == nullptr || !buffer->created) return false;
	std::fill(buffer->data.begin(), buffer->data.end(), 0);
	return true;
}

/*
 * Device textures
 */
TS_API Texture *tsDevice_createTexture2D_cFuuTF(Device *self, uint32_t format, uint32_t width, uint32_t height, uint32_t flags) {
	Image image;
	if(!self->created || !image.create(Image::Type2D, format, width, height, 1, 1)) return nullptr;
	Texture *texture = ts_device_object(self, new Texture());
	texture->type = Texture::Type2D;
	texture->flags = flags;
	texture->image = std::move(image);
	texture->created = true;
	return texture;
}

// the image is of the texture's type, format and size
TS_API tsBool tsDevice_setTexture_cTcI(Device *self, Texture *texture, const Image *image) {
	if(texture == nullptr || !texture->created || image == nullptr) return false;
	const Image &dest = texture->image;
	if(image->type != dest.type || image->format != dest.format || image->width != dest.width || image->height != dest.height ||
		image->depth != dest.depth || image->layers != dest.layers) return false;
	texture->image.data = image->data;
	return true;
}

// an image that is not created becomes one of the texture's type, format and size; a created one must be one
TS_API tsBool tsDevice_getTexture_cTI(Device *self, Texture *texture, Image *image) {
	if(texture == nullptr || !texture->created || image == nullptr) return false;
	const Image &src = texture->image;
	if(image->isCreated() && (image->type != src.type || image->format != src.format || image->width != src.width ||
		image->height != src.height || image->depth != src.depth || image->layers != src.layers)) return false;
	*image = src;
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
	sampler->anisotropy = std::min(std::max(anisotropy, 1u), 16u);
	sampler->created = true;
	return sampler;
}

TS_API BufferTable *tsDevice_createBufferTable_ccABb(Device *self, Buffer **buffers, uint32_t size, tsBool owner) {
	if(!self->created || size == 0) return nullptr;
	BufferTable *table = ts_device_object(self, new BufferTable());
	table->buffers.assign(buffers, buffers + size);
	table->owners.assign(size, owner != 0);
	table->created = true;
	return table;
}

TS_API TextureTable *tsDevice_createTextureTable_cTTu(Device *self, uint32_t type, uint32_t size) {
	if(!self->created || type == Texture::Unknown || type > Texture::TypeCube || size == 0) return nullptr;
	TextureTable *table = ts_device_object(self, new TextureTable());
	table->type = type;
	table->textures.assign(size, nullptr);
	table->owners.assign(size, false);
	table->created = true;
	return table;
}

// a texture of the table's type goes into a slot the table has
TS_API tsBool tsDevice_setTextureTable_cTTuTb(Device *self, TextureTable *table, uint32_t index, Texture *texture, tsBool owner) {
	if(table == nullptr || index >= table->textures.size() || texture == nullptr || texture->type != table->type) return false;
	table->textures[index] = texture;
	table->owners[index] = (owner != 0);
	return true;
}

TS_API Fence *tsDevice_createFence_c(Device *self) {
	if(!self->created) return nullptr;
	Fence *fence = ts_device_object(self, new Fence());
	fence->created = true;
	return fence;
}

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

TS_API Query *tsDevice_createQuery_cQT(Device *self, uint32_t type) {
	if(!self->created || type == Query::Unknown || type > Query::Statistics) return nullptr;
	Query *query = ts_device_object(self, new Query());
	query->type = type;
	query->created = true;
	return query;
}

TS_API tsBool tsDevice_beginQuery(Device *self, Query *query) { return ts_query_begin(query); }
TS_API void tsDevice_endQuery(Device *self, Query *query) { ts_query_end(query); }

/*
 * Buffer and BufferTable
 */
TS_API Buffer *tsBuffer_new() { return new Buffer(); }
TS_DELETE(Buffer)
TS_API tsBool tsBuffer_isValidPtr(const Buffer *self) { return self != nullptr && self->device != nullptr; }
TS_API tsBool tsBuffer_isOwnerPtr(const Buffer *self) { return self != nullptr; }
TS_API uint64_t tsBuffer_getSize(const Buffer *self) { return self->data.size(); }

TS_DELETE(BufferTable)
TS_API tsBool tsBufferTable_isOwnerPtr(const BufferTable *self) { return self != nullptr; }
TS_API uint32_t tsBufferTable_getSize(const BufferTable *self) { return (uint32_t)self->buffers.size(); }
TS_API Buffer *tsBufferTable_get(BufferTable *self, uint32_t index) { return (index < self->buffers.size()) ? self->buffers[index] : nullptr; }

/*
 * Texture and TextureTable
 */
TS_API Texture *tsTexture_new() { return new Texture(); }
TS_DELETE(Texture)
TS_API tsBool tsTexture_isValidPtr(const Texture *self) { return self != nullptr && self->device != nullptr; }
TS_API tsBool tsTexture_isOwnerPtr(const Texture *self) { return self != nullptr; }
TS_API uint32_t tsTexture_getPlatform(const Texture *self) { return self->platform; }
TS_API uint32_t tsTexture_getType(const Texture *self) { return self->type; }
TS_API uint32_t tsTexture_getFormat(const Texture *self) { return self->image.format; }
TS_API uint32_t tsTexture_getWidth(const Texture *self) { return self->image.width; }
TS_API uint32_t tsTexture_getHeight(const Texture *self) { return self->image.height; }

TS_DELETE(TextureTable)
TS_API tsBool tsTextureTable_isOwnerPtr(const TextureTable *self) { return self != nullptr; }
TS_API Texture *tsTextureTable_get(TextureTable *self, uint32_t index) { return (index < self->textures.size()) ? self->textures[index] : nullptr; }

/*
 * Sampler
 */
TS_DELETE(Sampler)
TS_API tsBool tsSampler_isOwnerPtr(const Sampler *self) { return self != nullptr; }
TS_API void tsSampler_setWrapMode_SWMSWMSWM(Sampler *self, uint32_t mode_s, uint32_t mode_t, uint32_t mode_r) {
	self->wrap_s = mode_s; self->wrap_t = mode_t; self->wrap_r = mode_r;
}
TS_API uint32_t tsSampler_getFilter(const Sampler *self) { return self->filter; }
TS_API uint32_t tsSampler_getAnisotropy(const Sampler *self) { return self->anisotropy; }
TS_API uint32_t tsSampler_getWrapModeS(const Sampler *self) { return self->wrap_s; }
TS_API uint32_t tsSampler_getWrapModeT(const Sampler *self) { return self->wrap_t; }
TS_API uint32_t tsSampler_getWrapModeR(const Sampler *self) { return self->wrap_r; }

/*
 * Fence and Query
 */
TS_DELETE(Fence)
TS_API tsBool tsFence_isOwnerPtr(const Fence *self) { return self != nullptr; }
TS_API tsBool tsFence_hasFlag(const Fence *self, uint32_t flags) { return (self->flags & flags) != 0; }

TS_DELETE(Query)
TS_API tsBool tsQuery_isValidPtr(const Query *self) { return self != nullptr; }
TS_API tsBool tsQuery_isOwnerPtr(const Query *self) { return self != nullptr; }
TS_API tsBool tsQuery_isBegan(const Query *self) { return self->began; }
TS_API tsBool tsQuery_isEnded(const Query *self) { return self->ended; }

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
