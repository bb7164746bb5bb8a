/*
 * Wraps a native compute object as a sealed Compute subclass whose methods forward to extern C
 * functions with self as the first argument. Besides construction, casting and printing, it hands
 * out an encoder as a raw IntPtr. It also flushes through one of two native entry points, chosen
 * by C# overload resolution, and syncs state through update. All four constructors set self, and
 * three of them also set owner.
 */
using System;
using System.Runtime.InteropServices;
namespace Ixtevio {
	public sealed class MTLCompute : Compute {
		/* C-functions wrappers
		*/
		#region

		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern IntPtr tsMTLCompute_new();

		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsMTLCompute_delete(HandleRef self);

		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsMTLCompute_equalPtr(HandleRef self, HandleRef ptr);

		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern IntPtr tsMTLCompute_copyPtr(HandleRef self);

		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern IntPtr tsMTLCompute_clonePtr(HandleRef self);

		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsMTLCompute_clearPtr(HandleRef self);

		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsMTLCompute_destroyPtr(HandleRef self);

		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsMTLCompute_acquirePtr(HandleRef self);

		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsMTLCompute_unacquirePtr(HandleRef self);

		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsMTLCompute_isValidPtr(HandleRef self);

		/// <summary>
		/// Read by the IntPtr constructor and printed as the first Owner in ToString, next to the
		/// managed owner flag printed last.
		/// </summary>
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsMTLCompute_isOwnerPtr(HandleRef self);

		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsMTLCompute_isConstPtr(HandleRef self);

		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern uint tsMTLCompute_getCountPtr(HandleRef self);

		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern IntPtr tsMTLCompute_getInternalPtr(HandleRef self);

		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsMTLCompute_equalComputePtr(HandleRef self, HandleRef ptr);

		/// <summary>
		/// The Compute constructor passes the base handle here and stores the returned pointer as
		/// self.
		/// </summary>
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern IntPtr tsMTLCompute_castComputePtr(HandleRef self);

		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern IntPtr tsMTLCompute_baseComputePtr(HandleRef self);

		/// <summary>
		/// getEncoder returns this pointer as a raw IntPtr, with no managed wrapper around it.
		/// </summary>
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern IntPtr tsMTLCompute_getEncoder(HandleRef self);

		/// <summary>
		/// Reached by flush(IntPtr, bool). Passing an IntPtr first selects this overload, as in
		/// flush(getEncoder(), true).
		/// </summary>
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsMTLCompute_flush_prb(HandleRef self,IntPtr encoder, bool enqueue);

		/// <summary>
		/// Reached by flush(bool, bool). flush() sends create=false and enqueue=false, while
		/// flush(true) sends create=true and enqueue=false.
		/// </summary>
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsMTLCompute_flush_bb(HandleRef self, bool create, bool enqueue);

		/// <summary>
		/// update passes only self and returns nothing.
		/// </summary>
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsMTLCompute_update(HandleRef self);
		#endregion


		/* Constructors and destructor
		*/
		#region

		/* Construct MTLCompute
		*/
		public MTLCompute() {
			self = new HandleRef(this, tsMTLCompute_new());
			// A native object created just above is owned by this wrapper.
			owner = true;
		}

		/* Copy constructor
		*/
		public MTLCompute(MTLCompute ptr) {
			// ptr must be non-null, because getSelf is called on it before the native copy is
			// made.
			self = new HandleRef(this, tsMTLCompute_copyPtr(ptr.getSelf()));
			owner = true;
		}

		/* Construct from C-pointer
		*/
		public MTLCompute(IntPtr ptr) {
			// The pointer is stored as given; nothing is created or copied natively here.
			self = new HandleRef(this,ptr);
			// The owner flag takes whatever the native side reports for this pointer.
			owner = tsMTLCompute_isOwnerPtr(self);
		}

		/* Implicit construct from Compute
		*/
		public MTLCompute(Compute ptr) { self = new HandleRef(this,tsMTLCompute_castComputePtr(ptr.getSelf())); }
		#endregion


		/* Casting
		*/
		#region

		/* Cast to Compute
		*/
		public Compute toCompute() { return new Compute(tsMTLCompute_baseComputePtr(self)); }
		#endregion


		/* Command functions
		*/
		#region

		/* Get encoder
		*/
		public IntPtr getEncoder() { return tsMTLCompute_getEncoder(self); }

		/* Flush with encoder
		*/
		public void flush(IntPtr encoder,bool enqueue = false) { tsMTLCompute_flush_prb(self, encoder,enqueue); }

		/* Flush (Overload)
		*/
		public void flush(bool create = false,bool enqueue = false) { tsMTLCompute_flush_bb(self, create,enqueue); }

		/* Sync state
		*/
		public void update() { tsMTLCompute_update(self); }
		#endregion


		/* Print
		*/
		public override string ToString() { return "Ixtevio.MTLCompute: Valid: " + tsMTLCompute_isValidPtr(self) + "; Owner: " + tsMTLCompute_isOwnerPtr(self) + "; Const: " + tsMTLCompute_isConstPtr(self) + "; Count: " + tsMTLCompute_getCountPtr(self) + "; Internal: 0x" + tsMTLCompute_getInternalPtr(self).ToString("x8") + "; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner; }

		/* Operators
		*/
		#region

		/* Validation
		*/
		public static implicit operator bool(MTLCompute ptr) { return ptr != null && tsMTLCompute_isValidPtr(ptr.getSelf()); }
		#endregion
	}
}
