/*
 * Wraps a native font object through P/Invoke, keeping its pointer in a HandleRef and forwarding
 * each managed method to a matching exported function. A constructor either allocates a new native
 * object, copies another wrapper's pointer, or adopts a raw pointer, and the owner flag it sets
 * decides whether the finalizer deletes the native object. Fonts are loaded from a name or a
 * Stream, measured with getAdvance and getRect, used with a Device in create and flush, and drawn
 * into a Command. Each text operation has a string overload, marshaled as an LPStr C string, and a
 * uint[] overload that passes an array of code values.
 */
using System;
using System.Runtime.InteropServices;
namespace Ixtevio {
	public sealed class Font {
		/// <summary>
		/// Pairs the native pointer with this wrapper, so the wrapper stays reachable for the
		/// length of each native call that receives it.
		/// </summary>
		private HandleRef self;
		/// <summary>
		/// True when this wrapper must delete the native object in its finalizer.
		/// </summary>
		private bool owner;
		[DllImport ("libIxtevioC_arm64.dylib")] static extern IntPtr tsFont_new();
		[DllImport ("libIxtevioC_arm64.dylib")] static extern void tsFont_delete(HandleRef self);
		[DllImport ("libIxtevioC_arm64.dylib")] static extern bool tsFont_equalPtr(HandleRef self, HandleRef ptr);
		[DllImport ("libIxtevioC_arm64.dylib")] static extern IntPtr tsFont_copyPtr(HandleRef self);
		[DllImport ("libIxtevioC_arm64.dylib")] static extern IntPtr tsFont_clonePtr(HandleRef self);
		[DllImport ("libIxtevioC_arm64.dylib")] static extern void tsFont_clearPtr(HandleRef self);
		[DllImport ("libIxtevioC_arm64.dylib")] static extern void tsFont_destroyPtr(HandleRef self);
		[DllImport ("libIxtevioC_arm64.dylib")] static extern void tsFont_acquirePtr(HandleRef self);
		[DllImport ("libIxtevioC_arm64.dylib")] static extern void tsFont_unacquirePtr(HandleRef self);
		[DllImport ("libIxtevioC_arm64.dylib")] static extern bool tsFont_isValidPtr(HandleRef self);
		[DllImport ("libIxtevioC_arm64.dylib")] static extern bool tsFont_isOwnerPtr(HandleRef self);
		[DllImport ("libIxtevioC_arm64.dylib")] static extern bool tsFont_isConstPtr(HandleRef self);
		[DllImport ("libIxtevioC_arm64.dylib")] static extern uint tsFont_getCountPtr(HandleRef self);
		[DllImport ("libIxtevioC_arm64.dylib")] static extern IntPtr tsFont_getInternalPtr(HandleRef self);
		[DllImport ("libIxtevioC_arm64.dylib")] static extern void tsFont_clear(HandleRef self);
		[DllImport ("libIxtevioC_arm64.dylib")] static extern bool tsFont_isLoaded(HandleRef self);
		[DllImport ("libIxtevioC_arm64.dylib")] static extern bool tsFont_load_s(HandleRef self, [MarshalAs (UnmanagedType.LPStr)] string name);
		[DllImport ("libIxtevioC_arm64.dylib")] static extern bool tsFont_load_St(HandleRef self, HandleRef stream);
		[DllImport ("libIxtevioC_arm64.dylib")] static extern float tsFont_getAdvance(HandleRef self, in FontStyle style, uint code);
		[DllImport ("libIxtevioC_arm64.dylib")] static extern Rect tsFont_getRect_cV3cFSs(HandleRef self, in Vector3f position, in FontStyle style, [MarshalAs (UnmanagedType.LPStr)] string str);
		[DllImport ("libIxtevioC_arm64.dylib")] static extern Rect tsFont_getRect_cV3cFSup(HandleRef self, in Vector3f position, in FontStyle style, uint[] str);
		[DllImport ("libIxtevioC_arm64.dylib")] static extern void tsFont_create_cDcFSs(HandleRef self, HandleRef device, in FontStyle style, [MarshalAs (UnmanagedType.LPStr)] string str);
		[DllImport ("libIxtevioC_arm64.dylib")] static extern void tsFont_create_cDcFSup(HandleRef self, HandleRef device, in FontStyle style, uint[] str);
		[DllImport ("libIxtevioC_arm64.dylib")] static extern void tsFont_draw_CcV3cFSs(HandleRef self, HandleRef command, in Vector3f position, in FontStyle style, [MarshalAs (UnmanagedType.LPStr)] string str);
		[DllImport ("libIxtevioC_arm64.dylib")] static extern void tsFont_draw_CcV3cFSup(HandleRef self, HandleRef command, in Vector3f position, in FontStyle style, uint[] str);
		[DllImport ("libIxtevioC_arm64.dylib")] static extern bool tsFont_flush(HandleRef self, HandleRef device);
		public Font() {
			// A freshly allocated native object belongs to this wrapper, so owner is set.
			self = new HandleRef(this, tsFont_new());
			owner = true;
		}
		public Font(Font ptr) {
			// The pointer returned by tsFont_copyPtr is marked as owned, so this wrapper's
			// finalizer deletes it independently of the source wrapper. A null argument throws
			// NullReferenceException before any native call.
			self = new HandleRef(this, tsFont_copyPtr(ptr.getSelf()));
			owner = true;
		}
		public Font(IntPtr ptr) {
			self = new HandleRef(this, ptr);
			// Ownership of an adopted pointer is taken from the native side, so a pointer reported
			// as not owned is never deleted by this wrapper.
			owner = tsFont_isOwnerPtr(self);
		}
		~Font() {
			// Runs on the finalizer thread and calls tsFont_delete only when owner is true.
			if(owner) tsFont_delete(self);
		}
		public bool equalPtr(Font ptr) {
			return tsFont_equalPtr(self, ptr.getSelf());
		}
		public Font clonePtr() {
			// The clone goes through the IntPtr constructor, so its ownership is whatever
			// tsFont_isOwnerPtr reports for the new pointer.
			return new Font(tsFont_clonePtr(self));
		}
		public void clearPtr() {
			tsFont_clearPtr(self);
		}
		public void destroyPtr() {
			tsFont_destroyPtr(self);
		}
		public void acquirePtr() {
			tsFont_acquirePtr(self);
		}
		public void unacquirePtr() {
			tsFont_unacquirePtr(self);
		}
		public bool isValidPtr() {
			return tsFont_isValidPtr(self);
		}
		public bool isOwnerPtr() {
			return tsFont_isOwnerPtr(self);
		}
		public bool isConstPtr() {
			return tsFont_isConstPtr(self);
		}
		public uint getCountPtr() {
			return tsFont_getCountPtr(self);
		}
		public IntPtr getInternalPtr() {
			return tsFont_getInternalPtr(self);
		}
		public HandleRef getSelf() {
			return self;
		}
		public IntPtr getSelfPtr() {
			// Returns only the raw pointer. Unlike getSelf, it does not keep this wrapper
			// reachable while the pointer is in use.
			return self.Handle;
		}
		public void clear() {
			tsFont_clear(self);
		}
		public bool isLoaded() {
			return tsFont_isLoaded(self);
		}
		public bool load(string name) {
			return tsFont_load_s(self, name);
		}
		public bool load(Stream stream) {
			// The stream's HandleRef is passed through, so a null stream throws before the native
			// call.
			return tsFont_load_St(self, stream.getSelf());
		}
		public float getAdvance(in FontStyle style, uint code) {
			return tsFont_getAdvance(self, style, code);
		}
		public Rect getRect(in Vector3f position, in FontStyle style, string str) {
			return tsFont_getRect_cV3cFSs(self, position, style, str);
		}
		public Rect getRect(in Vector3f position, in FontStyle style, uint[] str) {
			return tsFont_getRect_cV3cFSup(self, position, style, str);
		}
		public void create(Device device, in FontStyle style, string str) {
			// A null device throws NullReferenceException before reaching native code. The same
			// holds for command in draw and device in flush.
			tsFont_create_cDcFSs(self, device.getSelf(), style, str);
		}
		public void create(Device device, in FontStyle style, uint[] str) {
			tsFont_create_cDcFSup(self, device.getSelf(), style, str);
		}
		public void draw(Command command, in Vector3f position, in FontStyle style, string str) {
			tsFont_draw_CcV3cFSs(self, command.getSelf(), position, style, str);
		}
		public void draw(Command command, in Vector3f position, in FontStyle style, uint[] str) {
			tsFont_draw_CcV3cFSup(self, command.getSelf(), position, style, str);
		}
		public bool flush(Device device) {
			return tsFont_flush(self, device.getSelf());
		}
		public override string ToString() {
			// The first "Owner" value comes from the native side and the last from the managed
			// flag, so the two can differ. The "x8" format pads to at least eight hex digits, and
			// longer 64-bit pointers print in full.
			return "Ixtevio.Font: Valid: " + tsFont_isValidPtr(self) + "; Owner: " + tsFont_isOwnerPtr(self) + "; Const: " + tsFont_isConstPtr(self) + "; Count: " + tsFont_getCountPtr(self) + "; Internal: 0x" + tsFont_getInternalPtr(self).ToString("x8") + "; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner;
		}
		public static implicit operator bool(Font ptr) {
			// Lets a Font be tested directly in a condition. The && short-circuits, so a null
			// reference yields false without any native call.
			return (ptr != null) && tsFont_isValidPtr(ptr.getSelf());
		}
	}
}
