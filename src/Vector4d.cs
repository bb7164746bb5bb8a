using System.Runtime.InteropServices;

namespace Ixtevio {

// A four-dimensional double-precision floating-point vector, laid out as the C side lays it out.
[StructLayout(LayoutKind.Sequential)]
public struct Vector4d {
	
	public Vector4d(double x, double y, double z, double w) {
		this.x = x; this.y = y; this.z = z; this.w = w;
	}
	
	public double x, y, z, w;
}
}
