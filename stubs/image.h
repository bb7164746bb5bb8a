// Stand-in for the Ixtevio engine library (IxtevioC): the Image that image.cpp, and the texture and
// decoder stand-ins, share. An Image is plain pixel bytes: width x height x depth pixels for each face
// of each layer, one mipmap, tightly packed, in a plain Format (components of 8, 16, 32 or 64 bits).
#ifndef IXTEVIO_STUBS_IMAGE_H
#define IXTEVIO_STUBS_IMAGE_H

#include "ixtevio.h"

#include <algorithm>
#include <cmath>
#include <vector>

// Format values of the binding's Format enum (002_Evaluator/src/IxtevioCS.cs) that the stand-ins name
enum {
	FormatUnknown = 0,
	FormatRu8n = 4,
	FormatRGu8n = 8,
	FormatRGBu8n = 12,
	FormatRGBAu8n = 17,
	FormatRGBAf32 = 52,
};

// the binding's image value types, laid out as the C# structs
struct Size { uint32_t width, height, depth; };
struct Origin { uint32_t x, y, z; };
struct Region { uint32_t x, y, z, width, height, depth; };
struct Slice { uint32_t face, layer, mipmap; };

// what a pixel of a plain Format is: components of one size and kind; components == 0 for other formats
struct ImageFormatInfo {
	uint32_t components = 0;
	uint32_t component_size = 0;	// bytes
	bool is_float = false;
	bool is_signed = false;
	bool is_norm = false;
	uint32_t getPixelSize() const { return components * component_size; }
};

inline ImageFormatInfo ts_image_format(uint32_t format) {
	ImageFormatInfo info;
	auto set = [&](uint32_t components, uint32_t size, bool is_float, bool is_signed, bool is_norm) {
		info.components = components; info.component_size = size;
		info.is_float = is_float; info.is_signed = is_signed; info.is_norm = is_norm;
	};
	// 8 bits: i8, u8, i8n, u8n for R, RG, RGB; RGB and RGBA add u8ns; BGRA is u8n and u8ns
	if(format >= 1 && format <= 8) { uint32_t i = format - 1; set(1 + i / 4, 1, false, (i & 1) == 0, (i & 2) != 0); }
	else if(format >= 9 && format <= 13) { uint32_t i = format - 9; set(3, 1, false, i == 0 || i == 2, i >= 2); }
	else if(format >= 14 && format <= 18) { uint32_t i = format - 14; set(4, 1, false, i == 0 || i == 2, i >= 2); }
	else if(format == 19 || format == 20) set(4, 1, false, false, true);
	// 16 bits: i16, u16, i16n, u16n, f16 for R, RG, RGB, RGBA
	else if(format >= 21 && format <= 40) { uint32_t i = (format - 21) % 5; set(1 + (format - 21) / 5, 2, i == 4, i == 0 || i == 2 || i == 4, i == 2 || i == 3); }
	// 32 and 64 bits: i, u, f for R, RG, RGB, RGBA
	else if(format >= 41 && format <= 52) { uint32_t i = (format - 41) % 3; set(1 + (format - 41) / 3, 4, i == 2, i != 1, false); }
	else if(format >= 53 && format <= 64) { uint32_t i = (format - 53) % 3; set(1 + (format - 53) / 3, 8, i == 2, i != 1, false); }
	return info;
}

struct Image {
	enum Type : uint32_t { Unknown, Type2D, Type3D, TypeCube };
	
	uint32_t type = Unknown;
	uint32_t format = FormatUnknown;
	uint32_t width = 0, height = 0, depth = 0;
	uint32_t faces = 0, layers = 0;
	std::vector<uint8_t> data;
	
	// allocates cleared pixels; false for a size of zero or a Format that is not plain
	bool create(uint32_t t, uint32_t f, uint32_t w, uint32_t h, uint32_t d, uint32_t l) {
		uint32_t pixel_size = ts_image_format(f).getPixelSize();
		if(t == Unknown || pixel_size == 0 || w == 0 || h == 0 || d == 0) return false;
		type = t; format = f; width = w; height = h; depth = d;
		faces = (t == TypeCube) ? 6 : 1;
		layers = (l == 0) ? 1 : l;
		data.assign(getDataSize(), 0);
		return true;
	}
	bool isCreated() const { return type != Unknown; }
	
	ImageFormatInfo getFormatInfo() const { return ts_image_format(format); }
	uint32_t getPixelSize() const { return getFormatInfo().getPixelSize(); }
	size_t getStride() const { return (size_t)width * getPixelSize(); }
	size_t getSliceSize() const { return getStride() * height * depth; }
	size_t getDataSize() const { return getSliceSize() * faces * layers; }
	
	// the pixel bytes of a face of a layer, and of one pixel there
	uint8_t *getSlice(uint32_t face, uint32_t layer) { return data.data() + getSliceSize() * ((size_t)layer * faces + face); }
	uint8_t *getPixel(uint32_t x, uint32_t y, uint32_t z = 0, uint32_t face = 0, uint32_t layer = 0) {
		return getSlice(face, layer) + (((size_t)z * height + y) * width + x) * getPixelSize();
	}
};

// a component as a double: integers as their value, signed ones sign-extended
inline double get_component(const uint8_t *pixel, const ImageFormatInfo &info, uint32_t i) {
	const uint8_t *src = pixel + info.component_size * i;
	switch(info.component_size * 4 + info.is_float * 2 + info.is_signed) {
		case 4: return *src;
		case 5: return (int8_t)*src;
		case 8: { uint16_t v; memcpy(&v, src, 2); return v; }
		case 9: { int16_t v; memcpy(&v, src, 2); return v; }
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
		if(info.component_size == 4) { float v = (float)value; memcpy(dest, &v, 4); }
		if(info.component_size == 8) memcpy(dest, &value, 8);
		return;
	}
	uint32_t bits = std::min(info.component_size * 8, 32u);
	double max = info.is_signed ? std::ldexp(1.0, bits - 1) - 1.0 : std::ldexp(1.0, bits) - 1.0;
	double min = info.is_signed ? -max - 1.0 : 0.0;
	int64_t v = (int64_t)std::llround(std::min(std::max(value, min), max));
	memcpy(dest, &v, info.component_size);	// little-endian: the low bytes
}

// copies a region of a slice of src to a slice of dest at an origin (the first slices unless given)
inline bool copy_region(Image *dest, Image *src, const Origin &origin, const Region &region, const Slice &dest_slice = Slice {}, const Slice &src_slice = Slice {}) {
	if(dest == nullptr || src == nullptr || !dest->isCreated() || !src->isCreated() || dest->format != src->format) return false;
	if(dest_slice.face >= dest->faces || dest_slice.layer >= dest->layers || dest_slice.mipmap != 0) return false;
	if(src_slice.face >= src->faces || src_slice.layer >= src->layers || src_slice.mipmap != 0) return false;
	uint32_t depth = std::max(region.depth, 1u);
	if((uint64_t)region.x + region.width > src->width || (uint64_t)region.y + region.height > src->height || (uint64_t)region.z + depth > src->depth) return false;
	if((uint64_t)origin.x + region.width > dest->width || (uint64_t)origin.y + region.height > dest->height || (uint64_t)origin.z + depth > dest->depth) return false;
	size_t row_size = (size_t)region.width * src->getPixelSize();
	std::vector<uint8_t> rows;
	for(uint32_t z = 0; z < depth; z++) {
		for(uint32_t y = 0; y < region.height; y++) {
			const uint8_t *row = src->getPixel(region.x, region.y + y, region.z + z, src_slice.face, src_slice.layer);
			rows.insert(rows.end(), row, row + row_size);
		}
	}
	const uint8_t *row = rows.data();
	for(uint32_t z = 0; z < depth; z++) {
		for(uint32_t y = 0; y < region.height; y++, row += row_size) {
			memcpy(dest->getPixel(origin.x, origin.y + y, origin.z + z, dest_slice.face, dest_slice.layer), row, row_size);
		}
	}
	return true;
}

#endif
