// Stand-in for the Ixtevio engine library (IxtevioC): Xml.
// An Xml is a node kept in memory: a name, attributes (name and text value, in order), text data, a parent
// and children. libxml2 parses the text that create/load get (a file, a Stream or a string) and writes the
// text that save puts out; typed data and attributes are that text converted (strtol/strtod) and formatted,
// and arrays of them are their values joined by a space (or the delimiter given).
// A missing child or attribute is index ~0u, a null Xml, or the default the caller passed.
#include "stream.h"

#include <algorithm>
#include <cstdio>
#include <cstdlib>
#include <strings.h>
#include <vector>

#include <libxml/parser.h>
#include <libxml/tree.h>

struct Xml;
TS_API void tsXml_releaseChildren(Xml *self);
TS_API uint32_t tsXml_addChild_Xb(Xml *self, Xml *child, tsBool check);

struct Xml {
	std::string name;
	std::vector<std::pair<std::string, std::string>> attributes;
	std::string data;
	Xml *parent = nullptr;
	std::vector<Xml*> children;
	
	void clear() {
		name.clear();
		attributes.clear();
		data.clear();
		tsXml_releaseChildren(this);
	}
};

static const uint32_t npos = ~0u;

/*****************************************************************************\
 *
 * text and numbers
 *
\*****************************************************************************/

// digits significant digits; compact drops the trailing zeros; exponent allows the e notation
static std::string ts_fromf64(double value, uint32_t digits, tsBool compact, tsBool exponent) {
	char buffer[512];
	if(exponent) snprintf(buffer, sizeof(buffer), compact ? "%.*g" : "%#.*g", (int)digits, value);
	else snprintf(buffer, sizeof(buffer), "%.*f", (int)digits, value);
	std::string ret = buffer;
	if(compact && !exponent && ret.find('.') != std::string::npos) {
		while(ret.back() == '0') ret.pop_back();
		if(ret.back() == '.') ret.pop_back();
	}
	return ret;
}

static int64_t ts_toi64(const std::string &str, uint32_t radix) { return strtoll(str.c_str(), nullptr, (int)radix); }
static uint64_t ts_tou64(const std::string &str, uint32_t radix) { return strtoull(str.c_str(), nullptr, (int)radix); }
static double ts_tof64(const std::string &str) { return strtod(str.c_str(), nullptr); }
static bool ts_tobool(const std::string &str) {
	return strcasecmp(str.c_str(), "true") == 0 || ts_toi64(str, 10) != 0;
}

// arrays: the values joined by the delimiter, or by a space when there is none, with a new line after each wrap values
template <class Type, class Func> static std::string ts_join(const Type *values, uint32_t size, const char *delimiter, uint32_t wrap, Func func) {
	std::string ret, separator = (delimiter && *delimiter) ? delimiter : " ";
	for(uint32_t i = 0; values && i < size; i++) {
		if(i) ret += (wrap && i % wrap == 0) ? std::string("\n") : separator;
		ret += func(values[i]);
	}
	return ret;
}
// the text split at the delimiter, or at white space when there is none, into at most size values; the number read
template <class Type, class Func> static uint32_t ts_split(const std::string &str, const char *delimiter, Type *values, uint32_t size, Func func) {
	std::string separator = ts_str(delimiter);
	const char *blank = " \t\r\n";
	uint32_t ret = 0;
	size_t begin = separator.empty() ? str.find_first_not_of(blank) : 0;
	while(values && ret < size && begin < str.size()) {
		size_t end = separator.empty() ? str.find_first_of(blank, begin) : str.find(separator, begin);
		if(end == std::string::npos) end = str.size();
		func(values[ret++], str.substr(begin, end - begin));
		begin = separator.empty() ? str.find_first_not_of(blank, end) : end + separator.size();
	}
	return ret;
}

/*****************************************************************************\
 *
 * libxml2
 *
\*****************************************************************************/

// the element's name, its attributes, its text and its element children
static void ts_from_node(Xml *self, xmlDocPtr doc, xmlNodePtr node) {
	self->clear();
	self->name = (node->ns && node->ns->prefix) ? std::string((const char*)node->ns->prefix) + ":" + (const char*)node->name : (const char*)node->name;
	for(xmlAttrPtr attr = node->properties; attr; attr = attr->next) {
		xmlChar *value = xmlNodeListGetString(doc, attr->children, 1);
		self->attributes.emplace_back((const char*)attr->name, value ? (const char*)value : "");
		xmlFree(value);
	}
	for(xmlNodePtr child = node->children; child; child = child->next) {
		if(child->type == XML_ELEMENT_NODE) {
			Xml *xml = new Xml();
			ts_from_node(xml, doc, child);
			tsXml_addChild_Xb(self, xml, false);
		} else if((child->type == XML_TEXT_NODE || child->type == XML_CDATA_SECTION_NODE) && child->content) {
			self->data += (const char*)child->content;
		}
	}
	// the indentation between children is not data
	if(!self->children.empty() && self->data.find_first_not_of(" \t\r\n") == std::string::npos) self->data.clear();
}

static bool ts_parse(Xml *self, const char *src, size_t size) {
	if(src == nullptr || size == 0) return false;
	xmlDocPtr doc = xmlReadMemory(src, (int)size, nullptr, nullptr, XML_PARSE_NONET | XML_PARSE_NOERROR | XML_PARSE_NOWARNING);
	if(doc == nullptr) return false;
	xmlNodePtr root = xmlDocGetRootElement(doc);
	if(root) ts_from_node(self, doc, root);
	xmlFreeDoc(doc);
	return root != nullptr;
}

static xmlNodePtr ts_to_node(const Xml *self) {
	xmlNodePtr node = xmlNewNode(nullptr, (const xmlChar*)self->name.c_str());
	for(const auto &attr : self->attributes) xmlNewProp(node, (const xmlChar*)attr.first.c_str(), (const xmlChar*)attr.second.c_str());
	if(!self->data.empty()) xmlNodeAddContent(node, (const xmlChar*)self->data.c_str());
	for(const Xml *child : self->children) xmlAddChild(node, ts_to_node(child));
	return node;
}

static std::string ts_write(const Xml *self, bool compact) {
	xmlDocPtr doc = xmlNewDoc((const xmlChar*)"1.0");
	xmlDocSetRootElement(doc, ts_to_node(self));
	xmlChar *buffer = nullptr;
	int size = 0;
	xmlDocDumpFormatMemoryEnc(doc, &buffer, &size, "UTF-8", compact ? 0 : 1);
	std::string ret = buffer ? std::string((const char*)buffer, size) : std::string();
	xmlFree(buffer);
	xmlFreeDoc(doc);
	return ret;
}

// name="value" pairs, parsed by libxml2 as the attributes of an element, each set on the attribute addAttribute gives
TS_API uint32_t tsXml_addAttribute(Xml *self, const char *name);
static bool ts_set_attributes(Xml *self, const char *str) {
	std::string src = ts_str(str);
	if(src.find_first_not_of(" \t\r\n") == std::string::npos) return true;
	Xml node;
	src = "<xml " + src + "/>";
	if(!ts_parse(&node, src.data(), src.size())) return false;
	for(const auto &attr : node.attributes) self->attributes[tsXml_addAttribute(self, attr.first.c_str())].second = attr.second;
	return true;
}

/*****************************************************************************\
 *
 * Xml
 *
\*****************************************************************************/

static Xml *ts_new(Xml *parent, const std::string &name, const char *attributes) {
	Xml *ret = new Xml();
	ret->name = name;
	ts_set_attributes(ret, attributes);
	if(parent) tsXml_addChild_Xb(parent, ret, false);
	return ret;
}
TS_API Xml *tsXml_new() { return new Xml(); }
TS_API Xml *tsXml_new_ss(const char *name, const char *attributes) { return ts_new(nullptr, ts_str(name), attributes); }
TS_API Xml *tsXml_new_cSs(const String *name, const char *attributes) { return ts_new(nullptr, ts_str(ts_cstr(name)), attributes); }
TS_API Xml *tsXml_new_Xss(Xml **parent, const char *name, const char *attributes) { return ts_new(parent ? *parent : nullptr, ts_str(name), attributes); }
TS_API Xml *tsXml_new_XcSs(Xml **parent, const String *name, const char *attributes) { return tsXml_new_Xss(parent, ts_cstr(name), attributes); }
TS_DELETE(Xml)

TS_API tsBool tsXml_isValidPtr(const Xml *self) { return self != nullptr; }
TS_POINTER(Xml, Xml)
TS_API tsBool tsXml_isOwnerPtr(const Xml *self) { return self != nullptr; }
TS_API void tsXml_clear(Xml *self) { self->clear(); }


// text
TS_API tsBool tsXml_create_szb(Xml *self, const char *str, uint64_t size, tsBool owner) {
	(void)owner;
	if(str == nullptr) return false;
	return ts_parse(self, str, size ? (size_t)size : strlen(str));
}
TS_API tsBool tsXml_create_cSzb(Xml *self, const String *str, uint64_t size, tsBool owner) {
	(void)owner;
	if(str == nullptr) return false;
	return ts_parse(self, str->data(), (size && size < str->size()) ? (size_t)size : str->size());
}

// files
TS_API tsBool tsXml_load_s(Xml *self, const char *name) {
	std::string src;
	return ts_read_file(name, src) && ts_parse(self, src.data(), src.size());
}
TS_API tsBool tsXml_load_cS(Xml *self, const String *name) { return tsXml_load_s(self, ts_cstr(name)); }
TS_API tsBool tsXml_save_csb(const Xml *self, const char *name, tsBool compact) { return ts_write_file(name, ts_write(self, compact)); }
TS_API tsBool tsXml_save_ccSb(const Xml *self, const String *name, tsBool compact) { return tsXml_save_csb(self, ts_cstr(name), compact); }

// streams: load reads the stream from its position to its end
TS_API tsBool tsXml_load_St(Xml *self, Stream *stream) {
	if(stream == nullptr || !stream->isOpened()) return false;
	std::string src = ts_read_stream(stream);
	return ts_parse(self, src.data(), src.size());
}
TS_API tsBool tsXml_save_cStb(const Xml *self, Stream *stream, tsBool compact) {
	if(stream == nullptr || !stream->isOpened()) return false;
	std::string dest = ts_write(self, compact);
	return stream->write(dest.data(), dest.size()) == dest.size();
}

// children
static uint32_t ts_find_child(const Xml *self, const char *name) {
	std::string str = ts_str(name);
	for(size_t i = 0; i < self->children.size(); i++) {
		if(self->children[i]->name == str) return (uint32_t)i;
	}
	return npos;
}
static const Xml *ts_child(const Xml *self, const char *name) {
	uint32_t index = ts_find_child(self, name);
	return (index == npos) ? nullptr : self->children[index];
}

// check: a child of that name already there is given back instead of a new one
TS_API Xml *tsXml_addChild_sb(Xml *self, const char *name, tsBool check) {
	if(check) {
		uint32_t index = ts_find_child(self, name);
		if(index != npos) return self->children[index];
	}
	return ts_new(self, ts_str(name), nullptr);
}
TS_API tsBool tsXml_removeChild(Xml *self, Xml *child) {
	auto it = std::find(self->children.begin(), self->children.end(), child);
	if(it == self->children.end()) return false;
	self->children.erase(it);
	child->parent = nullptr;
	return true;
}
// the child leaves its parent for this one; check: a child of its name already there keeps its index instead
TS_API uint32_t tsXml_addChild_Xb(Xml *self, Xml *child, tsBool check) {
	if(child == nullptr) return npos;
	uint32_t index = check ? ts_find_child(self, child->name.c_str()) : npos;
	if(index != npos) return index;
	if(child->parent) tsXml_removeChild(child->parent, child);
	child->parent = self;
	self->children.push_back(child);
	return (uint32_t)self->children.size() - 1;
}
// the node under another parent (as that parent's addChild does), or under none for null: its index there
TS_API uint32_t tsXml_setParent(Xml *self, Xml *parent, tsBool check) {
	if(parent) return tsXml_addChild_Xb(parent, self, check);
	if(self->parent) tsXml_removeChild(self->parent, self);
	return npos;
}
TS_API Xml *tsXml_getParent_c(const Xml *self) { return self->parent; }
TS_API Xml *tsXml_getRoot_c(const Xml *self) {
	const Xml *root = self;
	while(root->parent) root = root->parent;
	return const_cast<Xml*>(root);
}
// the children leave the node, each the root of its own tree
TS_API void tsXml_releaseChildren(Xml *self) {
	for(Xml *child : self->children) child->parent = nullptr;
	self->children.clear();
}
// the names from the root down to the node, joined by '/'
TS_API const char *tsXml_getPathName(const Xml *self) {
	std::string ret = self->name;
	for(const Xml *parent = self->parent; parent; parent = parent->parent) ret = parent->name + "/" + ret;
	return ts_ret(ret);
}
TS_API uint32_t tsXml_findChild(const Xml *self, const char *name) { return ts_find_child(self, name); }
TS_API tsBool tsXml_isChild(const Xml *self, const char *name) { return ts_find_child(self, name) != npos; }
TS_API Xml *tsXml_getChild_cs(const Xml *self, const char *name) { return const_cast<Xml*>(ts_child(self, name)); }
TS_API uint32_t tsXml_getNumChildren(const Xml *self) { return (uint32_t)self->children.size(); }
TS_API Xml *tsXml_getChild_cu(const Xml *self, uint32_t index) { return (index < self->children.size()) ? self->children[index] : nullptr; }

TS_API void tsXml_setName_s(Xml *self, const char *name) { self->name = ts_str(name); }
TS_API void tsXml_setName_cS(Xml *self, const String *name) { tsXml_setName_s(self, ts_cstr(name)); }
TS_API const char *tsXml_getName(const Xml *self) { return ts_ret(self->name); }

// data
TS_API void tsXml_setData_b(Xml *self, tsBool value) { self->data = value ? "true" : "false"; }
TS_API void tsXml_setData_s(Xml *self, const char *value) { self->data = ts_str(value); }
TS_API void tsXml_setData_cS(Xml *self, const String *value) { tsXml_setData_s(self, ts_cstr(value)); }
TS_API void tsXml_setData_iu(Xml *self, int32_t value, uint32_t radix) { self->data = ts_fromi64(value, radix); }
TS_API void tsXml_setData_uu(Xml *self, uint32_t value, uint32_t radix) { self->data = ts_fromi64(value, radix); }
TS_API void tsXml_setData_u64u(Xml *self, uint64_t value, uint32_t radix) { self->data = ts_fromu64(value, radix); }
TS_API void tsXml_setData_fubb(Xml *self, float value, uint32_t digits, tsBool compact, tsBool exponent) { self->data = ts_fromf64(value, digits, compact, exponent); }
TS_API void tsXml_setData_f64ubb(Xml *self, double value, uint32_t digits, tsBool compact, tsBool exponent) { self->data = ts_fromf64(value, digits, compact, exponent); }

TS_API const char *tsXml_getData_c(const Xml *self) { return ts_ret(self->data); }
TS_API tsBool tsXml_getDataBool(const Xml *self) { return ts_tobool(self->data); }
TS_API int32_t tsXml_getDatai32(const Xml *self, uint32_t radix) { return (int32_t)ts_toi64(self->data, radix); }
TS_API float tsXml_getDataf32(const Xml *self) { return (float)ts_tof64(self->data); }
TS_API uint32_t tsXml_getDatau32(const Xml *self, uint32_t radix) { return (uint32_t)ts_tou64(self->data, radix); }
TS_API uint64_t tsXml_getDatau64(const Xml *self, uint32_t radix) { return ts_tou64(self->data, radix); }
TS_API double tsXml_getDataf64(const Xml *self) { return ts_tof64(self->data); }

// the data of the child of that name, or the value given when there is no such child
TS_API const char *tsXml_getData_cscS(const Xml *self, const char *name, const String *value) {
	const Xml *child = ts_child(self, name);
	return ts_ret(child ? child->data : (value ? *value : String()));
}
TS_API tsBool tsXml_getData_csb(const Xml *self, const char *name, tsBool value) {
	const Xml *child = ts_child(self, name);
	return child ? ts_tobool(child->data) : (value != 0);
}
TS_API int32_t tsXml_getData_csiu(const Xml *self, const char *name, int32_t value, uint32_t radix) {
	const Xml *child = ts_child(self, name);
	return child ? (int32_t)ts_toi64(child->data, radix) : value;
}
TS_API uint32_t tsXml_getData_csuu(const Xml *self, const char *name, uint32_t value, uint32_t radix) {
	const Xml *child = ts_child(self, name);
	return child ? (uint32_t)ts_toi64(child->data, radix) : value;
}
TS_API uint64_t tsXml_getData_csu64u(const Xml *self, const char *name, uint64_t value, uint32_t radix) {
	const Xml *child = ts_child(self, name);
	return child ? ts_tou64(child->data, radix) : value;
}
TS_API float tsXml_getData_csf(const Xml *self, const char *name, float value) {
	const Xml *child = ts_child(self, name);
	return child ? (float)ts_tof64(child->data) : value;
}
TS_API double tsXml_getData_csf64(const Xml *self, const char *name, double value) {
	const Xml *child = ts_child(self, name);
	return child ? ts_tof64(child->data) : value;
}

// data arrays; a String array is String pointers
TS_API void tsXml_setData_spuu(Xml *self, const char **values, uint32_t size, uint32_t wrap) {
	self->data = ts_join(values, size, nullptr, wrap, [](const char *value) { return ts_str(value); });
}
TS_API void tsXml_setData_cSuu(Xml *self, const String **values, uint32_t size, uint32_t wrap) {
	self->data = ts_join(values, size, nullptr, wrap, [](const String *value) { return ts_str(ts_cstr(value)); });
}
TS_API void tsXml_setData_ipuuu(Xml *self, const int32_t *values, uint32_t size, uint32_t radix, uint32_t wrap) {
	self->data = ts_join(values, size, nullptr, wrap, [&](int32_t value) { return ts_fromi64(value, radix); });
}
TS_API void tsXml_setData_upuuu(Xml *self, const uint32_t *values, uint32_t size, uint32_t radix, uint32_t wrap) {
	self->data = ts_join(values, size, nullptr, wrap, [&](uint32_t value) { return ts_fromi64(value, radix); });
}
TS_API void tsXml_setData_fpuubbu(Xml *self, const float *values, uint32_t size, uint32_t digits, tsBool compact, tsBool exponent, uint32_t wrap) {
	self->data = ts_join(values, size, nullptr, wrap, [&](float value) { return ts_fromf64(value, digits, compact, exponent); });
}
TS_API void tsXml_setData_f64puubbu(Xml *self, const double *values, uint32_t size, uint32_t digits, tsBool compact, tsBool exponent, uint32_t wrap) {
	self->data = ts_join(values, size, nullptr, wrap, [&](double value) { return ts_fromf64(value, digits, compact, exponent); });
}
TS_API uint32_t tsXml_getData_cSu(const Xml *self, String **values, uint32_t size) {
	return ts_split(self->data, nullptr, values, size, [](String *value, const std::string &str) { if(value) *value = str; });
}
TS_API uint32_t tsXml_getData_ciruu(const Xml *self, int32_t *values, uint32_t size, uint32_t radix) {
	return ts_split(self->data, nullptr, values, size, [&](int32_t &value, const std::string &str) { value = (int32_t)ts_toi64(str, radix); });
}
TS_API uint32_t tsXml_getData_curuu(const Xml *self, uint32_t *values, uint32_t size, uint32_t radix) {
	return ts_split(self->data, nullptr, values, size, [&](uint32_t &value, const std::string &str) { value = (uint32_t)ts_toi64(str, radix); });
}
TS_API uint32_t tsXml_getData_cfru(const Xml *self, float *values, uint32_t size) {
	return ts_split(self->data, nullptr, values, size, [](float &value, const std::string &str) { value = (float)ts_tof64(str); });
}
TS_API uint32_t tsXml_getData_cf64ru(const Xml *self, double *values, uint32_t size) {
	return ts_split(self->data, nullptr, values, size, [](double &value, const std::string &str) { value = ts_tof64(str); });
}

// attributes
static uint32_t ts_find_attribute(const Xml *self, const char *name) {
	std::string str = ts_str(name);
	for(size_t i = 0; i < self->attributes.size(); i++) {
		if(self->attributes[i].first == str) return (uint32_t)i;
	}
	return npos;
}
static const std::string *ts_attribute(const Xml *self, const char *name) {
	uint32_t index = ts_find_attribute(self, name);
	return (index == npos) ? nullptr : &self->attributes[index].second;
}
static std::string ts_attribute(const Xml *self, uint32_t index) {
	return (index < self->attributes.size()) ? self->attributes[index].second : std::string();
}

// an attribute already there keeps its index
TS_API uint32_t tsXml_addAttribute(Xml *self, const char *name) {
	uint32_t index = ts_find_attribute(self, name);
	if(index != npos) return index;
	self->attributes.emplace_back(ts_str(name), std::string());
	return (uint32_t)self->attributes.size() - 1;
}
TS_API tsBool tsXml_removeAttribute(Xml *self, const char *name) {
	uint32_t index = ts_find_attribute(self, name);
	if(index == npos) return false;
	self->attributes.erase(self->attributes.begin() + index);
	return true;
}
TS_API void tsXml_removeAttributes(Xml *self) { self->attributes.clear(); }
TS_API uint32_t tsXml_getNumAttributes(const Xml *self) { return (uint32_t)self->attributes.size(); }
TS_API const char *tsXml_getAttributeName(const Xml *self, uint32_t index) { return ts_ret((index < self->attributes.size()) ? self->attributes[index].first : std::string()); }
TS_API uint32_t tsXml_findAttribute(const Xml *self, const char *name) { return ts_find_attribute(self, name); }
TS_API tsBool tsXml_isAttribute(const Xml *self, const char *name) { return ts_find_attribute(self, name) != npos; }
TS_API tsBool tsXml_setAttributes(Xml *self, const char *str) { return ts_set_attributes(self, str); }

// an index past the attributes sets nothing
static void ts_set_attribute(Xml *self, uint32_t index, const std::string &value) {
	if(index < self->attributes.size()) self->attributes[index].second = value;
}
TS_API void tsXml_setAttribute_ub(Xml *self, uint32_t index, tsBool value) { ts_set_attribute(self, index, value ? "true" : "false"); }
TS_API void tsXml_setAttribute_us(Xml *self, uint32_t index, const char *value) { ts_set_attribute(self, index, ts_str(value)); }
TS_API void tsXml_setAttribute_ucS(Xml *self, uint32_t index, const String *value) { tsXml_setAttribute_us(self, index, ts_cstr(value)); }
TS_API void tsXml_setAttribute_uiu(Xml *self, uint32_t index, int32_t value, uint32_t radix) { ts_set_attribute(self, index, ts_fromi64(value, radix)); }
TS_API void tsXml_setAttribute_uuu(Xml *self, uint32_t index, uint32_t value, uint32_t radix) { ts_set_attribute(self, index, ts_fromi64(value, radix)); }
TS_API void tsXml_setAttribute_uu64u(Xml *self, uint32_t index, uint64_t value, uint32_t radix) { ts_set_attribute(self, index, ts_fromu64(value, radix)); }
TS_API void tsXml_setAttribute_ufubb(Xml *self, uint32_t index, float value, uint32_t digits, tsBool compact, tsBool exponent) {
	ts_set_attribute(self, index, ts_fromf64(value, digits, compact, exponent));
}
TS_API void tsXml_setAttribute_uf64ubb(Xml *self, uint32_t index, double value, uint32_t digits, tsBool compact, tsBool exponent) {
	ts_set_attribute(self, index, ts_fromf64(value, digits, compact, exponent));
}

TS_API const char *tsXml_getAttribute_cu(const Xml *self, uint32_t index) { return ts_ret(ts_attribute(self, index)); }
TS_API float tsXml_getAttributef32(const Xml *self, uint32_t index) { return (float)ts_tof64(ts_attribute(self, index)); }
TS_API double tsXml_getAttributef64(const Xml *self, uint32_t index) { return ts_tof64(ts_attribute(self, index)); }
TS_API int32_t tsXml_getAttributei32(const Xml *self, uint32_t index, uint32_t radix) { return (int32_t)ts_toi64(ts_attribute(self, index), radix); }
TS_API uint32_t tsXml_getAttributeu32(const Xml *self, uint32_t index, uint32_t radix) { return (uint32_t)ts_tou64(ts_attribute(self, index), radix); }
TS_API uint64_t tsXml_getAttributeu64(const Xml *self, uint32_t index, uint32_t radix) { return ts_tou64(ts_attribute(self, index), radix); }

// the attribute of that name, or the value given when there is no such attribute
TS_API const char *tsXml_getAttribute_cscS(const Xml *self, const char *name, const String *value) {
	const std::string *attr = ts_attribute(self, name);
	return ts_ret(attr ? *attr : (value ? *value : String()));
}
TS_API tsBool tsXml_getAttribute_csb(const Xml *self, const char *name, tsBool value) {
	const std::string *attr = ts_attribute(self, name);
	return attr ? ts_tobool(*attr) : (value != 0);
}
TS_API int32_t tsXml_getAttribute_csiu(const Xml *self, const char *name, int32_t value, uint32_t radix) {
	const std::string *attr = ts_attribute(self, name);
	return attr ? (int32_t)ts_toi64(*attr, radix) : value;
}
TS_API uint32_t tsXml_getAttribute_csuu(const Xml *self, const char *name, uint32_t value, uint32_t radix) {
	const std::string *attr = ts_attribute(self, name);
	return attr ? (uint32_t)ts_toi64(*attr, radix) : value;
}
TS_API uint64_t tsXml_getAttribute_csu64u(const Xml *self, const char *name, uint64_t value, uint32_t radix) {
	const std::string *attr = ts_attribute(self, name);
	return attr ? ts_tou64(*attr, radix) : value;
}
TS_API float tsXml_getAttribute_csf(const Xml *self, const char *name, float value) {
	const std::string *attr = ts_attribute(self, name);
	return attr ? (float)ts_tof64(*attr) : value;
}
TS_API double tsXml_getAttribute_csf64(const Xml *self, const char *name, double value) {
	const std::string *attr = ts_attribute(self, name);
	return attr ? ts_tof64(*attr) : value;
}

// attribute arrays; a String array is String pointers
TS_API void tsXml_setAttribute_uspus(Xml *self, uint32_t index, const char **values, uint32_t size, const char *delimiter) {
	ts_set_attribute(self, index, ts_join(values, size, delimiter, 0, [](const char *value) { return ts_str(value); }));
}
TS_API void tsXml_setAttribute_ucSus(Xml *self, uint32_t index, const String **values, uint32_t size, const char *delimiter) {
	ts_set_attribute(self, index, ts_join(values, size, delimiter, 0, [](const String *value) { return ts_str(ts_cstr(value)); }));
}
TS_API void tsXml_setAttribute_uipuu(Xml *self, uint32_t index, const int32_t *values, uint32_t size, uint32_t radix) {
	ts_set_attribute(self, index, ts_join(values, size, nullptr, 0, [&](int32_t value) { return ts_fromi64(value, radix); }));
}
TS_API void tsXml_setAttribute_uupuu(Xml *self, uint32_t index, const uint32_t *values, uint32_t size, uint32_t radix) {
	ts_set_attribute(self, index, ts_join(values, size, nullptr, 0, [&](uint32_t value) { return ts_fromi64(value, radix); }));
}
TS_API void tsXml_setAttribute_ufpuubb(Xml *self, uint32_t index, const float *values, uint32_t size, uint32_t digits, tsBool compact, tsBool exponent) {
	ts_set_attribute(self, index, ts_join(values, size, nullptr, 0, [&](float value) { return ts_fromf64(value, digits, compact, exponent); }));
}
TS_API void tsXml_setAttribute_uf64puubb(Xml *self, uint32_t index, const double *values, uint32_t size, uint32_t digits, tsBool compact, tsBool exponent) {
	ts_set_attribute(self, index, ts_join(values, size, nullptr, 0, [&](double value) { return ts_fromf64(value, digits, compact, exponent); }));
}
TS_API uint32_t tsXml_getAttribute_cuSus(const Xml *self, uint32_t index, String **values, uint32_t size, const char *delimiter) {
	return ts_split(ts_attribute(self, index), delimiter, values, size, [](String *value, const std::string &str) { if(value) *value = str; });
}
TS_API uint32_t tsXml_getAttribute_cuiruu(const Xml *self, uint32_t index, int32_t *values, uint32_t size, uint32_t radix) {
	return ts_split(ts_attribute(self, index), nullptr, values, size, [&](int32_t &value, const std::string &str) { value = (int32_t)ts_toi64(str, radix); });
}
TS_API uint32_t tsXml_getAttribute_cuuruu(const Xml *self, uint32_t index, uint32_t *values, uint32_t size, uint32_t radix) {
	return ts_split(ts_attribute(self, index), nullptr, values, size, [&](uint32_t &value, const std::string &str) { value = (uint32_t)ts_toi64(str, radix); });
}
TS_API uint32_t tsXml_getAttribute_cufru(const Xml *self, uint32_t index, float *values, uint32_t size) {
	return ts_split(ts_attribute(self, index), nullptr, values, size, [](float &value, const std::string &str) { value = (float)ts_tof64(str); });
}
TS_API uint32_t tsXml_getAttribute_cuf64ru(const Xml *self, uint32_t index, double *values, uint32_t size) {
	return ts_split(ts_attribute(self, index), nullptr, values, size, [](double &value, const std::string &str) { value = ts_tof64(str); });
}
