/*
 * Wraps a native dialog menu object behind a managed class and forwards each call to the native
 * library through P/Invoke, passing the stored handle as the first argument. Construction yields a
 * native pointer plus an ownership flag, and the finalizer releases the native object only when
 * that flag is set. Items are built with the addItem overloads and then changed by index through
 * the setItem methods. Managed callback delegates are kept in GCHandle fields so the garbage
 * collector does not reclaim them while native code still holds a pointer to them. run then hands
 * control to the native menu and returns how it ended.
 */
using System;
using System.Runtime.InteropServices;
using Ixtevio;

namespace Ixtevio {
	public sealed class DialogMenu {
		/// <summary>
		/// Each callback-taking addItem overload and setUpdateCallback has its own handle field. A
		/// later call to the same overload assigns a new handle to that field.
		/// </summary>
		private GCHandle ClickedCallback_25;
		private GCHandle ClickedCallback_26;
		private GCHandle ClickedCallback_27;
		private GCHandle ClickedCallback_28;
		private GCHandle ChangedCallback_30;
		private GCHandle ChangedCallback_31;
		private GCHandle ChangedCallback_32;
		private GCHandle ChangedCallback_33;
		private GCHandle UpdateCallback_35;
		/// <summary>
		/// Pairs the native pointer with this wrapper so the wrapper stays reachable for the
		/// duration of every P/Invoke call that receives it.
		/// </summary>
		private HandleRef self;
		/// <summary>
		/// Decides whether the finalizer deletes the native object. The default and copy
		/// constructors set it to true, while the IntPtr constructor asks the native side.
		/// </summary>
		private bool owner;

		[DllImport("libIxtevioC_arm64d.dylib")] private static extern IntPtr tsDialogMenu_new();
		[DllImport("libIxtevioC_arm64d.dylib")] private static extern void tsDialogMenu_delete(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] private static extern bool tsDialogMenu_equalPtr(HandleRef self, HandleRef ptr);
		[DllImport("libIxtevioC_arm64d.dylib")] private static extern IntPtr tsDialogMenu_copyPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] private static extern IntPtr tsDialogMenu_clonePtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] private static extern void tsDialogMenu_clearPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] private static extern void tsDialogMenu_destroyPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] private static extern void tsDialogMenu_acquirePtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] private static extern void tsDialogMenu_unacquirePtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] private static extern bool tsDialogMenu_isValidPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] private static extern bool tsDialogMenu_isOwnerPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] private static extern bool tsDialogMenu_isConstPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] private static extern uint tsDialogMenu_getCountPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] private static extern IntPtr tsDialogMenu_getInternalPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] private static extern void tsDialogMenu_setPosition(HandleRef self, int x, int y);
		[DllImport("libIxtevioC_arm64d.dylib")] private static extern int tsDialogMenu_getPositionX(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] private static extern int tsDialogMenu_getPositionY(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] private static extern uint tsDialogMenu_getNumItems(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] private static extern void tsDialogMenu_setItemText_us(HandleRef self, uint index, string text);
		[DllImport("libIxtevioC_arm64d.dylib")] private static extern void tsDialogMenu_setItemText_ucS(HandleRef self, uint index, HandleRef text);
		[DllImport("libIxtevioC_arm64d.dylib")] private static extern IntPtr tsDialogMenu_getItemText(HandleRef self, uint index);
		[DllImport("libIxtevioC_arm64d.dylib")] private static extern void tsDialogMenu_setItemKey(HandleRef self, uint index, string key);
		[DllImport("libIxtevioC_arm64d.dylib")] private static extern IntPtr tsDialogMenu_getItemKey(HandleRef self, uint index);
		[DllImport("libIxtevioC_arm64d.dylib")] private static extern void tsDialogMenu_setItemImage(HandleRef self, uint index, HandleRef image);
		[DllImport("libIxtevioC_arm64d.dylib")] private static extern IntPtr tsDialogMenu_getItemImage(HandleRef self, uint index);
		[DllImport("libIxtevioC_arm64d.dylib")] private static extern void tsDialogMenu_setItemChecked(HandleRef self, uint index, bool checked_, bool callback);
		[DllImport("libIxtevioC_arm64d.dylib")] private static extern bool tsDialogMenu_isItemChecked(HandleRef self, uint index);
		[DllImport("libIxtevioC_arm64d.dylib")] private static extern void tsDialogMenu_setItemEnabled(HandleRef self, uint index, bool enabled);
		[DllImport("libIxtevioC_arm64d.dylib")] private static extern bool tsDialogMenu_isItemEnabled(HandleRef self, uint index);
		[DllImport("libIxtevioC_arm64d.dylib")] private static extern void tsDialogMenu_setItemHidden(HandleRef self, uint index, bool hidden);
		[DllImport("libIxtevioC_arm64d.dylib")] private static extern bool tsDialogMenu_isItemHidden(HandleRef self, uint index);
		[DllImport("libIxtevioC_arm64d.dylib")] private static extern void tsDialogMenu_setItemsGroup(HandleRef self, uint index, uint size);
		[DllImport("libIxtevioC_arm64d.dylib")] private static extern uint tsDialogMenu_getItemGroupIndex(HandleRef self, uint index);
		[DllImport("libIxtevioC_arm64d.dylib")] private static extern uint tsDialogMenu_getItemGroupSize(HandleRef self, uint index);
		[DllImport("libIxtevioC_arm64d.dylib")] private static extern uint tsDialogMenu_addItem_ss(HandleRef self, string text, string key);
		[DllImport("libIxtevioC_arm64d.dylib")] private static extern uint tsDialogMenu_addItem_cSs(HandleRef self, HandleRef text, string key);
		[DllImport("libIxtevioC_arm64d.dylib")] private static extern uint tsDialogMenu_addItem_scIs(HandleRef self, string text, HandleRef image, string key);
		[DllImport("libIxtevioC_arm64d.dylib")] private static extern uint tsDialogMenu_addItem_cScIs(HandleRef self, HandleRef text, HandleRef image, string key);
		[DllImport("libIxtevioC_arm64d.dylib")] private static extern uint tsDialogMenu_addItem_scDMCCs(HandleRef self, string text, IntPtr func, string key, IntPtr data_);
		[DllImport("libIxtevioC_arm64d.dylib")] private static extern uint tsDialogMenu_addItem_cScDMCCs(HandleRef self, HandleRef text, IntPtr func, string key, IntPtr data_);
		[DllImport("libIxtevioC_arm64d.dylib")] private static extern uint tsDialogMenu_addItem_scIcDMCCs(HandleRef self, string text, HandleRef image, IntPtr func, string key, IntPtr data_);
		[DllImport("libIxtevioC_arm64d.dylib")] private static extern uint tsDialogMenu_addItem_cScIcDMCCs(HandleRef self, HandleRef text, HandleRef image, IntPtr func, string key, IntPtr data_);
		[DllImport("libIxtevioC_arm64d.dylib")] private static extern uint tsDialogMenu_addItem_sbcDMCCs(HandleRef self, string text, bool checked_, IntPtr func, string key, IntPtr data_);
		[DllImport("libIxtevioC_arm64d.dylib")] private static extern uint tsDialogMenu_addItem_cSbcDMCCs(HandleRef self, HandleRef text, bool checked_, IntPtr func, string key, IntPtr data_);
		[DllImport("libIxtevioC_arm64d.dylib")] private static extern uint tsDialogMenu_addItem_scIbcDMCCs(HandleRef self, string text, HandleRef image, bool checked_, IntPtr func, string key, IntPtr data_);
		[DllImport("libIxtevioC_arm64d.dylib")] private static extern uint tsDialogMenu_addItem_cScIbcDMCCs(HandleRef self, HandleRef text, HandleRef image, bool checked_, IntPtr func, string key, IntPtr data_);
		[DllImport("libIxtevioC_arm64d.dylib")] private static extern void tsDialogMenu_setUpdateCallback(HandleRef self, IntPtr func, IntPtr data_);
		[DllImport("libIxtevioC_arm64d.dylib")] private static extern Result tsDialogMenu_run(HandleRef self, Flags flags);

		public DialogMenu() {
			// A fresh native menu is created and this wrapper is responsible for deleting it.
			self = new HandleRef(this, tsDialogMenu_new());
			owner = true;
		}

		public DialogMenu(DialogMenu ptr) {
			// Copies the native object behind the other wrapper. The copy is always owned here,
			// whatever the source's ownership. A null argument throws at ptr.getSelf() before any
			// native call.
			self = new HandleRef(this, tsDialogMenu_copyPtr(ptr.getSelf()));
			owner = true;
		}

		/// <summary>
		/// Adopts an existing native pointer without copying it. Ownership is read back from the
		/// native object, so wrapping a borrowed pointer does not lead to a delete in the
		/// finalizer.
		/// </summary>
		public	DialogMenu(IntPtr ptr) {
			self = new HandleRef(this, ptr);
			owner = tsDialogMenu_isOwnerPtr(self);
		}

		~DialogMenu() {
			// Runs on the finalizer thread at a time the runtime chooses. Non-owning wrappers
			// leave the native object alone.
			if(owner) tsDialogMenu_delete(self);
		}

		/// <summary>
		/// Compares native pointers, not managed references. Two distinct wrappers around one
		/// native object can therefore compare equal.
		/// </summary>
		public bool equalPtr(DialogMenu ptr) { return tsDialogMenu_equalPtr(self, ptr.getSelf()); }
		/// <summary>
		/// Goes through the IntPtr constructor, so the clone's owner flag comes from the native
		/// result rather than being forced to true.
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
		public IntPtr getInternalPtr() { return tsDialogMenu_getInternalPtr(self); }

		public HandleRef getSelf() { return self; }
		/// <summary>
		/// Returns the raw pointer only. Unlike getSelf, it does not keep this wrapper alive while
		/// a caller uses the value.
		/// </summary>
		public IntPtr getSelfPtr() { return self.Handle; }

		public void setPosition(int x, int y) { tsDialogMenu_setPosition(self, x, y); }
		public int getPositionX() { return tsDialogMenu_getPositionX(self); }
		public int getPositionY() { return tsDialogMenu_getPositionY(self); }
		public uint getNumItems() { return tsDialogMenu_getNumItems(self); }

		/// <summary>
		/// A plain .NET string goes to the _us entry point; the overload below takes the library's
		/// own String type.
		/// </summary>
		public void setItemText(uint index, string text) { tsDialogMenu_setItemText_us(self, index, text); }
		/// <summary>
		/// Inside namespace Ixtevio, the name String resolves to Ixtevio.String, not System.String,
		/// so this overload passes that object's native handle. A null text throws here in managed
		/// code.
		/// </summary>
		public void setItemText(uint index, String text) { tsDialogMenu_setItemText_ucS(self, index, text.getSelf()); }
		/// <summary>
		/// Base.getString converts the native pointer returned for this index into a managed
		/// string.
		/// </summary>
		public string getItemText(uint index) { return Base.getString(tsDialogMenu_getItemText(self, index)); }
		public void setItemKey(uint index, string key) { tsDialogMenu_setItemKey(self, index, key); }
		public string getItemKey(uint index) { return Base.getString(tsDialogMenu_getItemKey(self, index)); }
		/// <summary>
		/// Only the image's handle crosses to native code; a null image throws at image.getSelf().
		/// </summary>
		public void setItemImage(uint index, Image image) { tsDialogMenu_setItemImage(self, index, image.getSelf()); }
		/// <summary>
		/// Wraps the returned pointer through Image's pointer constructor. Ownership of the result
		/// is settled there, not in this class.
		/// </summary>
		public Image getItemImage(uint index) { return new Image(tsDialogMenu_getItemImage(self, index)); }
		/// <summary>
		/// The callback flag is forwarded unchanged and defaults to false when omitted.
		/// </summary>
		public void setItemChecked(uint index, bool checked_, bool callback = false) { tsDialogMenu_setItemChecked(self, index, checked_, callback); }
		public bool isItemChecked(uint index) { return tsDialogMenu_isItemChecked(self, index); }
		public void setItemEnabled(uint index, bool enabled) { tsDialogMenu_setItemEnabled(self, index, enabled); }
		public bool isItemEnabled(uint index) { return tsDialogMenu_isItemEnabled(self, index); }
		public void setItemHidden(uint index, bool hidden) { tsDialogMenu_setItemHidden(self, index, hidden); }
		public bool isItemHidden(uint index) { return tsDialogMenu_isItemHidden(self, index); }
		/// <summary>
		/// Forwards a starting index and a size; the two getters below report, per item, the group
		/// values held natively.
		/// </summary>
		public void setItemsGroup(uint index, uint size) { tsDialogMenu_setItemsGroup(self, index, size); }
		public uint getItemGroupIndex(uint index) { return tsDialogMenu_getItemGroupIndex(self, index); }
		public uint getItemGroupSize(uint index) { return tsDialogMenu_getItemGroupSize(self, index); }

		/// <summary>
		/// Returns the native call's uint result unchanged. The key parameter defaults to an empty
		/// string.
		/// </summary>
		public uint addItem(string text, string key = "") { return tsDialogMenu_addItem_ss(self, text, key); }
		public uint addItem(String text, string key = "") { return tsDialogMenu_addItem_cSs(self, text.getSelf(), key); }
		public uint addItem(string text, Image image, string key = "") { return tsDialogMenu_addItem_scIs(self, text, image.getSelf(), key); }
		public uint addItem(String text, Image image, string key = "") { return tsDialogMenu_addItem_cScIs(self, text.getSelf(), image.getSelf(), key); }
		/// <summary>
		/// When func is non-null, a GCHandle roots the delegate before Base.getFunc turns it into
		/// the pointer native code stores. The data pointer is passed through untouched and reaches
		/// the delegate as its data_ argument. A null func skips the GCHandle but is still passed
		/// to Base.getFunc.
		/// </summary>
		public uint addItem(string text, ClickedCallback func, string key = "", IntPtr data = default(IntPtr)) { if(func != null) ClickedCallback_25 = GCHandle.Alloc(func); return tsDialogMenu_addItem_scDMCCs(self, text, Base.getFunc(func), key, data); }
		public uint addItem(String text, ClickedCallback func, string key = "", IntPtr data = default(IntPtr)) { if(func != null) ClickedCallback_26 = GCHandle.Alloc(func); return tsDialogMenu_addItem_cScDMCCs(self, text.getSelf(), Base.getFunc(func), key, data); }
		public uint addItem(string text, Image image, ClickedCallback func, string key = "", IntPtr data = default(IntPtr)) { if(func != null) ClickedCallback_27 = GCHandle.Alloc(func); return tsDialogMenu_addItem_scIcDMCCs(self, text, image.getSelf(), Base.getFunc(func), key, data); }
		public uint addItem(String text, Image image, ClickedCallback func, string key = "", IntPtr data = default(IntPtr)) { if(func != null) ClickedCallback_28 = GCHandle.Alloc(func); return tsDialogMenu_addItem_cScIcDMCCs(self, text.getSelf(), image.getSelf(), Base.getFunc(func), key, data); }
		/// <summary>
		/// Checkable form: the initial checked state goes to native code with a ChangedCallback,
		/// whose bool argument is set by the native side when it invokes it.
		/// </summary>
		public uint addItem(string text, bool checked_, ChangedCallback func, string key = "", IntPtr data = default(IntPtr)) { if(func != null) ChangedCallback_30 = GCHandle.Alloc(func); return tsDialogMenu_addItem_sbcDMCCs(self, text, checked_, Base.getFunc(func), key, data); }
		public uint addItem(String text, bool checked_, ChangedCallback func, string key = "", IntPtr data = default(IntPtr)) { if(func != null) ChangedCallback_31 = GCHandle.Alloc(func); return tsDialogMenu_addItem_cSbcDMCCs(self, text.getSelf(), checked_, Base.getFunc(func), key, data); }
		public uint addItem(string text, Image image, bool checked_, ChangedCallback func, string key = "", IntPtr data = default(IntPtr)) { if(func != null) ChangedCallback_32 = GCHandle.Alloc(func); return tsDialogMenu_addItem_scIbcDMCCs(self, text, image.getSelf(), checked_, Base.getFunc(func), key, data); }
		/// <summary>
		/// This is the widest variant, combining a library String, an image, an initial checked
		/// state, a change callback, a key and a user data pointer. Either reference argument being
		/// null throws before the native call.
		/// </summary>
		public uint addItem(String text, Image image, bool checked_, ChangedCallback func, string key = "", IntPtr data = default(IntPtr)) { if(func != null) ChangedCallback_33 = GCHandle.Alloc(func); return tsDialogMenu_addItem_cScIbcDMCCs(self, text.getSelf(), image.getSelf(), checked_, Base.getFunc(func), key, data); }
		/// <summary>
		/// The delegate is kept rooted in the same way as the item callbacks, so it outlives the
		/// call that registers it. Its bool return goes back to whatever native code invokes it.
		/// </summary>
		public void setUpdateCallback(UpdateCallback func, IntPtr data = default(IntPtr)) { if(func != null) UpdateCallback_35 = GCHandle.Alloc(func); tsDialogMenu_setUpdateCallback(self, Base.getFunc(func), data); }

		/// <summary>
		/// Hands control to the native menu and returns its Result. With no argument, DefaultFlags,
		/// which equals None, is sent.
		/// </summary>
		public Result run(Flags flags = Flags.DefaultFlags) { return tsDialogMenu_run(self, flags); }

		/// <summary>
		/// Every field here comes from a separate native query, except the final Owner, which is
		/// the managed flag. The two Owner entries can therefore differ for a wrapper built from an
		/// IntPtr. The "x8" format writes pointers in lowercase hex, padded to at least eight
		/// digits.
		/// </summary>
		public override string ToString() { return "Ixtevio.DialogMenu: Valid: " + tsDialogMenu_isValidPtr(self) + "; Owner: " + tsDialogMenu_isOwnerPtr(self) + "; Const: " + tsDialogMenu_isConstPtr(self) + "; Count: " + tsDialogMenu_getCountPtr(self) + "; Internal: 0x" + tsDialogMenu_getInternalPtr(self).ToString("x8") + "; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner; }
		/// <summary>
		/// A null reference gives false without touching native code; otherwise truth means the
		/// native pointer reports itself valid.
		/// </summary>
		public static implicit operator bool(DialogMenu ptr) { return ptr != null && tsDialogMenu_isValidPtr(ptr.getSelf()); }

		/// <summary>
		/// Values follow C# numbering: None is 0 and Mouse is 1. DefaultFlags is set to None, so it
		/// is 0, and NumFlags, which follows it, takes 1.
		/// </summary>
		public enum Flags : uint {
			None,
			Mouse,
			DefaultFlags = None,
			NumFlags,
		};

		/// <summary>
		/// Cancel is 0, Click is 1 and NumResults is 2, with the enum's uint base matching the
		/// native return type.
		/// </summary>
		public enum Result : uint {
			Cancel,
			Click,
			NumResults,
		};

		/// <summary>
		/// The data_ argument carries the pointer given as data to addItem or setUpdateCallback.
		/// </summary>
		public delegate void ClickedCallback(IntPtr data_);
		public delegate void ChangedCallback(bool a0, IntPtr data_);
		public delegate bool UpdateCallback(IntPtr data_);
	}
}
