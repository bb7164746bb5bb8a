// Stand-in for the Ixtevio engine library (IxtevioC): Window and Surface.
// No display is opened: a Window keeps its title, flags, geometry, state, input and callbacks, and holds a
// Surface that follows its size, multisample flag and color format. A new size (setGeometry/setSize) calls
// the size callback; input fed to the window (keys, mouse moves, buttons and axes, touches, focus) keeps
// its state and calls its callback; the main loop (run) calls, each frame, the update callback and then
// the main-loop callback, until that returns false or stop is called. clear keeps a color, which grab
// gives back as the window's pixels; present calls the present callback. The clipboard is the process's.
#include "window.h"
#include "device.h"

#include <algorithm>
#include <map>

// Window::Flags
enum : uint32_t {
	FlagFullscreen = 128u,
	FlagMultisample2 = 1024u,
	FlagMultisample4 = 2048u,
	FlagMultisample8 = 4096u,
	FlagColorRGBAu8ns = 32768u,
	FlagColorRGBu10Au2n = 65536u,
	FlagColorRGBAf16 = 131072u,
};

// Window::Axis, and Window::NumTouches
enum : uint32_t { NumAxes = 4, NumTouches = 16 };

typedef void (*SizeChangedCallback)(uint32_t width, uint32_t height, void *data);
typedef void (*KeyboardPressedCallback)(uint32_t key, uint32_t code, void *data);
typedef void (*KeyboardReleasedCallback)(uint32_t key, void *data);
typedef void (*MouseChangedCallback)(int32_t x, int32_t y, void *data);
typedef void (*MouseButtonCallback)(uint32_t button, void *data);
typedef void (*MouseRotatedCallback)(uint32_t axis, float delta, void *data);
typedef void (*FlagCallback)(tsBool value, void *data);
typedef void (*FileDroppedCallback)(const char *name, uint32_t remain, void *data);
typedef void (*UpdateCallback)(void *data);
typedef tsBool (*MainLoopCallback)(void *data);

struct Window {
	Surface *surface = new Surface();
	std::string title;
	uint32_t flags = 0;
	uintptr_t handle = 0;	// the stand-in's own id while the window is created, 0 while it is not
	bool running = false;
	int32_t x = 0, y = 0;
	uint32_t refresh_rate = 0;
	bool hidden = false, focused = false, minimized = false;
	Color clear = { 0.0f, 0.0f, 0.0f, 0.0f };
	Image icon;
	int32_t mouse_x = 0, mouse_y = 0;
	int32_t mouse_dx = 0, mouse_dy = 0;
	bool mouse_hidden = false, mouse_clipped = false;
	uint32_t mouse_cursor = 0;
	uint32_t mouse_buttons = 0;
	float mouse_axes[NumAxes] = {};
	std::vector<std::pair<int32_t, int32_t>> touches;
	std::map<uint32_t, bool> keys;
	SizeChangedCallback size_func = nullptr; void *size_data = nullptr;
	KeyboardPressedCallback key_func = nullptr; void *key_data = nullptr;
	KeyboardReleasedCallback key_released_func = nullptr; void *key_released_data = nullptr;
	MouseChangedCallback mouse_func = nullptr; void *mouse_data = nullptr;
	MouseButtonCallback pressed_func = nullptr; void *pressed_data = nullptr;
	MouseButtonCallback released_func = nullptr; void *released_data = nullptr;
	MouseRotatedCallback rotated_func = nullptr; void *rotated_data = nullptr;
	UpdateCallback touch_func = nullptr; void *touch_data = nullptr;
	FlagCallback focus_func = nullptr; void *focus_data = nullptr;
	FlagCallback pause_func = nullptr; void *pause_data = nullptr;
	UpdateCallback update_func = nullptr; void *update_data = nullptr;
	UpdateCallback present_func = nullptr; void *present_data = nullptr;
};

// the created windows, in the order they were created, and the clipboard
static std::vector<Window*> windows;
static std::string clipboard;

// Surface
TS_API Surface *tsSurface_new() { return new Surface(); }
// a surface for a context or a platform: the platform (and the context's device index) it is made for
TS_API Surface *tsSurface_new_P(uint32_t platform) {
	Surface *ret = tsSurface_new();
	ret->platform = platform;
	return ret;
}
TS_API Surface *tsSurface_new_C(const Context *context) {
	Surface *ret = tsSurface_new_P(context->platform);
	ret->index = context->index;
	return ret;
}
TS_DELETE(Surface)
TS_API tsBool tsSurface_isValidPtr(const Surface *self) { return self != nullptr; }
TS_POINTER(Surface, Surface)
TS_API tsBool tsSurface_isOwnerPtr(const Surface *self) { (void)self; return false; }
TS_API uint32_t tsSurface_getPlatform(const Surface *self) { return self->platform; }
TS_API const char *tsSurface_getPlatformName(const Surface *self) { return ts_platform_name(self->platform); }
TS_API uint32_t tsSurface_getIndex(const Surface *self) { return self->index; }
TS_API void tsSurface_setSize(Surface *self, uint32_t width, uint32_t height) { self->width = width; self->height = height; }
TS_API uint32_t tsSurface_getWidth(const Surface *self) { return self->width; }
TS_API uint32_t tsSurface_getHeight(const Surface *self) { return self->height; }
TS_API void tsSurface_setMultisample(Surface *self, uint32_t multisample) { self->multisample = multisample; }
TS_API uint32_t tsSurface_getMultisample(const Surface *self) { return self->multisample; }
TS_API tsBool tsSurface_hasMultisample(const Surface *self) { return self->multisample > 1; }
TS_API void tsSurface_setColorLayer(Surface *self, uint32_t layer, uint32_t layers) { self->color_layer = layer; self->color_layers = layers; }
TS_API void tsSurface_setDepthLayer(Surface *self, uint32_t layer, uint32_t layers) { self->depth_layer = layer; self->depth_layers = layers; }
TS_API uint32_t tsSurface_getColorLayer(const Surface *self) { return self->color_layer; }
TS_API uint32_t tsSurface_getDepthLayer(const Surface *self) { return self->depth_layer; }
TS_API uint32_t tsSurface_getColorLayers(const Surface *self) { return self->color_layers; }
TS_API uint32_t tsSurface_getDepthLayers(const Surface *self) { return self->depth_layers; }
TS_API tsBool tsSurface_hasColorLayers(const Surface *self) { return self->color_layers > 1; }
TS_API tsBool tsSurface_hasDepthLayers(const Surface *self) { return self->depth_layers > 1; }
TS_API void tsSurface_setColorFormat(Surface *self, uint32_t format) { self->color_format = format; }
TS_API void tsSurface_setDepthFormat(Surface *self, uint32_t format) { self->depth_format = format; }
TS_API uint32_t tsSurface_getColorFormat(const Surface *self) { return self->color_format; }
TS_API uint32_t tsSurface_getDepthFormat(const Surface *self) { return self->depth_format; }

// Window
TS_API Window *tsWindow_new() { return new Window(); }
// a window for a platform's device: its surface is of that platform and device index
TS_API Window *tsWindow_new_Pu(uint32_t platform, uint32_t index) {
	Window *ret = tsWindow_new();
	ret->surface->platform = platform;
	ret->surface->index = index;
	return ret;
}
TS_API void tsWindow_setSurface(Window *self, Surface *surface) { self->surface = surface; }
TS_API Window *tsWindow_new_S(Surface *surface) {
	Window *ret = tsWindow_new();
	tsWindow_setSurface(ret, surface);
	return ret;
}
TS_DELETE(Window)
TS_API tsBool tsWindow_isValidPtr(const Window *self) { return self != nullptr; }
// a clone has its own copy of the surface
template <> Window *ts_clone(const Window *self) { Window *ret = new Window(*self); ret->surface = new Surface(*self->surface); return ret; }
TS_POINTER(Window, Window)
TS_API tsBool tsWindow_isOwnerPtr(const Window *self) { return self != nullptr; }
TS_API Surface *tsWindow_getSurface(Window *self) { return self->surface; }
TS_API uint32_t tsWindow_getPlatform(const Window *self) { return self->surface->platform; }
TS_API const char *tsWindow_getPlatformName(const Window *self) { return ts_platform_name(self->surface->platform); }
TS_API uint32_t tsWindow_getIndex(const Window *self) { return self->surface->index; }

// the created windows
TS_API uint32_t tsWindow_getNumWindows() { return (uint32_t)windows.size(); }
TS_API Window *tsWindow_getWindow(uint32_t index) { return (index < windows.size()) ? windows[index] : nullptr; }
// no display sends events: an update calls each window's update callback, as a frame of run does
TS_API void tsWindow_update(tsBool wait) {
	(void)wait;
	for(Window *window : std::vector<Window*>(windows)) {
		if(window->update_func) window->update_func(window->update_data);
	}
}

// a created window is listed, has a handle (the stand-in's own id) and a surface of the flags' formats
TS_API tsBool tsWindow_create_sWF(Window *self, const char *title, uint32_t flags) {
	static uintptr_t handles = 0;
	self->title = ts_str(title);
	self->flags = flags;
	Surface *surface = self->surface;
	surface->multisample = (flags & FlagMultisample8) ? 8 : (flags & FlagMultisample4) ? 4 : (flags & FlagMultisample2) ? 2 : 1;
	surface->color_format = (flags & FlagColorRGBAf16) ? FormatRGBAf16 : (flags & FlagColorRGBu10Au2n) ? FormatRGBu10Au2n : (flags & FlagColorRGBAu8ns) ? FormatRGBAu8ns : FormatRGBAu8n;
	surface->depth_format = FormatDf32;
	if(self->handle == 0) {
		windows.push_back(self);
		self->handle = ++handles;
	}
	return true;
}
TS_API tsBool tsWindow_create_cSWF(Window *self, const String *title, uint32_t flags) { return tsWindow_create_sWF(self, ts_cstr(title), flags); }
// the window keeps the title it has
TS_API tsBool tsWindow_create_WF(Window *self, uint32_t flags) { return tsWindow_create_sWF(self, self->title.c_str(), flags); }
TS_API tsBool tsWindow_isCreated(const Window *self) { return self->handle != 0; }
TS_API uintptr_t tsWindow_getHandle(const Window *self) { return self->handle; }
TS_API void tsWindow_release(Window *self) {
	windows.erase(std::remove(windows.begin(), windows.end(), self), windows.end());
	self->running = false;
	self->handle = 0;
}

// the surface: clear keeps its color, grab reads it back as RGBAu8n pixels of the window's size
TS_API tsBool tsWindow_clear(Window *self, const Color *color) {
	self->clear = *color;
	return self->handle != 0;
}
TS_API tsBool tsWindow_grab(const Window *self, Image *image) {
	if(self->handle == 0 || !image->create(Image::Type2D, FormatRGBAu8n, self->surface->width, self->surface->height, 1, 1)) return false;
	const float color[4] = { self->clear.r, self->clear.g, self->clear.b, self->clear.a };
	ImageFormatInfo info = image->getFormatInfo();
	std::vector<uint8_t> texel(info.getPixelSize());
	for(uint32_t i = 0; i < 4; i++) set_normalized(texel.data(), info, i, color[i]);
	for(size_t offset = 0; offset < image->data.size(); offset += texel.size()) memcpy(image->data.data() + offset, texel.data(), texel.size());
	return true;
}
TS_API tsBool tsWindow_render(Window *self) { return self->handle != 0; }
TS_API tsBool tsWindow_present(Window *self) {
	if(self->handle == 0) return false;
	if(self->present_func) self->present_func(self->present_data);
	return true;
}
TS_API tsBool tsWindow_finish(Window *self) { return self->handle != 0; }
TS_API uint32_t tsWindow_getColorFormat(const Window *self) { return self->surface->color_format; }
TS_API uint32_t tsWindow_getDepthFormat(const Window *self) { return self->surface->depth_format; }
TS_API uint32_t tsWindow_getMultisample(const Window *self) { return self->surface->multisample; }
TS_API tsBool tsWindow_hasMultisample(const Window *self) { return self->surface->multisample > 1; }

// flags and state: fullscreen is the Fullscreen flag, a hidden or minimized window is occluded,
// a change of focus calls the focus callback and minimizing pauses (the pause callback)
TS_API void tsWindow_setFlags(Window *self, uint32_t flags) { self->flags = flags; }
TS_API uint32_t tsWindow_getFlags(const Window *self) { return self->flags; }
TS_API tsBool tsWindow_hasFlag(const Window *self, uint32_t flags) { return (self->flags & flags) != 0; }
TS_API tsBool tsWindow_hasFlags(const Window *self, uint32_t flags) { return (self->flags & flags) == flags; }
TS_API void tsWindow_setRefreshRate(Window *self, uint32_t rate) { self->refresh_rate = rate; }
TS_API uint32_t tsWindow_getRefreshRate(const Window *self) { return self->refresh_rate; }
TS_API tsBool tsWindow_setHidden(Window *self, tsBool hidden) {
	self->hidden = hidden;
	return true;
}
TS_API tsBool tsWindow_isHidden(const Window *self) { return self->hidden; }
// a changed focus or minimized flag calls its callback
static bool ts_set_flag(bool &flag, tsBool value, FlagCallback func, void *data) {
	if(flag == (value != 0)) return true;
	flag = value;
	if(func) func(value != 0, data);
	return true;
}
TS_API tsBool tsWindow_setFocused(Window *self, tsBool focused) { return ts_set_flag(self->focused, focused, self->focus_func, self->focus_data); }
TS_API tsBool tsWindow_isFocused(const Window *self) { return self->focused; }
TS_API tsBool tsWindow_setMinimized(Window *self, tsBool minimized) { return ts_set_flag(self->minimized, minimized, self->pause_func, self->pause_data); }
TS_API tsBool tsWindow_isMinimized(const Window *self) { return self->minimized; }
TS_API tsBool tsWindow_setFullscreen(Window *self, tsBool fullscreen) {
	self->flags = fullscreen ? (self->flags | FlagFullscreen) : (self->flags & ~FlagFullscreen);
	return true;
}
TS_API tsBool tsWindow_isFullscreen(const Window *self) { return (self->flags & FlagFullscreen) != 0; }
TS_API tsBool tsWindow_isOccluded(const Window *self) { return self->hidden || self->minimized; }
TS_API tsBool tsWindow_setTitle_s(Window *self, const char *title) {
	self->title = ts_str(title);
	return true;
}
TS_API tsBool tsWindow_setTitle_cS(Window *self, const String *title) { return tsWindow_setTitle_s(self, ts_cstr(title)); }
TS_API const char *tsWindow_getTitle(const Window *self) { return ts_ret(self->title); }
// the window keeps a copy of its icon
TS_API tsBool tsWindow_setIcon(Window *self, const Image *image) {
	self->icon = *image;
	return image->isCreated();
}
TS_API Image *tsWindow_getIcon(Window *self) { return &self->icon; }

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
TS_API tsBool tsWindow_setPosition(Window *self, int32_t x, int32_t y, tsBool force) {
	(void)force;
	self->x = x;
	self->y = y;
	return true;
}
TS_API tsBool tsWindow_setGeometry(Window *self, int32_t x, int32_t y, uint32_t width, uint32_t height, tsBool force) {
	tsWindow_setPosition(self, x, y, force);
	return tsWindow_setSize(self, width, height, force);
}
TS_API int32_t tsWindow_getPositionX(const Window *self, tsBool title) { (void)title; return self->x; }
TS_API int32_t tsWindow_getPositionY(const Window *self, tsBool title) { (void)title; return self->y; }
TS_API uint32_t tsWindow_getWidth(const Window *self) { return self->surface->width; }
TS_API uint32_t tsWindow_getHeight(const Window *self) { return self->surface->height; }
// no display: the window is on the Desktop's one plain screen, unscaled at 96 dpi
TS_API float tsWindow_getScale(const Window *self) { (void)self; return 1.0f; }
TS_API uint32_t tsWindow_getDpiX(const Window *self) { (void)self; return 96; }
TS_API uint32_t tsWindow_getDpiY(const Window *self) { (void)self; return 96; }

// input: a key pressed or released, the mouse moved, a button pressed or released, an axis rotated
// and a touch added each call their callback
TS_API void tsWindow_setKeyboardKey(Window *self, uint32_t key, tsBool value) {
	bool pressed = value && !self->keys[key];
	bool released = !value && self->keys[key];
	self->keys[key] = value;
	if(pressed && self->key_func) self->key_func(key, key, self->key_data);
	if(released && self->key_released_func) self->key_released_func(key, self->key_released_data);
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
TS_API int32_t tsWindow_getMouseX(const Window *self) { return self->mouse_x; }
TS_API int32_t tsWindow_getMouseY(const Window *self) { return self->mouse_y; }
TS_API tsBool tsWindow_setMouseDelta(Window *self, int32_t dx, int32_t dy) {
	self->mouse_dx = dx;
	self->mouse_dy = dy;
	return true;
}
TS_API int32_t tsWindow_getMouseDX(const Window *self) { return self->mouse_dx; }
TS_API int32_t tsWindow_getMouseDY(const Window *self) { return self->mouse_dy; }
TS_API tsBool tsWindow_setMouseHidden(Window *self, tsBool hidden, tsBool force) {
	(void)force;
	self->mouse_hidden = hidden;
	return true;
}
TS_API tsBool tsWindow_isMouseHidden(const Window *self) { return self->mouse_hidden; }
TS_API tsBool tsWindow_setMouseClipped(Window *self, tsBool clipped, tsBool force) {
	(void)force;
	self->mouse_clipped = clipped;
	return true;
}
TS_API tsBool tsWindow_isMouseClipped(const Window *self) { return self->mouse_clipped; }
TS_API tsBool tsWindow_isMouseInside(const Window *self) {
	return self->mouse_x >= 0 && self->mouse_y >= 0 && (uint32_t)self->mouse_x < self->surface->width && (uint32_t)self->mouse_y < self->surface->height;
}
TS_API tsBool tsWindow_setMouseCursor(Window *self, uint32_t cursor, tsBool force) {
	(void)force;
	self->mouse_cursor = cursor;
	return true;
}
TS_API uint32_t tsWindow_getMouseCursor(const Window *self) { return self->mouse_cursor; }
// each button that changes calls the pressed or released callback
TS_API tsBool tsWindow_setMouseButtons(Window *self, uint32_t buttons) {
	uint32_t pressed = buttons & ~self->mouse_buttons, released = self->mouse_buttons & ~buttons;
	self->mouse_buttons = buttons;
	for(uint32_t button = 1; button != 0; button <<= 1) {
		if((pressed & button) && self->pressed_func) self->pressed_func(button, self->pressed_data);
		if((released & button) && self->released_func) self->released_func(button, self->released_data);
	}
	return true;
}
TS_API uint32_t tsWindow_getMouseButtons(const Window *self) { return self->mouse_buttons; }
TS_API tsBool tsWindow_setMouseButton(Window *self, uint32_t button, tsBool value) {
	return tsWindow_setMouseButtons(self, value ? (self->mouse_buttons | button) : (self->mouse_buttons & ~button));
}
// a cleared button reads as released until it is pressed again
TS_API tsBool tsWindow_getMouseButton(Window *self, uint32_t button, tsBool clear) {
	bool ret = (self->mouse_buttons & button) != 0;
	if(clear) self->mouse_buttons &= ~button;
	return ret;
}
TS_API void tsWindow_releaseMouseButtons(Window *self, uint32_t buttons) { tsWindow_setMouseButtons(self, self->mouse_buttons & ~buttons); }
TS_API uint32_t tsWindow_clearMouseButtons(Window *self) {
	uint32_t ret = self->mouse_buttons;
	self->mouse_buttons = 0;
	return ret;
}
// the rotated callback gets the change of the axis
TS_API tsBool tsWindow_setMouseAxis(Window *self, uint32_t axis, float value) {
	if(axis >= NumAxes) return false;
	float delta = value - self->mouse_axes[axis];
	self->mouse_axes[axis] = value;
	if(delta != 0.0f && self->rotated_func) self->rotated_func(axis, delta, self->rotated_data);
	return true;
}
TS_API float tsWindow_getMouseAxis(const Window *self, uint32_t axis) { return (axis < NumAxes) ? self->mouse_axes[axis] : 0.0f; }
TS_API float tsWindow_clearMouseAxis(Window *self, uint32_t axis) {
	if(axis >= NumAxes) return 0.0f;
	float ret = self->mouse_axes[axis];
	self->mouse_axes[axis] = 0.0f;
	return ret;
}
// up to NumTouches touches; findTouch is the nearest one (~0u for none)
TS_API uint32_t tsWindow_getNumTouches(const Window *self) { return (uint32_t)self->touches.size(); }
TS_API uint32_t tsWindow_addTouch(Window *self, int32_t x, int32_t y) {
	if(self->touches.size() >= NumTouches) return ~0u;
	self->touches.push_back({ x, y });
	if(self->touch_func) self->touch_func(self->touch_data);
	return (uint32_t)self->touches.size() - 1;
}
TS_API int32_t tsWindow_getTouchX(const Window *self, uint32_t touch) { return (touch < self->touches.size()) ? self->touches[touch].first : 0; }
TS_API int32_t tsWindow_getTouchY(const Window *self, uint32_t touch) { return (touch < self->touches.size()) ? self->touches[touch].second : 0; }
TS_API uint32_t tsWindow_findTouch(const Window *self, int32_t x, int32_t y) {
	uint32_t ret = ~0u;
	int64_t best = INT64_MAX;
	for(uint32_t i = 0; i < self->touches.size(); i++) {
		int64_t dx = (int64_t)self->touches[i].first - x, dy = (int64_t)self->touches[i].second - y;
		if(dx * dx + dy * dy < best) { best = dx * dx + dy * dy; ret = i; }
	}
	return ret;
}
TS_API void tsWindow_clearTouches(Window *self) {
	if(self->touches.empty()) return;
	self->touches.clear();
	if(self->touch_func) self->touch_func(self->touch_data);
}

// callbacks: no title bar and no file manager are shown, so the close and file-dropped callbacks are
// never called and not kept
TS_API void tsWindow_setSizeChangedCallback(Window *self, SizeChangedCallback func, void *data) { self->size_func = func; self->size_data = data; }
TS_API void tsWindow_setKeyboardPressedCallback(Window *self, KeyboardPressedCallback func, void *data) { self->key_func = func; self->key_data = data; }
TS_API void tsWindow_setKeyboardReleasedCallback(Window *self, KeyboardReleasedCallback func, void *data) { self->key_released_func = func; self->key_released_data = data; }
TS_API void tsWindow_setMouseChangedCallback(Window *self, MouseChangedCallback func, void *data) { self->mouse_func = func; self->mouse_data = data; }
TS_API void tsWindow_setMousePressedCallback(Window *self, MouseButtonCallback func, void *data) { self->pressed_func = func; self->pressed_data = data; }
TS_API void tsWindow_setMouseReleasedCallback(Window *self, MouseButtonCallback func, void *data) { self->released_func = func; self->released_data = data; }
TS_API void tsWindow_setMouseRotatedCallback(Window *self, MouseRotatedCallback func, void *data) { self->rotated_func = func; self->rotated_data = data; }
TS_API void tsWindow_setTouchChangedCallback(Window *self, UpdateCallback func, void *data) { self->touch_func = func; self->touch_data = data; }
TS_API void tsWindow_setFocusChangedCallback(Window *self, FlagCallback func, void *data) { self->focus_func = func; self->focus_data = data; }
TS_API void tsWindow_setPauseChangedCallback(Window *self, FlagCallback func, void *data) { self->pause_func = func; self->pause_data = data; }
TS_API void tsWindow_setCloseClickedCallback(Window *self, UpdateCallback func, void *data) { (void)self; (void)func; (void)data; }
TS_API void tsWindow_setFileDroppedCallback(Window *self, FileDroppedCallback func, void *data) { (void)self; (void)func; (void)data; }
TS_API void tsWindow_setUpdateCallback(Window *self, UpdateCallback func, void *data) { self->update_func = func; self->update_data = data; }
TS_API void tsWindow_setPresentCallback(Window *self, UpdateCallback func, void *data) { self->present_func = func; self->present_data = data; }

// main loop: a window that is not created does not run; stop ends the loop after its frame
TS_API tsBool tsWindow_run(Window *self, MainLoopCallback func, void *data) {
	if(self->handle == 0 || func == nullptr) return false;
	self->running = true;
	while(self->running) {
		if(self->update_func) self->update_func(self->update_data);
		if(!func(data)) break;
	}
	self->running = false;
	return true;
}
TS_API tsBool tsWindow_isRunning(const Window *self) { return self->running; }
TS_API void tsWindow_stop(Window *self) { self->running = false; }

// the clipboard
TS_API tsBool tsWindow_setCopyText_s(Window *self, const char *text) {
	(void)self;
	clipboard = ts_str(text);
	return true;
}
TS_API tsBool tsWindow_setCopyText_cS(Window *self, const String *text) { return tsWindow_setCopyText_s(self, ts_cstr(text)); }
TS_API const char *tsWindow_getPasteText(const Window *self) { (void)self; return ts_ret(clipboard); }
