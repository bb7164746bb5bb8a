// J5 Math: Vector2d and Quaterniond through the stand-in
using System.Runtime.InteropServices;
using Ixtevio;
using Xunit;

/// <summary>
/// Checks the double-precision vectors and quaternions: element-wise arithmetic, dot and cross,
/// length and normalize, clamps, rotations given in degrees, composition order, slerp and lerp,
/// inverse, conversion to and from matrices, and the memory layout Marshal reports. Each expected
/// value is worked by hand and compared to nine decimals through the Near overloads.
/// </summary>
public class MathTests {
	
	private static void Near(double e, double v) { Assert.Equal(e, v, 9); }
	private static void Near(double x, double y, Vector2d v) { Near(x, v.x); Near(y, v.y); }
	private static void Near(double x, double y, double z, Vector3d v) { Near(x, v.x); Near(y, v.y); Near(z, v.z); }
	private static void Near(double x, double y, double z, double w, Vector4d v) { Near(x, v.x); Near(y, v.y); Near(z, v.z); Near(w, v.w); }
	private static void Near(Quaterniond e, Quaterniond q) { Near(e.x, q.x); Near(e.y, q.y); Near(e.z, q.z); Near(e.w, q.w); }
	
	[Fact]
	public void ComputesVectorsAndRotations() {
		Vector2d a = new Vector2d(3.0, 4.0), b = new Vector2d(1.0, -2.0);
		Near(4.0, 2.0, a + b);
		Near(6.0, 8.0, a * 2.0);
		// dot: 3 x 1 + 4 x -2 = -5; lerp at 0.25: 3 + 0.25 x (1 - 3) = 2.5 and 4 + 0.25 x (-2 - 4)
		// = 2.5.
		Near(-5.0, Vector2d.dot(a, b));
		Near(5.0, a.length());
		Near(0.6, 0.8, a.normalize());
		Near(2.5, 2.5, Vector2d.lerp(a, b, 0.25));
		Quaterniond rz = Quaterniond.rotateZ(90.0);
		Near(0.0, 1.0, 0.0, rz * new Vector3d(1.0, 0.0, 0.0));
		Near(0.0, -1.0, 0.0, rz.inverse() * new Vector3d(1.0, 0.0, 0.0));
		// Halfway to 90 degrees about Z turns the x axis by 45 degrees.
		Near(0.5 * System.Math.Sqrt(2.0), 0.5 * System.Math.Sqrt(2.0), 0.0, Quaterniond.slerp(Quaterniond.identity, rz, 0.5) * new Vector3d(1.0, 0.0, 0.0));
	}
	
	[Fact]
	public void VectorOperandsKeepTheirOrder() {
		Vector2d a = new Vector2d(6.0, 8.0), b = new Vector2d(2.0, 4.0);
		Near(4.0, 4.0, a - b);
		Near(3.0, 2.0, a / b);
		Near(3.0, 4.0, a / 2.0);
		Near(5.0, 7.0, a - 1.0);
		Near(-6.0, -8.0, -a);
		// 2D cross is a.x b.y - a.y b.x = 6 x 4 - 8 x 2 = 8, and it changes sign with the order.
		Near(8.0, Vector2d.cross(a, b));
		Near(-8.0, Vector2d.cross(b, a));
		Near(2.0, 4.0, Vector2d.min(a, b));
		Near(6.0, 8.0, Vector2d.max(a, b));
	}
	
	[Fact]
	public void ClampsBelowInsideAndAbove() {
		Near(0.0, 1.0, new Vector2d(-0.5, 1.5).saturate());
		Near(0.25, 1.0, new Vector2d(0.25, 1.0).saturate());
		Near(1.0, 5.0, new Vector2d(-3.0, 9.0).clamp(new Vector2d(1.0, 2.0), new Vector2d(4.0, 5.0)));
		Near(3.0, 2.0, new Vector2d(3.0, 2.0).clamp(new Vector2d(1.0, 2.0), new Vector2d(4.0, 5.0)));
		// Normalizing the zero vector gives zero.
		Near(0.0, 0.0, Vector2d.zero.normalize());
	}
	
	[Fact]
	public void RotatesByDegreesAboutEachAxis() {
		Near(0.0, 0.0, 1.0, Quaterniond.rotateX(90.0) * new Vector3d(0.0, 1.0, 0.0));
		Near(1.0, 0.0, 0.0, Quaterniond.rotateY(90.0) * new Vector3d(0.0, 0.0, 1.0));
		Near(-1.0, 0.0, 0.0, Quaterniond.rotateZ(180.0) * new Vector3d(1.0, 0.0, 0.0));
		// The axis length does not matter: length 3 gives the same quaternion as rotateZ.
		Near(Quaterniond.rotateZ(90.0), Quaterniond.rotate(new Vector3d(0.0, 0.0, 3.0), 90.0));
	}
	
	[Fact]
	public void ComposesXYZAndZYXInTheirOrder() {
		Vector3d angles = new Vector3d(30.0, 40.0, 50.0);
		Quaterniond x = Quaterniond.rotateX(30.0), y = Quaterniond.rotateY(40.0), z = Quaterniond.rotateZ(50.0);
		Near(x * y * z, Quaterniond.rotateXYZ(angles));
		Near(z * y * x, Quaterniond.rotateZYX(angles));
		// X 90 takes y to z, then Y 90 takes z to x.
		Near(1.0, 0.0, 0.0, Quaterniond.rotateY(90.0) * (Quaterniond.rotateX(90.0) * new Vector3d(0.0, 1.0, 0.0)));
	}
	
	[Fact]
	public void SlerpsAlongTheShorterArc() {
		Quaterniond q0 = Quaterniond.rotateZ(20.0), q1 = Quaterniond.rotateZ(80.0);
		Near(q0, Quaterniond.slerp(q0, q1, 0.0));
		Near(q1, Quaterniond.slerp(q0, q1, 1.0));
		// q1 x -1 is the same rotation with the other sign; slerp still lands on 50 degrees, so it
		// takes the shorter arc.
		Near(Quaterniond.rotateZ(50.0), Quaterniond.slerp(q0, q1 * -1.0, 0.5));
		Near(q0, Quaterniond.slerp(q0, q0, 0.5));
	}
	
	[Fact]
	public void InvertsAndNormalizesAnyLength() {
		Quaterniond q = Quaterniond.rotateXYZ(new Vector3d(10.0, 20.0, 30.0)) * 2.0;
		// q has length 2, so the inverse must divide the conjugate by the squared length to give
		// the identity; zero stays zero.
		Near(Quaterniond.identity, q * q.inverse());
		Near(new Quaterniond(0.0, 0.6, 0.0, 0.8), new Quaterniond(0.0, 3.0, 0.0, 4.0).normalize());
		Near(Quaterniond.zero, Quaterniond.zero.inverse());
	}
	
	[Fact]
	public void MatrixRowsHoldTheRotation() {
		Assert.Equal(32, Marshal.SizeOf<Quaterniond>());
		// Four doubles make 32 bytes, and row_1 at byte 32 means each matrix row is four doubles.
		Assert.Equal(32, (int)Marshal.OffsetOf<Matrix4x3d>("row_1"));
		Matrix4x3d m = new Matrix4x3d();
		Quaterniond.rotateX(90.0).get(ref m);
		Near(1.0, 0.0, 0.0, 0.0, m.row_0);
		Near(0.0, 0.0, -1.0, 0.0, m.row_1);
		// In the X 90 matrix, y goes to z, matching rotateX(90) on (0, 1, 0).
		Near(0.0, 1.0, 0.0, 0.0, m.row_2);
	}
	
	[Fact]
	public void MatrixGivesTheQuaternionBack() {
		// The 180 degree turns have w 0; the matrix must still give the same quaternion back, sign
		// included.
		foreach(Quaterniond q in new Quaterniond[] { Quaterniond.rotateXYZ(new Vector3d(10.0, 20.0, 30.0)), Quaterniond.rotateX(180.0), Quaterniond.rotateY(180.0), Quaterniond.rotateZ(180.0) }) {
			Matrix4x4d m = new Matrix4x4d();
			q.get(ref m);
			Near(q, new Quaterniond(m));
		}
	}
	
	[Fact]
	public void RotatesEachWidthBothWaysAndLerps() {
		Quaterniond rz = Quaterniond.rotateZ(90.0);
		Near(3.0, 4.0, new Vector2d(-3.0, 4.0).abs());
		Near(0.0, 1.0, rz * new Vector2d(1.0, 0.0));
		// A vector times a quaternion rotates by the inverse, and Vector4d's w passes through
		// unchanged.
		Near(0.0, -1.0, new Vector2d(1.0, 0.0) * rz);
		Near(0.0, -1.0, 0.0, new Vector3d(1.0, 0.0, 0.0) * rz);
		Near(0.0, 1.0, 0.0, 7.0, rz * new Vector4d(1.0, 0.0, 0.0, 7.0));
		Near(0.0, -1.0, 0.0, 7.0, new Vector4d(1.0, 0.0, 0.0, 7.0) * rz);
		// lerp with the negated q1 still gives rotateZ(50), so its result is normalized and on
		// q0's side.
		Near(Quaterniond.rotateZ(50.0), Quaterniond.lerp(Quaterniond.rotateZ(20.0), Quaterniond.rotateZ(80.0) * -1.0, 0.5));
	}
}
