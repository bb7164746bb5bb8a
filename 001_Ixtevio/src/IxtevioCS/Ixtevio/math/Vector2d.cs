/*
 * Provides a two-component double vector whose arithmetic and helper functions run in a native
 * library. Each operator and function creates a zeroed result struct, passes it by reference with
 * the inputs to a matching native export, and returns the filled copy. Scalars and dot, cross and
 * length come back from native code as plain doubles. Conversions from other vector types and from
 * arrays are done in managed code.
 */
using System.Runtime.InteropServices;

namespace Ixtevio {

/***************************************************************************\
*
* Vector
*
* A two-dimensional double-precision floating-point vector (x, y).
*
* The Vector2d class is used to represent vectors that are of double precision floating point values.
* The components are addressed with the help of named class fields x, y or with the array of two double values.
*
\***************************************************************************/

public struct Vector2d {

// Constants
public static readonly Vector2d zero = new Vector2d(0);
/// <summary>
/// Static readonly fields hold copies; changing a copy's x or y never alters these shared values.
/// </summary>
public static readonly Vector2d one = new Vector2d(1);

// Constructors
public Vector2d(double v) { x = v; y = v; }
/// <summary>
/// No validation is done: NaN and infinities are stored unchanged and passed on to native code.
/// </summary>
public Vector2d(double x, double y) {
	this.x = x; this.y = y;
}
public Vector2d(in Vector2d v) { x = v.x; y = v.y; }
/// <summary>
/// Only the first two components are kept, so (1, 2, 3) becomes (1, 2).
/// </summary>
public Vector2d(in Vector3d v) { x = v.x; y = v.y; }
public Vector2d(in Vector4d v) { x = v.x; y = v.y; }
/// <summary>
/// Integer components are widened to double by implicit conversion in the assignment.
/// </summary>
public Vector2d(in Vector2i v) { x = v.x; y = v.y; }
public Vector2d(in Vector2u v) { x = v.x; y = v.y; }
/// <summary>
/// Float to double widening is exact, so no rounding is added here.
/// </summary>
public Vector2d(in Vector2f v) { x = v.x; y = v.y; }
/// <summary>
/// Needs at least two elements: a shorter array throws IndexOutOfRangeException, a null array
/// throws NullReferenceException, and extra elements are ignored.
/// </summary>
public Vector2d(in double[] v) { x = v[0]; y = v[1]; }

// Unary
public static Vector2d operator -(in Vector2d v) { Vector2d r = new Vector2d(); tsVector2d_neg(ref r, in v); return r; }

// Binary
public static Vector2d operator *(in Vector2d v0, double v1) { Vector2d r = new Vector2d(); tsVector2d_mul1(ref r, in v0, v1); return r; }
/// <summary>
/// Each scalar overload keeps the vector on the left, so only forms like v / 2 compile and 2 / v
/// does not.
/// </summary>
public static Vector2d operator /(in Vector2d v0, double v1) { Vector2d r = new Vector2d(); tsVector2d_div1(ref r, in v0, v1); return r; }
public static Vector2d operator +(in Vector2d v0, double v1) { Vector2d r = new Vector2d(); tsVector2d_add1(ref r, in v0, v1); return r; }
public static Vector2d operator -(in Vector2d v0, double v1) { Vector2d r = new Vector2d(); tsVector2d_sub1(ref r, in v0, v1); return r; }
/// <summary>
/// Vector operands are passed with `in`, so native code reads the caller's values by reference
/// without a managed copy.
/// </summary>
public static Vector2d operator *(in Vector2d v0, in Vector2d v1) { Vector2d r = new Vector2d(); tsVector2d_mul(ref r, in v0, in v1); return r; }
public static Vector2d operator /(in Vector2d v0, in Vector2d v1) { Vector2d r = new Vector2d(); tsVector2d_div(ref r, in v0, in v1); return r; }
public static Vector2d operator +(in Vector2d v0, in Vector2d v1) { Vector2d r = new Vector2d(); tsVector2d_add(ref r, in v0, in v1); return r; }
public static Vector2d operator -(in Vector2d v0, in Vector2d v1) { Vector2d r = new Vector2d(); tsVector2d_sub(ref r, in v0, in v1); return r; }

// Functions
public Vector2d abs() { Vector2d r = new Vector2d(); tsVector2d_abs(ref r, in this); return r; }
public static Vector2d min(in Vector2d v0, in Vector2d v1) { Vector2d r = new Vector2d(); tsVector2d_min(ref r, in v0, in v1); return r; }
public static Vector2d max(in Vector2d v0, in Vector2d v1) { Vector2d r = new Vector2d(); tsVector2d_max(ref r, in v0, in v1); return r; }
/// <summary>
/// The instance is passed first and the two arguments follow as the bounds, in the order the caller
/// gives them.
/// </summary>
public Vector2d clamp(in Vector2d v0, in Vector2d v1) { Vector2d r = new Vector2d(); tsVector2d_clamp(ref r, in this, in v0, in v1); return r; }
public Vector2d saturate() { Vector2d r = new Vector2d(); tsVector2d_saturate(ref r, in this); return r; }
/// <summary>
/// Native code computes the result and returns it directly, with no result struct.
/// </summary>
public static double dot(in Vector2d v0, in Vector2d v1) { return tsVector2d_dot(in v0, in v1); }
public static double cross(in Vector2d v0, in Vector2d v1) { return tsVector2d_cross(in v0, in v1); }
public double length() { return tsVector2d_length(in this); }
/// <summary>
/// The result comes back in a new struct, so the instance itself stays unchanged.
/// </summary>
public Vector2d normalize() { Vector2d r = new Vector2d(); tsVector2d_normalize(ref r, in this); return r; }
public static Vector2d lerp(in Vector2d v0, in Vector2d v1, double k) { Vector2d r = new Vector2d(); tsVector2d_lerp(ref r, in v0, in v1, k); return r; }

// Strings
public override string ToString() { return $"({x} {y})"; }

// Fields
public double x, y;

// Imports
[DllImport("libIxtevioC_arm64.dylib")] static extern nint tsVector2d_abs(ref Vector2d ret, in Vector2d v);
/// <summary>
/// Every result-filling import returns an nint that the wrappers discard, so native status values
/// never reach callers.
/// </summary>
[DllImport("libIxtevioC_arm64.dylib")] static extern nint tsVector2d_neg(ref Vector2d ret, in Vector2d v);
[DllImport("libIxtevioC_arm64.dylib")] static extern nint tsVector2d_mul1(ref Vector2d ret, in Vector2d v0, double v1);
[DllImport("libIxtevioC_arm64.dylib")] static extern nint tsVector2d_div1(ref Vector2d ret, in Vector2d v0, double v1);
[DllImport("libIxtevioC_arm64.dylib")] static extern nint tsVector2d_add1(ref Vector2d ret, in Vector2d v0, double v1);
[DllImport("libIxtevioC_arm64.dylib")] static extern nint tsVector2d_sub1(ref Vector2d ret, in Vector2d v0, double v1);
/// <summary>
/// The native side gets a pointer to the struct memory laid out as x then y, so reordering or
/// adding fields changes what it reads.
/// </summary>
[DllImport("libIxtevioC_arm64.dylib")] static extern nint tsVector2d_mul(ref Vector2d ret, in Vector2d v0, in Vector2d v1);
[DllImport("libIxtevioC_arm64.dylib")] static extern nint tsVector2d_div(ref Vector2d ret, in Vector2d v0, in Vector2d v1);
[DllImport("libIxtevioC_arm64.dylib")] static extern nint tsVector2d_add(ref Vector2d ret, in Vector2d v0, in Vector2d v1);
[DllImport("libIxtevioC_arm64.dylib")] static extern nint tsVector2d_sub(ref Vector2d ret, in Vector2d v0, in Vector2d v1);
[DllImport("libIxtevioC_arm64.dylib")] static extern nint tsVector2d_min(ref Vector2d ret, in Vector2d v0, in Vector2d v1);
[DllImport("libIxtevioC_arm64.dylib")] static extern nint tsVector2d_max(ref Vector2d ret, in Vector2d v0, in Vector2d v1);
[DllImport("libIxtevioC_arm64.dylib")] static extern nint tsVector2d_clamp(ref Vector2d ret, in Vector2d v, in Vector2d v0, in Vector2d v1);
[DllImport("libIxtevioC_arm64.dylib")] static extern nint tsVector2d_saturate(ref Vector2d ret, in Vector2d v);
/// <summary>
/// The library is loaded on the first call to any import, so a missing library raises
/// DllNotFoundException at that call, not when the type is used.
/// </summary>
[DllImport("libIxtevioC_arm64.dylib")] static extern double tsVector2d_dot(in Vector2d v0, in Vector2d v1);
[DllImport("libIxtevioC_arm64.dylib")] static extern double tsVector2d_cross(in Vector2d v0, in Vector2d v1);
[DllImport("libIxtevioC_arm64.dylib")] static extern double tsVector2d_length(in Vector2d v);
[DllImport("libIxtevioC_arm64.dylib")] static extern nint tsVector2d_normalize(ref Vector2d ret, in Vector2d v);
/// <summary>
/// k is passed unchanged, so any limits on it depend on the native export alone.
/// </summary>
[DllImport("libIxtevioC_arm64.dylib")] static extern nint tsVector2d_lerp(ref Vector2d ret, in Vector2d v0, in Vector2d v1, double k);
}
}
