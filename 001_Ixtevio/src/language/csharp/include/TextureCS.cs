/*
 * Wraps a native texture object from libIxtevioC_arm64.dylib as a managed Texture subclass,
 * keeping its pointer in the inherited self handle alongside an owner flag. Constructors get that
 * pointer in one of four ways: a fresh native object, a copy of another wrapper, a raw pointer, or
 * a cast from a plain Texture. Every later method, ToString and the implicit bool conversion pass
 * self back to a native entry point, so each query reflects native state rather than cached
 * managed data. The bool conversion returns false for a null reference without calling native
 * code, and otherwise asks native code whether the pointer is valid.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixtevio {

	/// <summary>
	/// Each native function is bound by name through EntryPoint, and the library is located only
	/// when one is first called, so a missing library shows up as DllNotFoundException at that
	/// first call.
	/// </summary>
	public sealed class CUTexture : Texture {
		
		/*
		 *  Constructor
		 */
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCUTexture_new")]
		static extern IntPtr tsCUTexture_new();
		/// <summary>
		/// Sets owner to true unconditionally for the pointer from tsCUTexture_new; the nint
		/// constructor instead asks native code.
		/// </summary>
		public CUTexture() {
			// HandleRef keeps this wrapper reachable until every native call that receives self
			// has returned.
			self = new HandleRef(this, tsCUTexture_new());
			owner = true;
		}
		
		/*
		 *  Delete object
		 */
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCUTexture_delete")]
		static extern void tsCUTexture_delete(HandleRef self);
		
		/*
		 *  Compare object
		 */
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCUTexture_equalPtr")]
		static extern bool tsCUTexture_equalPtr(HandleRef self, HandleRef ptr);
		
		/*
		 *  Copy / Clone / Clear pointer
		 */
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCUTexture_copyPtr")]
		static extern IntPtr tsCUTexture_copyPtr(HandleRef self);
		/// <summary>
		/// Wraps whatever the native copy entry point returns for ptr's handle and claims ownership
		/// of it. A null ptr throws NullReferenceException at getSelf, before any native call.
		/// </summary>
		public CUTexture(CUTexture ptr) {
			self = new HandleRef(this, tsCUTexture_copyPtr(ptr.getSelf()));
			owner = true;
		}
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCUTexture_clonePtr")]
		static extern IntPtr tsCUTexture_clonePtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCUTexture_clearPtr")]
		static extern void tsCUTexture_clearPtr(HandleRef self);
		
		/*
		 *  Destroy / Acquire / Unacquire object
		 */
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCUTexture_destroyPtr")]
		static extern void tsCUTexture_destroyPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCUTexture_acquirePtr")]
		static extern void tsCUTexture_acquirePtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCUTexture_unacquirePtr")]
		static extern void tsCUTexture_unacquirePtr(HandleRef self);
		
		/*
		 *  Valid / Owner / Const object
		 */
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCUTexture_isValidPtr")]
		static extern bool tsCUTexture_isValidPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCUTexture_isOwnerPtr")]
		static extern bool tsCUTexture_isOwnerPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCUTexture_isConstPtr")]
		static extern bool tsCUTexture_isConstPtr(HandleRef self);
		
		/*
		 *  Count / Internal object
		 */
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCUTexture_getCountPtr")]
		static extern uint tsCUTexture_getCountPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCUTexture_getInternalPtr")]
		static extern IntPtr tsCUTexture_getInternalPtr(HandleRef self);
		
		/*
		 *  Cast operator
		 */
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCUTexture_equalTexturePtr")]
		static extern bool tsCUTexture_equalTexturePtr(HandleRef self, HandleRef ptr);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCUTexture_castTexturePtr")]
		static extern IntPtr tsCUTexture_castTexturePtr(HandleRef self);
		/// <summary>
		/// Adopts an existing pointer as is and reads ownership back from native code, so a pointer
		/// that native code reports as not owned stays non-owning here.
		/// </summary>
		public CUTexture(nint ptr) {
			self = new HandleRef(this, ptr);
			owner = tsCUTexture_isOwnerPtr(self);
		}
		/// <summary>
		/// The pointer returned by the native cast is used as is, with no check on this side; test
		/// the result with the bool conversion before using it.
		/// </summary>
		public CUTexture(Texture ptr) {
			self = new HandleRef(this, tsCUTexture_castTexturePtr(ptr.getSelf()));
		}
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCUTexture_baseTexturePtr")]
		static extern IntPtr tsCUTexture_baseTexturePtr(HandleRef self);
		/// <summary>
		/// Builds a new Texture around the native base pointer on every call, so two calls give two
		/// distinct managed objects.
		/// </summary>
		public Texture toTexture() {
			return new Texture(tsCUTexture_baseTexturePtr(self));
		}
		
		/*
		 *  CUTexture methods
		 */
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCUTexture_getTextureLevel")]
		static extern IntPtr tsCUTexture_getTextureLevel(HandleRef self, uint index);
		/// <summary>
		/// The index reaches native code unchecked, so any range rule is enforced there, and the
		/// raw IntPtr comes back unwrapped.
		/// </summary>
		public IntPtr getTextureLevel(uint index) {
			return tsCUTexture_getTextureLevel(self, index);
		}
		
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCUTexture_getArrayFormat")]
		static extern uint tsCUTexture_getArrayFormat(HandleRef self);
		/// <summary>
		/// Returns the native value unchanged as a uint, with no mapping to an enum on this side.
		/// </summary>
		public uint getArrayFormat() {
			return tsCUTexture_getArrayFormat(self);
		}
		
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCUTexture_getArrayChannels")]
		static extern uint tsCUTexture_getArrayChannels(HandleRef self);
		public uint getArrayChannels() {
			return tsCUTexture_getArrayChannels(self);
		}
		
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsCUTexture_getSharedMemory")]
		static extern IntPtr tsCUTexture_getSharedMemory(HandleRef self);
		/// <summary>
		/// Returns a raw pointer rather than a wrapper; nothing in this class tracks its lifetime.
		/// </summary>
		public IntPtr getSharedMemory() {
			return tsCUTexture_getSharedMemory(self);
		}
		
		/*
		 *  ToString methods
		 */
		public override string ToString() {
			// Combines five native queries with the managed handle and flag. The x8 format pads to
			// at least eight hex digits, so a handle of 0x1A3F prints as 0x00001A3F and a full
			// 64-bit address prints in full. Owner appears twice, first as native code reports it
			// and then as the managed field, so any disagreement between the two is visible.
			string str = "Ixtevio.CUTexture: " +
			             "Valid: " + tsCUTexture_isValidPtr(self) + "; " + 
			             "Owner: " + tsCUTexture_isOwnerPtr(self) + "; " + 
			             "Const: " + tsCUTexture_isConstPtr(self) + "; " + 
			             "Count: " + tsCUTexture_getCountPtr(self) + "; " + 
			             "Internal: 0x" + tsCUTexture_getInternalPtr(self).ToString("x8") + "; " + 
			             "Self: 0x" + self.Handle.ToString("x8") + "; " + 
			             "Owner: " + owner;
			return str;
		}
		
		/*
		 *  CUTexture operators
		 */
		public static implicit operator bool(CUTexture ptr) { return ptr != null && tsCUTexture_isValidPtr(ptr.getSelf()); }
	}
}
