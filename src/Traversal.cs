/*
 * Wraps a native traversal object that takes a shader, adds storages and tracings, reports their
 * counts, and whose create returns the native bool result. Ownership follows the owner flag: new
 * creates an owned object, the IntPtr constructor asks the native side, and the finalizer deletes
 * only when owned.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixtevio {
	
	////////////////////////////////////////////////////////////////////////////////
	//
	// tsTraversal Interface
	//
	////////////////////////////////////////////////////////////////////////////////
	public class Traversal {
		protected HandleRef self;
		protected bool owner;
		
		[DllImport(Base.LIBRARY)] private static extern IntPtr tsTraversal_new();
		[DllImport(Base.LIBRARY)] private static extern void tsTraversal_delete(HandleRef self);
		[DllImport(Base.LIBRARY)] private static extern bool tsTraversal_isValidPtr(HandleRef self);
		[DllImport(Base.LIBRARY)] private static extern bool tsTraversal_isOwnerPtr(HandleRef self);
		
		public Traversal() {
			self = new HandleRef(this, tsTraversal_new());
			owner = true;
		}
		public Traversal(IntPtr ptr) {
			self = new HandleRef(this, ptr);
			owner = tsTraversal_isOwnerPtr(self);
		}
		~Traversal() {
			if(owner) tsTraversal_delete(self);
		}
		
		public HandleRef getSelf() { return self; }
		public IntPtr getSelfPtr() { return self.Handle; }
		public bool isValidPtr() { return tsTraversal_isValidPtr(self); }
		
		[DllImport(Base.LIBRARY)] private static extern bool tsTraversal_create(HandleRef self);
		[DllImport(Base.LIBRARY)] private static extern void tsTraversal_setShader(HandleRef self, HandleRef shader, bool owner);
		[DllImport(Base.LIBRARY)] private static extern UInt32 tsTraversal_addStorage(HandleRef self);
		[DllImport(Base.LIBRARY)] private static extern UInt32 tsTraversal_getNumStorages(HandleRef self);
		[DllImport(Base.LIBRARY)] private static extern UInt32 tsTraversal_addTracing(HandleRef self);
		[DllImport(Base.LIBRARY)] private static extern UInt32 tsTraversal_getNumTracings(HandleRef self);
		
		public bool create() { return tsTraversal_create(self); }
		/// <summary>
		/// owner defaults to false and is passed to the native call beside the shader's handle; a
		/// null shader throws before any native call.
		/// </summary>
		public void setShader(Shader shader, bool owner = false) { tsTraversal_setShader(self, shader.getSelf(), owner); }
		/// <summary>
		/// Each add returns a UInt32 straight from the native side, and the matching getNum call
		/// reports the native count; neither value is tracked in this class.
		/// </summary>
		public UInt32 addStorage() { return tsTraversal_addStorage(self); }
		public UInt32 getNumStorages() { return tsTraversal_getNumStorages(self); }
		public UInt32 addTracing() { return tsTraversal_addTracing(self); }
		public UInt32 getNumTracings() { return tsTraversal_getNumTracings(self); }
		
		/// <summary>
		/// Checks for null before asking the native side, so a null reference converts to false.
		/// </summary>
		public static implicit operator bool(Traversal ptr) { return ptr != null && tsTraversal_isValidPtr(ptr.getSelf()); }
	}
}
