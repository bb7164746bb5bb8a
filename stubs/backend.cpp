// Stand-in for the Ixtevio engine library (IxtevioC): the backend interop classes (J14), D3D11*, D3D12*,
// MTL*, VK*, GL*, GLES*, WG*, CU*, HIP* and FU*. No graphics API is called. A cast of a Context, Device,
// Buffer or Texture to a backend class gives back the same object when it is created and its platform
// is that backend's, and null when not. The native handles a backend class reads are the stand-in's own
// ids: a number given to an object the first time it is read (a device's native device is its context's, so a
// context and the devices made over it read the same one), or the handle given to a create or a setter;
// native formats are the API's value for the object's Format (a few plain formats; 0 for others). The API
// states set on an object (a D3D12 resource state, a Vulkan access or layout, a Metal indirect flag) are
// kept for their getters. A backend buffer or texture created over a native handle is a copy of the
// stand-in object that handle names. A Fusion object is made over several objects of its class and keeps
// them and its mask of the objects in use.
#include "device.h"
#include "window.h"

#include <algorithm>
#include <map>
#include <mutex>

// what the stand-in keeps of an object for its backend, each under its kind: native handles and API states
enum : uint32_t {
	HandleContext, HandleDevice, HandleBuffer, HandleTexture, HandleFactory, HandleInstance, HandleAdapter,
	HandleQueue, HandleCommand, HandleStream, HandleDisplay, HandleVisual, HandleConfig, HandleSurface,
	HandleView, HandleShaderResourceView, HandleUnorderedAccessView, HandleRenderTargetView, HandleDepthStencilView,
	HandleInterop, HandleShared, HandleEvent, HandleShader, HandleBlob, HandleModule, HandleFunction, HandleLibrary,
	HandleRootSignature, HandleEncoder, HandleSamplerDescriptor, HandleImageDescriptor, HandleBufferDescriptor,
	HandleTracingDescriptor, HandleTexelDescriptor, HandleDescriptor, HandleFramebuffer, HandleRenderPass,
	HandleFence, HandleSemaphore, HandleStructure, HandleInstanceDesc, HandlePrimitiveDesc, HandleSwapChain,
	HandleRenderTarget, HandleDepthStencil, HandleColorImage, HandleColorImageView, HandleDepthImage,
	HandleDepthImageView, HandleColorTexture, HandleDepthTexture,
	StateContext, StateFamily, StateResource, StateTarget, StateIndirect, StateEncoder,
	HandleGeometry,	// the last: a tracing's geometry i, and a texture's mipmap level i, is HandleGeometry + i
};

static std::mutex ts_mutex;
static std::map<std::pair<const void*, uint32_t>, uintptr_t> ts_kept_values;
static std::map<std::pair<uint32_t, uintptr_t>, const void*> ts_issued;	// the object each id names
static uintptr_t ts_last_id = 0;

// the stand-in's native handle of an object: the one kept for it, else a new id, 1, 2, 3... in the order
// handles are first read
static uintptr_t ts_handle(const void *object, uint32_t kind) {
	if(object == nullptr) return 0;
	std::lock_guard<std::mutex> lock(ts_mutex);
	auto it = ts_kept_values.find(std::make_pair(object, kind));
	if(it != ts_kept_values.end()) return it->second;
	ts_issued[std::make_pair(kind, ++ts_last_id)] = object;
	return ts_kept_values[std::make_pair(object, kind)] = ts_last_id;
}

// a new native object of no stand-in object (a Metal encoder): a new id
static uintptr_t ts_new_handle() {
	std::lock_guard<std::mutex> lock(ts_mutex);
	return ++ts_last_id;
}

// a handle or a state set on an object, 0 when none is
static uintptr_t ts_kept(const void *object, uint32_t kind) {
	std::lock_guard<std::mutex> lock(ts_mutex);
	auto it = ts_kept_values.find(std::make_pair(object, kind));
	return (it != ts_kept_values.end()) ? it->second : 0;
}
static void ts_keep(const void *object, uint32_t kind, uintptr_t value) {
	std::lock_guard<std::mutex> lock(ts_mutex);
	ts_kept_values[std::make_pair(object, kind)] = value;
}

// the stand-in object a native handle it gave names, null for another handle
static const void *ts_object(uint32_t kind, uintptr_t handle) {
	std::lock_guard<std::mutex> lock(ts_mutex);
	auto it = ts_issued.find(std::make_pair(kind, handle));
	return (it != ts_issued.end()) ? it->second : nullptr;
}

// the native objects of a device are the ones of the context it was made over
static const void *ts_device_key(const Device *device) {
	return (device->context != nullptr) ? (const void*)device->context : (const void*)device;
}
static uintptr_t ts_device_handle(const Device *device) { return ts_handle(ts_device_key(device), HandleDevice); }

// a format as each API names it
enum : uint32_t { APIDXGI, APIVK, APIMTL, APIGL };
static const uint32_t ts_native_formats[][5] = {
	// Format         DXGI  VK   MTL  GL
	{ FormatRu8n,     61,   9,   10,  0x8229 },	// R8_UNORM, GL_R8
	{ FormatRu32,     42,   98,  53,  0x8236 },	// R32_UINT, GL_R32UI
	{ FormatRGBAu8n,  28,   37,  70,  0x8058 },	// R8G8B8A8_UNORM, GL_RGBA8
	{ FormatRGBAf32,  2,    109, 125, 0x8814 },	// R32G32B32A32_FLOAT, GL_RGBA32F
};
static uint32_t ts_native_format(uint32_t format, uint32_t api) {
	for(const auto &row : ts_native_formats) if(row[0] == format) return row[1 + api];
	return 0;
}
// the Format an API's format is (Unknown for others)
static uint32_t ts_format_of(uint32_t native, uint32_t api) {
	for(const auto &row : ts_native_formats) if(row[1 + api] == native) return row[0];
	return FormatUnknown;
}

// the CUDA and HIP array format of a format's components (CU_AD_FORMAT_*, HIP_AD_FORMAT_*)
static uint32_t ts_array_format(uint32_t format) {
	ImageFormatInfo info = ts_image_format(format);
	switch(info.component_size) {
		case 1: return info.is_signed ? 0x08 : 0x01;
		case 2: return info.is_float ? 0x10 : (info.is_signed ? 0x09 : 0x02);
		case 4: return info.is_float ? 0x20 : (info.is_signed ? 0x0a : 0x03);
	}
	return 0;
}

// the Device base constructor a backend device's constructors run before they cast
TS_API Device *tsDevice_new() { return new Device(); }

/*
 * The backend classes: each is the object of its base with the platform of its backend. A cast gives
 * back the object itself when it is created and its platform is the class's, null when not; its (bool)
 * is the base's; new makes an empty object of the platform, never created
 */
// created as the family says: a Target, Command, Compute or Tracing when a device made it, a Surface
// (which has no create step) always
template <class Type> static bool ts_created(const Type *ptr) { return ptr->created; }
static bool ts_created(const Target *ptr) { return ptr->device != nullptr; }
static bool ts_created(const Command *ptr) { return ptr->device != nullptr; }
static bool ts_created(const Compute *ptr) { return ptr->device != nullptr; }
static bool ts_created(const Tracing *ptr) { return ptr->device != nullptr; }
static bool ts_created(const Surface *ptr) { (void)ptr; return true; }

#define TS_BACKEND(CLASS, BASE, PLATFORM) \
	TS_API BASE *ts##CLASS##_cast##BASE##Ptr(BASE *ptr) { return (ptr != nullptr && ts_created(ptr) && ptr->platform == PLATFORM) ? ptr : nullptr; } \
	TS_API BASE *ts##CLASS##_new() { BASE *self = new BASE(); self->platform = PLATFORM; return self; } \
	TS_DELETE(CLASS) \
	TS_API tsBool ts##BASE##_isValidPtr(const BASE *self); \
	TS_API tsBool ts##CLASS##_isValidPtr(const BASE *self) { return ts##BASE##_isValidPtr(self); } \
	TS_API tsBool ts##CLASS##_isOwnerPtr(const BASE *self) { return self != nullptr; } \
	TS_POINTER(CLASS, BASE) \
	TS_DERIVED(CLASS, BASE, BASE)

TS_BACKEND(D3D11Context, Context, PlatformD3D11)
TS_BACKEND(D3D12Context, Context, PlatformD3D12)
TS_BACKEND(MTLContext, Context, PlatformMTL)
TS_BACKEND(VKContext, Context, PlatformVK)
TS_BACKEND(GLContext, Context, PlatformGL)
TS_BACKEND(GLESContext, Context, PlatformGLES)
TS_BACKEND(WGContext, Context, PlatformWG)
TS_BACKEND(CUContext, Context, PlatformCU)
TS_BACKEND(HIPContext, Context, PlatformHIP)

TS_BACKEND(D3D11Device, Device, PlatformD3D11)
TS_BACKEND(D3D12Device, Device, PlatformD3D12)
TS_BACKEND(MTLDevice, Device, PlatformMTL)
TS_BACKEND(VKDevice, Device, PlatformVK)

TS_BACKEND(D3D11Buffer, Buffer, PlatformD3D11)
TS_BACKEND(D3D12Buffer, Buffer, PlatformD3D12)
TS_BACKEND(MTLBuffer, Buffer, PlatformMTL)
TS_BACKEND(VKBuffer, Buffer, PlatformVK)
TS_BACKEND(GLBuffer, Buffer, PlatformGL)
TS_BACKEND(GLESBuffer, Buffer, PlatformGLES)
TS_BACKEND(CUBuffer, Buffer, PlatformCU)
TS_BACKEND(HIPBuffer, Buffer, PlatformHIP)
TS_BACKEND(FUBuffer, Buffer, PlatformFusion)

TS_BACKEND(D3D11Texture, Texture, PlatformD3D11)
TS_BACKEND(D3D12Texture, Texture, PlatformD3D12)
TS_BACKEND(MTLTexture, Texture, PlatformMTL)
TS_BACKEND(VKTexture, Texture, PlatformVK)
TS_BACKEND(GLTexture, Texture, PlatformGL)
TS_BACKEND(GLESTexture, Texture, PlatformGLES)
TS_BACKEND(CUTexture, Texture, PlatformCU)
TS_BACKEND(HIPTexture, Texture, PlatformHIP)
TS_BACKEND(FUTexture, Texture, PlatformFusion)

TS_BACKEND(D3D11Shader, Shader, PlatformD3D11)
TS_BACKEND(D3D12Shader, Shader, PlatformD3D12)
TS_BACKEND(MTLShader, Shader, PlatformMTL)
TS_BACKEND(VKShader, Shader, PlatformVK)
TS_BACKEND(GLShader, Shader, PlatformGL)
TS_BACKEND(GLESShader, Shader, PlatformGLES)
TS_BACKEND(CUShader, Shader, PlatformCU)
TS_BACKEND(HIPShader, Shader, PlatformHIP)
TS_BACKEND(FUShader, Shader, PlatformFusion)

TS_BACKEND(D3D11Surface, Surface, PlatformD3D11)
TS_BACKEND(D3D12Surface, Surface, PlatformD3D12)
TS_BACKEND(MTLSurface, Surface, PlatformMTL)
TS_BACKEND(VKSurface, Surface, PlatformVK)
TS_BACKEND(GLSurface, Surface, PlatformGL)
TS_BACKEND(GLESSurface, Surface, PlatformGLES)

TS_BACKEND(D3D11Target, Target, PlatformD3D11)
TS_BACKEND(D3D12Target, Target, PlatformD3D12)
TS_BACKEND(MTLTarget, Target, PlatformMTL)
TS_BACKEND(VKTarget, Target, PlatformVK)
TS_BACKEND(GLTarget, Target, PlatformGL)
TS_BACKEND(GLESTarget, Target, PlatformGLES)
TS_BACKEND(FUTarget, Target, PlatformFusion)

TS_BACKEND(D3D12Command, Command, PlatformD3D12)
TS_BACKEND(MTLCommand, Command, PlatformMTL)
TS_BACKEND(VKCommand, Command, PlatformVK)
TS_BACKEND(FUCommand, Command, PlatformFusion)

TS_BACKEND(D3D12Compute, Compute, PlatformD3D12)
TS_BACKEND(MTLCompute, Compute, PlatformMTL)
TS_BACKEND(VKCompute, Compute, PlatformVK)
TS_BACKEND(FUCompute, Compute, PlatformFusion)

TS_BACKEND(D3D12Kernel, Kernel, PlatformD3D12)
TS_BACKEND(MTLKernel, Kernel, PlatformMTL)
TS_BACKEND(FUKernel, Kernel, PlatformFusion)

TS_BACKEND(D3D12Pipeline, Pipeline, PlatformD3D12)
TS_BACKEND(MTLPipeline, Pipeline, PlatformMTL)
TS_BACKEND(FUPipeline, Pipeline, PlatformFusion)

TS_BACKEND(D3D12Tracing, Tracing, PlatformD3D12)
TS_BACKEND(MTLTracing, Tracing, PlatformMTL)
TS_BACKEND(VKTracing, Tracing, PlatformVK)
TS_BACKEND(FUTracing, Tracing, PlatformFusion)

TS_BACKEND(D3D12Traversal, Traversal, PlatformD3D12)
TS_BACKEND(FUTraversal, Traversal, PlatformFusion)

TS_BACKEND(VKFence, Fence, PlatformVK)
TS_BACKEND(FUFence, Fence, PlatformFusion)

TS_BACKEND(FUQuery, Query, PlatformFusion)

TS_BACKEND(MTLSampler, Sampler, PlatformMTL)
TS_BACKEND(FUSampler, Sampler, PlatformFusion)

/*
 * Contexts: a create over the API's objects made outside keeps their handles as the context's own
 */
static bool ts_context_create(Context *self, std::initializer_list<std::pair<uint32_t, const void*>> handles) {
	for(const auto &handle : handles) if(handle.second != nullptr) ts_keep(self, handle.first, (uintptr_t)handle.second);
	self->created = true;	// its platform is its class's
	return true;
}
TS_API tsBool tsD3D11Context_create(Context *self, void *device) { return ts_context_create(self, { { HandleDevice, device } }); }
TS_API tsBool tsD3D12Context_create(Context *self, void *device, void *queue) { return ts_context_create(self, { { HandleDevice, device }, { HandleQueue, queue } }); }
TS_API tsBool tsMTLContext_create(Context *self, void *device, void *queue) { return ts_context_create(self, { { HandleDevice, device }, { HandleQueue, queue } }); }
TS_API tsBool tsWGContext_create(Context *self, void *instance, void *adapter, void *device) {
	return ts_context_create(self, { { HandleInstance, instance }, { HandleAdapter, adapter }, { HandleDevice, device } });
}
TS_API tsBool tsGLContext_create(Context *self, void *context) { return ts_context_create(self, { { HandleContext, context } }); }
TS_API tsBool tsGLESContext_create(Context *self, void *context) { return ts_context_create(self, { { HandleContext, context } }); }
// the loader function given is the one the library reads; the queue family is kept, the queue index read by nothing
static void *ts_vk_instance_proc = nullptr;
TS_API tsBool tsVKContext_create(Context *self, void *instance, void *func, void *adapter, void *device, uint32_t family, uint32_t index) {
	if(func != nullptr) ts_vk_instance_proc = func;
	ts_keep(self, StateFamily, family);
	return ts_context_create(self, { { HandleInstance, instance }, { HandleAdapter, adapter }, { HandleDevice, device } });
}

TS_API void *tsD3D11Context_getDevice(const Context *self) { return (void*)ts_handle(self, HandleDevice); }
TS_API void *tsD3D11Context_getD3D11Context(const Context *self) { return (void*)ts_handle(self, HandleCommand); }	// the immediate context
TS_API void *tsD3D11Context_getFactory(const Context *self) { return (void*)ts_handle(self, HandleFactory); }
TS_API void *tsD3D12Context_getDevice(const Context *self) { return (void*)ts_handle(self, HandleDevice); }
TS_API void *tsD3D12Context_getQueue(const Context *self) { return (void*)ts_handle(self, HandleQueue); }
TS_API void *tsD3D12Context_getCommand(const Context *self) { return (void*)ts_handle(self, HandleCommand); }
TS_API void *tsD3D12Context_getFactory(const Context *self) { return (void*)ts_handle(self, HandleFactory); }
TS_API void *tsMTLContext_getDevice(const Context *self) { return (void*)ts_handle(self, HandleDevice); }
TS_API void *tsMTLContext_getQueue(const Context *self) { return (void*)ts_handle(self, HandleQueue); }
TS_API void *tsMTLContext_getCommand(const Context *self) { return (void*)ts_handle(self, HandleCommand); }
TS_API void *tsVKContext_getDevice(const Context *self) { return (void*)ts_handle(self, HandleDevice); }
TS_API void *tsVKContext_getInstance(const Context *self) { return (void*)ts_handle(self, HandleInstance); }
TS_API void *tsVKContext_getAdapter(const Context *self) { return (void*)ts_handle(self, HandleAdapter); }
TS_API void *tsVKContext_getQueue(const Context *self) { return (void*)ts_handle(self, HandleQueue); }
TS_API void *tsVKContext_getCommand(const Context *self) { return (void*)ts_handle(self, HandleCommand); }
TS_API uint32_t tsVKContext_getFamily(const Context *self) { return (uint32_t)ts_kept(self, StateFamily); }
// one queue, of the context's family, for graphics, compute and transfer (VK_QUEUE_*_BIT)
TS_API uint32_t tsVKContext_getNumQueues(const Context *self) { return 1; }
TS_API uint32_t tsVKContext_getQueueFamily(const Context *self, uint32_t index) { return (index == 0) ? tsVKContext_getFamily(self) : ~0u; }
TS_API uint32_t tsVKContext_getQueueFlags(const Context *self, uint32_t index) { return (index == 0) ? 0x7 : 0; }
TS_API void *tsWGContext_getDevice(const Context *self) { return (void*)ts_handle(self, HandleDevice); }
TS_API void *tsWGContext_getInstance(const Context *self) { return (void*)ts_handle(self, HandleInstance); }
TS_API void *tsWGContext_getAdapter(const Context *self) { return (void*)ts_handle(self, HandleAdapter); }
TS_API void *tsGLContext_getGLContext(const Context *self) { return (void*)ts_handle(self, HandleContext); }
TS_API void *tsGLContext_getGLDisplay(const Context *self) { return (void*)ts_handle(self, HandleDisplay); }
TS_API void *tsGLContext_getGLVisual(const Context *self) { return (void*)ts_handle(self, HandleVisual); }
TS_API void *tsGLContext_getGLConfig(const Context *self) { return (void*)ts_handle(self, HandleConfig); }
TS_API void *tsGLContext_getGLSurface(const Context *self) { return (void*)ts_handle(self, HandleSurface); }
TS_API void *tsGLESContext_getGLESContext(const Context *self) { return (void*)ts_handle(self, HandleContext); }
TS_API void *tsGLESContext_getGLESDisplay(const Context *self) { return (void*)ts_handle(self, HandleDisplay); }
TS_API void *tsGLESContext_getGLESConfig(const Context *self) { return (void*)ts_handle(self, HandleConfig); }
// a CUDA or HIP device is the ordinal the context was made for
TS_API int32_t tsCUContext_getDevice(const Context *self) { return (int32_t)self->index; }
TS_API void *tsCUContext_getCUContext(const Context *self) { return (void*)ts_handle(self, HandleContext); }
TS_API void *tsCUContext_getStream(const Context *self) { return (void*)ts_handle(self, HandleStream); }
TS_API int32_t tsHIPContext_getDevice(const Context *self) { return (int32_t)self->index; }
TS_API void *tsHIPContext_getHIPContext(const Context *self) { return (void*)ts_handle(self, HandleContext); }
TS_API void *tsHIPContext_getStream(const Context *self) { return (void*)ts_handle(self, HandleStream); }

// an API's result is an error: a failed HRESULT (negative), any other API's result but its 0 success
TS_API tsBool tsD3D11Context_error(uint32_t result) { return (int32_t)result < 0; }
TS_API tsBool tsD3D12Context_error(uint32_t result) { return (int32_t)result < 0; }
TS_API tsBool tsVKContext_error(uint32_t result) { return result != 0; }
TS_API tsBool tsGLContext_error(uint32_t result) { return result != 0; }
TS_API tsBool tsGLESContext_error(uint32_t result) { return result != 0; }
TS_API tsBool tsCUContext_error(uint32_t result) { return result != 0; }
TS_API tsBool tsHIPContext_error(uint32_t result) { return result != 0; }

// no API library is loaded: no function of one is found, no GL context is current and WebGPU does not open
TS_API void *tsD3D11Context_getProcAddress(const char *name) { return nullptr; }
TS_API void *tsD3D12Context_getProcAddress(const char *name) { return nullptr; }
TS_API void *tsVKContext_getProcAddress(const char *name) { return nullptr; }
TS_API void *tsVKContext_getDeviceProcAddress() { return nullptr; }
TS_API void *tsVKContext_getInstanceProcAddress() { return ts_vk_instance_proc; }
TS_API void *tsGLContext_getProcAddress(const char *name) { return nullptr; }
TS_API void *tsGLESContext_getProcAddress(const char *name) { return nullptr; }
TS_API void *tsCUContext_getProcAddress(const char *name) { return nullptr; }
TS_API void *tsHIPContext_getProcAddress(const char *name) { return nullptr; }
TS_API tsBool tsGLContext_check() { return false; }
TS_API tsBool tsGLESContext_check() { return false; }
TS_API tsBool tsWGContext_open(void *instance, void *adapter, void *device) { return false; }

// no Vulkan instance or device is made (no graphics API is called): the extensions and features asked for are not kept
TS_API void tsVKContext_addContextExtension(const char *name) { }
TS_API void tsVKContext_addAdapterExtension(const char *name) { }
TS_API void tsVKContext_addAdapterFeatures(void *features) { }

// the Metal encoder in use: a compute, tracing or blit encoder goes on while one of its kind is asked for,
// a render encoder (a new pass) and one of another kind end it and begin a new one
enum : uint32_t { EncoderNone, EncoderRender, EncoderCompute, EncoderTracing, EncoderBlit };
static void *ts_encoder(const void *key, uint32_t kind) {
	if(kind == EncoderRender || ts_kept(key, StateEncoder) != kind) {
		ts_keep(key, StateEncoder, kind);
		ts_keep(key, HandleEncoder, ts_new_handle());
	}
	return (void*)ts_kept(key, HandleEncoder);
}
static void ts_end_encoder(const void *key) {
	ts_keep(key, StateEncoder, EncoderNone);
	ts_keep(key, HandleEncoder, 0);
}
TS_API void *tsMTLContext_getEncoder(const Context *self) { return (void*)ts_kept(self, HandleEncoder); }
TS_API void *tsMTLContext_getRenderEncoder(const Context *self, void *descriptor) { return ts_encoder(self, EncoderRender); }
TS_API void *tsMTLContext_getComputeEncoder(const Context *self) { return ts_encoder(self, EncoderCompute); }
TS_API void *tsMTLContext_getTracingEncoder(const Context *self) { return ts_encoder(self, EncoderTracing); }
TS_API void *tsMTLContext_getBlitEncoder(const Context *self) { return ts_encoder(self, EncoderBlit); }
TS_API void tsMTLContext_endEncoder(const Context *self) { ts_end_encoder(self); }

/*
 * Devices: their native objects and encoders are their context's
 */
TS_API Device *tsDevice_new_C(Context *context);
TS_API Surface *tsWindow_getSurface(void *window);

// a backend device is made as a Device over a context of its platform; over another one it is never created
static Device *ts_backend_device(Context *context, uint32_t platform) {
	Device *self = tsDevice_new_C((context != nullptr && context->platform == platform) ? context : nullptr);
	self->platform = platform;
	return self;
}
// the context of a backend surface, null for another surface
static Context *ts_surface_context(const Surface *surface) { return (surface != nullptr) ? (Context*)ts_kept(surface, StateContext) : nullptr; }

#define TS_BACKEND_DEVICE(CLASS, PLATFORM) \
	TS_API Device *ts##CLASS##_new_C(Context *context) { return ts_backend_device(context, PLATFORM); } \
	TS_API Device *ts##CLASS##_new_S(const Surface *surface) { return ts_backend_device(ts_surface_context(surface), PLATFORM); } \
	TS_API Device *ts##CLASS##_new_W(void *window) { return ts##CLASS##_new_S((window != nullptr) ? tsWindow_getSurface(window) : nullptr); }

TS_BACKEND_DEVICE(D3D11Device, PlatformD3D11)
TS_BACKEND_DEVICE(D3D12Device, PlatformD3D12)
TS_BACKEND_DEVICE(MTLDevice, PlatformMTL)
TS_BACKEND_DEVICE(VKDevice, PlatformVK)

TS_API void *tsD3D11Device_getD3D11Device(const Device *self) { return (void*)ts_device_handle(self); }
TS_API void *tsD3D11Device_getCommand(const Device *self) { return (void*)ts_handle(ts_device_key(self), HandleCommand); }
TS_API void *tsD3D12Device_getD3D12Device(const Device *self) { return (void*)ts_device_handle(self); }
TS_API void *tsD3D12Device_getQueue(const Device *self) { return (void*)ts_handle(ts_device_key(self), HandleQueue); }
TS_API void *tsD3D12Device_getCommand(const Device *self) { return (void*)ts_handle(ts_device_key(self), HandleCommand); }
TS_API void *tsMTLDevice_getMTLDevice(const Device *self) { return (void*)ts_device_handle(self); }
TS_API void *tsMTLDevice_getQueue(const Device *self) { return (void*)ts_handle(ts_device_key(self), HandleQueue); }
TS_API void *tsMTLDevice_getCommand(const Device *self) { return (void*)ts_handle(ts_device_key(self), HandleCommand); }
TS_API void *tsMTLDevice_getEncoder(const Device *self) { return (void*)ts_kept(ts_device_key(self), HandleEncoder); }
TS_API void *tsMTLDevice_getRenderEncoder(const Device *self, void *descriptor) { return ts_encoder(ts_device_key(self), EncoderRender); }
TS_API void *tsMTLDevice_getComputeEncoder(const Device *self) { return ts_encoder(ts_device_key(self), EncoderCompute); }
TS_API void *tsMTLDevice_getTracingEncoder(const Device *self) { return ts_encoder(ts_device_key(self), EncoderTracing); }
TS_API void *tsMTLDevice_getBlitEncoder(const Device *self) { return ts_encoder(ts_device_key(self), EncoderBlit); }
TS_API void tsMTLDevice_endEncoder(const Device *self) { ts_end_encoder(ts_device_key(self)); }
TS_API void *tsVKDevice_getVKDevice(const Device *self) { return (void*)ts_device_handle(self); }
TS_API void *tsVKDevice_getInstance(const Device *self) { return (void*)ts_handle(ts_device_key(self), HandleInstance); }
TS_API void *tsVKDevice_getAdapter(const Device *self) { return (void*)ts_handle(ts_device_key(self), HandleAdapter); }
TS_API void *tsVKDevice_getQueue(const Device *self) { return (void*)ts_handle(ts_device_key(self), HandleQueue); }
TS_API void *tsVKDevice_getCommand(const Device *self) { return (void*)ts_handle(ts_device_key(self), HandleCommand); }
TS_API uint32_t tsVKDevice_getFamily(const Device *self) { return (uint32_t)ts_kept(ts_device_key(self), StateFamily); }

// a barrier the device records is the resource's new state
TS_API void tsD3D12Device_setBufferState(Device *self, Buffer *buffer, uint32_t state) { ts_keep(buffer, StateResource, state); }
TS_API void tsD3D12Device_setTextureState(Device *self, Texture *texture, uint32_t state) { ts_keep(texture, StateResource, state); }
TS_API void tsVKDevice_setBufferAccess(Device *self, Buffer *buffer, uint32_t access) { ts_keep(buffer, StateResource, access); }
TS_API void tsVKDevice_setTextureLayout(Device *self, Texture *texture, uint32_t layout) { ts_keep(texture, StateResource, layout); }

// the stand-in's memory is host memory: one type (index 0) that is device local, host visible, coherent and
// cached (VK_MEMORY_PROPERTY_*_BIT)
enum : uint32_t { MemoryProperties = 0xf };
TS_API uint32_t tsVKDevice_getMemoryIndex(const Device *self, uint32_t types, uint32_t flags) { return ((types & 1) != 0 && (flags & ~MemoryProperties) == 0) ? 0 : ~0u; }
TS_API tsBool tsVKDevice_hasMemoryType(const Device *self, uint32_t flags) { return (flags & ~MemoryProperties) == 0; }

// a Vulkan fence or semaphore the stand-in gave names a Fence: a signal sets its Signaled flag, a wait on a
// semaphore consumes it, a wait on a fence answers it (nothing else would signal it) and resets it if asked
static Fence *ts_fence(uint32_t kind, void *handle) { return (Fence*)ts_object(kind, (uintptr_t)handle); }
TS_API void tsVKDevice_signalSemaphore(Device *self, void *semaphore) {
	Fence *fence = ts_fence(HandleSemaphore, semaphore);
	if(fence != nullptr) fence->flags |= Fence::FlagSignaled;
}
TS_API void tsVKDevice_waitSemaphore(Device *self, void *semaphore, uint32_t mask) {
	Fence *fence = ts_fence(HandleSemaphore, semaphore);
	if(fence != nullptr) fence->flags &= ~Fence::FlagSignaled;
}
TS_API tsBool tsVKDevice_signalVKFence(Device *self, void *handle) {
	Fence *fence = ts_fence(HandleFence, handle);
	if(fence == nullptr) return false;
	fence->flags |= Fence::FlagSignaled;
	return true;
}
TS_API tsBool tsVKDevice_waitVKFence(Device *self, void *handle, uint64_t timeout, tsBool reset) {
	Fence *fence = ts_fence(HandleFence, handle);
	if(fence == nullptr || (fence->flags & Fence::FlagSignaled) == 0) return false;
	if(reset) fence->flags &= ~Fence::FlagSignaled;
	return true;
}

/*
 * Surfaces: made over a context of their backend, whose native objects they read; the swap chain, the
 * images and the views are the application's, set on the surface (0 until they are); the native formats
 * are the ones of the surface's color and depth formats
 */
static Surface *ts_backend_surface(Context *context, uint32_t platform) {
	Surface *self = new Surface();
	self->platform = platform;
	ts_keep(self, StateContext, (uintptr_t)context);
	return self;
}
TS_API Surface *tsD3D11Surface_new_D3D11C(Context *context) { return ts_backend_surface(context, PlatformD3D11); }
TS_API Surface *tsD3D12Surface_new_D3D12C(Context *context) { return ts_backend_surface(context, PlatformD3D12); }
TS_API Surface *tsMTLSurface_new_M(Context *context) { return ts_backend_surface(context, PlatformMTL); }
TS_API Surface *tsVKSurface_new_V(Context *context) { return ts_backend_surface(context, PlatformVK); }
TS_API Surface *tsGLSurface_new_G(Context *context) { return ts_backend_surface(context, PlatformGL); }
TS_API Surface *tsGLESSurface_new_G(Context *context) { return ts_backend_surface(context, PlatformGLES); }

TS_API void *tsD3D11Surface_getFactory(const Surface *self) { return (void*)ts_handle(ts_surface_context(self), HandleFactory); }
TS_API void *tsD3D11Surface_getDevice(const Surface *self) { return (void*)ts_handle(ts_surface_context(self), HandleDevice); }
TS_API void *tsD3D11Surface_getContext(const Surface *self) { return (void*)ts_handle(ts_surface_context(self), HandleCommand); }
TS_API void tsD3D11Surface_setSwapChain(Surface *self, void *swap_chain) { ts_keep(self, HandleSwapChain, (uintptr_t)swap_chain); }
TS_API void *tsD3D11Surface_getSwapChain(const Surface *self) { return (void*)ts_kept(self, HandleSwapChain); }
TS_API void tsD3D11Surface_setRenderTarget(Surface *self, void *render_target) { ts_keep(self, HandleRenderTarget, (uintptr_t)render_target); }
TS_API void *tsD3D11Surface_getRenderTarget(const Surface *self) { return (void*)ts_kept(self, HandleRenderTarget); }
TS_API void tsD3D11Surface_setDepthStencil(Surface *self, void *depth_stencil) { ts_keep(self, HandleDepthStencil, (uintptr_t)depth_stencil); }
TS_API void *tsD3D11Surface_getDepthStencil(const Surface *self) { return (void*)ts_kept(self, HandleDepthStencil); }
TS_API void tsD3D11Surface_setRenderTargetView(Surface *self, void *view) { ts_keep(self, HandleRenderTargetView, (uintptr_t)view); }
TS_API void *tsD3D11Surface_getRenderTargetView(const Surface *self) { return (void*)ts_kept(self, HandleRenderTargetView); }
TS_API void tsD3D11Surface_setDepthStencilView(Surface *self, void *view) { ts_keep(self, HandleDepthStencilView, (uintptr_t)view); }
TS_API void *tsD3D11Surface_getDepthStencilView(const Surface *self) { return (void*)ts_kept(self, HandleDepthStencilView); }
TS_API uint32_t tsD3D11Surface_getColorDXGIFormat(const Surface *self) { return ts_native_format(self->color_format, APIDXGI); }
TS_API uint32_t tsD3D11Surface_getDepthDXGIFormat(const Surface *self) { return ts_native_format(self->depth_format, APIDXGI); }

TS_API void *tsD3D12Surface_getFactory(const Surface *self) { return (void*)ts_handle(ts_surface_context(self), HandleFactory); }
TS_API void *tsD3D12Surface_getDevice(const Surface *self) { return (void*)ts_handle(ts_surface_context(self), HandleDevice); }
TS_API void *tsD3D12Surface_getQueue(const Surface *self) { return (void*)ts_handle(ts_surface_context(self), HandleQueue); }
TS_API void *tsD3D12Surface_getCommand(const Surface *self) { return (void*)ts_handle(ts_surface_context(self), HandleCommand); }
TS_API void tsD3D12Surface_setSwapChain(Surface *self, void *swap_chain) { ts_keep(self, HandleSwapChain, (uintptr_t)swap_chain); }
TS_API void *tsD3D12Surface_getSwapChain(const Surface *self) { return (void*)ts_kept(self, HandleSwapChain); }
TS_API void tsD3D12Surface_setRenderTarget(Surface *self, void *render_target) { ts_keep(self, HandleRenderTarget, (uintptr_t)render_target); }
TS_API void *tsD3D12Surface_getRenderTarget(const Surface *self) { return (void*)ts_kept(self, HandleRenderTarget); }
TS_API void tsD3D12Surface_setDepthStencil(Surface *self, void *depth_stencil) { ts_keep(self, HandleDepthStencil, (uintptr_t)depth_stencil); }
TS_API void *tsD3D12Surface_getDepthStencil(const Surface *self) { return (void*)ts_kept(self, HandleDepthStencil); }
TS_API void tsD3D12Surface_setRenderTargetView(Surface *self, uint64_t view) { ts_keep(self, HandleRenderTargetView, view); }
TS_API uint64_t tsD3D12Surface_getRenderTargetView(const Surface *self) { return ts_kept(self, HandleRenderTargetView); }
TS_API void tsD3D12Surface_setDepthStencilView(Surface *self, uint64_t view) { ts_keep(self, HandleDepthStencilView, view); }
TS_API uint64_t tsD3D12Surface_getDepthStencilView(const Surface *self) { return ts_kept(self, HandleDepthStencilView); }
TS_API uint32_t tsD3D12Surface_getColorDXGIFormat(const Surface *self) { return ts_native_format(self->color_format, APIDXGI); }
TS_API uint32_t tsD3D12Surface_getDepthDXGIFormat(const Surface *self) { return ts_native_format(self->depth_format, APIDXGI); }

TS_API void *tsMTLSurface_getDevice(const Surface *self) { return (void*)ts_handle(ts_surface_context(self), HandleDevice); }
TS_API void *tsMTLSurface_getQueue(const Surface *self) { return (void*)ts_handle(ts_surface_context(self), HandleQueue); }
TS_API void *tsMTLSurface_getCommand(const Surface *self) { return (void*)ts_handle(ts_surface_context(self), HandleCommand); }
TS_API void tsMTLSurface_setDescriptor(Surface *self, void *descriptor) { ts_keep(self, HandleDescriptor, (uintptr_t)descriptor); }
TS_API void *tsMTLSurface_getDescriptor(const Surface *self) { return (void*)ts_kept(self, HandleDescriptor); }
TS_API uint32_t tsMTLSurface_getColorPixelFormat(const Surface *self) { return ts_native_format(self->color_format, APIMTL); }
TS_API uint32_t tsMTLSurface_getDepthPixelFormat(const Surface *self) { return ts_native_format(self->depth_format, APIMTL); }

TS_API void *tsVKSurface_getInstance(const Surface *self) { return (void*)ts_handle(ts_surface_context(self), HandleInstance); }
TS_API void *tsVKSurface_getAdapter(const Surface *self) { return (void*)ts_handle(ts_surface_context(self), HandleAdapter); }
TS_API void *tsVKSurface_getDevice(const Surface *self) { return (void*)ts_handle(ts_surface_context(self), HandleDevice); }
TS_API void *tsVKSurface_getQueue(const Surface *self) { return (void*)ts_handle(ts_surface_context(self), HandleQueue); }
TS_API void *tsVKSurface_getCommand(const Surface *self) { return (void*)ts_handle(ts_surface_context(self), HandleCommand); }
TS_API uint32_t tsVKSurface_getFamily(const Surface *self) { return (uint32_t)ts_kept(ts_surface_context(self), StateFamily); }
TS_API void tsVKSurface_setRenderPass(Surface *self, void *render_pass) { ts_keep(self, HandleRenderPass, (uintptr_t)render_pass); }
TS_API void *tsVKSurface_getRenderPass(const Surface *self) { return (void*)ts_kept(self, HandleRenderPass); }
TS_API void tsVKSurface_setFramebuffer(Surface *self, void *framebuffer) { ts_keep(self, HandleFramebuffer, (uintptr_t)framebuffer); }
TS_API void *tsVKSurface_getFramebuffer(const Surface *self) { return (void*)ts_kept(self, HandleFramebuffer); }
TS_API void tsVKSurface_setColorImage(Surface *self, void *image) { ts_keep(self, HandleColorImage, (uintptr_t)image); }
TS_API void *tsVKSurface_getColorImage(const Surface *self) { return (void*)ts_kept(self, HandleColorImage); }
TS_API void tsVKSurface_setColorImageView(Surface *self, void *view) { ts_keep(self, HandleColorImageView, (uintptr_t)view); }
TS_API void *tsVKSurface_getColorImageView(const Surface *self) { return (void*)ts_kept(self, HandleColorImageView); }
TS_API void tsVKSurface_setDepthImage(Surface *self, void *image) { ts_keep(self, HandleDepthImage, (uintptr_t)image); }
TS_API void *tsVKSurface_getDepthImage(const Surface *self) { return (void*)ts_kept(self, HandleDepthImage); }
TS_API void tsVKSurface_setDepthImageView(Surface *self, void *view) { ts_keep(self, HandleDepthImageView, (uintptr_t)view); }
TS_API void *tsVKSurface_getDepthImageView(const Surface *self) { return (void*)ts_kept(self, HandleDepthImageView); }
TS_API uint32_t tsVKSurface_getColorPixelFormat(const Surface *self) { return ts_native_format(self->color_format, APIVK); }
TS_API uint32_t tsVKSurface_getDepthPixelFormat(const Surface *self) { return ts_native_format(self->depth_format, APIVK); }

TS_API void *tsGLSurface_getContext(const Surface *self) { return (void*)ts_handle(ts_surface_context(self), HandleContext); }
TS_API void tsGLSurface_setFramebufferID(Surface *self, uint32_t id) { ts_keep(self, HandleFramebuffer, id); }
TS_API uint32_t tsGLSurface_getFramebufferID(const Surface *self) { return (uint32_t)ts_kept(self, HandleFramebuffer); }
TS_API void tsGLSurface_setColorTextureID(Surface *self, uint32_t id) { ts_keep(self, HandleColorTexture, id); }
TS_API uint32_t tsGLSurface_getColorTextureID(const Surface *self) { return (uint32_t)ts_kept(self, HandleColorTexture); }
TS_API void tsGLSurface_setDepthTextureID(Surface *self, uint32_t id) { ts_keep(self, HandleDepthTexture, id); }
TS_API uint32_t tsGLSurface_getDepthTextureID(const Surface *self) { return (uint32_t)ts_kept(self, HandleDepthTexture); }
TS_API uint32_t tsGLSurface_getColorInternalFormat(const Surface *self) { return ts_native_format(self->color_format, APIGL); }
TS_API uint32_t tsGLSurface_getDepthInternalFormat(const Surface *self) { return ts_native_format(self->depth_format, APIGL); }

TS_API void *tsGLESSurface_getContext(const Surface *self) { return (void*)ts_handle(ts_surface_context(self), HandleContext); }
TS_API void tsGLESSurface_setFramebufferID(Surface *self, uint32_t id) { ts_keep(self, HandleFramebuffer, id); }
TS_API uint32_t tsGLESSurface_getFramebufferID(const Surface *self) { return (uint32_t)ts_kept(self, HandleFramebuffer); }
TS_API void tsGLESSurface_setColorTextureID(Surface *self, uint32_t id) { ts_keep(self, HandleColorTexture, id); }
TS_API uint32_t tsGLESSurface_getColorTextureID(const Surface *self) { return (uint32_t)ts_kept(self, HandleColorTexture); }
TS_API void tsGLESSurface_setDepthTextureID(Surface *self, uint32_t id) { ts_keep(self, HandleDepthTexture, id); }
TS_API uint32_t tsGLESSurface_getDepthTextureID(const Surface *self) { return (uint32_t)ts_kept(self, HandleDepthTexture); }
TS_API uint32_t tsGLESSurface_getColorInternalFormat(const Surface *self) { return ts_native_format(self->color_format, APIGL); }
TS_API uint32_t tsGLESSurface_getDepthInternalFormat(const Surface *self) { return ts_native_format(self->depth_format, APIGL); }

/*
 * Buffers: their memory is the bytes the stand-in keeps (its address is their device and shared address)
 */
// created over a native buffer of its platform that the stand-in gave: a copy of that buffer (its first size
// bytes, all of it for 0) on its device, whose handle it keeps; false for another handle
static bool ts_buffer_create(Buffer *self, uint32_t flags, uintptr_t handle, uint64_t size) {
	const Buffer *buffer = (const Buffer*)ts_object(HandleBuffer, handle);
	if(buffer == nullptr || buffer->platform != self->platform || size > buffer->data.size()) return false;
	self->device = buffer->device;
	self->flags = flags;
	self->format = buffer->format;
	self->data.assign(buffer->data.begin(), buffer->data.begin() + ((size != 0) ? size : buffer->data.size()));
	self->created = true;
	ts_keep(self, HandleBuffer, handle);
	return true;
}
static void *ts_buffer_memory(const Buffer *self) { return self->data.empty() ? nullptr : (void*)self->data.data(); }

TS_API tsBool tsD3D11Buffer_create(Buffer *self, uint32_t flags, void *buffer) { return ts_buffer_create(self, flags, (uintptr_t)buffer, 0); }
TS_API void *tsD3D11Buffer_getD3D11Buffer(const Buffer *self) { return (void*)ts_handle(self, HandleBuffer); }
TS_API void *tsD3D11Buffer_getShaderResourceView(const Buffer *self) { return (void*)ts_handle(self, HandleShaderResourceView); }
TS_API void *tsD3D11Buffer_getUnorderedAccessView(const Buffer *self) { return (void*)ts_handle(self, HandleUnorderedAccessView); }
TS_API void *tsD3D11Buffer_getInteropHandle(const Buffer *self) { return (void*)ts_handle(self, HandleInterop); }

TS_API tsBool tsD3D12Buffer_create(Buffer *self, uint32_t flags, void *buffer, uint32_t state) {
	if(!ts_buffer_create(self, flags, (uintptr_t)buffer, 0)) return false;
	ts_keep(self, StateResource, state);
	return true;
}
TS_API void *tsD3D12Buffer_getD3D12Buffer(const Buffer *self) { return (void*)ts_handle(self, HandleBuffer); }
TS_API uint64_t tsD3D12Buffer_getBufferAddress(const Buffer *self) { return (uint64_t)ts_buffer_memory(self); }
TS_API void tsD3D12Buffer_setBufferState(Buffer *self, uint32_t state) { ts_keep(self, StateResource, state); }
TS_API uint32_t tsD3D12Buffer_getBufferState(const Buffer *self) { return (uint32_t)ts_kept(self, StateResource); }
TS_API uint64_t tsD3D12Buffer_getShaderResourceView(const Buffer *self) { return ts_handle(self, HandleShaderResourceView); }
TS_API uint64_t tsD3D12Buffer_getUnorderedAccessView(const Buffer *self) { return ts_handle(self, HandleUnorderedAccessView); }
TS_API void *tsD3D12Buffer_getSharedHandle(const Buffer *self) { return (void*)ts_handle(self, HandleShared); }
TS_API void *tsD3D12Buffer_getInteropHandle(const Buffer *self) { return (void*)ts_handle(self, HandleInterop); }

TS_API tsBool tsMTLBuffer_create(Buffer *self, uint32_t flags, void *buffer) { return ts_buffer_create(self, flags, (uintptr_t)buffer, 0); }
TS_API void *tsMTLBuffer_getMTLBuffer(const Buffer *self) { return (void*)ts_handle(self, HandleBuffer); }
TS_API void *tsMTLBuffer_getSharedPtr(const Buffer *self) { return ts_buffer_memory(self); }

TS_API tsBool tsVKBuffer_create(Buffer *self, uint32_t flags, uint64_t size, void *buffer, uint32_t access) {
	if(!ts_buffer_create(self, flags, (uintptr_t)buffer, size)) return false;
	ts_keep(self, StateResource, access);
	return true;
}
TS_API void *tsVKBuffer_getVKBuffer(const Buffer *self) { return (void*)ts_handle(self, HandleBuffer); }
TS_API void *tsVKBuffer_getBufferView(const Buffer *self) { return (void*)ts_handle(self, HandleView); }
TS_API uint64_t tsVKBuffer_getBufferAddress(const Buffer *self) { return (uint64_t)ts_buffer_memory(self); }
TS_API void tsVKBuffer_setBufferAccess(Buffer *self, uint32_t access) { ts_keep(self, StateResource, access); }
TS_API uint32_t tsVKBuffer_getBufferAccess(const Buffer *self) { return (uint32_t)ts_kept(self, StateResource); }
TS_API void *tsVKBuffer_getInteropHandle(const Buffer *self) { return (void*)ts_handle(self, HandleInterop); }
TS_API void *tsVKBuffer_getSharedPtr(const Buffer *self) { return ts_buffer_memory(self); }

// the GL target a buffer is bound to: the one it was created with, else the one of its first use in Buffer.Flags
// (GL_ARRAY_BUFFER, GL_ELEMENT_ARRAY_BUFFER, GL_UNIFORM_BUFFER, GL_SHADER_STORAGE_BUFFER, GL_DRAW_INDIRECT_BUFFER,
// GL_TEXTURE_BUFFER), GL_COPY_WRITE_BUFFER for none
static uint32_t ts_gl_buffer_target(const Buffer *self) {
	static const uint32_t targets[][2] = { { 1u << 17, 0x8892 }, { 1u << 18, 0x8893 }, { 1u << 9, 0x8a11 }, { 1u << 10, 0x90d2 }, { 1u << 15, 0x8f3f }, { 1u << 19, 0x8c2a } };
	uint32_t target = (uint32_t)ts_kept(self, StateTarget);
	if(target != 0) return target;
	for(const auto &row : targets) if((self->flags & row[0]) != 0) return row[1];
	return 0x8f37;
}
static bool ts_gl_buffer_create(Buffer *self, uint32_t flags, uint32_t target, uint32_t id) {
	if(!ts_buffer_create(self, flags, id, 0)) return false;
	ts_keep(self, StateTarget, target);
	return true;
}
TS_API tsBool tsGLBuffer_create(Buffer *self, uint32_t flags, uint32_t target, uint32_t id) { return ts_gl_buffer_create(self, flags, target, id); }
TS_API uint32_t tsGLBuffer_getBufferID(const Buffer *self) { return (uint32_t)ts_handle(self, HandleBuffer); }
TS_API uint32_t tsGLBuffer_getTarget(const Buffer *self) { return ts_gl_buffer_target(self); }
TS_API tsBool tsGLESBuffer_create(Buffer *self, uint32_t flags, uint32_t target, uint32_t id) { return ts_gl_buffer_create(self, flags, target, id); }
TS_API uint32_t tsGLESBuffer_getBufferID(const Buffer *self) { return (uint32_t)ts_handle(self, HandleBuffer); }
TS_API uint32_t tsGLESBuffer_getTarget(const Buffer *self) { return ts_gl_buffer_target(self); }

// the buffer data is the address of the bytes, which the binding copies the buffer's size of
TS_API uint32_t tsCUBuffer_getArrayFormat(const Buffer *self) { return ts_array_format(self->format); }
TS_API uint32_t tsCUBuffer_getArrayChannels(const Buffer *self) { return ts_image_format(self->format).components; }
TS_API uint64_t tsCUBuffer_getBufferPtr(const Buffer *self) { return (uint64_t)ts_buffer_memory(self); }
TS_API void *tsCUBuffer_getBufferData(const Buffer *self) { return ts_buffer_memory(self); }
TS_API void *tsCUBuffer_getBufferEvent(const Buffer *self) { return (void*)ts_handle(self, HandleEvent); }
TS_API void *tsCUBuffer_getSharedMemory(const Buffer *self) { return (void*)ts_handle(self, HandleShared); }
TS_API uint32_t tsHIPBuffer_getArrayFormat(const Buffer *self) { return ts_array_format(self->format); }
TS_API uint32_t tsHIPBuffer_getArrayChannels(const Buffer *self) { return ts_image_format(self->format).components; }
TS_API void *tsHIPBuffer_getBufferPtr(const Buffer *self) { return ts_buffer_memory(self); }
TS_API void *tsHIPBuffer_getBufferData(const Buffer *self) { return ts_buffer_memory(self); }
TS_API void *tsHIPBuffer_getBufferEvent(const Buffer *self) { return (void*)ts_handle(self, HandleEvent); }
TS_API void *tsHIPBuffer_getSharedMemory(const Buffer *self) { return (void*)ts_handle(self, HandleShared); }

/*
 * Textures: their shared memory is the texels the stand-in keeps
 */
// created over a native texture of its platform that the stand-in gave: a copy of its texels on its device,
// whose handle it keeps; false for another handle, or a type or format (Unknown: the native one's) of another
static bool ts_texture_create(Texture *self, uint32_t type, uintptr_t handle, uint32_t flags, uint32_t format) {
	const Texture *texture = (const Texture*)ts_object(HandleTexture, handle);
	if(texture == nullptr || texture->platform != self->platform) return false;
	if((type != Texture::Unknown && type != texture->image.type) || (format != FormatUnknown && format != texture->image.format)) return false;
	self->device = texture->device;
	self->flags = flags;
	self->image = texture->image;
	self->created = true;
	ts_keep(self, HandleTexture, handle);
	return true;
}
static void *ts_texture_memory(const Texture *self) { return self->image.data.empty() ? nullptr : (void*)self->image.data.data(); }

TS_API tsBool tsD3D11Texture_create(Texture *self, uint32_t type, void *texture, uint32_t flags, uint32_t format) { return ts_texture_create(self, type, (uintptr_t)texture, flags, format); }
TS_API void *tsD3D11Texture_getD3D11Texture(const Texture *self) { return (void*)ts_handle(self, HandleTexture); }
TS_API uint32_t tsD3D11Texture_getDXGIFormat(const Texture *self) { return ts_native_format(self->image.format, APIDXGI); }
TS_API void *tsD3D11Texture_getShaderResourceView(const Texture *self) { return (void*)ts_handle(self, HandleShaderResourceView); }
TS_API void *tsD3D11Texture_getUnorderedAccessView(const Texture *self) { return (void*)ts_handle(self, HandleUnorderedAccessView); }
TS_API void *tsD3D11Texture_getRenderTargetView(const Texture *self) { return (void*)ts_handle(self, HandleRenderTargetView); }
TS_API void *tsD3D11Texture_getDepthStencilView(const Texture *self) { return (void*)ts_handle(self, HandleDepthStencilView); }
TS_API void *tsD3D11Texture_getInteropHandle(const Texture *self) { return (void*)ts_handle(self, HandleInterop); }

TS_API tsBool tsD3D12Texture_create(Texture *self, uint32_t type, void *texture, uint32_t state, uint32_t flags, uint32_t format) {
	if(!ts_texture_create(self, type, (uintptr_t)texture, flags, format)) return false;
	ts_keep(self, StateResource, state);
	return true;
}
TS_API void *tsD3D12Texture_getD3D12Texture(const Texture *self) { return (void*)ts_handle(self, HandleTexture); }
TS_API uint32_t tsD3D12Texture_getDXGIFormat(const Texture *self) { return ts_native_format(self->image.format, APIDXGI); }
TS_API void tsD3D12Texture_setTextureState(Texture *self, uint32_t state) { ts_keep(self, StateResource, state); }
TS_API uint32_t tsD3D12Texture_getTextureState(const Texture *self) { return (uint32_t)ts_kept(self, StateResource); }
TS_API uint64_t tsD3D12Texture_getShaderResourceView(const Texture *self) { return ts_handle(self, HandleShaderResourceView); }
TS_API uint64_t tsD3D12Texture_getUnorderedAccessView(const Texture *self) { return ts_handle(self, HandleUnorderedAccessView); }
TS_API uint64_t tsD3D12Texture_getRenderTargetView(const Texture *self) { return ts_handle(self, HandleRenderTargetView); }
TS_API uint64_t tsD3D12Texture_getDepthStencilView(const Texture *self) { return ts_handle(self, HandleDepthStencilView); }
TS_API void *tsD3D12Texture_getSharedHandle(const Texture *self) { return (void*)ts_handle(self, HandleShared); }
TS_API void *tsD3D12Texture_getInteropHandle(const Texture *self) { return (void*)ts_handle(self, HandleInterop); }

// MTLTextureType: 2D, 2DArray, Cube, CubeArray, 3D
TS_API tsBool tsMTLTexture_create(Texture *self, void *texture, uint32_t flags, uint32_t format) { return ts_texture_create(self, Texture::Unknown, (uintptr_t)texture, flags, format); }
TS_API void *tsMTLTexture_getMTLTexture(const Texture *self) { return (void*)ts_handle(self, HandleTexture); }
TS_API uint32_t tsMTLTexture_getPixelFormat(const Texture *self) { return ts_native_format(self->image.format, APIMTL); }
TS_API uint32_t tsMTLTexture_getTextureType(const Texture *self) {
	bool array = (self->image.layers > 1);
	switch(self->image.type) {
		case Texture::Type2D: return array ? 3 : 2;
		case Texture::TypeCube: return array ? 6 : 5;
		case Texture::Type3D: return 7;
	}
	return 0;
}
TS_API void *tsMTLTexture_getMTLBuffer(const Texture *self) { return nullptr; }	// the stand-in makes no texture over a buffer
TS_API void *tsMTLTexture_getSharedPtr(const Texture *self) { return ts_texture_memory(self); }

// the format given is the Vulkan one; a texture format given says what it is
TS_API tsBool tsVKTexture_create(Texture *self, uint32_t type, uint32_t format, void *texture, uint32_t layout, uint32_t flags, uint32_t texture_format) {
	if(!ts_texture_create(self, type, (uintptr_t)texture, flags, (texture_format != FormatUnknown) ? texture_format : ts_format_of(format, APIVK))) return false;
	ts_keep(self, StateResource, layout);
	return true;
}
TS_API void *tsVKTexture_getVKTexture(const Texture *self) { return (void*)ts_handle(self, HandleTexture); }
TS_API uint32_t tsVKTexture_getPixelFormat(const Texture *self) { return ts_native_format(self->image.format, APIVK); }
TS_API void *tsVKTexture_getTextureView(const Texture *self) { return (void*)ts_handle(self, HandleView); }
TS_API void tsVKTexture_setTextureLayout(Texture *self, uint32_t layout) { ts_keep(self, StateResource, layout); }
TS_API uint32_t tsVKTexture_getTextureLayout(const Texture *self) { return (uint32_t)ts_kept(self, StateResource); }
TS_API void *tsVKTexture_getInteropHandle(const Texture *self) { return (void*)ts_handle(self, HandleInterop); }
TS_API void *tsVKTexture_getSharedPtr(const Texture *self) { return ts_texture_memory(self); }

// the VkImageSubresourceRange of a slice: its color aspect at its mipmap, and its face of its layer, each face
// of a cube a Vulkan layer
struct VKImageSubresourceRange { uint32_t aspect_mask, base_mipmap, num_mipmaps, base_layer, num_layers; };
TS_API void tsVKTexture_getTextureRange(const Texture *self, VKImageSubresourceRange *range, const Slice *slice) {
	range->aspect_mask = 1;	// VK_IMAGE_ASPECT_COLOR_BIT: the stand-in's formats are color formats
	range->base_mipmap = slice->mipmap;
	range->num_mipmaps = 1;
	range->base_layer = slice->layer * std::max(self->image.faces, 1u) + slice->face;
	range->num_layers = 1;
}

// the GL target of a texture: the one it was created with, else the one of its type (GL_TEXTURE_2D, _2D_ARRAY,
// _3D, _CUBE_MAP, _CUBE_MAP_ARRAY)
static uint32_t ts_gl_texture_target(const Texture *self) {
	uint32_t target = (uint32_t)ts_kept(self, StateTarget);
	if(target != 0) return target;
	bool array = (self->image.layers > 1);
	switch(self->image.type) {
		case Texture::Type2D: return array ? 0x8c1a : 0x0de1;
		case Texture::Type3D: return 0x806f;
		case Texture::TypeCube: return array ? 0x9009 : 0x8513;
	}
	return 0;
}
static bool ts_gl_texture_create(Texture *self, uint32_t target, uint32_t id, uint32_t flags, uint32_t format) {
	uint32_t type = Texture::Unknown;
	if(target == 0x0de1 || target == 0x8c1a) type = Texture::Type2D;
	else if(target == 0x806f) type = Texture::Type3D;
	else if(target == 0x8513 || target == 0x9009) type = Texture::TypeCube;
	if(!ts_texture_create(self, type, id, flags, format)) return false;
	ts_keep(self, StateTarget, target);
	return true;
}
TS_API tsBool tsGLTexture_create(Texture *self, uint32_t target, uint32_t id, uint32_t flags, uint32_t format) { return ts_gl_texture_create(self, target, id, flags, format); }
TS_API uint32_t tsGLTexture_getTextureID(const Texture *self) { return (uint32_t)ts_handle(self, HandleTexture); }
TS_API uint32_t tsGLTexture_getInternalFormat(const Texture *self) { return ts_native_format(self->image.format, APIGL); }
TS_API uint32_t tsGLTexture_getTarget(const Texture *self) { return ts_gl_texture_target(self); }
TS_API tsBool tsGLESTexture_create(Texture *self, uint32_t target, uint32_t id, uint32_t flags, uint32_t format) { return ts_gl_texture_create(self, target, id, flags, format); }
TS_API uint32_t tsGLESTexture_getTextureID(const Texture *self) { return (uint32_t)ts_handle(self, HandleTexture); }
TS_API uint32_t tsGLESTexture_getInternalFormat(const Texture *self) { return ts_native_format(self->image.format, APIGL); }
TS_API uint32_t tsGLESTexture_getTarget(const Texture *self) { return ts_gl_texture_target(self); }

// a mipmap level of a CUDA or HIP texture (the first is the texture's handle), the array of a HIP texture
TS_API void *tsCUTexture_getTextureLevel(const Texture *self, uint32_t index) { return (index < self->image.mipmaps) ? (void*)ts_handle(self, (index == 0) ? HandleTexture : HandleGeometry + index) : nullptr; }
TS_API uint32_t tsCUTexture_getArrayFormat(const Texture *self) { return ts_array_format(self->image.format); }
TS_API uint32_t tsCUTexture_getArrayChannels(const Texture *self) { return ts_image_format(self->image.format).components; }
TS_API void *tsCUTexture_getSharedMemory(const Texture *self) { return (void*)ts_handle(self, HandleShared); }
TS_API void *tsHIPTexture_getTextureArray(const Texture *self) { return (void*)ts_handle(self, HandleTexture); }
TS_API void *tsHIPTexture_getTextureLevel(const Texture *self, uint32_t index) { return tsCUTexture_getTextureLevel(self, index); }

// the hipChannelFormatDesc of a texture's format: the bits of each component it has, and their kind (Signed,
// Unsigned, Float, None); kept for each texture, as the engine keeps it
struct HIPChannelFormat { int32_t x, y, z, w; uint32_t kind; };
TS_API const HIPChannelFormat *tsHIPTexture_getChannelFormat(const Texture *self) {
	static std::map<const Texture*, HIPChannelFormat> formats;
	ImageFormatInfo info = ts_image_format(self->image.format);
	int32_t bits[4] = { 0, 0, 0, 0 };
	for(uint32_t i = 0; i < info.components; i++) bits[i] = (int32_t)info.component_size * 8;
	uint32_t kind = (info.components == 0) ? 3 : (info.is_float ? 2 : (info.is_signed ? 0 : 1));
	std::lock_guard<std::mutex> lock(ts_mutex);
	return &(formats[self] = HIPChannelFormat { bits[0], bits[1], bits[2], bits[3], kind });
}

/*
 * Shaders, kernels, pipelines and samplers: their native objects; a Metal one keeps its indirect flag
 */
TS_API void *tsD3D11Shader_getD3D11Shader(const Shader *self) { return (void*)ts_handle(self, HandleShader); }
TS_API void *tsD3D11Shader_getShaderBlob(const Shader *self) { return (void*)ts_handle(self, HandleBlob); }
TS_API void *tsD3D12Shader_getShaderBlob(const Shader *self) { return (void*)ts_handle(self, HandleBlob); }
TS_API void *tsMTLShader_getLibrary(const Shader *self) { return (void*)ts_handle(self, HandleLibrary); }
TS_API void *tsMTLShader_getFunction(const Shader *self) { return (void*)ts_handle(self, HandleFunction); }
TS_API void tsMTLShader_setIndirect(Shader *self, tsBool enabled) { ts_keep(self, StateIndirect, enabled != 0); }
TS_API tsBool tsMTLShader_isIndirect(const Shader *self) { return ts_kept(self, StateIndirect) != 0; }
TS_API void *tsVKShader_getModule(const Shader *self) { return (void*)ts_handle(self, HandleModule); }
TS_API void *tsCUShader_getModule(const Shader *self) { return (void*)ts_handle(self, HandleModule); }
TS_API void *tsCUShader_getFunction(const Shader *self) { return (void*)ts_handle(self, HandleFunction); }
TS_API void *tsHIPShader_getModule(const Shader *self) { return (void*)ts_handle(self, HandleModule); }
TS_API void *tsHIPShader_getFunction(const Shader *self) { return (void*)ts_handle(self, HandleFunction); }

// the GL shader type of a Shader.Type (vertex, tess control, tess evaluation, geometry, fragment, compute,
// NV task and mesh); 0 for the tracing types
static uint32_t ts_gl_shader_type(const Shader *self) {
	static const uint32_t types[] = { 0, 0x8b31, 0x8e88, 0x8e87, 0x8dd9, 0x8b30, 0x91b9, 0x955a, 0x9559 };
	return (self->type < sizeof(types) / sizeof(types[0])) ? types[self->type] : 0;
}
// the shaders attached to each GL program: a created shader is attached to a program (not 0) once
static bool ts_gl_attach(const Shader *self, uint32_t program) {
	static std::map<uint32_t, std::vector<const Shader*>> programs;
	if(!self->created || program == 0) return false;
	std::lock_guard<std::mutex> lock(ts_mutex);
	std::vector<const Shader*> &shaders = programs[program];
	if(std::find(shaders.begin(), shaders.end(), self) != shaders.end()) return false;
	shaders.push_back(self);
	return true;
}
TS_API uint32_t tsGLShader_getShaderID(const Shader *self) { return (uint32_t)ts_handle(self, HandleShader); }
TS_API uint32_t tsGLShader_getShaderType(const Shader *self) { return ts_gl_shader_type(self); }
TS_API tsBool tsGLShader_attachShader(const Shader *self, uint32_t program_id) { return ts_gl_attach(self, program_id); }
TS_API uint32_t tsGLESShader_getShaderID(const Shader *self) { return (uint32_t)ts_handle(self, HandleShader); }
TS_API uint32_t tsGLESShader_getShaderType(const Shader *self) { return ts_gl_shader_type(self); }
TS_API tsBool tsGLESShader_attachShader(const Shader *self, uint32_t program_id) { return ts_gl_attach(self, program_id); }

// a Metal kernel's and pipeline's functions are the ones of their shaders
static const Shader *ts_pipeline_shader(const Pipeline *self, uint32_t type) {
	for(const Shader *shader : self->shaders) if(shader != nullptr && shader->type == type) return shader;
	return nullptr;
}
enum : uint32_t { ShaderVertex = 1, ShaderFragment = 5 };
TS_API void *tsD3D12Kernel_getRootSignature(const Kernel *self) { return (void*)ts_handle(self, HandleRootSignature); }
TS_API void *tsMTLKernel_getComputeFunction(const Kernel *self) { return (void*)ts_handle(self->shader, HandleFunction); }
TS_API void tsMTLKernel_setIndirect(Kernel *self, tsBool enabled) { ts_keep(self, StateIndirect, enabled != 0); }
TS_API tsBool tsMTLKernel_isIndirect(const Kernel *self) { return ts_kept(self, StateIndirect) != 0; }
TS_API void *tsD3D12Pipeline_getRootSignature(const Pipeline *self) { return (void*)ts_handle(self, HandleRootSignature); }
TS_API void *tsMTLPipeline_getVertexFunction(const Pipeline *self) { return (void*)ts_handle(ts_pipeline_shader(self, ShaderVertex), HandleFunction); }
TS_API void *tsMTLPipeline_getFragmentFunction(const Pipeline *self) { return (void*)ts_handle(ts_pipeline_shader(self, ShaderFragment), HandleFunction); }
TS_API void tsMTLPipeline_setIndirect(Pipeline *self, tsBool enabled) { ts_keep(self, StateIndirect, enabled != 0); }
TS_API tsBool tsMTLPipeline_isIndirect(const Pipeline *self) { return ts_kept(self, StateIndirect) != 0; }
TS_API void *tsD3D12Traversal_getRootSignature(const Traversal *self) { return (void*)ts_handle(self, HandleRootSignature); }
TS_API void tsMTLSampler_setIndirect(Sampler *self, tsBool enabled) { ts_keep(self, StateIndirect, enabled != 0); }
TS_API tsBool tsMTLSampler_isIndirect(const Sampler *self) { return ts_kept(self, StateIndirect) != 0; }

/*
 * Targets, commands and computes: their native objects; the stand-in binds nothing natively, so an update
 * (which binds the state again after the application used the native command) has nothing to do
 */
// the render target views of a target's color textures, kept for each target (the address of the first view;
// the binding copies one for each color target)
static const uint64_t *ts_render_target_views(const Target *self) {
	static std::map<const Target*, std::vector<uint64_t>> views;
	std::vector<uint64_t> ret;
	for(const Target::Attachment &color : self->colors) ret.push_back(ts_handle(color.texture, HandleRenderTargetView));
	std::lock_guard<std::mutex> lock(ts_mutex);
	std::vector<uint64_t> &kept = views[self];
	kept = ret;
	return kept.empty() ? nullptr : kept.data();
}
// the depth stencil view is its depth texture's (none without one)
TS_API void *const *tsD3D11Target_getRenderTargetViews(const Target *self) { return (void *const*)ts_render_target_views(self); }
TS_API void *tsD3D11Target_getDepthStencilView(const Target *self) { return (void*)ts_handle(self->depth.texture, HandleDepthStencilView); }
TS_API const uint64_t *tsD3D12Target_getRenderTargetViews(const Target *self) { return ts_render_target_views(self); }
TS_API uint64_t tsD3D12Target_getDepthStencilView(const Target *self) { return ts_handle(self->depth.texture, HandleDepthStencilView); }
TS_API void *tsMTLTarget_getDescriptor(const Target *self) { return (void*)ts_handle(self, HandleDescriptor); }
TS_API void *tsVKTarget_getRenderPass(const Target *self) { return (void*)ts_handle(self, HandleRenderPass); }
TS_API void *tsVKTarget_getFramebuffer(const Target *self) { return (void*)ts_handle(self, HandleFramebuffer); }
TS_API uint32_t tsGLTarget_getFramebufferID(const Target *self) { return (uint32_t)ts_handle(self, HandleFramebuffer); }
TS_API uint32_t tsGLESTarget_getFramebufferID(const Target *self) { return (uint32_t)ts_handle(self, HandleFramebuffer); }

TS_API void *tsD3D12Command_getD3D12Command(const Command *self) { return (void*)ts_handle(self, HandleCommand); }
TS_API void tsD3D12Command_update(Command *self) { }
TS_API void *tsD3D12Compute_getCommand(const Compute *self) { return (void*)ts_handle(self, HandleCommand); }
TS_API void tsD3D12Compute_update(Compute *self) { }

// a Metal command's or compute's encoder: a flush ends it and goes on with a new one (create), the one given
// or none; nothing is queued, as nothing runs
TS_API void *tsMTLCommand_getEncoder(const Command *self) { return (void*)ts_handle(self, HandleEncoder); }
TS_API void tsMTLCommand_flush_bb(Command *self, tsBool create, tsBool enqueue) { ts_keep(self, HandleEncoder, create ? ts_new_handle() : 0); }
TS_API void tsMTLCommand_flush_prb(Command *self, void *encoder, tsBool enqueue) { ts_keep(self, HandleEncoder, (uintptr_t)encoder); }
TS_API void tsMTLCommand_update(Command *self) { }
TS_API void *tsMTLCompute_getEncoder(const Compute *self) { return (void*)ts_handle(self, HandleEncoder); }
TS_API void tsMTLCompute_flush_bb(Compute *self, tsBool create, tsBool enqueue) { ts_keep(self, HandleEncoder, create ? ts_new_handle() : 0); }
TS_API void tsMTLCompute_flush_prb(Compute *self, void *encoder, tsBool enqueue) { ts_keep(self, HandleEncoder, (uintptr_t)encoder); }
TS_API void tsMTLCompute_update(Compute *self) { }

TS_API void *tsVKCommand_getVKCommand(const Command *self) { return (void*)ts_handle(self, HandleCommand); }
TS_API void *tsVKCommand_getSamplerDescriptor(const Command *self) { return (void*)ts_handle(self, HandleSamplerDescriptor); }
TS_API void *tsVKCommand_getImageDescriptor(const Command *self) { return (void*)ts_handle(self, HandleImageDescriptor); }
TS_API void *tsVKCommand_getBufferDescriptor(const Command *self) { return (void*)ts_handle(self, HandleBufferDescriptor); }
TS_API void *tsVKCommand_getTracingDescriptor(const Command *self) { return (void*)ts_handle(self, HandleTracingDescriptor); }
TS_API void *tsVKCommand_getTexelDescriptor(const Command *self) { return (void*)ts_handle(self, HandleTexelDescriptor); }
TS_API void tsVKCommand_update(Command *self) { }
TS_API void *tsVKCompute_getCommand(const Compute *self) { return (void*)ts_handle(self, HandleCommand); }
TS_API void *tsVKCompute_getSamplerDescriptor(const Compute *self) { return (void*)ts_handle(self, HandleSamplerDescriptor); }
TS_API void *tsVKCompute_getImageDescriptor(const Compute *self) { return (void*)ts_handle(self, HandleImageDescriptor); }
TS_API void *tsVKCompute_getBufferDescriptor(const Compute *self) { return (void*)ts_handle(self, HandleBufferDescriptor); }
TS_API void *tsVKCompute_getTracingDescriptor(const Compute *self) { return (void*)ts_handle(self, HandleTracingDescriptor); }
TS_API void *tsVKCompute_getTexelDescriptor(const Compute *self) { return (void*)ts_handle(self, HandleTexelDescriptor); }
TS_API void tsVKCompute_update(Compute *self) { }

/*
 * Tracings: the acceleration structure is a native object; the stand-in builds none, so the buffer it would
 * be built in and the API's build structures (GPU addresses and driver sizes) answer null
 */
TS_API void *tsD3D12Tracing_getTracingBuffer(const Tracing *self) { return nullptr; }
TS_API uint64_t tsD3D12Tracing_getShaderResourceView(const Tracing *self) { return ts_handle(self, HandleShaderResourceView); }
TS_API void *tsD3D12Tracing_getGeometryDesc(const Tracing *self, uint32_t index) { return nullptr; }
TS_API void *tsD3D12Tracing_getBuildInputs(const Tracing *self) { return nullptr; }
TS_API void *tsD3D12Tracing_getPrebuildInfo(const Tracing *self) { return nullptr; }
TS_API void *tsD3D12Tracing_getBuildDesc(const Tracing *self) { return nullptr; }
TS_API void *tsVKTracing_getTracingBuffer(const Tracing *self) { return nullptr; }
TS_API void *tsVKTracing_getAccelerationStructure(const Tracing *self) { return (void*)ts_handle(self, HandleStructure); }
TS_API void *tsVKTracing_getBuildGeometryInfo(const Tracing *self) { return nullptr; }
TS_API void *tsVKTracing_getBuildSizeInfo(const Tracing *self) { return nullptr; }
// Metal's descriptors are objects: one for each geometry of a triangle or bound structure, the instance one of
// an instance structure, the primitive one of the others
TS_API void *tsMTLTracing_getAccelerationStructure(const Tracing *self) { return (void*)ts_handle(self, HandleStructure); }
TS_API void *tsMTLTracing_getGeometryDesc(const Tracing *self, uint32_t index) {
	size_t size = (self->type == Tracing::Triangle) ? self->vertices.size() : ((self->type == Tracing::Bound) ? self->bounds.size() : 0);
	return (index < size) ? (void*)ts_handle(self, HandleGeometry + index) : nullptr;
}
TS_API void *tsMTLTracing_getInstanceDesc(const Tracing *self) { return (self->type == Tracing::Instance) ? (void*)ts_handle(self, HandleInstanceDesc) : nullptr; }
TS_API void *tsMTLTracing_getPrimitiveDesc(const Tracing *self) {
	return (self->type == Tracing::Triangle || self->type == Tracing::Bound) ? (void*)ts_handle(self, HandlePrimitiveDesc) : nullptr;
}

/*
 * Fences: a Vulkan fence is a semaphore when it is made with the Semaphore flag, a VkFence when not; a
 * Shared one has a handle to share
 */
enum : uint32_t { FenceShared = 1 << 2 };
TS_API void *tsVKFence_getVKFence(const Fence *self) { return (self->flags & Fence::FlagSemaphore) ? nullptr : (void*)ts_handle(self, HandleFence); }
TS_API void *tsVKFence_getSemaphore(const Fence *self) { return (self->flags & Fence::FlagSemaphore) ? (void*)ts_handle(self, HandleSemaphore) : nullptr; }
TS_API void *tsVKFence_getSharedHandle(const Fence *self) { return (self->flags & FenceShared) ? (void*)ts_handle(self, HandleShared) : nullptr; }

/*
 * Fusion device: one device over several devices of any platforms; its mask says which of them are used
 */

// a Fusion device is one of its class, made by new over devices (a device of a Fusion context is no FUDevice)
TS_DYNAMIC_CAST(FUDevice, FUDevice, Device)
TS_DELETE(FUDevice)
TS_API tsBool tsFUDevice_isValidPtr(const FUDevice *self) { return self != nullptr && self->created; }
TS_POINTER(FUDevice, FUDevice)
TS_DERIVED(FUDevice, FUDevice, Device)
TS_API tsBool tsFUDevice_isOwnerPtr(const FUDevice *self) { return self != nullptr; }

// the mask of all size devices or objects (all 32 bits for 32 and more)
static uint32_t ts_mask_all(size_t size) { return (size >= 32) ? ~0u : ((1u << size) - 1); }

// created when every device is; the mask starts with all of them
TS_API FUDevice *tsFUDevice_new_cADb(Device **devices, uint32_t size, tsBool owner) {
	FUDevice *self = new FUDevice();
	self->platform = PlatformFusion;
	self->devices.assign(devices, devices + size);
	self->mask = ts_mask_all(size);
	self->created = (size > 0);
	self->name = "Ixtevio stand-in device (Fusion:";
	for(Device *device : self->devices) {
		if(device == nullptr || !device->created) self->created = false;
		else self->name += std::string(" ") + ts_platform_name(device->platform);
	}
	self->name += ")";
	return self;
}
TS_API FUDevice *tsFUDevice_new() { return tsFUDevice_new_cADb(nullptr, 0, false); }	// over no device: never created

// bits of devices the Fusion device does not have are dropped
TS_API void tsFUDevice_setMask(FUDevice *self, uint32_t mask) {
	self->mask = mask & ts_mask_all(self->devices.size());
}
TS_API uint32_t tsFUDevice_getMask(const FUDevice *self) { return self->mask; }
TS_API uint32_t tsFUDevice_getNumDevices(const FUDevice *self) { return (uint32_t)self->devices.size(); }
TS_API Device *tsFUDevice_getDevice_cu(const FUDevice *self, uint32_t index) {
	return (index < self->devices.size()) ? self->devices[index] : nullptr;
}

/*
 * Fusion objects: one object of a class over several objects of it (a buffer of each device, ...); its
 * mask says which of them are used
 */
struct Fusion {
	std::vector<void*> objects;
	uint32_t mask = 0;
};
static std::map<const void*, Fusion> ts_fusions;

static Fusion ts_fusion(const void *self) {
	std::lock_guard<std::mutex> lock(ts_mutex);
	auto it = ts_fusions.find(self);
	return (it != ts_fusions.end()) ? it->second : Fusion();
}

// made (its device the first one's, for the classes whose (bool) or cast asks for a device) when every object
// is; the mask starts with all of them
template <class Type> static void ts_fusion_created(Type *self, bool created) { self->created = created; }
static void ts_fusion_created(Target *self, bool created) { }
static void ts_fusion_created(Command *self, bool created) { }
static void ts_fusion_created(Compute *self, bool created) { }
static void ts_fusion_created(Tracing *self, bool created) { }
template <class Type> static Type *ts_fusion_new(Type *self, Type **objects, uint32_t size) {
	bool created = (size > 0);
	for(uint32_t i = 0; i < size; i++) if(objects[i] == nullptr || !ts_created(objects[i])) created = false;
	if(created) self->device = objects[0]->device;
	ts_fusion_created(self, created);
	Fusion fusion;
	fusion.objects.assign(objects, objects + size);
	fusion.mask = ts_mask_all(size);
	std::lock_guard<std::mutex> lock(ts_mutex);
	ts_fusions[self] = fusion;
	return self;
}

// bits of objects the Fusion object does not have are dropped
static void ts_fusion_set_mask(const void *self, uint32_t mask) {
	std::lock_guard<std::mutex> lock(ts_mutex);
	auto it = ts_fusions.find(self);
	if(it == ts_fusions.end()) return;
	it->second.mask = mask & ts_mask_all(it->second.objects.size());
}

#define TS_FUSION(CLASS, BASE, NEW, NUM) \
	TS_API BASE *ts##CLASS##_##NEW(BASE **objects, uint32_t size, tsBool owner) { return ts_fusion_new(ts##CLASS##_new(), objects, size); } \
	TS_API void ts##CLASS##_setMask(BASE *self, uint32_t mask) { ts_fusion_set_mask(self, mask); } \
	TS_API uint32_t ts##CLASS##_getMask(const BASE *self) { return ts_fusion(self).mask; } \
	TS_API uint32_t ts##CLASS##_getNum##NUM(const BASE *self) { return (uint32_t)ts_fusion(self).objects.size(); } \
	TS_API BASE *ts##CLASS##_get##BASE##_cu(const BASE *self, uint32_t index) { \
		Fusion fusion = ts_fusion(self); \
		return (index < fusion.objects.size()) ? (BASE*)fusion.objects[index] : nullptr; \
	}

TS_FUSION(FUBuffer, Buffer, new_cABb, Buffers)
TS_FUSION(FUTexture, Texture, new_cATb, Textures)
TS_FUSION(FUShader, Shader, new_cASb, Shaders)
TS_FUSION(FUSampler, Sampler, new_cASb, Samplers)
TS_FUSION(FUFence, Fence, new_cAFb, Fences)
TS_FUSION(FUQuery, Query, new_cAQb, Queries)
TS_FUSION(FUKernel, Kernel, new_cAKb, Kernels)
TS_FUSION(FUPipeline, Pipeline, new_cAPb, Pipelines)
TS_FUSION(FUTraversal, Traversal, new_cATb, Traversals)
TS_FUSION(FUTracing, Tracing, new_cATb, Tracings)
TS_FUSION(FUTarget, Target, new_cATb, Targets)
TS_FUSION(FUCommand, Command, new_cACb, Commands)
TS_FUSION(FUCompute, Compute, new_cACb, Computes)
