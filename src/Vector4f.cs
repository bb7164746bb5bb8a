using System.Runtime.InteropServices;

namespace Ixtevio {

// A four-dimensional single-precision floating-point vector, laid out as the C side lays it out.
[StructLayout(LayoutKind.Sequential)]
public struct Vector4f {
	
	public Vector4f(float x, float y, float z, float w) {
		this.x = x; this.y = y; this.z = z; this.w = w;
	}
	
	public float x, y, z, w;
}
}
