// Stand-in for the Ixtevio engine library (IxtevioC): Image and ImageSampler.
// An Image is plain pixel bytes (image.h); an ImageSampler reads and writes its pixels as ImageColors.
// Copies, flips, regions and resizes (nearest or bilinear) are plain loops over the bytes; PNG files
// and streams are written and read by libpng (its simplified API, 8-bit formats only).
#include "image.h"
#include "stream.h"

#include <algorithm>
#include <cctype>
#include <cmath>
#include <cstdio>
#include <png.h>

// the binding's value types, laid out as the C# structs
union ImageColor { uint32_t u[4]; float f[4]; };

enum Filter : uint32_t { FilterUnknown, FilterPoint, FilterLinear, FilterCubic };

static ImageColor get_color(const uint8_t *pixel, const ImageFormatInfo &info) {
	ImageColor color = {};
	for(uint32_t i = 0; i < info.components; i++) {
		double value = get_component(pixel, info, i);
		if(info.is_float) color.f[i] = (float)value;
		else color.u[i] = info.is_signed ? (uint32_t)(int32_t)value : (uint32_t)value;
	}
	return color;
}

static void set_color(uint8_t *pixel, const ImageFormatInfo &info, const ImageColor &color) {
	for(uint32_t i = 0; i < info.components; i++) {
		double value = info.is_float ? (double)color.f[i] : info.is_signed ? (double)(int32_t)color.u[i] : (double)color.u[i];
		set_component(pixel, info, i, value);
	}
}

// the rows of a region upside down, in one slice or (no slice) in every slice
static bool flip_region(Image *self, const Region &region, const Slice *slice) {
	uint32_t depth = std::max(region.depth, 1u);
	if(!self->isCreated() || (uint64_t)region.x + region.width > self->width || (uint64_t)region.y + region.height > self->height || (uint64_t)region.z + depth > self->depth) return false;
	if(slice && (slice->face >= self->faces || slice->layer >= self->layers || slice->mipmap != 0)) return false;
	size_t row_size = (size_t)region.width * self->getPixelSize();
	std::vector<uint8_t> row(row_size);
	for(uint32_t layer = 0; layer < self->layers; layer++) {
		for(uint32_t face = 0; face < self->faces; face++) {
			if(slice && (face != slice->face || layer != slice->layer)) continue;
			for(uint32_t z = region.z; z < region.z + depth; z++) {
				for(uint32_t y = 0; y < region.height / 2; y++) {
					uint8_t *top = self->getPixel(region.x, region.y + y, z, face, layer);
					uint8_t *bottom = self->getPixel(region.x, region.y + region.height - 1 - y, z, face, layer);
					memcpy(row.data(), top, row_size);
					memcpy(top, bottom, row_size);
					memcpy(bottom, row.data(), row_size);
				}
			}
		}
	}
	return true;
}

// a mipmap's size: halved at each level down to 1 (the stand-in keeps mipmap 0 only)
static uint32_t mipmap_size(uint32_t size, uint32_t mipmap) { return (size == 0) ? 0 : std::max(size >> std::min(mipmap, 31u), 1u); }

/*****************************************************************************\
 *
 * Image
 *
\*****************************************************************************/

TS_API Image *tsImage_new() { return new Image(); }

// a new image created as create would create it (not created for a size of zero or a Format that is not plain)
TS_API Image *tsImage_new_ITFcSuIF(uint32_t type, uint32_t format, const Size *size, uint32_t layers, uint32_t flags) {
	(void)flags;
	Image *ret = new Image();
	ret->create(type, format, size->width, size->height, std::max(size->depth, 1u), layers);
	return ret;
}
TS_API Image *tsImage_new_ITFcSIF(uint32_t type, uint32_t format, const Size *size, uint32_t flags) { return tsImage_new_ITFcSuIF(type, format, size, 1, flags); }
TS_DELETE(Image)

TS_API tsBool tsImage_isValidPtr(const Image *self) { return self != nullptr; }
TS_POINTER(Image, Image)
TS_API tsBool tsImage_isOwnerPtr(const Image *self) { return self != nullptr; }

TS_API uint32_t tsImage_getFormat(const Image *self) { return self->format; }
TS_API uint32_t tsImage_getWidth_c(const Image *self) { return self->width; }
TS_API uint32_t tsImage_getHeight_c(const Image *self) { return self->height; }
TS_API uint32_t tsImage_getWidth_cu(const Image *self, uint32_t mipmap) { return mipmap_size(self->width, mipmap); }
TS_API uint32_t tsImage_getHeight_cu(const Image *self, uint32_t mipmap) { return mipmap_size(self->height, mipmap); }
TS_API Region tsImage_getRegion_cu(const Image *self, uint32_t mipmap) {
	return Region { 0, 0, 0, mipmap_size(self->width, mipmap), mipmap_size(self->height, mipmap), mipmap_size(self->depth, mipmap) };
}
TS_API Region tsImage_getRegion_c(const Image *self) { return tsImage_getRegion_cu(self, 0); }

TS_API tsBool tsImage_create2D_FuuIF(Image *self, uint32_t format, uint32_t width, uint32_t height, uint32_t flags) {
	(void)flags;
	return self->create(Image::Type2D, format, width, height, 1, 1);
}
TS_API tsBool tsImage_create2D_FuIF(Image *self, uint32_t format, uint32_t size, uint32_t flags) { return tsImage_create2D_FuuIF(self, format, size, size, flags); }
TS_API tsBool tsImage_create2D_FuuuIF(Image *self, uint32_t format, uint32_t width, uint32_t height, uint32_t layers, uint32_t flags) {
	(void)flags;
	return self->create(Image::Type2D, format, width, height, 1, layers);
}
TS_API tsBool tsImage_createCube_FuIF(Image *self, uint32_t format, uint32_t size, uint32_t flags) {
	(void)flags;
	return self->create(Image::TypeCube, format, size, size, 1, 1);
}
TS_API tsBool tsImage_createCube_FuuIF(Image *self, uint32_t format, uint32_t size, uint32_t layers, uint32_t flags) {
	(void)flags;
	return self->create(Image::TypeCube, format, size, size, 1, layers);
}

TS_API tsBool tsImage_copy_cIcOcR(Image *self, Image *src, const Origin *dest_origin, const Region *src_region) {
	return copy_region(self, src, *dest_origin, *src_region);
}
TS_API tsBool tsImage_copy_cIcOcRcScS(Image *self, Image *src, const Origin *dest_origin, const Region *src_region, const Slice *dest_slice, const Slice *src_slice) {
	return copy_region(self, src, *dest_origin, *src_region, *dest_slice, *src_slice);
}

// the whole of src's slice (its first unless given) at an origin (0 unless given) of the image's slice (its first unless given)
TS_API tsBool tsImage_copy_cIcOcS(Image *self, Image *src, const Origin *dest_origin, const Slice *dest_slice) {
	return src && copy_region(self, src, *dest_origin, tsImage_getRegion_c(src), *dest_slice);
}
TS_API tsBool tsImage_copy_cIcScS(Image *self, Image *src, const Slice *dest_slice, const Slice *src_slice) {
	return src && copy_region(self, src, Origin { 0, 0, 0 }, tsImage_getRegion_c(src), *dest_slice, *src_slice);
}
TS_API tsBool tsImage_copy_cIcO(Image *self, Image *src, const Origin *dest_origin) { return src && copy_region(self, src, *dest_origin, tsImage_getRegion_c(src)); }
TS_API tsBool tsImage_copy_cIcS(Image *self, Image *src, const Slice *dest_slice) { return src && copy_region(self, src, Origin { 0, 0, 0 }, tsImage_getRegion_c(src), *dest_slice); }

// one component of src into one component of the image, pixel by pixel: the same size, any plain formats,
// the value as it is stored (not rescaled between formats)
TS_API tsBool tsImage_copy_cIuu(Image *self, Image *src, uint32_t dest_component, uint32_t src_component) {
	if(src == nullptr || !self->isCreated() || !src->isCreated() || self->width != src->width || self->height != src->height || self->depth != src->depth || self->faces != src->faces || self->layers != src->layers) return false;
	ImageFormatInfo dest_info = self->getFormatInfo(), src_info = src->getFormatInfo();
	if(dest_component >= dest_info.components || src_component >= src_info.components) return false;
	size_t count = self->getDataSize() / dest_info.getPixelSize();
	for(size_t i = 0; i < count; i++) {
		set_component(self->data.data() + i * dest_info.getPixelSize(), dest_info, dest_component, get_component(src->data.data() + i * src_info.getPixelSize(), src_info, src_component));
	}
	return true;
}

// the rows of every slice upside down, or of a region of every slice, or of a region of one slice
TS_API tsBool tsImage_flipY(Image *self) { return flip_region(self, tsImage_getRegion_c(self), nullptr); }
TS_API tsBool tsImage_flipY_cR(Image *self, const Region *region) { return flip_region(self, *region, nullptr); }
TS_API tsBool tsImage_flipY_cRcS(Image *self, const Region *region, const Slice *slice) { return flip_region(self, *region, slice); }

// a new image of a region of a slice (the first slice unless given); null where the region is not inside the image
TS_API Image *tsImage_getRegion_ccRcS(Image *self, const Region *region, const Slice *slice) {
	Image *image = new Image();
	if(!image->create(self->type, self->format, region->width, region->height, std::max(region->depth, 1u), 1)) return nullptr;
	if(!copy_region(image, self, Origin { 0, 0, 0 }, *region, Slice {}, *slice)) return nullptr;
	return image;
}
TS_API Image *tsImage_getRegion_ccR(Image *self, const Region *region) {
	Slice first = {};
	return tsImage_getRegion_ccRcS(self, region, &first);
}

// a new image of another size: the min filter where it shrinks, the mag filter where it grows;
// Point takes the nearest pixel, every other filter is bilinear in x and y (z is the nearest)
TS_API Image *tsImage_getResized_ccSIFIFA(Image *self, const Size *size, uint32_t min, uint32_t mag, void **async) {
	(void)async;
	Image *image = new Image();
	if(!self->isCreated() || !image->create(self->type, self->format, size->width, size->height, std::max(size->depth, 1u), self->layers)) return nullptr;
	bool point = (((uint64_t)size->width * size->height < (uint64_t)self->width * self->height) ? min : mag) == FilterPoint;
	ImageFormatInfo info = self->getFormatInfo();
	double sx = (double)self->width / image->width, sy = (double)self->height / image->height, sz = (double)self->depth / image->depth;
	for(uint32_t layer = 0; layer < image->layers; layer++) {
		for(uint32_t face = 0; face < image->faces; face++) {
			for(uint32_t z = 0; z < image->depth; z++) {
				uint32_t src_z = std::min((uint32_t)((z + 0.5) * sz), self->depth - 1);
				for(uint32_t y = 0; y < image->height; y++) {
					for(uint32_t x = 0; x < image->width; x++) {
						uint8_t *dest = image->getPixel(x, y, z, face, layer);
						if(point) {
							uint32_t src_x = std::min((uint32_t)((x + 0.5) * sx), self->width - 1);
							uint32_t src_y = std::min((uint32_t)((y + 0.5) * sy), self->height - 1);
							memcpy(dest, self->getPixel(src_x, src_y, src_z, face, layer), info.getPixelSize());
							continue;
						}
						double fx = std::min(std::max((x + 0.5) * sx - 0.5, 0.0), self->width - 1.0);
						double fy = std::min(std::max((y + 0.5) * sy - 0.5, 0.0), self->height - 1.0);
						uint32_t x0 = (uint32_t)fx, y0 = (uint32_t)fy;
						uint32_t x1 = std::min(x0 + 1, self->width - 1), y1 = std::min(y0 + 1, self->height - 1);
						double tx = fx - x0, ty = fy - y0;
						const uint8_t *p00 = self->getPixel(x0, y0, src_z, face, layer), *p10 = self->getPixel(x1, y0, src_z, face, layer);
						const uint8_t *p01 = self->getPixel(x0, y1, src_z, face, layer), *p11 = self->getPixel(x1, y1, src_z, face, layer);
						for(uint32_t i = 0; i < info.components; i++) {
							double top = get_component(p00, info, i) * (1.0 - tx) + get_component(p10, info, i) * tx;
							double bottom = get_component(p01, info, i) * (1.0 - tx) + get_component(p11, info, i) * tx;
							set_component(dest, info, i, top * (1.0 - ty) + bottom * ty);
						}
					}
				}
			}
		}
	}
	return image;
}
TS_API Image *tsImage_getResized_ccSIFIFIFA(Image *self, const Size *size, uint32_t min, uint32_t mag, uint32_t flags, void **async) {
	(void)flags;
	return tsImage_getResized_ccSIFIFA(self, size, min, mag, async);
}
// the C# wrapper's default filter, Cubic (bilinear here), for both
TS_API Image *tsImage_getResized_ccSA(Image *self, const Size *size, void **async) { return tsImage_getResized_ccSIFIFA(self, size, FilterCubic, FilterCubic, async); }

// PNG files of the first slice of 8-bit images of 1 to 4 components, by name; a stream is named too
static bool ends_with_png(const std::string &name) {
	if(name.size() < 4) return false;
	std::string ext = name.substr(name.size() - 4);
	for(char &c : ext) c = (char)tolower((unsigned char)c);
	return ext == ".png";
}

// the png_image that writes the image to a name; false where it cannot
static bool begin_png(Image *self, const std::string &name, png_image &png) {
	ImageFormatInfo info = self->getFormatInfo();
	if(!self->isCreated() || info.component_size != 1 || info.is_signed || !ends_with_png(name)) return false;
	static const uint32_t formats[] = { PNG_FORMAT_GRAY, PNG_FORMAT_GA, PNG_FORMAT_RGB, PNG_FORMAT_RGBA };
	png.version = PNG_IMAGE_VERSION;
	png.width = self->width;
	png.height = self->height;
	png.format = formats[info.components - 1];
	return true;
}

TS_API tsBool tsImage_save_csIFu(Image *self, const char *name, uint32_t flags, uint32_t quality) {
	(void)flags; (void)quality;
	png_image png = {};
	if(!begin_png(self, ts_str(name), png)) return false;
	bool ret = png_image_write_to_file(&png, name, 0, self->getSlice(0, 0), (png_int_32)self->getStride(), nullptr) != 0;
	png_image_free(&png);
	return ret;
}
TS_API tsBool tsImage_save_ccSIFu(Image *self, const String *name, uint32_t flags, uint32_t quality) { return tsImage_save_csIFu(self, ts_cstr(name), flags, quality); }
TS_API tsBool tsImage_save_cStIFu(Image *self, Stream *stream, uint32_t flags, uint32_t quality) {
	(void)flags; (void)quality;
	png_image png = {};
	png_alloc_size_t size = 0;
	std::vector<uint8_t> data;
	bool ret = begin_png(self, stream->getName(), png) && png_image_write_to_memory(&png, nullptr, &size, 0, self->getSlice(0, 0), (png_int_32)self->getStride(), nullptr);
	if(ret) data.resize(size);
	ret = ret && png_image_write_to_memory(&png, data.data(), &size, 0, self->getSlice(0, 0), (png_int_32)self->getStride(), nullptr) && stream->write(data.data(), size) == size;
	png_image_free(&png);
	return ret;
}

// the read that png_image_begin_read_* began (or failed to begin)
static bool finish_png(Image *self, png_image &png, bool begun) {
	if(!begun) {
		png_image_free(&png);
		return false;
	}
	png.format &= PNG_FORMAT_FLAG_COLOR | PNG_FORMAT_FLAG_ALPHA;
	static const uint32_t formats[] = { FormatRu8n, FormatRGu8n, FormatRGBu8n, FormatRGBAu8n };
	Image image;
	image.create(Image::Type2D, formats[png.format], png.width, png.height, 1, 1);
	if(!png_image_finish_read(&png, nullptr, image.data.data(), (png_int_32)image.getStride(), nullptr)) {
		png_image_free(&png);
		return false;
	}
	*self = std::move(image);
	return true;
}

TS_API tsBool tsImage_load_sIFuA(Image *self, const char *name, uint32_t flags, uint32_t offset, void **async) {
	(void)flags; (void)offset; (void)async;
	png_image png = {};
	png.version = PNG_IMAGE_VERSION;
	return finish_png(self, png, name != nullptr && png_image_begin_read_from_file(&png, name));
}
TS_API tsBool tsImage_load_sA(Image *self, const char *name, void **async) { return tsImage_load_sIFuA(self, name, 0, 0, async); }
TS_API tsBool tsImage_load_cSIFuA(Image *self, const String *name, uint32_t flags, uint32_t offset, void **async) { return tsImage_load_sIFuA(self, ts_cstr(name), flags, offset, async); }
TS_API tsBool tsImage_load_cSA(Image *self, const String *name, void **async) { return tsImage_load_sIFuA(self, ts_cstr(name), 0, 0, async); }

// the bytes that the stream has left
TS_API tsBool tsImage_load_StIFuA(Image *self, Stream *stream, uint32_t flags, uint32_t offset, void **async) {
	(void)flags; (void)offset; (void)async;
	std::string data = ts_read_stream(stream);
	png_image png = {};
	png.version = PNG_IMAGE_VERSION;
	return finish_png(self, png, png_image_begin_read_from_memory(&png, data.data(), data.size()));
}
TS_API tsBool tsImage_load_StA(Image *self, Stream *stream, void **async) { return tsImage_load_StIFuA(self, stream, 0, 0, async); }

// new images loaded (not loaded where load fails)
TS_API Image *tsImage_new_sIFu(const char *name, uint32_t flags, uint32_t offset) {
	Image *ret = new Image();
	tsImage_load_sIFuA(ret, name, flags, offset, nullptr);
	return ret;
}
TS_API Image *tsImage_new_StIFu(Stream *stream, uint32_t flags, uint32_t offset) {
	Image *ret = new Image();
	tsImage_load_StIFuA(ret, stream, flags, offset, nullptr);
	return ret;
}

/*****************************************************************************\
 *
 * ImageSampler
 *
\*****************************************************************************/

// the pixels of one face and layer of an image; no image where the slice is not in it
struct ImageSampler {
	Image *image = nullptr;
	uint32_t face = 0, layer = 0;
	
	uint8_t *getPixel(uint32_t x, uint32_t y, bool repeat) {
		if(repeat) { x %= image->width; y %= image->height; }
		else { x = std::min(x, image->width - 1); y = std::min(y, image->height - 1); }
		return image->getPixel(x, y, 0, face, layer);
	}
};

TS_API ImageSampler *tsImageSampler_new() { return new ImageSampler(); }
TS_API ImageSampler *tsImageSampler_new_IcS(Image *image, const Slice *slice) {
	ImageSampler *self = new ImageSampler();
	if(image != nullptr && image->isCreated() && slice->face < image->faces && slice->layer < image->layers && slice->mipmap == 0) {
		self->image = image; self->face = slice->face; self->layer = slice->layer;
	}
	return self;
}
TS_DELETE(ImageSampler)

TS_API void tsImageSampler_set2D(ImageSampler *self, uint32_t x, uint32_t y, const ImageColor *color) {
	if(self->image == nullptr || x >= self->image->width || y >= self->image->height) return;
	set_color(self->getPixel(x, y, false), self->image->getFormatInfo(), *color);
}

// repeat wraps the coordinates around, else they are clamped to the edge
TS_API ImageColor tsImageSampler_get2D_cuub(ImageSampler *self, uint32_t x, uint32_t y, tsBool repeat) {
	if(self->image == nullptr) return ImageColor {};
	return get_color(self->getPixel(x, y, repeat != 0), self->image->getFormatInfo());
}

// real coordinates, texel i from i to i + 1 (its center at i + 0.5): Point takes the texel that the point is in,
// every other filter is bilinear between the four texel centers around the point
TS_API ImageColor tsImageSampler_get2D_cf64f64bIF(ImageSampler *self, double x, double y, tsBool repeat, uint32_t filter) {
	if(self->image == nullptr) return ImageColor {};
	auto index = [&](double v, uint32_t size) {
		int64_t i = (int64_t)std::floor(v);
		return repeat ? (uint32_t)((i % size + size) % size) : (uint32_t)std::min<int64_t>(std::max<int64_t>(i, 0), size - 1);
	};
	auto pixel = [&](double u, double v) { return self->getPixel(index(u, self->image->width), index(v, self->image->height), false); };
	ImageFormatInfo info = self->image->getFormatInfo();
	if(filter == FilterPoint) return get_color(pixel(x, y), info);
	double fx = x - 0.5, fy = y - 0.5, tx = fx - std::floor(fx), ty = fy - std::floor(fy);
	std::vector<uint8_t> dest(info.getPixelSize());
	for(uint32_t i = 0; i < info.components; i++) {
		double top = get_component(pixel(fx, fy), info, i) * (1.0 - tx) + get_component(pixel(fx + 1.0, fy), info, i) * tx;
		double bottom = get_component(pixel(fx, fy + 1.0), info, i) * (1.0 - tx) + get_component(pixel(fx + 1.0, fy + 1.0), info, i) * tx;
		set_component(dest.data(), info, i, top * (1.0 - ty) + bottom * ty);
	}
	return get_color(dest.data(), info);
}
