/*
 * Wraps a native file-save dialog from the IxtevioC library, mirroring the open dialog: each
 * public method forwards the stored handle to one P/Invoke entry point. Constructors create or
 * adopt the native object and record whether this wrapper deletes it on finalization. Callers
 * configure the title, filter, suggested file and position, then call run. Unlike the open dialog,
 * run defaults to the Overwrite flag.
 */
using System;
using System.Runtime.InteropServices;
namespace Ixtevio {
	public sealed class DialogFileSave {
		/// <summary>
		/// These are bit values passed through to run: Hidden is 1, Overwrite is 2 and Mouse is 4,
		/// so Hidden | Mouse is 5. DefaultFlags equals Overwrite. NumFlags counts the three real
		/// flags and is not itself a bit.
		/// </summary>
		public enum Flags : uint {
			None = 0,
			Hidden = 1,
			Overwrite = 2,
			Mouse = 4,
			DefaultFlags = 2,
			NumFlags = 3,
		}
		/// <summary>
		/// 0 is Cancel and 1 is Ok, as returned by the native run. NumResults is a count only.
		/// </summary>
		public enum Result : uint {
			Cancel = 0,
			Ok = 1,
			NumResults = 2,
		}
		/// <summary>
		/// In the entry-point names, the _s and _cS suffixes tell whether a text argument crosses
		/// as a marshaled managed string or as the HandleRef of a library String object. The new_
		/// variants combine the two forms, one for each of title and name.
		/// </summary>
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDialogFileSave_new_ss")]
		private static extern IntPtr tsDialogFileSave_new_ss(string title, string name);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDialogFileSave_new_cSs")]
		private static extern IntPtr tsDialogFileSave_new_cSs(HandleRef title, string name);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDialogFileSave_new_scS")]
		private static extern IntPtr tsDialogFileSave_new_scS(string title, HandleRef name);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDialogFileSave_new_cScS")]
		private static extern IntPtr tsDialogFileSave_new_cScS(HandleRef title, HandleRef name);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDialogFileSave_delete")]
		private static extern void tsDialogFileSave_delete(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDialogFileSave_equalPtr")]
		private static extern bool tsDialogFileSave_equalPtr(HandleRef self, HandleRef ptr);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDialogFileSave_copyPtr")]
		private static extern IntPtr tsDialogFileSave_copyPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDialogFileSave_clonePtr")]
		private static extern IntPtr tsDialogFileSave_clonePtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDialogFileSave_clearPtr")]
		private static extern void tsDialogFileSave_clearPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDialogFileSave_destroyPtr")]
		private static extern void tsDialogFileSave_destroyPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDialogFileSave_acquirePtr")]
		private static extern void tsDialogFileSave_acquirePtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDialogFileSave_unacquirePtr")]
		private static extern void tsDialogFileSave_unacquirePtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDialogFileSave_isValidPtr")]
		private static extern bool tsDialogFileSave_isValidPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDialogFileSave_isOwnerPtr")]
		private static extern bool tsDialogFileSave_isOwnerPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDialogFileSave_isConstPtr")]
		private static extern bool tsDialogFileSave_isConstPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDialogFileSave_getCountPtr")]
		private static extern uint tsDialogFileSave_getCountPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDialogFileSave_getInternalPtr")]
		private static extern IntPtr tsDialogFileSave_getInternalPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDialogFileSave_setPosition")]
		private static extern void tsDialogFileSave_setPosition(HandleRef self, int x, int y);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDialogFileSave_getPositionX")]
		private static extern int tsDialogFileSave_getPositionX(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDialogFileSave_getPositionY")]
		private static extern int tsDialogFileSave_getPositionY(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDialogFileSave_setTitle_s")]
		private static extern void tsDialogFileSave_setTitle_s(HandleRef self, string title);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDialogFileSave_setTitle_cS")]
		private static extern void tsDialogFileSave_setTitle_cS(HandleRef self, HandleRef title);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDialogFileSave_getTitle")]
		private static extern IntPtr tsDialogFileSave_getTitle(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDialogFileSave_setFilter_s")]
		private static extern void tsDialogFileSave_setFilter_s(HandleRef self, string filter);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDialogFileSave_setFilter_cS")]
		private static extern void tsDialogFileSave_setFilter_cS(HandleRef self, HandleRef filter);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDialogFileSave_getFilter")]
		private static extern IntPtr tsDialogFileSave_getFilter(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDialogFileSave_setFile_s")]
		private static extern void tsDialogFileSave_setFile_s(HandleRef self, string name);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDialogFileSave_setFile_cS")]
		private static extern void tsDialogFileSave_setFile_cS(HandleRef self, HandleRef name);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDialogFileSave_getFile")]
		private static extern IntPtr tsDialogFileSave_getFile(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDialogFileSave_setUpdateCallback")]
		private static extern void tsDialogFileSave_setUpdateCallback(HandleRef self, IntPtr func, IntPtr data_);
		/// <summary>
		/// Native code calls this with the data pointer given to setUpdateCallback. The bool it
		/// returns is handed back to the native side, which decides what it means.
		/// </summary>
		public delegate bool UpdateCallback(IntPtr data_);
		private GCHandle UpdateCallback_16;
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDialogFileSave_run")]
		private static extern DialogFileSave.Result tsDialogFileSave_run(HandleRef self, DialogFileSave.Flags flags);
		private HandleRef self;
		private bool owner;

		/// <summary>
		/// new DialogFileSave() with both defaults creates a dialog with an empty title and name. A
		/// call with a single string argument also resolves here.
		/// </summary>
		public DialogFileSave(string title = "", string name = "") {
			self = new HandleRef(this, tsDialogFileSave_new_ss(title, name));
			owner = true;
		}
		public DialogFileSave(String title, string name = "") {
			self = new HandleRef(this, tsDialogFileSave_new_cSs(title.getSelf(), name));
			owner = true;
		}
		public DialogFileSave(string title, String name) {
			self = new HandleRef(this, tsDialogFileSave_new_scS(title, name.getSelf()));
			owner = true;
		}
		public DialogFileSave(String title, String name) {
			self = new HandleRef(this, tsDialogFileSave_new_cScS(title.getSelf(), name.getSelf()));
			owner = true;
		}
		public DialogFileSave(DialogFileSave ptr) {
			self = new HandleRef(this, tsDialogFileSave_copyPtr(ptr.getSelf()));
			owner = true;
		}
		public DialogFileSave(IntPtr ptr) {
			self = new HandleRef(this, ptr);
			owner = tsDialogFileSave_isOwnerPtr(self);
		}
		/// <summary>
		/// Runs on the finalizer thread. When owner is false, the native object is left for whoever
		/// owns it to release.
		/// </summary>
		~DialogFileSave() {
			if (owner) tsDialogFileSave_delete(self);
		}
		public bool equalPtr(DialogFileSave ptr) {
			return tsDialogFileSave_equalPtr(self, ptr.getSelf());
		}
		/// <summary>
		/// The clone goes through the IntPtr constructor, so the new wrapper's owner flag comes
		/// from the native isOwnerPtr answer for the clone.
		/// </summary>
		public DialogFileSave clonePtr() {
			return new DialogFileSave(tsDialogFileSave_clonePtr(self));
		}
		public void clearPtr() {
			tsDialogFileSave_clearPtr(self);
		}
		public void destroyPtr() {
			tsDialogFileSave_destroyPtr(self);
		}
		public void acquirePtr() {
			tsDialogFileSave_acquirePtr(self);
		}
		public void unacquirePtr() {
			tsDialogFileSave_unacquirePtr(self);
		}
		public bool isValidPtr() {
			return tsDialogFileSave_isValidPtr(self);
		}
		public bool isOwnerPtr() {
			return tsDialogFileSave_isOwnerPtr(self);
		}
		public bool isConstPtr() {
			return tsDialogFileSave_isConstPtr(self);
		}
		public uint getCountPtr() {
			return tsDialogFileSave_getCountPtr(self);
		}
		public IntPtr getInternalPtr() {
			return tsDialogFileSave_getInternalPtr(self);
		}
		public HandleRef getSelf() {
			return self;
		}
		/// <summary>
		/// Returns the bare pointer without the HandleRef. A caller that passes it on must keep
		/// this wrapper alive itself.
		/// </summary>
		public IntPtr getSelfPtr() {
			return self.Handle;
		}
		public void setPosition(int x, int y) {
			tsDialogFileSave_setPosition(self, x, y);
		}
		public int getPositionX() {
			return tsDialogFileSave_getPositionX(self);
		}
		public int getPositionY() {
			return tsDialogFileSave_getPositionY(self);
		}
		public void setTitle(string title) {
			tsDialogFileSave_setTitle_s(self, title);
		}
		public void setTitle(String title) {
			tsDialogFileSave_setTitle_cS(self, title.getSelf());
		}
		/// <summary>
		/// Base.getString turns the native result into a managed string. getFilter and getFile take
		/// the same path.
		/// </summary>
		public string getTitle() {
			return Base.getString(tsDialogFileSave_getTitle(self));
		}
		public void setFilter(string filter) {
			tsDialogFileSave_setFilter_s(self, filter);
		}
		public void setFilter(String filter) {
			tsDialogFileSave_setFilter_cS(self, filter.getSelf());
		}
		public string getFilter() {
			return Base.getString(tsDialogFileSave_getFilter(self));
		}
		public void setFile(string name) {
			tsDialogFileSave_setFile_s(self, name);
		}
		public void setFile(String name) {
			tsDialogFileSave_setFile_cS(self, name.getSelf());
		}
		public string getFile() {
			return Base.getString(tsDialogFileSave_getFile(self));
		}
		/// <summary>
		/// A non-null delegate is pinned against collection through UpdateCallback_16 before its
		/// pointer is taken. A null func skips that step, and Base.getFunc(null) is forwarded
		/// together with data.
		/// </summary>
		public void setUpdateCallback(UpdateCallback func, IntPtr data = default(IntPtr)) {
			if (func != null) UpdateCallback_16 = GCHandle.Alloc(func);
			tsDialogFileSave_setUpdateCallback(self, Base.getFunc(func), data);
		}
		/// <summary>
		/// flags defaults to Overwrite, the same as DefaultFlags. Passing None explicitly drops it,
		/// so adding Mouse while keeping the default behaviour needs Overwrite | Mouse, which is 6.
		/// </summary>
		public DialogFileSave.Result run(DialogFileSave.Flags flags = DialogFileSave.Flags.Overwrite) {
			return tsDialogFileSave_run(self, flags);
		}
		/// <summary>
		/// The first Owner is the native answer at call time and the final Owner is the managed
		/// field. Pointers print as at least eight hex digits.
		/// </summary>
		public override string ToString() {
			return "Ixtevio.DialogFileSave:" + " Valid: " + tsDialogFileSave_isValidPtr(self) + "; Owner: " + tsDialogFileSave_isOwnerPtr(self) + "; Const: " + tsDialogFileSave_isConstPtr(self) + "; Count: " + tsDialogFileSave_getCountPtr(self) + "; Internal: 0x" + tsDialogFileSave_getInternalPtr(self).ToString("x8") + "; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner;
		}
		/// <summary>
		/// A null reference converts to false without any native call. Otherwise the native
		/// validity check decides.
		/// </summary>
		public static implicit operator bool(Ixtevio.DialogFileSave ptr) {
			return ptr != null && tsDialogFileSave_isValidPtr(ptr.getSelf());
		}
	}
}
