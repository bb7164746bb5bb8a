/*
 * Wraps a native GPU bitonic sorter in a managed class whose methods each forward to a P/Invoke
 * entry in the native Ixtevio library, passing the HandleRef held in self. An instance is first
 * created on a Device with a Mode or Flags, a size, a group count and a region count. It is then
 * dispatched on a Compute against one Buffer holding both keys and data at given offsets. Dispatch
 * takes one region, several regions given as parallel arrays, or parameters read from Buffers. The
 * owner field decides whether the finalizer deletes the native object.
 */
#pragma warning disable 108

namespace Ixtevio {

	/*
	 */
	public sealed class BitonicSort {

		/*
		 */
		public struct DispatchParameters {
			/// <summary>
			/// Four 32-bit fields, so one value spans 16 bytes; keys_offset, data_offset and size
			/// carry the same names as the arguments of the single-region dispatch.
			/// </summary>
			public uint keys_offset;
			public uint data_offset;
			public uint size;
			/// <summary>
			/// Only pads the struct to four words; ToString leaves it out.
			/// </summary>
			public uint padding;
			/// <summary>
			/// Prints one field per line, each ending in a newline; keys_offset 0, data_offset
			/// 1024, size 1024 gives three lines and no padding line.
			/// </summary>
			public override string ToString() { string ret = ""; ret += string.Format("keys_offset: {0}\n", keys_offset); ret += string.Format("data_offset: {0}\n", data_offset); ret += string.Format("size: {0}\n", size); return ret; }
		};

		/*
		 */
		public enum Flags : uint {
			/// <summary>
			/// Bit values meant to be combined with |; isCreated, create and every dispatch pass
			/// them to native code as one uint.
			/// </summary>
			None = 0,
			Single = 1,
			Multiple = 2,
			Indirect = 4,
			Order = 8,
			/// <summary>
			/// All is 1 | 2 | 4 | 8 = 15, the union of the four bits above.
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
			/// NumModes counts the two modes above it and is not itself a mode to pass to create.
			/// </summary>
			NumModes = 2,
		};

		/*
		 */
		#region DLL Imports
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")]
		private static extern System.IntPtr tsBitonicSort_new();
		
		/// <summary>
		/// Frees the native object; in this class it is called only from the finalizer, and only
		/// when owner is set.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsBitonicSort_delete(System.Runtime.InteropServices.HandleRef self);
		
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsBitonicSort_equalPtr(System.Runtime.InteropServices.HandleRef self, System.Runtime.InteropServices.HandleRef ptr);
		
		/// <summary>
		/// Used by the copy constructor, whose wrapper always claims ownership of the returned
		/// pointer.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")]
		private static extern System.IntPtr tsBitonicSort_copyPtr(System.Runtime.InteropServices.HandleRef self);
		
		/// <summary>
		/// Its result is wrapped through the IntPtr constructor, so ownership of the clone is read
		/// back from native code.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")]
		private static extern System.IntPtr tsBitonicSort_clonePtr(System.Runtime.InteropServices.HandleRef self);
		
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsBitonicSort_clearPtr(System.Runtime.InteropServices.HandleRef self);
		
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsBitonicSort_destroyPtr(System.Runtime.InteropServices.HandleRef self);
		
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsBitonicSort_acquirePtr(System.Runtime.InteropServices.HandleRef self);
		
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsBitonicSort_unacquirePtr(System.Runtime.InteropServices.HandleRef self);
		
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsBitonicSort_isValidPtr(System.Runtime.InteropServices.HandleRef self);
		
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsBitonicSort_isOwnerPtr(System.Runtime.InteropServices.HandleRef self);
		
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsBitonicSort_isConstPtr(System.Runtime.InteropServices.HandleRef self);
		
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")]
		private static extern uint tsBitonicSort_getCountPtr(System.Runtime.InteropServices.HandleRef self);
		
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")]
		private static extern System.IntPtr tsBitonicSort_getInternalPtr(System.Runtime.InteropServices.HandleRef self);
		
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsBitonicSort_clear(System.Runtime.InteropServices.HandleRef self);
		
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsBitonicSort_isCreated(System.Runtime.InteropServices.HandleRef self, Flags flags);
		
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")]
		private static extern uint tsBitonicSort_getDataSize(System.Runtime.InteropServices.HandleRef self);
		
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")]
		private static extern uint tsBitonicSort_getGroupSize(System.Runtime.InteropServices.HandleRef self);
		
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")]
		private static extern uint tsBitonicSort_getSortElements(System.Runtime.InteropServices.HandleRef self);
		
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")]
		private static extern uint tsBitonicSort_getMaxRegions(System.Runtime.InteropServices.HandleRef self);
		
		/// <summary>
		/// async is an IntPtr passed by reference, so native code can write to it; create discards
		/// whatever it writes.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsBitonicSort_create_cDBSMuuuA(System.Runtime.InteropServices.HandleRef self, System.Runtime.InteropServices.HandleRef device, Mode mode, uint size, uint groups, uint regions, ref System.IntPtr async);
		
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsBitonicSort_create_cDBSFuuuA(System.Runtime.InteropServices.HandleRef self, System.Runtime.InteropServices.HandleRef device, Flags flags, uint size, uint groups, uint regions, ref System.IntPtr async);
		
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsBitonicSort_dispatch_CBuuuBSF(System.Runtime.InteropServices.HandleRef self, System.Runtime.InteropServices.HandleRef compute, System.Runtime.InteropServices.HandleRef data, uint keys_offset, uint data_offset, uint size, Flags flags);
		
		/// <summary>
		/// The three arrays are marshaled as pointers without their lengths, so nothing in managed
		/// code checks them against count.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsBitonicSort_dispatch_CBuupupupBSF(System.Runtime.InteropServices.HandleRef self, System.Runtime.InteropServices.HandleRef compute, System.Runtime.InteropServices.HandleRef data, uint count, uint[] keys_offsets, uint[] data_offsets, uint[] sizes, Flags flags);
		
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsBitonicSort_dispatchIndirect_CBBuBSF(System.Runtime.InteropServices.HandleRef self, System.Runtime.InteropServices.HandleRef compute, System.Runtime.InteropServices.HandleRef data, System.Runtime.InteropServices.HandleRef dispatch, uint offset, Flags flags);
		
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsBitonicSort_dispatchIndirect_CBuBuBSF(System.Runtime.InteropServices.HandleRef self, System.Runtime.InteropServices.HandleRef compute, System.Runtime.InteropServices.HandleRef data, uint count, System.Runtime.InteropServices.HandleRef dispatch, uint offset, Flags flags);
		
		/// <summary>
		/// The count Buffer and the dispatch Buffer each get their own offset.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsBitonicSort_dispatchIndirect_CBBBuuBSF(System.Runtime.InteropServices.HandleRef self, System.Runtime.InteropServices.HandleRef compute, System.Runtime.InteropServices.HandleRef data, System.Runtime.InteropServices.HandleRef count, System.Runtime.InteropServices.HandleRef dispatch, uint count_offset, uint dispatch_offset, Flags flags);
		#endregion

		/*
		 */
		private System.Runtime.InteropServices.HandleRef self;
		/// <summary>
		/// self pairs the native pointer with this wrapper, so the garbage collector keeps the
		/// wrapper alive during each native call; owner records whether the finalizer deletes that
		/// pointer.
		/// </summary>
		private bool owner;

		/*
		 */
		public BitonicSort() { self = new System.Runtime.InteropServices.HandleRef(this, tsBitonicSort_new()); owner = true; }
		/// <summary>
		/// Asks native code to copy ptr's object and always owns the copy; a null ptr throws
		/// NullReferenceException before any native call.
		/// </summary>
		public BitonicSort(BitonicSort ptr) { self = new System.Runtime.InteropServices.HandleRef(this, tsBitonicSort_copyPtr(ptr.getSelf())); owner = true; }
		/// <summary>
		/// Adopts an existing native pointer and reads ownership back from native code instead of
		/// assuming it, so a pointer reported as not owned is left alone by the finalizer.
		/// </summary>
		public BitonicSort(System.IntPtr ptr) { self = new System.Runtime.InteropServices.HandleRef(this, ptr); owner = tsBitonicSort_isOwnerPtr(self); }
		/// <summary>
		/// The class has no Dispose, so the native delete happens only when the garbage collector
		/// finalizes an owning wrapper.
		/// </summary>
		~BitonicSort() { if (owner) tsBitonicSort_delete(self); }
		
		/*
		 */
		public bool equalPtr(BitonicSort ptr) { return tsBitonicSort_equalPtr(self, ptr.getSelf()); }
		
		/*
		 */
		public BitonicSort clonePtr() { return new BitonicSort(tsBitonicSort_clonePtr(self)); }
		/// <summary>
		/// clearPtr and destroyPtr act on the native pointer only; neither changes owner, which
		/// still governs the finalizer.
		/// </summary>
		public void clearPtr() { tsBitonicSort_clearPtr(self); }
		public void destroyPtr() { tsBitonicSort_destroyPtr(self); }
		
		/*
		 */
		public void acquirePtr() { tsBitonicSort_acquirePtr(self); }
		/// <summary>
		/// Forwarded with no managed bookkeeping; neither call changes the owner field.
		/// </summary>
		public void unacquirePtr() { tsBitonicSort_unacquirePtr(self); }
		
		/*
		 */
		public bool isValidPtr() { return tsBitonicSort_isValidPtr(self); }
		/// <summary>
		/// Asks native code, so the answer can differ from the owner field fixed at construction;
		/// ToString prints both.
		/// </summary>
		public bool isOwnerPtr() { return tsBitonicSort_isOwnerPtr(self); }
		public bool isConstPtr() { return tsBitonicSort_isConstPtr(self); }
		public uint getCountPtr() { return tsBitonicSort_getCountPtr(self); }
		/// <summary>
		/// Returns the internal pointer as a raw IntPtr without wrapping it in any managed type.
		/// </summary>
		public System.IntPtr getInternalPtr() { return tsBitonicSort_getInternalPtr(self); }
		
		/*
		 */
		public System.Runtime.InteropServices.HandleRef getSelf() { return self; }
		/// <summary>
		/// Raw handle without the HandleRef; create reads an Async this way because the native
		/// signature takes a plain IntPtr by reference.
		/// </summary>
		public System.IntPtr getSelfPtr() { return self.Handle; }
		
		/*
		 */
		public void clear() { tsBitonicSort_clear(self); }
		
		/*
		 */
		public bool isCreated(Flags flags) { return tsBitonicSort_isCreated(self, flags); }
		
		/*
		 */
		public uint getDataSize() { return tsBitonicSort_getDataSize(self); }
		/// <summary>
		/// These getters hold no managed cache; each call queries native code again.
		/// </summary>
		public uint getGroupSize() { return tsBitonicSort_getGroupSize(self); }
		public uint getSortElements() { return tsBitonicSort_getSortElements(self); }
		public uint getMaxRegions() { return tsBitonicSort_getMaxRegions(self); }
		/// <summary>
		/// async is optional and null becomes IntPtr.Zero; groups defaults to 256 and regions to 1,
		/// and the returned bool is the native result of creation.
		/// </summary>
		public bool create(Device device, Mode mode, uint size, uint groups = 256, uint regions = 1, in Async async = null) { System.IntPtr async_ptr = async != null ? async.getSelfPtr() : System.IntPtr.Zero; return tsBitonicSort_create_cDBSMuuuA(self, device.getSelf(), mode, size, groups, regions, ref async_ptr); }
		/// <summary>
		/// Same as the Mode overload but calls the native entry that takes Flags, so combined bits
		/// such as Single | Indirect can be passed.
		/// </summary>
		public bool create(Device device, Flags flags, uint size, uint groups = 256, uint regions = 1, in Async async = null) { System.IntPtr async_ptr = async != null ? async.getSelfPtr() : System.IntPtr.Zero; return tsBitonicSort_create_cDBSFuuuA(self, device.getSelf(), flags, size, groups, regions, ref async_ptr); }
		/// <summary>
		/// Sorts one region of size elements, with keys at keys_offset and data at data_offset in
		/// the same data Buffer; a null compute or data throws NullReferenceException before the
		/// native call.
		/// </summary>
		public bool dispatch(Compute compute, Buffer data, uint keys_offset, uint data_offset, uint size, Flags flags = Flags.None) { return tsBitonicSort_dispatch_CBuuuBSF(self, compute.getSelf(), data.getSelf(), keys_offset, data_offset, size, flags); }
		/// <summary>
		/// Entry i of keys_offsets, data_offsets and sizes describes region i for i below count;
		/// count 2 with sizes {512, 256} describes two regions, so each array must hold at least
		/// count entries.
		/// </summary>
		public bool dispatch(Compute compute, Buffer data, uint count, uint[] keys_offsets, uint[] data_offsets, uint[] sizes, Flags flags = Flags.None) { return tsBitonicSort_dispatch_CBuupupupBSF(self, compute.getSelf(), data.getSelf(), count, keys_offsets, data_offsets, sizes, flags); }
		/// <summary>
		/// Takes the dispatch parameters from the dispatch Buffer at offset instead of from
		/// arguments.
		/// </summary>
		public bool dispatchIndirect(Compute compute, Buffer data, Buffer dispatch, uint offset, Flags flags = Flags.None) { return tsBitonicSort_dispatchIndirect_CBBuBSF(self, compute.getSelf(), data.getSelf(), dispatch.getSelf(), offset, flags); }
		/// <summary>
		/// Like the previous overload, but the region count is given directly as an argument.
		/// </summary>
		public bool dispatchIndirect(Compute compute, Buffer data, uint count, Buffer dispatch, uint offset, Flags flags = Flags.None) { return tsBitonicSort_dispatchIndirect_CBuBuBSF(self, compute.getSelf(), data.getSelf(), count, dispatch.getSelf(), offset, flags); }
		/// <summary>
		/// Both the region count and the parameters come from Buffers, read at count_offset and
		/// dispatch_offset respectively.
		/// </summary>
		public bool dispatchIndirect(Compute compute, Buffer data, Buffer count, Buffer dispatch, uint count_offset, uint dispatch_offset, Flags flags = Flags.None) { return tsBitonicSort_dispatchIndirect_CBBBuuBSF(self, compute.getSelf(), data.getSelf(), count.getSelf(), dispatch.getSelf(), count_offset, dispatch_offset, flags); }

		/*
		 */
		public override string ToString() { return "Ixtevio.BitonicSort: Valid: " + tsBitonicSort_isValidPtr(self) + "; Owner: " + tsBitonicSort_isOwnerPtr(self) + "; Const: " + tsBitonicSort_isConstPtr(self) + "; Count: " + tsBitonicSort_getCountPtr(self) + "; Internal: 0x" + tsBitonicSort_getInternalPtr(self).ToString("x8") + "; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner; }
		/// <summary>
		/// Lets an instance stand in a condition: null gives false without a native call; otherwise
		/// the native validity check decides.
		/// </summary>
		public static implicit operator bool(BitonicSort ptr) { return ptr != null ? tsBitonicSort_isValidPtr(ptr.getSelf()) : false; }
	}
}
