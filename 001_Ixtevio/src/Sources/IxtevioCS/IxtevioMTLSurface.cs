/*
 * Wraps one native surface object in a managed Surface subclass and forwards each member to
 * libIxtevioC_arm64.dylib with the inherited HandleRef self. The constructors can create a native
 * object, create one from an MTLContext, copy another wrapper's object, adopt a raw pointer whose
 * ownership is read from native code, or convert a base Surface. Beyond construction, the class
 * exposes device, queue and command pointers and a settable descriptor, all as raw IntPtr values,
 * plus two pixel-format codes as uint.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixtevio {
    #region class MTLSurface : Surface

    /// <summary>
    /// Holds no fields of its own; each member reads or writes the native object through self.
    /// </summary>
    public sealed class MTLSurface : Surface {

        // By default MTLSurface is owner of all underlying object
        //! Constructors
        #region constructor

        public MTLSurface()
            { self = new HandleRef(this, tsMTLSurface_new()); owner = true; }
        /// <summary>
        /// The context's handle is fetched before any native call, so a null context throws in
        /// managed code.
        /// </summary>
        public MTLSurface(MTLContext context)
            { self = new HandleRef(this, tsMTLSurface_new_M(context.getSelf())); owner = true; }

        /// <summary>
        /// Makes a native copy of the other wrapper's object and owns it, rather than sharing the
        /// source's handle.
        /// </summary>
        public MTLSurface(MTLSurface ptr)
            { self = new HandleRef(this, tsMTLSurface_copyPtr(ptr.getSelf())); owner = true; }

        /// <summary>
        /// Adopts the pointer unchanged; owner comes from the native object, so wrapping a pointer
        /// returned by another call does not by itself claim ownership.
        /// </summary>
        public MTLSurface(System.IntPtr ptr)
            { self = new HandleRef(this, ptr); owner = tsMTLSurface_isOwnerPtr(self); }

        // Explicit cast constructor
        public MTLSurface(Surface ptr)
            { self = new HandleRef(this, tsMTLSurface_castSurfacePtr(ptr.getSelf())); }

        // Base class methods
        public Surface toSurface() { return new Surface(tsMTLSurface_baseSurfacePtr(self)); }

        #endregion

        //---------------------------------------------------------------------------
        //! Pointer section
        #region pointer

        // Get Device
        public System.IntPtr getDevice() { return tsMTLSurface_getDevice(self); }
        // Get Queue
        public System.IntPtr getQueue() { return tsMTLSurface_getQueue(self); }
        // Get Command
        public System.IntPtr getCommand() { return tsMTLSurface_getCommand(self); }

        #endregion

        //---------------------------------------------------------------------------
        //! Configure section
        #region configure

        // Set Descriptor
        public void setDescriptor(System.IntPtr descriptor) { tsMTLSurface_setDescriptor(self, descriptor); }
        // Get Descriptor
        public System.IntPtr getDescriptor() { return tsMTLSurface_getDescriptor(self); }

        // Get Color Pixel Format
        public uint getColorPixelFormat() { return tsMTLSurface_getColorPixelFormat(self); }

        // Get Depth Pixel Format
        public uint getDepthPixelFormat() { return tsMTLSurface_getDepthPixelFormat(self); }

        #endregion

        //---------------------------------------------------------------------------
        //! String section
        #region string

        public override string ToString() { return "Ixtevio.MTLSurface: Valid: " + tsMTLSurface_isValidPtr(self) + "; Owner: " + tsMTLSurface_isOwnerPtr(self) + "; " + "Const: " + tsMTLSurface_isConstPtr(self) + "; Count: " + tsMTLSurface_getCountPtr(self) + "; " + "Internal: 0x" + tsMTLSurface_getInternalPtr(self).ToString("x8") + "; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner; }

        #endregion

        //---------------------------------------------------------------------------
        //! Auxiliary section
        #region auxiliary

        // Check operator
        public static implicit operator bool(MTLSurface ptr) { return ptr != null && tsMTLSurface_isValidPtr(ptr.getSelf()); }

        // Internal
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern System.IntPtr tsMTLSurface_new();

        /// <summary>
        /// Native creation from a context handle; HandleRef keeps the context wrapper alive until
        /// the call returns.
        /// </summary>
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern System.IntPtr tsMTLSurface_new_M(HandleRef context);

        [DllImport("libIxtevioC_arm64.dylib")]
        static extern void tsMTLSurface_delete(HandleRef self);

        [DllImport("libIxtevioC_arm64.dylib")]
        static extern bool tsMTLSurface_equalPtr(HandleRef self, HandleRef ptr);
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern System.IntPtr tsMTLSurface_copyPtr(HandleRef self);
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern System.IntPtr tsMTLSurface_clonePtr(HandleRef self);
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern void tsMTLSurface_clearPtr(HandleRef self);
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern void tsMTLSurface_destroyPtr(HandleRef self);
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern void tsMTLSurface_acquirePtr(HandleRef self);
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern void tsMTLSurface_unacquirePtr(HandleRef self);
        /// <summary>
        /// Backs both ToString and the implicit bool operator; the operator short-circuits on null,
        /// so a null MTLSurface converts to false.
        /// </summary>
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern bool tsMTLSurface_isValidPtr(HandleRef self);
        /// <summary>
        /// Read by the IntPtr constructor and by ToString, which prints it before the managed owner
        /// flag.
        /// </summary>
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern bool tsMTLSurface_isOwnerPtr(HandleRef self);
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern bool tsMTLSurface_isConstPtr(HandleRef self);
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern uint tsMTLSurface_getCountPtr(HandleRef self);
        /// <summary>
        /// Printed by ToString in x8 hex: 255 becomes 000000ff, and values wider than eight digits
        /// print unpadded.
        /// </summary>
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern System.IntPtr tsMTLSurface_getInternalPtr(HandleRef self);
        
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern bool tsMTLSurface_equalSurfacePtr(HandleRef self, HandleRef ptr);
        /// <summary>
        /// Backs the Surface-taking constructor, which sets self only and does not assign owner.
        /// </summary>
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern System.IntPtr tsMTLSurface_castSurfacePtr(HandleRef self);
        /// <summary>
        /// Each toSurface call wraps this pointer in a new Surface object.
        /// </summary>
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern System.IntPtr tsMTLSurface_baseSurfacePtr(HandleRef self);

        /// <summary>
        /// Device, queue and command come back as raw IntPtr values; nothing in this class wraps,
        /// retains or releases them.
        /// </summary>
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern System.IntPtr tsMTLSurface_getDevice(HandleRef self);
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern System.IntPtr tsMTLSurface_getQueue(HandleRef self);
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern System.IntPtr tsMTLSurface_getCommand(HandleRef self);

        /// <summary>
        /// The descriptor is passed as an untyped IntPtr with no managed check; a later
        /// getDescriptor returns whatever pointer the native side then holds.
        /// </summary>
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern void tsMTLSurface_setDescriptor(HandleRef self, System.IntPtr descriptor);
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern System.IntPtr tsMTLSurface_getDescriptor(HandleRef self);
        /// <summary>
        /// Pixel formats are returned as uint codes and read fresh on each call.
        /// </summary>
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern uint tsMTLSurface_getColorPixelFormat(HandleRef self);
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern uint tsMTLSurface_getDepthPixelFormat(HandleRef self);

        #endregion
    }

    #endregion
}
