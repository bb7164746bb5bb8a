// Stand-in for the Ixtevio engine library (IxtevioC): DecoderJPEG (J13).
// There is no GPU decoder: DecoderJPEG.load reads a JPEG file, or a Stream from its position to its end,
// with libjpeg (Debian's libjpeg-dev) into an Image, Ru8n for the R mode (grayscale) and RGBAu8n for the
// RGBA mode; the other modes (RG and the YUV planes) are not decoded. A file that is missing or not a JPEG
// is not loaded.
#include "device.h"
#include "stream.h"

#include <csetjmp>
#include <cstdio>
#include <jpeglib.h>

enum : uint32_t { DecoderJPEGR = 0, DecoderJPEGRGBA = 2 };

// a DecoderJPEG keeps nothing: the loads are static
struct DecoderJPEG { };
TS_API DecoderJPEG *tsDecoderJPEG_new() { return new DecoderJPEG(); }
TS_DELETE(DecoderJPEG)
TS_API tsBool tsDecoderJPEG_isValidPtr(const DecoderJPEG *self) { return self != nullptr; }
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
	*image = std::move(result);
	size->width = image->width; size->height = image->height; size->depth = 1;
	return true;
}

TS_API tsBool tsDecoderJPEG_load_sIDJMS(const char *name, Image *image, uint32_t mode, Size *size) {
	if(name == nullptr || image == nullptr || (mode != DecoderJPEGR && mode != DecoderJPEGRGBA)) return false;
	return decoder_jpeg_load(fopen(name, "rb"), image, mode, size);
}
TS_API tsBool tsDecoderJPEG_load_StIDJMS(Stream *stream, Image *image, uint32_t mode, Size *size) {
	if(stream == nullptr || !stream->isOpened() || image == nullptr || (mode != DecoderJPEGR && mode != DecoderJPEGRGBA)) return false;
	std::string src = ts_read_stream(stream);
	return !src.empty() && decoder_jpeg_load(fmemopen(&src[0], src.size(), "rb"), image, mode, size);
}
