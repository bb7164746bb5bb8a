using System.Runtime.InteropServices;

namespace Ixtevio {

// A single-precision floating-point quaternion, laid out as the C side lays it out.
[StructLayout(LayoutKind.Sequential)]
public struct Quaternionf {
	
	public Quaternionf(float x, float y, float z, float w) {
		this.x = x; this.y = y; this.z = z; this.w = w;
	}
	
	public float x, y, z, w;
}
}
