/*
 * Wraps a native JPEG decoder object from the Ixtevio C library. Two static load calls fill an
 * Image from a name or a Stream for a chosen Mode and pass a Size by reference. Instance methods,
 * used after create on a Device, either load straight into a new Texture or record compute passes
 * from a source Texture to a destination Texture, with dispatchYUV as a parallel family of
 * overloads. Each method forwards to one DllImport entry point using the native pointer in self,
 * which is the wrapper's only state. The owner flag set at construction decides whether the
 * finalizer deletes that native object.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixtevio {

public sealed class DecoderJPEG {

	#region Imports

	/// <summary>
	/// All exports use Cdecl from one library. isYUV and both load exports take no self handle, so
	/// they work without an instance.
	/// </summary>
	[DllImport("libIxtevioC_arm64d.dylib", CallingConvention = CallingConvention.Cdecl)] static extern IntPtr tsDecoderJPEG_new();
	[DllImport("libIxtevioC_arm64d.dylib", CallingConvention = CallingConvention.Cdecl)] static extern void tsDecoderJPEG_delete(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", CallingConvention = CallingConvention.Cdecl)] static extern bool tsDecoderJPEG_equalPtr(HandleRef self, HandleRef ptr);
	[DllImport("libIxtevioC_arm64d.dylib", CallingConvention = CallingConvention.Cdecl)] static extern IntPtr tsDecoderJPEG_copyPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", CallingConvention = CallingConvention.Cdecl)] static extern IntPtr tsDecoderJPEG_clonePtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", CallingConvention = CallingConvention.Cdecl)] static extern void tsDecoderJPEG_clearPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", CallingConvention = CallingConvention.Cdecl)] static extern void tsDecoderJPEG_destroyPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", CallingConvention = CallingConvention.Cdecl)] static extern void tsDecoderJPEG_acquirePtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", CallingConvention = CallingConvention.Cdecl)] static extern void tsDecoderJPEG_unacquirePtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", CallingConvention = CallingConvention.Cdecl)] static extern bool tsDecoderJPEG_isValidPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", CallingConvention = CallingConvention.Cdecl)] static extern bool tsDecoderJPEG_isOwnerPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", CallingConvention = CallingConvention.Cdecl)] static extern bool tsDecoderJPEG_isConstPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", CallingConvention = CallingConvention.Cdecl)] static extern uint tsDecoderJPEG_getCountPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", CallingConvention = CallingConvention.Cdecl)] static extern IntPtr tsDecoderJPEG_getInternalPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", CallingConvention = CallingConvention.Cdecl)] static extern void tsDecoderJPEG_clear(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", CallingConvention = CallingConvention.Cdecl)] static extern bool tsDecoderJPEG_isCreated(HandleRef self, Mode mode);
	[DllImport("libIxtevioC_arm64d.dylib", CallingConvention = CallingConvention.Cdecl)] static extern bool tsDecoderJPEG_isYUV(Mode mode);
	[DllImport("libIxtevioC_arm64d.dylib", CallingConvention = CallingConvention.Cdecl)] static extern bool tsDecoderJPEG_create_cDDJM(HandleRef self, HandleRef device, Mode mode);
	[DllImport("libIxtevioC_arm64d.dylib", CallingConvention = CallingConvention.Cdecl)] static extern bool tsDecoderJPEG_create_cDDJF(HandleRef self, HandleRef device, Flags flags);
	[DllImport("libIxtevioC_arm64d.dylib", CallingConvention = CallingConvention.Cdecl)] static extern bool tsDecoderJPEG_load_sIDJMS(string name, HandleRef image, Mode mode, ref Size size);
	[DllImport("libIxtevioC_arm64d.dylib", CallingConvention = CallingConvention.Cdecl)] static extern bool tsDecoderJPEG_load_StIDJMS(HandleRef stream, HandleRef image, Mode mode, ref Size size);
	[DllImport("libIxtevioC_arm64d.dylib", CallingConvention = CallingConvention.Cdecl)] static extern IntPtr tsDecoderJPEG_loadTexture_ccDsTF(HandleRef self, HandleRef device, string name, Texture.Flags flags);
	[DllImport("libIxtevioC_arm64d.dylib", CallingConvention = CallingConvention.Cdecl)] static extern IntPtr tsDecoderJPEG_loadTexture_ccDStTF(HandleRef self, HandleRef device, HandleRef stream, Texture.Flags flags);
	[DllImport("libIxtevioC_arm64d.dylib", CallingConvention = CallingConvention.Cdecl)] static extern bool tsDecoderJPEG_dispatch_cCDJMTTcScS(HandleRef self, HandleRef compute, Mode mode, HandleRef dest, HandleRef src, in Slice dest_slice, in Slice src_slice);
	[DllImport("libIxtevioC_arm64d.dylib", CallingConvention = CallingConvention.Cdecl)] static extern bool tsDecoderJPEG_dispatch_cCDJMTTcS(HandleRef self, HandleRef compute, Mode mode, HandleRef dest, HandleRef src, in Slice src_slice);
	[DllImport("libIxtevioC_arm64d.dylib", CallingConvention = CallingConvention.Cdecl)] static extern bool tsDecoderJPEG_dispatch_cCDJMTT(HandleRef self, HandleRef compute, Mode mode, HandleRef dest, HandleRef src);
	[DllImport("libIxtevioC_arm64d.dylib", CallingConvention = CallingConvention.Cdecl)] static extern bool tsDecoderJPEG_dispatchYUV_cCDJMTTcScS(HandleRef self, HandleRef compute, Mode mode, HandleRef dest, HandleRef src, in Slice dest_slice, in Slice src_slice);
	[DllImport("libIxtevioC_arm64d.dylib", CallingConvention = CallingConvention.Cdecl)] static extern bool tsDecoderJPEG_dispatchYUV_cCDJMTTcS(HandleRef self, HandleRef compute, Mode mode, HandleRef dest, HandleRef src, in Slice src_slice);
	[DllImport("libIxtevioC_arm64d.dylib", CallingConvention = CallingConvention.Cdecl)] static extern bool tsDecoderJPEG_dispatchYUV_cCDJMTT(HandleRef self, HandleRef compute, Mode mode, HandleRef dest, HandleRef src);

	#endregion
	#region Constructors

	public DecoderJPEG() {
		// The decoder starts as a fresh native object that this wrapper owns, and the finalizer
		// will delete it.
		self = new HandleRef(this, tsDecoderJPEG_new());
		owner = true;
	}

	/// <summary>
	/// ptr must be non-null because its handle is read. The copy returned by copyPtr is owned by
	/// the new wrapper and is deleted apart from ptr's object.
	/// </summary>
	public DecoderJPEG(DecoderJPEG ptr) {
		self = new HandleRef(this, tsDecoderJPEG_copyPtr(ptr.getSelf()));
		owner = true;
	}

	/// <summary>
	/// Wraps an existing pointer, for example from clonePtr. owner is taken from the native object,
	/// so a pointer reported as not owned is never deleted by this wrapper.
	/// </summary>
	public DecoderJPEG(IntPtr ptr) {
		self = new HandleRef(this, ptr);
		owner = tsDecoderJPEG_isOwnerPtr(self);
	}

	/// <summary>
	/// owner is not refreshed by acquirePtr or unacquirePtr, so this delete decision uses ownership
	/// as it was at construction.
	/// </summary>
	~DecoderJPEG() {
		if(owner) tsDecoderJPEG_delete(self);
	}

	#endregion
	#region Methods

	/// <summary>
	/// Compares native pointers. A null ptr throws before the native call.
	/// </summary>
	public bool equalPtr(DecoderJPEG ptr) {
		return tsDecoderJPEG_equalPtr(self, ptr.getSelf());
	}

	/// <summary>
	/// The cloned pointer goes through the IntPtr constructor, so the native side decides whether
	/// the clone is owned.
	/// </summary>
	public DecoderJPEG clonePtr() {
		return new DecoderJPEG(tsDecoderJPEG_clonePtr(self));
	}

	public void clearPtr() {
		tsDecoderJPEG_clearPtr(self);
	}

	public void destroyPtr() {
		tsDecoderJPEG_destroyPtr(self);
	}

	public void acquirePtr() {
		tsDecoderJPEG_acquirePtr(self);
	}

	public void unacquirePtr() {
		tsDecoderJPEG_unacquirePtr(self);
	}

	public bool isValidPtr() {
		return tsDecoderJPEG_isValidPtr(self);
	}

	public bool isOwnerPtr() {
		return tsDecoderJPEG_isOwnerPtr(self);
	}

	public bool isConstPtr() {
		return tsDecoderJPEG_isConstPtr(self);
	}

	public uint getCountPtr() {
		return tsDecoderJPEG_getCountPtr(self);
	}

	public IntPtr getInternalPtr() {
		return tsDecoderJPEG_getInternalPtr(self);
	}

	public HandleRef getSelf() {
		return self;
	}

	public IntPtr getSelfPtr() {
		return self.Handle;
	}

	public void clear() {
		tsDecoderJPEG_clear(self);
	}

	/// <summary>
	/// Takes a single Mode, so a decoder created with several Flags bits can be checked one mode at
	/// a time.
	/// </summary>
	public bool isCreated(Mode mode) {
		return tsDecoderJPEG_isCreated(self, mode);
	}
	/// <summary>
	/// Static, and it forwards only the mode value, so it can be called before any decoder exists.
	/// </summary>
	public static bool isYUV(Mode mode) {
		return tsDecoderJPEG_isYUV(mode);
	}
	/// <summary>
	/// device must be non-null because getSelf is called on it. The returned bool is the native
	/// call's result.
	/// </summary>
	public bool create(Device device, Mode mode) {
		return tsDecoderJPEG_create_cDDJM(self, device.getSelf(), mode);
	}
	/// <summary>
	/// Each Flags bit is 1 shifted by a Mode value, for example RGBA | YUV420 = 4 | 64 = 68, and
	/// All is 127, so one call can request several modes.
	/// </summary>
	public bool create(Device device, Flags flags) {
		return tsDecoderJPEG_create_cDDJF(self, device.getSelf(), flags);
	}
	/// <summary>
	/// Static, so no created decoder is needed. size is passed by ref, which lets the native call
	/// write into the caller's variable. image must be non-null.
	/// </summary>
	public static bool load(string name, Image image, Mode mode, ref Size size) {
		return tsDecoderJPEG_load_sIDJMS(name, image.getSelf(), mode, ref size);
	}
	/// <summary>
	/// Same as the name overload but reads from a Stream wrapper. Both stream and image are
	/// dereferenced, so neither may be null.
	/// </summary>
	public static bool load(Stream stream, Image image, Mode mode, ref Size size) {
		return tsDecoderJPEG_load_StIDJMS(stream.getSelf(), image.getSelf(), mode, ref size);
	}
	/// <summary>
	/// Returns a new Texture wrapping whatever pointer the native call produces, with no check in
	/// this method. flags defaults to Texture.Flags.None.
	/// </summary>
	public Texture loadTexture(Device device, string name, Texture.Flags flags = Texture.Flags.None) {
		return new Texture(tsDecoderJPEG_loadTexture_ccDsTF(self, device.getSelf(), name, flags));
	}
	/// <summary>
	/// Stream variant of loadTexture, with the same wrapping of the returned pointer and the same
	/// default flags.
	/// </summary>
	public Texture loadTexture(Device device, Stream stream, Texture.Flags flags = Texture.Flags.None) {
		return new Texture(tsDecoderJPEG_loadTexture_ccDStTF(self, device.getSelf(), stream.getSelf(), flags));
	}
	/// <summary>
	/// The destination comes before the source, in both the textures and the slices. Both Slices
	/// are passed by readonly reference to avoid copying the structs.
	/// </summary>
	public bool dispatch(Compute compute, Mode mode, Texture dest, Texture src, in Slice dest_slice, in Slice src_slice) {
		return tsDecoderJPEG_dispatch_cCDJMTTcScS(self, compute.getSelf(), mode, dest.getSelf(), src.getSelf(), dest_slice, src_slice);
	}
	/// <summary>
	/// Takes a slice for the source only and forwards to a distinct export that has no destination
	/// slice.
	/// </summary>
	public bool dispatch(Compute compute, Mode mode, Texture dest, Texture src, in Slice src_slice) {
		return tsDecoderJPEG_dispatch_cCDJMTTcS(self, compute.getSelf(), mode, dest.getSelf(), src.getSelf(), src_slice);
	}
	/// <summary>
	/// No slices; a separate export receives only the mode and the two textures.
	/// </summary>
	public bool dispatch(Compute compute, Mode mode, Texture dest, Texture src) {
		return tsDecoderJPEG_dispatch_cCDJMTT(self, compute.getSelf(), mode, dest.getSelf(), src.getSelf());
	}
	/// <summary>
	/// The YUV family repeats the dispatch overloads with the same argument order, but each
	/// forwards to its own dispatchYUV export.
	/// </summary>
	public bool dispatchYUV(Compute compute, Mode mode, Texture dest, Texture src, in Slice dest_slice, in Slice src_slice) {
		return tsDecoderJPEG_dispatchYUV_cCDJMTTcScS(self, compute.getSelf(), mode, dest.getSelf(), src.getSelf(), dest_slice, src_slice);
	}
	public bool dispatchYUV(Compute compute, Mode mode, Texture dest, Texture src, in Slice src_slice) {
		return tsDecoderJPEG_dispatchYUV_cCDJMTTcS(self, compute.getSelf(), mode, dest.getSelf(), src.getSelf(), src_slice);
	}
	public bool dispatchYUV(Compute compute, Mode mode, Texture dest, Texture src) {
		return tsDecoderJPEG_dispatchYUV_cCDJMTT(self, compute.getSelf(), mode, dest.getSelf(), src.getSelf());
	}
	#endregion
	#region Overloads

	/// <summary>
	/// Mixes native queries with the managed owner field, so the two Owner entries can differ. x8
	/// sets a minimum of eight hex digits, so a 64-bit pointer may print more.
	/// </summary>
	public override string ToString() {
		return "Ixtevio.DecoderJPEG:" + " " +
		"Valid: " + tsDecoderJPEG_isValidPtr(self) + "; " +
		"Owner: " + tsDecoderJPEG_isOwnerPtr(self) + "; " +
		"Const: " + tsDecoderJPEG_isConstPtr(self) + "; " +
		"Count: " + tsDecoderJPEG_getCountPtr(self) + "; " +
		"Internal: 0x" + tsDecoderJPEG_getInternalPtr(self).ToString("x8") + "; " +
		"Self: 0x" + self.Handle.ToString("x8") + "; " +
		"Owner: " + owner;
	}

	/// <summary>
	/// Null gives false without a native call. Otherwise the result is the native validity check.
	/// </summary>
	public static implicit operator bool(DecoderJPEG ptr) {
		return ptr != null && tsDecoderJPEG_isValidPtr(ptr.getSelf());
	}

	#endregion

	/// <summary>
	/// Assigned only in the constructors, so all calls target one native pointer for the wrapper's
	/// lifetime.
	/// </summary>
	private HandleRef self;
	private bool owner;

	#region Types

	/// <summary>
	/// The values 0 to 6 are the real modes. NumModes is 7, their count, and Flags gives it no bit.
	/// </summary>
	public enum Mode : uint {
		R = 0,
		RG = 1,
		RGBA = 2,
		YUV444 = 3,
		YUV422H = 4,
		YUV422V = 5,
		YUV420 = 6,
		NumModes = 7,
	}

	/// <summary>
	/// None is 0, so an empty set has a name. Each of the other bits equals 1 shifted by the
	/// matching Mode value.
	/// </summary>
	public enum Flags : uint {
		None = 0,
		R = 1 << (int)Mode.R,
		RG = 1 << (int)Mode.RG,
		RGBA = 1 << (int)Mode.RGBA,
		YUV444 = 1 << (int)Mode.YUV444,
		YUV422H = 1 << (int)Mode.YUV422H,
		YUV422V = 1 << (int)Mode.YUV422V,
		YUV420 = 1 << (int)Mode.YUV420,
		All = R | RG | RGBA | YUV444 | YUV422H | YUV422V | YUV420,
	}

	#endregion
}

}
