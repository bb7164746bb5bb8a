/*
 * Wraps a native message dialog. Constructors create it from a title and message given as managed
 * strings or library String handles; setters change position, title and message; run shows the
 * dialog with a combination of button and icon flags and returns a Result. owner tracks ownership,
 * and the finalizer deletes the native object only when owner is set, so a wrapper built from a
 * raw pointer deletes it only if native code reported ownership. An optional update callback is
 * kept reachable through a GCHandle and passed to native code as a function pointer.
 */
namespace Ixtevio {
	public sealed class DialogMessage {
		/// <summary>
		/// Each value from Yes through Mouse is a single bit, so values can be combined with OR;
		/// YesNo is 0x03 and OkCancel is 0x0c. For example, Flags.YesNo | Flags.Question gives
		/// 0x83.
		/// </summary>
		public enum Flags : uint {
			None     = 0x00,
			Yes      = 0x01,
			No       = 0x02,
			Ok       = 0x04,
			Cancel   = 0x08,
			Close    = 0x10,
			Message  = 0x20,
			Warning  = 0x40,
			Question = 0x80,
			Error    = 0x100,
			Mouse    = 0x200,
			YesNo    = Yes | No,
			OkCancel = Ok | Cancel,
			/// <summary>
			/// Same value as Ok, which is also the default that run uses.
			/// </summary>
			DefaultFlags = Ok,
			/// <summary>
			/// Equals 10, the count of single-bit values from Yes through Mouse; it is not itself a
			/// flag.
			/// </summary>
			NumFlags = 0x0a,
		}

		/// <summary>
		/// The values are sequential, so NumResults is 5, one past Yes.
		/// </summary>
		public enum Result : uint {
			Close  = 0x00,
			Cancel = 0x01,
			Ok     = 0x02,
			No     = 0x03,
			Yes    = 0x04,
			NumResults
		}

		/// <summary>
		/// self is the handle passed to every native call, and owner decides whether the finalizer
		/// deletes the native object.
		/// </summary>
		private System.Runtime.InteropServices.HandleRef self;
		private bool owner;

		/// <summary>
		/// Both strings are marshalled as ANSI buffers; the _cSs, _scS and _cScS variants replace
		/// one or both of them with String handles.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDialogMessage_new_ss")]
		private static extern System.IntPtr tsDialogMessage_new_ss([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPStr)] string title, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPStr)] string message);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDialogMessage_new_cSs")]
		private static extern System.IntPtr tsDialogMessage_new_cSs(System.Runtime.InteropServices.HandleRef title, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPStr)] string message);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDialogMessage_new_scS")]
		private static extern System.IntPtr tsDialogMessage_new_scS([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPStr)] string title, System.Runtime.InteropServices.HandleRef message);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDialogMessage_new_cScS")]
		private static extern System.IntPtr tsDialogMessage_new_cScS(System.Runtime.InteropServices.HandleRef title, System.Runtime.InteropServices.HandleRef message);

		/// <summary>
		/// Called only from the finalizer, and only when owner is true.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDialogMessage_delete")]
		private static extern void tsDialogMessage_delete(System.Runtime.InteropServices.HandleRef self);

		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDialogMessage_equalPtr")]
		private static extern bool tsDialogMessage_equalPtr(System.Runtime.InteropServices.HandleRef self, System.Runtime.InteropServices.HandleRef ptr);
		/// <summary>
		/// Used by the copy constructor.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDialogMessage_copyPtr")]
		private static extern System.IntPtr tsDialogMessage_copyPtr(System.Runtime.InteropServices.HandleRef self);
		/// <summary>
		/// Used by clonePtr, whose result is wrapped through the IntPtr constructor.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDialogMessage_clonePtr")]
		private static extern System.IntPtr tsDialogMessage_clonePtr(System.Runtime.InteropServices.HandleRef self);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDialogMessage_clearPtr")]
		private static extern void tsDialogMessage_clearPtr(System.Runtime.InteropServices.HandleRef self);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDialogMessage_destroyPtr")]
		private static extern void tsDialogMessage_destroyPtr(System.Runtime.InteropServices.HandleRef self);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDialogMessage_acquirePtr")]
		private static extern void tsDialogMessage_acquirePtr(System.Runtime.InteropServices.HandleRef self);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDialogMessage_unacquirePtr")]
		private static extern void tsDialogMessage_unacquirePtr(System.Runtime.InteropServices.HandleRef self);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDialogMessage_isValidPtr")]
		private static extern bool tsDialogMessage_isValidPtr(System.Runtime.InteropServices.HandleRef self);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDialogMessage_isOwnerPtr")]
		private static extern bool tsDialogMessage_isOwnerPtr(System.Runtime.InteropServices.HandleRef self);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDialogMessage_isConstPtr")]
		private static extern bool tsDialogMessage_isConstPtr(System.Runtime.InteropServices.HandleRef self);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDialogMessage_getCountPtr")]
		private static extern uint tsDialogMessage_getCountPtr(System.Runtime.InteropServices.HandleRef self);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDialogMessage_getInternalPtr")]
		private static extern System.IntPtr tsDialogMessage_getInternalPtr(System.Runtime.InteropServices.HandleRef self);

		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDialogMessage_setPosition")]
		private static extern void tsDialogMessage_setPosition(System.Runtime.InteropServices.HandleRef self, int x, int y);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDialogMessage_getPositionX")]
		private static extern int tsDialogMessage_getPositionX(System.Runtime.InteropServices.HandleRef self);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDialogMessage_getPositionY")]
		private static extern int tsDialogMessage_getPositionY(System.Runtime.InteropServices.HandleRef self);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDialogMessage_setTitle_s")]
		private static extern void tsDialogMessage_setTitle_s(System.Runtime.InteropServices.HandleRef self, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPStr)] string title);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDialogMessage_setTitle_cS")]
		private static extern void tsDialogMessage_setTitle_cS(System.Runtime.InteropServices.HandleRef self, System.Runtime.InteropServices.HandleRef title);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDialogMessage_getTitle")]
		private static extern System.IntPtr tsDialogMessage_getTitle(System.Runtime.InteropServices.HandleRef self);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDialogMessage_setMessage_s")]
		private static extern void tsDialogMessage_setMessage_s(System.Runtime.InteropServices.HandleRef self, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPStr)] string message);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDialogMessage_setMessage_cS")]
		private static extern void tsDialogMessage_setMessage_cS(System.Runtime.InteropServices.HandleRef self, System.Runtime.InteropServices.HandleRef message);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDialogMessage_getMessage")]
		private static extern System.IntPtr tsDialogMessage_getMessage(System.Runtime.InteropServices.HandleRef self);
		/// <summary>
		/// Keeps the update delegate reachable while native code holds only its function pointer.
		/// </summary>
		private System.Runtime.InteropServices.GCHandle UpdateCallback_13;
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDialogMessage_setUpdateCallback")]
		private static extern void tsDialogMessage_setUpdateCallback(System.Runtime.InteropServices.HandleRef self, System.IntPtr func, System.IntPtr data_);
		/// <summary>
		/// Flags and Result are uint-based enums, so both marshal as 32-bit unsigned integers.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDialogMessage_run")]
		private static extern Result tsDialogMessage_run(System.Runtime.InteropServices.HandleRef self, Flags flags);

		/// <summary>
		/// Both parameters are optional, so new DialogMessage() creates a dialog with an empty
		/// title and an empty message.
		/// </summary>
		public DialogMessage(string title = "", string message = "") {
			self = new System.Runtime.InteropServices.HandleRef(this, tsDialogMessage_new_ss(title, message));
			owner = true;
		}
		public DialogMessage(String title, string message = "") {
			// A null String title throws on getSelf before any native call; the same holds for
			// String arguments in the next two constructors.
			self = new System.Runtime.InteropServices.HandleRef(this, tsDialogMessage_new_cSs(title.getSelf(), message));
			owner = true;
		}
		public DialogMessage(string title, String message) {
			self = new System.Runtime.InteropServices.HandleRef(this, tsDialogMessage_new_scS(title, message.getSelf()));
			owner = true;
		}
		public DialogMessage(String title, String message) {
			self = new System.Runtime.InteropServices.HandleRef(this, tsDialogMessage_new_cScS(title.getSelf(), message.getSelf()));
			owner = true;
		}
		public DialogMessage(DialogMessage ptr) {
			// Copies through copyPtr and owns the new native object.
			self = new System.Runtime.InteropServices.HandleRef(this, tsDialogMessage_copyPtr(ptr.getSelf()));
			owner = true;
		}
		public DialogMessage(System.IntPtr ptr) {
			// owner mirrors the native ownership report, so the finalizer deletes this pointer
			// only if native code says the wrapper owns it.
			self = new System.Runtime.InteropServices.HandleRef(this, ptr);
			owner = tsDialogMessage_isOwnerPtr(self);
		}
		/// <summary>
		/// Runs on the finalizer thread at some point after the wrapper becomes unreachable; a
		/// wrapper with owner false never deletes the native object.
		/// </summary>
		~DialogMessage() {
			if(owner) tsDialogMessage_delete(self);
		}

		public bool equalPtr(DialogMessage ptr) {
			// A null ptr throws on ptr.getSelf().
			return tsDialogMessage_equalPtr(self, ptr.getSelf());
		}
		public DialogMessage clonePtr() {
			// The clone's ownership comes from isOwnerPtr through the IntPtr constructor instead
			// of being set to true.
			return new DialogMessage(tsDialogMessage_clonePtr(self));
		}
		public void clearPtr() {
			tsDialogMessage_clearPtr(self);
		}
		public void destroyPtr() {
			// clearPtr and destroyPtr act on the native object but leave the managed owner field
			// unchanged, so the finalizer still calls delete later when owner is true.
			tsDialogMessage_destroyPtr(self);
		}
		public void acquirePtr() {
			tsDialogMessage_acquirePtr(self);
		}
		public void unacquirePtr() {
			tsDialogMessage_unacquirePtr(self);
		}
		public bool isValidPtr() {
			return tsDialogMessage_isValidPtr(self);
		}
		public bool isOwnerPtr() {
			return tsDialogMessage_isOwnerPtr(self);
		}
		public bool isConstPtr() {
			return tsDialogMessage_isConstPtr(self);
		}
		public uint getCountPtr() {
			return tsDialogMessage_getCountPtr(self);
		}
		public System.IntPtr getInternalPtr() {
			return tsDialogMessage_getInternalPtr(self);
		}

		/// <summary>
		/// getSelf returns the HandleRef used for native calls, which keeps this wrapper reachable
		/// during them; getSelfPtr returns only the raw address.
		/// </summary>
		public System.Runtime.InteropServices.HandleRef getSelf() {
			return self;
		}
		public System.IntPtr getSelfPtr() {
			return self.Handle;
		}

		/// <summary>
		/// The position is set as one pair but read back one coordinate per call.
		/// </summary>
		public void setPosition(int x, int y) {
			tsDialogMessage_setPosition(self, x, y);
		}
		public int getPositionX() {
			return tsDialogMessage_getPositionX(self);
		}
		public int getPositionY() {
			return tsDialogMessage_getPositionY(self);
		}
		public void setTitle(string title) {
			tsDialogMessage_setTitle_s(self, title);
		}
		public void setTitle(String title) {
			tsDialogMessage_setTitle_cS(self, title.getSelf());
		}
		public string getTitle() {
			// Base.getString converts the returned native pointer into a managed string, as
			// getMessage also does.
			return Base.getString(tsDialogMessage_getTitle(self));
		}
		public void setMessage(string message) {
			tsDialogMessage_setMessage_s(self, message);
		}
		public void setMessage(String message) {
			tsDialogMessage_setMessage_cS(self, message.getSelf());
		}
		public string getMessage() {
			return Base.getString(tsDialogMessage_getMessage(self));
		}
		public delegate bool UpdateCallback(System.IntPtr data_);
		public void setUpdateCallback(UpdateCallback func, System.IntPtr data = default) {
			// The delegate is passed directly, with no adapter, because its signature already fits
			// the native callback: it takes only the data pointer and returns a bool. A null func
			// allocates no handle.
			if(func != null) UpdateCallback_13 = System.Runtime.InteropServices.GCHandle.Alloc(func);
			tsDialogMessage_setUpdateCallback(self, Base.getFunc(func), data);
		}
		/// <summary>
		/// Defaults to Flags.Ok, the same value as DefaultFlags. The flags go to native code
		/// unchanged and the native Result comes back as is; for example, run(Flags.YesNo) sends
		/// 0x03.
		/// </summary>
		public Result run(Flags flags = Flags.Ok) {
			return tsDialogMessage_run(self, flags);
		}

		public override string ToString() {
			// As in ControlEdit, the first Owner value is the native report and the last is the
			// managed owner field.
			return "Ixtevio.DialogMessage: Valid: " + tsDialogMessage_isValidPtr(self) + "; Owner: " + tsDialogMessage_isOwnerPtr(self) + "; Const: " + tsDialogMessage_isConstPtr(self) + "; Count: " + tsDialogMessage_getCountPtr(self) + "; Internal: 0x" + tsDialogMessage_getInternalPtr(self).ToString("x8") + "; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner;
		}
		public static implicit operator bool(DialogMessage ptr) {
			// A null reference gives false without a native call; otherwise native validity
			// decides.
			return ptr != null && tsDialogMessage_isValidPtr(ptr.getSelf());
		}
	}
}
