/*
 * Passes raw memory requests through to the native library's allocator. Each public method
 * forwards to one exported function with its arguments unchanged, and two counters can be read
 * back from the native side. Blocks come back as bare IntPtr values with no managed tracking, so
 * the caller must keep each block's size, because reallocate and free both take the size again.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixtevio {

public static class Allocator
{
	/* Wrapper library
	 */
	 const string libIxtevioC = "libIxtevioC_arm64.dylib";

	/* Methods
	 */
	[DllImport(libIxtevioC, EntryPoint = "tsAllocator_allocate_z")]
	static extern IntPtr __tsAllocator_allocate_z(ulong size);
	[DllImport(libIxtevioC, EntryPoint = "tsAllocator_reallocate")]
	static extern IntPtr __tsAllocator_reallocate(IntPtr ptr, ulong old_size, ulong new_size);
	[DllImport(libIxtevioC, EntryPoint = "tsAllocator_free")]
	static extern void __tsAllocator_free(IntPtr ptr, ulong size);
	[DllImport(libIxtevioC, EntryPoint = "tsAllocator_getMemory")]
	static extern ulong __tsAllocator_getMemory();
	[DllImport(libIxtevioC, EntryPoint = "tsAllocator_getAllocations")]
	static extern ulong __tsAllocator_getAllocations();

	/* Methods
	 */
	public static IntPtr allocate(ulong size) { return __tsAllocator_allocate_z(size); }
	public static IntPtr reallocate(IntPtr ptr, ulong old_size, ulong new_size) { return __tsAllocator_reallocate(ptr,old_size,new_size); }
	public static void free(IntPtr ptr, ulong size) { __tsAllocator_free(ptr,size); }
	public static ulong getMemory() { return __tsAllocator_getMemory(); }
	public static ulong getAllocations() { return __tsAllocator_getAllocations(); }
};

}
