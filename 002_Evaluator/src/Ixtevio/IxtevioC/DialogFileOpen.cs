/*
 * Wraps a native file-open dialog from the IxtevioC library in a managed class, and each public
 * method forwards to one P/Invoke entry point along with the stored handle. The constructors
 * either create the native object or adopt an existing pointer, and they record in owner whether
 * the finalizer must delete it. That flag is fixed at construction. Callers set the title, filter,
 * file, position and an optional update callback, then call run, which returns Ok or Cancel. Text
 * crosses either as a managed string or as a library String handle, depending on the overload.
 */
using System;
using System.Runtime.InteropServices;
namespace Ixtevio {
	public sealed class DialogFileOpen {
		/// <summary>
		/// Values reach run unchanged as a uint. Hidden and Mouse are separate bits, so they can be
		/// combined: Hidden | Mouse gives 3. DefaultFlags equals None, and NumFlags counts the two
		/// real flags rather than being a bit itself.
		/// </summary>
		public enum Flags : uint {
			None = 0,
			Hidden = 1,
			Mouse = 2,
			DefaultFlags = 0,
			NumFlags = 2,
		}
		/// <summary>
		/// Native return codes of run, marshaled as uint: 0 is Cancel and 1 is Ok. NumResults is a
		/// count, not a possible result.
		/// </summary>
		public enum Result : uint {
			Cancel = 0,
			Ok = 1,
			NumResults = 2,
		}
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDialogFileOpen_new_ss")]
		private static extern IntPtr tsDialogFileOpen_new_ss(string title, string name);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDialogFileOpen_new_cSs")]
		private static extern IntPtr tsDialogFileOpen_new_cSs(HandleRef title, string name);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDialogFileOpen_new_scS")]
		private static extern IntPtr tsDialogFileOpen_new_scS(string title, HandleRef name);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDialogFileOpen_new_cScS")]
		private static extern IntPtr tsDialogFileOpen_new_cScS(HandleRef title, HandleRef name);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDialogFileOpen_delete")]
		private static extern void tsDialogFileOpen_delete(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDialogFileOpen_equalPtr")]
		private static extern bool tsDialogFileOpen_equalPtr(HandleRef self, HandleRef ptr);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDialogFileOpen_copyPtr")]
		private static extern IntPtr tsDialogFileOpen_copyPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDialogFileOpen_clonePtr")]
		private static extern IntPtr tsDialogFileOpen_clonePtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDialogFileOpen_clearPtr")]
		private static extern void tsDialogFileOpen_clearPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDialogFileOpen_destroyPtr")]
		private static extern void tsDialogFileOpen_destroyPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDialogFileOpen_acquirePtr")]
		private static extern void tsDialogFileOpen_acquirePtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDialogFileOpen_unacquirePtr")]
		private static extern void tsDialogFileOpen_unacquirePtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDialogFileOpen_isValidPtr")]
		private static extern bool tsDialogFileOpen_isValidPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDialogFileOpen_isOwnerPtr")]
		private static extern bool tsDialogFileOpen_isOwnerPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDialogFileOpen_isConstPtr")]
		private static extern bool tsDialogFileOpen_isConstPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDialogFileOpen_getCountPtr")]
		private static extern uint tsDialogFileOpen_getCountPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDialogFileOpen_getInternalPtr")]
		private static extern IntPtr tsDialogFileOpen_getInternalPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDialogFileOpen_setPosition")]
		private static extern void tsDialogFileOpen_setPosition(HandleRef self, int x, int y);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDialogFileOpen_getPositionX")]
		private static extern int tsDialogFileOpen_getPositionX(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDialogFileOpen_getPositionY")]
		private static extern int tsDialogFileOpen_getPositionY(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDialogFileOpen_setTitle_s")]
		private static extern void tsDialogFileOpen_setTitle_s(HandleRef self, string title);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDialogFileOpen_setTitle_cS")]
		private static extern void tsDialogFileOpen_setTitle_cS(HandleRef self, HandleRef title);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDialogFileOpen_getTitle")]
		private static extern IntPtr tsDialogFileOpen_getTitle(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDialogFileOpen_setFilter_s")]
		private static extern void tsDialogFileOpen_setFilter_s(HandleRef self, string filter);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDialogFileOpen_setFilter_cS")]
		private static extern void tsDialogFileOpen_setFilter_cS(HandleRef self, HandleRef filter);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDialogFileOpen_getFilter")]
		private static extern IntPtr tsDialogFileOpen_getFilter(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDialogFileOpen_setFile_s")]
		private static extern void tsDialogFileOpen_setFile_s(HandleRef self, string name);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDialogFileOpen_setFile_cS")]
		private static extern void tsDialogFileOpen_setFile_cS(HandleRef self, HandleRef name);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDialogFileOpen_getFile")]
		private static extern IntPtr tsDialogFileOpen_getFile(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDialogFileOpen_setUpdateCallback")]
		private static extern void tsDialogFileOpen_setUpdateCallback(HandleRef self, IntPtr func, IntPtr data_);
		public delegate bool UpdateCallback(IntPtr data_);
		/// <summary>
		/// Keeps the last non-null delegate given to setUpdateCallback reachable, so the garbage
		/// collector cannot reclaim it while native code holds its function pointer.
		/// </summary>
		private GCHandle UpdateCallback_16;
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDialogFileOpen_run")]
		private static extern DialogFileOpen.Result tsDialogFileOpen_run(HandleRef self, DialogFileOpen.Flags flags);
		/// <summary>
		/// HandleRef pairs the native pointer with this wrapper, which keeps the wrapper alive for
		/// the length of each P/Invoke call so the finalizer cannot delete the object in the middle
		/// of one.
		/// </summary>
		private HandleRef self;
		/// <summary>
		/// Ownership is captured once, at construction. Only this field, not a later isOwnerPtr
		/// answer, decides whether the finalizer deletes the native object.
		/// </summary>
		private bool owner;

		public DialogFileOpen(string title = "", string name = "") {
			self = new HandleRef(this, tsDialogFileOpen_new_ss(title, name));
			owner = true;
		}
		/// <summary>
		/// String resolves inside the Ixtevio namespace, not to System.String, because it exposes
		/// getSelf. A null title throws NullReferenceException before any native call is made.
		/// </summary>
		public DialogFileOpen(String title, string name = "") {
			self = new HandleRef(this, tsDialogFileOpen_new_cSs(title.getSelf(), name));
			owner = true;
		}
		public DialogFileOpen(string title, String name) {
			self = new HandleRef(this, tsDialogFileOpen_new_scS(title, name.getSelf()));
			owner = true;
		}
		public DialogFileOpen(String title, String name) {
			self = new HandleRef(this, tsDialogFileOpen_new_cScS(title.getSelf(), name.getSelf()));
			owner = true;
		}
		/// <summary>
		/// Creates a new native object through copyPtr of ptr and always owns it, whether or not
		/// ptr owns its own object.
		/// </summary>
		public DialogFileOpen(DialogFileOpen ptr) {
			self = new HandleRef(this, tsDialogFileOpen_copyPtr(ptr.getSelf()));
			owner = true;
		}
		/// <summary>
		/// Adopts an existing pointer without copying it. Ownership is whatever the native side
		/// reports for that pointer, so a borrowed pointer is never deleted by this wrapper's
		/// finalizer.
		/// </summary>
		public DialogFileOpen(IntPtr ptr) {
			self = new HandleRef(this, ptr);
			owner = tsDialogFileOpen_isOwnerPtr(self);
		}
		~DialogFileOpen() {
			if (owner) tsDialogFileOpen_delete(self);
		}
		public bool equalPtr(DialogFileOpen ptr) {
			return tsDialogFileOpen_equalPtr(self, ptr.getSelf());
		}
		public DialogFileOpen clonePtr() {
			return new DialogFileOpen(tsDialogFileOpen_clonePtr(self));
		}
		/// <summary>
		/// clearPtr, destroyPtr, acquirePtr and unacquirePtr act only on the native side. None of
		/// them updates the managed owner field, so the finalizer keeps the decision made at
		/// construction.
		/// </summary>
		public void clearPtr() {
			tsDialogFileOpen_clearPtr(self);
		}
		public void destroyPtr() {
			tsDialogFileOpen_destroyPtr(self);
		}
		public void acquirePtr() {
			tsDialogFileOpen_acquirePtr(self);
		}
		public void unacquirePtr() {
			tsDialogFileOpen_unacquirePtr(self);
		}
		public bool isValidPtr() {
			return tsDialogFileOpen_isValidPtr(self);
		}
		public bool isOwnerPtr() {
			return tsDialogFileOpen_isOwnerPtr(self);
		}
		public bool isConstPtr() {
			return tsDialogFileOpen_isConstPtr(self);
		}
		public uint getCountPtr() {
			return tsDialogFileOpen_getCountPtr(self);
		}
		public IntPtr getInternalPtr() {
			return tsDialogFileOpen_getInternalPtr(self);
		}
		public HandleRef getSelf() {
			return self;
		}
		public IntPtr getSelfPtr() {
			return self.Handle;
		}
		public void setPosition(int x, int y) {
			tsDialogFileOpen_setPosition(self, x, y);
		}
		public int getPositionX() {
			return tsDialogFileOpen_getPositionX(self);
		}
		public int getPositionY() {
			return tsDialogFileOpen_getPositionY(self);
		}
		public void setTitle(string title) {
			tsDialogFileOpen_setTitle_s(self, title);
		}
		public void setTitle(String title) {
			tsDialogFileOpen_setTitle_cS(self, title.getSelf());
		}
		public string getTitle() {
			return Base.getString(tsDialogFileOpen_getTitle(self));
		}
		public void setFilter(string filter) {
			tsDialogFileOpen_setFilter_s(self, filter);
		}
		public void setFilter(String filter) {
			tsDialogFileOpen_setFilter_cS(self, filter.getSelf());
		}
		public string getFilter() {
			return Base.getString(tsDialogFileOpen_getFilter(self));
		}
		public void setFile(string name) {
			tsDialogFileOpen_setFile_s(self, name);
		}
		public void setFile(String name) {
			tsDialogFileOpen_setFile_cS(self, name.getSelf());
		}
		public string getFile() {
			return Base.getString(tsDialogFileOpen_getFile(self));
		}
		/// <summary>
		/// A null func allocates no handle, but Base.getFunc(null) and data are still forwarded.
		/// data is passed through unchanged as the native data_ argument.
		/// </summary>
		public void setUpdateCallback(UpdateCallback func, IntPtr data = default(IntPtr)) {
			if (func != null) UpdateCallback_16 = GCHandle.Alloc(func);
			tsDialogFileOpen_setUpdateCallback(self, Base.getFunc(func), data);
		}
		public DialogFileOpen.Result run(DialogFileOpen.Flags flags = DialogFileOpen.Flags.None) {
			return tsDialogFileOpen_run(self, flags);
		}
		/// <summary>
		/// Pointers are printed with the x8 format, which gives at least eight hex digits, so a
		/// handle of 0x1a2b prints as 00001a2b. The first Owner is the live native answer and the
		/// last is the managed field, so the two can differ for an adopted pointer.
		/// </summary>
		public override string ToString() {
			return "Ixtevio.DialogFileOpen:" + " Valid: " + tsDialogFileOpen_isValidPtr(self) + "; Owner: " + tsDialogFileOpen_isOwnerPtr(self) + "; Const: " + tsDialogFileOpen_isConstPtr(self) + "; Count: " + tsDialogFileOpen_getCountPtr(self) + "; Internal: 0x" + tsDialogFileOpen_getInternalPtr(self).ToString("x8") + "; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner;
		}
		/// <summary>
		/// Allows a test such as if (dialog). A null reference yields false without any native
		/// call; otherwise the native validity check decides.
		/// </summary>
		public static implicit operator bool(Ixtevio.DialogFileOpen ptr) {
			return ptr != null && tsDialogFileOpen_isValidPtr(ptr.getSelf());
		}
	}
}
