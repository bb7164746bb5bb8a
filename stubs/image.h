// Stand-in for the Ixtevio engine library (IxtevioC): the Image that image.cpp, and the texture and
// decoder stand-ins, share. An Image is plain pixel bytes: width x height x depth pixels for each face
// of each layer of each mipmap, tightly packed, in a plain Format (components of 8, 16, 32 or 64 bits).
// What each Format is comes from one table of the formats (ts_image_format).
#ifndef IXTEVIO_STUBS_IMAGE_H
#define IXTEVIO_STUBS_IMAGE_H

#include "ixtevio.h"

#include <algorithm>
#include <cmath>
#include <string>
#include <vector>

// Format values of the binding's Format enum (002_Evaluator/src/IxtevioCS.cs) that the stand-ins name
enum {
	FormatUnknown = 0,
	FormatRu8 = 2,
	FormatRu8n = 4,
	FormatRGu8n = 8,
	FormatRGBu8n = 12,
	FormatRGBAu8n = 17,
	FormatRGBAu8ns = 18,
	FormatRu16 = 22,
	FormatRGBAf16 = 40,
	FormatRu32 = 42,
	FormatRf32 = 43,
	FormatRGf32 = 46,
	FormatRGBf32 = 49,
	FormatRGBAf32 = 52,
	FormatRGBu10Au2n = 69,
	FormatDf32 = 126,
	NumFormats = 128,
};

// the binding's image value types, laid out as the C# structs
struct Size { uint32_t width, height, depth; };
struct Origin { uint32_t x, y, z; };
struct Region { uint32_t x, y, z, width, height, depth; };
struct Slice { uint32_t face, layer, mipmap; };

// what a Format is, from the table of the formats below: its name, kind and flags, the bytes of a pixel
// (of a block for a block format) and, for a plain format, its components of one size and kind
// (components == 0 for the mixed, block and depth formats, which the stand-in's images do not take)
struct ImageFormatInfo {
	enum Kind : uint32_t { Unknown, Plain, Mixed, Block, Depth };
	enum Flag : uint32_t { Signed = 1, Norm = 2, Float = 4, SRGB = 8, BGRA = 16, Stencil = 32 };
	const char *name = "Unknown";
	uint32_t kind = Unknown;
	uint32_t components = 0;
	uint32_t component_size = 0;	// bytes
	bool is_float = false;
	bool is_signed = false;
	bool is_norm = false;
	bool is_srgb = false, is_bgra = false, has_stencil = false;
	uint32_t block_size = 0, block_width = 1, block_height = 1;	// bytes of a pixel or a block, and a block's pixels
	uint32_t getPixelSize() const { return components * component_size; }
};

inline ImageFormatInfo ts_image_format(uint32_t format) {
	// name, kind, components, bytes of a component (plain) or of a pixel or block (the others), flags, block size
	struct Row { const char *name; uint32_t kind, components, size, flags, block_width, block_height; };
	enum : uint32_t { P = ImageFormatInfo::Plain, M = ImageFormatInfo::Mixed, B = ImageFormatInfo::Block, D = ImageFormatInfo::Depth };
	enum : uint32_t { I = ImageFormatInfo::Signed, U = 0, IN = I | ImageFormatInfo::Norm, UN = ImageFormatInfo::Norm, F = ImageFormatInfo::Float | I };
	enum : uint32_t { UNS = UN | ImageFormatInfo::SRGB, UF = ImageFormatInfo::Float, BGRA = ImageFormatInfo::BGRA, S = ImageFormatInfo::Stencil };
	static const Row rows[NumFormats] = {
		{ "Unknown", 0, 0, 0, 0, 1, 1 },
		{ "Ri8", P, 1, 1, I, 1, 1 }, { "Ru8", P, 1, 1, U, 1, 1 }, { "Ri8n", P, 1, 1, IN, 1, 1 }, { "Ru8n", P, 1, 1, UN, 1, 1 },
		{ "RGi8", P, 2, 1, I, 1, 1 }, { "RGu8", P, 2, 1, U, 1, 1 }, { "RGi8n", P, 2, 1, IN, 1, 1 }, { "RGu8n", P, 2, 1, UN, 1, 1 },
		{ "RGBi8", P, 3, 1, I, 1, 1 }, { "RGBu8", P, 3, 1, U, 1, 1 }, { "RGBi8n", P, 3, 1, IN, 1, 1 }, { "RGBu8n", P, 3, 1, UN, 1, 1 }, { "RGBu8ns", P, 3, 1, UNS, 1, 1 },
		{ "RGBAi8", P, 4, 1, I, 1, 1 }, { "RGBAu8", P, 4, 1, U, 1, 1 }, { "RGBAi8n", P, 4, 1, IN, 1, 1 }, { "RGBAu8n", P, 4, 1, UN, 1, 1 }, { "RGBAu8ns", P, 4, 1, UNS, 1, 1 },
		{ "BGRAu8n", P, 4, 1, UN | BGRA, 1, 1 }, { "BGRAu8ns", P, 4, 1, UNS | BGRA, 1, 1 },
		{ "Ri16", P, 1, 2, I, 1, 1 }, { "Ru16", P, 1, 2, U, 1, 1 }, { "Ri16n", P, 1, 2, IN, 1, 1 }, { "Ru16n", P, 1, 2, UN, 1, 1 }, { "Rf16", P, 1, 2, F, 1, 1 },
		{ "RGi16", P, 2, 2, I, 1, 1 }, { "RGu16", P, 2, 2, U, 1, 1 }, { "RGi16n", P, 2, 2, IN, 1, 1 }, { "RGu16n", P, 2, 2, UN, 1, 1 }, { "RGf16", P, 2, 2, F, 1, 1 },
		{ "RGBi16", P, 3, 2, I, 1, 1 }, { "RGBu16", P, 3, 2, U, 1, 1 }, { "RGBi16n", P, 3, 2, IN, 1, 1 }, { "RGBu16n", P, 3, 2, UN, 1, 1 }, { "RGBf16", P, 3, 2, F, 1, 1 },
		{ "RGBAi16", P, 4, 2, I, 1, 1 }, { "RGBAu16", P, 4, 2, U, 1, 1 }, { "RGBAi16n", P, 4, 2, IN, 1, 1 }, { "RGBAu16n", P, 4, 2, UN, 1, 1 }, { "RGBAf16", P, 4, 2, F, 1, 1 },
		{ "Ri32", P, 1, 4, I, 1, 1 }, { "Ru32", P, 1, 4, U, 1, 1 }, { "Rf32", P, 1, 4, F, 1, 1 }, { "RGi32", P, 2, 4, I, 1, 1 }, { "RGu32", P, 2, 4, U, 1, 1 }, { "RGf32", P, 2, 4, F, 1, 1 },
		{ "RGBi32", P, 3, 4, I, 1, 1 }, { "RGBu32", P, 3, 4, U, 1, 1 }, { "RGBf32", P, 3, 4, F, 1, 1 }, { "RGBAi32", P, 4, 4, I, 1, 1 }, { "RGBAu32", P, 4, 4, U, 1, 1 }, { "RGBAf32", P, 4, 4, F, 1, 1 },
		{ "Ri64", P, 1, 8, I, 1, 1 }, { "Ru64", P, 1, 8, U, 1, 1 }, { "Rf64", P, 1, 8, F, 1, 1 }, { "RGi64", P, 2, 8, I, 1, 1 }, { "RGu64", P, 2, 8, U, 1, 1 }, { "RGf64", P, 2, 8, F, 1, 1 },
		{ "RGBi64", P, 3, 8, I, 1, 1 }, { "RGBu64", P, 3, 8, U, 1, 1 }, { "RGBf64", P, 3, 8, F, 1, 1 }, { "RGBAi64", P, 4, 8, I, 1, 1 }, { "RGBAu64", P, 4, 8, U, 1, 1 }, { "RGBAf64", P, 4, 8, F, 1, 1 },
		{ "RGBAu4n", M, 4, 2, UN, 1, 1 }, { "RGBu5Au1n", M, 4, 2, UN, 1, 1 }, { "Ru5Gu6Bu5n", M, 3, 2, UN, 1, 1 }, { "RGBu10Au2", M, 4, 4, U, 1, 1 },
		{ "RGBu10Au2n", M, 4, 4, UN, 1, 1 }, { "RGf11Bf10", M, 3, 4, UF, 1, 1 }, { "RGBf21", M, 3, 8, UF, 1, 1 },
		{ "BC1RGBu8n", B, 3, 8, UN, 4, 4 }, { "BC1RGBu8ns", B, 3, 8, UNS, 4, 4 }, { "BC1RGBAu8n", B, 4, 8, UN, 4, 4 }, { "BC1RGBAu8ns", B, 4, 8, UNS, 4, 4 },
		{ "BC2RGBAu8n", B, 4, 16, UN, 4, 4 }, { "BC2RGBAu8ns", B, 4, 16, UNS, 4, 4 }, { "BC3RGBAu8n", B, 4, 16, UN, 4, 4 }, { "BC3RGBAu8ns", B, 4, 16, UNS, 4, 4 },
		{ "BC4Ri8n", B, 1, 8, IN, 4, 4 }, { "BC4Ru8n", B, 1, 8, UN, 4, 4 }, { "BC5RGi8n", B, 2, 16, IN, 4, 4 }, { "BC5RGu8n", B, 2, 16, UN, 4, 4 },
		{ "BC6RGBf16s", B, 3, 16, F, 4, 4 }, { "BC6RGBf16u", B, 3, 16, UF, 4, 4 }, { "BC7RGBAu8n", B, 4, 16, UN, 4, 4 }, { "BC7RGBAu8ns", B, 4, 16, UNS, 4, 4 },
		{ "EACRi8n", B, 1, 8, IN, 4, 4 }, { "EACRu8n", B, 1, 8, UN, 4, 4 }, { "EACRGi8n", B, 2, 16, IN, 4, 4 }, { "EACRGu8n", B, 2, 16, UN, 4, 4 },
		{ "ETC2RGBu8n", B, 3, 8, UN, 4, 4 }, { "ETC2RGBu8ns", B, 3, 8, UNS, 4, 4 }, { "ETC2RGBAu8n", B, 4, 16, UN, 4, 4 }, { "ETC2RGBAu8ns", B, 4, 16, UNS, 4, 4 },
		{ "ETC2RGBu8Au1n", B, 4, 8, UN, 4, 4 }, { "ETC2RGBu8Au1ns", B, 4, 8, UNS, 4, 4 },
		{ "ASTC44RGBAu8n", B, 4, 16, UN, 4, 4 }, { "ASTC44RGBAu8ns", B, 4, 16, UNS, 4, 4 }, { "ASTC44RGBAf16", B, 4, 16, F, 4, 4 },
		{ "ASTC54RGBAu8n", B, 4, 16, UN, 5, 4 }, { "ASTC54RGBAu8ns", B, 4, 16, UNS, 5, 4 }, { "ASTC54RGBAf16", B, 4, 16, F, 5, 4 },
		{ "ASTC55RGBAu8n", B, 4, 16, UN, 5, 5 }, { "ASTC55RGBAu8ns", B, 4, 16, UNS, 5, 5 }, { "ASTC55RGBAf16", B, 4, 16, F, 5, 5 },
		{ "ASTC65RGBAu8n", B, 4, 16, UN, 6, 5 }, { "ASTC65RGBAu8ns", B, 4, 16, UNS, 6, 5 }, { "ASTC65RGBAf16", B, 4, 16, F, 6, 5 },
		{ "ASTC66RGBAu8n", B, 4, 16, UN, 6, 6 }, { "ASTC66RGBAu8ns", B, 4, 16, UNS, 6, 6 }, { "ASTC66RGBAf16", B, 4, 16, F, 6, 6 },
		{ "ASTC85RGBAu8n", B, 4, 16, UN, 8, 5 }, { "ASTC85RGBAu8ns", B, 4, 16, UNS, 8, 5 }, { "ASTC85RGBAf16", B, 4, 16, F, 8, 5 },
		{ "ASTC86RGBAu8n", B, 4, 16, UN, 8, 6 }, { "ASTC86RGBAu8ns", B, 4, 16, UNS, 8, 6 }, { "ASTC86RGBAf16", B, 4, 16, F, 8, 6 },
		{ "ASTC88RGBAu8n", B, 4, 16, UN, 8, 8 }, { "ASTC88RGBAu8ns", B, 4, 16, UNS, 8, 8 }, { "ASTC88RGBAf16", B, 4, 16, F, 8, 8 },
		{ "Du16", D, 1, 2, UN, 1, 1 }, { "Du16Su8", D, 2, 4, UN | S, 1, 1 }, { "Du24", D, 1, 4, UN, 1, 1 }, { "Du24Su8", D, 2, 4, UN | S, 1, 1 },
		{ "Df32", D, 1, 4, F, 1, 1 }, { "Df32Su8", D, 2, 8, F | S, 1, 1 },
	};
	ImageFormatInfo info;
	if(format >= NumFormats) return info;
	const Row &row = rows[format];
	info.name = row.name; info.kind = row.kind;
	if(row.kind == P) { info.components = row.components; info.component_size = row.size; }
	info.is_float = (row.flags & ImageFormatInfo::Float) != 0; info.is_signed = (row.flags & ImageFormatInfo::Signed) != 0;
	info.is_norm = (row.flags & ImageFormatInfo::Norm) != 0; info.is_srgb = (row.flags & ImageFormatInfo::SRGB) != 0;
	info.is_bgra = (row.flags & ImageFormatInfo::BGRA) != 0; info.has_stencil = (row.flags & ImageFormatInfo::Stencil) != 0;
	info.block_size = (row.kind == P) ? row.components * row.size : row.size;
	info.block_width = row.block_width; info.block_height = row.block_height;
	return info;
}

// a mipmap's size: halved at each level down to 1
inline uint32_t ts_mipmap_size(uint32_t size, uint32_t mipmap) { return (size == 0) ? 0 : std::max(size >> std::min(mipmap, 31u), 1u); }

struct Image {
	enum Type : uint32_t { Unknown, Type2D, Type3D, TypeCube };
	
	uint32_t type = Unknown;
	uint32_t format = FormatUnknown;
	uint32_t width = 0, height = 0, depth = 0;
	uint32_t faces = 0, layers = 0, mipmaps = 0;
	std::vector<uint8_t> data;
	std::string meta;	// the meta info the binding sets
	
	// allocates cleared pixels with up to the mipmaps asked for (~0u: all down to 1x1); false for a size of
	// zero or a Format that is not plain
	bool create(uint32_t t, uint32_t f, uint32_t w, uint32_t h, uint32_t d, uint32_t l, uint32_t m = 1) {
		uint32_t pixel_size = ts_image_format(f).getPixelSize();
		if(t == Unknown || pixel_size == 0 || w == 0 || h == 0 || d == 0) return false;
		type = t; format = f; width = w; height = h; depth = d;
		faces = (t == TypeCube) ? 6 : 1;
		layers = (l == 0) ? 1 : l;
		mipmaps = 1;
		while(mipmaps < m && (getWidth(mipmaps - 1) > 1 || getHeight(mipmaps - 1) > 1 || getDepth(mipmaps - 1) > 1)) mipmaps++;
		data.assign(getDataSize(), 0);
		return true;
	}
	// created with its pixels (an image whose file header only was read has a type and no pixels)
	bool isCreated() const { return type != Unknown && !data.empty(); }
	
	ImageFormatInfo getFormatInfo() const { return ts_image_format(format); }
	uint32_t getPixelSize() const { return getFormatInfo().getPixelSize(); }
	uint32_t getWidth(uint32_t mipmap) const { return ts_mipmap_size(width, mipmap); }
	uint32_t getHeight(uint32_t mipmap) const { return ts_mipmap_size(height, mipmap); }
	uint32_t getDepth(uint32_t mipmap) const { return ts_mipmap_size(depth, mipmap); }
	size_t getStride(uint32_t mipmap = 0) const { return (size_t)getWidth(mipmap) * getPixelSize(); }
	size_t getSliceSize(uint32_t mipmap = 0) const { return getStride(mipmap) * getHeight(mipmap) * getDepth(mipmap); }
	
	// the mipmaps one after the other, each with its slices (the faces of each layer) in order
	size_t getMipmapOffset(uint32_t mipmap) const {
		size_t offset = 0;
		for(uint32_t i = 0; i < mipmap; i++) offset += getSliceSize(i) * faces * layers;
		return offset;
	}
	size_t getDataSize() const { return getMipmapOffset(mipmaps); }
	
	// the pixel bytes of a face of a layer of a mipmap, and of one pixel there
	uint8_t *getSlice(uint32_t face, uint32_t layer, uint32_t mipmap = 0) {
		return data.data() + getMipmapOffset(mipmap) + getSliceSize(mipmap) * ((size_t)layer * faces + face);
	}
	uint8_t *getPixel(uint32_t x, uint32_t y, uint32_t z = 0, uint32_t face = 0, uint32_t layer = 0, uint32_t mipmap = 0) {
		return getSlice(face, layer, mipmap) + (((size_t)z * getHeight(mipmap) + y) * getWidth(mipmap) + x) * getPixelSize();
	}
	bool hasSlice(const Slice &slice) const { return slice.face < faces && slice.layer < layers && slice.mipmap < mipmaps; }
	
	// the region of a whole mipmap, and whether a region (a depth of 0 counts as 1) is inside a mipmap
	Region getRegion(uint32_t mipmap = 0) const { return Region { 0, 0, 0, getWidth(mipmap), getHeight(mipmap), getDepth(mipmap) }; }
	bool hasRegion(const Region &r, uint32_t mipmap) const {
		return (uint64_t)r.x + r.width <= getWidth(mipmap) && (uint64_t)r.y + r.height <= getHeight(mipmap) && (uint64_t)r.z + std::max(r.depth, 1u) <= getDepth(mipmap);
	}
};

// an IEEE half float as a float, and a float rounded to the nearest half float
inline float ts_half_to_float(uint16_t half) {
	uint32_t exponent = (half >> 10) & 31, mantissa = half & 1023;
	float value = (exponent == 0) ? std::ldexp((float)mantissa, -24) : (exponent == 31) ? (mantissa ? NAN : INFINITY) : std::ldexp((float)(mantissa | 1024), (int)exponent - 25);
	return (half & 0x8000) ? -value : value;
}
inline uint16_t ts_float_to_half(float value) {
	uint16_t sign = std::signbit(value) ? 0x8000 : 0;
	float a = std::fabs(value);
	if(std::isnan(a)) return sign | 0x7e00;
	if(a >= 65520.0f) return sign | 0x7c00;
	if(a < std::ldexp(1.0f, -14)) return sign | (uint16_t)std::lrint(std::ldexp(a, 24));
	int exponent;
	float mantissa = std::frexp(a, &exponent);	// a = mantissa * 2^exponent, mantissa in [0.5, 1)
	return sign | (uint16_t)(((exponent + 14) << 10) + std::lrint(mantissa * 2048.0f) - 1024);
}

// a component as a double: integers as their value, signed ones sign-extended, floats (f16 too) as they are
inline double get_component(const uint8_t *pixel, const ImageFormatInfo &info, uint32_t i) {
	const uint8_t *src = pixel + info.component_size * i;
	switch(info.component_size * 4 + info.is_float * 2 + info.is_signed) {
		case 4: return *src;
		case 5: return (int8_t)*src;
		case 8: { uint16_t v; memcpy(&v, src, 2); return v; }
		case 9: { int16_t v; memcpy(&v, src, 2); return v; }
		case 11: { uint16_t v; memcpy(&v, src, 2); return ts_half_to_float(v); }
		case 16: { uint32_t v; memcpy(&v, src, 4); return v; }
		case 17: { int32_t v; memcpy(&v, src, 4); return v; }
		case 19: { float v; memcpy(&v, src, 4); return v; }
		case 32: { uint64_t v; memcpy(&v, src, 8); return (double)v; }
		case 33: { int64_t v; memcpy(&v, src, 8); return (double)v; }
		case 35: { double v; memcpy(&v, src, 8); return v; }
	}
	return 0.0;
}

// a component from a double: integers rounded and clamped to their range
inline void set_component(uint8_t *pixel, const ImageFormatInfo &info, uint32_t i, double value) {
	uint8_t *dest = pixel + info.component_size * i;
	if(info.is_float) {
		if(info.component_size == 2) { uint16_t v = ts_float_to_half((float)value); memcpy(dest, &v, 2); }
		if(info.component_size == 4) { float v = (float)value; memcpy(dest, &v, 4); }
		if(info.component_size == 8) memcpy(dest, &value, 8);
		return;
	}
	uint32_t bits = info.component_size * 8;
	double max = info.is_signed ? std::ldexp(1.0, bits - 1) - 1.0 : std::ldexp(1.0, bits) - 1.0;
	double min = info.is_signed ? -max - 1.0 : 0.0;
	value = std::min(std::max(value, min), max);
	// 64-bit values from 2^63 on are past llround's range, and a double rounds their max up to 2^63 or 2^64
	uint64_t v = (value >= std::ldexp(1.0, 63)) ? ((value < max) ? (uint64_t)value : ~0ull >> info.is_signed) : (uint64_t)std::llround(value);
	memcpy(dest, &v, info.component_size);	// little-endian: the low bytes
}

// a component as a value of its range: normalized components from 0 to 1 (-1 to 1 signed), the others as stored
inline double ts_norm_max(const ImageFormatInfo &info) {
	uint32_t bits = info.component_size * 8 - (info.is_signed ? 1 : 0);
	return info.is_norm ? std::ldexp(1.0, bits) - 1.0 : 1.0;
}
inline double get_normalized(const uint8_t *pixel, const ImageFormatInfo &info, uint32_t i) {
	double value = get_component(pixel, info, i) / ts_norm_max(info);
	return (info.is_norm && value < -1.0) ? -1.0 : value;
}
inline void set_normalized(uint8_t *pixel, const ImageFormatInfo &info, uint32_t i, double value) {
	set_component(pixel, info, i, value * ts_norm_max(info));
}

// each texel of a mipmap of a face of a layer is the average of the 2x2 texels (2x2x2 in a 3D image) of the
// mipmap above it, the last row or column left out where a size is odd
inline void ts_halve_mipmap(Image &image, uint32_t m, uint32_t face, uint32_t layer) {
	ImageFormatInfo info = image.getFormatInfo();
	uint32_t width = image.getWidth(m - 1), height = image.getHeight(m - 1), depth = image.getDepth(m - 1);
	for(uint32_t z = 0; z < image.getDepth(m); z++) {
		for(uint32_t y = 0; y < image.getHeight(m); y++) {
			for(uint32_t x = 0; x < image.getWidth(m); x++) {
				const uint8_t *src[8];
				uint32_t count = 0;
				for(uint32_t j = 0; j < 8; j++) {
					if(((j & 1) && width == 1) || ((j & 2) && height == 1) || ((j & 4) && depth == 1)) continue;
					src[count++] = image.getPixel(x * 2 + (j & 1), y * 2 + ((j >> 1) & 1), z * 2 + (j >> 2), face, layer, m - 1);
				}
				uint8_t *dest = image.getPixel(x, y, z, face, layer, m);
				for(uint32_t i = 0; i < info.components; i++) {
					double sum = 0.0;
					for(uint32_t k = 0; k < count; k++) sum += get_component(src[k], info, i);
					set_component(dest, info, i, sum / count);
				}
			}
		}
	}
}

// the image with every mipmap down to 1x1, its first one kept and the others cleared
inline bool ts_add_mipmaps(Image &dest, const Image &src) {
	if(!src.isCreated() || !dest.create(src.type, src.format, src.width, src.height, src.depth, src.layers, ~0u)) return false;
	memcpy(dest.data.data(), src.data.data(), src.getSliceSize() * src.faces * src.layers);
	return true;
}

// copies a region of a slice of src to a slice of dest at an origin (the first slices unless given)
inline bool copy_region(Image *dest, Image *src, const Origin &origin, const Region &region, const Slice &dest_slice = Slice {}, const Slice &src_slice = Slice {}) {
	if(dest == nullptr || src == nullptr || !dest->isCreated() || !src->isCreated() || dest->format != src->format) return false;
	if(!dest->hasSlice(dest_slice) || !src->hasSlice(src_slice)) return false;
	uint32_t depth = std::max(region.depth, 1u), src_mipmap = src_slice.mipmap, dest_mipmap = dest_slice.mipmap;
	if(!src->hasRegion(region, src_mipmap) || !dest->hasRegion(Region { origin.x, origin.y, origin.z, region.width, region.height, depth }, dest_mipmap)) return false;
	size_t row_size = (size_t)region.width * src->getPixelSize();
	std::vector<uint8_t> rows;
	for(uint32_t z = 0; z < depth; z++) {
		for(uint32_t y = 0; y < region.height; y++) {
			const uint8_t *row = src->getPixel(region.x, region.y + y, region.z + z, src_slice.face, src_slice.layer, src_mipmap);
			rows.insert(rows.end(), row, row + row_size);
		}
	}
	const uint8_t *row = rows.data();
	for(uint32_t z = 0; z < depth; z++) {
		for(uint32_t y = 0; y < region.height; y++, row += row_size) {
			memcpy(dest->getPixel(origin.x, origin.y + y, origin.z + z, dest_slice.face, dest_slice.layer, dest_mipmap), row, row_size);
		}
	}
	return true;
}

// copies a slice of src, all of its mipmap, into a slice of dest at an origin
inline bool ts_copy_slice(Image *dest, const Origin &origin, const Slice &dest_slice, Image *src, const Slice &src_slice) {
	return src != nullptr && copy_region(dest, src, origin, src->getRegion(src_slice.mipmap), dest_slice, src_slice);
}

#endif
