using System.Runtime.InteropServices;

namespace Ixtevio {

// A two-dimensional unsigned integer vector, laid out as the C side lays it out.
[StructLayout(LayoutKind.Sequential)]
public struct Vector2u {
	
	public Vector2u(uint x, uint y) {
		this.x = x; this.y = y;
	}
	
	public uint x, y;
}
}
