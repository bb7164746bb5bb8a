namespace Ixtevio
{

	using System;
	using System.Runtime.InteropServices;

	/**
	  \brief %Socket class
	*/
	public class Socket : Stream
	{
		/** \name Type */
		/** \{ */

		/* Type */
		public enum Type : uint
		{
			Stream = 0x00,
			Datagram = 0x01,
			NumTypes = 0x02,
		};

		/** \} */

		/** \name C Interface */
		/** \{ */

		/* Instance */
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsSocket_new")] private static extern nint tsSocket_new(Socket.Type type);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsSocket_delete")] private static extern void tsSocket_delete(HandleRef self);

		/* Pointer */
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsSocket_equalPtr")] private static extern bool tsSocket_equalPtr(HandleRef self, HandleRef ptr);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsSocket_copyPtr")] private static extern nint tsSocket_copyPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsSocket_clonePtr")] private static extern nint tsSocket_clonePtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsSocket_clearPtr")] private static extern void tsSocket_clearPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsSocket_destroyPtr")] private static extern void tsSocket_destroyPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsSocket_acquirePtr")] private static extern void tsSocket_acquirePtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsSocket_unacquirePtr")] private static extern void tsSocket_unacquirePtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsSocket_isValidPtr")] private static extern bool tsSocket_isValidPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsSocket_isOwnerPtr")] private static extern bool tsSocket_isOwnerPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsSocket_isConstPtr")] private static extern bool tsSocket_isConstPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsSocket_getCountPtr")] private static extern uint tsSocket_getCountPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsSocket_getInternalPtr")] private static extern nint tsSocket_getInternalPtr(HandleRef self);

		/* Parameters */
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsSocket_open_u16u16")]   private static extern bool tsSocket_open_u16u16(HandleRef self, ushort port, ushort num);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsSocket_open_su16")]   private static extern bool tsSocket_open_su16(HandleRef self, [MarshalAs(UnmanagedType.LPStr)] string name, ushort port);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsSocket_open_cSu16")]   private static extern bool tsSocket_open_cSu16(HandleRef self, HandleRef name, ushort port);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsSocket_close")]   private static extern void tsSocket_close(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsSocket_connect")]   private static extern bool tsSocket_connect(HandleRef self, uint sec, uint usec);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsSocket_accept")]   private static extern bool tsSocket_accept(HandleRef self, HandleRef socket);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsSocket_select")]   private static extern bool tsSocket_select(HandleRef self, uint sec, uint usec);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsSocket_setTimeout")]   private static extern bool tsSocket_setTimeout(HandleRef self, uint sec);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsSocket_getTimeout")]   private static extern uint tsSocket_getTimeout(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsSocket_setBlock")]   private static extern bool tsSocket_setBlock(HandleRef self, bool block);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsSocket_getBlock")]   private static extern bool tsSocket_getBlock(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsSocket_setDelay")]   private static extern bool tsSocket_setDelay(HandleRef self, bool delay);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsSocket_getDelay")]   private static extern bool tsSocket_getDelay(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsSocket_setName_s")]   private static extern void tsSocket_setName_s(HandleRef self, [MarshalAs(UnmanagedType.LPStr)] string name);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsSocket_setName_cS")]   private static extern void tsSocket_setName_cS(HandleRef self, HandleRef name);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsSocket_getPort")]   private static extern ushort tsSocket_getPort(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsSocket_getFD")]   private static extern int tsSocket_getFD(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsSocket_getType")]   private static extern Socket.Type tsSocket_getType(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsSocket_getAddress")]   private static extern nint tsSocket_getAddress([MarshalAs(UnmanagedType.LPStr)] string delimiter);

		/** \} */

		/** \name Constructors */
		/** \{ */

		/** \brief %Socket constructor */
		public Socket(Socket.Type type=Socket.Type.Stream) : base(true)
		{
			self = new HandleRef(this,tsSocket_new(type));
			owner = true;
		}
		/** \brief Socket copy constructor */
		public Socket(Socket ptr) : base(true)
		{
			self = new HandleRef(this,tsSocket_copyPtr(ptr.getSelf()));
			owner = true;
		}
		/** \brief Constructor from a native pointer */
		public Socket(nint ptr) : base(false)
		{
			self = new HandleRef(this,ptr);
			owner = tsSocket_isOwnerPtr(self);
		}
		/** \brief Constructor of a derived socket, which makes its own object */
		protected Socket(bool owner) : base(owner)
		{
		}

		/** \} */

		/** \name Paramters Functions */
		/** \{ */

		/** \brief Closes the socket, bind to the port and starts listening for connections */
		public bool open(ushort port, ushort num=32)
		{
			return tsSocket_open_u16u16(self,port,num);
		}
		/** \brief Closes the socket, connects to the name and port */
		public bool open(string name, ushort port)
		{
			return tsSocket_open_su16(self,name,port);
		}
		/** \brief Closes the socket, connects to the name and port */
		public bool open(String name, ushort port)
		{
			return tsSocket_open_cSu16(self,name.getSelf(),port);
		}
		/** \brief Closes the previously opened socket */
		public void close()
		{
			tsSocket_close(self);
		}
		/** \brief Tries to connect to the server using the specified timeout */
		public bool connect(uint sec, uint usec=0)
		{
			return tsSocket_connect(self,sec,usec);
		}
		/** \brief Accepts the connection from the client */
		public bool accept(Socket socket)
		{
			return tsSocket_accept(self,socket.getSelf());
		}
		/** \brief Checks the socket event */
		public bool select(uint sec, uint usec=0)
		{
			return tsSocket_select(self,sec,usec);
		}
		/** \brief Sets the IO timeout */
		public bool setTimeout(uint sec)
		{
			return tsSocket_setTimeout(self,sec);
		}
		/** \brief Returns the IO timeout */
		public uint getTimeout()
		{
			return tsSocket_getTimeout(self);
		}
		/** \brief Sets the blocking mode */
		public bool setBlock(bool block)
		{
			return tsSocket_setBlock(self,block);
		}
		/** \brief Checks the blocking mode */
		public bool getBlock()
		{
			return tsSocket_getBlock(self);
		}
		/** \brief Sets the delay mode (\\note Doesn't work for UDP sockets) */
		public bool setDelay(bool delay)
		{
			return tsSocket_setDelay(self,delay);
		}
		/** \brief Checks the delay mode (\\note Doesn't work for UDP sockets) */
		public bool getDelay()
		{
			return tsSocket_getDelay(self);
		}
		/** \brief Sets the debugging name */
		public void setName(string name)
		{
			tsSocket_setName_s(self,name);
		}
		/** \brief Sets the debugging name */
		public void setName(String name)
		{
			tsSocket_setName_cS(self,name.getSelf());
		}
		/** \brief Returns the current port */
		public ushort getPort()
		{
			return tsSocket_getPort(self);
		}
		/** \brief Returns a system handle of the socket */
		public int getFD()
		{
			return tsSocket_getFD(self);
		}
		/** \brief Returns a socket type */
		public Socket.Type getType()
		{
			return tsSocket_getType(self);
		}
		/** \brief Returns the current IP address */
		public static string getAddress(string delimiter="")
		{
			return Base.getString(tsSocket_getAddress(delimiter));
		}

		/** \} */

		//////////////////////////////////////////////////////////////////////////////
		//
		//	Object
		//
		//////////////////////////////////////////////////////////////////////////////

		public override string ToString() { return "Ixtevio.Socket: Valid: " + tsSocket_isValidPtr(self) + "; Owner: " + tsSocket_isOwnerPtr(self) + "; Const: " + tsSocket_isConstPtr(self) + "; Count: " + tsSocket_getCountPtr(self) + "; Internal: " + "0x" + tsSocket_getInternalPtr(self).ToString("x8") + "; Self: " + "0x" + self.Handle.ToString("x8") + "; Owner: " + owner; }

		//////////////////////////////////////////////////////////////////////////////

		public static implicit operator bool(Socket ptr) { return ptr != null && tsSocket_isValidPtr(ptr.getSelf()); }
	}

}
