/*
 * Wraps a native sampler object in managed classes, where each public method passes the stored
 * handle to one native function through P/Invoke and returns its result. A Sampler keeps a
 * HandleRef to the native object and a managed owner flag. The constructors decide that flag, and
 * the finalizer deletes the native object only when the flag is set. MTLSampler stores its own
 * native handle in the same inherited fields, so inherited Sampler methods run the tsSampler_
 * functions on that handle. It also adds conversion to and from the base type and an indirect
 * flag.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixtevio {

/// <summary>
/// Managed wrapper around one native sampler handle. It holds no parameter state of its own: every
/// getter asks the native side, so values set through one wrapper are visible through any other
/// wrapper of the same handle.
/// </summary>
public class Sampler {

	/* Filter enumeration
	 */
	public enum Filter : uint {
		/// <summary>
		/// The underlying type is uint, so each filter crosses the native boundary as a 32-bit
		/// unsigned number equal to the value written here.
		/// </summary>
		Point        = 0,
		Linear       = 1,
		Bipoint      = 2,
		Bilinear     = 3,
		Trilinear    = 4,
		/// <summary>
		/// Equals the count of filters listed before it (Point through Trilinear, 0 to 4), so it
		/// can bound loops or arrays indexed by Filter.
		/// </summary>
		NumFilters   = 5,
	}

	/* Wrap mode enumeration
	 */
	public enum WrapMode : uint {
		/// <summary>
		/// Values cross to native code as uint, matching the integer written beside each name.
		/// </summary>
		Clamp           = 0,
		Repeat          = 1,
		Mirror          = 2,
		Border          = 3,
		/// <summary>
		/// Count of the four wrap modes above (0 to 3), not a mode of its own.
		/// </summary>
		NumWrapModes    = 4,
	}

	/* Compare function enumeration
	 */
	public enum CompareFunc : uint {
		/// <summary>
		/// None is 0, so a CompareFunc left at its default value reads as None.
		/// </summary>
		None            = 0,
		Equal           = 1,
		Less            = 2,
		Greater         = 3,
		NotEqual        = 4,
		LessEqual       = 5,
		GreaterEqual    = 6,
		/// <summary>
		/// Seven functions precede this entry (0 to 6), which is what this count records.
		/// </summary>
		NumCompareFunctions = 7,
	}

	/* ReductionMode enumeration
	 */
	public enum ReductionMode : uint {
		/// <summary>
		/// Average is 0, so a default-initialised ReductionMode is Average.
		/// </summary>
		Average         = 0,
		Min             = 1,
		Max             = 2,
		/// <summary>
		/// Count of the three reduction modes above it.
		/// </summary>
		NumReductionModes = 3,
	}

	/* Anisotropy defines
	 */
	public const uint MinAnisotropy = 1;
	/// <summary>
	/// Together with MinAnisotropy this gives the range 1 to 16. setAnisotropy passes its argument
	/// through unchecked, so the wrapper itself does not enforce that range.
	/// </summary>
	public const uint MaxAnisotropy = 16;

	/* Sampler management
	 */
	public Sampler() { self = new HandleRef(this, tsSampler_new()); owner = true; }
	/// <summary>
	/// Makes a second managed wrapper whose handle comes from the native copy call on the other
	/// wrapper's handle, and marks it as owner. A null argument throws NullReferenceException at
	/// ptr.getSelf().
	/// </summary>
	public Sampler(Sampler ptr) { self = new HandleRef(this, tsSampler_copyPtr(ptr.getSelf())); owner = true; }
	/// <summary>
	/// Adopts a raw native pointer. Ownership is asked of the native side instead of assumed, so
	/// the finalizer deletes the object only if the native object reports that this reference owns
	/// it.
	/// </summary>
	public Sampler(IntPtr ptr) { self = new HandleRef(this, ptr); owner = tsSampler_isOwnerPtr(self); }
	/// <summary>
	/// Stores the handle without touching owner, which stays false. Derived classes use this to
	/// skip the public parameterless constructor, which would allocate a native sampler.
	/// </summary>
	protected Sampler(HandleRef ptr) { self = ptr; }

	/* Destructor
	 */
	~Sampler() { if(owner) tsSampler_delete(self); }

	/* Comparison
	 */
	public bool equalPtr(Sampler ptr) { return tsSampler_equalPtr(self, ptr.getSelf()); }

	/* Object management
	 */
	public Sampler clonePtr() { return new Sampler(tsSampler_clonePtr(self)); }
	/// <summary>
	/// Each of these forwards only the handle. Results show up through later calls such as
	/// isValidPtr or getCountPtr, not through any managed state, and the owner field is left
	/// unchanged.
	/// </summary>
	public void clearPtr() { tsSampler_clearPtr(self); }
	public void destroyPtr() { tsSampler_destroyPtr(self); }
	public void acquirePtr() { tsSampler_acquirePtr(self); }
	public void unacquirePtr() { tsSampler_unacquirePtr(self); }

	/* Check object
	 */
	public bool isValidPtr() { return tsSampler_isValidPtr(self); }
	/// <summary>
	/// Returns the native ownership answer. This can differ from the managed owner field, which is
	/// fixed at construction and is what the finalizer checks.
	/// </summary>
	public bool isOwnerPtr() { return tsSampler_isOwnerPtr(self); }
	public bool isConstPtr() { return tsSampler_isConstPtr(self); }
	public uint getCountPtr() { return tsSampler_getCountPtr(self); }
	/// <summary>
	/// getInternalPtr asks native code for its inner pointer, while getSelf and getSelfPtr return
	/// the managed copy of the handle without any native call.
	/// </summary>
	public IntPtr getInternalPtr() { return tsSampler_getInternalPtr(self); }
	public HandleRef getSelf() { return self; }
	public IntPtr getSelfPtr() { return self.Handle; }

	/* Platform
	 */
	public Platform getPlatform() { return tsSampler_getPlatform(self); }
	/// <summary>
	/// The native call returns a pointer to a C string. Base.getCString turns it into a managed
	/// string.
	/// </summary>
	public string getPlatformName() { return Base.getCString(tsSampler_getPlatformName(self)); }

	/* Get index
	 */
	public uint getIndex() { return tsSampler_getIndex(self); }

	/* Create sampler
	 */
	public void clear() { tsSampler_clear(self); }
	/// <summary>
	/// isCreated reports the native creation state, and create returns whether creation succeeded.
	/// Callers need to check that bool, because nothing here throws on failure.
	/// </summary>
	public bool isCreated() { return tsSampler_isCreated(self); }
	/// <summary>
	/// Parameter setters below only forward values. Whether they must come before create is decided
	/// by native code.
	/// </summary>
	public bool create() { return tsSampler_create(self); }
	/// <summary>
	/// Passes this handle first and the argument's handle second. A null sampler throws
	/// NullReferenceException before any native call.
	/// </summary>
	public void setParameters(Sampler sampler) { tsSampler_setParameters(self, sampler.getSelf()); }

	/* Sampler parameters
	 */
	public void setFilter(Filter filter) { tsSampler_setFilter(self, filter); }
	public Filter getFilter() { return tsSampler_getFilter(self); }
	/// <summary>
	/// A separate native query, not a managed comparison of getFilter() with Filter.Point.
	/// </summary>
	public bool isPointFilter() { return tsSampler_isPointFilter(self); }

	/// <summary>
	/// Forwarded as given. For example, setAnisotropy(32) sends 32 to native code even though
	/// MaxAnisotropy is 16.
	/// </summary>
	public void setAnisotropy(uint anisotropy) { tsSampler_setAnisotropy(self, anisotropy); }
	public uint getAnisotropy() { return tsSampler_getAnisotropy(self); }
	public bool hasAnisotropy() { return tsSampler_hasAnisotropy(self); }

	/// <summary>
	/// The one-argument overload uses a separate native entry point from the three-argument one.
	/// Both are distinguished by suffixes in their native names, because C exports cannot be
	/// overloaded.
	/// </summary>
	public void setWrapMode(WrapMode mode) { tsSampler_setWrapMode_SWM(self, mode); }
	/// <summary>
	/// Sets the S, T and R axes in one call, in that argument order. The per-axis setters below
	/// change a single axis.
	/// </summary>
	public void setWrapMode(WrapMode mode_s, WrapMode mode_t, WrapMode mode_r) { tsSampler_setWrapMode_SWMSWMSWM(self, mode_s, mode_t, mode_r); }

	public void setWrapModeS(WrapMode mode) { tsSampler_setWrapModeS(self, mode); }
	public WrapMode getWrapModeS() { return tsSampler_getWrapModeS(self); }

	public void setWrapModeT(WrapMode mode) { tsSampler_setWrapModeT(self, mode); }
	public WrapMode getWrapModeT() { return tsSampler_getWrapModeT(self); }

	public void setWrapModeR(WrapMode mode) { tsSampler_setWrapModeR(self, mode); }
	public WrapMode getWrapModeR() { return tsSampler_getWrapModeR(self); }

	/// <summary>
	/// Sets minimum, maximum and bias in one native call. The individual setters below each change
	/// one of these three.
	/// </summary>
	public void setLod(float min, float max, float bias) { tsSampler_setLod(self, min, max, bias); }
	public void setLodMin(float min) { tsSampler_setLodMin(self, min); }
	public float getLodMin() { return tsSampler_getLodMin(self); }
	public void setLodMax(float max) { tsSampler_setLodMax(self, max); }
	public float getLodMax() { return tsSampler_getLodMax(self); }
	public void setLodBias(float bias) { tsSampler_setLodBias(self, bias); }
	public float getLodBias() { return tsSampler_getLodBias(self); }

	/// <summary>
	/// The in modifier passes the Color by readonly reference, so native code receives a pointer to
	/// the caller's value instead of a copy of its components.
	/// </summary>
	public void setBorderColor(in Color color) { tsSampler_setBorderColor_cC(self, in color); }
	/// <summary>
	/// Takes the four channels as separate floats in r, g, b, a order and routes them to a
	/// different native entry point than the Color overload.
	/// </summary>
	public void setBorderColor(float r, float g, float b, float a) { tsSampler_setBorderColor_ffff(self, r, g, b, a); }
	/// <summary>
	/// The native function returns a Color struct by value, which the marshaller copies into the
	/// managed result.
	/// </summary>
	public Color getBorderColor() { return tsSampler_getBorderColor(self); }

	/// <summary>
	/// CompareFunc.None (0) is a valid argument and is sent like any other value.
	/// </summary>
	public void setCompareFunc(CompareFunc func) { tsSampler_setCompareFunc(self, func); }
	public CompareFunc getCompareFunc() { return tsSampler_getCompareFunc(self); }

	/// <summary>
	/// Accepts any ReductionMode value, including NumReductionModes, because no check is made
	/// before the native call.
	/// </summary>
	public void setReductionMode(ReductionMode mode) { tsSampler_setReductionMode(self, mode); }
	public ReductionMode getReductionMode() { return tsSampler_getReductionMode(self); }

	/* Object to string conversion
	 */
	public override string ToString() {
		// Prints native state followed by the managed handle. Owner appears twice: first as the
		// native isOwnerPtr result, then as the managed owner field. The "x8" format pads each
		// pointer to at least eight lowercase hex digits.
		return "Ixtevio.Sampler: Valid: " + tsSampler_isValidPtr(self) + "; Owner: " + tsSampler_isOwnerPtr(self) + "; Const: " + tsSampler_isConstPtr(self) + "; Count: " + tsSampler_getCountPtr(self) + "; Internal: 0x" + tsSampler_getInternalPtr(self).ToString("x8") + "; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner.ToString();
	}

	/* Object to bool conversion
	 */
	public static implicit operator bool(Sampler ptr) { return ptr != null && tsSampler_isValidPtr(ptr.getSelf()); }

	/* Internal Sampler structure
	 */
	protected HandleRef self;

	/* Ownership flag
	 */
	protected bool owner;

	/* Static Sampler management
	 */
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsSampler_new")]        static extern IntPtr tsSampler_new();
	/// <summary>
	/// Called only from the finalizer, and only when owner is true.
	/// </summary>
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsSampler_delete")]     static extern void tsSampler_delete(HandleRef self);

	/* Static comparison
	 */
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsSampler_equalPtr")]	static extern bool tsSampler_equalPtr(HandleRef self, HandleRef ptr);

	/* Static object management
	 */
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsSampler_copyPtr")] 		static extern IntPtr tsSampler_copyPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsSampler_clonePtr")] 		static extern IntPtr tsSampler_clonePtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsSampler_clearPtr")] 		static extern void tsSampler_clearPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsSampler_destroyPtr")] 		static extern void tsSampler_destroyPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsSampler_acquirePtr")] 		static extern void tsSampler_acquirePtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsSampler_unacquirePtr")] 	static extern void tsSampler_unacquirePtr(HandleRef self);

	/* Static check object
	 */
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsSampler_isValidPtr")]	static extern bool tsSampler_isValidPtr(HandleRef self);
	/// <summary>
	/// Like the other bool imports, this uses the marshaller's default bool conversion, in which
	/// bool is a 4-byte value.
	/// </summary>
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsSampler_isOwnerPtr")]	static extern bool tsSampler_isOwnerPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsSampler_isConstPtr")]	static extern bool tsSampler_isConstPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsSampler_getCountPtr")]	static extern uint tsSampler_getCountPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsSampler_getInternalPtr")]	static extern IntPtr tsSampler_getInternalPtr(HandleRef self);

	/* Static platform
	 */
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsSampler_getPlatform")]	static extern Platform tsSampler_getPlatform(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsSampler_getPlatformName")]	static extern IntPtr tsSampler_getPlatformName(HandleRef self);

	/* Static get index
	 */
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsSampler_getIndex")]	static extern uint tsSampler_getIndex(HandleRef self);

	/* Static create sampler
	 */
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsSampler_clear")]	static extern void tsSampler_clear(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsSampler_isCreated")]	static extern bool tsSampler_isCreated(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsSampler_create")]	static extern bool tsSampler_create(HandleRef self);
	/// <summary>
	/// Takes two HandleRefs, so both wrappers stay reachable until the native call returns.
	/// </summary>
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsSampler_setParameters")]	static extern void tsSampler_setParameters(HandleRef self, HandleRef sampler);

	/* Static sampler parameters
	 */
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsSampler_setFilter")]	static extern void tsSampler_setFilter(HandleRef self, Filter filter);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsSampler_getFilter")]	static extern Filter tsSampler_getFilter(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsSampler_isPointFilter")]	static extern bool tsSampler_isPointFilter(HandleRef self);

	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsSampler_setAnisotropy")]	static extern void tsSampler_setAnisotropy(HandleRef self, uint anisotropy);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsSampler_getAnisotropy")]	static extern uint tsSampler_getAnisotropy(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsSampler_hasAnisotropy")]	static extern bool tsSampler_hasAnisotropy(HandleRef self);

	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsSampler_setWrapMode_SWM")]	static extern void tsSampler_setWrapMode_SWM(HandleRef self, WrapMode mode);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsSampler_setWrapMode_SWMSWMSWM")]	static extern void tsSampler_setWrapMode_SWMSWMSWM(HandleRef self, WrapMode mode_s, WrapMode mode_t, WrapMode mode_r);

	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsSampler_setWrapModeS")]	static extern void tsSampler_setWrapModeS(HandleRef self, WrapMode mode);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsSampler_getWrapModeS")]	static extern WrapMode tsSampler_getWrapModeS(HandleRef self);

	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsSampler_setWrapModeT")]	static extern void tsSampler_setWrapModeT(HandleRef self, WrapMode mode);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsSampler_getWrapModeT")]	static extern WrapMode tsSampler_getWrapModeT(HandleRef self);

	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsSampler_setWrapModeR")]	static extern void tsSampler_setWrapModeR(HandleRef self, WrapMode mode);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsSampler_getWrapModeR")]	static extern WrapMode tsSampler_getWrapModeR(HandleRef self);

	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsSampler_setLod")]	static extern void tsSampler_setLod(HandleRef self, float min, float max, float bias);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsSampler_setLodMin")]	static extern void tsSampler_setLodMin(HandleRef self, float min);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsSampler_getLodMin")]	static extern float tsSampler_getLodMin(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsSampler_setLodMax")]	static extern void tsSampler_setLodMax(HandleRef self, float max);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsSampler_getLodMax")]	static extern float tsSampler_getLodMax(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsSampler_setLodBias")]	static extern void tsSampler_setLodBias(HandleRef self, float bias);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsSampler_getLodBias")]	static extern float tsSampler_getLodBias(HandleRef self);

	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsSampler_setBorderColor_cC")]	static extern void tsSampler_setBorderColor_cC(HandleRef self, in Color color);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsSampler_setBorderColor_ffff")]	static extern void tsSampler_setBorderColor_ffff(HandleRef self, float r, float g, float b, float a);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsSampler_getBorderColor")]	static extern Color tsSampler_getBorderColor(HandleRef self);

	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsSampler_setCompareFunc")]	static extern void tsSampler_setCompareFunc(HandleRef self, CompareFunc func);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsSampler_getCompareFunc")]	static extern CompareFunc tsSampler_getCompareFunc(HandleRef self);

	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsSampler_setReductionMode")]	static extern void tsSampler_setReductionMode(HandleRef self, ReductionMode mode);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsSampler_getReductionMode")]	static extern ReductionMode tsSampler_getReductionMode(HandleRef self);
}


/// <summary>
/// Keeps its native handle in the inherited self field, so calling an inherited Sampler method on
/// it passes this MTL handle to a tsSampler_ function. The finalizer is inherited as well, so when
/// owner is true it calls tsSampler_delete on this handle.
/// </summary>
public sealed class MTLSampler : Sampler {

	/* MTL Sampler management
	 */
	public MTLSampler() : base(new HandleRef()) { self = new HandleRef(this, tsMTLSampler_new()); owner = true; }
	/// <summary>
	/// Copies from another MTLSampler's handle and owns the result. A null argument throws
	/// NullReferenceException.
	/// </summary>
	public MTLSampler(MTLSampler ptr) : base(new HandleRef()) { self = new HandleRef(this, tsMTLSampler_copyPtr(ptr.getSelf())); owner = true; }
	/// <summary>
	/// As in the base class, ownership of an adopted pointer comes from the native isOwnerPtr
	/// answer.
	/// </summary>
	public MTLSampler(IntPtr ptr) : base(new HandleRef()) { self = new HandleRef(this, ptr); owner = tsMTLSampler_isOwnerPtr(self); }
	/// <summary>
	/// Wraps the result of casting a base sampler's handle but never sets owner, so it stays false
	/// and the finalizer will not delete this object.
	/// </summary>
	public MTLSampler(Sampler ptr) : base(new HandleRef()) { self = new HandleRef(this, tsMTLSampler_castSamplerPtr(ptr.getSelf())); }

	/* Base Sampler conversion
	 */
	public Sampler toSampler() { return new Sampler(tsMTLSampler_baseSamplerPtr(self)); }

	/* MTL Sampler parameters
	 */
	public void setIndirect(bool enabled) { tsMTLSampler_setIndirect(self, enabled); }
	/// <summary>
	/// Reads the flag back from native code, matching setIndirect.
	/// </summary>
	public bool isIndirect() { return tsMTLSampler_isIndirect(self); }

	/* Object to string conversion
	 */
	public override string ToString() {
		// Same layout as the base ToString, but the native queries go through the MTL functions.
		// The second Owner field is still the managed flag.
		return "Ixtevio.MTLSampler: Valid: " + tsMTLSampler_isValidPtr(self) + "; Owner: " + tsMTLSampler_isOwnerPtr(self) + "; Const: " + tsMTLSampler_isConstPtr(self) + "; Count: " + tsMTLSampler_getCountPtr(self) + "; Internal: 0x" + tsMTLSampler_getInternalPtr(self).ToString("x8") + "; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner.ToString();
	}

	/* Object to bool conversion
	 */
	public static implicit operator bool(MTLSampler ptr) { return ptr != null && tsMTLSampler_isValidPtr(ptr.getSelf()); }

	/* Static MTL Sampler management
	 */
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsMTLSampler_new")]        static extern IntPtr tsMTLSampler_new();
	/// <summary>
	/// MTLSampler code never calls this import; deletion goes through the inherited finalizer and
	/// tsSampler_delete.
	/// </summary>
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsMTLSampler_delete")]     static extern void tsMTLSampler_delete(HandleRef self);

	/* Static MTL Sampler comparison
	 */
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsMTLSampler_equalPtr")]	static extern bool tsMTLSampler_equalPtr(HandleRef self, HandleRef ptr);

	/* Static MTL Sampler object management
	 */
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsMTLSampler_copyPtr")] 		static extern IntPtr tsMTLSampler_copyPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsMTLSampler_clonePtr")] 		static extern IntPtr tsMTLSampler_clonePtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsMTLSampler_clearPtr")] 		static extern void tsMTLSampler_clearPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsMTLSampler_destroyPtr")] 		static extern void tsMTLSampler_destroyPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsMTLSampler_acquirePtr")] 		static extern void tsMTLSampler_acquirePtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsMTLSampler_unacquirePtr")] 	static extern void tsMTLSampler_unacquirePtr(HandleRef self);

	/* Static check MTL Sampler
	 */
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsMTLSampler_isValidPtr")]	static extern bool tsMTLSampler_isValidPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsMTLSampler_isOwnerPtr")]	static extern bool tsMTLSampler_isOwnerPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsMTLSampler_isConstPtr")]	static extern bool tsMTLSampler_isConstPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsMTLSampler_getCountPtr")]	static extern uint tsMTLSampler_getCountPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsMTLSampler_getInternalPtr")]	static extern IntPtr tsMTLSampler_getInternalPtr(HandleRef self);

	 /* MTL Sampler specific functions
	 */
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsMTLSampler_equalSamplerPtr")]	static extern bool tsMTLSampler_equalSamplerPtr(HandleRef self, HandleRef ptr);
	/// <summary>
	/// Backs the MTLSampler(Sampler) constructor, taking the base object's handle and returning a
	/// pointer for the MTL wrapper.
	/// </summary>
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsMTLSampler_castSamplerPtr")]	static extern IntPtr tsMTLSampler_castSamplerPtr(HandleRef self);
	/// <summary>
	/// Backs toSampler, which wraps the returned pointer through Sampler(IntPtr), so the native
	/// side decides ownership of the base view.
	/// </summary>
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsMTLSampler_baseSamplerPtr")]	static extern IntPtr tsMTLSampler_baseSamplerPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsMTLSampler_setIndirect")]	static extern void tsMTLSampler_setIndirect(HandleRef self, bool enabled);
	/// <summary>
	/// Used by isIndirect, pairing with the setter above it.
	/// </summary>
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsMTLSampler_isIndirect")]	static extern bool tsMTLSampler_isIndirect(HandleRef self);
}

}
