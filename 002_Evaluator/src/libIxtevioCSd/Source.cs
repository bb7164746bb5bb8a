/*
 * Wraps a native source object that opens named inputs or in-memory byte buffers as a Stream,
 * forwarding each call to the native library through P/Invoke. An instance gets its native pointer
 * from one of four constructors. After that, open, setName and setData act on that handle, while
 * isSource, getMTime and getSize query a name without needing any instance. setCallback registers
 * managed delegates that the native side can use to open or test names. Static GCHandle fields
 * keep those delegates referenced after setCallback returns, and apart from them the wrapper
 * stores only its inherited handle and owner flag.
 */
namespace Ixtevio
{

	using System;
	using System.Runtime.InteropServices;

	/**
	  \brief %Source class
	*/
	public sealed class Source : Stream
	{
		/** \name C Interface */
		/** \{ */

		/* Instance */
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsSource_new")] private static extern nint tsSource_new();
		/// <summary>
		/// The array and its length travel as separate arguments, so native code uses size as the
		/// length, not data.Length.
		/// </summary>
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsSource_new_u8pzs")] private static extern nint tsSource_new_u8pzs([In] [MarshalAs(UnmanagedType.LPArray, ArraySubType=UnmanagedType.U1)] byte[] data, ulong size, [MarshalAs(UnmanagedType.LPStr)] string name);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsSource_delete")] private static extern void tsSource_delete(HandleRef self);

		/* Pointer */
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsSource_equalPtr")] private static extern bool tsSource_equalPtr(HandleRef self, HandleRef ptr);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsSource_copyPtr")] private static extern nint tsSource_copyPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsSource_clonePtr")] private static extern nint tsSource_clonePtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsSource_clearPtr")] private static extern void tsSource_clearPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsSource_destroyPtr")] private static extern void tsSource_destroyPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsSource_acquirePtr")] private static extern void tsSource_acquirePtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsSource_unacquirePtr")] private static extern void tsSource_unacquirePtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsSource_isValidPtr")] private static extern bool tsSource_isValidPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsSource_isOwnerPtr")] private static extern bool tsSource_isOwnerPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsSource_isConstPtr")] private static extern bool tsSource_isConstPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsSource_getCountPtr")] private static extern uint tsSource_getCountPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsSource_getInternalPtr")] private static extern nint tsSource_getInternalPtr(HandleRef self);

		/* Functions */
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsSource_open_sbb")]   private static extern bool tsSource_open_sbb(HandleRef self, [MarshalAs(UnmanagedType.LPStr)] string name, bool callback, bool write);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsSource_open_cSbb")]   private static extern bool tsSource_open_cSbb(HandleRef self, HandleRef name, bool callback, bool write);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsSource_close")]   private static extern void tsSource_close(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsSource_setName_szz")]   private static extern void tsSource_setName_szz(HandleRef self, [MarshalAs(UnmanagedType.LPStr)] string name, ulong offset, ulong size);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsSource_setName_cSzz")]   private static extern void tsSource_setName_cSzz(HandleRef self, HandleRef name, ulong offset, ulong size);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsSource_setData")]   private static extern void tsSource_setData(HandleRef self, [In] [MarshalAs(UnmanagedType.LPArray, ArraySubType=UnmanagedType.U1)] byte[] data, ulong size, [MarshalAs(UnmanagedType.LPStr)] string name);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsSource_isSource_s")]   private static extern bool tsSource_isSource_s([MarshalAs(UnmanagedType.LPStr)] string name);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsSource_isSource_cS")]   private static extern bool tsSource_isSource_cS(HandleRef name);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsSource_getMTime")]   private static extern ulong tsSource_getMTime([MarshalAs(UnmanagedType.LPStr)] string name);
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsSource_getSize")]   private static extern ulong tsSource_getSize([MarshalAs(UnmanagedType.LPStr)] string name);

		/** \} */

		/** \name Callbacks */
		/** \{ */

		/* Callbacks */
		public delegate Stream OpenCallback(string name, nint data);
		/// <summary>
		/// Only the three-argument setCallback overload registers an IsCallback; the two-argument
		/// overload registers just an open function.
		/// </summary>
		public delegate bool IsCallback(string name, nint data);
		
		/// <summary>
		/// Holds the delegate from the two-argument setCallback so the garbage collector cannot
		/// reclaim it while native code may still call it.
		/// </summary>
		private static System.Runtime.InteropServices.GCHandle OpenCallback_12;
		/// <summary>
		/// Native registration of one open function plus a data value.
		/// </summary>
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsSource_setCallback_SOCpr")] private static extern void tsSource_setCallback_SOCpr(nint open_func, nint data);
		
		/// <summary>
		/// These handles serve the three-argument overload and are kept apart from OpenCallback_12,
		/// so one overload never overwrites the other's handle.
		/// </summary>
		private static System.Runtime.InteropServices.GCHandle IsCallback_13;
		private static System.Runtime.InteropServices.GCHandle OpenCallback_13;
		/// <summary>
		/// Native registration of an open function, an is function and a data value in a single
		/// call.
		/// </summary>
		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsSource_setCallback_SOCSICpr")] private static extern void tsSource_setCallback_SOCSICpr(nint open_func, nint is_func, nint data);

		[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsSource_getCallbackData")] private static extern nint tsSource_getCallbackData();

		/** \} */

		/** \name Constructors */
		/** \{ */

		/** \brief %Source constructor */
		public Source() : base()
		{
			// The native object is created here with no data, and the wrapper owns it.
			self = new HandleRef(this,tsSource_new());
			owner = true;
		}
		/** \brief Source memory constructor */
		public Source(byte[] data, ulong size, string name="") : base()
		{
			// name's default is forwarded unchanged, and ownership is set unconditionally because
			// the native object was just created for this wrapper.
			self = new HandleRef(this,tsSource_new_u8pzs(data,size,name));
			owner = true;
		}
		/** \brief %Source copy constructor */
		public Source(Source ptr) : base()
		{
			// Creates a native copy of ptr's source, and this wrapper owns the copy whether or not
			// ptr owned its original.
			self = new HandleRef(this,tsSource_copyPtr(ptr.getSelf()));
			owner = true;
		}
		/** \brief Constructor from a native pointer */
		public Source(nint ptr) : base()
		{
			// Makes no copy, and owner follows whatever tsSource_isOwnerPtr reports for the
			// wrapped pointer.
			self = new HandleRef(this,ptr);
			owner = tsSource_isOwnerPtr(self);
		}

		/** \} */

		/** \name Functions */
		/** \{ */

		/** \brief Results to true if source could be opened */
		public bool open(string name, bool callback=true, bool write=false)
		{
			// Returns the native success flag; callback defaults to true and write to false, and
			// both flags are forwarded as given.
			return tsSource_open_sbb(self,name,callback,write);
		}
		/// <summary>
		/// Same as the text overload, but passes the native handle of an Ixtevio String instead of
		/// marshalling a C string.
		/// </summary>
		public bool open(String name, bool callback=true, bool write=false)
		{
			return tsSource_open_cSbb(self,name.getSelf(),callback,write);
		}
		/** \brief Closes result sources */
		public void close()
		{
			// Only the native object is closed; the managed handle and the owner flag are left
			// untouched.
			tsSource_close(self);
		}
		/** \brief Specifies the source name to pretend to be another one */
		public void setName(string name, ulong offset, ulong size)
		{
			// offset and size go to native code as 64-bit values with no managed check against any
			// data length.
			tsSource_setName_szz(self,name,offset,size);
		}
		/** \brief Specifies the source name to pretend to be another one */
		public void setName(String name, ulong offset, ulong size)
		{
			tsSource_setName_cSzz(self,name.getSelf(),offset,size);
		}
		/** \brief Creates a result pointing to the memory buffer */
		public void setData(byte[] data, ulong size, string name="")
		{
			// Works like the memory constructor on an existing instance; for a 100-byte array with
			// size 40, native code receives 40 as the length.
			tsSource_setData(self,data,size,name);
		}

		/** \} */

		/** \name Static Functions */
		/** \{ */

		/** \brief Returns true if source can be opened */
		public static bool isSource(string name)
		{
			// A static check that needs no instance, with name marshalled as a C string.
			return tsSource_isSource_s(name);
		}
		/** \brief Returns true if source can be opened */
		public static bool isSource(String name)
		{
			return tsSource_isSource_cS(name.getSelf());
		}
		/** \brief Returns source modification time */
		public static ulong getMTime(string name)
		{
			// Returns the native 64-bit value as-is; this query and getSize have only a text
			// overload.
			return tsSource_getMTime(name);
		}
		/** \brief Returns the result size */
		public static ulong getSize(string name)
		{
			// Static size query by name that returns the native ulong unchanged.
			return tsSource_getSize(name);
		}

		/** \} */

		/** \name Static Callback Functions */
		/** \{ */

		/** \brief Sets input callbacks with optional abstract data */
		public static void setCallback(OpenCallback open_func, nint data=default(nint))
		{
			// A handle is allocated only for a non-null delegate; a null open_func leaves
			// OpenCallback_12 as it was and is still passed through Base.getFunc.
			if(open_func != null) OpenCallback_12 = GCHandle.Alloc(open_func);
			// data is forwarded as given, and its default is the zero nint.
			tsSource_setCallback_SOCpr(Base.getFunc(open_func),data);
		}
		/** \brief Sets input callbacks with optional abstract data */
		public static void setCallback(OpenCallback open_func, IsCallback is_func, nint data=default(nint))
		{
			// Each delegate gets its own handle only when it is non-null, stored in the _13
			// fields.
			if(open_func != null) OpenCallback_13 = GCHandle.Alloc(open_func);
			if(is_func != null) IsCallback_13 = GCHandle.Alloc(is_func);
			// Both delegates and data are registered together in one native call.
			tsSource_setCallback_SOCSICpr(Base.getFunc(open_func),Base.getFunc(is_func),data);
		}
		/** \brief Returns source callback data */
		public static nint getCallbackData()
		{
			// The value comes from the native side; the wrapper keeps no managed copy of the data
			// passed to setCallback.
			return tsSource_getCallbackData();
		}

		/** \} */

		//////////////////////////////////////////////////////////////////////////////
		//
		//	Object
		//
		//////////////////////////////////////////////////////////////////////////////

		public override string ToString() { return "Ixtevio.Source: Valid: " + tsSource_isValidPtr(self) + "; Owner: " + tsSource_isOwnerPtr(self) + "; Const: " + tsSource_isConstPtr(self) + "; Count: " + tsSource_getCountPtr(self) + "; Internal: " + "0x" + tsSource_getInternalPtr(self).ToString("x8") + "; Self: " + "0x" + self.Handle.ToString("x8") + "; Owner: " + owner; }

		//////////////////////////////////////////////////////////////////////////////

		public static implicit operator bool(Source ptr) { return ptr != null && tsSource_isValidPtr(ptr.getSelf()); }
	}

}
