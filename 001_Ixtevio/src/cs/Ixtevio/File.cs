/*
 * Wraps a native file object in a managed Stream subclass. Instance methods forward the inherited
 * self handle to the native library to open a path, a descriptor or a command, and to close it.
 * Static helpers query or remove a path without any instance. Constructors set self and the owner
 * flag that the other calls depend on. Success of open and popen is reported only through the
 * returned bool.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixtevio {

/* File class
 */
public sealed class File : Stream {
	
	/// <summary>
	/// All entry points come from the same arm64 dylib as the blob wrapper. The static path helpers
	/// take only a managed string and no handle.
	/// </summary>
	[DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsFile_new();
	[DllImport("libIxtevioC_arm64.dylib")] private static extern void tsFile_delete(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern bool tsFile_equalPtr(HandleRef self, HandleRef ptr);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsFile_copyPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsFile_clonePtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern void tsFile_clearPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern void tsFile_destroyPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern void tsFile_acquirePtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern void tsFile_unacquirePtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern bool tsFile_isValidPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern bool tsFile_isOwnerPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern bool tsFile_isConstPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern UInt32 tsFile_getCountPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsFile_getInternalPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern bool tsFile_open_ss(HandleRef self, string name, string mode);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern bool tsFile_open_cSs(HandleRef self, HandleRef name, string mode);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern bool tsFile_open_iss(HandleRef self, int fd, string name, string mode);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern bool tsFile_popen_ss(HandleRef self, string command, string mode);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern bool tsFile_popen_cSs(HandleRef self, HandleRef command, string mode);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern void tsFile_close(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern bool tsFile_isFile_s(string name);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern bool tsFile_isFile_cS(HandleRef name);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern UInt64 tsFile_getMTime(string name);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern UInt64 tsFile_getSize(string name);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern bool tsFile_remove(string name);
	
	/// <summary>
	/// Creates and owns a new native object. It takes no path, so a file is attached later through
	/// open or popen.
	/// </summary>
	public File() { self = new HandleRef(this, tsFile_new()); owner = true; }
	public File(File ptr) { self = new HandleRef(this, tsFile_copyPtr(ptr.getSelf())); owner = true; }
	/// <summary>
	/// Adopts an existing pointer and asks the native side whether it owns it, so the managed owner
	/// flag may be false.
	/// </summary>
	public File(IntPtr ptr) { self = new HandleRef(this, ptr); owner = tsFile_isOwnerPtr(self); }
	
	public bool open(string name, string mode) { return tsFile_open_ss(self, name, mode); }
	/// <summary>
	/// String is Ixtevio's own type from the enclosing namespace and is passed by handle, while the
	/// mode stays a managed string.
	/// </summary>
	public bool open(String name, string mode) { return tsFile_open_cSs(self, name.getSelf(), mode); }
	/// <summary>
	/// Passes an existing descriptor together with a name and mode; the result is whatever the
	/// native open reports.
	/// </summary>
	public bool open(int fd, string name, string mode) { return tsFile_open_iss(self, fd, name, mode); }
	/// <summary>
	/// Hands the command and mode string unchanged to the native popen entry point and returns its
	/// bool.
	/// </summary>
	public bool popen(string command, string mode) { return tsFile_popen_ss(self, command, mode); }
	public bool popen(String command, string mode) { return tsFile_popen_cSs(self, command.getSelf(), mode); }
	public void close() { tsFile_close(self); }
	public static bool isFile(string name) { return tsFile_isFile_s(name); }
	public static bool isFile(String name) { return tsFile_isFile_cS(name.getSelf()); }
	public static UInt64 getMTime(string name) { return tsFile_getMTime(name); }
	public static UInt64 getSize(string name) { return tsFile_getSize(name); }
	public static bool remove(string name) { return tsFile_remove(name); }
	
	/// <summary>
	/// Reports native validity, ownership, constness and count next to the managed owner field, so
	/// the two Owner values can disagree for an adopted pointer.
	/// </summary>
	public override string ToString() { return "Ixtevio.File: Valid: " + tsFile_isValidPtr(self).ToString() + "; Owner: " + tsFile_isOwnerPtr(self).ToString() + "; Const: " + tsFile_isConstPtr(self).ToString() + "; Count: " + tsFile_getCountPtr(self).ToString() + "; Internal: 0x" + tsFile_getInternalPtr(self).ToString("x8") + "; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner.ToString(); }
	/// <summary>
	/// Null converts to false without a native call.
	/// </summary>
	public static implicit operator bool(File ptr) { return ptr != null && tsFile_isValidPtr(ptr.getSelf()); }
}

}
