/*
 * Wraps a native spatial tree from the Ixtevio C library and declares the enums and structs its
 * calls take. Ownership works through a HandleRef and a managed owner flag that the finalizer
 * checks before deleting. There are two create overloads, one taking a Mode and one taking Flags.
 * Both take a Device, a RadixSort, a size, a group count, a region count and an optional Async.
 * dispatch and dispatchIndirect then record builds into a Compute over a nodes Buffer using a
 * chosen Hash, either for one range or for several. Getters expose native sizes and the hash,
 * parents and counter buffers, each in a newly created wrapper.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixtevio
{
    public sealed class SpatialTree
    {
        /// <summary>
        /// Bit flags meant to be combined with OR; the single flags take bits 0 to 6, values 1 to
        /// 64. Each named combination is a union, for example SingleUpdate is 1|4 = 5,
        /// MultipleOptimize is 2|8 = 10 and AllOptimize is 1|2|8 = 11. All is only Single|Multiple
        /// = 3 and holds none of the other bits.
        /// </summary>
        public enum Flags : uint
        {
            None 				= 0,  
            Single 				= 1 << 0,  
            Multiple 			= 1 << 1,  
            Update 				= 1 << 2,  
            Optimize 			= 1 << 3,  
            Tracing 			= 1 << 4,  
            Scratch 			= 1 << 5,  
            Atomic 				= 1 << 6,
            SingleUpdate 		= Single | Update,  
            MultipleUpdate 		= Multiple | Update,  
            SingleOptimize 		= Single | Optimize,  
            MultipleOptimize 	= Multiple | Optimize,  
            All 				= Single | Multiple,  
            AllOptimize			= Single | Multiple | Optimize,
        }
        
        /// <summary>
        /// Members are numbered implicitly from XYZ10 = 0 to XY10 = 6 and passed to native code as
        /// uint, so inserting or reordering members changes the values the native side receives.
        /// </summary>
        public enum Hash : uint
        {
            XYZ10,
            XYZ9,
            XYZ8,
            XY15,
            XY14,
            XY12,
            XY10,
        }
        
        /// <summary>
        /// Single is 0 and Multiple is 1. NumModes equals 2, the number of members declared before
        /// it.
        /// </summary>
        public enum Mode : uint
        {
            Single,
            Multiple,
            NumModes,
        }
        
        /// <summary>
        /// Fields are laid out sequentially in declared order. is_enabled and the uint fields take
        /// 4 bytes each, so the total size also depends on how Vector3f is laid out.
        /// </summary>
        public struct Node
        {
            public Vector3f	bound_min;
            public float	is_enabled;
            public Vector3f	bound_max;
            public uint		data;
            public uint		left;
            public uint		right;
            public uint		parent;
            public uint		spatial;
        
            /// <summary>
            /// Prints every field on its own line, and the last line has no trailing newline.
            /// </summary>
            public override string ToString()
            {
                var out_string = "";
                out_string += $"{nameof(bound_min)}: {bound_min}\n";
                out_string += $"{nameof(is_enabled)}: {is_enabled}\n";
                out_string += $"{nameof(bound_max)}: {bound_max}\n";
                out_string += $"{nameof(data)}: {data}\n";
                out_string += $"{nameof(left)}: {left}\n";
                out_string += $"{nameof(right)}: {right}\n";
                out_string += $"{nameof(parent)}: {parent}\n";
                out_string += $"{nameof(spatial)}: {spatial}";
                return out_string;
            }
        }
        
        /// <summary>
        /// Same four-field, 16-byte layout as SpatialGrid.DispatchParameters, but it is a separate
        /// nested type, so values of one cannot be passed where the other is expected.
        /// </summary>
        public struct DispatchParameters
        {
            public uint	offset;
            public uint	size;
            public uint	padding_0;
            public uint	padding_1;
            
            /// <summary>
            /// Prints offset and size only and ends with a newline; the padding fields are skipped.
            /// </summary>
            public override string ToString()
            {
                var out_string = "";
                out_string += $"{nameof(offset)}: {offset}\n";
                out_string += $"{nameof(size)}: {size}\n";
                return out_string;
            }
        }
        
        
        /// <summary>
        /// Every entry point binds by exact symbol name to libIxtevioC_arm64.dylib, with default
        /// 4-byte bool marshalling, and HandleRef keeps this wrapper reachable through each call.
        /// </summary>
        [DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsSpatialTree_new")] static extern IntPtr tsSpatialTree_new();
        [DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsSpatialTree_delete")] static extern void tsSpatialTree_delete(HandleRef self);

        [DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsSpatialTree_equalPtr")] static extern bool tsSpatialTree_equalPtr(HandleRef self, HandleRef ptr);
        [DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsSpatialTree_copyPtr")] static extern IntPtr tsSpatialTree_copyPtr(HandleRef self);
        [DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsSpatialTree_clonePtr")] static extern IntPtr tsSpatialTree_clonePtr(HandleRef self);
        [DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsSpatialTree_clearPtr")] static extern void tsSpatialTree_clearPtr(HandleRef self);
        [DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsSpatialTree_destroyPtr")] static extern void tsSpatialTree_destroyPtr(HandleRef self);
        [DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsSpatialTree_acquirePtr")] static extern void tsSpatialTree_acquirePtr(HandleRef self);
        [DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsSpatialTree_unacquirePtr")] static extern void tsSpatialTree_unacquirePtr(HandleRef self);
        [DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsSpatialTree_isValidPtr")] static extern bool tsSpatialTree_isValidPtr(HandleRef self);
        [DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsSpatialTree_isOwnerPtr")] static extern bool tsSpatialTree_isOwnerPtr(HandleRef self);
        [DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsSpatialTree_isConstPtr")] static extern bool tsSpatialTree_isConstPtr(HandleRef self);
        [DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsSpatialTree_getCountPtr")] static extern uint tsSpatialTree_getCountPtr(HandleRef self);
        [DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsSpatialTree_getInternalPtr")] static extern IntPtr tsSpatialTree_getInternalPtr(HandleRef self);

        [DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsSpatialTree_clear")] static extern void tsSpatialTree_clear(HandleRef self);
        /// <summary>
        /// Mode, Flags and Hash arguments cross the boundary as their uint underlying values.
        /// </summary>
        [DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsSpatialTree_isCreated")] static extern bool tsSpatialTree_isCreated(HandleRef self, Ixtevio.SpatialTree.Flags flags);
        [DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsSpatialTree_getGroupSize")] static extern uint tsSpatialTree_getGroupSize(HandleRef self);
        [DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsSpatialTree_getBoundsNodes")] static extern uint tsSpatialTree_getBoundsNodes(HandleRef self);
        [DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsSpatialTree_getMaxNodes")] static extern uint tsSpatialTree_getMaxNodes(HandleRef self);
        [DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsSpatialTree_getMaxRegions")] static extern uint tsSpatialTree_getMaxRegions(HandleRef self);
        [DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsSpatialTree_getRadixSort")] static extern IntPtr tsSpatialTree_getRadixSort(HandleRef self);
        [DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsSpatialTree_getHashBuffer")] static extern IntPtr tsSpatialTree_getHashBuffer(HandleRef self);
        [DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsSpatialTree_getParentsBuffer")] static extern IntPtr tsSpatialTree_getParentsBuffer(HandleRef self);
        [DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsSpatialTree_getCounterBuffer")] static extern IntPtr tsSpatialTree_getCounterBuffer(HandleRef self);
        
        /// <summary>
        /// The native library exports each overloaded operation under a separate suffixed symbol,
        /// and each managed overload below calls exactly one of them.
        /// </summary>
        [DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsSpatialTree_create_cDSTMRSuuuA")] static extern bool tsSpatialTree_create_cDSTMRSuuuA(HandleRef self, HandleRef device, Ixtevio.SpatialTree.Mode mode, HandleRef sort, uint size, uint groups, uint regions, ref IntPtr	async);
        [DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsSpatialTree_create_cDSTFRSuuuA")] static extern bool tsSpatialTree_create_cDSTFRSuuuA(HandleRef self, HandleRef device, Ixtevio.SpatialTree.Flags flags, HandleRef sort, uint size, uint groups, uint regions, ref IntPtr	async);
        [DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsSpatialTree_dispatch_CSTHBuuSTF")] static extern bool tsSpatialTree_dispatch_CSTHBuuSTF(HandleRef self, HandleRef compute, Ixtevio.SpatialTree.Hash hash, HandleRef nodes, uint offset, uint size, Ixtevio.SpatialTree.Flags flags);
        /// <summary>
        /// The uint[] arrays hold blittable elements, so the marshaller passes each one as a
        /// pointer to its first element for the duration of the call.
        /// </summary>
        [DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsSpatialTree_dispatch_CSTHBuupupSTF")] static extern bool tsSpatialTree_dispatch_CSTHBuupupSTF(HandleRef self, HandleRef compute, Ixtevio.SpatialTree.Hash hash, HandleRef nodes, uint count, uint[]	offsets, uint[]	sizes, Ixtevio.SpatialTree.Flags flags);
        [DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsSpatialTree_dispatchIndirect_CSTHBBuu")] static extern bool tsSpatialTree_dispatchIndirect_CSTHBBuu(HandleRef self, HandleRef compute, Ixtevio.SpatialTree.Hash hash, HandleRef nodes, HandleRef dispatch, uint offset, uint max_size);
        [DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsSpatialTree_dispatchIndirect_CSTHBuBuu")] static extern bool tsSpatialTree_dispatchIndirect_CSTHBuBuu(HandleRef self, HandleRef compute, Ixtevio.SpatialTree.Hash hash, HandleRef nodes, uint count, HandleRef dispatch, uint offset, uint max_size);


        /// <summary>
        /// Pairs the native pointer with this wrapper so it is not finalized during a native call.
        /// </summary>
        HandleRef	self;
        /// <summary>
        /// Written only by the constructors and read by the finalizer and ToString; it decides
        /// whether this wrapper deletes the native tree.
        /// </summary>
        bool		owner;
        
        /// <summary>
        /// Allocates a new native tree that this wrapper owns.
        /// </summary>
        public SpatialTree()
        {
            self = new HandleRef(this, tsSpatialTree_new());
            owner = true;
        }
        
        /// <summary>
        /// Takes a native copy of ptr's object through copyPtr and owns it. ptr must be non-null.
        /// </summary>
        public SpatialTree(SpatialTree ptr)
        {
            self = new HandleRef(this, tsSpatialTree_copyPtr(ptr.getSelf()));
            owner = true;
        }
        
        /// <summary>
        /// Adopts an existing pointer. Ownership is read once from native isOwnerPtr and is not
        /// refreshed afterwards.
        /// </summary>
        public SpatialTree(IntPtr ptr)
        {
            self = new HandleRef(this, ptr);
            owner = tsSpatialTree_isOwnerPtr(self);
        }
        
        /// <summary>
        /// Deletes the native tree only when owner was set at construction; otherwise the native
        /// object is left for its owner.
        /// </summary>
        ~SpatialTree()
        {
            if (owner)
            {
                tsSpatialTree_delete(self);
            }
        }
        
        public bool equalPtr(SpatialTree ptr)
        {
            return tsSpatialTree_equalPtr(self, ptr.getSelf());
        }
        
        /// <summary>
        /// The clone passes through the IntPtr constructor, so native isOwnerPtr decides whether
        /// the new wrapper frees it.
        /// </summary>
        public SpatialTree clonePtr()
        {
            return new SpatialTree(tsSpatialTree_clonePtr(self));
        }
        
        public void clearPtr()
        {
            tsSpatialTree_clearPtr(self);
        }
        
        public void destroyPtr()
        {
            tsSpatialTree_destroyPtr(self);
        }
        
        public void acquirePtr()
        {
            tsSpatialTree_acquirePtr(self);
        }
        
        public void unacquirePtr()
        {
            tsSpatialTree_unacquirePtr(self);
        }
        
        public bool isValidPtr()
        {
            return tsSpatialTree_isValidPtr(self);
        }
        
        public bool isOwnerPtr()
        {	
            return tsSpatialTree_isOwnerPtr(self);
        }
        
        public bool isConstPtr()
        {
            return tsSpatialTree_isConstPtr(self);
        }
        
        public uint getCountPtr()
        {
            return tsSpatialTree_getCountPtr(self);
        }
        
        public IntPtr getInternalPtr()
        {
            return tsSpatialTree_getInternalPtr(self);
        }
        
        public HandleRef getSelf()
        {
            return self;
        }
        
        /// <summary>
        /// Returns the raw pointer alone, so holding it does not keep this wrapper alive.
        /// </summary>
        public IntPtr getSelfPtr()
        {
            return self.Handle;
        }
        
        public void clear()
        {
            tsSpatialTree_clear(self);
        }
        
        /// <summary>
        /// Takes the same Flags type as create and forwards it unchanged.
        /// </summary>
        public bool isCreated(Ixtevio.SpatialTree.Flags flags)
        {
            return tsSpatialTree_isCreated(self, flags);
        }
        
        public uint getGroupSize()
        {
            return tsSpatialTree_getGroupSize(self);
        }
        
        public uint getBoundsNodes()
        {
            return tsSpatialTree_getBoundsNodes(self);
        }
        
        public uint getMaxNodes()
        {
            return tsSpatialTree_getMaxNodes(self);
        }
        
        public uint getMaxRegions()
        {
            return tsSpatialTree_getMaxRegions(self);
        }
        
        /// <summary>
        /// Each call builds a new RadixSort wrapper around the returned pointer.
        /// </summary>
        public RadixSort getRadixSort()
        {
            return new RadixSort(tsSpatialTree_getRadixSort(self));
        }
        
        /// <summary>
        /// The hash, parents and counter getters each return a newly created Buffer wrapper on
        /// every call.
        /// </summary>
        public Buffer getHashBuffer()
        {
            return new Buffer(tsSpatialTree_getHashBuffer(self));
        }
        
        public Buffer getParentsBuffer()
        {
            return new Buffer(tsSpatialTree_getParentsBuffer(self));
        }
        
        public Buffer getCounterBuffer()
        {
            return new Buffer(tsSpatialTree_getCounterBuffer(self));
        }
        
        /// <summary>
        /// groups defaults to 256 and regions defaults to 1. A null async becomes IntPtr.Zero. The
        /// local pointer is passed by reference but is not read again after the call.
        /// </summary>
        public bool create(Device device, Ixtevio.SpatialTree.Mode mode, RadixSort sort, uint size, uint groups = 256, uint regions = 1, in Async async = null)
        {
            IntPtr	async_ptr = async != null ? async.getSelfPtr() : IntPtr.Zero;
            return tsSpatialTree_create_cDSTMRSuuuA(self, device.getSelf(), mode, sort.getSelf(), size, groups, regions, ref async_ptr);
        }
        
        /// <summary>
        /// Same as the Mode overload, but flags can combine several bits, for example
        /// SingleOptimize, which is 9, and the native flags entry point receives them.
        /// </summary>
        public bool create(Device device, Ixtevio.SpatialTree.Flags flags, RadixSort sort, uint size, uint groups = 256, uint regions = 1, in Async async = null)
        {
            IntPtr	async_ptr = async != null ? async.getSelfPtr() : IntPtr.Zero;
            return tsSpatialTree_create_cDSTFRSuuuA(self, device.getSelf(), flags, sort.getSelf(), size, groups, regions, ref async_ptr);
        }
        
        /// <summary>
        /// Builds over one range of nodes given by offset and size. flags defaults to None, which
        /// is 0.
        /// </summary>
        public bool dispatch(Compute compute, Ixtevio.SpatialTree.Hash hash, Buffer nodes, uint offset, uint size, Ixtevio.SpatialTree.Flags flags = Ixtevio.SpatialTree.Flags.None)
        {
            return tsSpatialTree_dispatch_CSTHBuuSTF(self, compute.getSelf(), hash, nodes.getSelf(), offset, size, flags);
        }
        
        /// <summary>
        /// Builds over several ranges. count is forwarded as given, together with the offsets and
        /// sizes arrays, and no length check happens on the managed side.
        /// </summary>
        public bool dispatch(Compute compute, Ixtevio.SpatialTree.Hash hash, Buffer nodes, uint count, uint[] offsets, uint[] sizes, Ixtevio.SpatialTree.Flags flags = Ixtevio.SpatialTree.Flags.None)
        {
            return tsSpatialTree_dispatch_CSTHBuupupSTF(self, compute.getSelf(), hash, nodes.getSelf(), count, offsets, sizes, flags);
        }
        
        /// <summary>
        /// The range comes from the dispatch Buffer starting at offset. max_size defaults to ~0U,
        /// which is 4294967295.
        /// </summary>
        public bool dispatchIndirect(Compute compute, Ixtevio.SpatialTree.Hash hash, Buffer nodes, Buffer dispatch, uint offset, uint max_size = ~0U)
        {
            return tsSpatialTree_dispatchIndirect_CSTHBBuu(self, compute.getSelf(), hash, nodes.getSelf(), dispatch.getSelf(), offset, max_size);
        }
        
        /// <summary>
        /// Like the single-range indirect form, with count forwarded before the dispatch Buffer.
        /// </summary>
        public bool dispatchIndirect(Compute compute, Ixtevio.SpatialTree.Hash hash, Buffer nodes, uint count, Buffer dispatch, uint offset, uint max_size = ~0U)
        {
            return tsSpatialTree_dispatchIndirect_CSTHBuBuu(self, compute.getSelf(), hash, nodes.getSelf(), count, dispatch.getSelf(), offset, max_size);
        }
        
        /// <summary>
        /// The first Owner field is native isOwnerPtr and the last is the managed field. x8 prints
        /// at least eight hex digits.
        /// </summary>
        public override string ToString()
        {
            return "Ixtevio.SpatialTree: Valid: " + tsSpatialTree_isValidPtr(self) + "; Owner: " + tsSpatialTree_isOwnerPtr(self) + "; Const: " + tsSpatialTree_isConstPtr(self) + "; Count: " + tsSpatialTree_getCountPtr(self) + "; Internal: 0x" + tsSpatialTree_getInternalPtr(self).ToString("x8") + "; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner;
        }
        
        public static implicit operator bool (SpatialTree ptr)
        {
            // Null gives false without touching native code; otherwise the result is native
            // isValidPtr.
            return ((Object)ptr != null && tsSpatialTree_isValidPtr(ptr.getSelf()));
        }
    }
}
