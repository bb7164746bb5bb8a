/*
 * Wraps a native VK buffer object behind the managed Buffer base type, forwarding each call with
 * the HandleRef stored in self. Construction yields a new native object, a native copy, an adopted
 * pointer or a cast from a base Buffer. create passes flags, a 64-bit size, an IntPtr buffer
 * argument and an access value to the native object and returns its bool result. The access value
 * can be set and read back later, and the other getters expose native handles and a 64-bit
 * address. Every getter makes one native call per use.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixtevio {
	public sealed class VKBuffer : Buffer {
		
		/// <summary>
		/// Native bindings; passing HandleRef keeps the managed wrapper alive until each call
		/// completes.
		/// </summary>
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsVKBuffer_new")]
		static extern IntPtr tsVKBuffer_new();
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsVKBuffer_delete")]
		static extern void tsVKBuffer_delete(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsVKBuffer_equalPtr")]
		static extern bool tsVKBuffer_equalPtr(HandleRef self, HandleRef ptr);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsVKBuffer_copyPtr")]
		static extern IntPtr tsVKBuffer_copyPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsVKBuffer_clonePtr")]
		static extern IntPtr tsVKBuffer_clonePtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsVKBuffer_clearPtr")]
		static extern void tsVKBuffer_clearPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsVKBuffer_destroyPtr")]
		static extern void tsVKBuffer_destroyPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsVKBuffer_acquirePtr")]
		static extern void tsVKBuffer_acquirePtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsVKBuffer_unacquirePtr")]
		static extern void tsVKBuffer_unacquirePtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsVKBuffer_isValidPtr")]
		static extern bool tsVKBuffer_isValidPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsVKBuffer_isOwnerPtr")]
		static extern bool tsVKBuffer_isOwnerPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsVKBuffer_isConstPtr")]
		static extern bool tsVKBuffer_isConstPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsVKBuffer_getCountPtr")]
		static extern uint tsVKBuffer_getCountPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsVKBuffer_getInternalPtr")]
		static extern IntPtr tsVKBuffer_getInternalPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsVKBuffer_equalBufferPtr")]
		static extern bool tsVKBuffer_equalBufferPtr(HandleRef self, HandleRef ptr);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsVKBuffer_castBufferPtr")]
		static extern IntPtr tsVKBuffer_castBufferPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsVKBuffer_baseBufferPtr")]
		static extern IntPtr tsVKBuffer_baseBufferPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsVKBuffer_create")]
		static extern bool tsVKBuffer_create(HandleRef self, Buffer.Flags flags, ulong size, IntPtr buffer, uint access);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsVKBuffer_getVKBuffer")]
		static extern IntPtr tsVKBuffer_getVKBuffer(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsVKBuffer_getBufferView")]
		static extern IntPtr tsVKBuffer_getBufferView(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsVKBuffer_getBufferAddress")]
		static extern ulong tsVKBuffer_getBufferAddress(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsVKBuffer_setBufferAccess")]
		static extern void tsVKBuffer_setBufferAccess(HandleRef self, uint access);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsVKBuffer_getBufferAccess")]
		static extern uint tsVKBuffer_getBufferAccess(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsVKBuffer_getSharedPtr")]
		static extern IntPtr tsVKBuffer_getSharedPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsVKBuffer_getInteropHandle")]
		static extern IntPtr tsVKBuffer_getInteropHandle(HandleRef self);
		
		/// <summary>
		/// Creates a native object and records this wrapper as its owner.
		/// </summary>
		public VKBuffer() {
			self = new HandleRef(this, tsVKBuffer_new());
			owner = true;
		}
		/// <summary>
		/// Owns the object returned by the native copy of ptr's handle; a null ptr throws when
		/// getSelf is called.
		/// </summary>
		public VKBuffer(VKBuffer ptr) {
			self = new HandleRef(this, tsVKBuffer_copyPtr(ptr.getSelf()));
			owner = true;
		}
		/// <summary>
		/// Wraps a pointer without copying it; owner comes from the native ownership check, not
		/// from this constructor.
		/// </summary>
		public VKBuffer(IntPtr ptr) {
			self = new HandleRef(this, ptr);
			owner = tsVKBuffer_isOwnerPtr(self);
		}
		/// <summary>
		/// Converts a base Buffer by casting its handle natively; owner is not assigned here.
		/// </summary>
		public VKBuffer(Buffer ptr) {
			self = new HandleRef(this, tsVKBuffer_castBufferPtr(ptr.getSelf()));
		}
		/// <summary>
		/// Returns a fresh base Buffer wrapper around the native base pointer of this object.
		/// </summary>
		public Buffer toBuffer() {
			return new Buffer(tsVKBuffer_baseBufferPtr(self));
		}
		/// <summary>
		/// Sends all four arguments to the native create and returns its result unchanged. The size
		/// travels as an unsigned 64-bit value, and buffer passes through as a raw pointer.
		/// </summary>
		public bool create(Buffer.Flags flags, UInt64 size, IntPtr buffer, UInt32 access) {
			return tsVKBuffer_create(self, flags, size, buffer, access);
		}
		public IntPtr getVKBuffer() {
			return tsVKBuffer_getVKBuffer(self);
		}
		public IntPtr getBufferView() {
			return tsVKBuffer_getBufferView(self);
		}
		public UInt64 getBufferAddress() {
			return tsVKBuffer_getBufferAddress(self);
		}
		/// <summary>
		/// setBufferAccess and getBufferAccess each make one native call with the same 32-bit
		/// access value type, and nothing is cached on the managed side.
		/// </summary>
		public void setBufferAccess(UInt32 access) {
			tsVKBuffer_setBufferAccess(self, access);
		}
		public UInt32 getBufferAccess() {
			return tsVKBuffer_getBufferAccess(self);
		}
		/// <summary>
		/// These getters return raw IntPtr values from the native side; the wrapper does not track
		/// or release them.
		/// </summary>
		public IntPtr getSharedPtr() {
			return tsVKBuffer_getSharedPtr(self);
		}
		public IntPtr getInteropHandle() {
			return tsVKBuffer_getInteropHandle(self);
		}
		
		/// <summary>
		/// Diagnostic text combining native state with the managed handle; the two Owner entries
		/// show the native answer and the managed flag, and pointers print as hex of at least eight
		/// digits.
		/// </summary>
		public override string ToString() {
			return "Ixtevio.VKBuffer: Valid: " + tsVKBuffer_isValidPtr(self) + "; Owner: " + tsVKBuffer_isOwnerPtr(self) + "; Const: " + tsVKBuffer_isConstPtr(self) + "; Count: " + tsVKBuffer_getCountPtr(self) + "; Internal: 0x" + tsVKBuffer_getInternalPtr(self).ToString("x8") + "; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner;
		}
		/// <summary>
		/// A null reference is false without a native call; a non-null one is true only if the
		/// native side reports the handle valid.
		/// </summary>
		public static implicit operator bool(VKBuffer ptr) {
			return (object)ptr != null && tsVKBuffer_isValidPtr(ptr.getSelf());
		}
	}
}
