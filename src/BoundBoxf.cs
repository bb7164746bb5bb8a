using System.Runtime.InteropServices;

namespace Ixtevio {

// A single-precision axis-aligned bound box, laid out as the C side lays it out.
[StructLayout(LayoutKind.Sequential)]
public struct BoundBoxf {
	
	public BoundBoxf(Vector3f min, Vector3f max) {
		this.min = min; this.max = max;
	}
	
	public Vector3f min, max;
}
}
