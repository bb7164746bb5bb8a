// Stand-in for the Ixtevio engine library (IxtevioC): String.
// A String is a std::string; the text functions do the plain work on it: search, compare (strcmp), match
// (fnmatch's * and ?), distance (Levenshtein), UTF-8 to and from UTF-16 and UTF-32, numbers through strtol and
// printf, hashes (FNV-1a), and quantities with units (time, bytes, numbers, frequency, length).
#include "ixtevio.h"

#include <algorithm>
#include <cctype>
#include <cstdlib>
#include <cmath>
#include <cstdio>
#include <fnmatch.h>
#include <strings.h>
#include <vector>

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
static String ts_utf16(const uint16_t *str, uint32_t length) {
	String ret;
	for(uint32_t i = 0; str && i < length && str[i]; i++) {
		uint32_t code = str[i];
		if(code >= 0xd800 && code < 0xdc00 && i + 1 < length && str[i + 1] >= 0xdc00 && str[i + 1] < 0xe000) code = 0x10000 + ((code - 0xd800) << 10) + (str[++i] - 0xdc00);
		ts_utf8(ret, code);
	}
	return ret;
}
static String ts_utf32(const uint32_t *str, uint32_t length) {
	String ret;
	for(uint32_t i = 0; str && i < length && str[i]; i++) ts_utf8(ret, str[i]);
	return ret;
}
TS_API String *tsString_new_wu(const uint16_t *str, uint32_t length) { return new String(ts_utf16(str, length)); }
TS_API String *tsString_new_upu(const uint32_t *str, uint32_t length) { return new String(ts_utf32(str, length)); }
TS_DELETE(String)

TS_API void tsString_append_c(String *self, char c) { self->append(1, c); }
TS_API void tsString_append_su(String *self, const char *str, uint32_t length) { self->append(ts_str(str, length)); }
TS_API void tsString_append_cSu(String *self, const String *str, uint32_t length) { self->append(*str, 0, length); }
TS_API void tsString_insert_usu(String *self, uint32_t pos, const char *str, uint32_t length) {
	self->insert(std::min<size_t>(pos, self->size()), ts_str(str, length));
}
TS_API void tsString_insert_ucSu(String *self, uint32_t pos, const String *str, uint32_t length) { tsString_insert_usu(self, pos, ts_cstr(str), length); }
TS_API tsBool tsString_empty(const String *self) { return self->empty(); }
TS_API uint32_t tsString_size(const String *self) { return (uint32_t)self->size(); }

// memory and contents
TS_API void tsString_reserve(String *self, uint32_t size, tsBool discard) {
	if(discard) self->clear();
	self->reserve(size);
}
TS_API void tsString_resize(String *self, uint32_t size, char c, tsBool reserve) {
	if(reserve) self->reserve(size);
	self->resize(size, c);
}
TS_API void tsString_release(String *self) {
	self->clear();
	self->shrink_to_fit();
}
TS_API void tsString_clear(String *self) { self->clear(); }
TS_API void tsString_copy_su(String *self, const char *str, uint32_t length) { *self = ts_str(str, length); }
TS_API void tsString_copy_wu(String *self, const uint16_t *str, uint32_t length) { *self = ts_utf16(str, length); }
TS_API void tsString_copy_upu(String *self, const uint32_t *str, uint32_t length) { *self = ts_utf32(str, length); }
TS_API void tsString_copy_cSu(String *self, const String *str, uint32_t length) { if(self != str) self->assign(*str, 0, length); else self->resize(std::min<size_t>(length, self->size())); }
TS_API void tsString_removeBack(String *self, uint32_t length) { self->resize(self->size() - std::min<size_t>(length, self->size())); }
TS_API void tsString_remove(String *self, uint32_t pos, uint32_t length) { if(pos < self->size()) self->erase(pos, length); }
TS_API void tsString_reverse(String *self, uint32_t pos, uint32_t length) {
	if(pos >= self->size()) return;
	std::reverse(self->begin() + pos, self->begin() + pos + std::min<size_t>(length, self->size() - pos));
}
TS_API const char *tsString_get(const String *self) { return self->c_str(); }
TS_API char tsString_get_u(const String *self, uint32_t index) { return (index < self->size()) ? (*self)[index] : 0; }

// search
TS_API uint32_t tsString_find_ccu(const String *self, char c, uint32_t pos) { return ts_pos(self->find(c, pos)); }
TS_API uint32_t tsString_find_csu(const String *self, const char *str, uint32_t pos) { return ts_pos(self->find(ts_str(str), pos)); }
TS_API uint32_t tsString_rfind_ccu(const String *self, char c, uint32_t pos) { return ts_pos(self->rfind(c, pos)); }
TS_API uint32_t tsString_rfind_csu(const String *self, const char *str, uint32_t pos) { return ts_pos(self->rfind(ts_str(str), pos)); }
TS_API uint32_t tsString_count_ccu(const String *self, char c, uint32_t pos) {
	return (pos < self->size()) ? (uint32_t)std::count(self->begin() + pos, self->end(), c) : 0;
}
// occurrences that do not overlap
TS_API uint32_t tsString_count_csu(const String *self, const char *str, uint32_t pos) {
	String s = ts_str(str);
	uint32_t ret = 0;
	for(size_t i = self->find(s, pos); !s.empty() && i != String::npos; i = self->find(s, i + s.size())) ret++;
	return ret;
}

// the text from pos: begins with, contains, matches the pattern (* and ? of fnmatch), compares (-1, 0, 1)
static const char *ts_at(const String *self, uint32_t pos) { return self->c_str() + std::min<size_t>(pos, self->size()); }
TS_API tsBool tsString_begins(const String *self, const char *str, uint32_t length, uint32_t pos) {
	String s = ts_str(str, length);
	return strncmp(ts_at(self, pos), s.c_str(), s.size()) == 0;
}
TS_API tsBool tsString_contains(const String *self, const char *str, uint32_t length, uint32_t pos) { return self->find(ts_str(str, length), pos) != String::npos; }
TS_API tsBool tsString_match(const String *self, const char *str, uint32_t length, uint32_t pos) { return fnmatch(ts_str(str, length).c_str(), ts_at(self, pos), 0) == 0; }
TS_API int32_t tsString_compare(const String *self, const char *str, uint32_t pos) {
	int ret = strcmp(ts_at(self, pos), str ? str : "");
	return (ret > 0) - (ret < 0);
}

// the edit distance (Levenshtein) of the text from pos to str; scan: the least one to any part of the text
TS_API uint32_t tsString_distance(const String *self, const char *str, tsBool scan, uint32_t pos) {
	String a = ts_at(self, pos), b = ts_str(str);
	std::vector<uint32_t> row(a.size() + 1), next(a.size() + 1);
	for(size_t i = 0; i <= a.size(); i++) row[i] = scan ? 0 : (uint32_t)i;
	for(size_t j = 1; j <= b.size(); j++) {
		next[0] = (uint32_t)j;
		for(size_t i = 1; i <= a.size(); i++) next[i] = std::min({ row[i] + 1, next[i - 1] + 1, row[i - 1] + (a[i - 1] != b[j - 1]) });
		row.swap(next);
	}
	return scan ? *std::min_element(row.begin(), row.end()) : row.back();
}

// the text at its first byte and past its last; the character index from the front or from the back
TS_API const char *tsString_begin(const String *self) { return self->c_str(); }
TS_API const char *tsString_end(const String *self) { return self->c_str() + self->size(); }
TS_API char tsString_front_cu(const String *self, uint32_t index) { return (index < self->size()) ? (*self)[index] : 0; }
TS_API char tsString_back_cu(const String *self, uint32_t index) { return (index < self->size()) ? (*self)[self->size() - 1 - index] : 0; }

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
// the first letter of the text and each letter after one of the delimiters or spaces in upper case
TS_API const char *tsString_capitalize(const String *self, const char *delimiters, const char *spaces) {
	String ret = *self, words = ts_str(delimiters) + ts_str(spaces);
	bool first = true;
	for(char &c : ret) {
		if(first) c = (char)toupper((unsigned char)c);
		first = (words.find(c) != String::npos);
	}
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
// the last "." after the last slash, or npos
static size_t ts_dot(const String &str) {
	size_t dot = str.rfind('.');
	return (dot == String::npos || dot < ts_slash(str)) ? String::npos : dot;
}
TS_API const char *tsString_dirname(const String *self) { return ts_ret(self->substr(0, ts_slash(*self))); }
TS_API const char *tsString_basename(const String *self) {
	String name = self->substr(ts_slash(*self));
	size_t dot = name.rfind('.');
	return ts_ret((dot == String::npos) ? name : name.substr(0, dot));
}
TS_API const char *tsString_extension_c(const String *self) {
	size_t dot = ts_dot(*self);
	return ts_ret((dot == String::npos) ? String() : self->substr(dot + 1));
}
// the path with its "." parts dropped and each "name/.." part removed
TS_API const char *tsString_pathname(const String *self) {
	std::vector<String> parts;
	size_t begin = 0;
	bool root = !self->empty() && (*self)[0] == '/';
	while(begin <= self->size()) {
		size_t end = self->find_first_of("/\\", begin);
		if(end == String::npos) end = self->size();
		String part = self->substr(begin, end - begin);
		if(part == ".." && !parts.empty() && parts.back() != "..") parts.pop_back();
		else if(!part.empty() && part != ".") parts.push_back(part);
		begin = end + 1;
	}
	String ret = root ? "/" : "";
	for(size_t i = 0; i < parts.size(); i++) ret += (i ? "/" : "") + parts[i];
	if(!parts.empty() && !self->empty() && ts_slash(*self) == self->size()) ret += "/";
	return ts_ret(ret);
}
// str relative to the directory of path (its dirname): the shared directories dropped, a ".." for each other one of path
TS_API const char *tsString_relname_ss(const char *path, const char *str) {
	String dir = ts_str(path), name = ts_str(str);
	dir = dir.substr(0, ts_slash(dir));
	size_t same = 0;
	for(size_t i = 0; i < dir.size() && i < name.size() && dir[i] == name[i]; i++) if(dir[i] == '/' || dir[i] == '\\') same = i + 1;
	String ret;
	for(size_t i = same; i < dir.size(); i++) if(dir[i] == '/' || dir[i] == '\\') ret += "../";
	return ts_ret(ret + name.substr(same));
}
TS_API const char *tsString_relname_cScS(const String *path, const String *str) { return tsString_relname_ss(ts_cstr(path), ts_cstr(str)); }
// the path with that extension in place of its own; an empty one removes it
TS_API const char *tsString_extension_cs(const String *self, const char *extension) {
	size_t dot = ts_dot(*self);
	String ret = (dot == String::npos) ? *self : self->substr(0, dot);
	if(extension && *extension) ret += String(".") + extension;
	return ts_ret(ret);
}

// UTF-8 to UTF-32 and UTF-16: a code and the bytes it took; each code into d up to length units with a zero after, and the units written
static uint32_t ts_code(const char *str, uint32_t &code) {
	const uint8_t *s = (const uint8_t*)str;
	if(s == nullptr || s[0] == 0) { code = 0; return 0; }
	uint32_t n = (s[0] >= 0xf0) ? 3 : (s[0] >= 0xe0) ? 2 : (s[0] >= 0xc0) ? 1 : 0;
	code = (n == 0) ? s[0] : (s[0] & (0x3f >> n));
	for(uint32_t i = 1; i <= n; i++) {
		if((s[i] & 0xc0) != 0x80) return i;
		code = (code << 6) | (s[i] & 0x3f);
	}
	return n + 1;
}
TS_API uint32_t tsString_toUtf32_sur(const char *str, uint32_t *code) { uint32_t c = 0, ret = ts_code(str, c); if(code) *code = c; return ret; }
TS_API uint32_t tsString_toUtf32_curu(const String *self, uint32_t *d, uint32_t length) {
	uint32_t ret = 0, code = 0;
	for(const char *s = self->c_str(); d && ret + 1 < length && *s; ret++) { s += ts_code(s, code); d[ret] = code; }
	if(d && length) d[ret] = 0;
	return ret;
}
TS_API uint32_t tsString_toUtf16(const String *self, uint16_t *d, uint32_t length) {
	uint32_t ret = 0, code = 0;
	for(const char *s = self->c_str(); d && *s;) {
		uint32_t n = ts_code(s, code);
		if(ret + ((code >= 0x10000) ? 2 : 1) >= length) break;
		s += n;
		if(code >= 0x10000) { d[ret++] = (uint16_t)(0xd800 + ((code - 0x10000) >> 10)); d[ret++] = (uint16_t)(0xdc00 + ((code - 0x10000) & 0x3ff)); }
		else d[ret++] = (uint16_t)code;
	}
	if(d && length) d[ret] = 0;
	return ret;
}
TS_API uint32_t tsString_fromUtf32_Su(String *d, uint32_t code) { size_t size = d->size(); ts_utf8(*d, code); return (uint32_t)(d->size() - size); }
TS_API const char *tsString_fromUtf16(const uint16_t *str, uint32_t length) { return ts_ret(ts_utf16(str, length)); }
TS_API const char *tsString_fromUtf32_upu(const uint32_t *str, uint32_t length) { return ts_ret(ts_utf32(str, length)); }

// %XX escapes decoded
TS_API const char *tsString_fromUrl_su(const char *str, uint32_t length) {
	String src = ts_str(str, length), ret;
	for(size_t i = 0; i < src.size(); i++) {
		if(src[i] == '%' && i + 2 < src.size() && isxdigit((unsigned char)src[i + 1]) && isxdigit((unsigned char)src[i + 2])) {
			ret += (char)strtoul(src.substr(i + 1, 2).c_str(), nullptr, 16);
			i += 2;
		} else ret += src[i];
	}
	return ts_ret(ret);
}
TS_API const char *tsString_fromUrl_cSu(const String *str, uint32_t length) { return tsString_fromUrl_su(ts_cstr(str), length); }

// numbers
TS_API const char *tsString_fromu32_uu(uint32_t value, uint32_t radix) { return ts_ret(ts_fromu64(value, radix)); }
TS_API const char *tsString_fromi32_iu(int32_t value, uint32_t radix) { return ts_ret(ts_fromi64(value, radix)); }
TS_API const char *tsString_fromi64_i64u(int64_t value, uint32_t radix) { return ts_ret(ts_fromi64(value, radix)); }
TS_API const char *tsString_fromu64_u64u(uint64_t value, uint32_t radix) { return ts_ret(ts_fromu64(value, radix)); }
// the forms with a String d put the text into d
TS_API const char *tsString_fromu32_Suu(String *d, uint32_t value, uint32_t radix) { return (*d = tsString_fromu32_uu(value, radix)).c_str(); }
TS_API const char *tsString_fromi32_Siu(String *d, int32_t value, uint32_t radix) { return (*d = tsString_fromi32_iu(value, radix)).c_str(); }
TS_API const char *tsString_fromi64_Si64u(String *d, int64_t value, uint32_t radix) { return (*d = tsString_fromi64_i64u(value, radix)).c_str(); }
TS_API const char *tsString_fromu64_Su64u(String *d, uint64_t value, uint32_t radix) { return (*d = tsString_fromu64_u64u(value, radix)).c_str(); }
TS_API const char *tsString_fromf64_f64ubb(double value, uint32_t digits, tsBool compact, tsBool exponent) {
	char buffer[512];
	snprintf(buffer, sizeof(buffer), exponent ? "%.*e" : "%.*f", (int)digits, value);
	String ret = buffer;
	if(compact && ret.find('.') != String::npos && !exponent) {
		ret.erase(ret.find_last_not_of('0') + 1);
		if(ret.back() == '.') ret.pop_back();
	}
	return ts_ret(ret);
}
TS_API const char *tsString_fromf32_fubb(float value, uint32_t digits, tsBool compact, tsBool exponent) { return tsString_fromf64_f64ubb(value, digits, compact, exponent); }
TS_API const char *tsString_fromf32_Sfubb(String *d, float value, uint32_t digits, tsBool compact, tsBool exponent) { return (*d = tsString_fromf32_fubb(value, digits, compact, exponent)).c_str(); }
TS_API const char *tsString_fromf64_Sf64ubb(String *d, double value, uint32_t digits, tsBool compact, tsBool exponent) { return (*d = tsString_fromf64_f64ubb(value, digits, compact, exponent)).c_str(); }

// strtol and its kin; size gets the characters read
template <class Type, class Func> static Type ts_to(const char *str, uint32_t *size, Func func) {
	char *end = nullptr;
	Type ret = (Type)func(str ? str : "", &end);
	if(size) size[0] = str ? (uint32_t)(end - str) : 0;
	return ret;
}
TS_API int32_t tsString_toi32_suur(const char *str, uint32_t radix, uint32_t *size) { return ts_to<int32_t>(str, size, [=](const char *s, char **e) { return strtol(s, e, (int)radix); }); }
TS_API int64_t tsString_toi64_suur(const char *str, uint32_t radix, uint32_t *size) { return ts_to<int64_t>(str, size, [=](const char *s, char **e) { return strtoll(s, e, (int)radix); }); }
TS_API uint32_t tsString_tou32_suur(const char *str, uint32_t radix, uint32_t *size) { return ts_to<uint32_t>(str, size, [=](const char *s, char **e) { return strtoul(s, e, (int)radix); }); }
TS_API uint64_t tsString_tou64_suur(const char *str, uint32_t radix, uint32_t *size) { return ts_to<uint64_t>(str, size, [=](const char *s, char **e) { return strtoull(s, e, (int)radix); }); }
TS_API float tsString_tof32_sur(const char *str, uint32_t *size) { return ts_to<float>(str, size, [](const char *s, char **e) { return strtof(s, e); }); }
TS_API double tsString_tof64_sur(const char *str, uint32_t *size) { return ts_to<double>(str, size, [](const char *s, char **e) { return strtod(s, e); }); }
TS_API int32_t tsString_toi32_sur(const char *str, uint32_t *size) { return tsString_toi32_suur(str, 10, size); }
TS_API int64_t tsString_toi64_sur(const char *str, uint32_t *size) { return tsString_toi64_suur(str, 10, size); }
TS_API uint32_t tsString_tou32_sur(const char *str, uint32_t *size) { return tsString_tou32_suur(str, 10, size); }
TS_API uint64_t tsString_tou64_sur(const char *str, uint32_t *size) { return tsString_tou64_suur(str, 10, size); }
// the forms of a String read its text from pos
TS_API int32_t tsString_toi32_cuu(const String *self, uint32_t radix, uint32_t pos) { return tsString_toi32_suur(ts_at(self, pos), radix, nullptr); }
TS_API int64_t tsString_toi64_cuu(const String *self, uint32_t radix, uint32_t pos) { return tsString_toi64_suur(ts_at(self, pos), radix, nullptr); }
TS_API uint32_t tsString_tou32_cuu(const String *self, uint32_t radix, uint32_t pos) { return tsString_tou32_suur(ts_at(self, pos), radix, nullptr); }
TS_API uint64_t tsString_tou64_cuu(const String *self, uint32_t radix, uint32_t pos) { return tsString_tou64_suur(ts_at(self, pos), radix, nullptr); }
TS_API float tsString_tof32_cu(const String *self, uint32_t pos) { return tsString_tof32_sur(ts_at(self, pos), nullptr); }
TS_API double tsString_tof64_cu(const String *self, uint32_t pos) { return tsString_tof64_sur(ts_at(self, pos), nullptr); }

// FNV-1a of the text from pos
TS_API uint64_t tsString_toHashu64(const String *self, uint32_t pos) {
	uint64_t ret = 0xcbf29ce484222325ull;
	for(const char *s = ts_at(self, pos); *s; s++) ret = (ret ^ (uint8_t)*s) * 0x100000001b3ull;
	return ret;
}
TS_API uint32_t tsString_toHashu32(const String *self, uint32_t pos) {
	uint32_t ret = 0x811c9dc5u;
	for(const char *s = ts_at(self, pos); *s; s++) ret = (ret ^ (uint8_t)*s) * 0x01000193u;
	return ret;
}

// "#rrggbb" or "#rrggbbaa" (the # may be left out) as RGBA bytes, red in the low byte; alpha 255 when not given
TS_API uint32_t tsString_toRGBAu8(const String *self, uint32_t pos) {
	const char *s = ts_at(self, pos);
	if(*s == '#') s++;
	size_t digits = strspn(s, "0123456789abcdefABCDEF");
	if(digits != 6 && digits != 8) return 0;
	uint32_t value = (uint32_t)strtoul(String(s, digits).c_str(), nullptr, 16);
	if(digits == 6) value = (value << 8) | 0xff;
	return (value >> 24) | ((value >> 8) & 0xff00) | ((value << 8) & 0xff0000) | (value << 24);
}

// quantities with units: the largest unit of at most the value, with digits decimals (none in the first unit); read back
// as a number and a unit (of any letter case) that scales it
struct Unit { const char *name; double scale; };
static const Unit ts_time_units[] = { { "us", 1.0 }, { "ms", 1e3 }, { "s", 1e6 }, { "min", 60e6 }, { "h", 3600e6 } };
static const Unit ts_byte_units[] = { { "B", 1.0 }, { "KB", 1024.0 }, { "MB", 1048576.0 }, { "GB", 1073741824.0 }, { "TB", 1099511627776.0 } };
static const Unit ts_number_units[] = { { "", 1.0 }, { "K", 1e3 }, { "M", 1e6 }, { "G", 1e9 }, { "T", 1e12 } };
static const Unit ts_frequency_units[] = { { "Hz", 1.0 }, { "KHz", 1e3 }, { "MHz", 1e6 }, { "GHz", 1e9 }, { "THz", 1e12 } };
static const Unit ts_length_units[] = { { "mm", 1e-3 }, { "cm", 1e-2 }, { "m", 1.0 }, { "km", 1e3 } };
template <size_t N> static const char *ts_from_units(const Unit (&units)[N], double value, uint32_t digits) {
	size_t i = 0;
	while(i + 1 < N && std::fabs(value) >= units[i + 1].scale) i++;
	char buffer[128];
	snprintf(buffer, sizeof(buffer), "%.*f%s%s", (units[i].scale == 1.0 && value == std::floor(value)) ? 0 : (int)digits, value / units[i].scale, *units[i].name ? " " : "", units[i].name);
	return ts_ret(buffer);
}
template <size_t N> static double ts_to_units(const Unit (&units)[N], const char *str, uint32_t *size) {
	char *end = nullptr;
	double ret = strtod(str ? str : "", &end);
	const char *s = end;
	while(*s == ' ') s++;
	size_t letters = 0;
	while(isalpha((unsigned char)s[letters])) letters++;
	for(size_t i = 0; letters && i < N; i++) {
		if(strlen(units[i].name) == letters && strncasecmp(s, units[i].name, letters) == 0) { ret *= units[i].scale; end = (char*)s + letters; break; }
	}
	if(size) size[0] = str ? (uint32_t)(end - str) : 0;
	return ret;
}
TS_API const char *tsString_fromTime(uint64_t usec, uint32_t digits) { return ts_from_units(ts_time_units, (double)usec, digits); }
TS_API const char *tsString_fromBytes(uint64_t bytes, uint32_t digits) { return ts_from_units(ts_byte_units, (double)bytes, digits); }
TS_API const char *tsString_fromNumber(uint64_t value, uint32_t digits) { return ts_from_units(ts_number_units, (double)value, digits); }
TS_API const char *tsString_fromFrequency(uint64_t hz, uint32_t digits) { return ts_from_units(ts_frequency_units, (double)hz, digits); }
TS_API const char *tsString_fromLength(double distance, uint32_t digits) { return ts_from_units(ts_length_units, distance, digits); }
// degrees
TS_API const char *tsString_fromAngle(double angle, uint32_t digits) {
	char buffer[128];
	snprintf(buffer, sizeof(buffer), "%.*f\u00b0", (int)digits, angle);
	return ts_ret(buffer);
}
TS_API uint64_t tsString_toBytes_sur(const char *str, uint32_t *size) { return (uint64_t)std::llround(ts_to_units(ts_byte_units, str, size)); }
TS_API uint64_t tsString_toNumber_sur(const char *str, uint32_t *size) { return (uint64_t)std::llround(ts_to_units(ts_number_units, str, size)); }
TS_API uint64_t tsString_toFrequency_sur(const char *str, uint32_t *size) { return (uint64_t)std::llround(ts_to_units(ts_frequency_units, str, size)); }
TS_API double tsString_toLength_sur(const char *str, uint32_t *size) { return ts_to_units(ts_length_units, str, size); }
TS_API uint64_t tsString_toBytes_cuur(const String *self, uint32_t pos, uint32_t *size) { return tsString_toBytes_sur(ts_at(self, pos), size); }
TS_API uint64_t tsString_toNumber_cuur(const String *self, uint32_t pos, uint32_t *size) { return tsString_toNumber_sur(ts_at(self, pos), size); }
TS_API uint64_t tsString_toFrequency_cuur(const String *self, uint32_t pos, uint32_t *size) { return tsString_toFrequency_sur(ts_at(self, pos), size); }
TS_API double tsString_toLength_cuur(const String *self, uint32_t pos, uint32_t *size) { return tsString_toLength_sur(ts_at(self, pos), size); }
