/*
 * Wraps a native CU context object behind a HandleRef so callers can read its device number, its
 * underlying context and stream pointers, and look up native procedures by name. A wrapper gets
 * its native pointer in one of four ways: a new object, a native copy of another wrapper, an
 * adopted raw pointer, or a cast from a base Context. The managed owner flag is set to match how
 * the pointer was obtained. Each instance method forwards the stored handle to the export of the
 * same name, and toContext converts back to the base type.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixtevio {
	
	public sealed class CUContext : Context {
		
		/* System
		 */
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsCUContext_new")] static extern IntPtr tsCUContext_new();
		/// <summary>
		/// Instance entry points take a HandleRef instead of a bare IntPtr, so the wrapper stays
		/// reachable by the garbage collector until the native call returns.
		/// </summary>
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsCUContext_delete")] static extern void tsCUContext_delete(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsCUContext_equalPtr")] static extern bool tsCUContext_equalPtr(HandleRef self, HandleRef ptr);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsCUContext_copyPtr")] static extern IntPtr tsCUContext_copyPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsCUContext_clonePtr")] static extern IntPtr tsCUContext_clonePtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsCUContext_clearPtr")] static extern void tsCUContext_clearPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsCUContext_destroyPtr")] static extern void tsCUContext_destroyPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsCUContext_acquirePtr")] static extern void tsCUContext_acquirePtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsCUContext_unacquirePtr")] static extern void tsCUContext_unacquirePtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsCUContext_isValidPtr")] static extern bool tsCUContext_isValidPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsCUContext_isOwnerPtr")] static extern bool tsCUContext_isOwnerPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsCUContext_isConstPtr")] static extern bool tsCUContext_isConstPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsCUContext_getCountPtr")] static extern uint tsCUContext_getCountPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsCUContext_getInternalPtr")] static extern IntPtr tsCUContext_getInternalPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsCUContext_equalContextPtr")] static extern bool tsCUContext_equalContextPtr(HandleRef self, HandleRef ptr);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsCUContext_castContextPtr")] static extern IntPtr tsCUContext_castContextPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsCUContext_baseContextPtr")] static extern IntPtr tsCUContext_baseContextPtr(HandleRef self);
		
		/* CU
		 */
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsCUContext_getDevice")] static extern int tsCUContext_getDevice(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsCUContext_getCUContext")] static extern IntPtr tsCUContext_getCUContext(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsCUContext_getStream")] static extern IntPtr tsCUContext_getStream(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsCUContext_getProcAddress")] static extern IntPtr tsCUContext_getProcAddress(string name);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsCUContext_error")] static extern bool tsCUContext_error(uint result);
		
		public CUContext() { self = new HandleRef(this, tsCUContext_new()); owner = true; }
		/// <summary>
		/// The copy is made on the native side rather than by sharing the other wrapper's pointer,
		/// and the result is marked as owned; a null argument throws when getSelf is called on it.
		/// </summary>
		public CUContext(CUContext ptr) { self = new HandleRef(this, tsCUContext_copyPtr(ptr.getSelf())); owner = true; }
		/// <summary>
		/// The pointer is adopted as given, and ownership is not assumed here: owner is read back
		/// from whatever the native object reports.
		/// </summary>
		public CUContext(IntPtr ptr) { self = new HandleRef(this, ptr); owner = tsCUContext_isOwnerPtr(self); }
		/// <summary>
		/// This is the only constructor that leaves owner unassigned, so the flag keeps whatever
		/// value the base class gives it.
		/// </summary>
		public CUContext(Context ptr) { self = new HandleRef(this, tsCUContext_castContextPtr(ptr.getSelf())); }
		
		/// <summary>
		/// The result is a separate managed Context around the pointer that the native side
		/// returns, not this same object seen as its base type.
		/// </summary>
		public Context toContext() { return new Context(tsCUContext_baseContextPtr(self)); }
		
		public int getDevice() { return tsCUContext_getDevice(self); }
		
		public IntPtr getCUContext() { return tsCUContext_getCUContext(self); }
		public IntPtr getStream() { return tsCUContext_getStream(self); }
		/// <summary>
		/// Static, so no wrapper is needed to resolve a procedure by name.
		/// </summary>
		public static IntPtr getProcAddress(string name) { return tsCUContext_getProcAddress(name); }
		public static bool error(uint result) { return tsCUContext_error(result); }
		
		/// <summary>
		/// The first Owner value is read from the native object and the last from the managed
		/// field, so a mismatch between them shows up in one line.
		/// </summary>
		public override string ToString() { return "Ixtevio.CUContext: Valid: " + tsCUContext_isValidPtr(self) + "; Owner: " + tsCUContext_isOwnerPtr(self) + "; Const: " + tsCUContext_isConstPtr(self) + "; Count: " + tsCUContext_getCountPtr(self) + "; Internal: 0x" + tsCUContext_getInternalPtr(self).ToString("x8") + "; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner; }
		/// <summary>
		/// The null check comes first, so a null reference converts to false without any native
		/// call.
		/// </summary>
		public static implicit operator bool(CUContext ptr) { return ptr != null && tsCUContext_isValidPtr(ptr.getSelf()); }
	}
}
