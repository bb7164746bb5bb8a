/*
 * Wraps a native D3D12 traversal object in a managed Traversal subclass, using the self handle and
 * owner flag inherited from the base class. Each public member forwards to a matching
 * tsD3D12Traversal_ import with self as the first argument. Constructors either create a native
 * object, ask the native side to copy another wrapper, adopt a raw pointer, or cast a generic
 * Traversal. toTraversal goes back the other way to a base wrapper.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixtevio
{

	////////////////////////////////////////////////////////////////////////////////
	//
	//	Ixtevio D3D12 Traversal class
	//
	////////////////////////////////////////////////////////////////////////////////

	public sealed class D3D12Traversal: Traversal
	{
		/// <summary>
		/// Each import passes the object as a HandleRef, which keeps this wrapper reachable until
		/// the native call returns.
		/// </summary>
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern IntPtr tsD3D12Traversal_new();
		
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsD3D12Traversal_delete(HandleRef self);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsD3D12Traversal_equalPtr(HandleRef self, HandleRef ptr);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern IntPtr tsD3D12Traversal_copyPtr(HandleRef self);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern IntPtr tsD3D12Traversal_clonePtr(HandleRef self);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsD3D12Traversal_clearPtr(HandleRef self);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsD3D12Traversal_destroyPtr(HandleRef self);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsD3D12Traversal_acquirePtr(HandleRef self);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsD3D12Traversal_unacquirePtr(HandleRef self);

		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsD3D12Traversal_isValidPtr(HandleRef self);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsD3D12Traversal_isOwnerPtr(HandleRef self);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsD3D12Traversal_isConstPtr(HandleRef self);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern uint tsD3D12Traversal_getCountPtr(HandleRef self);

		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern IntPtr tsD3D12Traversal_getInternalPtr(HandleRef self);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsD3D12Traversal_equalTraversalPtr(HandleRef self, HandleRef ptr);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern IntPtr tsD3D12Traversal_castTraversalPtr(HandleRef self);

		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern IntPtr tsD3D12Traversal_baseTraversalPtr(HandleRef self);

		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern IntPtr tsD3D12Traversal_getRootSignature(HandleRef self);

		public D3D12Traversal()
		{
			self = new HandleRef(this, tsD3D12Traversal_new());
			owner = true;
		}
		
		public D3D12Traversal(D3D12Traversal ptr)
		{
			// The native side makes the copy, so this wrapper owns a separate object. A null ptr
			// throws NullReferenceException before any native call.
			self = new HandleRef(this, tsD3D12Traversal_copyPtr(ptr.getSelf()));
			owner = true;
		}
		
		public D3D12Traversal(IntPtr ptr)
		{
			self = new HandleRef(this, ptr);
			// When adopting a pointer, ownership is read from the native object rather than
			// assumed.
			owner = tsD3D12Traversal_isOwnerPtr(self);
		}
		
		public D3D12Traversal(Traversal ptr)
		{
			self = new HandleRef(this, tsD3D12Traversal_castTraversalPtr(ptr.getSelf()));
		}

		public Traversal toTraversal()
		{
			// Wraps the native base-class pointer for this object in a new Traversal, the reverse
			// of the cast constructor.
			return new Traversal(tsD3D12Traversal_baseTraversalPtr(self));
		}

		public IntPtr getRootSignature()
		{
			return tsD3D12Traversal_getRootSignature(self);
		}
		
		public override string ToString()
		{
			// The x8 format gives at least eight hex digits, so 64-bit addresses print longer. The
			// first Owner value comes from native code and the last from the managed flag.
			return "Ixtevio.D3D12Traversal: Valid: " + tsD3D12Traversal_isValidPtr(self) + "; Owner: " + tsD3D12Traversal_isOwnerPtr(self) + "; Const: " + tsD3D12Traversal_isConstPtr(self) + "; Count: " + tsD3D12Traversal_getCountPtr(self) + "; Internal: 0x" + tsD3D12Traversal_getInternalPtr(self).ToString("x8") + "; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner;
		}
		
		public static implicit operator bool(D3D12Traversal ptr)
		{
			// && short-circuits, so a null reference gives false without a native call.
			return ptr != null && tsD3D12Traversal_isValidPtr(ptr.getSelf());
		}
	}
}
