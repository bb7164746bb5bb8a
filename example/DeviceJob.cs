// J10 GPU device and resources: Context, Device, Buffer, Texture, Sampler, BufferTable, TextureTable, Fence, Query
using Ixtevio;

namespace Example {
	
	/// <summary>
	/// On one Vulkan device, writes, copies, clears and reads buffers, round-trips a small image
	/// through a texture, and exercises samplers, resource tables, a fence and a time query,
	/// printing each result.
	/// </summary>
	public static class DeviceJob {
		
		public static void run() {
			const string job = "J10 GPU device and resources";
			Context context = new Context(Platform.VK);
			Program.print(job, "context created, platform", context.create() + " " + context.getPlatformName());
			Device device = new Device(context);
			Program.print(job, "device, platform", device.getName() + " " + device.getPlatform());
			
			// Six uints make a 24-byte buffer holding 1 2 3 4 5 6.
			Buffer buffer = device.createBuffer(Buffer.Flags.Storage, new uint[] { 1, 2, 3, 4, 5, 6 });
			Program.print(job, "buffer size", buffer.getSize());
			// The labels treat offsets and sizes as bytes. Byte 8 is element 2, so 30 and 40
			// replace 3 and 4, giving 1 2 30 40 5 6.
			device.setBuffer(buffer, 8, new uint[] { 30, 40 });
			Buffer copy = device.createBuffer(Buffer.Flags.Storage, new uint[6]);
			// This runs after setBuffer. The 16 bytes from byte 4 are elements 1 to 4 (2 30 40 5),
			// and they go to elements 2 to 5 of the zeroed copy.
			Program.print(job, "copy 16 bytes at 4 to 8", device.copyBuffer(copy, 8, buffer, 4, 16));
			// The two 9s fill the first 8 bytes of copy. Together with the copy above, the calls
			// so far write 9 9 2 30 40 5 into it.
			Program.print(job, "clear 8 bytes at 0 to 9 (Ru32)", device.clearBuffer(copy, Format.Ru32, 0, new uint[] { 9, 9 }));
			uint[] data = new uint[6];
			// data is reused for both buffers, so the first print must come before the second read
			// overwrites it.
			device.getBuffer(buffer, ref data);
			Program.print(job, "buffer after set at 8", string.Join(" ", data));
			device.getBuffer(copy, ref data);
			Program.print(job, "copy after copy and clear", string.Join(" ", data));
			// A destination offset of 16 plus 16 bytes reaches byte 32, past the 24-byte copy.
			Program.print(job, "copy 16 bytes past the end", device.copyBuffer(copy, 16, buffer, 0, 16));
			
			Image image = new Image();
			image.create2D(Format.RGBAu8n, 3, 2);
			ImageSampler sampler = new ImageSampler(image, new Slice());
			// Texel (x, y) is written as (x*100, y*100, 50, 255). The texels printed later, (2, 0)
			// and (1, 1), were written as (200, 0, 50, 255) and (100, 100, 50, 255).
			for(uint y = 0; y < 2; y++) for(uint x = 0; x < 3; x++) sampler.set2D(x, y, new ImageColor(x * 100, y * 100, 50, 255));
			Texture texture = device.createTexture2D(Format.RGBAu8n, 3, 2);
			Program.print(job, "texture type, format, size", texture.getType() + " " + texture.getFormat() + " " + texture.getWidth() + "x" + texture.getHeight());
			Program.print(job, "setTexture from the image", device.setTexture(texture, image));
			Image back = new Image();
			// back starts as an empty Image, and getTexture fills it from the texture.
			Program.print(job, "getTexture into a new image", device.getTexture(texture, back));
			ImageSampler back_sampler = new ImageSampler(back, new Slice());
			Program.print(job, "texels (2, 0), (1, 1)", Program.rgba(back_sampler.get2D(2, 0)) + " " + Program.rgba(back_sampler.get2D(1, 1)));
			
			Sampler linear = device.createSampler(Sampler.Filter.Trilinear, Sampler.WrapMode.Clamp, 8);
			// The single Clamp given at creation is replaced by separate modes for S, T and R.
			linear.setWrapMode(Sampler.WrapMode.Clamp, Sampler.WrapMode.Repeat, Sampler.WrapMode.Mirror);
			Program.print(job, "sampler filter, anisotropy, wrap S T R", linear.getFilter() + " " + linear.getAnisotropy() + " " + linear.getWrapModeS() + " " + linear.getWrapModeT() + " " + linear.getWrapModeR());
			
			// Entry 1 is copy, which is also 24 bytes.
			BufferTable buffers = device.createBufferTable(new Buffer[] { buffer, copy });
			Program.print(job, "buffer table size, [1] size", buffers.getSize() + " " + buffers.get(1).getSize());
			TextureTable textures = device.createTextureTable(Texture.Type._2D, 2);
			Program.print(job, "texture table set [1]", device.setTextureTable(textures, 1, texture));
			// Only slot 1 was set, so slot 0 is read without ever having been assigned.
			Program.print(job, "texture table [1] width, [0] is valid", textures.get(1).getWidth() + " " + (bool)textures.get(0));
			
			Fence fence = device.createFence();
			Program.print(job, "fence signal, signaled", device.signalFence(fence) + " " + fence.hasFlag(Fence.Flags.Signaled));
			Program.print(job, "fence wait, wait again", device.waitFence(fence) + " " + device.waitFence(fence));
			Query query = device.createQuery(Query.Type.Time);
			device.beginQuery(query);
			// The buffer read between beginQuery and endQuery is the work being timed. It
			// overwrites data again.
			device.getBuffer(buffer, ref data);
			device.endQuery(query);
			byte status = 0;
			// status is filled through ref. The print counts the query as timed only when status
			// is 1 and the time is nonzero.
			ulong time = query.getTime(true, ref status);
			Program.print(job, "time query began, ended, has a time", query.isBegan() + " " + query.isEnded() + " " + (status == 1 && time > 0));
			// A Buffer made by its default constructor, never created on a device, is cast to
			// bool.
			Program.print(job, "a buffer never created is valid", (bool)new Buffer());
		}
	}
}
