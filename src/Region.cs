using System.Runtime.InteropServices;

namespace Ixtevio {

// A box of texels in an image: its origin and size, laid out as the C side lays it out.
[StructLayout(LayoutKind.Sequential)]
public struct Region {
	
	public Region(uint x, uint y, uint z, uint width, uint height, uint depth) {
		this.x = x; this.y = y; this.z = z; this.width = width; this.height = height; this.depth = depth;
	}
	
	public uint x, y, z, width, height, depth;
}
}
