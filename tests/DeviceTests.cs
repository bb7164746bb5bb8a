// J10 GPU device and resources: Context, Device, Buffer, Texture, Sampler, tables, Fence, Query through the stand-in
using System.Runtime.InteropServices;
using Ixtevio;
using Xunit;

/// <summary>
/// Exercises a GPU device obtained from BackendTests.device(). Data written into buffers and
/// textures is read back and compared, and offsets, origins, slices and table indices that reach
/// past an object are refused with false. Fences, queries, samplers and tables are checked against
/// their rules. Images from ImageTests.rgba carry blue 10x + y at texel (x, y), which is where most
/// expected numbers come from. Objects that were never created convert to false.
/// </summary>
public class DeviceTests {
	
	/// <summary>
	/// Reads size 32-bit words from the start of the buffer. getBuffer fails when the array is
	/// larger than the buffer, as five words from a 16-byte buffer show.
	/// </summary>
	internal static uint[] read(Device device, Buffer buffer, int size) {
		uint[] data = new uint[size];
		Assert.True(device.getBuffer(buffer, ref data));
		return data;
	}
	
	[Fact]
	public void MovesDataThroughBuffersAndTextures() {
		Device device = BackendTests.device();
		Assert.True(device);
		Assert.Equal(Platform.VK, device.getPlatform());
		Buffer buffer = device.createBuffer(Buffer.Flags.Storage, new uint[] { 1, 2, 3, 4 });
		Buffer copy = device.createBuffer(Buffer.Flags.Storage, new uint[4]);
		// buffer becomes 1, 20, 3, 4. Its first 8 bytes are then copied to byte 4 of copy, giving
		// 0, 1, 20, 0, and the clear writes one Ru32 word 7 at byte 12.
		Assert.True(device.setBuffer(buffer, 4, new uint[] { 20 }));
		Assert.True(device.copyBuffer(copy, 4, buffer, 0, 8));
		Assert.True(device.clearBuffer(copy, Format.Ru32, 12, new uint[] { 7 }));
		Assert.Equal(new uint[] { 0, 1, 20, 7 }, read(device, copy, 4));
		Texture texture = device.createTexture2D(Format.RGBAu8n, 3, 2);
		Assert.True(device.setTexture(texture, ImageTests.rgba(3, 2, out _)));
		// Texel (2, 1) of the test image has blue 10 · 2 + 1 = 21.
		Assert.Equal(21u, FilterTests.texel(device, texture, 0, 2, 1).b);
		Assert.Equal(Platform.VK, texture.getPlatform());
		// the empty creates give an empty object of the device, which its own create makes
		Buffer empty = device.createBuffer();
		Assert.True(empty.create(Buffer.Flags.Read | Buffer.Flags.Write, 16));
		Assert.Equal(16ul, empty.getSize());
		Assert.Equal(Platform.VK, device.createTexture().getPlatform());
	}
	
	[Fact]
	public void BufferRangesStayInsideTheBuffers() {
		Device device = BackendTests.device();
		Buffer buffer = device.createBuffer(Buffer.Flags.Storage, new uint[] { 1, 2, 3, 4 });
		// Writing 8 bytes at byte 12, reading 8 from byte 12, or writing 8 from byte 9 would each
		// reach past byte 16. All three are refused, and the buffer keeps its words.
		Assert.False(device.setBuffer(buffer, 12, new uint[] { 8, 9 }));
		Assert.False(device.copyBuffer(buffer, 0, buffer, 12, 8));
		Assert.False(device.copyBuffer(buffer, 9, buffer, 0, 8));
		Assert.Equal(new uint[] { 1, 2, 3, 4 }, read(device, buffer, 4));
		// In this overlapping copy the source is read before it is overwritten: words 0 to 2 land
		// on words 1 to 3, giving 1, 1, 2, 3 rather than a run of 1s.
		Assert.True(device.copyBuffer(buffer, 4, buffer, 0, 12));
		Assert.Equal(new uint[] { 1, 1, 2, 3 }, read(device, buffer, 4));
		uint[] more = new uint[5];
		Assert.False(device.getBuffer(buffer, ref more));
	}
	
	[Fact]
	public void ClearFillsWholeTexelsOfTheFormat() {
		Device device = BackendTests.device();
		Buffer buffer = device.createBuffer(Buffer.Flags.Storage, new uint[] { 1, 2, 3, 4 });
		// An RGu16 texel packs 5 and 6 as 0x60005. Words 1 and 2 take it, while word 3 keeps 4.
		Assert.True(device.clearBuffer(buffer, Format.RGu16, 4, new ushort[] { 5, 6, 0, 0 }));
		Assert.Equal(new uint[] { 1, 0x60005, 0x60005, 4 }, read(device, buffer, 4));
		// {9, 9} is only 8 bytes, less than one 16-byte RGBAu32 texel. Three words from byte 8
		// would end at byte 20 of a 16-byte buffer.
		Assert.False(device.clearBuffer(buffer, Format.RGBAu32, 0, new uint[] { 9, 9 }));
		Assert.False(device.clearBuffer(buffer, Format.Ru32, 8, new uint[] { 9, 9, 9 }));
		// With no range or value, the whole buffer is zeroed.
		Assert.True(device.clearBuffer(buffer));
		Assert.Equal(new uint[4], read(device, buffer, 4));
	}
	
	[Fact]
	public void TexturesTakeAndGiveImagesOfTheirFormatAndSize() {
		Device device = BackendTests.device();
		Texture texture = device.createTexture2D(Format.RGBAu8n, 3, 2);
		// The image must match the texture's 3 by 2 size and its RGBAu8n format, both for
		// setTexture and for getTexture.
		Assert.False(device.setTexture(texture, ImageTests.rgba(2, 3, out _)));
		Image hdr = new Image();
		hdr.create2D(Format.RGBAf32, 3, 2);
		Assert.False(device.setTexture(texture, hdr));
		Assert.False(device.getTexture(texture, ImageTests.rgba(3, 3, out _)));
		Image back = ImageTests.rgba(3, 2, out _);
		Assert.True(device.setTexture(texture, ImageTests.rgba(3, 2, out _)));
		// Texel (1, 1) of back is zeroed before the read, so reading 11 (10 · 1 + 1) shows
		// getTexture overwrote it.
		new ImageSampler(back, new Slice()).set2D(1, 1, new ImageColor(0, 0, 0, 0));
		Assert.True(device.getTexture(texture, back));
		Assert.Equal(11u, ImageTests.code(back, 1, 1));
		Assert.False(device.createTexture2D(Format.RGBAu8n, 0, 2));
	}
	
	[Fact]
	public void DevicesNeedACreatedContext() {
		Context unknown = new Context();
		// A context with no platform fails to create, and a context given a platform is still
		// false here. A device made from the uncreated context is false, and so is each object it
		// creates.
		Assert.False(unknown.create());
		Assert.False(unknown);
		Assert.False(new Context(Platform.VK));
		Device device = new Device(unknown);
		Assert.False(device);
		Assert.False(device.createSampler(Sampler.Filter.Linear));
		Assert.False(device.createFence());
		Assert.False(device.createBufferTable(2));
		Assert.False(device.createTextureTable(Texture.Type._2D, 2));
		Assert.False(new Buffer());
		// Even a working device refuses a zero-size buffer and a table of unknown texture type.
		Assert.False(BackendTests.device().createBuffer(Buffer.Flags.Storage, 0));
		Assert.False(BackendTests.device().createTextureTable(Texture.Type.Unknown, 2));
		// a sampler made from another keeps all its parameters
		Sampler sampler = new Sampler();
		sampler.setLod(1.0f, 5.0f, 0.5f);
		sampler.setBorderColor(0.0f, 0.2f, 0.0f, 1.0f);
		sampler.setCompareFunc(Sampler.CompareFunc.Less);
		sampler.setReductionMode(Sampler.ReductionMode.Max);
		// The lod range and bias, border color, compare function and reduction mode all carry over
		// to the new sampler.
		Sampler copy = BackendTests.device().createSampler(sampler);
		Assert.Equal((1.0f, 5.0f, 0.5f, 0.2f), (copy.getLodMin(), copy.getLodMax(), copy.getLodBias(), copy.getBorderColor().g));
		Assert.Equal((Sampler.CompareFunc.Less, Sampler.ReductionMode.Max), (copy.getCompareFunc(), copy.getReductionMode()));
	}
	
	[Fact]
	public void OffsetsOriginsSlicesAndIndicesPlaceTheData() {
		Device device = BackendTests.device();
		Buffer buffer = device.createBuffer(Buffer.Flags.Storage, new uint[] { 1, 2, 3, 4 });
		uint[] data = new uint[2];
		// Two words from byte 8 are 3 and 4; from byte 12 they would pass the end.
		Assert.True(device.getBuffer(buffer, 8, ref data));
		Assert.Equal(new uint[] { 3, 4 }, data);
		Assert.False(device.getBuffer(buffer, 12, ref data));
		Texture texture = device.createTexture2D(Format.RGBAu8n, 3, 2);
		// A 2 by 1 image at origin (1, 1) covers x 1 and 2 of the 3-wide texture; at x 2 it would
		// need x 3. Its texel (1, 0), blue 10, lands on texture texel (2, 1).
		Assert.True(device.setTexture(texture, new Origin(1, 1, 0), ImageTests.rgba(2, 1, out _)));
		Assert.False(device.setTexture(texture, new Origin(2, 1, 0), ImageTests.rgba(2, 1, out _)));
		Assert.Equal(10u, FilterTests.texel(device, texture, 0, 2, 1).b);
		Texture cube = device.createTexture(Texture.Type.Cube, Format.RGBAu8n, new Size(2, 2, 1));
		// A cube has faces 0 to 5, so face 6 is refused. Face 2 was never written and reads back
		// as 0.
		Assert.True(device.setTexture(cube, new Slice(3, 0, 0), ImageTests.rgba(2, 2, out _)));
		Assert.False(device.setTexture(cube, new Slice(6, 0, 0), ImageTests.rgba(2, 2, out _)));
		Image face = new Image(), other = new Image();
		Assert.True(device.getTexture(cube, new Slice(3, 0, 0), face, new Slice()));
		Assert.True(device.getTexture(cube, new Slice(2, 0, 0), other, new Slice()));
		Assert.Equal(11u, ImageTests.code(face, 1, 1));
		Assert.Equal(0u, ImageTests.code(other, 1, 1));
		TextureTable table = device.createTextureTable(Texture.Type._2D, 2);
		// Table writes start at the given index: one texture at 1 fills only entry 1. Two textures
		// from 1 would need entry 2 of a 2-entry table.
		Assert.True(device.setTextureTable(table, 1, new Texture[] { texture }));
		Assert.False(table.get(0));
		Assert.True(table.get(1));
		Assert.False(device.setTextureTable(table, 1, new Texture[] { texture, texture }));
	}
	
	[Fact]
	public void TablesFencesAndQueriesKeepTheirRules() {
		Device device = BackendTests.device();
		Texture texture = device.createTexture2D(Format.RGBAu8n, 2, 2);
		TextureTable cubes = device.createTextureTable(Texture.Type.Cube, 2);
		// A cube table refuses a 2D texture, and index 2 is past a table of two.
		Assert.False(device.setTextureTable(cubes, 0, texture));
		TextureTable table = device.createTextureTable(Texture.Type._2D, 2);
		Assert.False(device.setTextureTable(table, 2, texture));
		Assert.True(device.setTextureTable(table, 0, texture));
		Assert.True(table.get(0));
		Assert.False(table.get(1));
		Fence fence = device.createFence();
		// Waiting on an unsignaled fence fails, and a successful wait clears the Signaled flag
		// again.
		Assert.False(device.waitFence(fence));
		Assert.True(device.signalFence(fence));
		Assert.True(device.waitFence(fence));
		Assert.False(fence.hasFlag(Fence.Flags.Signaled));
		Query query = device.createQuery(Query.Type.Time);
		Assert.True(device.beginQuery(query));
		// A running query cannot begin again, and endQuery marks it ended.
		Assert.False(device.beginQuery(query));
		device.endQuery(query);
		Assert.True(query.isEnded());
		Assert.False(device.createQuery(Query.Type.Unknown));
		// the empty creates give an empty object of the device, which its own create makes
		Query empty = device.createQuery();
		Assert.True(empty.create(Query.Type.Time));
		Assert.True(device.beginQuery(empty));
		BufferTable buffers = device.createBufferTable();
		Assert.True(buffers.create(2));
		Assert.Equal(2u, buffers.getSize());
		TextureTable textures = device.createTextureTable();
		Assert.True(textures.create(Texture.Type._2D, 3));
		Assert.True(device.setTextureTable(textures, 2, texture));
		Shader shader = device.createShader();
		// A shader made empty through the device reports the device's platform once created from
		// compute source.
		Assert.True(shader.create(Shader.Type.Compute, "void main() {}", ""));
		Assert.Equal(Platform.VK, shader.getPlatform());
	}
	
	[Fact]
	public void MapsClearsCopiesMipmapsAndCopiesQueriesOnTheDevice() {
		Device device = BackendTests.device();
		// a mapped range is the buffer's own bytes
		Buffer buffer = device.createBuffer(Buffer.Flags.Storage, new uint[] { 1, 2, 3, 4 });
		// The map covers bytes 4 to 12, so writing 30 at offset 4 inside it lands on byte 8, which
		// is word 2.
		System.IntPtr mapped = device.mapBuffer(buffer, 4, 8);
		Marshal.WriteInt32(mapped, 4, 30);
		Assert.True(device.unmapBuffer(buffer));
		Assert.Equal(new uint[] { 1, 2, 30, 4 }, read(device, buffer, 4));
		// texels (x, y, 10x + y): column 0 cleared to red 100, texel (3, 0) copied from (0, 1) of another texture
		Texture texture = device.createTexture2D(Format.RGBAu8n, 4, 2), other = device.createTexture2D(Format.RGBAu8n, 4, 2);
		Assert.True(device.setTexture(texture, ImageTests.rgba(4, 2, out _)) && device.setTexture(other, ImageTests.rgba(4, 2, out _)));
		System.IntPtr red = Marshal.AllocHGlobal(4);
		// On a little-endian machine this writes bytes 0x64, 0, 0, 0xff, that is red 100 and alpha
		// 255.
		Marshal.WriteInt32(red, unchecked((int)0xff000064));
		// The region starts at (0, 0, 0) and is 1 by 2 by 1, which is column 0.
		Assert.True(device.clearTexture(texture, new Region(0, 0, 0, 1, 2, 1), red));
		Marshal.FreeHGlobal(red);
		// Texel (0, 1) of other has red 0 and blue 1.
		Assert.True(device.copyTexture(texture, new Origin(3, 0, 0), other, new Region(0, 1, 0, 1, 1, 1)));
		// the second mipmap averages each 2x2 block: red (100 + 1 + 100 + 1) / 4, blue (2 + 1 + 21 + 31) / 4
		Assert.True(device.createMipmaps(texture));
		Image mipmap = new Image();
		Assert.True(device.getTexture(texture, new Slice(0, 0, 1), mipmap, new Slice()));
		ImageSampler sampler = new ImageSampler(mipmap, new Slice());
		Assert.Equal(new uint[] { 51, 5, 2, 18 }, new[] { sampler.get2D(0, 0).r, sampler.get2D(0, 0).b, sampler.get2D(1, 0).r, sampler.get2D(1, 0).b });
		// a query's result goes into a buffer at an offset
		Query query = device.createQuery(Query.Type.Time);
		Assert.True(device.beginQuery(query));
		device.endQuery(query);
		Buffer times = device.createBuffer(Buffer.Flags.Storage, new ulong[] { 7, 7 });
		// The 64-bit result goes to byte 8, the second word, while the first word keeps 7.
		Assert.True(device.copyQuery(query, times, 8));
		ulong[] time = new ulong[2];
		Assert.True(device.getBuffer(times, ref time));
		Assert.Equal(new ulong[] { 7, query.getTime(false) }, time);
	}
}
