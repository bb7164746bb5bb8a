/*
 * Wraps a native bitonic sort object and forwards its operations through P/Invoke. Each
 * constructor creates, copies or adopts a native pointer and stores it in self. The owner flag
 * stored with it decides whether the finalizer deletes that pointer. A caller first runs create
 * with a device and a mode or flag set, then calls dispatch or dispatchIndirect against a compute
 * object and a data buffer. Each of these returns the native success result. The pointer queries
 * pass their answers through unchanged.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixtevio {
	public sealed class BitonicSort {

		/// <summary>
		/// Native pointer paired with this wrapper; HandleRef keeps the wrapper reachable until
		/// each native call that receives it returns.
		/// </summary>
		HandleRef self;
		/// <summary>
		/// When true, the finalizer deletes the native object. It is true for objects created or
		/// copied here, and is taken from the native side for adopted pointers.
		/// </summary>
		bool owner;

		/* c interface methods
		 */
		[DllImport("libIxtevioC_arm64d.dylib")]
		static extern IntPtr tsBitonicSort_new();

		[DllImport("libIxtevioC_arm64d.dylib")]
		static extern void tsBitonicSort_delete(HandleRef self);

		[DllImport("libIxtevioC_arm64d.dylib")]
		static extern bool tsBitonicSort_equalPtr(HandleRef self, HandleRef ptr);

		[DllImport("libIxtevioC_arm64d.dylib")]
		static extern IntPtr tsBitonicSort_copyPtr(HandleRef self);

		[DllImport("libIxtevioC_arm64d.dylib")]
		static extern IntPtr tsBitonicSort_clonePtr(HandleRef self);

		[DllImport("libIxtevioC_arm64d.dylib")]
		static extern void tsBitonicSort_clearPtr(HandleRef self);

		[DllImport("libIxtevioC_arm64d.dylib")]
		static extern void tsBitonicSort_destroyPtr(HandleRef self);

		[DllImport("libIxtevioC_arm64d.dylib")]
		static extern void tsBitonicSort_acquirePtr(HandleRef self);

		[DllImport("libIxtevioC_arm64d.dylib")]
		static extern void tsBitonicSort_unacquirePtr(HandleRef self);

		[DllImport("libIxtevioC_arm64d.dylib")]
		static extern bool tsBitonicSort_isValidPtr(HandleRef self);

		[DllImport("libIxtevioC_arm64d.dylib")]
		static extern bool tsBitonicSort_isOwnerPtr(HandleRef self);

		[DllImport("libIxtevioC_arm64d.dylib")]
		static extern bool tsBitonicSort_isConstPtr(HandleRef self);

		[DllImport("libIxtevioC_arm64d.dylib")]
		static extern uint tsBitonicSort_getCountPtr(HandleRef self);

		[DllImport("libIxtevioC_arm64d.dylib")]
		static extern IntPtr tsBitonicSort_getInternalPtr(HandleRef self);

		[DllImport("libIxtevioC_arm64d.dylib")]
		static extern void tsBitonicSort_clear(HandleRef self);

		[DllImport("libIxtevioC_arm64d.dylib")]
		static extern bool tsBitonicSort_isCreated(HandleRef self, Flags flags);

		[DllImport("libIxtevioC_arm64d.dylib")]
		static extern uint tsBitonicSort_getDataSize(HandleRef self);

		[DllImport("libIxtevioC_arm64d.dylib")]
		static extern uint tsBitonicSort_getGroupSize(HandleRef self);

		[DllImport("libIxtevioC_arm64d.dylib")]
		static extern uint tsBitonicSort_getSortElements(HandleRef self);

		[DllImport("libIxtevioC_arm64d.dylib")]
		static extern uint tsBitonicSort_getMaxRegions(HandleRef self);

		[DllImport("libIxtevioC_arm64d.dylib")]
		static extern bool tsBitonicSort_create_cDBSMuuuA(HandleRef self, HandleRef device, Mode mode, uint size, uint groups, uint regions, ref IntPtr @async);

		[DllImport("libIxtevioC_arm64d.dylib")]
		static extern bool tsBitonicSort_create_cDBSFuuuA(HandleRef self, HandleRef device, Flags flags, uint size, uint groups, uint regions, ref IntPtr @async);

		[DllImport("libIxtevioC_arm64d.dylib")]
		static extern bool tsBitonicSort_dispatch_CBuuuBSF(HandleRef self, HandleRef compute, HandleRef data, uint keys_offset, uint data_offset, uint size, Flags flags);

		/// <summary>
		/// The arrays are marshaled as pointers to their first uint. count is passed separately and
		/// is not compared with the array lengths here.
		/// </summary>
		[DllImport("libIxtevioC_arm64d.dylib")]
		static extern bool tsBitonicSort_dispatch_CBuupupupBSF(HandleRef self, HandleRef compute, HandleRef data, uint count, uint[] keys_offsets, uint[] data_offsets, uint[] sizes, Flags flags);

		[DllImport("libIxtevioC_arm64d.dylib")]
		static extern bool tsBitonicSort_dispatchIndirect_CBBuBSF(HandleRef self, HandleRef compute, HandleRef data, HandleRef dispatch, uint offset, Flags flags);

		[DllImport("libIxtevioC_arm64d.dylib")]
		static extern bool tsBitonicSort_dispatchIndirect_CBuBuBSF(HandleRef self, HandleRef compute, HandleRef data, uint count, HandleRef dispatch, uint offset, Flags flags);

		[DllImport("libIxtevioC_arm64d.dylib")]
		static extern bool tsBitonicSort_dispatchIndirect_CBBBuuBSF(HandleRef self, HandleRef compute, HandleRef data, HandleRef count, HandleRef dispatch, uint count_offset, uint dispatch_offset, Flags flags);


		/* Dispatch parameters
		 */
		public struct DispatchParameters {

			/// <summary>
			/// Four uint fields in declaration order make 16 bytes. padding only fills out that
			/// size and is left out of ToString.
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

		/* Bitonic sort modes (uint)
		 */
		public enum Mode : uint {
			/// <summary>
			/// NumModes equals the number of modes declared above it, 2.
			/// </summary>
			Single = 0,
			Multiple = 1,
			NumModes = 2,
		};

		/* Bitonic sort flags (uint)
		 */
		public enum Flags : uint {
			/// <summary>
			/// Bit values meant to be combined with |. All is 0xf, which is 1|2|4|8, the union of
			/// the four flags below.
			/// </summary>
			None = 0,
			Single = 1 << 0,
			Multiple = 1 << 1,
			Indirect = 1 << 2,
			Order = 1 << 3,
			All = 0xf,
		};


		/* Constructors/Operator
		 */
		public BitonicSort() {
			// Creates a fresh native object that this wrapper owns and will delete when finalized.
			self = new HandleRef(this, tsBitonicSort_new());
			owner = true;
		}

		public BitonicSort(BitonicSort ptr) {
			// Copies through the native copy call. A null ptr throws NullReferenceException at
			// getSelf before anything is created.
			self = new HandleRef(this, tsBitonicSort_copyPtr(ptr.getSelf()));
			owner = true;
		}

		public BitonicSort(IntPtr ptr) {
			self = new HandleRef(this, ptr);
			// Adopts an existing pointer and asks the native side for ownership, so a non-owning
			// pointer is never deleted by this wrapper.
			owner = tsBitonicSort_isOwnerPtr(self);
		}

		~BitonicSort() {
			// Runs on the finalizer thread; non-owning wrappers leave the native object untouched.
			if(owner) tsBitonicSort_delete(self);
		}


		/* Ptr methods
		 */
		public bool equalPtr(BitonicSort ptr) {
			// A null argument throws NullReferenceException before the native comparison runs.
			return tsBitonicSort_equalPtr(self, ptr.getSelf());
		}

		public BitonicSort clonePtr() {
			// The clone goes through the IntPtr constructor, so whether the new wrapper deletes it
			// depends on what isOwnerPtr reports for the cloned pointer.
			return new BitonicSort(tsBitonicSort_clonePtr(self));
		}

		public void clearPtr() {
			tsBitonicSort_clearPtr(self);
		}

		public void destroyPtr() {
			tsBitonicSort_destroyPtr(self);
		}

		public void acquirePtr() {
			tsBitonicSort_acquirePtr(self);
		}

		public void unacquirePtr() {
			tsBitonicSort_unacquirePtr(self);
		}

		public bool isValidPtr() {
			return tsBitonicSort_isValidPtr(self);
		}

		public bool isOwnerPtr() {
			return tsBitonicSort_isOwnerPtr(self);
		}

		public bool isConstPtr() {
			return tsBitonicSort_isConstPtr(self);
		}

		public uint getCountPtr() {
			return tsBitonicSort_getCountPtr(self);
		}

		public IntPtr getInternalPtr() {
			return tsBitonicSort_getInternalPtr(self);
		}

		public HandleRef getSelf() {
			return self;
		}

		public IntPtr getSelfPtr() {
			// Returns the raw pointer without the reachability guarantee that HandleRef gives.
			return self.Handle;
		}


		/* Reset methods
		 */
		public void clear() {
			tsBitonicSort_clear(self);
		}


		/* Common methods
		 */
		public bool isCreated(Flags flags) {
			return tsBitonicSort_isCreated(self, flags);
		}

		public uint getDataSize() {
			return tsBitonicSort_getDataSize(self);
		}

		public uint getGroupSize() {
			return tsBitonicSort_getGroupSize(self);
		}

		public uint getSortElements() {
			return tsBitonicSort_getSortElements(self);
		}

		public uint getMaxRegions() {
			return tsBitonicSort_getMaxRegions(self);
		}

		/// <summary>
		/// groups defaults to 256 and regions to 1. A null device throws NullReferenceException
		/// before the native call.
		/// </summary>
		public bool create(Device device, Mode mode, uint size, uint groups = 256, uint regions = 1, in Async @async = null) {
			// A null async becomes IntPtr.Zero. The pointer is passed by reference from a local,
			// so anything the native call writes back stays in that local and never reaches the
			// Async object.
			IntPtr a = @async != null ? @async.getSelfPtr() : IntPtr.Zero;
			return tsBitonicSort_create_cDBSMuuuA(self, device.getSelf(), mode, size, groups, regions, ref a);
		}

		public bool create(Device device, Flags flags, uint size, uint groups = 256, uint regions = 1, in Async @async = null) {
			IntPtr a = @async != null ? @async.getSelfPtr() : IntPtr.Zero;
			return tsBitonicSort_create_cDBSFuuuA(self, device.getSelf(), flags, size, groups, regions, ref a);
		}

		/// <summary>
		/// Sorts one region inside data, described by keys_offset, data_offset and size. It returns
		/// false when the native call reports failure.
		/// </summary>
		public bool dispatch(Compute compute, Buffer data, uint keys_offset, uint data_offset, uint size, Flags flags = Flags.None) {
			return tsBitonicSort_dispatch_CBuuuBSF(self, compute.getSelf(), data.getSelf(), keys_offset, data_offset, size, flags);
		}

		public bool dispatch(Compute compute, Buffer data, uint count, uint[] keys_offsets, uint[] data_offsets, uint[] sizes, Flags flags = Flags.None) {
			return tsBitonicSort_dispatch_CBuupupupBSF(self, compute.getSelf(), data.getSelf(), count, keys_offsets, data_offsets, sizes, flags);
		}

		/// <summary>
		/// No offsets or size are passed here; the native call receives the dispatch buffer and a
		/// byte position in it instead.
		/// </summary>
		public bool dispatchIndirect(Compute compute, Buffer data, Buffer dispatch, uint offset, Flags flags = Flags.None) {
			return tsBitonicSort_dispatchIndirect_CBBuBSF(self, compute.getSelf(), data.getSelf(), dispatch.getSelf(), offset, flags);
		}

		/// <summary>
		/// The region count is a plain argument here, while the per-region records come from the
		/// dispatch buffer at offset.
		/// </summary>
		public bool dispatchIndirect(Compute compute, Buffer data, uint count, Buffer dispatch, uint offset, Flags flags = Flags.None) {
			return tsBitonicSort_dispatchIndirect_CBuBuBSF(self, compute.getSelf(), data.getSelf(), count, dispatch.getSelf(), offset, flags);
		}

		/// <summary>
		/// Both the region count and the dispatch records are read from buffers, at count_offset
		/// and dispatch_offset respectively.
		/// </summary>
		public bool dispatchIndirect(Compute compute, Buffer data, Buffer count, Buffer dispatch, uint count_offset, uint dispatch_offset, Flags flags = Flags.None) {
			return tsBitonicSort_dispatchIndirect_CBBBuuBSF(self, compute.getSelf(), data.getSelf(), count.getSelf(), dispatch.getSelf(), count_offset, dispatch_offset, flags);
		}


		/* ToString/Cast operator
		 */
		public override string ToString() {
			// Makes six native queries. The first Owner value comes from the native side and the
			// last from the managed field, so the two can differ. "x8" pads to eight hex digits
			// but prints every digit of a wider pointer.
			return "Ixtevio.BitonicSort: Valid: " + tsBitonicSort_isValidPtr(self) + "; Owner: " + tsBitonicSort_isOwnerPtr(self) + "; Const: " + tsBitonicSort_isConstPtr(self) + "; Count: " + tsBitonicSort_getCountPtr(self) + "; Internal: 0x" + tsBitonicSort_getInternalPtr(self).ToString("x8") + "; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner;
		}

		public static implicit operator bool(BitonicSort ptr) {
			// A null reference converts to false; otherwise the native validity check decides.
			return ptr != null && tsBitonicSort_isValidPtr(ptr.getSelf());
		}
	}
}
