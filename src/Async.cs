/*
 * Wraps a native async object behind a HandleRef, which keeps this wrapper alive for the length of
 * each native call. A wrapper built with new owns its object; one built from a pointer asks the
 * native side whether it owns it, and the finalizer deletes the native object only when owner is
 * set.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixtevio {
	
	////////////////////////////////////////////////////////////////////////////////
	//
	// tsAsync Interface
	//
	////////////////////////////////////////////////////////////////////////////////
	public class Async {
		protected HandleRef self;
		protected bool owner;
		
		[DllImport(Base.LIBRARY)] private static extern IntPtr tsAsync_new();
		[DllImport(Base.LIBRARY)] private static extern void tsAsync_delete(HandleRef self);
		[DllImport(Base.LIBRARY)] private static extern bool tsAsync_isValidPtr(HandleRef self);
		[DllImport(Base.LIBRARY)] private static extern bool tsAsync_isOwnerPtr(HandleRef self);
		
		public Async() {
			self = new HandleRef(this, tsAsync_new());
			owner = true;
		}
		public Async(IntPtr ptr) {
			self = new HandleRef(this, ptr);
			owner = tsAsync_isOwnerPtr(self);
		}
		~Async() {
			if(owner) tsAsync_delete(self);
		}
		
		public HandleRef getSelf() { return self; }
		public IntPtr getSelfPtr() { return self.Handle; }
		public bool isValidPtr() { return tsAsync_isValidPtr(self); }
		
		[DllImport(Base.LIBRARY)] private static extern bool tsAsync_init(HandleRef self, UInt32 num_threads);
		[DllImport(Base.LIBRARY)] private static extern UInt32 tsAsync_getNumTasks(HandleRef self);
		
		/// <summary>
		/// num_threads defaults to 0 and is passed on unchanged, so the native side decides what
		/// zero means; the bool is its success result.
		/// </summary>
		public bool init(UInt32 num_threads = 0) { return tsAsync_init(self, num_threads); }
		public UInt32 getNumTasks() { return tsAsync_getNumTasks(self); }
		
		/// <summary>
		/// The null test short-circuits, so if(async) never calls native code for a missing
		/// wrapper.
		/// </summary>
		public static implicit operator bool(Async ptr) { return ptr != null && tsAsync_isValidPtr(ptr.getSelf()); }
	}
}
