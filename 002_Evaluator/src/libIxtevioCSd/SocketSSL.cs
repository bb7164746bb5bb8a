/*
 * Wraps a native SSL socket object from the Ixtevio C library for C# callers, adding certificate
 * loading, handshaking and SSL-aware accepting to the base Socket. Every wrapper keeps a HandleRef
 * named self around the native pointer plus an owner flag, and each public method forwards self to
 * one exported C function and returns its result unchanged. Constructors either create a native
 * object, copy one, adopt a raw pointer, or cast a plain Socket's handle. A server loads a
 * certificate with load before accept, while a client opens and connects through the inherited
 * Socket methods and then calls handshake.
 */
namespace Ixtevio
{

	using System;
	using System.Runtime.InteropServices;

	/**
	  \brief %SocketSSL class
	*/
	public sealed class SocketSSL : Socket
	{
		/** \name C Interface */
		/** \{ */

		/* Instance */
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsSocketSSL_new")] private static extern nint tsSocketSSL_new();
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsSocketSSL_delete")] private static extern void tsSocketSSL_delete(HandleRef self);

		/* Pointer */
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsSocketSSL_equalPtr")] private static extern bool tsSocketSSL_equalPtr(HandleRef self, HandleRef ptr);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsSocketSSL_copyPtr")] private static extern nint tsSocketSSL_copyPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsSocketSSL_clonePtr")] private static extern nint tsSocketSSL_clonePtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsSocketSSL_clearPtr")] private static extern void tsSocketSSL_clearPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsSocketSSL_destroyPtr")] private static extern void tsSocketSSL_destroyPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsSocketSSL_acquirePtr")] private static extern void tsSocketSSL_acquirePtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsSocketSSL_unacquirePtr")] private static extern void tsSocketSSL_unacquirePtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsSocketSSL_isValidPtr")] private static extern bool tsSocketSSL_isValidPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsSocketSSL_isOwnerPtr")] private static extern bool tsSocketSSL_isOwnerPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsSocketSSL_isConstPtr")] private static extern bool tsSocketSSL_isConstPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsSocketSSL_getCountPtr")] private static extern uint tsSocketSSL_getCountPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsSocketSSL_getInternalPtr")] private static extern nint tsSocketSSL_getInternalPtr(HandleRef self);

		/* Base */
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsSocketSSL_equalSocketPtr")] private static extern bool tsSocketSSL_equalSocketPtr(HandleRef self, HandleRef ptr);
		/// <summary>
		/// The cast entry point backs the Socket conversion constructor, and the base entry point
		/// backs toSocket, so the two directions between SocketSSL and Socket go through separate
		/// native calls.
		/// </summary>
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsSocketSSL_castSocketPtr")] private static extern nint tsSocketSSL_castSocketPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsSocketSSL_baseSocketPtr")] private static extern nint tsSocketSSL_baseSocketPtr(HandleRef self);

		/* Interface */
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsSocketSSL_handshake")] private static extern bool tsSocketSSL_handshake(HandleRef self, [MarshalAs(UnmanagedType.LPStr)] string name);
		/// <summary>
		/// Two accept entry points let the native side tell an SSL peer from a plain Socket peer;
		/// the C# overloads below pick one by the argument's static type.
		/// </summary>
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsSocketSSL_accept_SS")] private static extern bool tsSocketSSL_accept_SS(HandleRef self, HandleRef socket);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsSocketSSL_accept_S")] private static extern bool tsSocketSSL_accept_S(HandleRef self, HandleRef socket);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsSocketSSL_load_St")] private static extern bool tsSocketSSL_load_St(HandleRef self, HandleRef stream);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsSocketSSL_load_s")] private static extern bool tsSocketSSL_load_s(HandleRef self, [MarshalAs(UnmanagedType.LPStr)] string name);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsSocketSSL_load_cS")] private static extern bool tsSocketSSL_load_cS(HandleRef self, HandleRef name);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsSocketSSL_isConnected")] private static extern bool tsSocketSSL_isConnected(HandleRef self);

		/** \} */

		/** \name Constructors */
		/** \{ */

		/** \brief %Socket SSL constructor */
		public SocketSSL() : base(true)
		{
			// The HandleRef ties the native pointer to this wrapper, so the interop marshaller
			// keeps the wrapper reachable while a native call that receives self is running.
			self = new HandleRef(this,tsSocketSSL_new());
			owner = true;
		}
		/** \brief %Socket SSL copy constructor */
		public SocketSSL(SocketSSL ptr) : base(true)
		{
			self = new HandleRef(this,tsSocketSSL_copyPtr(ptr.getSelf()));
			owner = true;
		}
		/** \brief Constructor from a native pointer */
		public SocketSSL(nint ptr) : base(false)
		{
			self = new HandleRef(this,ptr);
			// Ownership of an adopted pointer is asked from the native object rather than assumed,
			// so a borrowed pointer stays marked as borrowed.
			owner = tsSocketSSL_isOwnerPtr(self);
		}
		/** \brief %Socket SSL conversion constructor */
		public SocketSSL(Socket ptr) : base(false)
		{
			// Reinterprets the given Socket's native handle as an SSL socket through the library
			// cast; false is passed to the base as its owner argument, and this constructor
			// assigns no owner value itself.
			self = new HandleRef(this,tsSocketSSL_castSocketPtr(ptr.getSelf()));
		}

		/** \} */

		/** \name Functions */
		/** \{ */

		/** \brief Returns base socket */
		public Socket toSocket()
		{
			// The result goes through Socket(nint), which asks the native side through
			// tsSocket_isOwnerPtr whether the returned pointer is owned.
			return new Socket(tsSocketSSL_baseSocketPtr(self));
		}

		/** \} */

		/** \name Interface Functions */
		/** \{ */

		/** \brief Connects the client socket to the server */
		public bool handshake(string name="")
		{
			// The name is marshaled as an ANSI C string.
			return tsSocketSSL_handshake(self,name);
		}
		/** \brief Accepts the connection from the client */
		public bool accept(SocketSSL socket)
		{
			// Chosen when the argument's static type is SocketSSL, so the accepted connection is
			// handled as an SSL peer.
			return tsSocketSSL_accept_SS(self,socket.getSelf());
		}
		/** \brief Accepts the connection from the client */
		public bool accept(Socket socket)
		{
			// Has the same signature as Socket.accept(Socket) and therefore hides it: a call
			// through a Socket-typed reference reaches tsSocket_accept, not this SSL entry point.
			return tsSocketSSL_accept_S(self,socket.getSelf());
		}
		/** \brief Loads X.509 certificate */
		public bool load(Stream stream)
		{
			// Passes the stream's native handle, so the certificate is read by the library from
			// that stream object.
			return tsSocketSSL_load_St(self,stream.getSelf());
		}
		/** \brief Loads X.509 certificate */
		public bool load(string name)
		{
			return tsSocketSSL_load_s(self,name);
		}
		/** \brief Loads X.509 certificate */
		public bool load(String name)
		{
			// Passes the native handle of the Ixtevio String, whereas the string overload marshals
			// a C# string as an ANSI C string.
			return tsSocketSSL_load_cS(self,name.getSelf());
		}
		/** \brief Checks the connection state */
		public bool isConnected()
		{
			return tsSocketSSL_isConnected(self);
		}

		/** \} */

		//////////////////////////////////////////////////////////////////////////////
		//
		//	Object
		//
		//////////////////////////////////////////////////////////////////////////////

		public override string ToString() { return "Ixtevio.SocketSSL: Valid: " + tsSocketSSL_isValidPtr(self) + "; Owner: " + tsSocketSSL_isOwnerPtr(self) + "; Const: " + tsSocketSSL_isConstPtr(self) + "; Count: " + tsSocketSSL_getCountPtr(self) + "; Internal: " + "0x" + tsSocketSSL_getInternalPtr(self).ToString("x8") + "; Self: " + "0x" + self.Handle.ToString("x8") + "; Owner: " + owner; }

		//////////////////////////////////////////////////////////////////////////////

		public static implicit operator bool(SocketSSL ptr) { return ptr != null && tsSocketSSL_isValidPtr(ptr.getSelf()); }
	}

}
