using System;
using System.Runtime.InteropServices;

namespace Ixtevio {

	////////////////////////////////////////////////////////////////////////////////

	/// @ingroup Graphics
	///
	///
	/// \htmlonly <h3>Interface</h3> \endhtmlonly
	/// Allow to access the Direct3D 12 buffer object.
	public sealed class D3D12Buffer : Buffer {
		
		/// Constructor
		public D3D12Buffer() { self = new HandleRef(this, tsD3D12Buffer_new()); owner = true; }
		
		/// Copy constructor.
		public D3D12Buffer(D3D12Buffer ptr) { self = new HandleRef(this, tsD3D12Buffer_copyPtr(ptr.getSelf())); owner = true; }
		
		/// Casting
		public D3D12Buffer(IntPtr ptr) { self = new HandleRef(this, ptr); owner = tsD3D12Buffer_isOwnerPtr(self); }

		/// Casting
		public D3D12Buffer(Buffer ptr) { self = new HandleRef(this, tsD3D12Buffer_castBufferPtr(ptr.getSelf())); }
		
		/// Casting
		public Buffer toBuffer() { return new Buffer(tsD3D12Buffer_baseBufferPtr(self)); }

		public bool create(Buffer.Flags flags, IntPtr buffer, uint state) { return tsD3D12Buffer_create(self, flags, buffer, state); }
		
		/// Returns the internal buffer.
		public IntPtr getD3D12Buffer() { return tsD3D12Buffer_getD3D12Buffer(self); }

		public ulong getUnorderedAccessView() { return tsD3D12Buffer_getUnorderedAccessView(self); }

		public ulong getShaderResourceView() { return tsD3D12Buffer_getShaderResourceView(self); }

		public ulong getBufferAddress() { return tsD3D12Buffer_getBufferAddress(self); }
		
		/// Changes the buffer state.
		public void setBufferState(uint state) { tsD3D12Buffer_setBufferState(self, state); }
		
		/// Returns the buffer state.
		public uint getBufferState() { return tsD3D12Buffer_getBufferState(self); }

		/// Returns the buffer shared handle.
		public IntPtr getSharedHandle() { return tsD3D12Buffer_getSharedHandle(self); }

		/// Returns the buffer interop handle.
		public IntPtr getInteropHandle() { return tsD3D12Buffer_getInteropHandle(self); }

		/// Returns an informative string about Ixtevio::D3D12Buffer.
		public override string ToString() { return "Ixtevio.D3D12Buffer: Valid: "+tsD3D12Buffer_isValidPtr(self)+"; Owner: "+tsD3D12Buffer_isOwnerPtr(self)+"; Const: "+tsD3D12Buffer_isConstPtr(self)+"; Count: "+tsD3D12Buffer_getCountPtr(self)+"; Internal: 0x"+tsD3D12Buffer_getInternalPtr(self).ToString("x8")+"; Self: 0x"+self.Handle.ToString("x8")+"; Owner: "+owner; }
		
		/// Returns true if the pointer is valid.
		public static implicit operator bool(D3D12Buffer ptr) { return ptr != null && tsD3D12Buffer_isValidPtr(ptr.getSelf()); }
		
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
		private static extern IntPtr tsD3D12Buffer_new();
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
		private static extern void tsD3D12Buffer_delete(HandleRef self);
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
		private static extern bool tsD3D12Buffer_equalPtr(HandleRef self, HandleRef ptr);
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
		private static extern IntPtr tsD3D12Buffer_copyPtr(HandleRef self);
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
		private static extern IntPtr tsD3D12Buffer_clonePtr(HandleRef self);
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
		private static extern void tsD3D12Buffer_clearPtr(HandleRef self);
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
		private static extern void tsD3D12Buffer_destroyPtr(HandleRef self);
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
		private static extern void tsD3D12Buffer_acquirePtr(HandleRef self);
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
		private static extern void tsD3D12Buffer_unacquirePtr(HandleRef self);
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
		private static extern bool tsD3D12Buffer_isValidPtr(HandleRef self);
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
		private static extern bool tsD3D12Buffer_isOwnerPtr(HandleRef self);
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
		private static extern bool tsD3D12Buffer_isConstPtr(HandleRef self);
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
		private static extern uint tsD3D12Buffer_getCountPtr(HandleRef self);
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
		private static extern IntPtr tsD3D12Buffer_getInternalPtr(HandleRef self);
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
		private static extern bool tsD3D12Buffer_equalBufferPtr(HandleRef self, HandleRef ptr);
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
		private static extern IntPtr tsD3D12Buffer_castBufferPtr(HandleRef self);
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
		private static extern IntPtr tsD3D12Buffer_baseBufferPtr(HandleRef self);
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
		private static extern Boolean tsD3D12Buffer_create(HandleRef self, Buffer.Flags flags, IntPtr buffer, uint state);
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
		private static extern IntPtr tsD3D12Buffer_getD3D12Buffer(HandleRef self);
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
		private static extern ulong tsD3D12Buffer_getUnorderedAccessView(HandleRef self);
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
		private static extern ulong tsD3D12Buffer_getShaderResourceView(HandleRef self);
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
		private static extern ulong tsD3D12Buffer_getBufferAddress(HandleRef self);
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
		private static extern void tsD3D12Buffer_setBufferState(HandleRef self, uint state);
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
		private static extern uint tsD3D12Buffer_getBufferState(HandleRef self);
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
		private static extern IntPtr tsD3D12Buffer_getSharedHandle(HandleRef self);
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
		private static extern IntPtr tsD3D12Buffer_getInteropHandle(HandleRef self);
	}

	////////////////////////////////////////////////////////////////////////////////

}
