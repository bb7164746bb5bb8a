// Stand-in for the Ixtevio engine library (IxtevioC): the backend interop classes (J14), D3D11*, D3D12*,
// MTL*, VK*, GL*, GLES*, WG*, CU*, HIP* and FU*. No graphics API is called. A cast of a Context, Device,
// Buffer or Texture to a backend class gives back the same object when it is created and its platform
// is that backend's, and null when not. The native handles a backend class reads are the stand-in's own
// ids: a number given to an object the first time it is read (a device's native device is its context's, so a
// context and the devices made over it read the same one); native formats are the API's value for the
// object's Format (a few plain formats; 0 for others). A Fusion device is made over several devices
// and keeps them and its mask of the devices in use.
#include "device.h"
#include "window.h"

#include <map>
#include <mutex>

// the stand-in's native handle of an object: 1, 2, 3... in the order handles are first read
enum : uint32_t { HandleContext, HandleDevice, HandleBuffer, HandleTexture };
static uintptr_t ts_handle(const void *object, uint32_t kind) {
	static std::mutex mutex;
	static std::map<std::pair<const void*, uint32_t>, uintptr_t> handles;
	if(object == nullptr) return 0;
	std::lock_guard<std::mutex> lock(mutex);
	return handles.emplace(std::make_pair(object, kind), handles.size() + 1).first->second;
}

// the native device of a device: the one of the context it was made over
static uintptr_t ts_device_handle(const Device *device) {
	return ts_handle((device->context != nullptr) ? (const void*)device->context : (const void*)device, HandleDevice);
}

// a format as each API names it
enum : uint32_t { FormatRu32 = 42 };
enum : uint32_t { APIDXGI, APIVK, APIMTL, APIGL };
static uint32_t ts_native_format(uint32_t format, uint32_t api) {
	static const uint32_t formats[][5] = {
		// Format         DXGI  VK   MTL  GL
		{ FormatRu8n,     61,   9,   10,  0x8229 },	// R8_UNORM, GL_R8
		{ FormatRu32,     42,   98,  53,  0x8236 },	// R32_UINT, GL_R32UI
		{ FormatRGBAu8n,  28,   37,  70,  0x8058 },	// R8G8B8A8_UNORM, GL_RGBA8
		{ FormatRGBAf32,  2,    109, 125, 0x8814 },	// R32G32B32A32_FLOAT, GL_RGBA32F
	};
	for(const auto &row : formats) if(row[0] == format) return row[1 + api];
	return 0;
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
 * Native handles and formats
 */
TS_API void *tsD3D11Context_getDevice(const Context *self) { return (void*)ts_handle(self, HandleDevice); }
TS_API void *tsD3D12Context_getDevice(const Context *self) { return (void*)ts_handle(self, HandleDevice); }
TS_API void *tsMTLContext_getDevice(const Context *self) { return (void*)ts_handle(self, HandleDevice); }
TS_API void *tsVKContext_getDevice(const Context *self) { return (void*)ts_handle(self, HandleDevice); }
TS_API void *tsWGContext_getDevice(const Context *self) { return (void*)ts_handle(self, HandleDevice); }
TS_API void *tsGLContext_getGLContext(const Context *self) { return (void*)ts_handle(self, HandleContext); }
TS_API void *tsGLESContext_getGLESContext(const Context *self) { return (void*)ts_handle(self, HandleContext); }
// a CUDA or HIP device is the ordinal the context was made for
TS_API int32_t tsCUContext_getDevice(const Context *self) { return (int32_t)self->index; }
TS_API int32_t tsHIPContext_getDevice(const Context *self) { return (int32_t)self->index; }

TS_API void *tsD3D11Device_getD3D11Device(const Device *self) { return (void*)ts_device_handle(self); }
TS_API void *tsD3D12Device_getD3D12Device(const Device *self) { return (void*)ts_device_handle(self); }
TS_API void *tsMTLDevice_getMTLDevice(const Device *self) { return (void*)ts_device_handle(self); }
TS_API void *tsVKDevice_getVKDevice(const Device *self) { return (void*)ts_device_handle(self); }

TS_API void *tsD3D11Buffer_getD3D11Buffer(const Buffer *self) { return (void*)ts_handle(self, HandleBuffer); }
TS_API void *tsD3D12Buffer_getD3D12Buffer(const Buffer *self) { return (void*)ts_handle(self, HandleBuffer); }
TS_API void *tsMTLBuffer_getMTLBuffer(const Buffer *self) { return (void*)ts_handle(self, HandleBuffer); }
TS_API void *tsVKBuffer_getVKBuffer(const Buffer *self) { return (void*)ts_handle(self, HandleBuffer); }
TS_API uint32_t tsGLBuffer_getBufferID(const Buffer *self) { return (uint32_t)ts_handle(self, HandleBuffer); }
TS_API uint32_t tsGLESBuffer_getBufferID(const Buffer *self) { return (uint32_t)ts_handle(self, HandleBuffer); }
TS_API uint32_t tsCUBuffer_getArrayFormat(const Buffer *self) { return ts_array_format(self->format); }
TS_API uint32_t tsCUBuffer_getArrayChannels(const Buffer *self) { return ts_image_format(self->format).components; }
TS_API uint32_t tsHIPBuffer_getArrayFormat(const Buffer *self) { return ts_array_format(self->format); }
TS_API uint32_t tsHIPBuffer_getArrayChannels(const Buffer *self) { return ts_image_format(self->format).components; }

TS_API void *tsD3D11Texture_getD3D11Texture(const Texture *self) { return (void*)ts_handle(self, HandleTexture); }
TS_API void *tsD3D12Texture_getD3D12Texture(const Texture *self) { return (void*)ts_handle(self, HandleTexture); }
TS_API void *tsMTLTexture_getMTLTexture(const Texture *self) { return (void*)ts_handle(self, HandleTexture); }
TS_API void *tsVKTexture_getVKTexture(const Texture *self) { return (void*)ts_handle(self, HandleTexture); }
TS_API uint32_t tsGLTexture_getTextureID(const Texture *self) { return (uint32_t)ts_handle(self, HandleTexture); }
TS_API uint32_t tsGLESTexture_getTextureID(const Texture *self) { return (uint32_t)ts_handle(self, HandleTexture); }
// the one mipmap level of a CUDA texture, the array of a HIP texture
TS_API void *tsCUTexture_getTextureLevel(const Texture *self, uint32_t index) { return (index == 0) ? (void*)ts_handle(self, HandleTexture) : nullptr; }
TS_API void *tsHIPTexture_getTextureArray(const Texture *self) { return (void*)ts_handle(self, HandleTexture); }

TS_API uint32_t tsD3D11Texture_getDXGIFormat(const Texture *self) { return ts_native_format(self->image.format, APIDXGI); }
TS_API uint32_t tsD3D12Texture_getDXGIFormat(const Texture *self) { return ts_native_format(self->image.format, APIDXGI); }
TS_API uint32_t tsVKTexture_getPixelFormat(const Texture *self) { return ts_native_format(self->image.format, APIVK); }
TS_API uint32_t tsMTLTexture_getPixelFormat(const Texture *self) { return ts_native_format(self->image.format, APIMTL); }
TS_API uint32_t tsGLTexture_getInternalFormat(const Texture *self) { return ts_native_format(self->image.format, APIGL); }
TS_API uint32_t tsGLESTexture_getInternalFormat(const Texture *self) { return ts_native_format(self->image.format, APIGL); }
TS_API uint32_t tsCUTexture_getArrayFormat(const Texture *self) { return ts_array_format(self->image.format); }
TS_API uint32_t tsCUTexture_getArrayChannels(const Texture *self) { return ts_image_format(self->image.format).components; }

/*
 * Fusion device: one device over several devices of any platforms; its mask says which of them are used
 */
struct FUDevice : Device {
	std::vector<Device*> devices;
	uint32_t mask = 0;
};

// a Fusion device is made over devices, never over a context (a device of a Fusion context is no FUDevice)
TS_API Device *tsFUDevice_castDevicePtr(Device *ptr) {
	return (ptr != nullptr && ptr->platform == PlatformFusion && ptr->context == nullptr) ? ptr : nullptr;
}
TS_DELETE(FUDevice)
TS_API tsBool tsFUDevice_isValidPtr(const FUDevice *self) { return self != nullptr && self->created; }
TS_POINTER(FUDevice, FUDevice)
TS_DERIVED(FUDevice, FUDevice, Device)
TS_API tsBool tsFUDevice_isOwnerPtr(const FUDevice *self) { return self != nullptr; }

// created when every device is; the mask starts with all of them
TS_API FUDevice *tsFUDevice_new_cADb(Device **devices, uint32_t size, tsBool owner) {
	FUDevice *self = new FUDevice();
	self->platform = PlatformFusion;
	self->devices.assign(devices, devices + size);
	self->mask = (size >= 32) ? ~0u : ((1u << size) - 1);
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
	uint32_t size = (uint32_t)self->devices.size();
	self->mask = mask & ((size >= 32) ? ~0u : ((1u << size) - 1));
}
TS_API uint32_t tsFUDevice_getMask(const FUDevice *self) { return self->mask; }
TS_API uint32_t tsFUDevice_getNumDevices(const FUDevice *self) { return (uint32_t)self->devices.size(); }
TS_API Device *tsFUDevice_getDevice_cu(const FUDevice *self, uint32_t index) {
	return (index < self->devices.size()) ? self->devices[index] : nullptr;
}
