/*
 * Wraps a native compute object that binds a kernel, a traversal, indexed storage buffers and
 * indexed tracings, dispatches a grid and can bracket work with a query. Each setter hands over
 * only the argument's HandleRef, so a null argument throws NullReferenceException in C# before any
 * native call. Ownership and finalization follow the owner flag: new owns, the IntPtr constructor
 * asks the native side, and the finalizer deletes only when owned.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixtevio {
	
	////////////////////////////////////////////////////////////////////////////////
	//
	// tsCompute Interface
	//
	////////////////////////////////////////////////////////////////////////////////
	public class Compute {
		protected HandleRef self;
		protected bool owner;
		
		[DllImport(Base.LIBRARY)] private static extern IntPtr tsCompute_new();
		[DllImport(Base.LIBRARY)] private static extern void tsCompute_delete(HandleRef self);
		[DllImport(Base.LIBRARY)] private static extern bool tsCompute_isValidPtr(HandleRef self);
		[DllImport(Base.LIBRARY)] private static extern bool tsCompute_isOwnerPtr(HandleRef self);
		
		public Compute() {
			self = new HandleRef(this, tsCompute_new());
			owner = true;
		}
		public Compute(IntPtr ptr) {
			self = new HandleRef(this, ptr);
			owner = tsCompute_isOwnerPtr(self);
		}
		~Compute() {
			if(owner) tsCompute_delete(self);
		}
		
		public HandleRef getSelf() { return self; }
		public IntPtr getSelfPtr() { return self.Handle; }
		public bool isValidPtr() { return tsCompute_isValidPtr(self); }
		
		[DllImport(Base.LIBRARY)] private static extern void tsCompute_setKernel(HandleRef self, HandleRef kernel);
		[DllImport(Base.LIBRARY)] private static extern void tsCompute_setTraversal(HandleRef self, HandleRef traversal);
		[DllImport(Base.LIBRARY)] private static extern void tsCompute_setStorageBuffer(HandleRef self, UInt32 index, HandleRef buffer);
		[DllImport(Base.LIBRARY)] private static extern void tsCompute_setTracing(HandleRef self, UInt32 index, HandleRef tracing);
		[DllImport(Base.LIBRARY)] private static extern void tsCompute_dispatch(HandleRef self, UInt32 width, UInt32 height, UInt32 depth);
		[DllImport(Base.LIBRARY)] private static extern bool tsCompute_beginQuery(HandleRef self, HandleRef query);
		[DllImport(Base.LIBRARY)] private static extern void tsCompute_endQuery(HandleRef self, HandleRef query);
		
		public void setKernel(Kernel kernel) { tsCompute_setKernel(self, kernel.getSelf()); }
		public void setTraversal(Traversal traversal) { tsCompute_setTraversal(self, traversal.getSelf()); }
		/// <summary>
		/// The index and buffer go to the native side unchanged; this wrapper does no bounds check
		/// on the index.
		/// </summary>
		public void setStorageBuffer(UInt32 index, Buffer buffer) { tsCompute_setStorageBuffer(self, index, buffer.getSelf()); }
		public void setTracing(UInt32 index, Tracing tracing) { tsCompute_setTracing(self, index, tracing.getSelf()); }
		/// <summary>
		/// height and depth default to 1, so dispatch(64) sends a 64 x 1 x 1 grid and dispatch(8,
		/// 8) an 8 x 8 x 1 grid.
		/// </summary>
		public void dispatch(UInt32 width, UInt32 height = 1, UInt32 depth = 1) { tsCompute_dispatch(self, width, height, depth); }
		/// <summary>
		/// beginQuery returns the native bool result while endQuery returns nothing, so a failed
		/// begin is visible only through this value.
		/// </summary>
		public bool beginQuery(Query query) { return tsCompute_beginQuery(self, query.getSelf()); }
		public void endQuery(Query query) { tsCompute_endQuery(self, query.getSelf()); }
		
		public static implicit operator bool(Compute ptr) { return ptr != null && tsCompute_isValidPtr(ptr.getSelf()); }
	}
}
