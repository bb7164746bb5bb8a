/*
 * Wraps a native image sampler object in a managed class: each public method forwards to a
 * matching P/Invoke entry point and passes the stored HandleRef, which keeps the wrapper reachable
 * for the duration of the call. The handle comes from one of four constructors, and an owner flag
 * decides whether the finalizer releases the native object. Instances built from another
 * ImageSampler borrow its handle and never free it. A sampler gets its content at construction or
 * through a create overload. After that, layout queries, whole-image clear and mad calls, and
 * per-texel reads and writes by 2D, 3D, cube coordinates or linear index all act on that same
 * native object, and getData combines several layout queries to size the byte array it returns.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixtevio
{
    //-------------------------------------------------------------------------
    // Image Sampler
    //-------------------------------------------------------------------------
    public sealed class ImageSampler
    {
        /// <summary>
        /// Every binding takes the wrapper's HandleRef as its first argument. Struct parameters
        /// marked in are passed by readonly reference, and bindings declared to return Size, Region
        /// or ImageColor hand those structs back by value.
        /// </summary>
        [DllImport("libIxtevioC_arm64d.dylib")] private static extern IntPtr tsImageSampler_new();
        [DllImport("libIxtevioC_arm64d.dylib")] private static extern IntPtr tsImageSampler_new_IcS(HandleRef image, in Slice slice);
        [DllImport("libIxtevioC_arm64d.dylib")] private static extern void tsImageSampler_delete(HandleRef self);
        [DllImport("libIxtevioC_arm64d.dylib")] private static extern void tsImageSampler_clear(HandleRef self);
        [DllImport("libIxtevioC_arm64d.dylib")] private static extern bool tsImageSampler_isCreated(HandleRef self);
        [DllImport("libIxtevioC_arm64d.dylib")] private static extern Image.Type tsImageSampler_getType(HandleRef self);
        [DllImport("libIxtevioC_arm64d.dylib")] private static extern bool tsImageSampler_is2DType(HandleRef self);
        [DllImport("libIxtevioC_arm64d.dylib")] private static extern bool tsImageSampler_is3DType(HandleRef self);
        [DllImport("libIxtevioC_arm64d.dylib")] private static extern bool tsImageSampler_isCubeType(HandleRef self);
        [DllImport("libIxtevioC_arm64d.dylib")] private static extern Format tsImageSampler_getFormat(HandleRef self);
        [DllImport("libIxtevioC_arm64d.dylib")] private static extern IntPtr tsImageSampler_getFormatName(HandleRef self);
        [DllImport("libIxtevioC_arm64d.dylib")] private static extern uint tsImageSampler_getWidth(HandleRef self);
        [DllImport("libIxtevioC_arm64d.dylib")] private static extern uint tsImageSampler_getHeight(HandleRef self);
        [DllImport("libIxtevioC_arm64d.dylib")] private static extern uint tsImageSampler_getDepth(HandleRef self);
        [DllImport("libIxtevioC_arm64d.dylib")] private static extern uint tsImageSampler_getFaces(HandleRef self);
        [DllImport("libIxtevioC_arm64d.dylib")] private static extern ulong tsImageSampler_getTexels(HandleRef self);
        [DllImport("libIxtevioC_arm64d.dylib")] private static extern Size tsImageSampler_getSize(HandleRef self);
        [DllImport("libIxtevioC_arm64d.dylib")] private static extern Region tsImageSampler_getRegion(HandleRef self);
        [DllImport("libIxtevioC_arm64d.dylib")] private static extern ulong tsImageSampler_getStride(HandleRef self);
        [DllImport("libIxtevioC_arm64d.dylib")] private static extern ulong tsImageSampler_getLayerSize(HandleRef self);
        [DllImport("libIxtevioC_arm64d.dylib")] private static extern uint tsImageSampler_getPixelSize(HandleRef self);
        [DllImport("libIxtevioC_arm64d.dylib")] private static extern uint tsImageSampler_getComponents(HandleRef self);
        [DllImport("libIxtevioC_arm64d.dylib")] private static extern IntPtr tsImageSampler_getData_c(HandleRef self);
        /// <summary>
        /// The three native create entry points report success as a bool, which the create
        /// overloads return unchanged.
        /// </summary>
        [DllImport("libIxtevioC_arm64d.dylib")] private static extern bool tsImageSampler_create_IcS(HandleRef self, HandleRef image, in Slice slice);
        [DllImport("libIxtevioC_arm64d.dylib")] private static extern bool tsImageSampler_create_ITFcSzpr(HandleRef self, Image.Type type, Format format, in Size size, ulong stride, IntPtr data);
        [DllImport("libIxtevioC_arm64d.dylib")] private static extern bool tsImageSampler_create_ITFcSzzpr(HandleRef self, Image.Type type, Format format, in Size size, ulong stride, ulong layer_size, IntPtr data);
        [DllImport("libIxtevioC_arm64d.dylib")] private static extern bool tsImageSampler_clear_cC(HandleRef self, in Color color);
        [DllImport("libIxtevioC_arm64d.dylib")] private static extern bool tsImageSampler_clear_cIC(HandleRef self, in ImageColor color);
        [DllImport("libIxtevioC_arm64d.dylib")] private static extern bool tsImageSampler_mad(HandleRef self, in Color m, in Color a);
        [DllImport("libIxtevioC_arm64d.dylib")] private static extern void tsImageSampler_set2D(HandleRef self, uint x, uint y, in ImageColor color);
        [DllImport("libIxtevioC_arm64d.dylib")] private static extern ImageColor tsImageSampler_get2D_cuub(HandleRef self, uint x, uint y, bool repeat);
        [DllImport("libIxtevioC_arm64d.dylib")] private static extern ImageColor tsImageSampler_get2D_cf64f64bIF(HandleRef self, double x, double y, bool repeat, Image.Filter filter);
        [DllImport("libIxtevioC_arm64d.dylib")] private static extern void tsImageSampler_set3D(HandleRef self, uint x, uint y, uint z, in ImageColor color);
        [DllImport("libIxtevioC_arm64d.dylib")] private static extern ImageColor tsImageSampler_get3D_cuuub(HandleRef self, uint x, uint y, uint z, bool repeat);
        [DllImport("libIxtevioC_arm64d.dylib")] private static extern ImageColor tsImageSampler_get3D_cfffbIF(HandleRef self, float x, float y, float z, bool repeat, Image.Filter filter);
        [DllImport("libIxtevioC_arm64d.dylib")] private static extern void tsImageSampler_setCube(HandleRef self, float x, float y, float z, in ImageColor color);
        [DllImport("libIxtevioC_arm64d.dylib")] private static extern ImageColor tsImageSampler_getCube(HandleRef self, float x, float y, float z, Image.Filter filter);
        /// <summary>
        /// tx and ty are declared ref so the native side can write values back into the caller's
        /// floats alongside the returned uint.
        /// </summary>
        [DllImport("libIxtevioC_arm64d.dylib")] private static extern uint tsImageSampler_getCubeFace(HandleRef self, float x, float y, float z, ref float tx, ref float ty);
        [DllImport("libIxtevioC_arm64d.dylib")] private static extern void tsImageSampler_setTexel(HandleRef self, ulong t, in ImageColor color);
        [DllImport("libIxtevioC_arm64d.dylib")] private static extern ImageColor tsImageSampler_getTexel(HandleRef self, ulong t);

        /// <summary>
        /// Allocates a fresh native sampler and marks this wrapper as its owner, so the finalizer
        /// deletes it later.
        /// </summary>
        public ImageSampler()
        {
            self = new HandleRef(this, tsImageSampler_new()); owner = true;
        }

        /// <summary>
        /// Creates an owned native sampler from the image's handle and the slice. image must be
        /// non-null, because getSelf is called on it directly.
        /// </summary>
        public ImageSampler(Image image, in Slice slice)
        {
            self = new HandleRef(this, tsImageSampler_new_IcS(image.getSelf(), in slice)); owner = true;
        }

        /// <summary>
        /// Borrows the other wrapper's raw pointer without taking ownership, so owner keeps its
        /// default of false and this instance never deletes it. The source wrapper must stay alive
        /// and unfinalized while this one is used, because its finalizer frees the shared native
        /// object. ptr must be non-null.
        /// </summary>
        public ImageSampler(ImageSampler ptr)
        {
            self = new HandleRef(this, ptr.getSelfPtr());
        }

        /// <summary>
        /// Adopts an existing native pointer and takes ownership of it, so the finalizer deletes
        /// it. No other owning wrapper should hold the same pointer.
        /// </summary>
        public ImageSampler(IntPtr ptr)
        {
            self = new HandleRef(this, ptr); owner = true;
        }

        /// <summary>
        /// Runs on the finalizer thread. Only owning wrappers release the native object, and
        /// borrowed handles are left alone.
        /// </summary>
        ~ImageSampler()
        {
            if(owner) tsImageSampler_delete(self);
        }

        /// <summary>
        /// Other wrappers pass this HandleRef into their own native calls, the same way the
        /// Image-based constructor uses Image.getSelf.
        /// </summary>
        public HandleRef getSelf()
        {
            return self;
        }

        public IntPtr getSelfPtr()
        {
            return self.Handle;
        }

        /// <summary>
        /// Calls the parameterless native clear, which returns nothing, unlike the colour overloads
        /// further down that report success.
        /// </summary>
        public void clear()
        {
            tsImageSampler_clear(self);
        }

        public bool isCreated()
        {
            return tsImageSampler_isCreated(self);
        }

        public Image.Type getType()
        {
            return tsImageSampler_getType(self);
        }

        public bool is2DType()
        {
            return tsImageSampler_is2DType(self);
        }

        public bool is3DType()
        {
            return tsImageSampler_is3DType(self);
        }

        public bool isCubeType()
        {
            return tsImageSampler_isCubeType(self);
        }

        public Format getFormat()
        {
            return tsImageSampler_getFormat(self);
        }

        /// <summary>
        /// The native call returns a C string pointer, which Base.getCString turns into a managed
        /// string.
        /// </summary>
        public string getFormatName()
        {
            return Base.getCString(tsImageSampler_getFormatName(self));
        }

        public uint getWidth()
        {
            return tsImageSampler_getWidth(self);
        }

        public uint getHeight()
        {
            return tsImageSampler_getHeight(self);
        }

        public uint getDepth()
        {
            return tsImageSampler_getDepth(self);
        }

        public uint getFaces()
        {
            return tsImageSampler_getFaces(self);
        }

        public ulong getTexels()
        {
            return tsImageSampler_getTexels(self);
        }

        public Size getSize()
        {
            return tsImageSampler_getSize(self);
        }

        public Region getRegion()
        {
            return tsImageSampler_getRegion(self);
        }

        public ulong getStride()
        {
            return tsImageSampler_getStride(self);
        }

        public ulong getLayerSize()
        {
            return tsImageSampler_getLayerSize(self);
        }

        public uint getPixelSize()
        {
            return tsImageSampler_getPixelSize(self);
        }

        public uint getComponents()
        {
            return tsImageSampler_getComponents(self);
        }

        public byte[] getData()
        {
            // Counts the layers in the native buffer: depth for 3D samplers, face count for cube
            // samplers, and one for any other type. For example, a cube sampler with a 4096-byte
            // layer size and 6 faces yields 24576 bytes.
            ulong layers = is3DType() ? getDepth() : (isCubeType() ? getFaces() : 1u);
            // Passes the native data pointer and the total byte count to Base.getArray. The layer
            // size is multiplied as ulong, and each query here is a separate native call on the
            // same handle.
            return Base.getArray<byte>(tsImageSampler_getData_c(self), getLayerSize() * layers);
        }

        public bool create(Image image, in Slice slice)
        {
            return tsImageSampler_create_IcS(self, image.getSelf(), in slice);
        }

        /// <summary>
        /// Builds the sampler over memory at data, described by type, format, size and row stride.
        /// The next overload also passes a layer size.
        /// </summary>
        public bool create(Image.Type type, Format format, in Size size, ulong stride, IntPtr data)
        {
            return tsImageSampler_create_ITFcSzpr(self, type, format, in size, stride, data);
        }

        /// <summary>
        /// Works like the previous overload but also forwards layer_size. Every argument besides
        /// the handle reaches the native side unchanged.
        /// </summary>
        public bool create(Image.Type type, Format format, in Size size, ulong stride, ulong layer_size, IntPtr data)
        {
            return tsImageSampler_create_ITFcSzzpr(self, type, format, in size, stride, layer_size, data);
        }

        public bool clear(in Color color)
        {
            return tsImageSampler_clear_cC(self, in color);
        }

        /// <summary>
        /// Takes an ImageColor instead of a Color. Both overloads return the native success flag.
        /// </summary>
        public bool clear(in ImageColor color)
        {
            return tsImageSampler_clear_cIC(self, in color);
        }

        /// <summary>
        /// Passes both colours as readonly references to the native routine and returns its success
        /// flag.
        /// </summary>
        public bool mad(in Color m, in Color a)
        {
            return tsImageSampler_mad(self, in m, in a);
        }

        public void set2D(uint x, uint y, in ImageColor color)
        {
            tsImageSampler_set2D(self, x, y, in color);
        }

        /// <summary>
        /// Reads at integer coordinates. repeat defaults to false and is forwarded to the native
        /// side as given.
        /// </summary>
        public ImageColor get2D(uint x, uint y, bool repeat=false)
        {
            return tsImageSampler_get2D_cuub(self, x, y, repeat);
        }

        /// <summary>
        /// Reads at fractional coordinates given as doubles, with Linear filtering unless another
        /// Image.Filter is passed. The 3D fractional overload takes floats instead.
        /// </summary>
        public ImageColor get2D(double x, double y, bool repeat=false, Image.Filter filter=Image.Filter.Linear)
        {
            return tsImageSampler_get2D_cf64f64bIF(self, x, y, repeat, filter);
        }

        public void set3D(uint x, uint y, uint z, in ImageColor color)
        {
            tsImageSampler_set3D(self, x, y, z, in color);
        }

        /// <summary>
        /// Reads at integer coordinates with an optional repeat flag, mirroring the integer 2D read
        /// with an added z.
        /// </summary>
        public ImageColor get3D(uint x, uint y, uint z, bool repeat=false)
        {
            return tsImageSampler_get3D_cuuub(self, x, y, z, repeat);
        }

        /// <summary>
        /// Forwards float coordinates, the repeat flag and the filter, which defaults to Linear
        /// like the 2D version.
        /// </summary>
        public ImageColor get3D(float x, float y, float z, bool repeat=false, Image.Filter filter=Image.Filter.Linear)
        {
            return tsImageSampler_get3D_cfffbIF(self, x, y, z, repeat, filter);
        }

        public void setCube(float x, float y, float z, in ImageColor color)
        {
            tsImageSampler_setCube(self, x, y, z, in color);
        }

        /// <summary>
        /// Takes three float coordinates and a filter but no repeat flag, unlike the 2D and 3D
        /// reads.
        /// </summary>
        public ImageColor getCube(float x, float y, float z, Image.Filter filter=Image.Filter.Linear)
        {
            return tsImageSampler_getCube(self, x, y, z, filter);
        }

        /// <summary>
        /// Returns the native uint and overwrites tx and ty through their references. Because they
        /// are ref, callers must pass variables that are already assigned.
        /// </summary>
        public uint getCubeFace(float x, float y, float z, ref float tx, ref float ty)
        {
            return tsImageSampler_getCubeFace(self, x, y, z, ref tx, ref ty);
        }

        /// <summary>
        /// Addresses a texel by a single ulong index instead of by coordinates. getTexel below uses
        /// the same index.
        /// </summary>
        public void setTexel(ulong t, in ImageColor color)
        {
            tsImageSampler_setTexel(self, t, in color);
        }

        public ImageColor getTexel(ulong t)
        {
            return tsImageSampler_getTexel(self, t);
        }

        // Converts this ImageSampler instance to a string
        public override string ToString()
        {
            // Formats the handle as lowercase hex padded to at least eight digits, so a handle of
            // 0x1A2B prints as 0x00001a2b, while wider 64-bit values print in full.
            return "Ixtevio.ImageSampler: Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner.ToString();
        }

        /******************************************************************************\
        *
        * Type conversion
        *
        \******************************************************************************/

        // Converts ImageSampler instance to bool
        public static implicit operator bool(ImageSampler ptr)
        {
            // Gives false for a null reference or a zero handle, so callers can test a sampler
            // with if(sampler) without a separate null check.
            return ptr != null && ptr.getSelfPtr() != IntPtr.Zero;
        }

        /******************************************************************************\
        *
        * Private members
        *
        \******************************************************************************/

        private HandleRef self;
        /// <summary>
        /// Set to true only by constructors that allocate or adopt a pointer. The borrowing
        /// constructor leaves it false, and the finalizer checks it before deleting.
        /// </summary>
        private bool owner;
    }
}
