/*
 * Wraps a native color dialog object, reached through the HandleRef in self, and forwards every
 * public method to a same-named P/Invoke entry point with that handle as the first argument. The
 * constructors either create or copy the native object, or adopt an existing pointer, and they set
 * owner, which the finalizer uses to decide whether to delete it. Delegates passed as callbacks
 * are held in GCHandle fields so they stay reachable while native code keeps their function
 * pointers. A typical sequence is to construct the dialog, optionally set its title, color,
 * position and callbacks, then call run and read the chosen color back with getColor.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixtevio {

	public sealed class DialogColor {

		/* Dialog flags
		 */
		public enum Flags : uint {
			/// <summary>
			/// Option values passed straight through to the native run call. Alpha is 1 and Mouse
			/// is 2, so both can be combined as 3.
			/// </summary>
			None = 0,
			Alpha,
			Mouse,
			DefaultFlags = None,
			/// <summary>
			/// A count of the two options above, not an option itself.
			/// </summary>
			NumFlags = 2,
		}
		
		/* Dialog results
		 */
		public enum Result : uint {
			Cancel = 0,
			Ok,
			/// <summary>
			/// Implicitly 2, a count of the results above rather than a value run returns.
			/// </summary>
			NumResults
		}

		/* Constructors
		 */
		public DialogColor(string title, in Color color) {
			// A fresh native object created here belongs to this wrapper, so owner is set directly
			// instead of asking the native side.
			self = new HandleRef(this, tsDialogColor_new_scC(title, color));
			owner = true;
		}
		public DialogColor(String title, in Color color) {
			// Overload taking the library's own String wrapper, which is passed by its handle
			// rather than marshalled as text.
			self = new HandleRef(this, tsDialogColor_new_cScC(title.getSelf(), color));
			owner = true;
		}

		public DialogColor(DialogColor ptr) {
			// Wraps the pointer that tsDialogColor_copyPtr returns for the given wrapper's handle
			// and marks it owned, so this wrapper's finalizer will delete it.
			self = new HandleRef(this, tsDialogColor_copyPtr(ptr.getSelf()));
			owner = true;
		}
		
		public DialogColor(IntPtr ptr) {
			self = new HandleRef(this, ptr);
			// Adopts a raw pointer and takes ownership from the native side, so a wrapper around a
			// borrowed pointer never deletes it.
			owner = tsDialogColor_isOwnerPtr(self);
		}

		~DialogColor() {
			// Deletes only when owned. This runs on the finalizer thread at a time chosen by the
			// garbage collector.
			if(owner) tsDialogColor_delete(self);
		}

		/* Pointer methods
		 */
		public bool equalPtr(DialogColor ptr) { return tsDialogColor_equalPtr(self, ptr.getSelf()); }
		/// <summary>
		/// The clone goes through the IntPtr constructor, so its owner flag is whatever the native
		/// side reports for the new pointer.
		/// </summary>
		public DialogColor clonePtr() { return new DialogColor(tsDialogColor_clonePtr(self)); }
		public void clearPtr() { tsDialogColor_clearPtr(self); }
		public void destroyPtr() { tsDialogColor_destroyPtr(self); }
		public void acquirePtr() { tsDialogColor_acquirePtr(self); }
		public void unacquirePtr() { tsDialogColor_unacquirePtr(self); }
		public bool isValidPtr() { return tsDialogColor_isValidPtr(self); }
		public bool isOwnerPtr() { return tsDialogColor_isOwnerPtr(self); }
		public bool isConstPtr() { return tsDialogColor_isConstPtr(self); }
		public uint getCountPtr() { return tsDialogColor_getCountPtr(self); }
		public IntPtr getInternalPtr() { return tsDialogColor_getInternalPtr(self); }
		/// <summary>
		/// Passing the HandleRef rather than the raw IntPtr keeps this wrapper alive until the
		/// native call returns.
		/// </summary>
		public HandleRef getSelf() { return self; }
		public IntPtr getSelfPtr() { return self.Handle; }

		/* Positioning methods
		 */
		public void setPosition(int x, int y) { tsDialogColor_setPosition(self, x, y); }
		public int getPositionX() { return tsDialogColor_getPositionX(self); }
		public int getPositionY() { return tsDialogColor_getPositionY(self); }

		/* Title methods
		 */
		public void setTitle(string title) { tsDialogColor_setTitle_s(self, title); }
		public void setTitle(String title) { tsDialogColor_setTitle_cS(self, title.getSelf()); }
		/// <summary>
		/// The native call returns a pointer that Base.getString turns into a managed string.
		/// </summary>
		public string getTitle() { return Base.getString(tsDialogColor_getTitle(self)); }

		/* Color methods
		 */
		public void setColor(in Color color, bool callback = false) { tsDialogColor_setColor(self, color, callback); }
		public Color getColor() { return tsDialogColor_getColor(self); }

		/* Callbacks
		 */
		private System.Runtime.InteropServices.GCHandle ChangedCallback_10;
		public delegate void ChangedCallback(Color a0, IntPtr data_);
		public void setChangedCallback(ChangedCallback func, IntPtr data = new IntPtr()) {
			// The handle keeps the delegate from being collected while native code holds its
			// function pointer. A non-null delegate replaces any handle stored earlier, while a
			// null one leaves the field unchanged.
			if(func != null) ChangedCallback_10 = System.Runtime.InteropServices.GCHandle.Alloc(func);
			tsDialogColor_setChangedCallback(self, Base.getFunc(func), data);
		}

		private System.Runtime.InteropServices.GCHandle UpdateCallback_12;
		/// <summary>
		/// The delegate returns bool, unlike ChangedCallback, and receives only the user data
		/// pointer given at registration.
		/// </summary>
		public delegate bool UpdateCallback(IntPtr data_);
		public void setUpdateCallback(UpdateCallback func, IntPtr data = new IntPtr()) {
			if(func != null) UpdateCallback_12 = System.Runtime.InteropServices.GCHandle.Alloc(func);
			tsDialogColor_setUpdateCallback(self, Base.getFunc(func), data);
		}

		/* Run methods
		 */
		public Result run(Flags flags = Flags.None) { return tsDialogColor_run(self, flags); }

		/* String conversion
		 */
		public override string ToString() {
			// Owner appears twice: first as reported by the native side, then as the managed owner
			// field. The two can differ. Pointers print as lowercase hex padded to at least 8
			// digits.
			return "Ixtevio.DialogColor: Valid: " + tsDialogColor_isValidPtr(self) + "; Owner: " + tsDialogColor_isOwnerPtr(self) + "; Const: " + tsDialogColor_isConstPtr(self) + "; Count: " + tsDialogColor_getCountPtr(self) + "; Internal: 0x" + tsDialogColor_getInternalPtr(self).ToString("x8") + "; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner;
		}
		/// <summary>
		/// Null-safe: a null reference converts to false without a native call.
		/// </summary>
		public static implicit operator bool(DialogColor ptr) { return (ptr != null && tsDialogColor_isValidPtr(ptr.getSelf())); }

		private HandleRef self;
		/// <summary>
		/// Set once in each constructor and read only by the finalizer and ToString.
		/// </summary>
		private bool owner;
		
		/// <summary>
		/// The `in Color` parameters pass the struct by reference without copying it into a local.
		/// </summary>
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDialogColor_new_scC")] private static extern IntPtr tsDialogColor_new_scC(string title, in Color color);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDialogColor_new_cScC")] private static extern IntPtr tsDialogColor_new_cScC(HandleRef title, in Color color);

		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDialogColor_delete")] private static extern void tsDialogColor_delete(HandleRef self);

		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDialogColor_equalPtr")] private static extern bool tsDialogColor_equalPtr(HandleRef self, HandleRef ptr);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDialogColor_copyPtr")] private static extern IntPtr tsDialogColor_copyPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDialogColor_clonePtr")] private static extern IntPtr tsDialogColor_clonePtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDialogColor_clearPtr")] private static extern void tsDialogColor_clearPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDialogColor_destroyPtr")] private static extern void tsDialogColor_destroyPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDialogColor_acquirePtr")] private static extern void tsDialogColor_acquirePtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDialogColor_unacquirePtr")] private static extern void tsDialogColor_unacquirePtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDialogColor_isValidPtr")] private static extern bool tsDialogColor_isValidPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDialogColor_isOwnerPtr")] private static extern bool tsDialogColor_isOwnerPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDialogColor_isConstPtr")] private static extern bool tsDialogColor_isConstPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDialogColor_getCountPtr")] private static extern uint tsDialogColor_getCountPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDialogColor_getInternalPtr")] private static extern IntPtr tsDialogColor_getInternalPtr(HandleRef self);

		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDialogColor_setPosition")] private static extern void tsDialogColor_setPosition(HandleRef self, int x, int y);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDialogColor_getPositionX")] private static extern int tsDialogColor_getPositionX(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDialogColor_getPositionY")] private static extern int tsDialogColor_getPositionY(HandleRef self);

		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDialogColor_setTitle_s")] private static extern void tsDialogColor_setTitle_s(HandleRef self, string title);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDialogColor_setTitle_cS")] private static extern void tsDialogColor_setTitle_cS(HandleRef self, HandleRef title);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDialogColor_getTitle")] private static extern IntPtr tsDialogColor_getTitle(HandleRef self);

		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDialogColor_setColor")] private static extern void tsDialogColor_setColor(HandleRef self, in Color color, bool callback);
		/// <summary>
		/// Color is returned by value, so the caller receives a copy of the dialog's current color.
		/// </summary>
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDialogColor_getColor")] private static extern Color tsDialogColor_getColor(HandleRef self);

		/// <summary>
		/// func is the native pointer from Base.getFunc, and data_ is handed to the callback
		/// unchanged as its last argument.
		/// </summary>
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDialogColor_setChangedCallback")] private static extern void tsDialogColor_setChangedCallback(HandleRef self, IntPtr func, IntPtr data_);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDialogColor_setUpdateCallback")] private static extern void tsDialogColor_setUpdateCallback(HandleRef self, IntPtr func, IntPtr data_);

		/// <summary>
		/// The Result and Flags enums marshal as their uint values.
		/// </summary>
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDialogColor_run")] private static extern Result tsDialogColor_run(HandleRef self, Flags flags);
	}
}
