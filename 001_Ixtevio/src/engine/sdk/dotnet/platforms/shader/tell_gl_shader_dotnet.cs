using System;
using System.Runtime.InteropServices;

namespace Ixtevio {
	public sealed class GLShader : Shader {
		/// <summary>
		/// All entry points share one library name that the runtime loads on first use. A missing
		/// library therefore surfaces as DllNotFoundException from the first member called, usually
		/// a constructor.
		/// </summary>
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern System.IntPtr tsGLShader_new();
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsGLShader_delete(System.Runtime.InteropServices.HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsGLShader_equalPtr(System.Runtime.InteropServices.HandleRef self, System.Runtime.InteropServices.HandleRef ptr);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern System.IntPtr tsGLShader_copyPtr(System.Runtime.InteropServices.HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern System.IntPtr tsGLShader_clonePtr(System.Runtime.InteropServices.HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsGLShader_clearPtr(System.Runtime.InteropServices.HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsGLShader_destroyPtr(System.Runtime.InteropServices.HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsGLShader_acquirePtr(System.Runtime.InteropServices.HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsGLShader_unacquirePtr(System.Runtime.InteropServices.HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsGLShader_isValidPtr(System.Runtime.InteropServices.HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsGLShader_isOwnerPtr(System.Runtime.InteropServices.HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsGLShader_isConstPtr(System.Runtime.InteropServices.HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern uint tsGLShader_getCountPtr(System.Runtime.InteropServices.HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern System.IntPtr tsGLShader_getInternalPtr(System.Runtime.InteropServices.HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsGLShader_equalShaderPtr(System.Runtime.InteropServices.HandleRef self, System.Runtime.InteropServices.HandleRef ptr);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern System.IntPtr tsGLShader_castShaderPtr(System.Runtime.InteropServices.HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern System.IntPtr tsGLShader_baseShaderPtr(System.Runtime.InteropServices.HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsGLShader_attachShader(System.Runtime.InteropServices.HandleRef self, uint program_id);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern uint tsGLShader_getShaderType(System.Runtime.InteropServices.HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern uint tsGLShader_getShaderID(System.Runtime.InteropServices.HandleRef self);
		/// <summary>
		/// Creates a new native object owned by this wrapper. HandleRef keeps this wrapper alive
		/// for the duration of any native call that receives the handle.
		/// </summary>
		public GLShader() {
			self = new System.Runtime.InteropServices.HandleRef(this, tsGLShader_new());
			owner = true;
		}
		/// <summary>
		/// Copies the other wrapper's native object into a new one owned here. Passing null fails
		/// at ptr.getSelf with NullReferenceException.
		/// </summary>
		public GLShader(GLShader ptr) {
			self = new System.Runtime.InteropServices.HandleRef(this, tsGLShader_copyPtr(ptr.getSelf()));
			owner = true;
		}
		/// <summary>
		/// Adopts a pointer as is, with no copy. Whether this wrapper owns it is asked of the
		/// native object, so wrapping a borrowed pointer does not mark it owned.
		/// </summary>
		public GLShader(System.IntPtr ptr) {
			self = new System.Runtime.InteropServices.HandleRef(this, ptr);
			owner = tsGLShader_isOwnerPtr(self);
		}
		/// <summary>
		/// Converts through the native cast routine and stores its returned pointer; check the
		/// result with the bool conversion before use.
		/// </summary>
		public GLShader(Shader ptr) {
			self = new System.Runtime.InteropServices.HandleRef(this, tsGLShader_castShaderPtr(ptr.getSelf()));
		}
		/// <summary>
		/// Produces a separate Shader wrapper around this object's native base pointer.
		/// </summary>
		public Shader toShader() { return new Shader(tsGLShader_baseShaderPtr(self)); }
		/// <summary>
		/// Forwards the program id and returns the native success flag unchanged; no managed check
		/// is made that the id is valid.
		/// </summary>
		public bool attachShader(uint program_id) { return tsGLShader_attachShader(self, program_id); }
		/// <summary>
		/// Returns the value reported by the native object without translating it.
		/// </summary>
		public uint getShaderType() { return tsGLShader_getShaderType(self); }
		public uint getShaderID() { return tsGLShader_getShaderID(self); }
		/// <summary>
		/// Builds a diagnostic line from native validity, ownership, constness, count and internal
		/// pointer, plus the managed handle and owner flag. With x8, a handle of 0xff prints as
		/// 0x000000ff. The two Owner entries come from native state and from the managed field
		/// respectively.
		/// </summary>
		public override string ToString() { return "Ixtevio.GLShader: Valid: " + tsGLShader_isValidPtr(self).ToString() + "; Owner: " + tsGLShader_isOwnerPtr(self).ToString() + "; Const: " + tsGLShader_isConstPtr(self).ToString() + "; Count: " + tsGLShader_getCountPtr(self).ToString() + "; Internal: 0x" + tsGLShader_getInternalPtr(self).ToString("x8") + "; Self: 0x" + (self.Handle.ToString("x8")) + "; Owner: " +	owner.ToString(); }
		/// <summary>
		/// Allows if (shader) checks: null short-circuits to false before any native call,
		/// otherwise native validity is returned.
		/// </summary>
		public static implicit operator bool(GLShader ptr) { return (ptr != null && tsGLShader_isValidPtr(ptr.getSelf())) ? true : false; }
	}
}
