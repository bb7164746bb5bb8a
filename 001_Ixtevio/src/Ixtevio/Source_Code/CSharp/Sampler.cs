/*
 * Wraps a native texture sampler and exposes its state through one-to-one P/Invoke calls: filter,
 * anisotropy, per-axis wrap modes, level-of-detail range and bias, border color, comparison
 * function and reduction mode. Each instance pairs a HandleRef to the native object with an owner
 * flag, and the finalizer reads that flag to decide whether to delete the native object.
 * Constructors create, copy or adopt a native pointer. The pointer-management methods (clear,
 * destroy, acquire, unacquire, count, validity) forward to the native side. Setters store
 * parameters on the native object, while isCreated and create are separate calls for the native
 * creation step.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixtevio {
	public class Sampler {
		/// <summary>
		/// Values run in sequence from Point = 0: Linear 1, Bipoint 2, Bilinear 3, Trilinear 4.
		/// NumFilters is 5 and counts the real filters rather than naming one. The UInt32 base type
		/// matches how these values cross into native code.
		/// </summary>
		public enum Filter : UInt32 {
			Point = 0,
			Linear,
			Bipoint,
			Bilinear,
			Trilinear,
			NumFilters,
		}

		/// <summary>
		/// Clamp = 0 through Border = 3. NumWrapModes = 4 is a count, not a mode.
		/// </summary>
		public enum WrapMode : UInt32 {
			Clamp = 0,
			Repeat,
			Mirror,
			Border,
			NumWrapModes,
		}

		/// <summary>
		/// Average = 0, Min = 1 and Max = 2, so NumReductionModes = 3 is the count.
		/// </summary>
		public enum ReductionMode : UInt32 {
			Average = 0,
			Min,
			Max,
			NumReductionModes,
		}

		/// <summary>
		/// None = 0 through GreaterEqual = 6, so NumCompareFunctions is 7 and includes None in that
		/// count.
		/// </summary>
		public enum CompareFunc : UInt32 {
			None = 0,
			Equal,
			Less,
			Greater,
			NotEqual,
			LessEqual,
			GreaterEqual,
			NumCompareFunctions,
		}

		/// <summary>
		/// Bounds for the anisotropy value, 1 to 16. setAnisotropy passes its argument straight to
		/// native code without checking it against them.
		/// </summary>
		public const UInt32 MinAnisotropy = 1;
		public const UInt32 MaxAnisotropy = 16;

		/// <summary>
		/// Handle to the native object. As a HandleRef it keeps this wrapper alive during every
		/// P/Invoke call that receives it. It is protected so derived classes can assign their own
		/// pointer.
		/// </summary>
		protected HandleRef self;
		/// <summary>
		/// When true, the finalizer deletes the native object. Wrappers that are not owners leave
		/// the native object alone.
		/// </summary>
		protected bool owner;

		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsSampler_new")] private static extern IntPtr tsSampler_new();
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsSampler_delete")] private static extern void tsSampler_delete(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsSampler_equalPtr")] private static extern bool tsSampler_equalPtr(HandleRef self, HandleRef ptr);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsSampler_copyPtr")] private static extern IntPtr tsSampler_copyPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsSampler_clonePtr")] private static extern IntPtr tsSampler_clonePtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsSampler_clearPtr")] private static extern void tsSampler_clearPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsSampler_destroyPtr")] private static extern void tsSampler_destroyPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsSampler_acquirePtr")] private static extern void tsSampler_acquirePtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsSampler_unacquirePtr")] private static extern void tsSampler_unacquirePtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsSampler_isValidPtr")] private static extern bool tsSampler_isValidPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsSampler_isOwnerPtr")] private static extern bool tsSampler_isOwnerPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsSampler_isConstPtr")] private static extern bool tsSampler_isConstPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsSampler_getCountPtr")] private static extern UInt32 tsSampler_getCountPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsSampler_getInternalPtr")] private static extern IntPtr tsSampler_getInternalPtr(HandleRef self);

		/// <summary>
		/// The platform name comes back as a raw pointer, and getPlatformName turns it into a
		/// managed string.
		/// </summary>
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsSampler_getPlatform")] private static extern Ixtevio.Platform tsSampler_getPlatform(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsSampler_getPlatformName")] private static extern IntPtr tsSampler_getPlatformName(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsSampler_getIndex")] private static extern UInt32 tsSampler_getIndex(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsSampler_clear")] private static extern void tsSampler_clear(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsSampler_isCreated")] private static extern bool tsSampler_isCreated(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsSampler_create")] private static extern bool tsSampler_create(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsSampler_setParameters")] private static extern void tsSampler_setParameters(HandleRef self, HandleRef sampler);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsSampler_setFilter")] private static extern void tsSampler_setFilter(HandleRef self, Sampler.Filter filter);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsSampler_getFilter")] private static extern Sampler.Filter tsSampler_getFilter(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsSampler_isPointFilter")] private static extern bool tsSampler_isPointFilter(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsSampler_setAnisotropy")] private static extern void tsSampler_setAnisotropy(HandleRef self, UInt32 anisotropy);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsSampler_getAnisotropy")] private static extern UInt32 tsSampler_getAnisotropy(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsSampler_hasAnisotropy")] private static extern bool tsSampler_hasAnisotropy(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsSampler_setWrapMode_SWM")] private static extern void tsSampler_setWrapMode_SWM(HandleRef self, Sampler.WrapMode mode);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsSampler_setWrapMode_SWMSWMSWM")] private static extern void tsSampler_setWrapMode_SWMSWMSWM(HandleRef self, Sampler.WrapMode mode_s, Sampler.WrapMode mode_t, Sampler.WrapMode mode_r);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsSampler_setWrapModeS")] private static extern void tsSampler_setWrapModeS(HandleRef self, Sampler.WrapMode mode);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsSampler_getWrapModeS")] private static extern Sampler.WrapMode tsSampler_getWrapModeS(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsSampler_setWrapModeT")] private static extern void tsSampler_setWrapModeT(HandleRef self, Sampler.WrapMode mode);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsSampler_getWrapModeT")] private static extern Sampler.WrapMode tsSampler_getWrapModeT(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsSampler_setWrapModeR")] private static extern void tsSampler_setWrapModeR(HandleRef self, Sampler.WrapMode mode);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsSampler_getWrapModeR")] private static extern Sampler.WrapMode tsSampler_getWrapModeR(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsSampler_setLod")] private static extern void tsSampler_setLod(HandleRef self, float min, float max, float bias);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsSampler_setLodMin")] private static extern void tsSampler_setLodMin(HandleRef self, float min);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsSampler_getLodMin")] private static extern float tsSampler_getLodMin(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsSampler_setLodMax")] private static extern void tsSampler_setLodMax(HandleRef self, float max);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsSampler_getLodMax")] private static extern float tsSampler_getLodMax(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsSampler_setLodBias")] private static extern void tsSampler_setLodBias(HandleRef self, float bias);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsSampler_getLodBias")] private static extern float tsSampler_getLodBias(HandleRef self);
		/// <summary>
		/// The in modifier passes the Color by reference, so it reaches native code as a pointer
		/// rather than by value.
		/// </summary>
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsSampler_setBorderColor_cC")] private static extern void tsSampler_setBorderColor_cC(HandleRef self, in Ixtevio.Color color);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsSampler_setBorderColor_ffff")] private static extern void tsSampler_setBorderColor_ffff(HandleRef self, float r, float g, float b, float a);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsSampler_getBorderColor")] private static extern Ixtevio.Color tsSampler_getBorderColor(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsSampler_setCompareFunc")] private static extern void tsSampler_setCompareFunc(HandleRef self, Sampler.CompareFunc func);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsSampler_getCompareFunc")] private static extern Sampler.CompareFunc tsSampler_getCompareFunc(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsSampler_setReductionMode")] private static extern void tsSampler_setReductionMode(HandleRef self, Sampler.ReductionMode mode);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsSampler_getReductionMode")] private static extern Sampler.ReductionMode tsSampler_getReductionMode(HandleRef self);

		public Sampler() {
			self  = new HandleRef(this, tsSampler_new());
			owner = true;
		}

		/// <summary>
		/// Copy constructor: the native side copies the other sampler's pointer and this wrapper
		/// owns the copy. A null ptr throws before any native call.
		/// </summary>
		public Sampler(Sampler ptr) {
			self = new HandleRef(this, tsSampler_copyPtr(ptr.getSelf()));
			owner = true;
		}

		/// <summary>
		/// Adopts a raw native pointer. Whether this wrapper later deletes it depends on the
		/// ownership the native object reports, which is checked only once, here.
		/// </summary>
		public Sampler(IntPtr ptr) {
			self = new HandleRef(this, ptr);
			owner = tsSampler_isOwnerPtr(this.self);
		}

		/// <summary>
		/// Leaves self at its default, a zero handle, so a derived class can set its own native
		/// pointer. Every other member forwards self, so the derived class assigns it before using
		/// them.
		/// </summary>
		protected Sampler(bool owner) {
			this.owner = owner;
		}

		/// <summary>
		/// Runs on the garbage collector's finalizer thread, and only calls the native delete when
		/// this wrapper is marked as owner.
		/// </summary>
		~Sampler() {
			if(owner) tsSampler_delete(self);
		}

		/// <summary>
		/// Equality is decided by the native side from the two handles, not by managed reference
		/// equality. ptr must be non-null.
		/// </summary>
		public bool equalPtr(Sampler ptr) {
			return tsSampler_equalPtr(self, ptr.getSelf());
		}

		/// <summary>
		/// The clone comes back through the IntPtr constructor, so its owner flag is whatever the
		/// native clone reports.
		/// </summary>
		public Sampler clonePtr() {
			return new Sampler(tsSampler_clonePtr(self));
		}

		public void clearPtr() {
			tsSampler_clearPtr(self);
		}

		public void destroyPtr() {
			tsSampler_destroyPtr(self);
		}

		public void acquirePtr() {
			tsSampler_acquirePtr(self);
		}

		public void unacquirePtr() {
			tsSampler_unacquirePtr(self);
		}

		public bool isValidPtr() {
			return tsSampler_isValidPtr(self);
		}

		public bool isOwnerPtr() {
			return tsSampler_isOwnerPtr(self);
		}

		public bool isConstPtr() {
			return tsSampler_isConstPtr(self);
		}

		public UInt32 getCountPtr() {
			return tsSampler_getCountPtr(self);
		}

		public IntPtr getInternalPtr() {
			return tsSampler_getInternalPtr(self);
		}

		/// <summary>
		/// getSelf returns the HandleRef for passing to other native calls. getSelfPtr returns the
		/// bare pointer, which is what pointer arrays such as the one FUShader builds need.
		/// </summary>
		public HandleRef getSelf() {
			return self;
		}

		public IntPtr getSelfPtr() {
			return self.Handle;
		}
		public Platform getPlatform() {
			return tsSampler_getPlatform(self);
		}

		public string getPlatformName() {
			// Converts the returned native C string to a managed string through Base.getCString.
			return Base.getCString(tsSampler_getPlatformName(self));
		}

		public UInt32 getIndex() {
			return tsSampler_getIndex(self);
		}

		public void clear() {
			tsSampler_clear(self);
		}

		public bool isCreated() {
			return tsSampler_isCreated(self);
		}

		/// <summary>
		/// Returns the native result as a bool. isCreated queries the same object's state
		/// separately and can be called at any time.
		/// </summary>
		public bool create() {
			return tsSampler_create(self);
		}

		/// <summary>
		/// Passes the other sampler's handle so the native side can take its parameters. A null
		/// sampler throws in getSelf before the native call.
		/// </summary>
		public void setParameters(Sampler sampler) {
			tsSampler_setParameters(self, sampler.getSelf());
		}

		public void setFilter(Sampler.Filter filter) {
			tsSampler_setFilter(self, filter);
		}

		public Sampler.Filter getFilter() {
			return tsSampler_getFilter(self);
		}

		public bool isPointFilter() {
			return tsSampler_isPointFilter(self);
		}

		public void setAnisotropy(UInt32 anisotropy) {
			tsSampler_setAnisotropy(self, anisotropy);
		}

		public UInt32 getAnisotropy() {
			return tsSampler_getAnisotropy(self);
		}

		public bool hasAnisotropy() {
			return tsSampler_hasAnisotropy(self);
		}

		/// <summary>
		/// Single-mode overload. The three-argument form takes the S, T and R modes in that order,
		/// and each axis also has its own setter and getter.
		/// </summary>
		public void setWrapMode(Sampler.WrapMode mode) {
			tsSampler_setWrapMode_SWM(self, mode);
		}

		public void setWrapMode(Sampler.WrapMode mode_s, Sampler.WrapMode mode_t, Sampler.WrapMode mode_r) {
			tsSampler_setWrapMode_SWMSWMSWM(self, mode_s, mode_t, mode_r);
		}

		public void setWrapModeS(Sampler.WrapMode mode) {
			tsSampler_setWrapModeS(self, mode);
		}

		public Sampler.WrapMode getWrapModeS() {
			return tsSampler_getWrapModeS(self);
		}

		public void setWrapModeT(Sampler.WrapMode mode) {
			tsSampler_setWrapModeT(self, mode);
		}

		public Sampler.WrapMode getWrapModeT() {
			return tsSampler_getWrapModeT(self);
		}

		public void setWrapModeR(Sampler.WrapMode mode) {
			tsSampler_setWrapModeR(self, mode);
		}

		public Sampler.WrapMode getWrapModeR() {
			return tsSampler_getWrapModeR(self);
		}

		/// <summary>
		/// Sets all three level-of-detail values in one call, in min, max, bias order. The
		/// single-value setters below change one value at a time.
		/// </summary>
		public void setLod(float min, float max, float bias) {
			tsSampler_setLod(self, min, max, bias);
		}

		public void setLodMin(float min) {
			tsSampler_setLodMin(self, min);
		}

		public float getLodMin() {
			return tsSampler_getLodMin(self);
		}

		public void setLodMax(float max) {
			tsSampler_setLodMax(self, max);
		}

		public float getLodMax() {
			return tsSampler_getLodMax(self);
		}

		public void setLodBias(float bias) {
			tsSampler_setLodBias(self, bias);
		}

		public float getLodBias() {
			return tsSampler_getLodBias(self);
		}

		public void setBorderColor(in Ixtevio.Color color) {
			tsSampler_setBorderColor_cC(self, color);
		}

		/// <summary>
		/// Component overload taking r, g, b, a in that order, as an alternative to passing a
		/// Color.
		/// </summary>
		public void setBorderColor(float r, float g, float b, float a) {
			tsSampler_setBorderColor_ffff(self, r, g, b, a);
		}

		public Ixtevio.Color getBorderColor() {
			return tsSampler_getBorderColor(self);
		}

		public void setCompareFunc(Sampler.CompareFunc func) {
			tsSampler_setCompareFunc(self, func);
		}

		public Sampler.CompareFunc getCompareFunc() {
			return tsSampler_getCompareFunc(self);
		}

		public void setReductionMode(Sampler.ReductionMode mode) {
			tsSampler_setReductionMode(self, mode);
		}

		public Sampler.ReductionMode getReductionMode() {
			return tsSampler_getReductionMode(self);
		}

		public override string ToString() {
			// The first Owner value is the native isOwnerPtr result and the last is this wrapper's
			// own owner field, so the two can be compared directly. Pointers print as hex with at
			// least eight digits.
			return "Ixtevio.Sampler: Valid: " + tsSampler_isValidPtr(self) + "; Owner: " + tsSampler_isOwnerPtr(self) + "; Const: " + tsSampler_isConstPtr(self) + "; Count: " + tsSampler_getCountPtr(self) + "; Internal: 0x" + tsSampler_getInternalPtr(self).ToString("x8") + "; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner;
		}

		public static implicit operator bool (Sampler ptr) {
			// Lets a sampler be used as a condition. A null reference yields false without
			// touching native code; otherwise the native validity check decides.
			return ptr != null && tsSampler_isValidPtr(ptr.getSelf());
		}
	}
}
