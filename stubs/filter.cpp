// Stand-in for the Ixtevio engine library (IxtevioC): signal, tensor and cube filters (J13).
// Nothing runs on a GPU: each dispatch computes its result on the host, on the texels of the textures
// (stubs/device.h: a Texture holds an Image) and the bytes of the buffers it is given.
// FourierTransform is a plain discrete Fourier transform of f32 complex texels (O(N^2), no FFT); the
// backward transform is scaled by 1 / (width * height), so it gives the forward one's input back.
// TensorGraph does its Add and MatMul operations (and the ReLU flag) on Rf32 tensors in buffers.
// CubeFilter projects a cube texture onto order^2 spherical harmonics (order 3 at most: bands 0 to 2,
// weighted by each texel's solid angle) written to a buffer as float4s, and turns such coefficients
// back into a cube texture: a plain low-pass filter of the cube.
#include "device.h"

#include <cmath>
#include <complex>

// the components of a texel as floats (image.h's get_normalized and set_normalized): f32 components as they
// are, 8-bit unsigned ones normalized
static bool filter_format(const ImageFormatInfo &info) {
	return (info.is_float && info.component_size == 4) || (info.component_size == 1 && info.is_norm && !info.is_signed);
}

// a slice of a texture that the filters take: one of its faces and layers, of its first mipmap
static bool filter_slice(const Texture *texture, const Slice &slice) {
	return texture->image.hasSlice(slice) && slice.mipmap == 0;
}

/*****************************************************************************\
 *
 * FourierTransform
 *
\*****************************************************************************/

struct FourierTransform {
	uint32_t modes = 0;	// the bits of the modes it was created for
	uint32_t width = 0, height = 0;	// the largest size it transforms
};

enum : uint32_t { FourierRf32i = 1, FourierRGf32i = 3 };
enum : uint32_t { FourierForwardCtoC, FourierBackwardCtoC, FourierForwardRtoC, FourierBackwardCtoR };

TS_API FourierTransform *tsFourierTransform_new() { return new FourierTransform(); }
TS_DELETE(FourierTransform)
TS_API tsBool tsFourierTransform_isValidPtr(const FourierTransform *self) { return self != nullptr && self->modes != 0; }
TS_POINTER(FourierTransform, FourierTransform)
TS_API tsBool tsFourierTransform_isOwnerPtr(const FourierTransform *self) { return self != nullptr; }

TS_API void tsFourierTransform_clear(FourierTransform *self) { *self = FourierTransform(); }
TS_API tsBool tsFourierTransform_isCreated_cFTM(const FourierTransform *self, uint32_t mode) { return mode < 8 && (self->modes & (1u << mode)) != 0; }
// created for each mode of the flags
TS_API tsBool tsFourierTransform_isCreated_cFTF(const FourierTransform *self, uint32_t flags) { return flags != 0 && (self->modes & flags) == flags; }
TS_API uint32_t tsFourierTransform_getMaxWidth(const FourierTransform *self) { return self->width; }
TS_API uint32_t tsFourierTransform_getMaxHeight(const FourierTransform *self) { return self->height; }

TS_API tsBool tsFourierTransform_create_cDFTMuuA(FourierTransform *self, Device *device, uint32_t mode, uint32_t width, uint32_t height, void **async) {
	if(device == nullptr || !device->created || mode >= 8 || width == 0 || height == 0) return false;
	self->modes |= 1u << mode;
	self->width = std::max(self->width, width); self->height = std::max(self->height, height);
	ts_async_task((Async**)async);
	return true;
}
// flags: a bit for each mode (1 << mode)
TS_API tsBool tsFourierTransform_create_cDFTFuuA(FourierTransform *self, Device *device, uint32_t flags, uint32_t width, uint32_t height, void **async) {
	if(flags == 0 || flags >= 256 || !tsFourierTransform_create_cDFTMuuA(self, device, __builtin_ctz(flags), width, height, async)) return false;
	self->modes |= flags;
	return true;
}

// Rf32i transforms one complex value a texel (RGf32 textures), RGf32i two (RGBAf32 textures); a real
// side of RtoC and CtoR has one real value for each complex one (Rf32 and RGf32 textures); the slices
// are the textures' face and layer it reads and writes (the first ones in the forms without them)
TS_API tsBool tsFourierTransform_dispatch_cCFTMFTOTTcScS(FourierTransform *self, Compute *compute, uint32_t mode, uint32_t op, Texture *dest, Texture *src, const Slice *dest_slice, const Slice *src_slice) {
	if(compute == nullptr || dest == nullptr || src == nullptr || !dest->created || !src->created || op > FourierBackwardCtoR) return false;
	if(!filter_slice(dest, *dest_slice) || !filter_slice(src, *src_slice)) return false;
	if(!tsFourierTransform_isCreated_cFTM(self, mode)) return false;
	uint32_t channels = (mode == FourierRf32i) ? 1 : (mode == FourierRGf32i) ? 2 : 0;
	Image &src_image = src->image, &dest_image = dest->image;
	ImageFormatInfo src_info = src_image.getFormatInfo(), dest_info = dest_image.getFormatInfo();
	uint32_t src_values = (op == FourierForwardRtoC) ? channels : channels * 2;
	uint32_t dest_values = (op == FourierBackwardCtoR) ? channels : channels * 2;
	if(channels == 0 || !src_info.is_float || src_info.component_size != 4 || !dest_info.is_float || dest_info.component_size != 4) return false;
	if(src_info.components != src_values || dest_info.components != dest_values) return false;
	if(src_image.type != Texture::Type2D || dest_image.type != Texture::Type2D) return false;
	uint32_t width = src_image.width, height = src_image.height;
	if(dest_image.width != width || dest_image.height != height || width > self->width || height > self->height) return false;
	
	bool forward = (op == FourierForwardCtoC || op == FourierForwardRtoC);
	double sign = forward ? -1.0 : 1.0;
	double scale = forward ? 1.0 : 1.0 / ((double)width * height);
	const double pi = 3.14159265358979323846;
	std::vector<std::complex<double>> values((size_t)width * height), result((size_t)width * height);
	for(uint32_t c = 0; c < channels; c++) {
		for(uint32_t y = 0; y < height; y++) {
			for(uint32_t x = 0; x < width; x++) {
				const uint8_t *pixel = src_image.getPixel(x, y, 0, src_slice->face, src_slice->layer);
				if(op == FourierForwardRtoC) values[y * width + x] = std::complex<double>(get_normalized(pixel, src_info, c), 0.0);
				else values[y * width + x] = std::complex<double>(get_normalized(pixel, src_info, c * 2), get_normalized(pixel, src_info, c * 2 + 1));
			}
		}
		// X[k, l] = sum of x[m, n] * e^(sign * 2 * pi * i * (k * m / width + l * n / height))
		for(uint32_t l = 0; l < height; l++) {
			for(uint32_t k = 0; k < width; k++) {
				std::complex<double> sum = 0.0;
				for(uint32_t n = 0; n < height; n++) {
					for(uint32_t m = 0; m < width; m++) {
						double angle = sign * 2.0 * pi * ((double)k * m / width + (double)l * n / height);
						sum += values[n * width + m] * std::polar(1.0, angle);
					}
				}
				result[l * width + k] = sum * scale;
			}
		}
		for(uint32_t y = 0; y < height; y++) {
			for(uint32_t x = 0; x < width; x++) {
				uint8_t *pixel = dest_image.getPixel(x, y, 0, dest_slice->face, dest_slice->layer);
				const std::complex<double> &value = result[y * width + x];
				if(op == FourierBackwardCtoR) set_normalized(pixel, dest_info, c, value.real());
				else { set_normalized(pixel, dest_info, c * 2, value.real()); set_normalized(pixel, dest_info, c * 2 + 1, value.imag()); }
			}
		}
	}
	return true;
}
TS_API tsBool tsFourierTransform_dispatch_cCFTMFTOTTcS(FourierTransform *self, Compute *compute, uint32_t mode, uint32_t op, Texture *dest, Texture *src, const Slice *src_slice) {
	const Slice first = {};
	return tsFourierTransform_dispatch_cCFTMFTOTTcScS(self, compute, mode, op, dest, src, &first, src_slice);
}
TS_API tsBool tsFourierTransform_dispatch_cCFTMFTOTT(FourierTransform *self, Compute *compute, uint32_t mode, uint32_t op, Texture *dest, Texture *src) {
	const Slice first = {};
	return tsFourierTransform_dispatch_cCFTMFTOTTcScS(self, compute, mode, op, dest, src, &first, &first);
}

/*****************************************************************************\
 *
 * TensorGraph
 *
\*****************************************************************************/

// a tensor: width x height values (a matrix of height rows), depth x layers times, in a buffer at an offset
struct Tensor {
	Buffer *buffer;
	uint64_t offset;
	uint32_t format;
	uint32_t width, height, depth, layers;
	uint64_t getSize() const { return (uint64_t)width * height * depth * layers; }
	uint64_t getBatches() const { return (uint64_t)depth * layers; }
	// its values in the buffer; nullptr where it is not an Rf32 tensor that fits in its buffer
	float *getData() const {
		if(buffer == nullptr || format != FormatRf32 || getSize() == 0) return nullptr;
		if(offset % 4 != 0 || offset + getSize() * 4 > buffer->data.size()) return nullptr;
		return (float*)(buffer->data.data() + offset);
	}
};

struct TensorGraph {
	uint32_t masks = 0;
	bool created = false;
};

enum : uint32_t { TensorMatMul = 5, TensorAdd = 9 };
enum : uint32_t { TensorFlagReLU = 1u << 11 };

TS_API TensorGraph *tsTensorGraph_new() { return new TensorGraph(); }
TS_DELETE(TensorGraph)
TS_API tsBool tsTensorGraph_isValidPtr(const TensorGraph *self) { return self != nullptr && self->created; }
TS_POINTER(TensorGraph, TensorGraph)
TS_API tsBool tsTensorGraph_isOwnerPtr(const TensorGraph *self) { return self != nullptr; }

TS_API void tsTensorGraph_clear(TensorGraph *self) { *self = TensorGraph(); }
TS_API tsBool tsTensorGraph_isCreated(const TensorGraph *self) { return self->created; }

// masks are the operations it can dispatch (a bit for each Operation); the flags are not kept
TS_API tsBool tsTensorGraph_create(TensorGraph *self, Device *device, uint32_t flags, uint32_t masks, void **async) {
	if(device == nullptr || !device->created) return false;
	self->masks = masks;
	self->created = true;
	ts_async_task((Async**)async);
	return true;
}

// Add: dest = src_0 + src_1, all of one size; MatMul: dest (w x h) = src_0 (n x h) * src_1 (w x n) for each
// batch; the ReLU flag clamps the result at zero
TS_API tsBool tsTensorGraph_dispatch_cCTGOTcTcTTGF(TensorGraph *self, Compute *compute, uint32_t op, Tensor *dest, const Tensor *src_0, const Tensor *src_1, uint32_t flags) {
	if(!self->created || compute == nullptr || op >= 26 || (self->masks & (1u << op)) == 0 || (flags & ~TensorFlagReLU) != 0) return false;
	float *d = dest->getData();
	const float *s0 = src_0->getData(), *s1 = src_1->getData();
	if(d == nullptr || s0 == nullptr || s1 == nullptr) return false;
	std::vector<float> result(dest->getSize());
	if(op == TensorAdd) {
		if(src_0->getSize() != dest->getSize() || src_1->getSize() != dest->getSize()) return false;
		for(size_t i = 0; i < result.size(); i++) result[i] = s0[i] + s1[i];
	} else if(op == TensorMatMul) {
		uint32_t w = dest->width, h = dest->height, n = src_0->width;
		if(src_0->height != h || src_1->width != w || src_1->height != n) return false;
		if(src_0->getBatches() != dest->getBatches() || src_1->getBatches() != dest->getBatches()) return false;
		for(uint64_t b = 0; b < dest->getBatches(); b++) {
			const float *a = s0 + b * n * h, *m = s1 + b * w * n;
			for(uint32_t y = 0; y < h; y++) {
				for(uint32_t x = 0; x < w; x++) {
					double sum = 0.0;
					for(uint32_t i = 0; i < n; i++) sum += (double)a[y * n + i] * m[i * w + x];
					result[b * w * h + y * w + x] = (float)sum;
				}
			}
		}
	} else {
		return false;
	}
	if(flags & TensorFlagReLU) for(float &v : result) v = std::fmax(v, 0.0f);
	memcpy(d, result.data(), result.size() * 4);
	return true;
}
// the forms with fewer sources pass a tensor in no buffer for each one missing, so Add and MatMul
// answer false; no operation the stand-in does reads a third source, so one that is given answers false
TS_API tsBool tsTensorGraph_dispatch_cCTGOcTTGF(TensorGraph *self, Compute *compute, uint32_t op, const Tensor *dest, uint32_t flags) {
	const Tensor none = {};
	return tsTensorGraph_dispatch_cCTGOTcTcTTGF(self, compute, op, (Tensor*)dest, &none, &none, flags);
}
TS_API tsBool tsTensorGraph_dispatch_cCTGOTcTTGF(TensorGraph *self, Compute *compute, uint32_t op, Tensor *dest, const Tensor *src_0, uint32_t flags) {
	const Tensor none = {};
	return tsTensorGraph_dispatch_cCTGOTcTcTTGF(self, compute, op, dest, src_0, &none, flags);
}
TS_API tsBool tsTensorGraph_dispatch_cCTGOTcTcTcTTGF(TensorGraph *self, Compute *compute, uint32_t op, Tensor *dest, const Tensor *src_0, const Tensor *src_1, const Tensor *src_2, uint32_t flags) {
	return src_2->getData() == nullptr && tsTensorGraph_dispatch_cCTGOTcTcTTGF(self, compute, op, dest, src_0, src_1, flags);
}
// copies between a tensor and a texture's texels: none of the operations the stand-in does, so false
TS_API tsBool tsTensorGraph_dispatch_cCcTTcRcS(TensorGraph *, Compute *, const Tensor *, Texture *, const Region *, const Slice *) { return false; }
TS_API tsBool tsTensorGraph_dispatch_cCcTTcS(TensorGraph *, Compute *, const Tensor *, Texture *, const Slice *) { return false; }
TS_API tsBool tsTensorGraph_dispatch_cCTcTcRcS(TensorGraph *, Compute *, Texture *, const Tensor *, const Region *, const Slice *) { return false; }
TS_API tsBool tsTensorGraph_dispatch_cCTcTcS(TensorGraph *, Compute *, Texture *, const Tensor *, const Slice *) { return false; }

/*****************************************************************************\
 *
 * CubeFilter
 *
\*****************************************************************************/

struct CubeFilter {
	uint32_t modes = 0;	// the bits of the modes it was created for
	uint32_t order = 0, size = 0, groups = 0;
};

enum : uint32_t { CubeFilterCube = 0, CubeFilterMaxOrder = 3 };

TS_API CubeFilter *tsCubeFilter_new() { return new CubeFilter(); }
TS_DELETE(CubeFilter)
TS_API tsBool tsCubeFilter_isValidPtr(const CubeFilter *self) { return self != nullptr && self->modes != 0; }
TS_POINTER(CubeFilter, CubeFilter)
TS_API tsBool tsCubeFilter_isOwnerPtr(const CubeFilter *self) { return self != nullptr; }

TS_API void tsCubeFilter_clear(CubeFilter *self) { *self = CubeFilter(); }
TS_API tsBool tsCubeFilter_isCreated(const CubeFilter *self, uint32_t mode) { return mode < 2 && (self->modes & (1u << mode)) != 0; }
TS_API uint32_t tsCubeFilter_getGroupSize(const CubeFilter *self) { return self->groups; }
TS_API uint32_t tsCubeFilter_getMaxOrder(const CubeFilter *self) { return self->order; }
TS_API uint32_t tsCubeFilter_getMaxSize(const CubeFilter *self) { return self->size; }
TS_API uint32_t tsCubeFilter_getHarmonics(const CubeFilter *self) { return self->order * self->order; }

TS_API tsBool tsCubeFilter_create_cDCFMuuu(CubeFilter *self, Device *device, uint32_t mode, uint32_t order, uint32_t size, uint32_t groups) {
	if(device == nullptr || !device->created || mode > 1 || order == 0 || order > CubeFilterMaxOrder || size == 0) return false;
	self->modes |= 1u << mode;
	self->order = order; self->size = size; self->groups = groups;
	return true;
}
// flags: a bit for each mode (1 << mode)
TS_API tsBool tsCubeFilter_create_cDCFFuuu(CubeFilter *self, Device *device, uint32_t flags, uint32_t order, uint32_t size, uint32_t groups) {
	if(flags == 0 || flags > 3 || !tsCubeFilter_create_cDCFMuuu(self, device, __builtin_ctz(flags), order, size, groups)) return false;
	self->modes |= flags;
	return true;
}

// the direction of the center of a texel of a cube face (the faces +X, -X, +Y, -Y, +Z, -Z as Vulkan
// lays them out) and the solid angle it covers
static void cube_direction(uint32_t face, uint32_t x, uint32_t y, uint32_t size, double dir[3], double &weight) {
	double u = 2.0 * (x + 0.5) / size - 1.0, v = 2.0 * (y + 0.5) / size - 1.0;
	const double dirs[6][3] = { { 1.0, -v, -u }, { -1.0, -v, u }, { u, 1.0, v }, { u, -1.0, -v }, { u, -v, 1.0 }, { -u, -v, -1.0 } };
	double length = std::sqrt(1.0 + u * u + v * v);
	for(int i = 0; i < 3; i++) dir[i] = dirs[face][i] / length;
	weight = (4.0 / ((double)size * size)) / (length * length * length);
}

// the real spherical harmonics of bands 0 to 2 in a direction
static void cube_harmonics(const double d[3], double sh[9]) {
	sh[0] = 0.282095;
	sh[1] = 0.488603 * d[1]; sh[2] = 0.488603 * d[2]; sh[3] = 0.488603 * d[0];
	sh[4] = 1.092548 * d[0] * d[1]; sh[5] = 1.092548 * d[1] * d[2]; sh[6] = 0.315392 * (3.0 * d[2] * d[2] - 1.0);
	sh[7] = 1.092548 * d[0] * d[2]; sh[8] = 0.546274 * (d[0] * d[0] - d[1] * d[1]);
}

// calls the function on each texel of a layer of a cube image, face by face and row by row, with its pixel,
// the harmonics of its direction and the solid angle it covers
template <class Function> static void cube_each(Image &image, uint32_t layer, Function function) {
	for(uint32_t face = 0; face < 6; face++) {
		for(uint32_t y = 0; y < image.height; y++) {
			for(uint32_t x = 0; x < image.width; x++) {
				double dir[3], weight, sh[9];
				cube_direction(face, x, y, image.width, dir, weight);
				cube_harmonics(dir, sh);
				function(image.getPixel(x, y, 0, face, layer), sh, weight);
			}
		}
	}
}

// a created cube filter, a cube texture (and a slice it has) of a size it takes and a buffer with room
// for the coefficients
static bool cube_check(const CubeFilter *self, const Compute *compute, const Buffer *buffer, uint32_t offset, const Texture *texture, const Slice &slice) {
	if(!tsCubeFilter_isCreated(self, CubeFilterCube) || compute == nullptr || buffer == nullptr || texture == nullptr || !texture->created) return false;
	if(!filter_slice(texture, slice)) return false;
	const Image &image = texture->image;
	if(image.type != Texture::TypeCube || image.width != image.height || image.width > self->size || !filter_format(image.getFormatInfo())) return false;
	return (uint64_t)offset + (uint64_t)self->order * self->order * 16 <= buffer->data.size();
}

// the texture's layer of the slice (the first without one) projected onto the harmonics: a float4 (RGBA)
// a harmonic in the buffer at the offset
TS_API tsBool tsCubeFilter_dispatch_cCBuTcS(CubeFilter *self, Compute *compute, Buffer *buffer, uint32_t offset, Texture *texture, const Slice *slice) {
	if(!cube_check(self, compute, buffer, offset, texture, *slice)) return false;
	Image &image = texture->image;
	ImageFormatInfo info = image.getFormatInfo();
	uint32_t harmonics = self->order * self->order;
	double sums[9][4] = {}, total = 0.0;
	cube_each(image, slice->layer, [&](const uint8_t *pixel, const double sh[9], double weight) {
		for(uint32_t c = 0; c < info.components && c < 4; c++) {
			double value = get_normalized(pixel, info, c) * weight;
			for(uint32_t i = 0; i < harmonics; i++) sums[i][c] += value * sh[i];
		}
		total += weight;
	});
	// the texels' solid angles add up to 4 pi
	double scale = 4.0 * M_PI / total;
	float *dest = (float*)(buffer->data.data() + offset);
	for(uint32_t i = 0; i < harmonics; i++) for(uint32_t c = 0; c < 4; c++) dest[i * 4 + c] = (float)(sums[i][c] * scale);
	return true;
}
TS_API tsBool tsCubeFilter_dispatch_cCBuT(CubeFilter *self, Compute *compute, Buffer *buffer, uint32_t offset, Texture *texture) {
	const Slice first = {};
	return tsCubeFilter_dispatch_cCBuTcS(self, compute, buffer, offset, texture, &first);
}

// the coefficients in the buffer at the offset summed in the direction of each texel of the texture's
// layer of the slice (the first without one)
TS_API tsBool tsCubeFilter_dispatch_cCTcSBu(CubeFilter *self, Compute *compute, Texture *texture, const Slice *slice, Buffer *buffer, uint32_t offset) {
	if(!cube_check(self, compute, buffer, offset, texture, *slice)) return false;
	Image &image = texture->image;
	ImageFormatInfo info = image.getFormatInfo();
	uint32_t harmonics = self->order * self->order;
	std::vector<float> coefficients(harmonics * 4);
	memcpy(coefficients.data(), buffer->data.data() + offset, coefficients.size() * 4);
	cube_each(image, slice->layer, [&](uint8_t *pixel, const double sh[9], double) {
		for(uint32_t c = 0; c < info.components && c < 4; c++) {
			double value = 0.0;
			for(uint32_t i = 0; i < harmonics; i++) value += coefficients[i * 4 + c] * sh[i];
			set_normalized(pixel, info, c, value);
		}
	});
	return true;
}
TS_API tsBool tsCubeFilter_dispatch_cCTBu(CubeFilter *self, Compute *compute, Texture *texture, Buffer *buffer, uint32_t offset) {
	const Slice first = {};
	return tsCubeFilter_dispatch_cCTcSBu(self, compute, texture, &first, buffer, offset);
}
