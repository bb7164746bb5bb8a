/*
 * Wraps a native OpenGL texture object in the shared Texture type and forwards the work to entry
 * points in one native library through platform invoke. The native pointer is kept in self, a
 * HandleRef that keeps this managed object alive until each native call returns, and owner records
 * whether this wrapper is responsible for that pointer. A typical path builds a wrapper, calls
 * create to attach a GL target and texture name, and then reads those values back through the
 * getters. Conversion to and from Texture goes through the native cast and base entry points, not
 * through a managed cast.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixtevio {
	/*
	 *  OpenGL texture interface
	 */
	public sealed class GLTexture : Texture {

		/*
		 *  Handle
		 */
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsGLTexture_new")]
		unsafe private static extern IntPtr tsGLTexture_new();

		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsGLTexture_delete")]
		unsafe private static extern void tsGLTexture_delete(HandleRef self);

		/*
		 *  Comparison
		 */
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsGLTexture_equalPtr")]
		unsafe private static extern bool tsGLTexture_equalPtr(HandleRef self, HandleRef ptr);

		/*
		 *  Pointer
		 */
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsGLTexture_copyPtr")]
		unsafe private static extern IntPtr tsGLTexture_copyPtr(HandleRef self);

		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsGLTexture_clonePtr")]
		unsafe private static extern IntPtr tsGLTexture_clonePtr(HandleRef self);

		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsGLTexture_clearPtr")]
		unsafe private static extern void tsGLTexture_clearPtr(HandleRef self);

		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsGLTexture_destroyPtr")]
		unsafe private static extern void tsGLTexture_destroyPtr(HandleRef self);

		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsGLTexture_acquirePtr")]
		unsafe private static extern void tsGLTexture_acquirePtr(HandleRef self);

		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsGLTexture_unacquirePtr")]
		unsafe private static extern void tsGLTexture_unacquirePtr(HandleRef self);

		/// <summary>
		/// Read by both ToString and the implicit bool conversion, so one native validity check
		/// decides what each of them reports.
		/// </summary>
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsGLTexture_isValidPtr")]
		unsafe private static extern bool tsGLTexture_isValidPtr(HandleRef self);

		/// <summary>
		/// Lets the IntPtr constructor take ownership from the native object instead of assuming
		/// it.
		/// </summary>
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsGLTexture_isOwnerPtr")]
		unsafe private static extern bool tsGLTexture_isOwnerPtr(HandleRef self);

		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsGLTexture_isConstPtr")]
		unsafe private static extern bool tsGLTexture_isConstPtr(HandleRef self);

		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsGLTexture_getCountPtr")]
		unsafe private static extern uint tsGLTexture_getCountPtr(HandleRef self);

		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsGLTexture_getInternalPtr")]
		unsafe private static extern IntPtr tsGLTexture_getInternalPtr(HandleRef self);

		/*
		 *  Texture comparison
		 */
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsGLTexture_equalTexturePtr")]
		unsafe private static extern bool tsGLTexture_equalTexturePtr(HandleRef self, HandleRef ptr);

		/// <summary>
		/// Turns a generic texture handle into one typed as a GL texture; the Texture constructor
		/// relies on it.
		/// </summary>
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsGLTexture_castTexturePtr")]
		unsafe private static extern IntPtr tsGLTexture_castTexturePtr(HandleRef self);

		/// <summary>
		/// Does the reverse of the cast above, and is used by toTexture to get the generic base
		/// pointer.
		/// </summary>
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsGLTexture_baseTexturePtr")]
		unsafe private static extern IntPtr tsGLTexture_baseTexturePtr(HandleRef self);

		/*
		 *  Setup
		 */
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsGLTexture_create")]
		unsafe private static extern bool tsGLTexture_create(HandleRef self, uint target, uint texture_id, Flags flags, Format format);

		/*
		 *  Texture parameters
		 */
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsGLTexture_getTarget")]
		unsafe private static extern uint tsGLTexture_getTarget(HandleRef self);

		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsGLTexture_getInternalFormat")]
		unsafe private static extern uint tsGLTexture_getInternalFormat(HandleRef self);

		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsGLTexture_getTextureID")]
		unsafe private static extern uint tsGLTexture_getTextureID(HandleRef self);

		/*
		 *  Constructors
		 */
		public GLTexture() {
			// A newly allocated native object belongs to this wrapper, so owner is set to true.
			self = new HandleRef(this, tsGLTexture_new());
			owner = true;
		}

		public GLTexture(GLTexture ptr) {
			// Makes a native copy instead of sharing ptr's handle, and this wrapper owns the copy;
			// ptr must not be null, because getSelf is called on it directly.
			self = new HandleRef(this, tsGLTexture_copyPtr(ptr.getSelf()));
			owner = true;
		}

		public GLTexture(IntPtr ptr) {
			// Adopts the raw pointer unchanged and asks the native side whether it owns it, so
			// wrapping a borrowed pointer does not make this wrapper an owner.
			self = new HandleRef(this, ptr);
			owner = tsGLTexture_isOwnerPtr(self);
		}

		public GLTexture(Texture ptr) {
			// self points at the native GL view that the cast returns, not at ptr's own handle.
			self = new HandleRef(this, tsGLTexture_castTexturePtr(ptr.getSelf()));
		}

		/*
		 *  Convert
		 */
		public Texture toTexture() {
			// Returns a new Texture wrapper around the base pointer that the native call gets from
			// this handle.
			return new Texture(tsGLTexture_baseTexturePtr(self));
		}

		/*
		 *  Create
		 */
		public bool create(uint target, uint texture_id, Flags flags = Flags.None, Format format = Format.Unknown) {
			// Returns the native success flag unchanged; with default marshaling a bool return is
			// read as a 4-byte value.
			return tsGLTexture_create(self, target, texture_id, flags, format);
		}

		/*
		 *  Texture parameters
		 */
		public uint getTarget() { return tsGLTexture_getTarget(self); }
		/// <summary>
		/// Like getTarget, these getters read the native object on each call, and nothing is cached
		/// on the managed side.
		/// </summary>
		public uint getInternalFormat() { return tsGLTexture_getInternalFormat(self); }
		public uint getTextureID() { return tsGLTexture_getTextureID(self); }

		/*
		 *  String
		 */
		public override string ToString() {
			// Valid, Const, Count, Internal and the first Owner come from the native object, while
			// the last Owner is the managed field, so the two Owner entries can differ; x8 pads to
			// at least eight hex digits, so 0x1F00 prints as 0x00001f00.
			return

			"Ixtevio.GLTexture: " +
			"Valid: " + tsGLTexture_isValidPtr(self).ToString() +
			"; Owner: " + tsGLTexture_isOwnerPtr(self).ToString() +
			"; Const: " + tsGLTexture_isConstPtr(self).ToString() +
			"; Count: " + tsGLTexture_getCountPtr(self).ToString() +
			"; Internal: 0x" + tsGLTexture_getInternalPtr(self).ToString("x8") +
			"; Self: 0x" + self.Handle.ToString("x8") +
			"; Owner: " + owner.ToString();

		}

		/*
		 *  Validity
		 */
		public static implicit operator bool (GLTexture ptr) {
			// The null test short-circuits, so a null reference converts to false without a native
			// call.
			return ptr != null && tsGLTexture_isValidPtr(ptr.getSelf());
		}
	}
}
