// Stand-in for the Ixtevio engine library (IxtevioC): Image and ImageSampler.
// An Image is plain pixel bytes (image.h); an ImageSampler reads and writes its pixels as ImageColors.
// Copies, flips, regions and resizes (nearest or bilinear) are plain loops over the bytes; PNG files
// are written and read by libpng (its simplified API, 8-bit formats only).
#include "image.h"

#include <algorithm>
#include <cctype>
#include <cmath>
#include <cstdio>
#include <png.h>

// the binding's value types, laid out as the C# structs
union ImageColor { uint32_t u[4]; float f[4]; };

enum Filter : uint32_t { FilterUnknown, FilterPoint, FilterLinear };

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

// copies a region of the first slice of src to the first slice of dest at an origin
static bool copy_region(Image *dest, Image *src, const Origin &origin, const Region &region) {
	if(dest == nullptr || src == nullptr || !dest->isCreated() || !src->isCreated() || dest->format != src->format) return false;
	uint32_t depth = std::max(region.depth, 1u);
	if((uint64_t)region.x + region.width > src->width || (uint64_t)region.y + region.height > src->height || (uint64_t)region.z + depth > src->depth) return false;
	if((uint64_t)origin.x + region.width > dest->width || (uint64_t)origin.y + region.height > dest->height || (uint64_t)origin.z + depth > dest->depth) return false;
	size_t row_size = (size_t)region.width * src->getPixelSize();
	std::vector<uint8_t> rows;
	for(uint32_t z = 0; z < depth; z++) {
		for(uint32_t y = 0; y < region.height; y++) {
			const uint8_t *row = src->getPixel(region.x, region.y + y, region.z + z);
			rows.insert(rows.end(), row, row + row_size);
		}
	}
	const uint8_t *row = rows.data();
	for(uint32_t z = 0; z < depth; z++) {
		for(uint32_t y = 0; y < region.height; y++, row += row_size) {
			memcpy(dest->getPixel(origin.x, origin.y + y, origin.z + z), row, row_size);
		}
	}
	return true;
}

/*****************************************************************************\
 *
 * Image
 *
\*****************************************************************************/

TS_API Image *tsImage_new() { return new Image(); }
TS_DELETE(Image)

TS_API tsBool tsImage_isValidPtr(const Image *self) { return self != nullptr; }
TS_API tsBool tsImage_isOwnerPtr(const Image *self) { return self != nullptr; }

TS_API uint32_t tsImage_getFormat(const Image *self) { return self->format; }
TS_API uint32_t tsImage_getWidth_c(const Image *self) { return self->width; }
TS_API uint32_t tsImage_getHeight_c(const Image *self) { return self->height; }

TS_API tsBool tsImage_create2D_FuuIF(Image *self, uint32_t format, uint32_t width, uint32_t height, uint32_t flags) {
	(void)flags;
	return self->create(Image::Type2D, format, width, height, 1, 1);
}
TS_API tsBool tsImage_createCube_FuIF(Image *self, uint32_t format, uint32_t size, uint32_t flags) {
	(void)flags;
	return self->create(Image::TypeCube, format, size, size, 1, 1);
}

TS_API tsBool tsImage_copy_cIcOcR(Image *self, Image *src, const Origin *dest_origin, const Region *src_region) {
	return copy_region(self, src, *dest_origin, *src_region);
}

// the rows of every slice upside down
TS_API tsBool tsImage_flipY(Image *self) {
	if(!self->isCreated()) return false;
	size_t stride = self->getStride();
	std::vector<uint8_t> row(stride);
	for(uint32_t layer = 0; layer < self->layers; layer++) {
		for(uint32_t face = 0; face < self->faces; face++) {
			for(uint32_t z = 0; z < self->depth; z++) {
				for(uint32_t y = 0; y < self->height / 2; y++) {
					uint8_t *top = self->getPixel(0, y, z, face, layer);
					uint8_t *bottom = self->getPixel(0, self->height - 1 - y, z, face, layer);
					memcpy(row.data(), top, stride);
					memcpy(top, bottom, stride);
					memcpy(bottom, row.data(), stride);
				}
			}
		}
	}
	return true;
}

// a new image of a region of the first slice; null where the region is not inside the image
TS_API Image *tsImage_getRegion_ccR(Image *self, const Region *region) {
	Image *image = new Image();
	if(!image->create(self->type, self->format, region->width, region->height, std::max(region->depth, 1u), 1)) return nullptr;
	if(!copy_region(image, self, Origin { 0, 0, 0 }, *region)) return nullptr;
	return image;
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

// PNG files of the first slice of 8-bit images of 1 to 4 components, by name
static bool ends_with_png(const std::string &name) {
	if(name.size() < 4) return false;
	std::string ext = name.substr(name.size() - 4);
	for(char &c : ext) c = (char)tolower((unsigned char)c);
	return ext == ".png";
}

TS_API tsBool tsImage_save_csIFu(Image *self, const char *name, uint32_t flags, uint32_t quality) {
	(void)flags; (void)quality;
	ImageFormatInfo info = self->getFormatInfo();
	if(!self->isCreated() || info.component_size != 1 || info.is_signed || !ends_with_png(ts_str(name))) return false;
	static const uint32_t formats[] = { PNG_FORMAT_GRAY, PNG_FORMAT_GA, PNG_FORMAT_RGB, PNG_FORMAT_RGBA };
	png_image png = {};
	png.version = PNG_IMAGE_VERSION;
	png.width = self->width;
	png.height = self->height;
	png.format = formats[info.components - 1];
	bool ret = png_image_write_to_file(&png, name, 0, self->getSlice(0, 0), (png_int_32)self->getStride(), nullptr) != 0;
	png_image_free(&png);
	return ret;
}

TS_API tsBool tsImage_load_sIFuA(Image *self, const char *name, uint32_t flags, uint32_t offset, void **async) {
	(void)flags; (void)offset; (void)async;
	png_image png = {};
	png.version = PNG_IMAGE_VERSION;
	if(name == nullptr || !png_image_begin_read_from_file(&png, name)) {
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
