/*
 * Static front end for the native logger. It sets and reads the level, installs a managed
 * callback, and prints messages with or without an explicit level. The printf variants build the
 * message in managed code with string.Format and then call the same native print entries as the
 * plain overloads. A callback delegate handed to setCallback is held in a static GCHandle so that
 * the garbage collector does not collect it while native code may still call it.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixtevio {

public static class Log
{
	public enum Level : uint
	{
		/// <summary>
		/// The numeric values matter because Level crosses to native code as a uint. NumLevels
		/// equals the number of real levels before it.
		/// </summary>
		Fatal = 0,
		Error = 1,
		Warning = 2,
		Message = 3,
		Verbose = 4,
		Unknown = 5,
		NumLevels = 6,
	};
	/// <summary>
	/// Native code calls this with a level, a time value, the message text and the data pointer
	/// passed to setCallback.
	/// </summary>
	public delegate bool Callback(Level a0, ulong time, string str, IntPtr data);

	/* Wrapper library
	 */
	 const string libIxtevioC = "libIxtevioC_arm64.dylib";

	/* Methods
	 */
	[DllImport(libIxtevioC, EntryPoint = "tsLog_setLevel")]
	static extern void __tsLog_setLevel(Level level);
	[DllImport(libIxtevioC, EntryPoint = "tsLog_getLevel")]
	static extern Level __tsLog_getLevel();
	[DllImport(libIxtevioC, EntryPoint = "tsLog_setCallback")]
	static extern void __tsLog_setCallback(IntPtr callback, IntPtr data);
	[DllImport(libIxtevioC, EntryPoint = "tsLog_getCallbackData")]
	static extern IntPtr __tsLog_getCallbackData();
	[DllImport(libIxtevioC, EntryPoint = "tsLog_unlockCallback")]
	static extern void __tsLog_unlockCallback();
	[DllImport(libIxtevioC, EntryPoint = "tsLog_lockCallback")]
	static extern void __tsLog_lockCallback();
	[DllImport(libIxtevioC, EntryPoint = "tsLog_print_s")]
	static extern void __tsLog_print_s(string str);
	[DllImport(libIxtevioC, EntryPoint = "tsLog_print_LLs")]
	static extern void __tsLog_print_LLs(Level level, string str);
	[DllImport(libIxtevioC, EntryPoint = "tsLog_printe")]
	static extern void __tsLog_printe(Level level, string str);

	/* Variables
	 */
	static GCHandle Callback_2;

	/* Methods
	 */
	public static void setLevel(Level level) { __tsLog_setLevel(level); }
	public static Level getLevel() { return __tsLog_getLevel(); }
	/// <summary>
	/// A non-null callback gets a GCHandle, which keeps the delegate alive. With null, the field is
	/// left as it was. Either way the pointer from Base.getFunc is what native code receives,
	/// together with data.
	/// </summary>
	public static void setCallback(Callback callback, IntPtr data=default) { if(callback != null) Callback_2 = GCHandle.Alloc(callback); __tsLog_setCallback(Base.getFunc(callback),data); }
	public static IntPtr getCallbackData() { return __tsLog_getCallbackData(); }
	public static void unlockCallback() { __tsLog_unlockCallback(); }
	public static void lockCallback() { __tsLog_lockCallback(); }
	public static void print(string str) { __tsLog_print_s(str); }
	public static void print(Level level, string str) { __tsLog_print_LLs(level,str); }
	public static void printe(Level level, string str) { __tsLog_printe(level,str); }
	/// <summary>
	/// Formatting happens before any native call, so a bad format string throws in managed code.
	/// For example, printf("{0} of {1}", 3, 5) sends "3 of 5".
	/// </summary>
	public static void printf(string format, params object[] args) { __tsLog_print_s(string.Format(format,args)); }
	public static void printf(Level level, string format, params object[] args) { __tsLog_print_LLs(level,string.Format(format,args)); }
	public static void printef(Level level, string format, params object[] args) { __tsLog_printe(level,string.Format(format,args)); }
};

}
