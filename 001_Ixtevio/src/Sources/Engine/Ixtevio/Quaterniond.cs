/*
 * Wraps a double-precision quaternion as a plain struct whose math is done by native routines in a
 * shared library. Each wrapper creates a zeroed result, passes it by ref with read-only inputs,
 * and returns the filled copy. Matrix conversion reads and writes only the first three rows of a
 * matrix. Ready-made zero and identity values store w last as the scalar part.
 */
namespace Ixtevio {

/// <summary>
/// Sequential layout keeps x, y, z, w in declaration order in memory, which is the order the native
/// routines see through each ref or in argument.
/// </summary>
[System.Runtime.InteropServices.StructLayout(
  System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 16)]
public struct Quaterniond {

	// Components
	public double x;
	public double y;
	public double z;
	public double w;

	// Constructor
	public Quaterniond(double x, double y, double z, double w) {
		this.x = x; this.y = y; this.z = z; this.w = w;
	}

	public Quaterniond(in Quaterniond q) { x = q.x; y = q.y; z = q.z; w = q.w; }
	/// <summary>
	/// Widening each float component to double is exact, so no precision is lost.
	/// </summary>
	public Quaterniond(in Quaternionf q) { x = q.x; y = q.y; z = q.z; w = q.w; }
	/// <summary>
	/// Converts through a temporary filled by set, then copies its four fields; row_3 of a 4x4
	/// matrix is never read.
	/// </summary>
	public Quaterniond(in Matrix4x3d m) { var q = new Quaterniond(); q.set(in m); x = q.x; y = q.y; z = q.z; w = q.w; }
	public Quaterniond(in Matrix4x4d m) { var q = new Quaterniond(); q.set(in m); x = q.x; y = q.y; z = q.z; w = q.w; }
	/// <summary>
	/// Reads elements 0 to 3 as x, y, z, w; a shorter array throws IndexOutOfRangeException, a null
	/// one NullReferenceException, and extra elements are ignored.
	/// </summary>
	public Quaterniond(in double[] q) { x = q[0]; y = q[1]; z = q[2]; w = q[3]; }

	// Set and get
	public void set(in Matrix4x3d m) { tsQuaterniond_set(ref this, in m.row_0, in m.row_1, in m.row_2); }
	/// <summary>
	/// Passing only row_0 to row_2 lets one native routine serve both matrix types.
	/// </summary>
	public void set(in Matrix4x4d m) { tsQuaterniond_set(ref this, in m.row_0, in m.row_1, in m.row_2); }
	public void get(ref Matrix4x3d m) { tsQuaterniond_get(in this, ref m.row_0, ref m.row_1, ref m.row_2); }
	/// <summary>
	/// Writes rows 0 to 2 only; row_3 of a 4x4 matrix keeps whatever it held, so callers set it
	/// themselves if needed.
	/// </summary>
	public void get(ref Matrix4x4d m) { tsQuaterniond_get(in this, ref m.row_0, ref m.row_1, ref m.row_2); }

	// Quaternion rotation
	public static Quaterniond rotateX(double angle) { var q = new Quaterniond(); tsQuaterniond_rotateX(ref q, angle); return q; }
	public static Quaterniond rotateY(double angle) { var q = new Quaterniond(); tsQuaterniond_rotateY(ref q, angle); return q; }
	public static Quaterniond rotateZ(double angle) { var q = new Quaterniond(); tsQuaterniond_rotateZ(ref q, angle); return q; }
	/// <summary>
	/// rotateXYZ and rotateZYX hand the same Vector3d of angles to different native routines, so
	/// the method name alone fixes the composition order.
	/// </summary>
	public static Quaterniond rotateXYZ(in Vector3d angles) { var q = new Quaterniond(); tsQuaterniond_rotateXYZ(ref q, in angles); return q; }
	public static Quaterniond rotateZYX(in Vector3d angles) { var q = new Quaterniond(); tsQuaterniond_rotateZYX(ref q, in angles); return q; }
	public static Quaterniond rotate(in Vector3d axis, double angle) { var q = new Quaterniond(); tsQuaterniond_rotate(ref q, in axis, angle); return q; }

	// Multiplication
	public static Vector2d operator *(in Quaterniond q, in Vector2d v) { var r = new Vector2d(); tsQuaterniond_mul2(ref r, in q, in v); return r; }
	public static Vector3d operator *(in Quaterniond q, in Vector3d v) { var r = new Vector3d(); tsQuaterniond_mul3(ref r, in q, in v); return r; }
	public static Vector4d operator *(in Quaterniond q, in Vector4d v) { var r = new Vector4d(); tsQuaterniond_mul4(ref r, in q, in v); return r; }
	public static Vector2d operator *(in Vector2d v, in Quaterniond q) { var r = new Vector2d(); tsQuaterniond_mul2t(ref r, in v, in q); return r; }
	public static Vector3d operator *(in Vector3d v, in Quaterniond q) { var r = new Vector3d(); tsQuaterniond_mul3t(ref r, in v, in q); return r; }
	public static Vector4d operator *(in Vector4d v, in Quaterniond q) { var r = new Vector4d(); tsQuaterniond_mul4t(ref r, in v, in q); return r; }
	/// <summary>
	/// Only quaternion times scalar is defined, so 2.0 * q does not compile; write q * 2.0.
	/// </summary>
	public static Quaterniond operator *(in Quaterniond q, double v) { var r = new Quaterniond(); tsQuaterniond_mul1(ref r, in q, v); return r; }
	/// <summary>
	/// Operands reach the native product in the order given, q0 then q1.
	/// </summary>
	public static Quaterniond operator *(in Quaterniond q0, in Quaterniond q1) { var q = new Quaterniond(); tsQuaterniond_mul(ref q, in q0, in q1); return q; }

	// Normalization
	public Quaterniond normalize() { var r = new Quaterniond(); tsQuaterniond_normalize(ref r, in this); return r; }

	// Inversion
	public Quaterniond inverse() { var r = new Quaterniond(); tsQuaterniond_inverse(ref r, in this); return r; }

	// Interpolation
	public static Quaterniond lerp(in Quaterniond q0, in Quaterniond q1, double k) { var q = new Quaterniond(); tsQuaterniond_lerp(ref q, in q0, in q1, k); return q; }
	/// <summary>
	/// Takes the same inputs as lerp, with k as the blend factor between q0 and q1, but calls a
	/// separate native routine.
	/// </summary>
	public static Quaterniond slerp(in Quaterniond q0, in Quaterniond q1, double k) { var q = new Quaterniond(); tsQuaterniond_slerp(ref q, in q0, in q1, k); return q; }


	// Conversion to string
	public override string ToString() { return string.Format("({0} {1} {2} {3})", x, y, z, w); }

	// Constants
	public static readonly Quaterniond zero = new Quaterniond(0, 0, 0, 0);
	/// <summary>
	/// identity puts 1 in w, the last field, matching the x, y, z, w order of the constructor.
	/// </summary>
	public static readonly Quaterniond identity = new Quaterniond(0, 0, 0, 1);

	// Internal methods
	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")]
	private static extern void tsQuaterniond_set(ref Quaterniond q, in Vector4d row_0, in Vector4d row_1, in Vector4d row_2);
	/// <summary>
	/// Every import names the same library file, so all wrappers throw DllNotFoundException
	/// together if it cannot be loaded.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")]
	private static extern void tsQuaterniond_get(in Quaterniond q, ref Vector4d row_0, ref Vector4d row_1, ref Vector4d row_2);
	/// <summary>
	/// Results come back through the ref ret argument; the wrappers do not read the IntPtr return.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")]
	private static extern System.IntPtr tsQuaterniond_rotateX(ref Quaterniond ret, double angle);
	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")]
	private static extern System.IntPtr tsQuaterniond_rotateY(ref Quaterniond ret, double angle);
	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")]
	private static extern System.IntPtr tsQuaterniond_rotateZ(ref Quaterniond ret, double angle);
	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")]
	private static extern System.IntPtr tsQuaterniond_rotateXYZ(ref Quaterniond ret, in Vector3d angles);
	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")]
	private static extern System.IntPtr tsQuaterniond_rotateZYX(ref Quaterniond ret, in Vector3d angles);
	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")]
	private static extern System.IntPtr tsQuaterniond_rotate(ref Quaterniond ret, in Vector3d axis, double angle);
	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")]
	private static extern System.IntPtr tsQuaterniond_mul2(ref Vector2d ret, in Quaterniond q, in Vector2d v);
	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")]
	private static extern System.IntPtr tsQuaterniond_mul3(ref Vector3d ret, in Quaterniond q, in Vector3d v);
	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")]
	private static extern System.IntPtr tsQuaterniond_mul4(ref Vector4d ret, in Quaterniond q, in Vector4d v);
	/// <summary>
	/// The t variants take the vector before the quaternion, mirroring the operator operand order.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")]
	private static extern System.IntPtr tsQuaterniond_mul2t(ref Vector2d ret, in Vector2d v, in Quaterniond q);
	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")]
	private static extern System.IntPtr tsQuaterniond_mul3t(ref Vector3d ret, in Vector3d v, in Quaterniond q);
	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")]
	private static extern System.IntPtr tsQuaterniond_mul4t(ref Vector4d ret, in Vector4d v, in Quaterniond q);
	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")]
	private static extern System.IntPtr tsQuaterniond_mul1(ref Quaterniond ret, in Quaterniond q, double v);
	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")]
	private static extern System.IntPtr tsQuaterniond_mul(ref Quaterniond ret, in Quaterniond q0, in Quaterniond q1);
	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")]
	private static extern System.IntPtr tsQuaterniond_normalize(ref Quaterniond ret, in Quaterniond q);
	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")]
	private static extern System.IntPtr tsQuaterniond_inverse(ref Quaterniond ret, in Quaterniond q);
	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")]
	private static extern System.IntPtr tsQuaterniond_lerp(ref Quaterniond ret, in Quaterniond q0, in Quaterniond q1, double k);
	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")]
	private static extern System.IntPtr tsQuaterniond_slerp(ref Quaterniond ret, in Quaterniond q0, in Quaterniond q1, double k);
};

}
