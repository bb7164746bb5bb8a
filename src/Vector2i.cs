using System.Runtime.InteropServices;

namespace Ixtevio {

// A two-dimensional signed integer vector, laid out as the C side lays it out.
[StructLayout(LayoutKind.Sequential)]
public struct Vector2i {
	
	public Vector2i(int x, int y) {
		this.x = x; this.y = y;
	}
	
	public int x, y;
}
}
