/*
 * Wraps a native canvas strip object behind a managed class. Each public method passes the stored
 * handle `self` to a matching exported function declared below with DllImport, and returns that
 * function's result unchanged. Constructors get the native pointer by creating a new object,
 * copying from another wrapper, adopting a raw pointer or casting from a CanvasElement, and record
 * in `owner` whether this wrapper owns it. Positions are exchanged as Vector3f values, with 2D and
 * separate-coordinate inputs routed to their own entry points. The class declares no fields of its
 * own; it uses only the inherited `self` and `owner`.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixtevio {

/// <summary>
/// Sealed, so every native call goes through the tsCanvasStrip_ entry points below rather than
/// overrides.
/// </summary>
public sealed class CanvasStrip : CanvasElement {

	/// <summary>
	/// Wrapping the pointer in a HandleRef keeps this wrapper reachable until each native call that
	/// receives `self` has returned.
	/// </summary>
	public CanvasStrip() {
		// A freshly created native object belongs to this wrapper, so `owner` is set to true right
		// after.
		self = new HandleRef(this, tsCanvasStrip_new());
		owner = true;
	}
	/// <summary>
	/// The canvas handle is read with getSelf() before the native call, so a null canvas throws
	/// NullReferenceException in managed code.
	/// </summary>
	public CanvasStrip(Canvas canvas) {
		self = new HandleRef(this, tsCanvasStrip_new_C(canvas.getSelf()));
		owner = true;
	}
	/// <summary>
	/// Same as the canvas constructor but also hands an initial width to the native constructor in
	/// one call.
	/// </summary>
	public CanvasStrip(Canvas canvas,float width) {
		self = new HandleRef(this, tsCanvasStrip_new_Cf(canvas.getSelf(), width));
		owner = true;
	}
	/// <summary>
	/// The native side decides what copyPtr produces; this wrapper marks itself as owner of
	/// whatever pointer comes back.
	/// </summary>
	public CanvasStrip(CanvasStrip ptr) {
		self = new HandleRef(this, tsCanvasStrip_copyPtr(ptr.getSelf()));
		owner = true;
	}
	/// <summary>
	/// Adopts an existing native pointer without creating anything. Ownership is not assumed: it is
	/// asked of the native side through isOwnerPtr on the just-built handle, so the order of these
	/// two lines matters.
	/// </summary>
	public CanvasStrip(IntPtr ptr) {
		self = new HandleRef(this, ptr);
		owner = tsCanvasStrip_isOwnerPtr(self);
	}
	/// <summary>
	/// Converts a CanvasElement handle through the native cast function. Unlike the other
	/// constructors, this one does not assign `owner`.
	/// </summary>
	public CanvasStrip(CanvasElement ptr) {
		self = new HandleRef(this, tsCanvasStrip_castCanvasElementPtr(ptr.getSelf()));
	}

	/// <summary>
	/// Returns a new CanvasElement wrapper around the base pointer reported by the native side for
	/// this strip.
	/// </summary>
	public CanvasElement toCanvasElement() { return new CanvasElement(tsCanvasStrip_baseCanvasElementPtr(self)); }

	public void setWidth(float width) { tsCanvasStrip_setWidth(self,width); }
	public float getWidth() { return tsCanvasStrip_getWidth(self); }

	public void setOffset(float offset) { tsCanvasStrip_setOffset(self,offset); }
	public float getOffset() { return tsCanvasStrip_getOffset(self); }

	/// <summary>
	/// The `in` modifier passes the Color by reference, so the native function receives a pointer
	/// to the caller's struct.
	/// </summary>
	public void setStrokeColor(in Color color) { tsCanvasStrip_setStrokeColor(self,in color); }
	public Color getStrokeColor() { return tsCanvasStrip_getStrokeColor(self); }

	public void setStrokeStyle(in StrokeStyle style) { tsCanvasStrip_setStrokeStyle(self,in style); }
	/// <summary>
	/// Both stroke style getters return the StrokeStyle by value, each from a different native
	/// entry point.
	/// </summary>
	public StrokeStyle getStrokeStyleConst() { return tsCanvasStrip_getStrokeStyleConst(self); }
	public StrokeStyle getStrokeStyle() { return tsCanvasStrip_getStrokeStyle_c(self); }

	/// <summary>
	/// Curve generators take 2D or 3D control points by reference. When `threshold` is omitted it
	/// is 1.0f, and the value is forwarded as is.
	/// </summary>
	public void createQuadratic(in Vector2f p0,in Vector2f p1,in Vector2f p2,float threshold = 1.0f) { tsCanvasStrip_createQuadratic_cV2cV2cV2f(self,in p0,in p1,in p2,threshold); }
	public void createQuadratic(in Vector3f p0,in Vector3f p1,in Vector3f p2,float threshold = 1.0f) { tsCanvasStrip_createQuadratic_cV3cV3cV3f(self,in p0,in p1,in p2,threshold); }
	public void createCubic(in Vector2f p0,in Vector2f p1,in Vector2f p2,in Vector2f p3,float threshold = 1.0f) { tsCanvasStrip_createCubic_cV2cV2cV2cV2f(self,in p0,in p1,in p2,in p3,threshold); }
	public void createCubic(in Vector3f p0,in Vector3f p1,in Vector3f p2,in Vector3f p3,float threshold = 1.0f) { tsCanvasStrip_createCubic_cV3cV3cV3cV3f(self,in p0,in p1,in p2,in p3,threshold); }

	/// <summary>
	/// Position count and storage are managed natively. These calls only forward the requested
	/// counts as unsigned values.
	/// </summary>
	public void clearPositions() { tsCanvasStrip_clearPositions(self); }

	public void setNumPositions(uint num_positions) { tsCanvasStrip_setNumPositions(self,num_positions); }
	public void reservePositions(uint num_positions) { tsCanvasStrip_reservePositions(self,num_positions); }
	public uint getNumPositions() { return tsCanvasStrip_getNumPositions(self); }

	/// <summary>
	/// The array length is cast to uint and passed with the array, because the native side receives
	/// only a pointer to the elements. A null array throws NullReferenceException at
	/// positions.Length before the native call. Example: three points give num_positions = 3.
	/// </summary>
	public void setPositions(Vector3f[] positions) { tsCanvasStrip_setPositions(self,positions,(uint)positions.Length); }
	/// <summary>
	/// Same marshaling as setPositions: the array and its Length travel together to the append
	/// entry point.
	/// </summary>
	public void addPositions(Vector3f[] positions) { tsCanvasStrip_addPositions(self,positions,(uint)positions.Length); }
	public Vector3f[] getPositions() { return tsCanvasStrip_getPositions_c(self); }

	/// <summary>
	/// Index is unsigned, so negative indices cannot be expressed. Range checking, if any, happens
	/// natively.
	/// </summary>
	public void setPosition(uint index,in Vector3f position) { tsCanvasStrip_setPosition_ucV3(self,index,in position); }
	/// <summary>
	/// When z is omitted it defaults to 0.0f. For example, setPosition(2, 5, 7) stores (5, 7, 0) at
	/// index 2.
	/// </summary>
	public void setPosition(uint index,float x,float y,float z = 0.0f) { tsCanvasStrip_setPosition_ufff(self,index,x,y,z); }
	public Vector3f getPosition(uint index) { return tsCanvasStrip_getPosition_cu(self,index); }

	/// <summary>
	/// Each overload returns the uint reported by its native entry point. The float overload
	/// defaults z to 0.0f like setPosition.
	/// </summary>
	public uint addPosition(in Vector2f position) { return tsCanvasStrip_addPosition_cV2(self,in position); }
	public uint addPosition(in Vector3f position) { return tsCanvasStrip_addPosition_cV3(self,in position); }
	public uint addPosition(float x,float y,float z = 0.0f) { return tsCanvasStrip_addPosition_fff(self,x,y,z); }


	/// <summary>
	/// Builds a diagnostic line from several native queries plus the managed handle. "Owner"
	/// appears twice: first the native isOwnerPtr result, last the managed `owner` field, so the
	/// two can be compared. The "x8" format pads to at least eight lowercase hex digits, so a
	/// handle of 0x1A2B prints as 0x00001a2b.
	/// </summary>
	public override string ToString() { return "Ixtevio.CanvasStrip: Valid: " + tsCanvasStrip_isValidPtr(self) + "; Owner: " + tsCanvasStrip_isOwnerPtr(self) + "; Const: " + tsCanvasStrip_isConstPtr(self) + "; Count: " + tsCanvasStrip_getCountPtr(self) + "; Internal: 0x" + tsCanvasStrip_getInternalPtr(self).ToString("x8") + "; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner; }

	/// <summary>
	/// The null test short-circuits before getSelf(), so `if (strip)` is false for a null reference
	/// without calling native code, and otherwise reflects isValidPtr.
	/// </summary>
	public static implicit operator bool(CanvasStrip ptr) { return (ptr != null && tsCanvasStrip_isValidPtr(ptr.getSelf())); }


	/// <summary>
	/// Every import in this class names the same arm64 dylib, and each EntryPoint string equals its
	/// method name.
	/// </summary>
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCanvasStrip_new")]
	private static extern IntPtr tsCanvasStrip_new();

	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCanvasStrip_new_C")]
	private static extern IntPtr tsCanvasStrip_new_C(HandleRef canvas);

	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCanvasStrip_new_Cf")]
	private static extern IntPtr tsCanvasStrip_new_Cf(HandleRef canvas,float width);


	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCanvasStrip_delete")]
	private static extern void tsCanvasStrip_delete(HandleRef self);


	/// <summary>
	/// Comparison imports take two handles and return a native boolean result.
	/// </summary>
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCanvasStrip_equalPtr")]
	private static extern bool tsCanvasStrip_equalPtr(HandleRef self,HandleRef ptr);

	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCanvasStrip_copyPtr")]
	private static extern IntPtr tsCanvasStrip_copyPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCanvasStrip_clonePtr")]
	private static extern IntPtr tsCanvasStrip_clonePtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCanvasStrip_clearPtr")]
	private static extern void tsCanvasStrip_clearPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCanvasStrip_destroyPtr")]
	private static extern void tsCanvasStrip_destroyPtr(HandleRef self);


	/// <summary>
	/// Reference-count style calls take only the handle and return nothing.
	/// </summary>
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCanvasStrip_acquirePtr")]
	private static extern void tsCanvasStrip_acquirePtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCanvasStrip_unacquirePtr")]
	private static extern void tsCanvasStrip_unacquirePtr(HandleRef self);


	/// <summary>
	/// Status queries used by ToString and the bool conversion.
	/// </summary>
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCanvasStrip_isValidPtr")]
	private static extern bool tsCanvasStrip_isValidPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCanvasStrip_isOwnerPtr")]
	private static extern bool tsCanvasStrip_isOwnerPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCanvasStrip_isConstPtr")]
	private static extern bool tsCanvasStrip_isConstPtr(HandleRef self);


	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCanvasStrip_getCountPtr")]
	private static extern uint tsCanvasStrip_getCountPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCanvasStrip_getInternalPtr")]
	private static extern IntPtr tsCanvasStrip_getInternalPtr(HandleRef self);


	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCanvasStrip_equalCanvasElementPtr")]
	private static extern bool tsCanvasStrip_equalCanvasElementPtr(HandleRef self,HandleRef ptr);

	/// <summary>
	/// Takes a CanvasElement handle and returns a strip pointer. It is used by the CanvasElement
	/// constructor.
	/// </summary>
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCanvasStrip_castCanvasElementPtr")]
	private static extern IntPtr tsCanvasStrip_castCanvasElementPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCanvasStrip_baseCanvasElementPtr")]
	private static extern IntPtr tsCanvasStrip_baseCanvasElementPtr(HandleRef self);


	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCanvasStrip_setWidth")]
	private static extern void tsCanvasStrip_setWidth(HandleRef self,float width);

	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCanvasStrip_getWidth")]
	private static extern float tsCanvasStrip_getWidth(HandleRef self);


	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCanvasStrip_setOffset")]
	private static extern void tsCanvasStrip_setOffset(HandleRef self,float offset);

	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCanvasStrip_getOffset")]
	private static extern float tsCanvasStrip_getOffset(HandleRef self);


	/// <summary>
	/// Struct parameters declared `in` are passed to native code as pointers to the caller's value.
	/// </summary>
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCanvasStrip_setStrokeColor")]
	private static extern void tsCanvasStrip_setStrokeColor(HandleRef self,in Color color);

	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCanvasStrip_getStrokeColor")]
	private static extern Color tsCanvasStrip_getStrokeColor(HandleRef self);


	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCanvasStrip_setStrokeStyle")]
	private static extern void tsCanvasStrip_setStrokeStyle(HandleRef self,in StrokeStyle style);

	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCanvasStrip_getStrokeStyleConst")]
	private static extern StrokeStyle tsCanvasStrip_getStrokeStyleConst(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCanvasStrip_getStrokeStyle_c")]
	private static extern StrokeStyle tsCanvasStrip_getStrokeStyle_c(HandleRef self);


	/// <summary>
	/// Overloads are distinguished by suffixes in the entry point names, since the native exports
	/// cannot share one name.
	/// </summary>
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCanvasStrip_createQuadratic_cV2cV2cV2f")]
	private static extern void tsCanvasStrip_createQuadratic_cV2cV2cV2f(HandleRef self,in Vector2f p0,in Vector2f p1,in Vector2f p2,float threshold);

	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCanvasStrip_createQuadratic_cV3cV3cV3f")]
	private static extern void tsCanvasStrip_createQuadratic_cV3cV3cV3f(HandleRef self,in Vector3f p0,in Vector3f p1,in Vector3f p2,float threshold);

	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCanvasStrip_createCubic_cV2cV2cV2cV2f")]
	private static extern void tsCanvasStrip_createCubic_cV2cV2cV2cV2f(HandleRef self,in Vector2f p0,in Vector2f p1,in Vector2f p2,in Vector2f p3,float threshold);

	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCanvasStrip_createCubic_cV3cV3cV3cV3f")]
	private static extern void tsCanvasStrip_createCubic_cV3cV3cV3cV3f(HandleRef self,in Vector3f p0,in Vector3f p1,in Vector3f p2,in Vector3f p3,float threshold);


	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCanvasStrip_clearPositions")]
	private static extern void tsCanvasStrip_clearPositions(HandleRef self);


	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCanvasStrip_setNumPositions")]
	private static extern void tsCanvasStrip_setNumPositions(HandleRef self,uint num_positions);

	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCanvasStrip_reservePositions")]
	private static extern void tsCanvasStrip_reservePositions(HandleRef self,uint num_positions);

	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCanvasStrip_getNumPositions")]
	private static extern uint tsCanvasStrip_getNumPositions(HandleRef self);


	/// <summary>
	/// The Vector3f[] parameter is passed as a pointer to its elements, so num_positions is the
	/// only length the native side sees.
	/// </summary>
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCanvasStrip_setPositions")]
	private static extern void tsCanvasStrip_setPositions(HandleRef self,Vector3f[] positions,uint num_positions);

	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCanvasStrip_addPositions")]
	private static extern void tsCanvasStrip_addPositions(HandleRef self,Vector3f[] positions,uint num_positions);

	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCanvasStrip_getPositions_c")]
	private static extern Vector3f[] tsCanvasStrip_getPositions_c(HandleRef self);


	/// <summary>
	/// The _ucV3 and _ufff suffixes select the vector and separate-coordinate setters.
	/// </summary>
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCanvasStrip_setPosition_ucV3")]
	private static extern void tsCanvasStrip_setPosition_ucV3(HandleRef self,uint index,in Vector3f position);

	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCanvasStrip_setPosition_ufff")]
	private static extern void tsCanvasStrip_setPosition_ufff(HandleRef self,uint index,float x,float y,float z);

	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCanvasStrip_getPosition_cu")]
	private static extern Vector3f tsCanvasStrip_getPosition_cu(HandleRef self,uint index);


	/// <summary>
	/// Three append entry points share the uint result type used by the addPosition overloads.
	/// </summary>
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCanvasStrip_addPosition_cV2")]
	private static extern uint tsCanvasStrip_addPosition_cV2(HandleRef self,in Vector2f position);

	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCanvasStrip_addPosition_cV3")]
	private static extern uint tsCanvasStrip_addPosition_cV3(HandleRef self,in Vector3f position);

	[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCanvasStrip_addPosition_fff")]
	private static extern uint tsCanvasStrip_addPosition_fff(HandleRef self,float x,float y,float z);

};

}
