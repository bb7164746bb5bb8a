// Stand-in for the Ixtevio engine library (IxtevioC): the system services Sys, Time, Date, Info, Log,
// Allocator and Desktop. libc does the work: setenv/getenv, clock_gettime/nanosleep, timegm/strftime/
// strptime, uname, sysconf and /proc/meminfo; the log hands its text to the callback it was given.
// Desktop is the OS desktop: no display is queried, the stand-in reports one plain 1920x1080 screen.
#include "ixtevio.h"

#include <cstdio>
#include <cstdlib>
#include <ctime>
#include <mutex>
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

TS_API tsBool tsDate_setString(Date *self, const char *str, const char *format) {
	if(str == nullptr) return false;
	tm fields = {};
	const char *end = strptime(str, ts_format(format), &fields);
	if(end == nullptr || *end != '\0') return false;
	self->fields = fields;
	return true;
}
TS_API const char *tsDate_getString(const Date *self, const char *format) {
	tm fields = self->fields;
	time_t time = timegm(&fields);
	gmtime_r(&time, &fields);
	char buffer[256];
	size_t size = strftime(buffer, sizeof(buffer), ts_format(format), &fields);
	return ts_ret(std::string(buffer, size));
}

TS_API Date *tsDate_new() { return new Date(); }
// the fields of a time in seconds since 1970, in the local zone or in UTC
TS_API Date *tsDate_new_i64b(int64_t time, tsBool local) {
	Date *self = new Date();
	time_t t = (time_t)time;
	if(local) localtime_r(&t, &self->fields);
	else gmtime_r(&t, &self->fields);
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
	tm fields = self->fields;
	time_t time = timegm(&fields);
	gmtime_r(&time, &fields);
	time += ((time_t)day - fields.tm_wday) * 86400;
	gmtime_r(&time, &self->fields);
}
TS_API void tsDate_setHours(Date *self, uint32_t hours) { self->fields.tm_hour = (int)hours; }
TS_API void tsDate_setMinutes(Date *self, uint32_t minutes) { self->fields.tm_min = (int)minutes; }
TS_API void tsDate_setSeconds(Date *self, uint32_t seconds) { self->fields.tm_sec = (int)seconds; }

TS_API uint32_t tsDate_getYear(const Date *self) { return (uint32_t)(self->fields.tm_year + 1900); }
TS_API uint32_t tsDate_getMonth(const Date *self) { return (uint32_t)(self->fields.tm_mon + 1); }
TS_API uint32_t tsDate_getDate(const Date *self) { return (uint32_t)self->fields.tm_mday; }
TS_API uint32_t tsDate_getDay(const Date *self) {
	tm fields = self->fields;
	time_t time = timegm(&fields);
	gmtime_r(&time, &fields);
	return (uint32_t)fields.tm_wday;
}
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

/*****************************************************************************\
 *
 * Log: messages up to the level go to the callback, or to stderr without one
 *
\*****************************************************************************/

enum LogLevel : uint32_t { Fatal = 0, Error, Warning, Message, Verbose };

typedef tsBool (*LogCallback)(uint32_t level, uint64_t time, const char *str, void *data);

static std::mutex log_mutex;
static uint32_t log_level = Message;
static LogCallback log_callback = nullptr;
static void *log_data = nullptr;

TS_API void tsLog_setLevel(uint32_t level) { log_level = level; }
TS_API uint32_t tsLog_getLevel() { return log_level; }
TS_API void tsLog_setCallback(LogCallback callback, void *data) {
	std::lock_guard<std::mutex> lock(log_mutex);
	log_callback = callback;
	log_data = data;
}
TS_API void tsLog_print_LLs(uint32_t level, const char *str) {
	if(level > log_level) return;
	std::lock_guard<std::mutex> lock(log_mutex);
	if(log_callback != nullptr && log_callback(level, tsTime_current(), str ? str : "", log_data)) return;
	fprintf(stderr, "%s\n", str ? str : "");
}
TS_API void tsLog_print_s(const char *str) { tsLog_print_LLs(Message, str); }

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
TS_API uint64_t tsAllocator_getMemory() { return allocator_memory; }
TS_API uint64_t tsAllocator_getAllocations() { return allocator_allocations; }

/*****************************************************************************\
 *
 * Desktop: one stand-in screen at the origin
 *
\*****************************************************************************/

struct Screen {
	const char *name;
	int32_t x, y;
	uint32_t width, height;
};

static const Screen desktop_screens[] = { { "Stand-in screen", 0, 0, 1920, 1080 } };
static const uint32_t desktop_num_screens = sizeof(desktop_screens) / sizeof(desktop_screens[0]);

struct Desktop { };

TS_API Desktop *tsDesktop_new() { return new Desktop(); }
TS_DELETE(Desktop)
TS_API tsBool tsDesktop_isValidPtr(const Desktop *self) { return self != nullptr; }
TS_POINTER(Desktop, Desktop)
TS_API tsBool tsDesktop_isOwnerPtr(const Desktop *self) { return self != nullptr; }

TS_API uint32_t tsDesktop_getNumScreens(const Desktop *self) { (void)self; return desktop_num_screens; }
TS_API const char *tsDesktop_getScreenName(const Desktop *self, uint32_t index) {
	(void)self;
	return (index < desktop_num_screens) ? desktop_screens[index].name : nullptr;
}
TS_API uint32_t tsDesktop_getScreenWidth(const Desktop *self, uint32_t index) {
	(void)self;
	return (index < desktop_num_screens) ? desktop_screens[index].width : 0;
}
TS_API uint32_t tsDesktop_getScreenHeight(const Desktop *self, uint32_t index) {
	(void)self;
	return (index < desktop_num_screens) ? desktop_screens[index].height : 0;
}
TS_API uint32_t tsDesktop_getScreenIndex(const Desktop *self, int32_t x, int32_t y) {
	(void)self;
	for(uint32_t i = 0; i < desktop_num_screens; i++) {
		const Screen &s = desktop_screens[i];
		if(x >= s.x && y >= s.y && x < s.x + (int32_t)s.width && y < s.y + (int32_t)s.height) return i;
	}
	return ~0u;
}
