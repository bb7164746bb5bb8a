// Stand-in for the Ixtevio engine library (IxtevioC): DecoderJPEG (J13).
// There is no GPU decoder: DecoderJPEG.load reads a JPEG file with libjpeg (Debian's libjpeg-dev) into an
// Image, Ru8n for the R mode (grayscale) and RGBAu8n for the RGBA mode; the other modes (RG and the YUV
// planes) are not decoded. A file that is missing or not a JPEG is not loaded.
#include "device.h"

#include <csetjmp>
#include <cstdio>
#include <jpeglib.h>

enum : uint32_t { DecoderJPEGR = 0, DecoderJPEGRGBA = 2 };

// libjpeg's errors jump back to the decoder instead of ending the process
struct DecoderJPEGError {
	jpeg_error_mgr mgr;
	jmp_buf jump;
};
static void decoder_jpeg_error(j_common_ptr info) { longjmp(((DecoderJPEGError*)info->err)->jump, 1); }

// size is the size of the JPEG
TS_API tsBool tsDecoderJPEG_load_sIDJMS(const char *name, Image *image, uint32_t mode, Size *size) {
	if(name == nullptr || image == nullptr || (mode != DecoderJPEGR && mode != DecoderJPEGRGBA)) return false;
	FILE *file = fopen(name, "rb");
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
