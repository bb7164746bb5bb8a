using System.Runtime.InteropServices;

namespace Ixtevio {

// A texel position in an image, laid out as the C side lays it out.
[StructLayout(LayoutKind.Sequential)]
public struct Origin {
	
	public Origin(uint x, uint y, uint z) {
		this.x = x; this.y = y; this.z = z;
	}
	
	public uint x, y, z;
}
}
