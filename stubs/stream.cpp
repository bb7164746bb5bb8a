// Stand-in for the Ixtevio engine library (IxtevioC): Stream, Blob, File, Source.
// tsStream_* call the virtual functions of the Stream base (stream.h) on any stream: numbers are read and
// written in the machine's byte order, a string is a u32 length and its bytes (or its bytes and a
// terminator), a line ends at '\n'; a read past the end clears the caller's status byte. A Blob is bytes in
// memory, a File is a C FILE* (or a popen pipe), a Source reads a copy of the bytes it was given or of a file
// (or of the stream its open callback gives). Zip and Lz4 blocks are a u32 packed size and the bytes zlib or
// liblz4 packed; an encoded stream is one zlib stream or one LZ4 frame; encoded numbers (the e forms) take 7
// bits a byte. Base64, MD5 and SHA1 are OpenSSL's libcrypto.
#include "stream.h"

#include <algorithm>
#include <cstdio>
#include <vector>
#include <sys/stat.h>

#include <zlib.h>
#include <lz4.h>
#include <lz4hc.h>
#include <lz4frame.h>
#include <openssl/evp.h>

/*****************************************************************************\
 *
 * Blob, File, Source
 *
\*****************************************************************************/

// bytes in memory, read and written at a position
struct Blob : Stream {
	TS_CLONE(Blob)
	std::vector<uint8_t> data;
	size_t position = 0;
	std::string name;
	
	bool isAvailable() const override { return position < data.size(); }
	size_t read(void *dest, size_t size) override {
		size_t ret = std::min(size, data.size() - std::min(position, data.size()));
		if(ret) memcpy(dest, data.data() + position, ret);
		position += ret;
		return ret;
	}
	size_t write(const void *src, size_t size) override {
		if(position + size > data.size()) data.resize(position + size);
		if(size) memcpy(data.data() + position, src, size);
		position += size;
		return size;
	}
	bool seek(size_t offset) override {
		if(offset > data.size()) return false;
		position = offset;
		return true;
	}
	size_t tell() const override { return position; }
	size_t getSize() const override { return data.size(); }
	std::string getName() const override { return name; }
};

// a file on disk
struct File : Stream {
	TS_CLONE(File)
	FILE *file = nullptr;
	bool pipe = false;
	std::string name;
	
	~File() { close(); }
	void close() {
		if(file) pipe ? pclose(file) : fclose(file);
		file = nullptr;
		pipe = false;
	}
	
	bool isOpened() const override { return file != nullptr; }
	bool isAvailable() const override {
		if(file == nullptr) return false;
		int c = fgetc(file);
		if(c == EOF) return false;
		ungetc(c, file);
		return true;
	}
	size_t read(void *dest, size_t size) override { return file ? fread(dest, 1, size, file) : 0; }
	size_t write(const void *src, size_t size) override { return file ? fwrite(src, 1, size, file) : 0; }
	bool flush() override { return file && fflush(file) == 0; }
	bool seek(size_t offset) override { return file && fseek(file, (long)offset, SEEK_SET) == 0; }
	size_t tell() const override {
		long ret = file ? ftell(file) : -1;
		return (ret < 0) ? 0 : (size_t)ret;
	}
	size_t getSize() const override {
		struct stat info;
		if(file == nullptr || fflush(file) != 0 || fstat(fileno(file), &info) != 0) return 0;
		return (size_t)info.st_size;
	}
	std::string getName() const override { return name; }
};

// bytes it was given, read only
struct Source : Blob {
	TS_CLONE(Source)
	bool opened = false;	// given bytes, or a file or stream read, and not closed since
	bool isOpened() const override { return opened; }
	size_t write(const void *src, size_t size) override { (void)src; (void)size; return 0; }
};

/*****************************************************************************\
 *
 * Stream
 *
\*****************************************************************************/

// a Stream is only the base of the streams: the C# Stream() constructor that every derived
// constructor runs first gets no object of its own
TS_API Stream *tsStream_new() { return nullptr; }
TS_DELETE(Stream)

TS_API tsBool tsStream_isValidPtr(const Stream *self) { return self != nullptr; }
TS_POINTER(Stream, Stream)
TS_API tsBool tsStream_isOwnerPtr(const Stream *self) { return self != nullptr; }

// a new stream with the state of this one, which is left empty: a Blob's (or Source's) bytes, a File's file;
// other streams (a Socket) are not moved
TS_API void tsBlob_clear(Blob *self);
TS_API Stream *tsStream_move(Stream *self) {
	Blob *blob = dynamic_cast<Blob*>(self);
	File *file = dynamic_cast<File*>(self);
	if(blob == nullptr && file == nullptr) return nullptr;
	Stream *ret = self->clone();
	if(blob) tsBlob_clear(blob);
	if(file) { file->file = nullptr; file->pipe = false; }
	return ret;
}

TS_API tsBool tsStream_isOpened(Stream *self) { return self->isOpened(); }
// a Blob and a Source hold their bytes in memory: getData gives them, and the binding copies them
TS_API tsBool tsStream_isMapped(Stream *self) { return dynamic_cast<Blob*>(self) != nullptr; }
TS_API uint8_t *tsStream_getData(Stream *self) { Blob *blob = dynamic_cast<Blob*>(self); return blob ? blob->data.data() : nullptr; }
TS_API tsBool tsStream_isAvailable(Stream *self) { return self->isAvailable(); }
TS_API uint64_t tsStream_getSize(Stream *self) { return self->getSize(); }
TS_API const char *tsStream_getName(Stream *self) { return ts_ret(self->getName()); }

// seekBack is from the end, seekCur from the position
TS_API uint64_t tsStream_tell(Stream *self) { return self->tell(); }
TS_API tsBool tsStream_seek(Stream *self, uint64_t offset) { return self->seek(offset); }
TS_API tsBool tsStream_seekBack(Stream *self, uint64_t offset) {
	size_t size = self->getSize();
	return offset <= size && self->seek(size - offset);
}
TS_API tsBool tsStream_seekCur(Stream *self, int64_t offset) {
	size_t position = self->tell();
	return (offset >= 0 || (uint64_t)-offset <= position) && self->seek(position + offset);
}
TS_API uint64_t tsStream_read(Stream *self, void *dest, uint64_t size) { return self->read(dest, size); }
TS_API uint64_t tsStream_write(Stream *self, const void *src, uint64_t size) { return self->write(src, size); }
TS_API tsBool tsStream_flush(Stream *self) { return self->flush(); }

// size bytes from this stream to dest, or from src to this one: the bytes copied; a short copy clears the status
static uint64_t ts_copy(Stream *dest, Stream *src, uint64_t size, uint8_t *status) {
	uint64_t ret = 0;
	char buffer[4096];
	while(ret < size) {
		size_t count = src->read(buffer, (size_t)std::min<uint64_t>(sizeof(buffer), size - ret));
		count = dest->write(buffer, count);
		ret += count;
		if(count == 0) break;
	}
	if(ret != size && status) *status = 0;
	return ret;
}
TS_API uint64_t tsStream_readStream(Stream *self, Stream *dest, uint64_t size, uint8_t *status) { return ts_copy(dest, self, size, status); }
TS_API uint64_t tsStream_writeStream(Stream *self, Stream *src, uint64_t size, uint8_t *status) { return ts_copy(self, src, size, status); }

// numbers: a short read clears the status and gives zero
template <class Type> static Type ts_read(Stream *self, uint8_t *status) {
	Type ret = 0;
	if(self->read(&ret, sizeof(ret)) != sizeof(ret)) {
		if(status) *status = 0;
		return 0;
	}
	return ret;
}
template <class Type> static tsBool ts_write(Stream *self, Type value) {
	return self->write(&value, sizeof(value)) == sizeof(value);
}
TS_API uint8_t tsStream_readu8(Stream *self, uint8_t *status) { return ts_read<uint8_t>(self, status); }
TS_API uint16_t tsStream_readu16(Stream *self, uint8_t *status) { return ts_read<uint16_t>(self, status); }
TS_API uint32_t tsStream_readu32(Stream *self, uint8_t *status) { return ts_read<uint32_t>(self, status); }
TS_API uint64_t tsStream_readu64(Stream *self, uint8_t *status) { return ts_read<uint64_t>(self, status); }
TS_API float tsStream_readf32(Stream *self, uint8_t *status) { return ts_read<float>(self, status); }
TS_API double tsStream_readf64(Stream *self, uint8_t *status) { return ts_read<double>(self, status); }
TS_API tsBool tsStream_writeu8(Stream *self, uint8_t value) { return ts_write(self, value); }
TS_API tsBool tsStream_writeu16(Stream *self, uint16_t value) { return ts_write(self, value); }
TS_API tsBool tsStream_writeu32(Stream *self, uint32_t value) { return ts_write(self, value); }
TS_API tsBool tsStream_writeu64(Stream *self, uint64_t value) { return ts_write(self, value); }
TS_API tsBool tsStream_writef32(Stream *self, float value) { return ts_write(self, value); }
TS_API tsBool tsStream_writef64(Stream *self, double value) { return ts_write(self, value); }
TS_API int8_t tsStream_readi8(Stream *self, uint8_t *status) { return ts_read<int8_t>(self, status); }
TS_API int16_t tsStream_readi16(Stream *self, uint8_t *status) { return ts_read<int16_t>(self, status); }
TS_API int32_t tsStream_readi32(Stream *self, uint8_t *status) { return ts_read<int32_t>(self, status); }
TS_API int64_t tsStream_readi64(Stream *self, uint8_t *status) { return ts_read<int64_t>(self, status); }
TS_API tsBool tsStream_writei8(Stream *self, int8_t value) { return ts_write(self, value); }
TS_API tsBool tsStream_writei16(Stream *self, int16_t value) { return ts_write(self, value); }
TS_API tsBool tsStream_writei32(Stream *self, int32_t value) { return ts_write(self, value); }
TS_API tsBool tsStream_writei64(Stream *self, int64_t value) { return ts_write(self, value); }

// encoded numbers: 7 bits a byte from the low ones, the high bit set on each byte but the last; a signed number is
// zigzagged first (0, -1, 1, -2... as 0, 1, 2, 3...) so that small ones of either sign take few bytes
static uint64_t ts_read_encoded(Stream *self, uint8_t *status) {
	uint64_t ret = 0;
	for(uint32_t shift = 0; shift < 64; shift += 7) {
		uint8_t ok = 1, byte = ts_read<uint8_t>(self, &ok);
		if(!ok) break;
		ret |= (uint64_t)(byte & 0x7f) << shift;
		if((byte & 0x80) == 0) return ret;
	}
	if(status) *status = 0;
	return 0;
}
static tsBool ts_write_encoded(Stream *self, uint64_t value) {
	uint8_t bytes[10];
	size_t size = 0;
	do {
		bytes[size] = (uint8_t)(value & 0x7f);
		value >>= 7;
		if(value) bytes[size] |= 0x80;
		size++;
	} while(value);
	return self->write(bytes, size) == size;
}
static uint64_t ts_zigzag(int64_t value) { return ((uint64_t)value << 1) ^ (uint64_t)(value >> 63); }
static int64_t ts_unzigzag(uint64_t value) { return (int64_t)(value >> 1) ^ -(int64_t)(value & 1); }
TS_API uint32_t tsStream_readu32e(Stream *self, uint8_t *status) { return (uint32_t)ts_read_encoded(self, status); }
TS_API uint64_t tsStream_readu64e(Stream *self, uint8_t *status) { return ts_read_encoded(self, status); }
TS_API int32_t tsStream_readi32e(Stream *self, uint8_t *status) { return (int32_t)ts_unzigzag(ts_read_encoded(self, status)); }
TS_API int64_t tsStream_readi64e(Stream *self, uint8_t *status) { return ts_unzigzag(ts_read_encoded(self, status)); }
TS_API tsBool tsStream_writeu32e(Stream *self, uint32_t value) { return ts_write_encoded(self, value); }
TS_API tsBool tsStream_writeu64e(Stream *self, uint64_t value) { return ts_write_encoded(self, value); }
TS_API tsBool tsStream_writei32e(Stream *self, int32_t value) { return ts_write_encoded(self, ts_zigzag(value)); }
TS_API tsBool tsStream_writei64e(Stream *self, int64_t value) { return ts_write_encoded(self, ts_zigzag(value)); }

// strings and packed blocks: a u32 length and the bytes; a write answers whether both were written, a read
// fills a std::string or a byte vector and answers whether both were read
static bool ts_write_block(Stream *self, const void *data, size_t size) {
	return ts_write(self, (uint32_t)size) && self->write(data, size) == size;
}
template <class Type> static bool ts_read_block(Stream *self, Type &block) {
	uint8_t ok = 1;
	block.resize(ts_read<uint32_t>(self, &ok));
	return ok && self->read(block.data(), block.size()) == block.size();
}

TS_API tsBool tsStream_writeString_s(Stream *self, const char *str) {
	std::string s = ts_str(str);
	return ts_write_block(self, s.data(), s.size());
}
TS_API tsBool tsStream_writeString_cS(Stream *self, const String *str) { return tsStream_writeString_s(self, ts_cstr(str)); }
TS_API const char *tsStream_readString_br(Stream *self, uint8_t *status) {
	std::string ret;
	if(!ts_read_block(self, ret)) {
		if(status) *status = 0;
		return ts_ret(std::string());
	}
	return ts_ret(ret);
}

// strings ended by a terminator: the bytes and the terminator; a read stops after the terminator (dropped)
// or after size bytes, and clears the status where it read nothing
TS_API tsBool tsStream_writeString_sc(Stream *self, const char *str, char term) {
	std::string s = ts_str(str) + term;
	return self->write(s.data(), s.size()) == s.size();
}
TS_API tsBool tsStream_writeString_cSc(Stream *self, const String *str, char term) { return tsStream_writeString_sc(self, ts_cstr(str), term); }
TS_API const char *tsStream_readString_cbru(Stream *self, char term, uint8_t *status, uint32_t size) {
	std::string ret;
	char c = 0;
	size_t count = 0;
	while(ret.size() < size && self->read(&c, 1) == 1) {
		count++;
		if(c == term) break;
		ret.push_back(c);
	}
	if(count == 0 && status) *status = 0;
	return ts_ret(ret);
}

// text lines
TS_API tsBool tsStream_puts_s(Stream *self, const char *str) {
	std::string s = ts_str(str);
	return self->write(s.data(), s.size()) == s.size();
}
TS_API tsBool tsStream_puts_cS(Stream *self, const String *str) { return tsStream_puts_s(self, ts_cstr(str)); }
// the binding formats the text: printf writes it as puts does
TS_API tsBool tsStream_printf(Stream *self, const char *format) { return tsStream_puts_s(self, format); }
// a line with its '\n', as fgets reads it
TS_API const char *tsStream_gets(Stream *self, uint8_t *status) {
	std::string ret;
	char c = 0;
	while(self->read(&c, 1) == 1) {
		ret.push_back(c);
		if(c == '\n') break;
	}
	if(ret.empty() && status) *status = 0;
	return ts_ret(ret);
}
TS_API const char *tsStream_readLine_br(Stream *self, uint8_t *status) {
	std::string ret;
	char c = 0;
	size_t count = 0;
	while(self->read(&c, 1) == 1) {
		count++;
		if(c == '\n') break;
		if(c != '\r') ret.push_back(c);
	}
	if(count == 0 && status) *status = 0;
	return ts_ret(ret);
}

// a line into a String (cleared first with clear), empty lines skipped unless empty; false where none was left
TS_API tsBool tsStream_readLine_Sbb(Stream *self, String *dest, tsBool empty, tsBool clear) {
	uint8_t status = 1;
	std::string line;
	do line = tsStream_readLine_br(self, &status); while(status && line.empty() && !empty);
	if(clear) dest->clear();
	if(status) dest->append(line);
	return status;
}

// tokens: white space skipped, then the bytes up to the next white space (which is read and dropped)
TS_API const char *tsStream_readToken_br(Stream *self, uint8_t *status) {
	std::string ret;
	char c = 0;
	while(self->read(&c, 1) == 1) {
		if(!isspace((unsigned char)c)) ret.push_back(c);
		else if(!ret.empty()) break;
	}
	if(ret.empty() && status) *status = 0;
	return ts_ret(ret);
}
TS_API tsBool tsStream_readToken_Sb(Stream *self, String *dest, tsBool clear) {
	uint8_t status = 1;
	std::string token = tsStream_readToken_br(self, &status);
	if(clear) dest->clear();
	dest->append(token);
	return status;
}

// packed blocks are written and read as strings are (ts_write_block, ts_read_block): a u32 packed size and the packed bytes

// size bytes of src packed by zlib (compress2) into data at the level (the default one for a negative level, at most 9); false where zlib fails
static bool ts_compress(std::vector<uint8_t> &data, const void *src, uint64_t size, int32_t level) {
	data.resize(compressBound(size));
	uLongf length = data.size();
	if(compress2(data.data(), &length, (const Bytef*)src, size, (level < 0) ? Z_DEFAULT_COMPRESSION : std::min(level, 9)) != Z_OK) return false;
	data.resize(length);
	return true;
}

TS_API uint64_t tsStream_writeZip(Stream *self, const void *src, uint64_t size, int32_t level) {
	std::vector<uint8_t> block;
	if(!ts_compress(block, src, size, level)) return 0;
	return ts_write_block(self, block.data(), block.size()) ? block.size() : 0;
}
TS_API uint64_t tsStream_readZip(Stream *self, void *dest, uint64_t size) {
	std::vector<uint8_t> block;
	if(!ts_read_block(self, block)) return 0;
	uLongf length = size;
	if(uncompress((Bytef*)dest, &length, block.data(), block.size()) != Z_OK) return 0;
	return length;
}

TS_API uint64_t tsStream_writeLz4(Stream *self, const void *src, uint64_t size, int32_t level) {
	std::vector<uint8_t> block(LZ4_compressBound((int)size));
	int length = (level > 0) ? LZ4_compress_HC((const char*)src, (char*)block.data(), (int)size, (int)block.size(), level)
		: LZ4_compress_default((const char*)src, (char*)block.data(), (int)size, (int)block.size());
	if(length <= 0) return 0;
	block.resize(length);
	return ts_write_block(self, block.data(), block.size()) ? block.size() : 0;
}
TS_API uint64_t tsStream_writeZipFast(Stream *self, const void *src, uint64_t size) { return tsStream_writeZip(self, src, size, Z_BEST_SPEED); }
TS_API uint64_t tsStream_writeZipBest(Stream *self, const void *src, uint64_t size) { return tsStream_writeZip(self, src, size, Z_BEST_COMPRESSION); }
TS_API uint64_t tsStream_readLz4(Stream *self, void *dest, uint64_t size) {
	std::vector<uint8_t> block;
	if(!ts_read_block(self, block)) return 0;
	int length = LZ4_decompress_safe((const char*)block.data(), (char*)dest, (int)block.size(), (int)size);
	return (length < 0) ? 0 : (uint64_t)length;
}

TS_API uint64_t tsStream_writeLz4Fast(Stream *self, const void *src, uint64_t size) { return tsStream_writeLz4(self, src, size, 0); }
TS_API uint64_t tsStream_writeLz4Best(Stream *self, const void *src, uint64_t size) { return tsStream_writeLz4(self, src, size, LZ4HC_CLEVEL_MAX); }

// encoded streams: encode packs the next size bytes of this stream into dest as one zlib stream (deflate, window 15)
// or one LZ4 frame; decode unpacks such a stream from src into this one, up to size bytes. Each gives the bytes it
// wrote; a short read, a broken stream or a failed write clears the status. Input that decode reads past the end
// of the packed stream is given back to src where src can seek.
static uint64_t ts_encoded(Stream *dest, const std::vector<uint8_t> &data, bool ok, uint8_t *status) {
	if(ok && dest->write(data.data(), data.size()) == data.size()) return data.size();
	if(status) *status = 0;
	return 0;
}
TS_API uint64_t tsStream_encodeZip(Stream *self, Stream *dest, uint64_t size, uint8_t *status, int32_t level) {
	std::string src = size ? ts_read_stream(self, size) : std::string();
	std::vector<uint8_t> data;
	bool ok = src.size() == size && ts_compress(data, src.data(), src.size(), level);
	return ts_encoded(dest, data, ok, status);
}
TS_API uint64_t tsStream_encodeZipFast(Stream *self, Stream *dest, uint64_t size, uint8_t *status) { return tsStream_encodeZip(self, dest, size, status, Z_BEST_SPEED); }
TS_API uint64_t tsStream_encodeZipBest(Stream *self, Stream *dest, uint64_t size, uint8_t *status) { return tsStream_encodeZip(self, dest, size, status, Z_BEST_COMPRESSION); }

TS_API uint64_t tsStream_encodeLz4(Stream *self, Stream *dest, uint64_t size, uint8_t *status, int32_t level) {
	std::string src = size ? ts_read_stream(self, size) : std::string();
	LZ4F_preferences_t prefs = {};
	prefs.compressionLevel = std::max(level, 0);
	std::vector<uint8_t> data(LZ4F_compressFrameBound(src.size(), &prefs));
	size_t length = LZ4F_compressFrame(data.data(), data.size(), src.data(), src.size(), &prefs);
	bool ok = src.size() == size && !LZ4F_isError(length);
	data.resize(ok ? length : 0);
	return ts_encoded(dest, data, ok, status);
}
TS_API uint64_t tsStream_encodeLz4Fast(Stream *self, Stream *dest, uint64_t size, uint8_t *status) { return tsStream_encodeLz4(self, dest, size, status, 0); }
TS_API uint64_t tsStream_encodeLz4Best(Stream *self, Stream *dest, uint64_t size, uint8_t *status) { return tsStream_encodeLz4(self, dest, size, status, LZ4HC_CLEVEL_MAX); }

// decode reads src a buffer at a time; step unpacks from in into out, taking and giving the sizes it used, and is
// done at the end of the packed stream
template <class Step> static uint64_t ts_decode(Stream *self, Stream *src, uint64_t size, uint8_t *status, Step step) {
	uint8_t in[4096], out[4096];
	size_t in_size = 0, in_pos = 0;
	uint64_t ret = 0;
	bool done = false, ok = true;
	while(ok && !done && ret < size) {
		if(in_pos == in_size) {
			in_size = src->read(in, sizeof(in));
			in_pos = 0;
		}
		size_t in_used = in_size - in_pos, out_used = (size_t)std::min<uint64_t>(sizeof(out), size - ret);
		ok = step(in + in_pos, in_used, out, out_used, done);
		in_pos += in_used;
		if(ok && out_used) ok = self->write(out, out_used) == out_used;
		ret += out_used;
		// no step forward: src ended inside the packed stream
		if(!done && in_used == 0 && out_used == 0) ok = false;
	}
	if(in_pos < in_size) src->seek(src->tell() - (in_size - in_pos));
	if(!ok && status) *status = 0;
	return ret;
}
TS_API uint64_t tsStream_decodeZip(Stream *self, Stream *src, uint64_t size, uint8_t *status, int32_t window) {
	z_stream stream = {};
	if(inflateInit2(&stream, window) != Z_OK) {
		if(status) *status = 0;
		return 0;
	}
	uint64_t ret = ts_decode(self, src, size, status, [&](const uint8_t *in, size_t &in_size, uint8_t *out, size_t &out_size, bool &done) {
		stream.next_in = (Bytef*)in;
		stream.avail_in = (uInt)in_size;
		stream.next_out = out;
		stream.avail_out = (uInt)out_size;
		int code = inflate(&stream, Z_NO_FLUSH);
		in_size -= stream.avail_in;
		out_size -= stream.avail_out;
		done = (code == Z_STREAM_END);
		return code == Z_OK || code == Z_STREAM_END || code == Z_BUF_ERROR;
	});
	inflateEnd(&stream);
	return ret;
}
TS_API uint64_t tsStream_decodeLz4(Stream *self, Stream *src, uint64_t size, uint8_t *status) {
	LZ4F_dctx *context = nullptr;
	if(LZ4F_isError(LZ4F_createDecompressionContext(&context, LZ4F_VERSION))) {
		if(status) *status = 0;
		return 0;
	}
	uint64_t ret = ts_decode(self, src, size, status, [&](const uint8_t *in, size_t &in_size, uint8_t *out, size_t &out_size, bool &done) {
		size_t code = LZ4F_decompress(context, out, &out_size, in, &in_size, nullptr);
		done = (code == 0);
		return !LZ4F_isError(code);
	});
	LZ4F_freeDecompressionContext(context);
	return ret;
}

/*****************************************************************************\
 *
 * Blob
 *
\*****************************************************************************/

TS_API Blob *tsBlob_new_s(const char *name) {
	Blob *ret = new Blob();
	ret->name = ts_str(name);
	return ret;
}
TS_API Blob *tsBlob_new_u8pzs(const uint8_t *data, uint64_t size, const char *name) {
	Blob *ret = tsBlob_new_s(name);
	if(data) ret->data.assign(data, data + size);
	return ret;
}
TS_API Blob *tsBlob_new_cS(const String *name) { return tsBlob_new_s(ts_cstr(name)); }

// a copy of the blob's bytes and name; a move leaves the blob empty
TS_API Blob *tsBlob_new_cBb(Blob *blob, tsBool move) {
	Blob *ret = tsBlob_new_u8pzs(blob->data.data(), blob->data.size(), blob->name.c_str());
	if(move) tsBlob_clear(blob);
	return ret;
}
TS_DELETE(Blob)

TS_API tsBool tsBlob_isValidPtr(const Blob *self) { return self != nullptr; }
TS_POINTER(Blob, Blob)
TS_API tsBool tsBlob_isOwnerPtr(const Blob *self) { return self != nullptr; }

TS_API void tsBlob_clear(Blob *self) { self->data.clear(); self->position = 0; }
TS_API void tsBlob_release(Blob *self) { tsBlob_clear(self); self->data.shrink_to_fit(); }
TS_API void tsBlob_setCapacity(Blob *self, uint64_t size) { self->data.reserve(size); }
TS_API uint64_t tsBlob_getCapacity(Blob *self) { return self->data.capacity(); }
// a new size keeps the position within the bytes
TS_API void tsBlob_setSize(Blob *self, uint64_t size) { self->data.resize(size); self->position = std::min<size_t>(self->position, size); }
TS_API void tsBlob_setName_s(Blob *self, const char *name) { self->name = ts_str(name); }
TS_API void tsBlob_setName_cS(Blob *self, const String *name) { tsBlob_setName_s(self, ts_cstr(name)); }
// the bytes, which the binding copies
TS_API uint8_t *tsBlob_getData_c(Blob *self) { return self->data.data(); }

// a copy of the bytes, read from the start; a byte[] without its length cannot be copied (false)
TS_API tsBool tsBlob_setData_u8pz(Blob *self, const uint8_t *data, uint64_t size) {
	if(data == nullptr && size) return false;
	self->data.assign(data, data + size);
	self->position = 0;
	return true;
}
TS_API tsBool tsBlob_setData_cB(Blob *self, const Blob *blob) { return blob && tsBlob_setData_u8pz(self, std::vector<uint8_t>(blob->data).data(), blob->data.size()); }
TS_API tsBool tsBlob_setData_bl(Blob *self, const uint8_t *blob) { (void)self; (void)blob; return false; }

// the first size bytes of the blob, all of them for zero
static size_t ts_blob_size(const Blob *self, uint64_t size) {
	return (size == 0 || size > self->data.size()) ? self->data.size() : (size_t)size;
}

TS_API const char *tsBlob_encodeBase64(Blob *self, uint64_t size) {
	size_t length = ts_blob_size(self, size);
	std::string ret(4 * ((length + 2) / 3) + 1, '\0');
	int count = EVP_EncodeBlock((unsigned char*)&ret[0], self->data.data(), (int)length);
	ret.resize(count);
	return ts_ret(ret);
}

// the decoded bytes are written at the blob's position
TS_API tsBool tsBlob_decodeBase64(Blob *self, const char *src) {
	std::string str = ts_str(src);
	if(str.size() % 4) return false;
	std::vector<uint8_t> ret(str.size() / 4 * 3 + 1);
	int count = EVP_DecodeBlock(ret.data(), (const unsigned char*)str.data(), (int)str.size());
	if(count < 0) return false;
	for(size_t i = str.size(); i > 0 && str[i - 1] == '='; i--) count--;
	return self->write(ret.data(), count) == (size_t)count;
}

static const char *ts_digest(const EVP_MD *md, const uint8_t *data, size_t size) {
	unsigned char hash[EVP_MAX_MD_SIZE];
	unsigned int length = 0;
	if(!EVP_Digest(data, size, hash, &length, md, nullptr)) return ts_ret(std::string());
	std::string ret;
	char hex[3];
	for(unsigned int i = 0; i < length; i++) {
		snprintf(hex, sizeof(hex), "%02x", hash[i]);
		ret += hex;
	}
	return ts_ret(ret);
}
TS_API const char *tsBlob_getMD5_z(Blob *self, uint64_t size) { return ts_digest(EVP_md5(), self->data.data(), ts_blob_size(self, size)); }
TS_API const char *tsBlob_getSHA1_z(Blob *self, uint64_t size) { return ts_digest(EVP_sha1(), self->data.data(), ts_blob_size(self, size)); }

// the digests of bytes in memory, of a String's text and of the next size bytes of a stream (all it has left for zero)
TS_API const char *tsBlob_getMD5_pz(const void *src, uint64_t size) { return ts_digest(EVP_md5(), (const uint8_t*)src, size); }
TS_API const char *tsBlob_getSHA1_pz(const void *src, uint64_t size) { return ts_digest(EVP_sha1(), (const uint8_t*)src, size); }
TS_API const char *tsBlob_getMD5_cS(const String *str) { return tsBlob_getMD5_pz(str->data(), str->size()); }
TS_API const char *tsBlob_getSHA1_cS(const String *str) { return tsBlob_getSHA1_pz(str->data(), str->size()); }
TS_API const char *tsBlob_getMD5_Stz(Stream *src, uint64_t size) { std::string data = ts_read_stream(src, size); return tsBlob_getMD5_pz(data.data(), data.size()); }
TS_API const char *tsBlob_getSHA1_Stz(Stream *src, uint64_t size) { std::string data = ts_read_stream(src, size); return tsBlob_getSHA1_pz(data.data(), data.size()); }

// the digest's bytes into the caller's words (4 for MD5, 5 for SHA1), in the order the hex string lists them
TS_API void tsBlob_getMD5_urz(Blob *self, uint32_t *hash, uint64_t size) { EVP_Digest(self->data.data(), ts_blob_size(self, size), (unsigned char*)hash, nullptr, EVP_md5(), nullptr); }
TS_API void tsBlob_getSHA1_urz(Blob *self, uint32_t *hash, uint64_t size) { EVP_Digest(self->data.data(), ts_blob_size(self, size), (unsigned char*)hash, nullptr, EVP_sha1(), nullptr); }

/*****************************************************************************\
 *
 * File
 *
\*****************************************************************************/

TS_API File *tsFile_new() { return new File(); }
TS_DELETE(File)

TS_API tsBool tsFile_isValidPtr(const File *self) { return self != nullptr; }
TS_POINTER(File, File)
TS_API tsBool tsFile_isOwnerPtr(const File *self) { return self != nullptr; }

TS_API tsBool tsFile_open_ss(File *self, const char *name, const char *mode) {
	self->close();
	self->name = ts_str(name);
	if(name == nullptr || mode == nullptr) return false;
	self->file = fopen(name, mode);
	return self->file != nullptr;
}
TS_API tsBool tsFile_open_cSs(File *self, const String *name, const char *mode) { return tsFile_open_ss(self, ts_cstr(name), mode); }

// a descriptor that is already open, under a name: closed with the file
TS_API tsBool tsFile_open_iss(File *self, int32_t fd, const char *name, const char *mode) {
	self->close();
	self->name = ts_str(name);
	if(fd < 0 || mode == nullptr) return false;
	self->file = fdopen(fd, mode);
	return self->file != nullptr;
}
TS_API void tsFile_close(File *self) { self->close(); }

// a command's output (mode "r") or input (mode "w") through popen
TS_API tsBool tsFile_popen_ss(File *self, const char *command, const char *mode) {
	self->close();
	self->name = ts_str(command);
	if(command == nullptr || mode == nullptr) return false;
	self->file = ::popen(command, mode);
	self->pipe = (self->file != nullptr);
	return self->file != nullptr;
}
TS_API tsBool tsFile_popen_cSs(File *self, const String *command, const char *mode) { return tsFile_popen_ss(self, ts_cstr(command), mode); }

TS_API tsBool tsFile_isFile_s(const char *name) {
	struct stat info;
	return name && stat(name, &info) == 0 && S_ISREG(info.st_mode);
}
TS_API tsBool tsFile_isFile_cS(const String *name) { return tsFile_isFile_s(ts_cstr(name)); }
TS_API uint64_t tsFile_getSize(const char *name) {
	struct stat info;
	return (name && stat(name, &info) == 0) ? (uint64_t)info.st_size : 0;
}
// the time of the last change in seconds since 1970, 0 for no such file
TS_API uint64_t tsFile_getMTime(const char *name) {
	struct stat info;
	return (name && stat(name, &info) == 0) ? (uint64_t)info.st_mtime : 0;
}
TS_API tsBool tsFile_remove(const char *name) { return name && ::remove(name) == 0; }

/*****************************************************************************\
 *
 * Source
 *
\*****************************************************************************/

TS_API Source *tsSource_new() { return new Source(); }
TS_API void tsSource_setData(Source *self, const uint8_t *data, uint64_t size, const char *name);
TS_API Source *tsSource_new_u8pzs(const uint8_t *data, uint64_t size, const char *name) {
	Source *ret = tsSource_new();
	tsSource_setData(ret, data, size, name);
	return ret;
}
TS_DELETE(Source)

TS_API tsBool tsSource_isValidPtr(const Source *self) { return self != nullptr; }
TS_POINTER(Source, Source)
TS_API tsBool tsSource_isOwnerPtr(const Source *self) { return self != nullptr; }

// the bytes of a file, read whole (size bytes from offset, all for ~0); false (and no bytes) where it cannot be read
static bool ts_read_file(const char *name, std::vector<uint8_t> &data, uint64_t offset = 0, uint64_t size = ~0ull) {
	data.clear();
	FILE *file = name ? fopen(name, "rb") : nullptr;
	if(file == nullptr) return false;
	uint8_t buffer[4096];
	bool ok = fseek(file, (long)offset, SEEK_SET) == 0;
	for(size_t count; ok && data.size() < size && (count = fread(buffer, 1, (size_t)std::min<uint64_t>(sizeof(buffer), size - data.size()), file)) > 0;) data.insert(data.end(), buffer, buffer + count);
	fclose(file);
	return ok;
}

// the callbacks that open a name (a Stream, whose bytes the Source copies) and tell whether one is there
typedef Stream *(*SourceOpenCallback)(const char *name, void *data);
typedef tsBool (*SourceIsCallback)(const char *name, void *data);
static SourceOpenCallback source_open_func = nullptr;
static SourceIsCallback source_is_func = nullptr;
static void *source_data = nullptr;

TS_API void tsSource_setCallback_SOCSICpr(SourceOpenCallback open_func, SourceIsCallback is_func, void *data) {
	source_open_func = open_func;
	source_is_func = is_func;
	source_data = data;
}
TS_API void tsSource_setCallback_SOCpr(SourceOpenCallback open_func, void *data) { tsSource_setCallback_SOCSICpr(open_func, nullptr, data); }
TS_API void *tsSource_getCallbackData() { return source_data; }

// the bytes of the file (or of the stream that the open callback gives, with callback) read from the start;
// a Source is not written (write: false)
TS_API tsBool tsSource_open_sbb(Source *self, const char *name, tsBool callback, tsBool write) {
	tsBlob_clear(self);
	if(write || name == nullptr) return self->opened = false;
	self->name = name;
	Stream *stream = (callback && source_open_func) ? source_open_func(name, source_data) : nullptr;
	if(stream == nullptr) return self->opened = ts_read_file(name, self->data);
	std::string data = ts_read_stream(stream);
	self->data.assign(data.begin(), data.end());
	return self->opened = true;
}
TS_API tsBool tsSource_open_cSbb(Source *self, const String *name, tsBool callback, tsBool write) { return tsSource_open_sbb(self, ts_cstr(name), callback, write); }
TS_API void tsSource_close(Source *self) {
	self->opened = false;
	tsBlob_clear(self);
	self->name.clear();
}
// the part of a file, size bytes from offset
TS_API void tsSource_setName_szz(Source *self, const char *name, uint64_t offset, uint64_t size) {
	self->name = ts_str(name);
	self->position = 0;
	self->opened = ts_read_file(name, self->data, offset, size);
}
TS_API void tsSource_setName_cSzz(Source *self, const String *name, uint64_t offset, uint64_t size) { tsSource_setName_szz(self, ts_cstr(name), offset, size); }
TS_API void tsSource_setData(Source *self, const uint8_t *data, uint64_t size, const char *name) {
	self->data.assign(data, data ? data + size : data);
	self->position = 0;
	self->name = ts_str(name);
	self->opened = true;
}

// a name is there when the is callback says so, or else when it is a file
TS_API tsBool tsSource_isSource_s(const char *name) {
	if(name && source_is_func) return source_is_func(name, source_data);
	return tsFile_isFile_s(name);
}
TS_API tsBool tsSource_isSource_cS(const String *name) { return tsSource_isSource_s(ts_cstr(name)); }
TS_API uint64_t tsSource_getMTime(const char *name) { return tsFile_getMTime(name); }
TS_API uint64_t tsSource_getSize(const char *name) { return tsFile_getSize(name); }
