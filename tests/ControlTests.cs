// J16 UI controls: Control, ControlRoot and the Control* classes through the stand-in
using Ixtevio;
using Xunit;

/// <summary>
/// Builds small control trees under a ControlRoot and drives them only through the root. setMouse
/// records a pointer position and button, and nothing reacts until the next update; update then
/// finds the control under the pointer, moves whatever is being dragged and fires clicked
/// callbacks. Slider, scroll and area setters clamp values into range, and the slider's changed
/// callback fires only when asked for and the value really changes. Lookups by index, parent or
/// text answer 0xffffffff, or a control that converts to false, when nothing matches.
/// </summary>
public class ControlTests {
	
	/// <summary>
	/// Presses the left button at press_x and releases it at release_x on row y, with an update
	/// after each step. A clicked callback fires only when both the press and the release land on
	/// the same button, so click(root, 110, 200) over a button spanning x 100 to 150 gives nothing.
	/// </summary>
	static void click(ControlRoot root, int press_x, int release_x, int y = 10) {
		root.setMouse(press_x, y, Control.Button.Left);
		root.update();
		root.setMouse(release_x, y, Control.Button.None);
		root.update();
	}
	
	[Fact]
	public void ControlsKeepValuesAndFireCallbacks() {
		ControlRoot root = new ControlRoot();
		ControlDialog dialog = new ControlDialog(root, 1);
		// The panel has two columns, as getColumns confirms later. The button becomes child 0 of
		// the panel and the slider child 1, and the panel is the dialog's only child.
		ControlPanel panel = new ControlPanel(dialog, 2, 4.0f, 2.0f);
		ControlButton button = new ControlButton(panel, "Ok");
		button.setSize(80.0f, 24.0f);
		string clicked = null;
		button.setClickedCallback((control, data) => clicked = control.getText());
		// The slider starts at 0.5 in the range 0.0 to 1.0.
		ControlSlider slider = new ControlSlider(panel, "Speed", 2, 0.5, 0.0, 1.0);
		double changed = -1.0;
		slider.setChangedCallback((control, data) => changed = control.getValue());
		// Passing true fires the changed callback at once, so changed is already 0.25 before any
		// mouse input.
		slider.setValue(0.25, true);
		// The press and release at x 40, y 10 both fall on the button, whose callback records its
		// text.
		click(root, 40, 40);
		Assert.Equal("Ok", clicked);
		Assert.Equal(0.25, changed);
		Assert.Equal(1u, dialog.getNumChildren());
		Assert.Equal("Slider", panel.getChild(1).getTypeName());
		Assert.Equal(2u, panel.getColumns());
	}
	
	[Fact]
	public void ClickNeedsPressAndReleaseOverTheSameButtonInItsParentsPlace() {
		ControlRoot root = new ControlRoot();
		ControlPanel panel = new ControlPanel(root, 1, 0.0f, 0.0f);
		// The panel starts at x 100, so its 50 by 20 button covers x 100 to 150 in root
		// coordinates. x 10, where the button sits relative to the panel, hits nothing.
		panel.setPosition(100.0f, 0.0f);
		panel.setSize(300.0f, 100.0f);
		int clicks = 0;
		ControlButton button = new ControlButton(panel, "Ok");
		button.setSize(50.0f, 20.0f);
		button.setClickedCallback((control, data) => clicks++);
		click(root, 10, 10);
		Assert.Equal(0, clicks);
		// Pressing on the button and releasing off it, or the reverse, does not count as a click.
		click(root, 110, 200);
		click(root, 200, 110);
		Assert.Equal(0, clicks);
		click(root, 110, 140);
		Assert.Equal(1, clicks);
		// Moving with no button held clicks nothing. update answers false with the pointer at x
		// 500, over no control, and true once the pointer moves onto the button.
		root.setMouse(500, 10, Control.Button.None);
		Assert.False(root.update());
		root.setMouse(120, 10, Control.Button.None);
		Assert.True(root.update());
		Assert.Equal(1, clicks);
		// a button in an area scrolled down 60 is clicked where it shows
		ControlArea area = new ControlArea(root, 1);
		area.setPosition(500.0f, 0.0f);
		area.setSize(100.0f, 100.0f);
		ControlButton scrolled = new ControlButton(area, "Down");
		scrolled.setPosition(0.0f, 140.0f);
		scrolled.setSize(50.0f, 20.0f);
		scrolled.setClickedCallback((control, data) => clicks++);
		// The button sits at content y 140, so scrolling by 60 shows it from y 80 to 100 on
		// screen, and the click at x 510, y 90 hits it.
		area.setVerticalValue(60.0);
		click(root, 510, 510, 90);
		Assert.Equal(2, clicks);
	}
	
	[Fact]
	public void SliderFiresChangedForANewValueSetWithItsCallback() {
		ControlSlider slider = new ControlSlider(new ControlRoot(), "Value", 2, 0.5, 0.0, 1.0);
		int calls = 0;
		slider.setChangedCallback((control, data) => calls++);
		// Without true no callback fires. Repeating the same value with true fires none either,
		// because nothing changed. Then -3.0 clamps to the minimum 0.0, a real change, so the
		// callback fires once.
		slider.setValue(0.7);
		slider.setValue(0.7, true);
		Assert.Equal(0, calls);
		slider.setValue(-3.0, true);
		Assert.Equal(1, calls);
		Assert.Equal(0.0, slider.getValue());
	}
	
	[Fact]
	public void ValuesStayInTheirRanges() {
		ControlRoot root = new ControlRoot();
		// The scroll is built with values 0, 20 and 100, and its value is held between 0 and 100 -
		// 20. So 150 becomes 80 and -5 becomes 0.
		ControlScroll scroll = new ControlScroll(root, 0.0, 20.0, 100.0);
		scroll.setValue(150.0);
		Assert.Equal(80.0, scroll.getValue());
		scroll.setValue(-5.0);
		Assert.Equal(0.0, scroll.getValue());
		ControlArea area = new ControlArea(root, 1);
		// The scale is clamped into the set range, so 0.1 reads back as 0.5.
		area.setScaleRange(0.5f, 2.0f);
		area.setScale(0.1f);
		Assert.Equal(0.5f, area.getScale());
	}
	
	[Fact]
	public void EditSelectsBetweenItsIndicesInCodePoints() {
		ControlEdit edit = new ControlEdit(new ControlRoot(), "h\u00e9llo");
		// The é is a single code, 0xe9, and edit indices count these codes.
		Assert.Equal(new uint[] { 'h', 0xe9, 'l', 'l', 'o' }, edit.getCodes());
		// The two indices bound the selection in either order: 3 and 1 select codes 1 and 2, "él".
		// A single index selects nothing. 99 is clamped to the length 5, so 99 and 4 select "o".
		edit.setCurrentIndex(3, 1);
		Assert.Equal("\u00e9l", edit.getSelectedText());
		edit.setCurrentIndex(2);
		Assert.Equal("", edit.getSelectedText());
		edit.setCurrentIndex(99, 4);
		Assert.Equal("o", edit.getSelectedText());
	}
	
	[Fact]
	public void ItemsAreFoundUnderTheirParentsOrNotAtAll() {
		ControlRoot root = new ControlRoot();
		ControlTree tree = new ControlTree(root);
		uint scene = tree.addItem("Scene");
		uint light = tree.addItem("Light", scene);
		// Parent 42 names no item, so Orphan is added with no parent, 0xffffffff.
		uint orphan = tree.addItem("Orphan", 42);
		Assert.Equal(scene, tree.getItemParent(light));
		Assert.Equal(0xffffffffu, tree.getItemParent(orphan));
		Assert.Equal(1u, tree.getNumItemChildren(scene));
		Assert.Equal(0xffffffffu, tree.findItemText("Sun"));
		ControlCombo combo = new ControlCombo(root);
		combo.addItem("Low");
		combo.setCurrentIndex(0);
		// Index 5 is past the only item and is ignored, so Low stays current.
		combo.setCurrentIndex(5);
		Assert.Equal("Low", combo.getCurrentText());
		Assert.Equal(0xffffffffu, combo.findItemText("High"));
		// The root has the tree and the combo as children 0 and 1, so index 2 gives a control that
		// is false.
		Assert.False(root.getChild(2));
	}
	
	[Fact]
	public void ControlsOfNoPointerOrABadIndexAreFalse() {
		ControlRoot root = new ControlRoot();
		ControlButton button = new ControlButton(root, new Ixtevio.String("Ok"));
		// A control converts to true when it wraps an object. Index 1, past the root's only child,
		// fails both to read and to set. Every wrapper built from a zero pointer is false.
		Assert.True(button);
		Assert.False(root.getChild(1));
		Assert.False(root.setChild(1, button));
		System.IntPtr none = System.IntPtr.Zero;
		Assert.False(new ControlRoot(none));
		Assert.False(new ControlText(none));
		Assert.False(new ControlRect(none));
		Assert.False(new ControlPanel(none));
		Assert.False(new ControlDialog(none));
		Assert.False(new ControlButton(none));
		Assert.False(new ControlCheck(none));
		Assert.False(new ControlCombo(none));
		Assert.False(new ControlEdit(none));
		Assert.False(new ControlSlider(none));
		Assert.False(new ControlScroll(none));
		Assert.False(new ControlSplit(none));
		Assert.False(new ControlTree(none));
		Assert.False(new ControlGroup(none));
		Assert.False(new ControlArea(none));
	}
	
	[Fact]
	public void ItemsChildrenKeysAndTheMouseChangeTheControls() {
		ControlRoot root = new ControlRoot();
		// tree items removed with their children or leaving them to their parent, found, viewed and selected
		ControlTree tree = new ControlTree(root);
		uint scene = tree.addItem("Scene");
		uint group = tree.addItem("Group", scene, false);
		uint light = tree.addItem("Light", group);
		tree.addItem("Mesh", group);
		// isItemParent checks only the direct parent unless its last argument is true. With true
		// it also accepts Scene as the grandparent of Light.
		Assert.True(tree.isItemParent(light, scene, true));
		Assert.False(tree.isItemParent(light, scene));
		// Viewing Light leaves its parent Group expanded.
		tree.viewItem(light);
		Assert.True(tree.isItemExpanded(group));
		// Without a second argument, Group's children Light and Mesh move up to Scene, and 4 items
		// become 3.
		tree.removeItem(group);
		Assert.Equal(scene, tree.getItemParent(light));
		Assert.Equal(0xffffffffu, tree.findItemText("Group"));
		Assert.Equal(3u, tree.getNumItems());
		tree.setItemSelected(light, true);
		// Light is selected, then the selection is inverted, leaving Scene and Mesh. Entry 1 of
		// that selection is Mesh.
		tree.inverseSelection();
		Assert.Equal(2u, tree.getNumSelectedItems());
		Assert.Equal("Mesh", tree.getItemText(tree.getSelectedItem(1)));
		// With true the children are removed as well, which empties the tree.
		tree.removeItem(scene, true);
		Assert.Equal(0u, tree.getNumItems());
		Assert.Equal(0xffffffffu, tree.findItemText("Mesh"));
		// combo items removed around the current one
		ControlCombo combo = new ControlCombo(root);
		foreach(string item in new[] { "Low", "Mid", "High" }) combo.addItem(item);
		combo.setCurrentIndex(2);
		// Removing Low shifts High to index 1, and the current index follows it. Removing the
		// current item then leaves no current index.
		combo.removeItem(0);
		Assert.Equal(1u, combo.findItemText("High"));
		Assert.Equal("High", combo.getCurrentText());
		combo.removeItem(1);
		Assert.Equal(0xffffffffu, combo.getCurrentIndex());
		combo.clearItems();
		Assert.Equal(0u, combo.getNumItems());
		// keys typed into an edit as its mode allows
		ControlEdit edit = new ControlEdit(root, "12");
		// The cursor starts after "12", so '3' makes "123". 'x' is refused in Unsigned mode and
		// returns false. Left moves the cursor before the 3, and Backspace deletes the 2, giving
		// "13". Only the two edits fire changed, and Return fires returned once.
		edit.setEditMode(ControlEdit.EditMode.Unsigned);
		int changes = 0, returns = 0;
		edit.setChangedCallback((control, data) => changes++);
		edit.setReturnedCallback((control, data) => returns++);
		Assert.True(edit.updateKeyboard(root, '3', '3'));
		Assert.False(edit.updateKeyboard(root, 'x', 'x'));
		edit.updateKeyboard(root, (uint)Control.Key.Left, 0);
		edit.updateKeyboard(root, (uint)Control.Key.Backspace, 0);
		edit.updateKeyboard(root, (uint)Control.Key.Return, 0);
		Assert.Equal("13", edit.getText());
		Assert.Equal(2, changes);
		Assert.Equal(1, returns);
		// the mouse clicks the last enabled child, not a disabled one; a slider and a dialog follow a drag
		ControlPanel panel = new ControlPanel(root, 1, 0.0f, 0.0f);
		panel.setSize(200.0f, 100.0f);
		// Both buttons lie under (10, 10), and the last child takes the click. So the first click
		// gives B, and after raiseChild moves A to the end, the next click gives A.
		ControlButton a = new ControlButton(panel, "A"), b = new ControlButton(panel, "B");
		string clicked = "";
		foreach(ControlButton button in new[] { a, b }) {
			button.setSize(50.0f, 20.0f);
			button.setClickedCallback((control, data) => clicked += control.getText());
		}
		click(root, 10, 10);
		Assert.True(panel.raiseChild(a));
		click(root, 10, 10);
		// Turning A off with setEnabled(false) or with setDisabled(true) keeps it from taking a
		// click, so no further A appears.
		a.setEnabled(false);
		click(root, 10, 10);
		a.setEnabled(true);
		a.setDisabled(true);
		click(root, 10, 10);
		Assert.Equal(Control.State.Disabled, a.getState());
		// Once removed, A is no longer found in the panel.
		Assert.True(panel.removeChild(a));
		Assert.Equal(0xffffffffu, panel.findChild(a));
		click(root, 10, 10);
		Assert.Equal("BABB", clicked);
		ControlSlider slider = new ControlSlider(panel, "Count", 0, 0.0, 0.0, 10.0);
		slider.setPosition(0.0f, 50.0f);
		slider.setSize(100.0f, 20.0f);
		double changed = -1.0;
		slider.setChangedCallback((control, data) => changed = control.getValue());
		ControlDialog dialog = new ControlDialog(root, 1);
		dialog.setPosition(300.0f, 0.0f);
		dialog.setSize(100.0f, 100.0f);
		int updates = 0;
		dialog.setUpdatedCallback((control, data) => updates++);
		// The press starts at x 30 and the drag ends at x 70 of the 100-wide slider, which is 7 of
		// its 0 to 10 range once released.
		foreach(int x in new[] { 30, 70 }) {
			root.setMouse(x, 60, Control.Button.Left);
			root.update();
		}
		root.setMouse(70, 60, Control.Button.None);
		root.update();
		Assert.Equal(7, slider.getValuei32());
		Assert.Equal(7.0, changed, 6);
		// A press on the dialog at x 350, y 50, released at x 360, drags it by 10, from 300 to
		// 310. This fires its updated callback once.
		click(root, 350, 360, 50);
		Assert.Equal(310.0f, dialog.getPositionX());
		Assert.Equal(1, updates);
		// a group folded by a click on its title passes no click to its child
		ControlGroup options = new ControlGroup(root, "Options");
		options.setPosition(500.0f, 200.0f);
		options.setSize(100.0f, 100.0f);
		options.setFoldable(true);
		ControlButton folded = new ControlButton(options, "F");
		folded.setPosition(0.0f, 40.0f);
		folded.setSize(50.0f, 20.0f);
		folded.setClickedCallback((control, data) => clicked += control.getText());
		// y 210 is in the group's title near its top edge at 200. The click folds the group, after
		// which its button at y 240 to 260 takes no click at 250.
		click(root, 510, 510, 210);
		Assert.False(options.isExpanded());
		click(root, 510, 510, 250);
		Assert.Equal("BABB", clicked);
		// a split follows a drag of its handle
		ControlSplit split = new ControlSplit(root, 0.5f);
		split.setPosition(500.0f, 0.0f);
		split.setSize(200.0f, 100.0f);
		// The handle sits at x 600, the middle of the 200-wide split starting at 500. Dragging it
		// to 650 sets (650 - 500) / 200 = 0.75.
		foreach(int x in new[] { 600, 650 }) {
			root.setMouse(x, 50, Control.Button.Left);
			root.update();
		}
		root.setMouse(650, 50, Control.Button.None);
		root.update();
		Assert.Equal(0.75f, split.getValue());
		// a child set in a panel leaves its old parent
		ControlPanel other = new ControlPanel(root, 1, 0.0f, 0.0f);
		panel.setChild(0, new ControlButton(other, "M"));
		Assert.Equal(0u, other.getNumChildren());
	}
	
	[Fact]
	public void ComboItemAddedAtAnIndexGoesBeforeTheItemThere() {
		ControlCombo combo = new ControlCombo(new ControlRoot());
		combo.addItem("Low");
		combo.addItem("High");
		combo.setCurrentIndex(1);
		// The items start as Low and High with High current. Off goes in front at index 0, and
		// index 99, past the end, appends Max at 3. High stays current.
		combo.addItem(0, "Off");
		combo.addItem(99, new Ixtevio.String("Max"));
		Assert.Equal(0u, combo.findItemText("Off"));
		Assert.Equal(1u, combo.findItemText("Low"));
		Assert.Equal(3u, combo.findItemText("Max"));
		Assert.Equal("High", combo.getCurrentText());
	}
}
