// J14 Backend interop: the D3D11*, D3D12*, MTL*, VK*, GL*, GLES*, WG*, CU*, HIP* and FU* classes
using Func = System.Func<Ixtevio.Context, Ixtevio.Device, Ixtevio.Buffer, Ixtevio.Texture, string>;
using Ixtevio;

namespace Example {
	
	/// <summary>
	/// Runs one pass per entry of backends, printing what each platform's wrapper classes read,
	/// then joins the Vulkan and Direct3D 12 devices kept from that pass into one FUDevice and
	/// prints its devices, its mask and which wraps of it are valid.
	/// </summary>
	public static class BackendJob {
		
		// each backend's classes over a context, a device, a buffer and a texture of its platform: the handles and formats they read
		static readonly (Platform platform, Func read)[] backends = {
			(Platform.D3D11, (c, d, b, t) => "device " + new D3D11Context(c).getDevice() + " = " + new D3D11Device(d).getD3D11Device() + ", buffer " + new D3D11Buffer(b).getD3D11Buffer() + ", texture " + new D3D11Texture(t).getD3D11Texture() + " DXGI format " + new D3D11Texture(t).getDXGIFormat()),
			(Platform.D3D12, (c, d, b, t) => "device " + new D3D12Context(c).getDevice() + " = " + new D3D12Device(d).getD3D12Device() + ", buffer " + new D3D12Buffer(b).getD3D12Buffer() + ", texture " + new D3D12Texture(t).getD3D12Texture() + " DXGI format " + new D3D12Texture(t).getDXGIFormat()),
			(Platform.MTL, (c, d, b, t) => "device " + new MTLContext(c).getDevice() + " = " + new MTLDevice(d).getMTLDevice() + ", buffer " + new MTLBuffer(b).getMTLBuffer() + ", texture " + new MTLTexture(t).getMTLTexture() + " pixel format " + new MTLTexture(t).getPixelFormat()),
			(Platform.VK, (c, d, b, t) => "device " + new VKContext(c).getDevice() + " = " + new VKDevice(d).getVKDevice() + ", buffer " + new VKBuffer(b).getVKBuffer() + ", texture " + new VKTexture(t).getVKTexture() + " pixel format " + new VKTexture(t).getPixelFormat()),
			(Platform.GL, (c, d, b, t) => "context " + new GLContext(c).getGLContext() + ", buffer ID " + new GLBuffer(b).getBufferID() + ", texture ID " + new GLTexture(t).getTextureID() + " internal format 0x" + new GLTexture(t).getInternalFormat().ToString("x")),
			(Platform.GLES, (c, d, b, t) => "context " + new GLESContext(c).getGLESContext() + ", buffer ID " + new GLESBuffer(b).getBufferID() + ", texture ID " + new GLESTexture(t).getTextureID() + " internal format 0x" + new GLESTexture(t).getInternalFormat().ToString("x")),
			(Platform.WG, (c, d, b, t) => "device " + new WGContext(c).getDevice()),
			(Platform.CU, (c, d, b, t) => "device " + new CUContext(c).getDevice() + ", buffer array format 0x" + new CUBuffer(b).getArrayFormat().ToString("x") + " x" + new CUBuffer(b).getArrayChannels() + ", texture level 0 " + new CUTexture(t).getTextureLevel(0) + " array format 0x" + new CUTexture(t).getArrayFormat().ToString("x") + " x" + new CUTexture(t).getArrayChannels()),
			(Platform.HIP, (c, d, b, t) => "device " + new HIPContext(c).getDevice() + ", buffer array format 0x" + new HIPBuffer(b).getArrayFormat().ToString("x") + " x" + new HIPBuffer(b).getArrayChannels() + ", texture array " + new HIPTexture(t).getTextureArray()),
		};
		
		public static void run() {
			const string job = "J14 Backend interop";
			// These are set inside the loop only by the VK and D3D12 entries. The code after the
			// loop reads them, so both entries must stay in backends or these stay null.
			Device vk = null, d3d12 = null;
			Buffer vk_buffer = null;
			foreach(var backend in backends) {
				// Each pass makes its own context, device, buffer and texture, so the lambda of
				// that entry always wraps objects of its own platform.
				Context context = new Context(backend.platform, 1);
				context.create();
				Device device = new Device(context);
				// The buffer holds four floats as one RGBAf32 element and the texture is 4x4
				// RGBAu8n. The same pair is made on every platform, so the printed lines differ
				// only in what each backend reports.
				Buffer buffer = device.createBuffer(Buffer.Flags.Storage, new float[] { 1, 2, 3, 4 }, Format.RGBAf32);
				Texture texture = device.createTexture2D(Format.RGBAu8n, 4, 4);
				// read wraps the generic objects in the entry's platform classes and joins their
				// handles and formats into one line.
				Program.print(job, context.getPlatformName(), backend.read(context, device, buffer, texture));
				if(backend.platform == Platform.VK) { vk = device; vk_buffer = buffer; }
				if(backend.platform == Platform.D3D12) d3d12 = device;
			}
			// One Vulkan buffer is wrapped in its own class and in two foreign ones. Each bool
			// cast prints True or False, in the order VK, D3D12, GL.
			Program.print(job, "the Vulkan buffer cast to VKBuffer, D3D12Buffer, GLBuffer is valid", (bool)new VKBuffer(vk_buffer) + " " + (bool)new D3D12Buffer(vk_buffer) + " " + (bool)new GLBuffer(vk_buffer));
			
			// The array order fixes the device indices: 0 is the Vulkan device and 1 the Direct3D
			// 12 one. The getDevice(0) and getDevice(1) calls below rely on this.
			FUDevice fusion = new FUDevice(new Device[] { vk, d3d12 });
			Program.print(job, "fusion device, platform", fusion.getName() + " " + fusion.getPlatform());
			Program.print(job, "fusion devices", fusion.getNumDevices() + ": " + fusion.getDevice(0).getPlatformName() + ", " + fusion.getDevice(1).getPlatformName());
			Program.print(job, "fusion mask", fusion.getMask());
			// 0b110 sets bits 1 and 2 and clears bit 0. The next line prints the mask as it reads
			// afterwards.
			fusion.setMask(0b110);
			Program.print(job, "fusion mask after setMask(0b110)", fusion.getMask());
			// Index 2 is past the two devices given to the constructor.
			Program.print(job, "fusion device [2] is valid", (bool)fusion.getDevice(2));
			// The FUDevice is passed as a plain Device and wrapped again, once as FUDevice and
			// once as VKDevice, so each bool shows whether that wrap is valid.
			Program.print(job, "the fusion device cast to FUDevice, VKDevice is valid", (bool)new FUDevice((Device)fusion) + " " + (bool)new VKDevice((Device)fusion));
		}
	}
}
