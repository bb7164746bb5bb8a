/*
 * Wraps a native graphics pipeline that holds a shader, a color format, blend state and depth
 * state, and whose create returns the native bool result. Each getter reads its value back from
 * the native object; this class keeps no copy in fields. Ownership follows the owner flag: new
 * owns, the IntPtr constructor asks the native side, and the finalizer deletes only when owned.
 */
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
		
		/// <summary>
		/// Numbered from None = 0 to InvSrcAlpha = 4 with NumBlendFuncs = 5 as the count; the same
		/// scheme gives BlendOp a count of 2, DepthMask 2 and DepthFunc 5.
		/// </summary>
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
		
		[DllImport(Base.LIBRARY)] private static extern bool tsPipeline_create(HandleRef self);
		[DllImport(Base.LIBRARY)] private static extern void tsPipeline_setShader(HandleRef self, HandleRef shader, bool owner);
		[DllImport(Base.LIBRARY)] private static extern IntPtr tsPipeline_getVertexShader(HandleRef self);
		[DllImport(Base.LIBRARY)] private static extern void tsPipeline_setColorFormat(HandleRef self, Format format);
		[DllImport(Base.LIBRARY)] private static extern Format tsPipeline_getColorFormat(HandleRef self);
		[DllImport(Base.LIBRARY)] private static extern void tsPipeline_setBlend(HandleRef self, BlendOp op, BlendFunc src, BlendFunc dest);
		[DllImport(Base.LIBRARY)] private static extern BlendOp tsPipeline_getBlendOp(HandleRef self);
		[DllImport(Base.LIBRARY)] private static extern BlendFunc tsPipeline_getBlendSrcFunc(HandleRef self);
		[DllImport(Base.LIBRARY)] private static extern BlendFunc tsPipeline_getBlendDestFunc(HandleRef self);
		[DllImport(Base.LIBRARY)] private static extern void tsPipeline_setDepthFunc(HandleRef self, DepthFunc func);
		[DllImport(Base.LIBRARY)] private static extern DepthFunc tsPipeline_getDepthFunc(HandleRef self);
		[DllImport(Base.LIBRARY)] private static extern void tsPipeline_setDepthMask(HandleRef self, DepthMask mask);
		[DllImport(Base.LIBRARY)] private static extern DepthMask tsPipeline_getDepthMask(HandleRef self);
		
		public bool create() { return tsPipeline_create(self); }
		/// <summary>
		/// owner defaults to false and goes to the native call beside the shader's handle; this
		/// class stores no reference to the Shader object itself, and a null shader throws before
		/// the call.
		/// </summary>
		public void setShader(Shader shader, bool owner = false) { tsPipeline_setShader(self, shader.getSelf(), owner); }
		/// <summary>
		/// Builds a new Shader around the returned pointer on every call, so two calls give two
		/// distinct wrapper objects; whether each owns the pointer is decided by the Shader
		/// constructor.
		/// </summary>
		public Shader getVertexShader() { return new Shader(tsPipeline_getVertexShader(self)); }
		public void setColorFormat(Format format) { tsPipeline_setColorFormat(self, format); }
		public Format getColorFormat() { return tsPipeline_getColorFormat(self); }
		/// <summary>
		/// The operation and both factors are set in one call and read back separately through the
		/// three getters below.
		/// </summary>
		public void setBlend(BlendOp op, BlendFunc src, BlendFunc dest) { tsPipeline_setBlend(self, op, src, dest); }
		public BlendOp getBlendOp() { return tsPipeline_getBlendOp(self); }
		public BlendFunc getBlendSrcFunc() { return tsPipeline_getBlendSrcFunc(self); }
		public BlendFunc getBlendDestFunc() { return tsPipeline_getBlendDestFunc(self); }
		public void setDepthFunc(DepthFunc func) { tsPipeline_setDepthFunc(self, func); }
		public DepthFunc getDepthFunc() { return tsPipeline_getDepthFunc(self); }
		public void setDepthMask(DepthMask mask) { tsPipeline_setDepthMask(self, mask); }
		public DepthMask getDepthMask() { return tsPipeline_getDepthMask(self); }
		
		/// <summary>
		/// The null check runs first, so a null Pipeline converts to false without a native call.
		/// </summary>
		public static implicit operator bool(Pipeline ptr) { return ptr != null && tsPipeline_isValidPtr(ptr.getSelf()); }
	}
}
