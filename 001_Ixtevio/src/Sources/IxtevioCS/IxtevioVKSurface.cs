/*
 * Wraps one native surface object in a managed Surface subclass and forwards each member to
 * libIxtevioC_arm64.dylib, passing the inherited HandleRef self. The constructors can create a
 * native object, create one from a VKContext, copy another wrapper's object, adopt a raw pointer
 * with ownership read from native code, or convert a base Surface; the first three set owner to
 * true. The rest of the class is a set of pass-through accessors: instance, adapter, device, queue
 * and command pointers are read-only, while color and depth images, image views, a render pass and
 * a framebuffer can be both set and read. Every handle crosses as an untyped IntPtr, and the queue
 * family and pixel formats cross as uint.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixtevio {
    #region class VKSurface : Surface

    /// <summary>
    /// Adds no fields; all state is the inherited handle and owner flag plus the native object, so
    /// a setter's effect is visible only through the matching getter calling back into native code.
    /// </summary>
    public sealed class VKSurface : Surface {

        // By default VKSurface is owner of all underlying object
        //! Constructors
        #region constructor

        public VKSurface()
            { self = new HandleRef(this, tsVKSurface_new()); owner = true; }
        /// <summary>
        /// context.getSelf() runs before the native call, so a null context throws a
        /// NullReferenceException in managed code and creates nothing.
        /// </summary>
        public VKSurface(VKContext context)
            { self = new HandleRef(this, tsVKSurface_new_V(context.getSelf())); owner = true; }

        /// <summary>
        /// Produces a separate native copy owned by this wrapper; the source wrapper's handle and
        /// owner flag are not touched.
        /// </summary>
        public VKSurface(VKSurface ptr)
            { self = new HandleRef(this, tsVKSurface_copyPtr(ptr.getSelf())); owner = true; }

        /// <summary>
        /// Wraps the pointer as given; owner is taken from the native object, so a pointer already
        /// owned elsewhere is not claimed here unless native code reports it as owned.
        /// </summary>
        public VKSurface(System.IntPtr ptr)
            { self = new HandleRef(this, ptr); owner = tsVKSurface_isOwnerPtr(self); }

        // Explicit cast constructor
        public VKSurface(Surface ptr)
            { self = new HandleRef(this, tsVKSurface_castSurfacePtr(ptr.getSelf())); }

        // Base class methods
        public Surface toSurface() { return new Surface(tsVKSurface_baseSurfacePtr(self)); }

        #endregion

        //---------------------------------------------------------------------------
        //! Pointer section
        #region pointer

        // Get Instance
        public System.IntPtr getInstance() { return tsVKSurface_getInstance(self); }
        // Get Adapter
        public System.IntPtr getAdapter() { return tsVKSurface_getAdapter(self); }
        // Get Device
        public System.IntPtr getDevice() { return tsVKSurface_getDevice(self); }
        // Get Queue
        public System.IntPtr getQueue() { return tsVKSurface_getQueue(self); }
        // Get Command
        public System.IntPtr getCommand() { return tsVKSurface_getCommand(self); }
        // Get Family
        public uint getFamily() { return tsVKSurface_getFamily(self); }
        // Set Color Image
        public void setColorImage(System.IntPtr image) { tsVKSurface_setColorImage(self, image); }
        // Set Depth Image
        public void setDepthImage(System.IntPtr image) { tsVKSurface_setDepthImage(self, image); }
        // Get Color Image
        public System.IntPtr getColorImage() { return tsVKSurface_getColorImage(self); }
        // Get Depth Image
        public System.IntPtr getDepthImage() { return tsVKSurface_getDepthImage(self); }
        // Set Color Image View
        public void setColorImageView(System.IntPtr image_view) { tsVKSurface_setColorImageView(self, image_view); }
        // Set Depth Image View
        public void setDepthImageView(System.IntPtr image_view) { tsVKSurface_setDepthImageView(self, image_view); }
        // Get Color Image View
        public System.IntPtr getColorImageView() { return tsVKSurface_getColorImageView(self); }
        // Get Depth Image View
        public System.IntPtr getDepthImageView() { return tsVKSurface_getDepthImageView(self); }
        // Set Render Pass
        public void setRenderPass(System.IntPtr render_pass) { tsVKSurface_setRenderPass(self, render_pass); }
        // Set Framebuffer
        public void setFramebuffer(System.IntPtr framebuffer) { tsVKSurface_setFramebuffer(self, framebuffer); }
        // Get Render Pass
        public System.IntPtr getRenderPass() { return tsVKSurface_getRenderPass(self); }
        // Get Framebuffer
        public System.IntPtr getFramebuffer() { return tsVKSurface_getFramebuffer(self); }
        
        // Get Color Pixel Format
        public uint getColorPixelFormat() { return tsVKSurface_getColorPixelFormat(self); }

        // Get Depth Pixel Format
        public uint getDepthPixelFormat() { return tsVKSurface_getDepthPixelFormat(self); }

        #endregion

        //---------------------------------------------------------------------------
        //! String section
        #region string

        public override string ToString() { return "Ixtevio.VKSurface: Valid: " + tsVKSurface_isValidPtr(self) + "; Owner: " + tsVKSurface_isOwnerPtr(self) + "; " + "Const: " + tsVKSurface_isConstPtr(self) + "; Count: " + tsVKSurface_getCountPtr(self) + "; " + "Internal: 0x" + tsVKSurface_getInternalPtr(self).ToString("x8") + "; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner; }

        #endregion

        //---------------------------------------------------------------------------
        //! Auxiliary section
        #region auxiliary

        // Check operator
        public static implicit operator bool(VKSurface ptr) { return ptr != null && tsVKSurface_isValidPtr(ptr.getSelf()); }

        // Internal
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern System.IntPtr tsVKSurface_new();

        /// <summary>
        /// Native creation from a context handle; HandleRef keeps the passed wrapper alive for the
        /// duration of the call.
        /// </summary>
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern System.IntPtr tsVKSurface_new_V(HandleRef context);

        [DllImport("libIxtevioC_arm64.dylib")]
        static extern void tsVKSurface_delete(HandleRef self);

        [DllImport("libIxtevioC_arm64.dylib")]
        static extern bool tsVKSurface_equalPtr(HandleRef self, HandleRef ptr);
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern System.IntPtr tsVKSurface_copyPtr(HandleRef self);
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern System.IntPtr tsVKSurface_clonePtr(HandleRef self);
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern void tsVKSurface_clearPtr(HandleRef self);
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern void tsVKSurface_destroyPtr(HandleRef self);
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern void tsVKSurface_acquirePtr(HandleRef self);
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern void tsVKSurface_unacquirePtr(HandleRef self);
        /// <summary>
        /// Used by ToString and by the implicit bool operator, which checks for a null reference
        /// first, so a null VKSurface yields false without reaching native code.
        /// </summary>
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern bool tsVKSurface_isValidPtr(HandleRef self);
        /// <summary>
        /// Read once at adoption time by the IntPtr constructor and again on each ToString, where
        /// it appears before the managed owner flag so the two can be compared.
        /// </summary>
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern bool tsVKSurface_isOwnerPtr(HandleRef self);
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern bool tsVKSurface_isConstPtr(HandleRef self);
        /// <summary>
        /// Printed by ToString as an unsigned value; it is read on each call and not cached.
        /// </summary>
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern uint tsVKSurface_getCountPtr(HandleRef self);
        /// <summary>
        /// ToString formats this with x8: an address of 0x4000 prints as 00004000, and a 64-bit
        /// address longer than eight hex digits prints in full.
        /// </summary>
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern System.IntPtr tsVKSurface_getInternalPtr(HandleRef self);
        
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern bool tsVKSurface_equalSurfacePtr(HandleRef self, HandleRef ptr);
        /// <summary>
        /// Backs the Surface-taking constructor, which stores the converted handle but does not
        /// assign owner, unlike the other constructors.
        /// </summary>
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern System.IntPtr tsVKSurface_castSurfacePtr(HandleRef self);
        /// <summary>
        /// toSurface wraps this pointer in a fresh Surface each time it is called, so repeated
        /// calls yield distinct managed objects.
        /// </summary>
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern System.IntPtr tsVKSurface_baseSurfacePtr(HandleRef self);

        /// <summary>
        /// Instance, adapter, device, queue and command have getters only; they are returned as raw
        /// IntPtr values, with no typed wrapper and no lifetime handling on the managed side.
        /// </summary>
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern System.IntPtr tsVKSurface_getInstance(HandleRef self);
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern System.IntPtr tsVKSurface_getAdapter(HandleRef self);
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern System.IntPtr tsVKSurface_getDevice(HandleRef self);
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern System.IntPtr tsVKSurface_getQueue(HandleRef self);
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern System.IntPtr tsVKSurface_getCommand(HandleRef self);
        /// <summary>
        /// Queue family is returned as a uint index rather than a pointer.
        /// </summary>
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern uint tsVKSurface_getFamily(HandleRef self);
        /// <summary>
        /// Image setters pass the IntPtr straight through with no null or zero check; a later
        /// getColorImage or getDepthImage returns whatever the native side stored.
        /// </summary>
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern void tsVKSurface_setColorImage(HandleRef self, System.IntPtr image);
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern void tsVKSurface_setDepthImage(HandleRef self, System.IntPtr image);
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern System.IntPtr tsVKSurface_getColorImage(HandleRef self);
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern System.IntPtr tsVKSurface_getDepthImage(HandleRef self);
        /// <summary>
        /// Color and depth image views have separate setters, set independently of the images
        /// above; nothing in this class checks that a view matches its image.
        /// </summary>
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern void tsVKSurface_setColorImageView(HandleRef self, System.IntPtr image_view);
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern void tsVKSurface_setDepthImageView(HandleRef self, System.IntPtr image_view);
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern System.IntPtr tsVKSurface_getColorImageView(HandleRef self);
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern System.IntPtr tsVKSurface_getDepthImageView(HandleRef self);
        /// <summary>
        /// Render pass and framebuffer setters pass the raw pointer unchanged, and their getters
        /// return the native side's current value.
        /// </summary>
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern void tsVKSurface_setRenderPass(HandleRef self, System.IntPtr render_pass);
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern void tsVKSurface_setFramebuffer(HandleRef self, System.IntPtr framebuffer);
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern System.IntPtr tsVKSurface_getRenderPass(HandleRef self);
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern System.IntPtr tsVKSurface_getFramebuffer(HandleRef self);
        /// <summary>
        /// Pixel formats come back as uint codes, read from the native object on each call.
        /// </summary>
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern uint tsVKSurface_getColorPixelFormat(HandleRef self);
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern uint tsVKSurface_getDepthPixelFormat(HandleRef self);

        #endregion
    }

    #endregion
}
