/*
 * Wraps a native GL buffer object and forwards every call through the HandleRef stored in self.
 * The wrapper can be built empty, as a native copy of another GLBuffer, around an existing
 * pointer, or by casting a base Buffer. create passes flags, a target and a buffer id to the
 * native object and reports success as a bool, while getTarget and getBufferID query the native
 * side each time. Only the new and copy constructors set owner to true directly.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixtevio {
	public sealed class GLBuffer : Buffer {
		
		/// <summary>
		/// Bindings into the native library; HandleRef holds the wrapper alive for the duration of
		/// each call.
		/// </summary>
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsGLBuffer_new")]
		static extern IntPtr tsGLBuffer_new();
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsGLBuffer_delete")]
		static extern void tsGLBuffer_delete(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsGLBuffer_equalPtr")]
		static extern bool tsGLBuffer_equalPtr(HandleRef self, HandleRef ptr);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsGLBuffer_copyPtr")]
		static extern IntPtr tsGLBuffer_copyPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsGLBuffer_clonePtr")]
		static extern IntPtr tsGLBuffer_clonePtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsGLBuffer_clearPtr")]
		static extern void tsGLBuffer_clearPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsGLBuffer_destroyPtr")]
		static extern void tsGLBuffer_destroyPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsGLBuffer_acquirePtr")]
		static extern void tsGLBuffer_acquirePtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsGLBuffer_unacquirePtr")]
		static extern void tsGLBuffer_unacquirePtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsGLBuffer_isValidPtr")]
		static extern bool tsGLBuffer_isValidPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsGLBuffer_isOwnerPtr")]
		static extern bool tsGLBuffer_isOwnerPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsGLBuffer_isConstPtr")]
		static extern bool tsGLBuffer_isConstPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsGLBuffer_getCountPtr")]
		static extern uint tsGLBuffer_getCountPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsGLBuffer_getInternalPtr")]
		static extern IntPtr tsGLBuffer_getInternalPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsGLBuffer_equalBufferPtr")]
		static extern bool tsGLBuffer_equalBufferPtr(HandleRef self, HandleRef ptr);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsGLBuffer_castBufferPtr")]
		static extern IntPtr tsGLBuffer_castBufferPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsGLBuffer_baseBufferPtr")]
		static extern IntPtr tsGLBuffer_baseBufferPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsGLBuffer_create")]
		static extern bool tsGLBuffer_create(HandleRef self, Buffer.Flags flags, uint target, uint buffer_id);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsGLBuffer_getTarget")]
		static extern uint tsGLBuffer_getTarget(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsGLBuffer_getBufferID")]
		static extern uint tsGLBuffer_getBufferID(HandleRef self);
		
		/// <summary>
		/// Allocates a native object and marks it as owned by this wrapper.
		/// </summary>
		public GLBuffer() {
			self = new HandleRef(this, tsGLBuffer_new());
			owner = true;
		}
		/// <summary>
		/// Takes the native copy of the other wrapper's object and owns it; passing null throws
		/// before any native call, since getSelf is invoked on ptr.
		/// </summary>
		public GLBuffer(GLBuffer ptr) {
			self = new HandleRef(this, tsGLBuffer_copyPtr(ptr.getSelf()));
			owner = true;
		}
		/// <summary>
		/// Wraps a pointer as is, asking the native side whether it is owned rather than claiming
		/// it.
		/// </summary>
		public GLBuffer(IntPtr ptr) {
			self = new HandleRef(this, ptr);
			owner = tsGLBuffer_isOwnerPtr(self);
		}
		/// <summary>
		/// Reinterprets a base Buffer as this type through the native cast; owner is left untouched
		/// here.
		/// </summary>
		public GLBuffer(Buffer ptr) {
			self = new HandleRef(this, tsGLBuffer_castBufferPtr(ptr.getSelf()));
		}
		/// <summary>
		/// Returns a separate base Buffer wrapper for the base pointer that the native side derives
		/// from this object.
		/// </summary>
		public Buffer toBuffer() {
			return new Buffer(tsGLBuffer_baseBufferPtr(self));
		}
		/// <summary>
		/// Hands the three values to the native create call and returns its result unchanged, so a
		/// false return comes straight from the native side.
		/// </summary>
		public bool create(Buffer.Flags flags, UInt32 target, UInt32 buffer_id) {
			return tsGLBuffer_create(self, flags, target, buffer_id);
		}
		public UInt32 getTarget() {
			return tsGLBuffer_getTarget(self);
		}
		public UInt32 getBufferID() {
			return tsGLBuffer_getBufferID(self);
		}
		
		/// <summary>
		/// Joins native validity, ownership, const state, count and internal pointer with the
		/// managed handle and owner flag. Owner appears twice, first as reported natively and then
		/// as tracked here.
		/// </summary>
		public override string ToString() {
			return "Ixtevio.GLBuffer: Valid: " + tsGLBuffer_isValidPtr(self) + "; Owner: " + tsGLBuffer_isOwnerPtr(self) + "; Const: " + tsGLBuffer_isConstPtr(self) + "; Count: " + tsGLBuffer_getCountPtr(self) + "; Internal: 0x" + tsGLBuffer_getInternalPtr(self).ToString("x8") + "; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner;
		}
		/// <summary>
		/// Null converts to false with no native call; otherwise the native validity check decides.
		/// </summary>
		public static implicit operator bool(GLBuffer ptr) {
			return (object)ptr != null && tsGLBuffer_isValidPtr(ptr.getSelf());
		}
	}
}
