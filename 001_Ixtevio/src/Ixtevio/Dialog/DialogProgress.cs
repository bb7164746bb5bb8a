using System;
using System.Runtime.InteropServices;

namespace Ixtevio {

public sealed class DialogProgress {
	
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
	
	/* ------------------------------------------------------------ */
	/*	Public Constructors
	/* ------------------------------------------------------------ */
	
	//******************************************************************************
	//!
	//! \brief constructor
	//!
	//******************************************************************************
	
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
	
	/* ------------------------------------------------------------ */
	/*	Description:
	/*	Create class from another instance
	/*
	/* ------------------------------------------------------------ */
	
	public DialogProgress(DialogProgress ptr) {
		self = new HandleRef(this, tsDialogProgress_copyPtr(ptr.getSelf()));
		owner = true;
	}
	
	/* ------------------------------------------------------------ */
	/*	Description:
	/*	Create class from pointer
	/*
	/* ------------------------------------------------------------ */
	
	public DialogProgress(IntPtr ptr) {
		self = new HandleRef(this, ptr);
		owner = tsDialogProgress_isOwnerPtr(self);
	}
	
	//******************************************************************************
	//!
	//! \brief destructor
	//!
	//******************************************************************************
	
	~DialogProgress() {
		if(owner) {
			tsDialogProgress_delete(self);
		}
	}
	
	/* ------------------------------------------------------------ */
	/*	Public Methods
	/* ------------------------------------------------------------ */
	
	//######################################################################
	//! Base methods
	//######################################################################
	
	// equal operator
	public bool equalPtr(DialogProgress ptr) { return tsDialogProgress_equalPtr(self, ptr.getSelf()); }
	
	// clone methods
	public DialogProgress clonePtr() { return new DialogProgress(tsDialogProgress_clonePtr(self)); }
	
	// check and cast methods
	public void clearPtr() { tsDialogProgress_clearPtr(self); }
	public void destroyPtr() { tsDialogProgress_destroyPtr(self); }
	
	// reference counter
	public void acquirePtr() { tsDialogProgress_acquirePtr(self); }
	public void unacquirePtr() { tsDialogProgress_unacquirePtr(self); }
	
	// properties
	public bool isValidPtr() { return tsDialogProgress_isValidPtr(self); }
	public bool isOwnerPtr() { return tsDialogProgress_isOwnerPtr(self); }
	public bool isConstPtr() { return tsDialogProgress_isConstPtr(self); }
	public uint getCountPtr() { return tsDialogProgress_getCountPtr(self); }
	
	// internal methods
	public IntPtr getInternalPtr() { return tsDialogProgress_getInternalPtr(self); }
	public HandleRef getSelf() { return self; }
	public IntPtr getSelfPtr() { return self.Handle; }
	
	//######################################################################
	//! Position methods
	//######################################################################
	
	// set position (from top left) (in pixels)
	public void setPosition(int x, int y) { tsDialogProgress_setPosition(self, x, y); }
	
	// get position (from top left) (in pixels)
	public int getPositionX() { return tsDialogProgress_getPositionX(self); }
	public int getPositionY() { return tsDialogProgress_getPositionY(self); }
	
	//######################################################################
	//! Progress methods
	//######################################################################
	
	// set/get progress title
	public void setTitle(string title) { tsDialogProgress_setTitle_s(self, title); }
	public void setTitle(String title) { tsDialogProgress_setTitle_cS(self, title.getSelf()); }
	public string getTitle() { return Base.getString(tsDialogProgress_getTitle(self)); }
	
	// set/get progress message
	public void setMessage(string message) { tsDialogProgress_setMessage_s(self, message); }
	public void setMessage(String message) { tsDialogProgress_setMessage_cS(self, message.getSelf()); }
	public string getMessage() { return Base.getString(tsDialogProgress_getMessage(self)); }
	
	// set/get progress index
	public void setProgress(uint progress) { tsDialogProgress_setProgress(self, progress); }
	public uint getProgress() { return tsDialogProgress_getProgress(self); }
	
	//######################################################################
	//! Dialog methods
	//######################################################################
	
	// run dialog
	public Result run(Flags flags = Flags.None) { return tsDialogProgress_run(self, flags); }
	
	// close dialog
	public void close() { tsDialogProgress_close(self); }
	
	/* ------------------------------------------------------------ */
	/*	Public Operators
	/* ------------------------------------------------------------ */
	
	// convert to valid bool
	public override string ToString() {
		return "Ixtevio.DialogProgress: Valid: " + tsDialogProgress_isValidPtr(self) + "; Owner: " + tsDialogProgress_isOwnerPtr(self) + "; Const: " + tsDialogProgress_isConstPtr(self) + "; Count: " + tsDialogProgress_getCountPtr(self) +
		"; Internal: 0x" + tsDialogProgress_getInternalPtr(self).ToString("x8") + "; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner;
	}
	
	public static implicit operator bool(DialogProgress ptr) {
		return ptr != null && tsDialogProgress_isValidPtr(ptr.getSelf());
	}
	
	/* ------------------------------------------------------------ */
	/*	Private Members
	/* ------------------------------------------------------------ */
	
	HandleRef self;
	bool owner = false;
	
	[DllImport(ixtevioc)] private static extern IntPtr tsDialogProgress_new_ss(string title, string message);
	[DllImport(ixtevioc)] private static extern IntPtr tsDialogProgress_new_cSs(HandleRef title, string message);
	[DllImport(ixtevioc)] private static extern IntPtr tsDialogProgress_new_scS(string title, HandleRef message);
	[DllImport(ixtevioc)] private static extern IntPtr tsDialogProgress_new_cScS(HandleRef title, HandleRef message);
	[DllImport(ixtevioc)] private static extern void tsDialogProgress_delete(HandleRef self);
	
	[DllImport(ixtevioc)] private static extern bool tsDialogProgress_equalPtr(HandleRef self, HandleRef ptr);
	
	[DllImport(ixtevioc)] private static extern IntPtr tsDialogProgress_copyPtr(HandleRef self);
	[DllImport(ixtevioc)] private static extern IntPtr tsDialogProgress_clonePtr(HandleRef self);
	
	[DllImport(ixtevioc)] private static extern void tsDialogProgress_clearPtr(HandleRef self);
	[DllImport(ixtevioc)] private static extern void tsDialogProgress_destroyPtr(HandleRef self);
	
	[DllImport(ixtevioc)] private static extern void tsDialogProgress_acquirePtr(HandleRef self);
	[DllImport(ixtevioc)] private static extern void tsDialogProgress_unacquirePtr(HandleRef self);
	
	[DllImport(ixtevioc)] private static extern bool tsDialogProgress_isValidPtr(HandleRef self);
	[DllImport(ixtevioc)] private static extern bool tsDialogProgress_isOwnerPtr(HandleRef self);
	[DllImport(ixtevioc)] private static extern bool tsDialogProgress_isConstPtr(HandleRef self);
	[DllImport(ixtevioc)] private static extern uint tsDialogProgress_getCountPtr(HandleRef self);
	
	[DllImport(ixtevioc)] private static extern IntPtr tsDialogProgress_getInternalPtr(HandleRef self);
	
	[DllImport(ixtevioc)] private static extern void tsDialogProgress_setPosition(HandleRef self, int x, int y);
	[DllImport(ixtevioc)] private static extern int tsDialogProgress_getPositionX(HandleRef self);
	[DllImport(ixtevioc)] private static extern int tsDialogProgress_getPositionY(HandleRef self);
	
	[DllImport(ixtevioc)] private static extern void tsDialogProgress_setTitle_s(HandleRef self, [MarshalAs(UnmanagedType.LPStr)] string title);
	[DllImport(ixtevioc)] private static extern void tsDialogProgress_setTitle_cS(HandleRef self, HandleRef title);
	[DllImport(ixtevioc)] private static extern IntPtr tsDialogProgress_getTitle(HandleRef self);
	
	[DllImport(ixtevioc)] private static extern void tsDialogProgress_setMessage_s(HandleRef self, [MarshalAs(UnmanagedType.LPStr)] string message);
	[DllImport(ixtevioc)] private static extern void tsDialogProgress_setMessage_cS(HandleRef self, HandleRef message);
	[DllImport(ixtevioc)] private static extern IntPtr tsDialogProgress_getMessage(HandleRef self);
	
	[DllImport(ixtevioc)] private static extern void tsDialogProgress_setProgress(HandleRef self, uint progress);
	[DllImport(ixtevioc)] private static extern uint tsDialogProgress_getProgress(HandleRef self);
	
	[DllImport(ixtevioc)] private static extern Result tsDialogProgress_run(HandleRef self, Flags flags);
	[DllImport(ixtevioc)] private static extern void tsDialogProgress_close(HandleRef self);
}

}
