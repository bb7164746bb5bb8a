/*
 * Wraps a native graphics device handle so managed code can drive it: each public method forwards
 * its arguments to one matching native entry point declared further down. Along the way it turns
 * wrapper objects into HandleRefs or raw pointers, arrays of wrappers into counted IntPtr arrays,
 * and generic managed arrays into short-lived unmanaged blocks. Factory methods build each result
 * from the returned native pointer, so the new wrapper's ownership comes from that pointer's
 * constructor and not from this device. The handle in self and the owner flag are set once per
 * constructor, and the owner flag alone decides whether the finalizer deletes the native object.
 * The Features struct mirrors a native capability record that getFeatures fills in.
 */
using System;
using System.Runtime;
using System.Runtime.InteropServices;
namespace Ixtevio {
	/// <summary>
	/// Holds one native device handle and has no Dispose method. The only managed path that
	/// releases the native object is the finalizer, and it does so only when owner was set at
	/// construction. All other lifetime calls (clearPtr, destroyPtr, acquirePtr, unacquirePtr) act
	/// on the native side without touching owner.
	/// </summary>
	public class Device {
		/// <summary>
		/// Each constructor wraps its pointer in a HandleRef bound to this object, so the wrapper
		/// stays reachable for the whole of any native call that receives self. The four
		/// constructors that create a native object always set owner to true.
		/// </summary>
		public Device() {
			self = new HandleRef(this, tsDevice_new());
			owner = true;
		}
		/// <summary>
		/// Builds the native device from an existing context. The argument must be non-null,
		/// because getSelf is called on it before the native call is made.
		/// </summary>
		public Device(Context context) {
			self = new HandleRef(this, tsDevice_new_C(context.getSelf()));
			owner = true;
		}
		/// <summary>
		/// Same pattern as the context constructor, but seeded from a surface's handle; a null
		/// surface throws NullReferenceException in managed code.
		/// </summary>
		public Device(Surface surface) {
			self = new HandleRef(this, tsDevice_new_S(surface.getSelf()));
			owner = true;
		}
		/// <summary>
		/// Seeds the native device from a window's handle; a null window throws before anything
		/// reaches native code.
		/// </summary>
		public Device(Window window) {
			self = new HandleRef(this, tsDevice_new_W(window.getSelf()));
			owner = true;
		}
		/// <summary>
		/// Copy constructor. It asks the native side for a copy of ptr's handle through
		/// tsDevice_copyPtr and claims ownership without asking, so this wrapper's finalizer
		/// deletes its own copy regardless of what happens to ptr.
		/// </summary>
		public Device(Device ptr) {
			self = new HandleRef(this, tsDevice_copyPtr(ptr.getSelf()));
			owner = true;
		}
		/// <summary>
		/// Adopts a raw pointer, typically one returned by a native factory call. Ownership is not
		/// assumed here: the native side reports it through tsDevice_isOwnerPtr, and a pointer
		/// reported as not owned is never deleted by this wrapper. createDevice, clonePtr and the
		/// other Device factories all come through this constructor.
		/// </summary>
		public Device(IntPtr ptr) {
			self = new HandleRef(this, ptr);
			owner = tsDevice_isOwnerPtr(self);
		}
		/// <summary>
		/// Runs on the finalizer thread at some unspecified time after the wrapper becomes
		/// unreachable. When owner is false the native object is left to whoever owns it, so a
		/// handle adopted through the IntPtr constructor as borrowed is not deleted from here.
		/// </summary>
		~Device() {
			if(owner) tsDevice_delete(self);
		}
		/// <summary>
		/// The comparison happens on the native side, not by managed reference: two distinct
		/// wrappers, for example a device and a copy made with the copy constructor, are judged by
		/// what the native call reports for their handles.
		/// </summary>
		public bool equalPtr(Device ptr) {
			return tsDevice_equalPtr(self, ptr.getSelf());
		}
		/// <summary>
		/// Differs from new Device(this): the clone goes through the IntPtr constructor, so its
		/// owner flag is whatever the native side reports for the cloned pointer, not a fixed true.
		/// </summary>
		public Device clonePtr() {
			return new Device(tsDevice_clonePtr(self));
		}
		/// <summary>
		/// clearPtr and destroyPtr act only on the native object. The managed owner flag keeps the
		/// value it got at construction, so the finalizer still decides by that value afterwards.
		/// </summary>
		public void clearPtr() {
			tsDevice_clearPtr(self);
		}
		public void destroyPtr() {
			tsDevice_destroyPtr(self);
		}
		/// <summary>
		/// acquirePtr and unacquirePtr are forwarded as-is and change nothing in this wrapper;
		/// getCountPtr and isOwnerPtr are the calls that read the native state afterwards.
		/// </summary>
		public void acquirePtr() {
			tsDevice_acquirePtr(self);
		}
		public void unacquirePtr() {
			tsDevice_unacquirePtr(self);
		}
		/// <summary>
		/// Each of these queries crosses into native code on every call and nothing is cached.
		/// isOwnerPtr can therefore differ from the owner field, which is why ToString prints both.
		/// </summary>
		public bool isValidPtr() {
			return tsDevice_isValidPtr(self);
		}
		public bool isOwnerPtr() {
			return tsDevice_isOwnerPtr(self);
		}
		public bool isConstPtr() {
			return tsDevice_isConstPtr(self);
		}
		/// <summary>
		/// Returns the native count as a uint, read fresh on each call; ToString shows it as Count.
		/// </summary>
		public uint getCountPtr() {
			return tsDevice_getCountPtr(self);
		}
		/// <summary>
		/// Returns whatever pointer the native side exposes for the device. ToString prints it in
		/// hexadecimal next to self's own handle.
		/// </summary>
		public IntPtr getInternalPtr() {
			return tsDevice_getInternalPtr(self);
		}
		/// <summary>
		/// Other wrappers call this to pass the device into their own native calls; execute and the
		/// copy constructor do the same with another Device. The HandleRef keeps this wrapper
		/// reachable until such a call returns.
		/// </summary>
		public HandleRef getSelf() {
			return self;
		}
		/// <summary>
		/// Returns the bare pointer without the keep-alive that HandleRef provides. The
		/// array-taking methods below use the same accessor on Buffer, Texture, Tracing and Query
		/// wrappers to fill their IntPtr arrays.
		/// </summary>
		public IntPtr getSelfPtr() {
			return self.Handle;
		}
		/// <summary>
		/// The native return value is marshaled straight into the Platform enum, with no managed
		/// checking of the value.
		/// </summary>
		public Platform getPlatform() {
			return tsDevice_getPlatform(self);
		}
		/// <summary>
		/// The platform name is decoded with Base.getCString, while getName, getVendor and
		/// getVersion use Base.getString. Each pointer is decoded by whichever helper is called and
		/// is never freed in this class.
		/// </summary>
		public string getPlatformName() {
			return Base.getCString(tsDevice_getPlatformName(self));
		}
		/// <summary>
		/// Index reported by the native side; createDevice takes the same kind of uint index when
		/// creating a device.
		/// </summary>
		public uint getIndex() {
			return tsDevice_getIndex(self);
		}
		/// <summary>
		/// Decoded through Base.getString, the same helper used by getVendor and getVersion.
		/// </summary>
		public string getName() {
			return Base.getString(tsDevice_getName(self));
		}
		public string getVendor() {
			return Base.getString(tsDevice_getVendor(self));
		}
		public string getVersion() {
			return Base.getString(tsDevice_getVersion(self));
		}
		/// <summary>
		/// Capability checks answered by the native side for one query type, shader stage or format
		/// at a time. Each check is a separate native call and nothing is remembered here.
		/// </summary>
		public bool hasQuery(Query.Type type) {
			return tsDevice_hasQuery(self, type);
		}
		public bool hasShader(Shader.Type type) {
			return tsDevice_hasShader(self, type);
		}
		/// <summary>
		/// hasTarget, hasTexture and hasSurface each take a single Format and return the native
		/// answer for that format only.
		/// </summary>
		public bool hasTarget(Format format) {
			return tsDevice_hasTarget(self, format);
		}
		public bool hasTexture(Format format) {
			return tsDevice_hasTexture(self, format);
		}
		public bool hasSurface(Format format) {
			return tsDevice_hasSurface(self, format);
		}
		/// <summary>
		/// frames defaults to 3 here and in the three creators that follow, and is passed on
		/// unchanged. The returned wrapper's ownership comes from the IntPtr constructor.
		/// </summary>
		public Device createDevice(uint index, uint frames = 3) {
			return new Device(tsDevice_createDevice(self, index, frames));
		}
		/// <summary>
		/// Same frames default of 3 as createDevice but with no index; the result is adopted
		/// through the IntPtr constructor.
		/// </summary>
		public Device createCommandDevice(uint frames = 3) {
			return new Device(tsDevice_createCommandDevice(self, frames));
		}
		public Device createComputeDevice(uint frames = 3) {
			return new Device(tsDevice_createComputeDevice(self, frames));
		}
		public Device createCopyDevice(uint frames = 3) {
			return new Device(tsDevice_createCopyDevice(self, frames));
		}
		/// <summary>
		/// The parameterless creators wrap whatever the native default creator returns. The typed
		/// overload passes Query.Type through unchanged.
		/// </summary>
		public Query createQuery() {
			return new Query(tsDevice_createQuery_c(self));
		}
		public Query createQuery(Query.Type type) {
			return new Query(tsDevice_createQuery_cQT(self, type));
		}
		public Fence createFence() {
			return new Fence(tsDevice_createFence_c(self));
		}
		/// <summary>
		/// The shared fence must be non-null, since its HandleRef is read before the call. The
		/// flags overload below takes a Fence.Flags value instead of an existing fence.
		/// </summary>
		public Fence createFence(Fence shared) {
			return new Fence(tsDevice_createFence_cF(self, shared.getSelf()));
		}
		public Fence createFence(Fence.Flags flags) {
			return new Fence(tsDevice_createFence_cFF(self, flags));
		}
		public Buffer createBuffer() {
			return new Buffer(tsDevice_createBuffer_c(self));
		}
		public Buffer createBuffer(Buffer shared) {
			return new Buffer(tsDevice_createBuffer_cB(self, shared.getSelf()));
		}
		/// <summary>
		/// Format.Unknown is the default format. size is a UInt64 byte count; the generic overload
		/// below passes its computed byte total here as (ulong)size.
		/// </summary>
		public Buffer createBuffer(Buffer.Flags flags, UInt64 size, Format format = Format.Unknown) {
			return new Buffer(tsDevice_createBuffer_cBFzF(self, flags, size, format));
		}
		/// <summary>
		/// src must stay readable for size bytes while the native call runs. The generic overload
		/// below frees its block as soon as this returns.
		/// </summary>
		public Buffer createBuffer(Buffer.Flags flags, IntPtr src, UInt64 size, Format format = Format.Unknown) {
			return new Buffer(tsDevice_createBuffer_cBFpzF(self, flags, src, size, format));
		}
		/// <summary>
		/// Marshal.SizeOf boxes the first element and measures its runtime type. The array
		/// therefore needs at least one element: an empty array throws IndexOutOfRangeException,
		/// and a null first element of a reference type throws ArgumentNullException. Example: a
		/// float[] of 6 gives element_size 4 and size 24.
		/// </summary>
		public Buffer createBuffer<Type>(Buffer.Flags flags, Type[] src, Format format = Format.Unknown) {
			int element_size = Marshal.SizeOf(src[0]);
			// The byte total is computed as an int, so element_size times src.Length must stay
			// below int.MaxValue for the allocation below to get the intended size.
			int size = element_size * src.Length;
			IntPtr ptr = Marshal.AllocHGlobal(size);
			// Base.getData receives the source array, the unmanaged block and the element stride
			// before the block is handed to native code as src.
			Base.getData(src, ptr, element_size);
			// Calls the IntPtr overload with the 24-byte block from the example. The block lives
			// only until this call returns and is freed on the next line.
			Buffer ret = this.createBuffer(flags, ptr, (ulong)size, format);
			Marshal.FreeHGlobal(ptr);
			return ret;
		}
		public Sampler createSampler() {
			return new Sampler(tsDevice_createSampler_c(self));
		}
		/// <summary>
		/// Creates a sampler from an existing one; the argument must be non-null, because getSelf
		/// is called on it.
		/// </summary>
		public Sampler createSampler(Sampler sampler) {
			return new Sampler(tsDevice_createSampler_ccS(self, sampler.getSelf()));
		}
		/// <summary>
		/// When omitted, mode is Sampler.WrapMode.Repeat and anisotropy is 16. All three values go
		/// to the native side unchanged.
		/// </summary>
		public Sampler createSampler(Sampler.Filter filter, Sampler.WrapMode mode = Sampler.WrapMode.Repeat, uint anisotropy = 16) {
			return new Sampler(tsDevice_createSampler_cSFSWMu(self, filter, mode, anisotropy));
		}
		public Texture createTexture() {
			return new Texture(tsDevice_createTexture_c(self));
		}
		/// <summary>
		/// The shared texture's handle is read before the call, so passing null throws in managed
		/// code.
		/// </summary>
		public Texture createTexture(Texture shared) {
			return new Texture(tsDevice_createTexture_cT(self, shared.getSelf()));
		}
		/// <summary>
		/// Size is passed with in, so the struct goes by reference without a managed copy and the
		/// native side receives a pointer to it. This overload also passes an explicit layer count.
		/// </summary>
		public Texture createTexture(Texture.Type type, Format format, in Size size, uint layers, Texture.Flags flags = Texture.Flags.None) {
			return new Texture(tsDevice_createTexture_cTTFcSuTF(self, type, format, size, layers, flags));
		}
		/// <summary>
		/// Same as the overload above but without layers, routed to a separate native entry point.
		/// </summary>
		public Texture createTexture(Texture.Type type, Format format, in Size size, Texture.Flags flags = Texture.Flags.None) {
			return new Texture(tsDevice_createTexture_cTTFcSTF(self, type, format, size, flags));
		}
		/// <summary>
		/// A null async sends IntPtr.Zero. The pointer is copied into a local and passed by ref, so
		/// anything the native side writes back lands in that local and is not stored on the Async
		/// wrapper.
		/// </summary>
		public Texture createTexture(Image image, Texture.Flags flags = Texture.Flags.None, in Async async = null) {
			var ptr = (async != null) ? async.getSelfPtr() : IntPtr.Zero;
			return new Texture(tsDevice_createTexture_ccITFA(self, image.getSelf(), flags, ref ptr));
		}
		/// <summary>
		/// Overloads are chosen by how many uint arguments follow the format: createTexture2D(f,
		/// 256) binds here, (f, 256, 128) to the width/height overload, and (f, 256, 128, 4) to the
		/// layered one.
		/// </summary>
		public Texture createTexture2D(Format format, uint size, Texture.Flags flags = Texture.Flags.None) {
			return new Texture(tsDevice_createTexture2D_cFuTF(self, format, size, flags));
		}
		/// <summary>
		/// A single size value for a 3D texture, with its own native entry point; the four-uint
		/// overload below takes width, height and depth separately.
		/// </summary>
		public Texture createTexture3D(Format format, uint size, Texture.Flags flags = Texture.Flags.None) {
			return new Texture(tsDevice_createTexture3D_cFuTF(self, format, size, flags));
		}
		/// <summary>
		/// Cube texture from a single edge size; the overload with layers follows further down.
		/// </summary>
		public Texture createTextureCube(Format format, uint size, Texture.Flags flags = Texture.Flags.None) {
			return new Texture(tsDevice_createTextureCube_cFuTF(self, format, size, flags));
		}
		public Texture createTexture2D(Format format, uint width, uint height, Texture.Flags flags = Texture.Flags.None) {
			return new Texture(tsDevice_createTexture2D_cFuuTF(self, format, width, height, flags));
		}
		/// <summary>
		/// Takes width, height and depth. It has the same argument shape as the layered
		/// createTexture2D but a different name and native entry point, so the method name alone
		/// decides how the third uint is read.
		/// </summary>
		public Texture createTexture3D(Format format, uint width, uint height, uint depth, Texture.Flags flags = Texture.Flags.None) {
			return new Texture(tsDevice_createTexture3D_cFuuuTF(self, format, width, height, depth, flags));
		}
		/// <summary>
		/// The fourth uint is a layer count passed to a native entry point separate from the 3D one
		/// above.
		/// </summary>
		public Texture createTexture2D(Format format, uint width, uint height, uint layers, Texture.Flags flags = Texture.Flags.None) {
			return new Texture(tsDevice_createTexture2D_cFuuuTF(self, format, width, height, layers, flags));
		}
		/// <summary>
		/// A layered cube texture: one size and a layer count.
		/// </summary>
		public Texture createTextureCube(Format format, uint size, uint layers, Texture.Flags flags = Texture.Flags.None) {
			return new Texture(tsDevice_createTextureCube_cFuuTF(self, format, size, layers, flags));
		}
		/// <summary>
		/// The path is a plain C# string, marshaled with the platform's default string conversion.
		/// offset defaults to 0 and is forwarded along with image_flags; async is handled as in
		/// createTexture(Image).
		/// </summary>
		public Texture loadTexture(string name, Texture.Flags flags = Texture.Flags.None, Image.Flags image_flags = Image.Flags.None, uint offset = 0, in Async async = null) {
			var ptr = (async != null) ? async.getSelfPtr() : IntPtr.Zero;
			return new Texture(tsDevice_loadTexture_csTFIFuA(self, name, flags, image_flags, offset, ref ptr));
		}
		/// <summary>
		/// String here is the namespace's own type, not System.String, since getSelf is called on
		/// it. Its handle is passed in place of a marshaled string.
		/// </summary>
		public Texture loadTexture(String name, Texture.Flags flags = Texture.Flags.None, Image.Flags image_flags = Image.Flags.None, uint offset = 0, in Async async = null) {
			var ptr = (async != null) ? async.getSelfPtr() : IntPtr.Zero;
			return new Texture(tsDevice_loadTexture_ccSTFIFuA(self, name.getSelf(), flags, image_flags, offset, ref ptr));
		}
		/// <summary>
		/// Stream is likewise a wrapper with a native handle. It must be non-null, and its handle
		/// goes to the native side together with the same flags, offset and async arguments.
		/// </summary>
		public Texture loadTexture(Stream stream, Texture.Flags flags = Texture.Flags.None, Image.Flags image_flags = Image.Flags.None, uint offset = 0, in Async async = null) {
			var ptr = (async != null) ? async.getSelfPtr() : IntPtr.Zero;
			return new Texture(tsDevice_loadTexture_cStTFIFuA(self, stream.getSelf(), flags, image_flags, offset, ref ptr));
		}
		public Tracing createTracing() {
			return new Tracing(tsDevice_createTracing_c(self));
		}
		/// <summary>
		/// Creates a tracing from an existing one; the argument must be non-null.
		/// </summary>
		public Tracing createTracing(Tracing tracing) {
			return new Tracing(tsDevice_createTracing_ccT(self, tracing.getSelf()));
		}
		/// <summary>
		/// A null instance_buffer passes Base.Null in place of a handle. Overload choice:
		/// createTracing(5) binds here, because only this overload needs just one uint, while
		/// createTracing(5, 16UL) binds to the bounds overload, since a UInt64 cannot convert to
		/// Buffer.
		/// </summary>
		public Tracing createTracing(uint num_instances, Buffer instance_buffer = null, UInt64 instance_offset = 0, Tracing.Flags flags = Tracing.Flags.None) {
			return new Tracing(tsDevice_createTracing_cuBzTF(self, num_instances, (instance_buffer != null) ? instance_buffer.getSelf() : Base.Null, instance_offset, flags));
		}
		/// <summary>
		/// Geometry form, choosable by its Format second argument: counts, formats and stride go to
		/// the native side unchanged, and flags defaults to None.
		/// </summary>
		public Tracing createTracing(uint num_vertices, Format vertex_format, UInt64 vertex_stride, uint num_indices, Format index_format, Tracing.Flags flags = Tracing.Flags.None) {
			return new Tracing(tsDevice_createTracing_cuFzuFTF(self, num_vertices, vertex_format, vertex_stride, num_indices, index_format, flags));
		}
		/// <summary>
		/// Bounds form: count and stride first, then an optional buffer that becomes Base.Null when
		/// omitted, and an offset that defaults to 0.
		/// </summary>
		public Tracing createTracing(uint num_bounds, UInt64 bound_stride, Buffer bound_buffer = null, UInt64 bound_offset = 0, Tracing.Flags flags = Tracing.Flags.None) {
			return new Tracing(tsDevice_createTracing_cuzBzTF(self, num_bounds, bound_stride, (bound_buffer != null) ? bound_buffer.getSelf() : Base.Null, bound_offset, flags));
		}
		public BufferTable createBufferTable() {
			return new BufferTable(tsDevice_createBufferTable_c(self));
		}
		/// <summary>
		/// Creates a table with the given size and no contents passed from managed code.
		/// </summary>
		public BufferTable createBufferTable(uint size) {
			return new BufferTable(tsDevice_createBufferTable_cu(self, size));
		}
		/// <summary>
		/// Collects each buffer's raw pointer into a fresh IntPtr array and passes the count
		/// separately. The owner argument is forwarded as given and nothing on the Buffer wrappers
		/// changes. An empty array sends a count of 0, while a null element throws
		/// NullReferenceException before the native call.
		/// </summary>
		public BufferTable createBufferTable(Buffer[] buffers, bool owner = false) {
			IntPtr[] ptr_array = new IntPtr[buffers.Length];
			for(int i = 0; i < buffers.Length; i++) ptr_array[i] = buffers[i].getSelfPtr();
			return new BufferTable(tsDevice_createBufferTable_ccABb(self, ptr_array, (uint)buffers.Length, owner));
		}
		public TextureTable createTextureTable() {
			return new TextureTable(tsDevice_createTextureTable_c(self));
		}
		/// <summary>
		/// Same as createBufferTable(uint) but typed by Texture.Type, so the native side knows the
		/// texture kind.
		/// </summary>
		public TextureTable createTextureTable(Texture.Type type, uint size) {
			return new TextureTable(tsDevice_createTextureTable_cTTu(self, type, size));
		}
		/// <summary>
		/// Same pointer-collecting pattern as createBufferTable(Buffer[]): raw texture pointers
		/// plus a count, and the owner flag is forwarded untouched.
		/// </summary>
		public TextureTable createTextureTable(Texture[] textures, bool owner = false) {
			IntPtr[] ptr_array = new IntPtr[textures.Length];
			for(int i = 0; i < textures.Length; i++) ptr_array[i] = textures[i].getSelfPtr();
			return new TextureTable(tsDevice_createTextureTable_ccATb(self, ptr_array, (uint)textures.Length, owner));
		}
		public Shader createShader() {
			return new Shader(tsDevice_createShader_c(self));
		}
		/// <summary>
		/// Formatting happens in managed code before the call: loadShader(type, name, "SIZE={0}",
		/// 64) sends "SIZE=64". Literal braces must be doubled, and a bad placeholder throws
		/// FormatException before anything reaches native code. A call with only type and name
		/// binds to the String-macros overload instead, because this one requires format.
		/// </summary>
		public Shader loadShader(Shader.Type type, string name, string format, params object[] args) {
			return new Shader(tsDevice_loadShader_cSTss(self, type, name, string.Format(format, args)));
		}
		/// <summary>
		/// GLSL counterpart of the formatting loadShader, with the same string.Format step and the
		/// same brace rules.
		/// </summary>
		public Shader loadShaderGLSL(Shader.Type type, string name, string format, params object[] args) {
			return new Shader(tsDevice_loadShaderGLSL_cSTss(self, type, name, string.Format(format, args)));
		}
		/// <summary>
		/// A null macros argument sends Base.Null. Otherwise the wrapper's handle is passed, so
		/// macros here is a native String object, not a C# string.
		/// </summary>
		public Shader loadShader(Shader.Type type, string name, String macros = null) {
			return new Shader(tsDevice_loadShader_cSTscS(self, type, name, (macros != null) ? macros.getSelf() : Base.Null));
		}
		public Shader loadShaderGLSL(Shader.Type type, string name, String macros = null) {
			return new Shader(tsDevice_loadShaderGLSL_cSTscS(self, type, name, (macros != null) ? macros.getSelf() : Base.Null));
		}
		/// <summary>
		/// Loads by name with no macros or format argument; the native side receives only the stage
		/// and the name.
		/// </summary>
		public Shader loadShaderSPIRV(Shader.Type type, string name) {
			return new Shader(tsDevice_loadShaderSPIRV(self, type, name));
		}
		/// <summary>
		/// Unlike loadShader, this passes format through without running string.Format, so braces
		/// reach the native side as written. A plain C# string as the third argument binds here
		/// rather than to the String overload.
		/// </summary>
		public Shader createShader(Shader.Type type, string src, string format) {
			return new Shader(tsDevice_createShader_cSTss(self, type, src, format));
		}
		public Shader createShaderGLSL(Shader.Type type, string src, string format) {
			return new Shader(tsDevice_createShaderGLSL_cSTss(self, type, src, format));
		}
		/// <summary>
		/// Two-argument calls such as createShader(type, src) bind here, with macros sent as
		/// Base.Null.
		/// </summary>
		public Shader createShader(Shader.Type type, string src, String macros = null) {
			return new Shader(tsDevice_createShader_cSTscS(self, type, src, (macros != null) ? macros.getSelf() : Base.Null));
		}
		public Shader createShaderGLSL(Shader.Type type, string src, String macros = null) {
			return new Shader(tsDevice_createShaderGLSL_cSTscS(self, type, src, (macros != null) ? macros.getSelf() : Base.Null));
		}
		/// <summary>
		/// The count passed is data.Length, the number of uint words, not bytes; a 1024-byte module
		/// is 256 entries.
		/// </summary>
		public Shader createShaderSPIRV(Shader.Type type, uint[] data) {
			return new Shader(tsDevice_createShaderSPIRV(self, type, data, (uint)data.Length));
		}
		public Kernel createKernel() {
			return new Kernel(tsDevice_createKernel_c(self));
		}
		/// <summary>
		/// Creates a kernel from an existing one; the argument must be non-null.
		/// </summary>
		public Kernel createKernel(Kernel kernel) {
			return new Kernel(tsDevice_createKernel_ccK(self, kernel.getSelf()));
		}
		/// <summary>
		/// Release calls hand both handles to native code and leave the managed Kernel object as it
		/// is. releasePipeline, releaseTraversal and the other release methods follow the same
		/// pattern.
		/// </summary>
		public void releaseKernel(Kernel kernel) {
			tsDevice_releaseKernel(self, kernel.getSelf());
		}
		public Pipeline createPipeline() {
			return new Pipeline(tsDevice_createPipeline_c(self));
		}
		/// <summary>
		/// Creates a pipeline from an existing one; the argument must be non-null.
		/// </summary>
		public Pipeline createPipeline(Pipeline pipeline) {
			return new Pipeline(tsDevice_createPipeline_ccP(self, pipeline.getSelf()));
		}
		public void releasePipeline(Pipeline pipeline) {
			tsDevice_releasePipeline(self, pipeline.getSelf());
		}
		public Traversal createTraversal() {
			return new Traversal(tsDevice_createTraversal_c(self));
		}
		/// <summary>
		/// Same shape as createPipeline(Pipeline): the existing traversal's handle is passed in and
		/// a new wrapper is returned.
		/// </summary>
		public Traversal createTraversal(Traversal traversal) {
			return new Traversal(tsDevice_createTraversal_ccT(self, traversal.getSelf()));
		}
		public void releaseTraversal(Traversal traversal) {
			tsDevice_releaseTraversal(self, traversal.getSelf());
		}
		public Target createTarget() {
			return new Target(tsDevice_createTarget_c(self));
		}
		/// <summary>
		/// A target bound to a surface; the window overload below takes a window handle, and
		/// createTarget() takes neither.
		/// </summary>
		public Target createTarget(Surface surface) {
			return new Target(tsDevice_createTarget_cS(self, surface.getSelf()));
		}
		public Target createTarget(Window window) {
			return new Target(tsDevice_createTarget_cW(self, window.getSelf()));
		}
		/// <summary>
		/// A single native creator with no overloads; the result is wrapped as a new Compute.
		/// </summary>
		public Compute createCompute() {
			return new Compute(tsDevice_createCompute(self));
		}
		public Command createCommand() {
			return new Command(tsDevice_createCommand_c(self));
		}
		/// <summary>
		/// A command bound to a given target. The target must be non-null; createCommand() above
		/// takes no target.
		/// </summary>
		public Command createCommand(Target target) {
			return new Command(tsDevice_createCommand_cT(self, target.getSelf()));
		}
		/// <summary>
		/// offset and size are byte counts. src must stay readable for size bytes while the native
		/// call runs.
		/// </summary>
		public bool setBuffer(Buffer buffer, UInt64 offset, IntPtr src, UInt64 size) {
			return tsDevice_setBuffer_cBzpz(self, buffer.getSelf(), offset, src, size);
		}
		/// <summary>
		/// Example: an int[3] at offset 64 gives element_size 4 and size 12, so a 12-byte block is
		/// passed as src with offset 64. The empty-array and int-range rules of
		/// createBuffer&lt;Type&gt; apply here too.
		/// </summary>
		public bool setBuffer<Type>(Buffer buffer, UInt64 offset, Type[] src) {
			int element_size = Marshal.SizeOf(src[0]);
			int size = element_size * src.Length;
			IntPtr ptr = Marshal.AllocHGlobal(size);
			Base.getData(src, ptr, element_size);
			bool ret = this.setBuffer(buffer, offset, ptr, (ulong)size);
			Marshal.FreeHGlobal(ptr);
			return ret;
		}
		/// <summary>
		/// No offset is passed, so this goes to a separate native entry point from the offset
		/// overload.
		/// </summary>
		public bool setBuffer(Buffer buffer, IntPtr src, UInt64 size) {
			return tsDevice_setBuffer_cBpz(self, buffer.getSelf(), src, size);
		}
		/// <summary>
		/// Same staging as the offset version, routed to the overload without an offset.
		/// </summary>
		public bool setBuffer<Type>(Buffer buffer, Type[] src) {
			int element_size = Marshal.SizeOf(src[0]);
			int size = element_size * src.Length;
			IntPtr ptr = Marshal.AllocHGlobal(size);
			Base.getData(src, ptr, element_size);
			bool ret = this.setBuffer(buffer, ptr, (ulong)size);
			Marshal.FreeHGlobal(ptr);
			return ret;
		}
		/// <summary>
		/// Neither offset nor size is passed; the native side receives only the buffer and the
		/// source pointer.
		/// </summary>
		public bool setBuffer(Buffer buffer, IntPtr src) {
			return tsDevice_setBuffer_cBp(self, buffer.getSelf(), src);
		}
		/// <summary>
		/// dest must have room for size bytes, because the native call is given exactly that
		/// pointer and count.
		/// </summary>
		public bool getBuffer(Buffer buffer, UInt64 offset, IntPtr dest, UInt64 size) {
			return tsDevice_getBuffer_cBzprz(self, buffer.getSelf(), offset, dest, size);
		}
		/// <summary>
		/// The order of steps matters: the native call reads into ptr first, and only then does
		/// Base.setData copy from ptr into dest. dest's existing length decides how many bytes are
		/// read, so dest must be pre-sized with at least one element.
		/// </summary>
		public bool getBuffer<Type>(Buffer buffer, UInt64 offset, ref Type[] dest) {
			int element_size = Marshal.SizeOf(dest[0]);
			int size = element_size * dest.Length;
			IntPtr ptr = Marshal.AllocHGlobal(size);
			bool ret = getBuffer(buffer, offset, ptr, (ulong)size);
			// Runs whatever ret is, so callers should check the returned bool before relying on
			// dest.
			Base.setData(ref dest, ptr, element_size);
			Marshal.FreeHGlobal(ptr);
			return ret;
		}
		public bool getBuffer(Buffer buffer, IntPtr dest, UInt64 size) {
			return tsDevice_getBuffer_cBprz(self, buffer.getSelf(), dest, size);
		}
		/// <summary>
		/// Same read-then-copy staging as the offset overload. The size sent is dest.Length times
		/// the first element's size; for a double[8] that is 64 bytes.
		/// </summary>
		public bool getBuffer<Type>(Buffer buffer, ref Type[] dest) {
			int element_size = Marshal.SizeOf(dest[0]);
			int size = element_size * dest.Length;
			IntPtr ptr = Marshal.AllocHGlobal(size);
			bool ret = getBuffer(buffer, ptr, (ulong)size);
			Base.setData(ref dest, ptr, element_size);
			Marshal.FreeHGlobal(ptr);
			return ret;
		}
		/// <summary>
		/// No size is passed, so the native side alone decides how much to write to dest.
		/// </summary>
		public bool getBuffer(Buffer buffer, IntPtr dest) {
			return tsDevice_getBuffer_cBpr(self, buffer.getSelf(), dest);
		}
		/// <summary>
		/// Returns raw native memory that nothing in this class tracks. unmapBuffer is the
		/// counterpart call that takes the same buffer, and the pointer is not usable as managed
		/// memory.
		/// </summary>
		public IntPtr mapBuffer(Buffer buffer, UInt64 offset, UInt64 size) {
			return tsDevice_mapBuffer_cBzz(self, buffer.getSelf(), offset, size);
		}
		public IntPtr mapBuffer(Buffer buffer, UInt64 size) {
			return tsDevice_mapBuffer_cBz(self, buffer.getSelf(), size);
		}
		public IntPtr mapBuffer(Buffer buffer) {
			return tsDevice_mapBuffer_cB(self, buffer.getSelf());
		}
		/// <summary>
		/// Returns a bool result from the native side.
		/// </summary>
		public bool unmapBuffer(Buffer buffer) {
			return tsDevice_unmapBuffer(self, buffer.getSelf());
		}
		/// <summary>
		/// The destination comes first (buffer, dest_offset), then the source. The overloads below
		/// drop src_offset, then dest_offset, then size in turn.
		/// </summary>
		public bool copyBuffer(Buffer buffer, UInt64 dest_offset, Buffer src, UInt64 src_offset, UInt64 size) {
			return tsDevice_copyBuffer_cBzBzz(self, buffer.getSelf(), dest_offset, src.getSelf(), src_offset, size);
		}
		public bool copyBuffer(Buffer buffer, UInt64 dest_offset, Buffer src, UInt64 size) {
			return tsDevice_copyBuffer_cBzBz(self, buffer.getSelf(), dest_offset, src.getSelf(), size);
		}
		public bool copyBuffer(Buffer buffer, Buffer src, UInt64 size) {
			return tsDevice_copyBuffer_cBBz(self, buffer.getSelf(), src.getSelf(), size);
		}
		/// <summary>
		/// Passes only the two handles; no offsets or size are sent from managed code.
		/// </summary>
		public bool copyBuffer(Buffer buffer, Buffer src) {
			return tsDevice_copyBuffer_cBB(self, buffer.getSelf(), src.getSelf());
		}
		/// <summary>
		/// format describes the value at src, which is passed along with its byte size and an
		/// offset.
		/// </summary>
		public bool clearBuffer(Buffer buffer, Format format, UInt64 offset, IntPtr src, UInt64 size) {
			return tsDevice_clearBuffer_cBFzpz(self, buffer.getSelf(), format, offset, src, size);
		}
		/// <summary>
		/// Example: new float[]{1,0,0,1} gives a 16-byte block. The same first-element and
		/// int-range rules as createBuffer&lt;Type&gt; apply.
		/// </summary>
		public bool clearBuffer<Type>(Buffer buffer, Format format, UInt64 offset, Type[] src) {
			int element_size = Marshal.SizeOf(src[0]);
			int size = element_size * src.Length;
			IntPtr ptr = Marshal.AllocHGlobal(size);
			Base.getData(src, ptr, element_size);
			bool ret = clearBuffer(buffer, format, offset, ptr, (ulong)size);
			Marshal.FreeHGlobal(ptr);
			return ret;
		}
		public bool clearBuffer(Buffer buffer, Format format, IntPtr src, UInt64 size) {
			return tsDevice_clearBuffer_cBFpz(self, buffer.getSelf(), format, src, size);
		}
		public bool clearBuffer<Type>(Buffer buffer, Format format, Type[] src) {
			int element_size = Marshal.SizeOf(src[0]);
			int size = element_size * src.Length;
			IntPtr ptr = Marshal.AllocHGlobal(size);
			Base.getData(src, ptr, element_size);
			bool ret = clearBuffer(buffer, format, ptr, (ulong)size);
			Marshal.FreeHGlobal(ptr);
			return ret;
		}
		/// <summary>
		/// Format and value pointer only, with no offset or size.
		/// </summary>
		public bool clearBuffer(Buffer buffer, Format format, IntPtr src) {
			return tsDevice_clearBuffer_cBFp(self, buffer.getSelf(), format, src);
		}
		/// <summary>
		/// Passes no value or format at all, only the buffer handle.
		/// </summary>
		public bool clearBuffer(Buffer buffer) {
			return tsDevice_clearBuffer_cB(self, buffer.getSelf());
		}
		/// <summary>
		/// flags defaults to Buffer.Flags.None and goes straight to the native side.
		/// </summary>
		public bool flushBuffer(Buffer buffer, Buffer.Flags flags = Buffer.Flags.None) {
			return tsDevice_flushBuffer(self, buffer.getSelf(), flags);
		}
		/// <summary>
		/// Raw pointers plus a count, as in createBufferTable; a null element throws before the
		/// native call.
		/// </summary>
		public bool flushBuffers(Buffer[] buffers, Buffer.Flags flags = Buffer.Flags.None) {
			IntPtr[] ptr_array = new IntPtr[buffers.Length];
			for(int i = 0; i < buffers.Length; i++) ptr_array[i] = buffers[i].getSelfPtr();
			return tsDevice_flushBuffers_ccABBF(self, ptr_array, (uint)buffers.Length, flags);
		}
		public void releaseBuffer(Buffer buffer) {
			tsDevice_releaseBuffer(self, buffer.getSelf());
		}
		public void releaseSampler(Sampler sampler) {
			tsDevice_releaseSampler(self, sampler.getSelf());
		}
		/// <summary>
		/// The destination texture and its origin and slice come first, then the source Image and
		/// its slice. Origin and Slice are passed by reference through in.
		/// </summary>
		public bool setTexture(Texture texture, in Origin dest_origin, in Slice dest_slice, Image image, in Slice src_slice) {
			return tsDevice_setTexture_cTcOcScIcS(self, texture.getSelf(), dest_origin, dest_slice, image.getSelf(), src_slice);
		}
		public bool setTexture(Texture texture, in Origin dest_origin, Image image) {
			return tsDevice_setTexture_cTcOcI(self, texture.getSelf(), dest_origin, image.getSelf());
		}
		public bool setTexture(Texture texture, in Slice dest_slice, Image image) {
			return tsDevice_setTexture_cTcScI(self, texture.getSelf(), dest_slice, image.getSelf());
		}
		/// <summary>
		/// No origin or slices are passed: just the texture and image handles.
		/// </summary>
		public bool setTexture(Texture texture, Image image) {
			return tsDevice_setTexture_cTcI(self, texture.getSelf(), image.getSelf());
		}
		/// <summary>
		/// Reading back: the source slice on the texture, then the Image that receives the data and
		/// its destination slice.
		/// </summary>
		public bool getTexture(Texture texture, in Slice src_slice, Image image, in Slice dest_slice) {
			return tsDevice_getTexture_cTcSIcS(self, texture.getSelf(), src_slice, image.getSelf(), dest_slice);
		}
		public bool getTexture(Texture texture, Image image, in Slice dest_slice) {
			return tsDevice_getTexture_cTIcS(self, texture.getSelf(), image.getSelf(), dest_slice);
		}
		/// <summary>
		/// Passes only the texture and image handles.
		/// </summary>
		public bool getTexture(Texture texture, Image image) {
			return tsDevice_getTexture_cTI(self, texture.getSelf(), image.getSelf());
		}
		/// <summary>
		/// The destination texture, origin and slice come first, then the source texture, its
		/// region and its slice. The overloads below drop parts of this in pairs.
		/// </summary>
		public bool copyTexture(Texture texture, in Origin dest_origin, in Slice dest_slice, Texture src, in Region src_region, in Slice src_slice) {
			return tsDevice_copyTexture_cTcOcSTcRcS(self, texture.getSelf(), dest_origin, dest_slice, src.getSelf(), src_region, src_slice);
		}
		public bool copyTexture(Texture texture, in Origin dest_origin, Texture src, in Region src_region) {
			return tsDevice_copyTexture_cTcOTcR(self, texture.getSelf(), dest_origin, src.getSelf(), src_region);
		}
		public bool copyTexture(Texture texture, in Slice dest_slice, Texture src, in Slice src_slice) {
			return tsDevice_copyTexture_cTcSTcS(self, texture.getSelf(), dest_slice, src.getSelf(), src_slice);
		}
		/// <summary>
		/// No origin, region or slices are passed: only the two texture handles.
		/// </summary>
		public bool copyTexture(Texture texture, Texture src) {
			return tsDevice_copyTexture_cTT(self, texture.getSelf(), src.getSelf());
		}
		/// <summary>
		/// src points to the clear value in unmanaged memory. Unlike clearBuffer there is no
		/// generic overload here, so the caller has to provide that memory.
		/// </summary>
		public bool clearTexture(Texture texture, in Region region, in Slice slice, IntPtr src) {
			return tsDevice_clearTexture_cTcRcSp(self, texture.getSelf(), region, slice, src);
		}
		public bool clearTexture(Texture texture, in Region region, IntPtr src) {
			return tsDevice_clearTexture_cTcRp(self, texture.getSelf(), region, src);
		}
		public bool clearTexture(Texture texture, in Slice slice, IntPtr src) {
			return tsDevice_clearTexture_cTcSp(self, texture.getSelf(), slice, src);
		}
		public bool clearTexture(Texture texture, IntPtr src) {
			return tsDevice_clearTexture_cTp(self, texture.getSelf(), src);
		}
		/// <summary>
		/// The region and slice counts are sent separately and can differ. fence.getSelf is called
		/// without a null check, so callers without a fence should use the overload without it.
		/// </summary>
		public bool bindTexture(Texture texture, Region[] regions, Slice[] slices, bool commit, Fence fence) {
			return tsDevice_bindTexture_cTcRucSubF(self, texture.getSelf(), regions, (uint)regions.Length, slices, (uint)slices.Length, commit, fence.getSelf());
		}
		public bool bindTexture(Texture texture, Region[] regions, Slice[] slices, bool commit) {
			return tsDevice_bindTexture_cTcRucSub(self, texture.getSelf(), regions, (uint)regions.Length, slices, (uint)slices.Length, commit);
		}
		/// <summary>
		/// The single-region form passes one Region and one Slice by reference, with the same
		/// commit flag and a non-null fence.
		/// </summary>
		public bool bindTexture(Texture texture, in Region region, in Slice slice, bool commit, Fence fence) {
			return tsDevice_bindTexture_cTcRcSbF(self, texture.getSelf(), region, slice, commit, fence.getSelf());
		}
		public bool bindTexture(Texture texture, in Region region, in Slice slice, bool commit) {
			return tsDevice_bindTexture_cTcRcSb(self, texture.getSelf(), region, slice, commit);
		}
		/// <summary>
		/// The slice overload passes the Slice by reference; the texture-only overload below passes
		/// only the handle.
		/// </summary>
		public bool createMipmaps(Texture texture, in Slice slice) {
			return tsDevice_createMipmaps_cTcS(self, texture.getSelf(), slice);
		}
		public bool createMipmaps(Texture texture) {
			return tsDevice_createMipmaps_cT(self, texture.getSelf());
		}
		/// <summary>
		/// flags defaults to Texture.Flags.None; the slice overload below adds a Slice passed by
		/// reference.
		/// </summary>
		public bool flushTexture(Texture texture, Texture.Flags flags = Texture.Flags.None) {
			return tsDevice_flushTexture_cTTF(self, texture.getSelf(), flags);
		}
		public bool flushTexture(Texture texture, in Slice slice, Texture.Flags flags = Texture.Flags.None) {
			return tsDevice_flushTexture_cTcSTF(self, texture.getSelf(), slice, flags);
		}
		/// <summary>
		/// Collects texture pointers into an array with a count, just as flushBuffers does.
		/// </summary>
		public bool flushTextures(Texture[] textures, Texture.Flags flags = Texture.Flags.None) {
			IntPtr[] ptr_array = new IntPtr[textures.Length];
			for(int i = 0; i < textures.Length; i++) ptr_array[i] = textures[i].getSelfPtr();
			return tsDevice_flushTextures_ccATTF(self, ptr_array, (uint)textures.Length, flags);
		}
		public void releaseTexture(Texture texture) {
			tsDevice_releaseTexture(self, texture.getSelf());
		}
		/// <summary>
		/// The instances array goes straight to the native side as an array of Tracing.Instance
		/// structs, with its Length as the count.
		/// </summary>
		public bool setTracing(Tracing tracing, Tracing.Instance[] instances) {
			return tsDevice_setTracing(self, tracing.getSelf(), instances, (uint)instances.Length);
		}
		/// <summary>
		/// The buffer must be non-null. The offset overload below goes to a separate native entry
		/// point.
		/// </summary>
		public bool buildTracing(Tracing tracing, Buffer buffer, Tracing.Flags flags = Tracing.Flags.None) {
			return tsDevice_buildTracing_cTBTF(self, tracing.getSelf(), buffer.getSelf(), flags);
		}
		public bool buildTracing(Tracing tracing, Buffer buffer, UInt64 offset, Tracing.Flags flags = Tracing.Flags.None) {
			return tsDevice_buildTracing_cTBzTF(self, tracing.getSelf(), buffer.getSelf(), offset, flags);
		}
		/// <summary>
		/// Many tracings share one buffer: their raw pointers and count are passed together with
		/// that buffer's handle.
		/// </summary>
		public bool buildTracings(Tracing[] tracings, Buffer buffer, Tracing.Flags flags = Tracing.Flags.None) {
			IntPtr[] ptr_array = new IntPtr[tracings.Length];
			for(int i = 0; i < tracings.Length; i++) ptr_array[i] = tracings[i].getSelfPtr();
			return tsDevice_buildTracings_ccATBTF(self, ptr_array, (uint)tracings.Length, buffer.getSelf(), flags);
		}
		/// <summary>
		/// Same as the array overload above, with an offset into the shared buffer added.
		/// </summary>
		public bool buildTracings(Tracing[] tracings, Buffer buffer, UInt64 offset, Tracing.Flags flags = Tracing.Flags.None) {
			IntPtr[] ptr_array = new IntPtr[tracings.Length];
			for(int i = 0; i < tracings.Length; i++) ptr_array[i] = tracings[i].getSelfPtr();
			return tsDevice_buildTracings_ccATBzTF(self, ptr_array, (uint)tracings.Length, buffer.getSelf(), offset, flags);
		}
		/// <summary>
		/// offset defaults to 0, so the call writes at the start of the buffer unless told
		/// otherwise.
		/// </summary>
		public bool copyTracing(Tracing tracing, Buffer buffer, UInt64 offset = 0) {
			return tsDevice_copyTracing(self, tracing.getSelf(), buffer.getSelf(), offset);
		}
		/// <summary>
		/// offset has no default here; stride defaults to 0 and is passed unchanged.
		/// </summary>
		public bool copyTracings(Tracing[] tracings, Buffer buffer, UInt64 offset, UInt64 stride = 0) {
			IntPtr[] ptr_array = new IntPtr[tracings.Length];
			for(int i = 0; i < tracings.Length; i++) ptr_array[i] = tracings[i].getSelfPtr();
			return tsDevice_copyTracings(self, ptr_array, (uint)tracings.Length, buffer.getSelf(), offset, stride);
		}
		public bool flushTracing(Tracing tracing) {
			return tsDevice_flushTracing(self, tracing.getSelf());
		}
		/// <summary>
		/// Pointer array plus count, with no buffer or flags.
		/// </summary>
		public bool flushTracings(Tracing[] tracings) {
			IntPtr[] ptr_array = new IntPtr[tracings.Length];
			for(int i = 0; i < tracings.Length; i++) ptr_array[i] = tracings[i].getSelfPtr();
			return tsDevice_flushTracings(self, ptr_array, (uint)tracings.Length);
		}
		public void releaseTracing(Tracing tracing) {
			tsDevice_releaseTracing(self, tracing.getSelf());
		}
		/// <summary>
		/// Puts one buffer at index. The owner flag is forwarded, and nothing changes on the Buffer
		/// wrapper.
		/// </summary>
		public bool setBufferTable(BufferTable table, uint index, Buffer buffer, bool owner = false) {
			return tsDevice_setBufferTable_cBTuBb(self, table.getSelf(), index, buffer.getSelf(), owner);
		}
		/// <summary>
		/// index and the array count go to the native side as given, along with raw buffer pointers
		/// collected the same way as in createBufferTable.
		/// </summary>
		public bool setBufferTable(BufferTable table, uint index, Buffer[] buffers, bool owner = false) {
			IntPtr[] ptr_array = new IntPtr[buffers.Length];
			for(int i = 0; i < buffers.Length; i++) ptr_array[i] = buffers[i].getSelfPtr();
			return tsDevice_setBufferTable_cBTucABb(self, table.getSelf(), index, ptr_array, (uint)buffers.Length, owner);
		}
		public void releaseBufferTable(BufferTable table) {
			tsDevice_releaseBufferTable(self, table.getSelf());
		}
		/// <summary>
		/// Texture-table counterpart of setBufferTable, with the same owner forwarding.
		/// </summary>
		public bool setTextureTable(TextureTable table, uint index, Texture texture, bool owner = false) {
			return tsDevice_setTextureTable_cTTuTb(self, table.getSelf(), index, texture.getSelf(), owner);
		}
		/// <summary>
		/// Array form: a starting index, raw texture pointers and their count.
		/// </summary>
		public bool setTextureTable(TextureTable table, uint index, Texture[] textures, bool owner = false) {
			IntPtr[] ptr_array = new IntPtr[textures.Length];
			for(int i = 0; i < textures.Length; i++) ptr_array[i] = textures[i].getSelfPtr();
			return tsDevice_setTextureTable_cTTucATb(self, table.getSelf(), index, ptr_array, (uint)textures.Length, owner);
		}
		public void releaseTextureTable(TextureTable table) {
			tsDevice_releaseTextureTable(self, table.getSelf());
		}
		/// <summary>
		/// beginQuery returns a bool but endQuery returns nothing, so a failed begin is only
		/// visible through this result.
		/// </summary>
		public bool beginQuery(Query query) {
			return tsDevice_beginQuery(self, query.getSelf());
		}
		public void endQuery(Query query) {
			tsDevice_endQuery(self, query.getSelf());
		}
		/// <summary>
		/// offset defaults to 0; the Query and Buffer wrappers must both be non-null.
		/// </summary>
		public bool copyQuery(Query query, Buffer buffer, UInt64 offset = 0) {
			return tsDevice_copyQuery(self, query.getSelf(), buffer.getSelf(), offset);
		}
		/// <summary>
		/// offset and stride both default to 0 and are forwarded as given, along with the query
		/// pointers and their count.
		/// </summary>
		public bool copyQueries(Query[] queries, Buffer buffer, UInt64 offset = 0, UInt64 stride = 0) {
			IntPtr[] ptr_array = new IntPtr[queries.Length];
			for(int i = 0; i < queries.Length; i++) ptr_array[i] = queries[i].getSelfPtr();
			return tsDevice_copyQueries_ccAQBzz(self, ptr_array, (uint)queries.Length, buffer.getSelf(), offset, stride);
		}
		/// <summary>
		/// waitFence and signalFence each pass the fence handle and return the native bool.
		/// </summary>
		public bool waitFence(Fence fence) {
			return tsDevice_waitFence(self, fence.getSelf());
		}
		public bool signalFence(Fence fence) {
			return tsDevice_signalFence(self, fence.getSelf());
		}
		/// <summary>
		/// Hands another device's handle to this one; the argument must be non-null.
		/// </summary>
		public bool execute(Device device) {
			return tsDevice_execute(self, device.getSelf());
		}
		/// <summary>
		/// flip is called with or without a fence. flush, finish and check take nothing but the
		/// device and return a native bool.
		/// </summary>
		public bool flip(Fence fence) {
			return tsDevice_flip_cF(self, fence.getSelf());
		}
		public bool flip() {
			return tsDevice_flip_c(self);
		}
		public bool flush() {
			return tsDevice_flush(self);
		}
		public bool finish() {
			return tsDevice_finish(self);
		}
		public bool check() {
			return tsDevice_check(self);
		}
		/// <summary>
		/// Filled in place by getFeatures through a ref argument. The fields have no StructLayout
		/// attribute, so they use the default sequential layout, and their order and types must
		/// match the native record field for field.
		/// </summary>
		public struct Features {
			/// <summary>
			/// Each bool is marshaled as one byte through MarshalAs I1, not the four-byte default
			/// used for bool fields. Removing the attribute from one field would shift every field
			/// after it.
			/// </summary>
			[MarshalAs(UnmanagedType.I1)] public bool threadAccess;
			[MarshalAs(UnmanagedType.I1)] public bool sparseBuffer;
			[MarshalAs(UnmanagedType.I1)] public bool bufferTable;
			[MarshalAs(UnmanagedType.I1)] public bool sparseTexture;
			[MarshalAs(UnmanagedType.I1)] public bool sparseArrayTexture;
			[MarshalAs(UnmanagedType.I1)] public bool cubeArrayTexture;
			[MarshalAs(UnmanagedType.I1)] public bool textureTable;
			[MarshalAs(UnmanagedType.I1)] public bool baseInstanceIndex;
			[MarshalAs(UnmanagedType.I1)] public bool drawIndirectIndex;
			[MarshalAs(UnmanagedType.I1)] public bool drawIndirectCount;
			[MarshalAs(UnmanagedType.I1)] public bool taskIndirectCount;
			[MarshalAs(UnmanagedType.I1)] public bool vertexStorage;
			[MarshalAs(UnmanagedType.I1)] public bool vertexIndexLayer;
			[MarshalAs(UnmanagedType.I1)] public bool geometryPassthrough;
			[MarshalAs(UnmanagedType.I1)] public bool fragmentBarycentric;
			[MarshalAs(UnmanagedType.I1)] public bool fragmentStencilExport;
			[MarshalAs(UnmanagedType.I1)] public bool dualSourceBlending;
			[MarshalAs(UnmanagedType.I1)] public bool depthRangeOneToOne;
			[MarshalAs(UnmanagedType.I1)] public bool conservativeRaster;
			[MarshalAs(UnmanagedType.I1)] public bool conditionalRendering;
			[MarshalAs(UnmanagedType.I1)] public bool rayTracing;
			[MarshalAs(UnmanagedType.I1)] public bool computeTracing;
			[MarshalAs(UnmanagedType.I1)] public bool fragmentTracing;
			[MarshalAs(UnmanagedType.I1)] public bool indirectTracing;
			/// <summary>
			/// The uint fields placed between runs of bools get the platform's alignment padding in
			/// front of them under sequential layout.
			/// </summary>
			public uint recursionDepth;
			[MarshalAs(UnmanagedType.I1)] public bool subgroupVote;
			[MarshalAs(UnmanagedType.I1)] public bool subgroupMath;
			[MarshalAs(UnmanagedType.I1)] public bool subgroupShuffle;
			public uint subgroupSize;
			public uint minSubgroupSize;
			public uint maxSubgroupSize;
			[MarshalAs(UnmanagedType.I1)] public bool shaderu8;
			[MarshalAs(UnmanagedType.I1)] public bool shaderf16;
			[MarshalAs(UnmanagedType.I1)] public bool shaderu16;
			[MarshalAs(UnmanagedType.I1)] public bool shaderf64;
			[MarshalAs(UnmanagedType.I1)] public bool shaderu64;
			[MarshalAs(UnmanagedType.I1)] public bool atomicGroupf32;
			[MarshalAs(UnmanagedType.I1)] public bool atomicGroupu64;
			[MarshalAs(UnmanagedType.I1)] public bool atomicBufferf32;
			[MarshalAs(UnmanagedType.I1)] public bool atomicBufferu64;
			[MarshalAs(UnmanagedType.I1)] public bool atomicTexturef32;
			[MarshalAs(UnmanagedType.I1)] public bool atomicTextureu32;
			[MarshalAs(UnmanagedType.I1)] public bool atomicTextureu64;
			[MarshalAs(UnmanagedType.I1)] public bool matrix16f16;
			[MarshalAs(UnmanagedType.I1)] public bool matrix16x8x8f16;
			[MarshalAs(UnmanagedType.I1)] public bool matrix16x8x16f16;
			[MarshalAs(UnmanagedType.I1)] public bool matrix16f16f32;
			[MarshalAs(UnmanagedType.I1)] public bool matrix16x8x8f16f32;
			[MarshalAs(UnmanagedType.I1)] public bool matrix16x8x16f16f32;
			public uint uniformAlignment;
			public uint storageAlignment;
			public uint maxTextureSamples;
			public uint maxTexture2DSize;
			public uint maxTexture3DSize;
			public uint maxTextureLayers;
			public uint maxGroupSizeX;
			public uint maxGroupSizeY;
			public uint maxGroupSizeZ;
			public uint maxGroupCountX;
			public uint maxGroupCountY;
			public uint maxGroupCountZ;
			public uint maxTaskCount;
			public uint maxTaskMemory;
			public uint maxTaskMeshes;
			public uint maxMeshMemory;
			public uint maxMeshVertices;
			public uint maxMeshPrimitives;
			public uint maxViewportCount;
			public uint maxClipCullCount;
			/// <summary>
			/// maxUniformSize, maxStorageSize and videoMemory are 64-bit, while the other size
			/// limits and counts are 32-bit uints.
			/// </summary>
			public UInt64 maxUniformSize;
			public UInt64 maxStorageSize;
			public uint groupMemory;
			public UInt64 videoMemory;
			public uint vendorID;
			public uint deviceID;
			public uint pciBusID;
			public uint pciDomainID;
			public uint pciDeviceID;
			/// <summary>
			/// Produces one "name: value" line per field in declaration order; bools print as True
			/// or False.
			/// </summary>
			public override string ToString() {
				string ret = "";
				ret += string.Format("threadAccess: {0}\n", threadAccess);
				ret += string.Format("sparseBuffer: {0}\n", sparseBuffer);
				ret += string.Format("bufferTable: {0}\n", bufferTable);
				ret += string.Format("sparseTexture: {0}\n", sparseTexture);
				ret += string.Format("sparseArrayTexture: {0}\n", sparseArrayTexture);
				ret += string.Format("cubeArrayTexture: {0}\n", cubeArrayTexture);
				ret += string.Format("textureTable: {0}\n", textureTable);
				ret += string.Format("baseInstanceIndex: {0}\n", baseInstanceIndex);
				ret += string.Format("drawIndirectIndex: {0}\n", drawIndirectIndex);
				ret += string.Format("drawIndirectCount: {0}\n", drawIndirectCount);
				ret += string.Format("taskIndirectCount: {0}\n", taskIndirectCount);
				ret += string.Format("vertexStorage: {0}\n", vertexStorage);
				ret += string.Format("vertexIndexLayer: {0}\n", vertexIndexLayer);
				ret += string.Format("geometryPassthrough: {0}\n", geometryPassthrough);
				ret += string.Format("fragmentBarycentric: {0}\n", fragmentBarycentric);
				ret += string.Format("fragmentStencilExport: {0}\n", fragmentStencilExport);
				ret += string.Format("dualSourceBlending: {0}\n", dualSourceBlending);
				ret += string.Format("depthRangeOneToOne: {0}\n", depthRangeOneToOne);
				ret += string.Format("conservativeRaster: {0}\n", conservativeRaster);
				ret += string.Format("conditionalRendering: {0}\n", conditionalRendering);
				ret += string.Format("rayTracing: {0}\n", rayTracing);
				ret += string.Format("computeTracing: {0}\n", computeTracing);
				ret += string.Format("fragmentTracing: {0}\n", fragmentTracing);
				ret += string.Format("indirectTracing: {0}\n", indirectTracing);
				ret += string.Format("recursionDepth: {0}\n", recursionDepth);
				ret += string.Format("subgroupVote: {0}\n", subgroupVote);
				ret += string.Format("subgroupMath: {0}\n", subgroupMath);
				ret += string.Format("subgroupShuffle: {0}\n", subgroupShuffle);
				ret += string.Format("subgroupSize: {0}\n", subgroupSize);
				ret += string.Format("minSubgroupSize: {0}\n", minSubgroupSize);
				ret += string.Format("maxSubgroupSize: {0}\n", maxSubgroupSize);
				ret += string.Format("shaderu8: {0}\n", shaderu8);
				ret += string.Format("shaderf16: {0}\n", shaderf16);
				ret += string.Format("shaderu16: {0}\n", shaderu16);
				ret += string.Format("shaderf64: {0}\n", shaderf64);
				ret += string.Format("shaderu64: {0}\n", shaderu64);
				ret += string.Format("atomicGroupf32: {0}\n", atomicGroupf32);
				ret += string.Format("atomicGroupu64: {0}\n", atomicGroupu64);
				ret += string.Format("atomicBufferf32: {0}\n", atomicBufferf32);
				ret += string.Format("atomicBufferu64: {0}\n", atomicBufferu64);
				ret += string.Format("atomicTexturef32: {0}\n", atomicTexturef32);
				ret += string.Format("atomicTextureu32: {0}\n", atomicTextureu32);
				ret += string.Format("atomicTextureu64: {0}\n", atomicTextureu64);
				ret += string.Format("matrix16f16: {0}\n", matrix16f16);
				ret += string.Format("matrix16x8x8f16: {0}\n", matrix16x8x8f16);
				ret += string.Format("matrix16x8x16f16: {0}\n", matrix16x8x16f16);
				ret += string.Format("matrix16f16f32: {0}\n", matrix16f16f32);
				ret += string.Format("matrix16x8x8f16f32: {0}\n", matrix16x8x8f16f32);
				ret += string.Format("matrix16x8x16f16f32: {0}\n", matrix16x8x16f16f32);
				ret += string.Format("uniformAlignment: {0}\n", uniformAlignment);
				ret += string.Format("storageAlignment: {0}\n", storageAlignment);
				ret += string.Format("maxTextureSamples: {0}\n", maxTextureSamples);
				ret += string.Format("maxTexture2DSize: {0}\n", maxTexture2DSize);
				ret += string.Format("maxTexture3DSize: {0}\n", maxTexture3DSize);
				ret += string.Format("maxTextureLayers: {0}\n", maxTextureLayers);
				ret += string.Format("maxGroupSizeX: {0}\n", maxGroupSizeX);
				ret += string.Format("maxGroupSizeY: {0}\n", maxGroupSizeY);
				ret += string.Format("maxGroupSizeZ: {0}\n", maxGroupSizeZ);
				ret += string.Format("maxGroupCountX: {0}\n", maxGroupCountX);
				ret += string.Format("maxGroupCountY: {0}\n", maxGroupCountY);
				ret += string.Format("maxGroupCountZ: {0}\n", maxGroupCountZ);
				ret += string.Format("maxTaskCount: {0}\n", maxTaskCount);
				ret += string.Format("maxTaskMemory: {0}\n", maxTaskMemory);
				ret += string.Format("maxTaskMeshes: {0}\n", maxTaskMeshes);
				ret += string.Format("maxMeshMemory: {0}\n", maxMeshMemory);
				ret += string.Format("maxMeshVertices: {0}\n", maxMeshVertices);
				ret += string.Format("maxMeshPrimitives: {0}\n", maxMeshPrimitives);
				ret += string.Format("maxViewportCount: {0}\n", maxViewportCount);
				ret += string.Format("maxClipCullCount: {0}\n", maxClipCullCount);
				ret += string.Format("maxUniformSize: {0}\n", maxUniformSize);
				ret += string.Format("maxStorageSize: {0}\n", maxStorageSize);
				ret += string.Format("groupMemory: {0}\n", groupMemory);
				ret += string.Format("videoMemory: {0}\n", videoMemory);
				// The ID fields are printed in lowercase hexadecimal with a 0x prefix: a vendorID
				// of 255 prints as "vendorID: 0xff".
				ret += string.Format("vendorID: 0x{0:x}\n", vendorID);
				ret += string.Format("deviceID: 0x{0:x}\n", deviceID);
				ret += string.Format("pciBusID: 0x{0:x}\n", pciBusID);
				ret += string.Format("pciDomainID: 0x{0:x}\n", pciDomainID);
				// The last line has no trailing newline, so the returned string does not end in
				// \n.
				ret += string.Format("pciDeviceID: 0x{0:x}", pciDeviceID);
				return ret;
			}
		}
		/// <summary>
		/// Declared next to the struct it fills; like the other imports it binds to an explicit
		/// entry point in the same native library.
		/// </summary>
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_getFeatures_DF")] static extern void tsDevice_getFeatures_DF(HandleRef self, ref Features features);
		/// <summary>
		/// Starts from a zero-initialized record, lets the native call fill it through ref, and
		/// returns that copy. Each call crosses into native code again.
		/// </summary>
		public Features getFeatures() {
			Features ret = new Features();
			tsDevice_getFeatures_DF(self, ref ret);
			return ret;
		}
		/// <summary>
		/// Makes five native queries per call. Owner appears twice: first the native isOwnerPtr
		/// result, then the cached owner field. The x8 format pads to at least eight hex digits, so
		/// 0x1a2b prints as 0x00001a2b, and wider pointers print more digits.
		/// </summary>
		public override string ToString() {
			return "Ixtevio.Device: " + "Valid: " + isValidPtr() + "; " + "Owner: " + isOwnerPtr() + "; " + "Const: " + isConstPtr() + "; " + "Count: " + getCountPtr() + "; " + "Internal: 0x" + getInternalPtr().ToString("x8") + "; " + "Self: 0x" + self.Handle.ToString("x8") + "; " + "Owner: " + owner;
		}
		/// <summary>
		/// Lets callers write if (device). A null reference gives false without any native call,
		/// and otherwise the native validity check decides. The null test compares references,
		/// since Device defines no == operator.
		/// </summary>
		public static implicit operator bool(Device ptr) {
			return (ptr != null) && tsDevice_isValidPtr(ptr.getSelf());
		}
		/// <summary>
		/// The entry points below all use explicit names and default marshaling. bool parameters
		/// and returns carry no MarshalAs, so they use the default four-byte BOOL conversion,
		/// unlike the Features fields, and string parameters use the platform's default string
		/// marshaling.
		/// </summary>
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_new")] static extern IntPtr tsDevice_new();
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_new_C")] static extern IntPtr tsDevice_new_C(HandleRef context);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_new_S")] static extern IntPtr tsDevice_new_S(HandleRef surface);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_new_W")] static extern IntPtr tsDevice_new_W(HandleRef window);
		/// <summary>
		/// Called only from the finalizer, and only when owner is true.
		/// </summary>
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_delete")] static extern void tsDevice_delete(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_equalPtr")] static extern bool tsDevice_equalPtr(HandleRef self, HandleRef ptr);
		/// <summary>
		/// copyPtr serves the copy constructor, which then sets owner to true. clonePtr serves
		/// clonePtr(), whose result has its ownership read back from the native side.
		/// </summary>
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_copyPtr")] static extern IntPtr tsDevice_copyPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_clonePtr")] static extern IntPtr tsDevice_clonePtr(HandleRef self);
		/// <summary>
		/// The pointer-management calls below take only the device handle. Aside from the three
		/// constructors that read their results (copyPtr, clonePtr and isOwnerPtr), none of them
		/// touches the managed owner field.
		/// </summary>
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_clearPtr")] static extern void tsDevice_clearPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_destroyPtr")] static extern void tsDevice_destroyPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_acquirePtr")] static extern void tsDevice_acquirePtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_unacquirePtr")] static extern void tsDevice_unacquirePtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_isValidPtr")] static extern bool tsDevice_isValidPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_isOwnerPtr")] static extern bool tsDevice_isOwnerPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_isConstPtr")] static extern bool tsDevice_isConstPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_getCountPtr")] static extern uint tsDevice_getCountPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_getInternalPtr")] static extern IntPtr tsDevice_getInternalPtr(HandleRef self);
		/// <summary>
		/// The native return value is marshaled directly as the Platform enum.
		/// </summary>
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_getPlatform")] static extern Platform tsDevice_getPlatform(HandleRef self);
		/// <summary>
		/// Each of these returns a raw character pointer; the public methods decode it with
		/// Base.getCString or Base.getString.
		/// </summary>
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_getPlatformName")] static extern IntPtr tsDevice_getPlatformName(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_getIndex")] static extern uint tsDevice_getIndex(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_getName")] static extern IntPtr tsDevice_getName(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_getVendor")] static extern IntPtr tsDevice_getVendor(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_getVersion")] static extern IntPtr tsDevice_getVersion(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_hasQuery")] static extern bool tsDevice_hasQuery(HandleRef self, Query.Type type);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_hasShader")] static extern bool tsDevice_hasShader(HandleRef self, Shader.Type type);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_hasTarget")] static extern bool tsDevice_hasTarget(HandleRef self, Format format);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_hasTexture")] static extern bool tsDevice_hasTexture(HandleRef self, Format format);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_hasSurface")] static extern bool tsDevice_hasSurface(HandleRef self, Format format);
		/// <summary>
		/// Device creators return raw pointers that the public methods wrap through the IntPtr
		/// constructor.
		/// </summary>
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_createDevice")] static extern IntPtr tsDevice_createDevice(HandleRef self, uint index, uint frames);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_createCommandDevice")] static extern IntPtr tsDevice_createCommandDevice(HandleRef self, uint frames);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_createComputeDevice")] static extern IntPtr tsDevice_createComputeDevice(HandleRef self, uint frames);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_createCopyDevice")] static extern IntPtr tsDevice_createCopyDevice(HandleRef self, uint frames);
		/// <summary>
		/// From here on, each creator returns an IntPtr that the public method wraps in the
		/// matching wrapper type.
		/// </summary>
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_createQuery_c")] static extern IntPtr tsDevice_createQuery_c(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_createQuery_cQT")] static extern IntPtr tsDevice_createQuery_cQT(HandleRef self, Query.Type type);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_createFence_c")] static extern IntPtr tsDevice_createFence_c(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_createFence_cF")] static extern IntPtr tsDevice_createFence_cF(HandleRef self, HandleRef shared);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_createFence_cFF")] static extern IntPtr tsDevice_createFence_cFF(HandleRef self, Fence.Flags flags);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_createBuffer_c")] static extern IntPtr tsDevice_createBuffer_c(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_createBuffer_cB")] static extern IntPtr tsDevice_createBuffer_cB(HandleRef self, HandleRef shared);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_createBuffer_cBFzF")] static extern IntPtr tsDevice_createBuffer_cBFzF(HandleRef self, Buffer.Flags flags, UInt64 size, Format format);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_createBuffer_cBFpzF")] static extern IntPtr tsDevice_createBuffer_cBFpzF(HandleRef self, Buffer.Flags flags, IntPtr src, UInt64 size, Format format);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_createSampler_c")] static extern IntPtr tsDevice_createSampler_c(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_createSampler_ccS")] static extern IntPtr tsDevice_createSampler_ccS(HandleRef self, HandleRef sampler);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_createSampler_cSFSWMu")] static extern IntPtr tsDevice_createSampler_cSFSWMu(HandleRef self, Sampler.Filter filter, Sampler.WrapMode mode, uint anisotropy);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_createTexture_c")] static extern IntPtr tsDevice_createTexture_c(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_createTexture_cT")] static extern IntPtr tsDevice_createTexture_cT(HandleRef self, HandleRef shared);
		/// <summary>
		/// in Size is marshaled as a pointer to the caller's struct. The same holds for every in
		/// Origin, Slice and Region parameter below.
		/// </summary>
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_createTexture_cTTFcSuTF")] static extern IntPtr tsDevice_createTexture_cTTFcSuTF(HandleRef self, Texture.Type type, Format format, in Size size, uint layers, Texture.Flags flags);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_createTexture_cTTFcSTF")] static extern IntPtr tsDevice_createTexture_cTTFcSTF(HandleRef self, Texture.Type type, Format format, in Size size, Texture.Flags flags);
		/// <summary>
		/// ref IntPtr async lets the native side read and write the local pointer copy that the
		/// public method passes in.
		/// </summary>
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_createTexture_ccITFA")] static extern IntPtr tsDevice_createTexture_ccITFA(HandleRef self, HandleRef image, Texture.Flags flags, ref IntPtr async);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_createTexture2D_cFuTF")] static extern IntPtr tsDevice_createTexture2D_cFuTF(HandleRef self, Format format, uint size, Texture.Flags flags);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_createTexture3D_cFuTF")] static extern IntPtr tsDevice_createTexture3D_cFuTF(HandleRef self, Format format, uint size, Texture.Flags flags);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_createTextureCube_cFuTF")] static extern IntPtr tsDevice_createTextureCube_cFuTF(HandleRef self, Format format, uint size, Texture.Flags flags);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_createTexture2D_cFuuTF")] static extern IntPtr tsDevice_createTexture2D_cFuuTF(HandleRef self, Format format, uint width, uint height, Texture.Flags flags);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_createTexture3D_cFuuuTF")] static extern IntPtr tsDevice_createTexture3D_cFuuuTF(HandleRef self, Format format, uint width, uint height, uint depth, Texture.Flags flags);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_createTexture2D_cFuuuTF")] static extern IntPtr tsDevice_createTexture2D_cFuuuTF(HandleRef self, Format format, uint width, uint height, uint layers, Texture.Flags flags);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_createTextureCube_cFuuTF")] static extern IntPtr tsDevice_createTextureCube_cFuuTF(HandleRef self, Format format, uint size, uint layers, Texture.Flags flags);
		/// <summary>
		/// The path is a managed string here; the two overloads that follow take wrapper handles
		/// instead.
		/// </summary>
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_loadTexture_csTFIFuA")] static extern IntPtr tsDevice_loadTexture_csTFIFuA(HandleRef self, string name, Texture.Flags flags, Image.Flags image_flags, uint offset, ref IntPtr async);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_loadTexture_ccSTFIFuA")] static extern IntPtr tsDevice_loadTexture_ccSTFIFuA(HandleRef self, HandleRef name, Texture.Flags flags, Image.Flags image_flags, uint offset, ref IntPtr async);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_loadTexture_cStTFIFuA")] static extern IntPtr tsDevice_loadTexture_cStTFIFuA(HandleRef self, HandleRef stream, Texture.Flags flags, Image.Flags image_flags, uint offset, ref IntPtr async);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_createTracing_c")] static extern IntPtr tsDevice_createTracing_c(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_createTracing_ccT")] static extern IntPtr tsDevice_createTracing_ccT(HandleRef self, HandleRef tracing);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_createTracing_cuBzTF")] static extern IntPtr tsDevice_createTracing_cuBzTF(HandleRef self, uint num_instances, HandleRef instance_buffer, UInt64 instance_offset, Tracing.Flags flags);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_createTracing_cuFzuFTF")] static extern IntPtr tsDevice_createTracing_cuFzuFTF(HandleRef self, uint num_vertices, Format vertex_format, UInt64 vertex_stride, uint num_indices, Format index_format, Tracing.Flags flags);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_createTracing_cuzBzTF")] static extern IntPtr tsDevice_createTracing_cuzBzTF(HandleRef self, uint num_bounds, UInt64 bound_stride, HandleRef bound_buffer, UInt64 bound_offset, Tracing.Flags flags);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_createBufferTable_c")] static extern IntPtr tsDevice_createBufferTable_c(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_createBufferTable_cu")] static extern IntPtr tsDevice_createBufferTable_cu(HandleRef self, uint size);
		/// <summary>
		/// IntPtr arrays are passed together with an explicit element count. This buffers_size
		/// pairing repeats for every array-taking import.
		/// </summary>
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_createBufferTable_ccABb")] static extern IntPtr tsDevice_createBufferTable_ccABb(HandleRef self, IntPtr[] buffers, uint buffers_size, bool owner);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_createTextureTable_c")] static extern IntPtr tsDevice_createTextureTable_c(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_createTextureTable_cTTu")] static extern IntPtr tsDevice_createTextureTable_cTTu(HandleRef self, Texture.Type type, uint size);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_createTextureTable_ccATb")] static extern IntPtr tsDevice_createTextureTable_ccATb(HandleRef self, IntPtr[] textures, uint textures_size, bool owner);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_createShader_c")] static extern IntPtr tsDevice_createShader_c(HandleRef self);
		/// <summary>
		/// The last string parameter already holds the result of string.Format, since the public
		/// method formats before calling.
		/// </summary>
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_loadShader_cSTss")] static extern IntPtr tsDevice_loadShader_cSTss(HandleRef self, Shader.Type type, string name, string format);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_loadShaderGLSL_cSTss")] static extern IntPtr tsDevice_loadShaderGLSL_cSTss(HandleRef self, Shader.Type type, string name, string format);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_loadShader_cSTscS")] static extern IntPtr tsDevice_loadShader_cSTscS(HandleRef self, Shader.Type type, string name, HandleRef macros);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_loadShaderGLSL_cSTscS")] static extern IntPtr tsDevice_loadShaderGLSL_cSTscS(HandleRef self, Shader.Type type, string name, HandleRef macros);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_loadShaderSPIRV")] static extern IntPtr tsDevice_loadShaderSPIRV(HandleRef self, Shader.Type type, string name);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_createShader_cSTss")] static extern IntPtr tsDevice_createShader_cSTss(HandleRef self, Shader.Type type, string src, string format);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_createShaderGLSL_cSTss")] static extern IntPtr tsDevice_createShaderGLSL_cSTss(HandleRef self, Shader.Type type, string src, string format);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_createShader_cSTscS")] static extern IntPtr tsDevice_createShader_cSTscS(HandleRef self, Shader.Type type, string src, HandleRef macros);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_createShaderGLSL_cSTscS")] static extern IntPtr tsDevice_createShaderGLSL_cSTscS(HandleRef self, Shader.Type type, string src, HandleRef macros);
		/// <summary>
		/// data_size is the array's element count in uint words.
		/// </summary>
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_createShaderSPIRV")] static extern IntPtr tsDevice_createShaderSPIRV(HandleRef self, Shader.Type type, uint[] data, uint data_size);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_createKernel_c")] static extern IntPtr tsDevice_createKernel_c(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_createKernel_ccK")] static extern IntPtr tsDevice_createKernel_ccK(HandleRef self, HandleRef kernel);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_releaseKernel")] static extern void tsDevice_releaseKernel(HandleRef self, HandleRef kernel);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_createPipeline_c")] static extern IntPtr tsDevice_createPipeline_c(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_createPipeline_ccP")] static extern IntPtr tsDevice_createPipeline_ccP(HandleRef self, HandleRef pipeline);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_releasePipeline")] static extern void tsDevice_releasePipeline(HandleRef self, HandleRef pipeline);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_createTraversal_c")] static extern IntPtr tsDevice_createTraversal_c(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_createTraversal_ccT")] static extern IntPtr tsDevice_createTraversal_ccT(HandleRef self, HandleRef traversal);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_releaseTraversal")] static extern void tsDevice_releaseTraversal(HandleRef self, HandleRef traversal);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_createTarget_c")] static extern IntPtr tsDevice_createTarget_c(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_createTarget_cS")] static extern IntPtr tsDevice_createTarget_cS(HandleRef self, HandleRef surface);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_createTarget_cW")] static extern IntPtr tsDevice_createTarget_cW(HandleRef self, HandleRef window);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_createCompute")] static extern IntPtr tsDevice_createCompute(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_createCommand_c")] static extern IntPtr tsDevice_createCommand_c(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_createCommand_cT")] static extern IntPtr tsDevice_createCommand_cT(HandleRef self, HandleRef target);
		/// <summary>
		/// The setBuffer, getBuffer and clearBuffer imports differ only in which of offset, pointer
		/// and size they take, matching their public overloads one to one.
		/// </summary>
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_setBuffer_cBzpz")] static extern bool tsDevice_setBuffer_cBzpz(HandleRef self, HandleRef buffer, UInt64 offset, IntPtr src, UInt64 size);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_setBuffer_cBpz")] static extern bool tsDevice_setBuffer_cBpz(HandleRef self, HandleRef buffer, IntPtr src, UInt64 size);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_setBuffer_cBp")] static extern bool tsDevice_setBuffer_cBp(HandleRef self, HandleRef buffer, IntPtr src);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_getBuffer_cBzprz")] static extern bool tsDevice_getBuffer_cBzprz(HandleRef self, HandleRef buffer, UInt64 offset, IntPtr dest, UInt64 size);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_getBuffer_cBprz")] static extern bool tsDevice_getBuffer_cBprz(HandleRef self, HandleRef buffer, IntPtr dest, UInt64 size);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_getBuffer_cBpr")] static extern bool tsDevice_getBuffer_cBpr(HandleRef self, HandleRef buffer, IntPtr dest);
		/// <summary>
		/// Returns a raw pointer; unmapBuffer is the matching call.
		/// </summary>
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_mapBuffer_cBzz")] static extern IntPtr tsDevice_mapBuffer_cBzz(HandleRef self, HandleRef buffer, UInt64 offset, UInt64 size);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_mapBuffer_cBz")] static extern IntPtr tsDevice_mapBuffer_cBz(HandleRef self, HandleRef buffer, UInt64 size);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_mapBuffer_cB")] static extern IntPtr tsDevice_mapBuffer_cB(HandleRef self, HandleRef buffer);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_unmapBuffer")] static extern bool tsDevice_unmapBuffer(HandleRef self, HandleRef buffer);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_copyBuffer_cBzBzz")] static extern bool tsDevice_copyBuffer_cBzBzz(HandleRef self, HandleRef buffer, UInt64 dest_offset, HandleRef src, UInt64 src_offset, UInt64 size);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_copyBuffer_cBzBz")] static extern bool tsDevice_copyBuffer_cBzBz(HandleRef self, HandleRef buffer, UInt64 dest_offset, HandleRef src, UInt64 size);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_copyBuffer_cBBz")] static extern bool tsDevice_copyBuffer_cBBz(HandleRef self, HandleRef buffer, HandleRef src, UInt64 size);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_copyBuffer_cBB")] static extern bool tsDevice_copyBuffer_cBB(HandleRef self, HandleRef buffer, HandleRef src);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_clearBuffer_cBFzpz")] static extern bool tsDevice_clearBuffer_cBFzpz(HandleRef self, HandleRef buffer, Format format, UInt64 offset, IntPtr src, UInt64 size);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_clearBuffer_cBFpz")] static extern bool tsDevice_clearBuffer_cBFpz(HandleRef self, HandleRef buffer, Format format, IntPtr src, UInt64 size);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_clearBuffer_cBFp")] static extern bool tsDevice_clearBuffer_cBFp(HandleRef self, HandleRef buffer, Format format, IntPtr src);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_clearBuffer_cB")] static extern bool tsDevice_clearBuffer_cB(HandleRef self, HandleRef buffer);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_flushBuffer")] static extern bool tsDevice_flushBuffer(HandleRef self, HandleRef buffer, Buffer.Flags flags);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_flushBuffers_ccABBF")] static extern bool tsDevice_flushBuffers_ccABBF(HandleRef self, IntPtr[] buffers, uint buffers_size, Buffer.Flags flags);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_releaseBuffer")] static extern void tsDevice_releaseBuffer(HandleRef self, HandleRef buffer);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_releaseSampler")] static extern void tsDevice_releaseSampler(HandleRef self, HandleRef sampler);
		/// <summary>
		/// Texture transfer imports take Origin, Slice and Region through in, so each is passed as
		/// a pointer to the caller's struct.
		/// </summary>
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_setTexture_cTcOcScIcS")] static extern bool tsDevice_setTexture_cTcOcScIcS(HandleRef self, HandleRef texture, in Origin dest_origin, in Slice dest_slice, HandleRef image, in Slice src_slice);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_setTexture_cTcOcI")] static extern bool tsDevice_setTexture_cTcOcI(HandleRef self, HandleRef texture, in Origin dest_origin, HandleRef image);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_setTexture_cTcScI")] static extern bool tsDevice_setTexture_cTcScI(HandleRef self, HandleRef texture, in Slice dest_slice, HandleRef image);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_setTexture_cTcI")] static extern bool tsDevice_setTexture_cTcI(HandleRef self, HandleRef texture, HandleRef image);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_getTexture_cTcSIcS")] static extern bool tsDevice_getTexture_cTcSIcS(HandleRef self, HandleRef texture, in Slice src_slice, HandleRef image, in Slice dest_slice);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_getTexture_cTIcS")] static extern bool tsDevice_getTexture_cTIcS(HandleRef self, HandleRef texture, HandleRef image, in Slice dest_slice);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_getTexture_cTI")] static extern bool tsDevice_getTexture_cTI(HandleRef self, HandleRef texture, HandleRef image);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_copyTexture_cTcOcSTcRcS")] static extern bool tsDevice_copyTexture_cTcOcSTcRcS(HandleRef self, HandleRef texture, in Origin dest_origin, in Slice dest_slice, HandleRef src, in Region src_region, in Slice src_slice);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_copyTexture_cTcOTcR")] static extern bool tsDevice_copyTexture_cTcOTcR(HandleRef self, HandleRef texture, in Origin dest_origin, HandleRef src, in Region src_region);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_copyTexture_cTcSTcS")] static extern bool tsDevice_copyTexture_cTcSTcS(HandleRef self, HandleRef texture, in Slice dest_slice, HandleRef src, in Slice src_slice);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_copyTexture_cTT")] static extern bool tsDevice_copyTexture_cTT(HandleRef self, HandleRef texture, HandleRef src);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_clearTexture_cTcRcSp")] static extern bool tsDevice_clearTexture_cTcRcSp(HandleRef self, HandleRef texture, in Region region, in Slice slice, IntPtr src);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_clearTexture_cTcRp")] static extern bool tsDevice_clearTexture_cTcRp(HandleRef self, HandleRef texture, in Region region, IntPtr src);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_clearTexture_cTcSp")] static extern bool tsDevice_clearTexture_cTcSp(HandleRef self, HandleRef texture, in Slice slice, IntPtr src);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_clearTexture_cTp")] static extern bool tsDevice_clearTexture_cTp(HandleRef self, HandleRef texture, IntPtr src);
		/// <summary>
		/// Region[] and Slice[] are passed as arrays of structs, with their counts supplied
		/// separately.
		/// </summary>
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_bindTexture_cTcRucSubF")] static extern bool tsDevice_bindTexture_cTcRucSubF(HandleRef self, HandleRef texture, Region[] regions, uint num_regions, Slice[] slices, uint num_slices, bool commit, HandleRef fence);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_bindTexture_cTcRucSub")] static extern bool tsDevice_bindTexture_cTcRucSub(HandleRef self, HandleRef texture, Region[] regions, uint num_regions, Slice[] slices, uint num_slices, bool commit);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_bindTexture_cTcRcSbF")] static extern bool tsDevice_bindTexture_cTcRcSbF(HandleRef self, HandleRef texture, in Region region, in Slice slice, bool commit, HandleRef fence);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_bindTexture_cTcRcSb")] static extern bool tsDevice_bindTexture_cTcRcSb(HandleRef self, HandleRef texture, in Region region, in Slice slice, bool commit);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_createMipmaps_cTcS")] static extern bool tsDevice_createMipmaps_cTcS(HandleRef self, HandleRef texture, in Slice slice);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_createMipmaps_cT")] static extern bool tsDevice_createMipmaps_cT(HandleRef self, HandleRef texture);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_flushTexture_cTTF")] static extern bool tsDevice_flushTexture_cTTF(HandleRef self, HandleRef texture, Texture.Flags flags);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_flushTexture_cTcSTF")] static extern bool tsDevice_flushTexture_cTcSTF(HandleRef self, HandleRef texture, in Slice slice, Texture.Flags flags);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_flushTextures_ccATTF")] static extern bool tsDevice_flushTextures_ccATTF(HandleRef self, IntPtr[] textures, uint textures_size, Texture.Flags flags);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_releaseTexture")] static extern void tsDevice_releaseTexture(HandleRef self, HandleRef texture);
		/// <summary>
		/// Tracing.Instance[] is passed with its length as num_instances.
		/// </summary>
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_setTracing")] static extern bool tsDevice_setTracing(HandleRef self, HandleRef tracing, Tracing.Instance[] instances, uint num_instances);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_buildTracing_cTBTF")] static extern bool tsDevice_buildTracing_cTBTF(HandleRef self, HandleRef tracing, HandleRef buffer, Tracing.Flags flags);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_buildTracing_cTBzTF")] static extern bool tsDevice_buildTracing_cTBzTF(HandleRef self, HandleRef tracing, HandleRef buffer, UInt64 offset, Tracing.Flags flags);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_buildTracings_ccATBTF")] static extern bool tsDevice_buildTracings_ccATBTF(HandleRef self, IntPtr[] tracings, uint tracings_size, HandleRef buffer, Tracing.Flags flags);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_buildTracings_ccATBzTF")] static extern bool tsDevice_buildTracings_ccATBzTF(HandleRef self, IntPtr[] tracings, uint tracings_size, HandleRef buffer, UInt64 offset, Tracing.Flags flags);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_copyTracing")] static extern bool tsDevice_copyTracing(HandleRef self, HandleRef tracing, HandleRef buffer, UInt64 offset);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_copyTracings")] static extern bool tsDevice_copyTracings(HandleRef self, IntPtr[] tracings, uint tracings_size, HandleRef buffer, UInt64 offset, UInt64 stride);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_flushTracing")] static extern bool tsDevice_flushTracing(HandleRef self, HandleRef tracing);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_flushTracings")] static extern bool tsDevice_flushTracings(HandleRef self, IntPtr[] tracings, uint tracings_size);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_releaseTracing")] static extern void tsDevice_releaseTracing(HandleRef self, HandleRef tracing);
		/// <summary>
		/// The owner flags for table entries go to the native side as plain bool parameters.
		/// </summary>
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_setBufferTable_cBTuBb")] static extern bool tsDevice_setBufferTable_cBTuBb(HandleRef self, HandleRef table, uint index, HandleRef buffer, bool owner);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_setBufferTable_cBTucABb")] static extern bool tsDevice_setBufferTable_cBTucABb(HandleRef self, HandleRef table, uint index, IntPtr[] buffers, uint buffers_size, bool owner);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_releaseBufferTable")] static extern void tsDevice_releaseBufferTable(HandleRef self, HandleRef table);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_setTextureTable_cTTuTb")] static extern bool tsDevice_setTextureTable_cTTuTb(HandleRef self, HandleRef table, uint index, HandleRef texture, bool owner);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_setTextureTable_cTTucATb")] static extern bool tsDevice_setTextureTable_cTTucATb(HandleRef self, HandleRef table, uint index, IntPtr[] textures, uint textures_size, bool owner);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_releaseTextureTable")] static extern void tsDevice_releaseTextureTable(HandleRef self, HandleRef table);
		/// <summary>
		/// Query and synchronization imports take only handles and return a bool, except endQuery,
		/// which returns nothing.
		/// </summary>
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_beginQuery")] static extern bool tsDevice_beginQuery(HandleRef self, HandleRef query);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_endQuery")] static extern void tsDevice_endQuery(HandleRef self, HandleRef query);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_copyQuery")] static extern bool tsDevice_copyQuery(HandleRef self, HandleRef query, HandleRef buffer, UInt64 offset);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_copyQueries_ccAQBzz")] static extern bool tsDevice_copyQueries_ccAQBzz(HandleRef self, IntPtr[] queries, uint queries_size, HandleRef buffer, UInt64 offset, UInt64 stride);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_waitFence")] static extern bool tsDevice_waitFence(HandleRef self, HandleRef fence);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_signalFence")] static extern bool tsDevice_signalFence(HandleRef self, HandleRef fence);
		/// <summary>
		/// execute receives a second device handle from the public method.
		/// </summary>
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_execute")] static extern bool tsDevice_execute(HandleRef self, HandleRef device);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_flip_cF")] static extern bool tsDevice_flip_cF(HandleRef self, HandleRef fence);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_flip_c")] static extern bool tsDevice_flip_c(HandleRef self);
		/// <summary>
		/// flush, finish and check take only the device handle.
		/// </summary>
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_flush")] static extern bool tsDevice_flush(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_finish")] static extern bool tsDevice_finish(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsDevice_check")] static extern bool tsDevice_check(HandleRef self);
		/// <summary>
		/// The device's native handle, set only in constructors and protected so that derived
		/// wrappers can use it. getSelf and getSelfPtr expose it to other wrappers.
		/// </summary>
		protected HandleRef self;
		/// <summary>
		/// Cached at construction and never updated afterwards. The finalizer reads it to decide
		/// whether to call delete, and ToString prints it after the native isOwnerPtr result.
		/// </summary>
		protected bool owner;
	}
}
