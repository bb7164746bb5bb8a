using System.Runtime.InteropServices;

namespace Ixtevio {

// A face, layer and mipmap of an image, laid out as the C side lays it out.
[StructLayout(LayoutKind.Sequential)]
public struct Slice {
	
	public Slice(uint face, uint layer, uint mipmap) {
		this.face = face; this.layer = layer; this.mipmap = mipmap;
	}
	
	public uint face, layer, mipmap;
}
}
