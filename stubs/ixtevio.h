// Stand-in for the Ixtevio engine library (IxtevioC): the shared part of the stubs.
// Not the engine: each stubs/*.cpp does the plainest real work that the binding's calls need.
#ifndef IXTEVIO_STUBS_H
#define IXTEVIO_STUBS_H

#include <cstdint>
#include <cstring>
#include <string>

#define TS_API extern "C" __attribute__((visibility("default")))

// a C# bool without MarshalAs is a 4-byte int
typedef int32_t tsBool;

// text handed back to the binding stays valid until the thread's next few calls
inline const char *ts_ret(const std::string &str) {
	static thread_local std::string ring[16];
	static thread_local uint32_t index = 0;
	std::string &ret = ring[index++ & 15];
	ret = str;
	return ret.c_str();
}

// an Ixtevio.String handed down is a std::string (string.cpp); its text, or nullptr for none
typedef std::string String;
inline const char *ts_cstr(const String *str) { return (str != nullptr) ? str->c_str() : nullptr; }

// a length of ~0u means up to the end of a C string
inline std::string ts_str(const char *str, uint32_t length = ~0u) {
	if(str == nullptr) return std::string();
	size_t size = strlen(str);
	return std::string(str, (length < size) ? length : size);
}

// the binding's wrappers delete what they own from their finalizers; a base class and its
// derived class may both delete the same pointer, so the stand-in keeps its objects to the end
#define TS_DELETE(CLASS) TS_API void ts##CLASS##_delete(void *self) { (void)self; }

#endif
