using System.Runtime.InteropServices;

namespace Ixtevio {

// A single-precision 4x3 matrix of three rows, laid out as the C side lays it out.
[StructLayout(LayoutKind.Sequential)]
public struct Matrix4x3f {
	
	public Matrix4x3f(Vector4f row_0, Vector4f row_1, Vector4f row_2) {
		this.row_0 = row_0; this.row_1 = row_1; this.row_2 = row_2;
	}
	
	public Vector4f row_0, row_1, row_2;
}
}
