using System.Runtime.InteropServices;

namespace Ixtevio {

// A single-precision bound sphere: center and radius, laid out as the C side lays it out.
[StructLayout(LayoutKind.Sequential)]
public struct BoundSpheref {
	
	public BoundSpheref(Vector3f center, float radius) {
		this.center = center; this.radius = radius;
	}
	
	public Vector3f center;
	public float radius;
}
}
