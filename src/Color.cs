using System.Runtime.InteropServices;

namespace Ixtevio {

// A floating-point RGBA color, laid out as the C side lays it out.
[StructLayout(LayoutKind.Sequential)]
public struct Color {
	
	public Color(float r, float g, float b, float a) {
		this.r = r; this.g = g; this.b = b; this.a = a;
	}
	
	public float r, g, b, a;
}
}
