/*
 * Wraps a native shader object that is built from an array of Shader objects, gives index-based
 * access to them and stores a mask value, all through P/Invoke calls into the native library. Each
 * instance keeps a HandleRef to the native pointer. The constructors create a new native object,
 * copy one, adopt a raw pointer, or cast from a base Shader, and toShader converts back the other
 * way. Every accessor forwards the stored handle to the matching native entry point.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixtevio {
	public sealed class FUShader : Shader {
		/// <summary>
		/// Each native entry point takes the wrapper's HandleRef as self, which keeps the managed
		/// object reachable for the length of the call.
		/// </summary>
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsFUShader_new")] private static extern IntPtr tsFUShader_new();
		/// <summary>
		/// The shaders arrive as raw pointers with an explicit element count, because a plain
		/// IntPtr array carries no length to the native side.
		/// </summary>
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsFUShader_new_cASb")] private static extern IntPtr tsFUShader_new_cASb(IntPtr[] shaders, UInt32 shaders_size, bool owner);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsFUShader_delete")] private static extern void tsFUShader_delete(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsFUShader_equalPtr")] private static extern bool tsFUShader_equalPtr(HandleRef self, HandleRef ptr);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsFUShader_copyPtr")] private static extern IntPtr tsFUShader_copyPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsFUShader_clonePtr")] private static extern IntPtr tsFUShader_clonePtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsFUShader_clearPtr")] private static extern void tsFUShader_clearPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsFUShader_destroyPtr")] private static extern void tsFUShader_destroyPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsFUShader_acquirePtr")] private static extern void tsFUShader_acquirePtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsFUShader_unacquirePtr")] private static extern void tsFUShader_unacquirePtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsFUShader_isValidPtr")] private static extern bool tsFUShader_isValidPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsFUShader_isOwnerPtr")] private static extern bool tsFUShader_isOwnerPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsFUShader_isConstPtr")] private static extern bool tsFUShader_isConstPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsFUShader_getCountPtr")] private static extern UInt32 tsFUShader_getCountPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsFUShader_getInternalPtr")] private static extern IntPtr tsFUShader_getInternalPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsFUShader_equalShaderPtr")] private static extern bool tsFUShader_equalShaderPtr(HandleRef self, HandleRef ptr);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsFUShader_castShaderPtr")] private static extern IntPtr tsFUShader_castShaderPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsFUShader_baseShaderPtr")] private static extern IntPtr tsFUShader_baseShaderPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsFUShader_setMask")] private static extern void tsFUShader_setMask(HandleRef self, UInt32 mask);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsFUShader_getMask")] private static extern UInt32 tsFUShader_getMask(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsFUShader_getNumShaders")] private static extern UInt32 tsFUShader_getNumShaders(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsFUShader_getShader_cu")] private static extern IntPtr tsFUShader_getShader_cu(HandleRef self, UInt32 index);

		public FUShader() {
			self  = new HandleRef(this, tsFUShader_new());
			owner = true;
		}

		/// <summary>
		/// The owner argument goes only to the native constructor. The wrapper's own owner flag is
		/// set to true separately from it.
		/// </summary>
		public FUShader(Shader[] shaders, bool owner=false) {
			IntPtr[] _shaders = new IntPtr[shaders.Length];
			// Unwraps each Shader to its raw native pointer and keeps the same order. A null array
			// or a null element throws here, before any native call. An empty array passes a
			// zero-length buffer with size 0.
			for(int i = 0; i < shaders.Length; i++) _shaders[i] = shaders[i].getSelfPtr();
			self = new HandleRef(this, tsFUShader_new_cASb(_shaders, (UInt32)shaders.Length, owner));
			this.owner = true;
		}

		/// <summary>
		/// Copy constructor: asks the native side to copy the other wrapper's pointer, and this
		/// wrapper owns the result.
		/// </summary>
		public FUShader(FUShader ptr) {
			self = new HandleRef(this, tsFUShader_copyPtr(ptr.getSelf()));
			owner = true;
		}

		/// <summary>
		/// Adopts an existing native pointer. Ownership is read back from the native object rather
		/// than assumed.
		/// </summary>
		public FUShader(IntPtr ptr) {
			self = new HandleRef(this, ptr);
			owner = tsFUShader_isOwnerPtr(this.self);
		}

		public FUShader(Shader ptr) {
			// cast from Shader pointer
			self = new HandleRef(this, tsFUShader_castShaderPtr(ptr.getSelf()));
		}

		public Shader toShader() {
			// return base Shader pointer
			return new Shader(tsFUShader_baseShaderPtr(self));
		}

		public void setMask(UInt32 mask) {
			tsFUShader_setMask(self, mask);
		}

		public UInt32 getMask() {
			return tsFUShader_getMask(self);
		}

		public UInt32 getNumShaders() {
			return tsFUShader_getNumShaders(self);
		}

		/// <summary>
		/// The index goes straight through with no range check here, so use getNumShaders to stay
		/// within the valid count.
		/// </summary>
		public Shader getShader(UInt32 index) {
			return new Shader(tsFUShader_getShader_cu(self, index));
		}

		public override string ToString() {
			// Reports native state next to the managed flag. The first Owner value is the native
			// isOwnerPtr result and the last is this wrapper's own owner field. Pointers print in
			// hex with at least eight digits.
			return "Ixtevio.FUShader: Valid: " + tsFUShader_isValidPtr(self) + "; Owner: " + tsFUShader_isOwnerPtr(self) + "; Const: " + tsFUShader_isConstPtr(self) + "; Count: " + tsFUShader_getCountPtr(self) + "; Internal: 0x" + tsFUShader_getInternalPtr(self).ToString("x8") + "; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner;
		}

		/// <summary>
		/// Lets a wrapper be tested as a condition. A null reference gives false without calling
		/// native code; otherwise the native validity check decides.
		/// </summary>
		public static implicit operator bool (FUShader ptr) {
			return ptr != null && tsFUShader_isValidPtr(ptr.getSelf());
		}
	}
}
