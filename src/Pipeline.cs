using System;
using System.Runtime.InteropServices;

namespace Ixtevio {
	
	////////////////////////////////////////////////////////////////////////////////
	//
	// tsPipeline Interface
	//
	////////////////////////////////////////////////////////////////////////////////
	public class Pipeline {
		protected HandleRef self;
		protected bool owner;
		
		public enum BlendOp : UInt32 {
			Add = 0,
			Sub,
			NumBlendOps,
		};
		
		public enum BlendFunc : UInt32 {
			None = 0,
			Zero,
			One,
			SrcAlpha,
			InvSrcAlpha,
			NumBlendFuncs,
		};
		
		public enum DepthMask : UInt32 {
			None = 0,
			Write,
			NumDepthMasks,
		};
		
		public enum DepthFunc : UInt32 {
			None = 0,
			Less,
			Equal,
			Greater,
			Always,
			NumDepthFuncs,
		};
		
		[DllImport(Base.LIBRARY)] private static extern IntPtr tsPipeline_new();
		[DllImport(Base.LIBRARY)] private static extern void tsPipeline_delete(HandleRef self);
		[DllImport(Base.LIBRARY)] private static extern bool tsPipeline_isValidPtr(HandleRef self);
		[DllImport(Base.LIBRARY)] private static extern bool tsPipeline_isOwnerPtr(HandleRef self);
		
		public Pipeline() {
			self = new HandleRef(this, tsPipeline_new());
			owner = true;
		}
		public Pipeline(IntPtr ptr) {
			self = new HandleRef(this, ptr);
			owner = tsPipeline_isOwnerPtr(self);
		}
		~Pipeline() {
			if(owner) tsPipeline_delete(self);
		}
		
		public HandleRef getSelf() { return self; }
		public IntPtr getSelfPtr() { return self.Handle; }
		public bool isValidPtr() { return tsPipeline_isValidPtr(self); }
		
		public static implicit operator bool(Pipeline ptr) { return ptr != null && tsPipeline_isValidPtr(ptr.getSelf()); }
	}
}
