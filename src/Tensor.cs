using System;
using System.Runtime.InteropServices;

namespace Ixtevio {

// A tensor: its data in a buffer, its format and dimensions, laid out as the C side lays it out.
[StructLayout(LayoutKind.Sequential)]
public struct Tensor {
	
	public Tensor(IntPtr buffer, ulong offset, Format format, uint width, uint height, uint depth, uint layers) {
		this.buffer = buffer; this.offset = offset; this.format = format; this.width = width; this.height = height; this.depth = depth; this.layers = layers;
	}
	
	public IntPtr buffer;
	public ulong offset;
	public Format format;
	public uint width, height, depth, layers;
}
}
