/*
 * Wraps a native Vulkan texture object in the shared Texture type and routes each operation
 * through platform-invoke entry points in the native library. The native pointer lives in self, a
 * HandleRef tied to this object so the wrapper survives each native call, and owner records
 * whether the wrapper answers for that pointer. A caller builds or adopts a wrapper and calls
 * create with a texture type, a raw format value, a texture pointer and a layout. After that, the
 * wrapper can read the pixel format, the native texture and view pointers, a shared pointer and an
 * interop handle. The layout can be set later as well as read, and getTextureRange hands a
 * caller-supplied buffer and a slice to the native side. Conversion to and from Texture goes
 * through the native cast and base entry points.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixtevio {
	/*
	 *  Vulkan texture interface
	 */
	public sealed class VKTexture : Texture {

		/*
		 *  Handle
		 */
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsVKTexture_new")]
		unsafe private static extern IntPtr tsVKTexture_new();

		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsVKTexture_delete")]
		unsafe private static extern void tsVKTexture_delete(HandleRef self);

		/*
		 *  Comparison
		 */
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsVKTexture_equalPtr")]
		unsafe private static extern bool tsVKTexture_equalPtr(HandleRef self, HandleRef ptr);

		/*
		 *  Pointer
		 */
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsVKTexture_copyPtr")]
		unsafe private static extern IntPtr tsVKTexture_copyPtr(HandleRef self);

		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsVKTexture_clonePtr")]
		unsafe private static extern IntPtr tsVKTexture_clonePtr(HandleRef self);

		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsVKTexture_clearPtr")]
		unsafe private static extern void tsVKTexture_clearPtr(HandleRef self);

		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsVKTexture_destroyPtr")]
		unsafe private static extern void tsVKTexture_destroyPtr(HandleRef self);

		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsVKTexture_acquirePtr")]
		unsafe private static extern void tsVKTexture_acquirePtr(HandleRef self);

		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsVKTexture_unacquirePtr")]
		unsafe private static extern void tsVKTexture_unacquirePtr(HandleRef self);

		/// <summary>
		/// One native validity query backs both ToString and the implicit bool conversion.
		/// </summary>
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsVKTexture_isValidPtr")]
		unsafe private static extern bool tsVKTexture_isValidPtr(HandleRef self);

		/// <summary>
		/// Used by the IntPtr constructor so that ownership comes from the native object, not from
		/// an assumption.
		/// </summary>
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsVKTexture_isOwnerPtr")]
		unsafe private static extern bool tsVKTexture_isOwnerPtr(HandleRef self);

		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsVKTexture_isConstPtr")]
		unsafe private static extern bool tsVKTexture_isConstPtr(HandleRef self);

		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsVKTexture_getCountPtr")]
		unsafe private static extern uint tsVKTexture_getCountPtr(HandleRef self);

		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsVKTexture_getInternalPtr")]
		unsafe private static extern IntPtr tsVKTexture_getInternalPtr(HandleRef self);

		/*
		 *  Texture comparison
		 */
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsVKTexture_equalTexturePtr")]
		unsafe private static extern bool tsVKTexture_equalTexturePtr(HandleRef self, HandleRef ptr);

		/// <summary>
		/// Maps a generic texture handle to its Vulkan-typed pointer for the Texture constructor.
		/// </summary>
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsVKTexture_castTexturePtr")]
		unsafe private static extern IntPtr tsVKTexture_castTexturePtr(HandleRef self);

		/// <summary>
		/// Maps this handle back to its generic base pointer for toTexture.
		/// </summary>
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsVKTexture_baseTexturePtr")]
		unsafe private static extern IntPtr tsVKTexture_baseTexturePtr(HandleRef self);

		/*
		 *  Setup
		 */
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsVKTexture_create")]
		unsafe private static extern bool tsVKTexture_create(HandleRef self, Type type, uint format, IntPtr texture, uint layout, Flags flags, Format texture_format);

		/*
		 *  Texture parameters
		 */
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsVKTexture_getPixelFormat")]
		unsafe private static extern uint tsVKTexture_getPixelFormat(HandleRef self);

		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsVKTexture_getVKTexture")]
		unsafe private static extern IntPtr tsVKTexture_getVKTexture(HandleRef self);

		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsVKTexture_getTextureView")]
		unsafe private static extern IntPtr tsVKTexture_getTextureView(HandleRef self);

		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsVKTexture_setTextureLayout")]
		unsafe private static extern void tsVKTexture_setTextureLayout(HandleRef self, uint layout);

		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsVKTexture_getTextureLayout")]
		unsafe private static extern uint tsVKTexture_getTextureLayout(HandleRef self);

		/// <summary>
		/// The in modifier passes slice by read-only reference, so the native side receives a
		/// pointer to the caller's struct, while range is a raw address the caller must keep valid
		/// for the whole call.
		/// </summary>
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsVKTexture_getTextureRange")]
		unsafe private static extern void tsVKTexture_getTextureRange(HandleRef self, IntPtr range, in Slice slice);

		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsVKTexture_getSharedPtr")]
		unsafe private static extern IntPtr tsVKTexture_getSharedPtr(HandleRef self);

		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsVKTexture_getInteropHandle")]
		unsafe private static extern IntPtr tsVKTexture_getInteropHandle(HandleRef self);

		/*
		 *  Constructors
		 */
		public VKTexture() {
			// The wrapper owns the native object it has just allocated, so owner is set to true.
			self = new HandleRef(this, tsVKTexture_new());
			owner = true;
		}

		public VKTexture(VKTexture ptr) {
			// Makes an independent native copy owned by this wrapper; a null ptr throws at getSelf
			// before the native call.
			self = new HandleRef(this, tsVKTexture_copyPtr(ptr.getSelf()));
			owner = true;
		}

		public VKTexture(IntPtr ptr) {
			// Wraps the pointer unchanged and asks the native object whether it is the owner, so
			// adopting a borrowed pointer does not claim it.
			self = new HandleRef(this, ptr);
			owner = tsVKTexture_isOwnerPtr(self);
		}

		public VKTexture(Texture ptr) {
			// self holds the pointer that the native cast returns, not ptr's handle, so the
			// wrapper sees the Vulkan view of that texture.
			self = new HandleRef(this, tsVKTexture_castTexturePtr(ptr.getSelf()));
		}

		/*
		 *  Convert
		 */
		public Texture toTexture() {
			// Wraps the native base pointer in a new, separate Texture object.
			return new Texture(tsVKTexture_baseTexturePtr(self));
		}

		/*
		 *  Create
		 */
		public bool create(Texture.Type type, uint format, IntPtr texture, uint layout, Flags flags = Flags.None, Format texture_format = Format.Unknown) {
			// All seven arguments pass straight through to the native setup, and its success flag
			// comes back unchanged; flags default to Flags.None and texture_format to
			// Format.Unknown.
			return tsVKTexture_create(self, type, format, texture, layout, flags, texture_format);
		}

		/*
		 *  Texture parameters
		 */
		public uint getPixelFormat() { return tsVKTexture_getPixelFormat(self); }
		/// <summary>
		/// Raw native pointers come back as IntPtr with no managed wrapper around them, so using
		/// them is up to the caller.
		/// </summary>
		public IntPtr getVKTexture() { return tsVKTexture_getVKTexture(self); }
		public IntPtr getTextureView() { return tsVKTexture_getTextureView(self); }
		/// <summary>
		/// Writes the layout value to the native object, and getTextureLayout on the next line
		/// reads it from the native side rather than from a managed copy.
		/// </summary>
		public void setTextureLayout(uint layout) { tsVKTexture_setTextureLayout(self,layout); }
		public uint getTextureLayout() { return tsVKTexture_getTextureLayout(self); }
		/// <summary>
		/// This method returns nothing, so any result reaches the caller only through the memory at
		/// range; the slice is passed on by reference without a copy.
		/// </summary>
		public void getTextureRange(IntPtr range, in Slice slice) { tsVKTexture_getTextureRange(self,range, in slice); }
		public IntPtr getSharedPtr() { return tsVKTexture_getSharedPtr(self); }
		public IntPtr getInteropHandle() { return tsVKTexture_getInteropHandle(self); }

		/*
		 *  String
		 */
		public override string ToString() {
			// Valid, Const, Count, Internal and the first Owner are native queries, and the final
			// Owner is the managed field, so any mismatch between them shows up here; with x8,
			// 0x40 prints as 0x00000040.
			return

			"Ixtevio.VKTexture: " +
			"Valid: " + tsVKTexture_isValidPtr(self).ToString() +
			"; Owner: " + tsVKTexture_isOwnerPtr(self).ToString() +
			"; Const: " + tsVKTexture_isConstPtr(self).ToString() +
			"; Count: " + tsVKTexture_getCountPtr(self).ToString() +
			"; Internal: 0x" + tsVKTexture_getInternalPtr(self).ToString("x8") +
			"; Self: 0x" + self.Handle.ToString("x8") +
			"; Owner: " + owner.ToString();

		}

		/*
		 *  Validity
		 */
		public static implicit operator bool (VKTexture ptr) {
			// The null check runs first, so a null reference converts to false without a native
			// call.
			return ptr != null && tsVKTexture_isValidPtr(ptr.getSelf());
		}
	}
}
