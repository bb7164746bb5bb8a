/*
 * Wraps a native canvas shape from libIxtevioC_arm64.dylib so managed code can use it as a
 * CanvasElement. Each public method passes the stored HandleRef in self, plus its own arguments,
 * to a matching P/Invoke entry point and returns what that entry point returns, adding no managed
 * state of its own. Constructors get the native pointer in one of four ways: creating a new
 * object, copying another shape, adopting a raw pointer, or casting from a CanvasElement. Most of
 * them also set the inherited owner flag. Struct arguments declared with in are marshalled by
 * reference, and array arguments travel as a pointer together with the array length.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixtevio {

/*****************************************************************/
/*                                                               */
/* Canvas shape                                                  */
/*                                                               */
/*****************************************************************/
public sealed class CanvasShape : CanvasElement {

	/*****************************************************************/
	/*                                                               */
	/* CanvasShape                                                   */
	/*                                                               */
	/*****************************************************************/
	
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCanvasShape_new")] 
	static extern IntPtr tsCanvasShape_new();
	
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCanvasShape_new_C")]
	static extern IntPtr tsCanvasShape_new_C(HandleRef canvas);
	
	/// <summary>
	/// The bool argument uses the default P/Invoke marshalling for bool, a four-byte integer, so
	/// the native side must read it at that width.
	/// </summary>
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCanvasShape_new_Cb")]
	static extern IntPtr tsCanvasShape_new_Cb(HandleRef canvas, bool cubic);
	
	/// <summary>
	/// Creates a native shape without any canvas and marks this wrapper as its owner.
	/// </summary>
	public CanvasShape() {
		// A HandleRef tied to this keeps the wrapper reachable until each native call that
		// receives self has returned, so the collector cannot finalize it mid-call.
		self = new HandleRef(this, tsCanvasShape_new());
		owner = true;
	}
	
	/// <summary>
	/// If canvas is null, canvas.getSelf() throws NullReferenceException before any native object
	/// is created.
	/// </summary>
	public CanvasShape(Canvas canvas) {
		self = new HandleRef(this, tsCanvasShape_new_C(canvas.getSelf()));
		owner = true;
	}
	
	/// <summary>
	/// Same as the canvas-only constructor, but the cubic flag is forwarded at creation, so no
	/// separate setCubic call is needed.
	/// </summary>
	public CanvasShape(Canvas canvas, bool cubic) {
		self = new HandleRef(this, tsCanvasShape_new_Cb(canvas.getSelf(), cubic));
		owner = true;
	}

	/*****************************************************************/
	/*                                                               */
	/* Base interface                                                */
	/*                                                               */
	/*****************************************************************/
	
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCanvasShape_delete")]
	static extern void tsCanvasShape_delete(HandleRef self);
	
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCanvasShape_equalPtr")]
	static extern bool tsCanvasShape_equalPtr(HandleRef self, HandleRef ptr);
	
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCanvasShape_copyPtr")]
	static extern IntPtr tsCanvasShape_copyPtr(HandleRef self);
	
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCanvasShape_clonePtr")]
	static extern IntPtr tsCanvasShape_clonePtr(HandleRef self);
	
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCanvasShape_clearPtr")]
	static extern void tsCanvasShape_clearPtr(HandleRef self);
	
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCanvasShape_destroyPtr")]
	static extern void tsCanvasShape_destroyPtr(HandleRef self);
	
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCanvasShape_acquirePtr")]
	static extern void tsCanvasShape_acquirePtr(HandleRef self);
	
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCanvasShape_unacquirePtr")]
	static extern void tsCanvasShape_unacquirePtr(HandleRef self);
	
	/// <summary>
	/// In this class the validity, owner, const, count and internal-pointer queries are used only
	/// by ToString and the implicit bool conversion.
	/// </summary>
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCanvasShape_isValidPtr")]
	static extern bool tsCanvasShape_isValidPtr(HandleRef self);
	
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCanvasShape_isOwnerPtr")]
	static extern bool tsCanvasShape_isOwnerPtr(HandleRef self);
	
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCanvasShape_isConstPtr")]
	static extern bool tsCanvasShape_isConstPtr(HandleRef self);
	
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCanvasShape_getCountPtr")]
	static extern uint tsCanvasShape_getCountPtr(HandleRef self);
	
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCanvasShape_getInternalPtr")]
	static extern IntPtr tsCanvasShape_getInternalPtr(HandleRef self);
	
	/*****************************************************************/
	/*                                                               */
	/* Casting functions                                             */
	/*                                                               */
	/*****************************************************************/
	
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCanvasShape_equalCanvasElementPtr")]
	static extern bool tsCanvasShape_equalCanvasElementPtr(HandleRef self, HandleRef ptr);
	
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCanvasShape_castCanvasElementPtr")]
	static extern IntPtr tsCanvasShape_castCanvasElementPtr(HandleRef self);
	
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCanvasShape_baseCanvasElementPtr")]
	static extern IntPtr tsCanvasShape_baseCanvasElementPtr(HandleRef self);
	
	/// <summary>
	/// Asks the native side to copy the other shape's object and takes ownership of the result. The
	/// source wrapper's owner flag is not consulted, and a null ptr throws before the native call.
	/// </summary>
	public CanvasShape(CanvasShape ptr) {
		self = new HandleRef(this, tsCanvasShape_copyPtr(ptr.getSelf()));
		owner = true;
	}
	
	/// <summary>
	/// Ownership is read back from the native object instead of being assumed. A pointer borrowed
	/// from elsewhere therefore stays unowned by this wrapper unless the native side reports
	/// otherwise.
	/// </summary>
	public CanvasShape(IntPtr ptr) {
		self = new HandleRef(this, ptr);
		owner = tsCanvasShape_isOwnerPtr(self);
	}
	
	/// <summary>
	/// The element's handle goes straight to the native cast and the returned pointer is wrapped as
	/// is; no managed type check runs here. This constructor does not assign owner.
	/// </summary>
	public CanvasShape(CanvasElement ptr) {
		self = new HandleRef(this, tsCanvasShape_castCanvasElementPtr(ptr.getSelf()));
	}
	
	/// <summary>
	/// Each call builds a new CanvasElement wrapper around the base pointer returned by the native
	/// side. Two calls therefore give two distinct managed objects, even for the same native
	/// element.
	/// </summary>
	public CanvasElement toCanvasElement() {
		return new CanvasElement(tsCanvasShape_baseCanvasElementPtr(self));
	}
	
	/*****************************************************************/
	/*                                                               */
	/* CanvasShape parameters functions                              */
	/*                                                               */
	/*****************************************************************/
	
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCanvasShape_setCubic")]
	static extern void tsCanvasShape_setCubic(HandleRef self, bool cubic);
	
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCanvasShape_isCubic")]
	static extern bool tsCanvasShape_isCubic(HandleRef self);
	
	/// <summary>
	/// Forwards the flag unchanged; isCubic reads it back from the native object, not from a
	/// managed copy.
	/// </summary>
	public void setCubic(bool cubic) {
		tsCanvasShape_setCubic(self, cubic);
	}
	
	public bool isCubic() {
		return tsCanvasShape_isCubic(self);
	}
	
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCanvasShape_setThreshold")]
	static extern void tsCanvasShape_setThreshold(HandleRef self, float threshold);
	
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCanvasShape_getThreshold")]
	static extern float tsCanvasShape_getThreshold(HandleRef self);
	
	/// <summary>
	/// The float is passed through without any range check. Any limits on the threshold are
	/// enforced by the native side.
	/// </summary>
	public void setThreshold(float threshold) {
		tsCanvasShape_setThreshold(self, threshold);
	}
	
	public float getThreshold() {
		return tsCanvasShape_getThreshold(self);
	}
	
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCanvasShape_setStrokeColor")]
	static extern void tsCanvasShape_setStrokeColor(HandleRef self, in Color color);
	
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCanvasShape_getStrokeColor")]
	static extern Color tsCanvasShape_getStrokeColor(HandleRef self);
	
	/// <summary>
	/// The color is passed by reference for the duration of the call. Changing the caller's Color
	/// afterwards does not affect the shape unless this setter is called again.
	/// </summary>
	public void setStrokeColor(in Color color) {
		tsCanvasShape_setStrokeColor(self, color);
	}
	
	public Color getStrokeColor() {
		return tsCanvasShape_getStrokeColor(self);
	}
	
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCanvasShape_setStrokeStyle")]
	static extern void tsCanvasShape_setStrokeStyle(HandleRef self, in StrokeStyle style);
	
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCanvasShape_getStrokeStyleConst")]
	static extern StrokeStyle tsCanvasShape_getStrokeStyleConst(HandleRef self);
	
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCanvasShape_getStrokeStyle_c")]
	static extern StrokeStyle tsCanvasShape_getStrokeStyle_c(HandleRef self);
	
	public void setStrokeStyle(in StrokeStyle style) {
		tsCanvasShape_setStrokeStyle(self, style);
	}
	
	/// <summary>
	/// This getter and getStrokeStyle call different native entry points but return the same
	/// managed type. The wrapper adds nothing to either, so the only difference is which native
	/// function runs.
	/// </summary>
	public StrokeStyle getStrokeStyleConst() {
		return tsCanvasShape_getStrokeStyleConst(self);
	}
	
	public StrokeStyle getStrokeStyle() {
		return tsCanvasShape_getStrokeStyle_c(self);
	}
	
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCanvasShape_setGradientStyle")]
	static extern void tsCanvasShape_setGradientStyle(HandleRef self, in GradientStyle style);
	
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCanvasShape_getGradientStyleConst")]
	static extern GradientStyle tsCanvasShape_getGradientStyleConst(HandleRef self);
	
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCanvasShape_getGradientStyle_c")]
	static extern GradientStyle tsCanvasShape_getGradientStyle_c(HandleRef self);
	
	public void setGradientStyle(in GradientStyle style) {
		tsCanvasShape_setGradientStyle(self, style);
	}
	
	/// <summary>
	/// Mirrors the stroke style pair: the Const getter and the plain getter reach separate native
	/// functions and return the same type.
	/// </summary>
	public GradientStyle getGradientStyleConst() {
		return tsCanvasShape_getGradientStyleConst(self);
	}
	
	public GradientStyle getGradientStyle() {
		return tsCanvasShape_getGradientStyle_c(self);
	}

	/*****************************************************************/
	/*                                                               */
	/* CanvasShape functions                                         */
	/*                                                               */
	/*****************************************************************/
	
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCanvasShape_createSVG")]
	static extern bool tsCanvasShape_createSVG(HandleRef self, string src, float scale);
	
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCanvasShape_clearPositions")]
	static extern void tsCanvasShape_clearPositions(HandleRef self);
	
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCanvasShape_setNumPositions")]
	static extern void tsCanvasShape_setNumPositions(HandleRef self, uint num_positions);
	
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCanvasShape_reservePositions")]
	static extern void tsCanvasShape_reservePositions(HandleRef self, uint num_positions);
	
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCanvasShape_getNumPositions")]
	static extern uint tsCanvasShape_getNumPositions(HandleRef self);
	
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCanvasShape_setPositions")]
	static extern void tsCanvasShape_setPositions(HandleRef self, Vector3f[] positions, uint num_positions);
	
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCanvasShape_addPositions")]
	static extern void tsCanvasShape_addPositions(HandleRef self, Vector3f[] positions, uint num_positions);
	
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCanvasShape_getPositions_c")]
	static extern Vector3f[] tsCanvasShape_getPositions_c(HandleRef self);
	
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCanvasShape_setPosition_ucV3")]
	static extern void tsCanvasShape_setPosition_ucV3(HandleRef self, uint index, in Vector3f position);
	
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCanvasShape_setPosition_ufff")]
	static extern void tsCanvasShape_setPosition_ufff(HandleRef self, uint index, float x, float y, float z);
	
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCanvasShape_getPosition_cu")]
	static extern Vector3f tsCanvasShape_getPosition_cu(HandleRef self, uint index);
	
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCanvasShape_addPosition_cV2")]
	static extern uint tsCanvasShape_addPosition_cV2(HandleRef self, in Vector2f position);
	
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCanvasShape_addPosition_cV3")]
	static extern uint tsCanvasShape_addPosition_cV3(HandleRef self, in Vector3f position);
	
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCanvasShape_addPosition_fff")]
	static extern uint tsCanvasShape_addPosition_fff(HandleRef self, float x, float y, float z);
	
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCanvasShape_setTexCoord_cR")]
	static extern void tsCanvasShape_setTexCoord_cR(HandleRef self, in Rect texcoord);
	
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCanvasShape_setTexCoord_ffff")]
	static extern void tsCanvasShape_setTexCoord_ffff(HandleRef self, float left, float right, float bottom, float top);
	
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCanvasShape_getTexCoord")]
	static extern Rect tsCanvasShape_getTexCoord(HandleRef self);

	/// <summary>
	/// src uses default string marshalling, which sends a null-terminated ANSI string (UTF-8 on
	/// Unix-like systems such as macOS). The result is whatever bool the native call reports, and
	/// scale is 1.0f when the caller omits it.
	/// </summary>
	public bool createSVG(string src, float scale = 1.0f) {
		return tsCanvasShape_createSVG(self, src, scale);
	}
	
	public void clearPositions() {
		tsCanvasShape_clearPositions(self);
	}
	
	/// <summary>
	/// Passes the count straight through. setNumPositions and reservePositions call separate native
	/// functions, and getNumPositions reports the count afterwards.
	/// </summary>
	public void setNumPositions(uint num_positions) {
		tsCanvasShape_setNumPositions(self, num_positions);
	}
	
	public void reservePositions(uint num_positions) {
		tsCanvasShape_reservePositions(self, num_positions);
	}
	
	public uint getNumPositions() {
		return tsCanvasShape_getNumPositions(self);
	}
	
	/// <summary>
	/// The array is marshalled as a pointer to its first element, with the length cast to uint. For
	/// example, a three-element array sends count 3, and a null array throws NullReferenceException
	/// at positions.Length before the native call.
	/// </summary>
	public void setPositions(Vector3f[] positions) {
		tsCanvasShape_setPositions(self, positions, (uint)positions.Length);
	}
	
	/// <summary>
	/// Uses the same pointer-plus-length path as setPositions but calls the native add function.
	/// Passing an empty array sends count 0.
	/// </summary>
	public void addPositions(Vector3f[] positions) {
		tsCanvasShape_addPositions(self, positions, (uint)positions.Length);
	}
	
	/// <summary>
	/// The array is built by the marshaller from the native return value. Changes to it stay in
	/// managed memory unless it is passed back through setPositions.
	/// </summary>
	public Vector3f[] getPositions() {
		return tsCanvasShape_getPositions_c(self);
	}
	
	/// <summary>
	/// The index is passed unchecked as uint. Whether it must be below getNumPositions is decided
	/// by the native side.
	/// </summary>
	public void setPosition(uint index, in Vector3f position) {
		tsCanvasShape_setPosition_ucV3(self, index, position);
	}
	
	/// <summary>
	/// z defaults to 0 for two-dimensional callers. For example, setPosition(2, 1.5f, 4f) sends
	/// index 2 with x 1.5, y 4 and z 0.
	/// </summary>
	public void setPosition(uint index, float x, float y, float z = 0.0f) {
		tsCanvasShape_setPosition_ufff(self, index, x, y, z);
	}
	
	public Vector3f getPosition(uint index) {
		return tsCanvasShape_getPosition_cu(self, index);
	}
	
	/// <summary>
	/// The Vector2f overload reaches its own native entry point rather than widening to Vector3f
	/// here, so the native side decides how the missing z is filled. It returns the uint that call
	/// reports.
	/// </summary>
	public uint addPosition(in Vector2f position) {
		return tsCanvasShape_addPosition_cV2(self, position);
	}
	
	public uint addPosition(in Vector3f position) {
		return tsCanvasShape_addPosition_cV3(self, position);
	}
	
	/// <summary>
	/// Like setPosition, z defaults to 0. For example, addPosition(3f, 5f) sends x 3, y 5, z 0 and
	/// returns the native result.
	/// </summary>
	public uint addPosition(float x, float y, float z = 0.0f) {
		return tsCanvasShape_addPosition_fff(self, x, y, z);
	}
	
	public void setTexCoord(in Rect texcoord) {
		tsCanvasShape_setTexCoord_cR(self, texcoord);
	}
	
	/// <summary>
	/// The arguments come in left, right, bottom, top order, not left, top, right, bottom. For
	/// example, setTexCoord(0f, 1f, 0f, 1f) sends left 0, right 1, bottom 0 and top 1.
	/// </summary>
	public void setTexCoord(float left, float right, float bottom, float top) {
		tsCanvasShape_setTexCoord_ffff(self, left, right, bottom, top);
	}
	
	public Rect getTexCoord() {
		return tsCanvasShape_getTexCoord(self);
	}

	/*****************************************************************/
	/*                                                               */
	/* ToString                                                      */
	/*                                                               */
	/*****************************************************************/
	
	public override string ToString() {
		// The text mixes five native queries with managed fields, and it shows "Owner" twice:
		// first the native owner flag, then the managed owner field, so a mismatch between them is
		// visible. The "x8" format gives lowercase hex padded to at least eight digits, so 64-bit
		// pointers can print more.
		return "Ixtevio.CanvasShape: Valid: " + tsCanvasShape_isValidPtr(self).ToString() + "; Owner: " + tsCanvasShape_isOwnerPtr(self).ToString() + "; Const: " + tsCanvasShape_isConstPtr(self).ToString() + "; Count: " + tsCanvasShape_getCountPtr(self).ToString() + "; Internal: 0x" + tsCanvasShape_getInternalPtr(self).ToString("x8") + "; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner.ToString();
	}

	/*****************************************************************/
	/*                                                               */
	/* bool                                                          */
	/*                                                               */
	/*****************************************************************/
	
	public static implicit operator bool(CanvasShape ptr) {
		// The null check short-circuits, so a null wrapper converts to false without calling
		// getSelf or the native side. Otherwise the result is the native validity flag.
		return ptr != null && tsCanvasShape_isValidPtr(ptr.getSelf());
	}
}

}
