// J13 Signal, tensor and image filters: FourierTransform, TensorGraph, CubeFilter and DecoderJPEG through the stand-in
using System.IO;
using Ixtevio;
using Xunit;
using Buffer = Ixtevio.Buffer;
using File = System.IO.File;

/// <summary>
/// Drives the device filters end to end on one device per test: Fourier transforms between RGf32
/// and Rf32 textures, TensorGraph Add and batched MatMul over byte-offset views of one storage
/// buffer, CubeFilter projection of a cube into harmonics and back, and JPEG decoding on the host,
/// from a Blob, into textures and on the device. Inputs go up through the texture helper and
/// createBuffer, and results come back through texel or getBuffer, checked against numbers worked
/// by hand. The tests also check that create and dispatch return false for sizes, formats, slices,
/// masks and buffers they were not made for, and before create.
/// </summary>
public class FilterTests {
	
	// a texture of the format made from rows of values, one value a component
	static Texture texture(Device device, Format format, uint width, uint components, float[] values) {
		Image image = new Image();
		// The height comes from integer division, so values.Length should be a multiple of width
		// times components: {1, 0, 3, 0} with width 2 and two components gives a 2x1 image.
		Assert.True(image.create2D(format, width, (uint)values.Length / width / components));
		ImageSampler sampler = new ImageSampler(image, new Slice());
		for(int i = 0; i < values.Length / components; i++) {
			// Components past the given count stay 0, so a single value v becomes (v, 0, 0, 0).
			float[] c = new float[4];
			for(uint j = 0; j < components; j++) c[j] = values[i * components + j];
			// Group i goes to column i % width and row i / width, so rows fill from the top.
			sampler.set2D((uint)i % width, (uint)i / width, new ImageColor(c[0], c[1], c[2], c[3]));
		}
		return device.createTexture(image);
	}
	
	internal static ImageColor texel(Device device, Texture texture, uint face, uint x, uint y) {
		Image image = new Image();
		// Each call downloads the whole texture into a new Image, so a loop of texel calls repeats
		// the download; the slice picks the face at layer and mipmap 0.
		Assert.True(device.getTexture(texture, image));
		return new ImageSampler(image, new Slice(face, 0, 0)).get2D(x, y);
	}
	
	// the example's 16x8 JPEG (the left 8x8 block red, the right one blue) in a new temporary file
	static string jpeg() {
		// The GUID gives each call its own file, so tests writing at the same time do not share
		// one; the caller deletes it.
		string name = Path.Combine(Path.GetTempPath(), "ixtevio_filter_test_" + System.Guid.NewGuid() + ".jpg");
		File.WriteAllBytes(name, System.Convert.FromHexString(Example.FilterJob.jpeg));
		return name;
	}
	
	[Fact]
	public void TransformsMultipliesAndDecodes() {
		Device device = BackendTests.device();
		Compute compute = device.createCompute();
		Texture signal = texture(device, Format.RGf32, 2, 2, new float[] { 1, 0, 3, 0 });
		Texture spectrum = device.createTexture2D(Format.RGf32, 2, 1);
		FourierTransform transform = new FourierTransform();
		Assert.True(transform.create(device, FourierTransform.Mode.Rf32i, 2, 1));
		// The two texels are the complex values 1 and 3, so bin 0 is 1 + 3 = 4 and bin 1 is 1 - 3
		// = -2, with no scaling on the forward transform.
		Assert.True(transform.dispatch(compute, FourierTransform.Mode.Rf32i, FourierTransform.Operation.ForwardCtoC, spectrum, signal));
		Assert.Equal(4.0f, texel(device, spectrum, 0, 0, 0).fr, 4);
		Assert.Equal(-2.0f, texel(device, spectrum, 0, 1, 0).fr, 4);
		
		TensorGraph graph = new TensorGraph();
		Assert.True(graph.create(device));
		Buffer buffer = device.createBuffer(Buffer.Flags.Storage, new float[] { 1, 2, 3, 4, 0, 0 });
		// Offsets are in bytes, four to an Rf32 value: a views {1, 2} at byte 0, b views {3, 4} at
		// byte 8 and c the two zeros at byte 16.
		Tensor a = new Tensor(buffer.getSelfPtr(), 0, Format.Rf32, 2, 1, 1, 1);
		Tensor b = new Tensor(buffer.getSelfPtr(), 8, Format.Rf32, 2, 1, 1, 1);
		Tensor c = new Tensor(buffer.getSelfPtr(), 16, Format.Rf32, 2, 1, 1, 1);
		Assert.True(graph.dispatch(compute, TensorGraph.Operation.Add, ref c, a, b));
		float[] values = new float[6];
		// getBuffer reads the whole buffer; c starts at float index 16 / 4 = 4, so values[4..]
		// should hold 1 + 3 and 2 + 4.
		device.getBuffer(buffer, ref values);
		Assert.Equal(new float[] { 4, 6 }, values[4..]);
		
		string name = jpeg();
		Image image = new Image();
		Size size = new Size();
		// The host decoder fills image and writes the decoded width and height into size.
		Assert.True(DecoderJPEG.load(name, image, DecoderJPEG.Mode.RGBA, ref size));
		// The file can go once load returns, since the pixels are now in image.
		File.Delete(name);
		Assert.Equal((16u, 8u), (size.width, size.height));
		ImageColor right = new ImageSampler(image, new Slice()).get2D(15, 7);
		// JPEG is lossy, so the colors are checked within a few steps of 0 and 255, while alpha,
		// which JPEG does not code, is exactly 255.
		Assert.True(right.r < 3 && right.g < 3 && right.b > 252 && right.a == 255);
	}
	
	[Fact]
	public void BackwardTransformGivesTheInputBack() {
		Device device = BackendTests.device();
		Compute compute = device.createCompute();
		float[] input = { 0.5f, -1, 2, 7, 3, 0.25f };
		Texture real = texture(device, Format.Rf32, 3, 1, input);
		// ForwardRtoC writes a full 3-wide spectrum, since bin 2 is read below, and BackwardCtoR
		// reads it into a 3x2 real texture.
		Texture spectrum = device.createTexture2D(Format.RGf32, 3, 2);
		Texture back = device.createTexture2D(Format.Rf32, 3, 2);
		FourierTransform transform = new FourierTransform();
		// The transform is made for 4x4 and still takes these 3x2 textures, whose width is not a
		// power of two.
		Assert.True(transform.create(device, FourierTransform.Mode.Rf32i, 4, 4));
		Assert.True(transform.dispatch(compute, FourierTransform.Mode.Rf32i, FourierTransform.Operation.ForwardRtoC, spectrum, real));
		// the bin (0, 0) is the sum; a real signal's bins (1, 0) and (2, 0) are conjugates
		Assert.Equal(11.75f, texel(device, spectrum, 0, 0, 0).fr, 4);
		ImageColor k1 = texel(device, spectrum, 0, 1, 0), k2 = texel(device, spectrum, 0, 2, 0);
		Assert.Equal(k1.fr, k2.fr, 4);
		Assert.Equal(k1.fg, -k2.fg, 4);
		// Forward bin 0 is the plain sum, so for the round trip to give the input back the
		// backward transform must divide by the 6 samples.
		Assert.True(transform.dispatch(compute, FourierTransform.Mode.Rf32i, FourierTransform.Operation.BackwardCtoR, back, spectrum));
		// Sample i is read at column i % 3 and row i / 3, the layout the texture helper wrote.
		for(uint i = 0; i < 6; i++) Assert.Equal(input[i], texel(device, back, 0, i % 3, i / 3).fr, 4);
	}
	
	[Fact]
	public void TransformTakesOnlyItsSizesAndFormats() {
		Device device = BackendTests.device();
		Compute compute = device.createCompute();
		FourierTransform transform = new FourierTransform();
		Assert.True(transform.create(device, FourierTransform.Mode.Rf32i, 2, 2));
		Texture small = device.createTexture2D(Format.RGf32, 2, 2), large = device.createTexture2D(Format.RGf32, 4, 2);
		// The transform was made for 2x2, so a 4x2 texture is too wide; using one texture as both
		// sides is not what fails, as the last call shows.
		Assert.False(transform.dispatch(compute, FourierTransform.Mode.Rf32i, FourierTransform.Operation.ForwardCtoC, large, large));
		// ForwardCtoC needs a complex RGf32 source, so a one-component Rf32 source fails.
		Assert.False(transform.dispatch(compute, FourierTransform.Mode.Rf32i, FourierTransform.Operation.ForwardCtoC, small, device.createTexture2D(Format.Rf32, 2, 2)));
		// ForwardRtoC needs a real one-component source, so an RGf32 source fails.
		Assert.False(transform.dispatch(compute, FourierTransform.Mode.Rf32i, FourierTransform.Operation.ForwardRtoC, small, small));
		Assert.True(transform.dispatch(compute, FourierTransform.Mode.Rf32i, FourierTransform.Operation.ForwardCtoC, small, small));
	}
	
	[Fact]
	public void TransformKeepsTheLargestSizeOfItsModes() {
		Device device = BackendTests.device();
		Compute compute = device.createCompute();
		FourierTransform transform = new FourierTransform();
		Assert.True(transform.create(device, FourierTransform.Mode.Rf32i, 3, 2));
		// The second create, for another mode at a smaller 2x1, does not shrink the first: the
		// Rf32i dispatch at 3x2 still succeeds.
		Assert.True(transform.create(device, FourierTransform.Mode.RGf32i, 2, 1));
		Texture signal = device.createTexture2D(Format.RGf32, 3, 2), spectrum = device.createTexture2D(Format.RGf32, 3, 2);
		Assert.True(transform.dispatch(compute, FourierTransform.Mode.Rf32i, FourierTransform.Operation.ForwardCtoC, spectrum, signal));
		Texture pair = device.createTexture2D(Format.RGBAf32, 2, 1);
		// The RGf32i mode takes four-component RGBAf32 textures.
		Assert.True(transform.dispatch(compute, FourierTransform.Mode.RGf32i, FourierTransform.Operation.ForwardCtoC, pair, pair));
	}
	
	[Fact]
	public void MatMulMultipliesEachBatch() {
		Device device = BackendTests.device();
		// two 2x2 batches: [1 2; 3 4] x [0 1; 1 0] and [1 0; 0 1] x [5 6; 7 8]
		Buffer buffer = device.createBuffer(Buffer.Flags.Storage, new float[] { 1, 2, 3, 4, 1, 0, 0, 1, 0, 1, 1, 0, 5, 6, 7, 8, 0, 0, 0, 0, 0, 0, 0, 0 });
		// Row-major 2x2 matrices: a spans floats 0 to 7, [1 2; 3 4] then [1 0; 0 1]; b at byte 32
		// spans floats 8 to 15 and c at byte 64 the last eight zeros. a's shape (2, 2, 2, 1)
		// differs from that of b and c, yet two products come out.
		Tensor a = new Tensor(buffer.getSelfPtr(), 0, Format.Rf32, 2, 2, 2, 1);
		Tensor b = new Tensor(buffer.getSelfPtr(), 32, Format.Rf32, 2, 2, 1, 2);
		Tensor c = new Tensor(buffer.getSelfPtr(), 64, Format.Rf32, 2, 2, 1, 2);
		TensorGraph graph = new TensorGraph();
		Assert.True(graph.create(device, TensorGraph.Flags.All, TensorGraph.Masks.MaskMatMul));
		// First batch: [1 2; 3 4] x [0 1; 1 0] swaps the columns to [2 1; 4 3]; second: the
		// identity times [5 6; 7 8] leaves it unchanged.
		Assert.True(graph.dispatch(device.createCompute(), TensorGraph.Operation.MatMul, ref c, a, b));
		float[] values = new float[24];
		device.getBuffer(buffer, ref values);
		Assert.Equal(new float[] { 2, 1, 4, 3, 5, 6, 7, 8 }, values[16..]);
	}
	
	[Fact]
	public void TensorOperationsCheckTheirTensors() {
		Device device = BackendTests.device();
		Compute compute = device.createCompute();
		Buffer buffer = device.createBuffer(Buffer.Flags.Storage, new float[] { -1, 2, 3, -4 });
		Tensor two = new Tensor(buffer.getSelfPtr(), 0, Format.Rf32, 2, 1, 1, 1);
		Tensor four = new Tensor(buffer.getSelfPtr(), 0, Format.Rf32, 4, 1, 1, 1);
		Tensor past = new Tensor(buffer.getSelfPtr(), 12, Format.Rf32, 2, 1, 1, 1);
		Tensor half = new Tensor(buffer.getSelfPtr(), 0, Format.Rf16, 2, 1, 1, 1);
		TensorGraph graph = new TensorGraph();
		// Before create every dispatch is false.
		Assert.False(graph.dispatch(compute, TensorGraph.Operation.Add, ref two, two, two));
		Assert.True(graph.create(device, TensorGraph.Flags.All, TensorGraph.Masks.MaskAdd));
		// The graph was made with MaskAdd only, so MatMul is refused.
		Assert.False(graph.dispatch(compute, TensorGraph.Operation.MatMul, ref two, two, two));
		// Add needs equal sizes, so two values against four fail.
		Assert.False(graph.dispatch(compute, TensorGraph.Operation.Add, ref two, two, four));
		// past starts at byte 12 and needs 8 bytes, ending at 20, beyond the 16-byte buffer.
		Assert.False(graph.dispatch(compute, TensorGraph.Operation.Add, ref past, two, two));
		// Rf16 tensors are refused for Add.
		Assert.False(graph.dispatch(compute, TensorGraph.Operation.Add, ref half, half, half));
		// Adding four to itself in place gives {-2, 4, 6, -8}, and the ReLU flag sets the
		// negatives to 0.
		Assert.True(graph.dispatch(compute, TensorGraph.Operation.Add, ref four, four, four, TensorGraph.Flags.ReLU));
		float[] values = new float[4];
		device.getBuffer(buffer, ref values);
		Assert.Equal(new float[] { 0, 4, 6, 0 }, values);
	}
	
	[Fact]
	public void CubeFilterKeepsAConstantCube() {
		Device device = BackendTests.device();
		Compute compute = device.createCompute();
		Image image = new Image();
		// Every face has one color, so the projection has only a constant term.
		Assert.True(image.createCube(Format.RGBAu8n, 4));
		for(uint face = 0; face < 6; face++) new ImageSampler(image, new Slice(face, 0, 0)).clear(new ImageColor(200u, 100u, 0u, 255u));
		Texture cube = device.createTexture(image);
		CubeFilter filter = new CubeFilter();
		Assert.True(filter.create(device, CubeFilter.Mode.Cube, 2, 16));
		// An order of 2 gives 2 x 2 = 4 coefficients of four floats each, 16 floats; order 3
		// further down needs 9 x 4 = 36 and order 1 needs 4.
		Assert.Equal(4u, filter.getHarmonics());
		Buffer harmonics = device.createBuffer(Buffer.Flags.Storage, new float[16]);
		Assert.True(filter.dispatch(compute, harmonics, 0, cube));
		float[] sh = new float[16];
		device.getBuffer(harmonics, ref sh);
		// Coefficient 0 comes first, its red at sh[0]: the constant c = 200/255 times 4 pi times
		// the constant basis 1/(2 sqrt(pi)), that is c times 2 sqrt(pi), about 3.5449.
		Assert.Equal(200.0f / 255.0f * 3.5449f, sh[0], 3);
		// A constant has no directional part, so coefficients 1 to 3 are all zero.
		for(int i = 4; i < 16; i++) Assert.Equal(0.0f, sh[i], 4);
		Texture filtered = device.createTexture(image);
		// The other dispatch form goes back from the harmonics to a cube texture.
		Assert.True(filter.dispatch(compute, filtered, harmonics, 0));
		ImageColor color = texel(device, filtered, 3, 1, 2);
		// Rebuilding from the constant term alone gives the original color on any face, here face
		// 3 at (1, 2).
		Assert.Equal(new uint[] { 200, 100, 0, 255 }, new uint[] { color.r, color.g, color.b, color.a });
	}
	
	[Fact]
	public void CubeFilterTakesCubesItsBufferHoldsTheHarmonicsOf() {
		Device device = BackendTests.device();
		Compute compute = device.createCompute();
		CubeFilter filter = new CubeFilter();
		// Order 4 is refused, and 3 is accepted.
		Assert.False(filter.create(device, CubeFilter.Mode.Cube, 4, 16));
		Assert.True(filter.create(device, CubeFilter.Mode.Cube, 3, 16));
		Image image = new Image();
		Assert.True(image.createCube(Format.RGBAf32, 4));
		Texture cube = device.createTexture(image);
		// Order 3 needs 9 coefficients of 4 floats, 36 in all, so 35 is one too few.
		Assert.False(filter.dispatch(compute, device.createBuffer(Buffer.Flags.Storage, new float[35]), 0, cube));
		Buffer buffer = device.createBuffer(Buffer.Flags.Storage, new float[36]);
		// A 2D texture is refused where a cube is needed.
		Assert.False(filter.dispatch(compute, buffer, 0, device.createTexture2D(Format.RGBAf32, 4, 4)));
		Assert.True(filter.dispatch(compute, buffer, 0, cube));
	}
	
	[Fact]
	public void FiltersNeverCreatedAreFalse() {
		Device device = BackendTests.device();
		FourierTransform transform = new FourierTransform();
		TensorGraph graph = new TensorGraph();
		CubeFilter filter = new CubeFilter();
		// A zero width fails create, and so does an order of 4 for the cube filter.
		Assert.False(transform.create(device, FourierTransform.Mode.Rf32i, 0, 1));
		Assert.False(filter.create(device, CubeFilter.Mode.Cube, 4));
		// Failed creates leave the objects false, as does a graph never created.
		Assert.False((bool)transform || (bool)graph || (bool)filter);
		// Wrappers around a zero pointer are false for all four types.
		Assert.False((bool)new FourierTransform(System.IntPtr.Zero) || (bool)new TensorGraph(System.IntPtr.Zero) || (bool)new CubeFilter(System.IntPtr.Zero) || (bool)new DecoderJPEG(System.IntPtr.Zero));
		// The defaults of graph.create and filter.create succeed.
		Assert.True(transform.create(device, FourierTransform.Mode.Rf32i, 2, 1) && graph.create(device) && filter.create(device, CubeFilter.Mode.Cube));
		Assert.True((bool)transform && (bool)graph && (bool)filter);
	}
	
	[Fact]
	public void FormsTakeTheirSlicesAndStreams() {
		Device device = BackendTests.device();
		Compute compute = device.createCompute();
		Texture signal = texture(device, Format.RGf32, 2, 2, new float[] { 1, 0, 3, 0 });
		Texture spectrum = device.createTexture2D(Format.RGf32, 2, 1);
		FourierTransform transform = new FourierTransform();
		// create takes the Flags form of the mode too.
		Assert.True(transform.create(device, FourierTransform.Flags.Rf32i, 2, 1));
		// Layer 1 does not exist in a one-layer texture, so the dispatch is false.
		Assert.False(transform.dispatch(compute, FourierTransform.Mode.Rf32i, FourierTransform.Operation.ForwardCtoC, spectrum, signal, new Slice(0, 1, 0)));
		// Face 1 of a 2D texture does not exist either.
		Assert.False(transform.dispatch(compute, FourierTransform.Mode.Rf32i, FourierTransform.Operation.ForwardCtoC, spectrum, signal, new Slice(1, 0, 0), new Slice()));
		Assert.True(transform.dispatch(compute, FourierTransform.Mode.Rf32i, FourierTransform.Operation.ForwardCtoC, spectrum, signal, new Slice(), new Slice()));
		Assert.Equal(-2.0f, texel(device, spectrum, 0, 1, 0).fr, 4);
		
		Image image = new Image();
		Assert.True(image.createCube(Format.RGBAf32, 2));
		Texture cube = device.createTexture(image);
		CubeFilter filter = new CubeFilter();
		// Order 1 is one coefficient of four floats, the size of harmonics.
		Assert.True(filter.create(device, CubeFilter.Flags.Cube, 1, 16));
		Buffer harmonics = device.createBuffer(Buffer.Flags.Storage, new float[4]);
		// The cube has one layer and, made without mipmaps, no mipmap 1, so both are refused in
		// either direction.
		Assert.False(filter.dispatch(compute, harmonics, 0, cube, new Slice(0, 1, 0)));
		Assert.False(filter.dispatch(compute, cube, new Slice(0, 0, 1), harmonics, 0));
		Assert.True(filter.dispatch(compute, harmonics, 0, cube, new Slice()));
		Assert.True(filter.dispatch(compute, cube, new Slice(), harmonics, 0));
		
		// a stream is read from its position: past the first bytes it holds no JPEG
		byte[] data = System.Convert.FromHexString(Example.FilterJob.jpeg);
		Size size = new Size();
		// A Blob over the byte array and its length lets load read from memory instead of a file.
		Assert.True(DecoderJPEG.load(new Blob(data, (ulong)data.Length), image, DecoderJPEG.Mode.RGBA, ref size));
		Assert.Equal((16u, 8u), (size.width, size.height));
		Blob blob = new Blob(data, (ulong)data.Length);
		Assert.True(blob.seek(2));
		Assert.False(DecoderJPEG.load(blob, image, DecoderJPEG.Mode.RGBA, ref size));
	}
	
	[Fact]
	public void DecoderLoadsJPEGsOnly() {
		string name = jpeg();
		Image image = new Image();
		Size size = new Size();
		Assert.True(DecoderJPEG.load(name, image, DecoderJPEG.Mode.R, ref size));
		// Mode R decodes to the one-component Ru8n format.
		Assert.Equal(Format.Ru8n, image.getFormat());
		// the luma of red and of blue
		ImageSampler sampler = new ImageSampler(image, new Slice());
		// Luma is 0.299 R + 0.587 G + 0.114 B, so pure red gives about 0.299 x 255 = 76 and pure
		// blue about 0.114 x 255 = 29, with a step of slack for the lossy coding.
		Assert.InRange(sampler.get2D(0, 0).r, 75u, 77u);
		Assert.InRange(sampler.get2D(15, 0).r, 28u, 30u);
		// the red and green of red
		Assert.True(DecoderJPEG.load(name, image, DecoderJPEG.Mode.RG, ref size));
		// Mode RG keeps red and green in RGu8n, so the red pixel reads near (255, 0).
		Assert.Equal(Format.RGu8n, image.getFormat());
		ImageColor red = new ImageSampler(image, new Slice()).get2D(0, 0);
		Assert.True(red.r > 252 && red.g < 3);
		// The bytes open with the start-of-image marker 0xFF 0xD8 and then break off, so load
		// fails; after the delete, the missing file fails too.
		File.WriteAllBytes(name, new byte[] { 0xff, 0xd8, 0x00, 0x01, 0x02 });
		Assert.False(DecoderJPEG.load(name, image, DecoderJPEG.Mode.RGBA, ref size));
		File.Delete(name);
		Assert.False(DecoderJPEG.load(name, image, DecoderJPEG.Mode.RGBA, ref size));
	}
	
	// a decoder made for RGBA loads a JPEG file into a texture, and decodes the JPEG whose bytes a texture holds
	[Fact]
	public void DecoderLoadsAndDecodesIntoTextures() {
		Device device = BackendTests.device();
		DecoderJPEG decoder = new DecoderJPEG();
		Assert.True(decoder.create(device, DecoderJPEG.Mode.RGBA));
		string name = jpeg();
		// loadTexture decodes the file and uploads it in one call, in the format of the decoder's
		// mode.
		Texture loaded = decoder.loadTexture(device, name);
		DecoderJPEG pair = new DecoderJPEG();
		Assert.True(pair.create(device, DecoderJPEG.Mode.RG));
		Texture pair_loaded = pair.loadTexture(device, name);
		File.Delete(name);
		// pair_loaded converts to true only when the load made a texture.
		Assert.True((bool)pair_loaded);
		Assert.Equal((Format.RGu8n, 16u, 8u), (pair_loaded.getFormat(), pair_loaded.getWidth(), pair_loaded.getHeight()));
		Assert.Equal((Format.RGBAu8n, 16u, 8u), (loaded.getFormat(), loaded.getWidth(), loaded.getHeight()));
		ImageColor right = texel(device, loaded, 0, 15, 7);
		Assert.True(right.r < 3 && right.b > 252);
		
		byte[] data = System.Convert.FromHexString(Example.FilterJob.jpeg);
		Image bytes = new Image();
		// The JPEG's bytes, one to a texel, in a Ru8 row as wide as the byte count.
		Assert.True(bytes.create2D(Format.Ru8, (uint)data.Length, 1));
		ImageSampler sampler = new ImageSampler(bytes, new Slice());
		for(uint i = 0; i < data.Length; i++) sampler.set2D(i, 0, new ImageColor(data[i], 0, 0, 0));
		// The destination is made ahead with the decoded size and the format of the decoder's
		// mode.
		Texture dest = device.createTexture2D(Format.RGBAu8n, 16, 8);
		// dispatch decodes on the device from the byte texture into dest.
		Assert.True(decoder.dispatch(device.createCompute(), DecoderJPEG.Mode.RGBA, dest, device.createTexture(bytes)));
		ImageColor left = texel(device, dest, 0, 0, 0);
		Assert.True(left.r > 252 && left.b < 3 && left.a == 255);
		Texture pair_dest = device.createTexture2D(Format.RGu8n, 16, 8);
		Assert.True(pair.dispatch(device.createCompute(), DecoderJPEG.Mode.RG, pair_dest, device.createTexture(bytes)));
		left = texel(device, pair_dest, 0, 0, 0);
		Assert.True(left.r > 252 && left.g < 3);
	}
}
