// J16 UI controls: Control, ControlRoot, Control*
using Ixtevio;

namespace Example {
	
	/// <summary>
	/// Builds a small control tree under one root, sets values on each control kind, prints what
	/// they read back, then feeds mouse presses and releases to the root to fire the button
	/// callbacks.
	/// </summary>
	public static class ControlJob {
		
		public static void run() {
			const string job = "J16 UI controls";
			ControlRoot root = new ControlRoot();
			// The tree is root > dialog, and under dialog are panel, split, group and area. Every
			// other control hangs under one of these.
			ControlDialog dialog = new ControlDialog(root, 1);
			dialog.setPosition(10.0f, 10.0f);
			dialog.setSize(400.0f, 300.0f);
			ControlPanel panel = new ControlPanel(dialog, 2, 4.0f, 2.0f);
			panel.setPosition(10.0f, 30.0f);
			panel.setSize(380.0f, 200.0f);
			// Both button callbacks are lambdas that append the button text and a space to this
			// local. It is read only after the mouse loop and trimmed when printed.
			string clicked = "";
			ControlButton ok = new ControlButton(panel, "Ok");
			ok.setSize(80.0f, 24.0f);
			ok.setClickedCallback((button, data) => clicked += button.getText() + " ");
			ControlButton cancel = new ControlButton(panel, "Cancel");
			cancel.setPosition(100.0f, 0.0f);
			cancel.setSize(80.0f, 24.0f);
			cancel.setClickedCallback((button, data) => clicked += button.getText() + " ");
			// The check is created checked and then switched once before it is read.
			ControlCheck check = new ControlCheck(panel, "Grid", true);
			check.switchChecked();
			ControlCombo combo = new ControlCombo(panel);
			combo.addItem("Low");
			combo.addItem("High");
			// The index that findItemText returns for "High" is passed straight to
			// setCurrentIndex.
			combo.setCurrentIndex(combo.findItemText("High"));
			ControlEdit edit = new ControlEdit(panel, "Hello");
			edit.setCurrentIndex(1, 4);
			double changed = 0.0;
			ControlSlider slider = new ControlSlider(panel, "Speed", 2, 0.5, 0.0, 1.0);
			// changed records the value the callback sees. It is printed next to getValue, so both
			// the stored value and the notified one are visible.
			slider.setChangedCallback((control, data) => changed = control.getValue());
			// 1.5 lies above both 0.0 and 1.0 given to the constructor, and true is passed as the
			// second argument.
			slider.setValue(1.5, true);
			ControlScroll scroll = new ControlScroll(panel, 0.0, 20.0, 100.0);
			// 150 is above the 100.0 given to the scroll's constructor.
			scroll.setValue(150.0);
			ControlSplit split = new ControlSplit(dialog, 0.3f, true);
			ControlTree tree = new ControlTree(split);
			// addItem returns an id, and that id is passed as the parent for "Camera" and "Light".
			uint scene = tree.addItem("Scene");
			tree.addItem("Camera", scene);
			tree.addItem("Light", scene);
			ControlGroup group = new ControlGroup(dialog, "Options", 2);
			ControlRect rect = new ControlRect(group, "logo");
			rect.setColor(new Color(0.2f, 0.4f, 0.6f, 1.0f));
			ControlArea area = new ControlArea(dialog, 1);
			area.setScaleRange(0.5f, 2.0f);
			// 4.0 is outside the 0.5..2.0 range set just before, so the printed scale shows how
			// the area treats it.
			area.setScale(4.0f);
			ControlText text = new ControlText(area, "Status");
			text.setText(text.getText() + ": ready");
			string types = "";
			// The controls created with panel as parent are ok, cancel, check, combo, edit, slider
			// and scroll, in that order.
			for(uint i = 0; i < panel.getNumChildren(); i++) types += (i > 0 ? ", " : "") + panel.getChild(i).getTypeName();
			Program.print(job, "panel children", types);
			Program.print(job, "dialog children, panel columns, spacing", dialog.getNumChildren() + ", " + panel.getColumns() + ", " + panel.getSpacing().x + " " + panel.getSpacing().y);
			Program.print(job, "check, combo, edit selection", check.isChecked() + ", " + combo.getCurrentText() + ", " + edit.getSelectedText());
			Program.print(job, "slider set 1.5 (changed callback), scroll set 150", slider.getValue() + " (" + changed + "), " + scroll.getValue());
			Program.print(job, "split, tree", split.getValue() + " " + (split.isVertical() ? "vertical" : "horizontal") + ", " + tree.getItemText(scene) + " > " + tree.getItemText(tree.getItemChild(scene, 0)) + ", " + tree.getItemText(tree.getItemChild(scene, 1)));
			Program.print(job, "group, rect, area scale, text", group.getText() + " " + group.getColumns() + ", " + rect.getTextureName() + " " + rect.getColor().b + ", " + area.getScale() + ", " + text.getText());
			Rect bound = cancel.getRect();
			Program.print(job, "cancel rect", bound.left + ".." + bound.right + " x " + bound.bottom + ".." + bound.top);
			// For each x the root gets a press and then a release at y 50, each followed by
			// update, so press and release arrive in separate updates.
			foreach(int x in new int[] { 30, 130, 300 }) {
				root.setMouse(x, 50, Control.Button.Left);
				root.update();
				root.setMouse(x, 50, Control.Button.None);
				root.update();
			}
			Program.print(job, "clicks at x 30, 130, 300", clicked.Trim());
			Program.print(job, "missing child 9 is valid", (bool)panel.getChild(9));
			// ~0u is the all-ones uint, which this line takes as the not-found result.
			Program.print(job, "missing tree item", tree.findItemText("Sun") == ~0u ? "not found" : "found");
		}
	}
}
