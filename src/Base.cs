using System;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Ixtevio {
	
	////////////////////////////////////////////////////////////////////////////////
	//
	// Base: the native library, its calling convention and the marshalling helpers
	//
	////////////////////////////////////////////////////////////////////////////////
	public static class Base {
		
		// the native library as the DllImports name it
		public const string LIBRARY = "IxtevioC";
		public const string library = LIBRARY;
		public const string Lib = LIBRARY;
		public const CallingConvention CC = CallingConvention.Cdecl;
		
		// null object
		public static readonly HandleRef Null = new HandleRef(null, IntPtr.Zero);
		
		// every library name the DllImports use is the one native library IxtevioC beside the program
		[ModuleInitializer]
		internal static void init() {
			NativeLibrary.SetDllImportResolver(typeof(Base).Assembly, resolve);
		}
		private static IntPtr handle;
		private static IntPtr resolve(string name, Assembly assembly, DllImportSearchPath? path) {
			if(handle == IntPtr.Zero) {
				string file = Path.Combine(AppContext.BaseDirectory, "lib" + LIBRARY + ".so");
				if(!NativeLibrary.TryLoad(file, out handle)) handle = NativeLibrary.Load(LIBRARY, assembly, path);
			}
			return handle;
		}
		
		// strings returned by the native library
		public static string getString(IntPtr ptr) {
			return Marshal.PtrToStringUTF8(ptr);
		}
		public static string getCString(IntPtr ptr) {
			return getString(ptr);
		}
		
		// callback function pointer
		public static IntPtr getFunc(Delegate func) {
			return (func != null) ? Marshal.GetFunctionPointerForDelegate(func) : IntPtr.Zero;
		}
		
		// array to native memory
		public static void getData<Type>(Type[] src, IntPtr ptr, int stride) {
			for(int i = 0; i < src.Length; i++) {
				Marshal.StructureToPtr(src[i], ptr + i * stride, false);
			}
		}
		
		// native memory to array
		public static void setData<Type>(ref Type[] dest, IntPtr ptr, int stride) {
			for(int i = 0; i < dest.Length; i++) {
				dest[i] = Marshal.PtrToStructure<Type>(ptr + i * stride);
			}
		}
		
		// arrays returned by the native library: a copy of its count elements, null for a null pointer
		public static unsafe Type[] getArray<Type>(IntPtr ptr, ulong count) where Type : unmanaged {
			if(ptr == IntPtr.Zero) return null;
			return new ReadOnlySpan<Type>((void*)ptr, checked((int)count)).ToArray();
		}
	}
}
