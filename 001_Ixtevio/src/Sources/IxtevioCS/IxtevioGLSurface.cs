/*
 * Wraps one native surface object in a managed Surface subclass and forwards each member to an
 * entry point in libIxtevioC_arm64.dylib, passing the inherited HandleRef self. The constructors
 * can create a native object, create one from a GLContext, copy another wrapper's object, adopt a
 * raw pointer, or convert a base Surface, and the first three set owner to true. The other members
 * read or write integer texture, framebuffer and format values on the native side, so each getter
 * returns the native state at the time of the call.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixtevio {
    #region class GLSurface : Surface

    /// <summary>
    /// Adds no fields of its own; its state is the inherited self handle, the owner flag and the
    /// native object that the handle points at.
    /// </summary>
    public sealed class GLSurface : Surface {

        // By default GLSurface is owner of all underlying object
        //! Constructors
        #region constructor

        public GLSurface()
            { self = new HandleRef(this, tsGLSurface_new()); owner = true; }
        /// <summary>
        /// Passes the context's handle to the native constructor, so context must not be null:
        /// getSelf() is called on it before any native code runs.
        /// </summary>
        public GLSurface(GLContext context)
            { self = new HandleRef(this, tsGLSurface_new_G(context.getSelf())); owner = true; }

        /// <summary>
        /// Asks the native side for a copy of the other wrapper's object instead of sharing its
        /// HandleRef, and marks this wrapper as owner whatever the source's flag was.
        /// </summary>
        public GLSurface(GLSurface ptr)
            { self = new HandleRef(this, tsGLSurface_copyPtr(ptr.getSelf())); owner = true; }

        /// <summary>
        /// Creates nothing: the pointer is wrapped as given, and owner is read back from the native
        /// object rather than assumed, so it matches the state the pointer already had.
        /// </summary>
        public GLSurface(System.IntPtr ptr)
            { self = new HandleRef(this, ptr); owner = tsGLSurface_isOwnerPtr(self); }

        // Explicit cast constructor
        public GLSurface(Surface ptr)
            { self = new HandleRef(this, tsGLSurface_castSurfacePtr(ptr.getSelf())); }

        // Base class methods
        public Surface toSurface() { return new Surface(tsGLSurface_baseSurfacePtr(self)); }

        #endregion

        //---------------------------------------------------------------------------
        //! Pointer section
        #region pointer

        // Get Context
        public System.IntPtr getContext() { return tsGLSurface_getContext(self); }

        #endregion

        //---------------------------------------------------------------------------
        //! Configure section
        #region configure

        // Set Color Texture ID
        public void setColorTextureID(uint texture_id) { tsGLSurface_setColorTextureID(self, texture_id); }
        // Set Depth Texture ID
        public void setDepthTextureID(uint texture_id) { tsGLSurface_setDepthTextureID(self, texture_id); }
        // Get Color Texture ID
        public uint getColorTextureID() { return tsGLSurface_getColorTextureID(self); }
        // Get Depth Texture ID
        public uint getDepthTextureID() { return tsGLSurface_getDepthTextureID(self); }
        // Set Framebuffer ID
        public void setFramebufferID(uint framebuffer_id) { tsGLSurface_setFramebufferID(self, framebuffer_id); }
        // Get Framebuffer ID
        public uint getFramebufferID() { return tsGLSurface_getFramebufferID(self); }
        
        // Get Color Internal Format
        public uint getColorInternalFormat() { return tsGLSurface_getColorInternalFormat(self); }
        // Get Depth Internal Format
        public uint getDepthInternalFormat() { return tsGLSurface_getDepthInternalFormat(self); }

        #endregion

        //---------------------------------------------------------------------------
        //! String section
        #region string

        public override string ToString() { return "Ixtevio.GLSurface: Valid: " + tsGLSurface_isValidPtr(self) + "; Owner: " + tsGLSurface_isOwnerPtr(self) + "; " + "Const: " + tsGLSurface_isConstPtr(self) + "; Count: " + tsGLSurface_getCountPtr(self) + "; " + "Internal: 0x" + tsGLSurface_getInternalPtr(self).ToString("x8") + "; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner; }

        #endregion

        //---------------------------------------------------------------------------
        //! Auxiliary section
        #region auxiliary

        // Check operator
        public static implicit operator bool(GLSurface ptr) { return ptr != null && tsGLSurface_isValidPtr(ptr.getSelf()); }

        // Internal
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern System.IntPtr tsGLSurface_new();

        /// <summary>
        /// HandleRef arguments keep their managed wrapper from being garbage collected until the
        /// native call returns.
        /// </summary>
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern System.IntPtr tsGLSurface_new_G(HandleRef context);

        [DllImport("libIxtevioC_arm64.dylib")]
        static extern void tsGLSurface_delete(HandleRef self);

        [DllImport("libIxtevioC_arm64.dylib")]
        static extern bool tsGLSurface_equalPtr(HandleRef self, HandleRef ptr);
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern System.IntPtr tsGLSurface_copyPtr(HandleRef self);
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern System.IntPtr tsGLSurface_clonePtr(HandleRef self);
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern void tsGLSurface_clearPtr(HandleRef self);
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern void tsGLSurface_destroyPtr(HandleRef self);
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern void tsGLSurface_acquirePtr(HandleRef self);
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern void tsGLSurface_unacquirePtr(HandleRef self);
        /// <summary>
        /// Read by ToString and by the implicit bool conversion; that conversion tests for a null
        /// reference first, so a null wrapper gives false without a native call.
        /// </summary>
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern bool tsGLSurface_isValidPtr(HandleRef self);
        /// <summary>
        /// Queried once by the IntPtr constructor to set owner, and again in every ToString, which
        /// prints this native answer beside the managed owner flag.
        /// </summary>
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern bool tsGLSurface_isOwnerPtr(HandleRef self);
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern bool tsGLSurface_isConstPtr(HandleRef self);
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern uint tsGLSurface_getCountPtr(HandleRef self);
        /// <summary>
        /// ToString prints this with format x8, lowercase hex padded to at least eight digits: 0x1a
        /// prints as 0000001a, while a wider address prints all its digits.
        /// </summary>
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern System.IntPtr tsGLSurface_getInternalPtr(HandleRef self);
        
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern bool tsGLSurface_equalSurfacePtr(HandleRef self, HandleRef ptr);
        /// <summary>
        /// Used by the Surface-taking constructor, which converts the base handle but, unlike the
        /// other constructors, does not assign owner.
        /// </summary>
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern System.IntPtr tsGLSurface_castSurfacePtr(HandleRef self);
        /// <summary>
        /// toSurface wraps this result in a new Surface on each call, so two calls give two
        /// distinct managed objects.
        /// </summary>
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern System.IntPtr tsGLSurface_baseSurfacePtr(HandleRef self);

        /// <summary>
        /// The context is returned as a raw IntPtr, not as a GLContext wrapper.
        /// </summary>
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern System.IntPtr tsGLSurface_getContext(HandleRef self);
        /// <summary>
        /// Texture and framebuffer IDs cross as unsigned 32-bit values, with no managed range or
        /// zero check.
        /// </summary>
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern void tsGLSurface_setColorTextureID(HandleRef self, uint texture_id);
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern void tsGLSurface_setDepthTextureID(HandleRef self, uint texture_id);
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern uint tsGLSurface_getColorTextureID(HandleRef self);
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern uint tsGLSurface_getDepthTextureID(HandleRef self);
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern void tsGLSurface_setFramebufferID(HandleRef self, uint framebuffer_id);
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern uint tsGLSurface_getFramebufferID(HandleRef self);
        /// <summary>
        /// Format codes are returned as plain uint values, with no mapping to an enum.
        /// </summary>
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern uint tsGLSurface_getColorInternalFormat(HandleRef self);
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern uint tsGLSurface_getDepthInternalFormat(HandleRef self);

        #endregion
    }

    #endregion
}
