using System.Runtime.InteropServices;

namespace Ixtevio {

// A scissor rectangle, laid out as the C side lays it out.
[StructLayout(LayoutKind.Sequential)]
public struct Scissor {
	
	public Scissor(int x, int y, int width, int height) {
		this.x = x; this.y = y; this.width = width; this.height = height;
	}
	
	public int x, y, width, height;
}
}
