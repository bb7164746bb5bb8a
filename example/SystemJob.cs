// J4 System services: Sys, Time, Date, Info, Log, Allocator, Desktop
using System.Collections.Generic;
using Ixtevio;

namespace Example {
	
	public static class SystemJob {
		
		public static void run() {
			const string job = "J4 System services";
			
			// environment: one name as text, one as an Ixtevio.String
			Sys.setEnvironment("IXTEVIO_JOB", "system");
			// The second name goes through the Ixtevio.String overloads of both set and get.
			Sys.setEnvironment(new String("IXTEVIO_MODE"), "stand-in");
			Program.print(job, "environment", Sys.getEnvironment("IXTEVIO_JOB") + ", " + Sys.getEnvironment(new String("IXTEVIO_MODE")));
			// The variable was never set, and the comparison prints whether the lookup returned
			// null.
			Program.print(job, "missing variable is null", Sys.getEnvironment("IXTEVIO_MISSING") == null);
			
			// time around a 20 ms sleep
			double seconds = Time.seconds();
			ulong current = Time.current();
			// Time.MSeconds scales 20 into the unit that sleep takes.
			Time.sleep(20 * Time.MSeconds);
			// Both deltas cover the same sleep; F3 keeps three decimals of the seconds value.
			Program.print(job, "slept seconds, microseconds", (Time.seconds() - seconds).ToString("F3") + ", " + (Time.current() - current));
			
			// a date set field by field, to a string and back
			Date date = new Date();
			date.setYear(2024); date.setMonth(2); date.setDate(29);
			date.setHours(13); date.setMinutes(45); date.setSeconds(30);
			// getString with no argument gives the text that the Date(text) constructor then
			// parses back.
			string text = date.getString();
			Date parsed = new Date(text);
			Program.print(job, "date string", text + " (" + date.getString("%A") + ")");
			Program.print(job, "parsed year, month, date, weekday", parsed.getYear() + ", " + parsed.getMonth() + ", " + parsed.getDate() + ", " + parsed.getDay());
			// The printed value is what setString returns for text that is not a date.
			Program.print(job, "\"not a date\" is parsed", parsed.setString("not a date"));
			
			// this machine
			Info info = new Info();
			// Integer division by 1024 * 1024 turns bytes into whole megabytes, dropping any
			// remainder.
			Program.print(job, "system, CPUs, memory MB", info.getSystemName() + ", " + info.getCPUCount() + ", " + info.getSystemMemory() / (1024 * 1024));
			
			// log through a callback, Verbose filtered out by the level
			List<string> lines = new List<string>();
			// The lambda captures lines and returns true after storing each message.
			Log.setCallback((Log.Level level, ulong time, string str, System.IntPtr data) => { lines.Add(level + ": " + str); return true; });
			Log.setLevel(Log.Level.Warning);
			Log.print(Log.Level.Error, "disk almost full");
			Log.print(Log.Level.Warning, "slow frame");
			Log.print(Log.Level.Verbose, "frame 42 done");
			// The callback is cleared and the level set back to Message, so logging after this job
			// no longer goes to lines.
			Log.setCallback(null);
			Log.setLevel(Log.Level.Message);
			Program.print(job, "log callback got", string.Join("; ", lines));
			
			// allocator counts
			ulong allocations = Allocator.getAllocations(), memory = Allocator.getMemory();
			System.IntPtr a = Allocator.allocate(256), b = Allocator.allocate(1024);
			Program.print(job, "allocated blocks, bytes", (Allocator.getAllocations() - allocations) + ", " + (Allocator.getMemory() - memory));
			// free is given the same size each block was allocated with.
			Allocator.free(a, 256);
			Allocator.free(b, 1024);
			Program.print(job, "after free blocks, bytes", (Allocator.getAllocations() - allocations) + ", " + (Allocator.getMemory() - memory));
			
			// the stand-in's one screen
			Desktop desktop = new Desktop();
			Program.print(job, "screens", desktop.getNumScreens() + ": " + desktop.getScreenName(0) + " " + desktop.getScreenWidth(0) + "x" + desktop.getScreenHeight(0) + " (fixed stand-in geometry)");
			// The cast to int prints the returned index as a signed number.
			Program.print(job, "screen at (100, 100), at (-5, 0)", desktop.getScreenIndex(100, 100) + ", " + (int)desktop.getScreenIndex(-5, 0));
		}
	}
}
