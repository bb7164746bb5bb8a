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

// the size of a buffer: all of it, for the forms without a size
static uint64_t ts_buffer_size(const Buffer *buffer) { return (buffer != nullptr) ? buffer->data.size() : 0; }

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

// a texture can be made in a plain Format (createTexture2D)
TS_API tsBool tsDevice_hasTexture(const Device *self, uint32_t format) { return self->created && ts_image_format(format).getPixelSize() != 0; }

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
TS_API Buffer *tsDevice_createBuffer_c(Device *self) { return tsDevice_createBuffer_cBFzF(self, 0, 0, FormatUnknown); }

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
TS_API Texture *tsDevice_createTexture2D_cFuTF(Device *self, uint32_t format, uint32_t size, uint32_t flags) { return tsDevice_createTexture2D_cFuuTF(self, format, size, size, flags); }

// a 2D texture with layers: the one of the served form, its image made again with them
TS_API Texture *tsDevice_createTexture2D_cFuuuTF(Device *self, uint32_t format, uint32_t width, uint32_t height, uint32_t layers, uint32_t flags) {
	Texture *texture = tsDevice_createTexture2D_cFuuTF(self, format, width, height, flags);
	if(texture != nullptr) texture->image.create(Image::Type2D, format, width, height, 1, layers);
	return texture;
}

// the origin and slice of the texture forms without them
static const Origin ts_origin0 = { 0, 0, 0 };
static const Slice ts_slice0 = { 0, 0, 0 };

// copies a slice of src, all its width, height and depth, into a slice of dest at an origin (one mipmap)
static bool ts_copy_slice(Image &dest, const Origin &origin, const Slice &dest_slice, Image &src, const Slice &src_slice) {
	return copy_region(&dest, &src, origin, Region { 0, 0, 0, src.width, src.height, src.depth }, dest_slice, src_slice);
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

// a slice of the image goes into a slice of the texture at an origin
TS_API tsBool tsDevice_setTexture_cTcOcScIcS(Device *self, Texture *texture, const Origin *dest_origin, const Slice *dest_slice, Image *image, const Slice *src_slice) {
	return texture != nullptr && texture->created && image != nullptr && ts_copy_slice(texture->image, *dest_origin, *dest_slice, *image, *src_slice);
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
	if(texture == nullptr || !texture->created || image == nullptr) return false;
	const Image &src = texture->image;
	if(!image->isCreated()) image->create(src.type, src.format, src.width, src.height, src.depth, src.layers);
	return ts_copy_slice(*image, ts_origin0, *dest_slice, texture->image, *src_slice);
}
TS_API tsBool tsDevice_getTexture_cTIcS(Device *self, Texture *texture, Image *image, const Slice *dest_slice) { return tsDevice_getTexture_cTcSIcS(self, texture, &ts_slice0, image, dest_slice); }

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
TS_API Sampler *tsDevice_createSampler_c(Device *self) { return tsDevice_createSampler_cSFSWMu(self, 0, 1, 1); }	// Point, Repeat, 1 as a Sampler starts
TS_API Sampler *tsDevice_createSampler_ccS(Device *self, const Sampler *sampler) {
	Sampler *ret = (sampler != nullptr) ? tsDevice_createSampler_cSFSWMu(self, sampler->filter, sampler->wrap_s, sampler->anisotropy) : nullptr;
	if(ret != nullptr) { ret->wrap_t = sampler->wrap_t; ret->wrap_r = sampler->wrap_r; }
	return ret;
}

TS_API BufferTable *tsDevice_createBufferTable_ccABb(Device *self, Buffer **buffers, uint32_t size, tsBool owner) {
	if(!self->created || size == 0) return nullptr;
	BufferTable *table = ts_device_object(self, new BufferTable());
	table->buffers.assign(buffers, buffers + size);
	table->owners.assign(size, owner != 0);
	table->created = true;
	return table;
}
TS_API BufferTable *tsDevice_createBufferTable_cu(Device *self, uint32_t size) {
	std::vector<Buffer*> buffers(size, nullptr);
	return tsDevice_createBufferTable_ccABb(self, buffers.data(), size, false);
}
TS_API BufferTable *tsDevice_createBufferTable_c(Device *self) { return tsDevice_createBufferTable_cu(self, 0); }

TS_API TextureTable *tsDevice_createTextureTable_cTTu(Device *self, uint32_t type, uint32_t size) {
	if(!self->created || type == Texture::Unknown || type > Texture::TypeCube || size == 0) return nullptr;
	TextureTable *table = ts_device_object(self, new TextureTable());
	table->type = type;
	table->textures.assign(size, nullptr);
	table->owners.assign(size, false);
	table->created = true;
	return table;
}
TS_API TextureTable *tsDevice_createTextureTable_c(Device *self) { return tsDevice_createTextureTable_cTTu(self, Texture::Unknown, 0); }

// a texture of the table's type goes into a slot the table has
TS_API tsBool tsDevice_setTextureTable_cTTuTb(Device *self, TextureTable *table, uint32_t index, Texture *texture, tsBool owner) {
	if(table == nullptr || index >= table->textures.size() || texture == nullptr || texture->type != table->type) return false;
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
	TextureTable *table = (size > 0 && textures[0] != nullptr) ? tsDevice_createTextureTable_cTTu(self, textures[0]->type, size) : nullptr;
	return (table != nullptr && tsDevice_setTextureTable_cTTucATb(self, table, 0, textures, size, owner)) ? table : nullptr;
}

TS_API Fence *tsDevice_createFence_c(Device *self) {
	if(!self->created) return nullptr;
	Fence *fence = ts_device_object(self, new Fence());
	fence->created = true;
	return fence;
}
TS_API Fence *tsDevice_createFence_cFF(Device *self, uint32_t flags) {
	Fence *fence = tsDevice_createFence_c(self);
	if(fence != nullptr) fence->flags = flags;
	return fence;
}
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

TS_API Query *tsDevice_createQuery_cQT(Device *self, uint32_t type) {
	if(!self->created || type == Query::Unknown || type > Query::Statistics) return nullptr;
	Query *query = ts_device_object(self, new Query());
	query->type = type;
	query->created = true;
	return query;
}
TS_API Query *tsDevice_createQuery_c(Device *self) { return tsDevice_createQuery_cQT(self, Query::Unknown); }

TS_API tsBool tsDevice_beginQuery(Device *self, Query *query) { return ts_query_begin(query); }
TS_API void tsDevice_endQuery(Device *self, Query *query) { ts_query_end(query); }

/*
 * Buffer and BufferTable
 */
TS_API Buffer *tsBuffer_new() { return new Buffer(); }
TS_DELETE(Buffer)
TS_API tsBool tsBuffer_isValidPtr(const Buffer *self) { return self != nullptr && self->device != nullptr; }
TS_POINTER(Buffer, Buffer)
TS_API tsBool tsBuffer_isOwnerPtr(const Buffer *self) { return self != nullptr; }
TS_API uint64_t tsBuffer_getSize(const Buffer *self) { return self->data.size(); }

TS_API BufferTable *tsBufferTable_new() { return new BufferTable(); }
TS_DELETE(BufferTable)
TS_API tsBool tsBufferTable_isValidPtr(const BufferTable *self) { return self != nullptr && self->created; }
TS_POINTER(BufferTable, BufferTable)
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

TS_API TextureTable *tsTextureTable_new() { return new TextureTable(); }
TS_DELETE(TextureTable)
TS_API tsBool tsTextureTable_isValidPtr(const TextureTable *self) { return self != nullptr && self->created; }
TS_POINTER(TextureTable, TextureTable)
TS_API tsBool tsTextureTable_isOwnerPtr(const TextureTable *self) { return self != nullptr; }
TS_API Texture *tsTextureTable_get(TextureTable *self, uint32_t index) { return (index < self->textures.size()) ? self->textures[index] : nullptr; }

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
TS_API void tsSampler_setAnisotropy(Sampler *self, uint32_t anisotropy) { self->anisotropy = std::min(std::max(anisotropy, 1u), 16u); }	// as createSampler keeps it
TS_API void tsSampler_setWrapModeS(Sampler *self, uint32_t mode) { self->wrap_s = mode; }
TS_API void tsSampler_setWrapModeT(Sampler *self, uint32_t mode) { self->wrap_t = mode; }
TS_API void tsSampler_setWrapModeR(Sampler *self, uint32_t mode) { self->wrap_r = mode; }
TS_API uint32_t tsSampler_getFilter(const Sampler *self) { return self->filter; }
TS_API uint32_t tsSampler_getAnisotropy(const Sampler *self) { return self->anisotropy; }
TS_API uint32_t tsSampler_getWrapModeS(const Sampler *self) { return self->wrap_s; }
TS_API uint32_t tsSampler_getWrapModeT(const Sampler *self) { return self->wrap_t; }
TS_API uint32_t tsSampler_getWrapModeR(const Sampler *self) { return self->wrap_r; }

/*
 * Fence and Query
 */
TS_API Fence *tsFence_new() { return new Fence(); }
TS_DELETE(Fence)
TS_API tsBool tsFence_isValidPtr(const Fence *self) { return self != nullptr && self->created; }
TS_POINTER(Fence, Fence)
TS_API tsBool tsFence_isOwnerPtr(const Fence *self) { return self != nullptr; }
TS_API tsBool tsFence_hasFlag(const Fence *self, uint32_t flags) { return (self->flags & flags) != 0; }

TS_API Query *tsQuery_new() { return new Query(); }
TS_DELETE(Query)
TS_API tsBool tsQuery_isValidPtr(const Query *self) { return self != nullptr; }
TS_POINTER(Query, Query)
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
