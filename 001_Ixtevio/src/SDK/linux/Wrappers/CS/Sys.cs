/*
 * Gives static access to native system services: thread id, environment variables, dynamic
 * libraries, running commands and opening targets. Most operations come in two overloads. One
 * takes a C# string, marshaled by the runtime. The other takes the capitalized String wrapper,
 * whose handle from getSelf is passed instead. Library use follows a fixed order: loadLibrary
 * returns an opaque handle, getFunction resolves names against that handle, and closeLibrary
 * releases it.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixtevio {

public static class Sys
{
	/* Wrapper library
	 */
	 const string libIxtevioC = "libIxtevioC_arm64.dylib";

	/* Methods
	 */
	[DllImport(libIxtevioC, EntryPoint = "tsSystem_getThreadID")]
	static extern uint __tsSystem_getThreadID();
	[DllImport(libIxtevioC, EntryPoint = "tsSystem_setEnvironment_ss")]
	static extern bool __tsSystem_setEnvironment_ss(string name, string value);
	[DllImport(libIxtevioC, EntryPoint = "tsSystem_setEnvironment_cSs")]
	static extern bool __tsSystem_setEnvironment_cSs(HandleRef name, string value);
	[DllImport(libIxtevioC, EntryPoint = "tsSystem_getEnvironment_s")]
	static extern IntPtr __tsSystem_getEnvironment_s(string name);
	[DllImport(libIxtevioC, EntryPoint = "tsSystem_getEnvironment_cS")]
	static extern IntPtr __tsSystem_getEnvironment_cS(HandleRef name);
	[DllImport(libIxtevioC, EntryPoint = "tsSystem_loadLibrary_s")]
	static extern IntPtr __tsSystem_loadLibrary_s(string name);
	[DllImport(libIxtevioC, EntryPoint = "tsSystem_loadLibrary_cS")]
	static extern IntPtr __tsSystem_loadLibrary_cS(HandleRef name);
	[DllImport(libIxtevioC, EntryPoint = "tsSystem_getFunction_prs")]
	static extern IntPtr __tsSystem_getFunction_prs(IntPtr handle, string name);
	[DllImport(libIxtevioC, EntryPoint = "tsSystem_getFunction_prcS")]
	static extern IntPtr __tsSystem_getFunction_prcS(IntPtr handle, HandleRef name);
	[DllImport(libIxtevioC, EntryPoint = "tsSystem_closeLibrary")]
	static extern void __tsSystem_closeLibrary(IntPtr handle);
	[DllImport(libIxtevioC, EntryPoint = "tsSystem_exec_sb")]
	static extern bool __tsSystem_exec_sb(string command, bool wait);
	[DllImport(libIxtevioC, EntryPoint = "tsSystem_exec_cSb")]
	static extern bool __tsSystem_exec_cSb(HandleRef command, bool wait);
	[DllImport(libIxtevioC, EntryPoint = "tsSystem_open_s")]
	static extern bool __tsSystem_open_s(string command);
	[DllImport(libIxtevioC, EntryPoint = "tsSystem_open_cS")]
	static extern bool __tsSystem_open_cS(HandleRef command);

	/* Methods
	 */
	public static uint getThreadID() { return __tsSystem_getThreadID(); }
	public static bool setEnvironment(string name, string value) { return __tsSystem_setEnvironment_ss(name,value); }
	/// <summary>
	/// Inside namespace Ixtevio, the capitalized String resolves to the wrapper type rather than
	/// System.String, because types in the enclosing namespace take precedence over those imported
	/// by using. That is why getSelf can be called on it.
	/// </summary>
	public static bool setEnvironment(String name, string value) { return __tsSystem_setEnvironment_cSs(name.getSelf(),value); }
	/// <summary>
	/// Both getEnvironment overloads receive a native pointer and convert it with Base.getString.
	/// </summary>
	public static string getEnvironment(string name) { return Base.getString(__tsSystem_getEnvironment_s(name)); }
	public static string getEnvironment(String name) { return Base.getString(__tsSystem_getEnvironment_cS(name.getSelf())); }
	/// <summary>
	/// The returned IntPtr is opaque. It is meant only for getFunction and closeLibrary and is not
	/// wrapped or released automatically.
	/// </summary>
	public static IntPtr loadLibrary(string name) { return __tsSystem_loadLibrary_s(name); }
	public static IntPtr loadLibrary(String name) { return __tsSystem_loadLibrary_cS(name.getSelf()); }
	public static IntPtr getFunction(IntPtr handle, string name) { return __tsSystem_getFunction_prs(handle,name); }
	public static IntPtr getFunction(IntPtr handle, String name) { return __tsSystem_getFunction_prcS(handle,name.getSelf()); }
	public static void closeLibrary(IntPtr handle) { __tsSystem_closeLibrary(handle); }
	/// <summary>
	/// wait defaults to false and is forwarded unchanged. open has no wait argument.
	/// </summary>
	public static bool exec(string command, bool wait=false) { return __tsSystem_exec_sb(command,wait); }
	public static bool exec(String command, bool wait=false) { return __tsSystem_exec_cSb(command.getSelf(),wait); }
	public static bool open(string command) { return __tsSystem_open_s(command); }
	public static bool open(String command) { return __tsSystem_open_cS(command.getSelf()); }
};

}
