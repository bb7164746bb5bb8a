// Stand-in for the Ixtevio engine library (IxtevioC): Stream, Blob, File, Source.
// tsStream_* call the virtual functions of the Stream base (stream.h) on any stream: numbers are read and
// written in the machine's byte order, a string is a u32 length and its bytes (or its bytes and a
// terminator), a line ends at '\n'; a read past the end clears the caller's status byte. A Blob is bytes in
// memory, a File is a C FILE*, a Source reads bytes it was given. Zip and Lz4 blocks are a u32 packed size
// and the bytes zlib or liblz4 packed; Base64, MD5 and SHA1 are OpenSSL's libcrypto.
#include "stream.h"

#include <algorithm>
#include <cstdio>
#include <vector>
#include <sys/stat.h>

#include <zlib.h>
#include <lz4.h>
#include <lz4hc.h>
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
	std::string name;
	
	~File() { close(); }
	void close() {
		if(file) fclose(file);
		file = nullptr;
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

TS_API tsBool tsStream_isOpened(Stream *self) { return self->isOpened(); }
TS_API tsBool tsStream_isAvailable(Stream *self) { return self->isAvailable(); }
TS_API uint64_t tsStream_getSize(Stream *self) { return self->getSize(); }
TS_API tsBool tsStream_seek(Stream *self, uint64_t offset) { return self->seek(offset); }
TS_API uint64_t tsStream_read(Stream *self, void *dest, uint64_t size) { return self->read(dest, size); }
TS_API uint64_t tsStream_write(Stream *self, const void *src, uint64_t size) { return self->write(src, size); }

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

// strings: a u32 length and the bytes
TS_API tsBool tsStream_writeString_s(Stream *self, const char *str) {
	std::string s = ts_str(str);
	return ts_write(self, (uint32_t)s.size()) && self->write(s.data(), s.size()) == s.size();
}
TS_API tsBool tsStream_writeString_cS(Stream *self, const String *str) { return tsStream_writeString_s(self, ts_cstr(str)); }
TS_API const char *tsStream_readString_br(Stream *self, uint8_t *status) {
	uint8_t ok = 1;
	std::string ret(ts_read<uint32_t>(self, &ok), '\0');
	if(!ok || self->read(&ret[0], ret.size()) != ret.size()) {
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

// packed blocks: a u32 packed size and the packed bytes
static uint64_t ts_write_block(Stream *self, const std::vector<uint8_t> &block) {
	if(!ts_write(self, (uint32_t)block.size()) || self->write(block.data(), block.size()) != block.size()) return 0;
	return block.size();
}
static bool ts_read_block(Stream *self, std::vector<uint8_t> &block) {
	uint8_t ok = 1;
	block.resize(ts_read<uint32_t>(self, &ok));
	return ok && self->read(block.data(), block.size()) == block.size();
}

TS_API uint64_t tsStream_writeZip(Stream *self, const void *src, uint64_t size, int32_t level) {
	std::vector<uint8_t> block(compressBound(size));
	uLongf length = block.size();
	if(compress2(block.data(), &length, (const Bytef*)src, size, (level < 0) ? Z_DEFAULT_COMPRESSION : std::min(level, 9)) != Z_OK) return 0;
	block.resize(length);
	return ts_write_block(self, block);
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
	return ts_write_block(self, block);
}
TS_API uint64_t tsStream_readLz4(Stream *self, void *dest, uint64_t size) {
	std::vector<uint8_t> block;
	if(!ts_read_block(self, block)) return 0;
	int length = LZ4_decompress_safe((const char*)block.data(), (char*)dest, (int)block.size(), (int)size);
	return (length < 0) ? 0 : (uint64_t)length;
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
	if(move) {
		blob->data.clear();
		blob->position = 0;
	}
	return ret;
}
TS_DELETE(Blob)

TS_API tsBool tsBlob_isValidPtr(const Blob *self) { return self != nullptr; }
TS_POINTER(Blob, Blob)
TS_API tsBool tsBlob_isOwnerPtr(const Blob *self) { return self != nullptr; }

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

TS_API tsBool tsFile_isFile_s(const char *name) {
	struct stat info;
	return name && stat(name, &info) == 0 && S_ISREG(info.st_mode);
}
TS_API tsBool tsFile_isFile_cS(const String *name) { return tsFile_isFile_s(ts_cstr(name)); }
TS_API uint64_t tsFile_getSize(const char *name) {
	struct stat info;
	return (name && stat(name, &info) == 0) ? (uint64_t)info.st_size : 0;
}
TS_API tsBool tsFile_remove(const char *name) { return name && ::remove(name) == 0; }

/*****************************************************************************\
 *
 * Source
 *
\*****************************************************************************/

TS_API Source *tsSource_new() { return new Source(); }
TS_API Source *tsSource_new_u8pzs(const uint8_t *data, uint64_t size, const char *name) {
	Source *ret = new Source();
	if(data) ret->data.assign(data, data + size);
	ret->name = ts_str(name);
	return ret;
}
TS_DELETE(Source)

TS_API tsBool tsSource_isValidPtr(const Source *self) { return self != nullptr; }
TS_POINTER(Source, Source)
TS_API tsBool tsSource_isOwnerPtr(const Source *self) { return self != nullptr; }
