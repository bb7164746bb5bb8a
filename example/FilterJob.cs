// J13 Signal, tensor and image filters: FourierTransform, TensorGraph, Tensor, CubeFilter, DecoderJPEG
using Buffer = Ixtevio.Buffer;
using System.IO;
using File = System.IO.File;
using Ixtevio;

namespace Example {
	
	/// <summary>
	/// On one Vulkan device and one Compute, runs a forward and inverse Fourier transform, a matrix
	/// multiply and bias add over one shared buffer, a cube-to-harmonics filter and back, and
	/// decodes the JPEG constant, printing rounded results.
	/// </summary>
	public static class FilterJob {
		
		// a 16x8 JPEG (made with libjpeg, quality 100, no subsampling): the left 8x8 block red, the right one blue
		public const string jpeg = "FFD8FFDB00430001010101010101010101010101010101010101010101010101010101010101010101010101010101010101010101010101010101010101010101010101010101" +
			"FFDB00430101010101010101010101010101010101010101010101010101010101010101010101010101010101010101010101010101010101010101010101010101010101" +
			"FFC00011080008001003011100021101031101FFC40014000100000000000000000000000000000009FFC40014100100000000000000000000000000000000" +
			"FFC4001601010101000000000000000000000000000B090AFFC40014110100000000000000000000000000000000FFDA000C03010002110311003F0017D29DBF810E5501AFBFFFD9";
		
		/// <summary>
		/// Rounds to two places. Adding 0.0 turns -0 into 0, so tiny negative results do not print
		/// as -0.
		/// </summary>
		static string f(float v) { return (System.Math.Round(v, 2) + 0.0).ToString(); }
		
		/// <summary>
		/// Reads the texture into a new Image and walks row 0 of the given face. With two set, it
		/// prints red and green as (re im) pairs; otherwise it prints red only.
		/// </summary>
		static string texels(Device device, Texture texture, uint face, bool two) {
			Image image = new Image();
			device.getTexture(texture, image);
			ImageSampler sampler = new ImageSampler(image, new Slice(face, 0, 0));
			string ret = "";
			for(uint x = 0; x < image.getWidth(); x++) {
				ImageColor c = sampler.get2D(x, 0);
				ret += (x > 0 ? " " : "") + (two ? "(" + f(c.fr) + " " + f(c.fg) + ")" : f(c.fr));
			}
			return ret;
		}
		
		public static void run() {
			const string job = "J13 Signal, tensor and image filters";
			Context context = new Context(Platform.VK);
			context.create();
			Device device = new Device(context);
			Compute compute = device.createCompute();
			
			// a 4x2 complex signal (real parts 1 2 3 4 and 0 1 0 1), forward and back
			Image image = new Image();
			image.create2D(Format.RGf32, 4, 2);
			ImageSampler sampler = new ImageSampler(image, new Slice());
			// Row 0 holds real parts 1 2 3 4 and row 1 holds x % 2, which is 0 1 0 1. The green
			// (imaginary) channel is 0 everywhere.
			for(uint x = 0; x < 4; x++) { sampler.set2D(x, 0, new ImageColor(x + 1.0f, 0.0f, 0.0f, 0.0f)); sampler.set2D(x, 1, new ImageColor(x % 2, 0.0f, 0.0f, 0.0f)); }
			Texture signal = device.createTexture(image);
			Texture spectrum = device.createTexture2D(Format.RGf32, 4, 2);
			Texture back = device.createTexture2D(Format.RGf32, 4, 2);
			FourierTransform transform = new FourierTransform();
			// The transform is created for Rf32i at 4x2 only. The last dispatch below asks for
			// RGf32i.
			transform.create(device, FourierTransform.Mode.Rf32i, 4, 2);
			Program.print(job, "forward transform", transform.dispatch(compute, FourierTransform.Mode.Rf32i, FourierTransform.Operation.ForwardCtoC, spectrum, signal));
			Program.print(job, "spectrum row 0 (re im)", texels(device, spectrum, 0, true));
			// The backward pass reads the spectrum into back, so its printed row can be set
			// against the input 1 2 3 4.
			transform.dispatch(compute, FourierTransform.Mode.Rf32i, FourierTransform.Operation.BackwardCtoC, back, spectrum);
			Program.print(job, "inverse row 0 (re im)", texels(device, back, 0, true));
			Program.print(job, "transform in a mode not created", transform.dispatch(compute, FourierTransform.Mode.RGf32i, FourierTransform.Operation.ForwardCtoC, spectrum, signal));
			
			// [1 2 3; 4 5 6] x [1 0; 0 1; 1 1], then that plus -5 clamped at zero
			TensorGraph graph = new TensorGraph();
			graph.create(device, TensorGraph.Flags.All, TensorGraph.Masks.MaskMatMul | TensorGraph.Masks.MaskAdd);
			// The buffer holds 20 floats: a at byte 0 (6 floats), b at byte 24 (6 floats), bias at
			// byte 48 (four -5s) and c at byte 64 (four zeros). Each offset is the float index
			// times 4.
			Buffer buffer = device.createBuffer(Buffer.Flags.Storage, new float[] { 1, 2, 3, 4, 5, 6, 1, 0, 0, 1, 1, 1, -5, -5, -5, -5, 0, 0, 0, 0 });
			// With the matrices in the comment above, the first size is the column count: a is 3
			// wide and 2 high, and b is 2 wide and 3 high.
			Tensor a = new Tensor(buffer.getSelfPtr(), 0, Format.Rf32, 3, 2, 1, 1);
			Tensor b = new Tensor(buffer.getSelfPtr(), 24, Format.Rf32, 2, 3, 1, 1);
			Tensor bias = new Tensor(buffer.getSelfPtr(), 48, Format.Rf32, 2, 2, 1, 1);
			Tensor c = new Tensor(buffer.getSelfPtr(), 64, Format.Rf32, 2, 2, 1, 1);
			float[] values = new float[20];
			// c is passed by ref. [1 2 3; 4 5 6] times [1 0; 0 1; 1 1] is [4 5; 10 11], and
			// values[16..] are c's four floats.
			graph.dispatch(compute, TensorGraph.Operation.MatMul, ref c, a, b);
			device.getBuffer(buffer, ref values);
			Program.print(job, "MatMul 2x3 by 3x2", string.Join(" ", values[16..]));
			// c is both input and output. Adding -5 gives -1 0 5 6, and clamping at zero gives 0 0
			// 5 6.
			graph.dispatch(compute, TensorGraph.Operation.Add, ref c, c, bias, TensorGraph.Flags.ReLU);
			device.getBuffer(buffer, ref values);
			Program.print(job, "Add -5 with ReLU", string.Join(" ", values[16..]));
			// a times a pairs an inner size of 3 with one of 2, so the dispatch result is printed
			// instead of the buffer.
			Program.print(job, "MatMul 2x3 by 2x3", graph.dispatch(compute, TensorGraph.Operation.MatMul, ref c, a, a));
			
			// an 8x8 cube, gray with a bright +X face, through order 3 harmonics and back
			Image cube = new Image();
			cube.createCube(Format.RGBAf32, 8);
			for(uint face = 0; face < 6; face++) {
				// Face 0 is filled with 1.0 and the other five with 0.25.
				float v = (face == 0) ? 1.0f : 0.25f;
				new ImageSampler(cube, new Slice(face, 0, 0)).clear(new ImageColor(v, v, v, 1.0f));
			}
			Texture texture = device.createTexture(cube);
			Texture filtered = device.createTexture(cube);
			CubeFilter filter = new CubeFilter();
			filter.create(device, CubeFilter.Mode.Cube, 3, 64);
			// Four floats are kept per harmonic, so sh[0], sh[4], sh[8] and sh[12] are the first
			// floats of the first four harmonics.
			Buffer harmonics = device.createBuffer(Buffer.Flags.Storage, new float[filter.getHarmonics() * 4]);
			filter.dispatch(compute, harmonics, 0, texture);
			float[] sh = new float[filter.getHarmonics() * 4];
			device.getBuffer(harmonics, ref sh);
			Program.print(job, "harmonics, red of L00 L1-1 L10 L11", filter.getHarmonics() + ", " + f(sh[0]) + " " + f(sh[4]) + " " + f(sh[8]) + " " + f(sh[12]));
			// This dispatch runs the other way, from the harmonics buffer into filtered, which was
			// made from the same cube and is overwritten here.
			filter.dispatch(compute, filtered, harmonics, 0);
			Program.print(job, "filtered +X and -X rows 0 (red)", texels(device, filtered, 0, false) + " | " + texels(device, filtered, 1, false));
			
			// the JPEG written to a file and decoded into an Image
			string name = Path.Combine(Path.GetTempPath(), "ixtevio_filter_job.jpg");
			// FromHexString turns the constant's hex pairs into the bytes written to the file.
			File.WriteAllBytes(name, System.Convert.FromHexString(jpeg));
			Image decoded = new Image();
			Size size = new Size();
			Program.print(job, "JPEG loaded", DecoderJPEG.load(name, decoded, DecoderJPEG.Mode.RGBA, ref size) + " " + size.width + "x" + size.height + " " + decoded.getFormat());
			ImageSampler pixels = new ImageSampler(decoded, new Slice());
			// In the 16-pixel-wide image, x 2 falls in the left 8x8 block and x 13 in the right
			// one.
			ImageColor left = pixels.get2D(2, 2), right = pixels.get2D(13, 5);
			Program.print(job, "JPEG pixels (2, 2), (13, 5)", Program.rgba(left) + " " + Program.rgba(right));
			// decoded and size are reused for a file name that does not exist.
			Program.print(job, "missing JPEG loaded", DecoderJPEG.load(name + ".missing", decoded, DecoderJPEG.Mode.RGBA, ref size));
			File.Delete(name);
		}
	}
}
