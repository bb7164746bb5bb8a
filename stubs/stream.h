// Stand-in for the Ixtevio engine library (IxtevioC): the Stream that Blob, File, Source and Socket are.
// A C# Stream's self pointer is a Stream* here; tsStream_* (stream.cpp) calls these virtual functions.
#ifndef IXTEVIO_STUBS_STREAM_H
#define IXTEVIO_STUBS_STREAM_H

#include "ixtevio.h"

struct Stream {
	virtual ~Stream() { }
	virtual Stream *clone() const = 0;
	
	// opened for reading or writing
	virtual bool isOpened() const { return true; }
	// more data to read
	virtual bool isAvailable() const = 0;
	
	// bytes read and written
	virtual size_t read(void *dest, size_t size) = 0;
	virtual size_t write(const void *src, size_t size) = 0;
	virtual bool flush() { return true; }
	
	// position and size where the stream has them
	virtual bool seek(size_t offset) { (void)offset; return false; }
	virtual size_t tell() const { return 0; }
	virtual size_t getSize() const { return 0; }
	
	virtual std::string getName() const { return std::string(); }
};

// the next size bytes of a stream, or all that it has left for a size of zero
inline std::string ts_read_stream(Stream *stream, uint64_t size = 0) {
	std::string ret;
	char buffer[4096];
	while(size == 0 || ret.size() < size) {
		size_t count = stream->read(buffer, (size == 0 || size - ret.size() > sizeof(buffer)) ? sizeof(buffer) : (size_t)(size - ret.size()));
		if(count == 0) break;
		ret.append(buffer, count);
	}
	return ret;
}

#endif
