using System.Runtime.InteropServices;

namespace Ixtevio {

// A double-precision 4x4 matrix of four rows, laid out as the C side lays it out.
[StructLayout(LayoutKind.Sequential)]
public struct Matrix4x4d {
	
	public Matrix4x4d(Vector4d row_0, Vector4d row_1, Vector4d row_2, Vector4d row_3) {
		this.row_0 = row_0; this.row_1 = row_1; this.row_2 = row_2; this.row_3 = row_3;
	}
	
	public Vector4d row_0, row_1, row_2, row_3;
}
}
