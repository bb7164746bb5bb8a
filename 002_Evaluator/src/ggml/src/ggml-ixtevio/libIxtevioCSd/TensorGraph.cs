/*
 * Wraps a native tensor graph object from libIxtevioC_arm64d.dylib behind a managed handle, using
 * the same ownership scheme as the other wrappers: a HandleRef plus an owner flag that controls
 * deletion in the finalizer. create takes a Device with Flags and Masks that both default to All.
 * The dispatch overloads either run an Operation on a destination Tensor and up to three source
 * Tensors, or move data between a Tensor and a Texture, with or without a Region. Every method
 * forwards to one imported native function and returns its result unchanged, and the enums give
 * the bit values those functions receive.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixtevio {

/// <summary>
/// Holds only the native handle and ownership flag; Tensor, Region and Slice arguments are passed
/// by reference rather than as handles.
/// </summary>
public sealed class TensorGraph {

	// constructors
	public TensorGraph() { self = new HandleRef(this, tsTensorGraph_new()); owner = true; }
	/// <summary>
	/// The copied native pointer is always treated as owned; a null argument throws
	/// NullReferenceException at ptr.getSelf().
	/// </summary>
	public TensorGraph(TensorGraph ptr) { self = new HandleRef(this, tsTensorGraph_copyPtr(ptr.getSelf())); owner = true; }

	// internal constructors
	public TensorGraph(IntPtr ptr) { self = new HandleRef(this, ptr); owner = tsTensorGraph_isOwnerPtr(self); }
	/// <summary>
	/// Only owning wrappers delete the native object, and this runs whenever the GC finalizes the
	/// wrapper.
	/// </summary>
	~TensorGraph() { if(owner) tsTensorGraph_delete(self); }
	
	public bool equalPtr(TensorGraph ptr) { return tsTensorGraph_equalPtr(self, ptr.getSelf()); }
	/// <summary>
	/// Ownership of the clone comes from the native isOwnerPtr, because it is built through the
	/// IntPtr constructor.
	/// </summary>
	public TensorGraph clonePtr() { return new TensorGraph(tsTensorGraph_clonePtr(self)); }
	public void clearPtr() { tsTensorGraph_clearPtr(self); }
	public void destroyPtr() { tsTensorGraph_destroyPtr(self); }
	public void acquirePtr() { tsTensorGraph_acquirePtr(self); }
	public void unacquirePtr() { tsTensorGraph_unacquirePtr(self); }
	public bool isValidPtr() { return tsTensorGraph_isValidPtr(self); }
	public bool isOwnerPtr() { return tsTensorGraph_isOwnerPtr(self); }
	public bool isConstPtr() { return tsTensorGraph_isConstPtr(self); }
	public uint getCountPtr() { return tsTensorGraph_getCountPtr(self); }
	public IntPtr getInternalPtr() { return tsTensorGraph_getInternalPtr(self); }
	/// <summary>
	/// The HandleRef keeps this wrapper alive for the length of each native call, so the finalizer
	/// cannot free the object mid-call.
	/// </summary>
	public HandleRef getSelf() { return self; }
	public IntPtr getSelfPtr() { return self.Handle; }
	public void clear() { tsTensorGraph_clear(self); }
	/// <summary>
	/// Takes no arguments, unlike the Fourier transform wrapper, because create has no per-mode
	/// variants.
	/// </summary>
	public bool isCreated() { return tsTensorGraph_isCreated(self); }
	/// <summary>
	/// With the defaults, every Flags bit except SizeQuery and every operation mask bit are
	/// requested; a null async is sent as IntPtr.Zero by reference to a local, so a value written
	/// back is not returned to the caller.
	/// </summary>
	public bool create(Device device, TensorGraph.Flags flags = TensorGraph.Flags.All, TensorGraph.Masks masks = TensorGraph.Masks.All, in Async async = null) { IntPtr async_self = async != null ? async.getSelfPtr() : IntPtr.Zero; return tsTensorGraph_create(self, device.getSelf(), flags, masks, ref async_self); }
	/// <summary>
	/// Overload with no source Tensor; the destination is passed read-only with in, while the
	/// overloads below pass it with ref so the native side can write into the caller's variable.
	/// </summary>
	public bool dispatch(Compute compute, TensorGraph.Operation op, in Tensor dest, TensorGraph.Flags flags = TensorGraph.Flags.None) { return tsTensorGraph_dispatch_cCTGOcTTGF(self, compute.getSelf(), op, dest, flags); }
	/// <summary>
	/// One source Tensor; dispatch flags default to None.
	/// </summary>
	public bool dispatch(Compute compute, TensorGraph.Operation op, ref Tensor dest, in Tensor src_0, TensorGraph.Flags flags = TensorGraph.Flags.None) { return tsTensorGraph_dispatch_cCTGOTcTTGF(self, compute.getSelf(), op, ref dest, src_0, flags); }
	/// <summary>
	/// Two source Tensors, passed read-only.
	/// </summary>
	public bool dispatch(Compute compute, TensorGraph.Operation op, ref Tensor dest, in Tensor src_0, in Tensor src_1, TensorGraph.Flags flags = TensorGraph.Flags.None) { return tsTensorGraph_dispatch_cCTGOTcTcTTGF(self, compute.getSelf(), op, ref dest, src_0, src_1, flags); }
	/// <summary>
	/// Three source Tensors, the most any overload accepts.
	/// </summary>
	public bool dispatch(Compute compute, TensorGraph.Operation op, ref Tensor dest, in Tensor src_0, in Tensor src_1, in Tensor src_2, TensorGraph.Flags flags = TensorGraph.Flags.None) { return tsTensorGraph_dispatch_cCTGOTcTcTcTTGF(self, compute.getSelf(), op, ref dest, src_0, src_1, src_2, flags); }
	/// <summary>
	/// Tensor destination filled from a Texture source, limited to a Region within the given Slice.
	/// </summary>
	public bool dispatch(Compute compute, in Tensor dest, Texture src, in Region region, in Slice slice) { return tsTensorGraph_dispatch_cCcTTcRcS(self, compute.getSelf(), dest, src.getSelf(), region, slice); }
	/// <summary>
	/// Same direction as above, without a Region.
	/// </summary>
	public bool dispatch(Compute compute, in Tensor dest, Texture src, in Slice slice) { return tsTensorGraph_dispatch_cCcTTcS(self, compute.getSelf(), dest, src.getSelf(), slice); }
	/// <summary>
	/// Texture destination filled from a Tensor source, limited to a Region.
	/// </summary>
	public bool dispatch(Compute compute, Texture dest, in Tensor src, in Region region, in Slice slice) { return tsTensorGraph_dispatch_cCTcTcRcS(self, compute.getSelf(), dest.getSelf(), src, region, slice); }
	/// <summary>
	/// Same direction as above, without a Region.
	/// </summary>
	public bool dispatch(Compute compute, Texture dest, in Tensor src, in Slice slice) { return tsTensorGraph_dispatch_cCTcTcS(self, compute.getSelf(), dest.getSelf(), src, slice); }

	// to string
	public override string ToString() { return "Ixtevio.TensorGraph: Valid: " + tsTensorGraph_isValidPtr(self) + "; Owner: " + tsTensorGraph_isOwnerPtr(self) + "; Const: " + tsTensorGraph_isConstPtr(self) + "; Count: " + tsTensorGraph_getCountPtr(self) + "; Internal: 0x" + tsTensorGraph_getInternalPtr(self).ToString("x8") + "; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner; }

	// implicit bool
	public static implicit operator bool(TensorGraph ptr) { return ptr != null && tsTensorGraph_isValidPtr(ptr.getSelf()); }


	/// <summary>
	/// Bit flags that can be OR-ed; the last six entries are precomputed groups of the single bits.
	/// </summary>
	public enum Flags : uint {
		None = 0,
		/// <summary>
		/// Not part of All, so it must be set explicitly.
		/// </summary>
		SizeQuery = 1,
		FormatRf32 = 2,
		FormatRf16 = 4,
		Transpose = 8,
		WrapClamp = 16,
		WrapRepeat = 32,
		ReadScale = 64,
		ReadBias = 128,
		Convert = 256,
		Kernel = 512,
		GELU = 1024,
		ReLU = 2048,
		SiLU = 4096,
		Sigm = 8192,
		Tanh = 16384,
		Sin = 32768,
		Cos = 65536,
		Exp = 131072,
		/// <summary>
		/// 6 = 2|4, both format bits.
		/// </summary>
		Format = 6,
		/// <summary>
		/// 48 = 16|32.
		/// </summary>
		Wrap = 48,
		/// <summary>
		/// 192 = 64|128.
		/// </summary>
		Read = 192,
		/// <summary>
		/// 7168 = 1024|2048|4096.
		/// </summary>
		Unit = 7168,
		/// <summary>
		/// 253952 = 8192+16384+32768+65536+131072, the five bits from Sigm to Exp.
		/// </summary>
		Math = 253952,
		/// <summary>
		/// 262142 = 2^18 - 2, every single bit from 2 up to 131072, which leaves out SizeQuery.
		/// </summary>
		All = 262142,
	};

	/// <summary>
	/// Each mask is 1 shifted by the matching Operation value, e.g. MaskMatMul = 32 = 1&lt;&lt;5
	/// and Operation.MatMul = 5.
	/// </summary>
	public enum Masks : uint {
		MaskNone = 0,
		MaskClear = 1,
		MaskRange = 2,
		MaskCopy = 4,
		MaskCat = 8,
		MaskTranspose = 16,
		MaskMatMul = 32,
		MaskMul = 64,
		MaskMad = 128,
		MaskDiv = 256,
		MaskAdd = 512,
		MaskConv = 1024,
		MaskDeConv = 2048,
		MaskBatchNorm = 4096,
		MaskBatchMad = 8192,
		MaskSoftMin = 16384,
		MaskSoftMax = 32768,
		MaskMaxPool = 65536,
		MaskAvgPool = 131072,
		MaskGELU = 262144,
		MaskReLU = 524288,
		MaskSiLU = 1048576,
		MaskSigm = 2097152,
		MaskTanh = 4194304,
		MaskSin = 8388608,
		MaskCos = 16777216,
		MaskExp = 33554432,
		/// <summary>
		/// 67108863 = 2^26 - 1, covering all 26 operation bits from MaskClear to MaskExp.
		/// </summary>
		All = 67108863,
	};

	/// <summary>
	/// Sequential operation index; its value sets the bit position of the matching Masks entry.
	/// </summary>
	public enum Operation : uint {
		Clear = 0,
		Range = 1,
		Copy = 2,
		Cat = 3,
		Transpose = 4,
		MatMul = 5,
		Mul = 6,
		Mad = 7,
		Div = 8,
		Add = 9,
		Conv = 10,
		DeConv = 11,
		BatchNorm = 12,
		BatchMad = 13,
		SoftMin = 14,
		SoftMax = 15,
		MaxPool = 16,
		AvgPool = 17,
		GELU = 18,
		ReLU = 19,
		SiLU = 20,
		Sigm = 21,
		Tanh = 22,
		Sin = 23,
		Cos = 24,
		Exp = 25,
		/// <summary>
		/// Count of operations, not a usable operation, and equal to the number of mask bits in
		/// Masks.All.
		/// </summary>
		NumOperations = 26,
	};


	/// <summary>
	/// Every import binds by exact entry name; bool results use the default 4-byte Boolean
	/// marshalling.
	/// </summary>
	[DllImport("libIxtevioC_arm64d.dylib")] private static extern IntPtr		tsTensorGraph_new();
	[DllImport("libIxtevioC_arm64d.dylib")] private static extern void		tsTensorGraph_delete(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")] private static extern bool		tsTensorGraph_equalPtr(HandleRef self, HandleRef ptr);
	[DllImport("libIxtevioC_arm64d.dylib")] private static extern IntPtr		tsTensorGraph_copyPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")] private static extern IntPtr		tsTensorGraph_clonePtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")] private static extern void		tsTensorGraph_clearPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")] private static extern void		tsTensorGraph_destroyPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")] private static extern void		tsTensorGraph_acquirePtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")] private static extern void		tsTensorGraph_unacquirePtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")] private static extern bool		tsTensorGraph_isValidPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")] private static extern bool		tsTensorGraph_isOwnerPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")] private static extern bool		tsTensorGraph_isConstPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")] private static extern UInt32		tsTensorGraph_getCountPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")] private static extern IntPtr		tsTensorGraph_getInternalPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")] private static extern void		tsTensorGraph_clear(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")] private static extern bool		tsTensorGraph_isCreated(HandleRef self);
	/// <summary>
	/// The async pointer is passed by reference, which is why create copies it into a local first.
	/// </summary>
	[DllImport("libIxtevioC_arm64d.dylib")] private static extern bool		tsTensorGraph_create(HandleRef self, HandleRef device, TensorGraph.Flags flags, TensorGraph.Masks masks, ref IntPtr async);
	[DllImport("libIxtevioC_arm64d.dylib")] private static extern bool		tsTensorGraph_dispatch_cCTGOcTTGF(HandleRef self, HandleRef compute, TensorGraph.Operation op, in Tensor dest, TensorGraph.Flags flags);
	/// <summary>
	/// ref on dest matches the public overload, so writes made by the native side reach the
	/// caller's Tensor variable.
	/// </summary>
	[DllImport("libIxtevioC_arm64d.dylib")] private static extern bool		tsTensorGraph_dispatch_cCTGOTcTTGF(HandleRef self, HandleRef compute, TensorGraph.Operation op, ref Tensor dest, in Tensor src_0, TensorGraph.Flags flags);
	[DllImport("libIxtevioC_arm64d.dylib")] private static extern bool		tsTensorGraph_dispatch_cCTGOTcTcTTGF(HandleRef self, HandleRef compute, TensorGraph.Operation op, ref Tensor dest, in Tensor src_0, in Tensor src_1, TensorGraph.Flags flags);
	[DllImport("libIxtevioC_arm64d.dylib")] private static extern bool		tsTensorGraph_dispatch_cCTGOTcTcTcTTGF(HandleRef self, HandleRef compute, TensorGraph.Operation op, ref Tensor dest, in Tensor src_0, in Tensor src_1, in Tensor src_2, TensorGraph.Flags flags);
	[DllImport("libIxtevioC_arm64d.dylib")] private static extern bool		tsTensorGraph_dispatch_cCcTTcRcS(HandleRef self, HandleRef compute, in Tensor dest, HandleRef src, in Region region, in Slice slice);
	[DllImport("libIxtevioC_arm64d.dylib")] private static extern bool		tsTensorGraph_dispatch_cCcTTcS(HandleRef self, HandleRef compute, in Tensor dest, HandleRef src, in Slice slice);
	[DllImport("libIxtevioC_arm64d.dylib")] private static extern bool		tsTensorGraph_dispatch_cCTcTcRcS(HandleRef self, HandleRef compute, HandleRef dest, in Tensor src, in Region region, in Slice slice);
	[DllImport("libIxtevioC_arm64d.dylib")] private static extern bool		tsTensorGraph_dispatch_cCTcTcS(HandleRef self, HandleRef compute, HandleRef dest, in Tensor src, in Slice slice);

	/// <summary>
	/// Native handle sent as the first argument of every call.
	/// </summary>
	HandleRef self;
	/// <summary>
	/// Fixed at construction; only the finalizer and ToString read it.
	/// </summary>
	bool owner;
}

}
