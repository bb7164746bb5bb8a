/*
 * Wraps a native spatial grid object from the Ixtevio C library so managed code can set it up and
 * record its compute passes. Each instance holds a HandleRef to the native object and a managed
 * owner flag, and the finalizer deletes the native object only when that flag is set. create is
 * given a Device, a RadixSort and a group count, and isCreated reports the native state
 * afterwards. dispatch and dispatchIndirect then record work into a Compute over a data Buffer.
 * The ...Ptr methods forward identity, ownership and count queries straight to the native handle.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixtevio
{
    public sealed class SpatialGrid
    {
        /// <summary>
        /// Four 32-bit fields laid out in declared order, 16 bytes in all; padding_0 and padding_1
        /// are not read anywhere in this class.
        /// </summary>
        public struct DispatchParameters
        {
            public uint	offset;
            public uint	size;
            public uint	padding_0;
            public uint	padding_1;
            
            /// <summary>
            /// Prints only offset and size, one per line with a trailing newline; the two padding
            /// fields are left out.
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
        /// Every entry point binds by exact symbol name to libIxtevioC_arm64.dylib. bool values use
        /// the default P/Invoke marshalling as a 4-byte integer, and passing HandleRef keeps this
        /// wrapper reachable until each call returns.
        /// </summary>
        [DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsSpatialGrid_new")] static extern IntPtr tsSpatialGrid_new();
        [DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsSpatialGrid_delete")] static extern void tsSpatialGrid_delete(HandleRef self);

        [DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsSpatialGrid_equalPtr")] static extern bool tsSpatialGrid_equalPtr(HandleRef self, HandleRef ptr);
        [DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsSpatialGrid_copyPtr")] static extern IntPtr tsSpatialGrid_copyPtr(HandleRef self);
        [DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsSpatialGrid_clonePtr")] static extern IntPtr tsSpatialGrid_clonePtr(HandleRef self);
        [DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsSpatialGrid_clearPtr")] static extern void tsSpatialGrid_clearPtr(HandleRef self);
        [DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsSpatialGrid_destroyPtr")] static extern void tsSpatialGrid_destroyPtr(HandleRef self);
        [DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsSpatialGrid_acquirePtr")] static extern void tsSpatialGrid_acquirePtr(HandleRef self);
        [DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsSpatialGrid_unacquirePtr")] static extern void tsSpatialGrid_unacquirePtr(HandleRef self);
        [DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsSpatialGrid_isValidPtr")] static extern bool tsSpatialGrid_isValidPtr(HandleRef self);
        [DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsSpatialGrid_isOwnerPtr")] static extern bool tsSpatialGrid_isOwnerPtr(HandleRef self);
        [DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsSpatialGrid_isConstPtr")] static extern bool tsSpatialGrid_isConstPtr(HandleRef self);
        [DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsSpatialGrid_getCountPtr")] static extern uint tsSpatialGrid_getCountPtr(HandleRef self);
        [DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsSpatialGrid_getInternalPtr")] static extern IntPtr tsSpatialGrid_getInternalPtr(HandleRef self);

        [DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsSpatialGrid_clear")] static extern void tsSpatialGrid_clear(HandleRef self);
        [DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsSpatialGrid_isCreated")] static extern bool tsSpatialGrid_isCreated(HandleRef self);
        [DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsSpatialGrid_getGroupSize")] static extern uint tsSpatialGrid_getGroupSize(HandleRef self);
        [DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsSpatialGrid_getRadixSort")] static extern IntPtr tsSpatialGrid_getRadixSort(HandleRef self);
        
        [DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsSpatialGrid_create")] static extern bool tsSpatialGrid_create(HandleRef self, HandleRef device, HandleRef sort, uint groups);
        [DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsSpatialGrid_dispatch")] static extern bool tsSpatialGrid_dispatch(HandleRef self, HandleRef compute, HandleRef data, uint offset, uint size, uint bits);
        [DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsSpatialGrid_dispatchIndirect")] static extern bool tsSpatialGrid_dispatchIndirect(HandleRef self, HandleRef compute, HandleRef data, HandleRef dispatch, uint offset, uint max_size);

        /// <summary>
        /// Pairs the native pointer with this wrapper, so the garbage collector cannot finalize the
        /// wrapper while a native call is still using the pointer.
        /// </summary>
        HandleRef	self;
        /// <summary>
        /// Set once in a constructor and never reassigned; the finalizer reads it to decide whether
        /// this wrapper frees the native object, and ToString prints it.
        /// </summary>
        bool		owner;
        
        /// <summary>
        /// Allocates a fresh native grid; this wrapper owns it and deletes it on finalization.
        /// </summary>
        public SpatialGrid()
        {
            self = new HandleRef(this, tsSpatialGrid_new());
            owner = true;
        }
        
        /// <summary>
        /// Asks the native side for a copy of ptr's object through copyPtr, and the result is owned
        /// here. ptr must not be null, because getSelf is called on it.
        /// </summary>
        public SpatialGrid(SpatialGrid ptr)
        {
            self = new HandleRef(this, tsSpatialGrid_copyPtr(ptr.getSelf()));
            owner = true;
        }
        
        /// <summary>
        /// Adopts an existing native pointer and takes the owner flag from native isOwnerPtr at
        /// this moment. The managed flag is not refreshed afterwards, even if a later ...Ptr call
        /// changes what isOwnerPtr reports.
        /// </summary>
        public SpatialGrid(IntPtr ptr)
        {
            self = new HandleRef(this, ptr);
            owner = tsSpatialGrid_isOwnerPtr(self);
        }
        
        /// <summary>
        /// Runs on the finalizer thread. When owner is false the native object is left alone.
        /// </summary>
        ~SpatialGrid()
        {
            if (owner)
            {
                tsSpatialGrid_delete(self);
            }
        }
        
        public bool equalPtr(SpatialGrid ptr)
        {
            return tsSpatialGrid_equalPtr(self, ptr.getSelf());
        }
        
        /// <summary>
        /// The clone comes back through the IntPtr constructor, so its owner flag is whatever
        /// isOwnerPtr reports for the new pointer.
        /// </summary>
        public SpatialGrid clonePtr()
        {
            return new SpatialGrid(tsSpatialGrid_clonePtr(self));
        }
        
        public void clearPtr()
        {
            tsSpatialGrid_clearPtr(self);
        }
        
        public void destroyPtr()
        {
            tsSpatialGrid_destroyPtr(self);
        }
        
        public void acquirePtr()
        {
            tsSpatialGrid_acquirePtr(self);
        }
        
        public void unacquirePtr()
        {
            tsSpatialGrid_unacquirePtr(self);
        }
        
        public bool isValidPtr()
        {
            return tsSpatialGrid_isValidPtr(self);
        }
        
        public bool isOwnerPtr()
        {	
            return tsSpatialGrid_isOwnerPtr(self);
        }
        
        public bool isConstPtr()
        {
            return tsSpatialGrid_isConstPtr(self);
        }
        
        public uint getCountPtr()
        {
            return tsSpatialGrid_getCountPtr(self);
        }
        
        public IntPtr getInternalPtr()
        {
            return tsSpatialGrid_getInternalPtr(self);
        }
        
        public HandleRef getSelf()
        {
            return self;
        }
        
        /// <summary>
        /// Returns the bare pointer without the HandleRef, so holding it does not keep this wrapper
        /// alive.
        /// </summary>
        public IntPtr getSelfPtr()
        {
            return self.Handle;
        }
        
        public void clear()
        {
            tsSpatialGrid_clear(self);
        }
        
        public bool isCreated()
        {
            return tsSpatialGrid_isCreated(self);
        }
        
        public uint getGroupSize()
        {
            return tsSpatialGrid_getGroupSize(self);
        }
        
        /// <summary>
        /// Each call wraps the returned pointer in a new RadixSort object, so two calls give two
        /// distinct managed objects.
        /// </summary>
        public RadixSort getRadixSort()
        {
            return new RadixSort(tsSpatialGrid_getRadixSort(self));
        }
        
        /// <summary>
        /// groups defaults to 256. Native failure comes back as false rather than as an exception.
        /// </summary>
        public bool create(Device device, RadixSort sort, uint groups = 256)
        {
            return tsSpatialGrid_create(self, device.getSelf(), sort.getSelf(), groups);
        }
        
        /// <summary>
        /// bits defaults to 32. offset and size are passed through as given.
        /// </summary>
        public bool dispatch(Compute compute, Buffer data, uint offset, uint size, uint bits = 32)
        {
            return tsSpatialGrid_dispatch(self, compute.getSelf(), data.getSelf(), offset, size, bits);
        }
        
        /// <summary>
        /// max_size defaults to ~0U, which is 4294967295, the largest uint.
        /// </summary>
        public bool dispatchIndirect(Compute compute, Buffer data, Buffer dispatch, uint offset, uint max_size = ~0U)
        {
            return tsSpatialGrid_dispatchIndirect(self, compute.getSelf(), data.getSelf(), dispatch.getSelf(), offset, max_size);
        }
        
        /// <summary>
        /// The first Owner field comes from native isOwnerPtr and the last from the managed field.
        /// The x8 format pads to at least eight hex digits, so a 64-bit pointer can print longer.
        /// </summary>
        public override string ToString()
        {
            return "Ixtevio.SpatialGrid: Valid: " + tsSpatialGrid_isValidPtr(self) + "; Owner: " + tsSpatialGrid_isOwnerPtr(self) + "; Const: " + tsSpatialGrid_isConstPtr(self) + "; Count: " + tsSpatialGrid_getCountPtr(self) + "; Internal: 0x" + tsSpatialGrid_getInternalPtr(self).ToString("x8") + "; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner;
        }
        
        public static implicit operator bool (SpatialGrid ptr)
        {
            // A null reference gives false before any native call, so getSelf is never called on
            // null.
            return ((Object)ptr != null && tsSpatialGrid_isValidPtr(ptr.getSelf()));
        }
    }
}
