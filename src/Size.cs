using System.Runtime.InteropServices;

namespace Ixtevio {

// The width, height and depth of an image, laid out as the C side lays it out.
[StructLayout(LayoutKind.Sequential)]
public struct Size {
	
	public Size(uint width, uint height, uint depth) {
		this.width = width; this.height = height; this.depth = depth;
	}
	
	public uint width, height, depth;
}
}
