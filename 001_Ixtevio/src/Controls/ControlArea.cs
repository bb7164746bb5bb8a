/*
 * Wraps a native control object in a managed class whose public methods each forward one call to a
 * matching function in a shared native library. Every instance method passes the stored handle,
 * self, as the first native argument, so a constructor must have set self before any other member
 * runs. Constructors build the handle in three ways: they create or copy a native object and set
 * owner to true, adopt an existing pointer and ask the native side whether it owns it, or cast a
 * Control's pointer. Getters that return other controls build a new managed wrapper around each
 * returned pointer rather than reusing one.
 */
using System;
using System.Runtime.InteropServices;
namespace Ixtevio {
/// <summary>
/// Sealed subclass of Control; the fields self and owner that its constructors assign are inherited
/// from Control, and none of its methods holds any other managed state.
/// </summary>
public sealed class ControlArea : Control {
/// <summary>
/// Every extern below binds by its EntryPoint string to a symbol in the same library file, so the
/// native symbol is fixed by that string and not by the C# method name.
/// </summary>
[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlArea_new")] static extern IntPtr tsControlArea_new();
/// <summary>
/// The parent goes in by ref, so the native function receives the address of a local IntPtr that
/// holds the parent pointer; a null parent arrives as a reference to IntPtr.Zero rather than as a
/// null address.
/// </summary>
[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlArea_new_C")] static extern IntPtr tsControlArea_new_C(ref IntPtr parent);
[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlArea_new_Cu")] static extern IntPtr tsControlArea_new_Cu(ref IntPtr parent, uint columns);
[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlArea_new_Cbb")] static extern IntPtr tsControlArea_new_Cbb(ref IntPtr parent, bool horizontal, bool vertical);
[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlArea_new_Cuff")] static extern IntPtr tsControlArea_new_Cuff(ref IntPtr parent, uint columns, float x, float y);
/// <summary>
/// Instance functions take HandleRef instead of a bare IntPtr, which keeps the managed wrapper
/// reachable by the garbage collector until the native call has returned.
/// </summary>
[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlArea_delete")] static extern void tsControlArea_delete(HandleRef self);
[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlArea_equalPtr")] static extern bool tsControlArea_equalPtr(HandleRef self, HandleRef ptr);
[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlArea_copyPtr")] static extern IntPtr tsControlArea_copyPtr(HandleRef self);
[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlArea_clonePtr")] static extern IntPtr tsControlArea_clonePtr(HandleRef self);
[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlArea_clearPtr")] static extern void tsControlArea_clearPtr(HandleRef self);
[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlArea_destroyPtr")] static extern void tsControlArea_destroyPtr(HandleRef self);
[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlArea_acquirePtr")] static extern void tsControlArea_acquirePtr(HandleRef self);
[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlArea_unacquirePtr")] static extern void tsControlArea_unacquirePtr(HandleRef self);
/// <summary>
/// The validity, owner, const, count and internal-pointer queries feed ToString, the IntPtr
/// constructor and the bool conversion at the end of the class.
/// </summary>
[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlArea_isValidPtr")] static extern bool tsControlArea_isValidPtr(HandleRef self);
[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlArea_isOwnerPtr")] static extern bool tsControlArea_isOwnerPtr(HandleRef self);
[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlArea_isConstPtr")] static extern bool tsControlArea_isConstPtr(HandleRef self);
[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlArea_getCountPtr")] static extern uint tsControlArea_getCountPtr(HandleRef self);
[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlArea_getInternalPtr")] static extern IntPtr tsControlArea_getInternalPtr(HandleRef self);
[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlArea_equalControlPtr")] static extern bool tsControlArea_equalControlPtr(HandleRef self, HandleRef ptr);
[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlArea_castControlPtr")] static extern IntPtr tsControlArea_castControlPtr(HandleRef self);
[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlArea_baseControlPtr")] static extern IntPtr tsControlArea_baseControlPtr(HandleRef self);
[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlArea_setAbsolute")] static extern void tsControlArea_setAbsolute(HandleRef self, bool absolute);
[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlArea_isAbsolute")] static extern bool tsControlArea_isAbsolute(HandleRef self);
[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlArea_setScalable")] static extern void tsControlArea_setScalable(HandleRef self, bool scalable);
[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlArea_isScalable")] static extern bool tsControlArea_isScalable(HandleRef self);
[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlArea_setScrollable")] static extern void tsControlArea_setScrollable(HandleRef self, bool scrollable);
[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlArea_isScrollable")] static extern bool tsControlArea_isScrollable(HandleRef self);
[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlArea_setScale")] static extern void tsControlArea_setScale(HandleRef self, float scale);
[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlArea_getScale")] static extern float tsControlArea_getScale(HandleRef self);
[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlArea_setScaleRange")] static extern void tsControlArea_setScaleRange(HandleRef self, float min, float max);
[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlArea_getMinScale")] static extern float tsControlArea_getMinScale(HandleRef self);
[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlArea_getMaxScale")] static extern float tsControlArea_getMaxScale(HandleRef self);
[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlArea_setHorizontalStep")] static extern void tsControlArea_setHorizontalStep(HandleRef self, double step);
[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlArea_setVerticalStep")] static extern void tsControlArea_setVerticalStep(HandleRef self, double step);
[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlArea_setStep")] static extern void tsControlArea_setStep(HandleRef self, double horizontal, double vertical);
[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlArea_getHorizontalStep")] static extern double tsControlArea_getHorizontalStep(HandleRef self);
[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlArea_getVerticalStep")] static extern double tsControlArea_getVerticalStep(HandleRef self);
[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlArea_setHorizontalValue")] static extern void tsControlArea_setHorizontalValue(HandleRef self, double value);
[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlArea_setVerticalValue")] static extern void tsControlArea_setVerticalValue(HandleRef self, double value);
[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlArea_setValue")] static extern void tsControlArea_setValue(HandleRef self, double horizontal, double vertical);
[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlArea_getHorizontalValue")] static extern double tsControlArea_getHorizontalValue(HandleRef self);
[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlArea_getVerticalValue")] static extern double tsControlArea_getVerticalValue(HandleRef self);
[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlArea_setFrameAlign")] static extern void tsControlArea_setFrameAlign(HandleRef self, Align align);
[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlArea_getFrameAlign")] static extern Align tsControlArea_getFrameAlign(HandleRef self);
[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlArea_getHorizontalFrame")] static extern double tsControlArea_getHorizontalFrame(HandleRef self);
[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlArea_getVerticalFrame")] static extern double tsControlArea_getVerticalFrame(HandleRef self);
[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlArea_getHorizontalRange")] static extern double tsControlArea_getHorizontalRange(HandleRef self);
[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlArea_getVerticalRange")] static extern double tsControlArea_getVerticalRange(HandleRef self);
[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlArea_setHorizontalEnabled")] static extern void tsControlArea_setHorizontalEnabled(HandleRef self, bool enabled, bool dynamic);
[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlArea_isHorizontalEnabled")] static extern bool tsControlArea_isHorizontalEnabled(HandleRef self);
[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlArea_isHorizontalDynamic")] static extern bool tsControlArea_isHorizontalDynamic(HandleRef self);
[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlArea_isHorizontalHidden")] static extern bool tsControlArea_isHorizontalHidden(HandleRef self);
[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlArea_getHorizontalScroll_c")] static extern IntPtr tsControlArea_getHorizontalScroll_c(HandleRef self);
[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlArea_setVerticalEnabled")] static extern void tsControlArea_setVerticalEnabled(HandleRef self, bool enabled, bool dynamic);
[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlArea_isVerticalEnabled")] static extern bool tsControlArea_isVerticalEnabled(HandleRef self);
[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlArea_isVerticalDynamic")] static extern bool tsControlArea_isVerticalDynamic(HandleRef self);
[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlArea_isVerticalHidden")] static extern bool tsControlArea_isVerticalHidden(HandleRef self);
[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlArea_getVerticalScroll_c")] static extern IntPtr tsControlArea_getVerticalScroll_c(HandleRef self);
[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlArea_setFontSize")] static extern bool tsControlArea_setFontSize(HandleRef self, uint size);
[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlArea_getFontSize")] static extern uint tsControlArea_getFontSize(HandleRef self);
/// <summary>
/// The in modifier passes the style by reference rather than by value; the managed setter forwards
/// the same reference straight through.
/// </summary>
[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlArea_setFontStyle")] static extern bool tsControlArea_setFontStyle(HandleRef self, in FontStyle style);
[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlArea_getFontStyleConst")] static extern FontStyle tsControlArea_getFontStyleConst(HandleRef self);
[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlArea_getFontStyle_c")] static extern FontStyle tsControlArea_getFontStyle_c(HandleRef self);
[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlArea_setColumns")] static extern void tsControlArea_setColumns(HandleRef self, uint columns);
[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlArea_getColumns")] static extern uint tsControlArea_getColumns(HandleRef self);
/// <summary>
/// The two spacing setters bind to two separate entry points, one taking the vector by reference
/// and one taking its two components as plain floats.
/// </summary>
[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlArea_setSpacing_cV2")] static extern void tsControlArea_setSpacing_cV2(HandleRef self, in Vector2f spacing);
[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlArea_setSpacing_ff")] static extern void tsControlArea_setSpacing_ff(HandleRef self, float x, float y);
[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlArea_getSpacing")] static extern Vector2f tsControlArea_getSpacing(HandleRef self);
[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlArea_setColumnRatio")] static extern void tsControlArea_setColumnRatio(HandleRef self, uint index, float ratio);
[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlArea_getColumnRatio")] static extern float tsControlArea_getColumnRatio(HandleRef self, uint index);
/// <summary>
/// Vector2f and Rect come back by value from these native functions, so their managed field layouts
/// must match the native structs exactly for the returned values to be read correctly.
/// </summary>
[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlArea_getControlsSize")] static extern Vector2f tsControlArea_getControlsSize(HandleRef self);
[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlArea_getControlsOffset")] static extern Vector2f tsControlArea_getControlsOffset(HandleRef self);
[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlArea_getViewRect")] static extern Rect tsControlArea_getViewRect(HandleRef self);
/// <summary>
/// Creates a native object with no parent argument and marks this wrapper as its owner.
/// </summary>
public ControlArea() : base() {
self = new HandleRef(this, tsControlArea_new());
owner = true; }
/// <summary>
/// getSelfPtr supplies the parent's raw pointer; for a null parent the same native constructor runs
/// with a zero pointer, so no parent is attached on the C# side.
/// </summary>
public ControlArea(in Control parent) : base() {
var parent_internal = (parent != null) ? parent.getSelfPtr() : IntPtr.Zero;
self = new HandleRef(this, tsControlArea_new_C(ref parent_internal));
owner = true; }
/// <summary>
/// Same parent handling as above, with the column count forwarded unchanged to its own native
/// constructor.
/// </summary>
public ControlArea(in Control parent, uint columns) : base() {
var parent_internal = (parent != null) ? parent.getSelfPtr() : IntPtr.Zero;
self = new HandleRef(this, tsControlArea_new_Cu(ref parent_internal, columns));
owner = true; }
/// <summary>
/// Same parent handling, with the two flags forwarded in horizontal, vertical order.
/// </summary>
public ControlArea(in Control parent, bool horizontal, bool vertical) : base() {
var parent_internal = (parent != null) ? parent.getSelfPtr() : IntPtr.Zero;
self = new HandleRef(this, tsControlArea_new_Cbb(ref parent_internal, horizontal, vertical));
owner = true; }
/// <summary>
/// Same parent handling, with the column count and both floats forwarded in the order they are
/// declared.
/// </summary>
public ControlArea(in Control parent, uint columns, float x, float y) : base() {
var parent_internal = (parent != null) ? parent.getSelfPtr() : IntPtr.Zero;
self = new HandleRef(this, tsControlArea_new_Cuff(ref parent_internal, columns, x, y));
owner = true; }
/// <summary>
/// Asks the native side to copy the given wrapper's pointer and owns the result; ptr must be
/// non-null, since ptr.getSelf() is called before any native code runs.
/// </summary>
public ControlArea(ControlArea ptr) {
self = new HandleRef(this, tsControlArea_copyPtr(ptr.getSelf()));
owner = true; }
/// <summary>
/// Adopts the pointer as given without copying it, and reads ownership back from the native object
/// instead of assuming it, so a wrapper made here may report owner false.
/// </summary>
public ControlArea(IntPtr ptr) {
self = new HandleRef(this,ptr);
owner = tsControlArea_isOwnerPtr(self); }
/// <summary>
/// Asks the native side to cast the Control's pointer; this constructor does not assign owner, so
/// the flag keeps whatever value it had before the body ran, and ptr must be non-null.
/// </summary>
public ControlArea(Control ptr) {
self = new HandleRef(this,tsControlArea_castControlPtr(ptr.getSelf())); }
/// <summary>
/// Each call wraps the native base pointer in a new Control, so two calls return distinct managed
/// objects even when they wrap the same native pointer.
/// </summary>
public Control toControl() { return new Control(tsControlArea_baseControlPtr(self)); }
public void setAbsolute(bool absolute) { tsControlArea_setAbsolute(self,absolute); }
public bool isAbsolute() { return tsControlArea_isAbsolute(self); }
public void setScalable(bool scalable) { tsControlArea_setScalable(self,scalable); }
public bool isScalable() { return tsControlArea_isScalable(self); }
public void setScrollable(bool scrollable) { tsControlArea_setScrollable(self,scrollable); }
public bool isScrollable() { return tsControlArea_isScrollable(self); }
/// <summary>
/// Scale and its range are forwarded unchanged; the wrapper itself does not compare a scale with
/// the minimum and maximum.
/// </summary>
public void setScale(float scale) { tsControlArea_setScale(self,scale); }
public float getScale() { return tsControlArea_getScale(self); }
public void setScaleRange(float min, float max) { tsControlArea_setScaleRange(self,min,max); }
public float getMinScale() { return tsControlArea_getMinScale(self); }
public float getMaxScale() { return tsControlArea_getMaxScale(self); }
public void setHorizontalStep(double step) { tsControlArea_setHorizontalStep(self,step); }
public void setVerticalStep(double step) { tsControlArea_setVerticalStep(self,step); }
/// <summary>
/// Sets both steps through one native entry point instead of calling the two single-axis setters in
/// turn.
/// </summary>
public void setStep(double horizontal, double vertical) { tsControlArea_setStep(self,horizontal,vertical); }
public double getHorizontalStep() { return tsControlArea_getHorizontalStep(self); }
public double getVerticalStep() { return tsControlArea_getVerticalStep(self); }
public void setHorizontalValue(double value) { tsControlArea_setHorizontalValue(self,value); }
public void setVerticalValue(double value) { tsControlArea_setVerticalValue(self,value); }
/// <summary>
/// Like setStep, updates both values in one native call, horizontal first in the argument list.
/// </summary>
public void setValue(double horizontal, double vertical) { tsControlArea_setValue(self,horizontal,vertical); }
public double getHorizontalValue() { return tsControlArea_getHorizontalValue(self); }
public double getVerticalValue() { return tsControlArea_getVerticalValue(self); }
public void setFrameAlign(Align align) { tsControlArea_setFrameAlign(self,align); }
public Align getFrameAlign() { return tsControlArea_getFrameAlign(self); }
/// <summary>
/// The frame and range values are only read here; no setter for them appears in this class.
/// </summary>
public double getHorizontalFrame() { return tsControlArea_getHorizontalFrame(self); }
public double getVerticalFrame() { return tsControlArea_getVerticalFrame(self); }
public double getHorizontalRange() { return tsControlArea_getHorizontalRange(self); }
public double getVerticalRange() { return tsControlArea_getVerticalRange(self); }
/// <summary>
/// dynamic defaults to false, so a call such as setHorizontalEnabled(true) passes enabled true and
/// dynamic false to the native side.
/// </summary>
public void setHorizontalEnabled(bool enabled, bool dynamic = false) { tsControlArea_setHorizontalEnabled(self,enabled,dynamic); }
public bool isHorizontalEnabled() { return tsControlArea_isHorizontalEnabled(self); }
public bool isHorizontalDynamic() { return tsControlArea_isHorizontalDynamic(self); }
public bool isHorizontalHidden() { return tsControlArea_isHorizontalHidden(self); }
/// <summary>
/// Each call wraps the returned pointer in a new ControlScroll, and whether that wrapper owns it is
/// decided by ControlScroll's IntPtr constructor.
/// </summary>
public ControlScroll getHorizontalScroll() { return new ControlScroll(tsControlArea_getHorizontalScroll_c(self)); }
/// <summary>
/// Mirrors the horizontal setter, including the false default for dynamic.
/// </summary>
public void setVerticalEnabled(bool enabled, bool dynamic = false) { tsControlArea_setVerticalEnabled(self,enabled,dynamic); }
public bool isVerticalEnabled() { return tsControlArea_isVerticalEnabled(self); }
public bool isVerticalDynamic() { return tsControlArea_isVerticalDynamic(self); }
public bool isVerticalHidden() { return tsControlArea_isVerticalHidden(self); }
public ControlScroll getVerticalScroll() { return new ControlScroll(tsControlArea_getVerticalScroll_c(self)); }
/// <summary>
/// The native bool result is returned unchanged; the wrapper does not act on it.
/// </summary>
public bool setFontSize(uint size) { return tsControlArea_setFontSize(self,size); }
public uint getFontSize() { return tsControlArea_getFontSize(self); }
public bool setFontStyle(in FontStyle style) { return tsControlArea_setFontStyle(self,in style); }
/// <summary>
/// The two style getters bind to different entry points, and both return the FontStyle by value.
/// </summary>
public FontStyle getFontStyleConst() { return tsControlArea_getFontStyleConst(self); }
public FontStyle getFontStyle() { return tsControlArea_getFontStyle_c(self); }
public void setColumns(uint columns) { tsControlArea_setColumns(self,columns); }
public uint getColumns() { return tsControlArea_getColumns(self); }
public void setSpacing(in Vector2f spacing) { tsControlArea_setSpacing_cV2(self,in spacing); }
public void setSpacing(float x, float y) { tsControlArea_setSpacing_ff(self,x,y); }
public Vector2f getSpacing() { return tsControlArea_getSpacing(self); }
/// <summary>
/// The index is passed through as given, and the wrapper does not compare it with getColumns before
/// the native call.
/// </summary>
public void setColumnRatio(uint index, float ratio) { tsControlArea_setColumnRatio(self,index,ratio); }
public float getColumnRatio(uint index) { return tsControlArea_getColumnRatio(self,index); }
public Vector2f getControlsSize() { return tsControlArea_getControlsSize(self); }
public Vector2f getControlsOffset() { return tsControlArea_getControlsOffset(self); }
public Rect getViewRect() { return tsControlArea_getViewRect(self); }
/// <summary>
/// Builds a one-line summary from five native queries and the managed fields. The x8 format pads
/// each pointer to at least eight hex digits, so a 64-bit pointer can print with more. The first
/// Owner entry comes from the native object and the last from the managed owner field, which are
/// separate sources.
/// </summary>
public override string ToString() { return "Ixtevio.ControlArea: Valid: " + tsControlArea_isValidPtr(self).ToString() + "; Owner: " + tsControlArea_isOwnerPtr(self).ToString() + "; Const: " + tsControlArea_isConstPtr(self).ToString() + "; Count: " + tsControlArea_getCountPtr(self).ToString() + "; Internal: 0x" + tsControlArea_getInternalPtr(self).ToString("x8") + "; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner.ToString(); }
/// <summary>
/// A null reference converts to false without any native call because &amp;&amp; stops at the null
/// check; otherwise the result is the native validity answer for the stored handle.
/// </summary>
public static implicit operator bool(ControlArea ptr) { return ptr != null && tsControlArea_isValidPtr(ptr.getSelf()); }
}
}
