/*
 * A managed wrapper around a native color dialog object from a C library, reached through
 * P/Invoke. Each instance keeps a HandleRef to the native object plus an owner flag that decides
 * whether the finalizer deletes it. Constructors that create or copy a native object take
 * ownership, while the IntPtr constructor adopts an existing pointer and asks the library whether
 * it owns it. Every public method forwards the stored handle to its matching native entry point.
 * Callback delegates are kept reachable through GCHandle fields, and run forwards its flags and
 * returns Cancel or Ok.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixtevio {

public sealed class DialogColor {

	/******************************************************************************\
	 *
	 * Library C functions
	 *
	\******************************************************************************/

	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsDialogColor_new_scC")]
	private static extern IntPtr tsDialogColor_new_scC(string title, in Color color);
	/// <summary>
	/// Same creation as the entry above, but the title is passed as a handle to a library String
	/// object instead of a managed string marshaled by the runtime.
	/// </summary>
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsDialogColor_new_cScC")]
	private static extern IntPtr tsDialogColor_new_cScC(HandleRef title, in Color color);
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsDialogColor_delete")]
	private static extern void tsDialogColor_delete(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsDialogColor_equalPtr")]
	private static extern bool tsDialogColor_equalPtr(HandleRef self, HandleRef ptr);
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsDialogColor_copyPtr")]
	private static extern IntPtr tsDialogColor_copyPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsDialogColor_clonePtr")]
	private static extern IntPtr tsDialogColor_clonePtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsDialogColor_clearPtr")]
	private static extern void tsDialogColor_clearPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsDialogColor_destroyPtr")]
	private static extern void tsDialogColor_destroyPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsDialogColor_acquirePtr")]
	private static extern void tsDialogColor_acquirePtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsDialogColor_unacquirePtr")]
	private static extern void tsDialogColor_unacquirePtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsDialogColor_isValidPtr")]
	private static extern bool tsDialogColor_isValidPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsDialogColor_isOwnerPtr")]
	private static extern bool tsDialogColor_isOwnerPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsDialogColor_isConstPtr")]
	private static extern bool tsDialogColor_isConstPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsDialogColor_getCountPtr")]
	private static extern uint tsDialogColor_getCountPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsDialogColor_getInternalPtr")]
	private static extern IntPtr tsDialogColor_getInternalPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsDialogColor_setPosition")]
	private static extern void tsDialogColor_setPosition(HandleRef self, int x, int y);
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsDialogColor_getPositionX")]
	private static extern int tsDialogColor_getPositionX(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsDialogColor_getPositionY")]
	private static extern int tsDialogColor_getPositionY(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsDialogColor_setTitle_s")]
	private static extern void tsDialogColor_setTitle_s(HandleRef self, string title);
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsDialogColor_setTitle_cS")]
	private static extern void tsDialogColor_setTitle_cS(HandleRef self, HandleRef title);
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsDialogColor_getTitle")]
	private static extern IntPtr tsDialogColor_getTitle(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsDialogColor_setColor")]
	private static extern void tsDialogColor_setColor(HandleRef self, in Color color, bool callback);
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsDialogColor_getColor")]
	private static extern Color tsDialogColor_getColor(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsDialogColor_setChangedCallback")]
	private static extern void tsDialogColor_setChangedCallback(HandleRef self, IntPtr func, IntPtr data);
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsDialogColor_setUpdateCallback")]
	private static extern void tsDialogColor_setUpdateCallback(HandleRef self, IntPtr func, IntPtr data);
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsDialogColor_run")]
	private static extern Result tsDialogColor_run(HandleRef self, Flags flags);

	/******************************************************************************\
	 *
	 * Enumerations
	 *
	\******************************************************************************/

	public enum Flags : uint {
		/// <summary>
		/// Alpha and Mouse are distinct bits and can be combined, so Alpha | Mouse gives 3.
		/// </summary>
		None = 0,
		Alpha = 1,
		Mouse = 2,
		DefaultFlags = None,
		/// <summary>
		/// NumFlags is a count of the real flags, not a flag to pass to run.
		/// </summary>
		NumFlags = 2,
	}

	public enum Result : uint {
		Cancel = 0,
		Ok = 1,
		/// <summary>
		/// NumResults counts the two results and is not itself returned by run.
		/// </summary>
		NumResults = 2,
	}

	/******************************************************************************\
	*
	* Types
	*
	\******************************************************************************/

	public delegate void ChangedCallback(Color a0, IntPtr data_);
	/// <summary>
	/// In both delegates data_ is the pointer given as data to the matching setter, and
	/// ChangedCallback also receives a Color.
	/// </summary>
	public delegate bool UpdateCallback(IntPtr data_);

	/******************************************************************************\
	 *
	 * Constructors and destructors
	 *
	\******************************************************************************/

	/// DialogColor constructor
	public DialogColor(string title, in Color color) {
		// The HandleRef wraps this object so it stays alive during native calls, and owner is true
		// so the finalizer deletes the new native object.
		self = new HandleRef(this, tsDialogColor_new_scC(title, in color));
		owner = true;
	}

	/// DialogColor constructor
	public DialogColor(String title, in Color color) {
		// title.getSelf() is called before the native call, so a null title throws
		// NullReferenceException here.
		self = new HandleRef(this, tsDialogColor_new_cScC(title.getSelf(), in color));
		owner = true;
	}

	/// DialogColor copy constructor
	public DialogColor(DialogColor ptr) {
		// The library copies the other wrapper's object, and this wrapper owns the copy whatever
		// the source's ownership was.
		self = new HandleRef(this, tsDialogColor_copyPtr(ptr.getSelf()));
		owner = true;
	}

	/// DialogColor shared constructor
	public DialogColor(IntPtr ptr) {
		self = new HandleRef(this, ptr);
		// Ownership is read from the library instead of assumed, so wrapping a pointer the library
		// does not mark as owned leaves deletion to whoever does own it.
		owner = tsDialogColor_isOwnerPtr(self);
	}

	/// DialogColor destructor
	~DialogColor() {
		// Runs on the finalizer thread; non-owning wrappers leave the native object alone.
		if (owner) tsDialogColor_delete(self);
	}

	/******************************************************************************\
	 *
	 * Handle functions
	 *
	\******************************************************************************/

	/// Check pointer equality
	public bool equalPtr(DialogColor ptr) {
		// Compares the native handles through the library, so two wrappers around the same pointer
		// compare equal; a null argument throws before the call.
		return tsDialogColor_equalPtr(self, ptr.getSelf());
	}

	/// Clone pointer
	public DialogColor clonePtr() {
		// Goes through the IntPtr constructor, so the clone's owner flag comes from what the
		// library reports for the cloned pointer.
		return new DialogColor(tsDialogColor_clonePtr(self));
	}

	/// Clear pointer
	public void clearPtr() {
		tsDialogColor_clearPtr(self);
	}

	/// Destroy pointer
	public void destroyPtr() {
		tsDialogColor_destroyPtr(self);
	}

	/// Acquire pointer
	public void acquirePtr() {
		tsDialogColor_acquirePtr(self);
	}

	/// Unacquire pointer
	public void unacquirePtr() {
		tsDialogColor_unacquirePtr(self);
	}

	/// Check if pointer is valid
	public bool isValidPtr() {
		return tsDialogColor_isValidPtr(self);
	}

	/// Check if pointer is owner
	public bool isOwnerPtr() {
		return tsDialogColor_isOwnerPtr(self);
	}

	/// Check if pointer is const
	public bool isConstPtr() {
		return tsDialogColor_isConstPtr(self);
	}

	/// Get counter
	public uint getCountPtr() {
		return tsDialogColor_getCountPtr(self);
	}

	/// Get internal pointer
	public IntPtr getInternalPtr() {
		return tsDialogColor_getInternalPtr(self);
	}

	/// Get self handle reference
	public HandleRef getSelf() {
		return self;
	}

	/// Get self handle reference
	public IntPtr getSelfPtr() {
		// Returns the raw pointer without the HandleRef, so callers holding only this value do not
		// keep the wrapper alive.
		return self.Handle;
	}

	/******************************************************************************\
	 *
	 * Common functions
	 *
	\******************************************************************************/

	/// Set position
	public void setPosition(int x, int y) {
		tsDialogColor_setPosition(self, x, y);
	}

	/// Get position X
	public int getPositionX() {
		return tsDialogColor_getPositionX(self);
	}

	/// Get position Y
	public int getPositionY() {
		return tsDialogColor_getPositionY(self);
	}

	/// Set title
	public void setTitle(string title) {
		tsDialogColor_setTitle_s(self, title);
	}

	/// Set title
	public void setTitle(String title) {
		tsDialogColor_setTitle_cS(self, title.getSelf());
	}

	/// Get title
	public string getTitle() {
		// The native call returns a pointer, and Base.getString converts it into a managed string.
		return Base.getString(tsDialogColor_getTitle(self));
	}

	/// Set color
	public void setColor(in Color color, bool callback = false) {
		// The optional callback flag defaults to false and is forwarded unchanged with the color.
		tsDialogColor_setColor(self, in color, callback);
	}

	/// Get color
	public Color getColor() {
		return tsDialogColor_getColor(self);
	}

	/// Set changed callback
	public void setChangedCallback(ChangedCallback func, IntPtr data = default) {
		// A Normal GCHandle keeps the delegate reachable while the native side holds a function
		// pointer to it; the handle is stored in a field rather than freed here.
		if (func != null) ChangedCallback_10 = GCHandle.Alloc(func, GCHandleType.Normal);
		// Base.getFunc turns the delegate into the pointer the native setter expects, and data
		// goes through untouched.
		tsDialogColor_setChangedCallback(self, Base.getFunc(func), data);
	}

	/// Set update callback
	public void setUpdateCallback(UpdateCallback func, IntPtr data = default) {
		// Same pattern as the changed callback, using the separate UpdateCallback_12 field so the
		// two delegates are held independently.
		if (func != null) UpdateCallback_12 = GCHandle.Alloc(func, GCHandleType.Normal);
		tsDialogColor_setUpdateCallback(self, Base.getFunc(func), data);
	}

	/// Run the dialog
	public Result run(Flags flags = Flags.None) {
		// The default Flags.None has the same value as DefaultFlags, 0.
		return tsDialogColor_run(self, flags);
	}

	/// ToString override
	public override string ToString() {
		// Queries the library live on each call. The first Owner value is the library's view and
		// the last is the managed owner field, so they can differ for adopted pointers; x8 prints
		// hex padded to at least eight digits.
		return "Ixtevio.DialogColor: Valid: " + tsDialogColor_isValidPtr(self).ToString() + "; Owner: " + tsDialogColor_isOwnerPtr(self).ToString() + "; Const: " + tsDialogColor_isConstPtr(self).ToString() + "; Count: " + tsDialogColor_getCountPtr(self).ToString() + "; Internal: 0x" + tsDialogColor_getInternalPtr(self).ToString("x8") + "; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner.ToString();
	}

	/// Implicit bool override
	public static implicit operator bool(DialogColor ptr) {
		// A null reference converts to false without touching native code; otherwise validity
		// comes from the library.
		return ptr != null && tsDialogColor_isValidPtr(ptr.getSelf());
	}

	/******************************************************************************\
	 *
	 * Callback members
	 *
	\******************************************************************************/

	// Changed callback
	private GCHandle ChangedCallback_10;

	// Update callback
	private GCHandle UpdateCallback_12;

	/******************************************************************************\
	 *
	 * Internal members
	 *
	\******************************************************************************/

	// Self handle
	private HandleRef self;

	// Owner flag
	private bool owner;
}

}
