/*
 * Wraps a native GLES buffer object, with every operation passing the HandleRef held in self to a
 * native entry point. The constructors supply that handle in four ways: a new native object, a
 * copy of another GLESBuffer, an adopted pointer whose ownership the native side reports, or a
 * cast from a base Buffer. After construction, create sends flags, a target and a buffer id to the
 * native object, and the getters read values back with one native call each.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixtevio {
	public sealed class GLESBuffer : Buffer {
		
		/// <summary>
		/// Native entry points; the HandleRef argument prevents the wrapper from being collected
		/// while the call runs.
		/// </summary>
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsGLESBuffer_new")]
		static extern IntPtr tsGLESBuffer_new();
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsGLESBuffer_delete")]
		static extern void tsGLESBuffer_delete(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsGLESBuffer_equalPtr")]
		static extern bool tsGLESBuffer_equalPtr(HandleRef self, HandleRef ptr);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsGLESBuffer_copyPtr")]
		static extern IntPtr tsGLESBuffer_copyPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsGLESBuffer_clonePtr")]
		static extern IntPtr tsGLESBuffer_clonePtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsGLESBuffer_clearPtr")]
		static extern void tsGLESBuffer_clearPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsGLESBuffer_destroyPtr")]
		static extern void tsGLESBuffer_destroyPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsGLESBuffer_acquirePtr")]
		static extern void tsGLESBuffer_acquirePtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsGLESBuffer_unacquirePtr")]
		static extern void tsGLESBuffer_unacquirePtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsGLESBuffer_isValidPtr")]
		static extern bool tsGLESBuffer_isValidPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsGLESBuffer_isOwnerPtr")]
		static extern bool tsGLESBuffer_isOwnerPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsGLESBuffer_isConstPtr")]
		static extern bool tsGLESBuffer_isConstPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsGLESBuffer_getCountPtr")]
		static extern uint tsGLESBuffer_getCountPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsGLESBuffer_getInternalPtr")]
		static extern IntPtr tsGLESBuffer_getInternalPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsGLESBuffer_equalBufferPtr")]
		static extern bool tsGLESBuffer_equalBufferPtr(HandleRef self, HandleRef ptr);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsGLESBuffer_castBufferPtr")]
		static extern IntPtr tsGLESBuffer_castBufferPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsGLESBuffer_baseBufferPtr")]
		static extern IntPtr tsGLESBuffer_baseBufferPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsGLESBuffer_create")]
		static extern bool tsGLESBuffer_create(HandleRef self, Buffer.Flags flags, uint target, uint buffer_id);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsGLESBuffer_getTarget")]
		static extern uint tsGLESBuffer_getTarget(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsGLESBuffer_getBufferID")]
		static extern uint tsGLESBuffer_getBufferID(HandleRef self);
		
		/// <summary>
		/// Wraps a newly allocated native object and owns it.
		/// </summary>
		public GLESBuffer() {
			self = new HandleRef(this, tsGLESBuffer_new());
			owner = true;
		}
		/// <summary>
		/// Copies ptr's native object through the native copy call and owns the result; ptr must
		/// not be null.
		/// </summary>
		public GLESBuffer(GLESBuffer ptr) {
			self = new HandleRef(this, tsGLESBuffer_copyPtr(ptr.getSelf()));
			owner = true;
		}
		/// <summary>
		/// Adopts an existing pointer without copying; owner mirrors the native ownership answer,
		/// so a borrowed pointer stays unowned here if the native side says so.
		/// </summary>
		public GLESBuffer(IntPtr ptr) {
			self = new HandleRef(this, ptr);
			owner = tsGLESBuffer_isOwnerPtr(self);
		}
		/// <summary>
		/// Casts the base Buffer's handle natively to this type; unlike the three constructors
		/// above, it does not set owner.
		/// </summary>
		public GLESBuffer(Buffer ptr) {
			self = new HandleRef(this, tsGLESBuffer_castBufferPtr(ptr.getSelf()));
		}
		/// <summary>
		/// Produces a new base Buffer wrapper from the native base pointer of this object.
		/// </summary>
		public Buffer toBuffer() {
			return new Buffer(tsGLESBuffer_baseBufferPtr(self));
		}
		/// <summary>
		/// Forwards flags, target and buffer id unchanged and returns the native success result as
		/// is.
		/// </summary>
		public bool create(Buffer.Flags flags, UInt32 target, UInt32 buffer_id) {
			return tsGLESBuffer_create(self, flags, target, buffer_id);
		}
		/// <summary>
		/// Both getters query the native side on every call; nothing is cached in the wrapper.
		/// </summary>
		public UInt32 getTarget() {
			return tsGLESBuffer_getTarget(self);
		}
		public UInt32 getBufferID() {
			return tsGLESBuffer_getBufferID(self);
		}
		
		/// <summary>
		/// Formats a diagnostic string; pointers print as lowercase hex of at least eight digits,
		/// and the native and managed ownership flags are listed separately.
		/// </summary>
		public override string ToString() {
			return "Ixtevio.GLESBuffer: Valid: " + tsGLESBuffer_isValidPtr(self) + "; Owner: " + tsGLESBuffer_isOwnerPtr(self) + "; Const: " + tsGLESBuffer_isConstPtr(self) + "; Count: " + tsGLESBuffer_getCountPtr(self) + "; Internal: 0x" + tsGLESBuffer_getInternalPtr(self).ToString("x8") + "; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner;
		}
		/// <summary>
		/// The object cast avoids any overloaded equality operator, so null gives false at once; a
		/// non-null wrapper depends on the native validity check.
		/// </summary>
		public static implicit operator bool(GLESBuffer ptr) {
			return (object)ptr != null && tsGLESBuffer_isValidPtr(ptr.getSelf());
		}
	}
}
