// Stand-in for the Ixtevio engine library (IxtevioC): the UI controls (Control, ControlRoot, ControlText and
// the Control* classes). Not the engine and nothing is drawn: each control is a struct deriving from Control
// (as the C# classes derive) that keeps its parent, children, position, size, texts, values, items, states
// and styles. The layout is plain: a control's rect is its size at its position, offset by its parents'
// positions (less an area's scroll values); the size of its controls is the extent of its children's rects.
// The root keeps the mouse it is given; its update hit-tests the mouse against the enabled controls (the
// last, deepest one wins) and feeds the one under it, unless it is disabled: a left press, the mouse while
// that button is held, its release, a click (press and release over the same control), a double click
// (Left2) and a right click. The controls fire their callbacks for these; a check switches, a foldable group
// folds, a slider or scroll takes the value under the mouse, a dialog moves (or resizes at its resize area)
// with the mouse. An edit takes keys through updateKeyboard. A value, current item or check set with the
// callback flag fires its callback when it changes; the isClicked, isChanged... flags tell what happened
// since the root's last update.
#include "styles.h"

#include <algorithm>
#include <cmath>
#include <vector>

// a code point appended to a String as UTF-8 (string.cpp), through its C function
TS_API uint32_t tsString_fromUtf32_Su(String *d, uint32_t code);

namespace {
	
	enum Type : uint32_t { Unknown = 0, Root, Text, RectType, Grid, Group, Panel, Dialog, Window, Check, Combo, Button, Slider, Scroll, Split, Area, Tree, Edit, NumTypes };
	const char *type_names[NumTypes] = { "Unknown", "Root", "Text", "Rect", "Grid", "Group", "Panel", "Dialog", "Window", "Check", "Combo", "Button", "Slider", "Scroll", "Split", "Area", "Tree", "Edit" };
	
	enum Align : uint32_t { AlignLeft = 0x01, AlignRight = 0x02, AlignBottom = 0x04, AlignTop = 0x08, AlignSpacer = 0x200 };
	enum State : uint32_t { StateNormal = 1, StateFocused, StatePressed, StateDisabled };
	enum Buttons : uint32_t { ButtonLeft = 0x01, ButtonLeft2 = 0x02, ButtonRight = 0x04 };
	enum Key : uint32_t { KeyBackspace = 0x82, KeyDelete = 0x83, KeyReturn = 0x85, KeyEnd = 0x88, KeyHome = 0x89, KeyLeft = 0x8c, KeyRight = 0x8d };
	enum EditMode : uint32_t { EditText = 0, EditPassword, EditNumber, EditSigned, EditUnsigned, EditHexadecimal };
	
	// all the aligns of a set (hasAligns), or any (hasAlign)
	bool has_aligns(uint32_t align, uint32_t aligns) { return (align & aligns) == aligns; }
	bool has_align(uint32_t align, uint32_t aligns) { return (align & aligns) != 0; }
	
	// a callback of the binding: the control first, then its arguments and the data
	template <class... Args> struct Callback {
		void (*func)(void *self, Args..., void *data) = nullptr;
		void *data = nullptr;
		void operator()(void *self, Args... args) const { if(func) func(self, args..., data); }
	};
	typedef Callback<> ControlCallback;
	typedef Callback<float, float> PointCallback;
	typedef Callback<uint32_t> ItemCallback;
	typedef decltype(ControlCallback::func) ControlFunc;
	typedef decltype(PointCallback::func) PointFunc;
	typedef decltype(ItemCallback::func) ItemFunc;
	typedef tsBool (*DraggedFunc)(void *self, uint32_t item, void *data);
	
	// what input did to a control since the root's last update
	struct Events { bool pressed, released, clicked, changed, returned, updated; };
	// an event asked for, cleared with clear
	bool take(bool &event, tsBool clear) {
		bool ret = event;
		if(clear) event = false;
		return ret;
	}
	// a change made with the callback flag (or by input) is an event and calls the changed callback
	template <class T> void changed_event(T *control, const Callback<> &changed) {
		control->events.changed = true;
		changed(control);
	}
	// a slider's or scroll's value stays in its range, and a changed value set with its callback calls it
	template <class T> void set_value(T *control, double v, bool callback) {
		v = control->clamp(v);
		if(v == control->value) return;
		control->value = v;
		if(callback) changed_event(control, control->changed);
	}
	
	struct ControlRoot;
	struct Control {
		Type type = Unknown;
		Control *parent = nullptr;
		std::vector<Control*> children;
		Vector3f position = { 0.0f, 0.0f, 0.0f };
		Vector3f offset = { 0.0f, 0.0f, 0.0f };
		Vector2f size = { 0.0f, 0.0f };
		Rect margin = { 0.0f, 0.0f, 0.0f, 0.0f };
		uint32_t align = 0;
		bool created = false, enabled = true, disabled = false;
		// the root's last update: the control was enabled, and it was reached (enabled under enabled parents)
		bool was_enabled = false, was_updated = false;
		Events events = { };
		explicit Control(Type t = Unknown) : type(t) { }
		virtual ~Control() { }
		virtual Control *clone() const { return new Control(*this); }
		// the root's input at the mouse position: a left press, a move while it is down, its release, and the clicks
		virtual void press(float x, float y) { (void)x; (void)y; }
		virtual void drag(float x, float y) { (void)x; (void)y; }
		virtual void release(float x, float y) { (void)x; (void)y; }
		virtual void click() { }
		virtual void click2() { }
		virtual void clickRight() { }
		// a folded group's children are not shown
		virtual bool folded() const { return false; }
		// where the children show from their places: an area's scrolls move them back
		virtual Vector2f controlsOffset() { return Vector2f { 0.0f, 0.0f }; }
		Rect rect() const {
			float x = position.x, y = position.y;
			for(Control *p = parent; p != nullptr; p = p->parent) { Vector2f o = p->controlsOffset(); x += p->position.x + o.x; y += p->position.y + o.y; }
			return Rect { x, x + size.x, y, y + size.y };
		}
		bool inside(float x, float y) const {
			Rect r = rect();
			return (x >= r.left && x < r.right && y >= r.bottom && y < r.top);
		}
		// the last, deepest enabled control under the point
		Control *find(float x, float y) {
			if(!enabled) return nullptr;
			for(size_t i = (folded()) ? 0 : children.size(); i > 0; i--) {
				Control *ret = children[i - 1]->find(x, y);
				if(ret != nullptr) return ret;
			}
			return inside(x, y) ? this : nullptr;
		}
		// the root's update reaches the tree: what it saw is kept and the events start anew
		void visit(bool parent_enabled) {
			was_enabled = enabled;
			was_updated = parent_enabled && enabled;
			events = Events { };
			for(Control *child : children) child->visit(was_updated);
		}
		bool isParentEnabled() const {
			for(const Control *p = parent; p != nullptr; p = p->parent) if(!p->enabled) return false;
			return true;
		}
		bool isParentDisabled() const {
			for(const Control *p = parent; p != nullptr; p = p->parent) if(p->disabled) return true;
			return false;
		}
		uint32_t find(const Control *child) const {
			auto it = std::find(children.begin(), children.end(), child);
			return (it != children.end()) ? (uint32_t)(it - children.begin()) : ~0u;
		}
		bool isChild(const Control *child, bool hierarchy) const {
			for(const Control *p = child->parent; p != nullptr; p = (hierarchy) ? p->parent : nullptr) if(p == this) return true;
			return false;
		}
		// the child leaves its parent and goes last under this control
		uint32_t adopt(Control *child) {
			if(child->parent != nullptr) child->parent->remove(child);
			child->parent = this;
			children.push_back(child);
			return (uint32_t)children.size() - 1;
		}
		bool remove(Control *child) {
			uint32_t index = find(child);
			if(index == ~0u) return false;
			children.erase(children.begin() + index);
			child->parent = nullptr;
			return true;
		}
		// the extent of the children's rects from the control's corner
		Vector2f controlsSize() const {
			Vector2f ret = { 0.0f, 0.0f };
			for(const Control *child : children) {
				ret.x = std::max(ret.x, child->position.x + child->size.x);
				ret.y = std::max(ret.y, child->position.y + child->size.y);
			}
			return ret;
		}
		ControlRoot *root();
	};
	
	// a new control goes under the parent the binding points at
	template <class T> T *create(Control **parent, T *control) {
		if(parent != nullptr && *parent != nullptr) (*parent)->adopt(control);
		return control;
	}
	
	struct ControlRoot : Control {
		TS_CLONE(ControlRoot)
		int32_t x = 0, y = 0;
		uint32_t buttons = 0, old_buttons = 0;
		// the control under the mouse, the one the left and the right button went down on
		Control *focused = nullptr, *pressed = nullptr, *right_pressed = nullptr;
		ControlRoot() : Control(Root) { }
	};
	ControlRoot *Control::root() {
		Control *ret = this;
		while(ret->parent != nullptr) ret = ret->parent;
		return dynamic_cast<ControlRoot*>(ret);
	}
	
	struct ControlText : Control {
		TS_CLONE(ControlText)
		std::string text;
		explicit ControlText(Type t = Text, const char *str = nullptr) : Control(t), text(ts_str(str)) { }
	};
	
	// a drawn shape's style: the rect's, the button's and the group's
	struct Shape {
		bool background = true;
		uint32_t mode = 0;
		float radius = 0.0f;
		Color color = { 1.0f, 1.0f, 1.0f, 1.0f };
		StrokeStyle stroke = { };
		GradientStyle gradient = { };
	};
	
	// the mouse callbacks of a rect and a button: the position is the mouse's in the control
	struct Clicks {
		PointCallback pressed, released;
		ControlCallback clicked, clicked2, clicked_right;
		void point(const PointCallback &callback, Control *control, float x, float y) const { Rect r = control->rect(); callback(control, x - r.left, y - r.bottom); }
	};
	
	struct ControlRect : Control {
		TS_CLONE(ControlRect)
		std::string texture_name;
		Shape shape;
		bool callback = false, fullscreen = false;
		const void *pipeline = nullptr, *texture = nullptr;
		bool texture_linear = false, flip_x = false, flip_y = false, projection = false;
		float mipmap = 0.0f;
		uint32_t filter = 0, anisotropy = 0, wrap_mode = 0, blend_op = 0, blend_src = 0, blend_dest = 0;
		Vector2f texture_scale = { 1.0f, 1.0f };
		Rect texcoord = { 0.0f, 1.0f, 0.0f, 1.0f };
		Clicks clicks;
		explicit ControlRect(Type t = RectType) : Control(t) { }
		void press(float x, float y) override { clicks.point(clicks.pressed, this, x, y); }
		void release(float x, float y) override { clicks.point(clicks.released, this, x, y); }
		void click() override { clicks.clicked(this); }
		void click2() override { clicks.clicked2(this); }
		void clickRight() override { clicks.clicked_right(this); }
	};
	
	// the columns of a panel, a group and an area
	struct Layout {
		uint32_t columns = 1;
		Vector2f spacing = { 0.0f, 0.0f };
		std::vector<float> ratios;
		float getRatio(uint32_t index) const { return (index < ratios.size()) ? ratios[index] : 0.0f; }
		void setRatio(uint32_t index, float ratio) {
			if(index >= ratios.size()) ratios.resize(index + 1, 0.0f);
			ratios[index] = ratio;
		}
	};
	
	struct ControlPanel : ControlRect {
		TS_CLONE(ControlPanel)
		Layout layout;
		explicit ControlPanel(Type t = Panel, uint32_t c = 1, float x = 0.0f, float y = 0.0f) : ControlRect(t) { layout.columns = c; layout.spacing = { x, y }; }
	};
	
	struct ControlDialog : ControlPanel {
		TS_CLONE(ControlDialog)
		bool constrained = false, resizable = false;
		float resize_area = 0.0f;
		// the mouse where the dialog was pressed (then dragged) and the edges it resizes
		Vector2f mouse = { 0.0f, 0.0f };
		uint32_t resize_align = 0;
		ControlCallback updated;
		explicit ControlDialog(uint32_t c = 1, float x = 0.0f, float y = 0.0f, Type t = Dialog) : ControlPanel(t, c, x, y) { }
		void press(float x, float y) override {
			Rect r = rect();
			mouse = { x, y };
			resize_align = 0;
			if(!resizable) return;
			if(x < r.left + resize_area) resize_align |= AlignLeft;
			if(x >= r.right - resize_area) resize_align |= AlignRight;
			if(y < r.bottom + resize_area) resize_align |= AlignBottom;
			if(y >= r.top - resize_area) resize_align |= AlignTop;
		}
		// the dialog moves with the mouse, or its pressed edges do
		void drag(float x, float y) override {
			float dx = x - mouse.x, dy = y - mouse.y;
			if(dx == 0.0f && dy == 0.0f) return;
			mouse = { x, y };
			if(resize_align == 0) { position.x += dx; position.y += dy; }
			if(resize_align & AlignLeft) { position.x += dx; size.x -= dx; }
			if(resize_align & AlignRight) size.x += dx;
			if(resize_align & AlignBottom) { position.y += dy; size.y -= dy; }
			if(resize_align & AlignTop) size.y += dy;
			events.updated = true;
			updated(this);
		}
	};
	
	struct ControlWindow : ControlDialog {
		TS_CLONE(ControlWindow)
		// the Window the dialog is shown in and its parent Window
		const void *parent_window = nullptr, *dialog_window = nullptr;
		explicit ControlWindow(uint32_t c = 1, float x = 0.0f, float y = 0.0f) : ControlDialog(c, x, y, Window) { }
	};
	
	struct ControlButton : ControlText {
		TS_CLONE(ControlButton)
		Shape shape;
		Clicks clicks;
		explicit ControlButton(const char *str = nullptr) : ControlText(Button, str) { }
		void press(float x, float y) override { clicks.point(clicks.pressed, this, x, y); }
		void release(float x, float y) override { clicks.point(clicks.released, this, x, y); }
		void click() override { clicks.clicked(this); }
	};
	
	struct ControlCheck : ControlText {
		TS_CLONE(ControlCheck)
		bool checked = false;
		std::string check_text;
		Color check_color = { }, checked_color = { };
		ControlCallback clicked;
		explicit ControlCheck(const char *str = nullptr, bool c = false) : ControlText(Check, str), checked(c) { }
		void set(bool c, bool callback) {
			if(c == checked) return;
			checked = c;
			if(callback) clicked(this);
		}
		void click() override { set(!checked, true); }
	};
	
	struct ComboItem {
		std::string text;
		Color color = { };
		bool selected = false;
	};
	struct ControlCombo : ControlText {
		TS_CLONE(ControlCombo)
		std::vector<ComboItem> items;
		uint32_t current = ~0u;
		bool text_enabled = false, multi_selection = false;
		std::string combo_text;
		Color combo_color = { };
		float items_spacing = 0.0f;
		ControlCallback clicked, changed;
		ControlCombo() : ControlText(Combo) { }
		ComboItem *get(uint32_t index) { return (index < items.size()) ? &items[index] : nullptr; }
		void click() override { clicked(this); }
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
	std::vector<uint32_t> utf8_codes(const std::string &text) {
		std::vector<uint32_t> ret;
		for(size_t i = 0; i < text.size();) {
			uint8_t c = (uint8_t)text[i];
			uint32_t size = (c >= 0xf0) ? 4 : (c >= 0xe0) ? 3 : (c >= 0xc0) ? 2 : 1;
			uint32_t code = (size == 1) ? c : (c & (0x7f >> size));
			for(uint32_t j = 1; j < size && i + j < text.size(); j++) code = (code << 6) | ((uint8_t)text[i + j] & 0x3f);
			ret.push_back(code);
			i += size;
		}
		return ret;
	}
	
	struct ControlEdit : ControlText {
		TS_CLONE(ControlEdit)
		uint32_t current = 0, selection = 0;
		bool frame = true, background = true;
		Color edit_color = { };
		uint32_t mode = EditText, password_code = '*';
		std::vector<uint32_t> codes;
		ControlCallback clicked, changed, returned;
		explicit ControlEdit(const char *str = nullptr) : ControlText(Edit, str) { current = selection = utf8_length(text); }
		void click() override { clicked(this); }
		bool accepts(uint32_t code) const {
			bool digit = (code >= '0' && code <= '9');
			if(mode == EditNumber) return digit || code == '.' || code == '-' || code == '+' || code == 'e' || code == 'E';
			if(mode == EditSigned) return digit || code == '-' || code == '+';
			if(mode == EditUnsigned) return digit;
			if(mode == EditHexadecimal) return digit || (code >= 'a' && code <= 'f') || (code >= 'A' && code <= 'F');
			return true;
		}
		// the code points from begin to end give way to the string; the current index goes past it
		bool replace(uint32_t begin, uint32_t end, const std::string &str) {
			if(begin == end && str.empty()) return false;
			size_t offset = utf8_offset(text, begin);
			text.replace(offset, utf8_offset(text, end) - offset, str);
			current = selection = begin + utf8_length(str);
			changed_event(this, changed);
			return true;
		}
		bool key(uint32_t key, uint32_t code) {
			uint32_t length = utf8_length(text);
			uint32_t begin = std::min(current, selection), end = std::max(current, selection);
			switch(key) {
				case KeyLeft: current = selection = (begin != end) ? begin : (current > 0) ? current - 1 : 0; return true;
				case KeyRight: current = selection = (begin != end) ? end : std::min(current + 1, length); return true;
				case KeyHome: current = selection = 0; return true;
				case KeyEnd: current = selection = length; return true;
				case KeyReturn: events.returned = true; returned(this); return true;
				case KeyBackspace: return replace((begin == end && begin > 0) ? begin - 1 : begin, end, std::string());
				case KeyDelete: return replace(begin, (begin == end && end < length) ? end + 1 : end, std::string());
			}
			if(key >= 0x80 || code < 0x20 || !accepts(code)) return false;
			std::string str;
			tsString_fromUtf32_Su(&str, code);
			return replace(begin, end, str);
		}
	};
	
	// the slider's value goes along its width, the scroll's frame along its length
	double along(const Control *control, float x, float y, bool vertical) {
		Rect r = control->rect();
		double length = (vertical) ? r.top - r.bottom : r.right - r.left;
		return (length > 0.0) ? std::max(0.0, std::min(((vertical) ? y - r.bottom : x - r.left) / length, 1.0)) : -1.0;
	}
	
	struct ControlSlider : ControlText {
		TS_CLONE(ControlSlider)
		uint32_t digits = 0;
		double value = 0.0, min = 0.0, max = 1.0, step = 0.0, base = 0.0;
		bool constrained = false, text_enabled = true;
		Color slider_color = { };
		std::string format;
		float handle_size = 0.0f;
		ControlCallback changed, pressed, released, clicked, clicked2, clicked_right;
		explicit ControlSlider(const char *str = nullptr) : ControlText(Slider, str) { }
		// the value stays in the range
		double clamp(double v) const { return std::max(min, std::min(v, max)); }
		void set(double v, bool callback) { set_value(this, v, callback); }
		void press(float x, float y) override { pressed(this); drag(x, y); }
		void drag(float x, float y) override { double t = along(this, x, y, false); if(t >= 0.0) set(min + (max - min) * t, true); }
		void release(float x, float y) override { (void)x; (void)y; released(this); }
		void click() override { clicked(this); }
		void click2() override { clicked2(this); }
		void clickRight() override { clicked_right(this); }
	};
	
	struct ControlScroll : ControlText {
		TS_CLONE(ControlScroll)
		double value = 0.0, frame = 0.0, range = 0.0, step = 0.0;
		bool vertical = false;
		uint32_t frame_align = 0;
		std::string prev_text, next_text;
		Color scroll_color = { };
		ControlCallback clicked, changed;
		ControlScroll() : ControlText(Scroll) { }
		// the frame stays inside the range
		double clamp(double v) const { return std::max(0.0, std::min(v, range - frame)); }
		void set(double v, bool callback) { set_value(this, v, callback); }
		// the frame's middle goes under the mouse
		void press(float x, float y) override { drag(x, y); }
		void drag(float x, float y) override { double t = along(this, x, y, vertical); if(t >= 0.0) set(range * t - frame * 0.5, true); }
		void click() override { clicked(this); }
	};
	
	struct ControlSplit : Control {
		TS_CLONE(ControlSplit)
		float value = 0.5f, handle_size = 0.0f;
		bool vertical = false, absolute = false;
		ControlSplit(float v = 0.5f, bool vert = false) : Control(Split), value(v), vertical(vert) { }
		// the handle goes under the mouse
		void press(float x, float y) override { drag(x, y); }
		void drag(float x, float y) override { double t = along(this, x, y, vertical); if(t >= 0.0) value = (float)t; }
	};
	
	struct TreeItem {
		std::string text;
		uint32_t parent = ~0u;
		std::vector<uint32_t> children;
		bool expanded = true, hidden = false, selected = false, removed = false;
		Color color = { };
		uint32_t row = 0, column = 0;
		void *data = nullptr;
	};
	struct ControlTree : ControlText {
		TS_CLONE(ControlTree)
		// an item is its index; a removed item's index is not given again until the items are cleared
		std::vector<TreeItem> items;
		uint32_t current = ~0u;
		bool selectable = true, multi_selection = false;
		std::string folded_text, expanded_text, texture_name;
		const void *texture = nullptr;
		uint32_t texture_rows = 1, texture_columns = 1;
		ItemCallback changed, dropped, clicked, clicked2, clicked_right, expanded;
		ControlCallback selected;
		DraggedFunc dragged_func = nullptr;
		void *dragged_data = nullptr;
		// a press on the tree, and its current item dragged from there
		Vector2f pressed_at = { 0.0f, 0.0f };
		bool dragging = false;
		ControlTree() : ControlText(Tree) { }
		TreeItem *get(uint32_t item) { return (item < items.size() && !items[item].removed) ? &items[item] : nullptr; }
		// the item moves from under its parent item to under the new one (a top item when that is not there)
		void setParent(uint32_t item, uint32_t parent) {
			TreeItem *i = get(item);
			if(i == nullptr) return;
			TreeItem *old = get(i->parent);
			if(old != nullptr) old->children.erase(std::find(old->children.begin(), old->children.end(), item));
			i->parent = ~0u;
			if(get(parent) != nullptr) {
				i->parent = parent;
				items[parent].children.push_back(item);
			}
		}
		// the item goes with its children, or they take its place under its parent
		void remove(uint32_t item, bool children) {
			TreeItem *i = get(item);
			if(i == nullptr) return;
			uint32_t parent = i->parent;
			std::vector<uint32_t> kids = i->children;
			setParent(item, ~0u);
			for(uint32_t kid : kids) {
				if(children) remove(kid, true);
				else setParent(kid, parent);
			}
			items[item] = TreeItem();
			items[item].removed = true;
			if(current == item) current = ~0u;
		}
		// a flag of the item, set for its children's items down the tree too with children
		void set(uint32_t item, bool TreeItem::*flag, bool value, bool children) {
			TreeItem *i = get(item);
			if(i == nullptr) return;
			i->*flag = value;
			if(children) for(uint32_t kid : i->children) set(kid, flag, value, true);
		}
		bool is(uint32_t item, bool TreeItem::*flag) { TreeItem *i = get(item); return i && i->*flag; }
		bool flip(uint32_t item, bool TreeItem::*flag, bool children) {
			set(item, flag, !is(item, flag), children);
			return is(item, flag);
		}
		// the index-th item that is there (and selected)
		uint32_t nth(uint32_t index, bool selected_only) {
			for(uint32_t i = 0; i < items.size(); i++) {
				if(get(i) != nullptr && (!selected_only || items[i].selected) && index-- == 0) return i;
			}
			return ~0u;
		}
		uint32_t count(bool selected_only) {
			uint32_t ret = 0;
			for(uint32_t i = 0; i < items.size(); i++) if(get(i) != nullptr && (!selected_only || items[i].selected)) ret++;
			return ret;
		}
		// the current item is clicked; a double click expands or folds it; a move with the button down drags it
		// when the dragged callback agrees, and the release drops it
		void click() override { clicked(this, current); }
		void click2() override {
			clicked2(this, current);
			if(TreeItem *i = get(current)) { i->expanded = !i->expanded; expanded(this, current); }
		}
		void clickRight() override { clicked_right(this, current); }
		void press(float x, float y) override { pressed_at = { x, y }; dragging = false; }
		void drag(float x, float y) override {
			if(dragging || get(current) == nullptr || (x == pressed_at.x && y == pressed_at.y)) return;
			dragging = (dragged_func != nullptr && dragged_func(this, current, dragged_data));
		}
		void release(float x, float y) override {
			(void)x; (void)y;
			if(dragging) dropped(this, current);
			dragging = false;
		}
	};
	
	struct ControlGroup : ControlText {
		TS_CLONE(ControlGroup)
		Layout layout;
		Shape shape;
		bool above = false, foldable = false, expanded = true;
		std::string folded_text, expanded_text;
		ControlCallback clicked;
		ControlGroup(const char *str = nullptr, uint32_t c = 1, bool a = false, float x = 0.0f, float y = 0.0f) : ControlText(Group, str), above(a) { layout.columns = c; layout.spacing = { x, y }; }
		void click() override {
			if(foldable) expanded = !expanded;
			clicked(this);
		}
		bool folded() const override { return !expanded; }
	};
	
	struct ControlArea : Control {
		TS_CLONE(ControlArea)
		Layout layout;
		float scale = 1.0f, min_scale = 1.0f, max_scale = 1.0f;
		bool absolute = false, scalable = false, scrollable = true;
		uint32_t frame_align = 0;
		FontStyle font = { };
		// the scrolls: a frame of the area's size over a range of its controls' size at the scale
		ControlScroll horizontal, vertical;
		bool horizontal_enabled = true, vertical_enabled = true, horizontal_dynamic = false, vertical_dynamic = false;
		explicit ControlArea(uint32_t c = 1, float x = 0.0f, float y = 0.0f) : Control(Area) { layout.columns = c; layout.spacing = { x, y }; vertical.vertical = true; }
		ControlScroll &scroll(bool v, Vector2f controls) {
			ControlScroll &ret = (v) ? vertical : horizontal;
			ret.frame = (v) ? size.y : size.x;
			ret.range = ((v) ? controls.y : controls.x) * scale;
			ret.value = ret.clamp(ret.value);
			return ret;
		}
		ControlScroll &scroll(bool v) { return scroll(v, controlsSize()); }
		// both scrolls over the children measured once
		Vector2f controlsOffset() override {
			Vector2f controls = controlsSize();
			return Vector2f { -(float)scroll(false, controls).value, -(float)scroll(true, controls).value };
		}
		bool hidden(bool v) {
			ControlScroll &s = scroll(v);
			return !((v) ? vertical_enabled : horizontal_enabled) || (((v) ? vertical_dynamic : horizontal_dynamic) && s.range <= s.frame);
		}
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
TS_API Type tsControl_getType(Control *self) { return self->type; }
TS_API const char *tsControl_getTypeName_CT(Type type) { return (type < NumTypes) ? type_names[type] : nullptr; }
TS_API const char *tsControl_getTypeName_c(Control *self) { return type_names[self->type]; }
#define TS_CONTROL_IS(NAME, TYPE) TS_API tsBool tsControl_is##NAME(Control *self) { return self->type == TYPE; }
TS_CONTROL_IS(Unknown, Unknown) TS_CONTROL_IS(Root, Root) TS_CONTROL_IS(Text, Text) TS_CONTROL_IS(Rect, RectType) TS_CONTROL_IS(Grid, Grid) TS_CONTROL_IS(Group, Group)
TS_CONTROL_IS(Panel, Panel) TS_CONTROL_IS(Dialog, Dialog) TS_CONTROL_IS(Window, Window) TS_CONTROL_IS(Check, Check) TS_CONTROL_IS(Combo, Combo) TS_CONTROL_IS(Button, Button)
TS_CONTROL_IS(Slider, Slider) TS_CONTROL_IS(Scroll, Scroll) TS_CONTROL_IS(Split, Split) TS_CONTROL_IS(Area, Area) TS_CONTROL_IS(Tree, Tree) TS_CONTROL_IS(Edit, Edit)
TS_API void tsControl_setAlign(Control *self, uint32_t align) { self->align = align; }
TS_API uint32_t tsControl_getAlign(Control *self) { return self->align; }
TS_API tsBool tsControl_hasAlign(Control *self, uint32_t align) { return has_align(self->align, align); }
TS_API tsBool tsControl_hasAligns(Control *self, uint32_t aligns) { return has_aligns(self->align, aligns); }
TS_API tsBool tsControl_isSpacer(Control *self) { return has_align(self->align, AlignSpacer); }
TS_API void tsControl_setCreated(Control *self, tsBool created) { self->created = (created != 0); }
TS_API tsBool tsControl_isCreated(Control *self) { return self->created; }
// a control not enabled is hidden from the root's input; a disabled one is seen and takes none
TS_API void tsControl_setEnabled(Control *self, tsBool enabled) { self->enabled = (enabled != 0); }
TS_API tsBool tsControl_isEnabled(Control *self) { return self->enabled; }
TS_API tsBool tsControl_wasEnabled(Control *self) { return self->was_enabled; }
TS_API tsBool tsControl_wasUpdated(Control *self) { return self->was_updated; }
TS_API void tsControl_setDisabled(Control *self, tsBool disabled) { self->disabled = (disabled != 0); }
TS_API tsBool tsControl_isDisabled(Control *self) { return self->disabled; }
TS_API tsBool tsControl_isParentEnabled(Control *self) { return self->isParentEnabled(); }
TS_API tsBool tsControl_isParentDisabled(Control *self) { return self->isParentDisabled(); }
// the root holds no canvas: nothing is drawn
TS_API void *tsControl_getCanvas(Control *self) { (void)self; return nullptr; }
TS_API ControlRoot *tsControl_getRoot_c(Control *self) { return self->root(); }
TS_API ControlPanel *tsControl_getPanel_c(Control *self) {
	for(Control *p = self->parent; p != nullptr; p = p->parent) if(ControlPanel *ret = dynamic_cast<ControlPanel*>(p)) return ret;
	return nullptr;
}
TS_API Control *tsControl_getParent_c(Control *self) { return self->parent; }
// the control goes last under the parent and gets its index there
TS_API uint32_t tsControl_setParent(Control *self, Control *parent) { return parent->adopt(self); }
TS_API uint32_t tsControl_addChild(Control *self, Control *child) { return self->adopt(child); }
TS_API uint32_t tsControl_getNumChildren(Control *self) { return (uint32_t)self->children.size(); }
TS_API Control *tsControl_getChild_cu(Control *self, uint32_t index) { return (index < self->children.size()) ? self->children[index] : nullptr; }
// the child leaves its parent for the child's place at the index; that one is handed back (nullptr past the end)
TS_API Control *tsControl_setChild(Control *self, uint32_t index, Control *child) {
	if(index >= self->children.size()) return nullptr;
	Control *ret = self->children[index];
	ret->parent = nullptr;
	if(child->parent != nullptr) child->parent->remove(child);
	child->parent = self;
	self->children[self->find(ret)] = child;
	return ret;
}
// a raised child is last (over the others, hit first), a lowered one first
TS_API tsBool tsControl_raiseChild(Control *self, Control *child) { return self->remove(child) && self->adopt(child) != ~0u; }
TS_API tsBool tsControl_lowerChild(Control *self, Control *child) {
	if(!self->remove(child)) return false;
	self->children.insert(self->children.begin(), child);
	child->parent = self;
	return true;
}
TS_API tsBool tsControl_removeChild(Control *self, Control *child) { return self->remove(child); }
TS_API void tsControl_releaseChildren(Control *self) {
	for(Control *child : self->children) child->parent = nullptr;
	self->children.clear();
}
TS_API uint32_t tsControl_findChild(Control *self, Control *child) { return self->find(child); }
TS_API tsBool tsControl_isChild(Control *self, Control *child, tsBool hierarchy) { return self->isChild(child, hierarchy != 0); }
TS_API void tsControl_setPosition_fff(Control *self, float x, float y, float z) { self->position = { x, y, z }; }
TS_API void tsControl_setPosition_cV3(Control *self, const Vector3f *position) { self->position = *position; }
TS_API Vector3f tsControl_getPosition(Control *self) { return self->position; }
TS_API float tsControl_getPositionX(Control *self) { return self->position.x; }
TS_API float tsControl_getPositionY(Control *self) { return self->position.y; }
TS_API void tsControl_setOffset_fff(Control *self, float x, float y, float z) { self->offset = { x, y, z }; }
TS_API void tsControl_setOffset_cV3(Control *self, const Vector3f *offset) { self->offset = *offset; }
TS_API Vector3f tsControl_getOffset(Control *self) { return self->offset; }
TS_API float tsControl_getOffsetX(Control *self) { return self->offset.x; }
TS_API float tsControl_getOffsetY(Control *self) { return self->offset.y; }
TS_API void tsControl_setMargin_ffff(Control *self, float left, float right, float bottom, float top) { self->margin = { left, right, bottom, top }; }
TS_API void tsControl_setMargin_cR(Control *self, const Rect *margin) { self->margin = *margin; }
TS_API void tsControl_setMargin_ff(Control *self, float horizontal, float vertical) { self->margin = { horizontal, horizontal, vertical, vertical }; }
TS_API void tsControl_setMargin_f(Control *self, float value) { self->margin = { value, value, value, value }; }
TS_API Rect tsControl_getMargin(Control *self) { return self->margin; }
TS_API void tsControl_setSize_ff(Control *self, float width, float height) { self->size = { width, height }; }
TS_API void tsControl_setSize_cV2(Control *self, const Vector2f *size) { self->size = *size; }
TS_API Vector2f tsControl_getSize(Control *self) { return self->size; }
TS_API float tsControl_getWidth(Control *self) { return self->size.x; }
TS_API float tsControl_getHeight(Control *self) { return self->size.y; }
TS_API Rect tsControl_getRect(Control *self) { return self->rect(); }
// disabled (or under a disabled parent), held down by the root's left button, under its mouse, or none of these
TS_API State tsControl_getState(Control *self) {
	if(self->disabled || self->isParentDisabled()) return StateDisabled;
	ControlRoot *root = self->root();
	if(root != nullptr && root->pressed == self && (root->buttons & ButtonLeft)) return StatePressed;
	if(root != nullptr && root->focused == self) return StateFocused;
	return StateNormal;
}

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
// a left press remembers the control under the mouse, which the mouse then drags (to where the button is
// released); the release over the same control clicks it. A new double click (Left2) and a right press and
// release over the same control click it so. A disabled control takes none of these.
TS_API tsBool tsControlRoot_update(ControlRoot *self) {
	self->visit(true);
	float x = (float)self->x, y = (float)self->y;
	Control *control = self->find(x, y);
	if(control == self) control = nullptr;
	self->focused = control;
	Control *input = (control != nullptr && !control->disabled && !control->isParentDisabled()) ? control : nullptr;
	uint32_t pressed = self->buttons & ~self->old_buttons, released = self->old_buttons & ~self->buttons;
	if(pressed & ButtonLeft) {
		self->pressed = input;
		if(input != nullptr) { input->events.pressed = true; input->press(x, y); }
	} else if(self->pressed != nullptr) self->pressed->drag(x, y);
	if((released & ButtonLeft) && self->pressed != nullptr) {
		Control *pressed_control = self->pressed;
		self->pressed = nullptr;
		pressed_control->events.released = true;
		pressed_control->release(x, y);
		if(pressed_control == input) { input->events.clicked = true; input->click(); }
	}
	if((pressed & ButtonLeft2) && input != nullptr) input->click2();
	if(pressed & ButtonRight) self->right_pressed = input;
	if((released & ButtonRight) && self->right_pressed != nullptr && self->right_pressed == input) input->clickRight();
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

// the drawn elements: nothing is drawn, so a control holds no canvas element
#define TS_CONTROL_CANVAS(CLASS, ELEMENT) TS_API void *ts##CLASS##_getCanvas##ELEMENT(CLASS *self) { (void)self; return nullptr; }

// the mouse callbacks of a rect and a button
#define TS_CONTROL_CLICKS(CLASS) \
	TS_API void ts##CLASS##_setPressedCallback(CLASS *self, PointFunc func, void *data) { self->clicks.pressed = { func, data }; } \
	TS_API void ts##CLASS##_setReleasedCallback(CLASS *self, PointFunc func, void *data) { self->clicks.released = { func, data }; } \
	TS_API void ts##CLASS##_setClickedCallback(CLASS *self, ControlFunc func, void *data) { self->clicks.clicked = { func, data }; }

// the shape of a rect, a button and a group
#define TS_CONTROL_STYLES(CLASS) \
	TS_API void ts##CLASS##_setStrokeStyle(CLASS *self, const StrokeStyle *style) { self->shape.stroke = *style; } \
	TS_API StrokeStyle ts##CLASS##_getStrokeStyle_c(CLASS *self) { return self->shape.stroke; } \
	TS_API StrokeStyle ts##CLASS##_getStrokeStyleConst(CLASS *self) { return self->shape.stroke; } \
	TS_API void ts##CLASS##_setGradientStyle(CLASS *self, const GradientStyle *style) { self->shape.gradient = *style; } \
	TS_API GradientStyle ts##CLASS##_getGradientStyle_c(CLASS *self) { return self->shape.gradient; } \
	TS_API GradientStyle ts##CLASS##_getGradientStyleConst(CLASS *self) { return self->shape.gradient; }

// the columns of a panel, a group and an area
#define TS_CONTROL_LAYOUT(CLASS) \
	TS_API void ts##CLASS##_setColumns(CLASS *self, uint32_t columns) { self->layout.columns = columns; } \
	TS_API uint32_t ts##CLASS##_getColumns(CLASS *self) { return self->layout.columns; } \
	TS_API void ts##CLASS##_setSpacing_ff(CLASS *self, float x, float y) { self->layout.spacing = { x, y }; } \
	TS_API void ts##CLASS##_setSpacing_cV2(CLASS *self, const Vector2f *spacing) { self->layout.spacing = *spacing; } \
	TS_API Vector2f ts##CLASS##_getSpacing(CLASS *self) { return self->layout.spacing; } \
	TS_API void ts##CLASS##_setColumnRatio(CLASS *self, uint32_t index, float ratio) { self->layout.setRatio(index, ratio); } \
	TS_API float ts##CLASS##_getColumnRatio(CLASS *self, uint32_t index) { return self->layout.getRatio(index); } \
	TS_API Vector2f ts##CLASS##_getControlsSize(CLASS *self) { return self->controlsSize(); }

// ControlRect
TS_API ControlRect *tsControlRect_new() { return new ControlRect(); }
TS_API ControlRect *tsControlRect_new_Cs(Control **parent, const char *name) {
	ControlRect *ret = create(parent, new ControlRect());
	ret->texture_name = ts_str(name);
	return ret;
}
TS_API ControlRect *tsControlRect_new_C(Control **parent) { return tsControlRect_new_Cs(parent, nullptr); }
TS_API ControlRect *tsControlRect_new_CT(Control **parent, const void *texture) {
	ControlRect *ret = tsControlRect_new_Cs(parent, nullptr);
	ret->texture = texture;
	return ret;
}
TS_API ControlRect *tsControlRect_new_CCEM(Control **parent, uint32_t mode) {
	ControlRect *ret = tsControlRect_new_Cs(parent, nullptr);
	ret->shape.mode = mode;
	return ret;
}
TS_API tsBool tsControlRect_isValidPtr(ControlRect *self) { return self != nullptr; }
TS_POINTER(ControlRect, ControlRect)
TS_DERIVED(ControlRect, ControlRect, Control)
TS_DYNAMIC_CAST(ControlRect, ControlRect, Control)
TS_DELETE(ControlRect)
TS_API tsBool tsControlRect_isOwnerPtr(ControlRect *self) { (void)self; return false; }
TS_API void tsControlRect_setCallback(ControlRect *self, tsBool callback) { self->callback = (callback != 0); }
TS_API tsBool tsControlRect_getCallback(ControlRect *self) { return self->callback; }
TS_API void tsControlRect_setFullscreen(ControlRect *self, tsBool fullscreen) { self->fullscreen = (fullscreen != 0); }
TS_API tsBool tsControlRect_isFullscreen(ControlRect *self) { return self->fullscreen; }
TS_API void tsControlRect_setMode(ControlRect *self, uint32_t mode) { self->shape.mode = mode; }
TS_API uint32_t tsControlRect_getMode(ControlRect *self) { return self->shape.mode; }
TS_API void tsControlRect_setPipeline_P(ControlRect *self, const void *pipeline) { self->pipeline = pipeline; }
// nothing is drawn: the draw callback is never called
TS_API void tsControlRect_setPipeline_PcCEDC(ControlRect *self, const void *pipeline, void *func, void *data) { (void)func; (void)data; self->pipeline = pipeline; }
TS_API const void *tsControlRect_getPipeline(ControlRect *self) { return self->pipeline; }
TS_API void tsControlRect_setRadius(ControlRect *self, float radius) { self->shape.radius = radius; }
TS_API float tsControlRect_getRadius(ControlRect *self) { return self->shape.radius; }
TS_API void tsControlRect_setColor_cC(ControlRect *self, const Color *color) { self->shape.color = *color; }
TS_API void tsControlRect_setColor_ffff(ControlRect *self, float r, float g, float b, float a) { self->shape.color = { r, g, b, a }; }
TS_API Color tsControlRect_getColor(ControlRect *self) { return self->shape.color; }
TS_CONTROL_STYLES(ControlRect)
TS_API void tsControlRect_setMipmap(ControlRect *self, float mipmap) { self->mipmap = mipmap; }
TS_API float tsControlRect_getMipmap(ControlRect *self) { return self->mipmap; }
TS_API void tsControlRect_setFilter(ControlRect *self, uint32_t filter) { self->filter = filter; }
TS_API uint32_t tsControlRect_getFilter(ControlRect *self) { return self->filter; }
TS_API void tsControlRect_setAnisotropy(ControlRect *self, uint32_t anisotropy) { self->anisotropy = anisotropy; }
TS_API uint32_t tsControlRect_getAnisotropy(ControlRect *self) { return self->anisotropy; }
TS_API void tsControlRect_setWrapMode(ControlRect *self, uint32_t mode) { self->wrap_mode = mode; }
TS_API uint32_t tsControlRect_getWrapMode(ControlRect *self) { return self->wrap_mode; }
TS_API void tsControlRect_setBlend(ControlRect *self, uint32_t op, uint32_t src, uint32_t dest) { self->blend_op = op; self->blend_src = src; self->blend_dest = dest; }
TS_API uint32_t tsControlRect_getBlendOp(ControlRect *self) { return self->blend_op; }
TS_API uint32_t tsControlRect_getBlendSrcFunc(ControlRect *self) { return self->blend_src; }
TS_API uint32_t tsControlRect_getBlendDestFunc(ControlRect *self) { return self->blend_dest; }
TS_API void tsControlRect_setTexture(ControlRect *self, const void *texture, tsBool linear) { self->texture = texture; self->texture_linear = (linear != 0); }
TS_API const void *tsControlRect_getTexture(ControlRect *self) { return self->texture; }
TS_API tsBool tsControlRect_getTextureLinear(ControlRect *self) { return self->texture_linear; }
TS_API void tsControlRect_setTextureName_s(ControlRect *self, const char *name) { self->texture_name = ts_str(name); }
TS_API void tsControlRect_setTextureName_cS(ControlRect *self, const String *name) { tsControlRect_setTextureName_s(self, ts_cstr(name)); }
TS_API const char *tsControlRect_getTextureName(ControlRect *self) { return ts_ret(self->texture_name); }
TS_API void tsControlRect_setTextureScale(ControlRect *self, float scale_x, float scale_y) { self->texture_scale = { scale_x, scale_y }; }
TS_API float tsControlRect_getTextureScaleX(ControlRect *self) { return self->texture_scale.x; }
TS_API float tsControlRect_getTextureScaleY(ControlRect *self) { return self->texture_scale.y; }
TS_API void tsControlRect_setTextureFlip(ControlRect *self, tsBool flip_x, tsBool flip_y) { self->flip_x = (flip_x != 0); self->flip_y = (flip_y != 0); }
TS_API tsBool tsControlRect_getTextureFlipX(ControlRect *self) { return self->flip_x; }
TS_API tsBool tsControlRect_getTextureFlipY(ControlRect *self) { return self->flip_y; }
TS_API void tsControlRect_setTextureProj(ControlRect *self, tsBool projection) { self->projection = (projection != 0); }
TS_API tsBool tsControlRect_getTextureProj(ControlRect *self) { return self->projection; }
TS_API void tsControlRect_setTexCoord_ffff(ControlRect *self, float left, float right, float bottom, float top) { self->texcoord = { left, right, bottom, top }; }
TS_API void tsControlRect_setTexCoord_cR(ControlRect *self, const Rect *texcoord) { self->texcoord = *texcoord; }
TS_API Rect tsControlRect_getTexCoord(ControlRect *self) { return self->texcoord; }
TS_CONTROL_CLICKS(ControlRect)
TS_API void tsControlRect_setClicked2Callback(ControlRect *self, ControlFunc func, void *data) { self->clicks.clicked2 = { func, data }; }
TS_API void tsControlRect_setClickedRightCallback(ControlRect *self, ControlFunc func, void *data) { self->clicks.clicked_right = { func, data }; }
TS_CONTROL_CANVAS(ControlRect, Rect)
TS_CONTROL_CANVAS(ControlRect, Mesh)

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
TS_CONTROL_LAYOUT(ControlPanel)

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
TS_API void tsControlDialog_setConstrained(ControlDialog *self, tsBool constrained) { self->constrained = (constrained != 0); }
TS_API tsBool tsControlDialog_isConstrained(ControlDialog *self) { return self->constrained; }
TS_API void tsControlDialog_setResizable(ControlDialog *self, tsBool resizable) { self->resizable = (resizable != 0); }
TS_API tsBool tsControlDialog_isResizable(ControlDialog *self) { return self->resizable; }
TS_API void tsControlDialog_setResizeArea(ControlDialog *self, float area) { self->resize_area = area; }
TS_API float tsControlDialog_getResizeArea(ControlDialog *self) { return self->resize_area; }
// the edges the last press took within the resize area
TS_API uint32_t tsControlDialog_getResizeAlign(ControlDialog *self) { return self->resize_align; }
TS_API tsBool tsControlDialog_hasResizeAlign(ControlDialog *self, uint32_t align) { return has_align(self->resize_align, align); }
TS_API tsBool tsControlDialog_hasResizeAligns(ControlDialog *self, uint32_t aligns) { return has_aligns(self->resize_align, aligns); }
TS_API void tsControlDialog_setMousePosition(ControlDialog *self, const Vector2f *position) { self->mouse = *position; }
TS_API Vector2f tsControlDialog_getMousePosition(ControlDialog *self) { return self->mouse; }
TS_API void tsControlDialog_setUpdatedCallback(ControlDialog *self, ControlFunc func, void *data) { self->updated = { func, data }; }
TS_API tsBool tsControlDialog_isUpdated(ControlDialog *self) { return self->events.updated; }

// ControlWindow
TS_API ControlWindow *tsControlWindow_new() { return new ControlWindow(); }
TS_API ControlWindow *tsControlWindow_new_CRWWuff(Control **root, const void *parent, const void *window, uint32_t columns, float x, float y) {
	ControlWindow *ret = create(root, new ControlWindow(columns, x, y));
	ret->parent_window = parent;
	ret->dialog_window = window;
	return ret;
}
TS_API ControlWindow *tsControlWindow_new_CRWW(Control **root, const void *parent, const void *window) { return tsControlWindow_new_CRWWuff(root, parent, window, 1, 0.0f, 0.0f); }
TS_API ControlWindow *tsControlWindow_new_CRWWu(Control **root, const void *parent, const void *window, uint32_t columns) { return tsControlWindow_new_CRWWuff(root, parent, window, columns, 0.0f, 0.0f); }
TS_API tsBool tsControlWindow_isValidPtr(ControlWindow *self) { return self != nullptr; }
TS_POINTER(ControlWindow, ControlWindow)
TS_DERIVED(ControlWindow, ControlWindow, ControlDialog)
TS_DYNAMIC_CAST(ControlWindow, ControlWindow, ControlDialog)
TS_DELETE(ControlWindow)
TS_API tsBool tsControlWindow_isOwnerPtr(ControlWindow *self) { (void)self; return false; }
TS_API const void *tsControlWindow_getParentWindow(ControlWindow *self) { return self->parent_window; }
TS_API const void *tsControlWindow_getDialogWindow(ControlWindow *self) { return self->dialog_window; }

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
TS_API void tsControlButton_setBackground(ControlButton *self, tsBool background) { self->shape.background = (background != 0); }
TS_API tsBool tsControlButton_getBackground(ControlButton *self) { return self->shape.background; }
TS_API void tsControlButton_setButtonMode(ControlButton *self, uint32_t mode) { self->shape.mode = mode; }
TS_API uint32_t tsControlButton_getButtonMode(ControlButton *self) { return self->shape.mode; }
TS_API void tsControlButton_setButtonRadius(ControlButton *self, float radius) { self->shape.radius = radius; }
TS_API float tsControlButton_getButtonRadius(ControlButton *self) { return self->shape.radius; }
TS_API void tsControlButton_setButtonColor(ControlButton *self, const Color *color) { self->shape.color = *color; }
TS_API Color tsControlButton_getButtonColor(ControlButton *self) { return self->shape.color; }
TS_CONTROL_STYLES(ControlButton)
TS_CONTROL_CLICKS(ControlButton)
TS_API tsBool tsControlButton_isPressed(ControlButton *self) { return self->events.pressed; }
TS_API tsBool tsControlButton_isReleased(ControlButton *self) { return self->events.released; }
TS_API tsBool tsControlButton_isClicked(ControlButton *self) { return self->events.clicked; }
TS_CONTROL_CANVAS(ControlButton, Rect)
TS_CONTROL_CANVAS(ControlButton, Mesh)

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
TS_API void tsControlCheck_setCheckText_s(ControlCheck *self, const char *text) { self->check_text = ts_str(text); }
TS_API void tsControlCheck_setCheckText_cS(ControlCheck *self, const String *text) { tsControlCheck_setCheckText_s(self, ts_cstr(text)); }
TS_API const char *tsControlCheck_getCheckText(ControlCheck *self) { return ts_ret(self->check_text); }
TS_API void tsControlCheck_setCheckColor(ControlCheck *self, const Color *color) { self->check_color = *color; }
TS_API Color tsControlCheck_getCheckColor(ControlCheck *self) { return self->check_color; }
TS_API void tsControlCheck_setCheckedColor(ControlCheck *self, const Color *color) { self->checked_color = *color; }
TS_API Color tsControlCheck_getCheckedColor(ControlCheck *self) { return self->checked_color; }
// a switch set with the callback flag calls the clicked callback
TS_API void tsControlCheck_setChecked(ControlCheck *self, tsBool checked, tsBool callback) { self->set(checked != 0, callback != 0); }
TS_API tsBool tsControlCheck_switchChecked(ControlCheck *self, tsBool callback) {
	self->set(!self->checked, callback != 0);
	return self->checked;
}
TS_API tsBool tsControlCheck_isChecked(ControlCheck *self) { return self->checked; }
TS_API void tsControlCheck_setClickedCallback(ControlCheck *self, ControlFunc func, void *data) { self->clicked = { func, data }; }
TS_API tsBool tsControlCheck_isClicked(ControlCheck *self) { return self->events.clicked; }
TS_CONTROL_CANVAS(ControlCheck, Mesh)

// ControlCombo
TS_API ControlCombo *tsControlCombo_new() { return new ControlCombo(); }
TS_API ControlCombo *tsControlCombo_new_C(Control **parent) { return create(parent, new ControlCombo()); }
TS_API tsBool tsControlCombo_isValidPtr(ControlCombo *self) { return self != nullptr; }
TS_POINTER(ControlCombo, ControlCombo)
TS_DERIVED(ControlCombo, ControlCombo, ControlText)
TS_DYNAMIC_CAST(ControlCombo, ControlCombo, ControlText)
TS_DELETE(ControlCombo)
TS_API tsBool tsControlCombo_isOwnerPtr(ControlCombo *self) { (void)self; return false; }
TS_API void tsControlCombo_setTextEnabled(ControlCombo *self, tsBool enabled) { self->text_enabled = (enabled != 0); }
TS_API tsBool tsControlCombo_isTextEnabled(ControlCombo *self) { return self->text_enabled; }
TS_API void tsControlCombo_setMultiSelection(ControlCombo *self, tsBool multi_selection) { self->multi_selection = (multi_selection != 0); }
TS_API tsBool tsControlCombo_isMultiSelection(ControlCombo *self) { return self->multi_selection; }
TS_API void tsControlCombo_setComboText_s(ControlCombo *self, const char *text) { self->combo_text = ts_str(text); }
TS_API void tsControlCombo_setComboText_cS(ControlCombo *self, const String *text) { tsControlCombo_setComboText_s(self, ts_cstr(text)); }
TS_API const char *tsControlCombo_getComboText(ControlCombo *self) { return ts_ret(self->combo_text); }
TS_API void tsControlCombo_setComboColor(ControlCombo *self, const Color *color) { self->combo_color = *color; }
TS_API Color tsControlCombo_getComboColor(ControlCombo *self) { return self->combo_color; }
TS_API void tsControlCombo_setItemsSpacing(ControlCombo *self, float spacing) { self->items_spacing = spacing; }
TS_API float tsControlCombo_getItemsSpacing(ControlCombo *self) { return self->items_spacing; }
TS_API void tsControlCombo_clearItems(ControlCombo *self) {
	self->items.clear();
	self->current = ~0u;
}
TS_API uint32_t tsControlCombo_addItem_s(ControlCombo *self, const char *text) {
	self->items.push_back(ComboItem { ts_str(text) });
	return (uint32_t)self->items.size() - 1;
}
TS_API uint32_t tsControlCombo_addItem_cS(ControlCombo *self, const String *text) { return tsControlCombo_addItem_s(self, ts_cstr(text)); }
// the item goes in before the item at the index (at the end past it); the current item stays current
TS_API void tsControlCombo_addItem_us(ControlCombo *self, uint32_t index, const char *text) {
	index = std::min(index, (uint32_t)self->items.size());
	self->items.insert(self->items.begin() + index, ComboItem { ts_str(text) });
	if(self->current != ~0u && self->current >= index) self->current++;
}
TS_API void tsControlCombo_addItem_ucS(ControlCombo *self, uint32_t index, const String *text) { tsControlCombo_addItem_us(self, index, ts_cstr(text)); }
// the items after it move up; a current item removed leaves none current
TS_API void tsControlCombo_removeItem(ControlCombo *self, uint32_t index) {
	if(index >= self->items.size()) return;
	self->items.erase(self->items.begin() + index);
	if(self->current == index) self->current = ~0u;
	else if(self->current != ~0u && self->current > index) self->current--;
}
TS_API uint32_t tsControlCombo_getNumItems(ControlCombo *self) { return (uint32_t)self->items.size(); }
TS_API void tsControlCombo_setItemSelected(ControlCombo *self, uint32_t index, tsBool selected) { if(ComboItem *item = self->get(index)) item->selected = (selected != 0); }
TS_API tsBool tsControlCombo_isItemSelected(ControlCombo *self, uint32_t index) { ComboItem *item = self->get(index); return item && item->selected; }
TS_API tsBool tsControlCombo_switchItemSelected(ControlCombo *self, uint32_t index) { ComboItem *item = self->get(index); return item && (item->selected = !item->selected); }
TS_API void tsControlCombo_setItemText_us(ControlCombo *self, uint32_t index, const char *text) { if(ComboItem *item = self->get(index)) item->text = ts_str(text); }
TS_API void tsControlCombo_setItemText_ucS(ControlCombo *self, uint32_t index, const String *text) { tsControlCombo_setItemText_us(self, index, ts_cstr(text)); }
TS_API const char *tsControlCombo_getItemText(ControlCombo *self, uint32_t index) { ComboItem *item = self->get(index); return ts_ret(item ? item->text : std::string()); }
TS_API void tsControlCombo_setItemColor(ControlCombo *self, uint32_t index, const Color *color) { if(ComboItem *item = self->get(index)) item->color = *color; }
TS_API Color tsControlCombo_getItemColor(ControlCombo *self, uint32_t index) { ComboItem *item = self->get(index); return item ? item->color : Color { }; }
TS_API uint32_t tsControlCombo_findItemText_cs(ControlCombo *self, const char *text) {
	std::string str = ts_str(text);
	auto it = std::find_if(self->items.begin(), self->items.end(), [&](const ComboItem &item) { return item.text == str; });
	return (it != self->items.end()) ? (uint32_t)(it - self->items.begin()) : ~0u;
}
TS_API uint32_t tsControlCombo_findItemText_ccS(ControlCombo *self, const String *text) { return tsControlCombo_findItemText_cs(self, ts_cstr(text)); }
// a new current item set with the callback flag calls the changed callback
TS_API void tsControlCombo_setCurrentIndex(ControlCombo *self, uint32_t index, tsBool callback) {
	if(index >= self->items.size() || index == self->current) return;
	self->current = index;
	if(callback) changed_event(self, self->changed);
}
TS_API uint32_t tsControlCombo_getCurrentIndex(ControlCombo *self) { return self->current; }
// the item of the text becomes current; false when no item has the text
TS_API tsBool tsControlCombo_setCurrentText_sb(ControlCombo *self, const char *text, tsBool callback) {
	uint32_t index = tsControlCombo_findItemText_cs(self, text);
	tsControlCombo_setCurrentIndex(self, index, callback);
	return index != ~0u;
}
TS_API tsBool tsControlCombo_setCurrentText_cSb(ControlCombo *self, const String *text, tsBool callback) { return tsControlCombo_setCurrentText_sb(self, ts_cstr(text), callback); }
TS_API const char *tsControlCombo_getCurrentText(ControlCombo *self) { return tsControlCombo_getItemText(self, self->current); }
TS_API void tsControlCombo_setClickedCallback(ControlCombo *self, ControlFunc func, void *data) { self->clicked = { func, data }; }
TS_API tsBool tsControlCombo_isClicked(ControlCombo *self) { return self->events.clicked; }
TS_API void tsControlCombo_setChangedCallback(ControlCombo *self, ControlFunc func, void *data) { self->changed = { func, data }; }
TS_API tsBool tsControlCombo_isChanged(ControlCombo *self) { return self->events.changed; }
TS_CONTROL_CANVAS(ControlCombo, Mesh)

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
TS_API void tsControlEdit_setFrame(ControlEdit *self, tsBool frame) { self->frame = (frame != 0); }
TS_API tsBool tsControlEdit_getFrame(ControlEdit *self) { return self->frame; }
TS_API void tsControlEdit_setBackground(ControlEdit *self, tsBool background) { self->background = (background != 0); }
TS_API tsBool tsControlEdit_getBackground(ControlEdit *self) { return self->background; }
TS_API void tsControlEdit_setEditColor(ControlEdit *self, const Color *color) { self->edit_color = *color; }
TS_API Color tsControlEdit_getEditColor(ControlEdit *self) { return self->edit_color; }
TS_API void tsControlEdit_setEditMode(ControlEdit *self, uint32_t mode) { self->mode = mode; }
TS_API uint32_t tsControlEdit_getEditMode(ControlEdit *self) { return self->mode; }
TS_API void tsControlEdit_setPasswordCode(ControlEdit *self, uint32_t code) { self->password_code = code; }
TS_API uint32_t tsControlEdit_getPasswordCode(ControlEdit *self) { return self->password_code; }
// the text's code points, which the binding copies
TS_API uint32_t tsControlEdit_getNumCodes(ControlEdit *self) { return utf8_length(self->text); }
TS_API const uint32_t *tsControlEdit_getCodes(ControlEdit *self) {
	self->codes = utf8_codes(self->text);
	return self->codes.data();
}
// the selection runs between the current and the selection index (~0u: no selection)
TS_API void tsControlEdit_setCurrentIndex(ControlEdit *self, uint32_t index, uint32_t selection_index) {
	uint32_t length = utf8_length(self->text);
	self->current = std::min(index, length);
	self->selection = (selection_index == ~0u) ? self->current : std::min(selection_index, length);
}
TS_API uint32_t tsControlEdit_getCurrentIndex(ControlEdit *self) { return self->current; }
TS_API uint32_t tsControlEdit_getSelectionIndex(ControlEdit *self) { return self->selection; }
// the whole text selected (from the current index to its end with current), the changed callback called with changed
TS_API void tsControlEdit_setSelection(ControlEdit *self, tsBool current, tsBool changed) {
	uint32_t length = utf8_length(self->text);
	self->selection = (current) ? std::min(self->current, length) : 0;
	self->current = length;
	if(changed) changed_event(self, self->changed);
}
TS_API void tsControlEdit_clearSelection(ControlEdit *self) { self->selection = self->current; }
TS_API const char *tsControlEdit_getSelectedText(ControlEdit *self) {
	size_t begin = utf8_offset(self->text, std::min(self->current, self->selection));
	size_t end = utf8_offset(self->text, std::max(self->current, self->selection));
	return ts_ret(self->text.substr(begin, end - begin));
}
// a key (Control.Key) or a typed code: true when the edit took it
TS_API tsBool tsControlEdit_updateKeyboard(ControlEdit *self, ControlRoot *root, uint32_t key, uint32_t code) { (void)root; return self->key(key, code); }
TS_API void tsControlEdit_setClickedCallback(ControlEdit *self, ControlFunc func, void *data) { self->clicked = { func, data }; }
TS_API tsBool tsControlEdit_isClicked(ControlEdit *self) { return self->events.clicked; }
TS_API void tsControlEdit_setChangedCallback(ControlEdit *self, ControlFunc func, void *data) { self->changed = { func, data }; }
TS_API tsBool tsControlEdit_isChanged(ControlEdit *self) { return self->events.changed; }
TS_API void tsControlEdit_setReturnedCallback(ControlEdit *self, ControlFunc func, void *data) { self->returned = { func, data }; }
TS_API tsBool tsControlEdit_isReturned(ControlEdit *self) { return self->events.returned; }
TS_CONTROL_CANVAS(ControlEdit, Mesh)

// ControlSlider
TS_API ControlSlider *tsControlSlider_new() { return new ControlSlider(); }
TS_API void tsControlSlider_setRange(ControlSlider *self, double min, double max, tsBool exponent);
TS_API ControlSlider *tsControlSlider_new_Csuf64f64f64(Control **parent, const char *text, uint32_t digits, double value, double min, double max) {
	ControlSlider *ret = create(parent, new ControlSlider(text));
	ret->digits = digits;
	ret->value = value;
	tsControlSlider_setRange(ret, min, max, 0);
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
TS_API void tsControlSlider_setConstrained(ControlSlider *self, tsBool constrained) { self->constrained = (constrained != 0); }
TS_API tsBool tsControlSlider_isConstrained(ControlSlider *self) { return self->constrained; }
TS_API void tsControlSlider_setTextEnabled(ControlSlider *self, tsBool enabled) { self->text_enabled = (enabled != 0); }
TS_API tsBool tsControlSlider_isTextEnabled(ControlSlider *self) { return self->text_enabled; }
TS_API void tsControlSlider_setSliderColor(ControlSlider *self, const Color *color) { self->slider_color = *color; }
TS_API Color tsControlSlider_getSliderColor(ControlSlider *self) { return self->slider_color; }
TS_API void tsControlSlider_setDigits(ControlSlider *self, uint32_t digits) { self->digits = digits; }
TS_API uint32_t tsControlSlider_getDigits(ControlSlider *self) { return self->digits; }
TS_API void tsControlSlider_setStep(ControlSlider *self, double step) { self->step = step; }
TS_API double tsControlSlider_getStep(ControlSlider *self) { return self->step; }
TS_API void tsControlSlider_setBase(ControlSlider *self, double base) { self->base = base; }
TS_API double tsControlSlider_getBase(ControlSlider *self) { return self->base; }
TS_API void tsControlSlider_setFormat_s(ControlSlider *self, const char *format) { self->format = ts_str(format); }
TS_API void tsControlSlider_setFormat_cS(ControlSlider *self, const String *format) { tsControlSlider_setFormat_s(self, ts_cstr(format)); }
TS_API const char *tsControlSlider_getFormat(ControlSlider *self) { return ts_ret(self->format); }
// nothing is drawn: the value is never formatted, so the format callback is never called
TS_API void tsControlSlider_setFormatCallback(ControlSlider *self, void *func, void *data) { (void)self; (void)func; (void)data; }
TS_API void tsControlSlider_setHandleSize(ControlSlider *self, float size) { self->handle_size = size; }
TS_API float tsControlSlider_getHandleSize(ControlSlider *self) { return self->handle_size; }
// the value stays in the range; a changed value set with its callback calls it (the stand-in keeps no exponent)
TS_API void tsControlSlider_setValue(ControlSlider *self, double value, tsBool callback, tsBool exponent) { (void)exponent; self->set(value, callback != 0); }
TS_API double tsControlSlider_getValue(ControlSlider *self, tsBool exponent) { (void)exponent; return self->value; }
TS_API float tsControlSlider_getValuef32(ControlSlider *self, tsBool exponent) { return (float)tsControlSlider_getValue(self, exponent); }
TS_API int32_t tsControlSlider_getValuei32(ControlSlider *self, tsBool exponent) { return (int32_t)std::lround(tsControlSlider_getValue(self, exponent)); }
TS_API uint32_t tsControlSlider_getValueu32(ControlSlider *self, tsBool exponent) { return (uint32_t)std::llround(tsControlSlider_getValue(self, exponent)); }
// a new range takes the value into it
TS_API void tsControlSlider_setRange(ControlSlider *self, double min, double max, tsBool exponent) {
	(void)exponent;
	self->min = std::min(min, max);
	self->max = std::max(min, max);
	self->value = self->clamp(self->value);
}
TS_API double tsControlSlider_getMinRange(ControlSlider *self, tsBool exponent) { (void)exponent; return self->min; }
TS_API double tsControlSlider_getMaxRange(ControlSlider *self, tsBool exponent) { (void)exponent; return self->max; }
TS_API void tsControlSlider_setChangedCallback(ControlSlider *self, ControlFunc func, void *data) { self->changed = { func, data }; }
TS_API void tsControlSlider_setPressedCallback(ControlSlider *self, ControlFunc func, void *data) { self->pressed = { func, data }; }
TS_API void tsControlSlider_setReleasedCallback(ControlSlider *self, ControlFunc func, void *data) { self->released = { func, data }; }
TS_API void tsControlSlider_setClickedCallback(ControlSlider *self, ControlFunc func, void *data) { self->clicked = { func, data }; }
TS_API void tsControlSlider_setClicked2Callback(ControlSlider *self, ControlFunc func, void *data) { self->clicked2 = { func, data }; }
TS_API void tsControlSlider_setClickedRightCallback(ControlSlider *self, ControlFunc func, void *data) { self->clicked_right = { func, data }; }
TS_API tsBool tsControlSlider_isPressed(ControlSlider *self) { return self->events.pressed; }
TS_API tsBool tsControlSlider_isReleased(ControlSlider *self) { return self->events.released; }
TS_API tsBool tsControlSlider_isClicked(ControlSlider *self) { return self->events.clicked; }
TS_API tsBool tsControlSlider_isChanged(ControlSlider *self, tsBool clear) { return take(self->events.changed, clear); }
TS_CONTROL_CANVAS(ControlSlider, Mesh)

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
// the stand-in draws no arrows: the text flag changes no text
TS_API void tsControlScroll_setVertical(ControlScroll *self, tsBool vertical, tsBool text) { (void)text; self->vertical = (vertical != 0); }
TS_API tsBool tsControlScroll_isVertical(ControlScroll *self) { return self->vertical; }
TS_API tsBool tsControlScroll_isHorizontal(ControlScroll *self) { return !self->vertical; }
TS_API void tsControlScroll_setPrevText_s(ControlScroll *self, const char *text) { self->prev_text = ts_str(text); }
TS_API void tsControlScroll_setPrevText_cS(ControlScroll *self, const String *text) { tsControlScroll_setPrevText_s(self, ts_cstr(text)); }
TS_API const char *tsControlScroll_getPrevText(ControlScroll *self) { return ts_ret(self->prev_text); }
TS_API void tsControlScroll_setNextText_s(ControlScroll *self, const char *text) { self->next_text = ts_str(text); }
TS_API void tsControlScroll_setNextText_cS(ControlScroll *self, const String *text) { tsControlScroll_setNextText_s(self, ts_cstr(text)); }
TS_API const char *tsControlScroll_getNextText(ControlScroll *self) { return ts_ret(self->next_text); }
TS_API void tsControlScroll_setScrollColor(ControlScroll *self, const Color *color) { self->scroll_color = *color; }
TS_API Color tsControlScroll_getScrollColor(ControlScroll *self) { return self->scroll_color; }
TS_API void tsControlScroll_setStep(ControlScroll *self, double step) { self->step = step; }
TS_API double tsControlScroll_getStep(ControlScroll *self) { return self->step; }
// the value stays in the range less the frame; a changed value set with its callback calls it
TS_API void tsControlScroll_setValue(ControlScroll *self, double value, tsBool callback) { self->set(value, callback != 0); }
TS_API double tsControlScroll_getValue(ControlScroll *self) { return self->value; }
TS_API void tsControlScroll_setFrame(ControlScroll *self, double frame) { self->frame = frame; self->value = self->clamp(self->value); }
TS_API double tsControlScroll_getFrame(ControlScroll *self) { return self->frame; }
TS_API void tsControlScroll_setRange(ControlScroll *self, double range) { self->range = range; self->value = self->clamp(self->value); }
TS_API double tsControlScroll_getRange(ControlScroll *self) { return self->range; }
TS_API void tsControlScroll_setFrameAlign(ControlScroll *self, uint32_t align) { self->frame_align = align; }
TS_API uint32_t tsControlScroll_getFrameAlign(ControlScroll *self) { return self->frame_align; }
TS_API tsBool tsControlScroll_hasFrameAlign(ControlScroll *self, uint32_t align) { return has_align(self->frame_align, align); }
TS_API tsBool tsControlScroll_hasFrameAligns(ControlScroll *self, uint32_t aligns) { return has_aligns(self->frame_align, aligns); }
TS_API void tsControlScroll_setClickedCallback(ControlScroll *self, ControlFunc func, void *data) { self->clicked = { func, data }; }
TS_API tsBool tsControlScroll_isClicked(ControlScroll *self) { return self->events.clicked; }
TS_API void tsControlScroll_setChangedCallback(ControlScroll *self, ControlFunc func, void *data) { self->changed = { func, data }; }
TS_API tsBool tsControlScroll_isChanged(ControlScroll *self, tsBool clear) { return take(self->events.changed, clear); }
TS_CONTROL_CANVAS(ControlScroll, Mesh)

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
TS_API void tsControlSplit_setAbsolute(ControlSplit *self, tsBool absolute) { self->absolute = (absolute != 0); }
TS_API tsBool tsControlSplit_isAbsolute(ControlSplit *self) { return self->absolute; }
TS_API void tsControlSplit_setVertical(ControlSplit *self, tsBool vertical) { self->vertical = (vertical != 0); }
TS_API tsBool tsControlSplit_isVertical(ControlSplit *self) { return self->vertical; }
TS_API tsBool tsControlSplit_isHorizontal(ControlSplit *self) { return !self->vertical; }
TS_API void tsControlSplit_setValue(ControlSplit *self, float value) { self->value = value; }
TS_API float tsControlSplit_getValue(ControlSplit *self) { return self->value; }
TS_API void tsControlSplit_setHandleSize(ControlSplit *self, float size) { self->handle_size = size; }
TS_API float tsControlSplit_getHandleSize(ControlSplit *self) { return self->handle_size; }
TS_API Vector2f tsControlSplit_getControlsSize(ControlSplit *self) { return self->controlsSize(); }

// ControlTree
TS_API ControlTree *tsControlTree_new() { return new ControlTree(); }
TS_API ControlTree *tsControlTree_new_C(Control **parent) { return create(parent, new ControlTree()); }
TS_API tsBool tsControlTree_isValidPtr(ControlTree *self) { return self != nullptr; }
TS_POINTER(ControlTree, ControlTree)
TS_DERIVED(ControlTree, ControlTree, ControlText)
TS_DYNAMIC_CAST(ControlTree, ControlTree, ControlText)
TS_DELETE(ControlTree)
TS_API tsBool tsControlTree_isOwnerPtr(ControlTree *self) { (void)self; return false; }
TS_API void tsControlTree_setSelectable(ControlTree *self, bool selectable) { self->selectable = selectable; }
TS_API bool tsControlTree_isSelectable(ControlTree *self) { return self->selectable; }
TS_API void tsControlTree_setMultiSelection(ControlTree *self, bool multi_selection) { self->multi_selection = multi_selection; }
TS_API bool tsControlTree_isMultiSelection(ControlTree *self) { return self->multi_selection; }
TS_API void tsControlTree_setFoldedText_s(ControlTree *self, const char *text) { self->folded_text = ts_str(text); }
TS_API void tsControlTree_setFoldedText_cS(ControlTree *self, const String *text) { tsControlTree_setFoldedText_s(self, ts_cstr(text)); }
TS_API const char *tsControlTree_getFoldedText(ControlTree *self) { return ts_ret(self->folded_text); }
TS_API void tsControlTree_setExpandedText_s(ControlTree *self, const char *text) { self->expanded_text = ts_str(text); }
TS_API void tsControlTree_setExpandedText_cS(ControlTree *self, const String *text) { tsControlTree_setExpandedText_s(self, ts_cstr(text)); }
TS_API const char *tsControlTree_getExpandedText(ControlTree *self) { return ts_ret(self->expanded_text); }
TS_API void tsControlTree_setTextureGrid(ControlTree *self, uint32_t rows, uint32_t columns) { self->texture_rows = rows; self->texture_columns = columns; }
TS_API uint32_t tsControlTree_getTextureRows(ControlTree *self) { return self->texture_rows; }
TS_API uint32_t tsControlTree_getTextureColumns(ControlTree *self) { return self->texture_columns; }
TS_API void tsControlTree_setTexture(ControlTree *self, const void *texture, uint32_t rows, uint32_t columns) { self->texture = texture; tsControlTree_setTextureGrid(self, rows, columns); }
TS_API const void *tsControlTree_getTexture(ControlTree *self) { return self->texture; }
TS_API void tsControlTree_setTextureName_suu(ControlTree *self, const char *name, uint32_t rows, uint32_t columns) { self->texture_name = ts_str(name); tsControlTree_setTextureGrid(self, rows, columns); }
TS_API void tsControlTree_setTextureName_cSuu(ControlTree *self, const String *name, uint32_t rows, uint32_t columns) { tsControlTree_setTextureName_suu(self, ts_cstr(name), rows, columns); }
TS_API const char *tsControlTree_getTextureName(ControlTree *self) { return ts_ret(self->texture_name); }
TS_API void tsControlTree_clearItems(ControlTree *self) {
	self->items.clear();
	self->current = ~0u;
}
// an item under a parent item that is not there is a top item
TS_API uint32_t tsControlTree_addItem_sub(ControlTree *self, const char *text, uint32_t parent, bool expanded) {
	uint32_t index = (uint32_t)self->items.size();
	TreeItem item;
	item.text = ts_str(text);
	item.expanded = expanded;
	self->items.push_back(item);
	self->setParent(index, parent);
	return index;
}
TS_API uint32_t tsControlTree_addItem_cSub(ControlTree *self, const String *text, uint32_t parent, bool expanded) { return tsControlTree_addItem_sub(self, ts_cstr(text), parent, expanded); }
// the item goes with its children's items, or they take its place under its parent item
TS_API void tsControlTree_removeItem(ControlTree *self, uint32_t item, bool children) { self->remove(item, children); }
// the items that are there, in the order of their indices
TS_API uint32_t tsControlTree_getNumItems(ControlTree *self) { return self->count(false); }
TS_API uint32_t tsControlTree_getItem(ControlTree *self, uint32_t index) { return self->nth(index, false); }
// the item's flag, and its children's items' with children
TS_API void tsControlTree_setItemHidden(ControlTree *self, uint32_t item, bool hidden, bool children) { self->set(item, &TreeItem::hidden, hidden, children); }
TS_API bool tsControlTree_isItemHidden(ControlTree *self, uint32_t item) { return self->is(item, &TreeItem::hidden); }
TS_API bool tsControlTree_switchItemHidden(ControlTree *self, uint32_t item, bool children) { return self->flip(item, &TreeItem::hidden, children); }
TS_API void tsControlTree_setItemExpanded(ControlTree *self, uint32_t item, bool expanded, bool children) { self->set(item, &TreeItem::expanded, expanded, children); }
TS_API bool tsControlTree_isItemExpanded(ControlTree *self, uint32_t item) { return self->is(item, &TreeItem::expanded); }
TS_API bool tsControlTree_switchItemExpanded(ControlTree *self, uint32_t item, bool children) { return self->flip(item, &TreeItem::expanded, children); }
TS_API void tsControlTree_setItemSelected(ControlTree *self, uint32_t item, bool selected, bool children) { self->set(item, &TreeItem::selected, selected, children); }
TS_API bool tsControlTree_isItemSelected(ControlTree *self, uint32_t item) { return self->is(item, &TreeItem::selected); }
TS_API bool tsControlTree_switchItemSelected(ControlTree *self, uint32_t item, bool children) { return self->flip(item, &TreeItem::selected, children); }
TS_API void tsControlTree_setItemParent(ControlTree *self, uint32_t item, uint32_t parent) { self->setParent(item, parent); }
TS_API uint32_t tsControlTree_getItemParent(ControlTree *self, uint32_t item) {
	TreeItem *i = self->get(item);
	return i ? i->parent : ~0u;
}
// the parent item, or one above it with hierarchy
TS_API bool tsControlTree_isItemParent(ControlTree *self, uint32_t item, uint32_t parent, bool hierarchy) {
	for(TreeItem *i = self->get(item); i != nullptr; i = (hierarchy) ? self->get(i->parent) : nullptr) if(i->parent == parent && parent != ~0u) return true;
	return false;
}
TS_API void tsControlTree_addItemChild(ControlTree *self, uint32_t item, uint32_t child) { self->setParent(child, item); }
TS_API void tsControlTree_addItemChildren(ControlTree *self, uint32_t item, const uint32_t *children, uint32_t size) { for(uint32_t i = 0; i < size; i++) self->setParent(children[i], item); }
// a child item taken from under the item becomes a top item
TS_API void tsControlTree_removeItemChild(ControlTree *self, uint32_t item, uint32_t child) { if(tsControlTree_isItemParent(self, child, item, false)) self->setParent(child, ~0u); }
TS_API void tsControlTree_removeItemChildren(ControlTree *self, uint32_t item, const uint32_t *children, uint32_t size) { for(uint32_t i = 0; i < size; i++) tsControlTree_removeItemChild(self, item, children[i]); }
TS_API uint32_t tsControlTree_getNumItemChildren(ControlTree *self, uint32_t item) {
	TreeItem *i = self->get(item);
	return i ? (uint32_t)i->children.size() : 0;
}
TS_API uint32_t tsControlTree_getItemChild(ControlTree *self, uint32_t item, uint32_t index) {
	TreeItem *i = self->get(item);
	return (i && index < i->children.size()) ? i->children[index] : ~0u;
}
TS_API uint32_t tsControlTree_findItemChild(ControlTree *self, uint32_t item, uint32_t child) {
	TreeItem *i = self->get(item);
	auto it = i ? std::find(i->children.begin(), i->children.end(), child) : std::vector<uint32_t>::iterator();
	return (i && it != i->children.end()) ? (uint32_t)(it - i->children.begin()) : ~0u;
}
TS_API bool tsControlTree_isItemChild(ControlTree *self, uint32_t item, uint32_t child) { return tsControlTree_findItemChild(self, item, child) != ~0u; }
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
	for(uint32_t i = 0; i < self->items.size(); i++) {
		if(self->get(i) != nullptr && self->items[i].text == str) return i;
	}
	return ~0u;
}
TS_API uint32_t tsControlTree_findItemText_ccS(ControlTree *self, const String *text) { return tsControlTree_findItemText_cs(self, ts_cstr(text)); }
TS_API void tsControlTree_setItemColor(ControlTree *self, uint32_t item, const Color *color) { if(TreeItem *i = self->get(item)) i->color = *color; }
TS_API Color tsControlTree_getItemColor(ControlTree *self, uint32_t item) { TreeItem *i = self->get(item); return i ? i->color : Color { }; }
TS_API void tsControlTree_setItemTexture(ControlTree *self, uint32_t item, uint32_t row, uint32_t column) { if(TreeItem *i = self->get(item)) { i->row = row; i->column = column; } }
TS_API uint32_t tsControlTree_getItemTextureRow(ControlTree *self, uint32_t item) { TreeItem *i = self->get(item); return i ? i->row : 0; }
TS_API uint32_t tsControlTree_getItemTextureColumn(ControlTree *self, uint32_t item) { TreeItem *i = self->get(item); return i ? i->column : 0; }
TS_API void tsControlTree_setItemData(ControlTree *self, uint32_t item, void *data) { if(TreeItem *i = self->get(item)) i->data = data; }
TS_API void *tsControlTree_getItemData(ControlTree *self, uint32_t item) { TreeItem *i = self->get(item); return i ? i->data : nullptr; }
// the item's parent items expanded, so that it shows
TS_API void tsControlTree_viewItem(ControlTree *self, uint32_t item) {
	TreeItem *i = self->get(item);
	for(TreeItem *p = i ? self->get(i->parent) : nullptr; p != nullptr; p = self->get(p->parent)) p->expanded = true;
}
TS_API void tsControlTree_clearSelection(ControlTree *self) { for(TreeItem &i : self->items) i.selected = false; }
// the item made current, selected alone with select, shown with view; with callback, the changed callback
// (and the selected one with select) called
TS_API void tsControlTree_setCurrentItem(ControlTree *self, uint32_t item, bool select, bool view, bool callback) {
	self->current = (self->get(item) != nullptr) ? item : ~0u;
	if(select) {
		tsControlTree_clearSelection(self);
		tsControlTree_setItemSelected(self, item, true, false);
	}
	if(view) tsControlTree_viewItem(self, item);
	if(!callback) return;
	self->changed(self, self->current);
	if(select) self->selected(self);
}
TS_API uint32_t tsControlTree_getCurrentItem(ControlTree *self) { return self->current; }
TS_API const char *tsControlTree_getCurrentText(ControlTree *self) { return tsControlTree_getItemText(self, self->current); }
TS_API void tsControlTree_setSelection(ControlTree *self) { for(TreeItem &i : self->items) i.selected = !i.removed; }
TS_API void tsControlTree_inverseSelection(ControlTree *self) { for(TreeItem &i : self->items) i.selected = !i.selected && !i.removed; }
TS_API uint32_t tsControlTree_getNumSelectedItems(ControlTree *self) { return self->count(true); }
TS_API uint32_t tsControlTree_getSelectedItem(ControlTree *self, uint32_t index) { return self->nth(index, true); }
TS_API void tsControlTree_setChangedCallback(ControlTree *self, ItemFunc func, void *data) { self->changed = { func, data }; }
TS_API void tsControlTree_setClickedCallback(ControlTree *self, ItemFunc func, void *data) { self->clicked = { func, data }; }
TS_API void tsControlTree_setClicked2Callback(ControlTree *self, ItemFunc func, void *data) { self->clicked2 = { func, data }; }
TS_API void tsControlTree_setClickedRightCallback(ControlTree *self, ItemFunc func, void *data) { self->clicked_right = { func, data }; }
TS_API void tsControlTree_setExpandedCallback(ControlTree *self, ItemFunc func, void *data) { self->expanded = { func, data }; }
TS_API void tsControlTree_setDroppedCallback(ControlTree *self, ItemFunc func, void *data) { self->dropped = { func, data }; }
TS_API void tsControlTree_setDraggedCallback(ControlTree *self, DraggedFunc func, void *data) { self->dragged_func = func; self->dragged_data = data; }
TS_API void tsControlTree_setSelectedCallback(ControlTree *self, ControlFunc func, void *data) { self->selected = { func, data }; }

// ControlGroup
TS_API ControlGroup *tsControlGroup_new() { return new ControlGroup(); }
TS_API ControlGroup *tsControlGroup_new_Csuffb(Control **parent, const char *text, uint32_t columns, float x, float y, tsBool above) { return create(parent, new ControlGroup(text, columns, above != 0, x, y)); }
TS_API ControlGroup *tsControlGroup_new_Csub(Control **parent, const char *text, uint32_t columns, tsBool above) { return tsControlGroup_new_Csuffb(parent, text, columns, 0.0f, 0.0f, above); }
TS_API ControlGroup *tsControlGroup_new_Cb(Control **parent, tsBool above) { return tsControlGroup_new_Csub(parent, nullptr, 1, above); }
TS_API ControlGroup *tsControlGroup_new_Csb(Control **parent, const char *text, tsBool above) { return tsControlGroup_new_Csub(parent, text, 1, above); }
TS_API ControlGroup *tsControlGroup_new_CcSb(Control **parent, const String *text, tsBool above) { return tsControlGroup_new_Csub(parent, ts_cstr(text), 1, above); }
TS_API tsBool tsControlGroup_isValidPtr(ControlGroup *self) { return self != nullptr; }
TS_POINTER(ControlGroup, ControlGroup)
TS_DERIVED(ControlGroup, ControlGroup, ControlText)
TS_DYNAMIC_CAST(ControlGroup, ControlGroup, ControlText)
TS_DELETE(ControlGroup)
TS_API tsBool tsControlGroup_isOwnerPtr(ControlGroup *self) { (void)self; return false; }
// the stand-in draws no text: the text flag changes none
TS_API void tsControlGroup_setAbove(ControlGroup *self, tsBool above, tsBool text) { (void)text; self->above = (above != 0); }
TS_API tsBool tsControlGroup_isAbove(ControlGroup *self) { return self->above; }
TS_API tsBool tsControlGroup_isBelow(ControlGroup *self) { return !self->above; }
TS_API void tsControlGroup_setFoldable(ControlGroup *self, tsBool foldable) { self->foldable = (foldable != 0); }
TS_API tsBool tsControlGroup_isFoldable(ControlGroup *self) { return self->foldable; }
TS_API void tsControlGroup_setExpanded(ControlGroup *self, tsBool expanded) { self->expanded = (expanded != 0); }
TS_API tsBool tsControlGroup_isExpanded(ControlGroup *self) { return self->expanded; }
TS_API void tsControlGroup_setBackground(ControlGroup *self, tsBool background) { self->shape.background = (background != 0); }
TS_API tsBool tsControlGroup_getBackground(ControlGroup *self) { return self->shape.background; }
TS_API void tsControlGroup_setGroupRadius(ControlGroup *self, float radius) { self->shape.radius = radius; }
TS_API float tsControlGroup_getGroupRadius(ControlGroup *self) { return self->shape.radius; }
TS_API void tsControlGroup_setGroupColor(ControlGroup *self, const Color *color) { self->shape.color = *color; }
TS_API Color tsControlGroup_getGroupColor(ControlGroup *self) { return self->shape.color; }
TS_CONTROL_STYLES(ControlGroup)
TS_API void tsControlGroup_setFoldedText_s(ControlGroup *self, const char *text) { self->folded_text = ts_str(text); }
TS_API void tsControlGroup_setFoldedText_cS(ControlGroup *self, const String *text) { tsControlGroup_setFoldedText_s(self, ts_cstr(text)); }
TS_API const char *tsControlGroup_getFoldedText(ControlGroup *self) { return ts_ret(self->folded_text); }
TS_API void tsControlGroup_setExpandedText_s(ControlGroup *self, const char *text) { self->expanded_text = ts_str(text); }
TS_API void tsControlGroup_setExpandedText_cS(ControlGroup *self, const String *text) { tsControlGroup_setExpandedText_s(self, ts_cstr(text)); }
TS_API const char *tsControlGroup_getExpandedText(ControlGroup *self) { return ts_ret(self->expanded_text); }
TS_CONTROL_LAYOUT(ControlGroup)
TS_API void tsControlGroup_setClickedCallback(ControlGroup *self, ControlFunc func, void *data) { self->clicked = { func, data }; }
TS_API tsBool tsControlGroup_isClicked(ControlGroup *self) { return self->events.clicked; }
TS_CONTROL_CANVAS(ControlGroup, Rect)

// ControlArea
TS_API ControlArea *tsControlArea_new() { return new ControlArea(); }
TS_API ControlArea *tsControlArea_new_C(Control **parent) { return create(parent, new ControlArea()); }
TS_API ControlArea *tsControlArea_new_Cu(Control **parent, uint32_t columns) { return create(parent, new ControlArea(columns)); }
TS_API ControlArea *tsControlArea_new_Cuff(Control **parent, uint32_t columns, float x, float y) { return create(parent, new ControlArea(columns, x, y)); }
TS_API ControlArea *tsControlArea_new_Cbb(Control **parent, tsBool horizontal, tsBool vertical) {
	ControlArea *ret = create(parent, new ControlArea());
	ret->horizontal_enabled = (horizontal != 0);
	ret->vertical_enabled = (vertical != 0);
	return ret;
}
TS_API tsBool tsControlArea_isValidPtr(ControlArea *self) { return self != nullptr; }
TS_POINTER(ControlArea, ControlArea)
TS_DERIVED(ControlArea, ControlArea, Control)
TS_DYNAMIC_CAST(ControlArea, ControlArea, Control)
TS_DELETE(ControlArea)
TS_API tsBool tsControlArea_isOwnerPtr(ControlArea *self) { (void)self; return false; }
TS_API void tsControlArea_setAbsolute(ControlArea *self, tsBool absolute) { self->absolute = (absolute != 0); }
TS_API tsBool tsControlArea_isAbsolute(ControlArea *self) { return self->absolute; }
TS_API void tsControlArea_setScalable(ControlArea *self, tsBool scalable) { self->scalable = (scalable != 0); }
TS_API tsBool tsControlArea_isScalable(ControlArea *self) { return self->scalable; }
TS_API void tsControlArea_setScrollable(ControlArea *self, tsBool scrollable) { self->scrollable = (scrollable != 0); }
TS_API tsBool tsControlArea_isScrollable(ControlArea *self) { return self->scrollable; }
TS_API void tsControlArea_setScale(ControlArea *self, float scale);
TS_API void tsControlArea_setScaleRange(ControlArea *self, float min, float max) {
	self->min_scale = std::min(min, max);
	self->max_scale = std::max(min, max);
	tsControlArea_setScale(self, self->scale);
}
TS_API float tsControlArea_getMinScale(ControlArea *self) { return self->min_scale; }
TS_API float tsControlArea_getMaxScale(ControlArea *self) { return self->max_scale; }
// the scale stays in the scale range
TS_API void tsControlArea_setScale(ControlArea *self, float scale) { self->scale = std::max(self->min_scale, std::min(scale, self->max_scale)); }
TS_API float tsControlArea_getScale(ControlArea *self) { return self->scale; }
// each scroll's frame is the area's size, its range the size of the area's controls at the scale
TS_API void tsControlArea_setHorizontalStep(ControlArea *self, double step) { self->horizontal.step = step; }
TS_API void tsControlArea_setVerticalStep(ControlArea *self, double step) { self->vertical.step = step; }
TS_API void tsControlArea_setStep(ControlArea *self, double horizontal, double vertical) { self->horizontal.step = horizontal; self->vertical.step = vertical; }
TS_API double tsControlArea_getHorizontalStep(ControlArea *self) { return self->horizontal.step; }
TS_API double tsControlArea_getVerticalStep(ControlArea *self) { return self->vertical.step; }
TS_API void tsControlArea_setHorizontalValue(ControlArea *self, double value) { ControlScroll &s = self->scroll(false); s.value = s.clamp(value); }
TS_API void tsControlArea_setVerticalValue(ControlArea *self, double value) { ControlScroll &s = self->scroll(true); s.value = s.clamp(value); }
TS_API void tsControlArea_setValue(ControlArea *self, double horizontal, double vertical) { tsControlArea_setHorizontalValue(self, horizontal); tsControlArea_setVerticalValue(self, vertical); }
TS_API double tsControlArea_getHorizontalValue(ControlArea *self) { return self->scroll(false).value; }
TS_API double tsControlArea_getVerticalValue(ControlArea *self) { return self->scroll(true).value; }
TS_API double tsControlArea_getHorizontalFrame(ControlArea *self) { return self->scroll(false).frame; }
TS_API double tsControlArea_getVerticalFrame(ControlArea *self) { return self->scroll(true).frame; }
TS_API double tsControlArea_getHorizontalRange(ControlArea *self) { return self->scroll(false).range; }
TS_API double tsControlArea_getVerticalRange(ControlArea *self) { return self->scroll(true).range; }
TS_API ControlScroll *tsControlArea_getHorizontalScroll_c(ControlArea *self) { return &self->scroll(false); }
TS_API ControlScroll *tsControlArea_getVerticalScroll_c(ControlArea *self) { return &self->scroll(true); }
// a dynamic scroll hides while its range fits its frame
TS_API void tsControlArea_setHorizontalEnabled(ControlArea *self, tsBool enabled, tsBool dynamic) { self->horizontal_enabled = (enabled != 0); self->horizontal_dynamic = (dynamic != 0); }
TS_API tsBool tsControlArea_isHorizontalEnabled(ControlArea *self) { return self->horizontal_enabled; }
TS_API tsBool tsControlArea_isHorizontalDynamic(ControlArea *self) { return self->horizontal_dynamic; }
TS_API tsBool tsControlArea_isHorizontalHidden(ControlArea *self) { return self->hidden(false); }
TS_API void tsControlArea_setVerticalEnabled(ControlArea *self, tsBool enabled, tsBool dynamic) { self->vertical_enabled = (enabled != 0); self->vertical_dynamic = (dynamic != 0); }
TS_API tsBool tsControlArea_isVerticalEnabled(ControlArea *self) { return self->vertical_enabled; }
TS_API tsBool tsControlArea_isVerticalDynamic(ControlArea *self) { return self->vertical_dynamic; }
TS_API tsBool tsControlArea_isVerticalHidden(ControlArea *self) { return self->hidden(true); }
TS_API void tsControlArea_setFrameAlign(ControlArea *self, uint32_t align) { self->frame_align = align; }
TS_API uint32_t tsControlArea_getFrameAlign(ControlArea *self) { return self->frame_align; }
// a new font size or scale is a change
TS_API tsBool tsControlArea_setFontStyle(ControlArea *self, const FontStyle *style) {
	bool changed = (self->font.size != style->size || self->font.scale != style->scale);
	self->font = *style;
	return changed;
}
TS_API FontStyle tsControlArea_getFontStyle_c(ControlArea *self) { return self->font; }
TS_API FontStyle tsControlArea_getFontStyleConst(ControlArea *self) { return self->font; }
TS_API tsBool tsControlArea_setFontSize(ControlArea *self, uint32_t size) {
	FontStyle style = self->font;
	style.size = size;
	return tsControlArea_setFontStyle(self, &style);
}
TS_API uint32_t tsControlArea_getFontSize(ControlArea *self) { return self->font.size; }
TS_CONTROL_LAYOUT(ControlArea)
// the controls move back by the scrolls' values; the view is the part of them the frames show, unscaled
TS_API Vector2f tsControlArea_getControlsOffset(ControlArea *self) { return self->controlsOffset(); }
TS_API Rect tsControlArea_getViewRect(ControlArea *self) {
	Vector2f controls = self->controlsSize();
	ControlScroll &h = self->scroll(false, controls), &v = self->scroll(true, controls);
	float scale = self->scale;
	return Rect { (float)h.value / scale, (float)(h.value + h.frame) / scale, (float)v.value / scale, (float)(v.value + v.frame) / scale };
}
