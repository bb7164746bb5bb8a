/*
 * Wraps a native progress dialog object in a managed class. Constructors get a native pointer and
 * record whether this wrapper owns it, and the finalizer deletes only owned objects. The title,
 * message and a uint progress value are set and read through paired native calls. run returns a
 * Result, and close is forwarded as a separate native call on the same handle.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixtevio {
	public sealed class DialogProgress {
		/// <summary>
		/// Bit set for run: Mouse is bit 0 (value 1), while DefaultFlags and None are both 0.
		/// </summary>
		public enum Flags : uint {
		 	None = 0,
		 	Mouse = (1 << 0),
		 	DefaultFlags = None,
			NumFlags = 1
		}
		/// <summary>
		/// Cancel is 0, Ok is 1 and NumResults is 2, in declaration order, read straight from the
		/// native return value.
		/// </summary>
		public enum Result : uint {
		 	Cancel,
		 	Ok,
			NumResults
		}
		/// <summary>
		/// Ties the native pointer to this wrapper, so the wrapper cannot be finalized while a
		/// native call using it is still running.
		/// </summary>
		private HandleRef self;
		/// <summary>
		/// Decides whether the finalizer calls the native delete.
		/// </summary>
		private bool owner;
		[DllImport("libIxtevioC_arm64d.dylib")] static extern IntPtr tsDialogProgress_new_ss(string title, string message);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern IntPtr tsDialogProgress_new_cSs(HandleRef title, string message);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern IntPtr tsDialogProgress_new_scS(string title, HandleRef message);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern IntPtr tsDialogProgress_new_cScS(HandleRef title, HandleRef message);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsDialogProgress_delete(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern bool tsDialogProgress_equalPtr(HandleRef self, HandleRef ptr);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern IntPtr tsDialogProgress_copyPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern IntPtr tsDialogProgress_clonePtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsDialogProgress_clearPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsDialogProgress_destroyPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsDialogProgress_acquirePtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsDialogProgress_unacquirePtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern bool tsDialogProgress_isValidPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern bool tsDialogProgress_isOwnerPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern bool tsDialogProgress_isConstPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern uint tsDialogProgress_getCountPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern IntPtr tsDialogProgress_getInternalPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsDialogProgress_setPosition(HandleRef self, int x, int y);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern int tsDialogProgress_getPositionX(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern int tsDialogProgress_getPositionY(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsDialogProgress_setTitle_s(HandleRef self, string title);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsDialogProgress_setTitle_cS(HandleRef self, HandleRef title);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern IntPtr tsDialogProgress_getTitle(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsDialogProgress_setMessage_s(HandleRef self, string message);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsDialogProgress_setMessage_cS(HandleRef self, HandleRef message);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern IntPtr tsDialogProgress_getMessage(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsDialogProgress_setProgress(HandleRef self, uint progress);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern uint tsDialogProgress_getProgress(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern Result tsDialogProgress_run(HandleRef self, Flags flags);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsDialogProgress_close(HandleRef self);
		/// <summary>
		/// Each overload chooses the native constructor that matches its mix of managed strings and
		/// String wrappers, and all of them own the result. With no arguments, the title and
		/// message are empty strings.
		/// </summary>
		public DialogProgress(string title = "", string message = "") {
			self = new HandleRef(this, tsDialogProgress_new_ss(title, message));
			owner = true;
		}
		public DialogProgress(String title, string message = "") {
			self = new HandleRef(this, tsDialogProgress_new_cSs(title.getSelf(), message));
			owner = true;
		}
		public DialogProgress(string title, String message) {
			self = new HandleRef(this, tsDialogProgress_new_scS(title, message.getSelf()));
			owner = true;
		}
		public DialogProgress(String title, String message) {
			self = new HandleRef(this, tsDialogProgress_new_cScS(title.getSelf(), message.getSelf()));
			owner = true;
		}
		/// <summary>
		/// Owns a native copy of the other dialog's object rather than sharing its pointer.
		/// </summary>
		public DialogProgress(DialogProgress ptr) {
			self = new HandleRef(this, tsDialogProgress_copyPtr(ptr.getSelf()));
			owner = true;
		}
		/// <summary>
		/// Ownership comes from the native side, so a wrapper around a borrowed pointer never
		/// deletes it; clonePtr returns its clone through this constructor.
		/// </summary>
		public DialogProgress(IntPtr ptr) {
			self = new HandleRef(this, ptr);
			owner = tsDialogProgress_isOwnerPtr(self);
		}
		/// <summary>
		/// Non-owning wrappers leave the native object alive when collected.
		/// </summary>
		~DialogProgress() {
			if (owner) tsDialogProgress_delete(self);
		}
		public bool equalPtr(DialogProgress ptr) {
			return tsDialogProgress_equalPtr(self, ptr.getSelf());
		}
		public DialogProgress clonePtr() {
			return new DialogProgress(tsDialogProgress_clonePtr(self));
		}
		public void clearPtr() {
			tsDialogProgress_clearPtr(self);
		}
		public void destroyPtr() {
			tsDialogProgress_destroyPtr(self);
		}
		public void acquirePtr() {
			tsDialogProgress_acquirePtr(self);
		}
		public void unacquirePtr() {
			tsDialogProgress_unacquirePtr(self);
		}
		public bool isValidPtr() {
			return tsDialogProgress_isValidPtr(self);
		}
		public bool isOwnerPtr() {
			return tsDialogProgress_isOwnerPtr(self);
		}
		public bool isConstPtr() {
			return tsDialogProgress_isConstPtr(self);
		}
		public uint getCountPtr() {
			return tsDialogProgress_getCountPtr(self);
		}
		public IntPtr getInternalPtr() {
			return tsDialogProgress_getInternalPtr(self);
		}
		/// <summary>
		/// Exposes the handle so other wrappers and equalPtr can pass this object to native code.
		/// </summary>
		public HandleRef getSelf() {
			return self;
		}
		public IntPtr getSelfPtr() {
			return self.Handle;
		}
		public void setPosition(int x, int y) {
			tsDialogProgress_setPosition(self, x, y);
		}
		public int getPositionX() {
			return tsDialogProgress_getPositionX(self);
		}
		public int getPositionY() {
			return tsDialogProgress_getPositionY(self);
		}
		public void setTitle(string title) {
			tsDialogProgress_setTitle_s(self, title);
		}
		public void setTitle(String title) {
			tsDialogProgress_setTitle_cS(self, title.getSelf());
		}
		public string getTitle() {
			return Base.getString(tsDialogProgress_getTitle(self));
		}
		public void setMessage(string message) {
			tsDialogProgress_setMessage_s(self, message);
		}
		public void setMessage(String message) {
			tsDialogProgress_setMessage_cS(self, message.getSelf());
		}
		/// <summary>
		/// Base.getString converts the returned native pointer into a managed string.
		/// </summary>
		public string getMessage() {
			return Base.getString(tsDialogProgress_getMessage(self));
		}
		/// <summary>
		/// The value is passed through unchanged as a uint, and getProgress reads it back from the
		/// native object.
		/// </summary>
		public void setProgress(uint progress) {
			tsDialogProgress_setProgress(self, progress);
		}
		public uint getProgress() {
			return tsDialogProgress_getProgress(self);
		}
		/// <summary>
		/// Flags default to None, and the result is Cancel or Ok as the native call reports it.
		/// </summary>
		public Result run(Flags flags = Flags.None) {
			return tsDialogProgress_run(self, flags);
		}
		/// <summary>
		/// Forwards to the native close entry point on the same handle that run used.
		/// </summary>
		public void close() {
			tsDialogProgress_close(self);
		}
		/// <summary>
		/// Combines native state with the managed owner flag, which appears last after the native
		/// Owner query. Addresses use lowercase hex padded to eight digits, so 0xabc prints as
		/// 0x00000abc.
		/// </summary>
		public override string ToString() {
			return "Ixtevio.DialogProgress: " +
				"Valid: " + tsDialogProgress_isValidPtr(self).ToString() + "; " +
				"Owner: " + tsDialogProgress_isOwnerPtr(self).ToString() + "; " +
				"Const: " + tsDialogProgress_isConstPtr(self).ToString() + "; " +
				"Count: " + tsDialogProgress_getCountPtr(self).ToString() + "; " +
				"Internal: 0x" + tsDialogProgress_getInternalPtr(self).ToString("x8") + "; " +
				"Self: 0x" + self.Handle.ToString("x8") + "; " +
				"Owner: " + owner.ToString();
		}
		/// <summary>
		/// A null wrapper is false without a native call, and otherwise the native validity check
		/// decides, so `if (dialog)` covers both cases.
		/// </summary>
		public static implicit operator bool(DialogProgress ptr) {
			return ptr != null && tsDialogProgress_isValidPtr(ptr.getSelf());
		}
	}
}
