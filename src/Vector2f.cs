using System.Runtime.InteropServices;

namespace Ixtevio {

// A two-dimensional single-precision floating-point vector, laid out as the C side lays it out.
[StructLayout(LayoutKind.Sequential)]
public struct Vector2f {
	
	public Vector2f(float x, float y) {
		this.x = x; this.y = y;
	}
	
	public float x, y;
}
}
