using System;
using System.Runtime.InteropServices;

namespace Ixtevio {

	////////////////////////////////////////////////////////////////////////////////

	/// @ingroup Graphics
	///
	///
	/// \htmlonly <h3>Interface</h3> \endhtmlonly
	/// Allow to access the Direct3D 11 buffer object.
	public sealed class D3D11Buffer : Buffer {
		
		/// Constructor
		public D3D11Buffer() { self = new HandleRef(this, tsD3D11Buffer_new()); owner = true; }
		
		/// Copy constructor.
		public D3D11Buffer(D3D11Buffer ptr) { self = new HandleRef(this, tsD3D11Buffer_copyPtr(ptr.getSelf())); owner = true; }
		
		/// Casting
		public D3D11Buffer(IntPtr ptr) { self = new HandleRef(this, ptr); owner = tsD3D11Buffer_isOwnerPtr(self); }

		/// Casting
		public D3D11Buffer(Buffer ptr) { self = new HandleRef(this, tsD3D11Buffer_castBufferPtr(ptr.getSelf())); }
		
		/// Casting
		public Buffer toBuffer() { return new Buffer(tsD3D11Buffer_baseBufferPtr(self)); }

		public bool create(Buffer.Flags flags, IntPtr buffer) { return tsD3D11Buffer_create(self, flags, buffer); }
		
		/// Returns the internal buffer.
		public IntPtr getD3D11Buffer() { return tsD3D11Buffer_getD3D11Buffer(self); }

		public IntPtr getUnorderedAccessView() { return tsD3D11Buffer_getUnorderedAccessView(self); }

		public IntPtr getShaderResourceView() { return tsD3D11Buffer_getShaderResourceView(self); }

		/// Returns the buffer interop handle.
		public IntPtr getInteropHandle() { return tsD3D11Buffer_getInteropHandle(self); }

		/// Returns an informative string about Ixtevio::D3D11Buffer.
		public override string ToString() { return "Ixtevio.D3D11Buffer: Valid: "+tsD3D11Buffer_isValidPtr(self)+"; Owner: "+tsD3D11Buffer_isOwnerPtr(self)+"; Const: "+tsD3D11Buffer_isConstPtr(self)+"; Count: "+tsD3D11Buffer_getCountPtr(self)+"; Internal: 0x"+tsD3D11Buffer_getInternalPtr(self).ToString("x8")+"; Self: 0x"+self.Handle.ToString("x8")+"; Owner: "+owner; }
		
		/// Returns true if the pointer is valid.
		public static implicit operator bool(D3D11Buffer ptr) { return ptr != null && tsD3D11Buffer_isValidPtr(ptr.getSelf()); }
		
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
		private static extern IntPtr tsD3D11Buffer_new();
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
		private static extern void tsD3D11Buffer_delete(HandleRef self);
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
		private static extern bool tsD3D11Buffer_equalPtr(HandleRef self, HandleRef ptr);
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
		private static extern IntPtr tsD3D11Buffer_copyPtr(HandleRef self);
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
		private static extern IntPtr tsD3D11Buffer_clonePtr(HandleRef self);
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
		private static extern void tsD3D11Buffer_clearPtr(HandleRef self);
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
		private static extern void tsD3D11Buffer_destroyPtr(HandleRef self);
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
		private static extern void tsD3D11Buffer_acquirePtr(HandleRef self);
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
		private static extern void tsD3D11Buffer_unacquirePtr(HandleRef self);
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
		private static extern bool tsD3D11Buffer_isValidPtr(HandleRef self);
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
		private static extern bool tsD3D11Buffer_isOwnerPtr(HandleRef self);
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
		private static extern bool tsD3D11Buffer_isConstPtr(HandleRef self);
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
		private static extern uint tsD3D11Buffer_getCountPtr(HandleRef self);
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
		private static extern IntPtr tsD3D11Buffer_getInternalPtr(HandleRef self);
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
		private static extern bool tsD3D11Buffer_equalBufferPtr(HandleRef self, HandleRef ptr);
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
		private static extern IntPtr tsD3D11Buffer_castBufferPtr(HandleRef self);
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
		private static extern IntPtr tsD3D11Buffer_baseBufferPtr(HandleRef self);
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
		private static extern Boolean tsD3D11Buffer_create(HandleRef self, Buffer.Flags flags, IntPtr buffer);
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
		private static extern IntPtr tsD3D11Buffer_getD3D11Buffer(HandleRef self);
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
		private static extern IntPtr tsD3D11Buffer_getUnorderedAccessView(HandleRef self);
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
		private static extern IntPtr tsD3D11Buffer_getShaderResourceView(HandleRef self);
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
		private static extern IntPtr tsD3D11Buffer_getInteropHandle(HandleRef self);
	}

	////////////////////////////////////////////////////////////////////////////////

}
