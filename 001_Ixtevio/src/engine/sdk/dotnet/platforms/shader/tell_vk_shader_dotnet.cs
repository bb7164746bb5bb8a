using System;
using System.Runtime.InteropServices;

namespace Ixtevio {
	public sealed class VKShader : Shader {
		/// <summary>
		/// One library serves every import and is loaded at the first native call. If it is
		/// missing, DllNotFoundException comes from that call, usually a constructor.
		/// </summary>
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern System.IntPtr tsVKShader_new();
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsVKShader_delete(System.Runtime.InteropServices.HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsVKShader_equalPtr(System.Runtime.InteropServices.HandleRef self, System.Runtime.InteropServices.HandleRef ptr);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern System.IntPtr tsVKShader_copyPtr(System.Runtime.InteropServices.HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern System.IntPtr tsVKShader_clonePtr(System.Runtime.InteropServices.HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsVKShader_clearPtr(System.Runtime.InteropServices.HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsVKShader_destroyPtr(System.Runtime.InteropServices.HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsVKShader_acquirePtr(System.Runtime.InteropServices.HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsVKShader_unacquirePtr(System.Runtime.InteropServices.HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsVKShader_isValidPtr(System.Runtime.InteropServices.HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsVKShader_isOwnerPtr(System.Runtime.InteropServices.HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsVKShader_isConstPtr(System.Runtime.InteropServices.HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern uint tsVKShader_getCountPtr(System.Runtime.InteropServices.HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern System.IntPtr tsVKShader_getInternalPtr(System.Runtime.InteropServices.HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsVKShader_equalShaderPtr(System.Runtime.InteropServices.HandleRef self, System.Runtime.InteropServices.HandleRef ptr);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern System.IntPtr tsVKShader_castShaderPtr(System.Runtime.InteropServices.HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern System.IntPtr tsVKShader_baseShaderPtr(System.Runtime.InteropServices.HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern System.IntPtr tsVKShader_getModule(System.Runtime.InteropServices.HandleRef self);
		/// <summary>
		/// Allocates a new native object owned by this wrapper. HandleRef keeps the wrapper alive
		/// while native code holds the handle during a call.
		/// </summary>
		public VKShader() {
			self = new System.Runtime.InteropServices.HandleRef(this, tsVKShader_new());
			owner = true;
		}
		/// <summary>
		/// Makes a separate native copy of ptr's object and owns it. A null ptr throws
		/// NullReferenceException at getSelf.
		/// </summary>
		public VKShader(VKShader ptr) {
			self = new System.Runtime.InteropServices.HandleRef(this, tsVKShader_copyPtr(ptr.getSelf()));
			owner = true;
		}
		/// <summary>
		/// Wraps a given pointer without copying; ownership is read from native state instead of
		/// assumed.
		/// </summary>
		public VKShader(System.IntPtr ptr) {
			self = new System.Runtime.InteropServices.HandleRef(this, ptr);
			owner = tsVKShader_isOwnerPtr(self);
		}
		/// <summary>
		/// Stores the pointer that the native cast returns for this Shader's handle; the bool
		/// conversion can confirm validity.
		/// </summary>
		public VKShader(Shader ptr) {
			self = new System.Runtime.InteropServices.HandleRef(this, tsVKShader_castShaderPtr(ptr.getSelf()));
		}
		/// <summary>
		/// Builds a new Shader wrapper from this object's native base pointer.
		/// </summary>
		public Shader toShader() { return new Shader(tsVKShader_baseShaderPtr(self)); }
		/// <summary>
		/// Returns the module pointer raw; this wrapper neither owns nor interprets it.
		/// </summary>
		public System.IntPtr getModule() { return tsVKShader_getModule(self); }
		/// <summary>
		/// Joins native validity, ownership, constness, count and internal pointer with the managed
		/// handle and owner flag. x8 gives at least eight hex digits, so 0xff appears as
		/// 0x000000ff. The two Owner fields show native and managed views in that order.
		/// </summary>
		public override string ToString() { return "Ixtevio.VKShader: Valid: " + tsVKShader_isValidPtr(self).ToString() + "; Owner: " + tsVKShader_isOwnerPtr(self).ToString() + "; Const: " + tsVKShader_isConstPtr(self).ToString() + "; Count: " + tsVKShader_getCountPtr(self).ToString() + "; Internal: 0x" + tsVKShader_getInternalPtr(self).ToString("x8") + "; Self: 0x" + (self.Handle.ToString("x8")) + "; Owner: " +	owner.ToString(); }
		/// <summary>
		/// Null yields false before any native call because &amp;&amp; short-circuits; any other
		/// instance reports native validity.
		/// </summary>
		public static implicit operator bool(VKShader ptr) { return (ptr != null && tsVKShader_isValidPtr(ptr.getSelf())) ? true : false; }
	}
}
