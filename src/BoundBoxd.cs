using System.Runtime.InteropServices;

namespace Ixtevio {

// A double-precision axis-aligned bound box, laid out as the C side lays it out.
[StructLayout(LayoutKind.Sequential)]
public struct BoundBoxd {
	
	public BoundBoxd(Vector3d min, Vector3d max) {
		this.min = min; this.max = max;
	}
	
	public Vector3d min, max;
}
}
