/*
 * Wraps a native directory-selection dialog object in a managed class. Each constructor asks the
 * native library for an object and keeps the returned pointer in a HandleRef. Every other method
 * forwards that handle to a matching native entry point. The owner flag, set at construction,
 * decides whether the finalizer deletes the native object, so wrappers around borrowed pointers
 * leave them alone. Text goes in as managed strings or as String wrappers through their handles,
 * and comes back through Base.getString; an update callback delegate is held by a GCHandle so it
 * stays reachable after it is registered.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixtevio {
	public sealed class DialogDirectory {
		/// <summary>
		/// Bit set passed to run: Mouse is bit 0 (value 1), DefaultFlags equals None (0), and
		/// NumFlags counts the one real flag.
		/// </summary>
		public enum Flags : uint {
		 	None = 0,
		 	Mouse = (1 << 0),
		 	DefaultFlags = None,
			NumFlags = 1
		}
		/// <summary>
		/// Values follow declaration order, so Cancel is 0, Ok is 1 and NumResults is 2, matching
		/// the uint the native run call returns.
		/// </summary>
		public enum Result : uint {
		 	Cancel,
		 	Ok,
			NumResults
		}
		/// <summary>
		/// Native code calls this with the opaque data pointer given to setUpdateCallback, and the
		/// bool result goes back to native code.
		/// </summary>
		public delegate bool UpdateCallback(IntPtr data_);
		/// <summary>
		/// Holds the GCHandle of the last non-null delegate, so the garbage collector cannot
		/// reclaim it while native code keeps the function pointer made from it.
		/// </summary>
		private GCHandle UpdateCallback_13;
		/// <summary>
		/// HandleRef pairs the native pointer with this wrapper and keeps the wrapper reachable
		/// until each native call returns, so the finalizer cannot delete the object mid-call.
		/// </summary>
		private HandleRef self;
		/// <summary>
		/// True when this wrapper must delete the native object in its finalizer.
		/// </summary>
		private bool owner;
		[DllImport("libIxtevioC_arm64d.dylib")] static extern IntPtr tsDialogDirectory_new_ss(string title, string name);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern IntPtr tsDialogDirectory_new_cSs(HandleRef title, string name);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern IntPtr tsDialogDirectory_new_scS(string title, HandleRef name);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern IntPtr tsDialogDirectory_new_cScS(HandleRef title, HandleRef name);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsDialogDirectory_delete(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern bool tsDialogDirectory_equalPtr(HandleRef self, HandleRef ptr);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern IntPtr tsDialogDirectory_copyPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern IntPtr tsDialogDirectory_clonePtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsDialogDirectory_clearPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsDialogDirectory_destroyPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsDialogDirectory_acquirePtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsDialogDirectory_unacquirePtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern bool tsDialogDirectory_isValidPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern bool tsDialogDirectory_isOwnerPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern bool tsDialogDirectory_isConstPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern uint tsDialogDirectory_getCountPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern IntPtr tsDialogDirectory_getInternalPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsDialogDirectory_setPosition(HandleRef self, int x, int y);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern int tsDialogDirectory_getPositionX(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern int tsDialogDirectory_getPositionY(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsDialogDirectory_setTitle_s(HandleRef self, string title);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsDialogDirectory_setTitle_cS(HandleRef self, HandleRef title);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern IntPtr tsDialogDirectory_getTitle(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsDialogDirectory_setDirectory_s(HandleRef self, string name);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsDialogDirectory_setDirectory_cS(HandleRef self, HandleRef name);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern IntPtr tsDialogDirectory_getDirectory(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsDialogDirectory_setUpdateCallback(HandleRef self, IntPtr func, IntPtr data_);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern Result tsDialogDirectory_run(HandleRef self, Flags flags);
		/// <summary>
		/// The four constructors differ only in which arguments are managed strings and which are
		/// String wrappers, and each calls the native constructor for that mix. Every one of them
		/// owns the new object. With no arguments, title and name are both empty.
		/// </summary>
		public DialogDirectory(string title = "", string name = "") {
			self = new HandleRef(this, tsDialogDirectory_new_ss(title, name));
			owner = true;
		}
		public DialogDirectory(String title, string name = "") {
			self = new HandleRef(this, tsDialogDirectory_new_cSs(title.getSelf(), name));
			owner = true;
		}
		public DialogDirectory(string title, String name) {
			self = new HandleRef(this, tsDialogDirectory_new_scS(title, name.getSelf()));
			owner = true;
		}
		public DialogDirectory(String title, String name) {
			self = new HandleRef(this, tsDialogDirectory_new_cScS(title.getSelf(), name.getSelf()));
			owner = true;
		}
		/// <summary>
		/// Asks native code for a copy of the other dialog's object and owns the copy, so the two
		/// wrappers delete their objects independently.
		/// </summary>
		public DialogDirectory(DialogDirectory ptr) {
			self = new HandleRef(this, tsDialogDirectory_copyPtr(ptr.getSelf()));
			owner = true;
		}
		/// <summary>
		/// Wraps an existing pointer and asks the native side whether it owns the object, so a
		/// borrowed pointer is never deleted by this wrapper; clonePtr builds its result this way.
		/// </summary>
		public DialogDirectory(IntPtr ptr) {
			self = new HandleRef(this, ptr);
			owner = tsDialogDirectory_isOwnerPtr(self);
		}
		/// <summary>
		/// Runs during garbage collection, and non-owning wrappers skip the delete.
		/// </summary>
		~DialogDirectory() {
			if (owner) tsDialogDirectory_delete(self);
		}
		public bool equalPtr(DialogDirectory ptr) {
			return tsDialogDirectory_equalPtr(self, ptr.getSelf());
		}
		public DialogDirectory clonePtr() {
			return new DialogDirectory(tsDialogDirectory_clonePtr(self));
		}
		public void clearPtr() {
			tsDialogDirectory_clearPtr(self);
		}
		public void destroyPtr() {
			tsDialogDirectory_destroyPtr(self);
		}
		public void acquirePtr() {
			tsDialogDirectory_acquirePtr(self);
		}
		public void unacquirePtr() {
			tsDialogDirectory_unacquirePtr(self);
		}
		public bool isValidPtr() {
			return tsDialogDirectory_isValidPtr(self);
		}
		public bool isOwnerPtr() {
			return tsDialogDirectory_isOwnerPtr(self);
		}
		public bool isConstPtr() {
			return tsDialogDirectory_isConstPtr(self);
		}
		public uint getCountPtr() {
			return tsDialogDirectory_getCountPtr(self);
		}
		public IntPtr getInternalPtr() {
			return tsDialogDirectory_getInternalPtr(self);
		}
		/// <summary>
		/// Other wrappers pass this handle into their own native calls, just as the constructors
		/// and equalPtr call getSelf on their arguments.
		/// </summary>
		public HandleRef getSelf() {
			return self;
		}
		public IntPtr getSelfPtr() {
			return self.Handle;
		}
		public void setPosition(int x, int y) {
			tsDialogDirectory_setPosition(self, x, y);
		}
		public int getPositionX() {
			return tsDialogDirectory_getPositionX(self);
		}
		public int getPositionY() {
			return tsDialogDirectory_getPositionY(self);
		}
		public void setTitle(string title) {
			tsDialogDirectory_setTitle_s(self, title);
		}
		public void setTitle(String title) {
			tsDialogDirectory_setTitle_cS(self, title.getSelf());
		}
		/// <summary>
		/// The native call returns a pointer, which Base.getString turns into a managed string.
		/// </summary>
		public string getTitle() {
			return Base.getString(tsDialogDirectory_getTitle(self));
		}
		public void setDirectory(string name) {
			tsDialogDirectory_setDirectory_s(self, name);
		}
		public void setDirectory(String name) {
			tsDialogDirectory_setDirectory_cS(self, name.getSelf());
		}
		public string getDirectory() {
			return Base.getString(tsDialogDirectory_getDirectory(self));
		}
		/// <summary>
		/// Only a non-null delegate gets a GCHandle, and data defaults to a zero pointer. The
		/// handle is stored before the native call so the delegate is already kept alive when
		/// native code can first reach it.
		/// </summary>
		public void setUpdateCallback(UpdateCallback func, IntPtr data = default(IntPtr)) {
			if(func != null) UpdateCallback_13 = GCHandle.Alloc(func);
			tsDialogDirectory_setUpdateCallback(self, Base.getFunc(func), data);
		}
		/// <summary>
		/// Returns whatever Result the native call reports. Flags default to None, and Flags.Mouse
		/// sets bit 0.
		/// </summary>
		public Result run(Flags flags = Flags.None) {
			return tsDialogDirectory_run(self, flags);
		}
		/// <summary>
		/// The first Owner comes from the native query and the last from the managed flag the
		/// finalizer uses, so the two can be compared. Pointers use the x8 format, which is
		/// lowercase hex padded to at least eight digits, so 0x1f prints as 0x0000001f.
		/// </summary>
		public override string ToString() {
			return "Ixtevio.DialogDirectory: " +
				"Valid: " + tsDialogDirectory_isValidPtr(self).ToString() + "; " +
				"Owner: " + tsDialogDirectory_isOwnerPtr(self).ToString() + "; " +
				"Const: " + tsDialogDirectory_isConstPtr(self).ToString() + "; " +
				"Count: " + tsDialogDirectory_getCountPtr(self).ToString() + "; " +
				"Internal: 0x" + tsDialogDirectory_getInternalPtr(self).ToString("x8") + "; " +
				"Self: 0x" + self.Handle.ToString("x8") + "; " +
				"Owner: " + owner.ToString();
		}
		/// <summary>
		/// Lets a wrapper be tested as a condition: null gives false without calling native code,
		/// and otherwise the native validity check decides.
		/// </summary>
		public static implicit operator bool(DialogDirectory ptr) {
			return ptr != null && tsDialogDirectory_isValidPtr(ptr.getSelf());
		}
	}
}
