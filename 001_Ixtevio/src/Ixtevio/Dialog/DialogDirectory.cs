using System;
using System.Runtime.InteropServices;

namespace Ixtevio {

public sealed class DialogDirectory {
	
	#if UNITY_IPHONE && !UNITY_EDITOR
		#if OPTION_STATIC
			#if OPTION_DEPLOY_8_3_x
				const string ixtevioc = "__Internal";
			#else
				const string ixtevioc = "IxtevioC.framework/IxtevioC";
			#endif
		#else
			const string ixtevioc = "libIxtevioC.dylib";
		#endif
	#else
		#if UNITY_EDITOR_WIN || UNITY_STANDALONE_WIN || UNITY_METRO || WIN_DESKTOP || NETCORE
			#if OPTION_64
				const string ixtevioc = "libIxtevioC_x86_64.dll";
			#else
				const string ixtevioc = "libIxtevioC_x86.dll";
			#endif
		#elif UNITY_EDITOR_LINUX || UNITY_STANDALONE_LINUX
			#if OPTION_64
				const string ixtevioc = "libIxtevioC_x86_64.so";
			#else
				const string ixtevioc = "libIxtevioC_x86.so";
			#endif
		#elif UNITY_EDITOR_OSX || UNITY_STANDALONE_OSX
			#if OPTION_64
				const string ixtevioc = "libIxtevioC_x86_64.dylib";
			#else
				const string ixtevioc = "libIxtevioC_x86.dylib";
			#endif
		#elif UNITY_EDITOR_64
			const string ixtevioc = "libIxtevioC_x86_64.dll";
		#elif UNITY_EDITOR
			const string ixtevioc = "libIxtevioC_x86.dll";
		#elif UNITY_STANDALONE_64
			const string ixtevioc = "libIxtevioC_x86_64.so";
		#elif UNITY_STANDALONE
			const string ixtevioc = "libIxtevioC_x86.so";
		#elif UNITY_ANDROID
			const string ixtevioc = "IxtevioC";
		#elif NET5
			#if OPTION_64
				const string ixtevioc = "libIxtevioC_x86_64.so";
			#else
				const string ixtevioc = "libIxtevioC_x86.so";
			#endif
		#else
			const string ixtevioc = "libIxtevioC_arm64.dylib";
		#endif
	#endif
	
	
	//################################################################################
	//! Dialog flags enumeration
	//################################################################################
	
	public enum Flags : uint {
		None,
		Mouse,
		
		DefaultFlags	= None,
		NumFlags		= Mouse,
	};
	
	//################################################################################
	//! Dialog result enumeration
	//################################################################################
	
	public enum Result : uint {
		Cancel,
		Ok,
		
		NumResults,
	};
	
	/*
	DialogDirectory delegates decalarations
	*/
	public delegate bool UpdateCallback(IntPtr data_);
	
	/* ------------------------------------------------------------ */
	/*	Public Constructors
	/* ------------------------------------------------------------ */
	
	//******************************************************************************
	//!
	//! \brief constructor
	//!
	//******************************************************************************
	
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
	
	/* ------------------------------------------------------------ */
	/*	Description:
	/*	Create class from another instance
	/*
	/* ------------------------------------------------------------ */
	
	public DialogDirectory(DialogDirectory ptr) {
		self = new HandleRef(this, tsDialogDirectory_copyPtr(ptr.getSelf()));
		owner = true;
	}
	
	/* ------------------------------------------------------------ */
	/*	Description:
	/*	Create class from pointer
	/*
	/* ------------------------------------------------------------ */
	
	public DialogDirectory(IntPtr ptr) {
		self = new HandleRef(this, ptr);
		owner = tsDialogDirectory_isOwnerPtr(self);
	}
	
	//******************************************************************************
	//!
	//! \brief destructor
	//!
	//******************************************************************************
	
	~DialogDirectory() {
		if(owner) {
			tsDialogDirectory_delete(self);
		}
	}
	
	/* ------------------------------------------------------------ */
	/*	Public Methods
	/* ------------------------------------------------------------ */
	
	//######################################################################
	//! Base methods
	//######################################################################
	
	// equal operator
	public bool equalPtr(DialogDirectory ptr) { return tsDialogDirectory_equalPtr(self, ptr.getSelf()); }
	
	// clone methods
	public DialogDirectory clonePtr() { return new DialogDirectory(tsDialogDirectory_clonePtr(self)); }
	
	// check and cast methods
	public void clearPtr() { tsDialogDirectory_clearPtr(self); }
	public void destroyPtr() { tsDialogDirectory_destroyPtr(self); }
	
	// reference counter
	public void acquirePtr() { tsDialogDirectory_acquirePtr(self); }
	public void unacquirePtr() { tsDialogDirectory_unacquirePtr(self); }
	
	// properties
	public bool isValidPtr() { return tsDialogDirectory_isValidPtr(self); }
	public bool isOwnerPtr() { return tsDialogDirectory_isOwnerPtr(self); }
	public bool isConstPtr() { return tsDialogDirectory_isConstPtr(self); }
	public uint getCountPtr() { return tsDialogDirectory_getCountPtr(self); }
	
	// internal methods
	public IntPtr getInternalPtr() { return tsDialogDirectory_getInternalPtr(self); }
	public HandleRef getSelf() { return self; }
	public IntPtr getSelfPtr() { return self.Handle; }
	
	//######################################################################
	//! Position methods
	//######################################################################
	
	// set position (from top left) (in pixels)
	public void setPosition(int x, int y) { tsDialogDirectory_setPosition(self, x, y); }
	
	// get position (from top left) (in pixels)
	public int getPositionX() { return tsDialogDirectory_getPositionX(self); }
	public int getPositionY() { return tsDialogDirectory_getPositionY(self); }
	
	//######################################################################
	//! Directory methods
	//######################################################################
	
	// set/get directory title
	public void setTitle(string title) { tsDialogDirectory_setTitle_s(self, title); }
	public void setTitle(String title) { tsDialogDirectory_setTitle_cS(self, title.getSelf()); }
	public string getTitle() { return Base.getString(tsDialogDirectory_getTitle(self)); }
	
	// set/get directory name
	public void setDirectory(string name) { tsDialogDirectory_setDirectory_s(self, name); }
	public void setDirectory(String name) { tsDialogDirectory_setDirectory_cS(self, name.getSelf()); }
	public string getDirectory() { return Base.getString(tsDialogDirectory_getDirectory(self)); }
	
	//######################################################################
	//! Updatecallback methods
	//######################################################################
	
	// set update callback
	public void setUpdateCallback(UpdateCallback func, IntPtr data = default(IntPtr)) {
		if(func != null) UpdateCallback_13 = GCHandle.Alloc(func);
		tsDialogDirectory_setUpdateCallback(self, Base.getFunc(func), data);
	}
	
	//######################################################################
	//! Dialog methods
	//######################################################################
	
	// run dialog
	public Result run(Flags flags = Flags.None) { return tsDialogDirectory_run(self, flags); }
	
	/* ------------------------------------------------------------ */
	/*	Public Operators
	/* ------------------------------------------------------------ */
	
	// convert to valid bool
	public override string ToString() {
		return "Ixtevio.DialogDirectory: Valid: " + tsDialogDirectory_isValidPtr(self) + "; Owner: " + tsDialogDirectory_isOwnerPtr(self) + "; Const: " + tsDialogDirectory_isConstPtr(self) + "; Count: " + tsDialogDirectory_getCountPtr(self) +
		"; Internal: 0x" + tsDialogDirectory_getInternalPtr(self).ToString("x8") + "; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner;
	}
	
	public static implicit operator bool(DialogDirectory ptr) {
		return ptr != null && tsDialogDirectory_isValidPtr(ptr.getSelf());
	}
	
	/* ------------------------------------------------------------ */
	/*	Private Members
	/* ------------------------------------------------------------ */
	
	GCHandle UpdateCallback_13;
	
	HandleRef self;
	bool owner = false;
	
	[DllImport(ixtevioc)] private static extern IntPtr tsDialogDirectory_new_ss(string title, string name);
	[DllImport(ixtevioc)] private static extern IntPtr tsDialogDirectory_new_cSs(HandleRef title, string name);
	[DllImport(ixtevioc)] private static extern IntPtr tsDialogDirectory_new_scS(string title, HandleRef name);
	[DllImport(ixtevioc)] private static extern IntPtr tsDialogDirectory_new_cScS(HandleRef title, HandleRef name);
	[DllImport(ixtevioc)] private static extern void tsDialogDirectory_delete(HandleRef self);
	
	[DllImport(ixtevioc)] private static extern bool tsDialogDirectory_equalPtr(HandleRef self, HandleRef ptr);
	
	[DllImport(ixtevioc)] private static extern IntPtr tsDialogDirectory_copyPtr(HandleRef self);
	[DllImport(ixtevioc)] private static extern IntPtr tsDialogDirectory_clonePtr(HandleRef self);
	
	[DllImport(ixtevioc)] private static extern void tsDialogDirectory_clearPtr(HandleRef self);
	[DllImport(ixtevioc)] private static extern void tsDialogDirectory_destroyPtr(HandleRef self);
	
	[DllImport(ixtevioc)] private static extern void tsDialogDirectory_acquirePtr(HandleRef self);
	[DllImport(ixtevioc)] private static extern void tsDialogDirectory_unacquirePtr(HandleRef self);
	
	[DllImport(ixtevioc)] private static extern bool tsDialogDirectory_isValidPtr(HandleRef self);
	[DllImport(ixtevioc)] private static extern bool tsDialogDirectory_isOwnerPtr(HandleRef self);
	[DllImport(ixtevioc)] private static extern bool tsDialogDirectory_isConstPtr(HandleRef self);
	[DllImport(ixtevioc)] private static extern uint tsDialogDirectory_getCountPtr(HandleRef self);
	
	[DllImport(ixtevioc)] private static extern IntPtr tsDialogDirectory_getInternalPtr(HandleRef self);
	
	[DllImport(ixtevioc)] private static extern void tsDialogDirectory_setPosition(HandleRef self, int x, int y);
	[DllImport(ixtevioc)] private static extern int tsDialogDirectory_getPositionX(HandleRef self);
	[DllImport(ixtevioc)] private static extern int tsDialogDirectory_getPositionY(HandleRef self);
	
	[DllImport(ixtevioc)] private static extern void tsDialogDirectory_setTitle_s(HandleRef self, [MarshalAs(UnmanagedType.LPStr)] string title);
	[DllImport(ixtevioc)] private static extern void tsDialogDirectory_setTitle_cS(HandleRef self, HandleRef title);
	[DllImport(ixtevioc)] private static extern IntPtr tsDialogDirectory_getTitle(HandleRef self);
	
	[DllImport(ixtevioc)] private static extern void tsDialogDirectory_setDirectory_s(HandleRef self, [MarshalAs(UnmanagedType.LPStr)] string name);
	[DllImport(ixtevioc)] private static extern void tsDialogDirectory_setDirectory_cS(HandleRef self, HandleRef name);
	[DllImport(ixtevioc)] private static extern IntPtr tsDialogDirectory_getDirectory(HandleRef self);
	
	[DllImport(ixtevioc)] private static extern void tsDialogDirectory_setUpdateCallback(HandleRef self, IntPtr func, IntPtr data_);	// bool Callback(IntPtr data_)
	
	[DllImport(ixtevioc)] private static extern Result tsDialogDirectory_run(HandleRef self, Flags flags);
}

}
