/*
 * Wraps a native object that reports host system, CPU and GPU details, and exposes each query as a
 * one-line forward to a C entry point. Lifetime works as in Date: a constructor fetches a native
 * pointer and decides ownership, and the finalizer deletes the object only when it is owned.
 * Per-device queries pass an index alongside the shared handle, and text results go through
 * Base.getString.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixtevio {
	public sealed class Info
	{
		/// <summary>
		/// Every import below binds to this one library file name, so changing it rebinds every
		/// native call in this class.
		/// </summary>
		private const string TS_LIBRARY = "libIxtevioC_arm64.dylib";

		/// <summary>
		/// Keeps this wrapper reachable for the whole of each native call that receives the
		/// pointer, so finalization cannot delete the object mid-call.
		/// </summary>
		private HandleRef self;
		/// <summary>
		/// Cached once in a constructor. Only this flag, not any later native state, decides
		/// whether the finalizer calls tsInfo_delete.
		/// </summary>
		private bool owner;

		/// <summary>
		/// Unlike Date, there is only a parameterless native constructor, so every fresh Info
		/// starts from the state tsInfo_new prepares.
		/// </summary>
		[DllImport(TS_LIBRARY)] private static extern IntPtr tsInfo_new();

		// Delete
		[DllImport(TS_LIBRARY)] private static extern void tsInfo_delete(HandleRef self);

		// ptr functions
		[DllImport(TS_LIBRARY)] private static extern bool tsInfo_equalPtr(HandleRef self, HandleRef ptr);
		[DllImport(TS_LIBRARY)] private static extern IntPtr tsInfo_copyPtr(HandleRef self);
		[DllImport(TS_LIBRARY)] private static extern IntPtr tsInfo_clonePtr(HandleRef self);
		[DllImport(TS_LIBRARY)] private static extern void tsInfo_clearPtr(HandleRef self);
		[DllImport(TS_LIBRARY)] private static extern void tsInfo_destroyPtr(HandleRef self);

		// acquire functions
		[DllImport(TS_LIBRARY)] private static extern void tsInfo_acquirePtr(HandleRef self);
		[DllImport(TS_LIBRARY)] private static extern void tsInfo_unacquirePtr(HandleRef self);

		// common functions
		[DllImport(TS_LIBRARY)] private static extern bool tsInfo_isValidPtr(HandleRef self);
		[DllImport(TS_LIBRARY)] private static extern bool tsInfo_isOwnerPtr(HandleRef self);
		[DllImport(TS_LIBRARY)] private static extern bool tsInfo_isConstPtr(HandleRef self);
		[DllImport(TS_LIBRARY)] private static extern uint tsInfo_getCountPtr(HandleRef self);
		[DllImport(TS_LIBRARY)] private static extern IntPtr tsInfo_getInternalPtr(HandleRef self);

		// System
		[DllImport(TS_LIBRARY)] private static extern UInt64 tsInfo_getSystemMemory(HandleRef self);
		[DllImport(TS_LIBRARY)] private static extern UInt64 tsInfo_getSystemUptime(HandleRef self);
		[DllImport(TS_LIBRARY)] private static extern IntPtr tsInfo_getSystemName(HandleRef self);
		[DllImport(TS_LIBRARY)] private static extern IntPtr tsInfo_getSystemVersion(HandleRef self);
		[DllImport(TS_LIBRARY)] private static extern IntPtr tsInfo_getKernelVersion(HandleRef self);

		// CPU
		[DllImport(TS_LIBRARY)] private static extern uint tsInfo_getCPUCount(HandleRef self);
		/// <summary>
		/// Per-device imports pass the index as an unsigned int. No managed code checks it against
		/// tsInfo_getCPUCount or tsInfo_getGPUCount, so the native side handles any out-of-range
		/// index.
		/// </summary>
		[DllImport(TS_LIBRARY)] private static extern IntPtr tsInfo_getCPUName(HandleRef self, uint index);
		[DllImport(TS_LIBRARY)] private static extern IntPtr tsInfo_getCPUVendor(HandleRef self, uint index);
		[DllImport(TS_LIBRARY)] private static extern uint tsInfo_getCPUCores(HandleRef self, uint index);
		[DllImport(TS_LIBRARY)] private static extern uint tsInfo_getCPUThreads(HandleRef self, uint index);
		[DllImport(TS_LIBRARY)] private static extern UInt64 tsInfo_getCPUFrequency(HandleRef self, uint index);
		[DllImport(TS_LIBRARY)] private static extern uint tsInfo_getCPUTemperature(HandleRef self, uint index);
		[DllImport(TS_LIBRARY)] private static extern uint tsInfo_getCPUUtilization(HandleRef self, uint index);
		[DllImport(TS_LIBRARY)] private static extern uint tsInfo_getCPUFanSpeed(HandleRef self, uint index);
		[DllImport(TS_LIBRARY)] private static extern uint tsInfo_getCPUPower(HandleRef self, uint index);

		// GPU
		[DllImport(TS_LIBRARY)] private static extern uint tsInfo_getGPUCount(HandleRef self);
		[DllImport(TS_LIBRARY)] private static extern IntPtr tsInfo_getGPUName(HandleRef self, uint index);
		[DllImport(TS_LIBRARY)] private static extern IntPtr tsInfo_getGPUVendor(HandleRef self, uint index);
		[DllImport(TS_LIBRARY)] private static extern IntPtr tsInfo_getGPUSerial(HandleRef self, uint index);
		[DllImport(TS_LIBRARY)] private static extern IntPtr tsInfo_getGPUDevice(HandleRef self, uint index);
		[DllImport(TS_LIBRARY)] private static extern IntPtr tsInfo_getGPUVersion(HandleRef self, uint index);
		[DllImport(TS_LIBRARY)] private static extern UInt64 tsInfo_getGPUMemory(HandleRef self, uint index);
		[DllImport(TS_LIBRARY)] private static extern uint tsInfo_getGPUScreens(HandleRef self, uint index);
		[DllImport(TS_LIBRARY)] private static extern UInt64 tsInfo_getGPUFrequency(HandleRef self, uint index);
		[DllImport(TS_LIBRARY)] private static extern uint tsInfo_getGPUTemperature(HandleRef self, uint index);
		[DllImport(TS_LIBRARY)] private static extern uint tsInfo_getGPUUtilization(HandleRef self, uint index);
		[DllImport(TS_LIBRARY)] private static extern uint tsInfo_getGPUFanSpeed(HandleRef self, uint index);
		[DllImport(TS_LIBRARY)] private static extern uint tsInfo_getGPUPower(HandleRef self, uint index);
		[DllImport(TS_LIBRARY)] private static extern bool tsInfo_isGPUThrottling(HandleRef self, uint index);

		// Constructors
		public Info()
		{
			// The wrapper owns the pointer from tsInfo_new and will delete it when finalized.
			self = new HandleRef(this, tsInfo_new());
			owner = true;
		}

		// Copy Constructor/Destructor
		public Info(Info ptr) { self = new HandleRef(this, tsInfo_copyPtr(ptr.getSelf())); owner = true; }
		/// <summary>
		/// Adopts an existing pointer without copying it; ownership comes from what
		/// tsInfo_isOwnerPtr answers at this moment. clonePtr creates its result through this
		/// constructor.
		/// </summary>
		public Info(IntPtr ptr) { self = new HandleRef(this, ptr); owner = tsInfo_isOwnerPtr(self); }
		/// <summary>
		/// Release happens only on finalization, with no Dispose path, so the native object lives
		/// until the garbage collector runs this.
		/// </summary>
		~Info() { if(owner) tsInfo_delete(self); }

		// ptr functions
		public bool equalPtr(Info ptr) { return tsInfo_equalPtr(self, ptr.getSelf()); }
		public Info clonePtr() { return new Info(tsInfo_clonePtr(self)); }
		public void clearPtr() { tsInfo_clearPtr(self); }
		public void destroyPtr() { tsInfo_destroyPtr(self); }

		// acquire functions
		public void acquirePtr() { tsInfo_acquirePtr(self); }
		/// <summary>
		/// acquirePtr and unacquirePtr leave the cached owner field as it was, so they do not alter
		/// the finalizer's decision.
		/// </summary>
		public void unacquirePtr() { tsInfo_unacquirePtr(self); }

		// common functions
		public bool isValidPtr() { return tsInfo_isValidPtr(self); }
		public bool isOwnerPtr() { return tsInfo_isOwnerPtr(self); }
		public bool isConstPtr() { return tsInfo_isConstPtr(self); }
		public uint getCountPtr() { return tsInfo_getCountPtr(self); }
		public IntPtr getInternalPtr() { return tsInfo_getInternalPtr(self); }
		public HandleRef getSelf() { return self; }
		/// <summary>
		/// Unlike getSelf, the raw IntPtr carries no reference to this wrapper, so a caller passing
		/// it to native code must keep the Info alive itself.
		/// </summary>
		public IntPtr getSelfPtr() { return self.Handle; }

		// System
		public UInt64 getSystemMemory() { return tsInfo_getSystemMemory(self); }
		/// <summary>
		/// Memory and uptime come back as unsigned 64-bit values straight from the native call; the
		/// wrapper applies no unit conversion.
		/// </summary>
		public UInt64 getSystemUptime() { return tsInfo_getSystemUptime(self); }
		/// <summary>
		/// Each text getter converts a native pointer with Base.getString; the wrapper itself
		/// neither checks the pointer nor frees it.
		/// </summary>
		public string getSystemName() { return Base.getString(tsInfo_getSystemName(self)); }
		public string getSystemVersion() { return Base.getString(tsInfo_getSystemVersion(self)); }
		public string getKernelVersion() { return Base.getString(tsInfo_getKernelVersion(self)); }

		// CPU
		public uint getCPUCount() { return tsInfo_getCPUCount(self); }
		/// <summary>
		/// Any index is forwarded unchanged, including one at or past getCPUCount(); with a count
		/// of 2, a call with 5 still reaches tsInfo_getCPUName.
		/// </summary>
		public string getCPUName(uint index) { return Base.getString(tsInfo_getCPUName(self, index)); }
		public string getCPUVendor(uint index) { return Base.getString(tsInfo_getCPUVendor(self, index)); }
		public uint getCPUCores(uint index) { return tsInfo_getCPUCores(self, index); }
		public uint getCPUThreads(uint index) { return tsInfo_getCPUThreads(self, index); }
		public UInt64 getCPUFrequency(uint index) { return tsInfo_getCPUFrequency(self, index); }
		public uint getCPUTemperature(uint index) { return tsInfo_getCPUTemperature(self, index); }
		public uint getCPUUtilization(uint index) { return tsInfo_getCPUUtilization(self, index); }
		public uint getCPUFanSpeed(uint index) { return tsInfo_getCPUFanSpeed(self, index); }
		public uint getCPUPower(uint index) { return tsInfo_getCPUPower(self, index); }

		// GPU
		public uint getGPUCount() { return tsInfo_getGPUCount(self); }
		/// <summary>
		/// The GPU text fields use the same Base.getString conversion, and each forwards the device
		/// index without a range check against getGPUCount.
		/// </summary>
		public string getGPUName(uint index) { return Base.getString(tsInfo_getGPUName(self, index)); }
		public string getGPUVendor(uint index) { return Base.getString(tsInfo_getGPUVendor(self, index)); }
		public string getGPUSerial(uint index) { return Base.getString(tsInfo_getGPUSerial(self, index)); }
		public string getGPUDevice(uint index) { return Base.getString(tsInfo_getGPUDevice(self, index)); }
		public string getGPUVersion(uint index) { return Base.getString(tsInfo_getGPUVersion(self, index)); }
		/// <summary>
		/// Memory and frequency are 64-bit, while the other GPU metrics fit in uint; every value is
		/// passed back exactly as the native side returns it.
		/// </summary>
		public UInt64 getGPUMemory(uint index) { return tsInfo_getGPUMemory(self, index); }
		public uint getGPUScreens(uint index) { return tsInfo_getGPUScreens(self, index); }
		public UInt64 getGPUFrequency(uint index) { return tsInfo_getGPUFrequency(self, index); }
		public uint getGPUTemperature(uint index) { return tsInfo_getGPUTemperature(self, index); }
		public uint getGPUUtilization(uint index) { return tsInfo_getGPUUtilization(self, index); }
		public uint getGPUFanSpeed(uint index) { return tsInfo_getGPUFanSpeed(self, index); }
		public uint getGPUPower(uint index) { return tsInfo_getGPUPower(self, index); }
		/// <summary>
		/// Returns the native bool for the indexed GPU. The wrapper keeps no cache, so each call
		/// queries again.
		/// </summary>
		public bool isGPUThrottling(uint index) { return tsInfo_isGPUThrottling(self, index); }

		/// <summary>
		/// Mixes live native state with the owner field cached at construction, so the two Owner
		/// entries can differ. With "x8", a handle of 0x1A2B renders as 00001a2b, while longer
		/// 64-bit addresses print all their digits.
		/// </summary>
		public override string ToString()
		{
			return "Ixtevio.Info: Valid: " + tsInfo_isValidPtr(self).ToString() +
					"; Owner: " + tsInfo_isOwnerPtr(self).ToString() + "; Const: " + tsInfo_isConstPtr(self).ToString() +
					"; Count: " + tsInfo_getCountPtr(self).ToString() +
					"; Internal: 0x" + tsInfo_getInternalPtr(self).ToString("x8") +
					"; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner.ToString();

		}

		/// <summary>
		/// Lets an Info act as a condition: null gives false before any native call, and otherwise
		/// the native validity check decides.
		/// </summary>
		public static implicit operator bool(Info ptr) { return ptr != null && tsInfo_isValidPtr(ptr.getSelf()); }
	}

} // namespace Ixtevio
