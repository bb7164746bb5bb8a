// J11 GPU rendering and compute: Shader, ShaderCompiler, Pipeline, Kernel, Target, Command, Compute, Tracing, Traversal, Async
using Ixtevio;

namespace Example {
	
	public static class RenderJob {
		
		/// <summary>
		/// With VERTEX_SHADER set, main is compiled, and SCALE is replaced by the value given in
		/// the macro string.
		/// </summary>
		const string vertex_src = "#ifdef VERTEX_SHADER\nvoid main() { gl_Position = vec4(position * SCALE, 1.0); }\n#endif";
		/// <summary>
		/// COLOR equal to 1 selects the main that writes vec4(1.0); any other value selects the one
		/// that writes zeros.
		/// </summary>
		const string fragment_src = "#if COLOR == 1\nvoid main() { out_color = vec4(1.0); }\n#else\nvoid main() { out_color = vec4(0.0); }\n#endif";
		
		public static void run() {
			const string job = "J11 GPU rendering and compute";
			Context context = new Context(Platform.VK);
			context.create();
			Device device = new Device(context);
			
			// Macros are given as NAME=value pairs separated by semicolons.
			Shader vertex = device.createShader(Shader.Type.Vertex, vertex_src, "VERTEX_SHADER=1; SCALE=2.0");
			Shader fragment = device.createShader(Shader.Type.Fragment, fragment_src, "COLOR=1");
			Program.print(job, "shaders, their macros", vertex.getType() + " " + fragment.getType() + ", " + vertex.getMacros() + ", " + fragment.getMacros());
			ShaderCompiler compiler = new ShaderCompiler();
			compiler.create(Shader.Type.Vertex, vertex_src, "VERTEX_SHADER=1; SCALE=2.0");
			Program.print(job, "compiled source with its macros", compiler.getSource(Platform.VK).Trim());
			// The source opens an #if with no #endif; the cast to bool prints whether the returned
			// shader is valid.
			Program.print(job, "a shader with an #if left open", (bool)device.createShader(Shader.Type.Fragment, "#if COLOR\n", "COLOR=1"));
			
			Pipeline pipeline = device.createPipeline();
			pipeline.setShader(vertex);
			pipeline.setShader(fragment);
			pipeline.setColorFormat(Format.RGBAu8n);
			pipeline.setBlend(Pipeline.BlendOp.Add, Pipeline.BlendFunc.SrcAlpha, Pipeline.BlendFunc.InvSrcAlpha);
			pipeline.setDepthFunc(Pipeline.DepthFunc.Less);
			Program.print(job, "pipeline created, blend, depth", pipeline.create() + " " + pipeline.getBlendOp() + " " + pipeline.getBlendSrcFunc() + " " + pipeline.getBlendDestFunc() + " " + pipeline.getDepthFunc());
			
			// The Target flag lets this 4 by 4 texture be set as the color attachment of the
			// target below.
			Texture texture = device.createTexture2D(Format.RGBAu8n, 4, 4, Texture.Flags.Target);
			Target target = device.createTarget();
			target.setClearColor(0.2f, 0.4f, 0.6f, 1.0f);
			// OpClearStore works with the clear color set on the line before.
			target.setColorTexture(texture, Target.Operation.OpClearStore, new Slice());
			Query draws = device.createQuery(Query.Type.Statistics);
			Program.print(job, "target begin", target.begin());
			Command command = device.createCommand(target);
			command.beginQuery(draws);
			// This draw comes before setPipeline, yet the query, begun just above, spans it as
			// well as the two later draws of 3 and 6 vertices.
			command.drawArrays(3);
			command.setPipeline(pipeline);
			command.drawArrays(3);
			command.drawArrays(6);
			command.endQuery(draws);
			target.end();
			Query.Statistics statistics = draws.getStatistics(true);
			Program.print(job, "drawn vertices, primitives (one draw had no pipeline)", statistics.num_vertices + " " + statistics.num_primitives);
			Image image = new Image();
			device.getTexture(texture, image);
			// (3, 2) lies inside the 4 by 4 texture read back from the GPU into image.
			ImageColor color = new ImageSampler(image, new Slice()).get2D(3, 2);
			Program.print(job, "cleared texel (3, 2)", Program.rgba(color));
			
			Kernel kernel = device.createKernel().setStorages(1);
			// GROUP_SIZE is the macro inside the layout line, set to 64 to match setGroupSize on
			// the next line.
			kernel.createShader("layout(local_size_x = GROUP_SIZE) in;\nvoid main() {}", "GROUP_SIZE=64");
			kernel.setGroupSize(64);
			Program.print(job, "kernel created, group, shader", kernel.create() + " " + kernel.getGroupSizeX() + ", " + kernel.getComputeShader().getMacros());
			Buffer storage = device.createBuffer(Buffer.Flags.Storage, new float[1000]);
			Compute compute = device.createCompute();
			Query dispatches = device.createQuery(Query.Type.Statistics);
			compute.beginQuery(dispatches);
			compute.setKernel(kernel);
			// This dispatch runs before the storage buffer is bound; the one after
			// setStorageBuffer repeats it, and the third uses a two-dimensional count of 10 by 2.
			compute.dispatch(1000);
			compute.setStorageBuffer(0, storage);
			compute.dispatch(1000);
			compute.dispatch(10, 2);
			compute.endQuery(dispatches);
			Program.print(job, "dispatched threads (one without its buffer)", dispatches.getStatistics(true).compute_invocations);
			
			// Three vertices of three floats each, one triangle indexed 0, 1, 2.
			Buffer vertices = device.createBuffer(Buffer.Flags.Tracing, new float[] { 0, 0, 0, 1, 0, 0, 0, 1, 0 });
			Buffer indices = device.createBuffer(Buffer.Flags.Tracing, new uint[] { 0, 1, 2 });
			// 12 matches the byte size of one RGBf32 vertex, three 4-byte floats, so the stride
			// fits the packed buffer above.
			Tracing tracing = device.createTracing(3, Format.RGBf32, 12, 3, Format.Ru32);
			tracing.setVertexBuffer(0, vertices);
			tracing.setIndexBuffer(0, indices);
			// The scratch buffer is sized from the tracing's own getBuildSize before buildTracing
			// uses it.
			Buffer build = device.createBuffer(Buffer.Flags.Scratch, tracing.getBuildSize());
			Program.print(job, "tracing vertices, build size, built", tracing.getNumVertices(0) + " " + tracing.getBuildSize() + " " + device.buildTracing(tracing, build));
			Traversal traversal = device.createTraversal();
			traversal.setShader(device.createShader(Shader.Type.RayGen, "void main() {}", ""));
			traversal.addTracing();
			traversal.addStorage();
			Program.print(job, "traversal created, tracings, storages", traversal.create() + " " + traversal.getNumTracings() + " " + traversal.getNumStorages());
			// The dispatches query is reused, and it is begun again so that only this traced
			// dispatch of 8 by 4 is counted.
			compute.beginQuery(dispatches);
			compute.setTraversal(traversal);
			compute.setTracing(0, tracing);
			compute.dispatch(8, 4);
			compute.endQuery(dispatches);
			Program.print(job, "traced rays", dispatches.getStatistics(true).compute_invocations);
			
			Async async = new Async();
			async.init(2);
			Texture copy = device.createTexture(image, Texture.Flags.None, async);
			Program.print(job, "texture made with an Async: size, Async tasks", copy.getWidth() + "x" + copy.getHeight() + " " + async.getNumTasks());
		}
	}
}
