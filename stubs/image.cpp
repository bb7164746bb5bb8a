// Stand-in for the Ixtevio engine library (IxtevioC): Image and ImageSampler.
// An Image is plain pixel bytes (image.h); an ImageSampler reads and writes its pixels as ImageColors.
// Copies, flips, turns, regions, resizes (nearest or bilinear), mipmaps (2x2 averages) and format
// conversions are plain loops over the bytes; PNG files and streams are written and read by libpng
// (its simplified API, 8-bit formats only). Block, mixed and depth formats are not taken.
#include "image.h"
#include "stream.h"

#include <algorithm>
#include <cctype>
#include <cmath>
#include <cstdio>
#include <png.h>

// the binding's value types, laid out as the C# structs
union ImageColor { uint32_t u[4]; float f[4]; };
struct Color { float r, g, b, a; };

enum Filter : uint32_t { FilterUnknown, FilterPoint, FilterLinear, FilterCubic };
enum : uint32_t { FlagMipmaps = 1 };

// the mipmaps a create with the flags makes: all of them for the Mipmaps flag, else one
static uint32_t image_mipmaps(uint32_t flags) { return (flags & FlagMipmaps) ? ~0u : 1; }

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

// the rows (columns: the columns) of a region the other way round, in one slice, or (no slice) in every face
// and layer of the first mipmap, or (no region and no slice) in every face, layer and mipmap
static bool flip_region(Image *self, const Region *region, const Slice *slice, bool columns) {
	if(!self->isCreated() || (slice != nullptr && !self->hasSlice(*slice))) return false;
	uint32_t mipmap = (slice != nullptr) ? slice->mipmap : 0;
	if(region != nullptr && !self->hasRegion(*region, mipmap)) return false;
	size_t pixel_size = self->getPixelSize();
	for(uint32_t m = 0; m < self->mipmaps; m++) {
		if(m != mipmap && (region != nullptr || slice != nullptr)) continue;
		Region r = (region != nullptr) ? *region : self->getRegion(m);
		size_t row_size = (size_t)r.width * pixel_size;
		for(uint32_t layer = 0; layer < self->layers; layer++) {
			for(uint32_t face = 0; face < self->faces; face++) {
				if(slice && (face != slice->face || layer != slice->layer)) continue;
				for(uint32_t z = r.z; z < r.z + std::max(r.depth, 1u); z++) {
					for(uint32_t y = 0; columns && y < r.height; y++) {
						for(uint32_t x = 0; x < r.width / 2; x++) {
							uint8_t *left = self->getPixel(r.x + x, r.y + y, z, face, layer, m);
							std::swap_ranges(left, left + pixel_size, self->getPixel(r.x + r.width - 1 - x, r.y + y, z, face, layer, m));
						}
					}
					for(uint32_t y = 0; !columns && y < r.height / 2; y++) {
						uint8_t *top = self->getPixel(r.x, r.y + y, z, face, layer, m);
						std::swap_ranges(top, top + row_size, self->getPixel(r.x, r.y + r.height - 1 - y, z, face, layer, m));
					}
				}
			}
		}
	}
	return true;
}

// a row of a mipmap, and a slice of it, with its rows aligned up to an alignment
static size_t image_stride(const Image *self, uint32_t mipmap, uint32_t alignment) {
	alignment = std::max(alignment, 1u);
	return (self->getStride(mipmap) + alignment - 1) / alignment * alignment;
}
static size_t image_slice_size(const Image *self, uint32_t mipmap, uint32_t alignment) {
	return image_stride(self, mipmap, alignment) * self->getHeight(mipmap) * self->getDepth(mipmap);
}

/*****************************************************************************\
 *
 * Image
 *
\*****************************************************************************/

TS_API Image *tsImage_new() { return new Image(); }

TS_API tsBool tsImage_create_ITFcSuIF(Image *self, uint32_t type, uint32_t format, const Size *size, uint32_t layers, uint32_t flags);
// a new image created by create (not created for a size of zero or a Format that is not plain)
TS_API Image *tsImage_new_ITFcSuIF(uint32_t type, uint32_t format, const Size *size, uint32_t layers, uint32_t flags) {
	Image *ret = new Image();
	tsImage_create_ITFcSuIF(ret, type, format, size, layers, flags);
	return ret;
}
TS_API Image *tsImage_new_ITFcSIF(uint32_t type, uint32_t format, const Size *size, uint32_t flags) { return tsImage_new_ITFcSuIF(type, format, size, 1, flags); }
TS_DELETE(Image)

TS_API tsBool tsImage_isValidPtr(const Image *self) { return self != nullptr; }
TS_POINTER(Image, Image)
TS_API tsBool tsImage_isOwnerPtr(const Image *self) { return self != nullptr; }

TS_API void tsImage_clear(Image *self) { *self = Image(); }
// loaded: it has a type (created, loaded, or its file's header read by info); allocated: it has its pixels
TS_API tsBool tsImage_isLoaded(const Image *self) { return self->type != Image::Unknown; }
TS_API tsBool tsImage_isAllocated(const Image *self) { return !self->data.empty(); }

TS_API uint32_t tsImage_getType(const Image *self) { return self->type; }
TS_API const char *tsImage_getTypeName_IT(uint32_t type) {
	static const char *names[] = { "Unknown", "2D", "3D", "Cube" };
	return names[(type <= Image::TypeCube) ? type : 0];
}
TS_API const char *tsImage_getTypeName_c(const Image *self) { return tsImage_getTypeName_IT(self->type); }
TS_API tsBool tsImage_is2DType(const Image *self) { return self->type == Image::Type2D; }
TS_API tsBool tsImage_is3DType(const Image *self) { return self->type == Image::Type3D; }
TS_API tsBool tsImage_isCubeType(const Image *self) { return self->type == Image::TypeCube; }

// the format queries, from the table of the formats (image.h)
TS_API uint32_t tsImage_getFormat(const Image *self) { return self->format; }
TS_API const char *tsImage_getFormatName(const Image *self) { return self->getFormatInfo().name; }
static uint32_t format_kind(const Image *self) { return self->getFormatInfo().kind; }
TS_API tsBool tsImage_isColorFormat(const Image *self) { return format_kind(self) != ImageFormatInfo::Unknown && format_kind(self) != ImageFormatInfo::Depth; }
TS_API tsBool tsImage_isDepthFormat(const Image *self) { return format_kind(self) == ImageFormatInfo::Depth; }
TS_API tsBool tsImage_isPixelFormat(const Image *self) { return format_kind(self) != ImageFormatInfo::Unknown && format_kind(self) != ImageFormatInfo::Block; }
TS_API tsBool tsImage_isPlainFormat(const Image *self) { return format_kind(self) == ImageFormatInfo::Plain; }
TS_API tsBool tsImage_isMixedFormat(const Image *self) { return format_kind(self) == ImageFormatInfo::Mixed; }
TS_API tsBool tsImage_isBlockFormat(const Image *self) { return format_kind(self) == ImageFormatInfo::Block; }
TS_API tsBool tsImage_isStencilFormat(const Image *self) { return self->getFormatInfo().has_stencil; }
TS_API tsBool tsImage_isNormFormat(const Image *self) { return self->getFormatInfo().is_norm; }
TS_API tsBool tsImage_isSRGBFormat(const Image *self) { return self->getFormatInfo().is_srgb; }
TS_API tsBool tsImage_isFloatFormat(const Image *self) { return self->getFormatInfo().is_float; }
TS_API tsBool tsImage_isSignedFormat(const Image *self) { return self->getFormatInfo().is_signed; }
TS_API tsBool tsImage_isUnsignedFormat(const Image *self) { return format_kind(self) != ImageFormatInfo::Unknown && !self->getFormatInfo().is_signed; }
TS_API tsBool tsImage_isIntegerFormat(const Image *self) { ImageFormatInfo info = self->getFormatInfo(); return info.kind != ImageFormatInfo::Unknown && !info.is_float && !info.is_norm; }

// a plain format of components of a size: signed integers ('i'), unsigned ones ('u'), floats ('f') or any (0)
static bool is_plain_format(const Image *self, uint32_t size, char kind) {
	ImageFormatInfo info = self->getFormatInfo();
	if(info.kind != ImageFormatInfo::Plain || info.component_size != size) return false;
	return kind == 0 || ((kind == 'f') == info.is_float && (kind == 'f' || (kind == 'i') == info.is_signed));
}
TS_API tsBool tsImage_isi8Format(const Image *self) { return is_plain_format(self, 1, 'i'); }
TS_API tsBool tsImage_isu8Format(const Image *self) { return is_plain_format(self, 1, 'u'); }
TS_API tsBool tsImage_is8BitFormat(const Image *self) { return is_plain_format(self, 1, 0); }
TS_API tsBool tsImage_isi16Format(const Image *self) { return is_plain_format(self, 2, 'i'); }
TS_API tsBool tsImage_isu16Format(const Image *self) { return is_plain_format(self, 2, 'u'); }
TS_API tsBool tsImage_isf16Format(const Image *self) { return is_plain_format(self, 2, 'f'); }
TS_API tsBool tsImage_is16BitFormat(const Image *self) { return is_plain_format(self, 2, 0); }
TS_API tsBool tsImage_isi32Format(const Image *self) { return is_plain_format(self, 4, 'i'); }
TS_API tsBool tsImage_isu32Format(const Image *self) { return is_plain_format(self, 4, 'u'); }
TS_API tsBool tsImage_isf32Format(const Image *self) { return is_plain_format(self, 4, 'f'); }
TS_API tsBool tsImage_is32BitFormat(const Image *self) { return is_plain_format(self, 4, 0); }
TS_API tsBool tsImage_isi64Format(const Image *self) { return is_plain_format(self, 8, 'i'); }
TS_API tsBool tsImage_isu64Format(const Image *self) { return is_plain_format(self, 8, 'u'); }
TS_API tsBool tsImage_isf64Format(const Image *self) { return is_plain_format(self, 8, 'f'); }
TS_API tsBool tsImage_is64BitFormat(const Image *self) { return is_plain_format(self, 8, 0); }

// the block formats' families, by the names the table gives them
static bool format_named(const Image *self, const char *prefix, const char *digits = nullptr) {
	const char *name = self->getFormatInfo().name;
	size_t length = strlen(prefix);
	return strncmp(name, prefix, length) == 0 && (digits == nullptr || (name[length] != 0 && strchr(digits, name[length]) != nullptr));
}
TS_API tsBool tsImage_isBC15Format(const Image *self) { return format_named(self, "BC", "12345"); }
TS_API tsBool tsImage_isBC67Format(const Image *self) { return format_named(self, "BC", "67"); }
TS_API tsBool tsImage_isETC2Format(const Image *self) { return format_named(self, "ETC2") || format_named(self, "EAC"); }
TS_API tsBool tsImage_isASTCFormat(const Image *self) { return format_named(self, "ASTC"); }

TS_API uint32_t tsImage_getComponents(const Image *self) { return self->getFormatInfo().components; }
TS_API uint32_t tsImage_getPixelSize(const Image *self) { return self->getPixelSize(); }
TS_API uint32_t tsImage_getBlockSize(const Image *self) { return self->getFormatInfo().block_size; }
TS_API uint32_t tsImage_getBlockWidth(const Image *self) { return self->getFormatInfo().block_width; }
TS_API uint32_t tsImage_getBlockHeight(const Image *self) { return self->getFormatInfo().block_height; }

TS_API uint32_t tsImage_getWidth_c(const Image *self) { return self->width; }
TS_API uint32_t tsImage_getHeight_c(const Image *self) { return self->height; }
TS_API uint32_t tsImage_getDepth_c(const Image *self) { return self->depth; }
TS_API uint32_t tsImage_getFaces(const Image *self) { return self->faces; }
TS_API uint32_t tsImage_getLayers(const Image *self) { return self->layers; }
TS_API uint32_t tsImage_getMipmaps(const Image *self) { return self->mipmaps; }
TS_API uint32_t tsImage_getWidth_cu(const Image *self, uint32_t mipmap) { return self->getWidth(mipmap); }
TS_API uint32_t tsImage_getHeight_cu(const Image *self, uint32_t mipmap) { return self->getHeight(mipmap); }
TS_API uint32_t tsImage_getDepth_cu(const Image *self, uint32_t mipmap) { return self->getDepth(mipmap); }
TS_API tsBool tsImage_hasLayers(const Image *self) { return self->layers > 1; }
TS_API tsBool tsImage_hasMipmaps(const Image *self) { return self->mipmaps > 1; }

// the first mipmap that fits in the size; ~0u where none does
TS_API uint32_t tsImage_findMipmap(const Image *self, const Size *size) {
	for(uint32_t i = 0; i < self->mipmaps; i++) {
		if(self->getWidth(i) <= size->width && self->getHeight(i) <= size->height && self->getDepth(i) <= std::max(size->depth, 1u)) return i;
	}
	return ~0u;
}

TS_API Size tsImage_getSize_cu(const Image *self, uint32_t mipmap) { return Size { self->getWidth(mipmap), self->getHeight(mipmap), self->getDepth(mipmap) }; }
TS_API Size tsImage_getSize_c(const Image *self) { return tsImage_getSize_cu(self, 0); }
TS_API Region tsImage_getRegion_cu(const Image *self, uint32_t mipmap) { return self->getRegion(mipmap); }
TS_API Region tsImage_getRegion_c(const Image *self) { return tsImage_getRegion_cu(self, 0); }
TS_API Slice tsImage_getSlice_cu(const Image *self, uint32_t mipmap) { (void)self; return Slice { 0, 0, mipmap }; }
TS_API Slice tsImage_getSlice_c(const Image *self) { return tsImage_getSlice_cu(self, 0); }

TS_API void tsImage_setMetaInfo(Image *self, const String *str) { self->meta = ts_str(ts_cstr(str)); }
TS_API const char *tsImage_getMetaInfo(const Image *self) { return ts_ret(self->meta); }
// its type, format, size, and its layers and mipmaps where it has more than one
TS_API const char *tsImage_getDescription(const Image *self) {
	std::string ret = std::string(tsImage_getTypeName_IT(self->type)) + " " + self->getFormatInfo().name + " " + std::to_string(self->width) + "x" + std::to_string(self->height);
	if(self->type == Image::Type3D) ret += "x" + std::to_string(self->depth);
	if(self->layers > 1) ret += " " + std::to_string(self->layers) + " layers";
	if(self->mipmaps > 1) ret += " " + std::to_string(self->mipmaps) + " mipmaps";
	return ts_ret(ret);
}

// the sizes and offsets of its pixels were each row aligned up to the alignment (1: as it keeps them); a mipmap's
// size is that of one slice of it, a layer's that of its faces and their mipmaps
TS_API uint64_t tsImage_getStride(const Image *self, uint32_t mipmap, uint32_t alignment) { return image_stride(self, mipmap, alignment); }
TS_API uint64_t tsImage_getMipmapSize(const Image *self, uint32_t mipmap, uint32_t alignment) { return image_slice_size(self, mipmap, alignment); }
TS_API uint64_t tsImage_getLayerSize(const Image *self, uint32_t alignment) {
	size_t size = 0;
	for(uint32_t i = 0; i < self->mipmaps; i++) size += image_slice_size(self, i, alignment) * self->faces;
	return size;
}
TS_API uint64_t tsImage_getDataSize(const Image *self, uint32_t alignment) { return tsImage_getLayerSize(self, alignment) * self->layers; }
TS_API uint64_t tsImage_getOffset(const Image *self, const Slice *slice, uint32_t alignment) {
	size_t offset = 0;
	for(uint32_t i = 0; i < slice->mipmap; i++) offset += image_slice_size(self, i, alignment) * self->faces * self->layers;
	return offset + image_slice_size(self, slice->mipmap, alignment) * ((size_t)slice->layer * self->faces + slice->face);
}
TS_API uint64_t tsImage_getMemory(const Image *self) { return sizeof(Image) + self->data.size() + self->meta.size(); }

// the Mipmaps flag makes every mipmap down to 1x1; depth is the size's for any type (1 at least)
TS_API tsBool tsImage_create_ITFcSuIF(Image *self, uint32_t type, uint32_t format, const Size *size, uint32_t layers, uint32_t flags) {
	return self->create(type, format, size->width, size->height, std::max(size->depth, 1u), layers, image_mipmaps(flags));
}
TS_API tsBool tsImage_create_ITFcSIF(Image *self, uint32_t type, uint32_t format, const Size *size, uint32_t flags) { return tsImage_create_ITFcSuIF(self, type, format, size, 1, flags); }
TS_API tsBool tsImage_create2D_FuuIF(Image *self, uint32_t format, uint32_t width, uint32_t height, uint32_t flags) {
	return self->create(Image::Type2D, format, width, height, 1, 1, image_mipmaps(flags));
}
TS_API tsBool tsImage_create2D_FuIF(Image *self, uint32_t format, uint32_t size, uint32_t flags) { return tsImage_create2D_FuuIF(self, format, size, size, flags); }
TS_API tsBool tsImage_create2D_FuuuIF(Image *self, uint32_t format, uint32_t width, uint32_t height, uint32_t layers, uint32_t flags) {
	return self->create(Image::Type2D, format, width, height, 1, layers, image_mipmaps(flags));
}
TS_API tsBool tsImage_create3D_FuuuIF(Image *self, uint32_t format, uint32_t width, uint32_t height, uint32_t depth, uint32_t flags) {
	return self->create(Image::Type3D, format, width, height, depth, 1, image_mipmaps(flags));
}
TS_API tsBool tsImage_create3D_FuIF(Image *self, uint32_t format, uint32_t size, uint32_t flags) { return tsImage_create3D_FuuuIF(self, format, size, size, size, flags); }
TS_API tsBool tsImage_createCube_FuIF(Image *self, uint32_t format, uint32_t size, uint32_t flags) {
	return self->create(Image::TypeCube, format, size, size, 1, 1, image_mipmaps(flags));
}
TS_API tsBool tsImage_createCube_FuuIF(Image *self, uint32_t format, uint32_t size, uint32_t layers, uint32_t flags) {
	return self->create(Image::TypeCube, format, size, size, 1, layers, image_mipmaps(flags));
}

TS_API tsBool tsImage_copy_cIcOcR(Image *self, Image *src, const Origin *dest_origin, const Region *src_region) {
	return copy_region(self, src, *dest_origin, *src_region);
}
TS_API tsBool tsImage_copy_cIcOcRcScS(Image *self, Image *src, const Origin *dest_origin, const Region *src_region, const Slice *dest_slice, const Slice *src_slice) {
	return copy_region(self, src, *dest_origin, *src_region, *dest_slice, *src_slice);
}

// the whole of src's slice (its first unless given) at an origin (0 unless given) of the image's slice (its first unless given)
TS_API tsBool tsImage_copy_cIcOcS(Image *self, Image *src, const Origin *dest_origin, const Slice *dest_slice) {
	return ts_copy_slice(self, *dest_origin, *dest_slice, src, Slice {});
}
TS_API tsBool tsImage_copy_cIcScS(Image *self, Image *src, const Slice *dest_slice, const Slice *src_slice) {
	return ts_copy_slice(self, Origin { 0, 0, 0 }, *dest_slice, src, *src_slice);
}
TS_API tsBool tsImage_copy_cIcO(Image *self, Image *src, const Origin *dest_origin) { return ts_copy_slice(self, *dest_origin, Slice {}, src, Slice {}); }
TS_API tsBool tsImage_copy_cIcS(Image *self, Image *src, const Slice *dest_slice) { return ts_copy_slice(self, Origin { 0, 0, 0 }, *dest_slice, src, Slice {}); }

// one component of src into one component of the image, pixel by pixel (of the mipmaps both have): the same
// size, any plain formats, the value as it is stored (not rescaled between formats)
TS_API tsBool tsImage_copy_cIuu(Image *self, Image *src, uint32_t dest_component, uint32_t src_component) {
	if(src == nullptr || !self->isCreated() || !src->isCreated() || self->width != src->width || self->height != src->height || self->depth != src->depth || self->faces != src->faces || self->layers != src->layers) return false;
	ImageFormatInfo dest_info = self->getFormatInfo(), src_info = src->getFormatInfo();
	if(dest_component >= dest_info.components || src_component >= src_info.components) return false;
	size_t count = std::min(self->getDataSize() / dest_info.getPixelSize(), src->getDataSize() / src_info.getPixelSize());
	for(size_t i = 0; i < count; i++) {
		set_component(self->data.data() + i * dest_info.getPixelSize(), dest_info, dest_component, get_component(src->data.data() + i * src_info.getPixelSize(), src_info, src_component));
	}
	return true;
}

// two components of each pixel swapped
TS_API tsBool tsImage_swap(Image *self, uint32_t component_0, uint32_t component_1) {
	ImageFormatInfo info = self->getFormatInfo();
	if(!self->isCreated() || component_0 >= info.components || component_1 >= info.components) return false;
	for(size_t offset = 0; offset < self->data.size(); offset += info.getPixelSize()) {
		uint8_t *pixel = self->data.data() + offset;
		std::swap_ranges(pixel + component_0 * info.component_size, pixel + (component_0 + 1) * info.component_size, pixel + component_1 * info.component_size);
	}
	return true;
}

// the rows of every slice upside down, or of a region of every face and layer, or of a region of one slice
TS_API tsBool tsImage_flipY(Image *self) { return flip_region(self, nullptr, nullptr, false); }
TS_API tsBool tsImage_flipY_cR(Image *self, const Region *region) { return flip_region(self, region, nullptr, false); }
TS_API tsBool tsImage_flipY_cRcS(Image *self, const Region *region, const Slice *slice) { return flip_region(self, region, slice, false); }
// the columns the other way round, as flipY does the rows
TS_API tsBool tsImage_flipX(Image *self) { return flip_region(self, nullptr, nullptr, true); }
TS_API tsBool tsImage_flipX_cR(Image *self, const Region *region) { return flip_region(self, region, nullptr, true); }
TS_API tsBool tsImage_flipX_cRcS(Image *self, const Region *region, const Slice *slice) { return flip_region(self, region, slice, true); }

// a new image of one slice (a face of a cube as a 2D image); null where the image has no such slice
TS_API Image *tsImage_getSlice_ccS(Image *self, const Slice *slice) {
	if(!self->isCreated() || !self->hasSlice(*slice)) return nullptr;
	uint32_t mipmap = slice->mipmap;
	Image *image = new Image();
	image->create((self->type == Image::TypeCube) ? Image::Type2D : self->type, self->format, self->getWidth(mipmap), self->getHeight(mipmap), self->getDepth(mipmap), 1);
	ts_copy_slice(image, Origin { 0, 0, 0 }, Slice {}, self, *slice);
	return image;
}

// a new image of one component, in the plain format of one component of the same size and kind
TS_API Image *tsImage_getComponent(Image *self, uint32_t component) {
	ImageFormatInfo info = self->getFormatInfo();
	if(!self->isCreated() || component >= info.components) return nullptr;
	uint32_t format = FormatUnknown;
	for(uint32_t i = 1; i < NumFormats && format == FormatUnknown; i++) {
		ImageFormatInfo one = ts_image_format(i);
		if(one.components == 1 && one.component_size == info.component_size && one.is_float == info.is_float && one.is_signed == info.is_signed && one.is_norm == info.is_norm) format = i;
	}
	Image *image = new Image();
	image->create(self->type, format, self->width, self->height, self->depth, self->layers, self->mipmaps);
	tsImage_copy_cIuu(image, self, 0, component);
	return image;
}

// a new image of a slice turned by quarter turns, each depth layer in its plane: a positive angle turns it
// counterclockwise as it is shown (its first row at the top); null for an angle that is not a multiple of 90
TS_API Image *tsImage_getRotated_cicS(Image *self, int32_t angle, const Slice *slice) {
	if(!self->isCreated() || !self->hasSlice(*slice) || angle % 90 != 0) return nullptr;
	uint32_t turns = (uint32_t)((angle / 90 % 4 + 4) % 4), mipmap = slice->mipmap;
	uint32_t width = self->getWidth(mipmap), height = self->getHeight(mipmap), depth = self->getDepth(mipmap);
	Image *image = new Image();
	image->create((self->type == Image::Type3D) ? Image::Type3D : Image::Type2D, self->format, (turns & 1) ? height : width, (turns & 1) ? width : height, depth, 1);
	for(uint32_t z = 0; z < depth; z++) {
		for(uint32_t y = 0; y < height; y++) {
			for(uint32_t x = 0; x < width; x++) {
				// where the texel goes: a quarter turn takes the last column to the first row
				const uint32_t dest[4][2] = { { x, y }, { y, width - 1 - x }, { width - 1 - x, height - 1 - y }, { height - 1 - y, x } };
				memcpy(image->getPixel(dest[turns][0], dest[turns][1], z), self->getPixel(x, y, z, slice->face, slice->layer, mipmap), self->getPixelSize());
			}
		}
	}
	return image;
}
TS_API Image *tsImage_getRotated_ci(Image *self, int32_t angle) {
	const Slice first = {};
	return tsImage_getRotated_cicS(self, angle, &first);
}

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

// a new image with every mipmap down to 1x1, each texel of a mipmap the average of the 2x2 texels (2x2x2 in a
// 3D image) of the one above it, the last row or column left out where a size is odd; every filter averages
TS_API Image *tsImage_getMipmapped_cIFIFA(Image *self, uint32_t filter, uint32_t flags, void **async) {
	(void)filter; (void)flags; (void)async;
	Image *image = new Image();
	if(!ts_add_mipmaps(*image, *self)) return nullptr;
	for(uint32_t m = 1; m < image->mipmaps; m++) {
		for(uint32_t layer = 0; layer < image->layers; layer++) {
			for(uint32_t face = 0; face < image->faces; face++) ts_halve_mipmap(*image, m, face, layer);
		}
	}
	return image;
}
TS_API Image *tsImage_getMipmapped_cIFA(Image *self, uint32_t filter, void **async) { return tsImage_getMipmapped_cIFIFA(self, filter, 0, async); }
TS_API Image *tsImage_getMipmapped_cA(Image *self, void **async) { return tsImage_getMipmapped_cIFIFA(self, FilterLinear, 0, async); }

// a new image with each texel converted to a plain format component by component: normalized components by
// their range (0 to 1, -1 to 1 signed), the others by their value (rounded and clamped to an integer format's
// range); a component the image lacks is 0 (alpha 1), and BGRA formats keep red and blue the other way round;
// null for a format that is not plain (block formats among them)
TS_API Image *tsImage_toFormat_cFIFA(Image *self, uint32_t format, uint32_t flags, void **async) {
	(void)flags; (void)async;
	Image *image = new Image();
	if(!self->isCreated() || !image->create(self->type, format, self->width, self->height, self->depth, self->layers, self->mipmaps)) return nullptr;
	ImageFormatInfo src_info = self->getFormatInfo(), dest_info = image->getFormatInfo();
	static const uint32_t bgra[4] = { 2, 1, 0, 3 };
	size_t count = self->data.size() / src_info.getPixelSize();
	for(size_t p = 0; p < count; p++) {
		const uint8_t *src = self->data.data() + p * src_info.getPixelSize();
		uint8_t *dest = image->data.data() + p * dest_info.getPixelSize();
		for(uint32_t i = 0; i < dest_info.components; i++) {
			uint32_t channel = dest_info.is_bgra ? bgra[i] : i, j = src_info.is_bgra ? bgra[channel] : channel;
			set_normalized(dest, dest_info, i, (j < src_info.components) ? get_normalized(src, src_info, j) : (channel == 3) ? 1.0 : 0.0);
		}
	}
	return image;
}
TS_API Image *tsImage_toFormat_cFA(Image *self, uint32_t format, void **async) { return tsImage_toFormat_cFIFA(self, format, 0, async); }

// a new image of the same texels as another type: a cube's faces as six layers of a 2D image and back (square,
// six layers a cube), a 3D image's depth as the layers of a 2D image and back (one mipmap); null for other types
TS_API Image *tsImage_toType_cITIFA(Image *self, uint32_t type, uint32_t flags, void **async) {
	(void)flags; (void)async;
	if(!self->isCreated() || type == Image::Unknown || type > Image::TypeCube) return nullptr;
	Image image = *self;
	if(type == Image::Type2D && self->type != Image::Type2D) {
		if(self->type == Image::Type3D && self->mipmaps != 1) return nullptr;
		image.layers = self->faces * self->layers * self->depth; image.faces = 1; image.depth = 1;
	} else if(type == Image::TypeCube && self->type != Image::TypeCube) {
		if(self->type != Image::Type2D || self->width != self->height || self->depth != 1 || self->layers % 6 != 0) return nullptr;
		image.faces = 6; image.layers = self->layers / 6;
	} else if(type == Image::Type3D && self->type != Image::Type3D) {
		if(self->type != Image::Type2D || self->mipmaps != 1 || self->depth != 1) return nullptr;
		image.depth = self->layers; image.layers = 1;
	}
	image.type = type;
	return new Image(std::move(image));
}
TS_API Image *tsImage_toType_cITA(Image *self, uint32_t type, void **async) { return tsImage_toType_cITIFA(self, type, 0, async); }

// 0 for images of the same type, format, size, layers, mipmaps and pixels, else the sign of the first difference
TS_API int32_t tsImage_compare(const Image *self, const Image *image) {
	if(image == nullptr) return 1;
	const uint64_t a[] = { self->type, self->format, self->width, self->height, self->depth, self->faces, self->layers, self->mipmaps, self->data.size() };
	const uint64_t b[] = { image->type, image->format, image->width, image->height, image->depth, image->faces, image->layers, image->mipmaps, image->data.size() };
	for(size_t i = 0; i < 9; i++) if(a[i] != b[i]) return (a[i] < b[i]) ? -1 : 1;
	int ret = self->data.empty() ? 0 : memcmp(self->data.data(), image->data.data(), self->data.size());
	return (ret > 0) - (ret < 0);
}

// the rows of a slice (each row of each depth layer) to or from memory where a row takes stride bytes (0: its
// bytes aligned up to the alignment)
static bool copy_rows(Image *self, uint8_t *memory, const Slice &slice, uint32_t alignment, uint64_t stride, bool to_memory) {
	if(!self->isCreated() || memory == nullptr || !self->hasSlice(slice)) return false;
	uint32_t mipmap = slice.mipmap;
	size_t row_size = self->getStride(mipmap);
	if(stride == 0) stride = image_stride(self, mipmap, alignment);
	if(stride < row_size) return false;
	uint8_t *rows = self->getSlice(slice.face, slice.layer, mipmap);
	for(size_t row = 0; row < (size_t)self->getHeight(mipmap) * self->getDepth(mipmap); row++) {
		if(to_memory) memcpy(memory + row * stride, rows + row * row_size, row_size);
		else memcpy(rows + row * row_size, memory + row * stride, row_size);
	}
	return true;
}
TS_API tsBool tsImage_getData_cprcSuz(Image *self, void *dest, const Slice *slice, uint32_t alignment, uint64_t stride) { return copy_rows(self, (uint8_t*)dest, *slice, alignment, stride, true); }
TS_API tsBool tsImage_setData(Image *self, const void *src, const Slice *slice, uint32_t alignment, uint64_t stride) { return copy_rows(self, (uint8_t*)src, *slice, alignment, stride, false); }

// the pixels of a slice, from an origin: a pointer to the image's bytes (null where the image has no such
// pixel), from which the binding copies the bytes to the end of the slice
TS_API uint8_t *tsImage_getData_ccOcS(Image *self, const Origin *origin, const Slice *slice) {
	if(!self->isCreated() || !self->hasSlice(*slice)) return nullptr;
	if(!self->hasRegion(Region { origin->x, origin->y, origin->z, 1, 1, 1 }, slice->mipmap)) return nullptr;
	return self->getPixel(origin->x, origin->y, origin->z, slice->face, slice->layer, slice->mipmap);
}
TS_API uint8_t *tsImage_getData_ccS(Image *self, const Slice *slice) {
	const Origin origin = {};
	return tsImage_getData_ccOcS(self, &origin, slice);
}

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
	png.format = formats[info.components - 1] | (info.is_bgra ? PNG_FORMAT_FLAG_BGR : 0);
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

// the Format of a PNG's pixels read as 8-bit gray, gray and alpha, RGB or RGBA (its color and alpha flags)
static uint32_t png_format(const png_image &png) {
	static const uint32_t formats[] = { FormatRu8n, FormatRGu8n, FormatRGBu8n, FormatRGBAu8n };
	return formats[png.format & (PNG_FORMAT_FLAG_COLOR | PNG_FORMAT_FLAG_ALPHA)];
}

// the read that png_image_begin_read_* began (or failed to begin)
static bool finish_png(Image *self, png_image &png, bool begun) {
	if(!begun) {
		png_image_free(&png);
		return false;
	}
	png.format &= PNG_FORMAT_FLAG_COLOR | PNG_FORMAT_FLAG_ALPHA;	// its pixels read as 8-bit components, as png_format takes them
	Image image;
	image.create(Image::Type2D, png_format(png), png.width, png.height, 1, 1);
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

// a PNG's header only: the image takes its type, format and size and no pixels (loaded, not allocated)
static bool info_png(Image *self, png_image &png, bool begun) {
	if(begun) {
		Image image;
		image.type = Image::Type2D; image.format = png_format(png);
		image.width = png.width; image.height = png.height; image.depth = 1;
		image.faces = 1; image.layers = 1; image.mipmaps = 1;
		*self = std::move(image);
	}
	png_image_free(&png);
	return begun;
}
TS_API tsBool tsImage_info_sIFuA(Image *self, const char *name, uint32_t flags, uint32_t offset, void **async) {
	(void)flags; (void)offset; (void)async;
	png_image png = {};
	png.version = PNG_IMAGE_VERSION;
	return info_png(self, png, name != nullptr && png_image_begin_read_from_file(&png, name));
}
TS_API tsBool tsImage_info_sA(Image *self, const char *name, void **async) { return tsImage_info_sIFuA(self, name, 0, 0, async); }
TS_API tsBool tsImage_info_cSIFuA(Image *self, const String *name, uint32_t flags, uint32_t offset, void **async) { return tsImage_info_sIFuA(self, ts_cstr(name), flags, offset, async); }
TS_API tsBool tsImage_info_cSA(Image *self, const String *name, void **async) { return tsImage_info_sIFuA(self, ts_cstr(name), 0, 0, async); }
TS_API tsBool tsImage_info_StIFuA(Image *self, Stream *stream, uint32_t flags, uint32_t offset, void **async) {
	(void)flags; (void)offset; (void)async;
	std::string data = ts_read_stream(stream);
	png_image png = {};
	png.version = PNG_IMAGE_VERSION;
	return info_png(self, png, png_image_begin_read_from_memory(&png, data.data(), data.size()));
}
TS_API tsBool tsImage_info_StA(Image *self, Stream *stream, void **async) { return tsImage_info_StIFuA(self, stream, 0, 0, async); }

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

// the texels of one slice of an image (a face of a layer of a mipmap), or of memory the binding hands over; the
// 2D and 3D reads and writes, clear, mad and the texel reads take the slice's face, the cube ones all six faces
struct ImageSampler {
	Image *image = nullptr;	// the image and slice it samples, or none for memory
	Slice slice = {};
	uint32_t type = Image::Unknown, format = FormatUnknown;
	uint32_t width = 0, height = 0, depth = 0, faces = 0;
	size_t stride = 0, layer_size = 0;	// bytes of a row, and of a depth layer or a face
	uint8_t *data = nullptr;	// the first texel of the first face; none: not created
	
	// the image's texels where they are now (it may have been created again); none where its slice is gone
	bool update() {
		if(image == nullptr) return data != nullptr;
		data = nullptr;
		if(!image->isCreated() || !image->hasSlice(slice)) return false;
		type = image->type; format = image->format; faces = image->faces;
		width = image->getWidth(slice.mipmap); height = image->getHeight(slice.mipmap); depth = image->getDepth(slice.mipmap);
		stride = image->getStride(slice.mipmap); layer_size = stride * height;
		data = image->getSlice(0, slice.layer, slice.mipmap);
		return true;
	}
	ImageFormatInfo getInfo() const { return ts_image_format(format); }
	
	// the texel at (x, y) of a depth layer of a face: repeat wraps the coordinates around, else they are clamped to the edge
	uint8_t *getTexel(uint32_t x, uint32_t y, uint32_t z, uint32_t face, bool repeat) {
		if(repeat) { x %= width; y %= height; z %= depth; }
		else { x = std::min(x, width - 1); y = std::min(y, height - 1); z = std::min(z, depth - 1); }
		return data + (face + z) * layer_size + y * stride + (size_t)x * getInfo().getPixelSize();
	}
};

TS_API ImageSampler *tsImageSampler_new() { return new ImageSampler(); }
TS_API tsBool tsImageSampler_create_IcS(ImageSampler *self, Image *image, const Slice *slice) {
	*self = ImageSampler();
	if(image == nullptr || !image->isCreated() || !image->hasSlice(*slice)) return false;
	self->image = image; self->slice = *slice;
	return self->update();
}
TS_API ImageSampler *tsImageSampler_new_IcS(Image *image, const Slice *slice) {
	ImageSampler *self = new ImageSampler();
	tsImageSampler_create_IcS(self, image, slice);
	return self;
}
TS_DELETE(ImageSampler)

// memory of texels of a plain format: rows stride bytes apart, depth layers (3D) or faces (cube) layer_size bytes apart
TS_API tsBool tsImageSampler_create_ITFcSzzpr(ImageSampler *self, uint32_t type, uint32_t format, const Size *size, uint64_t stride, uint64_t layer_size, void *data) {
	*self = ImageSampler();
	uint32_t pixel_size = ts_image_format(format).getPixelSize();
	if(type == Image::Unknown || type > Image::TypeCube || pixel_size == 0 || size->width == 0 || size->height == 0 || data == nullptr) return false;
	if(stride < (uint64_t)size->width * pixel_size || layer_size < stride * size->height) return false;
	self->type = type; self->format = format;
	self->width = size->width; self->height = size->height; self->depth = (type == Image::Type3D) ? std::max(size->depth, 1u) : 1;
	self->faces = (type == Image::TypeCube) ? 6 : 1;
	self->stride = stride; self->layer_size = layer_size;
	self->data = (uint8_t*)data;
	return true;
}
TS_API tsBool tsImageSampler_create_ITFcSzpr(ImageSampler *self, uint32_t type, uint32_t format, const Size *size, uint64_t stride, void *data) {
	return tsImageSampler_create_ITFcSzzpr(self, type, format, size, stride, stride * size->height, data);
}
TS_API void tsImageSampler_clear(ImageSampler *self) { *self = ImageSampler(); }
TS_API tsBool tsImageSampler_isCreated(ImageSampler *self) { return self->update(); }

TS_API uint32_t tsImageSampler_getType(ImageSampler *self) { self->update(); return self->type; }
TS_API tsBool tsImageSampler_is2DType(ImageSampler *self) { return tsImageSampler_getType(self) == Image::Type2D; }
TS_API tsBool tsImageSampler_is3DType(ImageSampler *self) { return tsImageSampler_getType(self) == Image::Type3D; }
TS_API tsBool tsImageSampler_isCubeType(ImageSampler *self) { return tsImageSampler_getType(self) == Image::TypeCube; }
TS_API uint32_t tsImageSampler_getFormat(ImageSampler *self) { self->update(); return self->format; }
TS_API const char *tsImageSampler_getFormatName(ImageSampler *self) { self->update(); return self->getInfo().name; }
TS_API uint32_t tsImageSampler_getWidth(ImageSampler *self) { self->update(); return self->width; }
TS_API uint32_t tsImageSampler_getHeight(ImageSampler *self) { self->update(); return self->height; }
TS_API uint32_t tsImageSampler_getDepth(ImageSampler *self) { self->update(); return self->depth; }
TS_API uint32_t tsImageSampler_getFaces(ImageSampler *self) { self->update(); return self->faces; }
TS_API uint64_t tsImageSampler_getTexels(ImageSampler *self) { self->update(); return (uint64_t)self->width * self->height * self->depth; }
TS_API Size tsImageSampler_getSize(ImageSampler *self) { self->update(); return Size { self->width, self->height, self->depth }; }
TS_API Region tsImageSampler_getRegion(ImageSampler *self) { self->update(); return Region { 0, 0, 0, self->width, self->height, self->depth }; }
TS_API uint64_t tsImageSampler_getStride(ImageSampler *self) { self->update(); return self->stride; }
TS_API uint64_t tsImageSampler_getLayerSize(ImageSampler *self) { self->update(); return self->layer_size; }
TS_API uint32_t tsImageSampler_getPixelSize(ImageSampler *self) { self->update(); return self->getInfo().getPixelSize(); }
TS_API uint32_t tsImageSampler_getComponents(ImageSampler *self) { self->update(); return self->getInfo().components; }
// a pointer to the first texel, from which the binding copies the texels
TS_API uint8_t *tsImageSampler_getData_c(ImageSampler *self) { self->update(); return self->data; }

// every texel of the slice's face given a value
template <class Function> static bool sampler_each(ImageSampler *self, Function function) {
	if(!self->update()) return false;
	ImageFormatInfo info = self->getInfo();
	for(uint32_t z = 0; z < self->depth; z++) {
		for(uint32_t y = 0; y < self->height; y++) {
			for(uint32_t x = 0; x < self->width; x++) function(self->getTexel(x, y, z, self->slice.face, false), info);
		}
	}
	return true;
}
TS_API tsBool tsImageSampler_clear_cIC(ImageSampler *self, const ImageColor *color) {
	return sampler_each(self, [&](uint8_t *texel, const ImageFormatInfo &info) { set_color(texel, info, *color); });
}
// a Color's components are normalized values for the normalized formats (0 to 1), the others' values
TS_API tsBool tsImageSampler_clear_cC(ImageSampler *self, const Color *color) {
	const float c[4] = { color->r, color->g, color->b, color->a };
	return sampler_each(self, [&](uint8_t *texel, const ImageFormatInfo &info) { for(uint32_t i = 0; i < info.components; i++) set_normalized(texel, info, i, c[i]); });
}
// each component v becomes v * m + a
TS_API tsBool tsImageSampler_mad(ImageSampler *self, const Color *m, const Color *a) {
	const float cm[4] = { m->r, m->g, m->b, m->a }, ca[4] = { a->r, a->g, a->b, a->a };
	return sampler_each(self, [&](uint8_t *texel, const ImageFormatInfo &info) {
		for(uint32_t i = 0; i < info.components; i++) set_normalized(texel, info, i, get_normalized(texel, info, i) * cm[i] + ca[i]);
	});
}

TS_API void tsImageSampler_set3D(ImageSampler *self, uint32_t x, uint32_t y, uint32_t z, const ImageColor *color) {
	if(!self->update() || x >= self->width || y >= self->height || z >= self->depth) return;
	set_color(self->getTexel(x, y, z, self->slice.face, false), self->getInfo(), *color);
}
TS_API void tsImageSampler_set2D(ImageSampler *self, uint32_t x, uint32_t y, const ImageColor *color) { tsImageSampler_set3D(self, x, y, 0, color); }

// repeat wraps the coordinates around, else they are clamped to the edge
TS_API ImageColor tsImageSampler_get3D_cuuub(ImageSampler *self, uint32_t x, uint32_t y, uint32_t z, tsBool repeat) {
	if(!self->update()) return ImageColor {};
	return get_color(self->getTexel(x, y, z, self->slice.face, repeat != 0), self->getInfo());
}
TS_API ImageColor tsImageSampler_get2D_cuub(ImageSampler *self, uint32_t x, uint32_t y, tsBool repeat) { return tsImageSampler_get3D_cuuub(self, x, y, 0, repeat); }

// texel t counted along the rows, then the columns, then the depth layers
TS_API void tsImageSampler_setTexel(ImageSampler *self, uint64_t t, const ImageColor *color) {
	if(!self->update()) return;
	uint64_t w = self->width, h = self->height;
	if(t < w * h * self->depth) tsImageSampler_set3D(self, (uint32_t)(t % w), (uint32_t)(t / w % h), (uint32_t)(t / (w * h)), color);
}
TS_API ImageColor tsImageSampler_getTexel(ImageSampler *self, uint64_t t) {
	if(!self->update()) return ImageColor {};
	uint64_t w = self->width, h = self->height;
	if(t >= w * h * self->depth) return ImageColor {};
	return tsImageSampler_get3D_cuuub(self, (uint32_t)(t % w), (uint32_t)(t / w % h), (uint32_t)(t / (w * h)), false);
}

// real coordinates, texel i from i to i + 1 (its center at i + 0.5), in a face: Point takes the texel that the
// point is in, every other filter interpolates between the texel centers around the point, in x and y (and in
// z between the depth layers of a 3D image)
static ImageColor sampler_get(ImageSampler *self, double x, double y, double z, uint32_t face, bool repeat, uint32_t filter) {
	if(!self->update()) return ImageColor {};
	auto index = [&](double v, uint32_t size) {
		int64_t i = (int64_t)std::floor(v);
		return repeat ? (uint32_t)((i % size + size) % size) : (uint32_t)std::min<int64_t>(std::max<int64_t>(i, 0), size - 1);
	};
	auto pixel = [&](double u, double v, double w) { return self->getTexel(index(u, self->width), index(v, self->height), index(w, self->depth), face, false); };
	ImageFormatInfo info = self->getInfo();
	if(filter == FilterPoint) return get_color(pixel(x, y, z), info);
	double fx = x - 0.5, fy = y - 0.5, fz = z - 0.5, tx = fx - std::floor(fx), ty = fy - std::floor(fy), tz = fz - std::floor(fz);
	std::vector<uint8_t> dest(info.getPixelSize());
	for(uint32_t i = 0; i < info.components; i++) {
		auto plane = [&](double w) {
			double top = get_component(pixel(fx, fy, w), info, i) * (1.0 - tx) + get_component(pixel(fx + 1.0, fy, w), info, i) * tx;
			double bottom = get_component(pixel(fx, fy + 1.0, w), info, i) * (1.0 - tx) + get_component(pixel(fx + 1.0, fy + 1.0, w), info, i) * tx;
			return top * (1.0 - ty) + bottom * ty;
		};
		set_component(dest.data(), info, i, (tz == 0.0) ? plane(fz) : plane(fz) * (1.0 - tz) + plane(fz + 1.0) * tz);
	}
	return get_color(dest.data(), info);
}
TS_API ImageColor tsImageSampler_get2D_cf64f64bIF(ImageSampler *self, double x, double y, tsBool repeat, uint32_t filter) {
	return sampler_get(self, x, y, 0.5, self->slice.face, repeat != 0, filter);
}
TS_API ImageColor tsImageSampler_get3D_cfffbIF(ImageSampler *self, float x, float y, float z, tsBool repeat, uint32_t filter) {
	return sampler_get(self, x, y, z, self->slice.face, repeat != 0, filter);
}

// the face a direction points to (+X, -X, +Y, -Y, +Z, -Z, laid out as Vulkan lays them out, as CubeFilter
// does) and where on it, from 0 to 1
TS_API uint32_t tsImageSampler_getCubeFace(ImageSampler *self, float x, float y, float z, float *tx, float *ty) {
	(void)self;
	float ax = std::fabs(x), ay = std::fabs(y), az = std::fabs(z), m, u, v;
	uint32_t face;
	if(ax >= ay && ax >= az) { face = (x >= 0.0f) ? 0 : 1; m = ax; u = (x >= 0.0f) ? -z : z; v = -y; }
	else if(ay >= az) { face = (y >= 0.0f) ? 2 : 3; m = ay; u = x; v = (y >= 0.0f) ? z : -z; }
	else { face = (z >= 0.0f) ? 4 : 5; m = az; u = (z >= 0.0f) ? x : -x; v = -y; }
	*tx = (m > 0.0f) ? (u / m + 1.0f) * 0.5f : 0.5f;
	*ty = (m > 0.0f) ? (v / m + 1.0f) * 0.5f : 0.5f;
	return face;
}
// the texel of a cube's face a direction points to
TS_API ImageColor tsImageSampler_getCube(ImageSampler *self, float x, float y, float z, uint32_t filter) {
	float tx, ty;
	uint32_t face = tsImageSampler_getCubeFace(self, x, y, z, &tx, &ty);
	if(!self->update() || self->type != Image::TypeCube) return ImageColor {};
	return sampler_get(self, tx * self->width, ty * self->height, 0.5, face, false, filter);
}
TS_API void tsImageSampler_setCube(ImageSampler *self, float x, float y, float z, const ImageColor *color) {
	float tx, ty;
	uint32_t face = tsImageSampler_getCubeFace(self, x, y, z, &tx, &ty);
	if(!self->update() || self->type != Image::TypeCube) return;
	set_color(self->getTexel((uint32_t)(tx * self->width), (uint32_t)(ty * self->height), 0, face, false), self->getInfo(), *color);
}
