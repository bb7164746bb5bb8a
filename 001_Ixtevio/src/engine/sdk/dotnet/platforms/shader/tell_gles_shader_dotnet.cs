using System;
using System.Runtime.InteropServices;

namespace Ixtevio {
	public sealed class GLESShader : Shader {
		/// <summary>
		/// The library named here is loaded lazily on the first native call. If it is absent, that
		/// call, typically a constructor, throws DllNotFoundException.
		/// </summary>
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern System.IntPtr tsGLESShader_new();
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsGLESShader_delete(System.Runtime.InteropServices.HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsGLESShader_equalPtr(System.Runtime.InteropServices.HandleRef self, System.Runtime.InteropServices.HandleRef ptr);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern System.IntPtr tsGLESShader_copyPtr(System.Runtime.InteropServices.HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern System.IntPtr tsGLESShader_clonePtr(System.Runtime.InteropServices.HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsGLESShader_clearPtr(System.Runtime.InteropServices.HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsGLESShader_destroyPtr(System.Runtime.InteropServices.HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsGLESShader_acquirePtr(System.Runtime.InteropServices.HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsGLESShader_unacquirePtr(System.Runtime.InteropServices.HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsGLESShader_isValidPtr(System.Runtime.InteropServices.HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsGLESShader_isOwnerPtr(System.Runtime.InteropServices.HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsGLESShader_isConstPtr(System.Runtime.InteropServices.HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern uint tsGLESShader_getCountPtr(System.Runtime.InteropServices.HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern System.IntPtr tsGLESShader_getInternalPtr(System.Runtime.InteropServices.HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsGLESShader_equalShaderPtr(System.Runtime.InteropServices.HandleRef self, System.Runtime.InteropServices.HandleRef ptr);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern System.IntPtr tsGLESShader_castShaderPtr(System.Runtime.InteropServices.HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern System.IntPtr tsGLESShader_baseShaderPtr(System.Runtime.InteropServices.HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsGLESShader_attachShader(System.Runtime.InteropServices.HandleRef self, uint program_id);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern uint tsGLESShader_getShaderType(System.Runtime.InteropServices.HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern uint tsGLESShader_getShaderID(System.Runtime.InteropServices.HandleRef self);
		/// <summary>
		/// Allocates a new native object and records ownership. HandleRef binds the pointer to this
		/// wrapper so it is not collected while a native call is using the handle.
		/// </summary>
		public GLESShader() {
			self = new System.Runtime.InteropServices.HandleRef(this, tsGLESShader_new());
			owner = true;
		}
		/// <summary>
		/// Produces an independent native copy of ptr's object, owned by this wrapper. A null ptr
		/// throws NullReferenceException at getSelf before reaching native code.
		/// </summary>
		public GLESShader(GLESShader ptr) {
			self = new System.Runtime.InteropServices.HandleRef(this, tsGLESShader_copyPtr(ptr.getSelf()));
			owner = true;
		}
		/// <summary>
		/// Takes the given pointer without copying. Ownership is queried from the native object
		/// rather than assumed, so a borrowed pointer stays marked unowned.
		/// </summary>
		public GLESShader(System.IntPtr ptr) {
			self = new System.Runtime.InteropServices.HandleRef(this, ptr);
			owner = tsGLESShader_isOwnerPtr(self);
		}
		/// <summary>
		/// Passes the generic Shader's handle to the native cast and stores the pointer it returns;
		/// the bool conversion reports whether the result is usable.
		/// </summary>
		public GLESShader(Shader ptr) {
			self = new System.Runtime.InteropServices.HandleRef(this, tsGLESShader_castShaderPtr(ptr.getSelf()));
		}
		/// <summary>
		/// Returns a fresh Shader wrapper built on this object's native base pointer.
		/// </summary>
		public Shader toShader() { return new Shader(tsGLESShader_baseShaderPtr(self)); }
		/// <summary>
		/// Hands the program id to native code and returns its success flag as is; the id is not
		/// checked on the managed side.
		/// </summary>
		public bool attachShader(uint program_id) { return tsGLESShader_attachShader(self, program_id); }
		/// <summary>
		/// Returns the native value untranslated.
		/// </summary>
		public uint getShaderType() { return tsGLESShader_getShaderType(self); }
		public uint getShaderID() { return tsGLESShader_getShaderID(self); }
		/// <summary>
		/// Diagnostic text built from five native queries and two managed values. x8 zero-pads to
		/// eight hex digits minimum, so 0x1a2b becomes 0x00001a2b, while wider 64-bit values print
		/// at full length. The first Owner is native state and the last is the managed field.
		/// </summary>
		public override string ToString() { return "Ixtevio.GLESShader: Valid: " + tsGLESShader_isValidPtr(self).ToString() + "; Owner: " + tsGLESShader_isOwnerPtr(self).ToString() + "; Const: " + tsGLESShader_isConstPtr(self).ToString() + "; Count: " + tsGLESShader_getCountPtr(self).ToString() + "; Internal: 0x" + tsGLESShader_getInternalPtr(self).ToString("x8") + "; Self: 0x" + (self.Handle.ToString("x8")) + "; Owner: " +	owner.ToString(); }
		/// <summary>
		/// Makes the wrapper usable as a condition. A null reference is false with no native call
		/// because &amp;&amp; short-circuits, and otherwise the native validity check decides.
		/// </summary>
		public static implicit operator bool(GLESShader ptr) { return (ptr != null && tsGLESShader_isValidPtr(ptr.getSelf())) ? true : false; }
	}
}
