/*
 * Exposes a native compute object as a sealed Compute subclass. Every public member forwards to an
 * extern C function and passes the HandleRef held in self as the first argument. The four
 * constructors fill self from one of four sources: a new native object, a native copy of another
 * wrapper, a raw pointer, or a native cast of a Compute. Only the first three also set owner, and
 * every later call relies on self having been set by one of them.
 */
using System;
using System.Runtime.InteropServices;
namespace Ixtevio {
	/// <summary>
	/// self, owner and getSelf are not declared here, so they come from Compute or an ancestor of
	/// it.
	/// </summary>
	public sealed class D3D12Compute : Compute {
		/* C-functions wrappers
		*/
		#region

		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern IntPtr tsD3D12Compute_new();

		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsD3D12Compute_delete(HandleRef self);

		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsD3D12Compute_equalPtr(HandleRef self, HandleRef ptr);

		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern IntPtr tsD3D12Compute_copyPtr(HandleRef self);

		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern IntPtr tsD3D12Compute_clonePtr(HandleRef self);

		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsD3D12Compute_clearPtr(HandleRef self);

		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsD3D12Compute_destroyPtr(HandleRef self);

		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsD3D12Compute_acquirePtr(HandleRef self);

		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsD3D12Compute_unacquirePtr(HandleRef self);

		/// <summary>
		/// Backs the Valid field in ToString and the implicit bool operator. That operator tests
		/// for a null reference first, so a null wrapper gives false without any native call.
		/// </summary>
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsD3D12Compute_isValidPtr(HandleRef self);

		/// <summary>
		/// Read by the IntPtr constructor and printed as the first Owner in ToString. The second
		/// Owner there is the managed flag, so the two values can disagree.
		/// </summary>
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsD3D12Compute_isOwnerPtr(HandleRef self);

		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsD3D12Compute_isConstPtr(HandleRef self);

		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern uint tsD3D12Compute_getCountPtr(HandleRef self);

		/// <summary>
		/// ToString formats this with x8, which pads to at least eight hex digits, so 0x1a2b prints
		/// as 00001a2b.
		/// </summary>
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern IntPtr tsD3D12Compute_getInternalPtr(HandleRef self);

		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsD3D12Compute_equalComputePtr(HandleRef self, HandleRef ptr);

		/// <summary>
		/// The Compute constructor sends the base object's handle in and keeps the returned pointer
		/// as self.
		/// </summary>
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern IntPtr tsD3D12Compute_castComputePtr(HandleRef self);

		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern IntPtr tsD3D12Compute_baseComputePtr(HandleRef self);

		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern IntPtr tsD3D12Compute_getCommand(HandleRef self);

		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsD3D12Compute_update(HandleRef self);
		#endregion


		/* Constructors and destructor
		*/
		#region

		/* Construct D3D12Compute
		*/
		public D3D12Compute() {
			// HandleRef ties the pointer to this wrapper, which keeps the wrapper reachable until
			// each native call that receives self returns.
			self = new HandleRef(this, tsD3D12Compute_new());
			owner = true;
		}

		/* Copy constructor
		*/
		public D3D12Compute(D3D12Compute ptr) {
			// getSelf is called on ptr before the native copy, so a null ptr throws at this point.
			self = new HandleRef(this, tsD3D12Compute_copyPtr(ptr.getSelf()));
			owner = true;
		}

		/* Construct from C-pointer
		*/
		public D3D12Compute(IntPtr ptr) {
			self = new HandleRef(this,ptr);
			// Ownership is asked of the native object rather than set to true, so the flag matches
			// what the native side reports for that pointer.
			owner = tsD3D12Compute_isOwnerPtr(self);
		}

		/* Implicit construct from Compute
		*/
		public D3D12Compute(Compute ptr) { self = new HandleRef(this,tsD3D12Compute_castComputePtr(ptr.getSelf())); }
		#endregion


		/* Casting
		*/
		#region

		/* Cast to Compute
		*/
		public Compute toCompute() { return new Compute(tsD3D12Compute_baseComputePtr(self)); }
		#endregion


		/* Command functions
		*/
		#region

		/* Get command
		*/
		public IntPtr getCommand() { return tsD3D12Compute_getCommand(self); }

		/* Sync state
		*/
		public void update() { tsD3D12Compute_update(self); }
		#endregion


		/* Print
		*/
		public override string ToString() { return "Ixtevio.D3D12Compute: Valid: " + tsD3D12Compute_isValidPtr(self) + "; Owner: " + tsD3D12Compute_isOwnerPtr(self) + "; Const: " + tsD3D12Compute_isConstPtr(self) + "; Count: " + tsD3D12Compute_getCountPtr(self) + "; Internal: 0x" + tsD3D12Compute_getInternalPtr(self).ToString("x8") + "; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner; }

		/* Operators
		*/
		#region

		/* Validation
		*/
		public static implicit operator bool(D3D12Compute ptr) { return ptr != null && tsD3D12Compute_isValidPtr(ptr.getSelf()); }
		#endregion
	}
}
