// Stand-in for the Ixtevio engine library (IxtevioC): DecoderJPEG (J13).
// There is no GPU decoder: DecoderJPEG.load reads a JPEG file, or a Stream from its position to its end,
// with libjpeg (Debian's libjpeg-dev) into an Image, Ru8n for the R mode (grayscale), RGu8n for the RG mode
// (the red and green of RGBA) and RGBAu8n for the RGBA mode; the YUV planes are not decoded. A file that is
// missing or not a JPEG is not loaded. A decoder created for a mode loads a JPEG into a new texture of the
// device, and its dispatch decodes the JPEG whose bytes are a texture's texels into another texture.
#include "device.h"
#include "stream.h"

#include <csetjmp>
#include <cstdio>
#include <jpeglib.h>

enum : uint32_t { DecoderJPEGR = 0, DecoderJPEGRG = 1, DecoderJPEGRGBA = 2, DecoderJPEGYUV444 = 3, DecoderJPEGYUV420 = 6, DecoderJPEGNumModes = 7 };

// a DecoderJPEG keeps the modes it was created for (the loads are static)
struct DecoderJPEG {
	uint32_t modes = 0;	// a bit for each mode (1 << mode)
};
TS_API DecoderJPEG *tsDecoderJPEG_new() { return new DecoderJPEG(); }
TS_DELETE(DecoderJPEG)
TS_API tsBool tsDecoderJPEG_isValidPtr(const DecoderJPEG *self) { return self != nullptr && self->modes != 0; }
TS_POINTER(DecoderJPEG, DecoderJPEG)
TS_API tsBool tsDecoderJPEG_isOwnerPtr(const DecoderJPEG *self) { return self != nullptr; }

// libjpeg's errors jump back to the decoder instead of ending the process
struct DecoderJPEGError {
	jpeg_error_mgr mgr;
	jmp_buf jump;
};
static void decoder_jpeg_error(j_common_ptr info) { longjmp(((DecoderJPEGError*)info->err)->jump, 1); }

// the JPEG in the file (closed here) decoded into the image; size is the size of the JPEG
static bool decoder_jpeg_load(FILE *file, Image *image, uint32_t mode, Size *size) {
	if(file == nullptr) return false;
	jpeg_decompress_struct decoder;
	DecoderJPEGError error;
	decoder.err = jpeg_std_error(&error.mgr);
	error.mgr.error_exit = decoder_jpeg_error;
	jpeg_create_decompress(&decoder);
	Image result;	// before the jump point: a jump back leaves it to its destructor
	if(setjmp(error.jump)) {
		jpeg_destroy_decompress(&decoder);
		fclose(file);
		return false;
	}
	jpeg_stdio_src(&decoder, file);
	jpeg_read_header(&decoder, TRUE);
	decoder.out_color_space = (mode == DecoderJPEGR) ? JCS_GRAYSCALE : JCS_EXT_RGBA;
	jpeg_start_decompress(&decoder);
	result.create(Image::Type2D, (mode == DecoderJPEGR) ? FormatRu8n : FormatRGBAu8n, decoder.output_width, decoder.output_height, 1, 1);
	while(decoder.output_scanline < decoder.output_height) {
		JSAMPROW row = result.getPixel(0, decoder.output_scanline);
		jpeg_read_scanlines(&decoder, &row, 1);
	}
	jpeg_finish_decompress(&decoder);
	jpeg_destroy_decompress(&decoder);
	fclose(file);
	// the RG mode keeps the red and green of each RGBA pixel
	if(mode == DecoderJPEGRG) {
		Image rg;
		rg.create(Image::Type2D, FormatRGu8n, result.width, result.height, 1, 1);
		for(size_t i = 0; i < rg.data.size(); i++) rg.data[i] = result.data[i / 2 * 4 + i % 2];
		result = std::move(rg);
	}
	*image = std::move(result);
	size->width = image->width; size->height = image->height; size->depth = 1;
	return true;
}

TS_API tsBool tsDecoderJPEG_load_sIDJMS(const char *name, Image *image, uint32_t mode, Size *size) {
	if(name == nullptr || image == nullptr || mode > DecoderJPEGRGBA) return false;
	return decoder_jpeg_load(fopen(name, "rb"), image, mode, size);
}
TS_API tsBool tsDecoderJPEG_load_StIDJMS(Stream *stream, Image *image, uint32_t mode, Size *size) {
	if(stream == nullptr || !stream->isOpened() || image == nullptr || mode > DecoderJPEGRGBA) return false;
	std::string src = ts_read_stream(stream);
	return !src.empty() && decoder_jpeg_load(fmemopen(&src[0], src.size(), "rb"), image, mode, size);
}

TS_API void tsDecoderJPEG_clear(DecoderJPEG *self) { *self = DecoderJPEG(); }
TS_API tsBool tsDecoderJPEG_isCreated(const DecoderJPEG *self, uint32_t mode) { return mode < DecoderJPEGNumModes && (self->modes & (1u << mode)) != 0; }
TS_API tsBool tsDecoderJPEG_isYUV(uint32_t mode) { return mode >= DecoderJPEGYUV444 && mode <= DecoderJPEGYUV420; }

TS_API tsBool tsDecoderJPEG_create_cDDJM(DecoderJPEG *self, Device *device, uint32_t mode) {
	if(device == nullptr || !device->created || mode >= DecoderJPEGNumModes) return false;
	self->modes |= 1u << mode;
	return true;
}
// flags: a bit for each mode (1 << mode)
TS_API tsBool tsDecoderJPEG_create_cDDJF(DecoderJPEG *self, Device *device, uint32_t flags) {
	if(flags == 0 || flags >= (1u << DecoderJPEGNumModes) || !tsDecoderJPEG_create_cDDJM(self, device, __builtin_ctz(flags))) return false;
	self->modes |= flags;
	return true;
}

// render.cpp: a texture of an image's type, format and size holding its texels
TS_API Texture *tsDevice_createTexture_ccITFA(Device *self, const Image *image, uint32_t flags, void **async);

// a new texture of the device with the JPEG decoded in the RGBA mode (the RG mode for a decoder created for RG
// and not RGBA, the R mode for one created for R and neither); null for a decoder created for none of them or
// a file that is missing or not a JPEG
static Texture *decoder_jpeg_texture(DecoderJPEG *self, Device *device, FILE *file, uint32_t flags) {
	uint32_t mode = tsDecoderJPEG_isCreated(self, DecoderJPEGRGBA) ? DecoderJPEGRGBA : tsDecoderJPEG_isCreated(self, DecoderJPEGRG) ? DecoderJPEGRG : DecoderJPEGR;
	Image image;
	Size size;
	if(device == nullptr || !tsDecoderJPEG_isCreated(self, mode)) {
		if(file != nullptr) fclose(file);
		return nullptr;
	}
	return decoder_jpeg_load(file, &image, mode, &size) ? tsDevice_createTexture_ccITFA(device, &image, flags, nullptr) : nullptr;
}
TS_API Texture *tsDecoderJPEG_loadTexture_ccDsTF(DecoderJPEG *self, Device *device, const char *name, uint32_t flags) {
	return decoder_jpeg_texture(self, device, (name != nullptr) ? fopen(name, "rb") : nullptr, flags);
}
// the bytes that the stream has left
TS_API Texture *tsDecoderJPEG_loadTexture_ccDStTF(DecoderJPEG *self, Device *device, Stream *stream, uint32_t flags) {
	std::string src = (stream != nullptr && stream->isOpened()) ? ts_read_stream(stream) : std::string();
	return decoder_jpeg_texture(self, device, src.empty() ? nullptr : fmemopen(&src[0], src.size(), "rb"), flags);
}

// the JPEG whose bytes are the texels of a slice of src (any plain format; the bytes after its end are left)
// decoded in the R, RG or RGBA mode the decoder was created for into a slice of dest, at its origin: dest is
// Ru8n for R, RGu8n for RG, RGBAu8n for RGBA, and at least the JPEG's size
TS_API tsBool tsDecoderJPEG_dispatch_cCDJMTTcScS(DecoderJPEG *self, Compute *compute, uint32_t mode, Texture *dest, Texture *src, const Slice *dest_slice, const Slice *src_slice) {
	if(compute == nullptr || dest == nullptr || src == nullptr || !dest->created || !src->created || !src->image.hasSlice(*src_slice)) return false;
	if(mode > DecoderJPEGRGBA || !tsDecoderJPEG_isCreated(self, mode)) return false;
	Image &bytes = src->image;
	Image image;
	Size size;
	FILE *file = fmemopen(bytes.getSlice(src_slice->face, src_slice->layer, src_slice->mipmap), bytes.getSliceSize(src_slice->mipmap), "rb");
	return decoder_jpeg_load(file, &image, mode, &size) && ts_copy_slice(&dest->image, Origin { 0, 0, 0 }, *dest_slice, &image, Slice {});
}
TS_API tsBool tsDecoderJPEG_dispatch_cCDJMTTcS(DecoderJPEG *self, Compute *compute, uint32_t mode, Texture *dest, Texture *src, const Slice *src_slice) {
	const Slice first = {};
	return tsDecoderJPEG_dispatch_cCDJMTTcScS(self, compute, mode, dest, src, &first, src_slice);
}
TS_API tsBool tsDecoderJPEG_dispatch_cCDJMTT(DecoderJPEG *self, Compute *compute, uint32_t mode, Texture *dest, Texture *src) {
	const Slice first = {};
	return tsDecoderJPEG_dispatch_cCDJMTTcScS(self, compute, mode, dest, src, &first, &first);
}

// the YUV planes are not decoded (see the top): false
TS_API tsBool tsDecoderJPEG_dispatchYUV_cCDJMTTcScS(DecoderJPEG *, Compute *, uint32_t, Texture *, Texture *, const Slice *, const Slice *) { return false; }
TS_API tsBool tsDecoderJPEG_dispatchYUV_cCDJMTTcS(DecoderJPEG *, Compute *, uint32_t, Texture *, Texture *, const Slice *) { return false; }
TS_API tsBool tsDecoderJPEG_dispatchYUV_cCDJMTT(DecoderJPEG *, Compute *, uint32_t, Texture *, Texture *) { return false; }
