/*
 * Wraps a native window object from a native library through P/Invoke, so managed code can create,
 * query and drive one window and read its mouse, touch, keyboard and clipboard state. Each
 * instance holds a HandleRef to the native pointer and an owner flag, and the finalizer deletes
 * the native object only when that flag is set. Nearly every public method forwards its arguments,
 * plus self, to one matching extern and returns the native result unchanged. Callback setters and
 * run store the given delegate in a GCHandle field, turn it into a function pointer with
 * Base.getFunc, and hand that pointer and a data pointer to native code. Static members count the
 * native windows, fetch one by index and run a global update step.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixtevio {
	public sealed class Window {
		public const uint NumTouches = 16;
		/// <summary>
		/// One GCHandle field per callback kind. Each setter stores a normal handle to its non-null
		/// delegate here so the garbage collector keeps the delegate reachable while native code
		/// may still call the function pointer made from it. A later call with a non-null delegate
		/// overwrites the field, and a null delegate leaves it as it was.
		/// </summary>
		private GCHandle MousePressedCallback_78;
		private GCHandle MouseReleasedCallback_80;
		private GCHandle MouseChangedCallback_82;
		private GCHandle MouseRotatedCallback_84;
		private GCHandle TouchChangedCallback_92;
		private GCHandle KeyboardPressedCallback_96;
		private GCHandle KeyboardReleasedCallback_98;
		private GCHandle SizeChangedCallback_100;
		private GCHandle FocusChangedCallback_102;
		private GCHandle CloseClickedCallback_104;
		private GCHandle PauseChangedCallback_106;
		private GCHandle FileDroppedCallback_108;
		private GCHandle UpdateCallback_110;
		private GCHandle PresentCallback_112;
		private GCHandle MainLoopCallback_115;
		/// <summary>
		/// Pairs the native pointer with this wrapper. As a HandleRef, it keeps the wrapper from
		/// being collected until each P/Invoke call that receives it returns.
		/// </summary>
		private HandleRef self;
		/// <summary>
		/// Decides whether the finalizer calls tsWindow_delete. The four constructors that build or
		/// copy a native object set it to true. The IntPtr constructor asks the native side
		/// instead.
		/// </summary>
		private bool owner;
		/// <summary>
		/// Every entry point below comes from the same native library and takes the native window
		/// as its first HandleRef argument, except the static ones that have no window yet.
		/// </summary>
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern IntPtr tsWindow_new();
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern IntPtr tsWindow_new_Pu(Platform platform, uint index);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern IntPtr tsWindow_new_S(HandleRef surface);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsWindow_delete(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsWindow_equalPtr(HandleRef self, HandleRef ptr);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern IntPtr tsWindow_copyPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern IntPtr tsWindow_clonePtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsWindow_clearPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsWindow_destroyPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsWindow_acquirePtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsWindow_unacquirePtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsWindow_isValidPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsWindow_isOwnerPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsWindow_isConstPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern uint tsWindow_getCountPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern IntPtr tsWindow_getInternalPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern uint tsWindow_getNumWindows();
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern IntPtr tsWindow_getWindow(uint index);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsWindow_update(bool wait);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern Platform tsWindow_getPlatform(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern IntPtr tsWindow_getPlatformName(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern uint tsWindow_getIndex(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsWindow_setSurface(HandleRef self, HandleRef surface);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern IntPtr tsWindow_getSurface(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern IntPtr tsWindow_getHandle(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsWindow_isCreated(HandleRef self);
		/// <summary>
		/// The title string is marshalled as a null-terminated ANSI copy that lasts only for the
		/// call. Overloads taking a HandleRef title pass the native string object itself.
		/// </summary>
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsWindow_create_sWF(HandleRef self, [MarshalAs(UnmanagedType.LPStr)] string title, Window.Flags flags);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsWindow_create_cSWF(HandleRef self, HandleRef title, Window.Flags flags);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsWindow_create_WF(HandleRef self, Window.Flags flags);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsWindow_release(HandleRef self);
		/// <summary>
		/// The color goes by read-only reference, so native code receives a pointer to the caller's
		/// Color, not a copy.
		/// </summary>
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsWindow_clear(HandleRef self, in Color color);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsWindow_grab(HandleRef self, HandleRef image);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsWindow_render(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsWindow_present(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsWindow_finish(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern Format tsWindow_getColorFormat(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern Format tsWindow_getDepthFormat(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern uint tsWindow_getMultisample(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsWindow_hasMultisample(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsWindow_setFlags(HandleRef self, Window.Flags flags);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern Window.Flags tsWindow_getFlags(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsWindow_hasFlag(HandleRef self, Window.Flags flags);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsWindow_hasFlags(HandleRef self, Window.Flags flags);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsWindow_setRefreshRate(HandleRef self, uint rate);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern uint tsWindow_getRefreshRate(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsWindow_setHidden(HandleRef self, bool hidden);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsWindow_isHidden(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsWindow_setFocused(HandleRef self, bool focused);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsWindow_isFocused(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsWindow_setMinimized(HandleRef self, bool minimized);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsWindow_isMinimized(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsWindow_setFullscreen(HandleRef self, bool fullscreen);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsWindow_isFullscreen(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsWindow_isOccluded(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsWindow_setTitle_s(HandleRef self, [MarshalAs(UnmanagedType.LPStr)] string title);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsWindow_setTitle_cS(HandleRef self, HandleRef title);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern IntPtr tsWindow_getTitle(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsWindow_setIcon(HandleRef self, HandleRef image);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern IntPtr tsWindow_getIcon(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsWindow_setGeometry(HandleRef self, int x, int y, uint width, uint height, bool force);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsWindow_setPosition(HandleRef self, int x, int y, bool force);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern int tsWindow_getPositionX(HandleRef self, bool title);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern int tsWindow_getPositionY(HandleRef self, bool title);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsWindow_setSize(HandleRef self, uint width, uint height, bool force);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern uint tsWindow_getWidth(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern uint tsWindow_getHeight(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern float tsWindow_getScale(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern uint tsWindow_getDpiX(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern uint tsWindow_getDpiY(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsWindow_setMouse(HandleRef self, int x, int y, bool force);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern int tsWindow_getMouseX(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern int tsWindow_getMouseY(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsWindow_setMouseDelta(HandleRef self, int dx, int dy);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern int tsWindow_getMouseDX(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern int tsWindow_getMouseDY(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsWindow_setMouseHidden(HandleRef self, bool hidden, bool force);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsWindow_isMouseHidden(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsWindow_setMouseClipped(HandleRef self, bool clipped, bool force);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsWindow_isMouseClipped(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsWindow_isMouseInside(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsWindow_setMouseCursor(HandleRef self, Window.Cursor cursor, bool force);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern Window.Cursor tsWindow_getMouseCursor(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsWindow_setMouseButtons(HandleRef self, Window.Button buttons);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern Window.Button tsWindow_getMouseButtons(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsWindow_setMouseButton(HandleRef self, Window.Button button, bool value);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsWindow_getMouseButton(HandleRef self, Window.Button button, bool clear);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsWindow_releaseMouseButtons(HandleRef self, Window.Button buttons);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern Window.Button tsWindow_clearMouseButtons(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsWindow_setMouseAxis(HandleRef self, Window.Axis axis, float value);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern float tsWindow_getMouseAxis(HandleRef self, Window.Axis axis);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern float tsWindow_clearMouseAxis(HandleRef self, Window.Axis axis);
		/// <summary>
		/// Each set...Callback extern takes a function pointer and a data pointer. Every callback
		/// delegate type in this class ends in an IntPtr data_ parameter of the same kind as this
		/// argument.
		/// </summary>
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsWindow_setMousePressedCallback(HandleRef self, IntPtr func, IntPtr data_);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsWindow_setMouseReleasedCallback(HandleRef self, IntPtr func, IntPtr data_);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsWindow_setMouseChangedCallback(HandleRef self, IntPtr func, IntPtr data_);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsWindow_setMouseRotatedCallback(HandleRef self, IntPtr func, IntPtr data_);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern uint tsWindow_getNumTouches(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern uint tsWindow_addTouch(HandleRef self, int x, int y);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern int tsWindow_getTouchX(HandleRef self, uint touch);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern int tsWindow_getTouchY(HandleRef self, uint touch);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern uint tsWindow_findTouch(HandleRef self, int x, int y);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsWindow_clearTouches(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsWindow_setTouchChangedCallback(HandleRef self, IntPtr func, IntPtr data_);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsWindow_setKeyboardKey(HandleRef self, uint key, bool value);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsWindow_getKeyboardKey(HandleRef self, uint key, bool clear);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsWindow_setKeyboardPressedCallback(HandleRef self, IntPtr func, IntPtr data_);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsWindow_setKeyboardReleasedCallback(HandleRef self, IntPtr func, IntPtr data_);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsWindow_setSizeChangedCallback(HandleRef self, IntPtr func, IntPtr data_);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsWindow_setFocusChangedCallback(HandleRef self, IntPtr func, IntPtr data_);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsWindow_setCloseClickedCallback(HandleRef self, IntPtr func, IntPtr data_);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsWindow_setPauseChangedCallback(HandleRef self, IntPtr func, IntPtr data_);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsWindow_setFileDroppedCallback(HandleRef self, IntPtr func, IntPtr data_);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsWindow_setUpdateCallback(HandleRef self, IntPtr func, IntPtr data_);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsWindow_setPresentCallback(HandleRef self, IntPtr func, IntPtr data_);
		/// <summary>
		/// Takes a function pointer and data pointer like the callback setters, but also returns a
		/// native bool.
		/// </summary>
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsWindow_run(HandleRef self, IntPtr func, IntPtr data_);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsWindow_isRunning(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsWindow_stop(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsWindow_setCopyText_s(HandleRef self, [MarshalAs(UnmanagedType.LPStr)] string text);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsWindow_setCopyText_cS(HandleRef self, HandleRef text);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern IntPtr tsWindow_getPasteText(HandleRef self);
		/// <summary>
		/// Creates a new native window with no arguments and takes ownership of it.
		/// </summary>
		public Window() {
			self = new HandleRef(this, tsWindow_new());
			owner = true;
		}
		/// <summary>
		/// Index defaults to uint.MaxValue and is passed to native code unchanged together with the
		/// platform.
		/// </summary>
		public Window(Platform platform, uint index = uint.MaxValue) {
			self = new HandleRef(this, tsWindow_new_Pu(platform, index));
			owner = true;
		}
		/// <summary>
		/// Builds the native window from the surface's native handle, and the wrapper owns the
		/// result.
		/// </summary>
		public Window(Surface surface) {
			self = new HandleRef(this, tsWindow_new_S(surface.getSelf()));
			owner = true;
		}
		/// <summary>
		/// Asks native code to copy the other window's pointer and owns the result, so each of the
		/// two wrappers' finalizers deletes only its own native pointer.
		/// </summary>
		public Window(Window ptr) {
			self = new HandleRef(this, tsWindow_copyPtr(ptr.getSelf()));
			owner = true;
		}
		/// <summary>
		/// Wraps a pointer returned by native code, for example by clonePtr or getWindow. Ownership
		/// is read back with tsWindow_isOwnerPtr, so a wrapper around a non-owning pointer never
		/// deletes it.
		/// </summary>
		public Window(IntPtr ptr) {
			self = new HandleRef(this, ptr);
			owner = tsWindow_isOwnerPtr(self);
		}
		/// <summary>
		/// Runs on the finalizer thread whenever the GC collects the wrapper. Non-owning wrappers
		/// skip the native delete.
		/// </summary>
		~Window() {
			if (owner){
				tsWindow_delete(self);
			}
		}
		/// <summary>
		/// Compares the two native pointers on the native side. A null argument fails on
		/// ptr.getSelf() before any native call.
		/// </summary>
		public bool equalPtr(Window ptr) {
			return tsWindow_equalPtr(self, ptr.getSelf());
		}
		/// <summary>
		/// The clone is wrapped through the IntPtr constructor, so its owner flag comes from what
		/// native code reports about the clone.
		/// </summary>
		public Window clonePtr() {
			return new Window(tsWindow_clonePtr(self));
		}
		/// <summary>
		/// Neither clearPtr nor destroyPtr changes the managed owner flag, so an owning wrapper
		/// still calls tsWindow_delete from its finalizer afterwards.
		/// </summary>
		public void clearPtr() {
			tsWindow_clearPtr(self);
		}
		public void destroyPtr() {
			tsWindow_destroyPtr(self);
		}
		public void acquirePtr() {
			tsWindow_acquirePtr(self);
		}
		public void unacquirePtr() {
			tsWindow_unacquirePtr(self);
		}
		public bool isValidPtr() {
			return tsWindow_isValidPtr(self);
		}
		public bool isOwnerPtr() {
			return tsWindow_isOwnerPtr(self);
		}
		public bool isConstPtr() {
			return tsWindow_isConstPtr(self);
		}
		public uint getCountPtr() {
			return tsWindow_getCountPtr(self);
		}
		public IntPtr getInternalPtr() {
			return tsWindow_getInternalPtr(self);
		}
		/// <summary>
		/// Other wrappers call this to pass this window to their own native calls.
		/// </summary>
		public HandleRef getSelf() {
			return self;
		}
		/// <summary>
		/// Returns the bare pointer. Once only this IntPtr is held, nothing ties the wrapper's
		/// lifetime to it, so the finalizer may run while the pointer is still in use.
		/// </summary>
		public IntPtr getSelfPtr() {
			return self.Handle;
		}
		/// <summary>
		/// Sequential axis indices 0 to 3. NumAxes (4) is the count of axes, not an axis.
		/// </summary>
		public enum Axis : uint {
			X = 0U,
			Y = 1U,
			Z = 2U,
			W = 3U,
			NumAxes = 4U,
		}
		/// <summary>
		/// Single-bit values, so buttons combine with bitwise OR. For example, Left | Right is 5,
		/// and masks like that go to setMouseButtons and releaseMouseButtons. NumButtons (8) counts
		/// the eight bits and has the same value as Right2, so it must not be OR-ed in as a button.
		/// </summary>
		public enum Button : uint {
			None = 0U,
			Left = 1U,
			Left2 = 2U,
			Right = 4U,
			Right2 = 8U,
			Middle = 16U,
			Middle2 = 32U,
			Aux = 64U,
			Aux2 = 128U,
			NumButtons = 8U,
		}
		/// <summary>
		/// These delegate types are turned into native function pointers by Base.getFunc. Each ends
		/// with the data pointer given to the matching setter.
		/// </summary>
		public delegate void CloseClickedCallback(IntPtr data_);
		/// <summary>
		/// Sequential cursor ids 0 to 10. NumCursors (11) is their count.
		/// </summary>
		public enum Cursor : uint {
			Arrow = 0U,
			Invalid = 1U,
			Left = 2U,
			Right = 3U,
			Bottom = 4U,
			Top = 5U,
			Width = 6U,
			Height = 7U,
			Major = 8U,
			Minor = 9U,
			All = 10U,
			NumCursors = 11U,
		}
		/// <summary>
		/// The name argument is marshalled from native text to a managed string for each call.
		/// </summary>
		public delegate void FileDroppedCallback(string name, uint remain, IntPtr data_);
		/// <summary>
		/// Bit flags. Multisample (7168) is 1024 + 2048 + 4096, the union of the three Multisample
		/// bits. DefaultFlags (59) is 32 + 16 + 8 + 2 + 1, which is Maximize, Minimize, Resize,
		/// Close and Title, and leaves out Frame (4). NumFlags (18) counts the single-bit values
		/// from Title through ColorRGBAf16 and is not itself a flag.
		/// </summary>
		public enum Flags : uint {
			None = 0U,
			Title = 1U,
			Close = 2U,
			Frame = 4U,
			Resize = 8U,
			Minimize = 16U,
			Maximize = 32U,
			Transient = 64U,
			Fullscreen = 128U,
			Transparent = 256U,
			FileDropped = 512U,
			Multisample2 = 1024U,
			Multisample4 = 2048U,
			Multisample8 = 4096U,
			VerticalSync = 8192U,
			RefreshSync = 16384U,
			ColorRGBAu8ns = 32768U,
			ColorRGBu10Au2n = 65536U,
			ColorRGBAf16 = 131072U,
			Multisample = 7168U,
			DefaultFlags = 59U,
			NumFlags = 18U,
		}
		public delegate void FocusChangedCallback(bool changed, IntPtr data_);
		/// <summary>
		/// Named keys run from 128 to 164. NumKeys (165) is one past F12. setKeyboardKey and
		/// getKeyboardKey take the key as a plain uint, so a value from this enum needs a cast.
		/// </summary>
		public enum Key : uint {
			None = 128U,
			Esc = 129U,
			Tab = 130U,
			Backspace = 131U,
			Delete = 132U,
			Insert = 133U,
			Return = 134U,
			Pause = 135U,
			Prior = 136U,
			Next = 137U,
			End = 138U,
			Home = 139U,
			Up = 140U,
			Down = 141U,
			Left = 142U,
			Right = 143U,
			Num = 144U,
			Caps = 145U,
			Scroll = 146U,
			Shift = 147U,
			Ctrl = 148U,
			Alt = 149U,
			Win = 150U,
			Cmd = 151U,
			Menu = 152U,
			F1 = 153U,
			F2 = 154U,
			F3 = 155U,
			F4 = 156U,
			F5 = 157U,
			F6 = 158U,
			F7 = 159U,
			F8 = 160U,
			F9 = 161U,
			F10 = 162U,
			F11 = 163U,
			F12 = 164U,
			NumKeys = 165U,
		}
		public delegate void KeyboardPressedCallback(uint key, uint code, IntPtr data_);
		public delegate void KeyboardReleasedCallback(uint key, IntPtr data_);
		/// <summary>
		/// The only callback type here that returns a value, a bool handed back to native code on
		/// each call.
		/// </summary>
		public delegate bool MainLoopCallback(IntPtr data_);
		public delegate void MouseChangedCallback(int x, int y, IntPtr data_);
		public delegate void MousePressedCallback(Window.Button button, IntPtr data_);
		public delegate void MouseReleasedCallback(Window.Button button, IntPtr data_);
		public delegate void MouseRotatedCallback(Window.Axis axis, float delta, IntPtr data_);
		public delegate void PauseChangedCallback(bool paused, IntPtr data_);
		public delegate void PresentCallback(IntPtr data_);
		public delegate void SizeChangedCallback(uint width, uint height, IntPtr data_);
		public delegate void TouchChangedCallback(IntPtr data_);
		public delegate void UpdateCallback(IntPtr data_);
		/// <summary>
		/// Static query that needs no window instance.
		/// </summary>
		public static uint getNumWindows() {
			return tsWindow_getNumWindows();
		}
		/// <summary>
		/// The index reaches native code without managed validation. The result is wrapped through
		/// the IntPtr constructor, so whether this wrapper deletes the native window depends on
		/// what native code reports.
		/// </summary>
		public static Window getWindow(uint index) {
			return new Window(tsWindow_getWindow(index));
		}
		/// <summary>
		/// Static. wait defaults to false and is forwarded as is.
		/// </summary>
		public static void update(bool wait = false) {
			tsWindow_update(wait);
		}
		public Platform getPlatform() {
			return tsWindow_getPlatform(self);
		}
		/// <summary>
		/// Converts the returned native text with Base.getCString, while getTitle and getPasteText
		/// use Base.getString.
		/// </summary>
		public string getPlatformName() {
			return Base.getCString(tsWindow_getPlatformName(self));
		}
		public uint getIndex() {
			return tsWindow_getIndex(self);
		}
		public void setSurface(Surface surface) {
			tsWindow_setSurface(self, surface.getSelf());
		}
		/// <summary>
		/// Every call builds a fresh Surface wrapper, so two calls give two distinct managed
		/// objects even for the same native surface.
		/// </summary>
		public Surface getSurface() {
			return new Surface(tsWindow_getSurface(self));
		}
		public IntPtr getHandle() {
			return tsWindow_getHandle(self);
		}
		public bool isCreated() {
			return tsWindow_isCreated(self);
		}
		/// <summary>
		/// All three create overloads default to DefaultFlags. The result is the native success
		/// flag.
		/// </summary>
		public bool create(string title, Window.Flags flags = Window.Flags.DefaultFlags) {
			return tsWindow_create_sWF(self, title, flags);
		}
		/// <summary>
		/// String here is the namespace's own String type, not System.String, because names in the
		/// enclosing namespace take precedence over using directives. That is why getSelf() is
		/// available on it.
		/// </summary>
		public bool create(String title, Window.Flags flags = Window.Flags.DefaultFlags) {
			return tsWindow_create_cSWF(self, title.getSelf(), flags);
		}
		public bool create(Window.Flags flags = Window.Flags.DefaultFlags) {
			return tsWindow_create_WF(self, flags);
		}
		public void release() {
			tsWindow_release(self);
		}
		/// <summary>
		/// The in modifier forwards the caller's Color by read-only reference straight to the
		/// extern.
		/// </summary>
		public bool clear(in Color color) {
			return tsWindow_clear(self, color);
		}
		public bool grab(Image image) {
			return tsWindow_grab(self, image.getSelf());
		}
		public bool render() {
			return tsWindow_render(self);
		}
		public bool present() {
			return tsWindow_present(self);
		}
		public bool finish() {
			return tsWindow_finish(self);
		}
		public Format getColorFormat() {
			return tsWindow_getColorFormat(self);
		}
		public Format getDepthFormat() {
			return tsWindow_getDepthFormat(self);
		}
		public uint getMultisample() {
			return tsWindow_getMultisample(self);
		}
		public bool hasMultisample() {
			return tsWindow_hasMultisample(self);
		}
		/// <summary>
		/// Replaces the flag set as a whole. Combine values with bitwise OR before the call.
		/// </summary>
		public void setFlags(Window.Flags flags) {
			tsWindow_setFlags(self, flags);
		}
		public Window.Flags getFlags() {
			return tsWindow_getFlags(self);
		}
		/// <summary>
		/// hasFlag and hasFlags each pass the mask through unchanged. Their semantics are decided
		/// on the native side.
		/// </summary>
		public bool hasFlag(Window.Flags flags) {
			return tsWindow_hasFlag(self, flags);
		}
		public bool hasFlags(Window.Flags flags) {
			return tsWindow_hasFlags(self, flags);
		}
		public void setRefreshRate(uint rate) {
			tsWindow_setRefreshRate(self, rate);
		}
		public uint getRefreshRate() {
			return tsWindow_getRefreshRate(self);
		}
		public bool setHidden(bool hidden) {
			return tsWindow_setHidden(self, hidden);
		}
		public bool isHidden() {
			return tsWindow_isHidden(self);
		}
		public bool setFocused(bool focused) {
			return tsWindow_setFocused(self, focused);
		}
		public bool isFocused() {
			return tsWindow_isFocused(self);
		}
		public bool setMinimized(bool minimized) {
			return tsWindow_setMinimized(self, minimized);
		}
		public bool isMinimized() {
			return tsWindow_isMinimized(self);
		}
		public bool setFullscreen(bool fullscreen) {
			return tsWindow_setFullscreen(self, fullscreen);
		}
		public bool isFullscreen() {
			return tsWindow_isFullscreen(self);
		}
		public bool isOccluded() {
			return tsWindow_isOccluded(self);
		}
		public bool setTitle(string title) {
			return tsWindow_setTitle_s(self, title);
		}
		/// <summary>
		/// Same String type as in create. The native string object is passed by handle, not copied
		/// into ANSI text.
		/// </summary>
		public bool setTitle(String title) {
			return tsWindow_setTitle_cS(self, title.getSelf());
		}
		public string getTitle() {
			return Base.getString(tsWindow_getTitle(self));
		}
		public bool setIcon(Image image) {
			return tsWindow_setIcon(self, image.getSelf());
		}
		/// <summary>
		/// Wraps the returned icon in a new Image on every call, like getSurface.
		/// </summary>
		public Image getIcon() {
			return new Image(tsWindow_getIcon(self));
		}
		/// <summary>
		/// force defaults to false here and in the other position, size, mouse and cursor setters
		/// that take it.
		/// </summary>
		public bool setGeometry(int x, int y, uint width, uint height, bool force = false) {
			return tsWindow_setGeometry(self, x, y, width, height, force);
		}
		public bool setPosition(int x, int y, bool force = false) {
			return tsWindow_setPosition(self, x, y, force);
		}
		public int getPositionX(bool title = false) {
			return tsWindow_getPositionX(self, title);
		}
		public int getPositionY(bool title = false) {
			return tsWindow_getPositionY(self, title);
		}
		public bool setSize(uint width, uint height, bool force = false) {
			return tsWindow_setSize(self, width, height, force);
		}
		public uint getWidth() {
			return tsWindow_getWidth(self);
		}
		public uint getHeight() {
			return tsWindow_getHeight(self);
		}
		public float getScale() {
			return tsWindow_getScale(self);
		}
		public uint getDpiX() {
			return tsWindow_getDpiX(self);
		}
		public uint getDpiY() {
			return tsWindow_getDpiY(self);
		}
		public bool setMouse(int x, int y, bool force = false) {
			return tsWindow_setMouse(self, x, y, force);
		}
		public int getMouseX() {
			return tsWindow_getMouseX(self);
		}
		public int getMouseY() {
			return tsWindow_getMouseY(self);
		}
		/// <summary>
		/// Writes the delta directly, separate from the absolute position set by setMouse.
		/// </summary>
		public bool setMouseDelta(int dx, int dy) {
			return tsWindow_setMouseDelta(self, dx, dy);
		}
		public int getMouseDX() {
			return tsWindow_getMouseDX(self);
		}
		public int getMouseDY() {
			return tsWindow_getMouseDY(self);
		}
		public bool setMouseHidden(bool hidden, bool force = false) {
			return tsWindow_setMouseHidden(self, hidden, force);
		}
		public bool isMouseHidden() {
			return tsWindow_isMouseHidden(self);
		}
		public bool setMouseClipped(bool clipped, bool force = false) {
			return tsWindow_setMouseClipped(self, clipped, force);
		}
		public bool isMouseClipped() {
			return tsWindow_isMouseClipped(self);
		}
		public bool isMouseInside() {
			return tsWindow_isMouseInside(self);
		}
		public bool setMouseCursor(Window.Cursor cursor, bool force = false) {
			return tsWindow_setMouseCursor(self, cursor, force);
		}
		public Window.Cursor getMouseCursor() {
			return tsWindow_getMouseCursor(self);
		}
		public bool setMouseButtons(Window.Button buttons) {
			return tsWindow_setMouseButtons(self, buttons);
		}
		public Window.Button getMouseButtons() {
			return tsWindow_getMouseButtons(self);
		}
		public bool setMouseButton(Window.Button button, bool value) {
			return tsWindow_setMouseButton(self, button, value);
		}
		/// <summary>
		/// clear defaults to false, so a plain query passes false to native code.
		/// </summary>
		public bool getMouseButton(Window.Button button, bool clear = false) {
			return tsWindow_getMouseButton(self, button, clear);
		}
		public void releaseMouseButtons(Window.Button buttons) {
			tsWindow_releaseMouseButtons(self, buttons);
		}
		/// <summary>
		/// Returns a Button mask, which may hold several OR-ed bits.
		/// </summary>
		public Window.Button clearMouseButtons() {
			return tsWindow_clearMouseButtons(self);
		}
		public bool setMouseAxis(Window.Axis axis, float value) {
			return tsWindow_setMouseAxis(self, axis, value);
		}
		public float getMouseAxis(Window.Axis axis) {
			return tsWindow_getMouseAxis(self, axis);
		}
		/// <summary>
		/// Returns a float from native code, like getMouseAxis.
		/// </summary>
		public float clearMouseAxis(Window.Axis axis) {
			return tsWindow_clearMouseAxis(self, axis);
		}
		/// <summary>
		/// Roots a non-null delegate in MousePressedCallback_78 before handing native code the
		/// pointer from Base.getFunc. A null delegate is still forwarded through Base.getFunc, and
		/// the field keeps any handle it already held.
		/// </summary>
		public void setMousePressedCallback(Window.MousePressedCallback func, IntPtr data = default) {
			if (func != null) {
				MousePressedCallback_78 = GCHandle.Alloc(func);
			}
			tsWindow_setMousePressedCallback(self, Base.getFunc(func), data);
		}
		/// <summary>
		/// Same rooting pattern, using MouseReleasedCallback_80. The delegate receives the Button
		/// that changed and the data pointer.
		/// </summary>
		public void setMouseReleasedCallback(Window.MouseReleasedCallback func, IntPtr data = default) {
			if (func != null) {
				MouseReleasedCallback_80 = GCHandle.Alloc(func);
			}
			tsWindow_setMouseReleasedCallback(self, Base.getFunc(func), data);
		}
		/// <summary>
		/// Uses MouseChangedCallback_82. The delegate receives x and y as signed ints and the data
		/// pointer.
		/// </summary>
		public void setMouseChangedCallback(Window.MouseChangedCallback func, IntPtr data = default) {
			if (func != null) {
				MouseChangedCallback_82 = GCHandle.Alloc(func);
			}
			tsWindow_setMouseChangedCallback(self, Base.getFunc(func), data);
		}
		/// <summary>
		/// Uses MouseRotatedCallback_84. The delegate receives an Axis and a float delta.
		/// </summary>
		public void setMouseRotatedCallback(Window.MouseRotatedCallback func, IntPtr data = default) {
			if (func != null) {
				MouseRotatedCallback_84 = GCHandle.Alloc(func);
			}
			tsWindow_setMouseRotatedCallback(self, Base.getFunc(func), data);
		}
		public uint getNumTouches() {
			return tsWindow_getNumTouches(self);
		}
		/// <summary>
		/// Returns a uint touch id from native code. getTouchX, getTouchY and findTouch work with
		/// that same uint.
		/// </summary>
		public uint addTouch(int x, int y) {
			return tsWindow_addTouch(self, x, y);
		}
		public int getTouchX(uint touch) {
			return tsWindow_getTouchX(self, touch);
		}
		public int getTouchY(uint touch) {
			return tsWindow_getTouchY(self, touch);
		}
		public uint findTouch(int x, int y) {
			return tsWindow_findTouch(self, x, y);
		}
		public void clearTouches() {
			tsWindow_clearTouches(self);
		}
		/// <summary>
		/// Uses TouchChangedCallback_92. The delegate gets only the data pointer and must read
		/// touch state through this window.
		/// </summary>
		public void setTouchChangedCallback(Window.TouchChangedCallback func, IntPtr data = default) {
			if (func != null) {
				TouchChangedCallback_92 = GCHandle.Alloc(func);
			}
			tsWindow_setTouchChangedCallback(self, Base.getFunc(func), data);
		}
		/// <summary>
		/// key is a raw uint, so it can carry a Key value (128 or higher) or any other number the
		/// caller chooses.
		/// </summary>
		public void setKeyboardKey(uint key, bool value) {
			tsWindow_setKeyboardKey(self, key, value);
		}
		public bool getKeyboardKey(uint key, bool clear = false) {
			return tsWindow_getKeyboardKey(self, key, clear);
		}
		/// <summary>
		/// Uses KeyboardPressedCallback_96. The delegate receives two uints, key and code, and the
		/// data pointer.
		/// </summary>
		public void setKeyboardPressedCallback(Window.KeyboardPressedCallback func, IntPtr data = default) {
			if (func != null) {
				KeyboardPressedCallback_96 = GCHandle.Alloc(func);
			}
			tsWindow_setKeyboardPressedCallback(self, Base.getFunc(func), data);
		}
		/// <summary>
		/// Uses KeyboardReleasedCallback_98. Unlike the pressed callback, it receives only the key.
		/// </summary>
		public void setKeyboardReleasedCallback(Window.KeyboardReleasedCallback func, IntPtr data = default) {
			if (func != null) {
				KeyboardReleasedCallback_98 = GCHandle.Alloc(func);
			}
			tsWindow_setKeyboardReleasedCallback(self, Base.getFunc(func), data);
		}
		/// <summary>
		/// Uses SizeChangedCallback_100. Width and height arrive as unsigned values.
		/// </summary>
		public void setSizeChangedCallback(Window.SizeChangedCallback func, IntPtr data = default) {
			if (func != null) {
				SizeChangedCallback_100 = GCHandle.Alloc(func);
			}
			tsWindow_setSizeChangedCallback(self, Base.getFunc(func), data);
		}
		/// <summary>
		/// Uses FocusChangedCallback_102.
		/// </summary>
		public void setFocusChangedCallback(Window.FocusChangedCallback func, IntPtr data = default) {
			if (func != null) {
				FocusChangedCallback_102 = GCHandle.Alloc(func);
			}
			tsWindow_setFocusChangedCallback(self, Base.getFunc(func), data);
		}
		/// <summary>
		/// Uses CloseClickedCallback_104. The delegate gets only the data pointer.
		/// </summary>
		public void setCloseClickedCallback(Window.CloseClickedCallback func, IntPtr data = default) {
			if (func != null) {
				CloseClickedCallback_104 = GCHandle.Alloc(func);
			}
			tsWindow_setCloseClickedCallback(self, Base.getFunc(func), data);
		}
		/// <summary>
		/// Uses PauseChangedCallback_106.
		/// </summary>
		public void setPauseChangedCallback(Window.PauseChangedCallback func, IntPtr data = default) {
			if (func != null) {
				PauseChangedCallback_106 = GCHandle.Alloc(func);
			}
			tsWindow_setPauseChangedCallback(self, Base.getFunc(func), data);
		}
		/// <summary>
		/// Uses FileDroppedCallback_108. The delegate receives a managed string and a uint for each
		/// call.
		/// </summary>
		public void setFileDroppedCallback(Window.FileDroppedCallback func, IntPtr data = default) {
			if (func != null) {
				FileDroppedCallback_108 = GCHandle.Alloc(func);
			}
			tsWindow_setFileDroppedCallback(self, Base.getFunc(func), data);
		}
		/// <summary>
		/// Uses UpdateCallback_110.
		/// </summary>
		public void setUpdateCallback(Window.UpdateCallback func, IntPtr data = default) {
			if (func != null) {
				UpdateCallback_110 = GCHandle.Alloc(func);
			}
			tsWindow_setUpdateCallback(self, Base.getFunc(func), data);
		}
		/// <summary>
		/// Uses PresentCallback_112.
		/// </summary>
		public void setPresentCallback(Window.PresentCallback func, IntPtr data = default) {
			if (func != null) {
				PresentCallback_112 = GCHandle.Alloc(func);
			}
			tsWindow_setPresentCallback(self, Base.getFunc(func), data);
		}
		/// <summary>
		/// Roots the main-loop delegate in MainLoopCallback_115 and then calls tsWindow_run,
		/// returning its native bool. The root must be in place first, because native code receives
		/// only the function pointer.
		/// </summary>
		public bool run(Window.MainLoopCallback func, IntPtr data = default) {
			if (func != null) {
				MainLoopCallback_115 = GCHandle.Alloc(func);
			}
			return tsWindow_run(self, Base.getFunc(func), data);
		}
		public bool isRunning() {
			return tsWindow_isRunning(self);
		}
		public void stop() {
			tsWindow_stop(self);
		}
		/// <summary>
		/// The text is marshalled as a temporary ANSI copy, like the string title overloads.
		/// </summary>
		public bool setCopyText(string text) {
			return tsWindow_setCopyText_s(self, text);
		}
		/// <summary>
		/// Passes the namespace's own String object by handle instead.
		/// </summary>
		public bool setCopyText(String text) {
			return tsWindow_setCopyText_cS(self, text.getSelf());
		}
		public string getPasteText() {
			return Base.getString(tsWindow_getPasteText(self));
		}
		/// <summary>
		/// Diagnostic text built from five native queries plus the managed fields. "x8" prints at
		/// least eight lowercase hex digits, so a handle of 0x1a2b prints as 00001a2b, while a
		/// larger 64-bit pointer prints all its digits. The first Owner label comes from native
		/// code and the last from the managed flag. They can differ, because the first four
		/// constructors set the managed flag to true without asking native code.
		/// </summary>
		public override string ToString() {
			return "Ixtevio.Window: Valid: " + tsWindow_isValidPtr(self).ToString() + "; Owner: " + tsWindow_isOwnerPtr(self).ToString() + "; Const: " + tsWindow_isConstPtr(self).ToString() + "; Count: " + tsWindow_getCountPtr(self).ToString() + "; Internal: 0x" + tsWindow_getInternalPtr(self).ToString("x8") + "; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner.ToString();
		}
		/// <summary>
		/// Lets a Window be tested directly as a condition. A null reference short-circuits to
		/// false without a native call. Otherwise the result is the native validity check.
		/// </summary>
		public static implicit operator bool(Window ptr) {
			return ptr != null && tsWindow_isValidPtr(ptr.getSelf());
		}
	}
}
