using System;
using System.Runtime.InteropServices;

namespace Ixtevio {

	////////////////////////////////////////////////////////////////////////////////

	/// @ingroup Graphics
	///
	///
	/// \htmlonly <h3>Interface</h3> \endhtmlonly
	/// Allow to access the Metal buffer object.
	public sealed class MTLBuffer : Buffer {
		
		/// Constructor
		public MTLBuffer() { self = new HandleRef(this, tsMTLBuffer_new()); owner = true; }
		
		/// Copy constructor.
		public MTLBuffer(MTLBuffer ptr) { self = new HandleRef(this, tsMTLBuffer_copyPtr(ptr.getSelf())); owner = true; }
		
		/// Casting
		public MTLBuffer(IntPtr ptr) { self = new HandleRef(this, ptr); owner = tsMTLBuffer_isOwnerPtr(self); }

		/// Casting
		public MTLBuffer(Buffer ptr) { self = new HandleRef(this, tsMTLBuffer_castBufferPtr(ptr.getSelf())); }
		
		/// Casting
		public Buffer toBuffer() { return new Buffer(tsMTLBuffer_baseBufferPtr(self)); }

		public bool create(Buffer.Flags flags, IntPtr buffer) { return tsMTLBuffer_create(self, flags, buffer); }

		public IntPtr getMTLBuffer() { return tsMTLBuffer_getMTLBuffer(self); }

		public IntPtr getSharedPtr() { return tsMTLBuffer_getSharedPtr(self); }

		/// Returns an informative string about Ixtevio::MTLBuffer.
		public override string ToString() { return "Ixtevio.MTLBuffer: Valid: "+tsMTLBuffer_isValidPtr(self)+"; Owner: "+tsMTLBuffer_isOwnerPtr(self)+"; Const: "+tsMTLBuffer_isConstPtr(self)+"; Count: "+tsMTLBuffer_getCountPtr(self)+"; Internal: 0x"+tsMTLBuffer_getInternalPtr(self).ToString("x8")+"; Self: 0x"+self.Handle.ToString("x8")+"; Owner: "+owner; }
		
		/// Returns true if the pointer is valid.
		public static implicit operator bool(MTLBuffer ptr) { return ptr != null && tsMTLBuffer_isValidPtr(ptr.getSelf()); }
		
		// native interface
		#if ANDROID
			[DllImport("libIxtevioC.so")]
		#elif __APPLE__
			#if __arm64__ || TARGET_OS_SIMULATOR
				[DllImport("libIxtevioC_arm64.dylib")]
			#else
				[DllImport("libIxtevioC_x86_64.dylib")]
			#endif
		#else
			#if IXTEVIO_X86_64
				[DllImport("libIxtevioC_x86_64.dll")]
			#else
				[DllImport("libIxtevioC_i386.dll")]
			#endif
		#endif
		private static extern IntPtr tsMTLBuffer_new();
		#if ANDROID
			[DllImport("libIxtevioC.so")]
		#elif __APPLE__
			#if __arm64__ || TARGET_OS_SIMULATOR
				[DllImport("libIxtevioC_arm64.dylib")]
			#else
				[DllImport("libIxtevioC_x86_64.dylib")]
			#endif
		#else
			#if IXTEVIO_X86_64
				[DllImport("libIxtevioC_x86_64.dll")]
			#else
				[DllImport("libIxtevioC_i386.dll")]
			#endif
		#endif
		private static extern void tsMTLBuffer_delete(HandleRef self);
		#if ANDROID
			[DllImport("libIxtevioC.so")]
		#elif __APPLE__
			#if __arm64__ || TARGET_OS_SIMULATOR
				[DllImport("libIxtevioC_arm64.dylib")]
			#else
				[DllImport("libIxtevioC_x86_64.dylib")]
			#endif
		#else
			#if IXTEVIO_X86_64
				[DllImport("libIxtevioC_x86_64.dll")]
			#else
				[DllImport("libIxtevioC_i386.dll")]
			#endif
		#endif
		private static extern bool tsMTLBuffer_equalPtr(HandleRef self, HandleRef ptr);
		#if ANDROID
			[DllImport("libIxtevioC.so")]
		#elif __APPLE__
			#if __arm64__ || TARGET_OS_SIMULATOR
				[DllImport("libIxtevioC_arm64.dylib")]
			#else
				[DllImport("libIxtevioC_x86_64.dylib")]
			#endif
		#else
			#if IXTEVIO_X86_64
				[DllImport("libIxtevioC_x86_64.dll")]
			#else
				[DllImport("libIxtevioC_i386.dll")]
			#endif
		#endif
		private static extern IntPtr tsMTLBuffer_copyPtr(HandleRef self);
		#if ANDROID
			[DllImport("libIxtevioC.so")]
		#elif __APPLE__
			#if __arm64__ || TARGET_OS_SIMULATOR
				[DllImport("libIxtevioC_arm64.dylib")]
			#else
				[DllImport("libIxtevioC_x86_64.dylib")]
			#endif
		#else
			#if IXTEVIO_X86_64
				[DllImport("libIxtevioC_x86_64.dll")]
			#else
				[DllImport("libIxtevioC_i386.dll")]
			#endif
		#endif
		private static extern IntPtr tsMTLBuffer_clonePtr(HandleRef self);
		#if ANDROID
			[DllImport("libIxtevioC.so")]
		#elif __APPLE__
			#if __arm64__ || TARGET_OS_SIMULATOR
				[DllImport("libIxtevioC_arm64.dylib")]
			#else
				[DllImport("libIxtevioC_x86_64.dylib")]
			#endif
		#else
			#if IXTEVIO_X86_64
				[DllImport("libIxtevioC_x86_64.dll")]
			#else
				[DllImport("libIxtevioC_i386.dll")]
			#endif
		#endif
		private static extern void tsMTLBuffer_clearPtr(HandleRef self);
		#if ANDROID
			[DllImport("libIxtevioC.so")]
		#elif __APPLE__
			#if __arm64__ || TARGET_OS_SIMULATOR
				[DllImport("libIxtevioC_arm64.dylib")]
			#else
				[DllImport("libIxtevioC_x86_64.dylib")]
			#endif
		#else
			#if IXTEVIO_X86_64
				[DllImport("libIxtevioC_x86_64.dll")]
			#else
				[DllImport("libIxtevioC_i386.dll")]
			#endif
		#endif
		private static extern void tsMTLBuffer_destroyPtr(HandleRef self);
		#if ANDROID
			[DllImport("libIxtevioC.so")]
		#elif __APPLE__
			#if __arm64__ || TARGET_OS_SIMULATOR
				[DllImport("libIxtevioC_arm64.dylib")]
			#else
				[DllImport("libIxtevioC_x86_64.dylib")]
			#endif
		#else
			#if IXTEVIO_X86_64
				[DllImport("libIxtevioC_x86_64.dll")]
			#else
				[DllImport("libIxtevioC_i386.dll")]
			#endif
		#endif
		private static extern void tsMTLBuffer_acquirePtr(HandleRef self);
		#if ANDROID
			[DllImport("libIxtevioC.so")]
		#elif __APPLE__
			#if __arm64__ || TARGET_OS_SIMULATOR
				[DllImport("libIxtevioC_arm64.dylib")]
			#else
				[DllImport("libIxtevioC_x86_64.dylib")]
			#endif
		#else
			#if IXTEVIO_X86_64
				[DllImport("libIxtevioC_x86_64.dll")]
			#else
				[DllImport("libIxtevioC_i386.dll")]
			#endif
		#endif
		private static extern void tsMTLBuffer_unacquirePtr(HandleRef self);
		#if ANDROID
			[DllImport("libIxtevioC.so")]
		#elif __APPLE__
			#if __arm64__ || TARGET_OS_SIMULATOR
				[DllImport("libIxtevioC_arm64.dylib")]
			#else
				[DllImport("libIxtevioC_x86_64.dylib")]
			#endif
		#else
			#if IXTEVIO_X86_64
				[DllImport("libIxtevioC_x86_64.dll")]
			#else
				[DllImport("libIxtevioC_i386.dll")]
			#endif
		#endif
		private static extern bool tsMTLBuffer_isValidPtr(HandleRef self);
		#if ANDROID
			[DllImport("libIxtevioC.so")]
		#elif __APPLE__
			#if __arm64__ || TARGET_OS_SIMULATOR
				[DllImport("libIxtevioC_arm64.dylib")]
			#else
				[DllImport("libIxtevioC_x86_64.dylib")]
			#endif
		#else
			#if IXTEVIO_X86_64
				[DllImport("libIxtevioC_x86_64.dll")]
			#else
				[DllImport("libIxtevioC_i386.dll")]
			#endif
		#endif
		private static extern bool tsMTLBuffer_isOwnerPtr(HandleRef self);
		#if ANDROID
			[DllImport("libIxtevioC.so")]
		#elif __APPLE__
			#if __arm64__ || TARGET_OS_SIMULATOR
				[DllImport("libIxtevioC_arm64.dylib")]
			#else
				[DllImport("libIxtevioC_x86_64.dylib")]
			#endif
		#else
			#if IXTEVIO_X86_64
				[DllImport("libIxtevioC_x86_64.dll")]
			#else
				[DllImport("libIxtevioC_i386.dll")]
			#endif
		#endif
		private static extern bool tsMTLBuffer_isConstPtr(HandleRef self);
		#if ANDROID
			[DllImport("libIxtevioC.so")]
		#elif __APPLE__
			#if __arm64__ || TARGET_OS_SIMULATOR
				[DllImport("libIxtevioC_arm64.dylib")]
			#else
				[DllImport("libIxtevioC_x86_64.dylib")]
			#endif
		#else
			#if IXTEVIO_X86_64
				[DllImport("libIxtevioC_x86_64.dll")]
			#else
				[DllImport("libIxtevioC_i386.dll")]
			#endif
		#endif
		private static extern uint tsMTLBuffer_getCountPtr(HandleRef self);
		#if ANDROID
			[DllImport("libIxtevioC.so")]
		#elif __APPLE__
			#if __arm64__ || TARGET_OS_SIMULATOR
				[DllImport("libIxtevioC_arm64.dylib")]
			#else
				[DllImport("libIxtevioC_x86_64.dylib")]
			#endif
		#else
			#if IXTEVIO_X86_64
				[DllImport("libIxtevioC_x86_64.dll")]
			#else
				[DllImport("libIxtevioC_i386.dll")]
			#endif
		#endif
		private static extern IntPtr tsMTLBuffer_getInternalPtr(HandleRef self);
		#if ANDROID
			[DllImport("libIxtevioC.so")]
		#elif __APPLE__
			#if __arm64__ || TARGET_OS_SIMULATOR
				[DllImport("libIxtevioC_arm64.dylib")]
			#else
				[DllImport("libIxtevioC_x86_64.dylib")]
			#endif
		#else
			#if IXTEVIO_X86_64
				[DllImport("libIxtevioC_x86_64.dll")]
			#else
				[DllImport("libIxtevioC_i386.dll")]
			#endif
		#endif
		private static extern bool tsMTLBuffer_equalBufferPtr(HandleRef self, HandleRef ptr);
		#if ANDROID
			[DllImport("libIxtevioC.so")]
		#elif __APPLE__
			#if __arm64__ || TARGET_OS_SIMULATOR
				[DllImport("libIxtevioC_arm64.dylib")]
			#else
				[DllImport("libIxtevioC_x86_64.dylib")]
			#endif
		#else
			#if IXTEVIO_X86_64
				[DllImport("libIxtevioC_x86_64.dll")]
			#else
				[DllImport("libIxtevioC_i386.dll")]
			#endif
		#endif
		private static extern IntPtr tsMTLBuffer_castBufferPtr(HandleRef self);
		#if ANDROID
			[DllImport("libIxtevioC.so")]
		#elif __APPLE__
			#if __arm64__ || TARGET_OS_SIMULATOR
				[DllImport("libIxtevioC_arm64.dylib")]
			#else
				[DllImport("libIxtevioC_x86_64.dylib")]
			#endif
		#else
			#if IXTEVIO_X86_64
				[DllImport("libIxtevioC_x86_64.dll")]
			#else
				[DllImport("libIxtevioC_i386.dll")]
			#endif
		#endif
		private static extern IntPtr tsMTLBuffer_baseBufferPtr(HandleRef self);
		#if ANDROID
			[DllImport("libIxtevioC.so")]
		#elif __APPLE__
			#if __arm64__ || TARGET_OS_SIMULATOR
				[DllImport("libIxtevioC_arm64.dylib")]
			#else
				[DllImport("libIxtevioC_x86_64.dylib")]
			#endif
		#else
			#if IXTEVIO_X86_64
				[DllImport("libIxtevioC_x86_64.dll")]
			#else
				[DllImport("libIxtevioC_i386.dll")]
			#endif
		#endif
		private static extern Boolean tsMTLBuffer_create(HandleRef self, Buffer.Flags flags, IntPtr buffer);
		#if ANDROID
			[DllImport("libIxtevioC.so")]
		#elif __APPLE__
			#if __arm64__ || TARGET_OS_SIMULATOR
				[DllImport("libIxtevioC_arm64.dylib")]
			#else
				[DllImport("libIxtevioC_x86_64.dylib")]
			#endif
		#else
			#if IXTEVIO_X86_64
				[DllImport("libIxtevioC_x86_64.dll")]
			#else
				[DllImport("libIxtevioC_i386.dll")]
			#endif
		#endif
		private static extern IntPtr tsMTLBuffer_getMTLBuffer(HandleRef self);
		#if ANDROID
			[DllImport("libIxtevioC.so")]
		#elif __APPLE__
			#if __arm64__ || TARGET_OS_SIMULATOR
				[DllImport("libIxtevioC_arm64.dylib")]
			#else
				[DllImport("libIxtevioC_x86_64.dylib")]
			#endif
		#else
			#if IXTEVIO_X86_64
				[DllImport("libIxtevioC_x86_64.dll")]
			#else
				[DllImport("libIxtevioC_i386.dll")]
			#endif
		#endif
		private static extern IntPtr tsMTLBuffer_getSharedPtr(HandleRef self);
	}

	////////////////////////////////////////////////////////////////////////////////

}
