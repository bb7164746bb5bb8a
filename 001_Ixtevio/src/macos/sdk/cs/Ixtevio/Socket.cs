/*
 * Wraps a native socket object from libIxtevioC_arm64.dylib in a managed class derived from
 * Stream. Each constructor stores a native pointer in the inherited self HandleRef and sets the
 * inherited owner flag. Every instance method then passes self and its arguments to one native
 * export and returns that export's result unchanged. The class adds no fields of its own, so every
 * getter reads its value back from the native object.
 */
#pragma warning disable 0169, 0649

using System;
using System.Runtime.InteropServices;

namespace Ixtevio {

/******************************************************************************\
*
* Socket
*
\******************************************************************************/

public class Socket : Stream {

	/******************************************************************************\
	*
	* Type
	*
	\******************************************************************************/
	
	public enum Type : uint {
		/// <summary>
		/// Implicit numbering makes Stream 0, Datagram 1 and NumTypes 2. The uint base fixes the
		/// 32-bit unsigned size in which tsSocket_new and tsSocket_getType pass the value to and
		/// from native code.
		/// </summary>
		Stream = 0,
		Datagram,
		NumTypes,
	}
	
	/******************************************************************************\
	*
	* Constructor / Destructor
	*
	\******************************************************************************/
	
	[DllImport("libIxtevioC_arm64.dylib")]
	extern static IntPtr tsSocket_new(Socket.Type type);
	/// <summary>
	/// Creates a new native socket of the given type, Stream by default; the wrapper owns it, so
	/// owner is set to true once self is assigned.
	/// </summary>
	public Socket(Socket.Type type = Socket.Type.Stream) : base(true) {
		self = new HandleRef(this, tsSocket_new(type));
		owner = true;
	}

	[DllImport("libIxtevioC_arm64.dylib")]
	extern static IntPtr tsSocket_copyPtr(HandleRef self);
	/// <summary>
	/// Wraps the pointer that tsSocket_copyPtr returns for ptr's handle and marks it owned; ptr
	/// must be non-null, since getSelf is called on it before the native call.
	/// </summary>
	public Socket(Socket ptr) : base(true) {
		self = new HandleRef(this, tsSocket_copyPtr(ptr.getSelf()));
		owner = true;
	}

	[DllImport("libIxtevioC_arm64.dylib")]
	extern static bool tsSocket_isOwnerPtr(HandleRef self);
	/// <summary>
	/// Wraps an existing native pointer without creating one; base gets false and owner is then
	/// read from tsSocket_isOwnerPtr, so ownership follows the native side.
	/// </summary>
	public Socket(IntPtr ptr) : base(false) {
		self = new HandleRef(this, ptr);
		owner = tsSocket_isOwnerPtr(self);
	}

	/// <summary>
	/// Leaves self unset so a derived class such as SocketSSL can create its own native object and
	/// assign self and owner itself.
	/// </summary>
	protected Socket(bool owner) : base(owner) {
	}

	/******************************************************************************\
	*
	* Functions
	*
	\******************************************************************************/
	
	[DllImport("libIxtevioC_arm64.dylib")]
	extern static bool tsSocket_open_u16u16(HandleRef self, ushort port, ushort num);
	public bool open(UInt16 port, UInt16 num = 32) {
		return tsSocket_open_u16u16(self, port, num);
	}

	[DllImport("libIxtevioC_arm64.dylib")]
	extern static bool tsSocket_open_su16(HandleRef self, string name, ushort port);
	public bool open(string name, UInt16 port) {
		return tsSocket_open_su16(self, name, port);
	}

	[DllImport("libIxtevioC_arm64.dylib")]
	extern static bool tsSocket_open_cSu16(HandleRef self, HandleRef name, ushort port);
	/// <summary>
	/// Takes the library's String wrapper rather than System.String and passes its handle; a string
	/// literal binds to the string overload above instead.
	/// </summary>
	public bool open(String name, UInt16 port) {
		return tsSocket_open_cSu16(self, name.getSelf(), port);
	}

	[DllImport("libIxtevioC_arm64.dylib")]
	extern static void tsSocket_close(HandleRef self);
	public void close() {
		tsSocket_close(self);
	}

	[DllImport("libIxtevioC_arm64.dylib")]
	extern static bool tsSocket_connect(HandleRef self, UInt32 sec, UInt32 usec);
	/// <summary>
	/// sec and usec reach the native side unchanged, and usec defaults to 0, so connect(5) passes 5
	/// and 0; select takes the same pair.
	/// </summary>
	public bool connect(UInt32 sec, UInt32 usec = 0) {
		return tsSocket_connect(self, sec, usec);
	}

	[DllImport("libIxtevioC_arm64.dylib")]
	extern static bool tsSocket_accept(HandleRef self, HandleRef socket);
	/// <summary>
	/// The argument must be a constructed, non-null Socket, since its handle is read with getSelf.
	/// This method is not virtual, so SocketSSL's accept(Socket) hides it and does not override it.
	/// </summary>
	public bool accept(Socket socket) {
		return tsSocket_accept(self, socket.getSelf());
	}

	[DllImport("libIxtevioC_arm64.dylib")]
	extern static bool tsSocket_select(HandleRef self, UInt32 sec, UInt32 usec);
	public bool select(UInt32 sec, UInt32 usec = 0) {
		return tsSocket_select(self, sec, usec);
	}

	[DllImport("libIxtevioC_arm64.dylib")]
	extern static bool tsSocket_setTimeout(HandleRef self, uint sec);
	public bool setTimeout(UInt32 sec) {
		return tsSocket_setTimeout(self, sec);
	}

	[DllImport("libIxtevioC_arm64.dylib")]
	extern static uint tsSocket_getTimeout(HandleRef self);
	public UInt32 getTimeout() {
		return tsSocket_getTimeout(self);
	}

	[DllImport("libIxtevioC_arm64.dylib")]
	extern static bool tsSocket_setBlock(HandleRef self, bool block);
	public bool setBlock(bool block) {
		return tsSocket_setBlock(self, block);
	}

	[DllImport("libIxtevioC_arm64.dylib")]
	extern static bool tsSocket_getBlock(HandleRef self);
	public bool getBlock() {
		return tsSocket_getBlock(self);
	}

	[DllImport("libIxtevioC_arm64.dylib")]
	extern static bool tsSocket_setDelay(HandleRef self, bool delay);
	public bool setDelay(bool delay) {
		return tsSocket_setDelay(self, delay);
	}

	[DllImport("libIxtevioC_arm64.dylib")]
	extern static bool tsSocket_getDelay(HandleRef self);
	public bool getDelay() {
		return tsSocket_getDelay(self);
	}

	[DllImport("libIxtevioC_arm64.dylib")]
	extern static void tsSocket_setName_s(HandleRef self, string name);
	public void setName(string name) {
		tsSocket_setName_s(self, name);
	}

	[DllImport("libIxtevioC_arm64.dylib")]
	extern static void tsSocket_setName_cS(HandleRef self, HandleRef name);
	public void setName(String name) {
		tsSocket_setName_cS(self, name.getSelf());
	}

	[DllImport("libIxtevioC_arm64.dylib")]
	extern static ushort tsSocket_getPort(HandleRef self);
	public UInt16 getPort() {
		return tsSocket_getPort(self);
	}

	[DllImport("libIxtevioC_arm64.dylib")]
	extern static int tsSocket_getFD(HandleRef self);
	public int getFD() {
		return tsSocket_getFD(self);
	}

	[DllImport("libIxtevioC_arm64.dylib")]
	extern static Socket.Type tsSocket_getType(HandleRef self);
	public Socket.Type getType() {
		return tsSocket_getType(self);
	}

	[DllImport("libIxtevioC_arm64.dylib")]
	extern static IntPtr tsSocket_getAddress(string delimiter);
	/// <summary>
	/// Static, so it needs no instance; the native result pointer becomes a managed string through
	/// Base.getString.
	/// </summary>
	public static string getAddress(string delimiter = "") {
		return Base.getString(tsSocket_getAddress(delimiter));
	}

	/******************************************************************************\
	*
	* Object
	*
	\******************************************************************************/
	
	[DllImport("libIxtevioC_arm64.dylib")]
	extern static void tsSocket_delete(HandleRef self);
	
	[DllImport("libIxtevioC_arm64.dylib")]
	extern static bool tsSocket_equalPtr(HandleRef self, HandleRef ptr);
	
	[DllImport("libIxtevioC_arm64.dylib")]
	extern static IntPtr tsSocket_clonePtr(HandleRef self);
	
	[DllImport("libIxtevioC_arm64.dylib")]
	extern static void tsSocket_clearPtr(HandleRef self);
	
	[DllImport("libIxtevioC_arm64.dylib")]
	extern static void tsSocket_destroyPtr(HandleRef self);
	
	[DllImport("libIxtevioC_arm64.dylib")]
	extern static void tsSocket_acquirePtr(HandleRef self);
	
	[DllImport("libIxtevioC_arm64.dylib")]
	extern static void tsSocket_unacquirePtr(HandleRef self);
	
	[DllImport("libIxtevioC_arm64.dylib")]
	extern static bool tsSocket_isValidPtr(HandleRef self);
	
	[DllImport("libIxtevioC_arm64.dylib")]
	extern static bool tsSocket_isConstPtr(HandleRef self);
	
	[DllImport("libIxtevioC_arm64.dylib")]
	extern static uint tsSocket_getCountPtr(HandleRef self);
	
	[DllImport("libIxtevioC_arm64.dylib")]
	extern static IntPtr tsSocket_getInternalPtr(HandleRef self);
	
	/// <summary>
	/// Reports native validity, ownership, const flag, count and internal pointer, plus the managed
	/// handle and owner field, so native and managed ownership can be compared. The x8 format pads
	/// to at least eight hex digits, so a 64-bit address may print longer.
	/// </summary>
	public override string ToString() {
		return "Ixtevio.Socket: Valid: " + tsSocket_isValidPtr(self) + "; Owner: " + tsSocket_isOwnerPtr(self) + "; Const: " + tsSocket_isConstPtr(self) + "; Count: " + tsSocket_getCountPtr(self) + "; Internal: 0x" + tsSocket_getInternalPtr(self).ToString("x8") + "; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner;
	}
	
	/// <summary>
	/// The null check runs first, so a null reference converts to false without a native call;
	/// otherwise native validity decides, letting if (socket) test both.
	/// </summary>
	public static implicit operator bool(Socket ptr) {
		return ptr != null && tsSocket_isValidPtr(ptr.getSelf());
	}
}

}
