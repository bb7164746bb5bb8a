// J5 Math: Vector2d, Quaterniond
using System;
using Ixtevio;

namespace Example {
	
	/// <summary>
	/// Prints Vector2d operations on two fixed vectors and Quaterniond rotations applied to unit
	/// vectors, rounded to four places.
	/// </summary>
	public static class MathJob {
		
		public static void run() {
			const string job = "J5 Math";
			Vector2d a = new Vector2d(3.0, 4.0);
			Vector2d b = new Vector2d(1.0, -2.0);
			// With a = (3, 4) and b = (1, -2), the sum is (4, 2) and the difference is (2, 6).
			Program.print(job, "a + b, a - b", (a + b) + ", " + (a - b));
			Program.print(job, "a * b, a * 2, a / 2, -a", (a * b) + ", " + (a * 2.0) + ", " + (a / 2.0) + ", " + (-a));
			// The dot product is 3*1 + 4*(-2) = -5. The length is sqrt(9 + 16) = 5, so normalizing
			// a gives (0.6, 0.8).
			Program.print(job, "dot, cross, length", Vector2d.dot(a, b) + ", " + Vector2d.cross(a, b) + ", " + a.length());
			Program.print(job, "normalize(a)", a.normalize());
			// Clamped per component, x = 3 drops to 2 and y = 4 stays within 0..5, giving (2, 4).
			Program.print(job, "a.clamp((0 0), (2 5))", a.clamp(Vector2d.zero, new Vector2d(2.0, 5.0)));
			Program.print(job, "saturate((1.5 -0.5))", new Vector2d(1.5, -0.5).saturate());
			// A quarter of the way from a to b is (3 - 0.5, 4 - 1.5) = (2.5, 2.5).
			Program.print(job, "lerp(a, b, 0.25)", Vector2d.lerp(a, b, 0.25));
			// Per component, the minimum is (1, -2) and the maximum is (3, 4).
			Program.print(job, "min, max", Vector2d.min(a, b) + ", " + Vector2d.max(a, b));
			Program.print(job, "normalize(zero) stays zero", Vector2d.zero.normalize());
			
			Vector3d x = new Vector3d(1.0, 0.0, 0.0);
			Quaterniond rx = Quaterniond.rotateX(90.0);
			Quaterniond ry = Quaterniond.rotateY(90.0);
			Quaterniond rz = Quaterniond.rotateZ(90.0);
			Program.print(job, "rotateX/Y/Z(90)", s(rx) + ", " + s(ry) + ", " + s(rz));
			Program.print(job, "rotateZ(90) * (1 0 0)", s(rz * x));
			Program.print(job, "rotate((0 0 2), 90) * (1 0 0)", s(Quaterniond.rotate(new Vector3d(0.0, 0.0, 2.0), 90.0) * x));
			Program.print(job, "rotateXYZ(90 90 0), rotateZYX(90 90 0)", s(Quaterniond.rotateXYZ(new Vector3d(90.0, 90.0, 0.0))) + ", " + s(Quaterniond.rotateZYX(new Vector3d(90.0, 90.0, 0.0))));
			Program.print(job, "rotateY(90) * rotateX(90) * (0 1 0)", s(ry * rx * new Vector3d(0.0, 1.0, 0.0)));
			// A t of 0.5 takes the halfway point between no rotation and 90 degrees about Z.
			Program.print(job, "slerp(identity, rotateZ(90), 0.5) * (1 0 0)", s(Quaterniond.slerp(Quaterniond.identity, rz, 0.5) * x));
			Program.print(job, "inverse(rotateZ(90)) * (1 0 0)", s(rz.inverse() * x));
			// The length is sqrt(8), so the unit form has 2 / sqrt(8), about 0.7071, in both z and
			// w.
			Program.print(job, "normalize((0 0 2 2))", s(new Quaterniond(0.0, 0.0, 2.0, 2.0).normalize()));
			Matrix4x3d m = new Matrix4x3d();
			// get fills m through ref, and the last line builds a quaternion back from that
			// matrix.
			rz.get(ref m);
			Program.print(job, "matrix of rotateZ(90)", s(m.row_0) + " " + s(m.row_1) + " " + s(m.row_2));
			Program.print(job, "quaternion of that matrix", s(new Quaterniond(m)));
		}
		
		/// <summary>
		/// Rounds to four places. Adding 0.0 turns -0 into 0, so near-zero components print as 0.
		/// </summary>
		private static string s(double v) { return (Math.Round(v, 4) + 0.0).ToString(); }
		private static string s(Vector3d v) { return "(" + s(v.x) + " " + s(v.y) + " " + s(v.z) + ")"; }
		private static string s(Vector4d v) { return "(" + s(v.x) + " " + s(v.y) + " " + s(v.z) + " " + s(v.w) + ")"; }
		private static string s(Quaterniond q) { return "(" + s(q.x) + " " + s(q.y) + " " + s(q.z) + " " + s(q.w) + ")"; }
	}
}
