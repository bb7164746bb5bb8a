/*
 * Holds one image color whose uint and float components share the same four 4-byte slots, so
 * writing one view overwrites the other.
 */
using System.Runtime.InteropServices;

namespace Ixtevio {

// An image color: four integer components, or four float components for float formats.
[StructLayout(LayoutKind.Explicit)]
public struct ImageColor {
	
	public ImageColor(uint r, uint g, uint b, uint a) {
		fr = fg = fb = fa = 0.0f;
		this.r = r; this.g = g; this.b = b; this.a = a;
	}
	public ImageColor(float r, float g, float b, float a) {
		// Zeroing the uint view first satisfies definite assignment; the float writes after it
		// then overwrite those same bytes, and the reverse order would leave zeros.
		this.r = this.g = this.b = this.a = 0;
		fr = r; fg = g; fb = b; fa = a;
	}
	
	[FieldOffset(0)] public uint r;
	[FieldOffset(4)] public uint g;
	[FieldOffset(8)] public uint b;
	[FieldOffset(12)] public uint a;
	[FieldOffset(0)] public float fr;
	[FieldOffset(4)] public float fg;
	[FieldOffset(8)] public float fb;
	[FieldOffset(12)] public float fa;
}
}
