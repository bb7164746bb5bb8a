// Stand-in for the Ixtevio engine library (IxtevioC): the system services Sys, Time, Date, Info, Log,
// Allocator and Desktop. libc does the work: setenv/getenv, clock_gettime/nanosleep, timegm/strftime/
// strptime, uname, sysconf, /proc/meminfo, /proc/cpuinfo, /proc/stat and /proc/uptime, dlopen/dlsym and system;
// the log hands its text to the callback it was given. No sensor and no GPU is read.
// Desktop is the OS desktop: no display is queried, the stand-in reports one plain 1920x1080 screen.
#include "ixtevio.h"

#include <algorithm>
#include <climits>
#include <cstdio>
#include <cstdlib>
#include <ctime>
#include <mutex>
#include <dlfcn.h>
#include <sys/syscall.h>
#include <sys/utsname.h>
#include <unistd.h>

/*****************************************************************************\
 *
 * Sys
 *
\*****************************************************************************/

TS_API tsBool tsSystem_setEnvironment_ss(const char *name, const char *value) {
	if(name == nullptr || name[0] == '\0') return false;
	if(value == nullptr) return unsetenv(name) == 0;
	return setenv(name, value, 1) == 0;
}
TS_API tsBool tsSystem_setEnvironment_cSs(const String *name, const char *value) {
	return tsSystem_setEnvironment_ss(ts_cstr(name), value);
}
TS_API const char *tsSystem_getEnvironment_s(const char *name) {
	const char *value = (name != nullptr) ? getenv(name) : nullptr;
	return (value != nullptr) ? ts_ret(value) : nullptr;
}
TS_API const char *tsSystem_getEnvironment_cS(const String *name) {
	return tsSystem_getEnvironment_s(ts_cstr(name));
}

TS_API uint32_t tsSystem_getThreadID() { return (uint32_t)syscall(SYS_gettid); }

// a shared library through dlopen, its functions through dlsym
TS_API void *tsSystem_loadLibrary_s(const char *name) { return name ? dlopen(name, RTLD_NOW | RTLD_LOCAL) : nullptr; }
TS_API void *tsSystem_loadLibrary_cS(const String *name) { return tsSystem_loadLibrary_s(ts_cstr(name)); }
TS_API void *tsSystem_getFunction_prs(void *handle, const char *name) { return (handle && name) ? dlsym(handle, name) : nullptr; }
TS_API void *tsSystem_getFunction_prcS(void *handle, const String *name) { return tsSystem_getFunction_prs(handle, ts_cstr(name)); }
TS_API void tsSystem_closeLibrary(void *handle) { if(handle) dlclose(handle); }

// a shell command: waited for (true when it exits with 0), or left running in the background (true when the shell started it)
TS_API tsBool tsSystem_exec_sb(const char *command, tsBool wait) {
	if(command == nullptr) return false;
	std::string line = wait ? std::string(command) : "(" + std::string(command) + ") >/dev/null 2>&1 &";
	return system(line.c_str()) == 0;
}
TS_API tsBool tsSystem_exec_cSb(const String *command, tsBool wait) { return tsSystem_exec_sb(ts_cstr(command), wait); }
// a file or an address in the desktop's application for it: xdg-open, waited for
TS_API tsBool tsSystem_open_s(const char *command) {
	if(command == nullptr) return false;
	std::string name = command, line = "xdg-open '";
	for(char c : name) line += (c == '\'') ? std::string("'\\''") : std::string(1, c);
	return tsSystem_exec_sb((line + "' >/dev/null 2>&1").c_str(), true);
}
TS_API tsBool tsSystem_open_cS(const String *command) { return tsSystem_open_s(ts_cstr(command)); }

/*****************************************************************************\
 *
 * Time: microseconds of the monotonic clock
 *
\*****************************************************************************/

TS_API uint64_t tsTime_current() {
	timespec ts;
	clock_gettime(CLOCK_MONOTONIC, &ts);
	return (uint64_t)ts.tv_sec * 1000000u + (uint64_t)ts.tv_nsec / 1000u;
}
TS_API double tsTime_seconds() {
	timespec ts;
	clock_gettime(CLOCK_MONOTONIC, &ts);
	return (double)ts.tv_sec + (double)ts.tv_nsec * 1e-9;
}
TS_API void tsTime_sleep(uint32_t usec) {
	timespec ts = { (time_t)(usec / 1000000u), (long)(usec % 1000000u) * 1000 };
	while(nanosleep(&ts, &ts) != 0) { }
}

/*****************************************************************************\
 *
 * Date: calendar fields (month 1-12, date 1-31), weekday computed from them
 *
\*****************************************************************************/

struct Date {
	tm fields = {};
};

static const char *date_format = "%Y-%m-%d %H:%M:%S";

static const char *ts_format(const char *format) {
	return (format != nullptr && format[0] != '\0') ? format : date_format;
}

// the date's fields normalised through UTC (timegm and back: a day past the month's end is in the next month,
// the weekday is set); time gets their seconds since 1970
static tm ts_normalize(const Date *self, time_t *time = nullptr) {
	tm ret = self->fields;
	time_t t = timegm(&ret);
	gmtime_r(&t, &ret);
	if(time) *time = t;
	return ret;
}

TS_API tsBool tsDate_setString(Date *self, const char *str, const char *format) {
	if(str == nullptr) return false;
	tm fields = {};
	const char *end = strptime(str, ts_format(format), &fields);
	if(end == nullptr || *end != '\0') return false;
	self->fields = fields;
	return true;
}
TS_API const char *tsDate_getString(const Date *self, const char *format) {
	tm fields = ts_normalize(self);
	char buffer[256];
	size_t size = strftime(buffer, sizeof(buffer), ts_format(format), &fields);
	return ts_ret(std::string(buffer, size));
}

// the fields of a time in seconds since 1970, in the local zone or in UTC, and back
TS_API void tsDate_setTime(Date *self, int64_t time, tsBool local) {
	time_t t = (time_t)time;
	if(local) localtime_r(&t, &self->fields);
	else gmtime_r(&t, &self->fields);
}
TS_API int64_t tsDate_getTime(const Date *self, tsBool local) {
	tm fields = self->fields;
	fields.tm_isdst = -1;
	return local ? (int64_t)mktime(&fields) : (int64_t)timegm(&fields);
}
// the local zone's offset east of UTC in seconds, now
TS_API int32_t tsDate_getTimeZone() {
	time_t t = time(nullptr);
	tm fields;
	localtime_r(&t, &fields);
	return (int32_t)fields.tm_gmtoff;
}
TS_API void tsDate_clear(Date *self) { self->fields = tm(); }

TS_API Date *tsDate_new() { return new Date(); }
TS_API Date *tsDate_new_i64b(int64_t time, tsBool local) {
	Date *self = new Date();
	tsDate_setTime(self, time, local);
	return self;
}
TS_API Date *tsDate_new_ss(const char *str, const char *format) {
	Date *self = new Date();
	tsDate_setString(self, str, format);
	return self;
}
TS_DELETE(Date)
TS_API tsBool tsDate_isValidPtr(const Date *self) { return self != nullptr; }
TS_POINTER(Date, Date)
TS_API tsBool tsDate_isOwnerPtr(const Date *self) { return self != nullptr; }

TS_API void tsDate_setYear(Date *self, uint32_t year) { self->fields.tm_year = (int)year - 1900; }
TS_API void tsDate_setMonth(Date *self, uint32_t month) { self->fields.tm_mon = (int)month - 1; }
TS_API void tsDate_setDate(Date *self, uint32_t date) { self->fields.tm_mday = (int)date; }
// the weekday (0 Sunday) moves the date within its week, Sunday to Saturday
TS_API void tsDate_setDay(Date *self, uint32_t day) {
	time_t time = 0;
	tm fields = ts_normalize(self, &time);
	time += ((time_t)day - fields.tm_wday) * 86400;
	gmtime_r(&time, &self->fields);
}
TS_API void tsDate_setHours(Date *self, uint32_t hours) { self->fields.tm_hour = (int)hours; }
TS_API void tsDate_setMinutes(Date *self, uint32_t minutes) { self->fields.tm_min = (int)minutes; }
TS_API void tsDate_setSeconds(Date *self, uint32_t seconds) { self->fields.tm_sec = (int)seconds; }

TS_API uint32_t tsDate_getYear(const Date *self) { return (uint32_t)(self->fields.tm_year + 1900); }
TS_API uint32_t tsDate_getMonth(const Date *self) { return (uint32_t)(self->fields.tm_mon + 1); }
TS_API uint32_t tsDate_getDate(const Date *self) { return (uint32_t)self->fields.tm_mday; }
TS_API uint32_t tsDate_getDay(const Date *self) { return (uint32_t)ts_normalize(self).tm_wday; }
TS_API uint32_t tsDate_getHours(const Date *self) { return (uint32_t)self->fields.tm_hour; }
TS_API uint32_t tsDate_getMinutes(const Date *self) { return (uint32_t)self->fields.tm_min; }
TS_API uint32_t tsDate_getSeconds(const Date *self) { return (uint32_t)self->fields.tm_sec; }

/*****************************************************************************\
 *
 * Info: this machine
 *
\*****************************************************************************/

struct Info {
	utsname name = {};
	Info() { uname(&name); }
};

TS_API Info *tsInfo_new() { return new Info(); }
TS_DELETE(Info)
TS_API tsBool tsInfo_isValidPtr(const Info *self) { return self != nullptr; }
TS_POINTER(Info, Info)
TS_API tsBool tsInfo_isOwnerPtr(const Info *self) { return self != nullptr; }

TS_API const char *tsInfo_getSystemName(const Info *self) { return self->name.sysname; }
TS_API uint64_t tsInfo_getSystemMemory(const Info *self) {
	(void)self;
	uint64_t memory = 0;
	FILE *file = fopen("/proc/meminfo", "r");
	if(file == nullptr) return 0;
	char line[256];
	unsigned long long kb = 0;
	while(fgets(line, sizeof(line), file)) {
		if(sscanf(line, "MemTotal: %llu kB", &kb) == 1) { memory = (uint64_t)kb * 1024u; break; }
	}
	fclose(file);
	return memory;
}
TS_API uint32_t tsInfo_getCPUCount(const Info *self) {
	(void)self;
	long count = sysconf(_SC_NPROCESSORS_ONLN);
	return (count > 0) ? (uint32_t)count : 0;
}
TS_API const char *tsInfo_getSystemVersion(const Info *self) { return self->name.version; }
TS_API const char *tsInfo_getKernelVersion(const Info *self) { return self->name.release; }
// seconds since the boot, from /proc/uptime
TS_API uint64_t tsInfo_getSystemUptime(const Info *self) {
	(void)self;
	double seconds = 0.0;
	FILE *file = fopen("/proc/uptime", "r");
	if(file == nullptr) return 0;
	if(fscanf(file, "%lf", &seconds) != 1) seconds = 0.0;
	fclose(file);
	return (uint64_t)seconds;
}

// the processor of that index (its "processor" entry in /proc/cpuinfo): the value of a key, empty where it has none
static std::string ts_cpuinfo(uint32_t index, const char *key) {
	FILE *file = fopen("/proc/cpuinfo", "r");
	if(file == nullptr) return std::string();
	std::string ret;
	char line[1024];
	int processor = -1;
	while(fgets(line, sizeof(line), file)) {
		char *colon = strchr(line, ':');
		if(colon == nullptr) continue;
		std::string name(line, colon - line), value(colon + 1);
		name.erase(name.find_last_not_of(" \t") + 1);
		value.erase(0, value.find_first_not_of(" \t"));
		value.erase(value.find_last_not_of(" \t\r\n") + 1);
		if(name == "processor") processor++;
		else if(processor == (int)index && name == key) { ret = value; break; }
	}
	fclose(file);
	return ret;
}
// the processor's name and vendor (where /proc/cpuinfo has none, as on ARM: the machine from uname and the implementer code)
TS_API const char *tsInfo_getCPUName(const Info *self, uint32_t index) {
	if(index >= tsInfo_getCPUCount(self)) return ts_ret(std::string());
	std::string ret = ts_cpuinfo(index, "model name");
	return ts_ret(ret.empty() ? std::string(self->name.machine) : ret);
}
TS_API const char *tsInfo_getCPUVendor(const Info *self, uint32_t index) {
	std::string ret = ts_cpuinfo(index, "vendor_id");
	return ts_ret(ret.empty() ? ts_cpuinfo(index, "CPU implementer") : ret);
}
// the cores and threads of the processor's package ("cpu cores", "siblings"); all online processors where it has none
static uint32_t ts_cpuinfo_count(const Info *self, uint32_t index, const char *key) {
	if(index >= tsInfo_getCPUCount(self)) return 0;
	std::string ret = ts_cpuinfo(index, key);
	return ret.empty() ? tsInfo_getCPUCount(self) : (uint32_t)strtoul(ret.c_str(), nullptr, 10);
}
TS_API uint32_t tsInfo_getCPUCores(const Info *self, uint32_t index) { return ts_cpuinfo_count(self, index, "cpu cores"); }
TS_API uint32_t tsInfo_getCPUThreads(const Info *self, uint32_t index) { return ts_cpuinfo_count(self, index, "siblings"); }
// Hz, from "cpu MHz"; 0 where /proc/cpuinfo has none
TS_API uint64_t tsInfo_getCPUFrequency(const Info *self, uint32_t index) {
	(void)self;
	return (uint64_t)(strtod(ts_cpuinfo(index, "cpu MHz").c_str(), nullptr) * 1e6);
}
// the percent of its time since the boot that the processor was busy, from its line in /proc/stat
TS_API uint32_t tsInfo_getCPUUtilization(const Info *self, uint32_t index) {
	(void)self;
	FILE *file = fopen("/proc/stat", "r");
	if(file == nullptr) return 0;
	char line[512];
	std::string name = "cpu" + std::to_string(index) + " ";
	uint32_t ret = 0;
	while(fgets(line, sizeof(line), file)) {
		if(strncmp(line, name.c_str(), name.size()) != 0) continue;
		unsigned long long v[8] = {};
		sscanf(line + name.size(), "%llu %llu %llu %llu %llu %llu %llu %llu", &v[0], &v[1], &v[2], &v[3], &v[4], &v[5], &v[6], &v[7]);
		unsigned long long total = v[0] + v[1] + v[2] + v[3] + v[4] + v[5] + v[6] + v[7], idle = v[3] + v[4];
		ret = total ? (uint32_t)((total - idle) * 100 / total) : 0;
		break;
	}
	fclose(file);
	return ret;
}
// no sensor is read: temperature, fan speed and power answer 0
TS_API uint32_t tsInfo_getCPUTemperature(const Info *self, uint32_t index) { (void)self; (void)index; return 0; }
TS_API uint32_t tsInfo_getCPUFanSpeed(const Info *self, uint32_t index) { (void)self; (void)index; return 0; }
TS_API uint32_t tsInfo_getCPUPower(const Info *self, uint32_t index) { (void)self; (void)index; return 0; }

// no GPU is queried: there are none, and each GPU of an index answers 0, false or null
TS_API uint32_t tsInfo_getGPUCount(const Info *self) { (void)self; return 0; }
TS_API const char *tsInfo_getGPUName(const Info *self, uint32_t index) { (void)self; (void)index; return nullptr; }
TS_API const char *tsInfo_getGPUVendor(const Info *self, uint32_t index) { (void)self; (void)index; return nullptr; }
TS_API const char *tsInfo_getGPUVersion(const Info *self, uint32_t index) { (void)self; (void)index; return nullptr; }
TS_API const char *tsInfo_getGPUDevice(const Info *self, uint32_t index) { (void)self; (void)index; return nullptr; }
TS_API const char *tsInfo_getGPUSerial(const Info *self, uint32_t index) { (void)self; (void)index; return nullptr; }
TS_API uint64_t tsInfo_getGPUMemory(const Info *self, uint32_t index) { (void)self; (void)index; return 0; }
TS_API uint64_t tsInfo_getGPUFrequency(const Info *self, uint32_t index) { (void)self; (void)index; return 0; }
TS_API uint32_t tsInfo_getGPUScreens(const Info *self, uint32_t index) { (void)self; (void)index; return 0; }
TS_API uint32_t tsInfo_getGPUUtilization(const Info *self, uint32_t index) { (void)self; (void)index; return 0; }
TS_API uint32_t tsInfo_getGPUTemperature(const Info *self, uint32_t index) { (void)self; (void)index; return 0; }
TS_API uint32_t tsInfo_getGPUFanSpeed(const Info *self, uint32_t index) { (void)self; (void)index; return 0; }
TS_API uint32_t tsInfo_getGPUPower(const Info *self, uint32_t index) { (void)self; (void)index; return 0; }
TS_API tsBool tsInfo_isGPUThrottling(const Info *self, uint32_t index) { (void)self; (void)index; return false; }

/*****************************************************************************\
 *
 * Log: messages up to the level go to the callback, or to stderr without one
 *
\*****************************************************************************/

enum LogLevel : uint32_t { Fatal = 0, Error, Warning, Message, Verbose };

typedef tsBool (*LogCallback)(uint32_t level, uint64_t time, const char *str, void *data);

static std::recursive_mutex log_mutex;
static uint32_t log_level = Message;
static LogCallback log_callback = nullptr;
static void *log_data = nullptr;

TS_API void tsLog_setLevel(uint32_t level) { log_level = level; }
TS_API uint32_t tsLog_getLevel() { return log_level; }
TS_API void tsLog_setCallback(LogCallback callback, void *data) {
	std::lock_guard<std::recursive_mutex> lock(log_mutex);
	log_callback = callback;
	log_data = data;
}
TS_API void tsLog_print_LLs(uint32_t level, const char *str) {
	if(level > log_level) return;
	std::lock_guard<std::recursive_mutex> lock(log_mutex);
	if(log_callback != nullptr && log_callback(level, tsTime_current(), str ? str : "", log_data)) return;
	fprintf(stderr, "%s\n", str ? str : "");
}
TS_API void tsLog_print_s(const char *str) { tsLog_print_LLs(Message, str); }
TS_API void tsLog_printe(uint32_t level, const char *str) { tsLog_print_LLs(level, str); }
TS_API void *tsLog_getCallbackData() { return log_data; }
// while locked, no other thread prints or changes the callback
TS_API void tsLog_lockCallback() { log_mutex.lock(); }
TS_API void tsLog_unlockCallback() { log_mutex.unlock(); }

/*****************************************************************************\
 *
 * Allocator: malloc and free, counting the live blocks and their bytes
 *
\*****************************************************************************/

static std::mutex allocator_mutex;
static uint64_t allocator_memory = 0;
static uint64_t allocator_allocations = 0;

TS_API void *tsAllocator_allocate_z(uint64_t size) {
	void *ptr = malloc(size ? size : 1);
	if(ptr == nullptr) return nullptr;
	std::lock_guard<std::mutex> lock(allocator_mutex);
	allocator_memory += size;
	allocator_allocations++;
	return ptr;
}
TS_API void tsAllocator_free(void *ptr, uint64_t size) {
	if(ptr == nullptr) return;
	free(ptr);
	std::lock_guard<std::mutex> lock(allocator_mutex);
	allocator_memory -= size;
	allocator_allocations--;
}
// realloc: the block keeps its bytes up to the smaller size; a null block is a new one
TS_API void *tsAllocator_reallocate(void *ptr, uint64_t old_size, uint64_t new_size) {
	if(ptr == nullptr) return tsAllocator_allocate_z(new_size);
	void *ret = realloc(ptr, new_size ? new_size : 1);
	if(ret == nullptr) return nullptr;
	std::lock_guard<std::mutex> lock(allocator_mutex);
	allocator_memory += new_size - old_size;
	return ret;
}
TS_API uint64_t tsAllocator_getMemory() { return allocator_memory; }
TS_API uint64_t tsAllocator_getAllocations() { return allocator_allocations; }

/*****************************************************************************\
 *
 * Desktop: one stand-in screen at the origin
 *
\*****************************************************************************/

struct Screen {
	const char *name, *device;
	int32_t x, y;
	uint32_t width, height, frequency;
};

// its one mode is its own size
static const Screen desktop_screens[] = { { "Stand-in screen", "stand-in:0", 0, 0, 1920, 1080, 60 } };
static const uint32_t desktop_num_screens = sizeof(desktop_screens) / sizeof(desktop_screens[0]);

// the mouse is the desktop's, one for all Desktop objects: where setMouse put it
static int32_t desktop_mouse_x = 0, desktop_mouse_y = 0;

// a Desktop holds nothing of its own: each screen stays in its one mode
struct Desktop { };

TS_API Desktop *tsDesktop_new() { return new Desktop(); }
TS_DELETE(Desktop)
TS_API tsBool tsDesktop_isValidPtr(const Desktop *self) { return self != nullptr; }
TS_POINTER(Desktop, Desktop)
TS_API tsBool tsDesktop_isOwnerPtr(const Desktop *self) { return self != nullptr; }

// the screens are fixed: an update finds them as they were
TS_API tsBool tsDesktop_update(Desktop *self) { (void)self; return true; }
TS_API float tsDesktop_getScale(const Desktop *self) { (void)self; return 1.0f; }

TS_API uint32_t tsDesktop_getNumScreens(const Desktop *self) { (void)self; return desktop_num_screens; }
TS_API const char *tsDesktop_getScreenName(const Desktop *self, uint32_t index) {
	(void)self;
	return (index < desktop_num_screens) ? desktop_screens[index].name : nullptr;
}
TS_API const char *tsDesktop_getScreenDevice(const Desktop *self, uint32_t index) {
	(void)self;
	return (index < desktop_num_screens) ? desktop_screens[index].device : nullptr;
}
TS_API uint32_t tsDesktop_getScreenWidth(const Desktop *self, uint32_t index) {
	(void)self;
	return (index < desktop_num_screens) ? desktop_screens[index].width : 0;
}
TS_API uint32_t tsDesktop_getScreenHeight(const Desktop *self, uint32_t index) {
	(void)self;
	return (index < desktop_num_screens) ? desktop_screens[index].height : 0;
}
TS_API uint32_t tsDesktop_getScreenFrequency(const Desktop *self, uint32_t index) { (void)self; return (index < desktop_num_screens) ? desktop_screens[index].frequency : 0; }
TS_API int32_t tsDesktop_getScreenPositionX(const Desktop *self, uint32_t index) { (void)self; return (index < desktop_num_screens) ? desktop_screens[index].x : 0; }
TS_API int32_t tsDesktop_getScreenPositionY(const Desktop *self, uint32_t index) { (void)self; return (index < desktop_num_screens) ? desktop_screens[index].y : 0; }
TS_API uint32_t tsDesktop_getScreenIndex(const Desktop *self, int32_t x, int32_t y) {
	(void)self;
	for(uint32_t i = 0; i < desktop_num_screens; i++) {
		const Screen &s = desktop_screens[i];
		if(x >= s.x && y >= s.y && x < s.x + (int32_t)s.width && y < s.y + (int32_t)s.height) return i;
	}
	return ~0u;
}

// the modes of a screen (one: its own size): setMode is true for one of them, restoreMode for any screen
TS_API uint32_t tsDesktop_getNumModes(const Desktop *self, uint32_t index) { (void)self; return (index < desktop_num_screens) ? 1 : 0; }
TS_API uint32_t tsDesktop_getModeWidth(const Desktop *self, uint32_t index, uint32_t mode) { return (mode < tsDesktop_getNumModes(self, index)) ? desktop_screens[index].width : 0; }
TS_API uint32_t tsDesktop_getModeHeight(const Desktop *self, uint32_t index, uint32_t mode) { return (mode < tsDesktop_getNumModes(self, index)) ? desktop_screens[index].height : 0; }
TS_API uint32_t tsDesktop_getModeIndex(const Desktop *self, uint32_t index, uint32_t width, uint32_t height) {
	for(uint32_t i = 0; i < tsDesktop_getNumModes(self, index); i++) {
		if(tsDesktop_getModeWidth(self, index, i) == width && tsDesktop_getModeHeight(self, index, i) == height) return i;
	}
	return ~0u;
}
TS_API tsBool tsDesktop_setMode(Desktop *self, uint32_t index, uint32_t width, uint32_t height) { return tsDesktop_getModeIndex(self, index, width, height) != ~0u; }
TS_API tsBool tsDesktop_restoreMode(Desktop *self, uint32_t index) { (void)self; return index < desktop_num_screens; }

// a screen is at its position in the size of its mode; the desktop is the box around its screens
TS_API int32_t tsDesktop_getPositionX_cu(const Desktop *self, uint32_t index) { return tsDesktop_getScreenPositionX(self, index); }
TS_API int32_t tsDesktop_getPositionY_cu(const Desktop *self, uint32_t index) { return tsDesktop_getScreenPositionY(self, index); }
TS_API uint32_t tsDesktop_getWidth_cu(const Desktop *self, uint32_t index) { return tsDesktop_getModeWidth(self, index, 0); }
TS_API uint32_t tsDesktop_getHeight_cu(const Desktop *self, uint32_t index) { return tsDesktop_getModeHeight(self, index, 0); }
TS_API int32_t tsDesktop_getPositionX_c(const Desktop *self) {
	int32_t ret = INT32_MAX;
	for(uint32_t i = 0; i < desktop_num_screens; i++) ret = std::min(ret, tsDesktop_getPositionX_cu(self, i));
	return ret;
}
TS_API int32_t tsDesktop_getPositionY_c(const Desktop *self) {
	int32_t ret = INT32_MAX;
	for(uint32_t i = 0; i < desktop_num_screens; i++) ret = std::min(ret, tsDesktop_getPositionY_cu(self, i));
	return ret;
}
TS_API uint32_t tsDesktop_getWidth_c(const Desktop *self) {
	int32_t right = INT32_MIN;
	for(uint32_t i = 0; i < desktop_num_screens; i++) right = std::max(right, tsDesktop_getPositionX_cu(self, i) + (int32_t)tsDesktop_getWidth_cu(self, i));
	return (uint32_t)(right - tsDesktop_getPositionX_c(self));
}
TS_API uint32_t tsDesktop_getHeight_c(const Desktop *self) {
	int32_t bottom = INT32_MIN;
	for(uint32_t i = 0; i < desktop_num_screens; i++) bottom = std::max(bottom, tsDesktop_getPositionY_cu(self, i) + (int32_t)tsDesktop_getHeight_cu(self, i));
	return (uint32_t)(bottom - tsDesktop_getPositionY_c(self));
}

TS_API tsBool tsDesktop_setMouse(Desktop *self, int32_t x, int32_t y) {
	(void)self;
	desktop_mouse_x = x;
	desktop_mouse_y = y;
	return true;
}
TS_API tsBool tsDesktop_getMouse(const Desktop *self, int32_t *x, int32_t *y) {
	(void)self;
	*x = desktop_mouse_x;
	*y = desktop_mouse_y;
	return true;
}
