// Stand-in for the Ixtevio engine library (IxtevioC): the native dialogs (DialogMessage, DialogFileOpen,
// DialogFileSave, DialogDirectory, DialogColor, DialogMenu, DialogProgress).
// Not the engine and no OS dialog: each dialog keeps what it is given, and run() answers as a user who
// takes what was set would: the message dialog presses its first offered button (Yes, Ok, No, Cancel,
// else Close), the file-open and directory dialogs choose the set name if it exists on disk, the file-save
// dialog the set name if its folder exists, the color dialog the set color, the menu clicks its first
// enabled, visible item (a check item toggles, one of a group is checked alone); otherwise they cancel.
// The update callback is called once while a dialog is up: returning false closes it unanswered.
// Titles, messages, filters, positions and menu item images are kept as they are set.
#include "styles.h"

#include <sys/stat.h>
#include <vector>

namespace {
	
	typedef tsBool (*UpdateCallback)(void *data);
	
	struct Dialog {
		std::string title;
		int32_t x = 0, y = 0;
		UpdateCallback update_func = nullptr;
		void *update_data = nullptr;
		// the update callback while the dialog is up: false closes it
		bool update() { return (update_func == nullptr || update_func(update_data)); }
	};
	
	bool exists(const std::string &name, bool directory) {
		struct stat info;
		if(name.empty() || stat(name.c_str(), &info) != 0) return false;
		return (S_ISDIR(info.st_mode) != 0) == directory;
	}
	
	struct DialogMessage : Dialog { std::string message; };
	struct DialogFile : Dialog { std::string filter, file; };
	struct DialogDirectory : Dialog { std::string directory; };
	struct DialogProgress : Dialog { std::string message; uint32_t progress = 0; };
	
	typedef void (*ColorChangedCallback)(Color color, void *data);
	struct DialogColor : Dialog {
		Color color;
		ColorChangedCallback changed_func = nullptr;
		void *changed_data = nullptr;
		void changed() { if(changed_func) changed_func(color, changed_data); }
	};
	
	typedef void (*ClickedCallback)(void *data);
	typedef void (*ChangedCallback)(tsBool checked, void *data);
	struct MenuItem {
		std::string text, key;
		const void *image = nullptr;
		bool check = false, checked = false, enabled = true, hidden = false;
		uint32_t group_index = ~0u, group_size = 0;
		ClickedCallback clicked_func = nullptr;
		ChangedCallback changed_func = nullptr;
		void *data = nullptr;
	};
	struct DialogMenu : Dialog {
		std::vector<MenuItem> items;
		MenuItem *get(uint32_t index) { return (index < items.size()) ? &items[index] : nullptr; }
		void setChecked(uint32_t index, bool checked, bool callback) {
			MenuItem *item = get(index);
			if(item == nullptr) return;
			// one item of a group is checked at a time
			if(checked && item->group_size) {
				for(uint32_t i = item->group_index; i < item->group_index + item->group_size; i++) {
					if(i != index) setChecked(i, false, callback);
				}
			}
			if(item->checked == checked) return;
			item->checked = checked;
			if(callback && item->changed_func) item->changed_func(checked, item->data);
		}
		uint32_t add(const MenuItem &item) {
			items.push_back(item);
			return (uint32_t)items.size() - 1;
		}
	};
}

// the position a dialog opens at, its title and its update callback, alike for the dialogs that have them
#define TS_DIALOG_POSITION(CLASS, TYPE) \
	TS_API void ts##CLASS##_setPosition(TYPE *self, int32_t x, int32_t y) { self->x = x; self->y = y; } \
	TS_API int32_t ts##CLASS##_getPositionX(const TYPE *self) { return self->x; } \
	TS_API int32_t ts##CLASS##_getPositionY(const TYPE *self) { return self->y; }
#define TS_DIALOG_TITLE(CLASS, TYPE) \
	TS_API void ts##CLASS##_setTitle_s(TYPE *self, const char *title) { self->title = ts_str(title); } \
	TS_API void ts##CLASS##_setTitle_cS(TYPE *self, const String *title) { self->title = ts_str(ts_cstr(title)); } \
	TS_API const char *ts##CLASS##_getTitle(const TYPE *self) { return self->title.c_str(); }
#define TS_DIALOG_UPDATE(CLASS, TYPE) \
	TS_API void ts##CLASS##_setUpdateCallback(TYPE *self, UpdateCallback func, void *data) { self->update_func = func; self->update_data = data; }

// a new dialog with its title and its one text (the message, file or directory)
template <class T> static T *ts_dialog(const char *title, std::string T::*text, const char *str) {
	T *self = new T();
	self->title = ts_str(title);
	self->*text = ts_str(str);
	return self;
}

// DialogMessage: Flags Yes 1, No 2, Ok 4, Cancel 8; Result Close 0, Cancel 1, Ok 2, No 3, Yes 4
TS_API DialogMessage *tsDialogMessage_new_ss(const char *title, const char *message) { return ts_dialog(title, &DialogMessage::message, message); }
TS_API DialogMessage *tsDialogMessage_new_cSs(const String *title, const char *message) { return tsDialogMessage_new_ss(ts_cstr(title), message); }
TS_API DialogMessage *tsDialogMessage_new_scS(const char *title, const String *message) { return tsDialogMessage_new_ss(title, ts_cstr(message)); }
TS_API DialogMessage *tsDialogMessage_new_cScS(const String *title, const String *message) { return tsDialogMessage_new_ss(ts_cstr(title), ts_cstr(message)); }
TS_DELETE(DialogMessage)
TS_API tsBool tsDialogMessage_isValidPtr(const DialogMessage *self) { return self != nullptr; }
TS_POINTER(DialogMessage, DialogMessage)
TS_API tsBool tsDialogMessage_isOwnerPtr(const DialogMessage *self) { return self != nullptr; }
TS_DIALOG_POSITION(DialogMessage, DialogMessage)
TS_DIALOG_TITLE(DialogMessage, DialogMessage)
TS_DIALOG_UPDATE(DialogMessage, DialogMessage)
TS_API void tsDialogMessage_setMessage_s(DialogMessage *self, const char *message) { self->message = ts_str(message); }
TS_API void tsDialogMessage_setMessage_cS(DialogMessage *self, const String *message) { tsDialogMessage_setMessage_s(self, ts_cstr(message)); }
TS_API const char *tsDialogMessage_getMessage(const DialogMessage *self) { return self->message.c_str(); }
TS_API uint32_t tsDialogMessage_run(DialogMessage *self, uint32_t flags) {
	if(!self->update()) return 0;
	if(flags & 1) return 4;
	if(flags & 4) return 2;
	if(flags & 2) return 3;
	if(flags & 8) return 1;
	return 0;
}

// DialogFileOpen and DialogFileSave: Result Cancel 0, Ok 1
static DialogFile *ts_dialog_file(const char *title, const char *name) { return ts_dialog(title, &DialogFile::file, name); }
TS_API DialogFile *tsDialogFileOpen_new_ss(const char *title, const char *name) { return ts_dialog_file(title, name); }
TS_API DialogFile *tsDialogFileOpen_new_cSs(const String *title, const char *name) { return ts_dialog_file(ts_cstr(title), name); }
TS_API DialogFile *tsDialogFileOpen_new_scS(const char *title, const String *name) { return ts_dialog_file(title, ts_cstr(name)); }
TS_API DialogFile *tsDialogFileOpen_new_cScS(const String *title, const String *name) { return ts_dialog_file(ts_cstr(title), ts_cstr(name)); }
TS_DELETE(DialogFileOpen)
TS_API tsBool tsDialogFileOpen_isValidPtr(const DialogFile *self) { return self != nullptr; }
TS_POINTER(DialogFileOpen, DialogFile)
TS_API tsBool tsDialogFileOpen_isOwnerPtr(const DialogFile *self) { return self != nullptr; }
TS_DIALOG_POSITION(DialogFileOpen, DialogFile)
TS_DIALOG_TITLE(DialogFileOpen, DialogFile)
TS_DIALOG_UPDATE(DialogFileOpen, DialogFile)
TS_API void tsDialogFileOpen_setFilter_s(DialogFile *self, const char *filter) { self->filter = ts_str(filter); }
TS_API void tsDialogFileOpen_setFilter_cS(DialogFile *self, const String *filter) { tsDialogFileOpen_setFilter_s(self, ts_cstr(filter)); }
TS_API const char *tsDialogFileOpen_getFilter(const DialogFile *self) { return self->filter.c_str(); }
TS_API void tsDialogFileOpen_setFile_s(DialogFile *self, const char *name) { self->file = ts_str(name); }
TS_API void tsDialogFileOpen_setFile_cS(DialogFile *self, const String *name) { tsDialogFileOpen_setFile_s(self, ts_cstr(name)); }
TS_API const char *tsDialogFileOpen_getFile(const DialogFile *self) { return self->file.c_str(); }
TS_API DialogFile *tsDialogFileSave_new_ss(const char *title, const char *name) { return ts_dialog_file(title, name); }
TS_API DialogFile *tsDialogFileSave_new_cSs(const String *title, const char *name) { return ts_dialog_file(ts_cstr(title), name); }
TS_API DialogFile *tsDialogFileSave_new_scS(const char *title, const String *name) { return ts_dialog_file(title, ts_cstr(name)); }
TS_API DialogFile *tsDialogFileSave_new_cScS(const String *title, const String *name) { return ts_dialog_file(ts_cstr(title), ts_cstr(name)); }
TS_DELETE(DialogFileSave)
TS_API tsBool tsDialogFileSave_isValidPtr(const DialogFile *self) { return self != nullptr; }
TS_POINTER(DialogFileSave, DialogFile)
TS_API tsBool tsDialogFileSave_isOwnerPtr(const DialogFile *self) { return self != nullptr; }
TS_DIALOG_POSITION(DialogFileSave, DialogFile)
TS_DIALOG_TITLE(DialogFileSave, DialogFile)
TS_DIALOG_UPDATE(DialogFileSave, DialogFile)
TS_API void tsDialogFileSave_setFilter_s(DialogFile *self, const char *filter) { tsDialogFileOpen_setFilter_s(self, filter); }
TS_API void tsDialogFileSave_setFilter_cS(DialogFile *self, const String *filter) { tsDialogFileOpen_setFilter_s(self, ts_cstr(filter)); }
TS_API const char *tsDialogFileSave_getFilter(const DialogFile *self) { return tsDialogFileOpen_getFilter(self); }
TS_API void tsDialogFileSave_setFile_s(DialogFile *self, const char *name) { self->file = ts_str(name); }
TS_API void tsDialogFileSave_setFile_cS(DialogFile *self, const String *name) { tsDialogFileSave_setFile_s(self, ts_cstr(name)); }
TS_API const char *tsDialogFileSave_getFile(const DialogFile *self) { return self->file.c_str(); }

// an open dialog chooses an existing file
TS_API uint32_t tsDialogFileOpen_run(DialogFile *self, uint32_t flags) {
	(void)flags;
	return (self->update() && exists(self->file, false)) ? 1 : 0;
}
// a save dialog chooses a name in an existing folder
TS_API uint32_t tsDialogFileSave_run(DialogFile *self, uint32_t flags) {
	(void)flags;
	if(!self->update() || self->file.empty() || self->file.back() == '/') return 0;
	size_t slash = self->file.rfind('/');
	if(slash == std::string::npos) return 1;
	return exists((slash == 0) ? "/" : self->file.substr(0, slash), true) ? 1 : 0;
}

// DialogDirectory: Result Cancel 0, Ok 1
TS_API DialogDirectory *tsDialogDirectory_new_ss(const char *title, const char *name) { return ts_dialog(title, &DialogDirectory::directory, name); }
TS_API DialogDirectory *tsDialogDirectory_new_cSs(const String *title, const char *name) { return tsDialogDirectory_new_ss(ts_cstr(title), name); }
TS_API DialogDirectory *tsDialogDirectory_new_scS(const char *title, const String *name) { return tsDialogDirectory_new_ss(title, ts_cstr(name)); }
TS_API DialogDirectory *tsDialogDirectory_new_cScS(const String *title, const String *name) { return tsDialogDirectory_new_ss(ts_cstr(title), ts_cstr(name)); }
TS_DELETE(DialogDirectory)
TS_API tsBool tsDialogDirectory_isValidPtr(const DialogDirectory *self) { return self != nullptr; }
TS_POINTER(DialogDirectory, DialogDirectory)
TS_API tsBool tsDialogDirectory_isOwnerPtr(const DialogDirectory *self) { return self != nullptr; }
TS_DIALOG_POSITION(DialogDirectory, DialogDirectory)
TS_DIALOG_TITLE(DialogDirectory, DialogDirectory)
TS_DIALOG_UPDATE(DialogDirectory, DialogDirectory)
TS_API void tsDialogDirectory_setDirectory_s(DialogDirectory *self, const char *name) { self->directory = ts_str(name); }
TS_API void tsDialogDirectory_setDirectory_cS(DialogDirectory *self, const String *name) { tsDialogDirectory_setDirectory_s(self, ts_cstr(name)); }
TS_API const char *tsDialogDirectory_getDirectory(const DialogDirectory *self) { return self->directory.c_str(); }
TS_API uint32_t tsDialogDirectory_run(DialogDirectory *self, uint32_t flags) {
	(void)flags;
	return (self->update() && exists(self->directory, true)) ? 1 : 0;
}

// DialogColor: Result Cancel 0, Ok 1
TS_API DialogColor *tsDialogColor_new_scC(const char *title, const Color *color) {
	DialogColor *self = new DialogColor();
	self->title = ts_str(title);
	self->color = *color;
	return self;
}
TS_API DialogColor *tsDialogColor_new_cScC(const String *title, const Color *color) { return tsDialogColor_new_scC(ts_cstr(title), color); }
TS_DELETE(DialogColor)
TS_API tsBool tsDialogColor_isValidPtr(const DialogColor *self) { return self != nullptr; }
TS_POINTER(DialogColor, DialogColor)
TS_API tsBool tsDialogColor_isOwnerPtr(const DialogColor *self) { return self != nullptr; }
TS_DIALOG_POSITION(DialogColor, DialogColor)
TS_DIALOG_TITLE(DialogColor, DialogColor)
TS_DIALOG_UPDATE(DialogColor, DialogColor)
TS_API void tsDialogColor_setColor(DialogColor *self, const Color *color, tsBool callback) {
	self->color = *color;
	if(callback) self->changed();
}
TS_API Color tsDialogColor_getColor(const DialogColor *self) { return self->color; }
TS_API void tsDialogColor_setChangedCallback(DialogColor *self, ColorChangedCallback func, void *data) {
	self->changed_func = func;
	self->changed_data = data;
}
TS_API uint32_t tsDialogColor_run(DialogColor *self, uint32_t flags) {
	(void)flags;
	if(!self->update()) return 0;
	self->changed();
	return 1;
}

// DialogMenu: Result Cancel 0, Click 1
TS_API DialogMenu *tsDialogMenu_new() { return new DialogMenu(); }
TS_DELETE(DialogMenu)
TS_API tsBool tsDialogMenu_isValidPtr(const DialogMenu *self) { return self != nullptr; }
TS_POINTER(DialogMenu, DialogMenu)
TS_API tsBool tsDialogMenu_isOwnerPtr(const DialogMenu *self) { return self != nullptr; }
TS_DIALOG_POSITION(DialogMenu, DialogMenu)
TS_DIALOG_UPDATE(DialogMenu, DialogMenu)
TS_API uint32_t tsDialogMenu_getNumItems(const DialogMenu *self) { return (uint32_t)self->items.size(); }
TS_API void tsDialogMenu_setItemText_us(DialogMenu *self, uint32_t index, const char *text) {
	if(MenuItem *item = self->get(index)) item->text = ts_str(text);
}
TS_API void tsDialogMenu_setItemText_ucS(DialogMenu *self, uint32_t index, const String *text) { tsDialogMenu_setItemText_us(self, index, ts_cstr(text)); }
TS_API const char *tsDialogMenu_getItemText(DialogMenu *self, uint32_t index) {
	MenuItem *item = self->get(index);
	return item ? item->text.c_str() : "";
}
// an item's image is the Image handed down, kept as it is
TS_API void tsDialogMenu_setItemImage(DialogMenu *self, uint32_t index, const void *image) {
	if(MenuItem *item = self->get(index)) item->image = image;
}
TS_API const void *tsDialogMenu_getItemImage(DialogMenu *self, uint32_t index) {
	MenuItem *item = self->get(index);
	return item ? item->image : nullptr;
}
TS_API void tsDialogMenu_setItemKey(DialogMenu *self, uint32_t index, const char *key) {
	if(MenuItem *item = self->get(index)) item->key = ts_str(key);
}
TS_API const char *tsDialogMenu_getItemKey(DialogMenu *self, uint32_t index) {
	MenuItem *item = self->get(index);
	return item ? item->key.c_str() : "";
}
TS_API void tsDialogMenu_setItemChecked(DialogMenu *self, uint32_t index, tsBool checked, tsBool callback) {
	self->setChecked(index, checked != 0, callback != 0);
}
TS_API tsBool tsDialogMenu_isItemChecked(DialogMenu *self, uint32_t index) {
	MenuItem *item = self->get(index);
	return item && item->checked;
}
TS_API void tsDialogMenu_setItemEnabled(DialogMenu *self, uint32_t index, tsBool enabled) {
	if(MenuItem *item = self->get(index)) item->enabled = (enabled != 0);
}
TS_API tsBool tsDialogMenu_isItemEnabled(DialogMenu *self, uint32_t index) {
	MenuItem *item = self->get(index);
	return item && item->enabled;
}
TS_API void tsDialogMenu_setItemHidden(DialogMenu *self, uint32_t index, tsBool hidden) {
	if(MenuItem *item = self->get(index)) item->hidden = (hidden != 0);
}
TS_API tsBool tsDialogMenu_isItemHidden(DialogMenu *self, uint32_t index) {
	MenuItem *item = self->get(index);
	return item && item->hidden;
}
// items index .. index + size - 1 make one group
TS_API void tsDialogMenu_setItemsGroup(DialogMenu *self, uint32_t index, uint32_t size) {
	for(uint32_t i = index; i < index + size && i < self->items.size(); i++) {
		self->items[i].group_index = index;
		self->items[i].group_size = size;
	}
}
TS_API uint32_t tsDialogMenu_getItemGroupIndex(DialogMenu *self, uint32_t index) {
	MenuItem *item = self->get(index);
	return item ? item->group_index : ~0u;
}
TS_API uint32_t tsDialogMenu_getItemGroupSize(DialogMenu *self, uint32_t index) {
	MenuItem *item = self->get(index);
	return item ? item->group_size : 0;
}
TS_API uint32_t tsDialogMenu_addItem_scIcDMCCs(DialogMenu *self, const char *text, const void *image, ClickedCallback func, const char *key, void *data) {
	MenuItem item;
	item.text = ts_str(text);
	item.key = ts_str(key);
	item.image = image;
	item.clicked_func = func;
	item.data = data;
	return self->add(item);
}
TS_API uint32_t tsDialogMenu_addItem_scDMCCs(DialogMenu *self, const char *text, ClickedCallback func, const char *key, void *data) { return tsDialogMenu_addItem_scIcDMCCs(self, text, nullptr, func, key, data); }
TS_API uint32_t tsDialogMenu_addItem_cScDMCCs(DialogMenu *self, const String *text, ClickedCallback func, const char *key, void *data) { return tsDialogMenu_addItem_scDMCCs(self, ts_cstr(text), func, key, data); }
// an item without a callback
TS_API uint32_t tsDialogMenu_addItem_ss(DialogMenu *self, const char *text, const char *key) { return tsDialogMenu_addItem_scDMCCs(self, text, nullptr, key, nullptr); }
TS_API uint32_t tsDialogMenu_addItem_cSs(DialogMenu *self, const String *text, const char *key) { return tsDialogMenu_addItem_ss(self, ts_cstr(text), key); }
TS_API uint32_t tsDialogMenu_addItem_scIs(DialogMenu *self, const char *text, const void *image, const char *key) { return tsDialogMenu_addItem_scIcDMCCs(self, text, image, nullptr, key, nullptr); }
TS_API uint32_t tsDialogMenu_addItem_cScIs(DialogMenu *self, const String *text, const void *image, const char *key) { return tsDialogMenu_addItem_scIcDMCCs(self, ts_cstr(text), image, nullptr, key, nullptr); }
TS_API uint32_t tsDialogMenu_addItem_cScIcDMCCs(DialogMenu *self, const String *text, const void *image, ClickedCallback func, const char *key, void *data) { return tsDialogMenu_addItem_scIcDMCCs(self, ts_cstr(text), image, func, key, data); }
// a check item is a plain item without a clicked callback that also has a check, its state and a changed callback
TS_API uint32_t tsDialogMenu_addItem_scIbcDMCCs(DialogMenu *self, const char *text, const void *image, tsBool checked, ChangedCallback func, const char *key, void *data) {
	uint32_t index = tsDialogMenu_addItem_scIcDMCCs(self, text, image, nullptr, key, data);
	MenuItem &item = self->items[index];
	item.check = true;
	item.checked = (checked != 0);
	item.changed_func = func;
	return index;
}
TS_API uint32_t tsDialogMenu_addItem_sbcDMCCs(DialogMenu *self, const char *text, tsBool checked, ChangedCallback func, const char *key, void *data) { return tsDialogMenu_addItem_scIbcDMCCs(self, text, nullptr, checked, func, key, data); }
TS_API uint32_t tsDialogMenu_addItem_cSbcDMCCs(DialogMenu *self, const String *text, tsBool checked, ChangedCallback func, const char *key, void *data) { return tsDialogMenu_addItem_scIbcDMCCs(self, ts_cstr(text), nullptr, checked, func, key, data); }
TS_API uint32_t tsDialogMenu_addItem_cScIbcDMCCs(DialogMenu *self, const String *text, const void *image, tsBool checked, ChangedCallback func, const char *key, void *data) { return tsDialogMenu_addItem_scIbcDMCCs(self, ts_cstr(text), image, checked, func, key, data); }
// the user clicks the first enabled, visible item
TS_API uint32_t tsDialogMenu_run(DialogMenu *self, uint32_t flags) {
	(void)flags;
	if(!self->update()) return 0;
	for(uint32_t i = 0; i < self->items.size(); i++) {
		MenuItem &item = self->items[i];
		if(!item.enabled || item.hidden) continue;
		if(item.check) self->setChecked(i, (item.group_size != 0) || !item.checked, true);
		else if(item.clicked_func) item.clicked_func(item.data);
		return 1;
	}
	return 0;
}

// DialogProgress: Result Cancel 0, Ok 1; run answers Ok, and with nothing shown close has nothing to take down
TS_API DialogProgress *tsDialogProgress_new_ss(const char *title, const char *message) { return ts_dialog(title, &DialogProgress::message, message); }
TS_API DialogProgress *tsDialogProgress_new_cSs(const String *title, const char *message) { return tsDialogProgress_new_ss(ts_cstr(title), message); }
TS_API DialogProgress *tsDialogProgress_new_scS(const char *title, const String *message) { return tsDialogProgress_new_ss(title, ts_cstr(message)); }
TS_API DialogProgress *tsDialogProgress_new_cScS(const String *title, const String *message) { return tsDialogProgress_new_ss(ts_cstr(title), ts_cstr(message)); }
TS_DELETE(DialogProgress)
TS_API tsBool tsDialogProgress_isValidPtr(const DialogProgress *self) { return self != nullptr; }
TS_POINTER(DialogProgress, DialogProgress)
TS_API tsBool tsDialogProgress_isOwnerPtr(const DialogProgress *self) { return self != nullptr; }
TS_DIALOG_POSITION(DialogProgress, DialogProgress)
TS_DIALOG_TITLE(DialogProgress, DialogProgress)
TS_API void tsDialogProgress_setMessage_s(DialogProgress *self, const char *message) { self->message = ts_str(message); }
TS_API void tsDialogProgress_setMessage_cS(DialogProgress *self, const String *message) { tsDialogProgress_setMessage_s(self, ts_cstr(message)); }
TS_API const char *tsDialogProgress_getMessage(const DialogProgress *self) { return self->message.c_str(); }
TS_API void tsDialogProgress_setProgress(DialogProgress *self, uint32_t progress) { self->progress = progress; }
TS_API uint32_t tsDialogProgress_getProgress(const DialogProgress *self) { return self->progress; }
TS_API uint32_t tsDialogProgress_run(DialogProgress *self, uint32_t flags) {
	(void)self;
	(void)flags;
	return 1;
}
TS_API void tsDialogProgress_close(DialogProgress *self) { (void)self; }
