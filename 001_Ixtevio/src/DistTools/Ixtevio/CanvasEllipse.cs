/*
 * Wraps a native canvas ellipse held in a shared library, so managed code can create one and read
 * or change its radius, texture name, stroke, gradient, two positions and texture coordinates.
 * Each public method forwards to one extern entry point and passes the stored HandleRef `self`.
 * The constructors set `self` in one of four ways: they create a new native object, copy another
 * ellipse, adopt a raw pointer, or cast from a base element handle. The implicit bool conversion
 * and ToString ask the native side whether the handle is valid and who owns it.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixtevio {
public sealed class CanvasEllipse : CanvasElement
{
	/// <summary>
	/// Every import names the same arm64 library file, so changing the library name means editing
	/// each attribute.
	/// </summary>
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern IntPtr tsCanvasEllipse_new();
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern IntPtr tsCanvasEllipse_new_C(HandleRef canvas);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern IntPtr tsCanvasEllipse_new_Cf(HandleRef canvas, float radius);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern void tsCanvasEllipse_delete(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern bool tsCanvasEllipse_equalPtr(HandleRef self, HandleRef ptr);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern IntPtr tsCanvasEllipse_copyPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern IntPtr tsCanvasEllipse_clonePtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern void tsCanvasEllipse_clearPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern void tsCanvasEllipse_destroyPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern void tsCanvasEllipse_acquirePtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern void tsCanvasEllipse_unacquirePtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern bool tsCanvasEllipse_isValidPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern bool tsCanvasEllipse_isOwnerPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern bool tsCanvasEllipse_isConstPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern uint tsCanvasEllipse_getCountPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern IntPtr tsCanvasEllipse_getInternalPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern bool tsCanvasEllipse_equalCanvasElementPtr(HandleRef self, HandleRef ptr);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern IntPtr tsCanvasEllipse_castCanvasElementPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern IntPtr tsCanvasEllipse_baseCanvasElementPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern void tsCanvasEllipse_setRadius(HandleRef self, float radius);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern float tsCanvasEllipse_getRadius(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern void tsCanvasEllipse_setTextureName_s(HandleRef self, [MarshalAs(UnmanagedType.LPStr)] string name);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern void tsCanvasEllipse_setTextureName_cS(HandleRef self, HandleRef name);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern IntPtr tsCanvasEllipse_getTextureName(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern void tsCanvasEllipse_setStrokeColor(HandleRef self, in Color color);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern Color tsCanvasEllipse_getStrokeColor(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern void tsCanvasEllipse_setStrokeStyle(HandleRef self, in StrokeStyle style);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern StrokeStyle tsCanvasEllipse_getStrokeStyleConst(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern StrokeStyle tsCanvasEllipse_getStrokeStyle_c(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern void tsCanvasEllipse_setGradientStyle(HandleRef self, in GradientStyle style);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern GradientStyle tsCanvasEllipse_getGradientStyleConst(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern GradientStyle tsCanvasEllipse_getGradientStyle_c(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern void tsCanvasEllipse_setPosition_cV3(HandleRef self, in Vector3f position);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern void tsCanvasEllipse_setPosition0_cV3(HandleRef self, in Vector3f position);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern void tsCanvasEllipse_setPosition1_cV3(HandleRef self, in Vector3f position);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern void tsCanvasEllipse_setPosition_fff(HandleRef self, float x, float y, float z);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern void tsCanvasEllipse_setPosition0_fff(HandleRef self, float x, float y, float z);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern void tsCanvasEllipse_setPosition1_fff(HandleRef self, float x, float y, float z);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern void tsCanvasEllipse_setPosition_cV3cV3(HandleRef self, in Vector3f position_0, in Vector3f position_1);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern Vector3f tsCanvasEllipse_getPosition0(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern Vector3f tsCanvasEllipse_getPosition1(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern void tsCanvasEllipse_setTexCoord_cR(HandleRef self, in Rect texcoord);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern void tsCanvasEllipse_setTexCoord_ffff(HandleRef self, float left, float right, float bottom, float top);
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern Rect tsCanvasEllipse_getTexCoord(HandleRef self);

	public CanvasEllipse()
	{
		// A HandleRef keeps this wrapper reachable for the garbage collector while a native call
		// that receives it is running; marking owner true records that this wrapper created the
		// native object.
		self = new HandleRef(this, tsCanvasEllipse_new());
		owner = true;
	}

	public CanvasEllipse(Canvas canvas)
	{
		self = new HandleRef(this, tsCanvasEllipse_new_C(canvas.getSelf()));
		owner = true;
	}

	public CanvasEllipse(Canvas canvas, float radius)
	{
		self = new HandleRef(this, tsCanvasEllipse_new_Cf(canvas.getSelf(), radius));
		owner = true;
	}

	public CanvasEllipse(CanvasEllipse ptr)
	{
		// The copy comes from tsCanvasEllipse_copyPtr on the source's handle, and the new wrapper
		// is marked as owner whatever the source's ownership was.
		self = new HandleRef(this, tsCanvasEllipse_copyPtr(ptr.getSelf()));
		owner = true;
	}

	public CanvasEllipse(IntPtr ptr)
	{
		// Here an existing pointer is adopted, and ownership is read from the native object
		// instead of being set to true as in the constructors above.
		self = new HandleRef(this, ptr);
		owner = tsCanvasEllipse_isOwnerPtr(self);
	}

	public CanvasEllipse(CanvasElement ptr)
	{
		// tsCanvasEllipse_castCanvasElementPtr turns the base element's handle into an ellipse
		// handle; this constructor does not assign owner, unlike the others.
		self = new HandleRef(this, tsCanvasEllipse_castCanvasElementPtr(ptr.getSelf()));
	}

	public CanvasElement toCanvasElement()
	{
		// The base handle comes back as a raw pointer and is wrapped through the CanvasElement
		// IntPtr constructor.
		return new CanvasElement(tsCanvasEllipse_baseCanvasElementPtr(self));
	}

	public void setRadius(float radius)
	{
		tsCanvasEllipse_setRadius(self, radius);
	}

	public float getRadius()
	{
		return tsCanvasEllipse_getRadius(self);
	}

	/// <summary>
	/// A managed string is marshaled as a null-terminated ANSI string (LPStr) for the duration of
	/// the call.
	/// </summary>
	public void setTextureName(string name)
	{
		tsCanvasEllipse_setTextureName_s(self, name);
	}

	/// <summary>
	/// This overload takes the library's own String type, which shadows System.String inside this
	/// namespace, and passes its native handle instead of marshaling characters.
	/// </summary>
	public void setTextureName(String name)
	{
		tsCanvasEllipse_setTextureName_cS(self, name.getSelf());
	}

	public string getTextureName()
	{
		// The native call returns a pointer, and Base.getString produces the managed string from
		// it.
		return Base.getString(tsCanvasEllipse_getTextureName(self));
	}

	public void setStrokeColor(in Color color)
	{
		// The color goes by read-only reference on both the managed and the extern side.
		tsCanvasEllipse_setStrokeColor(self, color);
	}

	public Color getStrokeColor()
	{
		return tsCanvasEllipse_getStrokeColor(self);
	}

	public void setStrokeStyle(in StrokeStyle style)
	{
		tsCanvasEllipse_setStrokeStyle(self, style);
	}

	public StrokeStyle getStrokeStyleConst()
	{
		// The Const and plain getters call different native entry points and both hand back the
		// style as the call's return value; to change the ellipse, pass a style to setStrokeStyle.
		return tsCanvasEllipse_getStrokeStyleConst(self);
	}

	public StrokeStyle getStrokeStyle()
	{
		return tsCanvasEllipse_getStrokeStyle_c(self);
	}

	public void setGradientStyle(in GradientStyle style)
	{
		tsCanvasEllipse_setGradientStyle(self, style);
	}

	public GradientStyle getGradientStyleConst()
	{
		// As with the stroke style, the two gradient getters differ only in the native entry point
		// they call.
		return tsCanvasEllipse_getGradientStyleConst(self);
	}

	public GradientStyle getGradientStyle()
	{
		return tsCanvasEllipse_getGradientStyle_c(self);
	}

	public void setPosition(in Vector3f position)
	{
		// The single-vector setPosition has its own native entry point, separate from setPosition0
		// and setPosition1; getPosition0 and getPosition1 read back the two stored positions.
		tsCanvasEllipse_setPosition_cV3(self, position);
	}

	public void setPosition0(in Vector3f position)
	{
		tsCanvasEllipse_setPosition0_cV3(self, position);
	}

	public void setPosition1(in Vector3f position)
	{
		tsCanvasEllipse_setPosition1_cV3(self, position);
	}

	/// <summary>
	/// z defaults to zero, so setPosition(10, 20) sends (10, 20, 0).
	/// </summary>
	public void setPosition(float x, float y, float z = 0.0f)
	{
		tsCanvasEllipse_setPosition_fff(self, x, y, z);
	}

	public void setPosition0(float x, float y, float z = 0.0f)
	{
		tsCanvasEllipse_setPosition0_fff(self, x, y, z);
	}

	public void setPosition1(float x, float y, float z = 0.0f)
	{
		tsCanvasEllipse_setPosition1_fff(self, x, y, z);
	}

	public void setPosition(in Vector3f position_0, in Vector3f position_1)
	{
		// Sets both positions in one native call, with position_0 first and position_1 second.
		tsCanvasEllipse_setPosition_cV3cV3(self, position_0, position_1);
	}

	public Vector3f getPosition0()
	{
		return tsCanvasEllipse_getPosition0(self);
	}

	public Vector3f getPosition1()
	{
		return tsCanvasEllipse_getPosition1(self);
	}

	public void setTexCoord(in Rect texcoord)
	{
		tsCanvasEllipse_setTexCoord_cR(self, texcoord);
	}

	public void setTexCoord(float left, float right, float bottom, float top)
	{
		// The arguments go in the order left, right, bottom, top and are passed through unchanged.
		tsCanvasEllipse_setTexCoord_ffff(self, left, right, bottom, top);
	}

	public Rect getTexCoord()
	{
		return tsCanvasEllipse_getTexCoord(self);
	}

	public override string ToString()
	{
		// The first Owner value comes from the native object and the last from the managed owner
		// field, so the two can differ, for example after the CanvasElement constructor; "x8" pads
		// the pointers to at least eight hex digits.
		return "Ixtevio.CanvasEllipse: Valid: " + tsCanvasEllipse_isValidPtr(self).ToString() + "; Owner: " + tsCanvasEllipse_isOwnerPtr(self).ToString() + "; Const: " + tsCanvasEllipse_isConstPtr(self).ToString() + "; Count: " + tsCanvasEllipse_getCountPtr(self).ToString() + "; Internal: 0x" + tsCanvasEllipse_getInternalPtr(self).ToString("x8") + "; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner.ToString();
	}

	public static implicit operator bool(CanvasEllipse ptr) {
		// The null test short-circuits, so a null reference yields false without a native call;
		// otherwise validity comes from the native object, which allows checks like if (ellipse).
		return ptr != null && tsCanvasEllipse_isValidPtr(ptr.getSelf());
	}
};
}
