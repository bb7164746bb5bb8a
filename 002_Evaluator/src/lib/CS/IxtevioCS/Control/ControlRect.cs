/*
 * Wraps a native rectangle control from the shared library in a managed class that derives from
 * Control. Each constructor gets a native pointer from one of the tsControlRect new, copy or cast
 * entry points and stores it in the inherited self handle. Almost every public method then passes
 * self and its arguments to a matching extern function, so styling, sampling, blending and texture
 * coordinate state lives on the native side and getters read it back from there. Draw and input
 * callbacks are adapted in two layers: the managed delegate is wrapped in a lambda with a raw
 * pointer signature, that lambda is kept alive through a GCHandle field, and Base.getFunc's result
 * for it is handed to native code with an opaque user data pointer.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixtevio {

public class ControlRect : Control {
	
	/// <summary>
	/// Every DllImport below resolves against this single library name, so the native binary has to
	/// be found under exactly this file name at run time or the first call into any entry point
	/// fails to load.
	/// </summary>
	private const string LibraryName = "libIxtevioC_arm64d.dylib";
	
	/// <summary>
	/// Each GCHandle field holds the wrapper delegate for one callback slot, keeping it reachable
	/// by the garbage collector while native code may still call through the function pointer it
	/// was given. A handle is assigned only when a non-null callback is registered for that slot.
	/// </summary>
	private GCHandle DrawCallback_12;
	private GCHandle PressedCallback_56;
	private GCHandle ReleasedCallback_58;
	/// <summary>
	/// Three fields share the ClickedCallback delegate type but back three separate native slots:
	/// setClickedCallback uses _60, setClicked2Callback uses _61 and setClickedRightCallback uses
	/// _62, so registering one never touches the handle kept for another.
	/// </summary>
	private GCHandle ClickedCallback_60;
	private GCHandle ClickedCallback_61;
	private GCHandle ClickedCallback_62;
	
	/// <summary>
	/// Native constructors returning a fresh native object pointer; the managed constructors below
	/// wrap the result in self. The overloads differ only by the extra argument they forward.
	/// </summary>
	[DllImport(LibraryName, EntryPoint = "tsControlRect_new")]
	private static extern IntPtr tsControlRect_new();
	
	/// <summary>
	/// parent is passed by ref, so the native side receives the address of a caller-local IntPtr
	/// rather than the value itself, and never the parent wrapper's own stored handle.
	/// </summary>
	[DllImport(LibraryName, EntryPoint = "tsControlRect_new_C")]
	private static extern IntPtr tsControlRect_new_C(ref IntPtr parent);
	
	[DllImport(LibraryName, EntryPoint = "tsControlRect_new_CT")]
	private static extern IntPtr tsControlRect_new_CT(ref IntPtr parent, HandleRef texture);
	
	[DllImport(LibraryName, EntryPoint = "tsControlRect_new_Cs")]
	private static extern IntPtr tsControlRect_new_Cs(ref IntPtr parent, string name);
	
	[DllImport(LibraryName, EntryPoint = "tsControlRect_new_CCEM")]
	private static extern IntPtr tsControlRect_new_CCEM(ref IntPtr parent, CanvasElement.Mode mode);
	
	[DllImport(LibraryName, EntryPoint = "tsControlRect_delete")]
	private static extern void tsControlRect_delete(HandleRef self);
	
	/// <summary>
	/// Handle-management entry points used by the constructors, ToString and the bool conversion;
	/// they inspect or change the native handle rather than the rectangle's drawing state.
	/// </summary>
	[DllImport(LibraryName, EntryPoint = "tsControlRect_equalPtr")]
	private static extern bool tsControlRect_equalPtr(HandleRef self, HandleRef ptr);
	
	[DllImport(LibraryName, EntryPoint = "tsControlRect_copyPtr")]
	private static extern IntPtr tsControlRect_copyPtr(HandleRef self);
	
	[DllImport(LibraryName, EntryPoint = "tsControlRect_clonePtr")]
	private static extern IntPtr tsControlRect_clonePtr(HandleRef self);
	
	[DllImport(LibraryName, EntryPoint = "tsControlRect_clearPtr")]
	private static extern void tsControlRect_clearPtr(HandleRef self);
	
	[DllImport(LibraryName, EntryPoint = "tsControlRect_destroyPtr")]
	private static extern void tsControlRect_destroyPtr(HandleRef self);
	
	[DllImport(LibraryName, EntryPoint = "tsControlRect_acquirePtr")]
	private static extern void tsControlRect_acquirePtr(HandleRef self);
	
	[DllImport(LibraryName, EntryPoint = "tsControlRect_unacquirePtr")]
	private static extern void tsControlRect_unacquirePtr(HandleRef self);
	
	[DllImport(LibraryName, EntryPoint = "tsControlRect_isValidPtr")]
	private static extern bool tsControlRect_isValidPtr(HandleRef self);
	
	[DllImport(LibraryName, EntryPoint = "tsControlRect_isOwnerPtr")]
	private static extern bool tsControlRect_isOwnerPtr(HandleRef self);
	
	[DllImport(LibraryName, EntryPoint = "tsControlRect_isConstPtr")]
	private static extern bool tsControlRect_isConstPtr(HandleRef self);
	
	[DllImport(LibraryName, EntryPoint = "tsControlRect_getCountPtr")]
	private static extern uint tsControlRect_getCountPtr(HandleRef self);
	
	[DllImport(LibraryName, EntryPoint = "tsControlRect_getInternalPtr")]
	private static extern IntPtr tsControlRect_getInternalPtr(HandleRef self);
	
	/// <summary>
	/// Conversions between this type and its Control base: castControlPtr turns a Control handle
	/// into a ControlRect pointer, baseControlPtr goes the other way for toControl.
	/// </summary>
	[DllImport(LibraryName, EntryPoint = "tsControlRect_equalControlPtr")]
	private static extern bool tsControlRect_equalControlPtr(HandleRef self, HandleRef ptr);
	
	[DllImport(LibraryName, EntryPoint = "tsControlRect_castControlPtr")]
	private static extern IntPtr tsControlRect_castControlPtr(HandleRef self);
	
	[DllImport(LibraryName, EntryPoint = "tsControlRect_baseControlPtr")]
	private static extern IntPtr tsControlRect_baseControlPtr(HandleRef self);
	
	[DllImport(LibraryName, EntryPoint = "tsControlRect_setCallback")]
	private static extern void tsControlRect_setCallback(HandleRef self, bool callback);
	
	[DllImport(LibraryName, EntryPoint = "tsControlRect_getCallback")]
	private static extern bool tsControlRect_getCallback(HandleRef self);
	
	[DllImport(LibraryName, EntryPoint = "tsControlRect_setFullscreen")]
	private static extern void tsControlRect_setFullscreen(HandleRef self, bool fullscreen);
	
	[DllImport(LibraryName, EntryPoint = "tsControlRect_isFullscreen")]
	private static extern bool tsControlRect_isFullscreen(HandleRef self);
	
	[DllImport(LibraryName, EntryPoint = "tsControlRect_setMode")]
	private static extern void tsControlRect_setMode(HandleRef self, CanvasElement.Mode mode);
	
	[DllImport(LibraryName, EntryPoint = "tsControlRect_getMode")]
	private static extern CanvasElement.Mode tsControlRect_getMode(HandleRef self);
	
	[DllImport(LibraryName, EntryPoint = "tsControlRect_setPipeline_P")]
	private static extern void tsControlRect_setPipeline_P(HandleRef self, HandleRef pipeline);
	
	/// <summary>
	/// func and data_ cross as raw pointers; the function pointer stays callable only while its
	/// delegate is reachable, which the DrawCallback_12 handle provides.
	/// </summary>
	[DllImport(LibraryName, EntryPoint = "tsControlRect_setPipeline_PcCEDC")]
	private static extern void tsControlRect_setPipeline_PcCEDC(HandleRef self, HandleRef pipeline, IntPtr func, IntPtr data_);
	
	[DllImport(LibraryName, EntryPoint = "tsControlRect_getPipeline")]
	private static extern IntPtr tsControlRect_getPipeline(HandleRef self);
	
	[DllImport(LibraryName, EntryPoint = "tsControlRect_setRadius")]
	private static extern void tsControlRect_setRadius(HandleRef self, float radius);
	
	[DllImport(LibraryName, EntryPoint = "tsControlRect_getRadius")]
	private static extern float tsControlRect_getRadius(HandleRef self);
	
	/// <summary>
	/// The in modifier passes the Color struct by readonly reference; the component overload below
	/// reaches the same colour state with four separate floats.
	/// </summary>
	[DllImport(LibraryName, EntryPoint = "tsControlRect_setColor_cC")]
	private static extern void tsControlRect_setColor_cC(HandleRef self, in Color color);
	
	[DllImport(LibraryName, EntryPoint = "tsControlRect_setColor_ffff")]
	private static extern void tsControlRect_setColor_ffff(HandleRef self, float r, float g, float b, float a);
	
	[DllImport(LibraryName, EntryPoint = "tsControlRect_getColor")]
	private static extern Color tsControlRect_getColor(HandleRef self);
	
	[DllImport(LibraryName, EntryPoint = "tsControlRect_setStrokeStyle")]
	private static extern void tsControlRect_setStrokeStyle(HandleRef self, in StrokeStyle style);
	
	/// <summary>
	/// Two separate native getters return the stroke style by value; which one a caller picks
	/// decides whether the Const or the _c entry point runs.
	/// </summary>
	[DllImport(LibraryName, EntryPoint = "tsControlRect_getStrokeStyleConst")]
	private static extern StrokeStyle tsControlRect_getStrokeStyleConst(HandleRef self);
	
	[DllImport(LibraryName, EntryPoint = "tsControlRect_getStrokeStyle_c")]
	private static extern StrokeStyle tsControlRect_getStrokeStyle_c(HandleRef self);
	
	[DllImport(LibraryName, EntryPoint = "tsControlRect_setGradientStyle")]
	private static extern void tsControlRect_setGradientStyle(HandleRef self, in GradientStyle style);
	
	[DllImport(LibraryName, EntryPoint = "tsControlRect_getGradientStyleConst")]
	private static extern GradientStyle tsControlRect_getGradientStyleConst(HandleRef self);
	
	[DllImport(LibraryName, EntryPoint = "tsControlRect_getGradientStyle_c")]
	private static extern GradientStyle tsControlRect_getGradientStyle_c(HandleRef self);
	
	[DllImport(LibraryName, EntryPoint = "tsControlRect_setMipmap")]
	private static extern void tsControlRect_setMipmap(HandleRef self, float mipmap);
	
	[DllImport(LibraryName, EntryPoint = "tsControlRect_getMipmap")]
	private static extern float tsControlRect_getMipmap(HandleRef self);
	
	[DllImport(LibraryName, EntryPoint = "tsControlRect_setFilter")]
	private static extern void tsControlRect_setFilter(HandleRef self, Sampler.Filter filter);
	
	[DllImport(LibraryName, EntryPoint = "tsControlRect_getFilter")]
	private static extern Sampler.Filter tsControlRect_getFilter(HandleRef self);
	
	[DllImport(LibraryName, EntryPoint = "tsControlRect_setAnisotropy")]
	private static extern void tsControlRect_setAnisotropy(HandleRef self, uint anisotropy);
	
	[DllImport(LibraryName, EntryPoint = "tsControlRect_getAnisotropy")]
	private static extern uint tsControlRect_getAnisotropy(HandleRef self);
	
	[DllImport(LibraryName, EntryPoint = "tsControlRect_setWrapMode")]
	private static extern void tsControlRect_setWrapMode(HandleRef self, Sampler.WrapMode mode);
	
	[DllImport(LibraryName, EntryPoint = "tsControlRect_getWrapMode")]
	private static extern Sampler.WrapMode tsControlRect_getWrapMode(HandleRef self);
	
	[DllImport(LibraryName, EntryPoint = "tsControlRect_setBlend")]
	private static extern void tsControlRect_setBlend(HandleRef self, Pipeline.BlendOp op, Pipeline.BlendFunc src, Pipeline.BlendFunc dest);
	
	[DllImport(LibraryName, EntryPoint = "tsControlRect_getBlendOp")]
	private static extern Pipeline.BlendOp tsControlRect_getBlendOp(HandleRef self);
	
	[DllImport(LibraryName, EntryPoint = "tsControlRect_getBlendSrcFunc")]
	private static extern Pipeline.BlendFunc tsControlRect_getBlendSrcFunc(HandleRef self);
	
	[DllImport(LibraryName, EntryPoint = "tsControlRect_getBlendDestFunc")]
	private static extern Pipeline.BlendFunc tsControlRect_getBlendDestFunc(HandleRef self);
	
	[DllImport(LibraryName, EntryPoint = "tsControlRect_setTexture")]
	private static extern void tsControlRect_setTexture(HandleRef self, HandleRef texture, bool linear);
	
	[DllImport(LibraryName, EntryPoint = "tsControlRect_getTexture")]
	private static extern IntPtr tsControlRect_getTexture(HandleRef self);
	
	[DllImport(LibraryName, EntryPoint = "tsControlRect_getTextureLinear")]
	private static extern bool tsControlRect_getTextureLinear(HandleRef self);
	
	[DllImport(LibraryName, EntryPoint = "tsControlRect_setTextureName_s")]
	private static extern void tsControlRect_setTextureName_s(HandleRef self, string name);
	
	[DllImport(LibraryName, EntryPoint = "tsControlRect_setTextureName_cS")]
	private static extern void tsControlRect_setTextureName_cS(HandleRef self, HandleRef name);
	
	[DllImport(LibraryName, EntryPoint = "tsControlRect_getTextureName")]
	private static extern IntPtr tsControlRect_getTextureName(HandleRef self);
	
	[DllImport(LibraryName, EntryPoint = "tsControlRect_setTextureScale")]
	private static extern void tsControlRect_setTextureScale(HandleRef self, float scale_x, float scale_y);
	
	[DllImport(LibraryName, EntryPoint = "tsControlRect_getTextureScaleX")]
	private static extern float tsControlRect_getTextureScaleX(HandleRef self);
	
	[DllImport(LibraryName, EntryPoint = "tsControlRect_getTextureScaleY")]
	private static extern float tsControlRect_getTextureScaleY(HandleRef self);
	
	[DllImport(LibraryName, EntryPoint = "tsControlRect_setTextureFlip")]
	private static extern void tsControlRect_setTextureFlip(HandleRef self, bool flip_x, bool flip_y);
	
	[DllImport(LibraryName, EntryPoint = "tsControlRect_getTextureFlipX")]
	private static extern bool tsControlRect_getTextureFlipX(HandleRef self);
	
	[DllImport(LibraryName, EntryPoint = "tsControlRect_getTextureFlipY")]
	private static extern bool tsControlRect_getTextureFlipY(HandleRef self);
	
	[DllImport(LibraryName, EntryPoint = "tsControlRect_setTextureProj")]
	private static extern void tsControlRect_setTextureProj(HandleRef self, bool projection);
	
	[DllImport(LibraryName, EntryPoint = "tsControlRect_getTextureProj")]
	private static extern bool tsControlRect_getTextureProj(HandleRef self);
	
	[DllImport(LibraryName, EntryPoint = "tsControlRect_setTexCoord_cR")]
	private static extern void tsControlRect_setTexCoord_cR(HandleRef self, in Rect texcoord);
	
	/// <summary>
	/// Coordinates are ordered left, right, bottom, top: the horizontal pair first, then the
	/// vertical pair.
	/// </summary>
	[DllImport(LibraryName, EntryPoint = "tsControlRect_setTexCoord_ffff")]
	private static extern void tsControlRect_setTexCoord_ffff(HandleRef self, float left, float right, float bottom, float top);
	
	[DllImport(LibraryName, EntryPoint = "tsControlRect_getTexCoord")]
	private static extern Rect tsControlRect_getTexCoord(HandleRef self);
	
	/// <summary>
	/// All five input setters share one shape: a function pointer plus an opaque data pointer that
	/// native code hands back unchanged on each call.
	/// </summary>
	[DllImport(LibraryName, EntryPoint = "tsControlRect_setPressedCallback")]
	private static extern void tsControlRect_setPressedCallback(HandleRef self, IntPtr func, IntPtr data_);
	
	[DllImport(LibraryName, EntryPoint = "tsControlRect_setReleasedCallback")]
	private static extern void tsControlRect_setReleasedCallback(HandleRef self, IntPtr func, IntPtr data_);
	
	[DllImport(LibraryName, EntryPoint = "tsControlRect_setClickedCallback")]
	private static extern void tsControlRect_setClickedCallback(HandleRef self, IntPtr func, IntPtr data_);
	
	[DllImport(LibraryName, EntryPoint = "tsControlRect_setClicked2Callback")]
	private static extern void tsControlRect_setClicked2Callback(HandleRef self, IntPtr func, IntPtr data_);
	
	[DllImport(LibraryName, EntryPoint = "tsControlRect_setClickedRightCallback")]
	private static extern void tsControlRect_setClickedRightCallback(HandleRef self, IntPtr func, IntPtr data_);
	
	[DllImport(LibraryName, EntryPoint = "tsControlRect_getCanvasRect")]
	private static extern IntPtr tsControlRect_getCanvasRect(HandleRef self);
	
	[DllImport(LibraryName, EntryPoint = "tsControlRect_getCanvasMesh")]
	private static extern IntPtr tsControlRect_getCanvasMesh(HandleRef self);
	
	/// <summary>
	/// Creates a native rectangle with no parent and marks this wrapper as owner of the returned
	/// pointer.
	/// </summary>
	public ControlRect() {
		
		self = new HandleRef(this, tsControlRect_new());
		owner = true;
	}
	
	public ControlRect(in Control parent) {
		
		// A null parent becomes IntPtr.Zero, so a parentless rectangle goes through the same
		// native call; a non-null parent contributes its raw pointer from getSelfPtr.
		IntPtr parentPtr = (parent != null) ? parent.getSelfPtr() : IntPtr.Zero;
		self = new HandleRef(this, tsControlRect_new_C(ref parentPtr));
		owner = true;
	}
	
	public ControlRect(in Control parent, Texture texture) {
		
		IntPtr parentPtr = (parent != null) ? parent.getSelfPtr() : IntPtr.Zero;
		// texture is dereferenced without a check, so it must be non-null; only parent is tested
		// for null.
		self = new HandleRef(this, tsControlRect_new_CT(ref parentPtr, texture.getSelf()));
		owner = true;
	}
	
	public ControlRect(in Control parent, string name) {
		
		IntPtr parentPtr = (parent != null) ? parent.getSelfPtr() : IntPtr.Zero;
		// name is marshalled as a plain managed string into the native _Cs constructor.
		self = new HandleRef(this, tsControlRect_new_Cs(ref parentPtr, name));
		owner = true;
	}
	
	public ControlRect(in Control parent, CanvasElement.Mode mode) {
		
		IntPtr parentPtr = (parent != null) ? parent.getSelfPtr() : IntPtr.Zero;
		self = new HandleRef(this, tsControlRect_new_CCEM(ref parentPtr, mode));
		owner = true;
	}
	
	/// <summary>
	/// Asks native code for a copy of ptr's handle and owns the result; ptr must be non-null
	/// because getSelf is called on it.
	/// </summary>
	public ControlRect(ControlRect ptr) {
		self = new HandleRef(this, tsControlRect_copyPtr(ptr.getSelf()));
		owner = true;
	}
	
	/// <summary>
	/// Wraps an existing native pointer as is; ownership is taken from the native isOwnerPtr query,
	/// not assumed. The callback lambdas below build their ControlRect arguments through this
	/// constructor.
	/// </summary>
	public ControlRect(IntPtr ptr) {
		self = new HandleRef(this, ptr);
		owner = tsControlRect_isOwnerPtr(self);
	}
	
	/// <summary>
	/// Reinterprets a Control handle as a ControlRect through the native cast entry point rather
	/// than a managed cast, so the result depends on what the native side reports for that object.
	/// </summary>
	public ControlRect(Control ptr) {
		self = new HandleRef(this, tsControlRect_castControlPtr(ptr.getSelf()));
	}
	
	public Control toControl() {
		// Returns a new, separate Control wrapper over the base-class pointer; this instance and
		// the returned one are distinct managed objects.
		return new Control(tsControlRect_baseControlPtr(self));
	}
	
	public void setCallback(bool callback) {
		tsControlRect_setCallback(self, callback);
	}
	
	public bool getCallback() {
		return tsControlRect_getCallback(self);
	}
	
	public void setFullscreen(bool fullscreen) {
		tsControlRect_setFullscreen(self, fullscreen);
	}
	
	public bool isFullscreen() {
		return tsControlRect_isFullscreen(self);
	}
	
	public void setMode(CanvasElement.Mode mode) {
		tsControlRect_setMode(self, mode);
	}
	
	public CanvasElement.Mode getMode() {
		return tsControlRect_getMode(self);
	}
	
	public void setPipeline(Pipeline pipeline) {
		tsControlRect_setPipeline_P(self, pipeline.getSelf());
	}
	
	/// <summary>
	/// The lambda lets native code see only pointers: on each draw it wraps command_ and element_
	/// in new Command and CanvasElement objects and returns func's result unchanged. When func is
	/// null, funcTemp stays null, no handle is allocated and Base.getFunc receives null.
	/// </summary>
	public void setPipeline(Pipeline pipeline, CanvasElement.DrawCallback func, IntPtr data = default(IntPtr)) {
		
		CanvasElement.DrawCallback_ funcTemp = null;
		if(func != null) funcTemp = (IntPtr command_, IntPtr element_, IntPtr data_) => { return func(new Command(command_), new CanvasElement(element_), data_); };
		// Storing the handle in a field keeps the lambda alive after this method returns; a local
		// GCHandle would leave nothing here tracking the allocation once the call ended.
		if(funcTemp != null) DrawCallback_12 = GCHandle.Alloc(funcTemp);
		tsControlRect_setPipeline_PcCEDC(self, pipeline.getSelf(), Base.getFunc(funcTemp), data);
	}
	
	public Pipeline getPipeline() {
		// Each call builds a new Pipeline wrapper over the returned native pointer rather than
		// returning a cached object.
		return new Pipeline(tsControlRect_getPipeline(self));
	}
	
	public void setRadius(float radius) {
		tsControlRect_setRadius(self, radius);
	}
	
	public float getRadius() {
		return tsControlRect_getRadius(self);
	}
	
	public void setColor(in Color color) {
		tsControlRect_setColor_cC(self, in color);
	}
	
	/// <summary>
	/// Sets the four colour components in one native call.
	/// </summary>
	public void setColor(float r, float g, float b, float a) {
		tsControlRect_setColor_ffff(self, r, g, b, a);
	}
	
	public Color getColor() {
		return tsControlRect_getColor(self);
	}
	
	public void setStrokeStyle(in StrokeStyle style) {
		tsControlRect_setStrokeStyle(self, in style);
	}
	
	public StrokeStyle getStrokeStyleConst() {
		return tsControlRect_getStrokeStyleConst(self);
	}
	
	public StrokeStyle getStrokeStyle() {
		return tsControlRect_getStrokeStyle_c(self);
	}
	
	public void setGradientStyle(in GradientStyle style) {
		tsControlRect_setGradientStyle(self, in style);
	}
	
	public GradientStyle getGradientStyleConst() {
		return tsControlRect_getGradientStyleConst(self);
	}
	
	public GradientStyle getGradientStyle() {
		return tsControlRect_getGradientStyle_c(self);
	}
	
	public void setMipmap(float mipmap) {
		tsControlRect_setMipmap(self, mipmap);
	}
	
	public float getMipmap() {
		return tsControlRect_getMipmap(self);
	}
	
	public void setFilter(Sampler.Filter filter) {
		tsControlRect_setFilter(self, filter);
	}
	
	public Sampler.Filter getFilter() {
		return tsControlRect_getFilter(self);
	}
	
	public void setAnisotropy(uint anisotropy) {
		tsControlRect_setAnisotropy(self, anisotropy);
	}
	
	public uint getAnisotropy() {
		return tsControlRect_getAnisotropy(self);
	}
	
	public void setWrapMode(Sampler.WrapMode mode) {
		tsControlRect_setWrapMode(self, mode);
	}
	
	public Sampler.WrapMode getWrapMode() {
		return tsControlRect_getWrapMode(self);
	}
	
	public void setBlend(Pipeline.BlendOp op, Pipeline.BlendFunc src, Pipeline.BlendFunc dest) {
		tsControlRect_setBlend(self, op, src, dest);
	}
	
	public Pipeline.BlendOp getBlendOp() {
		return tsControlRect_getBlendOp(self);
	}
	
	public Pipeline.BlendFunc getBlendSrcFunc() {
		return tsControlRect_getBlendSrcFunc(self);
	}
	
	public Pipeline.BlendFunc getBlendDestFunc() {
		return tsControlRect_getBlendDestFunc(self);
	}
	
	public void setTexture(Texture texture, bool linear = false) {
		// linear is forwarded as given and defaults to false; getTextureLinear reads the stored
		// flag back.
		tsControlRect_setTexture(self, texture.getSelf(), linear);
	}
	
	public Texture getTexture() {
		return new Texture(tsControlRect_getTexture(self));
	}
	
	public bool getTextureLinear() {
		return tsControlRect_getTextureLinear(self);
	}
	
	public void setTextureName(string name) {
		tsControlRect_setTextureName_s(self, name);
	}
	
	/// <summary>
	/// This String is a wrapper type with getSelf, distinct from the lowercase string overload
	/// above, and its native handle is passed instead of marshalled text.
	/// </summary>
	public void setTextureName(String name) {
		tsControlRect_setTextureName_cS(self, name.getSelf());
	}
	
	public string getTextureName() {
		// Base.getString turns the pointer returned by the native getter into a managed string.
		return Base.getString(tsControlRect_getTextureName(self));
	}
	
	public void setTextureScale(float scale_x, float scale_y) {
		// Scale and, below, flip are set as x and y pairs in one call but read back one axis at a
		// time.
		tsControlRect_setTextureScale(self, scale_x, scale_y);
	}
	
	public float getTextureScaleX() {
		return tsControlRect_getTextureScaleX(self);
	}
	
	public float getTextureScaleY() {
		return tsControlRect_getTextureScaleY(self);
	}
	
	public void setTextureFlip(bool flip_x, bool flip_y) {
		tsControlRect_setTextureFlip(self, flip_x, flip_y);
	}
	
	public bool getTextureFlipX() {
		return tsControlRect_getTextureFlipX(self);
	}
	
	public bool getTextureFlipY() {
		return tsControlRect_getTextureFlipY(self);
	}
	
	public void setTextureProj(bool projection) {
		tsControlRect_setTextureProj(self, projection);
	}
	
	public bool getTextureProj() {
		return tsControlRect_getTextureProj(self);
	}
	
	public void setTexCoord(in Rect texcoord) {
		tsControlRect_setTexCoord_cR(self, in texcoord);
	}
	
	public void setTexCoord(float left, float right, float bottom, float top) {
		tsControlRect_setTexCoord_ffff(self, left, right, bottom, top);
	}
	
	public Rect getTexCoord() {
		return tsControlRect_getTexCoord(self);
	}
	
	/// <summary>
	/// On each press native code calls the lambda with the raw control pointer, the x and y floats
	/// and the data pointer. The lambda wraps a0_ in a fresh ControlRect through the IntPtr
	/// constructor, so func receives a new managed object per event, not this instance. A null func
	/// registers a null pointer and allocates no handle.
	/// </summary>
	public void setPressedCallback(PressedCallback func, IntPtr data = default(IntPtr)) {
		
		PressedCallback_ funcTemp = null;
		if(func != null) funcTemp = (IntPtr a0_, float x_, float y_, IntPtr data_) => { func(new ControlRect(a0_), x_, y_, data_); };
		// Keeps the wrapper delegate alive in PressedCallback_56 for as long as native code may
		// still call it.
		if(funcTemp != null) PressedCallback_56 = GCHandle.Alloc(funcTemp);
		tsControlRect_setPressedCallback(self, Base.getFunc(funcTemp), data);
	}
	
	public void setReleasedCallback(ReleasedCallback func, IntPtr data = default(IntPtr)) {
		
		ReleasedCallback_ funcTemp = null;
		// Same wrapping as the pressed handler; x_ and y_ pass through unchanged.
		if(func != null) funcTemp = (IntPtr a0_, float x_, float y_, IntPtr data_) => { func(new ControlRect(a0_), x_, y_, data_); };
		if(funcTemp != null) ReleasedCallback_58 = GCHandle.Alloc(funcTemp);
		tsControlRect_setReleasedCallback(self, Base.getFunc(funcTemp), data);
	}
	
	public void setClickedCallback(ClickedCallback func, IntPtr data = default(IntPtr)) {
		
		ClickedCallback_ funcTemp = null;
		// Click handlers get no coordinates, only the wrapped control and the data pointer.
		if(func != null) funcTemp = (IntPtr a0_, IntPtr data_) => { func(new ControlRect(a0_), data_); };
		if(funcTemp != null) ClickedCallback_60 = GCHandle.Alloc(funcTemp);
		tsControlRect_setClickedCallback(self, Base.getFunc(funcTemp), data);
	}
	
	public void setClicked2Callback(ClickedCallback func, IntPtr data = default(IntPtr)) {
		
		ClickedCallback_ funcTemp = null;
		if(func != null) funcTemp = (IntPtr a0_, IntPtr data_) => { func(new ControlRect(a0_), data_); };
		// Same wrapping as setClickedCallback, but the handle lands in ClickedCallback_61 and the
		// native Clicked2 slot is set.
		if(funcTemp != null) ClickedCallback_61 = GCHandle.Alloc(funcTemp);
		tsControlRect_setClicked2Callback(self, Base.getFunc(funcTemp), data);
	}
	
	public void setClickedRightCallback(ClickedCallback func, IntPtr data = default(IntPtr)) {
		
		ClickedCallback_ funcTemp = null;
		if(func != null) funcTemp = (IntPtr a0_, IntPtr data_) => { func(new ControlRect(a0_), data_); };
		// Right-click handler kept in its own handle, ClickedCallback_62.
		if(funcTemp != null) ClickedCallback_62 = GCHandle.Alloc(funcTemp);
		tsControlRect_setClickedRightCallback(self, Base.getFunc(funcTemp), data);
	}
	
	public CanvasRect getCanvasRect() {
		// Wraps the native canvas rectangle pointer in a new CanvasRect object on each call;
		// getCanvasMesh does the same for CanvasMesh.
		return new CanvasRect(tsControlRect_getCanvasRect(self));
	}
	
	public CanvasMesh getCanvasMesh() {
		return new CanvasMesh(tsControlRect_getCanvasMesh(self));
	}
	
	public override string ToString() {
		// Pointers are formatted as lowercase hex padded to at least eight digits, so a handle of
		// 496 prints as 0x000001f0. The string shows Owner twice: first the native isOwnerPtr
		// answer, then the managed owner field.
		return "Ixtevio.ControlRect: Valid: " + tsControlRect_isValidPtr(self).ToString() + "; Owner: " + tsControlRect_isOwnerPtr(self).ToString() + "; Const: " + tsControlRect_isConstPtr(self).ToString() + "; Count: " + tsControlRect_getCountPtr(self).ToString() + "; Internal: 0x" + tsControlRect_getInternalPtr(self).ToString("x8") + "; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner.ToString();
	}
	
	/// <summary>
	/// A null reference short-circuits to false without a native call; otherwise validity is asked
	/// of native code, so a live wrapper over an invalid pointer is also false.
	/// </summary>
	public static implicit operator bool(ControlRect ptr) {
		return (ptr != null) && tsControlRect_isValidPtr(ptr.getSelf());
	}
	
	/// <summary>
	/// Delegates come in pairs: the plain form takes a ControlRect for user code, and the
	/// underscore form takes raw IntPtr values and is the signature the lambdas above are built
	/// against.
	/// </summary>
	public delegate void ClickedCallback(ControlRect a0, IntPtr data_);
	public delegate void ClickedCallback_(IntPtr a0, IntPtr data_);
	
	public delegate void PressedCallback(ControlRect a0, float x, float y, IntPtr data_);
	public delegate void PressedCallback_(IntPtr a0, float x, float y, IntPtr data_);
	
	public delegate void ReleasedCallback(ControlRect a0, float x, float y, IntPtr data_);
	public delegate void ReleasedCallback_(IntPtr a0, float x, float y, IntPtr data_);
}

}
