// Stand-in for the Ixtevio engine library (IxtevioC): the UI controls (Control, ControlRoot, ControlText and
// the Control* classes). Not the engine and nothing is drawn: each control is a struct deriving from Control
// (as the C# classes derive) that keeps its parent, children, position, size and values. The layout is
// plain: a control's rect is its size at its position, offset by its parents' positions. The root keeps the
// mouse it is given; its update hit-tests the mouse against the controls (the last, deepest one wins), and a
// left button pressed and released over the same button fires that button's clicked callback.
// Values are clamped as the controls' ranges say (slider, scroll, area scale); a slider's value set with
// its callback fires changed when the value changes.
#include "ixtevio.h"

#include <algorithm>
#include <vector>

namespace {
	
	struct Vector2f { float x, y; };
	struct Vector3f { float x, y, z; };
	struct Color { float r, g, b, a; };
	struct Rect { float left, right, bottom, top; };
	
	enum Type : uint32_t { Unknown = 0, Root, Text, RectType, Grid, Group, Panel, Dialog, Window, Check, Combo, Button, Slider, Scroll, Split, Area, Tree, Edit, NumTypes };
	const char *type_names[NumTypes] = { "Unknown", "Root", "Text", "Rect", "Grid", "Group", "Panel", "Dialog", "Window", "Check", "Combo", "Button", "Slider", "Scroll", "Split", "Area", "Tree", "Edit" };
	
	enum Buttons : uint32_t { ButtonLeft = 0x01 };
	
	struct Control {
		Type type = Unknown;
		Control *parent = nullptr;
		std::vector<Control*> children;
		Vector3f position = { 0.0f, 0.0f, 0.0f };
		Vector2f size = { 0.0f, 0.0f };
		explicit Control(Type t = Unknown) : type(t) { }
		virtual ~Control() { }
		virtual Control *clone() const { return new Control(*this); }
		// the root's input: a click on this control
		virtual void clicked() { }
		Rect rect() const {
			float x = position.x, y = position.y;
			for(const Control *p = parent; p != nullptr; p = p->parent) { x += p->position.x; y += p->position.y; }
			return Rect { x, x + size.x, y, y + size.y };
		}
		bool inside(float x, float y) const {
			Rect r = rect();
			return (x >= r.left && x < r.right && y >= r.bottom && y < r.top);
		}
		// the last, deepest control under the point
		Control *find(float x, float y) {
			for(size_t i = children.size(); i > 0; i--) {
				Control *ret = children[i - 1]->find(x, y);
				if(ret != nullptr) return ret;
			}
			return inside(x, y) ? this : nullptr;
		}
	};
	
	// a new control goes under the parent the binding points at
	template <class T> T *create(Control **parent, T *control) {
		if(parent != nullptr && *parent != nullptr) {
			control->parent = *parent;
			(*parent)->children.push_back(control);
		}
		return control;
	}
	
	struct ControlRoot : Control {
		TS_CLONE(ControlRoot)
		int32_t x = 0, y = 0;
		uint32_t buttons = 0, old_buttons = 0;
		Control *pressed = nullptr;
		ControlRoot() : Control(Root) { }
	};
	
	struct ControlText : Control {
		TS_CLONE(ControlText)
		std::string text;
		explicit ControlText(Type t = Text, const char *str = nullptr) : Control(t), text(ts_str(str)) { }
	};
	
	struct ControlRect : Control {
		TS_CLONE(ControlRect)
		std::string texture_name;
		Color color = { 1.0f, 1.0f, 1.0f, 1.0f };
		explicit ControlRect(Type t = RectType) : Control(t) { }
	};
	
	struct ControlPanel : ControlRect {
		TS_CLONE(ControlPanel)
		uint32_t columns = 1;
		Vector2f spacing = { 0.0f, 0.0f };
		explicit ControlPanel(Type t = Panel, uint32_t c = 1, float x = 0.0f, float y = 0.0f) : ControlRect(t), columns(c), spacing { x, y } { }
	};
	
	struct ControlDialog : ControlPanel {
		TS_CLONE(ControlDialog)
		explicit ControlDialog(uint32_t c = 1, float x = 0.0f, float y = 0.0f, Type t = Dialog) : ControlPanel(t, c, x, y) { }
	};
	
	struct ControlWindow : ControlDialog {
		TS_CLONE(ControlWindow)
		explicit ControlWindow(uint32_t c = 1, float x = 0.0f, float y = 0.0f) : ControlDialog(c, x, y, Window) { }
	};
	
	typedef void (*ClickedCallback)(void *self, void *data);
	struct ControlButton : ControlText {
		TS_CLONE(ControlButton)
		ClickedCallback clicked_func = nullptr;
		void *clicked_data = nullptr;
		explicit ControlButton(const char *str = nullptr) : ControlText(Button, str) { }
		void clicked() override { if(clicked_func) clicked_func(this, clicked_data); }
	};
	
	struct ControlCheck : ControlText {
		TS_CLONE(ControlCheck)
		bool checked = false;
		explicit ControlCheck(const char *str = nullptr, bool c = false) : ControlText(Check, str), checked(c) { }
	};
	
	struct ControlCombo : ControlText {
		TS_CLONE(ControlCombo)
		std::vector<std::string> items;
		uint32_t current = ~0u;
		ControlCombo() : ControlText(Combo) { }
	};
	
	// the byte offset of a code point in a UTF-8 text (its size past the end)
	size_t utf8_offset(const std::string &text, uint32_t index) {
		size_t offset = 0;
		for(uint32_t i = 0; i < index && offset < text.size(); i++) {
			offset++;
			while(offset < text.size() && (text[offset] & 0xc0) == 0x80) offset++;
		}
		return offset;
	}
	uint32_t utf8_length(const std::string &text) {
		uint32_t length = 0;
		for(char c : text) if((c & 0xc0) != 0x80) length++;
		return length;
	}
	
	struct ControlEdit : ControlText {
		TS_CLONE(ControlEdit)
		uint32_t current = 0, selection = 0;
		explicit ControlEdit(const char *str = nullptr) : ControlText(Edit, str) { current = selection = utf8_length(text); }
	};
	
	typedef void (*ChangedCallback)(void *self, void *data);
	struct ControlSlider : ControlText {
		TS_CLONE(ControlSlider)
		uint32_t digits = 0;
		double value = 0.0, min = 0.0, max = 1.0;
		ChangedCallback changed_func = nullptr;
		void *changed_data = nullptr;
		explicit ControlSlider(const char *str = nullptr) : ControlText(Slider, str) { }
	};
	
	struct ControlScroll : ControlText {
		TS_CLONE(ControlScroll)
		double value = 0.0, frame = 0.0, range = 0.0;
		bool vertical = false;
		ControlScroll() : ControlText(Scroll) { }
		// the frame stays inside the range
		double clamp(double v) const { return std::max(0.0, std::min(v, range - frame)); }
	};
	
	struct ControlSplit : Control {
		TS_CLONE(ControlSplit)
		float value = 0.5f;
		bool vertical = false;
		ControlSplit(float v = 0.5f, bool vert = false) : Control(Split), value(v), vertical(vert) { }
	};
	
	struct TreeItem {
		std::string text;
		uint32_t parent = ~0u;
		std::vector<uint32_t> children;
		bool expanded = true;
	};
	struct ControlTree : ControlText {
		TS_CLONE(ControlTree)
		std::vector<TreeItem> items;
		ControlTree() : ControlText(Tree) { }
		TreeItem *get(uint32_t item) { return (item < items.size()) ? &items[item] : nullptr; }
	};
	
	struct ControlGroup : ControlText {
		TS_CLONE(ControlGroup)
		uint32_t columns = 1;
		bool above = false;
		ControlGroup(const char *str = nullptr, uint32_t c = 1, bool a = false) : ControlText(Group, str), columns(c), above(a) { }
	};
	
	struct ControlArea : Control {
		TS_CLONE(ControlArea)
		uint32_t columns = 1;
		float scale = 1.0f, min_scale = 1.0f, max_scale = 1.0f;
		explicit ControlArea(uint32_t c = 1) : Control(Area), columns(c) { }
	};
}

// Control
TS_API Control *tsControl_new() { return new Control(); }
TS_API Control *tsControl_new_C(Control **parent) { return create(parent, new Control()); }
TS_API Control *tsControl_new_Cff(Control **parent, float width, float height) {
	Control *ret = create(parent, new Control());
	ret->size = { width, height };
	return ret;
}
TS_DELETE(Control)
TS_API tsBool tsControl_isValidPtr(Control *self) { return self != nullptr; }
TS_POINTER(Control, Control)
TS_API tsBool tsControl_isOwnerPtr(Control *self) { (void)self; return false; }
TS_API const char *tsControl_getTypeName_CT(Type type) { return (type < NumTypes) ? type_names[type] : nullptr; }
TS_API const char *tsControl_getTypeName_c(Control *self) { return type_names[self->type]; }
TS_API uint32_t tsControl_getNumChildren(Control *self) { return (uint32_t)self->children.size(); }
TS_API Control *tsControl_getChild_cu(Control *self, uint32_t index) { return (index < self->children.size()) ? self->children[index] : nullptr; }
// the child takes the place of the child at the index and that one is handed back (nullptr past the end)
TS_API Control *tsControl_setChild(Control *self, uint32_t index, Control *child) {
	if(index >= self->children.size()) return nullptr;
	Control *ret = self->children[index];
	ret->parent = nullptr;
	child->parent = self;
	self->children[index] = child;
	return ret;
}
TS_API void tsControl_setPosition_fff(Control *self, float x, float y, float z) { self->position = { x, y, z }; }
TS_API void tsControl_setPosition_cV3(Control *self, const Vector3f *position) { self->position = *position; }
TS_API Vector3f tsControl_getPosition(Control *self) { return self->position; }
TS_API void tsControl_setSize_ff(Control *self, float width, float height) { self->size = { width, height }; }
TS_API void tsControl_setSize_cV2(Control *self, const Vector2f *size) { self->size = *size; }
TS_API Vector2f tsControl_getSize(Control *self) { return self->size; }
TS_API Rect tsControl_getRect(Control *self) { return self->rect(); }

// ControlRoot
TS_API ControlRoot *tsControlRoot_new() { return new ControlRoot(); }
TS_DELETE(ControlRoot)
TS_API tsBool tsControlRoot_isValidPtr(ControlRoot *self) { return self != nullptr; }
TS_API tsBool tsControlRoot_isOwnerPtr(ControlRoot *self) { (void)self; return false; }
TS_API void tsControlRoot_setMouse(ControlRoot *self, int32_t x, int32_t y, uint32_t buttons) {
	self->x = x;
	self->y = y;
	self->buttons = buttons;
}
// a left press remembers the control under the mouse; the release over the same control clicks it
TS_API tsBool tsControlRoot_update(ControlRoot *self) {
	Control *control = self->find((float)self->x, (float)self->y);
	if(control == self) control = nullptr;
	bool down = (self->buttons & ButtonLeft) != 0;
	bool was_down = (self->old_buttons & ButtonLeft) != 0;
	if(down && !was_down) self->pressed = control;
	if(!down && was_down) {
		Control *pressed = self->pressed;
		self->pressed = nullptr;
		if(pressed != nullptr && pressed == control) control->clicked();
	}
	self->old_buttons = self->buttons;
	return control != nullptr;
}

// ControlText
TS_API ControlText *tsControlText_new() { return new ControlText(); }
TS_API ControlText *tsControlText_new_Cs(Control **parent, const char *text) { return create(parent, new ControlText(Text, text)); }
TS_DELETE(ControlText)
TS_API tsBool tsControlText_isValidPtr(ControlText *self) { return self != nullptr; }
TS_API tsBool tsControlText_isOwnerPtr(ControlText *self) { (void)self; return false; }
TS_API void tsControlText_setText_s(ControlText *self, const char *text) { self->text = ts_str(text); }
TS_API const char *tsControlText_getText(ControlText *self) { return ts_ret(self->text); }

// ControlRect
TS_API ControlRect *tsControlRect_new() { return new ControlRect(); }
TS_API ControlRect *tsControlRect_new_Cs(Control **parent, const char *name) {
	ControlRect *ret = create(parent, new ControlRect());
	ret->texture_name = ts_str(name);
	return ret;
}
// the stand-in keeps no texture and no mode
TS_API ControlRect *tsControlRect_new_C(Control **parent) { return tsControlRect_new_Cs(parent, nullptr); }
TS_API ControlRect *tsControlRect_new_CT(Control **parent, void *texture) { (void)texture; return tsControlRect_new_Cs(parent, nullptr); }
TS_API ControlRect *tsControlRect_new_CCEM(Control **parent, uint32_t mode) { (void)mode; return tsControlRect_new_Cs(parent, nullptr); }
TS_API tsBool tsControlRect_isValidPtr(ControlRect *self) { return self != nullptr; }
TS_POINTER(ControlRect, ControlRect)
TS_DERIVED(ControlRect, ControlRect, Control)
TS_DYNAMIC_CAST(ControlRect, ControlRect, Control)
TS_DELETE(ControlRect)
TS_API tsBool tsControlRect_isOwnerPtr(ControlRect *self) { (void)self; return false; }
TS_API void tsControlRect_setColor_cC(ControlRect *self, const Color *color) { self->color = *color; }
TS_API void tsControlRect_setColor_ffff(ControlRect *self, float r, float g, float b, float a) { self->color = { r, g, b, a }; }
TS_API Color tsControlRect_getColor(ControlRect *self) { return self->color; }
TS_API void tsControlRect_setTextureName_s(ControlRect *self, const char *name) { self->texture_name = ts_str(name); }
TS_API void tsControlRect_setTextureName_cS(ControlRect *self, const String *name) { tsControlRect_setTextureName_s(self, ts_cstr(name)); }
TS_API const char *tsControlRect_getTextureName(ControlRect *self) { return ts_ret(self->texture_name); }

// ControlPanel
TS_API ControlPanel *tsControlPanel_new() { return new ControlPanel(); }
TS_API ControlPanel *tsControlPanel_new_Cuff(Control **parent, uint32_t columns, float x, float y) { return create(parent, new ControlPanel(Panel, columns, x, y)); }
TS_API ControlPanel *tsControlPanel_new_C(Control **parent) { return tsControlPanel_new_Cuff(parent, 1, 0.0f, 0.0f); }
TS_API ControlPanel *tsControlPanel_new_Cu(Control **parent, uint32_t columns) { return tsControlPanel_new_Cuff(parent, columns, 0.0f, 0.0f); }
TS_API tsBool tsControlPanel_isValidPtr(ControlPanel *self) { return self != nullptr; }
TS_POINTER(ControlPanel, ControlPanel)
TS_DERIVED(ControlPanel, ControlPanel, ControlRect)
TS_DYNAMIC_CAST(ControlPanel, ControlPanel, ControlRect)
TS_DELETE(ControlPanel)
TS_API tsBool tsControlPanel_isOwnerPtr(ControlPanel *self) { (void)self; return false; }
TS_API void tsControlPanel_setColumns(ControlPanel *self, uint32_t columns) { self->columns = columns; }
TS_API uint32_t tsControlPanel_getColumns(ControlPanel *self) { return self->columns; }
TS_API void tsControlPanel_setSpacing_ff(ControlPanel *self, float x, float y) { self->spacing = { x, y }; }
TS_API void tsControlPanel_setSpacing_cV2(ControlPanel *self, const Vector2f *spacing) { self->spacing = *spacing; }
TS_API Vector2f tsControlPanel_getSpacing(ControlPanel *self) { return self->spacing; }

// ControlDialog
TS_API ControlDialog *tsControlDialog_new() { return new ControlDialog(); }
TS_API ControlDialog *tsControlDialog_new_C(Control **parent) { return create(parent, new ControlDialog()); }
TS_API ControlDialog *tsControlDialog_new_Cu(Control **parent, uint32_t columns) { return create(parent, new ControlDialog(columns)); }
TS_API ControlDialog *tsControlDialog_new_Cuff(Control **parent, uint32_t columns, float x, float y) { return create(parent, new ControlDialog(columns, x, y)); }
TS_API tsBool tsControlDialog_isValidPtr(ControlDialog *self) { return self != nullptr; }
TS_POINTER(ControlDialog, ControlDialog)
TS_DERIVED(ControlDialog, ControlDialog, ControlPanel)
TS_DYNAMIC_CAST(ControlDialog, ControlDialog, ControlPanel)
TS_DELETE(ControlDialog)
TS_API tsBool tsControlDialog_isOwnerPtr(ControlDialog *self) { (void)self; return false; }

// ControlWindow
TS_API ControlWindow *tsControlWindow_new() { return new ControlWindow(); }
TS_API tsBool tsControlWindow_isValidPtr(ControlWindow *self) { return self != nullptr; }
TS_POINTER(ControlWindow, ControlWindow)
TS_DERIVED(ControlWindow, ControlWindow, ControlDialog)
TS_DYNAMIC_CAST(ControlWindow, ControlWindow, ControlDialog)
TS_DELETE(ControlWindow)
TS_API tsBool tsControlWindow_isOwnerPtr(ControlWindow *self) { (void)self; return false; }

// ControlButton
TS_API ControlButton *tsControlButton_new() { return new ControlButton(); }
TS_API ControlButton *tsControlButton_new_C(Control **parent) { return create(parent, new ControlButton()); }
TS_API ControlButton *tsControlButton_new_Cs(Control **parent, const char *text) { return create(parent, new ControlButton(text)); }
TS_API ControlButton *tsControlButton_new_CcS(Control **parent, const String *text) { return tsControlButton_new_Cs(parent, ts_cstr(text)); }
TS_API tsBool tsControlButton_isValidPtr(ControlButton *self) { return self != nullptr; }
TS_POINTER(ControlButton, ControlButton)
TS_DERIVED(ControlButton, ControlButton, ControlText)
TS_DYNAMIC_CAST(ControlButton, ControlButton, ControlText)
TS_DELETE(ControlButton)
TS_API tsBool tsControlButton_isOwnerPtr(ControlButton *self) { (void)self; return false; }
TS_API void tsControlButton_setClickedCallback(ControlButton *self, ClickedCallback func, void *data) {
	self->clicked_func = func;
	self->clicked_data = data;
}

// ControlCheck
TS_API ControlCheck *tsControlCheck_new() { return new ControlCheck(); }
TS_API ControlCheck *tsControlCheck_new_C(Control **parent) { return create(parent, new ControlCheck()); }
TS_API ControlCheck *tsControlCheck_new_Cs(Control **parent, const char *text) { return create(parent, new ControlCheck(text)); }
TS_API ControlCheck *tsControlCheck_new_CcS(Control **parent, const String *text) { return tsControlCheck_new_Cs(parent, ts_cstr(text)); }
TS_API ControlCheck *tsControlCheck_new_Csb(Control **parent, const char *text, tsBool checked) { return create(parent, new ControlCheck(text, checked != 0)); }
TS_API ControlCheck *tsControlCheck_new_CcSb(Control **parent, const String *text, tsBool checked) { return tsControlCheck_new_Csb(parent, ts_cstr(text), checked); }
TS_API tsBool tsControlCheck_isValidPtr(ControlCheck *self) { return self != nullptr; }
TS_POINTER(ControlCheck, ControlCheck)
TS_DERIVED(ControlCheck, ControlCheck, ControlText)
TS_DYNAMIC_CAST(ControlCheck, ControlCheck, ControlText)
TS_DELETE(ControlCheck)
TS_API tsBool tsControlCheck_isOwnerPtr(ControlCheck *self) { (void)self; return false; }
TS_API tsBool tsControlCheck_switchChecked(ControlCheck *self, tsBool callback) {
	(void)callback;
	self->checked = !self->checked;
	return self->checked;
}
TS_API tsBool tsControlCheck_isChecked(ControlCheck *self) { return self->checked; }

// ControlCombo
TS_API ControlCombo *tsControlCombo_new() { return new ControlCombo(); }
TS_API ControlCombo *tsControlCombo_new_C(Control **parent) { return create(parent, new ControlCombo()); }
TS_API tsBool tsControlCombo_isValidPtr(ControlCombo *self) { return self != nullptr; }
TS_POINTER(ControlCombo, ControlCombo)
TS_DERIVED(ControlCombo, ControlCombo, ControlText)
TS_DYNAMIC_CAST(ControlCombo, ControlCombo, ControlText)
TS_DELETE(ControlCombo)
TS_API tsBool tsControlCombo_isOwnerPtr(ControlCombo *self) { (void)self; return false; }
TS_API uint32_t tsControlCombo_addItem_s(ControlCombo *self, const char *text) {
	self->items.push_back(ts_str(text));
	return (uint32_t)self->items.size() - 1;
}
TS_API uint32_t tsControlCombo_addItem_cS(ControlCombo *self, const String *text) { return tsControlCombo_addItem_s(self, ts_cstr(text)); }
// the item goes in before the item at the index (at the end past it); the current item stays current
TS_API void tsControlCombo_addItem_us(ControlCombo *self, uint32_t index, const char *text) {
	index = std::min(index, (uint32_t)self->items.size());
	self->items.insert(self->items.begin() + index, ts_str(text));
	if(self->current != ~0u && self->current >= index) self->current++;
}
TS_API void tsControlCombo_addItem_ucS(ControlCombo *self, uint32_t index, const String *text) { tsControlCombo_addItem_us(self, index, ts_cstr(text)); }
TS_API uint32_t tsControlCombo_findItemText_cs(ControlCombo *self, const char *text) {
	auto it = std::find(self->items.begin(), self->items.end(), ts_str(text));
	return (it != self->items.end()) ? (uint32_t)(it - self->items.begin()) : ~0u;
}
TS_API uint32_t tsControlCombo_findItemText_ccS(ControlCombo *self, const String *text) { return tsControlCombo_findItemText_cs(self, ts_cstr(text)); }
TS_API void tsControlCombo_setCurrentIndex(ControlCombo *self, uint32_t index, tsBool callback) {
	(void)callback;
	if(index < self->items.size()) self->current = index;
}
TS_API uint32_t tsControlCombo_getCurrentIndex(ControlCombo *self) { return self->current; }
// the item of the text becomes current; false when no item has the text
TS_API tsBool tsControlCombo_setCurrentText_sb(ControlCombo *self, const char *text, tsBool callback) {
	uint32_t index = tsControlCombo_findItemText_cs(self, text);
	tsControlCombo_setCurrentIndex(self, index, callback);
	return index != ~0u;
}
TS_API tsBool tsControlCombo_setCurrentText_cSb(ControlCombo *self, const String *text, tsBool callback) { return tsControlCombo_setCurrentText_sb(self, ts_cstr(text), callback); }
TS_API const char *tsControlCombo_getCurrentText(ControlCombo *self) { return ts_ret((self->current < self->items.size()) ? self->items[self->current] : std::string()); }

// ControlEdit
TS_API ControlEdit *tsControlEdit_new() { return new ControlEdit(); }
TS_API ControlEdit *tsControlEdit_new_C(Control **parent) { return create(parent, new ControlEdit()); }
TS_API ControlEdit *tsControlEdit_new_Cs(Control **parent, const char *text) { return create(parent, new ControlEdit(text)); }
TS_API ControlEdit *tsControlEdit_new_CcS(Control **parent, const String *text) { return tsControlEdit_new_Cs(parent, ts_cstr(text)); }
TS_API tsBool tsControlEdit_isValidPtr(ControlEdit *self) { return self != nullptr; }
TS_POINTER(ControlEdit, ControlEdit)
TS_DERIVED(ControlEdit, ControlEdit, ControlText)
TS_DYNAMIC_CAST(ControlEdit, ControlEdit, ControlText)
TS_DELETE(ControlEdit)
TS_API tsBool tsControlEdit_isOwnerPtr(ControlEdit *self) { (void)self; return false; }
// the selection runs between the current and the selection index (~0u: no selection)
TS_API void tsControlEdit_setCurrentIndex(ControlEdit *self, uint32_t index, uint32_t selection_index) {
	uint32_t length = utf8_length(self->text);
	self->current = std::min(index, length);
	self->selection = (selection_index == ~0u) ? self->current : std::min(selection_index, length);
}
TS_API uint32_t tsControlEdit_getCurrentIndex(ControlEdit *self) { return self->current; }
TS_API const char *tsControlEdit_getSelectedText(ControlEdit *self) {
	size_t begin = utf8_offset(self->text, std::min(self->current, self->selection));
	size_t end = utf8_offset(self->text, std::max(self->current, self->selection));
	return ts_ret(self->text.substr(begin, end - begin));
}

// ControlSlider
TS_API ControlSlider *tsControlSlider_new() { return new ControlSlider(); }
TS_API ControlSlider *tsControlSlider_new_Csuf64f64f64(Control **parent, const char *text, uint32_t digits, double value, double min, double max) {
	ControlSlider *ret = create(parent, new ControlSlider(text));
	ret->digits = digits;
	ret->min = std::min(min, max);
	ret->max = std::max(min, max);
	ret->value = std::max(ret->min, std::min(value, ret->max));
	return ret;
}
TS_API ControlSlider *tsControlSlider_new_C(Control **parent) { return tsControlSlider_new_Csuf64f64f64(parent, nullptr, 0, 0.0, 0.0, 1.0); }
TS_API ControlSlider *tsControlSlider_new_Cs(Control **parent, const char *text) { return tsControlSlider_new_Csuf64f64f64(parent, text, 0, 0.0, 0.0, 1.0); }
TS_API ControlSlider *tsControlSlider_new_CcS(Control **parent, const String *text) { return tsControlSlider_new_Cs(parent, ts_cstr(text)); }
TS_API ControlSlider *tsControlSlider_new_Csu(Control **parent, const char *text, uint32_t digits) { return tsControlSlider_new_Csuf64f64f64(parent, text, digits, 0.0, 0.0, 1.0); }
TS_API ControlSlider *tsControlSlider_new_Csuf64(Control **parent, const char *text, uint32_t digits, double value) { return tsControlSlider_new_Csuf64f64f64(parent, text, digits, value, 0.0, 1.0); }
TS_API ControlSlider *tsControlSlider_new_Csf64f64f64(Control **parent, const char *text, double value, double min, double max) { return tsControlSlider_new_Csuf64f64f64(parent, text, 0, value, min, max); }
TS_API ControlSlider *tsControlSlider_new_Csiii(Control **parent, const char *text, int32_t value, int32_t min, int32_t max) { return tsControlSlider_new_Csuf64f64f64(parent, text, 0, value, min, max); }
TS_API ControlSlider *tsControlSlider_new_Csuuu(Control **parent, const char *text, uint32_t value, uint32_t min, uint32_t max) { return tsControlSlider_new_Csuf64f64f64(parent, text, 0, value, min, max); }
TS_API tsBool tsControlSlider_isValidPtr(ControlSlider *self) { return self != nullptr; }
TS_POINTER(ControlSlider, ControlSlider)
TS_DERIVED(ControlSlider, ControlSlider, ControlText)
TS_DYNAMIC_CAST(ControlSlider, ControlSlider, ControlText)
TS_DELETE(ControlSlider)
TS_API tsBool tsControlSlider_isOwnerPtr(ControlSlider *self) { (void)self; return false; }
// the value stays in the range; a changed value set with its callback calls it
TS_API void tsControlSlider_setValue(ControlSlider *self, double value, tsBool callback, tsBool exponent) {
	(void)exponent;
	value = std::max(self->min, std::min(value, self->max));
	if(value == self->value) return;
	self->value = value;
	if(callback && self->changed_func) self->changed_func(self, self->changed_data);
}
TS_API double tsControlSlider_getValue(ControlSlider *self, tsBool exponent) { (void)exponent; return self->value; }
TS_API void tsControlSlider_setChangedCallback(ControlSlider *self, ChangedCallback func, void *data) {
	self->changed_func = func;
	self->changed_data = data;
}

// ControlScroll
TS_API ControlScroll *tsControlScroll_new() { return new ControlScroll(); }
TS_API ControlScroll *tsControlScroll_new_Cf64f64f64b(Control **parent, double value, double frame, double range, tsBool vertical) {
	ControlScroll *ret = create(parent, new ControlScroll());
	ret->frame = frame;
	ret->range = range;
	ret->value = ret->clamp(value);
	ret->vertical = (vertical != 0);
	return ret;
}
// a scroll made without a frame and a range has none
TS_API ControlScroll *tsControlScroll_new_Cb(Control **parent, tsBool vertical) { return tsControlScroll_new_Cf64f64f64b(parent, 0.0, 0.0, 0.0, vertical); }
TS_API ControlScroll *tsControlScroll_new_Cf64b(Control **parent, double value, tsBool vertical) { return tsControlScroll_new_Cf64f64f64b(parent, value, 0.0, 0.0, vertical); }
TS_API ControlScroll *tsControlScroll_new_Cuuub(Control **parent, uint32_t value, uint32_t frame, uint32_t range, tsBool vertical) { return tsControlScroll_new_Cf64f64f64b(parent, value, frame, range, vertical); }
TS_API ControlScroll *tsControlScroll_new_Ciiib(Control **parent, int32_t value, int32_t frame, int32_t range, tsBool vertical) { return tsControlScroll_new_Cf64f64f64b(parent, value, frame, range, vertical); }
TS_API tsBool tsControlScroll_isValidPtr(ControlScroll *self) { return self != nullptr; }
TS_POINTER(ControlScroll, ControlScroll)
TS_DERIVED(ControlScroll, ControlScroll, ControlText)
TS_DYNAMIC_CAST(ControlScroll, ControlScroll, ControlText)
TS_DELETE(ControlScroll)
TS_API tsBool tsControlScroll_isOwnerPtr(ControlScroll *self) { (void)self; return false; }
TS_API void tsControlScroll_setValue(ControlScroll *self, double value, tsBool callback) { (void)callback; self->value = self->clamp(value); }
TS_API double tsControlScroll_getValue(ControlScroll *self) { return self->value; }

// ControlSplit
TS_API ControlSplit *tsControlSplit_new() { return new ControlSplit(); }
TS_API ControlSplit *tsControlSplit_new_Cfb(Control **parent, float value, tsBool vertical) { return create(parent, new ControlSplit(value, vertical != 0)); }
TS_API ControlSplit *tsControlSplit_new_Cb(Control **parent, tsBool vertical) { return tsControlSplit_new_Cfb(parent, 0.5f, vertical); }
TS_API tsBool tsControlSplit_isValidPtr(ControlSplit *self) { return self != nullptr; }
TS_POINTER(ControlSplit, ControlSplit)
TS_DERIVED(ControlSplit, ControlSplit, Control)
TS_DYNAMIC_CAST(ControlSplit, ControlSplit, Control)
TS_DELETE(ControlSplit)
TS_API tsBool tsControlSplit_isOwnerPtr(ControlSplit *self) { (void)self; return false; }
TS_API void tsControlSplit_setValue(ControlSplit *self, float value) { self->value = value; }
TS_API float tsControlSplit_getValue(ControlSplit *self) { return self->value; }
TS_API tsBool tsControlSplit_isVertical(ControlSplit *self) { return self->vertical; }

// ControlTree
TS_API ControlTree *tsControlTree_new() { return new ControlTree(); }
TS_API ControlTree *tsControlTree_new_C(Control **parent) { return create(parent, new ControlTree()); }
TS_API tsBool tsControlTree_isValidPtr(ControlTree *self) { return self != nullptr; }
TS_POINTER(ControlTree, ControlTree)
TS_DERIVED(ControlTree, ControlTree, ControlText)
TS_DYNAMIC_CAST(ControlTree, ControlTree, ControlText)
TS_DELETE(ControlTree)
TS_API tsBool tsControlTree_isOwnerPtr(ControlTree *self) { (void)self; return false; }
// an item under a parent item that is not there is a top item
TS_API uint32_t tsControlTree_addItem_sub(ControlTree *self, const char *text, uint32_t parent, bool expanded) {
	uint32_t index = (uint32_t)self->items.size();
	TreeItem item;
	item.text = ts_str(text);
	item.expanded = expanded;
	if(self->get(parent) != nullptr) {
		item.parent = parent;
		self->items[parent].children.push_back(index);
	}
	self->items.push_back(item);
	return index;
}
TS_API uint32_t tsControlTree_addItem_cSub(ControlTree *self, const String *text, uint32_t parent, bool expanded) { return tsControlTree_addItem_sub(self, ts_cstr(text), parent, expanded); }
TS_API uint32_t tsControlTree_getNumItemChildren(ControlTree *self, uint32_t item) {
	TreeItem *i = self->get(item);
	return i ? (uint32_t)i->children.size() : 0;
}
TS_API uint32_t tsControlTree_getItemChild(ControlTree *self, uint32_t item, uint32_t index) {
	TreeItem *i = self->get(item);
	return (i && index < i->children.size()) ? i->children[index] : ~0u;
}
// the item moves from under its parent item to under the new one (a top item when that is not there)
TS_API void tsControlTree_setItemParent(ControlTree *self, uint32_t item, uint32_t parent) {
	TreeItem *i = self->get(item);
	if(i == nullptr) return;
	TreeItem *old = self->get(i->parent);
	if(old != nullptr) old->children.erase(std::find(old->children.begin(), old->children.end(), item));
	i->parent = ~0u;
	if(self->get(parent) != nullptr) {
		i->parent = parent;
		self->items[parent].children.push_back(item);
	}
}
TS_API uint32_t tsControlTree_getItemParent(ControlTree *self, uint32_t item) {
	TreeItem *i = self->get(item);
	return i ? i->parent : ~0u;
}
TS_API void tsControlTree_setItemText_us(ControlTree *self, uint32_t item, const char *text) {
	TreeItem *i = self->get(item);
	if(i != nullptr) i->text = ts_str(text);
}
TS_API void tsControlTree_setItemText_ucS(ControlTree *self, uint32_t item, const String *text) { tsControlTree_setItemText_us(self, item, ts_cstr(text)); }
TS_API const char *tsControlTree_getItemText(ControlTree *self, uint32_t item) {
	TreeItem *i = self->get(item);
	return ts_ret(i ? i->text : std::string());
}
TS_API uint32_t tsControlTree_findItemText_cs(ControlTree *self, const char *text) {
	std::string str = ts_str(text);
	for(size_t i = 0; i < self->items.size(); i++) {
		if(self->items[i].text == str) return (uint32_t)i;
	}
	return ~0u;
}
TS_API uint32_t tsControlTree_findItemText_ccS(ControlTree *self, const String *text) { return tsControlTree_findItemText_cs(self, ts_cstr(text)); }

// ControlGroup
TS_API ControlGroup *tsControlGroup_new() { return new ControlGroup(); }
TS_API ControlGroup *tsControlGroup_new_Csub(Control **parent, const char *text, uint32_t columns, tsBool above) { return create(parent, new ControlGroup(text, columns, above != 0)); }
TS_API ControlGroup *tsControlGroup_new_Cb(Control **parent, tsBool above) { return tsControlGroup_new_Csub(parent, nullptr, 1, above); }
TS_API ControlGroup *tsControlGroup_new_Csb(Control **parent, const char *text, tsBool above) { return tsControlGroup_new_Csub(parent, text, 1, above); }
TS_API ControlGroup *tsControlGroup_new_CcSb(Control **parent, const String *text, tsBool above) { return tsControlGroup_new_Csub(parent, ts_cstr(text), 1, above); }
// the stand-in keeps no spacing for a group
TS_API ControlGroup *tsControlGroup_new_Csuffb(Control **parent, const char *text, uint32_t columns, float x, float y, tsBool above) { (void)x; (void)y; return tsControlGroup_new_Csub(parent, text, columns, above); }
TS_API tsBool tsControlGroup_isValidPtr(ControlGroup *self) { return self != nullptr; }
TS_POINTER(ControlGroup, ControlGroup)
TS_DERIVED(ControlGroup, ControlGroup, ControlText)
TS_DYNAMIC_CAST(ControlGroup, ControlGroup, ControlText)
TS_DELETE(ControlGroup)
TS_API tsBool tsControlGroup_isOwnerPtr(ControlGroup *self) { (void)self; return false; }
TS_API void tsControlGroup_setColumns(ControlGroup *self, uint32_t columns) { self->columns = columns; }
TS_API uint32_t tsControlGroup_getColumns(ControlGroup *self) { return self->columns; }

// ControlArea
TS_API ControlArea *tsControlArea_new() { return new ControlArea(); }
TS_API ControlArea *tsControlArea_new_C(Control **parent) { return create(parent, new ControlArea()); }
TS_API ControlArea *tsControlArea_new_Cu(Control **parent, uint32_t columns) { return create(parent, new ControlArea(columns)); }
// the stand-in keeps no scrolls and no spacing for an area
TS_API ControlArea *tsControlArea_new_Cbb(Control **parent, tsBool horizontal, tsBool vertical) { (void)horizontal; (void)vertical; return create(parent, new ControlArea()); }
TS_API ControlArea *tsControlArea_new_Cuff(Control **parent, uint32_t columns, float x, float y) { (void)x; (void)y; return create(parent, new ControlArea(columns)); }
TS_API tsBool tsControlArea_isValidPtr(ControlArea *self) { return self != nullptr; }
TS_POINTER(ControlArea, ControlArea)
TS_DERIVED(ControlArea, ControlArea, Control)
TS_DYNAMIC_CAST(ControlArea, ControlArea, Control)
TS_DELETE(ControlArea)
TS_API tsBool tsControlArea_isOwnerPtr(ControlArea *self) { (void)self; return false; }
TS_API void tsControlArea_setScaleRange(ControlArea *self, float min, float max) {
	self->min_scale = std::min(min, max);
	self->max_scale = std::max(min, max);
	self->scale = std::max(self->min_scale, std::min(self->scale, self->max_scale));
}
// the scale stays in the scale range
TS_API void tsControlArea_setScale(ControlArea *self, float scale) { self->scale = std::max(self->min_scale, std::min(scale, self->max_scale)); }
TS_API float tsControlArea_getScale(ControlArea *self) { return self->scale; }
