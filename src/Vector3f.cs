using System.Runtime.InteropServices;

namespace Ixtevio {

// A three-dimensional single-precision floating-point vector, laid out as the C side lays it out.
[StructLayout(LayoutKind.Sequential)]
public struct Vector3f {
	
	public Vector3f(float x, float y, float z) {
		this.x = x; this.y = y; this.z = z;
	}
	
	public float x, y, z;
}
}
