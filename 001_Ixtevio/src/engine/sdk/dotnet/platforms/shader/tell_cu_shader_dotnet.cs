/*
 * Exposes a native CU shader object to .NET by forwarding each operation through P/Invoke into one
 * native library. The native pointer sits in the self handle and the owner flag, both inherited
 * from Shader. The constructors choose how that pointer is obtained, and every later member passes
 * self back to native code unchanged. Nothing is cached on the managed side, so each query
 * reflects the native object's current state.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixtevio {
	public sealed class CUShader : Shader {
		/// <summary>
		/// Every import names the same library. It is resolved at the first native call, normally a
		/// constructor, and that call throws DllNotFoundException if the library cannot be loaded.
		/// </summary>
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern System.IntPtr tsCUShader_new();
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsCUShader_delete(System.Runtime.InteropServices.HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsCUShader_equalPtr(System.Runtime.InteropServices.HandleRef self, System.Runtime.InteropServices.HandleRef ptr);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern System.IntPtr tsCUShader_copyPtr(System.Runtime.InteropServices.HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern System.IntPtr tsCUShader_clonePtr(System.Runtime.InteropServices.HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsCUShader_clearPtr(System.Runtime.InteropServices.HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsCUShader_destroyPtr(System.Runtime.InteropServices.HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsCUShader_acquirePtr(System.Runtime.InteropServices.HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsCUShader_unacquirePtr(System.Runtime.InteropServices.HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsCUShader_isValidPtr(System.Runtime.InteropServices.HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsCUShader_isOwnerPtr(System.Runtime.InteropServices.HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsCUShader_isConstPtr(System.Runtime.InteropServices.HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern uint tsCUShader_getCountPtr(System.Runtime.InteropServices.HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern System.IntPtr tsCUShader_getInternalPtr(System.Runtime.InteropServices.HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsCUShader_equalShaderPtr(System.Runtime.InteropServices.HandleRef self, System.Runtime.InteropServices.HandleRef ptr);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern System.IntPtr tsCUShader_castShaderPtr(System.Runtime.InteropServices.HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern System.IntPtr tsCUShader_baseShaderPtr(System.Runtime.InteropServices.HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern System.IntPtr tsCUShader_getModule(System.Runtime.InteropServices.HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern System.IntPtr tsCUShader_getFunction(System.Runtime.InteropServices.HandleRef self);
		/// <summary>
		/// Allocates a fresh native object and claims ownership of it. HandleRef ties the pointer
		/// to this wrapper so the wrapper stays reachable while a native call is using it.
		/// </summary>
		public CUShader() {
			self = new System.Runtime.InteropServices.HandleRef(this, tsCUShader_new());
			owner = true;
		}
		/// <summary>
		/// The native copy yields a separate object that this wrapper owns. A null ptr throws
		/// NullReferenceException at getSelf before any native call is made.
		/// </summary>
		public CUShader(CUShader ptr) {
			self = new System.Runtime.InteropServices.HandleRef(this, tsCUShader_copyPtr(ptr.getSelf()));
			owner = true;
		}
		/// <summary>
		/// Wraps an existing pointer without copying it. Ownership is read back from the native
		/// object instead of being assumed.
		/// </summary>
		public CUShader(System.IntPtr ptr) {
			self = new System.Runtime.InteropServices.HandleRef(this, ptr);
			owner = tsCUShader_isOwnerPtr(self);
		}
		/// <summary>
		/// Hands the generic Shader's handle to the native cast and wraps whatever pointer comes
		/// back; the bool conversion below can test the result.
		/// </summary>
		public CUShader(Shader ptr) {
			self = new System.Runtime.InteropServices.HandleRef(this, tsCUShader_castShaderPtr(ptr.getSelf()));
		}
		public Shader toShader() { return new Shader(tsCUShader_baseShaderPtr(self)); }
		/// <summary>
		/// Module and function pointers come back raw; this wrapper neither owns nor interprets
		/// them.
		/// </summary>
		public System.IntPtr getModule() { return tsCUShader_getModule(self); }
		public System.IntPtr getFunction() { return tsCUShader_getFunction(self); }
		/// <summary>
		/// Combines five native queries with the managed fields. The x8 format pads to at least
		/// eight hex digits, so a pointer 0x1a2b prints as 0x00001a2b, while longer 64-bit
		/// addresses print in full. The first Owner shows native state and the last shows the
		/// managed field.
		/// </summary>
		public override string ToString() { return "Ixtevio.CUShader: Valid: " + tsCUShader_isValidPtr(self).ToString() + "; Owner: " + tsCUShader_isOwnerPtr(self).ToString() + "; Const: " + tsCUShader_isConstPtr(self).ToString() + "; Count: " + tsCUShader_getCountPtr(self).ToString() + "; Internal: 0x" + tsCUShader_getInternalPtr(self).ToString("x8") + "; Self: 0x" + (self.Handle.ToString("x8")) + "; Owner: " +	owner.ToString(); }
		/// <summary>
		/// A null reference gives false without calling native code, because &amp;&amp;
		/// short-circuits. Otherwise the native validity check decides.
		/// </summary>
		public static implicit operator bool(CUShader ptr) { return (ptr != null && tsCUShader_isValidPtr(ptr.getSelf())) ? true : false; }
	}
}
