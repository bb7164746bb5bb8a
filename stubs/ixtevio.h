// Stand-in for the Ixtevio engine library (IxtevioC): the shared part of the stubs.
// Not the engine: each stubs/*.cpp does the plainest real work that the binding's calls need.
#ifndef IXTEVIO_STUBS_H
#define IXTEVIO_STUBS_H

#include <cstdint>
#include <cstdio>
#include <cstring>
#include <string>
#include <type_traits>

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

// a number as text in a radix from 2 to 36 (10 for any other), its digits past 9 in lower case
inline std::string ts_fromu64(uint64_t value, uint32_t radix) {
	if(radix < 2 || radix > 36) radix = 10;
	std::string ret;
	do { ret.insert(ret.begin(), "0123456789abcdefghijklmnopqrstuvwxyz"[value % radix]); value /= radix; } while(value);
	return ret;
}
inline std::string ts_fromi64(int64_t value, uint32_t radix) { return (value < 0) ? "-" + ts_fromu64((uint64_t)0 - (uint64_t)value, radix) : ts_fromu64((uint64_t)value, radix); }

// the binding's wrappers delete what they own from their finalizers; a base class and its
// derived class may both delete the same pointer, so the stand-in keeps its objects to the end
#define TS_DELETE(CLASS) TS_API void ts##CLASS##_delete(void *self) { (void)self; }

// a new object with a copy of the state of self; a class with virtual functions copies its own type
// (its clone, which each derived struct declares with TS_CLONE)
template <class Type> Type *ts_clone(const Type *self) {
	if constexpr(std::is_polymorphic<Type>::value) return static_cast<Type*>(self->clone());
	else return new Type(*self);
}

#define TS_CLONE(TYPE) TYPE *clone() const override { return new TYPE(*this); }

// the calls on the pointer, alike for every class: its objects are kept to the end (TS_DELETE), so each
// pointer is one owned reference that nothing acquires or clears; a copy is the same object, a clone
// another one with a copy of its state; two pointers are equal when they are the same object
#define TS_POINTER(CLASS, TYPE) \
	TS_API TYPE *ts##CLASS##_copyPtr(TYPE *self) { return self; } \
	TS_API TYPE *ts##CLASS##_clonePtr(const TYPE *self) { return (self != nullptr) ? ts_clone(self) : nullptr; } \
	TS_API tsBool ts##CLASS##_equalPtr(const TYPE *self, const TYPE *ptr) { return self == ptr; } \
	TS_API void ts##CLASS##_clearPtr(TYPE *self) { (void)self; } \
	TS_API void ts##CLASS##_destroyPtr(TYPE *self) { (void)self; } \
	TS_API void ts##CLASS##_acquirePtr(TYPE *self) { (void)self; } \
	TS_API void ts##CLASS##_unacquirePtr(TYPE *self) { (void)self; } \
	TS_API tsBool ts##CLASS##_isConstPtr(const TYPE *self) { (void)self; return false; } \
	TS_API uint32_t ts##CLASS##_getCountPtr(const TYPE *self) { return (self != nullptr) ? 1 : 0; } \
	TS_API TYPE *ts##CLASS##_getInternalPtr(TYPE *self) { return self; }

// a class that derives from BASE: its object as the base, and compared with an object of the base
#define TS_DERIVED(CLASS, TYPE, BASE) \
	TS_API BASE *ts##CLASS##_base##BASE##Ptr(TYPE *self) { return self; } \
	TS_API tsBool ts##CLASS##_equal##BASE##Ptr(const TYPE *self, const BASE *ptr) { return self == ptr; }

// a cast of an object of the base to a class with virtual functions: the object when it is of that class, else null
#define TS_DYNAMIC_CAST(CLASS, TYPE, BASE) \
	TS_API TYPE *ts##CLASS##_cast##BASE##Ptr(BASE *ptr) { return dynamic_cast<TYPE*>(ptr); }

// the whole of a file into dest; false, and dest as it was, for a null name or a file that cannot be opened
inline bool ts_read_file(const char *name, std::string &dest) {
	FILE *file = (name != nullptr) ? fopen(name, "rb") : nullptr;
	if(file == nullptr) return false;
	char buffer[4096];
	dest.clear();
	for(size_t size; (size = fread(buffer, 1, sizeof(buffer), file)) > 0;) dest.append(buffer, size);
	fclose(file);
	return true;
}

// a file made of src; false for a null name or a file that cannot be written
inline bool ts_write_file(const char *name, const std::string &src) {
	FILE *file = (name != nullptr) ? fopen(name, "wb") : nullptr;
	if(file == nullptr) return false;
	bool ret = (fwrite(src.data(), 1, src.size(), file) == src.size());
	return (fclose(file) == 0) && ret;
}

#endif
