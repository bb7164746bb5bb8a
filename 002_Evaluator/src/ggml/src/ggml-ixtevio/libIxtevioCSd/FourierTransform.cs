/*
 * Wraps a native Fourier transform object from libIxtevioC_arm64d.dylib behind a managed handle.
 * Each public method passes the stored self handle and its arguments to one imported entry point
 * and returns the native result unchanged. create takes a Device and either a single Mode or a
 * Flags set together with a width and height. dispatch takes a Compute and runs an Operation from
 * a source Texture into a destination Texture, with optional slices. The owner field, set when the
 * wrapper is built, decides whether the finalizer frees the native object.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixtevio {

/// <summary>
/// Sealed wrapper whose state is just the native handle and the ownership flag; all real work
/// happens in native code.
/// </summary>
public sealed class FourierTransform {

	// constructors
	public FourierTransform() { self = new HandleRef(this, tsFourierTransform_new()); owner = true; }
	/// <summary>
	/// Wraps the pointer returned by the native copyPtr and always marks it as owned, so this
	/// wrapper frees it when finalized; a null argument throws NullReferenceException at
	/// ptr.getSelf().
	/// </summary>
	public FourierTransform(FourierTransform ptr) { self = new HandleRef(this, tsFourierTransform_copyPtr(ptr.getSelf())); owner = true; }

	// internal constructors
	public FourierTransform(IntPtr ptr) { self = new HandleRef(this, ptr); owner = tsFourierTransform_isOwnerPtr(self); }
	/// <summary>
	/// Frees the native object only when this wrapper owns it, so wrappers around borrowed pointers
	/// never delete them; this runs on the finalizer thread whenever the GC collects the wrapper.
	/// </summary>
	~FourierTransform() { if(owner) tsFourierTransform_delete(self); }
	
	/// <summary>
	/// Compares the two native handles through the library; a null argument throws before the call.
	/// </summary>
	public bool equalPtr(FourierTransform ptr) { return tsFourierTransform_equalPtr(self, ptr.getSelf()); }
	/// <summary>
	/// The clone goes through the IntPtr constructor, so whether it owns its pointer is whatever
	/// the native isOwnerPtr reports, not forced to true.
	/// </summary>
	public FourierTransform clonePtr() { return new FourierTransform(tsFourierTransform_clonePtr(self)); }
	public void clearPtr() { tsFourierTransform_clearPtr(self); }
	public void destroyPtr() { tsFourierTransform_destroyPtr(self); }
	public void acquirePtr() { tsFourierTransform_acquirePtr(self); }
	public void unacquirePtr() { tsFourierTransform_unacquirePtr(self); }
	public bool isValidPtr() { return tsFourierTransform_isValidPtr(self); }
	public bool isOwnerPtr() { return tsFourierTransform_isOwnerPtr(self); }
	public bool isConstPtr() { return tsFourierTransform_isConstPtr(self); }
	public uint getCountPtr() { return tsFourierTransform_getCountPtr(self); }
	public IntPtr getInternalPtr() { return tsFourierTransform_getInternalPtr(self); }
	/// <summary>
	/// Passing the HandleRef keeps this wrapper reachable until the native call returns, so the
	/// finalizer cannot delete the object during the call.
	/// </summary>
	public HandleRef getSelf() { return self; }
	/// <summary>
	/// Raw pointer without the HandleRef keep-alive; the caller must keep the wrapper alive while
	/// the pointer is in use.
	/// </summary>
	public IntPtr getSelfPtr() { return self.Handle; }
	public void clear() { tsFourierTransform_clear(self); }
	/// <summary>
	/// Queries a single Mode.
	/// </summary>
	public bool isCreated(FourierTransform.Mode mode) { return tsFourierTransform_isCreated_cFTM(self, mode); }
	/// <summary>
	/// Queries by Flags, which can combine several formats such as Interleaved.
	/// </summary>
	public bool isCreated(FourierTransform.Flags flags) { return tsFourierTransform_isCreated_cFTF(self, flags); }
	public uint getMaxWidth() { return tsFourierTransform_getMaxWidth(self); }
	public uint getMaxHeight() { return tsFourierTransform_getMaxHeight(self); }
	
	/// <summary>
	/// A null async becomes IntPtr.Zero; async_self is passed by ref to a local copy, so anything
	/// the native side writes back is dropped and the caller's Async is left unchanged.
	/// </summary>
	public bool create(Device device, FourierTransform.Mode mode, uint width, uint height, in Async async = null) { IntPtr async_self = async != null ? async.getSelfPtr() : IntPtr.Zero; return tsFourierTransform_create_cDFTMuuA(self, device.getSelf(), mode, width, height, ref async_self); }
	public bool create(Device device, FourierTransform.Flags flags, uint width, uint height, in Async async = null) { IntPtr async_self = async != null ? async.getSelfPtr() : IntPtr.Zero; return tsFourierTransform_create_cDFTFuuA(self, device.getSelf(), flags, width, height, ref async_self); }
	/// <summary>
	/// Overload that takes both a destination and a source slice; the two overloads below take
	/// fewer slices.
	/// </summary>
	public bool dispatch(Compute compute, FourierTransform.Mode mode, FourierTransform.Operation op, Texture dest, Texture src, in Slice dest_slice, in Slice src_slice) { return tsFourierTransform_dispatch_cCFTMFTOTTcScS(self, compute.getSelf(), mode, op, dest.getSelf(), src.getSelf(), dest_slice, src_slice); }
	public bool dispatch(Compute compute, FourierTransform.Mode mode, FourierTransform.Operation op, Texture dest, Texture src, in Slice src_slice) { return tsFourierTransform_dispatch_cCFTMFTOTTcS(self, compute.getSelf(), mode, op, dest.getSelf(), src.getSelf(), src_slice); }
	public bool dispatch(Compute compute, FourierTransform.Mode mode, FourierTransform.Operation op, Texture dest, Texture src) { return tsFourierTransform_dispatch_cCFTMFTOTT(self, compute.getSelf(), mode, op, dest.getSelf(), src.getSelf()); }

	// to string
	public override string ToString() { return "Ixtevio.FourierTransform: Valid: " + tsFourierTransform_isValidPtr(self) + "; Owner: " + tsFourierTransform_isOwnerPtr(self) + "; Const: " + tsFourierTransform_isConstPtr(self) + "; Count: " + tsFourierTransform_getCountPtr(self) + "; Internal: 0x" + tsFourierTransform_getInternalPtr(self).ToString("x8") + "; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner; }

	// implicit bool
	public static implicit operator bool(FourierTransform ptr) { return ptr != null && tsFourierTransform_isValidPtr(ptr.getSelf()); }


	/// <summary>
	/// One bit per format, so values can be OR-ed; the last four entries are precomputed groups of
	/// those bits.
	/// </summary>
	public enum Flags : uint {
		None = 0,
		Rf16i = 1,
		Rf32i = 2,
		RGf16i = 4,
		RGf32i = 8,
		RGBf16c = 16,
		RGBf21c = 32,
		RGBf16p = 64,
		RGBf32p = 128,
		/// <summary>
		/// 15 = 1|2|4|8, the four formats whose names end in i.
		/// </summary>
		Interleaved = 15,
		/// <summary>
		/// 48 = 16|32.
		/// </summary>
		Complex = 48,
		/// <summary>
		/// 192 = 64|128.
		/// </summary>
		Planar = 192,
		/// <summary>
		/// 255 sets all eight format bits.
		/// </summary>
		All = 255,
	};

	/// <summary>
	/// Sequential index of a single format; Mode n matches the Flags bit 1&lt;&lt;n of the same
	/// name, e.g. RGBf16p is 6 here and 64 = 1&lt;&lt;6 in Flags.
	/// </summary>
	public enum Mode : uint {
		Rf16i = 0,
		Rf32i = 1,
		RGf16i = 2,
		RGf32i = 3,
		RGBf16c = 4,
		RGBf21c = 5,
		RGBf16p = 6,
		RGBf32p = 7,
		/// <summary>
		/// Count of the modes above, not a usable mode.
		/// </summary>
		NumModes = 8,
	};

	public enum Operation : uint {
		ForwardCtoC = 0,
		BackwardCtoC = 1,
		ForwardRtoC = 2,
		BackwardCtoR = 3,
		/// <summary>
		/// Count of operations, not a usable operation.
		/// </summary>
		NumOperations = 4,
	};


	/// <summary>
	/// All imports bind by exact entry name; bool results use the default 4-byte Boolean
	/// marshalling.
	/// </summary>
	[DllImport("libIxtevioC_arm64d.dylib")] private static extern IntPtr		tsFourierTransform_new();
	[DllImport("libIxtevioC_arm64d.dylib")] private static extern void		tsFourierTransform_delete(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")] private static extern bool		tsFourierTransform_equalPtr(HandleRef self, HandleRef ptr);
	[DllImport("libIxtevioC_arm64d.dylib")] private static extern IntPtr		tsFourierTransform_copyPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")] private static extern IntPtr		tsFourierTransform_clonePtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")] private static extern void		tsFourierTransform_clearPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")] private static extern void		tsFourierTransform_destroyPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")] private static extern void		tsFourierTransform_acquirePtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")] private static extern void		tsFourierTransform_unacquirePtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")] private static extern bool		tsFourierTransform_isValidPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")] private static extern bool		tsFourierTransform_isOwnerPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")] private static extern bool		tsFourierTransform_isConstPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")] private static extern UInt32		tsFourierTransform_getCountPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")] private static extern IntPtr		tsFourierTransform_getInternalPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")] private static extern void		tsFourierTransform_clear(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")] private static extern bool		tsFourierTransform_isCreated_cFTM(HandleRef self, FourierTransform.Mode mode);
	[DllImport("libIxtevioC_arm64d.dylib")] private static extern bool		tsFourierTransform_isCreated_cFTF(HandleRef self, FourierTransform.Flags flags);
	[DllImport("libIxtevioC_arm64d.dylib")] private static extern UInt32		tsFourierTransform_getMaxWidth(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")] private static extern UInt32		tsFourierTransform_getMaxHeight(HandleRef self);
	/// <summary>
	/// The async pointer travels by reference, matching the local async_self that create builds.
	/// </summary>
	[DllImport("libIxtevioC_arm64d.dylib")] private static extern bool		tsFourierTransform_create_cDFTMuuA(HandleRef self, HandleRef device, FourierTransform.Mode mode, UInt32 width, UInt32 height, ref IntPtr async);
	[DllImport("libIxtevioC_arm64d.dylib")] private static extern bool		tsFourierTransform_create_cDFTFuuA(HandleRef self, HandleRef device, FourierTransform.Flags flags, UInt32 width, UInt32 height, ref IntPtr async);
	[DllImport("libIxtevioC_arm64d.dylib")] private static extern bool		tsFourierTransform_dispatch_cCFTMFTOTTcScS(HandleRef self, HandleRef compute, FourierTransform.Mode mode, FourierTransform.Operation op, HandleRef dest, HandleRef src, in Slice dest_slice, in Slice src_slice);
	[DllImport("libIxtevioC_arm64d.dylib")] private static extern bool		tsFourierTransform_dispatch_cCFTMFTOTTcS(HandleRef self, HandleRef compute, FourierTransform.Mode mode, FourierTransform.Operation op, HandleRef dest, HandleRef src, in Slice src_slice);
	[DllImport("libIxtevioC_arm64d.dylib")] private static extern bool		tsFourierTransform_dispatch_cCFTMFTOTT(HandleRef self, HandleRef compute, FourierTransform.Mode mode, FourierTransform.Operation op, HandleRef dest, HandleRef src);

	/// <summary>
	/// Native handle paired with this wrapper; every call sends it as the first argument.
	/// </summary>
	HandleRef self;
	/// <summary>
	/// Set once at construction and read only by the finalizer and ToString.
	/// </summary>
	bool owner;
}

}
