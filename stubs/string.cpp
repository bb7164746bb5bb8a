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
TS_API String *tsString_new_uc(uint32_t size, char c) { return new String(size, c); }

// UTF-16 and UTF-32 text as UTF-8, up to length units or the first zero
static void ts_utf8(String &ret, uint32_t code) {
	static const uint8_t lead[] = { 0x00, 0xc0, 0xe0, 0xf0 };
	int n = (code < 0x80) ? 0 : (code < 0x800) ? 1 : (code < 0x10000) ? 2 : 3;
	ret += (char)(lead[n] | (code >> (6 * n)));
	while(n--) ret += (char)(0x80 | ((code >> (6 * n)) & 0x3f));
}
TS_API String *tsString_new_wu(const uint16_t *str, uint32_t length) {
	String *ret = new String();
	for(uint32_t i = 0; str && i < length && str[i]; i++) {
		uint32_t code = str[i];
		if(code >= 0xd800 && code < 0xdc00 && i + 1 < length && str[i + 1] >= 0xdc00 && str[i + 1] < 0xe000) code = 0x10000 + ((code - 0xd800) << 10) + (str[++i] - 0xdc00);
		ts_utf8(*ret, code);
	}
	return ret;
}
TS_API String *tsString_new_upu(const uint32_t *str, uint32_t length) {
	String *ret = new String();
	for(uint32_t i = 0; str && i < length && str[i]; i++) ts_utf8(*ret, str[i]);
	return ret;
}
TS_DELETE(String)

TS_API void tsString_append_c(String *self, char c) { self->append(1, c); }
TS_API void tsString_append_su(String *self, const char *str, uint32_t length) { self->append(ts_str(str, length)); }
TS_API void tsString_append_cSu(String *self, const String *str, uint32_t length) { self->append(*str, 0, length); }
TS_API void tsString_insert_usu(String *self, uint32_t pos, const char *str, uint32_t length) {
	self->insert(std::min<size_t>(pos, self->size()), ts_str(str, length));
}
TS_API void tsString_insert_ucSu(String *self, uint32_t pos, const String *str, uint32_t length) { tsString_insert_usu(self, pos, ts_cstr(str), length); }
TS_API tsBool tsString_empty(const String *self) { return self->empty(); }
TS_API const char *tsString_get(const String *self) { return self->c_str(); }
TS_API char tsString_get_u(const String *self, uint32_t index) { return (index < self->size()) ? (*self)[index] : 0; }

// search
TS_API uint32_t tsString_find_ccu(const String *self, char c, uint32_t pos) { return ts_pos(self->find(c, pos)); }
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
TS_API const char *tsString_replace_cccu(const String *self, char before, char after, uint32_t pos) {
	const char b[2] = { before, 0 }, a[2] = { after, 0 };
	return tsString_replace_cssu(self, b, a, pos);
}
TS_API const char *tsString_replace_ccScSu(const String *self, const String *before, const String *after, uint32_t pos) { return tsString_replace_cssu(self, ts_cstr(before), ts_cstr(after), pos); }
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
// the path with that extension in place of its own; an empty one removes it
TS_API const char *tsString_extension_cs(const String *self, const char *extension) {
	size_t slash = ts_slash(*self), dot = self->rfind('.');
	String ret = (dot == String::npos || dot < slash) ? *self : self->substr(0, dot);
	if(extension && *extension) ret += String(".") + extension;
	return ts_ret(ret);
}

// numbers
TS_API const char *tsString_fromu32_uu(uint32_t value, uint32_t radix) {
	if(radix < 2 || radix > 36) radix = 10;
	String ret;
	do { ret.insert(ret.begin(), "0123456789abcdefghijklmnopqrstuvwxyz"[value % radix]); value /= radix; } while(value);
	return ts_ret(ret);
}
// the forms with a String d put the text into d
TS_API const char *tsString_fromu32_Suu(String *d, uint32_t value, uint32_t radix) { return (*d = tsString_fromu32_uu(value, radix)).c_str(); }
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
TS_API const char *tsString_fromf32_Sfubb(String *d, float value, uint32_t digits, tsBool compact, tsBool exponent) { return (*d = tsString_fromf32_fubb(value, digits, compact, exponent)).c_str(); }
TS_API uint32_t tsString_tou32_suur(const char *str, uint32_t radix, uint32_t *size) {
	char *end = nullptr;
	uint32_t ret = (uint32_t)strtoul(str, &end, (int)radix);
	if(size) size[0] = (uint32_t)(end - str);
	return ret;
}
TS_API uint32_t tsString_tou32_sur(const char *str, uint32_t *size) { return tsString_tou32_suur(str, 10, size); }
// the forms of a String read its text from pos
TS_API uint32_t tsString_tou32_cuu(const String *self, uint32_t radix, uint32_t pos) { return tsString_tou32_suur(self->c_str() + std::min<size_t>(pos, self->size()), radix, nullptr); }
TS_API float tsString_tof32_sur(const char *str, uint32_t *size) {
	char *end = nullptr;
	float ret = strtof(str, &end);
	if(size) size[0] = (uint32_t)(end - str);
	return ret;
}
TS_API float tsString_tof32_cu(const String *self, uint32_t pos) { return tsString_tof32_sur(self->c_str() + std::min<size_t>(pos, self->size()), nullptr); }
