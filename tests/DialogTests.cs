// J17 Native dialogs: the Dialog* classes through the stand-in
using System.IO;
using Ixtevio;
using Xunit;

/// <summary>
/// Runs each native dialog class and checks that its result follows from what was set beforehand.
/// An existing file or folder answers Ok, while a missing or wrong path answers Cancel. An update
/// callback returning false cancels a run. Menu item and color callbacks fire during run, or from a
/// setter told to notify. Wrappers built from a zero pointer convert to false.
/// </summary>
public class DialogTests {
	
	/// <summary>
	/// Each call makes a new, uniquely named temp folder, so the tests do not see each other's
	/// files.
	/// </summary>
	static string folder() { return Directory.CreateTempSubdirectory("ixtevio_dialog_").FullName; }
	
	[Fact]
	public void DialogsAnswerWithWhatWasSet() {
		string dir = folder();
		string scene = Path.Combine(dir, "scene.xml");
		System.IO.File.WriteAllText(scene, "<scene/>");
		// A YesNo message answers Yes. Opening an existing file answers Ok, and getFile returns
		// that path.
		Assert.Equal(DialogMessage.Result.Yes, new DialogMessage("Save", "Modified").run(DialogMessage.Flags.YesNo));
		DialogFileOpen open = new DialogFileOpen("Open", scene);
		Assert.Equal(DialogFileOpen.Result.Ok, open.run());
		Assert.Equal(scene, open.getFile());
		Assert.Equal(DialogFileSave.Result.Ok, new DialogFileSave("Save", Path.Combine(dir, "new.png")).run());
		Assert.Equal(DialogDirectory.Result.Ok, new DialogDirectory("Folder", dir).run());
		Color picked = default;
		DialogColor color = new DialogColor("Color", new Color(0.1f, 0.2f, 0.3f, 0.4f));
		// Running the color dialog passes the set color to the changed callback, so blue is 0.3.
		color.setChangedCallback((value, data) => picked = value);
		Assert.Equal(DialogColor.Result.Ok, color.run());
		Assert.Equal(0.3f, picked.b);
		DialogMenu menu = new DialogMenu();
		string clicked = "";
		menu.addItem("Open", data => clicked = "Open", "Ctrl+O");
		// Running the one-item menu clicks Open and calls its callback.
		Assert.Equal(DialogMenu.Result.Click, menu.run());
		Assert.Equal("Open", clicked);
		DialogProgress progress = new DialogProgress("Import", "Reading");
		Assert.Equal(DialogProgress.Result.Ok, progress.run());
		progress.setProgress(50);
		Assert.Equal(50u, progress.getProgress());
		progress.close();
	}
	
	[Fact]
	public void FileDialogsCancelWithoutAValidChoice() {
		string dir = folder();
		Assert.Equal(DialogFileOpen.Result.Cancel, new DialogFileOpen("Open", Path.Combine(dir, "missing.xml")).run());
		// Open cancels on a missing file or on a folder where a file is expected. Save cancels on
		// a missing folder or an empty path.
		Assert.Equal(DialogFileOpen.Result.Cancel, new DialogFileOpen("Open", dir).run());
		Assert.Equal(DialogFileSave.Result.Cancel, new DialogFileSave("Save", Path.Combine(dir, "missing", "a.png")).run());
		Assert.Equal(DialogFileSave.Result.Cancel, new DialogFileSave("Save", "").run());
		Assert.Equal(DialogDirectory.Result.Cancel, new DialogDirectory("Folder", Path.Combine(dir, "missing")).run());
		DialogDirectory directory = new DialogDirectory("Folder", dir);
		directory.setUpdateCallback(data => false);
		Assert.Equal(DialogDirectory.Result.Cancel, directory.run());
	}
	
	[Fact]
	public void MenuGroupChecksOneItemAtATime() {
		DialogMenu menu = new DialogMenu();
		string changed = "";
		uint grid = menu.addItem("Grid", true, (value, data) => changed += " grid=" + value);
		uint small = menu.addItem("Small", true, (value, data) => changed += " small=" + value);
		uint large = menu.addItem("Large", false, (value, data) => changed += " large=" + value);
		// This groups two items starting from small, so small and large share a group led by
		// small. grid stays outside any group, shown as uint.MaxValue.
		menu.setItemsGroup(small, 2);
		Assert.Equal(small, menu.getItemGroupIndex(large));
		Assert.Equal(uint.MaxValue, menu.getItemGroupIndex(grid));
		// Checking large with notify first unchecks small and reports both changes, small first.
		// Without notify, nothing is reported.
		menu.setItemChecked(large, true, true);
		Assert.Equal(" small=False large=True", changed);
		Assert.False(menu.isItemChecked(small));
		menu.setItemChecked(large, false);
		Assert.Equal(" small=False large=True", changed);
		// Run clicks Grid here, which turns it off and reports grid=False.
		Assert.Equal(DialogMenu.Result.Click, menu.run());
		Assert.Equal(" small=False large=True grid=False", changed);
		Assert.False(menu.isItemChecked(grid));
	}
	
	[Fact]
	public void UpdateCallbacksCloseFileAndMenuDialogsUnanswered() {
		string dir = folder();
		string scene = Path.Combine(dir, "scene.xml");
		System.IO.File.WriteAllText(scene, "<scene/>");
		bool up = false;
		int calls = 0;
		DialogFileOpen open = new DialogFileOpen("Open", scene);
		open.setUpdateCallback(data => { calls++; return up; });
		DialogFileSave save = new DialogFileSave("Save", Path.Combine(dir, "new.png"));
		save.setUpdateCallback(data => { calls++; return up; });
		DialogMenu menu = new DialogMenu();
		string clicked = "";
		menu.addItem("Open", data => clicked += "Open", "Ctrl+O");
		menu.setUpdateCallback(data => { calls++; return up; });
		// With up false each run cancels and no menu item is clicked; with up true they answer
		// normally. Six calls for six runs means each run asked its callback exactly once.
		Assert.Equal(DialogFileOpen.Result.Cancel, open.run());
		Assert.Equal(DialogFileSave.Result.Cancel, save.run());
		Assert.Equal(DialogMenu.Result.Cancel, menu.run());
		Assert.Equal("", clicked);
		up = true;
		Assert.Equal(DialogFileOpen.Result.Ok, open.run());
		Assert.Equal(DialogFileSave.Result.Ok, save.run());
		Assert.Equal(DialogMenu.Result.Click, menu.run());
		Assert.Equal("Open", clicked);
		Assert.Equal(6, calls);
	}
	
	[Fact]
	public void ColorChangesOnlyWhenAnswered() {
		int calls = 0;
		DialogColor color = new DialogColor("Color", new Color(0.0f, 0.0f, 0.0f, 1.0f));
		color.setChangedCallback((value, data) => calls++);
		// setColor notifies only when its second argument is true. A cancelled run fires nothing
		// and leaves the green color set.
		color.setColor(new Color(1.0f, 0.0f, 0.0f, 1.0f));
		Assert.Equal(0, calls);
		color.setColor(new Color(0.0f, 1.0f, 0.0f, 1.0f), true);
		Assert.Equal(1, calls);
		color.setUpdateCallback(data => false);
		Assert.Equal(DialogColor.Result.Cancel, color.run());
		Assert.Equal(1, calls);
		Assert.Equal(1.0f, color.getColor().g);
	}
	
	[Fact]
	public void DialogsOfANullPointerAreFalse() {
		// Each dialog is true when built normally and false when built from a zero pointer.
		Assert.True(new DialogMessage("Title", "Text"));
		Assert.False(new DialogMessage(System.IntPtr.Zero));
		Assert.True(new DialogFileOpen("Open", "a.xml"));
		Assert.False(new DialogFileOpen(System.IntPtr.Zero));
		Assert.True(new DialogFileSave("Save", "a.png"));
		Assert.False(new DialogFileSave(System.IntPtr.Zero));
		Assert.True(new DialogDirectory("Folder", "a"));
		Assert.False(new DialogDirectory(System.IntPtr.Zero));
		Assert.True(new DialogColor("Color", new Color(0.0f, 0.0f, 0.0f, 1.0f)));
		Assert.False(new DialogColor(System.IntPtr.Zero));
		Assert.True(new DialogMenu());
		Assert.False(new DialogMenu(System.IntPtr.Zero));
		Assert.True(new DialogProgress("Import", "Reading"));
		Assert.False(new DialogProgress(System.IntPtr.Zero));
	}
}
