// J14 Backend interop: backend casts of contexts, devices, buffers and textures, their handles, the Fusion device and objects, and what backend objects keep
using System;
using Ixtevio;
using Xunit;

public class BackendTests {
	
	// a device of a created context of the platform, Vulkan by default
	internal static Device device(Platform platform = Platform.VK, uint index = 0) {
		Context context = new Context(platform, index);
		// Asserting create here fails the calling test at setup instead of letting later
		// assertions run against an uncreated context.
		Assert.True(context.create());
		return new Device(context);
	}
	
	[Fact]
	public void ReadsHandlesThroughTheBackendOfTheContextsPlatform() {
		Context context = new Context(Platform.VK);
		Assert.True(context.create());
		Device device = new Device(context);
		Ixtevio.Buffer buffer = device.createBuffer(Ixtevio.Buffer.Flags.Storage, new float[] { 1, 2, 3, 4 }, Format.RGBAf32);
		Texture texture = device.createTexture2D(Format.RGBAu8n, 4, 4);
		VKContext vk_context = new VKContext(context);
		VKDevice vk_device = new VKDevice(device);
		VKBuffer vk_buffer = new VKBuffer(buffer);
		VKTexture vk_texture = new VKTexture(texture);
		// Each wrapper is a cast of the same object, and its bool is true only for an object of
		// the wrapper's platform that has a native object.
		Assert.True(vk_context && vk_device && vk_buffer && vk_texture);
		Assert.NotEqual(IntPtr.Zero, vk_context.getDevice());
		// The context and a device made on it expose one native device handle.
		Assert.Equal(vk_context.getDevice(), vk_device.getVKDevice());
		// Wrapping the same buffer twice reads the same native handle.
		Assert.Equal(vk_buffer.getVKBuffer(), new VKBuffer(buffer).getVKBuffer());
		Assert.NotEqual(vk_buffer.getVKBuffer(), vk_texture.getVKTexture());
		Assert.Equal(37u, vk_texture.getPixelFormat());
	}
	
	// arrays the backend hands back: a Cuda or HIP buffer's bytes, a Direct3D target's views of its color textures
	[Fact]
	public void CopiesBufferBytesAndTargetViewsIntoArrays() {
		// The uints 1 and 2 as four little-endian bytes each; the Cuda and HIP buffers must both
		// return exactly these eight bytes.
		byte[] bytes = { 1, 0, 0, 0, 2, 0, 0, 0 };
		Assert.Equal(bytes, new CUBuffer(device(Platform.CU).createBuffer(Ixtevio.Buffer.Flags.Storage, new uint[] { 1, 2 })).getBufferData());
		Assert.Equal(bytes, new HIPBuffer(device(Platform.HIP).createBuffer(Ixtevio.Buffer.Flags.Storage, new uint[] { 1, 2 })).getBufferData());
		Device d3d11 = device(Platform.D3D11), d3d12 = device(Platform.D3D12);
		Texture[] d3d11_colors = { d3d11.createTexture2D(Format.RGBAu8n, 2, 2, Texture.Flags.Target), d3d11.createTexture2D(Format.RGBAu8n, 2, 2, Texture.Flags.Target) };
		Texture[] d3d12_colors = { d3d12.createTexture2D(Format.RGBAu8n, 2, 2, Texture.Flags.Target), d3d12.createTexture2D(Format.RGBAu8n, 2, 2, Texture.Flags.Target) };
		Target d3d11_target = d3d11.createTarget(), d3d12_target = d3d12.createTarget();
		for(uint i = 0; i < 2; i++) {
			d3d11_target.setColorTexture(i, d3d11_colors[i], Target.Operation.OpClearStore, new Slice());
			d3d12_target.setColorTexture(i, d3d12_colors[i], Target.Operation.OpClearStore, new Slice());
		}
		// The target lists one view per color slot in slot order, and each equals the view its own
		// texture reports; Direct3D 11 views are pointers, Direct3D 12 views 64-bit values.
		Assert.Equal(new IntPtr[] { new D3D11Texture(d3d11_colors[0]).getRenderTargetView(), new D3D11Texture(d3d11_colors[1]).getRenderTargetView() }, new D3D11Target(d3d11_target).getRenderTargetViews());
		Assert.Equal(new ulong[] { new D3D12Texture(d3d12_colors[0]).getRenderTargetView(), new D3D12Texture(d3d12_colors[1]).getRenderTargetView() }, new D3D12Target(d3d12_target).getRenderTargetViews());
	}
	
	[Fact]
	public void CastsOnlyToTheBackendOfTheObjectsPlatform() {
		Context context = new Context(Platform.D3D11);
		Assert.True(context.create());
		Assert.True(new D3D11Context(context));
		Assert.False(new D3D12Context(context));
		Assert.False(new VKContext(context));
		Assert.False(new GLContext(context));
		Device d3d12 = device(Platform.D3D12);
		Assert.True(new D3D12Device(d3d12));
		Assert.False(new D3D11Device(d3d12));
		Ixtevio.Buffer buffer = d3d12.createBuffer(Ixtevio.Buffer.Flags.Storage, new uint[] { 1, 2 });
		Assert.True(new D3D12Buffer(buffer));
		Assert.False(new D3D11Buffer(buffer));
		Assert.False(new CUBuffer(buffer));
		Texture texture = device(Platform.GL).createTexture2D(Format.Ru32, 2, 2);
		Assert.True(new GLTexture(texture));
		Assert.False(new GLESTexture(texture));
		// A default Buffer and a device over a never-created context have no native object, so
		// even a cast of the matching platform is false.
		Assert.False(new VKBuffer(new Ixtevio.Buffer()));
		Assert.False(new VKDevice(new Device(new Context(Platform.VK))));
	}
	
	[Fact]
	public void CastsNoContextNeverCreated() {
		Assert.False(new VKContext(new Context(Platform.VK)));
		// A cast of an uncreated context reads a zero handle.
		Assert.Equal(IntPtr.Zero, new GLESContext(new Context(Platform.GLES)).getGLESContext());
	}
	
	[Fact]
	public void GivesEachObjectItsOwnHandleAndDevicesTheirContextsDevice() {
		Context context = new Context(Platform.MTL);
		Assert.True(context.create());
		Device first = new Device(context), second = new Device(context);
		Device other = device(Platform.MTL);
		// Devices made over one context share its native device, and a device from another created
		// context gets a different one.
		Assert.Equal(new MTLDevice(first).getMTLDevice(), new MTLDevice(second).getMTLDevice());
		Assert.NotEqual(new MTLDevice(first).getMTLDevice(), new MTLDevice(other).getMTLDevice());
		Ixtevio.Buffer a = first.createBuffer(Ixtevio.Buffer.Flags.Storage, new uint[] { 1 });
		Ixtevio.Buffer b = first.createBuffer(Ixtevio.Buffer.Flags.Storage, new uint[] { 1 });
		Assert.NotEqual(new MTLBuffer(a).getMTLBuffer(), new MTLBuffer(b).getMTLBuffer());
		Context cu = new Context(Platform.CU, 3);
		Assert.True(cu.create());
		// The index passed to the context is the Cuda device number it reports.
		Assert.Equal(3, new CUContext(cu).getDevice());
	}
	
	[Fact]
	public void NamesTheTextureAndBufferFormatsAsEachApiDoes() {
		Texture r32 = device(Platform.D3D12).createTexture2D(Format.Ru32, 2, 2);
		Assert.Equal(42u, new D3D12Texture(r32).getDXGIFormat());
		Assert.Equal(0x8229u, new GLESTexture(device(Platform.GLES).createTexture2D(Format.Ru8n, 2, 2)).getInternalFormat());
		Assert.Equal(0u, new VKTexture(device(Platform.VK).createTexture2D(Format.RGBAu16, 2, 2)).getPixelFormat());
		CUTexture cu = new CUTexture(device(Platform.CU).createTexture2D(Format.RGi16, 2, 2));
		Assert.Equal(0x09u, cu.getArrayFormat());
		Assert.Equal(2u, cu.getArrayChannels());
		// A texture made without mipmaps has no level 1, so its handle is zero.
		Assert.Equal(IntPtr.Zero, cu.getTextureLevel(1));
		// a handle for each mipmap of a texture with 3, null past the last
		Device cu_device = device(Platform.CU), hip_device = device(Platform.HIP);
		// The 4x4 mipmap chain is 4x4, 2x2 and 1x1: levels 0 to 2 exist, and level 3 does not.
		Texture cu_mipmapped = cu_device.createTexture2D(Format.Ru32, 4, 4), hip_mipmapped = hip_device.createTexture2D(Format.Ru32, 4, 4);
		Assert.True(cu_device.createMipmaps(cu_mipmapped) && hip_device.createMipmaps(hip_mipmapped));
		CUTexture cu_levels = new CUTexture(cu_mipmapped);
		HIPTexture hip_levels = new HIPTexture(hip_mipmapped);
		IntPtr[] levels = { cu_levels.getTextureLevel(0), cu_levels.getTextureLevel(1), cu_levels.getTextureLevel(2), hip_levels.getTextureLevel(0), hip_levels.getTextureLevel(1), hip_levels.getTextureLevel(2) };
		Assert.DoesNotContain(IntPtr.Zero, levels);
		// The set is as large as the array only when no two levels share a handle.
		Assert.Equal(levels.Length, new System.Collections.Generic.HashSet<IntPtr>(levels).Count);
		Assert.Equal((IntPtr.Zero, IntPtr.Zero), (cu_levels.getTextureLevel(3), hip_levels.getTextureLevel(3)));
		HIPBuffer hip = new HIPBuffer(device(Platform.HIP).createBuffer(Ixtevio.Buffer.Flags.Storage, new uint[] { 1, 2 }, Format.Ru32));
		Assert.Equal(0x03u, hip.getArrayFormat());
		Assert.Equal(1u, hip.getArrayChannels());
	}
	
	[Fact]
	public void KeepsTheFusionMaskToItsDevices() {
		Device vk = device(Platform.VK), cu = device(Platform.CU), gl = device(Platform.GL);
		// Mask bit i enables device i, so the three devices start enabled as 0b111.
		FUDevice fusion = new FUDevice(new Device[] { vk, cu, gl });
		Assert.True(fusion);
		Assert.Equal(Platform.Fusion, fusion.getPlatform());
		Assert.Equal(3u, fusion.getNumDevices());
		Assert.Equal(Platform.CU, fusion.getDevice(1).getPlatform());
		Assert.False(fusion.getDevice(3));
		Assert.Equal(0b111u, fusion.getMask());
		// Bits past the device count are dropped: 0b11010 & 0b111 leaves 0b010, device 1 (Cuda)
		// alone.
		fusion.setMask(0b11010);
		Assert.Equal(0b010u, fusion.getMask());
		fusion.setMask(0);
		Assert.Equal(0u, fusion.getMask());
		// The cast back from Device works because the object's platform is Fusion; a Vulkan cast
		// of it is false.
		Assert.True(new FUDevice((Device)fusion));
		Assert.False(new VKDevice((Device)fusion));
		// Construction fails for one non-Fusion device, a device made on the Fusion platform, a
		// list holding a device with no created context, and no devices at all.
		Assert.False(new FUDevice(vk));
		Assert.False(new FUDevice(device(Platform.Fusion)));
		Assert.False(new FUDevice(new Device[] { vk, new Device(new Context(Platform.VK)) }));
		Assert.False(new FUDevice());
		// a device made from a Fusion device is a Fusion device over the same devices and mask
		FUDevice made = new FUDevice(new FUDevice(new Device[] { vk, cu }).createDevice(0));
		Assert.True(made);
		Assert.Equal((2u, 0b11u, Platform.CU), (made.getNumDevices(), made.getMask(), made.getDevice(1).getPlatform()));
	}
	
	[Fact]
	public void AnswersForEachFusedObjectAndKeepsWhatIsSetOnBackendObjects() {
		// a Fusion buffer answers for each of its buffers; its mask is limited to them
		Device vk = device(Platform.VK), d3d11 = device(Platform.D3D11), d3d12 = device(Platform.D3D12);
		Ixtevio.Buffer source = d3d11.createBuffer(Ixtevio.Buffer.Flags.Storage, new uint[] { 7, 8, 9 });
		// Buffer 0 is Vulkan and buffer 1 the Direct3D 11 source, so getBuffer(1) reaches the
		// source's native buffer.
		FUBuffer fusion = new FUBuffer(new Ixtevio.Buffer[] { vk.createBuffer(Ixtevio.Buffer.Flags.Storage, new uint[] { 1 }), source });
		Assert.True(fusion);
		Assert.Equal(2u, fusion.getNumBuffers());
		IntPtr handle = new D3D11Buffer(source).getD3D11Buffer();
		Assert.Equal(handle, new D3D11Buffer(fusion.getBuffer(1)).getD3D11Buffer());
		Assert.False(fusion.getBuffer(2));
		// Masked to two buffers, 0b110 keeps only bit 1: 0b10.
		fusion.setMask(0b110);
		Assert.Equal(0b10u, fusion.getMask());
		// a backend buffer created over a native buffer of its API holds its bytes and reads its handle
		D3D11Buffer copy = new D3D11Buffer();
		// A buffer created over the source's native handle reads that same handle, and the device
		// reads 7, 8, 9 through it.
		Assert.True(copy.create(Ixtevio.Buffer.Flags.Storage, handle));
		Assert.Equal(handle, copy.getD3D11Buffer());
		uint[] data = new uint[3];
		Assert.True(d3d11.getBuffer(copy, ref data));
		Assert.Equal(new uint[] { 7, 8, 9 }, data);
		// A Vulkan handle is no Direct3D 11 buffer, so creation over it fails.
		Assert.False(new D3D11Buffer().create(Ixtevio.Buffer.Flags.Storage, new VKBuffer(fusion.getBuffer(0)).getVKBuffer()));
		// a resource state set on a buffer by its device is the one it reads
		D3D12Buffer buffer = new D3D12Buffer(d3d12.createBuffer(Ixtevio.Buffer.Flags.Storage, new uint[] { 1 }));
		// The state is set on the buffer and then through its device, and the read returns the
		// last one set.
		buffer.setBufferState(0x4);
		new D3D12Device(d3d12).setBufferState(buffer, 0x800);
		Assert.Equal(0x800u, buffer.getBufferState());
		// a Vulkan fence signaled through the Vulkan device is signaled for its device
		Fence fence = vk.createFence();
		// The native fence of the Fence object is signaled directly, and the device's own wait on
		// it then succeeds.
		Assert.True(new VKDevice(vk).signalVKFence(new VKFence(fence).getVKFence()));
		Assert.True(vk.waitFence(fence));
		Assert.False(new VKDevice(vk).signalVKFence(new IntPtr(-1)));
		// a Metal compute encoder goes on until a render encoder begins; ending it leaves none
		Context context = new Context(Platform.MTL);
		Assert.True(context.create());
		MTLContext mtl = new MTLContext(context);
		IntPtr compute = mtl.getComputeEncoder();
		Assert.Equal(compute, mtl.getComputeEncoder());
		// Beginning a render encoder replaces the open compute encoder, and the device reads the
		// same current encoder.
		IntPtr render = mtl.getRenderEncoder(IntPtr.Zero);
		Assert.NotEqual(compute, render);
		Assert.Equal(render, new MTLDevice(new Device(context)).getEncoder());
		mtl.endEncoder();
		Assert.Equal(IntPtr.Zero, mtl.getEncoder());
		// a failed HRESULT and a Vulkan result other than success are errors
		Assert.True(D3D12Context.error(0x80004005u));
		Assert.False(D3D12Context.error(1));
		// -4 reinterpreted as uint is a negative Vulkan result, so it counts as an error.
		Assert.True(VKContext.error(unchecked((uint)-4)));
	}
}
