/*
 * Static access to native time: a counter, seconds as a double, and a sleep measured in
 * microseconds.
 */
using System.Runtime.InteropServices;

namespace Ixtevio {
public static class Time
{
	/// <summary>
	/// These are microsecond multipliers for sleep. For example, sleep(3 * Time.Seconds) passes
	/// 3000000, while a runtime n * Seconds above uint.MaxValue wraps in unchecked code.
	/// </summary>
	public const uint Seconds = 1000000;
	public const uint MSeconds = 1000;
	public const uint USeconds = 1;

	/* Wrapper library
	 */
	 const string libIxtevioC = "libIxtevioC_arm64.dylib";

	/* Methods
	 */
	[DllImport(libIxtevioC, EntryPoint = "tsTime_current")]
	static extern ulong __tsTime_current();
	[DllImport(libIxtevioC, EntryPoint = "tsTime_seconds")]
	static extern double __tsTime_seconds();
	[DllImport(libIxtevioC, EntryPoint = "tsTime_sleep")]
	static extern void __tsTime_sleep(uint usec);

	/* Methods
	 */
	public static ulong current() { return __tsTime_current(); }
	public static double seconds() { return __tsTime_seconds(); }
	public static void sleep(uint usec) { __tsTime_sleep(usec); }
};

}
