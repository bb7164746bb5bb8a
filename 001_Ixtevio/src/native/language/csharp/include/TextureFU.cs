/*
 * Wraps a native texture that groups other textures, exposing how many it holds, access to each by
 * index, and a uint mask that is stored and read back. Alongside the usual constructors, one takes
 * a managed Texture array, flattens it to raw pointers and hands them to native code in a single
 * call. Inner textures come back as fresh base Texture wrappers built from native pointers. Like
 * the other wrappers, every method passes the inherited self handle to a native entry point, and
 * the implicit bool conversion is false for null and otherwise asks native code about validity.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixtevio {

	/// <summary>
	/// The native entry points are bound by name and resolved on first use, so each one fails
	/// independently if the library lacks it.
	/// </summary>
	public sealed class FUTexture : Texture {
		
		/*
		 *  Constructors
		 */
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsFUTexture_new")]
		static extern IntPtr tsFUTexture_new();
		/// <summary>
		/// Owns the native object created here, so owner is set to true.
		/// </summary>
		public FUTexture() {
			self = new HandleRef(this, tsFUTexture_new());
			owner = true;
		}
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsFUTexture_new_cATb")]
		static extern IntPtr tsFUTexture_new_cATb(IntPtr[] textures, uint textures_size, bool owner);
		/// <summary>
		/// The owner parameter shadows the inherited field. The parameter is forwarded to native
		/// code to govern the inner textures, while this.owner governing the wrapper is always set
		/// to true.
		/// </summary>
		public FUTexture(Texture[] textures, bool owner = false) {
		// Flattens the managed array into raw pointers for marshalling. For three textures this
		// builds a three-element IntPtr array, and 3 is passed as the size. A null array, or a
		// null element, throws NullReferenceException before any native call.
		IntPtr[] textures_ptr = new IntPtr[textures.Length];
		for (int i = 0; i < textures.Length; i++) {
			textures_ptr[i] = textures[i].getSelfPtr();
		}
			// The explicit size argument comes from textures.Length, matching the pointer array
			// exactly.
			self = new HandleRef(this, tsFUTexture_new_cATb(textures_ptr, (uint)textures.Length, owner));
			this.owner = true;
		}
		
		/*
		 *  Delete object
		 */
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsFUTexture_delete")]
		static extern void tsFUTexture_delete(HandleRef self);
		
		/*
		 *  Compare object
		 */
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsFUTexture_equalPtr")]
		static extern bool tsFUTexture_equalPtr(HandleRef self, HandleRef ptr);
		
		/*
		 *  Copy / Clone / Clear pointer
		 */
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsFUTexture_copyPtr")]
		static extern IntPtr tsFUTexture_copyPtr(HandleRef self);
		/// <summary>
		/// Takes ownership of the native copy of ptr's object. A null ptr fails at getSelf with
		/// NullReferenceException.
		/// </summary>
		public FUTexture(FUTexture ptr) {
			self = new HandleRef(this, tsFUTexture_copyPtr(ptr.getSelf()));
			owner = true;
		}
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsFUTexture_clonePtr")]
		static extern IntPtr tsFUTexture_clonePtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsFUTexture_clearPtr")]
		static extern void tsFUTexture_clearPtr(HandleRef self);
		
		/*
		 *  Destroy / Acquire / Unacquire object
		 */
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsFUTexture_destroyPtr")]
		static extern void tsFUTexture_destroyPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsFUTexture_acquirePtr")]
		static extern void tsFUTexture_acquirePtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsFUTexture_unacquirePtr")]
		static extern void tsFUTexture_unacquirePtr(HandleRef self);
		
		/*
		 *  Valid / Owner / Const object
		 */
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsFUTexture_isValidPtr")]
		static extern bool tsFUTexture_isValidPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsFUTexture_isOwnerPtr")]
		static extern bool tsFUTexture_isOwnerPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsFUTexture_isConstPtr")]
		static extern bool tsFUTexture_isConstPtr(HandleRef self);
		
		/*
		 *  Count / Internal object
		 */
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsFUTexture_getCountPtr")]
		static extern uint tsFUTexture_getCountPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsFUTexture_getInternalPtr")]
		static extern IntPtr tsFUTexture_getInternalPtr(HandleRef self);
		
		/*
		 *  Cast operator
		 */
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsFUTexture_equalTexturePtr")]
		static extern bool tsFUTexture_equalTexturePtr(HandleRef self, HandleRef ptr);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsFUTexture_castTexturePtr")]
		static extern IntPtr tsFUTexture_castTexturePtr(HandleRef self);
		/// <summary>
		/// Trusts the given pointer and asks native code whether it is owned, so borrowed pointers
		/// stay non-owning.
		/// </summary>
		public FUTexture(nint ptr) {
			self = new HandleRef(this, ptr);
			owner = tsFUTexture_isOwnerPtr(self);
		}
		/// <summary>
		/// Keeps whatever the native cast returns without checking it; use the bool conversion to
		/// test the result.
		/// </summary>
		public FUTexture(Texture ptr) {
			self = new HandleRef(this, tsFUTexture_castTexturePtr(ptr.getSelf()));
		}
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsFUTexture_baseTexturePtr")]
		static extern IntPtr tsFUTexture_baseTexturePtr(HandleRef self);
		/// <summary>
		/// Each call makes a separate Texture wrapper around the native base pointer.
		/// </summary>
		public Texture toTexture() {
			return new Texture(tsFUTexture_baseTexturePtr(self));
		}
		
		/*
		 *  FUTexture methods
		 */
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsFUTexture_setMask")]
		static extern void tsFUTexture_setMask(HandleRef self, uint mask);
		/// <summary>
		/// The mask value is passed through unchanged; its meaning is defined entirely by native
		/// code.
		/// </summary>
		public void setMask(uint mask) {
			tsFUTexture_setMask(self, mask);
		}
		
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsFUTexture_getMask")]
		static extern uint tsFUTexture_getMask(HandleRef self);
		/// <summary>
		/// Reads back the value that native code holds, not a managed copy.
		/// </summary>
		public uint getMask() {
			return tsFUTexture_getMask(self);
		}
		
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsFUTexture_getNumTextures")]
		static extern uint tsFUTexture_getNumTextures(HandleRef self);
		/// <summary>
		/// This count is the upper bound for getTexture indices, but the bound is not enforced on
		/// the managed side.
		/// </summary>
		public uint getNumTextures() {
			return tsFUTexture_getNumTextures(self);
		}
		
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsFUTexture_getTexture_cu")]
		static extern IntPtr tsFUTexture_getTexture_cu(HandleRef self, uint index);
		/// <summary>
		/// Wraps the native pointer for the given index in a new Texture on every call. The index
		/// is not checked here, so an out-of-range index is handled only by native code.
		/// </summary>
		public Texture getTexture(uint index) {
			return new Texture(tsFUTexture_getTexture_cu(self, index));
		}
		
		/*
		 *  ToString methods
		 */
		public override string ToString() {
			// Formats native validity, ownership, constness, count and internal pointer, then the
			// managed handle and owner flag. With x8, a handle of 0x2B prints as 0x0000002B.
			// Comparing the two Owner entries reveals whether native and managed ownership agree.
			string str = "Ixtevio.FUTexture: " +
			             "Valid: " + tsFUTexture_isValidPtr(self) + "; " + 
			             "Owner: " + tsFUTexture_isOwnerPtr(self) + "; " + 
			             "Const: " + tsFUTexture_isConstPtr(self) + "; " + 
			             "Count: " + tsFUTexture_getCountPtr(self) + "; " + 
			             "Internal: 0x" + tsFUTexture_getInternalPtr(self).ToString("x8") + "; " + 
			             "Self: 0x" + self.Handle.ToString("x8") + "; " + 
			             "Owner: " + owner;
			return str;
		}
		
		/*
		 *  FUTexture operators
		 */
		public static implicit operator bool(FUTexture ptr) { return ptr != null && tsFUTexture_isValidPtr(ptr.getSelf()); }
	}
}
