/*
 * Wraps a native Metal texture object in the shared Texture type and sends each operation to a
 * matching entry point in the native library. Like the other backend wrappers, it stores the
 * native pointer in self, with this object bound to it so the wrapper stays alive during each
 * call, and stores in owner whether it must answer for that pointer. A caller creates or adopts a
 * wrapper and then calls create with a raw texture pointer, flags and a format. After that, the
 * getters return the pixel format, the texture type and raw pointers from the native side.
 * Conversion to and from Texture goes through the native cast and base entry points.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixtevio {
	/*
	 *  Metal texture interface
	 */
	public sealed class MTLTexture : Texture {

		/*
		 *  Handle
		 */
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsMTLTexture_new")]
		unsafe private static extern IntPtr tsMTLTexture_new();

		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsMTLTexture_delete")]
		unsafe private static extern void tsMTLTexture_delete(HandleRef self);

		/*
		 *  Comparison
		 */
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsMTLTexture_equalPtr")]
		unsafe private static extern bool tsMTLTexture_equalPtr(HandleRef self, HandleRef ptr);

		/*
		 *  Pointer
		 */
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsMTLTexture_copyPtr")]
		unsafe private static extern IntPtr tsMTLTexture_copyPtr(HandleRef self);

		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsMTLTexture_clonePtr")]
		unsafe private static extern IntPtr tsMTLTexture_clonePtr(HandleRef self);

		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsMTLTexture_clearPtr")]
		unsafe private static extern void tsMTLTexture_clearPtr(HandleRef self);

		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsMTLTexture_destroyPtr")]
		unsafe private static extern void tsMTLTexture_destroyPtr(HandleRef self);

		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsMTLTexture_acquirePtr")]
		unsafe private static extern void tsMTLTexture_acquirePtr(HandleRef self);

		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsMTLTexture_unacquirePtr")]
		unsafe private static extern void tsMTLTexture_unacquirePtr(HandleRef self);

		/// <summary>
		/// This single validity query serves both ToString and the implicit bool operator.
		/// </summary>
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsMTLTexture_isValidPtr")]
		unsafe private static extern bool tsMTLTexture_isValidPtr(HandleRef self);

		/// <summary>
		/// Lets the IntPtr constructor learn ownership from the native object rather than claiming
		/// it.
		/// </summary>
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsMTLTexture_isOwnerPtr")]
		unsafe private static extern bool tsMTLTexture_isOwnerPtr(HandleRef self);

		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsMTLTexture_isConstPtr")]
		unsafe private static extern bool tsMTLTexture_isConstPtr(HandleRef self);

		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsMTLTexture_getCountPtr")]
		unsafe private static extern uint tsMTLTexture_getCountPtr(HandleRef self);

		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsMTLTexture_getInternalPtr")]
		unsafe private static extern IntPtr tsMTLTexture_getInternalPtr(HandleRef self);

		/*
		 *  Texture comparison
		 */
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsMTLTexture_equalTexturePtr")]
		unsafe private static extern bool tsMTLTexture_equalTexturePtr(HandleRef self, HandleRef ptr);

		/// <summary>
		/// Gives back the Metal-typed pointer for a generic texture handle, which the Texture
		/// constructor wraps.
		/// </summary>
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsMTLTexture_castTexturePtr")]
		unsafe private static extern IntPtr tsMTLTexture_castTexturePtr(HandleRef self);

		/// <summary>
		/// Gives back the generic base pointer for this handle, which toTexture wraps.
		/// </summary>
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsMTLTexture_baseTexturePtr")]
		unsafe private static extern IntPtr tsMTLTexture_baseTexturePtr(HandleRef self);

		/*
		 *  Parameters
		 */
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsMTLTexture_create")]
		unsafe private static extern bool tsMTLTexture_create(HandleRef self, IntPtr texture, Flags flags, Format format);

		/*
		 *  Texture parameters
		 */
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsMTLTexture_getPixelFormat")]
		unsafe private static extern uint tsMTLTexture_getPixelFormat(HandleRef self);

		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsMTLTexture_getTextureType")]
		unsafe private static extern uint tsMTLTexture_getTextureType(HandleRef self);

		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsMTLTexture_getMTLTexture")]
		unsafe private static extern IntPtr tsMTLTexture_getMTLTexture(HandleRef self);

		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsMTLTexture_getMTLBuffer")]
		unsafe private static extern IntPtr tsMTLTexture_getMTLBuffer(HandleRef self);

		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsMTLTexture_getSharedPtr")]
		unsafe private static extern IntPtr tsMTLTexture_getSharedPtr(HandleRef self);

		/*
		 *  Constructors
		 */
		public MTLTexture() {
			// The wrapper owns a native object it has just allocated.
			self = new HandleRef(this, tsMTLTexture_new());
			owner = true;
		}

		public MTLTexture(MTLTexture ptr) {
			// Produces an independent native copy owned by this wrapper; a null ptr fails at
			// getSelf before any native call runs.
			self = new HandleRef(this, tsMTLTexture_copyPtr(ptr.getSelf()));
			owner = true;
		}

		public MTLTexture(IntPtr ptr) {
			// Takes the pointer as given, and owner follows the native report, so a borrowed
			// pointer stays unowned here.
			self = new HandleRef(this, ptr);
			owner = tsMTLTexture_isOwnerPtr(self);
		}

		public MTLTexture(Texture ptr) {
			// Stores the result of the native cast, not ptr's handle, so this wrapper refers to
			// the Metal view of that texture.
			self = new HandleRef(this, tsMTLTexture_castTexturePtr(ptr.getSelf()));
		}

		/*
		 *  Convert
		 */
		public Texture toTexture() {
			// The returned Texture is a separate managed wrapper built on the base pointer the
			// native call reports.
			return new Texture(tsMTLTexture_baseTexturePtr(self));
		}

		/*
		 *  Create
		 */
		public bool create(IntPtr texture, Texture.Flags flags = Texture.Flags.None, Format format = Format.Unknown) {
			// Passes the raw texture pointer and options to native setup and returns its success
			// flag unchanged; flags default to Texture.Flags.None and format to Format.Unknown.
			return tsMTLTexture_create(self, texture, flags, format);
		}

		/*
		 *  Parameters
		 */
		public uint getPixelFormat() { return tsMTLTexture_getPixelFormat(self); }
		/// <summary>
		/// Each of these getters is one native read per call with no managed caching; the pointer
		/// getters return raw addresses that the caller must not treat as wrappers.
		/// </summary>
		public uint getTextureType() { return tsMTLTexture_getTextureType(self); }
		public IntPtr getMTLTexture() { return tsMTLTexture_getMTLTexture(self); }
		public IntPtr getMTLBuffer() { return tsMTLTexture_getMTLBuffer(self); }
		public IntPtr getSharedPtr() { return tsMTLTexture_getSharedPtr(self); }

		/*
		 *  String
		 */
		public override string ToString() {
			// The first four fields and Internal come from native queries, and the final Owner is
			// the managed field, so the output shows whether the two agree; with x8, a pointer of
			// 0xABC prints as 0x00000abc.
			return

			"Ixtevio.MTLTexture: " +
			"Valid: " + tsMTLTexture_isValidPtr(self).ToString() +
			"; Owner: " + tsMTLTexture_isOwnerPtr(self).ToString() +
			"; Const: " + tsMTLTexture_isConstPtr(self).ToString() +
			"; Count: " + tsMTLTexture_getCountPtr(self).ToString() +
			"; Internal: 0x" + tsMTLTexture_getInternalPtr(self).ToString("x8") +
			"; Self: 0x" + self.Handle.ToString("x8") +
			"; Owner: " + owner.ToString();

		}

		/*
		 *  Validity
		 */
		public static implicit operator bool (MTLTexture ptr) {
			// Because of the null check first, a null reference becomes false and never reaches
			// the native validity query.
			return ptr != null && tsMTLTexture_isValidPtr(ptr.getSelf());
		}

	}
}
