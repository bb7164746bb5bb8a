using System.Runtime.InteropServices;

namespace Ixtevio {

// A viewport rectangle and its depth range, laid out as the C side lays it out.
[StructLayout(LayoutKind.Sequential)]
public struct Viewport {
	
	public Viewport(float x, float y, float width, float height, float znear, float zfar) {
		this.x = x; this.y = y; this.width = width; this.height = height; this.znear = znear; this.zfar = zfar;
	}
	
	public float x, y, width, height, znear, zfar;
}
}
