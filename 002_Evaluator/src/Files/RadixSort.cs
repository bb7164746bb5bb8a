/*
 * Wraps a native radix sort object and forwards its operations through P/Invoke. Like the bitonic
 * wrapper, it tracks the pointer in self and uses owner to decide whether the finalizer deletes
 * it. Unlike that wrapper, create needs a PrefixScan. Every dispatch also takes a bits count, and
 * the indirect forms add max_size. getPrefixScan and getDataBuffer hand out new wrappers around
 * pointers the native object returns. Each create or dispatch call returns the native success
 * result.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixtevio {
	public sealed class RadixSort {

		/// <summary>
		/// Native pointer held together with this wrapper, so the wrapper stays reachable for the
		/// length of each native call that uses it.
		/// </summary>
		HandleRef self;
		/// <summary>
		/// Read by the finalizer to decide whether to delete the native object. It is true for
		/// objects made here and native-reported for adopted pointers.
		/// </summary>
		bool owner;

		/* c interface methods
		 */
		[DllImport("libIxtevioC_arm64d.dylib")]
		static extern IntPtr tsRadixSort_new();

		[DllImport("libIxtevioC_arm64d.dylib")]
		static extern void tsRadixSort_delete(HandleRef self);

		[DllImport("libIxtevioC_arm64d.dylib")]
		static extern bool tsRadixSort_equalPtr(HandleRef self, HandleRef ptr);

		[DllImport("libIxtevioC_arm64d.dylib")]
		static extern IntPtr tsRadixSort_copyPtr(HandleRef self);

		[DllImport("libIxtevioC_arm64d.dylib")]
		static extern IntPtr tsRadixSort_clonePtr(HandleRef self);

		[DllImport("libIxtevioC_arm64d.dylib")]
		static extern void tsRadixSort_clearPtr(HandleRef self);

		[DllImport("libIxtevioC_arm64d.dylib")]
		static extern void tsRadixSort_destroyPtr(HandleRef self);

		[DllImport("libIxtevioC_arm64d.dylib")]
		static extern void tsRadixSort_acquirePtr(HandleRef self);

		[DllImport("libIxtevioC_arm64d.dylib")]
		static extern void tsRadixSort_unacquirePtr(HandleRef self);

		[DllImport("libIxtevioC_arm64d.dylib")]
		static extern bool tsRadixSort_isValidPtr(HandleRef self);

		[DllImport("libIxtevioC_arm64d.dylib")]
		static extern bool tsRadixSort_isOwnerPtr(HandleRef self);

		[DllImport("libIxtevioC_arm64d.dylib")]
		static extern bool tsRadixSort_isConstPtr(HandleRef self);

		[DllImport("libIxtevioC_arm64d.dylib")]
		static extern uint tsRadixSort_getCountPtr(HandleRef self);

		[DllImport("libIxtevioC_arm64d.dylib")]
		static extern IntPtr tsRadixSort_getInternalPtr(HandleRef self);

		[DllImport("libIxtevioC_arm64d.dylib")]
		static extern void tsRadixSort_clear(HandleRef self);

		[DllImport("libIxtevioC_arm64d.dylib")]
		static extern bool tsRadixSort_isCreated(HandleRef self, Flags flags);

		[DllImport("libIxtevioC_arm64d.dylib")]
		static extern uint tsRadixSort_getDataSize(HandleRef self);

		[DllImport("libIxtevioC_arm64d.dylib")]
		static extern uint tsRadixSort_getGroupSize(HandleRef self);

		[DllImport("libIxtevioC_arm64d.dylib")]
		static extern uint tsRadixSort_getSortElements(HandleRef self);

		[DllImport("libIxtevioC_arm64d.dylib")]
		static extern uint tsRadixSort_getUpdateElements(HandleRef self);

		[DllImport("libIxtevioC_arm64d.dylib")]
		static extern uint tsRadixSort_getMaxElements(HandleRef self);

		[DllImport("libIxtevioC_arm64d.dylib")]
		static extern uint tsRadixSort_getMaxRegions(HandleRef self);

		[DllImport("libIxtevioC_arm64d.dylib")]
		static extern IntPtr tsRadixSort_getPrefixScan(HandleRef self);

		[DllImport("libIxtevioC_arm64d.dylib")]
		static extern IntPtr tsRadixSort_getDataBuffer(HandleRef self);

		[DllImport("libIxtevioC_arm64d.dylib")]
		static extern bool tsRadixSort_create_cDRSMPSuuuA(HandleRef self, HandleRef device, Mode mode, HandleRef scan, uint size, uint groups, uint regions, ref IntPtr @async);

		[DllImport("libIxtevioC_arm64d.dylib")]
		static extern bool tsRadixSort_create_cDRSFPSuuuA(HandleRef self, HandleRef device, Flags flags, HandleRef scan, uint size, uint groups, uint regions, ref IntPtr @async);

		[DllImport("libIxtevioC_arm64d.dylib")]
		static extern bool tsRadixSort_dispatch_CBuuuRSFu(HandleRef self, HandleRef compute, HandleRef data, uint keys_offset, uint data_offset, uint size, Flags flags, uint bits);

		/// <summary>
		/// count travels apart from the three arrays, which are marshaled as uint pointers. Their
		/// lengths are not checked against count here.
		/// </summary>
		[DllImport("libIxtevioC_arm64d.dylib")]
		static extern bool tsRadixSort_dispatch_CBuupupupRSFu(HandleRef self, HandleRef compute, HandleRef data, uint count, uint[] keys_offsets, uint[] data_offsets, uint[] sizes, Flags flags, uint bits);

		[DllImport("libIxtevioC_arm64d.dylib")]
		static extern bool tsRadixSort_dispatchIndirect_CBBuRSFuu(HandleRef self, HandleRef compute, HandleRef data, HandleRef dispatch, uint offset, Flags flags, uint bits, uint max_size);

		[DllImport("libIxtevioC_arm64d.dylib")]
		static extern bool tsRadixSort_dispatchIndirect_CBuBuRSFuu(HandleRef self, HandleRef compute, HandleRef data, uint count, HandleRef dispatch, uint offset, Flags flags, uint bits, uint max_size);

		[DllImport("libIxtevioC_arm64d.dylib")]
		static extern bool tsRadixSort_dispatchIndirect_CBBBuuRSFuu(HandleRef self, HandleRef compute, HandleRef data, HandleRef count, HandleRef dispatch, uint count_offset, uint dispatch_offset, Flags flags, uint bits, uint max_size);


		/* Dispatch parameters
		 */
		public struct DispatchParameters {

			/// <summary>
			/// Four uints in declaration order, 16 bytes in all. padding only rounds out the record
			/// and is not printed by ToString.
			/// </summary>
			public uint keys_offset;
			public uint data_offset;
			public uint size;
			public uint padding;

			public override string ToString() {
				string str = "";
				str += String.Format("keys_offset: {0}\n", keys_offset);
				str += String.Format("data_offset: {0}\n", data_offset);
				str += String.Format("size: {0}\n", size);
				return str;
			}
		};

		/* Radix sort modes (uint)
		 */
		public enum Mode : uint {
			/// <summary>
			/// NumModes equals the number of modes above it, 2.
			/// </summary>
			Single = 0,
			Multiple = 1,
			NumModes = 2,
		};

		/* Radix sort flags (uint)
		 */
		public enum Flags : uint {
			/// <summary>
			/// All is 0xf = 1|2|4|8, which covers Single, Multiple, Indirect and Order only.
			/// Tracing (16) and Scratch (32) lie outside All and must be OR-ed in separately.
			/// </summary>
			None = 0,
			Single = 1 << 0,
			Multiple = 1 << 1,
			Indirect = 1 << 2,
			Order = 1 << 3,
			Tracing = 1 << 4,
			Scratch = 1 << 5,
			All = 0xf,
		};


		/* Constructors/Operator
		 */
		public RadixSort() {
			// Allocates a new native object that this wrapper owns.
			self = new HandleRef(this, tsRadixSort_new());
			owner = true;
		}

		public RadixSort(RadixSort ptr) {
			// Copies through the native copy call; passing null throws NullReferenceException at
			// getSelf.
			self = new HandleRef(this, tsRadixSort_copyPtr(ptr.getSelf()));
			owner = true;
		}

		public RadixSort(IntPtr ptr) {
			self = new HandleRef(this, ptr);
			// Ownership of an adopted pointer is whatever the native side reports. A wrapper that
			// does not own it never deletes it.
			owner = tsRadixSort_isOwnerPtr(self);
		}

		~RadixSort() {
			// Called by the garbage collector's finalizer thread; nothing is released unless owner
			// is true.
			if(owner) tsRadixSort_delete(self);
		}


		/* Ptr methods
		 */
		public bool equalPtr(RadixSort ptr) {
			// A null argument throws NullReferenceException.
			return tsRadixSort_equalPtr(self, ptr.getSelf());
		}

		public RadixSort clonePtr() {
			// The cloned pointer enters through the IntPtr constructor, so its deletion depends on
			// the native ownership answer.
			return new RadixSort(tsRadixSort_clonePtr(self));
		}

		public void clearPtr() {
			tsRadixSort_clearPtr(self);
		}

		public void destroyPtr() {
			tsRadixSort_destroyPtr(self);
		}

		public void acquirePtr() {
			tsRadixSort_acquirePtr(self);
		}

		public void unacquirePtr() {
			tsRadixSort_unacquirePtr(self);
		}

		public bool isValidPtr() {
			return tsRadixSort_isValidPtr(self);
		}

		public bool isOwnerPtr() {
			return tsRadixSort_isOwnerPtr(self);
		}

		public bool isConstPtr() {
			return tsRadixSort_isConstPtr(self);
		}

		public uint getCountPtr() {
			return tsRadixSort_getCountPtr(self);
		}

		public IntPtr getInternalPtr() {
			return tsRadixSort_getInternalPtr(self);
		}

		public HandleRef getSelf() {
			return self;
		}

		public IntPtr getSelfPtr() {
			// Raw pointer value, without the lifetime pairing HandleRef provides.
			return self.Handle;
		}


		/* Reset methods
		 */
		public void clear() {
			tsRadixSort_clear(self);
		}


		/* Common methods
		 */
		public bool isCreated(Flags flags) {
			return tsRadixSort_isCreated(self, flags);
		}

		public uint getDataSize() {
			return tsRadixSort_getDataSize(self);
		}

		public uint getGroupSize() {
			return tsRadixSort_getGroupSize(self);
		}

		public uint getSortElements() {
			return tsRadixSort_getSortElements(self);
		}

		public uint getUpdateElements() {
			return tsRadixSort_getUpdateElements(self);
		}

		public uint getMaxElements() {
			return tsRadixSort_getMaxElements(self);
		}

		public uint getMaxRegions() {
			return tsRadixSort_getMaxRegions(self);
		}

		public PrefixScan getPrefixScan() {
			// Builds a new PrefixScan wrapper on every call, so two calls yield distinct managed
			// objects around the native pointer.
			return new PrefixScan(tsRadixSort_getPrefixScan(self));
		}

		public Buffer getDataBuffer() {
			// Each call wraps the returned pointer in a new Buffer object, so results of separate
			// calls are never reference-equal.
			return new Buffer(tsRadixSort_getDataBuffer(self));
		}

		/// <summary>
		/// The scan is passed by handle, so a null scan or device throws NullReferenceException
		/// before the native call. groups defaults to 256 and regions to 1.
		/// </summary>
		public bool create(Device device, Mode mode, PrefixScan scan, uint size, uint groups = 256, uint regions = 1, in Async @async = null) {
			// A null async is sent as IntPtr.Zero through a local passed by reference. A value the
			// native call writes back is not copied to the Async object.
			IntPtr a = @async != null ? @async.getSelfPtr() : IntPtr.Zero;
			return tsRadixSort_create_cDRSMPSuuuA(self, device.getSelf(), mode, scan.getSelf(), size, groups, regions, ref a);
		}

		public bool create(Device device, Flags flags, PrefixScan scan, uint size, uint groups = 256, uint regions = 1, in Async @async = null) {
			IntPtr a = @async != null ? @async.getSelfPtr() : IntPtr.Zero;
			return tsRadixSort_create_cDRSFPSuuuA(self, device.getSelf(), flags, scan.getSelf(), size, groups, regions, ref a);
		}

		/// <summary>
		/// Sorts the single region at keys_offset and data_offset of size elements. bits defaults
		/// to 32 and is handed unchanged to the native sort.
		/// </summary>
		public bool dispatch(Compute compute, Buffer data, uint keys_offset, uint data_offset, uint size, Flags flags = Flags.None, uint bits = 32) {
			return tsRadixSort_dispatch_CBuuuRSFu(self, compute.getSelf(), data.getSelf(), keys_offset, data_offset, size, flags, bits);
		}

		public bool dispatch(Compute compute, Buffer data, uint count, uint[] keys_offsets, uint[] data_offsets, uint[] sizes, Flags flags = Flags.None, uint bits = 32) {
			return tsRadixSort_dispatch_CBuupupupRSFu(self, compute.getSelf(), data.getSelf(), count, keys_offsets, data_offsets, sizes, flags, bits);
		}

		/// <summary>
		/// max_size defaults to 0xffffffff (uint.MaxValue) and travels with the dispatch buffer and
		/// offset to the native call.
		/// </summary>
		public bool dispatchIndirect(Compute compute, Buffer data, Buffer dispatch, uint offset, Flags flags = Flags.None, uint bits = 32, uint max_size = 0xffffffff) {
			return tsRadixSort_dispatchIndirect_CBBuRSFuu(self, compute.getSelf(), data.getSelf(), dispatch.getSelf(), offset, flags, bits, max_size);
		}

		public bool dispatchIndirect(Compute compute, Buffer data, uint count, Buffer dispatch, uint offset, Flags flags = Flags.None, uint bits = 32, uint max_size = 0xffffffff) {
			return tsRadixSort_dispatchIndirect_CBuBuRSFuu(self, compute.getSelf(), data.getSelf(), count, dispatch.getSelf(), offset, flags, bits, max_size);
		}

		/// <summary>
		/// The count buffer at count_offset and the dispatch buffer at dispatch_offset both feed
		/// the native call, along with bits and max_size.
		/// </summary>
		public bool dispatchIndirect(Compute compute, Buffer data, Buffer count, Buffer dispatch, uint count_offset, uint dispatch_offset, Flags flags = Flags.None, uint bits = 32, uint max_size = 0xffffffff) {
			return tsRadixSort_dispatchIndirect_CBBBuuRSFuu(self, compute.getSelf(), data.getSelf(), count.getSelf(), dispatch.getSelf(), count_offset, dispatch_offset, flags, bits, max_size);
		}


		/* ToString/Cast operator
		 */
		public override string ToString() {
			// Calls the native side five times for the report. The first Owner value is native and
			// the last is the managed field, so a mismatch between them is visible here.
			return "Ixtevio.RadixSort: Valid: " + tsRadixSort_isValidPtr(self) + "; Owner: " + tsRadixSort_isOwnerPtr(self) + "; Const: " + tsRadixSort_isConstPtr(self) + "; Count: " + tsRadixSort_getCountPtr(self) + "; Internal: 0x" + tsRadixSort_getInternalPtr(self).ToString("x8") + "; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner;
		}

		public static implicit operator bool(RadixSort ptr) {
			// Converts null to false without touching native code; otherwise the result is the
			// native validity check.
			return ptr != null && tsRadixSort_isValidPtr(ptr.getSelf());
		}
	}
}
