using System.Runtime.InteropServices;

namespace Ixtevio {
	
	// the native library's name and calling convention, as some DllImports read them
	public static class Library {
		public const string name = Base.LIBRARY;
		public const CallingConvention convention = Base.CC;
	}
}
