using System;
using System.Runtime.InteropServices;

namespace Ixtevio {
	public sealed class HIPShader : Shader {
		/// <summary>
		/// All imports target one library, which is loaded on first use. A load failure appears as
		/// DllNotFoundException from that first call, normally a constructor.
		/// </summary>
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern System.IntPtr tsHIPShader_new();
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsHIPShader_delete(System.Runtime.InteropServices.HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsHIPShader_equalPtr(System.Runtime.InteropServices.HandleRef self, System.Runtime.InteropServices.HandleRef ptr);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern System.IntPtr tsHIPShader_copyPtr(System.Runtime.InteropServices.HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern System.IntPtr tsHIPShader_clonePtr(System.Runtime.InteropServices.HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsHIPShader_clearPtr(System.Runtime.InteropServices.HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsHIPShader_destroyPtr(System.Runtime.InteropServices.HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsHIPShader_acquirePtr(System.Runtime.InteropServices.HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsHIPShader_unacquirePtr(System.Runtime.InteropServices.HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsHIPShader_isValidPtr(System.Runtime.InteropServices.HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsHIPShader_isOwnerPtr(System.Runtime.InteropServices.HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsHIPShader_isConstPtr(System.Runtime.InteropServices.HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern uint tsHIPShader_getCountPtr(System.Runtime.InteropServices.HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern System.IntPtr tsHIPShader_getInternalPtr(System.Runtime.InteropServices.HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsHIPShader_equalShaderPtr(System.Runtime.InteropServices.HandleRef self, System.Runtime.InteropServices.HandleRef ptr);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern System.IntPtr tsHIPShader_castShaderPtr(System.Runtime.InteropServices.HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern System.IntPtr tsHIPShader_baseShaderPtr(System.Runtime.InteropServices.HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern System.IntPtr tsHIPShader_getModule(System.Runtime.InteropServices.HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern System.IntPtr tsHIPShader_getFunction(System.Runtime.InteropServices.HandleRef self);
		/// <summary>
		/// Creates a native object owned by this wrapper. HandleRef keeps this wrapper reachable
		/// for the length of each native call that gets the handle.
		/// </summary>
		public HIPShader() {
			self = new System.Runtime.InteropServices.HandleRef(this, tsHIPShader_new());
			owner = true;
		}
		/// <summary>
		/// Asks native code for a copy of ptr's object; the new pointer is owned here. A null ptr
		/// fails with NullReferenceException at getSelf.
		/// </summary>
		public HIPShader(HIPShader ptr) {
			self = new System.Runtime.InteropServices.HandleRef(this, tsHIPShader_copyPtr(ptr.getSelf()));
			owner = true;
		}
		/// <summary>
		/// Adopts the pointer without copying and takes ownership status from the native object
		/// itself.
		/// </summary>
		public HIPShader(System.IntPtr ptr) {
			self = new System.Runtime.InteropServices.HandleRef(this, ptr);
			owner = tsHIPShader_isOwnerPtr(self);
		}
		/// <summary>
		/// Wraps whatever the native cast returns for the given Shader's handle; test the result
		/// with the bool conversion before relying on it.
		/// </summary>
		public HIPShader(Shader ptr) {
			self = new System.Runtime.InteropServices.HandleRef(this, tsHIPShader_castShaderPtr(ptr.getSelf()));
		}
		/// <summary>
		/// Returns a new Shader wrapper around this object's native base pointer.
		/// </summary>
		public Shader toShader() { return new Shader(tsHIPShader_baseShaderPtr(self)); }
		/// <summary>
		/// Raw native pointers are returned for module and function; this wrapper neither owns nor
		/// interprets them.
		/// </summary>
		public System.IntPtr getModule() { return tsHIPShader_getModule(self); }
		public System.IntPtr getFunction() { return tsHIPShader_getFunction(self); }
		/// <summary>
		/// Combines native validity, ownership, constness, count and internal pointer with the
		/// managed handle and owner flag. x8 pads to eight hex digits minimum, so 0x1a2b prints as
		/// 0x00001a2b. The first Owner is native state and the second is the managed field.
		/// </summary>
		public override string ToString() { return "Ixtevio.HIPShader: Valid: " + tsHIPShader_isValidPtr(self).ToString() + "; Owner: " + tsHIPShader_isOwnerPtr(self).ToString() + "; Const: " + tsHIPShader_isConstPtr(self).ToString() + "; Count: " + tsHIPShader_getCountPtr(self).ToString() + "; Internal: 0x" + tsHIPShader_getInternalPtr(self).ToString("x8") + "; Self: 0x" + (self.Handle.ToString("x8")) + "; Owner: " +	owner.ToString(); }
		/// <summary>
		/// Returns false for a null reference without calling native code, since &amp;&amp;
		/// short-circuits; otherwise the native validity check decides.
		/// </summary>
		public static implicit operator bool(HIPShader ptr) { return (ptr != null && tsHIPShader_isValidPtr(ptr.getSelf())) ? true : false; }
	}
}
