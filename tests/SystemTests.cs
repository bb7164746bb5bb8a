// J4 System services: Sys, Time, Date, Info, Log, Allocator, Desktop through the stand-in
using System;
using System.Collections.Generic;
using Ixtevio;
using Xunit;
using String = Ixtevio.String;

public class SystemTests {
	
	[Fact]
	public void RunsTheSystemServices() {
		// A String name and a plain text name reach the same variable.
		Sys.setEnvironment(new String("IXTEVIO_TEST_A"), "one");
		Assert.Equal("one", Sys.getEnvironment("IXTEVIO_TEST_A"));
		
		ulong current = Time.current();
		Time.sleep(10 * Time.MSeconds);
		// The sleep must take at least the requested ten milliseconds.
		Assert.True(Time.current() - current >= 10 * Time.MSeconds);
		
		Date date = new Date();
		date.setYear(2024); date.setMonth(2); date.setDate(29);
		date.setHours(13); date.setMinutes(45); date.setSeconds(30);
		Assert.Equal("2024-02-29 13:45:30", date.getString());
		
		Info info = new Info();
		Assert.Equal("Linux", info.getSystemName());
		// Checks the CPU count against the runtime's processor count as a lower bound.
		Assert.True(info.getCPUCount() >= (uint)Environment.ProcessorCount);
		Assert.True(info.getSystemMemory() > 0);
		
		ulong allocations = Allocator.getAllocations(), memory = Allocator.getMemory();
		IntPtr ptr = Allocator.allocate(100);
		// Each allocation adds one to the count and its size to the memory total.
		Assert.Equal(allocations + 1, Allocator.getAllocations());
		Assert.Equal(memory + 100, Allocator.getMemory());
		Allocator.free(ptr, 100);
		// The count is restored by free, which is passed the same size.
		Assert.Equal(allocations, Allocator.getAllocations());
		
		Desktop desktop = new Desktop();
		Assert.Equal(1u, desktop.getNumScreens());
		Assert.Equal(0u, desktop.getScreenIndex(10, 10));
		// A point outside every screen gives uint.MaxValue.
		Assert.Equal(uint.MaxValue, desktop.getScreenIndex(1920, 0));
	}
	
	[Fact]
	public void EnvironmentNamesAsTextOrStringAreOneVariable() {
		Sys.setEnvironment("IXTEVIO_TEST_B", "first");
		Sys.setEnvironment(new String("IXTEVIO_TEST_B"), "second");
		Assert.Equal("second", Sys.getEnvironment(new String("IXTEVIO_TEST_B")));
		Assert.Null(Sys.getEnvironment("IXTEVIO_TEST_MISSING"));
	}
	
	[Fact]
	public void DateStringRoundTrips() {
		Date date = new Date("2023-12-31 23:59:58");
		Assert.Equal(2023u, date.getYear());
		Assert.Equal(12u, date.getMonth());
		Assert.Equal(31u, date.getDate());
		Assert.Equal(0u, date.getDay());
		Assert.Equal(58u, date.getSeconds());
		Assert.Equal("2023-12-31 23:59:58", new Date(date.getString()).getString());
		Assert.Equal("31/12/2023", date.getString("%d/%m/%Y"));
		Assert.True(date.setString("01/02/2020", "%d/%m/%Y"));
		Assert.Equal(2u, date.getMonth());
		// The trailing text makes the parse fail, and the fields set by the previous call stay.
		Assert.False(date.setString("2020-02-01 garbage"));
		Assert.Equal(2020u, date.getYear());
	}
	
	[Fact]
	public void LogLevelFiltersMessages() {
		List<string> lines = new List<string>();
		// The callback records each message with its level. The logger's callback and level are
		// global, so the finally block restores them for other tests.
		Log.setCallback((Log.Level level, ulong time, string str, IntPtr data) => { lines.Add(level + " " + str); return time > 0; });
		try {
			Log.setLevel(Log.Level.Error);
			Log.print(Log.Level.Fatal, "a");
			Log.print(Log.Level.Error, "b");
			// Under level Error, Fatal and Error are passed on and Warning is dropped.
			Log.print(Log.Level.Warning, "c");
			Log.setLevel(Log.Level.Verbose);
			Log.print(Log.Level.Verbose, "d");
		} finally {
			Log.setCallback(null);
			Log.setLevel(Log.Level.Message);
		}
		Assert.Equal(new[] { "Fatal a", "Error b", "Verbose d" }, lines);
	}
	
	[Fact]
	public void ServicesOfANullPointerAreFalse() {
		// These use the implicit conversion to bool: true for a default-constructed wrapper, false
		// for one wrapping a null pointer.
		Assert.True(new Date());
		Assert.False(new Date(IntPtr.Zero));
		Assert.True(new Info());
		Assert.False(new Info(IntPtr.Zero));
		Assert.True(new Desktop());
		Assert.False(new Desktop(IntPtr.Zero));
	}
	
	[Fact]
	public void ReadsTheMachineAndRunsCommandsLibrariesAndTimes() {
		Info info = new Info();
		Assert.NotEqual("", info.getCPUName(0));
		// An index equal to the CPU count is out of range and gives an empty name.
		Assert.Equal("", info.getCPUName(info.getCPUCount()));
		Assert.True(info.getCPUThreads(0) >= 1 && info.getCPUUtilization(0) <= 100);
		Version kernel = Environment.OSVersion.Version;
		Assert.StartsWith(kernel.Major + "." + kernel.Minor, info.getKernelVersion());
		// The uptime must match the runtime's tick count, in seconds, within two seconds either
		// way.
		Assert.InRange((long)info.getSystemUptime(), Environment.TickCount64 / 1000 - 2, Environment.TickCount64 / 1000 + 2);
		
		// The result follows the exit status of the shell's test command: true when it succeeds.
		Assert.True(Sys.exec("test 2 -gt 1", true));
		Assert.False(Sys.exec("test 1 -gt 2", true));
		IntPtr libc = Sys.loadLibrary("libc.so.6");
		Assert.NotEqual(IntPtr.Zero, Sys.getFunction(libc, "strlen"));
		Assert.Equal(IntPtr.Zero, Sys.getFunction(libc, "no_such_function"));
		Sys.closeLibrary(libc);
		
		Date date = new Date();
		date.setTime(1709214330, false);
		// The seconds value set with false reads back as this string. The seconds round-trip with
		// either flag value.
		Assert.Equal("2024-02-29 13:45:30", date.getString());
		Assert.Equal(1709214330L, date.getTime(false));
		date.setTime(1709214330, true);
		Assert.Equal(1709214330L, date.getTime(true));
		
		ulong memory = Allocator.getMemory();
		IntPtr ptr = Allocator.allocate(4);
		System.Runtime.InteropServices.Marshal.WriteInt32(ptr, 0x12345678);
		// Growing the block keeps its first four bytes.
		ptr = Allocator.reallocate(ptr, 4, 64);
		Assert.Equal(0x12345678, System.Runtime.InteropServices.Marshal.ReadInt32(ptr));
		// The memory total now counts the 64-byte block in place of the 4-byte one.
		Assert.Equal(memory + 64, Allocator.getMemory());
		Allocator.free(ptr, 64);
	}
}
