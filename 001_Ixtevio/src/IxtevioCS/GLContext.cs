/*
 * Wraps a native GL context object and exposes the handles it holds: display, visual, config,
 * surface and context. A wrapper is built new, copied natively, adopted from a raw pointer or cast
 * from a base Context. create hands an external context pointer to the native object and reports
 * success only through its bool result. getProcAddress, error and check are static and pass no
 * handle, so they work without any wrapper. Every instance member forwards the stored HandleRef to
 * the matching native export.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixtevio {
	
	public sealed class GLContext : Context {
		
		/* System
		 */
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsGLContext_new")] static extern IntPtr tsGLContext_new();
		/// <summary>
		/// Each declaration binds by its exact EntryPoint string, and binding happens on first
		/// call. A missing or renamed export therefore surfaces as an EntryPointNotFoundException
		/// at that call, not when the class loads.
		/// </summary>
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsGLContext_delete")] static extern void tsGLContext_delete(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsGLContext_equalPtr")] static extern bool tsGLContext_equalPtr(HandleRef self, HandleRef ptr);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsGLContext_copyPtr")] static extern IntPtr tsGLContext_copyPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsGLContext_clonePtr")] static extern IntPtr tsGLContext_clonePtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsGLContext_clearPtr")] static extern void tsGLContext_clearPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsGLContext_destroyPtr")] static extern void tsGLContext_destroyPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsGLContext_acquirePtr")] static extern void tsGLContext_acquirePtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsGLContext_unacquirePtr")] static extern void tsGLContext_unacquirePtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsGLContext_isValidPtr")] static extern bool tsGLContext_isValidPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsGLContext_isOwnerPtr")] static extern bool tsGLContext_isOwnerPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsGLContext_isConstPtr")] static extern bool tsGLContext_isConstPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsGLContext_getCountPtr")] static extern uint tsGLContext_getCountPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsGLContext_getInternalPtr")] static extern IntPtr tsGLContext_getInternalPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsGLContext_equalContextPtr")] static extern bool tsGLContext_equalContextPtr(HandleRef self, HandleRef ptr);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsGLContext_castContextPtr")] static extern IntPtr tsGLContext_castContextPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsGLContext_baseContextPtr")] static extern IntPtr tsGLContext_baseContextPtr(HandleRef self);
		
		/* GL
		 */
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsGLContext_create")] static extern bool tsGLContext_create(HandleRef self, IntPtr context);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsGLContext_getGLDisplay")] static extern IntPtr tsGLContext_getGLDisplay(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsGLContext_getGLVisual")] static extern IntPtr tsGLContext_getGLVisual(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsGLContext_getGLConfig")] static extern IntPtr tsGLContext_getGLConfig(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsGLContext_getGLSurface")] static extern IntPtr tsGLContext_getGLSurface(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsGLContext_getGLContext")] static extern IntPtr tsGLContext_getGLContext(HandleRef self);
		/// <summary>
		/// The string is marshalled with the platform's default conversion, so the native side
		/// receives a null-terminated copy that is valid only for the duration of the call.
		/// </summary>
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsGLContext_getProcAddress")] static extern IntPtr tsGLContext_getProcAddress(string name);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsGLContext_error")] static extern bool tsGLContext_error(uint result);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsGLContext_check")] static extern bool tsGLContext_check();
		
		public GLContext() { self = new HandleRef(this, tsGLContext_new()); owner = true; }
		/// <summary>
		/// The other wrapper's handle goes through the native copy routine, and the copy is marked
		/// as owned by this wrapper.
		/// </summary>
		public GLContext(GLContext ptr) { self = new HandleRef(this, tsGLContext_copyPtr(ptr.getSelf())); owner = true; }
		/// <summary>
		/// Whether this wrapper owns the adopted pointer is decided by the native side, not
		/// assumed.
		/// </summary>
		public GLContext(IntPtr ptr) { self = new HandleRef(this, ptr); owner = tsGLContext_isOwnerPtr(self); }
		/// <summary>
		/// owner is not assigned here, so it keeps the base class's value.
		/// </summary>
		public GLContext(Context ptr) { self = new HandleRef(this, tsGLContext_castContextPtr(ptr.getSelf())); }
		
		public Context toContext() { return new Context(tsGLContext_baseContextPtr(self)); }
		
		/// <summary>
		/// No exception is raised on failure; the native bool is passed straight back, so callers
		/// must test it.
		/// </summary>
		public bool create(IntPtr context) { return tsGLContext_create(self, context); }
		
		public IntPtr getGLDisplay() { return tsGLContext_getGLDisplay(self); }
		public IntPtr getGLVisual() { return tsGLContext_getGLVisual(self); }
		public IntPtr getGLConfig() { return tsGLContext_getGLConfig(self); }
		public IntPtr getGLSurface() { return tsGLContext_getGLSurface(self); }
		/// <summary>
		/// All five getters return raw pointers from the native object; the wrapper neither retains
		/// nor frees them.
		/// </summary>
		public IntPtr getGLContext() { return tsGLContext_getGLContext(self); }
		public static IntPtr getProcAddress(string name) { return tsGLContext_getProcAddress(name); }
		public static bool error(uint result) { return tsGLContext_error(result); }
		/// <summary>
		/// Takes no handle, so whatever it reports is not tied to this wrapper.
		/// </summary>
		public static bool check() { return tsGLContext_check(); }
		
		/// <summary>
		/// The x8 format pads to at least eight hex digits, and wider pointer values print in full.
		/// </summary>
		public override string ToString() { return "Ixtevio.GLContext: Valid: " + tsGLContext_isValidPtr(self) + "; Owner: " + tsGLContext_isOwnerPtr(self) + "; Const: " + tsGLContext_isConstPtr(self) + "; Count: " + tsGLContext_getCountPtr(self) + "; Internal: 0x" + tsGLContext_getInternalPtr(self).ToString("x8") + "; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner; }
		/// <summary>
		/// Testing for null first keeps a null reference from reaching getSelf, so it converts to
		/// false.
		/// </summary>
		public static implicit operator bool(GLContext ptr) { return ptr != null && tsGLContext_isValidPtr(ptr.getSelf()); }
	}
}
