using System.Runtime.InteropServices;

namespace Ixtevio {

// A three-dimensional double-precision floating-point vector, laid out as the C side lays it out.
[StructLayout(LayoutKind.Sequential)]
public struct Vector3d {
	
	public Vector3d(double x, double y, double z) {
		this.x = x; this.y = y; this.z = z;
	}
	
	public double x, y, z;
}
}
