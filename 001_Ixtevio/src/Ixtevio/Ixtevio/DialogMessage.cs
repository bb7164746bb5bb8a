/*
 * Wraps a native message dialog from libIxtevioC_arm64.dylib. The wrapper holds a HandleRef in
 * self and an owner flag, and each public method forwards to a tsDialogMessage_ entry point with
 * that handle. Constructors accept any mix of managed strings and Ixtevio String handles for title
 * and message, or they copy or adopt an existing native dialog. Title, message, position and an
 * update callback are stored on the native dialog, and run takes Flags and returns a Result. The
 * finalizer deletes the native object only when owner is set.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixtevio {

/// <summary>
/// Has no base type and declares its own self and owner fields.
/// </summary>
public unsafe sealed class DialogMessage {

	/// <summary>
	/// The four constructor entry points differ only in whether title and message are managed
	/// strings or HandleRefs to String objects, following the suffix pattern s and cS.
	/// </summary>
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsDialogMessage_new_ss")]
	static extern IntPtr tsDialogMessage_new_ss(string title, string message);
	/// imported
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsDialogMessage_new_cSs")]
	static extern IntPtr tsDialogMessage_new_cSs(HandleRef title, string message);
	/// imported
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsDialogMessage_new_scS")]
	static extern IntPtr tsDialogMessage_new_scS(string title, HandleRef message);
	/// imported
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsDialogMessage_new_cScS")]
	static extern IntPtr tsDialogMessage_new_cScS(HandleRef title, HandleRef message);
	/// imported
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsDialogMessage_delete")]
	static extern void tsDialogMessage_delete(HandleRef self);
	/// imported
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsDialogMessage_equalPtr")]
	static extern bool tsDialogMessage_equalPtr(HandleRef self, HandleRef ptr);
	/// imported
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsDialogMessage_copyPtr")]
	static extern IntPtr tsDialogMessage_copyPtr(HandleRef self);
	/// imported
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsDialogMessage_clonePtr")]
	static extern IntPtr tsDialogMessage_clonePtr(HandleRef self);
	/// imported
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsDialogMessage_clearPtr")]
	static extern void tsDialogMessage_clearPtr(HandleRef self);
	/// imported
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsDialogMessage_destroyPtr")]
	static extern void tsDialogMessage_destroyPtr(HandleRef self);
	/// imported
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsDialogMessage_acquirePtr")]
	static extern void tsDialogMessage_acquirePtr(HandleRef self);
	/// imported
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsDialogMessage_unacquirePtr")]
	static extern void tsDialogMessage_unacquirePtr(HandleRef self);
	/// imported
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsDialogMessage_isValidPtr")]
	static extern bool tsDialogMessage_isValidPtr(HandleRef self);
	/// imported
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsDialogMessage_isOwnerPtr")]
	static extern bool tsDialogMessage_isOwnerPtr(HandleRef self);
	/// imported
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsDialogMessage_isConstPtr")]
	static extern bool tsDialogMessage_isConstPtr(HandleRef self);
	/// imported
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsDialogMessage_getCountPtr")]
	static extern uint tsDialogMessage_getCountPtr(HandleRef self);
	/// imported
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsDialogMessage_getInternalPtr")]
	static extern IntPtr tsDialogMessage_getInternalPtr(HandleRef self);
	/// imported
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsDialogMessage_setPosition")]
	static extern void tsDialogMessage_setPosition(HandleRef self, int x, int y);
	/// imported
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsDialogMessage_getPositionX")]
	static extern int tsDialogMessage_getPositionX(HandleRef self);
	/// imported
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsDialogMessage_getPositionY")]
	static extern int tsDialogMessage_getPositionY(HandleRef self);
	/// imported
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsDialogMessage_setTitle_s")]
	static extern void tsDialogMessage_setTitle_s(HandleRef self, string title);
	/// imported
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsDialogMessage_setTitle_cS")]
	static extern void tsDialogMessage_setTitle_cS(HandleRef self, HandleRef title);
	/// imported
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsDialogMessage_getTitle")]
	static extern IntPtr tsDialogMessage_getTitle(HandleRef self);
	/// imported
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsDialogMessage_setMessage_s")]
	static extern void tsDialogMessage_setMessage_s(HandleRef self, string message);
	/// imported
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsDialogMessage_setMessage_cS")]
	static extern void tsDialogMessage_setMessage_cS(HandleRef self, HandleRef message);
	/// imported
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsDialogMessage_getMessage")]
	static extern IntPtr tsDialogMessage_getMessage(HandleRef self);
	/// imported
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsDialogMessage_setUpdateCallback")]
	static extern void tsDialogMessage_setUpdateCallback(HandleRef self, IntPtr func, IntPtr data);
	/// imported
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsDialogMessage_run")]
	static extern Result tsDialogMessage_run(HandleRef self, Flags flags);

	/// <summary>
	/// Bit flags combined with |. YesNo is 1 | 2 = 3 and OkCancel is 4 | 8 = 12. NumFlags is 10,
	/// the count of the single-bit values above, and is not a bit itself; used as a mask it would
	/// equal No | Cancel (2 | 8).
	/// </summary>
	public enum Flags : uint {
		None				= 0,
		Yes					= 1,
		No					= 2,
		Ok					= 4,
		Cancel				= 8,
		Close				= 16,
		Message				= 32,
		Warning				= 64,
		Question			= 128,
		Error				= 256,
		Mouse				= 512,
		YesNo				= Yes | No,
		OkCancel			= Ok | Cancel,
		/// <summary>
		/// DefaultFlags equals Ok (4), the same value run uses as its default argument.
		/// </summary>
		DefaultFlags		= Ok,
		NumFlags			= 10,
	}

	/// <summary>
	/// Sequential codes, not bits, so a Result is compared with == rather than masked. NumResults
	/// (5) counts Close through Yes.
	/// </summary>
	public enum Result : uint {
		Close				= 0,
		Cancel				= 1,
		Ok					= 2,
		No					= 3,
		Yes					= 4,
		NumResults			= 5,
	}

	/// <summary>
	/// Receives only the data pointer. Unlike the ControlEdit callbacks, it needs no adapter
	/// lambda, so the delegate itself goes to native code and its bool result is returned there.
	/// </summary>
	public delegate bool UpdateCallback(IntPtr data_);
	/// Set update callback function.
	public void setUpdateCallback(UpdateCallback? func, IntPtr data=default) {
		// The GCHandle keeps func alive while native code holds its pointer. A null func allocates
		// nothing.
		if(func!=null) UpdateCallback_fp = GCHandle.Alloc(func);
		tsDialogMessage_setUpdateCallback(self,Base.getFunc(func),data);
	}

	GCHandle UpdateCallback_fp;
	/// <summary>
	/// The native handle. HandleRef also keeps this wrapper reachable until each P/Invoke call
	/// using it returns.
	/// </summary>
	HandleRef self;
	/// <summary>
	/// When true, the finalizer deletes the native dialog.
	/// </summary>
	bool owner;

	/// <summary>
	/// Both arguments are optional, so new DialogMessage() calls tsDialogMessage_new_ss with two
	/// empty strings.
	/// </summary>
	public DialogMessage(string title="", string message="") {
		self = new HandleRef(this,tsDialogMessage_new_ss(title,message));
		owner = true;
	}
	/// constructor
	public DialogMessage(String title, string message="") {
		// title must be non-null, because title.getSelf() is called before the native constructor.
		self = new HandleRef(this,tsDialogMessage_new_cSs(title.getSelf(),message));
		owner = true;
	}
	/// constructor
	public DialogMessage(string title, String message) {
		self = new HandleRef(this,tsDialogMessage_new_scS(title,message.getSelf()));
		owner = true;
	}
	/// constructor
	public DialogMessage(String title, String message) {
		self = new HandleRef(this,tsDialogMessage_new_cScS(title.getSelf(),message.getSelf()));
		owner = true;
	}
	/// constructor
	public DialogMessage(DialogMessage ptr) {
		// Always marked owned, whatever ptr's owner flag is, so this wrapper's finalizer deletes
		// the object returned by copyPtr.
		self = new HandleRef(this,tsDialogMessage_copyPtr(ptr.getSelf()));
		owner = true;
	}
	/// constructor
	public DialogMessage(IntPtr ptr) {
		self = new HandleRef(this,ptr);
		// An adopted pointer is deleted by the finalizer only if tsDialogMessage_isOwnerPtr
		// reported ownership here.
		owner = tsDialogMessage_isOwnerPtr(self);
	}
	/// destructor
	~DialogMessage() {
		// Runs on the finalizer thread. Only owning wrappers pass their stored pointer to
		// tsDialogMessage_delete.
		if(owner) tsDialogMessage_delete(self);
	}

	public bool equalPtr(DialogMessage ptr) {
		return tsDialogMessage_equalPtr(self,ptr.getSelf());
	}
	/// method
	public DialogMessage clonePtr() {
		// The clone goes through the IntPtr constructor, so its owner flag comes from the native
		// side.
		return new DialogMessage(tsDialogMessage_clonePtr(self));
	}
	/// method
	public void clearPtr() {
		tsDialogMessage_clearPtr(self);
	}
	/// method
	public void destroyPtr() {
		tsDialogMessage_destroyPtr(self);
	}
	/// method
	public void acquirePtr() {
		tsDialogMessage_acquirePtr(self);
	}
	/// method
	public void unacquirePtr() {
		tsDialogMessage_unacquirePtr(self);
	}
	/// method
	public bool isValidPtr() {
		return tsDialogMessage_isValidPtr(self);
	}
	/// method
	public bool isOwnerPtr() {
		return tsDialogMessage_isOwnerPtr(self);
	}
	/// method
	public bool isConstPtr() {
		return tsDialogMessage_isConstPtr(self);
	}
	/// method
	public uint getCountPtr() {
		return tsDialogMessage_getCountPtr(self);
	}
	/// method
	public IntPtr getInternalPtr() {
		return tsDialogMessage_getInternalPtr(self);
	}

	/// <summary>
	/// Lets other wrappers pass this dialog to native calls with the pointer tied to this object.
	/// </summary>
	public HandleRef getSelf() {
		return self;
	}
	/// method
	public IntPtr getSelfPtr() {
		return self.Handle;
	}

	public void setPosition(int x, int y) {
		tsDialogMessage_setPosition(self,x,y);
	}
	/// method
	public int getPositionX() {
		return tsDialogMessage_getPositionX(self);
	}
	/// method
	public int getPositionY() {
		return tsDialogMessage_getPositionY(self);
	}
	/// method
	public void setTitle(string title) {
		tsDialogMessage_setTitle_s(self,title);
	}
	/// method
	public void setTitle(String title) {
		tsDialogMessage_setTitle_cS(self,title.getSelf());
	}
	/// method
	public string getTitle() {
		// The native call returns a raw pointer, which Base.getString turns into a managed string.
		return Base.getString(tsDialogMessage_getTitle(self));
	}
	/// method
	public void setMessage(string message) {
		tsDialogMessage_setMessage_s(self,message);
	}
	/// method
	public void setMessage(String message) {
		tsDialogMessage_setMessage_cS(self,message.getSelf());
	}
	/// method
	public string getMessage() {
		return Base.getString(tsDialogMessage_getMessage(self));
	}
	/// method
	public Result run(Flags flags=Flags.Ok) {
		// Flags default to Ok (4) and are passed as a uint. Values combine bitwise; for example,
		// Flags.YesNo | Flags.Question is 1 | 2 | 128 = 131.
		return tsDialogMessage_run(self,flags);
	}

	public override string ToString() {
		// Same diagnostic layout as ControlEdit.ToString: the native Owner value comes first and
		// the managed owner field last.
		return "Ixtevio.DialogMessage: Valid: " + tsDialogMessage_isValidPtr(self).ToString() + "; Owner: " + tsDialogMessage_isOwnerPtr(self).ToString() + "; Const: " + tsDialogMessage_isConstPtr(self).ToString() + "; Count: " + tsDialogMessage_getCountPtr(self).ToString() + "; Internal: 0x" + tsDialogMessage_getInternalPtr(self).ToString("x8") + "; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner.ToString();
	}

	public static implicit operator bool(DialogMessage? ptr) {
		// A null reference gives false without any native call.
		return ptr!=null && tsDialogMessage_isValidPtr(ptr.getSelf());
	}

};

}
