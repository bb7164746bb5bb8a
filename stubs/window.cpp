// Stand-in for the Ixtevio engine library (IxtevioC): Window and Surface.
// No display is opened: a Window keeps its title, flags, geometry and callbacks, and holds a Surface
// that follows its size and multisample flag. A new size (setGeometry/setSize) calls the size callback,
// input fed to the window (setKeyboardKey, setMouse) calls the keyboard and mouse callbacks, and the
// main loop (run) calls, each frame, the update callback and then the main-loop callback, until that
// returns false.
#include "window.h"

#include <map>

// Window::Flags
enum : uint32_t {
	FlagMultisample2 = 1024u,
	FlagMultisample4 = 2048u,
	FlagMultisample8 = 4096u,
};

typedef void (*SizeChangedCallback)(uint32_t width, uint32_t height, void *data);
typedef void (*KeyboardPressedCallback)(uint32_t key, uint32_t code, void *data);
typedef void (*MouseChangedCallback)(int32_t x, int32_t y, void *data);
typedef void (*UpdateCallback)(void *data);
typedef tsBool (*MainLoopCallback)(void *data);

struct Window {
	Surface *surface = new Surface();
	std::string title;
	uint32_t flags = 0;
	bool created = false;
	int32_t x = 0, y = 0;
	int32_t mouse_x = 0, mouse_y = 0;
	std::map<uint32_t, bool> keys;
	SizeChangedCallback size_func = nullptr; void *size_data = nullptr;
	KeyboardPressedCallback key_func = nullptr; void *key_data = nullptr;
	MouseChangedCallback mouse_func = nullptr; void *mouse_data = nullptr;
	UpdateCallback update_func = nullptr; void *update_data = nullptr;
};

// Surface
TS_API Surface *tsSurface_new() { return new Surface(); }
TS_DELETE(Surface)
TS_API tsBool tsSurface_isValidPtr(const Surface *self) { return self != nullptr; }
TS_POINTER(Surface, Surface)
TS_API tsBool tsSurface_isOwnerPtr(const Surface *self) { (void)self; return false; }
TS_API uint32_t tsSurface_getWidth(const Surface *self) { return self->width; }
TS_API uint32_t tsSurface_getHeight(const Surface *self) { return self->height; }
TS_API void tsSurface_setMultisample(Surface *self, uint32_t multisample) { self->multisample = multisample; }
TS_API uint32_t tsSurface_getMultisample(const Surface *self) { return self->multisample; }

// Window
TS_API Window *tsWindow_new() { return new Window(); }
// no display is opened: the platform and the index of the window are not kept
TS_API Window *tsWindow_new_Pu(uint32_t platform, uint32_t index) { (void)platform; (void)index; return tsWindow_new(); }
TS_API void tsWindow_setSurface(Window *self, Surface *surface) { self->surface = surface; }
TS_API Window *tsWindow_new_S(Surface *surface) {
	Window *ret = tsWindow_new();
	tsWindow_setSurface(ret, surface);
	return ret;
}
TS_DELETE(Window)
TS_API tsBool tsWindow_isValidPtr(const Window *self) { return self != nullptr; }
TS_POINTER(Window, Window)
TS_API tsBool tsWindow_isOwnerPtr(const Window *self) { return self != nullptr; }
TS_API Surface *tsWindow_getSurface(Window *self) { return self->surface; }

TS_API tsBool tsWindow_create_sWF(Window *self, const char *title, uint32_t flags) {
	self->title = ts_str(title);
	self->flags = flags;
	self->surface->multisample = (flags & FlagMultisample8) ? 8 : (flags & FlagMultisample4) ? 4 : (flags & FlagMultisample2) ? 2 : 1;
	self->created = true;
	return true;
}
TS_API tsBool tsWindow_create_cSWF(Window *self, const String *title, uint32_t flags) { return tsWindow_create_sWF(self, ts_cstr(title), flags); }
// the window keeps the title it has
TS_API tsBool tsWindow_create_WF(Window *self, uint32_t flags) { return tsWindow_create_sWF(self, self->title.c_str(), flags); }
TS_API tsBool tsWindow_isCreated(const Window *self) { return self->created; }

TS_API void tsWindow_setFlags(Window *self, uint32_t flags) { self->flags = flags; }
TS_API uint32_t tsWindow_getFlags(const Window *self) { return self->flags; }
TS_API tsBool tsWindow_hasFlag(const Window *self, uint32_t flags) { return (self->flags & flags) != 0; }
TS_API tsBool tsWindow_setTitle_s(Window *self, const char *title) {
	self->title = ts_str(title);
	return true;
}
TS_API tsBool tsWindow_setTitle_cS(Window *self, const String *title) { return tsWindow_setTitle_s(self, ts_cstr(title)); }
TS_API const char *tsWindow_getTitle(const Window *self) { return ts_ret(self->title); }

// geometry: a new size goes to the surface and the size callback
TS_API tsBool tsWindow_setSize(Window *self, uint32_t width, uint32_t height, tsBool force) {
	(void)force;
	Surface *surface = self->surface;
	if(surface->width == width && surface->height == height) return true;
	surface->width = width;
	surface->height = height;
	if(self->size_func) self->size_func(width, height, self->size_data);
	return true;
}
TS_API tsBool tsWindow_setGeometry(Window *self, int32_t x, int32_t y, uint32_t width, uint32_t height, tsBool force) {
	self->x = x;
	self->y = y;
	return tsWindow_setSize(self, width, height, force);
}
TS_API int32_t tsWindow_getPositionX(const Window *self, tsBool title) { (void)title; return self->x; }
TS_API int32_t tsWindow_getPositionY(const Window *self, tsBool title) { (void)title; return self->y; }
TS_API uint32_t tsWindow_getWidth(const Window *self) { return self->surface->width; }
TS_API uint32_t tsWindow_getHeight(const Window *self) { return self->surface->height; }

// input: a key pressed or the mouse moved calls its callback
TS_API void tsWindow_setKeyboardKey(Window *self, uint32_t key, tsBool value) {
	bool pressed = value && !self->keys[key];
	self->keys[key] = value;
	if(pressed && self->key_func) self->key_func(key, key, self->key_data);
}
// a cleared key reads as released until it is pressed again
TS_API tsBool tsWindow_getKeyboardKey(Window *self, uint32_t key, tsBool clear) {
	auto it = self->keys.find(key);
	if(it == self->keys.end() || !it->second) return false;
	if(clear) it->second = false;
	return true;
}
TS_API tsBool tsWindow_setMouse(Window *self, int32_t x, int32_t y, tsBool force) {
	(void)force;
	if(self->mouse_x == x && self->mouse_y == y) return true;
	self->mouse_x = x;
	self->mouse_y = y;
	if(self->mouse_func) self->mouse_func(x, y, self->mouse_data);
	return true;
}

// callbacks
TS_API void tsWindow_setSizeChangedCallback(Window *self, SizeChangedCallback func, void *data) { self->size_func = func; self->size_data = data; }
TS_API void tsWindow_setKeyboardPressedCallback(Window *self, KeyboardPressedCallback func, void *data) { self->key_func = func; self->key_data = data; }
TS_API void tsWindow_setMouseChangedCallback(Window *self, MouseChangedCallback func, void *data) { self->mouse_func = func; self->mouse_data = data; }
TS_API void tsWindow_setUpdateCallback(Window *self, UpdateCallback func, void *data) { self->update_func = func; self->update_data = data; }

// main loop: a window that is not created does not run
TS_API tsBool tsWindow_run(Window *self, MainLoopCallback func, void *data) {
	if(!self->created || func == nullptr) return false;
	do {
		if(self->update_func) self->update_func(self->update_data);
	} while(func(data));
	return true;
}
