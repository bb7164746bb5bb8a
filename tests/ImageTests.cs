// J6 Images: Image and ImageSampler through the stand-in
using Ixtevio;
using Xunit;

public class ImageTests {
	
	/// <summary>
	/// Gives pixel (x, y) red x, green y, blue 10x + y and alpha 255, so a blue value names its
	/// pixel: 21 is (2, 1). The sampler comes back through the out parameter.
	/// </summary>
	internal static Image rgba(uint width, uint height, out ImageSampler sampler) {
		Image image = new Image();
		Assert.True(image.create2D(Format.RGBAu8n, width, height));
		sampler = new ImageSampler(image, new Slice());
		for(uint y = 0; y < height; y++) {
			for(uint x = 0; x < width; x++) sampler.set2D(x, y, new ImageColor(x, y, 10 * x + y, 255));
		}
		return image;
	}
	
	/// <summary>
	/// Blue at (x, y), the pixel code that rgba wrote.
	/// </summary>
	internal static uint code(Image image, uint x, uint y) { return new ImageSampler(image, new Slice()).get2D(x, y).b; }
	
	[Fact]
	public void WritesSavesAndOpensAnImage() {
		Image image = rgba(3, 2, out ImageSampler sampler);
		// Red 300 overflows an 8-bit component and reads back as 255; the other components keep
		// the values given.
		sampler.set2D(2, 1, new ImageColor(300, 7, 8, 9));
		ImageColor color = sampler.get2D(2, 1);
		Assert.Equal(new uint[] { 255, 7, 8, 9 }, new uint[] { color.r, color.g, color.b, color.a });
		string name = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "ixtevio_image_test.png");
		Assert.True(image.save(name));
		Image loaded = new Image();
		Assert.True(loaded.load(name));
		System.IO.File.Delete(name);
		Assert.Equal(Format.RGBAu8n, loaded.getFormat());
		Assert.Equal(3u, loaded.getWidth());
		Assert.Equal(2u, loaded.getHeight());
		// Code 11 survives the PNG round trip, and (2, 1) keeps the blue 8 set above.
		Assert.Equal(11u, code(loaded, 1, 1));
		Assert.Equal(8u, code(loaded, 2, 1));
		// a BGRA image's blue is saved as blue
		Image bgra = new Image();
		Assert.True(bgra.create2D(Format.BGRAu8n, 1, 1));
		new ImageSampler(bgra, new Slice()).set2D(0, 0, new ImageColor(255, 0, 0, 255));
		Assert.True(bgra.save(name));
		Assert.True(loaded.load(name));
		System.IO.File.Delete(name);
		// The first component written lands in the blue position of BGRA storage, so the file
		// loads as blue 255 and red 0.
		Assert.Equal((0u, 255u), (new ImageSampler(loaded, new Slice()).get2D(0, 0).r, code(loaded, 0, 0)));
	}
	
	[Fact]
	public void MissingOrForeignFilesDoNotOpen() {
		string name = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "ixtevio_image_test.txt");
		Assert.False(new Image().load(name + ".missing.png"));
		System.IO.File.WriteAllText(name, "not a png");
		Assert.False(new Image().load(name));
		System.IO.File.Delete(name);
		Image image = rgba(2, 2, out _);
		// Saving fails for a .txt name, and for an RGBAf32 image even with a .png name.
		Assert.False(image.save(name));
		Image hdr = new Image();
		hdr.create2D(Format.RGBAf32, 2, 2);
		Assert.False(hdr.save(name + ".png"));
	}
	
	[Fact]
	public void FlipAndCopyMoveTheRightPixels() {
		Image image = rgba(3, 3, out _);
		// Rows swap: y becomes 2 - y, so (0, 0) holds code 2, the centre keeps 11 and (2, 2) holds
		// 20.
		Assert.True(image.flipY());
		Assert.Equal(2u, code(image, 0, 0));
		Assert.Equal(11u, code(image, 1, 1));
		Assert.Equal(20u, code(image, 2, 2));
		Image target = rgba(4, 4, out _);
		// The 2x2 block at (1, 0) of the flipped image lands at (1, 2): target (1, 2) gets code 12
		// and (2, 3) gets 21, while (0, 3) and (3, 1) keep 3 and 31.
		Assert.True(target.copy(image, new Origin(1, 2, 0), new Region(1, 0, 0, 2, 2, 1)));
		Assert.Equal(12u, code(target, 1, 2));
		Assert.Equal(22u, code(target, 2, 2));
		Assert.Equal(21u, code(target, 2, 3));
		Assert.Equal(3u, code(target, 0, 3));
		Assert.Equal(31u, code(target, 3, 1));
		// A copy fails when the destination (x 3, width 2 in 4 columns) or the source (x 2, width
		// 2 in 3 columns) runs past an edge, and across formats.
		Assert.False(target.copy(image, new Origin(3, 0, 0), new Region(0, 0, 0, 2, 1, 1)));
		Assert.False(target.copy(image, new Origin(0, 0, 0), new Region(2, 0, 0, 2, 1, 1)));
		Image hdr = new Image();
		hdr.create2D(Format.RGBAf32, 3, 3);
		Assert.False(hdr.copy(image, new Origin(0, 0, 0), new Region(0, 0, 0, 1, 1, 1)));
	}
	
	[Fact]
	public void RegionsAndResizesSampleTheSource() {
		Image image = rgba(4, 2, out _);
		// A 2x1 region at (2, 1) holds codes 21 and 31; starting at x 3 with width 2 overruns 4
		// columns and gives a false image.
		Image part = image.getRegion(new Region(2, 1, 0, 2, 1, 1));
		Assert.Equal(2u, part.getWidth());
		Assert.Equal(21u, code(part, 0, 0));
		Assert.Equal(31u, code(part, 1, 0));
		Assert.False(image.getRegion(new Region(3, 0, 0, 2, 1, 1)));
		// Point doubling maps (2, 1) back to (1, 0), code 10, and (7, 3) to (3, 1), code 31.
		Image point = image.getResized(new Size(8, 4, 1), Image.Filter.Point, Image.Filter.Point);
		Assert.Equal(10u, code(point, 2, 1));
		Assert.Equal(31u, code(point, 7, 3));
		// Each halved pixel lies between its source codes: 6 from columns 0 and 1 (0, 10, 1, 11)
		// and 26 from columns 2 and 3 (20, 30, 21, 31).
		Image linear = image.getResized(new Size(2, 1, 1), Image.Filter.Linear, Image.Filter.Point);
		Assert.Equal(6u, code(linear, 0, 0));
		Assert.Equal(26u, code(linear, 1, 0));
	}
	
	[Fact]
	public void SamplerRepeatsOrClampsAndKeepsFloats() {
		Image image = rgba(3, 2, out ImageSampler sampler);
		// Reads past the edge clamp by default, so (5, 7) reads (2, 1), code 21; with repeat on,
		// (5, 6) wraps to (2, 0), code 20.
		Assert.Equal(21u, sampler.get2D(5, 7).b);
		Assert.Equal(20u, sampler.get2D(5, 6, true).b);
		Image hdr = new Image();
		Assert.True(hdr.create2D(Format.RGBAf32, 2, 2));
		ImageSampler floats = new ImageSampler(hdr, new Slice());
		floats.set2D(1, 1, new ImageColor(-0.5f, 2.25f, 0.0f, 1.0f));
		Assert.Equal(-0.5f, floats.get2D(1, 1).fr);
		Assert.Equal(2.25f, floats.get2D(1, 1).fg);
		Assert.Equal(0.0f, floats.get2D(0, 1).fr);
		
		// the texel reads and writes take the size of the image as it is now
		Image grown = new Image();
		Assert.True(grown.create2D(Format.Ru8n, 2, 1));
		ImageSampler texels = new ImageSampler(grown, new Slice());
		// The sampler made at width 2 still reaches texels 3 and 5 after the image is recreated 4
		// and then 8 wide.
		Assert.True(grown.create2D(Format.Ru8n, 4, 1));
		new ImageSampler(grown, new Slice()).set2D(3, 0, new ImageColor(77, 0, 0, 0));
		Assert.Equal(77u, texels.getTexel(3).r);
		Assert.True(grown.create2D(Format.Ru8n, 8, 1));
		texels.setTexel(5, new ImageColor(66, 0, 0, 0));
		Assert.Equal(66u, texels.get2D(5, 0).r);
	}
	
	[Fact]
	public void NullImagesAndImagesOfMissingPartsAreFalse() {
		Assert.False((bool)new Image(System.IntPtr.Zero));
		Image image = rgba(4, 2, out _);
		Assert.False((bool)image.getRegion(new Region(0, 0, 0, 1, 1, 1), new Slice(0, 1, 0)));
		Assert.False((bool)new Image().getResized(new Size(2, 2, 1)));
		Assert.True((bool)image.getResized(new Size(2, 2, 1)));
	}
	
	[Fact]
	public void FormsWithARegionASliceOrAComponentUseThatPart() {
		Image image = rgba(3, 3, out _);
		// Only columns 1 and 2 flip: (0, 0) keeps 0, (1, 0) takes 12 from (1, 2) and (2, 2) takes
		// 20.
		Assert.True(image.flipY(new Region(1, 0, 0, 2, 3, 1)));
		Assert.Equal(0u, code(image, 0, 0));
		Assert.Equal(12u, code(image, 1, 0));
		Assert.Equal(20u, code(image, 2, 2));
		Assert.False(image.flipY(new Region(2, 0, 0, 2, 1, 1)));
		
		Image layers = new Image();
		Assert.True(layers.create2D(Format.RGBAu8n, 3, 3, 2u));
		// Slice(0, 1, 0) writes only layer 1, which then reads 12 while layer 0 stays zero.
		Assert.True(layers.copy(image, new Slice(0, 1, 0)));
		Assert.Equal(12u, code(layers.getRegion(new Region(1, 0, 0, 1, 1, 1), new Slice(0, 1, 0)), 0, 0));
		Assert.Equal(0u, code(layers.getRegion(new Region(1, 0, 0, 1, 1, 1)), 0, 0));
		Image back = new Image();
		Assert.True(back.create2D(Format.RGBAu8n, 3, 3));
		// Layer 1 goes into back's single slice; layer 2 exists in neither image, so the last copy
		// fails.
		Assert.True(back.copy(layers, new Slice(), new Slice(0, 1, 0)));
		Assert.Equal(20u, code(back, 2, 2));
		Assert.False(back.copy(layers, new Slice(0, 2, 0)));
		// the bytes of a slice, and of a slice from an origin to its end
		byte[] slice = layers.getData(new Slice(0, 1, 0));
		Assert.Equal(36, slice.Length);
		// Layer 1 is 3x3 RGBA, 36 bytes, and its first row is (0,0,0,255), (1,2,12,255) and
		// (2,2,22,255) after the partial flip.
		Assert.Equal(new byte[] { 0, 0, 0, 255, 1, 2, 12, 255, 2, 2, 22, 255 }, slice[..12]);
		Assert.Equal(new byte[] { 1, 0, 10, 255, 2, 0, 20, 255 }, layers.getData(new Origin(1, 2, 0), new Slice(0, 1, 0)));
		
		Image red = new Image();
		Assert.True(red.create2D(Format.Ru8n, 3, 3));
		// Blue (component 2) of image fills red's component 0, so (1, 0) reads 12; Ru8n has no
		// component 1, so that copy fails.
		Assert.True(red.copy(image, 0, 2));
		Assert.Equal(12u, new ImageSampler(red, new Slice()).get2D(1, 0).r);
		Assert.False(red.copy(image, 1, 0));
		// into an image of more mipmaps than src has: the mipmaps both have, the others left as they are
		Image mipmapped = new Image();
		Assert.True(mipmapped.create2D(Format.Ru8n, 3, 3, Image.Flags.Mipmaps));
		ImageSampler last = new ImageSampler(mipmapped, new Slice(0, 0, 1));
		Assert.True(last.clear(new ImageColor(99, 0, 0, 0)));
		// Only mipmap 0 is copied, and mipmap 1, cleared to 99, stays as it was.
		Assert.True(mipmapped.copy(image, 0, 2));
		Assert.Equal((12u, 99u), (new ImageSampler(mipmapped, new Slice()).get2D(1, 0).r, last.get2D(0, 0).r));
		// the whole of a slice of src is the whole of its mipmap
		Image one = new Image();
		Assert.True(one.create2D(Format.Ru8n, 1, 1));
		Assert.True(one.copy(mipmapped, new Slice(), new Slice(0, 0, 1)));
		Assert.Equal(99u, new ImageSampler(one, new Slice()).get2D(0, 0).r);
		
		Image pair = rgba(2, 1, out ImageSampler sampler);
		// Codes 0 and 10 sit at texel centres 0.5 and 1.5, so x 1.0 blends to 5; point filtering
		// picks texel 1.
		Assert.Equal(5u, sampler.get2D(1.0, 0.5).b);
		Assert.Equal(10u, sampler.get2D(1.0, 0.5, false, Image.Filter.Point).b);
		Assert.Equal(0u, sampler.get2D(2.5, 0.5, true, Image.Filter.Point).b);
		Assert.Equal(10u, sampler.get2D(2.5, 0.5, false, Image.Filter.Point).b);
	}
	
	// the operations that compute new pixels: columns flipped, quarter turns, 2x2 mipmaps, format conversions
	// (through f16 too), components swapped and taken apart, and the sampler's multiply-add and cube reads
	[Fact]
	public void FlipsTurnsMipmapsAndConverts() {
		Image image = rgba(4, 2, out ImageSampler sampler);
		Image turned = image.getRotated(90);
		Assert.Equal((2u, 4u), (turned.getWidth(), turned.getHeight()));
		// A 90 degree turn of 4x2 gives 2x4, with turned (x, y) equal to original (3 - y, x): (0,
		// 0) is 30, (1, 0) is 31 and (0, 3) is 0.
		Assert.Equal(new uint[] { 30, 31, 0 }, new uint[] { code(turned, 0, 0), code(turned, 1, 0), code(turned, 0, 3) });
		Assert.Equal(31u, code(image.getRotated(-90), 0, 3));
		// The mipmaps are 4x2, 2x1 and 1x1, and mipmap 1 at (1, 0) is (20 + 30 + 21 + 31) / 4 =
		// 25.5, read as 26.
		Image mipmapped = image.getMipmapped();
		Assert.Equal(3u, mipmapped.getMipmaps());
		Assert.Equal(26u, new ImageSampler(mipmapped, new Slice(0, 0, 1)).get2D(1, 0).b);
		Assert.Equal(16u, new ImageSampler(mipmapped, new Slice(0, 0, 2)).get2D(0, 0).b);
		ImageColor f = new ImageSampler(image.toFormat(Format.RGBAf32), new Slice()).get2D(3, 1);
		Assert.Equal(31.0f / 255.0f, f.fb, 6);
		Assert.Equal(1.0f, f.fa);
		Assert.Equal(21u, code(image.toFormat(Format.RGBAf16).toFormat(Format.RGBAu8n), 2, 1));
		Image wide = new Image();
		Assert.True(wide.create2D(Format.Rf32, 1, 1));
		new ImageSampler(wide, new Slice()).set2D(0, 0, new ImageColor(1e10f, 0, 0, 0));
		// 1e10 exceeds 32-bit integers but fits Ru64, so it survives the trip.
		Assert.Equal(1e10f, new ImageSampler(wide.toFormat(Format.Ru64).toFormat(Format.Rf32), new Slice()).get2D(0, 0).fr);
		Assert.True(image.flipX());
		Assert.Equal(new uint[] { 30, 1 }, new uint[] { code(image, 0, 0), code(image, 3, 1) });
		// Red and blue swap, so red at (0, 1) holds the flipped code 31, and component 0 taken
		// alone holds the old blues.
		Assert.True(image.swap(0, 2));
		Assert.Equal(31u, new ImageSampler(image, new Slice()).get2D(0, 1).r);
		Assert.Equal(21u, new ImageSampler(image.getComponent(0), new Slice()).get2D(1, 1).r);
		// Each component becomes value times scale plus bias, in normalised units: red 11 * 2 =
		// 22, and blue 1 + 0.25 * 255 = 64.75, read as 65.
		Assert.True(sampler.mad(new Color(2, 1, 1, 1), new Color(0, 0, 0.25f, 0)));
		Assert.Equal((22u, 65u), (sampler.get2D(2, 1).r, sampler.get2D(2, 1).b));
		
		Image cube = new Image();
		Assert.True(cube.createCube(Format.Ru8n, 2));
		for(uint face = 0; face < 6; face++) new ImageSampler(cube, new Slice(face, 0, 0)).clear(new ImageColor(face * 10, 0, 0, 0));
		ImageSampler faces = new ImageSampler(cube, new Slice());
		byte[] texels = new byte[6 * 4];
		for(int i = 0; i < texels.Length; i++) texels[i] = (byte)(i / 4 * 10);
		Assert.Equal(texels, faces.getData());
		// The largest direction component picks the face: +x is face 0, -y face 3 and -z face 5.
		Assert.Equal(new uint[] { 0, 30, 50 }, new uint[] { faces.getCube(1, 0.2f, 0, Image.Filter.Point).r, faces.getCube(0, -1, 0).r, faces.getCube(0.1f, 0, -1).r });
		float tx = 0, ty = 0;
		// (0.5, -0.5, 1) falls on +z, face 4, and 0.75, 0.75 match (x / z + 1) / 2 and (-y / z +
		// 1) / 2.
		Assert.Equal(4u, faces.getCubeFace(0.5f, -0.5f, 1, ref tx, ref ty));
		Assert.Equal((0.75f, 0.75f), (tx, ty));
	}
}
