/*
 * Wraps a native image object behind a managed class. Most public methods forward to a P/Invoke
 * entry point that takes the object's handle as its first argument. The handle sits in a HandleRef
 * tied to this wrapper, which keeps the wrapper reachable while each native call runs.
 * Constructors create or copy a native object and mark the wrapper as its owner, while the IntPtr
 * constructor adopts a pointer returned by native operations and asks the native side whether it
 * is owned; the finalizer deletes the native object only when that flag is set. Operations that
 * produce another image return a fresh wrapper around the returned pointer, and optional Async
 * arguments become raw pointers, with zero standing for none.
 */
namespace Ixtevio {
	/// <summary>
	/// Sealed and declared without partial, so every member of the class appears below. Its state
	/// is just the handle and the ownership flag; all image data and metadata live on the native
	/// side and are read through the externs on each call.
	/// </summary>
	public sealed class Image {
		
		/// <summary>
		/// Pairs the native pointer with this wrapper. Passing the HandleRef, rather than a bare
		/// IntPtr, to an extern keeps the wrapper from being collected or finalized until the call
		/// returns, so the finalizer cannot delete the object in the middle of a native operation.
		/// </summary>
		private System.Runtime.InteropServices.HandleRef self;
		/// <summary>
		/// Decides whether the finalizer deletes the native object. Constructors that create or
		/// copy set it to true, and the adopting constructor takes it from the native owner query.
		/// Nothing assigns it afterwards, so later acquirePtr or unacquirePtr calls do not change
		/// what the finalizer does.
		/// </summary>
		private bool owner;
		
		/// <summary>
		/// Every extern in the class names this same macOS arm64 dynamic library, which the runtime
		/// resolves on the first call. Where it cannot be found, that first call throws
		/// DllNotFoundException. Without MarshalAs attributes, the bool results here and below use
		/// the default 4-byte Boolean marshalling.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] static extern System.IntPtr tsImage_new();
		/// <summary>
		/// Managed string arguments here and in the other string-taking externs go through default
		/// DllImport string marshalling, which hands the native side a temporary null-terminated
		/// copy that lasts only for the call.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] static extern System.IntPtr tsImage_new_sIFu(string name, Image.Flags flags, uint offset);
		/// <summary>
		/// The stream travels as its own HandleRef, so the Stream wrapper also stays alive for the
		/// length of the call.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] static extern System.IntPtr tsImage_new_StIFu(System.Runtime.InteropServices.HandleRef stream, Image.Flags flags, uint offset);
		/// <summary>
		/// Size is passed with in, so the native function receives a pointer to the caller's struct
		/// rather than the struct's fields on the argument list. Its layout has to match the native
		/// declaration.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] static extern System.IntPtr tsImage_new_ITFcSIF(Image.Type type, Format format, in Size size, Image.Flags flags);
		/// <summary>
		/// Same as the overload above, with an added layer count placed between size and flags.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] static extern System.IntPtr tsImage_new_ITFcSuIF(Image.Type type, Format format, in Size size, uint layers, Image.Flags flags);
		
		/// <summary>
		/// Called only from the finalizer, and only for wrappers whose owner flag is true.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] static extern void tsImage_delete(System.Runtime.InteropServices.HandleRef self);
		
		/// <summary>
		/// This block is the pointer-management layer. Its results are exposed unchanged by the
		/// *Ptr wrapper methods further down.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] static extern bool tsImage_equalPtr(System.Runtime.InteropServices.HandleRef self, System.Runtime.InteropServices.HandleRef ptr);
		/// <summary>
		/// Produces the pointer behind the Image(Image) constructor, which marks the result as
		/// owned without asking the native side.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] static extern System.IntPtr tsImage_copyPtr(System.Runtime.InteropServices.HandleRef self);
		/// <summary>
		/// Its result is adopted through the IntPtr constructor, so ownership of the clone comes
		/// from the native owner query rather than being forced to true.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] static extern System.IntPtr tsImage_clonePtr(System.Runtime.InteropServices.HandleRef self);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] static extern void tsImage_clearPtr(System.Runtime.InteropServices.HandleRef self);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] static extern void tsImage_destroyPtr(System.Runtime.InteropServices.HandleRef self);
		/// <summary>
		/// Acquire and unacquire act only natively; the managed owner flag read by the finalizer is
		/// unaffected.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] static extern void tsImage_acquirePtr(System.Runtime.InteropServices.HandleRef self);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] static extern void tsImage_unacquirePtr(System.Runtime.InteropServices.HandleRef self);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] static extern bool tsImage_isValidPtr(System.Runtime.InteropServices.HandleRef self);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] static extern bool tsImage_isOwnerPtr(System.Runtime.InteropServices.HandleRef self);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] static extern bool tsImage_isConstPtr(System.Runtime.InteropServices.HandleRef self);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] static extern uint tsImage_getCountPtr(System.Runtime.InteropServices.HandleRef self);
		/// <summary>
		/// Returns a raw pointer that ToString prints next to the handle itself.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] static extern System.IntPtr tsImage_getInternalPtr(System.Runtime.InteropServices.HandleRef self);
		
		/// <summary>
		/// Operates on the existing native object and returns nothing, so there is no success
		/// result to check.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] static extern void tsImage_clear(System.Runtime.InteropServices.HandleRef self);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] static extern bool tsImage_isLoaded(System.Runtime.InteropServices.HandleRef self);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] static extern bool tsImage_isAllocated(System.Runtime.InteropServices.HandleRef self);
		
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] static extern Image.Type tsImage_getType(System.Runtime.InteropServices.HandleRef self);
		/// <summary>
		/// Both type-name functions return a native C string pointer, which the wrappers convert
		/// with Base.getCString. The meta info and description functions further down go through
		/// Base.getString instead.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] static extern System.IntPtr tsImage_getTypeName_IT(Image.Type type);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] static extern System.IntPtr tsImage_getTypeName_c(System.Runtime.InteropServices.HandleRef self);
		
		/// <summary>
		/// Type predicates. These answer from the object's current type, so they reflect any later
		/// create or load on the same wrapper.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] static extern bool tsImage_is2DType(System.Runtime.InteropServices.HandleRef self);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] static extern bool tsImage_is3DType(System.Runtime.InteropServices.HandleRef self);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] static extern bool tsImage_isCubeType(System.Runtime.InteropServices.HandleRef self);
		
		/// <summary>
		/// Format comes back by value as the Format enum, so its numbering has to match the native
		/// one.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] static extern Format tsImage_getFormat(System.Runtime.InteropServices.HandleRef self);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] static extern System.IntPtr tsImage_getFormatName(System.Runtime.InteropServices.HandleRef self);
		
		/// <summary>
		/// Format predicates. Each answers a single yes/no about the current format; the wrappers
		/// add no logic around them.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] static extern bool tsImage_isColorFormat(System.Runtime.InteropServices.HandleRef self);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] static extern bool tsImage_isDepthFormat(System.Runtime.InteropServices.HandleRef self);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] static extern bool tsImage_isPixelFormat(System.Runtime.InteropServices.HandleRef self);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] static extern bool tsImage_isPlainFormat(System.Runtime.InteropServices.HandleRef self);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] static extern bool tsImage_isMixedFormat(System.Runtime.InteropServices.HandleRef self);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] static extern bool tsImage_isBlockFormat(System.Runtime.InteropServices.HandleRef self);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] static extern bool tsImage_isStencilFormat(System.Runtime.InteropServices.HandleRef self);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] static extern bool tsImage_isNormFormat(System.Runtime.InteropServices.HandleRef self);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] static extern bool tsImage_isSRGBFormat(System.Runtime.InteropServices.HandleRef self);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] static extern bool tsImage_isFloatFormat(System.Runtime.InteropServices.HandleRef self);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] static extern bool tsImage_isSignedFormat(System.Runtime.InteropServices.HandleRef self);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] static extern bool tsImage_isUnsignedFormat(System.Runtime.InteropServices.HandleRef self);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] static extern bool tsImage_isIntegerFormat(System.Runtime.InteropServices.HandleRef self);
		/// <summary>
		/// Bit-width checks come in per-type and per-width forms; the 8Bit, 16Bit, 32Bit and 64Bit
		/// calls are separate native queries, not combinations computed here.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] static extern bool tsImage_isi8Format(System.Runtime.InteropServices.HandleRef self);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] static extern bool tsImage_isu8Format(System.Runtime.InteropServices.HandleRef self);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] static extern bool tsImage_is8BitFormat(System.Runtime.InteropServices.HandleRef self);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] static extern bool tsImage_isi16Format(System.Runtime.InteropServices.HandleRef self);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] static extern bool tsImage_isu16Format(System.Runtime.InteropServices.HandleRef self);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] static extern bool tsImage_isf16Format(System.Runtime.InteropServices.HandleRef self);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] static extern bool tsImage_is16BitFormat(System.Runtime.InteropServices.HandleRef self);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] static extern bool tsImage_isi32Format(System.Runtime.InteropServices.HandleRef self);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] static extern bool tsImage_isu32Format(System.Runtime.InteropServices.HandleRef self);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] static extern bool tsImage_isf32Format(System.Runtime.InteropServices.HandleRef self);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] static extern bool tsImage_is32BitFormat(System.Runtime.InteropServices.HandleRef self);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] static extern bool tsImage_isi64Format(System.Runtime.InteropServices.HandleRef self);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] static extern bool tsImage_isu64Format(System.Runtime.InteropServices.HandleRef self);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] static extern bool tsImage_isf64Format(System.Runtime.InteropServices.HandleRef self);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] static extern bool tsImage_is64BitFormat(System.Runtime.InteropServices.HandleRef self);
		/// <summary>
		/// Compressed-family checks, followed by numeric queries for components, pixel size and
		/// block geometry, all returned as uint.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] static extern bool tsImage_isBC15Format(System.Runtime.InteropServices.HandleRef self);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] static extern bool tsImage_isBC67Format(System.Runtime.InteropServices.HandleRef self);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] static extern bool tsImage_isETC2Format(System.Runtime.InteropServices.HandleRef self);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] static extern bool tsImage_isASTCFormat(System.Runtime.InteropServices.HandleRef self);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] static extern uint tsImage_getComponents(System.Runtime.InteropServices.HandleRef self);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] static extern uint tsImage_getPixelSize(System.Runtime.InteropServices.HandleRef self);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] static extern uint tsImage_getBlockSize(System.Runtime.InteropServices.HandleRef self);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] static extern uint tsImage_getBlockWidth(System.Runtime.InteropServices.HandleRef self);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] static extern uint tsImage_getBlockHeight(System.Runtime.InteropServices.HandleRef self);
		
		/// <summary>
		/// The _c variants take no mipmap and back the parameterless getters; the _cu variants
		/// further down take a mipmap index.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] static extern uint tsImage_getWidth_c(System.Runtime.InteropServices.HandleRef self);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] static extern uint tsImage_getHeight_c(System.Runtime.InteropServices.HandleRef self);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] static extern uint tsImage_getDepth_c(System.Runtime.InteropServices.HandleRef self);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] static extern uint tsImage_getFaces(System.Runtime.InteropServices.HandleRef self);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] static extern uint tsImage_getLayers(System.Runtime.InteropServices.HandleRef self);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] static extern uint tsImage_getMipmaps(System.Runtime.InteropServices.HandleRef self);
		/// <summary>
		/// Takes a Size by reference and returns a mipmap index as uint.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] static extern uint tsImage_findMipmap(System.Runtime.InteropServices.HandleRef self, in Size size);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] static extern uint tsImage_getWidth_cu(System.Runtime.InteropServices.HandleRef self, uint mipmap);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] static extern uint tsImage_getHeight_cu(System.Runtime.InteropServices.HandleRef self, uint mipmap);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] static extern uint tsImage_getDepth_cu(System.Runtime.InteropServices.HandleRef self, uint mipmap);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] static extern bool tsImage_hasLayers(System.Runtime.InteropServices.HandleRef self);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] static extern bool tsImage_hasMipmaps(System.Runtime.InteropServices.HandleRef self);
		
		/// <summary>
		/// These return Size, Region and Slice structs by value across the native boundary, so each
		/// managed struct's layout must match its native counterpart field for field.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] static extern Size tsImage_getSize_c(System.Runtime.InteropServices.HandleRef self);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] static extern Region tsImage_getRegion_c(System.Runtime.InteropServices.HandleRef self);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] static extern Slice tsImage_getSlice_c(System.Runtime.InteropServices.HandleRef self);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] static extern Size tsImage_getSize_cu(System.Runtime.InteropServices.HandleRef self, uint mipmap);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] static extern Region tsImage_getRegion_cu(System.Runtime.InteropServices.HandleRef self, uint mipmap);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] static extern Slice tsImage_getSlice_cu(System.Runtime.InteropServices.HandleRef self, uint mipmap);
		
		/// <summary>
		/// Takes the String wrapper's HandleRef, not a managed string, keeping that wrapper alive
		/// during the call.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] static extern void tsImage_setMetaInfo(System.Runtime.InteropServices.HandleRef self, System.Runtime.InteropServices.HandleRef str);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] static extern System.IntPtr tsImage_getMetaInfo(System.Runtime.InteropServices.HandleRef self);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] static extern System.IntPtr tsImage_getDescription(System.Runtime.InteropServices.HandleRef self);
		/// <summary>
		/// Offset and size queries return 64-bit byte counts and take an alignment. The public
		/// wrappers default that alignment to 1.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] static extern ulong tsImage_getOffset(System.Runtime.InteropServices.HandleRef self, in Slice slice, uint alignment);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] static extern ulong tsImage_getStride(System.Runtime.InteropServices.HandleRef self, uint mipmap, uint alignment);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] static extern ulong tsImage_getMipmapSize(System.Runtime.InteropServices.HandleRef self, uint mipmap, uint alignment);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] static extern ulong tsImage_getLayerSize(System.Runtime.InteropServices.HandleRef self, uint alignment);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] static extern ulong tsImage_getDataSize(System.Runtime.InteropServices.HandleRef self, uint alignment);
		
		/// <summary>
		/// Unlike the tsImage_new functions, which return a new native object, the create functions
		/// rebuild the object already behind self and report success as bool.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] static extern bool tsImage_create_ITFcSIF(System.Runtime.InteropServices.HandleRef self, Image.Type type, Format format, in Size size, Image.Flags flags);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] static extern bool tsImage_create_ITFcSuIF(System.Runtime.InteropServices.HandleRef self, Image.Type type, Format format, in Size size, uint layers, Image.Flags flags);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] static extern bool tsImage_create2D_FuIF(System.Runtime.InteropServices.HandleRef self, Format format, uint size, Image.Flags flags);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] static extern bool tsImage_create3D_FuIF(System.Runtime.InteropServices.HandleRef self, Format format, uint size, Image.Flags flags);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] static extern bool tsImage_createCube_FuIF(System.Runtime.InteropServices.HandleRef self, Format format, uint size, Image.Flags flags);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] static extern bool tsImage_create2D_FuuIF(System.Runtime.InteropServices.HandleRef self, Format format, uint width, uint height, Image.Flags flags);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] static extern bool tsImage_create3D_FuuuIF(System.Runtime.InteropServices.HandleRef self, Format format, uint width, uint height, uint depth, Image.Flags flags);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] static extern bool tsImage_create2D_FuuuIF(System.Runtime.InteropServices.HandleRef self, Format format, uint width, uint height, uint layers, Image.Flags flags);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] static extern bool tsImage_createCube_FuuIF(System.Runtime.InteropServices.HandleRef self, Format format, uint size, uint layers, Image.Flags flags);
		
		/// <summary>
		/// Each info, load and async-capable transform takes the async pointer by ref, so the
		/// native side receives the address of a pointer-sized slot. The wrappers fill that slot
		/// with the Async handle or with zero.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] static extern bool tsImage_info_sIFuA(System.Runtime.InteropServices.HandleRef self, string name, Image.Flags flags, uint offset, ref System.IntPtr async);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] static extern bool tsImage_info_cSIFuA(System.Runtime.InteropServices.HandleRef self, System.Runtime.InteropServices.HandleRef name, Image.Flags flags, uint offset, ref System.IntPtr async);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] static extern bool tsImage_info_StIFuA(System.Runtime.InteropServices.HandleRef self, System.Runtime.InteropServices.HandleRef stream, Image.Flags flags, uint offset, ref System.IntPtr async);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] static extern bool tsImage_info_sA(System.Runtime.InteropServices.HandleRef self, string name, ref System.IntPtr async);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] static extern bool tsImage_info_cSA(System.Runtime.InteropServices.HandleRef self, System.Runtime.InteropServices.HandleRef name, ref System.IntPtr async);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] static extern bool tsImage_info_StA(System.Runtime.InteropServices.HandleRef self, System.Runtime.InteropServices.HandleRef stream, ref System.IntPtr async);
		
		/// <summary>
		/// The load externs have the same six argument shapes as the info externs above.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] static extern bool tsImage_load_sIFuA(System.Runtime.InteropServices.HandleRef self, string name, Image.Flags flags, uint offset, ref System.IntPtr async);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] static extern bool tsImage_load_cSIFuA(System.Runtime.InteropServices.HandleRef self, System.Runtime.InteropServices.HandleRef name, Image.Flags flags, uint offset, ref System.IntPtr async);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] static extern bool tsImage_load_StIFuA(System.Runtime.InteropServices.HandleRef self, System.Runtime.InteropServices.HandleRef stream, Image.Flags flags, uint offset, ref System.IntPtr async);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] static extern bool tsImage_load_sA(System.Runtime.InteropServices.HandleRef self, string name, ref System.IntPtr async);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] static extern bool tsImage_load_cSA(System.Runtime.InteropServices.HandleRef self, System.Runtime.InteropServices.HandleRef name, ref System.IntPtr async);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] static extern bool tsImage_load_StA(System.Runtime.InteropServices.HandleRef self, System.Runtime.InteropServices.HandleRef stream, ref System.IntPtr async);
		
		/// <summary>
		/// Save takes a quality value and no async pointer, so saving always runs within the
		/// calling thread's call.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] static extern bool tsImage_save_csIFu(System.Runtime.InteropServices.HandleRef self, string name, Image.Flags flags, uint quality);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] static extern bool tsImage_save_ccSIFu(System.Runtime.InteropServices.HandleRef self, System.Runtime.InteropServices.HandleRef name, Image.Flags flags, uint quality);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] static extern bool tsImage_save_cStIFu(System.Runtime.InteropServices.HandleRef self, System.Runtime.InteropServices.HandleRef stream, Image.Flags flags, uint quality);
		
		/// <summary>
		/// Component-level operations. Components are addressed by uint index, and success comes
		/// back as bool.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] static extern bool tsImage_swap(System.Runtime.InteropServices.HandleRef self, uint component_0, uint component_1);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] static extern bool tsImage_copy_cIuu(System.Runtime.InteropServices.HandleRef self, System.Runtime.InteropServices.HandleRef src, uint dest_component, uint src_component);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] static extern bool tsImage_flipX_cRcS(System.Runtime.InteropServices.HandleRef self, in Region region, in Slice slice);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] static extern bool tsImage_flipX_cR(System.Runtime.InteropServices.HandleRef self, in Region region);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] static extern bool tsImage_flipX(System.Runtime.InteropServices.HandleRef self);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] static extern bool tsImage_flipY_cRcS(System.Runtime.InteropServices.HandleRef self, in Region region, in Slice slice);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] static extern bool tsImage_flipY_cR(System.Runtime.InteropServices.HandleRef self, in Region region);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] static extern bool tsImage_flipY(System.Runtime.InteropServices.HandleRef self);
		/// <summary>
		/// Copy overloads cover every combination of origin, region and slices that the public copy
		/// methods expose, one extern per shape.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] static extern bool tsImage_copy_cIcOcRcScS(System.Runtime.InteropServices.HandleRef self, System.Runtime.InteropServices.HandleRef src, in Origin dest_origin, in Region src_region, in Slice dest_slice, in Slice src_slice);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] static extern bool tsImage_copy_cIcOcR(System.Runtime.InteropServices.HandleRef self, System.Runtime.InteropServices.HandleRef src, in Origin dest_origin, in Region src_region);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] static extern bool tsImage_copy_cIcOcS(System.Runtime.InteropServices.HandleRef self, System.Runtime.InteropServices.HandleRef src, in Origin dest_origin, in Slice dest_slice);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] static extern bool tsImage_copy_cIcScS(System.Runtime.InteropServices.HandleRef self, System.Runtime.InteropServices.HandleRef src, in Slice dest_slice, in Slice src_slice);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] static extern bool tsImage_copy_cIcO(System.Runtime.InteropServices.HandleRef self, System.Runtime.InteropServices.HandleRef src, in Origin dest_origin);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] static extern bool tsImage_copy_cIcS(System.Runtime.InteropServices.HandleRef self, System.Runtime.InteropServices.HandleRef src, in Slice dest_slice);
		
		/// <summary>
		/// Transform functions return a new native pointer rather than a bool; the wrappers adopt
		/// it through the IntPtr constructor.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] static extern System.IntPtr tsImage_toType_cITIFA(System.Runtime.InteropServices.HandleRef self, Image.Type type, Image.Flags flags, ref System.IntPtr async);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] static extern System.IntPtr tsImage_toType_cITA(System.Runtime.InteropServices.HandleRef self, Image.Type type, ref System.IntPtr async);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] static extern System.IntPtr tsImage_toFormat_cFIFA(System.Runtime.InteropServices.HandleRef self, Format format, Image.Flags flags, ref System.IntPtr async);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] static extern System.IntPtr tsImage_toFormat_cFA(System.Runtime.InteropServices.HandleRef self, Format format, ref System.IntPtr async);
		/// <summary>
		/// Shares its name with the struct-returning getSlice extern but returns an image pointer,
		/// and so backs the Image-returning getSlice overload.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] static extern System.IntPtr tsImage_getSlice_ccS(System.Runtime.InteropServices.HandleRef self, in Slice slice);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] static extern System.IntPtr tsImage_getComponent(System.Runtime.InteropServices.HandleRef self, uint component);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] static extern System.IntPtr tsImage_getRegion_ccRcS(System.Runtime.InteropServices.HandleRef self, in Region region, in Slice slice);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] static extern System.IntPtr tsImage_getRegion_ccR(System.Runtime.InteropServices.HandleRef self, in Region region);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] static extern System.IntPtr tsImage_getRotated_cicS(System.Runtime.InteropServices.HandleRef self, int angle, in Slice slice);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] static extern System.IntPtr tsImage_getRotated_ci(System.Runtime.InteropServices.HandleRef self, int angle);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] static extern System.IntPtr tsImage_getResized_ccSIFIFIFA(System.Runtime.InteropServices.HandleRef self, in Size size, Image.Filter min, Image.Filter mag, Image.Flags flags, ref System.IntPtr async);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] static extern System.IntPtr tsImage_getResized_ccSIFIFA(System.Runtime.InteropServices.HandleRef self, in Size size, Image.Filter min, Image.Filter mag, ref System.IntPtr async);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] static extern System.IntPtr tsImage_getResized_ccSA(System.Runtime.InteropServices.HandleRef self, in Size size, ref System.IntPtr async);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] static extern System.IntPtr tsImage_getMipmapped_cIFIFA(System.Runtime.InteropServices.HandleRef self, Image.Filter filter, Image.Flags flags, ref System.IntPtr async);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] static extern System.IntPtr tsImage_getMipmapped_cIFA(System.Runtime.InteropServices.HandleRef self, Image.Filter filter, ref System.IntPtr async);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] static extern System.IntPtr tsImage_getMipmapped_cA(System.Runtime.InteropServices.HandleRef self, ref System.IntPtr async);
		
		/// <summary>
		/// Returns an int result for the two images, passed straight through by compare.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] static extern int tsImage_compare(System.Runtime.InteropServices.HandleRef self, System.Runtime.InteropServices.HandleRef image);
		/// <summary>
		/// Both getData pointer functions return addresses into native memory; the byte[] getData
		/// wrappers size their arrays from mipmap sizes because these functions return no length.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] static extern System.IntPtr tsImage_getData_ccS(System.Runtime.InteropServices.HandleRef self, in Slice slice);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] static extern System.IntPtr tsImage_getData_ccOcS(System.Runtime.InteropServices.HandleRef self, in Origin origin, in Slice slice);
		/// <summary>
		/// Buffer transfer functions take a raw pointer plus alignment and stride and return
		/// success. No buffer length crosses the boundary.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] static extern bool tsImage_setData(System.Runtime.InteropServices.HandleRef self, System.IntPtr src, in Slice slice, uint alignment, ulong stride);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] static extern bool tsImage_getData_cprcSuz(System.Runtime.InteropServices.HandleRef self, System.IntPtr dest, in Slice slice, uint alignment, ulong stride);
		
		/// <summary>
		/// Returns a 64-bit memory figure, passed straight through by getMemory.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64.dylib")] static extern ulong tsImage_getMemory(System.Runtime.InteropServices.HandleRef self);
		
		/// <summary>
		/// Creates an empty native object and takes ownership of it.
		/// </summary>
		public Image() { self = new System.Runtime.InteropServices.HandleRef(this, tsImage_new()); owner = true; }
		/// <summary>
		/// A null name is passed on to the native loader by the string marshaller; this wrapper
		/// does no check of its own.
		/// </summary>
		public Image(string name, Image.Flags flags = Image.Flags.None, uint offset = 0) { self = new System.Runtime.InteropServices.HandleRef(this, tsImage_new_sIFu(name, flags, offset)); owner = true; }
		/// <summary>
		/// stream.getSelf() runs before any native call, so a null stream throws
		/// NullReferenceException here and no native object is created.
		/// </summary>
		public Image(Stream stream, Image.Flags flags = Image.Flags.None, uint offset = 0) { self = new System.Runtime.InteropServices.HandleRef(this, tsImage_new_StIFu(stream.getSelf(), flags, offset)); owner = true; }
		/// <summary>
		/// Builds an allocated image directly. Flags is the only optional argument.
		/// </summary>
		public Image(Image.Type type, Format format, in Size size, Image.Flags flags = Image.Flags.None) { self = new System.Runtime.InteropServices.HandleRef(this, tsImage_new_ITFcSIF(type, format, in size, flags)); owner = true; }
		public Image(Image.Type type, Format format, in Size size, uint layers, Image.Flags flags = Image.Flags.None) { self = new System.Runtime.InteropServices.HandleRef(this, tsImage_new_ITFcSuIF(type, format, in size, layers, flags)); owner = true; }
		
		/// <summary>
		/// Makes a native copy through tsImage_copyPtr and always claims ownership of it. A null
		/// argument throws NullReferenceException from getSelf before the native call.
		/// </summary>
		public Image(Image ptr) { self = new System.Runtime.InteropServices.HandleRef(this, tsImage_copyPtr(ptr.getSelf())); owner = true; }
		/// <summary>
		/// Adopts a pointer produced natively, used by clonePtr and by every method that returns an
		/// Image. Ownership is read once here from the native side and kept for the life of the
		/// wrapper.
		/// </summary>
		public Image(System.IntPtr ptr) { self = new System.Runtime.InteropServices.HandleRef(this, ptr); owner = tsImage_isOwnerPtr(self); }
		/// <summary>
		/// Runs on the finalizer thread at some point after the wrapper becomes unreachable.
		/// Because the class has no Dispose, this is the only place where a wrapper releases its
		/// native object.
		/// </summary>
		~Image() { if(owner) tsImage_delete(self); }
		
		/// <summary>
		/// Compares native identity through both handles; a null argument throws
		/// NullReferenceException from getSelf.
		/// </summary>
		public bool equalPtr(Image ptr) { return tsImage_equalPtr(self, ptr.getSelf()); }
		/// <summary>
		/// The clone's ownership comes from the native owner query in the adopting constructor, not
		/// from this wrapper's flag.
		/// </summary>
		public Image clonePtr() { return new Image(tsImage_clonePtr(self)); }
		public void clearPtr() { tsImage_clearPtr(self); }
		/// <summary>
		/// Acts on the native object only. The finalizer still calls tsImage_delete later if the
		/// owner flag is true.
		/// </summary>
		public void destroyPtr() { tsImage_destroyPtr(self); }
		/// <summary>
		/// Leaves the managed owner flag unchanged, so the finalizer's decision stays as it was at
		/// construction.
		/// </summary>
		public void acquirePtr() { tsImage_acquirePtr(self); }
		public void unacquirePtr() { tsImage_unacquirePtr(self); }
		public bool isValidPtr() { return tsImage_isValidPtr(self); }
		/// <summary>
		/// Asks the native side on each call, so it can differ from the owner field that the
		/// finalizer uses.
		/// </summary>
		public bool isOwnerPtr() { return tsImage_isOwnerPtr(self); }
		public bool isConstPtr() { return tsImage_isConstPtr(self); }
		public uint getCountPtr() { return tsImage_getCountPtr(self); }
		/// <summary>
		/// Returns the native internal pointer without wrapping it, so nothing keeps it alive once
		/// this wrapper is gone.
		/// </summary>
		public System.IntPtr getInternalPtr() { return tsImage_getInternalPtr(self); }
		/// <summary>
		/// Other wrappers pass this HandleRef into their own externs, which keeps this Image alive
		/// during those calls.
		/// </summary>
		public System.Runtime.InteropServices.HandleRef getSelf() { return self; }
		/// <summary>
		/// Returns the bare pointer, which does not keep this wrapper alive. The Async arguments
		/// here use the same kind of bare pointer, so their wrappers must stay referenced until the
		/// work completes.
		/// </summary>
		public System.IntPtr getSelfPtr() { return self.Handle; }
		
		/// <summary>
		/// Forwards to the native clear; the wrapper's ownership is not touched.
		/// </summary>
		public void clear() { tsImage_clear(self); }
		public bool isLoaded() { return tsImage_isLoaded(self); }
		public bool isAllocated() { return tsImage_isAllocated(self); }
		
		/// <summary>
		/// Type comes back as the nested Type enum, so its numbering has to match the native one.
		/// </summary>
		public Image.Type getType() { return tsImage_getType(self); }
		/// <summary>
		/// Static, so it needs no instance and works on a Type value alone.
		/// </summary>
		static public string getTypeName(Image.Type type) { return Base.getCString(tsImage_getTypeName_IT(type)); }
		/// <summary>
		/// Same conversion as the static overload, but for the type currently held by this image.
		/// </summary>
		public string getTypeName() { return Base.getCString(tsImage_getTypeName_c(self)); }
		
		public bool is2DType() { return tsImage_is2DType(self); }
		public bool is3DType() { return tsImage_is3DType(self); }
		public bool isCubeType() { return tsImage_isCubeType(self); }
		
		/// <summary>
		/// Returns the native Format enum value; its name comes from getFormatName.
		/// </summary>
		public Format getFormat() { return tsImage_getFormat(self); }
		/// <summary>
		/// Converted with Base.getCString, like the type names.
		/// </summary>
		public string getFormatName() { return Base.getCString(tsImage_getFormatName(self)); }
		
		public bool isColorFormat() { return tsImage_isColorFormat(self); }
		public bool isDepthFormat() { return tsImage_isDepthFormat(self); }
		public bool isPixelFormat() { return tsImage_isPixelFormat(self); }
		public bool isPlainFormat() { return tsImage_isPlainFormat(self); }
		public bool isMixedFormat() { return tsImage_isMixedFormat(self); }
		public bool isBlockFormat() { return tsImage_isBlockFormat(self); }
		public bool isStencilFormat() { return tsImage_isStencilFormat(self); }
		public bool isNormFormat() { return tsImage_isNormFormat(self); }
		public bool isSRGBFormat() { return tsImage_isSRGBFormat(self); }
		public bool isFloatFormat() { return tsImage_isFloatFormat(self); }
		public bool isSignedFormat() { return tsImage_isSignedFormat(self); }
		public bool isUnsignedFormat() { return tsImage_isUnsignedFormat(self); }
		public bool isIntegerFormat() { return tsImage_isIntegerFormat(self); }
		public bool isi8Format() { return tsImage_isi8Format(self); }
		public bool isu8Format() { return tsImage_isu8Format(self); }
		public bool is8BitFormat() { return tsImage_is8BitFormat(self); }
		public bool isi16Format() { return tsImage_isi16Format(self); }
		public bool isu16Format() { return tsImage_isu16Format(self); }
		public bool isf16Format() { return tsImage_isf16Format(self); }
		public bool is16BitFormat() { return tsImage_is16BitFormat(self); }
		public bool isi32Format() { return tsImage_isi32Format(self); }
		public bool isu32Format() { return tsImage_isu32Format(self); }
		public bool isf32Format() { return tsImage_isf32Format(self); }
		public bool is32BitFormat() { return tsImage_is32BitFormat(self); }
		public bool isi64Format() { return tsImage_isi64Format(self); }
		public bool isu64Format() { return tsImage_isu64Format(self); }
		public bool isf64Format() { return tsImage_isf64Format(self); }
		public bool is64BitFormat() { return tsImage_is64BitFormat(self); }
		public bool isBC15Format() { return tsImage_isBC15Format(self); }
		public bool isBC67Format() { return tsImage_isBC67Format(self); }
		public bool isETC2Format() { return tsImage_isETC2Format(self); }
		public bool isASTCFormat() { return tsImage_isASTCFormat(self); }
		/// <summary>
		/// Numeric format properties, returned unchanged from the native side.
		/// </summary>
		public uint getComponents() { return tsImage_getComponents(self); }
		public uint getPixelSize() { return tsImage_getPixelSize(self); }
		public uint getBlockSize() { return tsImage_getBlockSize(self); }
		public uint getBlockWidth() { return tsImage_getBlockWidth(self); }
		public uint getBlockHeight() { return tsImage_getBlockHeight(self); }
		
		/// <summary>
		/// The parameterless getters query the base size through the _c externs; the overloads
		/// taking a mipmap use the _cu externs instead.
		/// </summary>
		public uint getWidth() { return tsImage_getWidth_c(self); }
		public uint getHeight() { return tsImage_getHeight_c(self); }
		public uint getDepth() { return tsImage_getDepth_c(self); }
		public uint getFaces() { return tsImage_getFaces(self); }
		public uint getLayers() { return tsImage_getLayers(self); }
		public uint getMipmaps() { return tsImage_getMipmaps(self); }
		/// <summary>
		/// Looks up a mipmap index for the given Size, which is passed by reference.
		/// </summary>
		public uint findMipmap(in Size size) { return tsImage_findMipmap(self, in size); }
		/// <summary>
		/// Per-mipmap dimensions. The index is passed on unchecked, so range handling rests with
		/// the native side.
		/// </summary>
		public uint getWidth(uint mipmap) { return tsImage_getWidth_cu(self, mipmap); }
		public uint getHeight(uint mipmap) { return tsImage_getHeight_cu(self, mipmap); }
		public uint getDepth(uint mipmap) { return tsImage_getDepth_cu(self, mipmap); }
		public bool hasLayers() { return tsImage_hasLayers(self); }
		public bool hasMipmaps() { return tsImage_hasMipmaps(self); }
		
		/// <summary>
		/// Parameterless versions return the base struct values; the uint overloads return the same
		/// kinds of struct for a chosen mipmap.
		/// </summary>
		public Size getSize() { return tsImage_getSize_c(self); }
		public Region getRegion() { return tsImage_getRegion_c(self); }
		public Slice getSlice() { return tsImage_getSlice_c(self); }
		public Size getSize(uint mipmap) { return tsImage_getSize_cu(self, mipmap); }
		public Region getRegion(uint mipmap) { return tsImage_getRegion_cu(self, mipmap); }
		public Slice getSlice(uint mipmap) { return tsImage_getSlice_cu(self, mipmap); }
		
		/// <summary>
		/// String with a capital S here, and in the info, load and save overloads, is the
		/// namespace's own wrapper type, as the getSelf call shows. A null str throws
		/// NullReferenceException before the native call.
		/// </summary>
		public void setMetaInfo(String str) { tsImage_setMetaInfo(self, str.getSelf()); }
		/// <summary>
		/// Converted with Base.getString rather than Base.getCString, unlike the type and format
		/// names.
		/// </summary>
		public string getMetaInfo() { return Base.getString(tsImage_getMetaInfo(self)); }
		public string getDescription() { return Base.getString(tsImage_getDescription(self)); }
		/// <summary>
		/// Alignment defaults to 1, and getData below relies on that default when it sizes its
		/// arrays through getMipmapSize.
		/// </summary>
		public ulong getOffset(in Slice slice, uint alignment = 1) { return tsImage_getOffset(self, in slice, alignment); }
		public ulong getStride(uint mipmap = 0, uint alignment = 1) { return tsImage_getStride(self, mipmap, alignment); }
		/// <summary>
		/// Also used by both byte[] getData overloads, with alignment 1, to decide how many bytes
		/// to copy out.
		/// </summary>
		public ulong getMipmapSize(uint mipmap, uint alignment = 1) { return tsImage_getMipmapSize(self, mipmap, alignment); }
		public ulong getLayerSize(uint alignment = 1) { return tsImage_getLayerSize(self, alignment); }
		public ulong getDataSize(uint alignment = 1) { return tsImage_getDataSize(self, alignment); }
		
		/// <summary>
		/// Reallocates the existing native object in place and returns whether that worked; the
		/// wrapper and its owner flag stay the same.
		/// </summary>
		public bool create(Image.Type type, Format format, in Size size, Image.Flags flags = Image.Flags.None) { return tsImage_create_ITFcSIF(self, type, format, in size, flags); }
		public bool create(Image.Type type, Format format, in Size size, uint layers, Image.Flags flags = Image.Flags.None) { return tsImage_create_ITFcSuIF(self, type, format, in size, layers, flags); }
		/// <summary>
		/// The single size argument is passed as one uint, and the native side decides how that
		/// value fills the image's dimensions.
		/// </summary>
		public bool create2D(Format format, uint size, Image.Flags flags = Image.Flags.None) { return tsImage_create2D_FuIF(self, format, size, flags); }
		public bool create3D(Format format, uint size, Image.Flags flags = Image.Flags.None) { return tsImage_create3D_FuIF(self, format, size, flags); }
		public bool createCube(Format format, uint size, Image.Flags flags = Image.Flags.None) { return tsImage_createCube_FuIF(self, format, size, flags); }
		/// <summary>
		/// Overloads are told apart by count: a Flags-typed fourth argument selects this width and
		/// height form, while a third uint selects the layered form below.
		/// </summary>
		public bool create2D(Format format, uint width, uint height, Image.Flags flags = Image.Flags.None) { return tsImage_create2D_FuuIF(self, format, width, height, flags); }
		public bool create3D(Format format, uint width, uint height, uint depth, Image.Flags flags = Image.Flags.None) { return tsImage_create3D_FuuuIF(self, format, width, height, depth, flags); }
		/// <summary>
		/// Layered 2D form. It differs from the width and height overload only by the extra uint
		/// before flags.
		/// </summary>
		public bool create2D(Format format, uint width, uint height, uint layers, Image.Flags flags = Image.Flags.None) { return tsImage_create2D_FuuuIF(self, format, width, height, layers, flags); }
		/// <summary>
		/// Cube form with a layer count. It differs from createCube(format, size) only by the extra
		/// uint.
		/// </summary>
		public bool createCube(Format format, uint size, uint layers, Image.Flags flags = Image.Flags.None) { return tsImage_createCube_FuuIF(self, format, size, layers, flags); }
		
		/// <summary>
		/// A null async becomes IntPtr.Zero and is otherwise replaced by its bare handle. The local
		/// slot is passed by ref and is not read again after the call.
		/// </summary>
		public bool info(string name, Image.Flags flags = Image.Flags.None, uint offset = 0, in Async async = null) { System.IntPtr _async = async != null ? async.getSelfPtr() : System.IntPtr.Zero; return tsImage_info_sIFuA(self, name, flags, offset, ref _async); }
		public bool info(String name, Image.Flags flags = Image.Flags.None, uint offset = 0, in Async async = null) { System.IntPtr _async = async != null ? async.getSelfPtr() : System.IntPtr.Zero; return tsImage_info_cSIFuA(self, name.getSelf(), flags, offset, ref _async); }
		public bool info(Stream stream, Image.Flags flags = Image.Flags.None, uint offset = 0, in Async async = null) { System.IntPtr _async = async != null ? async.getSelfPtr() : System.IntPtr.Zero; return tsImage_info_StIFuA(self, stream.getSelf(), flags, offset, ref _async); }
		/// <summary>
		/// Has no default for async, so a call with only a name binds to the flags overload above,
		/// while info(name, null) binds here because null converts to Async but not to Flags.
		/// </summary>
		public bool info(string name, in Async async) { System.IntPtr _async = async != null ? async.getSelfPtr() : System.IntPtr.Zero; return tsImage_info_sA(self, name, ref _async); }
		public bool info(String name, in Async async) { System.IntPtr _async = async != null ? async.getSelfPtr() : System.IntPtr.Zero; return tsImage_info_cSA(self, name.getSelf(), ref _async); }
		public bool info(Stream stream, in Async async) { System.IntPtr _async = async != null ? async.getSelfPtr() : System.IntPtr.Zero; return tsImage_info_StA(self, stream.getSelf(), ref _async); }
		
		/// <summary>
		/// Same async mapping as info. The Stream and String overloads throw NullReferenceException
		/// from getSelf when given null.
		/// </summary>
		public bool load(string name, Image.Flags flags = Image.Flags.None, uint offset = 0, in Async async = null) { System.IntPtr _async = async != null ? async.getSelfPtr() : System.IntPtr.Zero; return tsImage_load_sIFuA(self, name, flags, offset, ref _async); }
		public bool load(String name, Image.Flags flags = Image.Flags.None, uint offset = 0, in Async async = null) { System.IntPtr _async = async != null ? async.getSelfPtr() : System.IntPtr.Zero; return tsImage_load_cSIFuA(self, name.getSelf(), flags, offset, ref _async); }
		public bool load(Stream stream, Image.Flags flags = Image.Flags.None, uint offset = 0, in Async async = null) { System.IntPtr _async = async != null ? async.getSelfPtr() : System.IntPtr.Zero; return tsImage_load_StIFuA(self, stream.getSelf(), flags, offset, ref _async); }
		/// <summary>
		/// Like the matching info overload, it routes to a separate extern that takes no flags or
		/// offset.
		/// </summary>
		public bool load(string name, in Async async) { System.IntPtr _async = async != null ? async.getSelfPtr() : System.IntPtr.Zero; return tsImage_load_sA(self, name, ref _async); }
		public bool load(String name, in Async async) { System.IntPtr _async = async != null ? async.getSelfPtr() : System.IntPtr.Zero; return tsImage_load_cSA(self, name.getSelf(), ref _async); }
		public bool load(Stream stream, in Async async) { System.IntPtr _async = async != null ? async.getSelfPtr() : System.IntPtr.Zero; return tsImage_load_StA(self, stream.getSelf(), ref _async); }
		
		/// <summary>
		/// Quality defaults to 95 in all three save overloads and is forwarded unchanged; no async
		/// form exists for saving.
		/// </summary>
		public bool save(string name, Image.Flags flags = Image.Flags.None, uint quality = 95) { return tsImage_save_csIFu(self, name, flags, quality); }
		public bool save(String name, Image.Flags flags = Image.Flags.None, uint quality = 95) { return tsImage_save_ccSIFu(self, name.getSelf(), flags, quality); }
		public bool save(Stream stream, Image.Flags flags = Image.Flags.None, uint quality = 95) { return tsImage_save_cStIFu(self, stream.getSelf(), flags, quality); }
		
		/// <summary>
		/// Component indexes are forwarded as given, and the bool reports the native result.
		/// </summary>
		public bool swap(uint component_0, uint component_1) { return tsImage_swap(self, component_0, component_1); }
		/// <summary>
		/// Copies one component of src into one component of this image; a null src throws
		/// NullReferenceException before the native call.
		/// </summary>
		public bool copy(Image src, uint dest_component, uint src_component) { return tsImage_copy_cIuu(self, src.getSelf(), dest_component, src_component); }
		/// <summary>
		/// Each flip comes in three forms: region and slice, region only, or the whole image.
		/// </summary>
		public bool flipX(in Region region, in Slice slice) { return tsImage_flipX_cRcS(self, in region, in slice); }
		public bool flipX(in Region region) { return tsImage_flipX_cR(self, in region); }
		public bool flipX() { return tsImage_flipX(self); }
		/// <summary>
		/// The vertical flips have the same three forms as flipX.
		/// </summary>
		public bool flipY(in Region region, in Slice slice) { return tsImage_flipY_cRcS(self, in region, in slice); }
		public bool flipY(in Region region) { return tsImage_flipY_cR(self, in region); }
		public bool flipY() { return tsImage_flipY(self); }
		/// <summary>
		/// Each overload passes the same src handle and in-struct arguments to its own extern;
		/// omitted region or slices are not filled in here.
		/// </summary>
		public bool copy(Image src, in Origin dest_origin, in Region src_region, in Slice dest_slice, in Slice src_slice) { return tsImage_copy_cIcOcRcScS(self, src.getSelf(), in dest_origin, in src_region, in dest_slice, in src_slice); }
		public bool copy(Image src, in Origin dest_origin, in Region src_region) { return tsImage_copy_cIcOcR(self, src.getSelf(), in dest_origin, in src_region); }
		public bool copy(Image src, in Origin dest_origin, in Slice dest_slice) { return tsImage_copy_cIcOcS(self, src.getSelf(), in dest_origin, in dest_slice); }
		public bool copy(Image src, in Slice dest_slice, in Slice src_slice) { return tsImage_copy_cIcScS(self, src.getSelf(), in dest_slice, in src_slice); }
		public bool copy(Image src, in Origin dest_origin) { return tsImage_copy_cIcO(self, src.getSelf(), in dest_origin); }
		public bool copy(Image src, in Slice dest_slice) { return tsImage_copy_cIcS(self, src.getSelf(), in dest_slice); }
		
		/// <summary>
		/// Returns a new wrapper even when the native call returns a zero pointer. The implicit
		/// bool conversion reports whether the result is valid.
		/// </summary>
		public Image toType(Image.Type type, Image.Flags flags, in Async async = null) { System.IntPtr _async = async != null ? async.getSelfPtr() : System.IntPtr.Zero; return new Image(tsImage_toType_cITIFA(self, type, flags, ref _async)); }
		/// <summary>
		/// Same as the overload above, without flags, using a separate extern.
		/// </summary>
		public Image toType(Image.Type type, in Async async = null) { System.IntPtr _async = async != null ? async.getSelfPtr() : System.IntPtr.Zero; return new Image(tsImage_toType_cITA(self, type, ref _async)); }
		/// <summary>
		/// Format conversion follows the same pattern as toType: the Async handle or zero in the
		/// slot, then the returned pointer wrapped.
		/// </summary>
		public Image toFormat(Format format, Image.Flags flags, in Async async = null) { System.IntPtr _async = async != null ? async.getSelfPtr() : System.IntPtr.Zero; return new Image(tsImage_toFormat_cFIFA(self, format, flags, ref _async)); }
		public Image toFormat(Format format, in Async async = null) { System.IntPtr _async = async != null ? async.getSelfPtr() : System.IntPtr.Zero; return new Image(tsImage_toFormat_cFA(self, format, ref _async)); }
		/// <summary>
		/// Overloaded on parameters alone: getSlice() returns a Slice struct, while this one
		/// returns an Image holding that slice.
		/// </summary>
		public Image getSlice(in Slice slice) { return new Image(tsImage_getSlice_ccS(self, in slice)); }
		/// <summary>
		/// Returns a new image for one component, wrapped like the other transforms.
		/// </summary>
		public Image getComponent(uint component) { return new Image(tsImage_getComponent(self, component)); }
		/// <summary>
		/// Region extraction returns a new Image, unlike getRegion() and getRegion(mipmap), which
		/// return Region structs.
		/// </summary>
		public Image getRegion(in Region region, in Slice slice) { return new Image(tsImage_getRegion_ccRcS(self, in region, in slice)); }
		public Image getRegion(in Region region) { return new Image(tsImage_getRegion_ccR(self, in region)); }
		/// <summary>
		/// The angle goes over as an int, and its accepted values are decided natively.
		/// </summary>
		public Image getRotated(int angle, in Slice slice) { return new Image(tsImage_getRotated_cicS(self, angle, in slice)); }
		public Image getRotated(int angle) { return new Image(tsImage_getRotated_ci(self, angle)); }
		/// <summary>
		/// Min and mag filters come from the nested Filter enum, and flags select the extern taking
		/// the most arguments.
		/// </summary>
		public Image getResized(in Size size, Image.Filter min, Image.Filter mag, Image.Flags flags, in Async async = null) { System.IntPtr _async = async != null ? async.getSelfPtr() : System.IntPtr.Zero; return new Image(tsImage_getResized_ccSIFIFIFA(self, in size, min, mag, flags, ref _async)); }
		/// <summary>
		/// mag defaults to Filter.Cubic here; the overload below passes no filters at all and
		/// leaves that choice to the native side.
		/// </summary>
		public Image getResized(in Size size, Image.Filter min, Image.Filter mag = Image.Filter.Cubic, in Async async = null) { System.IntPtr _async = async != null ? async.getSelfPtr() : System.IntPtr.Zero; return new Image(tsImage_getResized_ccSIFIFA(self, in size, min, mag, ref _async)); }
		public Image getResized(in Size size, in Async async = null) { System.IntPtr _async = async != null ? async.getSelfPtr() : System.IntPtr.Zero; return new Image(tsImage_getResized_ccSA(self, in size, ref _async)); }
		/// <summary>
		/// Mipmap generation follows the same async and wrapping pattern, with three overloads that
		/// shrink down to async alone.
		/// </summary>
		public Image getMipmapped(Image.Filter filter, Image.Flags flags, in Async async = null) { System.IntPtr _async = async != null ? async.getSelfPtr() : System.IntPtr.Zero; return new Image(tsImage_getMipmapped_cIFIFA(self, filter, flags, ref _async)); }
		public Image getMipmapped(Image.Filter filter, in Async async = null) { System.IntPtr _async = async != null ? async.getSelfPtr() : System.IntPtr.Zero; return new Image(tsImage_getMipmapped_cIFA(self, filter, ref _async)); }
		public Image getMipmapped(in Async async = null) { System.IntPtr _async = async != null ? async.getSelfPtr() : System.IntPtr.Zero; return new Image(tsImage_getMipmapped_cA(self, ref _async)); }
		
		/// <summary>
		/// Returns the native int result directly; a null image throws NullReferenceException from
		/// getSelf.
		/// </summary>
		public int compare(Image image) { return tsImage_compare(self, image.getSelf()); }
		/// <summary>
		/// The array length is the whole mipmap size of slice.mipmap at alignment 1, measured from
		/// the slice's data pointer. For example, a mipmap reported as 4096 bytes yields a
		/// 4096-element array.
		/// </summary>
		public byte[] getData(in Slice slice) { return Base.getArray<byte>(tsImage_getData_ccS(self, in slice), getMipmapSize(slice.mipmap)); }
		/// <summary>
		/// Shortens the length by the byte distance between the origin pointer and the slice's
		/// start pointer. With a 4096-byte mipmap and an origin 256 bytes past the slice start,
		/// that is 4096 - 256 = 3840 bytes, so the copy stops at the end of the mipmap.
		/// </summary>
		public byte[] getData(in Origin origin, in Slice slice) { System.IntPtr data = tsImage_getData_ccOcS(self, in origin, in slice); return Base.getArray<byte>(data, getMipmapSize(slice.mipmap) - (ulong)(data - tsImage_getData_ccS(self, in slice))); }
		/// <summary>
		/// src is a raw pointer and no length is passed, so the caller has to keep a buffer valid
		/// that is large enough for what slice, alignment and stride describe, until the call
		/// returns.
		/// </summary>
		public bool setData(System.IntPtr src, in Slice slice, uint alignment = 1, ulong stride = 0) { return tsImage_setData(self, src, in slice, alignment, stride); }
		/// <summary>
		/// Mirrors setData in the other direction: dest has to stay valid and large enough for the
		/// slice's data under the given alignment and stride.
		/// </summary>
		public bool getData(System.IntPtr dest, in Slice slice, uint alignment = 1, ulong stride = 0) { return tsImage_getData_cprcSuz(self, dest, in slice, alignment, stride); }
		
		/// <summary>
		/// Returns the native memory figure for this object as a ulong.
		/// </summary>
		public ulong getMemory() { return tsImage_getMemory(self); }
		
		/// <summary>
		/// Queries validity, ownership, const state, count and the internal pointer fresh on each
		/// call. The last Owner entry is the managed flag fixed at construction. The x8 format pads
		/// pointers to at least eight lowercase hex digits, so 0x1a2b prints as 0x00001a2b.
		/// </summary>
		public override string ToString() { return "Ixtevio.Image: Valid: " + tsImage_isValidPtr(self) + "; Owner: " + tsImage_isOwnerPtr(self) + "; Const: " + tsImage_isConstPtr(self) + "; Count: " + tsImage_getCountPtr(self) + "; Internal: 0x" + tsImage_getInternalPtr(self).ToString("x8") + "; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner; }
		/// <summary>
		/// Lets an Image be tested as a condition. A null reference gives false without a native
		/// call, because != here is reference comparison and short-circuits before isValidPtr.
		/// </summary>
		static public implicit operator bool(Image ptr) { return ptr != null && tsImage_isValidPtr(ptr.getSelf()); }
		
		/// <summary>
		/// Passed by value as uint to the resize and mipmap externs, so member order is part of the
		/// native contract.
		/// </summary>
		public enum Filter : uint {
			Unknown,
			Point,
			Linear,
			Cubic,
			Sinc,
			Box,
			Max,
			Min,
			Mip,
			CR,
			/// <summary>
			/// Equals 10, the count of the members before it, Unknown through CR, and is a count
			/// rather than a usable filter.
			/// </summary>
			NumFilters,
		};
		
		/// <summary>
		/// Single-bit values meant to be combined with |, for example Mipmaps | SRGB is 0x201.
		/// </summary>
		public enum Flags : uint {
			None			= 0x00000000,
			Mipmaps 		= 0x00000001,
			NoClear 		= 0x00000002,
			NoAllocate 		= 0x00000004,
			Fast 			= 0x00000008,
			Best 			= 0x00000010,
			Perceptual 		= 0x00000020,
			Panorama 		= 0x00000040,
			Normalize 		= 0x00000080,
			Gamma 			= 0x00000100,
			SRGB 			= 0x00000200,
			/// <summary>
			/// Holds 10, the number of single-bit flags above, not a flag itself. OR-ing it in
			/// would set 0x2 and 0x8, that is NoClear and Fast.
			/// </summary>
			NumFlags		= 0x0000000a,
		};
		
		/// <summary>
		/// Passed by value as uint to the native type queries and constructors, so member order has
		/// to match.
		/// </summary>
		public enum Type : uint {
			Unknown,
			/// <summary>
			/// The leading underscores exist because C# identifiers cannot start with a digit.
			/// </summary>
			_2D,
			_3D,
			Cube,
			/// <summary>
			/// Equals 4, the count of the members before it, including Unknown.
			/// </summary>
			NumTypes,
		};
	}
}
