/*
 * Wraps a native traversal that holds a list of other traversals, along with a mask value, in a
 * managed Traversal subclass. Each member forwards to a tsFUTraversal_ import with the inherited
 * self handle. The array constructor flattens the managed wrappers into raw pointers, and the
 * native side builds the list from those pointers. getNumTraversals and getTraversal then read the
 * list back as Traversal wrappers. Other constructors create an empty native object, copy one,
 * adopt a raw pointer, or cast from a generic Traversal.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixtevio
{

	////////////////////////////////////////////////////////////////////////////////
	//
	//	Ixtevio FUTraversal class
	//
	////////////////////////////////////////////////////////////////////////////////

	public sealed class FUTraversal: Traversal
	{
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern IntPtr tsFUTraversal_new();
		
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern IntPtr tsFUTraversal_new_cATb(IntPtr[] traversals, uint traversals_size, bool owner);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsFUTraversal_delete(HandleRef self);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsFUTraversal_equalPtr(HandleRef self, HandleRef ptr);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern IntPtr tsFUTraversal_copyPtr(HandleRef self);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern IntPtr tsFUTraversal_clonePtr(HandleRef self);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsFUTraversal_clearPtr(HandleRef self);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsFUTraversal_destroyPtr(HandleRef self);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsFUTraversal_acquirePtr(HandleRef self);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsFUTraversal_unacquirePtr(HandleRef self);

		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsFUTraversal_isValidPtr(HandleRef self);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsFUTraversal_isOwnerPtr(HandleRef self);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsFUTraversal_isConstPtr(HandleRef self);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern uint tsFUTraversal_getCountPtr(HandleRef self);

		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern IntPtr tsFUTraversal_getInternalPtr(HandleRef self);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsFUTraversal_equalTraversalPtr(HandleRef self, HandleRef ptr);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern IntPtr tsFUTraversal_castTraversalPtr(HandleRef self);

		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern IntPtr tsFUTraversal_baseTraversalPtr(HandleRef self);

		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsFUTraversal_setMask(HandleRef self, uint mask);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern uint tsFUTraversal_getMask(HandleRef self);

		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern uint tsFUTraversal_getNumTraversals(HandleRef self);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern IntPtr tsFUTraversal_getTraversal_cu(HandleRef self, uint index);

		public FUTraversal()
		{
			self = new HandleRef(this, tsFUTraversal_new());
			owner = true;
		}
		
		/// <summary>
		/// The owner parameter is only forwarded to native code and controls how the native list
		/// treats the traversals it is given. It is separate from this wrapper's own owner field.
		/// </summary>
		public FUTraversal(Traversal[] traversals, bool owner = false)
		{
			// A null array throws NullReferenceException here, and a null element throws in the
			// loop. An empty array passes a zero-length buffer with size 0.
			IntPtr[] _traversals = new IntPtr[traversals.Length];
			for(int i = 0; i < traversals.Length; i++)
			{
				// Only the raw handles cross the boundary, so the caller's wrappers must stay
				// alive for as long as the native list needs them.
				_traversals[i] = traversals[i].getSelfPtr();
			}
			
			// The element count is passed explicitly because the native side receives a bare
			// pointer array with no length.
			self = new HandleRef(this, tsFUTraversal_new_cATb(_traversals, (uint)traversals.Length, owner));
			// this.owner is needed because the parameter named owner hides the field; this wrapper
			// always owns the newly built object.
			this.owner = true;
		}
		
		public FUTraversal(FUTraversal ptr)
		{
			self = new HandleRef(this, tsFUTraversal_copyPtr(ptr.getSelf()));
			owner = true;
		}
		
		public FUTraversal(IntPtr ptr)
		{
			self = new HandleRef(this, ptr);
			// Ownership is whatever the native object reports for the adopted pointer.
			owner = tsFUTraversal_isOwnerPtr(self);
		}
		
		public FUTraversal(Traversal ptr)
		{
			// The native cast converts ptr's base-class handle into an FUTraversal handle.
			self = new HandleRef(this, tsFUTraversal_castTraversalPtr(ptr.getSelf()));
		}

		public Traversal toTraversal()
		{
			return new Traversal(tsFUTraversal_baseTraversalPtr(self));
		}

		public void setMask(uint mask)
		{
			tsFUTraversal_setMask(self, mask);
		}
		
		public uint getMask()
		{
			return tsFUTraversal_getMask(self);
		}

		public uint getNumTraversals()
		{
			return tsFUTraversal_getNumTraversals(self);
		}
		
		public Traversal getTraversal(uint index)
		{
			// index is passed straight to native code with no managed range check against
			// getNumTraversals. Each call returns a new wrapper around the pointer that native
			// code returns.
			return new Traversal(tsFUTraversal_getTraversal_cu(self, index));
		}
		
		public override string ToString()
		{
			return "Ixtevio.FUTraversal: Valid: " + tsFUTraversal_isValidPtr(self) + "; Owner: " + tsFUTraversal_isOwnerPtr(self) + "; Const: " + tsFUTraversal_isConstPtr(self) + "; Count: " + tsFUTraversal_getCountPtr(self) + "; Internal: 0x" + tsFUTraversal_getInternalPtr(self).ToString("x8") + "; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner;
		}
		
		public static implicit operator bool(FUTraversal ptr)
		{
			// && short-circuits, so a null reference gives false without a native call.
			return ptr != null && tsFUTraversal_isValidPtr(ptr.getSelf());
		}
	}
}
