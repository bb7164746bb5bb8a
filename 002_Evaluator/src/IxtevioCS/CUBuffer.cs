/*
 * Wraps a native buffer object from the IxtevioC library. Each instance holds a HandleRef to a
 * native pointer, and every method passes that handle to a matching P/Invoke entry point. The
 * constructors create a new native object, copy one, adopt a raw pointer, or cast from a base
 * Buffer. The `self` and `owner` fields, along with getSelf and getSize, come from the Buffer base
 * class.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixtevio {
	public sealed class CUBuffer : Buffer {
		
		/// <summary>
		/// Every import targets the same native library and takes the wrapper's handle as its first
		/// argument.
		/// </summary>
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsCUBuffer_new")]
		static extern IntPtr tsCUBuffer_new();
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsCUBuffer_delete")]
		static extern void tsCUBuffer_delete(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsCUBuffer_equalPtr")]
		static extern bool tsCUBuffer_equalPtr(HandleRef self, HandleRef ptr);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsCUBuffer_copyPtr")]
		static extern IntPtr tsCUBuffer_copyPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsCUBuffer_clonePtr")]
		static extern IntPtr tsCUBuffer_clonePtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsCUBuffer_clearPtr")]
		static extern void tsCUBuffer_clearPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsCUBuffer_destroyPtr")]
		static extern void tsCUBuffer_destroyPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsCUBuffer_acquirePtr")]
		static extern void tsCUBuffer_acquirePtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsCUBuffer_unacquirePtr")]
		static extern void tsCUBuffer_unacquirePtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsCUBuffer_isValidPtr")]
		static extern bool tsCUBuffer_isValidPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsCUBuffer_isOwnerPtr")]
		static extern bool tsCUBuffer_isOwnerPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsCUBuffer_isConstPtr")]
		static extern bool tsCUBuffer_isConstPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsCUBuffer_getCountPtr")]
		static extern uint tsCUBuffer_getCountPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsCUBuffer_getInternalPtr")]
		static extern IntPtr tsCUBuffer_getInternalPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsCUBuffer_equalBufferPtr")]
		static extern bool tsCUBuffer_equalBufferPtr(HandleRef self, HandleRef ptr);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsCUBuffer_castBufferPtr")]
		static extern IntPtr tsCUBuffer_castBufferPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsCUBuffer_baseBufferPtr")]
		static extern IntPtr tsCUBuffer_baseBufferPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsCUBuffer_getBufferPtr")]
		static extern ulong tsCUBuffer_getBufferPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsCUBuffer_getBufferData")]
		static extern IntPtr tsCUBuffer_getBufferData(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsCUBuffer_getBufferEvent")]
		static extern IntPtr tsCUBuffer_getBufferEvent(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsCUBuffer_getArrayFormat")]
		static extern uint tsCUBuffer_getArrayFormat(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsCUBuffer_getArrayChannels")]
		static extern uint tsCUBuffer_getArrayChannels(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsCUBuffer_getSharedMemory")]
		static extern IntPtr tsCUBuffer_getSharedMemory(HandleRef self);
		
		/// <summary>
		/// Allocates a new native object, so this wrapper owns it.
		/// </summary>
		public CUBuffer() {
			self = new HandleRef(this, tsCUBuffer_new());
			owner = true;
		}
		public CUBuffer(CUBuffer ptr) {
			// The native side makes a copy of ptr's object, and this wrapper owns that copy, not
			// ptr's original.
			self = new HandleRef(this, tsCUBuffer_copyPtr(ptr.getSelf()));
			owner = true;
		}
		/// <summary>
		/// Adopts an existing native pointer as it is. Ownership is read from the native object's
		/// own owner flag rather than assumed.
		/// </summary>
		public CUBuffer(IntPtr ptr) {
			self = new HandleRef(this, ptr);
			owner = tsCUBuffer_isOwnerPtr(self);
		}
		/// <summary>
		/// This constructor leaves the owner flag unset, so it keeps whatever value the base class
		/// gives it.
		/// </summary>
		public CUBuffer(Buffer ptr) {
			self = new HandleRef(this, tsCUBuffer_castBufferPtr(ptr.getSelf()));
		}
		/// <summary>
		/// Wraps the base-class view of the same native object in a new Buffer.
		/// </summary>
		public Buffer toBuffer() {
			return new Buffer(tsCUBuffer_baseBufferPtr(self));
		}
		/// <summary>
		/// Returns the address as a 64-bit integer rather than an IntPtr.
		/// </summary>
		public UInt64 getBufferPtr() {
			return tsCUBuffer_getBufferPtr(self);
		}
		public byte[] getBufferData() {
			// Reads getSize() byte elements starting at the native data pointer, using the base
			// class's size.
			return Base.getArray<byte>(tsCUBuffer_getBufferData(self), getSize());
		}
		public IntPtr getBufferEvent() {
			return tsCUBuffer_getBufferEvent(self);
		}
		public UInt32 getArrayFormat() {
			return tsCUBuffer_getArrayFormat(self);
		}
		public UInt32 getArrayChannels() {
			return tsCUBuffer_getArrayChannels(self);
		}
		public IntPtr getSharedMemory() {
			return tsCUBuffer_getSharedMemory(self);
		}
		
		public override string ToString() {
			// "Owner" appears twice: the first value is the native object's flag, and the second
			// is this wrapper's owner field.
			return "Ixtevio.CUBuffer: Valid: " + tsCUBuffer_isValidPtr(self) + "; Owner: " + tsCUBuffer_isOwnerPtr(self) + "; Const: " + tsCUBuffer_isConstPtr(self) + "; Count: " + tsCUBuffer_getCountPtr(self) + "; Internal: 0x" + tsCUBuffer_getInternalPtr(self).ToString("x8") + "; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner;
		}
		public static implicit operator bool(CUBuffer ptr) {
			// The cast to object forces a plain reference comparison with null. A null wrapper
			// returns false without calling into native code.
			return (object)ptr != null && tsCUBuffer_isValidPtr(ptr.getSelf());
		}
	}
}
