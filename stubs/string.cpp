// Stand-in for the Ixtevio engine library (IxtevioC): String.
// A String is a std::string; the text functions do the plain work on it.
#include "ixtevio.h"

#include <algorithm>
#include <cctype>
#include <cstdlib>
#include <cstdio>

static const uint32_t npos = ~0u;

static uint32_t ts_pos(size_t pos) {
	return (pos == std::string::npos) ? npos : (uint32_t)pos;
}

TS_API String *tsString_new() { return new String(); }
TS_API String *tsString_new_su(const char *str, uint32_t length) { return new String(ts_str(str, length)); }
TS_DELETE(String)

TS_API void tsString_append_cSu(String *self, const String *str, uint32_t length) { self->append(*str, 0, length); }
TS_API void tsString_insert_usu(String *self, uint32_t pos, const char *str, uint32_t length) {
	self->insert(std::min<size_t>(pos, self->size()), ts_str(str, length));
}
TS_API tsBool tsString_empty(const String *self) { return self->empty(); }
TS_API const char *tsString_get(const String *self) { return self->c_str(); }

// search
TS_API uint32_t tsString_find_csu(const String *self, const char *str, uint32_t pos) { return ts_pos(self->find(ts_str(str), pos)); }

// new strings
TS_API const char *tsString_substring(const String *self, uint32_t pos, uint32_t length) {
	if(pos >= self->size()) return ts_ret(String());
	return ts_ret(self->substr(pos, length));
}
TS_API const char *tsString_replace_cssu(const String *self, const char *before, const char *after, uint32_t pos) {
	String ret = *self, b = ts_str(before), a = ts_str(after);
	if(b.empty()) return ts_ret(ret);
	for(size_t i = ret.find(b, pos); i != String::npos; i = ret.find(b, i + a.size())) ret.replace(i, b.size(), a);
	return ts_ret(ret);
}
TS_API const char *tsString_lower(const String *self) {
	String ret = *self;
	std::transform(ret.begin(), ret.end(), ret.begin(), [](unsigned char c) { return (char)tolower(c); });
	return ts_ret(ret);
}
TS_API const char *tsString_upper(const String *self) {
	String ret = *self;
	std::transform(ret.begin(), ret.end(), ret.begin(), [](unsigned char c) { return (char)toupper(c); });
	return ts_ret(ret);
}

// path parts: "dir/name.ext"
static size_t ts_slash(const String &str) {
	size_t pos = str.find_last_of("/\\");
	return (pos == String::npos) ? 0 : pos + 1;
}
TS_API const char *tsString_dirname(const String *self) { return ts_ret(self->substr(0, ts_slash(*self))); }
TS_API const char *tsString_basename(const String *self) {
	String name = self->substr(ts_slash(*self));
	size_t dot = name.rfind('.');
	return ts_ret((dot == String::npos) ? name : name.substr(0, dot));
}
TS_API const char *tsString_extension_c(const String *self) {
	size_t slash = ts_slash(*self), dot = self->rfind('.');
	return ts_ret((dot == String::npos || dot < slash) ? String() : self->substr(dot + 1));
}

// numbers
TS_API const char *tsString_fromu32_uu(uint32_t value, uint32_t radix) {
	if(radix < 2 || radix > 36) radix = 10;
	String ret;
	do { ret.insert(ret.begin(), "0123456789abcdefghijklmnopqrstuvwxyz"[value % radix]); value /= radix; } while(value);
	return ts_ret(ret);
}
TS_API const char *tsString_fromf32_fubb(float value, uint32_t digits, tsBool compact, tsBool exponent) {
	char buffer[64];
	snprintf(buffer, sizeof(buffer), exponent ? "%.*e" : "%.*f", (int)digits, (double)value);
	String ret = buffer;
	if(compact && ret.find('.') != String::npos && !exponent) {
		ret.erase(ret.find_last_not_of('0') + 1);
		if(ret.back() == '.') ret.pop_back();
	}
	return ts_ret(ret);
}
TS_API uint32_t tsString_tou32_suur(const char *str, uint32_t radix, uint32_t *size) {
	char *end = nullptr;
	uint32_t ret = (uint32_t)strtoul(str, &end, (int)radix);
	if(size) size[0] = (uint32_t)(end - str);
	return ret;
}
TS_API float tsString_tof32_sur(const char *str, uint32_t *size) {
	char *end = nullptr;
	float ret = strtof(str, &end);
	if(size) size[0] = (uint32_t)(end - str);
	return ret;
}
