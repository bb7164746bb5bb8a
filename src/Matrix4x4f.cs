using System.Runtime.InteropServices;

namespace Ixtevio {

// A single-precision 4x4 matrix of four rows, laid out as the C side lays it out.
[StructLayout(LayoutKind.Sequential)]
public struct Matrix4x4f {
	
	public Matrix4x4f(Vector4f row_0, Vector4f row_1, Vector4f row_2, Vector4f row_3) {
		this.row_0 = row_0; this.row_1 = row_1; this.row_2 = row_2; this.row_3 = row_3;
	}
	
	public Vector4f row_0, row_1, row_2, row_3;
}
}
