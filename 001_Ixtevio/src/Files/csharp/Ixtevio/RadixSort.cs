/*
 * Wraps a native GPU radix sorter in a managed class whose methods each forward to a P/Invoke
 * entry in the native Ixtevio library through the HandleRef in self. Creation needs a Device, a
 * Mode or Flags, a PrefixScan, a size, a group count and a region count. Later dispatches run on a
 * Compute against one Buffer holding keys and data at given offsets. Each dispatch form also takes
 * a bit count, and the indirect forms a max_size. Getters expose the sorter's PrefixScan and its
 * data Buffer as new wrappers. The owner field decides whether the finalizer deletes the native
 * object.
 */
#pragma warning disable 108

namespace Ixtevio {

	/*
	 */
	public sealed class RadixSort {

		/*
		 */
		public struct DispatchParameters {
			/// <summary>
			/// Four 32-bit fields, one 16-byte value; keys_offset, data_offset and size share their
			/// names with the single-region dispatch arguments.
			/// </summary>
			public uint keys_offset;
			public uint data_offset;
			public uint size;
			/// <summary>
			/// Only pads the struct to four words; ToString skips it.
			/// </summary>
			public uint padding;
			/// <summary>
			/// Writes one line per field, each with a trailing newline; keys_offset 0, data_offset
			/// 4096, size 4096 prints three lines.
			/// </summary>
			public override string ToString() { string ret = ""; ret += string.Format("keys_offset: {0}\n", keys_offset); ret += string.Format("data_offset: {0}\n", data_offset); ret += string.Format("size: {0}\n", size); return ret; }
		};

		/*
		 */
		public enum Flags : uint {
			/// <summary>
			/// Bit values combined with | and passed to native code as a single uint by create,
			/// isCreated and each dispatch.
			/// </summary>
			None = 0,
			Single = 1,
			Multiple = 2,
			Indirect = 4,
			Order = 8,
			/// <summary>
			/// Tracing and Scratch are 16 and 32, bits beyond the four listed above.
			/// </summary>
			Tracing = 16,
			Scratch = 32,
			/// <summary>
			/// All is 1 | 2 | 4 | 8 = 15; it does not include Tracing (16) or Scratch (32), so
			/// those must be added with | when wanted.
			/// </summary>
			All = 15,
		};

		/*
		 */
		public enum Mode : uint {
			/// <summary>
			/// Ordinal values, not bits: Single is 0, so a Mode cannot be tested with a bitwise
			/// and.
			/// </summary>
			Single = 0,
			Multiple = 1,
			/// <summary>
			/// NumModes counts the two modes above and is not a mode to pass to create.
			/// </summary>
			NumModes = 2,
		};

		/*
		 */
		#region DLL Imports
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")]
		private static extern System.IntPtr tsRadixSort_new();
		
		/// <summary>
		/// Frees the native object; called here only from the finalizer, and only when owner is
		/// set.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsRadixSort_delete(System.Runtime.InteropServices.HandleRef self);
		
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsRadixSort_equalPtr(System.Runtime.InteropServices.HandleRef self, System.Runtime.InteropServices.HandleRef ptr);
		
		/// <summary>
		/// Used by the copy constructor, which always owns the returned pointer.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")]
		private static extern System.IntPtr tsRadixSort_copyPtr(System.Runtime.InteropServices.HandleRef self);
		
		/// <summary>
		/// Wrapped through the IntPtr constructor, so the clone's ownership comes from native code.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")]
		private static extern System.IntPtr tsRadixSort_clonePtr(System.Runtime.InteropServices.HandleRef self);
		
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsRadixSort_clearPtr(System.Runtime.InteropServices.HandleRef self);
		
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsRadixSort_destroyPtr(System.Runtime.InteropServices.HandleRef self);
		
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsRadixSort_acquirePtr(System.Runtime.InteropServices.HandleRef self);
		
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsRadixSort_unacquirePtr(System.Runtime.InteropServices.HandleRef self);
		
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsRadixSort_isValidPtr(System.Runtime.InteropServices.HandleRef self);
		
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsRadixSort_isOwnerPtr(System.Runtime.InteropServices.HandleRef self);
		
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsRadixSort_isConstPtr(System.Runtime.InteropServices.HandleRef self);
		
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")]
		private static extern uint tsRadixSort_getCountPtr(System.Runtime.InteropServices.HandleRef self);
		
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")]
		private static extern System.IntPtr tsRadixSort_getInternalPtr(System.Runtime.InteropServices.HandleRef self);
		
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsRadixSort_clear(System.Runtime.InteropServices.HandleRef self);
		
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsRadixSort_isCreated(System.Runtime.InteropServices.HandleRef self, Flags flags);
		
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")]
		private static extern uint tsRadixSort_getDataSize(System.Runtime.InteropServices.HandleRef self);
		
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")]
		private static extern uint tsRadixSort_getGroupSize(System.Runtime.InteropServices.HandleRef self);
		
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")]
		private static extern uint tsRadixSort_getSortElements(System.Runtime.InteropServices.HandleRef self);
		
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")]
		private static extern uint tsRadixSort_getUpdateElements(System.Runtime.InteropServices.HandleRef self);
		
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")]
		private static extern uint tsRadixSort_getMaxElements(System.Runtime.InteropServices.HandleRef self);
		
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")]
		private static extern uint tsRadixSort_getMaxRegions(System.Runtime.InteropServices.HandleRef self);
		
		/// <summary>
		/// Returns a raw pointer that getPrefixScan wraps in a new PrefixScan.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")]
		private static extern System.IntPtr tsRadixSort_getPrefixScan(System.Runtime.InteropServices.HandleRef self);
		
		/// <summary>
		/// Returns a raw pointer that getDataBuffer wraps in a new Buffer.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")]
		private static extern System.IntPtr tsRadixSort_getDataBuffer(System.Runtime.InteropServices.HandleRef self);
		
		/// <summary>
		/// async is an IntPtr passed by reference; create ignores any value written back.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsRadixSort_create_cDRSMPSuuuA(System.Runtime.InteropServices.HandleRef self, System.Runtime.InteropServices.HandleRef device, Mode mode, System.Runtime.InteropServices.HandleRef scan, uint size, uint groups, uint regions, ref System.IntPtr async);
		
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsRadixSort_create_cDRSFPSuuuA(System.Runtime.InteropServices.HandleRef self, System.Runtime.InteropServices.HandleRef device, Flags flags, System.Runtime.InteropServices.HandleRef scan, uint size, uint groups, uint regions, ref System.IntPtr async);
		
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsRadixSort_dispatch_CBuuuRSFu(System.Runtime.InteropServices.HandleRef self, System.Runtime.InteropServices.HandleRef compute, System.Runtime.InteropServices.HandleRef data, uint keys_offset, uint data_offset, uint size, Flags flags, uint bits);
		
		/// <summary>
		/// The three arrays reach native code as pointers without lengths, so no managed check ties
		/// them to count.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsRadixSort_dispatch_CBuupupupRSFu(System.Runtime.InteropServices.HandleRef self, System.Runtime.InteropServices.HandleRef compute, System.Runtime.InteropServices.HandleRef data, uint count, uint[] keys_offsets, uint[] data_offsets, uint[] sizes, Flags flags, uint bits);
		
		/// <summary>
		/// Compared with the bitonic sorter, each indirect entry adds bits and max_size after the
		/// flags.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsRadixSort_dispatchIndirect_CBBuRSFuu(System.Runtime.InteropServices.HandleRef self, System.Runtime.InteropServices.HandleRef compute, System.Runtime.InteropServices.HandleRef data, System.Runtime.InteropServices.HandleRef dispatch, uint offset, Flags flags, uint bits, uint max_size);
		
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsRadixSort_dispatchIndirect_CBuBuRSFuu(System.Runtime.InteropServices.HandleRef self, System.Runtime.InteropServices.HandleRef compute, System.Runtime.InteropServices.HandleRef data, uint count, System.Runtime.InteropServices.HandleRef dispatch, uint offset, Flags flags, uint bits, uint max_size);
		
		/// <summary>
		/// The count and dispatch Buffers each get their own offset.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsRadixSort_dispatchIndirect_CBBBuuRSFuu(System.Runtime.InteropServices.HandleRef self, System.Runtime.InteropServices.HandleRef compute, System.Runtime.InteropServices.HandleRef data, System.Runtime.InteropServices.HandleRef count, System.Runtime.InteropServices.HandleRef dispatch, uint count_offset, uint dispatch_offset, Flags flags, uint bits, uint max_size);
		#endregion

		/*
		 */
		private System.Runtime.InteropServices.HandleRef self;
		/// <summary>
		/// self pairs the native pointer with this wrapper so the collector keeps the wrapper alive
		/// during native calls; owner decides whether the finalizer deletes the pointer.
		/// </summary>
		private bool owner;

		/*
		 */
		public RadixSort() { self = new System.Runtime.InteropServices.HandleRef(this, tsRadixSort_new()); owner = true; }
		/// <summary>
		/// Asks native code to copy ptr's object and always owns the copy; a null ptr throws
		/// NullReferenceException first.
		/// </summary>
		public RadixSort(RadixSort ptr) { self = new System.Runtime.InteropServices.HandleRef(this, tsRadixSort_copyPtr(ptr.getSelf())); owner = true; }
		/// <summary>
		/// Adopts an existing pointer and asks native code whether it is owned, so the finalizer
		/// leaves a pointer reported as not owned untouched.
		/// </summary>
		public RadixSort(System.IntPtr ptr) { self = new System.Runtime.InteropServices.HandleRef(this, ptr); owner = tsRadixSort_isOwnerPtr(self); }
		/// <summary>
		/// With no Dispose in this class, the native delete happens only when the collector
		/// finalizes an owning wrapper.
		/// </summary>
		~RadixSort() { if (owner) tsRadixSort_delete(self); }
		
		/*
		 */
		public bool equalPtr(RadixSort ptr) { return tsRadixSort_equalPtr(self, ptr.getSelf()); }
		
		/*
		 */
		public RadixSort clonePtr() { return new RadixSort(tsRadixSort_clonePtr(self)); }
		/// <summary>
		/// Both act on the native pointer only and leave owner, which still governs the finalizer,
		/// unchanged.
		/// </summary>
		public void clearPtr() { tsRadixSort_clearPtr(self); }
		public void destroyPtr() { tsRadixSort_destroyPtr(self); }
		
		/*
		 */
		public void acquirePtr() { tsRadixSort_acquirePtr(self); }
		/// <summary>
		/// Forwarded with no managed bookkeeping; owner is not touched.
		/// </summary>
		public void unacquirePtr() { tsRadixSort_unacquirePtr(self); }
		
		/*
		 */
		public bool isValidPtr() { return tsRadixSort_isValidPtr(self); }
		/// <summary>
		/// Queries native code, so it can disagree with the owner field set at construction;
		/// ToString shows both values.
		/// </summary>
		public bool isOwnerPtr() { return tsRadixSort_isOwnerPtr(self); }
		public bool isConstPtr() { return tsRadixSort_isConstPtr(self); }
		public uint getCountPtr() { return tsRadixSort_getCountPtr(self); }
		/// <summary>
		/// Returns the raw internal pointer without wrapping it.
		/// </summary>
		public System.IntPtr getInternalPtr() { return tsRadixSort_getInternalPtr(self); }
		
		/*
		 */
		public System.Runtime.InteropServices.HandleRef getSelf() { return self; }
		/// <summary>
		/// Raw handle without the HandleRef; create reads an Async this way because the native
		/// signature takes an IntPtr by reference.
		/// </summary>
		public System.IntPtr getSelfPtr() { return self.Handle; }
		
		/*
		 */
		public void clear() { tsRadixSort_clear(self); }
		
		/*
		 */
		public bool isCreated(Flags flags) { return tsRadixSort_isCreated(self, flags); }
		
		/*
		 */
		public uint getDataSize() { return tsRadixSort_getDataSize(self); }
		/// <summary>
		/// These getters keep no managed cache; each call goes back to native code.
		/// </summary>
		public uint getGroupSize() { return tsRadixSort_getGroupSize(self); }
		public uint getSortElements() { return tsRadixSort_getSortElements(self); }
		public uint getUpdateElements() { return tsRadixSort_getUpdateElements(self); }
		public uint getMaxElements() { return tsRadixSort_getMaxElements(self); }
		public uint getMaxRegions() { return tsRadixSort_getMaxRegions(self); }
		/// <summary>
		/// Builds a new PrefixScan wrapper on every call around the pointer native code returns;
		/// its ownership rules are those of the PrefixScan IntPtr constructor.
		/// </summary>
		public PrefixScan getPrefixScan() { return new PrefixScan(tsRadixSort_getPrefixScan(self)); }
		/// <summary>
		/// Builds a new Buffer wrapper on every call, so two calls yield two distinct managed
		/// objects around the returned pointer.
		/// </summary>
		public Buffer getDataBuffer() { return new Buffer(tsRadixSort_getDataBuffer(self)); }
		/// <summary>
		/// scan is required and converted with getSelf, so a null scan throws in managed code;
		/// groups defaults to 256, regions to 1, and null async becomes IntPtr.Zero.
		/// </summary>
		public bool create(Device device, Mode mode, PrefixScan scan, uint size, uint groups = 256, uint regions = 1, in Async async = null) { System.IntPtr async_ptr = async != null ? async.getSelfPtr() : System.IntPtr.Zero; return tsRadixSort_create_cDRSMPSuuuA(self, device.getSelf(), mode, scan.getSelf(), size, groups, regions, ref async_ptr); }
		/// <summary>
		/// Same as the Mode overload but reaches the native entry taking Flags, so combinations
		/// such as Single | Tracing can be passed.
		/// </summary>
		public bool create(Device device, Flags flags, PrefixScan scan, uint size, uint groups = 256, uint regions = 1, in Async async = null) { System.IntPtr async_ptr = async != null ? async.getSelfPtr() : System.IntPtr.Zero; return tsRadixSort_create_cDRSFPSuuuA(self, device.getSelf(), flags, scan.getSelf(), size, groups, regions, ref async_ptr); }
		/// <summary>
		/// Sorts one region of size elements with keys at keys_offset and data at data_offset in
		/// the same Buffer; bits defaults to 32 and is passed to native code unchanged.
		/// </summary>
		public bool dispatch(Compute compute, Buffer data, uint keys_offset, uint data_offset, uint size, Flags flags = Flags.None, uint bits = 32) { return tsRadixSort_dispatch_CBuuuRSFu(self, compute.getSelf(), data.getSelf(), keys_offset, data_offset, size, flags, bits); }
		/// <summary>
		/// Entry i of keys_offsets, data_offsets and sizes describes region i for i below count, so
		/// with count 3 each array must hold at least three entries.
		/// </summary>
		public bool dispatch(Compute compute, Buffer data, uint count, uint[] keys_offsets, uint[] data_offsets, uint[] sizes, Flags flags = Flags.None, uint bits = 32) { return tsRadixSort_dispatch_CBuupupupRSFu(self, compute.getSelf(), data.getSelf(), count, keys_offsets, data_offsets, sizes, flags, bits); }
		/// <summary>
		/// Takes dispatch parameters from the dispatch Buffer at offset; max_size defaults to
		/// uint.MaxValue, 4294967295, the largest value the parameter can carry.
		/// </summary>
		public bool dispatchIndirect(Compute compute, Buffer data, Buffer dispatch, uint offset, Flags flags = Flags.None, uint bits = 32, uint max_size = uint.MaxValue) { return tsRadixSort_dispatchIndirect_CBBuRSFuu(self, compute.getSelf(), data.getSelf(), dispatch.getSelf(), offset, flags, bits, max_size); }
		/// <summary>
		/// Like the previous overload, but the region count is an argument rather than read from a
		/// Buffer.
		/// </summary>
		public bool dispatchIndirect(Compute compute, Buffer data, uint count, Buffer dispatch, uint offset, Flags flags = Flags.None, uint bits = 32, uint max_size = uint.MaxValue) { return tsRadixSort_dispatchIndirect_CBuBuRSFuu(self, compute.getSelf(), data.getSelf(), count, dispatch.getSelf(), offset, flags, bits, max_size); }
		/// <summary>
		/// Region count and parameters both come from Buffers, read at count_offset and
		/// dispatch_offset; bits and max_size keep the same defaults as the other indirect forms.
		/// </summary>
		public bool dispatchIndirect(Compute compute, Buffer data, Buffer count, Buffer dispatch, uint count_offset, uint dispatch_offset, Flags flags = Flags.None, uint bits = 32, uint max_size = uint.MaxValue) { return tsRadixSort_dispatchIndirect_CBBBuuRSFuu(self, compute.getSelf(), data.getSelf(), count.getSelf(), dispatch.getSelf(), count_offset, dispatch_offset, flags, bits, max_size); }

		/*
		 */
		public override string ToString() { return "Ixtevio.RadixSort: Valid: " + tsRadixSort_isValidPtr(self) + "; Owner: " + tsRadixSort_isOwnerPtr(self) + "; Const: " + tsRadixSort_isConstPtr(self) + "; Count: " + tsRadixSort_getCountPtr(self) + "; Internal: 0x" + tsRadixSort_getInternalPtr(self).ToString("x8") + "; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner; }
		/// <summary>
		/// Lets an instance stand in a condition: null gives false without a native call; otherwise
		/// the native validity check decides.
		/// </summary>
		public static implicit operator bool(RadixSort ptr) { return ptr != null ? tsRadixSort_isValidPtr(ptr.getSelf()) : false; }
	}
}
