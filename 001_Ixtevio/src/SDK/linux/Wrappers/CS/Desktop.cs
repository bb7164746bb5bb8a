/*
 * Wraps a native desktop object behind a HandleRef and forwards each query to one exported
 * function. The object can be created fresh, copied from another wrapper, or adopted from a raw
 * pointer. The ownership flag chosen at construction decides whether the finalizer deletes the
 * native object. Queries fall into groups: whole-desktop size, position and scale; per-screen
 * details selected by index; display modes selected by screen and mode index; and mouse position.
 * update is one more native call, and no managed state is cached between calls, so every getter
 * asks the native side again.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixtevio {

public sealed class Desktop
{
	/* Base methods
	 */
	public Desktop() {
		// The native object is created here, so this wrapper owns it and the finalizer will delete
		// it.
		self = new HandleRef(this, __tsDesktop_new());
		owner = true;
	}

	public Desktop(Desktop ptr) {
		// The source wrapper must not be null because getSelf is called on it. The native side
		// makes the copy, and the new wrapper owns that copy.
		self = new HandleRef(this, __tsDesktop_copyPtr(ptr.getSelf()));
		owner = true;
	}

	public Desktop(IntPtr ptr) {
		// Adopts an existing native pointer. Ownership is asked of the native side rather than
		// assumed, so a borrowed pointer is not deleted by this wrapper's finalizer.
		self = new HandleRef(this, ptr);
		owner = __tsDesktop_isOwnerPtr(self);
	}

	~Desktop() {
		// Only owning wrappers delete. The decision uses the field set at construction, not a
		// fresh isOwnerPtr query.
		if(owner) __tsDesktop_delete(self);
	}

	/* Equal pointer
	 */
	public bool equalPtr(Desktop ptr) {
		// The two handles are compared by the native side, independently of whether the C#
		// wrappers are the same instance.
		return __tsDesktop_equalPtr(self, ptr.getSelf());
	}

	/* Clone pointer
	 */
	public Desktop clonePtr() {
		// The cloned pointer goes through the IntPtr constructor, so the new wrapper's owner flag
		// comes from the native isOwnerPtr answer for the clone.
		return new Desktop(__tsDesktop_clonePtr(self));
	}

	/* Clear pointer
	 */
	public void clearPtr() {
		// clearPtr, destroyPtr, acquirePtr and unacquirePtr act only on the native side. None of
		// them changes the managed owner field that the finalizer reads.
		__tsDesktop_clearPtr(self);
	}

	/* Destroy pointer
	 */
	public void destroyPtr() {
		__tsDesktop_destroyPtr(self);
	}

	/* Acquire pointer
	 */
	public void acquirePtr() {
		__tsDesktop_acquirePtr(self);
	}

	/* Unacquire pointer
	 */
	public void unacquirePtr() {
		__tsDesktop_unacquirePtr(self);
	}

	/* Pointer properties
	 */
	public bool isValidPtr() { return __tsDesktop_isValidPtr(self); }
	/// <summary>
	/// These five properties are live native queries, and ToString reports all of them.
	/// </summary>
	public bool isOwnerPtr() { return __tsDesktop_isOwnerPtr(self); }
	public bool isConstPtr() { return __tsDesktop_isConstPtr(self); }
	public uint getCountPtr() { return __tsDesktop_getCountPtr(self); }
	public IntPtr getInternalPtr() { return __tsDesktop_getInternalPtr(self); }

	/* Object handle
	 */
	public HandleRef getSelf() { return self; }
	/// <summary>
	/// Returns the bare IntPtr. Unlike the HandleRef passed to every native call here, it does not
	/// keep this wrapper reachable while native code uses it.
	/// </summary>
	public IntPtr getSelfPtr() { return self.Handle; }


	/* Desktop methods
	 */
	public bool update() { return __tsDesktop_update(self); }
	/// <summary>
	/// The no-argument size and position getters call the "_c" entry points. The overloads further
	/// down that take a screen index call the separate "_cu" entry points.
	/// </summary>
	public uint getWidth() { return __tsDesktop_getWidth_c(self); }
	public uint getHeight() { return __tsDesktop_getHeight_c(self); }
	public int getPositionX() { return __tsDesktop_getPositionX_c(self); }
	public int getPositionY() { return __tsDesktop_getPositionY_c(self); }
	public float getScale() { return __tsDesktop_getScale(self); }

	/// <summary>
	/// Screen queries take an index that is passed to native code with no range check in this
	/// wrapper.
	/// </summary>
	public uint getNumScreens() { return __tsDesktop_getNumScreens(self); }
	/// <summary>
	/// Name and device come back as native pointers and are turned into managed strings by
	/// Base.getString.
	/// </summary>
	public string getScreenName(uint index) { return Base.getString(__tsDesktop_getScreenName(self,index)); }
	public string getScreenDevice(uint index) { return Base.getString(__tsDesktop_getScreenDevice(self,index)); }
	public uint getScreenWidth(uint index) { return __tsDesktop_getScreenWidth(self,index); }
	public uint getScreenHeight(uint index) { return __tsDesktop_getScreenHeight(self,index); }
	public int getScreenPositionX(uint index) { return __tsDesktop_getScreenPositionX(self,index); }
	public int getScreenPositionY(uint index) { return __tsDesktop_getScreenPositionY(self,index); }
	public uint getScreenFrequency(uint index) { return __tsDesktop_getScreenFrequency(self,index); }

	/// <summary>
	/// Modes are counted per screen index. A mode is then addressed by the pair (screen index,
	/// mode), and getModeIndex maps a width and height back to a mode for that screen.
	/// </summary>
	public uint getNumModes(uint index) { return __tsDesktop_getNumModes(self,index); }
	public uint getModeWidth(uint index, uint mode) { return __tsDesktop_getModeWidth(self,index,mode); }
	public uint getModeHeight(uint index, uint mode) { return __tsDesktop_getModeHeight(self,index,mode); }
	public uint getModeIndex(uint index, uint width, uint height) { return __tsDesktop_getModeIndex(self,index,width,height); }
	/// <summary>
	/// setMode and restoreMode report success as a bool from native code. No managed state records
	/// the change.
	/// </summary>
	public bool setMode(uint index, uint width, uint height) { return __tsDesktop_setMode(self,index,width,height); }
	public bool restoreMode(uint index) { return __tsDesktop_restoreMode(self,index); }

	public uint getWidth(uint index) { return __tsDesktop_getWidth_cu(self,index); }
	public uint getHeight(uint index) { return __tsDesktop_getHeight_cu(self,index); }
	public int getPositionX(uint index) { return __tsDesktop_getPositionX_cu(self,index); }
	public int getPositionY(uint index) { return __tsDesktop_getPositionY_cu(self,index); }
	/// <summary>
	/// Coordinates are signed, matching the int positions returned above, so a point left of or
	/// above the origin can be passed.
	/// </summary>
	public uint getScreenIndex(int x, int y) { return __tsDesktop_getScreenIndex(self,x,y); }

	public bool setMouse(int x, int y) { return __tsDesktop_setMouse(self,x,y); }
	/// <summary>
	/// x and y are written by native code through ref. C# still requires both variables to be
	/// definitely assigned before the call.
	/// </summary>
	public bool getMouse(ref int x, ref int y) { return __tsDesktop_getMouse(self,ref x,ref y); }


	/* Convert to string
	 */
	public override string ToString() {
		// Prints "Owner" twice: first the native isOwnerPtr answer, then the managed field, and
		// the two can differ. "x8" pads hex to at least eight digits, so a handle of 0x1234 prints
		// as 0x00001234.
		return "Ixtevio.Desktop: Valid: " + __tsDesktop_isValidPtr(self) + "; Owner: " + __tsDesktop_isOwnerPtr(self) + "; Const: " + __tsDesktop_isConstPtr(self) + "; Count: " + __tsDesktop_getCountPtr(self) + "; Internal: 0x" + __tsDesktop_getInternalPtr(self).ToString("x8") + "; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner;
	}

	/* Implicit convertion to bool
	 */
	public static implicit operator bool(Desktop ptr) { return ptr != null && __tsDesktop_isValidPtr(ptr.getSelf()); }

	/* Wrapper library
	 */
	 const string libIxtevioC = "libIxtevioC_arm64.dylib";

	/* Private constructor
	 */
	[DllImport(libIxtevioC, EntryPoint = "tsDesktop_new")]
	static extern IntPtr __tsDesktop_new();

	/* Private destructor
	 */
	[DllImport(libIxtevioC, EntryPoint = "tsDesktop_delete")]
	static extern void __tsDesktop_delete(HandleRef self);

	/* Private pointer methods
	*/
	[DllImport(libIxtevioC, EntryPoint = "tsDesktop_equalPtr")]
	static extern bool __tsDesktop_equalPtr(HandleRef self, HandleRef ptr);
	[DllImport(libIxtevioC, EntryPoint = "tsDesktop_copyPtr")]
	static extern IntPtr __tsDesktop_copyPtr(HandleRef self);
	[DllImport(libIxtevioC, EntryPoint = "tsDesktop_clonePtr")]
	static extern IntPtr __tsDesktop_clonePtr(HandleRef self);
	[DllImport(libIxtevioC, EntryPoint = "tsDesktop_clearPtr")]
	static extern void __tsDesktop_clearPtr(HandleRef self);
	[DllImport(libIxtevioC, EntryPoint = "tsDesktop_destroyPtr")]
	static extern void __tsDesktop_destroyPtr(HandleRef self);
	[DllImport(libIxtevioC, EntryPoint = "tsDesktop_acquirePtr")]
	static extern void __tsDesktop_acquirePtr(HandleRef self);
	[DllImport(libIxtevioC, EntryPoint = "tsDesktop_unacquirePtr")]
	static extern void __tsDesktop_unacquirePtr(HandleRef self);
	[DllImport(libIxtevioC, EntryPoint = "tsDesktop_isValidPtr")]
	static extern bool __tsDesktop_isValidPtr(HandleRef self);
	[DllImport(libIxtevioC, EntryPoint = "tsDesktop_isOwnerPtr")]
	static extern bool __tsDesktop_isOwnerPtr(HandleRef self);
	[DllImport(libIxtevioC, EntryPoint = "tsDesktop_isConstPtr")]
	static extern bool __tsDesktop_isConstPtr(HandleRef self);
	[DllImport(libIxtevioC, EntryPoint = "tsDesktop_getCountPtr")]
	static extern uint __tsDesktop_getCountPtr(HandleRef self);
	[DllImport(libIxtevioC, EntryPoint = "tsDesktop_getInternalPtr")]
	static extern IntPtr __tsDesktop_getInternalPtr(HandleRef self);


	/* Desktop methods
	 */
	[DllImport(libIxtevioC, EntryPoint = "tsDesktop_update")]
	static extern bool __tsDesktop_update(HandleRef self);
	/// <summary>
	/// Entry-point names carry suffixes that tell overloads apart, while the C# names stay without
	/// them.
	/// </summary>
	[DllImport(libIxtevioC, EntryPoint = "tsDesktop_getWidth_c")]
	static extern uint __tsDesktop_getWidth_c(HandleRef self);
	[DllImport(libIxtevioC, EntryPoint = "tsDesktop_getHeight_c")]
	static extern uint __tsDesktop_getHeight_c(HandleRef self);
	[DllImport(libIxtevioC, EntryPoint = "tsDesktop_getPositionX_c")]
	static extern int __tsDesktop_getPositionX_c(HandleRef self);
	[DllImport(libIxtevioC, EntryPoint = "tsDesktop_getPositionY_c")]
	static extern int __tsDesktop_getPositionY_c(HandleRef self);
	[DllImport(libIxtevioC, EntryPoint = "tsDesktop_getScale")]
	static extern float __tsDesktop_getScale(HandleRef self);

	[DllImport(libIxtevioC, EntryPoint = "tsDesktop_getNumScreens")]
	static extern uint __tsDesktop_getNumScreens(HandleRef self);
	[DllImport(libIxtevioC, EntryPoint = "tsDesktop_getScreenName")]
	static extern IntPtr __tsDesktop_getScreenName(HandleRef self, uint index);
	[DllImport(libIxtevioC, EntryPoint = "tsDesktop_getScreenDevice")]
	static extern IntPtr __tsDesktop_getScreenDevice(HandleRef self, uint index);
	[DllImport(libIxtevioC, EntryPoint = "tsDesktop_getScreenWidth")]
	static extern uint __tsDesktop_getScreenWidth(HandleRef self, uint index);
	[DllImport(libIxtevioC, EntryPoint = "tsDesktop_getScreenHeight")]
	static extern uint __tsDesktop_getScreenHeight(HandleRef self, uint index);
	[DllImport(libIxtevioC, EntryPoint = "tsDesktop_getScreenPositionX")]
	static extern int __tsDesktop_getScreenPositionX(HandleRef self, uint index);
	[DllImport(libIxtevioC, EntryPoint = "tsDesktop_getScreenPositionY")]
	static extern int __tsDesktop_getScreenPositionY(HandleRef self, uint index);
	[DllImport(libIxtevioC, EntryPoint = "tsDesktop_getScreenFrequency")]
	static extern uint __tsDesktop_getScreenFrequency(HandleRef self, uint index);

	[DllImport(libIxtevioC, EntryPoint = "tsDesktop_getNumModes")]
	static extern uint __tsDesktop_getNumModes(HandleRef self, uint index);
	[DllImport(libIxtevioC, EntryPoint = "tsDesktop_getModeWidth")]
	static extern uint __tsDesktop_getModeWidth(HandleRef self, uint index, uint mode);
	[DllImport(libIxtevioC, EntryPoint = "tsDesktop_getModeHeight")]
	static extern uint __tsDesktop_getModeHeight(HandleRef self, uint index, uint mode);
	[DllImport(libIxtevioC, EntryPoint = "tsDesktop_getModeIndex")]
	static extern uint __tsDesktop_getModeIndex(HandleRef self, uint index, uint width, uint height);
	[DllImport(libIxtevioC, EntryPoint = "tsDesktop_setMode")]
	static extern bool __tsDesktop_setMode(HandleRef self, uint index, uint width, uint height);
	[DllImport(libIxtevioC, EntryPoint = "tsDesktop_restoreMode")]
	static extern bool __tsDesktop_restoreMode(HandleRef self, uint index);

	[DllImport(libIxtevioC, EntryPoint = "tsDesktop_getWidth_cu")]
	static extern uint __tsDesktop_getWidth_cu(HandleRef self, uint index);
	[DllImport(libIxtevioC, EntryPoint = "tsDesktop_getHeight_cu")]
	static extern uint __tsDesktop_getHeight_cu(HandleRef self, uint index);
	[DllImport(libIxtevioC, EntryPoint = "tsDesktop_getPositionX_cu")]
	static extern int __tsDesktop_getPositionX_cu(HandleRef self, uint index);
	[DllImport(libIxtevioC, EntryPoint = "tsDesktop_getPositionY_cu")]
	static extern int __tsDesktop_getPositionY_cu(HandleRef self, uint index);
	[DllImport(libIxtevioC, EntryPoint = "tsDesktop_getScreenIndex")]
	static extern uint __tsDesktop_getScreenIndex(HandleRef self, int x, int y);

	[DllImport(libIxtevioC, EntryPoint = "tsDesktop_setMouse")]
	static extern bool __tsDesktop_setMouse(HandleRef self, int x, int y);
	[DllImport(libIxtevioC, EntryPoint = "tsDesktop_getMouse")]
	static extern bool __tsDesktop_getMouse(HandleRef self, ref int x, ref int y);


	/* Private variables
	*/
	HandleRef self;
	/// <summary>
	/// Set only in the constructors and read only by the finalizer and ToString.
	/// </summary>
	bool owner;
};

}
