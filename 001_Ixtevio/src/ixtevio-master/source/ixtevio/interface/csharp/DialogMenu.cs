/*
 * Wraps a native dialog menu object in a managed class: every public method forwards its arguments
 * to a matching P/Invoke entry point, passing the stored handle as the first argument. The
 * constructors decide whether the wrapper owns the native object, and the finalizer frees it only
 * in that case. Items are added through overloads of addItem that accept text, an image, a checked
 * state and a managed callback in various combinations. Each callback delegate is pinned by a
 * GCHandle field so the function pointer given to native code stays valid, and run then shows the
 * menu and reports how it closed.
 */
using System.Runtime.InteropServices;

namespace Ixtevio {
	public sealed class DialogMenu {
		/// <summary>
		/// All externs bind to the same native library. Parameters and returns declared as plain
		/// bool use the default P/Invoke marshalling, a 4-byte integer.
		/// </summary>
		[DllImport("libIxtevioC_arm64.dylib")]
		static extern System.IntPtr tsDialogMenu_new();
		[DllImport("libIxtevioC_arm64.dylib")]
		static extern void tsDialogMenu_delete(System.Runtime.InteropServices.HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		static extern bool tsDialogMenu_equalPtr(System.Runtime.InteropServices.HandleRef self, System.Runtime.InteropServices.HandleRef ptr);
		[DllImport("libIxtevioC_arm64.dylib")]
		static extern System.IntPtr tsDialogMenu_copyPtr(System.Runtime.InteropServices.HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		static extern System.IntPtr tsDialogMenu_clonePtr(System.Runtime.InteropServices.HandleRef self);
		/// <summary>
		/// The *Ptr externs take the wrapper's own handle and manage or query the native object's
		/// lifetime, ownership and reference count rather than the menu's contents.
		/// </summary>
		[DllImport("libIxtevioC_arm64.dylib")]
		static extern void tsDialogMenu_clearPtr(System.Runtime.InteropServices.HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		static extern void tsDialogMenu_destroyPtr(System.Runtime.InteropServices.HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		static extern void tsDialogMenu_acquirePtr(System.Runtime.InteropServices.HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		static extern void tsDialogMenu_unacquirePtr(System.Runtime.InteropServices.HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		static extern bool tsDialogMenu_isValidPtr(System.Runtime.InteropServices.HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		static extern bool tsDialogMenu_isOwnerPtr(System.Runtime.InteropServices.HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		static extern bool tsDialogMenu_isConstPtr(System.Runtime.InteropServices.HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		static extern uint tsDialogMenu_getCountPtr(System.Runtime.InteropServices.HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		static extern System.IntPtr tsDialogMenu_getInternalPtr(System.Runtime.InteropServices.HandleRef self);
		
		// Menu position
		[DllImport("libIxtevioC_arm64.dylib")]
		static extern void tsDialogMenu_setPosition(System.Runtime.InteropServices.HandleRef self, int x, int y);
		[DllImport("libIxtevioC_arm64.dylib")]
		static extern int tsDialogMenu_getPositionX(System.Runtime.InteropServices.HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		static extern int tsDialogMenu_getPositionY(System.Runtime.InteropServices.HandleRef self);
		
		// Menu items
		[DllImport("libIxtevioC_arm64.dylib")]
		static extern uint tsDialogMenu_getNumItems(System.Runtime.InteropServices.HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		static extern void tsDialogMenu_setItemText_us(System.Runtime.InteropServices.HandleRef self, uint index, [MarshalAs(UnmanagedType.LPStr)] string text);
		[DllImport("libIxtevioC_arm64.dylib")]
		static extern void tsDialogMenu_setItemText_ucS(System.Runtime.InteropServices.HandleRef self, uint index, System.Runtime.InteropServices.HandleRef text);
		[DllImport("libIxtevioC_arm64.dylib")]
		static extern System.IntPtr tsDialogMenu_getItemText(System.Runtime.InteropServices.HandleRef self, uint index);
		[DllImport("libIxtevioC_arm64.dylib")]
		static extern void tsDialogMenu_setItemKey(System.Runtime.InteropServices.HandleRef self, uint index, [MarshalAs(UnmanagedType.LPStr)] string key);
		[DllImport("libIxtevioC_arm64.dylib")]
		static extern System.IntPtr tsDialogMenu_getItemKey(System.Runtime.InteropServices.HandleRef self, uint index);
		[DllImport("libIxtevioC_arm64.dylib")]
		static extern void tsDialogMenu_setItemImage(System.Runtime.InteropServices.HandleRef self, uint index, System.Runtime.InteropServices.HandleRef image);
		[DllImport("libIxtevioC_arm64.dylib")]
		static extern System.IntPtr tsDialogMenu_getItemImage(System.Runtime.InteropServices.HandleRef self, uint index);
		[DllImport("libIxtevioC_arm64.dylib")]
		static extern void tsDialogMenu_setItemChecked(System.Runtime.InteropServices.HandleRef self, uint index, bool checked_, bool callback);
		[DllImport("libIxtevioC_arm64.dylib")]
		static extern bool tsDialogMenu_isItemChecked(System.Runtime.InteropServices.HandleRef self, uint index);
		[DllImport("libIxtevioC_arm64.dylib")]
		static extern void tsDialogMenu_setItemEnabled(System.Runtime.InteropServices.HandleRef self, uint index, bool enabled);
		[DllImport("libIxtevioC_arm64.dylib")]
		static extern bool tsDialogMenu_isItemEnabled(System.Runtime.InteropServices.HandleRef self, uint index);
		[DllImport("libIxtevioC_arm64.dylib")]
		static extern void tsDialogMenu_setItemHidden(System.Runtime.InteropServices.HandleRef self, uint index, bool hidden);
		[DllImport("libIxtevioC_arm64.dylib")]
		static extern bool tsDialogMenu_isItemHidden(System.Runtime.InteropServices.HandleRef self, uint index);

		// Item groups
		[DllImport("libIxtevioC_arm64.dylib")]
		static extern void tsDialogMenu_setItemsGroup(System.Runtime.InteropServices.HandleRef self, uint index, uint size);
		[DllImport("libIxtevioC_arm64.dylib")]
		static extern uint tsDialogMenu_getItemGroupIndex(System.Runtime.InteropServices.HandleRef self, uint index);
		[DllImport("libIxtevioC_arm64.dylib")]
		static extern uint tsDialogMenu_getItemGroupSize(System.Runtime.InteropServices.HandleRef self, uint index);
		
		// Adding items
		[DllImport("libIxtevioC_arm64.dylib")]
		static extern uint tsDialogMenu_addItem_ss(System.Runtime.InteropServices.HandleRef self, [MarshalAs(UnmanagedType.LPStr)] string text, [MarshalAs(UnmanagedType.LPStr)] string key);
		[DllImport("libIxtevioC_arm64.dylib")]
		static extern uint tsDialogMenu_addItem_cSs(System.Runtime.InteropServices.HandleRef self, System.Runtime.InteropServices.HandleRef text, [MarshalAs(UnmanagedType.LPStr)] string key);
		[DllImport("libIxtevioC_arm64.dylib")]
		static extern uint tsDialogMenu_addItem_scIs(System.Runtime.InteropServices.HandleRef self, [MarshalAs(UnmanagedType.LPStr)] string text, System.Runtime.InteropServices.HandleRef image, [MarshalAs(UnmanagedType.LPStr)] string key);
		[DllImport("libIxtevioC_arm64.dylib")]
		static extern uint tsDialogMenu_addItem_cScIs(System.Runtime.InteropServices.HandleRef self, System.Runtime.InteropServices.HandleRef text, System.Runtime.InteropServices.HandleRef image, [MarshalAs(UnmanagedType.LPStr)] string key);
		[DllImport("libIxtevioC_arm64.dylib")]
		static extern uint tsDialogMenu_addItem_scDMCCs(System.Runtime.InteropServices.HandleRef self, [MarshalAs(UnmanagedType.LPStr)] string text, System.IntPtr func, [MarshalAs(UnmanagedType.LPStr)] string key, System.IntPtr data_);
		[DllImport("libIxtevioC_arm64.dylib")]
		static extern uint tsDialogMenu_addItem_cScDMCCs(System.Runtime.InteropServices.HandleRef self, System.Runtime.InteropServices.HandleRef text, System.IntPtr func, [MarshalAs(UnmanagedType.LPStr)] string key, System.IntPtr data_);
		[DllImport("libIxtevioC_arm64.dylib")]
		static extern uint tsDialogMenu_addItem_scIcDMCCs(System.Runtime.InteropServices.HandleRef self, [MarshalAs(UnmanagedType.LPStr)] string text, System.Runtime.InteropServices.HandleRef image, System.IntPtr func, [MarshalAs(UnmanagedType.LPStr)] string key, System.IntPtr data_);
		[DllImport("libIxtevioC_arm64.dylib")]
		static extern uint tsDialogMenu_addItem_cScIcDMCCs(System.Runtime.InteropServices.HandleRef self, System.Runtime.InteropServices.HandleRef text, System.Runtime.InteropServices.HandleRef image, System.IntPtr func, [MarshalAs(UnmanagedType.LPStr)] string key, System.IntPtr data_);
		[DllImport("libIxtevioC_arm64.dylib")]
		static extern uint tsDialogMenu_addItem_sbcDMCCs(System.Runtime.InteropServices.HandleRef self, [MarshalAs(UnmanagedType.LPStr)] string text, bool checked_, System.IntPtr func, [MarshalAs(UnmanagedType.LPStr)] string key, System.IntPtr data_);
		[DllImport("libIxtevioC_arm64.dylib")]
		static extern uint tsDialogMenu_addItem_cSbcDMCCs(System.Runtime.InteropServices.HandleRef self, System.Runtime.InteropServices.HandleRef text, bool checked_, System.IntPtr func, [MarshalAs(UnmanagedType.LPStr)] string key, System.IntPtr data_);
		[DllImport("libIxtevioC_arm64.dylib")]
		static extern uint tsDialogMenu_addItem_scIbcDMCCs(System.Runtime.InteropServices.HandleRef self, [MarshalAs(UnmanagedType.LPStr)] string text, System.Runtime.InteropServices.HandleRef image, bool checked_, System.IntPtr func, [MarshalAs(UnmanagedType.LPStr)] string key, System.IntPtr data_);
		[DllImport("libIxtevioC_arm64.dylib")]
		static extern uint tsDialogMenu_addItem_cScIbcDMCCs(System.Runtime.InteropServices.HandleRef self, System.Runtime.InteropServices.HandleRef text, System.Runtime.InteropServices.HandleRef image, bool checked_, System.IntPtr func, [MarshalAs(UnmanagedType.LPStr)] string key, System.IntPtr data_);
		
		// Custom update
		[DllImport("libIxtevioC_arm64.dylib")]
		static extern void tsDialogMenu_setUpdateCallback(System.Runtime.InteropServices.HandleRef self, System.IntPtr func, System.IntPtr data_);

		// Running menu
		[DllImport("libIxtevioC_arm64.dylib")]
		static extern Result tsDialogMenu_run(System.Runtime.InteropServices.HandleRef self, Flags flags);
		
		/// <summary>
		/// Creates a new native menu. HandleRef keeps this wrapper reachable for the length of each
		/// native call, so the finalizer cannot free the object mid-call. The wrapper owns the new
		/// object.
		/// </summary>
		public DialogMenu() { self = new System.Runtime.InteropServices.HandleRef(this, tsDialogMenu_new()); owner = true; }
		/// <summary>
		/// Copies through the native copyPtr rather than sharing ptr's handle, and marks the result
		/// as owned, so each wrapper deletes its own object.
		/// </summary>
		public DialogMenu(DialogMenu ptr) { self = new System.Runtime.InteropServices.HandleRef(this, tsDialogMenu_copyPtr(ptr.getSelf())); owner = true; }
		/// <summary>
		/// Ownership is not assumed here but read from the native object itself. A pointer the
		/// native side reports as not owned is therefore never deleted by this wrapper.
		/// </summary>
		public DialogMenu(System.IntPtr ptr) { self = new System.Runtime.InteropServices.HandleRef(this, ptr); owner = tsDialogMenu_isOwnerPtr(self); }
		/// <summary>
		/// Deletes the native object only when this wrapper recorded ownership at construction;
		/// later changes to native ownership do not update the owner field.
		/// </summary>
		~DialogMenu() { if(owner) tsDialogMenu_delete(self); }
		public bool equalPtr(DialogMenu ptr) { return tsDialogMenu_equalPtr(self, ptr.getSelf()); }
		/// <summary>
		/// The cloned pointer goes through the IntPtr constructor, so whether the new wrapper frees
		/// it depends on what the native side reports as ownership.
		/// </summary>
		public DialogMenu clonePtr() { return new DialogMenu(tsDialogMenu_clonePtr(self)); }
		public void clearPtr() { tsDialogMenu_clearPtr(self); }
		public void destroyPtr() { tsDialogMenu_destroyPtr(self); }
		public void acquirePtr() { tsDialogMenu_acquirePtr(self); }
		public void unacquirePtr() { tsDialogMenu_unacquirePtr(self); }
		public bool isValidPtr() { return tsDialogMenu_isValidPtr(self); }
		public bool isOwnerPtr() { return tsDialogMenu_isOwnerPtr(self); }
		public bool isConstPtr() { return tsDialogMenu_isConstPtr(self); }
		public uint getCountPtr() { return tsDialogMenu_getCountPtr(self); }
		public System.IntPtr getInternalPtr() { return tsDialogMenu_getInternalPtr(self); }
		/// <summary>
		/// Exposes the HandleRef so that other wrappers, such as the copy constructor and equalPtr,
		/// can pass this object to native calls.
		/// </summary>
		public System.Runtime.InteropServices.HandleRef getSelf() { return self; }
		/// <summary>
		/// Returns the bare address without the HandleRef, so nothing keeps this wrapper alive
		/// while the caller uses the value.
		/// </summary>
		public System.IntPtr getSelfPtr() { return self.Handle; }
		public void setPosition(int x, int y) { tsDialogMenu_setPosition(self, x, y); }
		public int getPositionX() { return tsDialogMenu_getPositionX(self); }
		public int getPositionY() { return tsDialogMenu_getPositionY(self); }
		
		public uint getNumItems() { return tsDialogMenu_getNumItems(self); }
		public void setItemText(uint index, [MarshalAs(UnmanagedType.LPStr)] string text) { tsDialogMenu_setItemText_us(self, index, text); }
		public void setItemText(uint index, Ixtevio.String text) { tsDialogMenu_setItemText_ucS(self, index, text.getSelf()); }
		/// <summary>
		/// Base.getString turns the native pointer into a managed string, and a new string is built
		/// on each call.
		/// </summary>
		public string getItemText(uint index) { return Base.getString(tsDialogMenu_getItemText(self, index)); }
		public void setItemKey(uint index, [MarshalAs(UnmanagedType.LPStr)] string key) { tsDialogMenu_setItemKey(self, index, key); }
		public string getItemKey(uint index) { return Base.getString(tsDialogMenu_getItemKey(self, index)); }
		public void setItemImage(uint index, Ixtevio.Image image) { tsDialogMenu_setItemImage(self, index, image.getSelf()); }
		/// <summary>
		/// Each call wraps the returned pointer in a new Image object, so two calls give two
		/// distinct managed wrappers.
		/// </summary>
		public Ixtevio.Image getItemImage(uint index) { return new Ixtevio.Image(tsDialogMenu_getItemImage(self, index)); }
		/// <summary>
		/// The callback flag is forwarded unchanged and defaults to false when it is omitted.
		/// </summary>
		public void setItemChecked(uint index, bool checked_, bool callback=false) { tsDialogMenu_setItemChecked(self, index, checked_, callback); }
		public bool isItemChecked(uint index) { return tsDialogMenu_isItemChecked(self, index); }
		public void setItemEnabled(uint index, bool enabled) { tsDialogMenu_setItemEnabled(self, index, enabled); }
		public bool isItemEnabled(uint index) { return tsDialogMenu_isItemEnabled(self, index); }
		public void setItemHidden(uint index, bool hidden) { tsDialogMenu_setItemHidden(self, index, hidden); }
		public bool isItemHidden(uint index) { return tsDialogMenu_isItemHidden(self, index); }
		
		/// <summary>
		/// Takes a start index and a size; the two getters below take an item index and return the
		/// group index and group size recorded for it.
		/// </summary>
		public void setItemsGroup(uint index, uint size) { tsDialogMenu_setItemsGroup(self, index, size); }
		public uint getItemGroupIndex(uint index) { return tsDialogMenu_getItemGroupIndex(self, index); }
		public uint getItemGroupSize(uint index) { return tsDialogMenu_getItemGroupSize(self, index); }
		
		/// <summary>
		/// Returns the uint produced by the native add call unchanged. Omitting key sends an empty
		/// C string, not a null pointer.
		/// </summary>
		public uint addItem([MarshalAs(UnmanagedType.LPStr)] string text, [MarshalAs(UnmanagedType.LPStr)] string key="") { return tsDialogMenu_addItem_ss(self, text, key); }
		public uint addItem(Ixtevio.String text, [MarshalAs(UnmanagedType.LPStr)] string key="") { return tsDialogMenu_addItem_cSs(self, text.getSelf(), key); }
		public uint addItem([MarshalAs(UnmanagedType.LPStr)] string text, Ixtevio.Image image, [MarshalAs(UnmanagedType.LPStr)] string key="") { return tsDialogMenu_addItem_scIs(self, text, image.getSelf(), key); }
		public uint addItem(Ixtevio.String text, Ixtevio.Image image, [MarshalAs(UnmanagedType.LPStr)] string key="") { return tsDialogMenu_addItem_cScIs(self, text.getSelf(), image.getSelf(), key); }
		/// <summary>
		/// Cdecl must match how the native side calls the function pointer; a mismatch corrupts the
		/// stack on the call back into managed code.
		/// </summary>
		[UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet=CharSet.Ansi)]
		public delegate void ClickedCallback(System.IntPtr data_);
		public uint addItem([MarshalAs(UnmanagedType.LPStr)] string text, DialogMenu.ClickedCallback func, [MarshalAs(UnmanagedType.LPStr)] string key="", System.IntPtr data=default(System.IntPtr)) {
			// The GCHandle keeps the delegate from being collected while native code still holds
			// its function pointer. Each overload stores into its own field, and a later call
			// through the same overload assigns a new handle to that field.
			if(func != null) { ClickedCallback_25 = GCHandle.Alloc(func); }
			// The delegate becomes a native function pointer through Base.getFunc. data is passed
			// alongside it and defaults to IntPtr.Zero.
			return tsDialogMenu_addItem_scDMCCs(self, text, Base.getFunc(func), key, data);
		}
		public uint addItem(Ixtevio.String text, DialogMenu.ClickedCallback func, [MarshalAs(UnmanagedType.LPStr)] string key="", System.IntPtr data=default(System.IntPtr)) {
			// Same as the string overload above but takes a native String, and pins into a
			// separate field.
			if(func != null) { ClickedCallback_26 = GCHandle.Alloc(func); }
			return tsDialogMenu_addItem_cScDMCCs(self, text.getSelf(), Base.getFunc(func), key, data);
		}
		public uint addItem([MarshalAs(UnmanagedType.LPStr)] string text, Ixtevio.Image image, DialogMenu.ClickedCallback func, [MarshalAs(UnmanagedType.LPStr)] string key="", System.IntPtr data=default(System.IntPtr)) {
			// Adds an image to the clicked-callback form and keeps its delegate handle in its own
			// field.
			if(func != null) { ClickedCallback_27 = GCHandle.Alloc(func); }
			return tsDialogMenu_addItem_scIcDMCCs(self, text, image.getSelf(), Base.getFunc(func), key, data);
		}
		public uint addItem(Ixtevio.String text, Ixtevio.Image image, DialogMenu.ClickedCallback func, [MarshalAs(UnmanagedType.LPStr)] string key="", System.IntPtr data=default(System.IntPtr)) {
			// The fourth clicked overload combines a native String, an image and a callback, and
			// pins the delegate in ClickedCallback_28.
			if(func != null) { ClickedCallback_28 = GCHandle.Alloc(func); }
			return tsDialogMenu_addItem_cScIcDMCCs(self, text.getSelf(), image.getSelf(), Base.getFunc(func), key, data);
		}
		/// <summary>
		/// The bool argument is marshalled as a 4-byte BOOL, matching the native signature, so the
		/// checked state arrives intact.
		/// </summary>
		[UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet=CharSet.Ansi)]
		public delegate void ChangedCallback([MarshalAs(UnmanagedType.Bool)] bool a0, System.IntPtr data_);
		public uint addItem([MarshalAs(UnmanagedType.LPStr)] string text, bool checked_, DialogMenu.ChangedCallback func, [MarshalAs(UnmanagedType.LPStr)] string key="", System.IntPtr data=default(System.IntPtr)) {
			// Adds an item whose initial checked state is checked_ and whose changes go to a
			// ChangedCallback, pinned in its own field.
			if(func != null) { ChangedCallback_30 = GCHandle.Alloc(func); }
			return tsDialogMenu_addItem_sbcDMCCs(self, text, checked_, Base.getFunc(func), key, data);
		}
		public uint addItem(Ixtevio.String text, bool checked_, DialogMenu.ChangedCallback func, [MarshalAs(UnmanagedType.LPStr)] string key="", System.IntPtr data=default(System.IntPtr)) {
			// Takes a native String for the text; otherwise works the same as the string overload
			// with a checked state.
			if(func != null) { ChangedCallback_31 = GCHandle.Alloc(func); }
			return tsDialogMenu_addItem_cSbcDMCCs(self, text.getSelf(), checked_, Base.getFunc(func), key, data);
		}
		public uint addItem([MarshalAs(UnmanagedType.LPStr)] string text, Ixtevio.Image image, bool checked_, DialogMenu.ChangedCallback func, [MarshalAs(UnmanagedType.LPStr)] string key="", System.IntPtr data=default(System.IntPtr)) {
			// This overload takes a C string, an image and a checked state, and stores its pinning
			// handle in ChangedCallback_32.
			if(func != null) { ChangedCallback_32 = GCHandle.Alloc(func); }
			return tsDialogMenu_addItem_scIbcDMCCs(self, text, image.getSelf(), checked_, Base.getFunc(func), key, data);
		}
		public uint addItem(Ixtevio.String text, Ixtevio.Image image, bool checked_, DialogMenu.ChangedCallback func, [MarshalAs(UnmanagedType.LPStr)] string key="", System.IntPtr data=default(System.IntPtr)) {
			// The most complete form takes a native String, an image, a checked state and a
			// callback, and pins the delegate in ChangedCallback_33.
			if(func != null) { ChangedCallback_33 = GCHandle.Alloc(func); }
			return tsDialogMenu_addItem_cScIbcDMCCs(self, text.getSelf(), image.getSelf(), checked_, Base.getFunc(func), key, data);
		}
		
		/// <summary>
		/// The callback returns a bool to native code, marshalled with the default 4-byte
		/// representation for delegate returns.
		/// </summary>
		[UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet=CharSet.Ansi)]
		public delegate bool UpdateCallback(System.IntPtr data_);
		/// <summary>
		/// Pins the delegate in UpdateCallback_35 before registering it, so the pointer stays valid
		/// while the native menu may call it. A null func is still forwarded to Base.getFunc and
		/// the native call.
		/// </summary>
		public void setUpdateCallback(UpdateCallback func, System.IntPtr data=default(System.IntPtr)) { if(func != null) { UpdateCallback_35 = GCHandle.Alloc(func); } tsDialogMenu_setUpdateCallback(self, Base.getFunc(func), data); }
		
		// run
		public enum Flags : uint {
			None = 0u,
			Mouse = 1u,
			/// <summary>
			/// DefaultFlags shares value 0 with None, and NumFlags shares value 1 with Mouse.
			/// Enum.ToString on a duplicated value may therefore print either name.
			/// </summary>
			DefaultFlags = 0u,
			NumFlags = 1u,
		}
		public enum Result : uint {
			Cancel = 0u,
			Click = 1u,
			/// <summary>
			/// NumResults counts the two real outcomes; run is declared to return only Cancel or
			/// Click.
			/// </summary>
			NumResults = 2u,
		}
		/// <summary>
		/// Flags default to None, which has the same value as DefaultFlags. The Result comes
		/// straight from the native call.
		/// </summary>
		public Ixtevio.DialogMenu.Result run(Flags flags=Flags.None) { return tsDialogMenu_run(self, flags); }
		/// <summary>
		/// Both "Owner" fields appear: the first is queried live from the native object and the
		/// second is the managed flag fixed at construction. "x8" pads hex to at least 8 digits;
		/// for example, 0x1A4 prints as 0x000001a4. The implicit bool conversion is false for a
		/// null reference or an invalid native object, so if(menu) guards both cases.
		/// </summary>
		public override string ToString() { return "Ixtevio.DialogMenu: Valid: " + tsDialogMenu_isValidPtr(self).ToString() + "; Owner: " + tsDialogMenu_isOwnerPtr(self).ToString() + "; Const: " + tsDialogMenu_isConstPtr(self).ToString() + "; Count: " + tsDialogMenu_getCountPtr(self).ToString() + "; Internal: 0x" + tsDialogMenu_getInternalPtr(self).ToString("x8") + "; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner.ToString(); } public static implicit operator bool(DialogMenu ptr) { return ptr != null && tsDialogMenu_isValidPtr(ptr.getSelf()); }
		
		/// <summary>
		/// One field per callback overload keeps that overload's most recent delegate pinned for as
		/// long as this wrapper exists.
		/// </summary>
		System.Runtime.InteropServices.GCHandle ClickedCallback_25;
		System.Runtime.InteropServices.GCHandle ClickedCallback_26;
		System.Runtime.InteropServices.GCHandle ClickedCallback_27;
		System.Runtime.InteropServices.GCHandle ClickedCallback_28;
		System.Runtime.InteropServices.GCHandle ChangedCallback_30;
		System.Runtime.InteropServices.GCHandle ChangedCallback_31;
		System.Runtime.InteropServices.GCHandle ChangedCallback_32;
		System.Runtime.InteropServices.GCHandle ChangedCallback_33;
		System.Runtime.InteropServices.GCHandle UpdateCallback_35;
		
		/// <summary>
		/// Pairs the native pointer with this wrapper; every extern call receives it as self.
		/// </summary>
		System.Runtime.InteropServices.HandleRef self;
		/// <summary>
		/// Set once in each constructor and read only by the finalizer and ToString.
		/// </summary>
		bool owner;
	}
}
