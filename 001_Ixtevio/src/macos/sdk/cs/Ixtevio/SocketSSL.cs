/*
 * Wraps a native SSL socket in a subclass of Socket that follows the same pattern: constructors
 * set the inherited self and owner, and each method passes self to one tsSocketSSL_ export. The
 * base is built through Socket's protected constructor, so no plain native socket is made before
 * this class assigns self. toSocket and the Socket-taking constructor move between the two
 * wrappers by asking the native side for the matching pointer.
 */
#pragma warning disable 0169, 0649

using System;
using System.Runtime.InteropServices;

namespace Ixtevio {

/******************************************************************************\
*
* SocketSSL
*
\******************************************************************************/

public sealed class SocketSSL : Socket {

	/******************************************************************************\
	*
	* Constructor / Destructor
	*
	\******************************************************************************/
	
	[DllImport("libIxtevioC_arm64.dylib")]
	extern static IntPtr tsSocketSSL_new();
	/// <summary>
	/// Creates and owns a new native SSL object; the base constructor used here creates nothing
	/// first.
	/// </summary>
	public SocketSSL() : base(true) {
		self = new HandleRef(this, tsSocketSSL_new());
		owner = true;
	}

	[DllImport("libIxtevioC_arm64.dylib")]
	extern static IntPtr tsSocketSSL_copyPtr(HandleRef self);
	public SocketSSL(SocketSSL ptr) : base(true) {
		self = new HandleRef(this, tsSocketSSL_copyPtr(ptr.getSelf()));
		owner = true;
	}

	[DllImport("libIxtevioC_arm64.dylib")]
	extern static bool tsSocketSSL_isOwnerPtr(HandleRef self);
	/// <summary>
	/// Ownership of a wrapped pointer comes from tsSocketSSL_isOwnerPtr, not from the caller.
	/// </summary>
	public SocketSSL(IntPtr ptr) : base(false) {
		self = new HandleRef(this, ptr);
		owner = tsSocketSSL_isOwnerPtr(self);
	}

	[DllImport("libIxtevioC_arm64.dylib")]
	extern static IntPtr tsSocketSSL_castSocketPtr(HandleRef self);
	/// <summary>
	/// Wraps the pointer that tsSocketSSL_castSocketPtr returns for a plain Socket's handle; owner
	/// is not assigned here, so it keeps whatever the constructor chain set.
	/// </summary>
	public SocketSSL(Socket ptr) : base(false) {
		self = new HandleRef(this, tsSocketSSL_castSocketPtr(ptr.getSelf()));
	}

	/******************************************************************************\
	*
	* Functions
	*
	\******************************************************************************/
	
	[DllImport("libIxtevioC_arm64.dylib")]
	extern static IntPtr tsSocketSSL_baseSocketPtr(HandleRef self);
	/// <summary>
	/// Returns a new Socket over the base pointer; through Socket(IntPtr) its ownership is read
	/// from the native side, and this wrapper is left as it was.
	/// </summary>
	public Socket toSocket() {
		return new Socket(tsSocketSSL_baseSocketPtr(self));
	}

	[DllImport("libIxtevioC_arm64.dylib")]
	extern static bool tsSocketSSL_handshake(HandleRef self, string name);
	/// <summary>
	/// name defaults to an empty string and is passed unchanged.
	/// </summary>
	public bool handshake(string name = "") {
		return tsSocketSSL_handshake(self, name);
	}

	[DllImport("libIxtevioC_arm64.dylib")]
	extern static bool tsSocketSSL_accept_SS(HandleRef self, HandleRef socket);
	/// <summary>
	/// At compile time a SocketSSL argument selects this overload and a plain Socket selects
	/// accept(Socket) below. Through a Socket-typed reference neither runs; Socket.accept is called
	/// instead, because it is not virtual.
	/// </summary>
	public bool accept(SocketSSL socket) {
		return tsSocketSSL_accept_SS(self, socket.getSelf());
	}

	[DllImport("libIxtevioC_arm64.dylib")]
	extern static bool tsSocketSSL_accept_S(HandleRef self, HandleRef socket);
	public bool accept(Socket socket) {
		return tsSocketSSL_accept_S(self, socket.getSelf());
	}

	[DllImport("libIxtevioC_arm64.dylib")]
	extern static bool tsSocketSSL_load_St(HandleRef self, HandleRef stream);
	/// <summary>
	/// Three overloads pass a Stream handle, a string or a library String handle, and each returns
	/// the native success flag. The handle-taking overloads need a non-null argument, because
	/// getSelf is called on it.
	/// </summary>
	public bool load(Stream stream) {
		return tsSocketSSL_load_St(self, stream.getSelf());
	}

	[DllImport("libIxtevioC_arm64.dylib")]
	extern static bool tsSocketSSL_load_s(HandleRef self, string name);
	public bool load(string name) {
		return tsSocketSSL_load_s(self, name);
	}

	[DllImport("libIxtevioC_arm64.dylib")]
	extern static bool tsSocketSSL_load_cS(HandleRef self, HandleRef name);
	public bool load(String name) {
		return tsSocketSSL_load_cS(self, name.getSelf());
	}

	[DllImport("libIxtevioC_arm64.dylib")]
	extern static bool tsSocketSSL_isConnected(HandleRef self);
	public bool isConnected() {
		return tsSocketSSL_isConnected(self);
	}

	/******************************************************************************\
	*
	* Object
	*
	\******************************************************************************/
	
	[DllImport("libIxtevioC_arm64.dylib")]
	extern static void tsSocketSSL_delete(HandleRef self);
	
	[DllImport("libIxtevioC_arm64.dylib")]
	extern static bool tsSocketSSL_equalPtr(HandleRef self, HandleRef ptr);
	
	[DllImport("libIxtevioC_arm64.dylib")]
	extern static IntPtr tsSocketSSL_clonePtr(HandleRef self);
	
	[DllImport("libIxtevioC_arm64.dylib")]
	extern static void tsSocketSSL_clearPtr(HandleRef self);
	
	[DllImport("libIxtevioC_arm64.dylib")]
	extern static void tsSocketSSL_destroyPtr(HandleRef self);
	
	[DllImport("libIxtevioC_arm64.dylib")]
	extern static void tsSocketSSL_acquirePtr(HandleRef self);
	
	[DllImport("libIxtevioC_arm64.dylib")]
	extern static void tsSocketSSL_unacquirePtr(HandleRef self);
	
	[DllImport("libIxtevioC_arm64.dylib")]
	extern static bool tsSocketSSL_isValidPtr(HandleRef self);
	
	[DllImport("libIxtevioC_arm64.dylib")]
	extern static bool tsSocketSSL_isConstPtr(HandleRef self);
	
	[DllImport("libIxtevioC_arm64.dylib")]
	extern static uint tsSocketSSL_getCountPtr(HandleRef self);
	
	[DllImport("libIxtevioC_arm64.dylib")]
	extern static IntPtr tsSocketSSL_getInternalPtr(HandleRef self);
	
	[DllImport("libIxtevioC_arm64.dylib")]
	extern static bool tsSocketSSL_equalSocketPtr(HandleRef self, HandleRef ptr);
	
	/// <summary>
	/// Gives the same report as Socket.ToString, but through the tsSocketSSL_ exports, showing both
	/// native and managed ownership.
	/// </summary>
	public override string ToString() {
		return "Ixtevio.SocketSSL: Valid: " + tsSocketSSL_isValidPtr(self) + "; Owner: " + tsSocketSSL_isOwnerPtr(self) + "; Const: " + tsSocketSSL_isConstPtr(self) + "; Count: " + tsSocketSSL_getCountPtr(self) + "; Internal: 0x" + tsSocketSSL_getInternalPtr(self).ToString("x8") + "; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner;
	}
	
	/// <summary>
	/// A null reference gives false without a native call; otherwise tsSocketSSL_isValidPtr
	/// decides.
	/// </summary>
	public static implicit operator bool(SocketSSL ptr) {
		return ptr != null && tsSocketSSL_isValidPtr(ptr.getSelf());
	}
}

}
