/*
 * Wraps a native context object, which lives in the platform library, in a managed class that
 * holds its handle and an ownership flag. The constructors either create a native object, copy one
 * or adopt a raw pointer. Creating and copying mark the wrapper as owner, while adoption asks the
 * native side. The finalizer deletes the native object only for owners. Most other methods pass
 * the stored handle to the matching native function and return its result unchanged.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixtevio {
	public class Context {
		/// <summary>
		/// HandleRef pairs the native pointer with this wrapper, so the wrapper stays reachable
		/// until each native call that receives it returns.
		/// </summary>
		protected HandleRef self;
		/// <summary>
		/// Decides whether the finalizer calls tsContext_delete; every constructor sets it.
		/// </summary>
		protected bool owner = false;

		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static IntPtr tsContext_new();
		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static IntPtr tsContext_new_Pu(Platform platform, uint index);
		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static void tsContext_delete(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static bool tsContext_equalPtr(HandleRef self, HandleRef ptr);
		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static IntPtr tsContext_copyPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static IntPtr tsContext_clonePtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static void tsContext_clearPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static void tsContext_destroyPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static void tsContext_acquirePtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static void tsContext_unacquirePtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static bool tsContext_isValidPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static bool tsContext_isOwnerPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static bool tsContext_isConstPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static uint tsContext_getCountPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static IntPtr tsContext_getInternalPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static Platform tsContext_getPlatform(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static IntPtr tsContext_getPlatformName(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static uint tsContext_getIndex(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static bool tsContext_isCreated(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static bool tsContext_create(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static bool tsContext_flush(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")]
		extern static bool tsContext_finish(HandleRef self);

		public Context() {
			self = new HandleRef(this, tsContext_new());
			owner = true;
		}

		/// <summary>
		/// When no index is given, 0xffffffffu is passed to the native constructor unchanged.
		/// </summary>
		public Context(Platform platform, uint index = 0xffffffffu) {
			self = new HandleRef(this, tsContext_new_Pu(platform, index));
			owner = true;
		}

		/// <summary>
		/// Owns whatever pointer tsContext_copyPtr returns, so this wrapper's finalizer deletes it
		/// separately from ptr's object.
		/// </summary>
		public Context(Context ptr) {
			self = new HandleRef(this, tsContext_copyPtr(ptr.getSelf()));
			owner = true;
		}

		/// <summary>
		/// Ownership comes from the native isOwnerPtr query rather than being assumed, so borrowed
		/// pointers are not deleted here.
		/// </summary>
		public Context(IntPtr ptr) {
			self = new HandleRef(this, ptr);
			owner = tsContext_isOwnerPtr(self);
		}

		~Context() {
			if(owner) tsContext_delete(self);
		}

		public bool equalPtr(Context ptr) {
			return tsContext_equalPtr(self, ptr.getSelf());
		}

		/// <summary>
		/// The clone goes through the IntPtr constructor, so whether it is deleted depends on what
		/// the native side reports for the new pointer.
		/// </summary>
		public Context clonePtr() {
			return new Context(tsContext_clonePtr(self));
		}

		public void clearPtr() {
			tsContext_clearPtr(self);
		}

		public void destroyPtr() {
			tsContext_destroyPtr(self);
		}

		public void acquirePtr() {
			tsContext_acquirePtr(self);
		}

		public void unacquirePtr() {
			tsContext_unacquirePtr(self);
		}

		public bool isValidPtr() {
			return tsContext_isValidPtr(self);
		}

		public bool isOwnerPtr() {
			return tsContext_isOwnerPtr(self);
		}

		public bool isConstPtr() {
			return tsContext_isConstPtr(self);
		}

		public uint getCountPtr() {
			return tsContext_getCountPtr(self);
		}

		public IntPtr getInternalPtr() {
			return tsContext_getInternalPtr(self);
		}

		/// <summary>
		/// getSelf feeds other native calls, as in equalPtr and the copy constructor. getSelfPtr
		/// gives the bare pointer that FUCompute packs into arrays.
		/// </summary>
		public HandleRef getSelf() {
			return self;
		}

		public IntPtr getSelfPtr() {
			return self.Handle;
		}

		public Platform getPlatform() {
			return tsContext_getPlatform(self);
		}

		public String getPlatformName() {
			return Base.getCString(tsContext_getPlatformName(self));
		}

		public uint getIndex() {
			return tsContext_getIndex(self);
		}

		public bool isCreated() {
			return tsContext_isCreated(self);
		}

		public bool create() {
			return tsContext_create(self);
		}

		public bool flush() {
			return tsContext_flush(self);
		}

		public bool finish() {
			return tsContext_finish(self);
		}

		/// <summary>
		/// Both Owner fields are printed: the first comes from the native query and the last from
		/// the managed flag. Pointers are printed in hex with at least eight digits.
		/// </summary>
		public override String ToString() {
			return
			"Ixtevio.Context: " +
			"Valid: " + tsContext_isValidPtr(self).ToString() + "; " +
			"Owner: " + tsContext_isOwnerPtr(self).ToString() + "; " +
			"Const: " + tsContext_isConstPtr(self).ToString() + "; " +
			"Count: " + tsContext_getCountPtr(self).ToString() + "; " +
			"Internal: 0x" + tsContext_getInternalPtr(self).ToString("x8") + "; " +
			"Self: 0x" + self.Handle.ToString("x8") + "; " +
			"Owner: " + owner.ToString();
		}

		/// <summary>
		/// A null reference gives false before any native call; otherwise the native validity check
		/// decides.
		/// </summary>
		public static implicit operator bool(Context ptr) {
			return (ptr != null && tsContext_isValidPtr(ptr.getSelf()));
		}
	}
}
