using System;
using System.Runtime.InteropServices;

namespace Ixtevio {

	/****************************************************************************\
	*
	* Shader
	*
	\****************************************************************************/

	/**
	 * Shader compiler
	 */
	public sealed class ShaderCompiler : Shader  {

		#region

		public enum Flags : uint {
			/** No flags */
			None = 0,
			/** Indirect calls on Metal platforms */
			MSLIndirect = 1 << 0,
		}

		// Constructors
		[DllImport("libIxtevioC_arm64d.dylib")] static extern IntPtr tsShaderCompiler_new();
		public ShaderCompiler() {
			self = new HandleRef(this, tsShaderCompiler_new());
			owner = true;
		}
		[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsShaderCompiler_delete(HandleRef self);

		public ShaderCompiler(ShaderCompiler ptr) { self = new HandleRef(this, tsShaderCompiler_copyPtr(ptr.getSelf())); owner = true; }
		public ShaderCompiler(IntPtr ptr) { self = new HandleRef(this, ptr); owner = tsShaderCompiler_isOwnerPtr(self); }
		public ShaderCompiler(Shader ptr) { self = new HandleRef(this, tsShaderCompiler_castShaderPtr(ptr.getSelf())); }

		// Basic functions
		[DllImport("libIxtevioC_arm64d.dylib")] static extern bool tsShaderCompiler_equalPtr(HandleRef self, HandleRef ptr);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern IntPtr tsShaderCompiler_copyPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern IntPtr tsShaderCompiler_clonePtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsShaderCompiler_clearPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsShaderCompiler_destroyPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsShaderCompiler_acquirePtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsShaderCompiler_unacquirePtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern bool tsShaderCompiler_isValidPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern bool tsShaderCompiler_isOwnerPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern bool tsShaderCompiler_isConstPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern UInt32 tsShaderCompiler_getCountPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern IntPtr tsShaderCompiler_getInternalPtr(HandleRef self);

		// Shader functions
		[DllImport("libIxtevioC_arm64d.dylib")] static extern bool tsShaderCompiler_equalShaderPtr(HandleRef self, HandleRef ptr);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern IntPtr tsShaderCompiler_castShaderPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern IntPtr tsShaderCompiler_baseShaderPtr(HandleRef self);

		// Get functions
		[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsShaderCompiler_setFlags(HandleRef self, ShaderCompiler.Flags flags);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern ShaderCompiler.Flags tsShaderCompiler_getFlags(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern bool tsShaderCompiler_getBinary(HandleRef self, HandleRef stream, Platform platform);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern IntPtr tsShaderCompiler_getSource(HandleRef self, Platform platform);

		#endregion

		#region

		/**
		 * @brief Function to return base shader
		 */
		public Shader toShader() {
			return new Shader(tsShaderCompiler_baseShaderPtr(self));
		}

		/**
		 * @brief Function to set shader compilation flags
		 */
		public void setFlags(ShaderCompiler.Flags flags) {
			tsShaderCompiler_setFlags(self, flags);
		}

		/**
		 * @brief Function to return shader compilation flags
		 */
		public ShaderCompiler.Flags getFlags() {
			return tsShaderCompiler_getFlags(self);
		}

		/**
		 * @brief Function to get compiled binary
		 */
		public bool getBinary(Stream stream, Platform platform = Platform.Unknown) {
			return tsShaderCompiler_getBinary(self, stream.getSelf(), platform);
		}

		/**
		 * @brief Function to return shader compilation result
		 */
		public string getSource(Platform platform = Platform.Unknown) {
			return getString(tsShaderCompiler_getSource(self, platform));
		}

		public override string ToString() {
			return "Ixtevio.ShaderCompiler: Valid: " + tsShaderCompiler_isValidPtr(self) + "; Owner: " + tsShaderCompiler_isOwnerPtr(self) + "; Const: " + tsShaderCompiler_isConstPtr(self) + "; Count: " + tsShaderCompiler_getCountPtr(self) + "; Internal: 0x" + tsShaderCompiler_getInternalPtr(self).ToString("x8") + "; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner;
		}
		public static implicit operator bool(ShaderCompiler ptr) { return ptr != null && tsShaderCompiler_isValidPtr(ptr.getSelf()); }

		#endregion
	};

	/****************************************************************************\
	*
	* Shader
	*
	\****************************************************************************/

	/**
	 * D3D12 shader binary
	 */
	public sealed class D3D12Shader : Shader {

		#region

		// Constructors
		[DllImport("libIxtevioC_arm64d.dylib")] static extern IntPtr tsD3D12Shader_new();
		public D3D12Shader() {
			self = new HandleRef(this, tsD3D12Shader_new());
			owner = true;
		}
		[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsD3D12Shader_delete(HandleRef self);

		public D3D12Shader(D3D12Shader ptr) { self = new HandleRef(this, tsD3D12Shader_copyPtr(ptr.getSelf())); owner = true; }
		public D3D12Shader(IntPtr ptr) { self = new HandleRef(this, ptr); owner = tsD3D12Shader_isOwnerPtr(self); }
		public D3D12Shader(Shader ptr) { self = new HandleRef(this, tsD3D12Shader_castShaderPtr(ptr.getSelf())); }

		// Basic functions
		[DllImport("libIxtevioC_arm64d.dylib")] static extern bool tsD3D12Shader_equalPtr(HandleRef self, HandleRef ptr);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern IntPtr tsD3D12Shader_copyPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern IntPtr tsD3D12Shader_clonePtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsD3D12Shader_clearPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsD3D12Shader_destroyPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsD3D12Shader_acquirePtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsD3D12Shader_unacquirePtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern bool tsD3D12Shader_isValidPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern bool tsD3D12Shader_isOwnerPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern bool tsD3D12Shader_isConstPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern UInt32 tsD3D12Shader_getCountPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern IntPtr tsD3D12Shader_getInternalPtr(HandleRef self);

		// Shader functions
		[DllImport("libIxtevioC_arm64d.dylib")] static extern bool tsD3D12Shader_equalShaderPtr(HandleRef self, HandleRef ptr);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern IntPtr tsD3D12Shader_castShaderPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern IntPtr tsD3D12Shader_baseShaderPtr(HandleRef self);

		// Get functions
		[DllImport("libIxtevioC_arm64d.dylib")] static extern IntPtr tsD3D12Shader_getShaderBlob(HandleRef self);

		#endregion

		#region

		/**
		 * @brief Function to return base shader
		 */
		public Shader toShader() {
			return new Shader(tsD3D12Shader_baseShaderPtr(self));
		}

		/**
		 * @brief Function to return shader binary
		 */
#if !MACOS
		public nint getShaderBlob() {
#else
		public IntPtr getShaderBlob() {
#endif
			return tsD3D12Shader_getShaderBlob(self);
		}

		public override string ToString() {
			return "Ixtevio.D3D12Shader: Valid: " + tsD3D12Shader_isValidPtr(self) + "; Owner: " + tsD3D12Shader_isOwnerPtr(self) + "; Const: " + tsD3D12Shader_isConstPtr(self) + "; Count: " + tsD3D12Shader_getCountPtr(self) + "; Internal: 0x" + tsD3D12Shader_getInternalPtr(self).ToString("x8") + "; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner;
		}
		public static implicit operator bool(D3D12Shader ptr) { return ptr != null && tsD3D12Shader_isValidPtr(ptr.getSelf()); }

		#endregion
	};

	/****************************************************************************\
	*
	* Shader
	*
	\****************************************************************************/

	/**
	 * D3D11 shader binary
	 */
	public sealed class D3D11Shader : Shader {

		#region

		// Constructors
		[DllImport("libIxtevioC_arm64d.dylib")] static extern IntPtr tsD3D11Shader_new();
		public D3D11Shader() {
			self = new HandleRef(this, tsD3D11Shader_new());
			owner = true;
		}
		[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsD3D11Shader_delete(HandleRef self);

		public D3D11Shader(D3D11Shader ptr) { self = new HandleRef(this, tsD3D11Shader_copyPtr(ptr.getSelf())); owner = true; }
		public D3D11Shader(IntPtr ptr) { self = new HandleRef(this, ptr); owner = tsD3D11Shader_isOwnerPtr(self); }
		public D3D11Shader(Shader ptr) { self = new HandleRef(this, tsD3D11Shader_castShaderPtr(ptr.getSelf())); }

		// Basic functions
		[DllImport("libIxtevioC_arm64d.dylib")] static extern bool tsD3D11Shader_equalPtr(HandleRef self, HandleRef ptr);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern IntPtr tsD3D11Shader_copyPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern IntPtr tsD3D11Shader_clonePtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsD3D11Shader_clearPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsD3D11Shader_destroyPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsD3D11Shader_acquirePtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsD3D11Shader_unacquirePtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern bool tsD3D11Shader_isValidPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern bool tsD3D11Shader_isOwnerPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern bool tsD3D11Shader_isConstPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern UInt32 tsD3D11Shader_getCountPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern IntPtr tsD3D11Shader_getInternalPtr(HandleRef self);

		// Shader functions
		[DllImport("libIxtevioC_arm64d.dylib")] static extern bool tsD3D11Shader_equalShaderPtr(HandleRef self, HandleRef ptr);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern IntPtr tsD3D11Shader_castShaderPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern IntPtr tsD3D11Shader_baseShaderPtr(HandleRef self);

		// Get functions
		[DllImport("libIxtevioC_arm64d.dylib")] static extern nint tsD3D11Shader_getD3D11Shader(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern nint tsD3D11Shader_getShaderBlob(HandleRef self);

		#endregion

		#region

		/**
		 * @brief Function to return base shader
		 */
		public Shader toShader() {
			return new Shader(tsD3D11Shader_baseShaderPtr(self));
		}

		/**
		 * @brief Function to return D3D11 shader
		 */
#if !MACOS
		public nint getD3D11Shader() {
#else
		public IntPtr getD3D11Shader() {
#endif
			return tsD3D11Shader_getD3D11Shader(self);
		}

		/**
		 * @brief Function to return shader binary
		 */
#if !MACOS
		public nint getShaderBlob() {
#else
		public IntPtr getShaderBlob() {
#endif
			return tsD3D11Shader_getShaderBlob(self);
		}

		public override string ToString() {
			return "Ixtevio.D3D11Shader: Valid: " + tsD3D11Shader_isValidPtr(self) + "; Owner: " + tsD3D11Shader_isOwnerPtr(self) + "; Const: " + tsD3D11Shader_isConstPtr(self) + "; Count: " + tsD3D11Shader_getCountPtr(self) + "; Internal: 0x" + tsD3D11Shader_getInternalPtr(self).ToString("x8") + "; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner;
		}
		public static implicit operator bool(D3D11Shader ptr) { return ptr != null && tsD3D11Shader_isValidPtr(ptr.getSelf()); }

		#endregion
	};

	/****************************************************************************\
	*
	* Shader
	*
	\****************************************************************************/

	/**
	 * Metal shader binary
	 */
	public sealed class MTLShader : Shader {

		#region

		// Constructors
		[DllImport("libIxtevioC_arm64d.dylib")] static extern IntPtr tsMTLShader_new();
		public MTLShader() {
			self = new HandleRef(this, tsMTLShader_new());
			owner = true;
		}
		[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsMTLShader_delete(HandleRef self);

		public MTLShader(MTLShader ptr) { self = new HandleRef(this, tsMTLShader_copyPtr(ptr.getSelf())); owner = true; }
		public MTLShader(IntPtr ptr) { self = new HandleRef(this, ptr); owner = tsMTLShader_isOwnerPtr(self); }
		public MTLShader(Shader ptr) { self = new HandleRef(this, tsMTLShader_castShaderPtr(ptr.getSelf())); }

		// Basic functions
		[DllImport("libIxtevioC_arm64d.dylib")] static extern bool tsMTLShader_equalPtr(HandleRef self, HandleRef ptr);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern IntPtr tsMTLShader_copyPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern IntPtr tsMTLShader_clonePtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsMTLShader_clearPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsMTLShader_destroyPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsMTLShader_acquirePtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsMTLShader_unacquirePtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern bool tsMTLShader_isValidPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern bool tsMTLShader_isOwnerPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern bool tsMTLShader_isConstPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern UInt32 tsMTLShader_getCountPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern IntPtr tsMTLShader_getInternalPtr(HandleRef self);

		// Shader functions
		[DllImport("libIxtevioC_arm64d.dylib")] static extern bool tsMTLShader_equalShaderPtr(HandleRef self, HandleRef ptr);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern IntPtr tsMTLShader_castShaderPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern IntPtr tsMTLShader_baseShaderPtr(HandleRef self);

		// Get functions
		[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsMTLShader_setIndirect(HandleRef self, bool enabled);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern bool tsMTLShader_isIndirect(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern nint tsMTLShader_getLibrary(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern nint tsMTLShader_getFunction(HandleRef self);

		#endregion

		#region

		/**
		 * @brief Function to return base shader
		 */
		public Shader toShader() {
			return new Shader(tsMTLShader_baseShaderPtr(self));
		}

		/**
		 * @brief Function to set shader indirect mode
		 */
		public void setIndirect(bool enabled) {
			tsMTLShader_setIndirect(self, enabled);
		}

		/**
		 * @brief Function to check if shader is indirect
		 */
		public bool isIndirect() {
			return tsMTLShader_isIndirect(self);
		}

		/**
		 * @brief Function to return shader library
		 */
#if !MACOS
		public nint getLibrary() {
#else
		public IntPtr getLibrary() {
#endif
			return tsMTLShader_getLibrary(self);
		}

		/**
		 * @brief Function to return shader function
		 */
#if !MACOS
		public nint getFunction() {
#else
		public IntPtr getFunction() {
#endif
			return tsMTLShader_getFunction(self);
		}

		public override string ToString() {
			return "Ixtevio.MTLShader: Valid: " + tsMTLShader_isValidPtr(self) + "; Owner: " + tsMTLShader_isOwnerPtr(self) + "; Const: " + tsMTLShader_isConstPtr(self) + "; Count: " + tsMTLShader_getCountPtr(self) + "; Internal: 0x" + tsMTLShader_getInternalPtr(self).ToString("x8") + "; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner;
		}
		public static implicit operator bool(MTLShader ptr) { return ptr != null && tsMTLShader_isValidPtr(ptr.getSelf()); }

		#endregion
	};

};
