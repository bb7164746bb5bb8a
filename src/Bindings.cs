namespace Ixtevio {
	
	// the native library's name, as some DllImports read it
	public static class Bindings {
		public const string name = Base.LIBRARY;
	}
}
