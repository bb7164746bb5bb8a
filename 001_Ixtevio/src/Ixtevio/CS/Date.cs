/*
 * Wraps a native date/time object held behind an unmanaged handle, and forwards each operation to
 * a C entry point in one shared library. Each constructor obtains a native pointer and records
 * whether this wrapper must free it; the finalizer frees it only in that case. Instance methods
 * all pass the same HandleRef, so the wrapper stays reachable during each native call, while
 * getTimeZone needs no instance. Strings returned by the native side go through Base.getString
 * before they reach callers.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixtevio {
	public sealed class Date
	{
		private const string TS_LIBRARY = "libIxtevioC_arm64.dylib";

		/// <summary>
		/// Pairs the native pointer with this wrapper so the garbage collector cannot finalize the
		/// wrapper, and delete the pointer, while a native call that received it is still running.
		/// </summary>
		private HandleRef self;
		/// <summary>
		/// Decides whether the finalizer calls tsDate_delete; a constructor sets it once and
		/// nothing else in the class changes it.
		/// </summary>
		private bool owner;

		[DllImport(TS_LIBRARY)] private static extern IntPtr tsDate_new();
		[DllImport(TS_LIBRARY)] private static extern IntPtr tsDate_new_i64b(Int64 time, bool local);
		[DllImport(TS_LIBRARY)] private static extern IntPtr tsDate_new_ss(string str, string format);

		// Delete
		[DllImport(TS_LIBRARY)] private static extern void tsDate_delete(HandleRef self);

		// ptr functions
		[DllImport(TS_LIBRARY)] private static extern bool tsDate_equalPtr(HandleRef self, HandleRef ptr);
		[DllImport(TS_LIBRARY)] private static extern IntPtr tsDate_copyPtr(HandleRef self);
		[DllImport(TS_LIBRARY)] private static extern IntPtr tsDate_clonePtr(HandleRef self);
		[DllImport(TS_LIBRARY)] private static extern void tsDate_clearPtr(HandleRef self);
		[DllImport(TS_LIBRARY)] private static extern void tsDate_destroyPtr(HandleRef self);

		// acquire functions
		[DllImport(TS_LIBRARY)] private static extern void tsDate_acquirePtr(HandleRef self);
		[DllImport(TS_LIBRARY)] private static extern void tsDate_unacquirePtr(HandleRef self);

		// common functions
		[DllImport(TS_LIBRARY)] private static extern bool tsDate_isValidPtr(HandleRef self);
		[DllImport(TS_LIBRARY)] private static extern bool tsDate_isOwnerPtr(HandleRef self);
		[DllImport(TS_LIBRARY)] private static extern bool tsDate_isConstPtr(HandleRef self);
		[DllImport(TS_LIBRARY)] private static extern uint tsDate_getCountPtr(HandleRef self);
		[DllImport(TS_LIBRARY)] private static extern IntPtr tsDate_getInternalPtr(HandleRef self);

		// Clear
		[DllImport(TS_LIBRARY)] private static extern void tsDate_clear(HandleRef self);

		// Time
		[DllImport(TS_LIBRARY)] private static extern void tsDate_setTime(HandleRef self, Int64 time, bool local);
		[DllImport(TS_LIBRARY)] private static extern Int64 tsDate_getTime(HandleRef self, bool local);

		// String
		[DllImport(TS_LIBRARY)] private static extern bool tsDate_setString(HandleRef self, string str, string format);
		[DllImport(TS_LIBRARY)] private static extern IntPtr tsDate_getString(HandleRef self, string format);

		// Year
		[DllImport(TS_LIBRARY)] private static extern void tsDate_setYear(HandleRef self, UInt32 year);

		// Month
		[DllImport(TS_LIBRARY)] private static extern void tsDate_setMonth(HandleRef self, UInt32 month);

		// Date
		[DllImport(TS_LIBRARY)] private static extern void tsDate_setDate(HandleRef self, UInt32 date);

		// Day
		[DllImport(TS_LIBRARY)] private static extern void tsDate_setDay(HandleRef self, UInt32 day);

		// Hours
		[DllImport(TS_LIBRARY)] private static extern void tsDate_setHours(HandleRef self, UInt32 hours);

		// Minutes
		[DllImport(TS_LIBRARY)] private static extern void tsDate_setMinutes(HandleRef self, UInt32 minutes);

		// Seconds
		[DllImport(TS_LIBRARY)] private static extern void tsDate_setSeconds(HandleRef self, UInt32 seconds);

		// Get
		[DllImport(TS_LIBRARY)] private static extern UInt32 tsDate_getYear(HandleRef self);
		[DllImport(TS_LIBRARY)] private static extern UInt32 tsDate_getMonth(HandleRef self);
		[DllImport(TS_LIBRARY)] private static extern UInt32 tsDate_getDate(HandleRef self);
		[DllImport(TS_LIBRARY)] private static extern UInt32 tsDate_getDay(HandleRef self);
		[DllImport(TS_LIBRARY)] private static extern UInt32 tsDate_getHours(HandleRef self);
		[DllImport(TS_LIBRARY)] private static extern UInt32 tsDate_getMinutes(HandleRef self);
		[DllImport(TS_LIBRARY)] private static extern UInt32 tsDate_getSeconds(HandleRef self);

		// Zone
		[DllImport(TS_LIBRARY)] private static extern int tsDate_getTimeZone();

		// Constructors
		public Date()
		{
			self = new HandleRef(this, tsDate_new());
			owner = true;
		}

		public Date(Int64 time, bool local = true)
		{
			self = new HandleRef(this, tsDate_new_i64b(time, local));
			owner = true;
		}

		/// <summary>
		/// The format string is passed through unchanged. Unlike setString, this constructor
		/// returns no parse result, so isValidPtr or the bool conversion is the only shown way to
		/// inspect the outcome.
		/// </summary>
		public Date(string str, string format = "")
		{
			self = new HandleRef(this, tsDate_new_ss(str, format));
			owner = true;
		}

		// Copy Constructor/Destructor
		public Date(Date ptr) { self = new HandleRef(this, tsDate_copyPtr(ptr.getSelf())); owner = true; }
		/// <summary>
		/// Wraps an existing native pointer without copying it, and asks the native side whether
		/// that pointer owns its object; only then will the finalizer delete it. clonePtr goes
		/// through this path, so a clone's ownership is whatever tsDate_isOwnerPtr reports.
		/// </summary>
		public Date(IntPtr ptr) { self = new HandleRef(this, ptr); owner = tsDate_isOwnerPtr(self); }
		/// <summary>
		/// Native memory is released only here, so when that happens depends on the garbage
		/// collector; a wrapper built from a non-owning pointer never releases anything.
		/// </summary>
		~Date() { if(owner) tsDate_delete(self); }

		// ptr functions
		public bool equalPtr(Date ptr) { return tsDate_equalPtr(self, ptr.getSelf()); }
		public Date clonePtr() { return new Date(tsDate_clonePtr(self)); }
		public void clearPtr() { tsDate_clearPtr(self); }
		public void destroyPtr() { tsDate_destroyPtr(self); }

		// acquire functions
		public void acquirePtr() { tsDate_acquirePtr(self); }
		/// <summary>
		/// Neither acquire call touches the cached owner field, so neither changes whether this
		/// wrapper's finalizer deletes the native object.
		/// </summary>
		public void unacquirePtr() { tsDate_unacquirePtr(self); }

		// common functions
		public bool isValidPtr() { return tsDate_isValidPtr(self); }
		public bool isOwnerPtr() { return tsDate_isOwnerPtr(self); }
		public bool isConstPtr() { return tsDate_isConstPtr(self); }
		public uint getCountPtr() { return tsDate_getCountPtr(self); }
		public IntPtr getInternalPtr() { return tsDate_getInternalPtr(self); }
		public HandleRef getSelf() { return self; }
		/// <summary>
		/// getSelf hands out the HandleRef, which keeps this wrapper alive through a native call;
		/// this returns only the raw address, so a caller using it must keep the Date itself
		/// referenced.
		/// </summary>
		public IntPtr getSelfPtr() { return self.Handle; }

		// Clear
		public void clear() { tsDate_clear(self); }

		// Time
		public void setTime(Int64 time, bool local = true) { tsDate_setTime(self, time, local); }
		/// <summary>
		/// local defaults to true here, in setTime and in the Int64 constructor, so leaving it out
		/// always takes the local path of the native call.
		/// </summary>
		public Int64 getTime(bool local = true) { return tsDate_getTime(self, local); }

		// String
		public bool setString(string str, string format = "") { return tsDate_setString(self, str, format); }
		/// <summary>
		/// The native result is a pointer, which Base.getString converts to a managed string; the
		/// format argument is forwarded as given.
		/// </summary>
		public string getString(string format = "") { return Base.getString(tsDate_getString(self, format)); }

		// Year
		public void setYear(UInt32 year) { tsDate_setYear(self, year); }

		// Month
		public void setMonth(UInt32 month) { tsDate_setMonth(self, month); }

		// Date
		public void setDate(UInt32 date) { tsDate_setDate(self, date); }

		// Day
		public void setDay(UInt32 day) { tsDate_setDay(self, day); }

		// Hours
		public void setHours(UInt32 hours) { tsDate_setHours(self, hours); }

		// Minutes
		public void setMinutes(UInt32 minutes) { tsDate_setMinutes(self, minutes); }

		// Seconds
		public void setSeconds(UInt32 seconds) { tsDate_setSeconds(self, seconds); }

		// Get
		public UInt32 getYear() { return tsDate_getYear(self); }
		public UInt32 getMonth() { return tsDate_getMonth(self); }
		public UInt32 getDate() { return tsDate_getDate(self); }
		public UInt32 getDay() { return tsDate_getDay(self); }
		public UInt32 getHours() { return tsDate_getHours(self); }
		public UInt32 getMinutes() { return tsDate_getMinutes(self); }
		public UInt32 getSeconds() { return tsDate_getSeconds(self); }

		// Zone
		public static int getTimeZone() { return tsDate_getTimeZone(); }

		/// <summary>
		/// Mixes live native queries with the cached owner field, so the two Owner entries can
		/// disagree: the first is the native flag now, the last is what was recorded at
		/// construction. The "x8" format gives at least eight hex digits, so a handle of 0x1A2B
		/// prints as 00001a2b and a wider 64-bit address prints in full.
		/// </summary>
		public override string ToString()
		{
			return "Ixtevio.Date: Valid: " + tsDate_isValidPtr(self).ToString() +
					"; Owner: " + tsDate_isOwnerPtr(self).ToString() + "; Const: " + tsDate_isConstPtr(self).ToString() +
					"; Count: " + tsDate_getCountPtr(self).ToString() +
					"; Internal: 0x" + tsDate_getInternalPtr(self).ToString("x8") +
					"; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner.ToString();

		}

		/// <summary>
		/// Lets a Date be used directly in a condition: a null reference gives false without any
		/// native call, and otherwise the result is tsDate_isValidPtr.
		/// </summary>
		public static implicit operator bool(Date ptr) { return ptr != null && tsDate_isValidPtr(ptr.getSelf()); }
	}

} // namespace Ixtevio
