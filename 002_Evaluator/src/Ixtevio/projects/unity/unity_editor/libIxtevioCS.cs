/*
 * Wraps two kinds of native shader objects from a C library in managed classes derived from
 * Shader. Every public method forwards to a P/Invoke entry point, passing the wrapper's HandleRef.
 * Each constructor obtains a native pointer by creating, copying, adopting or casting one. Most of
 * them also record in owner whether this wrapper holds that pointer. The Shader base supplies
 * self, owner, getSelf and getSelfPtr. FUShader combines an array of shaders into one native
 * object and exposes a mask and indexed access to the shaders it holds.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixtevio {
	/*
	 *  HIP shader
	 */
	public sealed class HIPShader : Shader {
		/// <summary>
		/// All entry points bind to the same library by name. Taking HandleRef instead of IntPtr
		/// keeps the managed wrapper reachable until the native call returns, so it cannot be
		/// collected mid-call.
		/// </summary>
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsHIPShader_new")]
		static extern IntPtr tsHIPShader_new();
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsHIPShader_delete")]
		static extern void tsHIPShader_delete(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsHIPShader_equalPtr")]
		static extern bool tsHIPShader_equalPtr(HandleRef self, HandleRef ptr);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsHIPShader_copyPtr")]
		static extern IntPtr tsHIPShader_copyPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsHIPShader_clonePtr")]
		static extern IntPtr tsHIPShader_clonePtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsHIPShader_clearPtr")]
		static extern void tsHIPShader_clearPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsHIPShader_destroyPtr")]
		static extern void tsHIPShader_destroyPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsHIPShader_acquirePtr")]
		static extern void tsHIPShader_acquirePtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsHIPShader_unacquirePtr")]
		static extern void tsHIPShader_unacquirePtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsHIPShader_isValidPtr")]
		static extern bool tsHIPShader_isValidPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsHIPShader_isOwnerPtr")]
		static extern bool tsHIPShader_isOwnerPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsHIPShader_isConstPtr")]
		static extern bool tsHIPShader_isConstPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsHIPShader_getCountPtr")]
		static extern uint tsHIPShader_getCountPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsHIPShader_getInternalPtr")]
		static extern IntPtr tsHIPShader_getInternalPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsHIPShader_equalShaderPtr")]
		static extern bool tsHIPShader_equalShaderPtr(HandleRef self, HandleRef ptr);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsHIPShader_castShaderPtr")]
		static extern IntPtr tsHIPShader_castShaderPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsHIPShader_baseShaderPtr")]
		static extern IntPtr tsHIPShader_baseShaderPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsHIPShader_getModule")]
		static extern IntPtr tsHIPShader_getModule(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsHIPShader_getFunction")]
		static extern IntPtr tsHIPShader_getFunction(HandleRef self);
		
		/// <summary>
		/// Creates a fresh native object, so this wrapper is marked as its owner.
		/// </summary>
		public HIPShader() { self = new HandleRef(this, tsHIPShader_new()); owner = true; }
		/// <summary>
		/// Copies through the native copy call on the other wrapper's handle, and marks the copy as
		/// owned by this wrapper.
		/// </summary>
		public HIPShader(HIPShader ptr) { self = new HandleRef(this, tsHIPShader_copyPtr(ptr.getSelf())); owner = true; }
		/// <summary>
		/// Adopts an existing raw pointer. Ownership is asked of the native object rather than
		/// assumed, so wrapping a borrowed pointer does not claim it.
		/// </summary>
		public HIPShader(IntPtr ptr) { self = new HandleRef(this, ptr); owner = tsHIPShader_isOwnerPtr(self); }
		/// <summary>
		/// Converts a base Shader through the native cast call. Unlike the other constructors, this
		/// one does not assign owner.
		/// </summary>
		public HIPShader(Shader ptr) { self = new HandleRef(this, tsHIPShader_castShaderPtr(ptr.getSelf())); }
		
		/// <summary>
		/// Returns a new managed Shader around the pointer from the native base call, not this
		/// object itself.
		/// </summary>
		public Shader toShader() { return new Shader(tsHIPShader_baseShaderPtr(self)); }
		
		/// <summary>
		/// Returns raw native pointers without wrapping them, so interpreting them is left to the
		/// caller.
		/// </summary>
		public IntPtr getModule() { return tsHIPShader_getModule(self); }
		public IntPtr getFunction() { return tsHIPShader_getFunction(self); }
		
		/// <summary>
		/// Fields from Valid to Internal are queried live from native code. Self and the last Owner
		/// come from managed state, so the two Owner values can be compared. The "x8" format pads
		/// to at least eight hex digits, so a handle of 0x1a2b prints as 0x00001a2b.
		/// </summary>
		public override string ToString() { return "Ixtevio.HIPShader: Valid: " + tsHIPShader_isValidPtr(self).ToString() + "; Owner: " + tsHIPShader_isOwnerPtr(self).ToString() + "; Const: " + tsHIPShader_isConstPtr(self).ToString() + "; Count: " + tsHIPShader_getCountPtr(self).ToString() + "; Internal: 0x" + tsHIPShader_getInternalPtr(self).ToString("x8") + "; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner.ToString(); }
		/// <summary>
		/// A null wrapper yields false before any native call is made. Otherwise validity comes
		/// from native code, which allows tests such as if (shader).
		/// </summary>
		public static implicit operator bool(HIPShader ptr) { return ptr != null && tsHIPShader_isValidPtr(ptr.getSelf()); }
	}
	
	/*
	 *  FU shader
	 */
	public sealed class FUShader : Shader {
		/// <summary>
		/// Same pattern as the HIP bindings. The added creator takes an array of shader pointers,
		/// its length and an ownership flag.
		/// </summary>
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsFUShader_new")]
		static extern IntPtr tsFUShader_new();
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsFUShader_new_cASb")]
		static extern IntPtr tsFUShader_new_cASb(IntPtr[] shaders, uint shaders_size, bool owner);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsFUShader_delete")]
		static extern void tsFUShader_delete(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsFUShader_equalPtr")]
		static extern bool tsFUShader_equalPtr(HandleRef self, HandleRef ptr);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsFUShader_copyPtr")]
		static extern IntPtr tsFUShader_copyPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsFUShader_clonePtr")]
		static extern IntPtr tsFUShader_clonePtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsFUShader_clearPtr")]
		static extern void tsFUShader_clearPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsFUShader_destroyPtr")]
		static extern void tsFUShader_destroyPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsFUShader_acquirePtr")]
		static extern void tsFUShader_acquirePtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsFUShader_unacquirePtr")]
		static extern void tsFUShader_unacquirePtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsFUShader_isValidPtr")]
		static extern bool tsFUShader_isValidPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsFUShader_isOwnerPtr")]
		static extern bool tsFUShader_isOwnerPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsFUShader_isConstPtr")]
		static extern bool tsFUShader_isConstPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsFUShader_getCountPtr")]
		static extern uint tsFUShader_getCountPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsFUShader_getInternalPtr")]
		static extern IntPtr tsFUShader_getInternalPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsFUShader_equalShaderPtr")]
		static extern bool tsFUShader_equalShaderPtr(HandleRef self, HandleRef ptr);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsFUShader_castShaderPtr")]
		static extern IntPtr tsFUShader_castShaderPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsFUShader_baseShaderPtr")]
		static extern IntPtr tsFUShader_baseShaderPtr(HandleRef self);
		/// <summary>
		/// The mask is a plain uint passed straight through to native code in both directions.
		/// </summary>
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsFUShader_setMask")]
		static extern void tsFUShader_setMask(HandleRef self, uint mask);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsFUShader_getMask")]
		static extern uint tsFUShader_getMask(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsFUShader_getNumShaders")]
		static extern uint tsFUShader_getNumShaders(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsFUShader_getShader_cu")]
		static extern IntPtr tsFUShader_getShader_cu(HandleRef self, uint index);
		
		public FUShader() { self = new HandleRef(this, tsFUShader_new()); owner = true; }
		/// <summary>
		/// Collects each shader's raw pointer in order and passes the array length as the count.
		/// For example, three shaders give a three-element pointer array and a size of 3, and an
		/// empty array gives size 0. A null array or a null element throws before any native call.
		/// The owner parameter goes to native code with the pointers, while this.owner marks the
		/// new combined object as owned by this wrapper. Because the parameter shares the field's
		/// name, the this qualifier is needed.
		/// </summary>
		public FUShader(Shader[] shaders, bool owner = false) { var shaders_ptr = new IntPtr[shaders.Length]; for(int i = 0; i < shaders.Length; i++) shaders_ptr[i] = shaders[i].getSelfPtr(); self = new HandleRef(this, tsFUShader_new_cASb(shaders_ptr, (uint)shaders.Length, owner)); this.owner = true; }
		public FUShader(FUShader ptr) { self = new HandleRef(this, tsFUShader_copyPtr(ptr.getSelf())); owner = true; }
		/// <summary>
		/// Adopts a raw pointer, taking ownership from the native object rather than assuming it,
		/// as in HIPShader.
		/// </summary>
		public FUShader(IntPtr ptr) { self = new HandleRef(this, ptr); owner = tsFUShader_isOwnerPtr(self); }
		/// <summary>
		/// Casts a base Shader through native code, and owner is not assigned here.
		/// </summary>
		public FUShader(Shader ptr) { self = new HandleRef(this, tsFUShader_castShaderPtr(ptr.getSelf())); }
		
		public Shader toShader() { return new Shader(tsFUShader_baseShaderPtr(self)); }
		
		public void setMask(uint mask) { tsFUShader_setMask(self, mask); }
		public uint getMask() { return tsFUShader_getMask(self); }
		/// <summary>
		/// Reports how many shaders the combined object holds, as counted by native code.
		/// </summary>
		public uint getNumShaders() { return tsFUShader_getNumShaders(self); }
		/// <summary>
		/// The index is passed to native code without a managed bounds check against getNumShaders.
		/// Each call returns a new Shader wrapper around the pointer returned for that index.
		/// </summary>
		public Shader getShader(uint index) { return new Shader(tsFUShader_getShader_cu(self, index)); }
		
		/// <summary>
		/// Same report layout as HIPShader: the first Owner is native state and the second is the
		/// managed field.
		/// </summary>
		public override string ToString() { return "Ixtevio.FUShader: Valid: " + tsFUShader_isValidPtr(self).ToString() + "; Owner: " + tsFUShader_isOwnerPtr(self).ToString() + "; Const: " + tsFUShader_isConstPtr(self).ToString() + "; Count: " + tsFUShader_getCountPtr(self).ToString() + "; Internal: 0x" + tsFUShader_getInternalPtr(self).ToString("x8") + "; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner.ToString(); }
		/// <summary>
		/// Null-safe validity test, identical in shape to the HIPShader operator.
		/// </summary>
		public static implicit operator bool(FUShader ptr) { return ptr != null && tsFUShader_isValidPtr(ptr.getSelf()); }
	}
}
