/*
 * Holds a native GLES context object and returns the display, config and context pointers stored
 * in it. The four constructors differ only in where the native pointer comes from and how the
 * owner flag is set: a new object or a native copy is owned, an adopted pointer takes ownership
 * from the native side, and a cast leaves the flag alone. create passes an external context
 * pointer in and returns the native success flag. getProcAddress, error and check are static calls
 * with no handle.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixtevio {
	
	public sealed class GLESContext : Context {
		
		/* System
		 */
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsGLESContext_new")] static extern IntPtr tsGLESContext_new();
		/// <summary>
		/// Import declarations resolve lazily by EntryPoint name, so a missing symbol fails at the
		/// first call that uses it.
		/// </summary>
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsGLESContext_delete")] static extern void tsGLESContext_delete(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsGLESContext_equalPtr")] static extern bool tsGLESContext_equalPtr(HandleRef self, HandleRef ptr);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsGLESContext_copyPtr")] static extern IntPtr tsGLESContext_copyPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsGLESContext_clonePtr")] static extern IntPtr tsGLESContext_clonePtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsGLESContext_clearPtr")] static extern void tsGLESContext_clearPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsGLESContext_destroyPtr")] static extern void tsGLESContext_destroyPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsGLESContext_acquirePtr")] static extern void tsGLESContext_acquirePtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsGLESContext_unacquirePtr")] static extern void tsGLESContext_unacquirePtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsGLESContext_isValidPtr")] static extern bool tsGLESContext_isValidPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsGLESContext_isOwnerPtr")] static extern bool tsGLESContext_isOwnerPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsGLESContext_isConstPtr")] static extern bool tsGLESContext_isConstPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsGLESContext_getCountPtr")] static extern uint tsGLESContext_getCountPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsGLESContext_getInternalPtr")] static extern IntPtr tsGLESContext_getInternalPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsGLESContext_equalContextPtr")] static extern bool tsGLESContext_equalContextPtr(HandleRef self, HandleRef ptr);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsGLESContext_castContextPtr")] static extern IntPtr tsGLESContext_castContextPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsGLESContext_baseContextPtr")] static extern IntPtr tsGLESContext_baseContextPtr(HandleRef self);
		
		/* GLES
		 */
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsGLESContext_create")] static extern bool tsGLESContext_create(HandleRef self, IntPtr context);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsGLESContext_getGLESDisplay")] static extern IntPtr tsGLESContext_getGLESDisplay(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsGLESContext_getGLESConfig")] static extern IntPtr tsGLESContext_getGLESConfig(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsGLESContext_getGLESContext")] static extern IntPtr tsGLESContext_getGLESContext(HandleRef self);
		/// <summary>
		/// name is converted to a native string only for the call; the returned pointer is whatever
		/// the native lookup yields, unchecked here.
		/// </summary>
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsGLESContext_getProcAddress")] static extern IntPtr tsGLESContext_getProcAddress(string name);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsGLESContext_error")] static extern bool tsGLESContext_error(uint result);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsGLESContext_check")] static extern bool tsGLESContext_check();
		
		public GLESContext() { self = new HandleRef(this, tsGLESContext_new()); owner = true; }
		/// <summary>
		/// A native copy, not a shared pointer, so the new wrapper sets owner to true.
		/// </summary>
		public GLESContext(GLESContext ptr) { self = new HandleRef(this, tsGLESContext_copyPtr(ptr.getSelf())); owner = true; }
		/// <summary>
		/// owner mirrors the native object's own ownership report for the adopted pointer.
		/// </summary>
		public GLESContext(IntPtr ptr) { self = new HandleRef(this, ptr); owner = tsGLESContext_isOwnerPtr(self); }
		/// <summary>
		/// The cast is done by the native side on the base handle; owner is left at the base
		/// class's value.
		/// </summary>
		public GLESContext(Context ptr) { self = new HandleRef(this, tsGLESContext_castContextPtr(ptr.getSelf())); }
		
		/// <summary>
		/// Creates a new managed Context around the base pointer that the native side returns.
		/// </summary>
		public Context toContext() { return new Context(tsGLESContext_baseContextPtr(self)); }
		
		/// <summary>
		/// The native bool result is returned unchanged, with no exception on failure.
		/// </summary>
		public bool create(IntPtr context) { return tsGLESContext_create(self, context); }
		
		public IntPtr getGLESDisplay() { return tsGLESContext_getGLESDisplay(self); }
		public IntPtr getGLESConfig() { return tsGLESContext_getGLESConfig(self); }
		/// <summary>
		/// The getters hand back raw native pointers that this wrapper does not track or release.
		/// </summary>
		public IntPtr getGLESContext() { return tsGLESContext_getGLESContext(self); }
		public static IntPtr getProcAddress(string name) { return tsGLESContext_getProcAddress(name); }
		public static bool error(uint result) { return tsGLESContext_error(result); }
		/// <summary>
		/// Static and argument-free, so its answer does not depend on any wrapper instance.
		/// </summary>
		public static bool check() { return tsGLESContext_check(); }
		
		/// <summary>
		/// Native ownership and the managed owner field are printed separately, first and last, so
		/// a disagreement between them is visible.
		/// </summary>
		public override string ToString() { return "Ixtevio.GLESContext: Valid: " + tsGLESContext_isValidPtr(self) + "; Owner: " + tsGLESContext_isOwnerPtr(self) + "; Const: " + tsGLESContext_isConstPtr(self) + "; Count: " + tsGLESContext_getCountPtr(self) + "; Internal: 0x" + tsGLESContext_getInternalPtr(self).ToString("x8") + "; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner; }
		/// <summary>
		/// A null wrapper converts to false before any native call is made.
		/// </summary>
		public static implicit operator bool(GLESContext ptr) { return ptr != null && tsGLESContext_isValidPtr(ptr.getSelf()); }
	}
}
