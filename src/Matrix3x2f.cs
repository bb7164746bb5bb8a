using System.Runtime.InteropServices;

namespace Ixtevio {

// A single-precision 3x2 matrix of two rows, laid out as the C side lays it out.
[StructLayout(LayoutKind.Sequential)]
public struct Matrix3x2f {
	
	public Matrix3x2f(Vector3f row_0, Vector3f row_1) {
		this.row_0 = row_0; this.row_1 = row_1;
	}
	
	public Vector3f row_0, row_1;
}
}
