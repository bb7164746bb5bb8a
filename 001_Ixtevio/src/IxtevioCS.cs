using System.Runtime.InteropServices;
namespace Ixtevio {
	public sealed class HIPContext : Context {
		#if UNITY_64 || SYSTEM_WINDOWS
		[DllImport("libIxtevioC_x64.dll", CallingConvention = CallingConvention.Cdecl)]
		#elif SYSTEM_MACOS
		[DllImport("libIxtevioC_arm64.dylib", CallingConvention = CallingConvention.Cdecl)]
		#else
		[DllImport("libIxtevioC_arm64.so", CallingConvention = CallingConvention.Cdecl)]
		#endif
		private static extern System.IntPtr tsHIPContext_new();
		#if UNITY_64 || SYSTEM_WINDOWS
		[DllImport("libIxtevioC_x64.dll", CallingConvention = CallingConvention.Cdecl)]
		#elif SYSTEM_MACOS
		[DllImport("libIxtevioC_arm64.dylib", CallingConvention = CallingConvention.Cdecl)]
		#else
		[DllImport("libIxtevioC_arm64.so", CallingConvention = CallingConvention.Cdecl)]
		#endif
		private static extern void tsHIPContext_delete(HandleRef self);
		#if UNITY_64 || SYSTEM_WINDOWS
		[DllImport("libIxtevioC_x64.dll", CallingConvention = CallingConvention.Cdecl)]
		#elif SYSTEM_MACOS
		[DllImport("libIxtevioC_arm64.dylib", CallingConvention = CallingConvention.Cdecl)]
		#else
		[DllImport("libIxtevioC_arm64.so", CallingConvention = CallingConvention.Cdecl)]
		#endif
		private static extern bool tsHIPContext_equalPtr(HandleRef self, HandleRef ptr);
		#if UNITY_64 || SYSTEM_WINDOWS
		[DllImport("libIxtevioC_x64.dll", CallingConvention = CallingConvention.Cdecl)]
		#elif SYSTEM_MACOS
		[DllImport("libIxtevioC_arm64.dylib", CallingConvention = CallingConvention.Cdecl)]
		#else
		[DllImport("libIxtevioC_arm64.so", CallingConvention = CallingConvention.Cdecl)]
		#endif
		private static extern System.IntPtr tsHIPContext_copyPtr(HandleRef self);
		#if UNITY_64 || SYSTEM_WINDOWS
		[DllImport("libIxtevioC_x64.dll", CallingConvention = CallingConvention.Cdecl)]
		#elif SYSTEM_MACOS
		[DllImport("libIxtevioC_arm64.dylib", CallingConvention = CallingConvention.Cdecl)]
		#else
		[DllImport("libIxtevioC_arm64.so", CallingConvention = CallingConvention.Cdecl)]
		#endif
		private static extern System.IntPtr tsHIPContext_clonePtr(HandleRef self);
		#if UNITY_64 || SYSTEM_WINDOWS
		[DllImport("libIxtevioC_x64.dll", CallingConvention = CallingConvention.Cdecl)]
		#elif SYSTEM_MACOS
		[DllImport("libIxtevioC_arm64.dylib", CallingConvention = CallingConvention.Cdecl)]
		#else
		[DllImport("libIxtevioC_arm64.so", CallingConvention = CallingConvention.Cdecl)]
		#endif
		private static extern void tsHIPContext_clearPtr(HandleRef self);
		#if UNITY_64 || SYSTEM_WINDOWS
		[DllImport("libIxtevioC_x64.dll", CallingConvention = CallingConvention.Cdecl)]
		#elif SYSTEM_MACOS
		[DllImport("libIxtevioC_arm64.dylib", CallingConvention = CallingConvention.Cdecl)]
		#else
		[DllImport("libIxtevioC_arm64.so", CallingConvention = CallingConvention.Cdecl)]
		#endif
		private static extern void tsHIPContext_destroyPtr(HandleRef self);
		#if UNITY_64 || SYSTEM_WINDOWS
		[DllImport("libIxtevioC_x64.dll", CallingConvention = CallingConvention.Cdecl)]
		#elif SYSTEM_MACOS
		[DllImport("libIxtevioC_arm64.dylib", CallingConvention = CallingConvention.Cdecl)]
		#else
		[DllImport("libIxtevioC_arm64.so", CallingConvention = CallingConvention.Cdecl)]
		#endif
		private static extern void tsHIPContext_acquirePtr(HandleRef self);
		#if UNITY_64 || SYSTEM_WINDOWS
		[DllImport("libIxtevioC_x64.dll", CallingConvention = CallingConvention.Cdecl)]
		#elif SYSTEM_MACOS
		[DllImport("libIxtevioC_arm64.dylib", CallingConvention = CallingConvention.Cdecl)]
		#else
		[DllImport("libIxtevioC_arm64.so", CallingConvention = CallingConvention.Cdecl)]
		#endif
		private static extern void tsHIPContext_unacquirePtr(HandleRef self);
		#if UNITY_64 || SYSTEM_WINDOWS
		[DllImport("libIxtevioC_x64.dll", CallingConvention = CallingConvention.Cdecl)]
		#elif SYSTEM_MACOS
		[DllImport("libIxtevioC_arm64.dylib", CallingConvention = CallingConvention.Cdecl)]
		#else
		[DllImport("libIxtevioC_arm64.so", CallingConvention = CallingConvention.Cdecl)]
		#endif
		private static extern bool tsHIPContext_isValidPtr(HandleRef self);
		#if UNITY_64 || SYSTEM_WINDOWS
		[DllImport("libIxtevioC_x64.dll", CallingConvention = CallingConvention.Cdecl)]
		#elif SYSTEM_MACOS
		[DllImport("libIxtevioC_arm64.dylib", CallingConvention = CallingConvention.Cdecl)]
		#else
		[DllImport("libIxtevioC_arm64.so", CallingConvention = CallingConvention.Cdecl)]
		#endif
		private static extern bool tsHIPContext_isOwnerPtr(HandleRef self);
		#if UNITY_64 || SYSTEM_WINDOWS
		[DllImport("libIxtevioC_x64.dll", CallingConvention = CallingConvention.Cdecl)]
		#elif SYSTEM_MACOS
		[DllImport("libIxtevioC_arm64.dylib", CallingConvention = CallingConvention.Cdecl)]
		#else
		[DllImport("libIxtevioC_arm64.so", CallingConvention = CallingConvention.Cdecl)]
		#endif
		private static extern bool tsHIPContext_isConstPtr(HandleRef self);
		#if UNITY_64 || SYSTEM_WINDOWS
		[DllImport("libIxtevioC_x64.dll", CallingConvention = CallingConvention.Cdecl)]
		#elif SYSTEM_MACOS
		[DllImport("libIxtevioC_arm64.dylib", CallingConvention = CallingConvention.Cdecl)]
		#else
		[DllImport("libIxtevioC_arm64.so", CallingConvention = CallingConvention.Cdecl)]
		#endif
		private static extern uint tsHIPContext_getCountPtr(HandleRef self);
		#if UNITY_64 || SYSTEM_WINDOWS
		[DllImport("libIxtevioC_x64.dll", CallingConvention = CallingConvention.Cdecl)]
		#elif SYSTEM_MACOS
		[DllImport("libIxtevioC_arm64.dylib", CallingConvention = CallingConvention.Cdecl)]
		#else
		[DllImport("libIxtevioC_arm64.so", CallingConvention = CallingConvention.Cdecl)]
		#endif
		private static extern System.IntPtr tsHIPContext_getInternalPtr(HandleRef self);
		#if UNITY_64 || SYSTEM_WINDOWS
		[DllImport("libIxtevioC_x64.dll", CallingConvention = CallingConvention.Cdecl)]
		#elif SYSTEM_MACOS
		[DllImport("libIxtevioC_arm64.dylib", CallingConvention = CallingConvention.Cdecl)]
		#else
		[DllImport("libIxtevioC_arm64.so", CallingConvention = CallingConvention.Cdecl)]
		#endif
		private static extern bool tsHIPContext_equalContextPtr(HandleRef self, HandleRef ptr);
		#if UNITY_64 || SYSTEM_WINDOWS
		[DllImport("libIxtevioC_x64.dll", CallingConvention = CallingConvention.Cdecl)]
		#elif SYSTEM_MACOS
		[DllImport("libIxtevioC_arm64.dylib", CallingConvention = CallingConvention.Cdecl)]
		#else
		[DllImport("libIxtevioC_arm64.so", CallingConvention = CallingConvention.Cdecl)]
		#endif
		private static extern System.IntPtr tsHIPContext_castContextPtr(HandleRef self);
		#if UNITY_64 || SYSTEM_WINDOWS
		[DllImport("libIxtevioC_x64.dll", CallingConvention = CallingConvention.Cdecl)]
		#elif SYSTEM_MACOS
		[DllImport("libIxtevioC_arm64.dylib", CallingConvention = CallingConvention.Cdecl)]
		#else
		[DllImport("libIxtevioC_arm64.so", CallingConvention = CallingConvention.Cdecl)]
		#endif
		private static extern System.IntPtr tsHIPContext_baseContextPtr(HandleRef self);
		#if UNITY_64 || SYSTEM_WINDOWS
		[DllImport("libIxtevioC_x64.dll", CallingConvention = CallingConvention.Cdecl)]
		#elif SYSTEM_MACOS
		[DllImport("libIxtevioC_arm64.dylib", CallingConvention = CallingConvention.Cdecl)]
		#else
		[DllImport("libIxtevioC_arm64.so", CallingConvention = CallingConvention.Cdecl)]
		#endif
		private static extern int tsHIPContext_getDevice(HandleRef self);
		#if UNITY_64 || SYSTEM_WINDOWS
		[DllImport("libIxtevioC_x64.dll", CallingConvention = CallingConvention.Cdecl)]
		#elif SYSTEM_MACOS
		[DllImport("libIxtevioC_arm64.dylib", CallingConvention = CallingConvention.Cdecl)]
		#else
		[DllImport("libIxtevioC_arm64.so", CallingConvention = CallingConvention.Cdecl)]
		#endif
		private static extern System.IntPtr tsHIPContext_getHIPContext(HandleRef self);
		#if UNITY_64 || SYSTEM_WINDOWS
		[DllImport("libIxtevioC_x64.dll", CallingConvention = CallingConvention.Cdecl)]
		#elif SYSTEM_MACOS
		[DllImport("libIxtevioC_arm64.dylib", CallingConvention = CallingConvention.Cdecl)]
		#else
		[DllImport("libIxtevioC_arm64.so", CallingConvention = CallingConvention.Cdecl)]
		#endif
		private static extern System.IntPtr tsHIPContext_getStream(HandleRef self);
		#if UNITY_64 || SYSTEM_WINDOWS
		[DllImport("libIxtevioC_x64.dll", CallingConvention = CallingConvention.Cdecl)]
		#elif SYSTEM_MACOS
		[DllImport("libIxtevioC_arm64.dylib", CallingConvention = CallingConvention.Cdecl)]
		#else
		[DllImport("libIxtevioC_arm64.so", CallingConvention = CallingConvention.Cdecl)]
		#endif
		private static extern System.IntPtr tsHIPContext_getProcAddress(string name);
		#if UNITY_64 || SYSTEM_WINDOWS
		[DllImport("libIxtevioC_x64.dll", CallingConvention = CallingConvention.Cdecl)]
		#elif SYSTEM_MACOS
		[DllImport("libIxtevioC_arm64.dylib", CallingConvention = CallingConvention.Cdecl)]
		#else
		[DllImport("libIxtevioC_arm64.so", CallingConvention = CallingConvention.Cdecl)]
		#endif
		private static extern bool tsHIPContext_error(uint result);
		public HIPContext() { self = new HandleRef(this, tsHIPContext_new()); owner = true; }
		public HIPContext(HIPContext ptr) { self = new HandleRef(this, tsHIPContext_copyPtr(ptr.getSelf())); owner = true; }
		public HIPContext(System.IntPtr ptr) { self = new HandleRef(this, ptr); owner = tsHIPContext_isOwnerPtr(self); }
		public HIPContext(Context ptr) { self = new HandleRef(this, tsHIPContext_castContextPtr(ptr.getSelf())); }
		public Context toContext() {
			return new Context(tsHIPContext_baseContextPtr(self));
		}
		public int getDevice() {
			return tsHIPContext_getDevice(self);
		}
		public System.IntPtr getHIPContext() {
			return tsHIPContext_getHIPContext(self);
		}
		public System.IntPtr getStream() {
			return tsHIPContext_getStream(self);
		}
		public static System.IntPtr getProcAddress(string name) {
			return tsHIPContext_getProcAddress(name);
		}
		public static bool error(uint result) {
			return tsHIPContext_error(result);
		}
		public override string ToString() {
			return "Ixtevio.HIPContext: Valid: " + tsHIPContext_isValidPtr(self) + "; Owner: " + tsHIPContext_isOwnerPtr(self) + "; Const: " + tsHIPContext_isConstPtr(self) + "; Count: " + tsHIPContext_getCountPtr(self) + "; Internal: 0x" + tsHIPContext_getInternalPtr(self).ToString("x8") + "; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner;
		}
		public static implicit operator bool(HIPContext ptr) {
			return ptr != null && tsHIPContext_isValidPtr(ptr.getSelf());
		}
	}
}
namespace Ixtevio {
	public class Query {
		protected HandleRef self;
		protected bool owner;
		#if UNITY_64 || SYSTEM_WINDOWS
		[DllImport("libIxtevioC_x64.dll", CallingConvention = CallingConvention.Cdecl)]
		#elif SYSTEM_MACOS
		[DllImport("libIxtevioC_arm64.dylib", CallingConvention = CallingConvention.Cdecl)]
		#else
		[DllImport("libIxtevioC_arm64.so", CallingConvention = CallingConvention.Cdecl)]
		#endif
		private static extern bool tsQuery_getStatistics_bQS(HandleRef self, bool wait, ref Statistics statistics);
		#if UNITY_64 || SYSTEM_WINDOWS
		[DllImport("libIxtevioC_x64.dll", CallingConvention = CallingConvention.Cdecl)]
		#elif SYSTEM_MACOS
		[DllImport("libIxtevioC_arm64.dylib", CallingConvention = CallingConvention.Cdecl)]
		#else
		[DllImport("libIxtevioC_arm64.so", CallingConvention = CallingConvention.Cdecl)]
		#endif
		private static extern System.IntPtr tsQuery_new();
		#if UNITY_64 || SYSTEM_WINDOWS
		[DllImport("libIxtevioC_x64.dll", CallingConvention = CallingConvention.Cdecl)]
		#elif SYSTEM_MACOS
		[DllImport("libIxtevioC_arm64.dylib", CallingConvention = CallingConvention.Cdecl)]
		#else
		[DllImport("libIxtevioC_arm64.so", CallingConvention = CallingConvention.Cdecl)]
		#endif
		private static extern void tsQuery_delete(HandleRef self);
		#if UNITY_64 || SYSTEM_WINDOWS
		[DllImport("libIxtevioC_x64.dll", CallingConvention = CallingConvention.Cdecl)]
		#elif SYSTEM_MACOS
		[DllImport("libIxtevioC_arm64.dylib", CallingConvention = CallingConvention.Cdecl)]
		#else
		[DllImport("libIxtevioC_arm64.so", CallingConvention = CallingConvention.Cdecl)]
		#endif
		private static extern bool tsQuery_equalPtr(HandleRef self, HandleRef ptr);
		#if UNITY_64 || SYSTEM_WINDOWS
		[DllImport("libIxtevioC_x64.dll", CallingConvention = CallingConvention.Cdecl)]
		#elif SYSTEM_MACOS
		[DllImport("libIxtevioC_arm64.dylib", CallingConvention = CallingConvention.Cdecl)]
		#else
		[DllImport("libIxtevioC_arm64.so", CallingConvention = CallingConvention.Cdecl)]
		#endif
		private static extern System.IntPtr tsQuery_copyPtr(HandleRef self);
		#if UNITY_64 || SYSTEM_WINDOWS
		[DllImport("libIxtevioC_x64.dll", CallingConvention = CallingConvention.Cdecl)]
		#elif SYSTEM_MACOS
		[DllImport("libIxtevioC_arm64.dylib", CallingConvention = CallingConvention.Cdecl)]
		#else
		[DllImport("libIxtevioC_arm64.so", CallingConvention = CallingConvention.Cdecl)]
		#endif
		private static extern System.IntPtr tsQuery_clonePtr(HandleRef self);
		#if UNITY_64 || SYSTEM_WINDOWS
		[DllImport("libIxtevioC_x64.dll", CallingConvention = CallingConvention.Cdecl)]
		#elif SYSTEM_MACOS
		[DllImport("libIxtevioC_arm64.dylib", CallingConvention = CallingConvention.Cdecl)]
		#else
		[DllImport("libIxtevioC_arm64.so", CallingConvention = CallingConvention.Cdecl)]
		#endif
		private static extern void tsQuery_clearPtr(HandleRef self);
		#if UNITY_64 || SYSTEM_WINDOWS
		[DllImport("libIxtevioC_x64.dll", CallingConvention = CallingConvention.Cdecl)]
		#elif SYSTEM_MACOS
		[DllImport("libIxtevioC_arm64.dylib", CallingConvention = CallingConvention.Cdecl)]
		#else
		[DllImport("libIxtevioC_arm64.so", CallingConvention = CallingConvention.Cdecl)]
		#endif
		private static extern void tsQuery_destroyPtr(HandleRef self);
		#if UNITY_64 || SYSTEM_WINDOWS
		[DllImport("libIxtevioC_x64.dll", CallingConvention = CallingConvention.Cdecl)]
		#elif SYSTEM_MACOS
		[DllImport("libIxtevioC_arm64.dylib", CallingConvention = CallingConvention.Cdecl)]
		#else
		[DllImport("libIxtevioC_arm64.so", CallingConvention = CallingConvention.Cdecl)]
		#endif
		private static extern void tsQuery_acquirePtr(HandleRef self);
		#if UNITY_64 || SYSTEM_WINDOWS
		[DllImport("libIxtevioC_x64.dll", CallingConvention = CallingConvention.Cdecl)]
		#elif SYSTEM_MACOS
		[DllImport("libIxtevioC_arm64.dylib", CallingConvention = CallingConvention.Cdecl)]
		#else
		[DllImport("libIxtevioC_arm64.so", CallingConvention = CallingConvention.Cdecl)]
		#endif
		private static extern void tsQuery_unacquirePtr(HandleRef self);
		#if UNITY_64 || SYSTEM_WINDOWS
		[DllImport("libIxtevioC_x64.dll", CallingConvention = CallingConvention.Cdecl)]
		#elif SYSTEM_MACOS
		[DllImport("libIxtevioC_arm64.dylib", CallingConvention = CallingConvention.Cdecl)]
		#else
		[DllImport("libIxtevioC_arm64.so", CallingConvention = CallingConvention.Cdecl)]
		#endif
		private static extern bool tsQuery_isValidPtr(HandleRef self);
		#if UNITY_64 || SYSTEM_WINDOWS
		[DllImport("libIxtevioC_x64.dll", CallingConvention = CallingConvention.Cdecl)]
		#elif SYSTEM_MACOS
		[DllImport("libIxtevioC_arm64.dylib", CallingConvention = CallingConvention.Cdecl)]
		#else
		[DllImport("libIxtevioC_arm64.so", CallingConvention = CallingConvention.Cdecl)]
		#endif
		private static extern bool tsQuery_isOwnerPtr(HandleRef self);
		#if UNITY_64 || SYSTEM_WINDOWS
		[DllImport("libIxtevioC_x64.dll", CallingConvention = CallingConvention.Cdecl)]
		#elif SYSTEM_MACOS
		[DllImport("libIxtevioC_arm64.dylib", CallingConvention = CallingConvention.Cdecl)]
		#else
		[DllImport("libIxtevioC_arm64.so", CallingConvention = CallingConvention.Cdecl)]
		#endif
		private static extern bool tsQuery_isConstPtr(HandleRef self);
		#if UNITY_64 || SYSTEM_WINDOWS
		[DllImport("libIxtevioC_x64.dll", CallingConvention = CallingConvention.Cdecl)]
		#elif SYSTEM_MACOS
		[DllImport("libIxtevioC_arm64.dylib", CallingConvention = CallingConvention.Cdecl)]
		#else
		[DllImport("libIxtevioC_arm64.so", CallingConvention = CallingConvention.Cdecl)]
		#endif
		private static extern uint tsQuery_getCountPtr(HandleRef self);
		#if UNITY_64 || SYSTEM_WINDOWS
		[DllImport("libIxtevioC_x64.dll", CallingConvention = CallingConvention.Cdecl)]
		#elif SYSTEM_MACOS
		[DllImport("libIxtevioC_arm64.dylib", CallingConvention = CallingConvention.Cdecl)]
		#else
		[DllImport("libIxtevioC_arm64.so", CallingConvention = CallingConvention.Cdecl)]
		#endif
		private static extern System.IntPtr tsQuery_getInternalPtr(HandleRef self);
		#if UNITY_64 || SYSTEM_WINDOWS
		[DllImport("libIxtevioC_x64.dll", CallingConvention = CallingConvention.Cdecl)]
		#elif SYSTEM_MACOS
		[DllImport("libIxtevioC_arm64.dylib", CallingConvention = CallingConvention.Cdecl)]
		#else
		[DllImport("libIxtevioC_arm64.so", CallingConvention = CallingConvention.Cdecl)]
		#endif
		private static extern Platform tsQuery_getPlatform(HandleRef self);
		#if UNITY_64 || SYSTEM_WINDOWS
		[DllImport("libIxtevioC_x64.dll", CallingConvention = CallingConvention.Cdecl)]
		#elif SYSTEM_MACOS
		[DllImport("libIxtevioC_arm64.dylib", CallingConvention = CallingConvention.Cdecl)]
		#else
		[DllImport("libIxtevioC_arm64.so", CallingConvention = CallingConvention.Cdecl)]
		#endif
		private static extern System.IntPtr tsQuery_getPlatformName(HandleRef self);
		#if UNITY_64 || SYSTEM_WINDOWS
		[DllImport("libIxtevioC_x64.dll", CallingConvention = CallingConvention.Cdecl)]
		#elif SYSTEM_MACOS
		[DllImport("libIxtevioC_arm64.dylib", CallingConvention = CallingConvention.Cdecl)]
		#else
		[DllImport("libIxtevioC_arm64.so", CallingConvention = CallingConvention.Cdecl)]
		#endif
		private static extern uint tsQuery_getIndex(HandleRef self);
		#if UNITY_64 || SYSTEM_WINDOWS
		[DllImport("libIxtevioC_x64.dll", CallingConvention = CallingConvention.Cdecl)]
		#elif SYSTEM_MACOS
		[DllImport("libIxtevioC_arm64.dylib", CallingConvention = CallingConvention.Cdecl)]
		#else
		[DllImport("libIxtevioC_arm64.so", CallingConvention = CallingConvention.Cdecl)]
		#endif
		private static extern void tsQuery_clear(HandleRef self);
		#if UNITY_64 || SYSTEM_WINDOWS
		[DllImport("libIxtevioC_x64.dll", CallingConvention = CallingConvention.Cdecl)]
		#elif SYSTEM_MACOS
		[DllImport("libIxtevioC_arm64.dylib", CallingConvention = CallingConvention.Cdecl)]
		#else
		[DllImport("libIxtevioC_arm64.so", CallingConvention = CallingConvention.Cdecl)]
		#endif
		private static extern bool tsQuery_isCreated(HandleRef self);
		#if UNITY_64 || SYSTEM_WINDOWS
		[DllImport("libIxtevioC_x64.dll", CallingConvention = CallingConvention.Cdecl)]
		#elif SYSTEM_MACOS
		[DllImport("libIxtevioC_arm64.dylib", CallingConvention = CallingConvention.Cdecl)]
		#else
		[DllImport("libIxtevioC_arm64.so", CallingConvention = CallingConvention.Cdecl)]
		#endif
		private static extern bool tsQuery_isAvailable(HandleRef self);
		#if UNITY_64 || SYSTEM_WINDOWS
		[DllImport("libIxtevioC_x64.dll", CallingConvention = CallingConvention.Cdecl)]
		#elif SYSTEM_MACOS
		[DllImport("libIxtevioC_arm64.dylib", CallingConvention = CallingConvention.Cdecl)]
		#else
		[DllImport("libIxtevioC_arm64.so", CallingConvention = CallingConvention.Cdecl)]
		#endif
		private static extern bool tsQuery_isBegan(HandleRef self);
		#if UNITY_64 || SYSTEM_WINDOWS
		[DllImport("libIxtevioC_x64.dll", CallingConvention = CallingConvention.Cdecl)]
		#elif SYSTEM_MACOS
		[DllImport("libIxtevioC_arm64.dylib", CallingConvention = CallingConvention.Cdecl)]
		#else
		[DllImport("libIxtevioC_arm64.so", CallingConvention = CallingConvention.Cdecl)]
		#endif
		private static extern bool tsQuery_isEnded(HandleRef self);
		#if UNITY_64 || SYSTEM_WINDOWS
		[DllImport("libIxtevioC_x64.dll", CallingConvention = CallingConvention.Cdecl)]
		#elif SYSTEM_MACOS
		[DllImport("libIxtevioC_arm64.dylib", CallingConvention = CallingConvention.Cdecl)]
		#else
		[DllImport("libIxtevioC_arm64.so", CallingConvention = CallingConvention.Cdecl)]
		#endif
		private static extern bool tsQuery_create(HandleRef self, Query.Type type);
		#if UNITY_64 || SYSTEM_WINDOWS
		[DllImport("libIxtevioC_x64.dll", CallingConvention = CallingConvention.Cdecl)]
		#elif SYSTEM_MACOS
		[DllImport("libIxtevioC_arm64.dylib", CallingConvention = CallingConvention.Cdecl)]
		#else
		[DllImport("libIxtevioC_arm64.so", CallingConvention = CallingConvention.Cdecl)]
		#endif
		private static extern Query.Type tsQuery_getType(HandleRef self);
		#if UNITY_64 || SYSTEM_WINDOWS
		[DllImport("libIxtevioC_x64.dll", CallingConvention = CallingConvention.Cdecl)]
		#elif SYSTEM_MACOS
		[DllImport("libIxtevioC_arm64.dylib", CallingConvention = CallingConvention.Cdecl)]
		#else
		[DllImport("libIxtevioC_arm64.so", CallingConvention = CallingConvention.Cdecl)]
		#endif
		private static extern System.IntPtr tsQuery_getTypeName_QT(Query.Type type);
		#if UNITY_64 || SYSTEM_WINDOWS
		[DllImport("libIxtevioC_x64.dll", CallingConvention = CallingConvention.Cdecl)]
		#elif SYSTEM_MACOS
		[DllImport("libIxtevioC_arm64.dylib", CallingConvention = CallingConvention.Cdecl)]
		#else
		[DllImport("libIxtevioC_arm64.so", CallingConvention = CallingConvention.Cdecl)]
		#endif
		private static extern System.IntPtr tsQuery_getTypeName_c(HandleRef self);
		#if UNITY_64 || SYSTEM_WINDOWS
		[DllImport("libIxtevioC_x64.dll", CallingConvention = CallingConvention.Cdecl)]
		#elif SYSTEM_MACOS
		[DllImport("libIxtevioC_arm64.dylib", CallingConvention = CallingConvention.Cdecl)]
		#else
		[DllImport("libIxtevioC_arm64.so", CallingConvention = CallingConvention.Cdecl)]
		#endif
		private static extern ulong tsQuery_getTypeSize(HandleRef self);
		#if UNITY_64 || SYSTEM_WINDOWS
		[DllImport("libIxtevioC_x64.dll", CallingConvention = CallingConvention.Cdecl)]
		#elif SYSTEM_MACOS
		[DllImport("libIxtevioC_arm64.dylib", CallingConvention = CallingConvention.Cdecl)]
		#else
		[DllImport("libIxtevioC_arm64.so", CallingConvention = CallingConvention.Cdecl)]
		#endif
		private static extern bool tsQuery_isTime(HandleRef self);
		#if UNITY_64 || SYSTEM_WINDOWS
		[DllImport("libIxtevioC_x64.dll", CallingConvention = CallingConvention.Cdecl)]
		#elif SYSTEM_MACOS
		[DllImport("libIxtevioC_arm64.dylib", CallingConvention = CallingConvention.Cdecl)]
		#else
		[DllImport("libIxtevioC_arm64.so", CallingConvention = CallingConvention.Cdecl)]
		#endif
		private static extern bool tsQuery_isClock(HandleRef self);
		#if UNITY_64 || SYSTEM_WINDOWS
		[DllImport("libIxtevioC_x64.dll", CallingConvention = CallingConvention.Cdecl)]
		#elif SYSTEM_MACOS
		[DllImport("libIxtevioC_arm64.dylib", CallingConvention = CallingConvention.Cdecl)]
		#else
		[DllImport("libIxtevioC_arm64.so", CallingConvention = CallingConvention.Cdecl)]
		#endif
		private static extern bool tsQuery_isSamples(HandleRef self);
		#if UNITY_64 || SYSTEM_WINDOWS
		[DllImport("libIxtevioC_x64.dll", CallingConvention = CallingConvention.Cdecl)]
		#elif SYSTEM_MACOS
		[DllImport("libIxtevioC_arm64.dylib", CallingConvention = CallingConvention.Cdecl)]
		#else
		[DllImport("libIxtevioC_arm64.so", CallingConvention = CallingConvention.Cdecl)]
		#endif
		private static extern bool tsQuery_isSamples1(HandleRef self);
		#if UNITY_64 || SYSTEM_WINDOWS
		[DllImport("libIxtevioC_x64.dll", CallingConvention = CallingConvention.Cdecl)]
		#elif SYSTEM_MACOS
		[DllImport("libIxtevioC_arm64.dylib", CallingConvention = CallingConvention.Cdecl)]
		#else
		[DllImport("libIxtevioC_arm64.so", CallingConvention = CallingConvention.Cdecl)]
		#endif
		private static extern bool tsQuery_isStatistics(HandleRef self);
		#if UNITY_64 || SYSTEM_WINDOWS
		[DllImport("libIxtevioC_x64.dll", CallingConvention = CallingConvention.Cdecl)]
		#elif SYSTEM_MACOS
		[DllImport("libIxtevioC_arm64.dylib", CallingConvention = CallingConvention.Cdecl)]
		#else
		[DllImport("libIxtevioC_arm64.so", CallingConvention = CallingConvention.Cdecl)]
		#endif
		private static extern bool tsQuery_isTimeType(HandleRef self);
		#if UNITY_64 || SYSTEM_WINDOWS
		[DllImport("libIxtevioC_x64.dll", CallingConvention = CallingConvention.Cdecl)]
		#elif SYSTEM_MACOS
		[DllImport("libIxtevioC_arm64.dylib", CallingConvention = CallingConvention.Cdecl)]
		#else
		[DllImport("libIxtevioC_arm64.so", CallingConvention = CallingConvention.Cdecl)]
		#endif
		private static extern bool tsQuery_isSamplesType(HandleRef self);
		#if UNITY_64 || SYSTEM_WINDOWS
		[DllImport("libIxtevioC_x64.dll", CallingConvention = CallingConvention.Cdecl)]
		#elif SYSTEM_MACOS
		[DllImport("libIxtevioC_arm64.dylib", CallingConvention = CallingConvention.Cdecl)]
		#else
		[DllImport("libIxtevioC_arm64.so", CallingConvention = CallingConvention.Cdecl)]
		#endif
		private static extern bool tsQuery_get(HandleRef self, System.IntPtr dest, ulong size, bool wait);
		#if UNITY_64 || SYSTEM_WINDOWS
		[DllImport("libIxtevioC_x64.dll", CallingConvention = CallingConvention.Cdecl)]
		#elif SYSTEM_MACOS
		[DllImport("libIxtevioC_arm64.dylib", CallingConvention = CallingConvention.Cdecl)]
		#else
		[DllImport("libIxtevioC_arm64.so", CallingConvention = CallingConvention.Cdecl)]
		#endif
		private static extern ulong tsQuery_getTime(HandleRef self, bool wait, ref byte status);
		#if UNITY_64 || SYSTEM_WINDOWS
		[DllImport("libIxtevioC_x64.dll", CallingConvention = CallingConvention.Cdecl)]
		#elif SYSTEM_MACOS
		[DllImport("libIxtevioC_arm64.dylib", CallingConvention = CallingConvention.Cdecl)]
		#else
		[DllImport("libIxtevioC_arm64.so", CallingConvention = CallingConvention.Cdecl)]
		#endif
		private static extern uint tsQuery_getSamples(HandleRef self, bool wait, ref byte status);
		public Query() { self = new HandleRef(this, tsQuery_new()); owner = true; }
		public Query(Query ptr) { self = new HandleRef(this, tsQuery_copyPtr(ptr.getSelf())); owner = true; }
		public Query(System.IntPtr ptr) { self = new HandleRef(this, ptr); owner = tsQuery_isOwnerPtr(self); }
		~Query() { if(owner) tsQuery_delete(self); }
		public bool equalPtr(Query ptr) {
			return tsQuery_equalPtr(self, ptr.getSelf());
		}
		public Query clonePtr() {
			return new Query(tsQuery_clonePtr(self));
		}
		public void clearPtr() {
			tsQuery_clearPtr(self);
		}
		public void destroyPtr() {
			tsQuery_destroyPtr(self);
		}
		public void acquirePtr() {
			tsQuery_acquirePtr(self);
		}
		public void unacquirePtr() {
			tsQuery_unacquirePtr(self);
		}
		public bool isValidPtr() {
			return tsQuery_isValidPtr(self);
		}
		public bool isOwnerPtr() {
			return tsQuery_isOwnerPtr(self);
		}
		public bool isConstPtr() {
			return tsQuery_isConstPtr(self);
		}
		public uint getCountPtr() {
			return tsQuery_getCountPtr(self);
		}
		public System.IntPtr getInternalPtr() {
			return tsQuery_getInternalPtr(self);
		}
		public HandleRef getSelf() {
			return self;
		}
		public System.IntPtr getSelfPtr() {
			return self.Handle;
		}
		public Platform getPlatform() {
			return tsQuery_getPlatform(self);
		}
		public string getPlatformName() {
			return Base.getCString(tsQuery_getPlatformName(self));
		}
		public uint getIndex() {
			return tsQuery_getIndex(self);
		}
		public void clear() {
			tsQuery_clear(self);
		}
		public bool isCreated() {
			return tsQuery_isCreated(self);
		}
		public bool isAvailable() {
			return tsQuery_isAvailable(self);
		}
		public bool isBegan() {
			return tsQuery_isBegan(self);
		}
		public bool isEnded() {
			return tsQuery_isEnded(self);
		}
		public bool create(Query.Type type) {
			return tsQuery_create(self, type);
		}
		public Query.Type getType() {
			return tsQuery_getType(self);
		}
		public static string getTypeName(Query.Type type) {
			return Base.getCString(tsQuery_getTypeName_QT(type));
		}
		public string getTypeName() {
			return Base.getCString(tsQuery_getTypeName_c(self));
		}
		public ulong getTypeSize() {
			return tsQuery_getTypeSize(self);
		}
		public bool isTime() {
			return tsQuery_isTime(self);
		}
		public bool isClock() {
			return tsQuery_isClock(self);
		}
		public bool isSamples() {
			return tsQuery_isSamples(self);
		}
		public bool isSamples1() {
			return tsQuery_isSamples1(self);
		}
		public bool isStatistics() {
			return tsQuery_isStatistics(self);
		}
		public bool isTimeType() {
			return tsQuery_isTimeType(self);
		}
		public bool isSamplesType() {
			return tsQuery_isSamplesType(self);
		}
		public bool get(System.IntPtr dest, ulong size, bool wait = true) {
			return tsQuery_get(self, dest, size, wait);
		}
		public bool get<Type>(ref Type[] dest, bool wait = true) {
			int size = Marshal.SizeOf<Type>(dest[0]);
			int dest_size = size * dest.Length;
			System.IntPtr dest_ptr = Marshal.AllocHGlobal(dest_size);
			bool _ret = get(dest_ptr, (ulong)dest_size, wait);
			Base.setData<Type>(ref dest, dest_ptr, size);
			Marshal.FreeHGlobal(dest_ptr);
			return _ret;
		}
		public ulong getTime(bool wait, ref byte status) {
			return tsQuery_getTime(self, wait, ref status);
		}
		public ulong getTime(bool wait) {
			byte status = 1;
			return tsQuery_getTime(self, wait, ref status);
		}
		public uint getSamples(bool wait, ref byte status) {
			return tsQuery_getSamples(self, wait, ref status);
		}
		public uint getSamples(bool wait) {
			byte status = 1;
			return tsQuery_getSamples(self, wait, ref status);
		}
		public Statistics getStatistics(bool wait = false) {
			Statistics statistics = new Statistics();
			tsQuery_getStatistics_bQS(self, wait, ref statistics);
			return statistics;
		}
		public Statistics getStatistics(bool wait, ref bool status) {
			Statistics statistics = new Statistics();
			status = tsQuery_getStatistics_bQS(self, wait, ref statistics);
			return statistics;
		}
		public override string ToString() {
			return "Ixtevio.Query: Valid: " + tsQuery_isValidPtr(self) + "; Owner: " + tsQuery_isOwnerPtr(self) + "; Const: " + tsQuery_isConstPtr(self) + "; Count: " + tsQuery_getCountPtr(self) + "; Internal: 0x" + tsQuery_getInternalPtr(self).ToString("x8") + "; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner;
		}
		public static implicit operator bool(Query ptr) {
			return ptr != null && tsQuery_isValidPtr(ptr.getSelf());
		}
		public struct Statistics {
			public ulong num_vertices;
			public ulong num_primitives;
			public ulong vertex_invocations;
			public ulong control_invocations;
			public ulong evaluate_invocations;
			public ulong geometry_invocations;
			public ulong geometry_primitives;
			public ulong fragment_invocations;
			public ulong compute_invocations;
			public ulong clipping_invocations;
			public ulong clipping_primitives;
			public override string ToString() {
				return "" +
				string.Format("num_vertices: {0}\n", num_vertices) +
				string.Format("num_primitives: {0}\n", num_primitives) +
				string.Format("vertex_invocations: {0}\n", vertex_invocations) +
				string.Format("control_invocations: {0}\n", control_invocations) +
				string.Format("evaluate_invocations: {0}\n", evaluate_invocations) +
				string.Format("geometry_invocations: {0}\n", geometry_invocations) +
				string.Format("geometry_primitives: {0}\n", geometry_primitives) +
				string.Format("fragment_invocations: {0}\n", fragment_invocations) +
				string.Format("compute_invocations: {0}\n", compute_invocations) +
				string.Format("clipping_invocations: {0}\n", clipping_invocations) +
				string.Format("clipping_primitives: {0}", clipping_primitives) +
				"";
			}
		}
		public enum Type : uint {
			Unknown = 0,
			Time = 1,
			Clock = 2,
			Samples = 3,
			Samples1 = 4,
			Statistics = 5,
			NumTypes = 6,
		}
	}
	public sealed class FUQuery : Query {
		#if UNITY_64 || SYSTEM_WINDOWS
		[DllImport("libIxtevioC_x64.dll", CallingConvention = CallingConvention.Cdecl)]
		#elif SYSTEM_MACOS
		[DllImport("libIxtevioC_arm64.dylib", CallingConvention = CallingConvention.Cdecl)]
		#else
		[DllImport("libIxtevioC_arm64.so", CallingConvention = CallingConvention.Cdecl)]
		#endif
		private static extern System.IntPtr tsFUQuery_new();
		#if UNITY_64 || SYSTEM_WINDOWS
		[DllImport("libIxtevioC_x64.dll", CallingConvention = CallingConvention.Cdecl)]
		#elif SYSTEM_MACOS
		[DllImport("libIxtevioC_arm64.dylib", CallingConvention = CallingConvention.Cdecl)]
		#else
		[DllImport("libIxtevioC_arm64.so", CallingConvention = CallingConvention.Cdecl)]
		#endif
		private static extern System.IntPtr tsFUQuery_new_cAQb(System.IntPtr[] queries, uint queries_size, bool owner);
		#if UNITY_64 || SYSTEM_WINDOWS
		[DllImport("libIxtevioC_x64.dll", CallingConvention = CallingConvention.Cdecl)]
		#elif SYSTEM_MACOS
		[DllImport("libIxtevioC_arm64.dylib", CallingConvention = CallingConvention.Cdecl)]
		#else
		[DllImport("libIxtevioC_arm64.so", CallingConvention = CallingConvention.Cdecl)]
		#endif
		private static extern void tsFUQuery_delete(HandleRef self);
		#if UNITY_64 || SYSTEM_WINDOWS
		[DllImport("libIxtevioC_x64.dll", CallingConvention = CallingConvention.Cdecl)]
		#elif SYSTEM_MACOS
		[DllImport("libIxtevioC_arm64.dylib", CallingConvention = CallingConvention.Cdecl)]
		#else
		[DllImport("libIxtevioC_arm64.so", CallingConvention = CallingConvention.Cdecl)]
		#endif
		private static extern bool tsFUQuery_equalPtr(HandleRef self, HandleRef ptr);
		#if UNITY_64 || SYSTEM_WINDOWS
		[DllImport("libIxtevioC_x64.dll", CallingConvention = CallingConvention.Cdecl)]
		#elif SYSTEM_MACOS
		[DllImport("libIxtevioC_arm64.dylib", CallingConvention = CallingConvention.Cdecl)]
		#else
		[DllImport("libIxtevioC_arm64.so", CallingConvention = CallingConvention.Cdecl)]
		#endif
		private static extern System.IntPtr tsFUQuery_copyPtr(HandleRef self);
		#if UNITY_64 || SYSTEM_WINDOWS
		[DllImport("libIxtevioC_x64.dll", CallingConvention = CallingConvention.Cdecl)]
		#elif SYSTEM_MACOS
		[DllImport("libIxtevioC_arm64.dylib", CallingConvention = CallingConvention.Cdecl)]
		#else
		[DllImport("libIxtevioC_arm64.so", CallingConvention = CallingConvention.Cdecl)]
		#endif
		private static extern System.IntPtr tsFUQuery_clonePtr(HandleRef self);
		#if UNITY_64 || SYSTEM_WINDOWS
		[DllImport("libIxtevioC_x64.dll", CallingConvention = CallingConvention.Cdecl)]
		#elif SYSTEM_MACOS
		[DllImport("libIxtevioC_arm64.dylib", CallingConvention = CallingConvention.Cdecl)]
		#else
		[DllImport("libIxtevioC_arm64.so", CallingConvention = CallingConvention.Cdecl)]
		#endif
		private static extern void tsFUQuery_clearPtr(HandleRef self);
		#if UNITY_64 || SYSTEM_WINDOWS
		[DllImport("libIxtevioC_x64.dll", CallingConvention = CallingConvention.Cdecl)]
		#elif SYSTEM_MACOS
		[DllImport("libIxtevioC_arm64.dylib", CallingConvention = CallingConvention.Cdecl)]
		#else
		[DllImport("libIxtevioC_arm64.so", CallingConvention = CallingConvention.Cdecl)]
		#endif
		private static extern void tsFUQuery_destroyPtr(HandleRef self);
		#if UNITY_64 || SYSTEM_WINDOWS
		[DllImport("libIxtevioC_x64.dll", CallingConvention = CallingConvention.Cdecl)]
		#elif SYSTEM_MACOS
		[DllImport("libIxtevioC_arm64.dylib", CallingConvention = CallingConvention.Cdecl)]
		#else
		[DllImport("libIxtevioC_arm64.so", CallingConvention = CallingConvention.Cdecl)]
		#endif
		private static extern void tsFUQuery_acquirePtr(HandleRef self);
		#if UNITY_64 || SYSTEM_WINDOWS
		[DllImport("libIxtevioC_x64.dll", CallingConvention = CallingConvention.Cdecl)]
		#elif SYSTEM_MACOS
		[DllImport("libIxtevioC_arm64.dylib", CallingConvention = CallingConvention.Cdecl)]
		#else
		[DllImport("libIxtevioC_arm64.so", CallingConvention = CallingConvention.Cdecl)]
		#endif
		private static extern void tsFUQuery_unacquirePtr(HandleRef self);
		#if UNITY_64 || SYSTEM_WINDOWS
		[DllImport("libIxtevioC_x64.dll", CallingConvention = CallingConvention.Cdecl)]
		#elif SYSTEM_MACOS
		[DllImport("libIxtevioC_arm64.dylib", CallingConvention = CallingConvention.Cdecl)]
		#else
		[DllImport("libIxtevioC_arm64.so", CallingConvention = CallingConvention.Cdecl)]
		#endif
		private static extern bool tsFUQuery_isValidPtr(HandleRef self);
		#if UNITY_64 || SYSTEM_WINDOWS
		[DllImport("libIxtevioC_x64.dll", CallingConvention = CallingConvention.Cdecl)]
		#elif SYSTEM_MACOS
		[DllImport("libIxtevioC_arm64.dylib", CallingConvention = CallingConvention.Cdecl)]
		#else
		[DllImport("libIxtevioC_arm64.so", CallingConvention = CallingConvention.Cdecl)]
		#endif
		private static extern bool tsFUQuery_isOwnerPtr(HandleRef self);
		#if UNITY_64 || SYSTEM_WINDOWS
		[DllImport("libIxtevioC_x64.dll", CallingConvention = CallingConvention.Cdecl)]
		#elif SYSTEM_MACOS
		[DllImport("libIxtevioC_arm64.dylib", CallingConvention = CallingConvention.Cdecl)]
		#else
		[DllImport("libIxtevioC_arm64.so", CallingConvention = CallingConvention.Cdecl)]
		#endif
		private static extern bool tsFUQuery_isConstPtr(HandleRef self);
		#if UNITY_64 || SYSTEM_WINDOWS
		[DllImport("libIxtevioC_x64.dll", CallingConvention = CallingConvention.Cdecl)]
		#elif SYSTEM_MACOS
		[DllImport("libIxtevioC_arm64.dylib", CallingConvention = CallingConvention.Cdecl)]
		#else
		[DllImport("libIxtevioC_arm64.so", CallingConvention = CallingConvention.Cdecl)]
		#endif
		private static extern uint tsFUQuery_getCountPtr(HandleRef self);
		#if UNITY_64 || SYSTEM_WINDOWS
		[DllImport("libIxtevioC_x64.dll", CallingConvention = CallingConvention.Cdecl)]
		#elif SYSTEM_MACOS
		[DllImport("libIxtevioC_arm64.dylib", CallingConvention = CallingConvention.Cdecl)]
		#else
		[DllImport("libIxtevioC_arm64.so", CallingConvention = CallingConvention.Cdecl)]
		#endif
		private static extern System.IntPtr tsFUQuery_getInternalPtr(HandleRef self);
		#if UNITY_64 || SYSTEM_WINDOWS
		[DllImport("libIxtevioC_x64.dll", CallingConvention = CallingConvention.Cdecl)]
		#elif SYSTEM_MACOS
		[DllImport("libIxtevioC_arm64.dylib", CallingConvention = CallingConvention.Cdecl)]
		#else
		[DllImport("libIxtevioC_arm64.so", CallingConvention = CallingConvention.Cdecl)]
		#endif
		private static extern bool tsFUQuery_equalQueryPtr(HandleRef self, HandleRef ptr);
		#if UNITY_64 || SYSTEM_WINDOWS
		[DllImport("libIxtevioC_x64.dll", CallingConvention = CallingConvention.Cdecl)]
		#elif SYSTEM_MACOS
		[DllImport("libIxtevioC_arm64.dylib", CallingConvention = CallingConvention.Cdecl)]
		#else
		[DllImport("libIxtevioC_arm64.so", CallingConvention = CallingConvention.Cdecl)]
		#endif
		private static extern System.IntPtr tsFUQuery_castQueryPtr(HandleRef self);
		#if UNITY_64 || SYSTEM_WINDOWS
		[DllImport("libIxtevioC_x64.dll", CallingConvention = CallingConvention.Cdecl)]
		#elif SYSTEM_MACOS
		[DllImport("libIxtevioC_arm64.dylib", CallingConvention = CallingConvention.Cdecl)]
		#else
		[DllImport("libIxtevioC_arm64.so", CallingConvention = CallingConvention.Cdecl)]
		#endif
		private static extern System.IntPtr tsFUQuery_baseQueryPtr(HandleRef self);
		#if UNITY_64 || SYSTEM_WINDOWS
		[DllImport("libIxtevioC_x64.dll", CallingConvention = CallingConvention.Cdecl)]
		#elif SYSTEM_MACOS
		[DllImport("libIxtevioC_arm64.dylib", CallingConvention = CallingConvention.Cdecl)]
		#else
		[DllImport("libIxtevioC_arm64.so", CallingConvention = CallingConvention.Cdecl)]
		#endif
		private static extern void tsFUQuery_setMask(HandleRef self, uint mask);
		#if UNITY_64 || SYSTEM_WINDOWS
		[DllImport("libIxtevioC_x64.dll", CallingConvention = CallingConvention.Cdecl)]
		#elif SYSTEM_MACOS
		[DllImport("libIxtevioC_arm64.dylib", CallingConvention = CallingConvention.Cdecl)]
		#else
		[DllImport("libIxtevioC_arm64.so", CallingConvention = CallingConvention.Cdecl)]
		#endif
		private static extern uint tsFUQuery_getMask(HandleRef self);
		#if UNITY_64 || SYSTEM_WINDOWS
		[DllImport("libIxtevioC_x64.dll", CallingConvention = CallingConvention.Cdecl)]
		#elif SYSTEM_MACOS
		[DllImport("libIxtevioC_arm64.dylib", CallingConvention = CallingConvention.Cdecl)]
		#else
		[DllImport("libIxtevioC_arm64.so", CallingConvention = CallingConvention.Cdecl)]
		#endif
		private static extern uint tsFUQuery_getNumQueries(HandleRef self);
		#if UNITY_64 || SYSTEM_WINDOWS
		[DllImport("libIxtevioC_x64.dll", CallingConvention = CallingConvention.Cdecl)]
		#elif SYSTEM_MACOS
		[DllImport("libIxtevioC_arm64.dylib", CallingConvention = CallingConvention.Cdecl)]
		#else
		[DllImport("libIxtevioC_arm64.so", CallingConvention = CallingConvention.Cdecl)]
		#endif
		private static extern System.IntPtr tsFUQuery_getQuery_cu(HandleRef self, uint index);
		public FUQuery() { self = new HandleRef(this, tsFUQuery_new()); owner = true; }
		public FUQuery(Query[] queries, bool owner = false) {
			System.IntPtr[] _queries = new System.IntPtr[queries.Length];
			for(int i = 0; i < queries.Length; i++) _queries[i] = queries[i].getSelfPtr();
			self = new HandleRef(this, tsFUQuery_new_cAQb(_queries, (uint)queries.Length, owner)); this.owner = true;
		}
		public FUQuery(FUQuery ptr) { self = new HandleRef(this, tsFUQuery_copyPtr(ptr.getSelf())); owner = true; }
		public FUQuery(System.IntPtr ptr) { self = new HandleRef(this, ptr); owner = tsFUQuery_isOwnerPtr(self); }
		public FUQuery(Query ptr) { self = new HandleRef(this, tsFUQuery_castQueryPtr(ptr.getSelf())); }
		public Query toQuery() {
			return new Query(tsFUQuery_baseQueryPtr(self));
		}
		public void setMask(uint mask) {
			tsFUQuery_setMask(self, mask);
		}
		public uint getMask() {
			return tsFUQuery_getMask(self);
		}
		public uint getNumQueries() {
			return tsFUQuery_getNumQueries(self);
		}
		public Query getQuery(uint index) {
			return new Query(tsFUQuery_getQuery_cu(self, index));
		}
		public override string ToString() {
			return "Ixtevio.FUQuery: Valid: " + tsFUQuery_isValidPtr(self) + "; Owner: " + tsFUQuery_isOwnerPtr(self) + "; Const: " + tsFUQuery_isConstPtr(self) + "; Count: " + tsFUQuery_getCountPtr(self) + "; Internal: 0x" + tsFUQuery_getInternalPtr(self).ToString("x8") + "; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner;
		}
		public static implicit operator bool(FUQuery ptr) {
			return ptr != null && tsFUQuery_isValidPtr(ptr.getSelf());
		}
	}
}
