// J11 GPU rendering and compute: shaders, pipelines, targets, commands and computes through the stand-in
using Ixtevio;
using Xunit;

public class RenderTests {
	
	static Pipeline pipeline(Device device, Format format) {
		// A pipeline with only a vertex shader of empty main is enough to create. Its color format
		// has to match the target it draws into, as
		// DrawsNeedACreatedPipelineOfTheTargetFormatInsideBeginAndEnd shows.
		Pipeline pipeline = device.createPipeline();
		pipeline.setShader(device.createShader(Shader.Type.Vertex, "void main() {}", ""));
		pipeline.setColorFormat(format);
		Assert.True(pipeline.create());
		return pipeline;
	}
	
	// begins a target over the texture, draws each count in a command and ends; the vertices drawn
	static ulong draw(Device device, Target target, Pipeline pipeline, params uint[] counts) {
		Query query = device.createQuery(Query.Type.Statistics);
		Assert.True(target.begin());
		Command command = device.createCommand(target);
		Assert.True(command.beginQuery(query));
		command.setPipeline(pipeline);
		foreach(uint count in counts) command.drawArrays(count);
		command.endQuery(query);
		target.end();
		// The statistics query counts the vertices of every draw between beginQuery and endQuery.
		return query.getStatistics(true).num_vertices;
	}
	
	static Target create(Device device, Texture texture, Target.Operation op, float r, float g, float b, float a, Slice slice = default) {
		Target target = device.createTarget();
		target.setClearColor(r, g, b, a);
		target.setColorTexture(texture, op, slice);
		return target;
	}
	
	static ImageColor texel(Device device, Texture texture, uint x, uint y) { return FilterTests.texel(device, texture, 0, x, y); }
	
	[Fact]
	public void ClearsATargetAndCountsItsDraws() {
		Device device = BackendTests.device();
		Texture texture = device.createTexture2D(Format.RGBAu8n, 4, 4, Texture.Flags.Target);
		Target target = create(device, texture, Target.Operation.OpClearStore, 1.0f, 0.5f, 0.0f, 1.0f);
		// Draws of 3 and 6 vertices add up to 9.
		Assert.Equal(9ul, draw(device, target, pipeline(device, Format.RGBAu8n), 3, 6));
		ImageColor color = texel(device, texture, 3, 3);
		// The clear color (1, 0.5, 0, 1) is scaled to 8 bits: 0.5 × 255 = 127.5, which rounds to
		// 128.
		Assert.Equal(new uint[] { 255, 128, 0, 255 }, new uint[] { color.r, color.g, color.b, color.a });
		Assert.Equal(0.5f, target.getClearColor().g);
	}
	
	[Fact]
	public void ClearColorsTakeTheTextureFormat() {
		Device device = BackendTests.device();
		Texture hdr = device.createTexture2D(Format.RGBAf32, 2, 2);
		create(device, hdr, Target.Operation.OpClearStore, 1.5f, -0.25f, 0.125f, 1.0f).begin();
		ImageColor f = texel(device, hdr, 1, 1);
		// A 32-bit float texture keeps 1.5 and -0.25 as they are, without clamping.
		Assert.Equal(new float[] { 1.5f, -0.25f, 0.125f, 1.0f }, new float[] { f.fr, f.fg, f.fb, f.fa });
		Texture half = device.createTexture2D(Format.RGBAf16, 2, 2);
		create(device, half, Target.Operation.OpClearStore, 1.0f, 0.5f, 0.25f, 1.0f).begin();
		ImageColor h = texel(device, half, 1, 1);
		// These values are exact in 16-bit floats.
		Assert.Equal(new float[] { 1.0f, 0.5f, 0.25f, 1.0f }, new float[] { h.fr, h.fg, h.fb, h.fa });
		Texture ldr = device.createTexture2D(Format.RGBAu8n, 2, 2);
		create(device, ldr, Target.Operation.OpClearStore, 1.5f, -0.25f, 0.2f, 1.0f).begin();
		ImageColor c = texel(device, ldr, 0, 1);
		// An 8-bit normalized texture clamps 1.5 to 255 and -0.25 to 0, and 0.2 × 255 = 51.
		Assert.Equal(new uint[] { 255, 0, 51, 255 }, new uint[] { c.r, c.g, c.b, c.a });
		Target load = create(device, ldr, Target.Operation.OpLoadStore, 0.0f, 0.0f, 0.0f, 0.0f);
		// OpLoadStore keeps what is there instead of clearing, and a second begin before end
		// fails.
		Assert.True(load.begin());
		Assert.False(load.begin());
		// Blue 51 is still the value from the earlier clear.
		Assert.Equal(51u, texel(device, ldr, 0, 1).b);
		// a target over mipmap 1 of a texture with 3 clears that mipmap
		Texture mipmapped = device.createTexture2D(Format.RGBAu8n, 4, 4);
		Assert.True(device.createMipmaps(mipmapped));
		Target target = create(device, mipmapped, Target.Operation.BeginClear, 0.25f, 0.5f, 0.75f, 1.0f, new Slice(0, 0, 1));
		// A 4 by 4 texture has mipmaps of 4, 2 and 1 texels.
		Assert.Equal(3u, target.getMipmaps());
		Assert.True(target.begin());
		Image mipmap = new Image();
		Assert.True(device.getTexture(mipmapped, new Slice(0, 0, 1), mipmap, new Slice()));
		ImageColor m = new ImageSampler(mipmap, new Slice()).get2D(0, 0), m0 = texel(device, mipmapped, 3, 3);
		// Mipmap 1 holds the clear scaled to 8 bits: 0.25 × 255 = 63.75 → 64, 0.5 → 128 and 0.75 ×
		// 255 = 191.25 → 191. Mipmap 0 stays all zeros.
		Assert.Equal(new uint[] { 64, 128, 191, 255, 0, 0, 0, 0 }, new uint[] { m.r, m.g, m.b, m.a, m0.r, m0.g, m0.b, m0.a });
	}
	
	[Fact]
	public void DrawsNeedACreatedPipelineOfTheTargetFormatInsideBeginAndEnd() {
		Device device = BackendTests.device();
		Texture texture = device.createTexture2D(Format.RGBAu8n, 2, 2);
		Target target = create(device, texture, Target.Operation.OpClearStore, 0.0f, 0.0f, 0.0f, 1.0f);
		// A pipeline made for RGBAf32 draws nothing into an RGBAu8n target.
		Assert.Equal(0ul, draw(device, target, pipeline(device, Format.RGBAf32), 3));
		// A pipeline that was never created draws nothing either.
		Assert.Equal(0ul, draw(device, target, device.createPipeline(), 3));
		// draw has ended the target, so there is no command to create.
		Assert.False(device.createCommand(target));
	}
	
	[Fact]
	public void PipelineStateComesBack() {
		Device device = BackendTests.device();
		Pipeline pipeline = device.createPipeline();
		pipeline.setShader(device.createShader(Shader.Type.Fragment, "void main() {}", ""));
		// A fragment shader alone is not enough to create a pipeline.
		Assert.False(pipeline.create());
		Shader vertex = device.createShader(Shader.Type.Vertex, "A", "A=1");
		pipeline.setShader(device.createShader(Shader.Type.Vertex, "B", "B=2"));
		// The last vertex shader set replaces the one before, so the macros read back are "A=1".
		pipeline.setShader(vertex);
		pipeline.setBlend(Pipeline.BlendOp.Sub, Pipeline.BlendFunc.One, Pipeline.BlendFunc.Zero);
		pipeline.setDepthFunc(Pipeline.DepthFunc.Greater);
		pipeline.setDepthMask(Pipeline.DepthMask.Write);
		Assert.True(pipeline.create());
		Assert.Equal("A=1", pipeline.getVertexShader().getMacros());
		Assert.Equal((Pipeline.BlendOp.Sub, Pipeline.BlendFunc.One, Pipeline.BlendFunc.Zero), (pipeline.getBlendOp(), pipeline.getBlendSrcFunc(), pipeline.getBlendDestFunc()));
		Assert.Equal((Pipeline.DepthFunc.Greater, Pipeline.DepthMask.Write), (pipeline.getDepthFunc(), pipeline.getDepthMask()));
		// A compute shader makes the pipeline fail to create.
		pipeline.setShader(device.createShader(Shader.Type.Compute, "void main() {}", ""));
		Assert.False(pipeline.create());
	}
	
	[Fact]
	public void ShaderMacrosSelectAndReplace() {
		ShaderCompiler compiler = new ShaderCompiler();
		string src = "#ifndef FAST\n#define SIZE 4\nslow(SIZE, SIZE2);\n#else\nfast(SCALE);\n#endif\n#if LEVEL > 2\nhigh();\n#endif";
		// FAST is undefined, so SIZE is defined as 4 and slow's line is kept. SIZE2 is another
		// name and stays as written. LEVEL 3 is above 2, and the directive lines themselves are
		// dropped.
		Assert.True(compiler.create(Shader.Type.Compute, src, "LEVEL=3"));
		Assert.Equal("slow(4, SIZE2);\nhigh();\n", compiler.getSource());
		// Macros are split at ";" or ",". With FAST defined, the #else branch is kept with SCALE
		// as 0.5, and LEVEL 2 is not above 2.
		Assert.True(compiler.create(Shader.Type.Compute, src, "FAST; SCALE=0.5, LEVEL=2"));
		Assert.Equal("fast(0.5);\n", compiler.getSource());
		// An #endif with no open block fails, and so does a block that is never closed.
		Assert.False(compiler.create(Shader.Type.Compute, "#endif\n", ""));
		Assert.False(compiler.create(Shader.Type.Compute, "#ifdef A\n", ""));
		// A is 0 and B is 1, so the #elif branch is taken.
		Assert.True(compiler.create(Shader.Type.Compute, "#if A\nx();\n#elif B\ny();\n#else\nz();\n#endif\n", "A=0; B=1"));
		Assert.Equal("y();\n", compiler.getSource());
		Assert.True(compiler.create(Shader.Type.Compute, "#if defined(FAST)\nfast();\n#else\nslow();\n#endif\n", "FAST"));
		Assert.Equal("fast();\n", compiler.getSource());
	}
	
	[Fact]
	public void IfComparesWithoutSpacesAndReadsSignedNumbers() {
		ShaderCompiler compiler = new ShaderCompiler();
		string src = "#if TINT>=5\nhigh();\n#else\nlow();\n#endif\n#if OFFSET<0\nback();\n#endif\n#if -1\nminus();\n#endif";
		// TINT 3 is not >= 5, OFFSET -1 is below 0, and -1 is nonzero, so low, back and minus
		// remain.
		Assert.True(compiler.create(Shader.Type.Compute, src, "TINT=3; OFFSET=-1"));
		Assert.Equal("low();\nback();\nminus();\n", compiler.getSource());
	}
	
	[Fact]
	public void ObjectsOfADeviceNeverCreatedAreFalse() {
		// The context is never created, so nothing made from this device exists.
		Device none = new Device(new Context(Platform.VK));
		Assert.False(none.createPipeline());
		Assert.False(none.createKernel());
		Assert.False(none.createTarget());
		Assert.False(none.createCompute());
		Assert.False(none.createTraversal());
		Assert.False(none.createTracing(3, Format.RGBf32, 12, 3, Format.Ru32));
		Assert.False(new Async(System.IntPtr.Zero));
		Assert.False(new ShaderCompiler(System.IntPtr.Zero));
	}
	
	[Fact]
	public void BuildsATracingFromAnOffsetOfItsBuffer() {
		Device device = BackendTests.device();
		// Three RGBf32 vertices take 36 bytes and three 32-bit indices take 12, the sizes of the
		// buffers below.
		Tracing tracing = device.createTracing(3, Format.RGBf32, 12, 3, Format.Ru32);
		tracing.setVertexBuffer(0, device.createBuffer(Buffer.Flags.Tracing, 36));
		tracing.setIndexBuffer(0, device.createBuffer(Buffer.Flags.Tracing, 12));
		Buffer buffer = device.createBuffer(Buffer.Flags.Scratch, tracing.getBuildSize() + 16);
		// At offset 20 the buffer is 4 bytes short of the build size; at 16 it fits exactly.
		Assert.False(device.buildTracing(tracing, buffer, 20));
		Assert.True(device.buildTracing(tracing, buffer, 16));
	}
	
	[Fact]
	public void DispatchesRunWholeGroupsOverWhatIsBound() {
		Device device = BackendTests.device();
		Kernel kernel = device.createKernel().setStorages(1);
		// The kernel cannot be created before its shader is.
		Assert.False(kernel.create());
		Assert.True(kernel.createShader("void main() {}", "GROUP_SIZE=8"));
		kernel.setGroupSize(8, 4);
		Assert.True(kernel.create());
		Compute compute = device.createCompute();
		Query query = device.createQuery(Query.Type.Statistics);
		compute.beginQuery(query);
		compute.setKernel(kernel);
		// Nothing is bound to the kernel's one storage yet, so this dispatch runs no invocation.
		compute.dispatch(10, 5);
		compute.setStorageBuffer(0, device.createBuffer(Buffer.Flags.Storage, 16));
		// With groups of 8 by 4, a 10 by 5 dispatch runs whole groups: 2 × 2 groups of 32, which
		// is 128 = 16 × 8 invocations.
		compute.dispatch(10, 5);
		Tracing tracing = device.createTracing(3, Format.RGBf32, 12, 3, Format.Ru32);
		Traversal traversal = device.createTraversal();
		traversal.setShader(device.createShader(Shader.Type.RayGen, "void main() {}", ""));
		traversal.addTracing();
		Assert.True(traversal.create());
		compute.setTraversal(traversal);
		compute.setTracing(0, tracing);
		// The tracing is not built yet, so this dispatch runs nothing.
		compute.dispatch(4, 4);
		// With no vertex or index buffers the build fails. Once they are set, a scratch buffer 4
		// bytes short fails and one of the full build size succeeds.
		Assert.False(device.buildTracing(tracing, device.createBuffer(Buffer.Flags.Scratch, tracing.getBuildSize())));
		tracing.setVertexBuffer(0, device.createBuffer(Buffer.Flags.Tracing, 36));
		tracing.setIndexBuffer(0, device.createBuffer(Buffer.Flags.Tracing, 12));
		Assert.False(device.buildTracing(tracing, device.createBuffer(Buffer.Flags.Scratch, tracing.getBuildSize() - 4)));
		Assert.True(device.buildTracing(tracing, device.createBuffer(Buffer.Flags.Scratch, tracing.getBuildSize())));
		// Now that the tracing is built, 4 × 4 gives the 16 invocations added to the 128 in the
		// total below.
		compute.dispatch(4, 4);
		compute.endQuery(query);
		Assert.Equal(16ul * 8ul + 16ul, query.getStatistics(true).compute_invocations);
		// the objects of a device answer its index
		Device third = BackendTests.device(Platform.VK, 3);
		Target target = create(third, third.createTexture2D(Format.RGBAu8n, 2, 2), Target.Operation.OpClearStore, 0.0f, 0.0f, 0.0f, 1.0f);
		Assert.True(target.begin());
		// Every object made through the device created with index 3 answers 3.
		Assert.Equal(new uint[] { 3, 3, 3, 3, 3, 3 }, new uint[] { third.createBuffer(Buffer.Flags.Storage, 16).getIndex(), third.createShader(Shader.Type.Compute, "void main() {}", "").getIndex(),
			third.createKernel().getIndex(), target.getIndex(), third.createCommand(target).getIndex(), third.createTracing(3, Format.RGBf32, 12, 3, Format.Ru32).getIndex() });
	}
	
	[Fact]
	public void ShadersPreprocessFilesAndDrawsReadWhatIsBound() {
		string dir = System.IO.Directory.CreateTempSubdirectory("ixtevio-render-").FullName;
		System.IO.File.WriteAllText(System.IO.Path.Combine(dir, "common.h"), "#define SCALE 2\n");
		// The quoted include is found beside main.comp, and the angled one among the includes set
		// with setInclude. J11_LEVEL is a macro set for every shader.
		System.IO.File.WriteAllText(System.IO.Path.Combine(dir, "main.comp"), "#include \"common.h\"\n#include <tint.h>\nmain(SCALE, TINT, J11_LEVEL);\n");
		Assert.True(Shader.setInclude("tint.h", new String("#define TINT 0.5")));
		Assert.True(Shader.setMacro("J11_LEVEL", 3));
		ShaderCompiler shader = new ShaderCompiler();
		Assert.True(shader.load(Shader.Type.Compute, System.IO.Path.Combine(dir, "main.comp"), ""));
		Assert.Equal("main(2, 0.5, 3);\n", shader.getSource());
		// The include and the macro are removed so no other shader sees them.
		Shader.removeMacro("J11_LEVEL");
		Shader.removeInclude("tint.h");
		System.IO.Directory.Delete(dir, true);
		
		Device device = BackendTests.device();
		Texture texture = device.createTexture2D(Format.RGBAu8n, 2, 2);
		Texture resolve = device.createTexture2D(Format.RGBAu8n, 2, 2);
		Target target = create(device, texture, Target.Operation.BeginClear | Target.Operation.EndResolve, 0.0f, 1.0f, 0.0f, 1.0f);
		target.setColorResolve(resolve, new Slice());
		Query query = device.createQuery(Query.Type.Statistics);
		Assert.True(target.begin());
		Command command = device.createCommand(target);
		Assert.True(command.beginQuery(query));
		command.setPipeline(pipeline(device, Format.RGBAu8n));
		// Six indices over 4 distinct vertices give 6 vertices drawn, 4 vertex invocations and 2
		// triangles.
		command.setIndexData(Format.Ru16, new ushort[] { 0, 1, 2, 2, 1, 3 });
		command.drawElements(6);
		// At offset 16 the four 9s are skipped, leaving 3 vertices, 2 instances, first vertex 0
		// and first instance 0. That draws 6 vertices with 6 invocations and 2 triangles.
		command.setIndirectBuffer(device.createBuffer(Buffer.Flags.Storage, new uint[] { 9, 9, 9, 9, 3, 2, 0, 0 }), 16);
		command.drawArraysIndirect(1);
		// The condition buffer holds 0, so this draw is skipped.
		command.beginConditional(device.createBuffer(Buffer.Flags.Storage, new uint[] { 0 }), 0);
		command.drawArrays(3);
		command.endConditional();
		command.endQuery(query);
		target.end();
		Query.Statistics statistics = query.getStatistics(true);
		// The totals are 6 + 6 vertices, 4 + 6 invocations and 2 + 2 triangles.
		Assert.Equal((12ul, 10ul, 4ul), (statistics.num_vertices, statistics.vertex_invocations, statistics.num_primitives));
		// At end, the cleared green is resolved into the resolve texture.
		Assert.Equal(255u, texel(device, resolve, 1, 1).g);
		// a resolve of a mipmap-1 slice copies that mipmap
		Texture mipmapped = device.createTexture2D(Format.RGBAu8n, 4, 4);
		Assert.True(device.createMipmaps(mipmapped));
		Texture small = device.createTexture2D(Format.RGBAu8n, 2, 2);
		Target lower = create(device, mipmapped, Target.Operation.BeginClear | Target.Operation.EndResolve, 0.0f, 0.0f, 1.0f, 1.0f, new Slice(0, 0, 1));
		lower.setColorResolve(small, new Slice());
		Assert.True(lower.begin());
		lower.end();
		// The 2 by 2 mipmap 1, cleared to blue, was resolved into small.
		Assert.Equal(255u, texel(device, small, 1, 1).b);
	}
}
