// J17 Native dialogs: DialogMessage, DialogFileOpen, DialogFileSave, DialogDirectory, DialogColor, DialogMenu, DialogProgress
using System.IO;
using Ixtevio;

namespace Example {
	
	/// <summary>
	/// Runs each native dialog type with set-up values and prints what run returns together with
	/// the values read back or reported through callbacks.
	/// </summary>
	public static class DialogJob {
		
		public static void run() {
			const string job = "J17 Native dialogs";
			int updates = 0;
			DialogMessage message = new DialogMessage("Save changes", "The scene was modified.");
			// The callback counts its calls and returns true. The count is printed only after both
			// message runs.
			message.setUpdateCallback(data => { updates++; return true; });
			// Both runs happen in one expression, the YesNo run first.
			Program.print(job, "message \"" + message.getTitle() + "\" YesNo, OkCancel", message.run(DialogMessage.Flags.YesNo | DialogMessage.Flags.Question) + ", " + message.run(DialogMessage.Flags.OkCancel));
			Program.print(job, "message update callbacks", updates);
			
			string folder = Path.Combine(Path.GetTempPath(), "ixtevio_dialog_job");
			// The folder and scene.xml are created so the open dialog starts on an existing file.
			// missing.xml, used next, is never written.
			Directory.CreateDirectory(folder);
			string scene = Path.Combine(folder, "scene.xml");
			System.IO.File.WriteAllText(scene, "<scene/>");
			DialogFileOpen open = new DialogFileOpen("Open scene", scene);
			open.setFilter(".xml");
			Program.print(job, "open \"" + open.getTitle() + "\" filter " + open.getFilter(), open.run() + " " + open.getFile());
			open.setFile(Path.Combine(folder, "missing.xml"));
			Program.print(job, "open missing.xml", open.run());
			DialogFileSave save = new DialogFileSave("Save image", Path.Combine(folder, "image.png"));
			Program.print(job, "save", save.run() + " " + save.getFile());
			DialogDirectory directory = new DialogDirectory("Project folder", folder);
			Program.print(job, "directory", directory.run() + " " + directory.getDirectory());
			
			// picked stays default(Color) unless the changed callback runs.
			Color picked = default;
			DialogColor color = new DialogColor("Background", new Color(0.2f, 0.4f, 0.6f, 1.0f));
			color.setChangedCallback((value, data) => picked = value);
			color.setColor(new Color(1.0f, 0.5f, 0.25f, 0.75f));
			Program.print(job, "color", color.run(DialogColor.Flags.Alpha) + " " + picked.r + " " + picked.g + " " + picked.b + " " + picked.a);
			
			DialogMenu menu = new DialogMenu();
			string clicked = "", changed = "";
			// Two addItem forms are used: click items with a callback and shortcut text, and
			// checkable items with a start state and a changed callback. Only the checkable ones
			// keep their returned index.
			menu.addItem("Open", data => clicked += "Open", "Ctrl+O");
			menu.addItem("Save", data => clicked += "Save", "Ctrl+S");
			uint small = menu.addItem("Small icons", true, (value, data) => changed += " small=" + value);
			uint large = menu.addItem("Large icons", false, (value, data) => changed += " large=" + value);
			// It is given small's index and the count 2. large was added right after small.
			menu.setItemsGroup(small, 2);
			// The literals 0 and 1 here and below address Open and Save, the first two items
			// added.
			menu.setItemEnabled(0, false);
			Program.print(job, "menu items", menu.getNumItems() + ", group of " + menu.getItemText(large) + " at " + menu.getItemGroupIndex(large) + " size " + menu.getItemGroupSize(large));
			// run is evaluated before clicked in this concatenation, so clicked shows what that
			// run appended.
			Program.print(job, "menu clicked", menu.run() + " " + clicked + " (" + menu.getItemKey(1) + ")");
			// The second run has Save hidden and the "Small icons" item disabled.
			menu.setItemHidden(1, true);
			menu.setItemEnabled(small, false);
			Program.print(job, "menu clicked, changed", menu.run() + "," + changed + ", large checked " + menu.isItemChecked(large));
			
			DialogProgress progress = new DialogProgress("Import", "Reading");
			Program.print(job, "progress run", progress.run());
			// i takes 0, 50 and 100, so the last values set are 100 and "Reading 100%".
			for(uint i = 0; i <= 100; i += 50) {
				progress.setProgress(i);
				progress.setMessage("Reading " + i + "%");
			}
			Program.print(job, "progress", progress.getMessage() + " " + progress.getProgress());
			progress.close();
			// The wrapper is made from a zero pointer.
			Program.print(job, "invalid dialog is true", (bool)new DialogMessage(System.IntPtr.Zero));
		}
	}
}
