/*
 * Wraps a stream object that lives in a native library, forwarding every call through P/Invoke. It
 * covers seeking, raw and typed reads and writes, strings, tokens, lines, copies between streams,
 * and zip and lz4 compression. Each instance holds a HandleRef to a native pointer plus an owner
 * flag, and the finalizer deletes the native object only when that flag is set. Reads that can
 * fail take a status byte by reference; each overload without one starts a local status at 1 and
 * discards it afterwards. The generic array helpers move data through a temporary unmanaged buffer
 * of stride times length bytes, filled or drained by Base helpers.
 */
using System.Runtime.InteropServices;

namespace Ixtevio {

	public class Stream {

		/// <summary>
		/// Every DllImport in the class resolves its entry point from this one library file name,
		/// so changing it rebinds all native calls at once.
		/// </summary>
		private const string Library = "libIxtevioC_arm64.dylib";

		/// <summary>
		/// Pairs the native pointer with this wrapper; passing a HandleRef keeps the wrapper
		/// reachable for the length of each native call, so the finalizer cannot delete the native
		/// object while a call is still using it.
		/// </summary>
		protected HandleRef self;
		/// <summary>
		/// Decides whether the finalizer calls tsStream_delete. The public constructors that create
		/// or copy a native object set it to true. The constructor that wraps a raw pointer takes
		/// it from the native isOwner query instead.
		/// </summary>
		protected bool owner;

		/// <summary>
		/// Each import below mirrors one native function, and its parameter and return types must
		/// match the native signature exactly. bool results and parameters use the default P/Invoke
		/// marshaling, and string parameters use the default character set for the import.
		/// </summary>
		[DllImport(Library, EntryPoint = "tsStream_new")]
		private static extern nint tsStream_new();
		[DllImport(Library, EntryPoint = "tsStream_delete")]
		private static extern void tsStream_delete(HandleRef self);
		[DllImport(Library, EntryPoint = "tsStream_equalPtr")]
		private static extern bool tsStream_equalPtr(HandleRef self, HandleRef ptr);
		[DllImport(Library, EntryPoint = "tsStream_copyPtr")]
		private static extern nint tsStream_copyPtr(HandleRef self);
		[DllImport(Library, EntryPoint = "tsStream_clonePtr")]
		private static extern nint tsStream_clonePtr(HandleRef self);
		[DllImport(Library, EntryPoint = "tsStream_clearPtr")]
		private static extern void tsStream_clearPtr(HandleRef self);
		[DllImport(Library, EntryPoint = "tsStream_destroyPtr")]
		private static extern void tsStream_destroyPtr(HandleRef self);
		/// <summary>
		/// The acquire/unacquire pair is exposed only as thin forwards; this class does not change
		/// its owner field in response to them.
		/// </summary>
		[DllImport(Library, EntryPoint = "tsStream_acquirePtr")]
		private static extern void tsStream_acquirePtr(HandleRef self);
		[DllImport(Library, EntryPoint = "tsStream_unacquirePtr")]
		private static extern void tsStream_unacquirePtr(HandleRef self);
		[DllImport(Library, EntryPoint = "tsStream_isValidPtr")]
		private static extern bool tsStream_isValidPtr(HandleRef self);
		[DllImport(Library, EntryPoint = "tsStream_isOwnerPtr")]
		private static extern bool tsStream_isOwnerPtr(HandleRef self);
		[DllImport(Library, EntryPoint = "tsStream_isConstPtr")]
		private static extern bool tsStream_isConstPtr(HandleRef self);
		[DllImport(Library, EntryPoint = "tsStream_getCountPtr")]
		private static extern uint tsStream_getCountPtr(HandleRef self);
		[DllImport(Library, EntryPoint = "tsStream_getInternalPtr")]
		private static extern nint tsStream_getInternalPtr(HandleRef self);
		/// <summary>
		/// Returns a raw pointer that move() wraps through the nint constructor, so the new
		/// wrapper's ownership is whatever the native side reports for it.
		/// </summary>
		[DllImport(Library, EntryPoint = "tsStream_move")]
		private static extern nint tsStream_move(HandleRef self);
		[DllImport(Library, EntryPoint = "tsStream_isOpened")]
		private static extern bool tsStream_isOpened(HandleRef self);
		[DllImport(Library, EntryPoint = "tsStream_isMapped")]
		private static extern bool tsStream_isMapped(HandleRef self);
		[DllImport(Library, EntryPoint = "tsStream_isAvailable")]
		private static extern bool tsStream_isAvailable(HandleRef self);
		[DllImport(Library, EntryPoint = "tsStream_getSize")]
		private static extern ulong tsStream_getSize(HandleRef self);
		[DllImport(Library, EntryPoint = "tsStream_getName")]
		private static extern nint tsStream_getName(HandleRef self);
		[DllImport(Library, EntryPoint = "tsStream_tell")]
		private static extern ulong tsStream_tell(HandleRef self);
		/// <summary>
		/// The three seek forms differ in offset type: seek and seekBack take an unsigned distance,
		/// while seekCur takes a signed one so it can move either way from the current position.
		/// </summary>
		[DllImport(Library, EntryPoint = "tsStream_seek")]
		private static extern bool tsStream_seek(HandleRef self, ulong offset);
		[DllImport(Library, EntryPoint = "tsStream_seekBack")]
		private static extern bool tsStream_seekBack(HandleRef self, ulong offset);
		[DllImport(Library, EntryPoint = "tsStream_seekCur")]
		private static extern bool tsStream_seekCur(HandleRef self, long offset);
		[DllImport(Library, EntryPoint = "tsStream_getData")]
		private static extern nint tsStream_getData(HandleRef self);
		[DllImport(Library, EntryPoint = "tsStream_read")]
		private static extern ulong tsStream_read(HandleRef self, nint dest, ulong size);
		[DllImport(Library, EntryPoint = "tsStream_write")]
		private static extern ulong tsStream_write(HandleRef self, nint src, ulong size);
		[DllImport(Library, EntryPoint = "tsStream_flush")]
		private static extern bool tsStream_flush(HandleRef self);
		/// <summary>
		/// The managed string is marshaled into a temporary native string for the length of the
		/// call. The _cS variant instead passes the handle of an existing String wrapper.
		/// </summary>
		[DllImport(Library, EntryPoint = "tsStream_puts_s")]
		private static extern bool tsStream_puts_s(HandleRef self, string str);
		[DllImport(Library, EntryPoint = "tsStream_puts_cS")]
		private static extern bool tsStream_puts_cS(HandleRef self, HandleRef str);
		/// <summary>
		/// Only the format string crosses the boundary; no variadic arguments are marshaled, so the
		/// native side receives exactly the text given.
		/// </summary>
		[DllImport(Library, EntryPoint = "tsStream_printf")]
		private static extern bool tsStream_printf(HandleRef self, string format);
		/// <summary>
		/// ref byte status passes the caller's byte by address, so the native function can both
		/// read the value passed in and overwrite it.
		/// </summary>
		[DllImport(Library, EntryPoint = "tsStream_gets")]
		private static extern nint tsStream_gets(HandleRef self, ref byte status);
		[DllImport(Library, EntryPoint = "tsStream_readi8")]
		private static extern sbyte tsStream_readi8(HandleRef self, ref byte status);
		[DllImport(Library, EntryPoint = "tsStream_writei8")]
		private static extern bool tsStream_writei8(HandleRef self, sbyte value);
		[DllImport(Library, EntryPoint = "tsStream_readu8")]
		private static extern byte tsStream_readu8(HandleRef self, ref byte status);
		[DllImport(Library, EntryPoint = "tsStream_writeu8")]
		private static extern bool tsStream_writeu8(HandleRef self, byte value);
		[DllImport(Library, EntryPoint = "tsStream_readi16")]
		private static extern short tsStream_readi16(HandleRef self, ref byte status);
		[DllImport(Library, EntryPoint = "tsStream_writei16")]
		private static extern bool tsStream_writei16(HandleRef self, short value);
		[DllImport(Library, EntryPoint = "tsStream_readu16")]
		private static extern ushort tsStream_readu16(HandleRef self, ref byte status);
		[DllImport(Library, EntryPoint = "tsStream_writeu16")]
		private static extern bool tsStream_writeu16(HandleRef self, ushort value);
		[DllImport(Library, EntryPoint = "tsStream_readi32")]
		private static extern int tsStream_readi32(HandleRef self, ref byte status);
		[DllImport(Library, EntryPoint = "tsStream_writei32")]
		private static extern bool tsStream_writei32(HandleRef self, int value);
		[DllImport(Library, EntryPoint = "tsStream_readu32")]
		private static extern uint tsStream_readu32(HandleRef self, ref byte status);
		[DllImport(Library, EntryPoint = "tsStream_writeu32")]
		private static extern bool tsStream_writeu32(HandleRef self, uint value);
		[DllImport(Library, EntryPoint = "tsStream_readi64")]
		private static extern long tsStream_readi64(HandleRef self, ref byte status);
		[DllImport(Library, EntryPoint = "tsStream_writei64")]
		private static extern bool tsStream_writei64(HandleRef self, long value);
		[DllImport(Library, EntryPoint = "tsStream_readu64")]
		private static extern ulong tsStream_readu64(HandleRef self, ref byte status);
		[DllImport(Library, EntryPoint = "tsStream_writeu64")]
		private static extern bool tsStream_writeu64(HandleRef self, ulong value);
		[DllImport(Library, EntryPoint = "tsStream_readf32")]
		private static extern float tsStream_readf32(HandleRef self, ref byte status);
		[DllImport(Library, EntryPoint = "tsStream_writef32")]
		private static extern bool tsStream_writef32(HandleRef self, float value);
		[DllImport(Library, EntryPoint = "tsStream_readf64")]
		private static extern double tsStream_readf64(HandleRef self, ref byte status);
		[DllImport(Library, EntryPoint = "tsStream_writef64")]
		private static extern bool tsStream_writef64(HandleRef self, double value);
		[DllImport(Library, EntryPoint = "tsStream_readi32e")]
		private static extern int tsStream_readi32e(HandleRef self, ref byte status);
		[DllImport(Library, EntryPoint = "tsStream_writei32e")]
		private static extern bool tsStream_writei32e(HandleRef self, int value);
		[DllImport(Library, EntryPoint = "tsStream_readu32e")]
		private static extern uint tsStream_readu32e(HandleRef self, ref byte status);
		[DllImport(Library, EntryPoint = "tsStream_writeu32e")]
		private static extern bool tsStream_writeu32e(HandleRef self, uint value);
		[DllImport(Library, EntryPoint = "tsStream_readi64e")]
		private static extern long tsStream_readi64e(HandleRef self, ref byte status);
		[DllImport(Library, EntryPoint = "tsStream_writei64e")]
		private static extern bool tsStream_writei64e(HandleRef self, long value);
		[DllImport(Library, EntryPoint = "tsStream_readu64e")]
		private static extern ulong tsStream_readu64e(HandleRef self, ref byte status);
		[DllImport(Library, EntryPoint = "tsStream_writeu64e")]
		private static extern bool tsStream_writeu64e(HandleRef self, ulong value);
		[DllImport(Library, EntryPoint = "tsStream_readString_br")]
		private static extern nint tsStream_readString_br(HandleRef self, ref byte status);
		[DllImport(Library, EntryPoint = "tsStream_writeString_cS")]
		private static extern bool tsStream_writeString_cS(HandleRef self, HandleRef str);
		[DllImport(Library, EntryPoint = "tsStream_writeString_s")]
		private static extern bool tsStream_writeString_s(HandleRef self, string str);
		/// <summary>
		/// term is the delimiter to stop at, and size bounds how much is read; the managed
		/// overloads pass uint.MaxValue when the caller gives no bound.
		/// </summary>
		[DllImport(Library, EntryPoint = "tsStream_readString_cbru")]
		private static extern nint tsStream_readString_cbru(HandleRef self, char term, ref byte status, uint size);
		[DllImport(Library, EntryPoint = "tsStream_writeString_cSc")]
		private static extern bool tsStream_writeString_cSc(HandleRef self, HandleRef str, char term);
		[DllImport(Library, EntryPoint = "tsStream_writeString_sc")]
		private static extern bool tsStream_writeString_sc(HandleRef self, string str, char term);
		[DllImport(Library, EntryPoint = "tsStream_readToken_br")]
		private static extern nint tsStream_readToken_br(HandleRef self, ref byte status);
		[DllImport(Library, EntryPoint = "tsStream_readToken_Sb")]
		private static extern bool tsStream_readToken_Sb(HandleRef self, HandleRef dest, bool clear);
		[DllImport(Library, EntryPoint = "tsStream_readLine_br")]
		private static extern nint tsStream_readLine_br(HandleRef self, ref byte status);
		[DllImport(Library, EntryPoint = "tsStream_readLine_Sbb")]
		private static extern bool tsStream_readLine_Sbb(HandleRef self, HandleRef dest, bool empty, bool clear);
		/// <summary>
		/// The stream-to-stream imports take the other stream by handle plus a byte count, and
		/// return a count as ulong together with an updated status.
		/// </summary>
		[DllImport(Library, EntryPoint = "tsStream_readStream")]
		private static extern ulong tsStream_readStream(HandleRef self, HandleRef dest, ulong size, ref byte status);
		[DllImport(Library, EntryPoint = "tsStream_writeStream")]
		private static extern ulong tsStream_writeStream(HandleRef self, HandleRef src, ulong size, ref byte status);
		[DllImport(Library, EntryPoint = "tsStream_readZip")]
		private static extern ulong tsStream_readZip(HandleRef self, nint dest, ulong size);
		[DllImport(Library, EntryPoint = "tsStream_writeZip")]
		private static extern ulong tsStream_writeZip(HandleRef self, nint src, ulong size, int level);
		[DllImport(Library, EntryPoint = "tsStream_writeZipFast")]
		private static extern ulong tsStream_writeZipFast(HandleRef self, nint src, ulong size);
		[DllImport(Library, EntryPoint = "tsStream_writeZipBest")]
		private static extern ulong tsStream_writeZipBest(HandleRef self, nint src, ulong size);
		[DllImport(Library, EntryPoint = "tsStream_readLz4")]
		private static extern ulong tsStream_readLz4(HandleRef self, nint dest, ulong size);
		[DllImport(Library, EntryPoint = "tsStream_writeLz4")]
		private static extern ulong tsStream_writeLz4(HandleRef self, nint src, ulong size, int level);
		[DllImport(Library, EntryPoint = "tsStream_writeLz4Fast")]
		private static extern ulong tsStream_writeLz4Fast(HandleRef self, nint src, ulong size);
		[DllImport(Library, EntryPoint = "tsStream_writeLz4Best")]
		private static extern ulong tsStream_writeLz4Best(HandleRef self, nint src, ulong size);
		/// <summary>
		/// Only the zip decoder takes a window argument; the lz4 decoder has no matching parameter.
		/// </summary>
		[DllImport(Library, EntryPoint = "tsStream_decodeZip")]
		private static extern ulong tsStream_decodeZip(HandleRef self, HandleRef src, ulong size, ref byte status, int window);
		[DllImport(Library, EntryPoint = "tsStream_encodeZip")]
		private static extern ulong tsStream_encodeZip(HandleRef self, HandleRef dest, ulong size, ref byte status, int level);
		[DllImport(Library, EntryPoint = "tsStream_encodeZipFast")]
		private static extern ulong tsStream_encodeZipFast(HandleRef self, HandleRef dest, ulong size, ref byte status);
		[DllImport(Library, EntryPoint = "tsStream_encodeZipBest")]
		private static extern ulong tsStream_encodeZipBest(HandleRef self, HandleRef dest, ulong size, ref byte status);
		[DllImport(Library, EntryPoint = "tsStream_decodeLz4")]
		private static extern ulong tsStream_decodeLz4(HandleRef self, HandleRef src, ulong size, ref byte status);
		[DllImport(Library, EntryPoint = "tsStream_encodeLz4")]
		private static extern ulong tsStream_encodeLz4(HandleRef self, HandleRef dest, ulong size, ref byte status, int level);
		[DllImport(Library, EntryPoint = "tsStream_encodeLz4Fast")]
		private static extern ulong tsStream_encodeLz4Fast(HandleRef self, HandleRef dest, ulong size, ref byte status);
		[DllImport(Library, EntryPoint = "tsStream_encodeLz4Best")]
		private static extern ulong tsStream_encodeLz4Best(HandleRef self, HandleRef dest, ulong size, ref byte status);

		/// <summary>
		/// Creates a fresh native stream and marks this wrapper as its owner, so garbage collection
		/// of the wrapper deletes the native object.
		/// </summary>
		public Stream() {
			self = new HandleRef(this, tsStream_new());
			owner = true;
		}
		/// <summary>
		/// Asks the native side to copy the object behind ptr and owns the result unconditionally,
		/// without querying isOwnerPtr. ptr must not be null, because getSelf is called on it.
		/// </summary>
		public Stream(Stream ptr) {
			self = new HandleRef(this, tsStream_copyPtr(ptr.getSelf()));
			owner = true;
		}
		/// <summary>
		/// Wraps an existing native pointer. self is assigned first because the ownership query on
		/// the next line needs the handle already in place.
		/// </summary>
		public Stream(nint ptr) {
			self = new HandleRef(this, ptr);
			owner = tsStream_isOwnerPtr(self);
		}
		/// <summary>
		/// Leaves self at its default, whose Handle is zero; every wrapper method passes that
		/// handle to native code until a subclass assigns self.
		/// </summary>
		protected Stream(bool owner) {
			this.owner = owner;
		}
		/// <summary>
		/// Runs on the finalizer thread at an unspecified time after the wrapper becomes
		/// unreachable. Wrappers that are not owners leave the native object's lifetime entirely to
		/// the native side.
		/// </summary>
		~Stream() {
			if(owner) tsStream_delete(self);
		}

		/// <summary>
		/// Compares the native objects behind the two wrappers through the native call, not the
		/// managed references; ptr must not be null.
		/// </summary>
		public bool equalPtr(Stream ptr) { return tsStream_equalPtr(self, ptr.getSelf()); }
		/// <summary>
		/// The clone is wrapped through the nint constructor, so whether the new wrapper deletes it
		/// on finalization depends on the native owner flag.
		/// </summary>
		public Stream clonePtr() { return new Stream(tsStream_clonePtr(self)); }
		public void clearPtr() { tsStream_clearPtr(self); }
		public void destroyPtr() { tsStream_destroyPtr(self); }
		public void acquirePtr() { tsStream_acquirePtr(self); }
		public void unacquirePtr() { tsStream_unacquirePtr(self); }
		public bool isValidPtr() { return tsStream_isValidPtr(self); }
		public bool isOwnerPtr() { return tsStream_isOwnerPtr(self); }
		public bool isConstPtr() { return tsStream_isConstPtr(self); }
		public uint getCountPtr() { return tsStream_getCountPtr(self); }
		public nint getInternalPtr() { return tsStream_getInternalPtr(self); }
		/// <summary>
		/// Other wrappers pass this HandleRef into their own native calls, which also keeps this
		/// instance alive during those calls.
		/// </summary>
		public HandleRef getSelf() { return self; }
		/// <summary>
		/// Returns only the raw pointer. Holding it does not keep this wrapper alive, so an owning
		/// wrapper can be finalized and delete the object while the raw value is still in use.
		/// </summary>
		public nint getSelfPtr() { return self.Handle; }

		public Stream move() { return new Stream(tsStream_move(self)); }

		/// <summary>
		/// These three state queries are direct forwards; each call crosses into native code, so
		/// results are not cached between calls.
		/// </summary>
		public bool isOpened() { return tsStream_isOpened(self); }
		public bool isMapped() { return tsStream_isMapped(self); }
		public bool isAvailable() { return tsStream_isAvailable(self); }

		public ulong getSize() { return tsStream_getSize(self); }
		/// <summary>
		/// The native name pointer is converted to a managed string by Base.getString.
		/// </summary>
		public string getName() { return Base.getString(tsStream_getName(self)); }

		public ulong tell() { return tsStream_tell(self); }
		public bool seek(ulong offset) { return tsStream_seek(self, offset); }
		public bool seekBack(ulong offset) { return tsStream_seekBack(self, offset); }
		public bool seekCur(long offset) { return tsStream_seekCur(self, offset); }

		/// <summary>
		/// Reads the data pointer and the size in two separate native calls and hands both to
		/// Base.getArray&lt;byte&gt;. For a stream reporting a size of 16, the array gets 16
		/// elements.
		/// </summary>
		public byte[] getData() { return Base.getArray<byte>(tsStream_getData(self), getSize()); }

		/// <summary>
		/// Returns the native count as reported; dest must point to at least size writable bytes.
		/// </summary>
		public ulong read(nint dest, ulong size) { return tsStream_read(self, dest, size); }
		/// <summary>
		/// Sizes the transfer from the array itself. Marshal.SizeOf of dest[0] is the stride, so an
		/// empty array throws before any native call. For an int[4], the stride is 4 and the buffer
		/// is 16 bytes. read is asked for 16 bytes, Base.setData moves the buffer into dest element
		/// by element at that stride, and the buffer is freed. The result is the native byte count,
		/// not an element count.
		/// </summary>
		public ulong read<Type>(ref Type[] dest) {
			int stride = Marshal.SizeOf<Type>(dest[0]);
			int bytes = stride * dest.Length;
			nint buffer = Marshal.AllocHGlobal(bytes);
			ulong ret = read(buffer, (ulong)bytes);
			Base.setData<Type>(ref dest, buffer, stride);
			Marshal.FreeHGlobal(buffer);
			return ret;
		}

		/// <summary>
		/// src must point to at least size readable bytes; the return value is whatever count the
		/// native write reports.
		/// </summary>
		public ulong write(nint src, ulong size) { return tsStream_write(self, src, size); }
		/// <summary>
		/// Mirrors read&lt;Type&gt; in the other direction. Base.getData fills the unmanaged buffer
		/// from src before the native write sees it. For a short[3], 6 bytes are written, and the
		/// native count is returned unchanged.
		/// </summary>
		public ulong write<Type>(Type[] src) {
			int stride = Marshal.SizeOf<Type>(src[0]);
			int bytes = stride * src.Length;
			nint buffer = Marshal.AllocHGlobal(bytes);
			Base.getData<Type>(src, buffer, stride);
			ulong ret = write(buffer, (ulong)bytes);
			Marshal.FreeHGlobal(buffer);
			return ret;
		}

		/// <summary>
		/// Returns the native result directly; the managed side keeps no buffer of its own to
		/// flush.
		/// </summary>
		public bool flush() { return tsStream_flush(self); }

		/// <summary>
		/// The two puts overloads differ only in how the text crosses over: a managed string is
		/// marshaled per call, while a String wrapper is passed by handle.
		/// </summary>
		public bool puts(string str) { return tsStream_puts_s(self, str); }
		public bool puts(String str) { return tsStream_puts_cS(self, str.getSelf()); }
		public bool printf(string format) { return tsStream_printf(self, format); }

		/// <summary>
		/// The returned native pointer becomes a managed string through Base.getString. Any update
		/// the native side makes to status stays visible to the caller.
		/// </summary>
		public string gets(ref byte status) { return Base.getString(tsStream_gets(self, ref status)); }
		/// <summary>
		/// Starts status at 1 and drops whatever the native side writes to it, so the returned
		/// string is all this overload reports.
		/// </summary>
		public string gets() { byte status = 1; return Base.getString(tsStream_gets(self, ref status)); }

		/// <summary>
		/// Every typed read below comes in the same pair: the status form lets the caller inspect
		/// the byte after the call, and the other form seeds 1 and discards it. Each write returns
		/// the native bool.
		/// </summary>
		public sbyte readi8(ref byte status) { return tsStream_readi8(self, ref status); }
		public sbyte readi8() { byte status = 1; return tsStream_readi8(self, ref status); }
		public bool writei8(sbyte value) { return tsStream_writei8(self, value); }

		public byte readu8(ref byte status) { return tsStream_readu8(self, ref status); }
		public byte readu8() { byte status = 1; return tsStream_readu8(self, ref status); }
		public bool writeu8(byte value) { return tsStream_writeu8(self, value); }

		public short readi16(ref byte status) { return tsStream_readi16(self, ref status); }
		public short readi16() { byte status = 1; return tsStream_readi16(self, ref status); }
		public bool writei16(short value) { return tsStream_writei16(self, value); }

		public ushort readu16(ref byte status) { return tsStream_readu16(self, ref status); }
		public ushort readu16() { byte status = 1; return tsStream_readu16(self, ref status); }
		public bool writeu16(ushort value) { return tsStream_writeu16(self, value); }

		public int readi32(ref byte status) { return tsStream_readi32(self, ref status); }
		public int readi32() { byte status = 1; return tsStream_readi32(self, ref status); }
		public bool writei32(int value) { return tsStream_writei32(self, value); }

		public uint readu32(ref byte status) { return tsStream_readu32(self, ref status); }
		public uint readu32() { byte status = 1; return tsStream_readu32(self, ref status); }
		public bool writeu32(uint value) { return tsStream_writeu32(self, value); }

		public long readi64(ref byte status) { return tsStream_readi64(self, ref status); }
		public long readi64() { byte status = 1; return tsStream_readi64(self, ref status); }
		public bool writei64(long value) { return tsStream_writei64(self, value); }

		public ulong readu64(ref byte status) { return tsStream_readu64(self, ref status); }
		public ulong readu64() { byte status = 1; return tsStream_readu64(self, ref status); }
		public bool writeu64(ulong value) { return tsStream_writeu64(self, value); }

		public float readf32(ref byte status) { return tsStream_readf32(self, ref status); }
		public float readf32() { byte status = 1; return tsStream_readf32(self, ref status); }
		public bool writef32(float value) { return tsStream_writef32(self, value); }

		public double readf64(ref byte status) { return tsStream_readf64(self, ref status); }
		public double readf64() { byte status = 1; return tsStream_readf64(self, ref status); }
		public bool writef64(double value) { return tsStream_writef64(self, value); }

		/// <summary>
		/// The e-suffixed 32-bit and 64-bit integer readers and writers use separate native entry
		/// points but follow the same status pairing as the plain ones.
		/// </summary>
		public int readi32e(ref byte status) { return tsStream_readi32e(self, ref status); }
		public int readi32e() { byte status = 1; return tsStream_readi32e(self, ref status); }
		public bool writei32e(int value) { return tsStream_writei32e(self, value); }

		public uint readu32e(ref byte status) { return tsStream_readu32e(self, ref status); }
		public uint readu32e() { byte status = 1; return tsStream_readu32e(self, ref status); }
		public bool writeu32e(uint value) { return tsStream_writeu32e(self, value); }

		public long readi64e(ref byte status) { return tsStream_readi64e(self, ref status); }
		public long readi64e() { byte status = 1; return tsStream_readi64e(self, ref status); }
		public bool writei64e(long value) { return tsStream_writei64e(self, value); }

		public ulong readu64e(ref byte status) { return tsStream_readu64e(self, ref status); }
		public ulong readu64e() { byte status = 1; return tsStream_readu64e(self, ref status); }
		public bool writeu64e(ulong value) { return tsStream_writeu64e(self, value); }

		/// <summary>
		/// Both readString overloads convert the native result with Base.getString. The writeString
		/// pair that follows accepts either a String wrapper by handle or a managed string
		/// marshaled for the call.
		/// </summary>
		public string readString(ref byte status) { return Base.getString(tsStream_readString_br(self, ref status)); }
		public string readString() { byte status = 1; return Base.getString(tsStream_readString_br(self, ref status)); }
		public bool writeString(String str) { return tsStream_writeString_cS(self, str.getSelf()); }
		public bool writeString(string str) { return tsStream_writeString_s(self, str); }

		/// <summary>
		/// size defaults to uint.MaxValue, so a caller that gives only a terminator passes the
		/// largest possible bound.
		/// </summary>
		public string readString(char term, ref byte status, uint size = uint.MaxValue) {
			return Base.getString(tsStream_readString_cbru(self, term, ref status, size));
		}
		/// <summary>
		/// Same delimiter read with a local status seeded at 1 and then discarded.
		/// </summary>
		public string readString(char term, uint size = uint.MaxValue) {
			byte status = 1;
			return Base.getString(tsStream_readString_cbru(self, term, ref status, size));
		}
		/// <summary>
		/// The terminated write forms add term after the same String-handle or managed-string
		/// choice as the plain writeString.
		/// </summary>
		public bool writeString(String str, char term) { return tsStream_writeString_cSc(self, str.getSelf(), term); }
		public bool writeString(string str, char term) { return tsStream_writeString_sc(self, str, term); }

		public string readToken(ref byte status) { return Base.getString(tsStream_readToken_br(self, ref status)); }
		public string readToken() { byte status = 1; return Base.getString(tsStream_readToken_br(self, ref status)); }
		/// <summary>
		/// Reads into an existing String wrapper instead of returning a new string; clear defaults
		/// to true and is passed through as given. The bool result comes straight from the native
		/// call.
		/// </summary>
		public bool readToken(String dest, bool clear = true) { return tsStream_readToken_Sb(self, dest.getSelf(), clear); }

		public string readLine(ref byte status) { return Base.getString(tsStream_readLine_br(self, ref status)); }
		public string readLine() { byte status = 1; return Base.getString(tsStream_readLine_br(self, ref status)); }
		/// <summary>
		/// Fills dest through its handle; empty defaults to false and clear to true, and both are
		/// forwarded unchanged.
		/// </summary>
		public bool readLine(String dest, bool empty = false, bool clear = true) { return tsStream_readLine_Sbb(self, dest.getSelf(), empty, clear); }

		/// <summary>
		/// readStream hands dest to the native call, and writeStream hands src. In both, size is
		/// passed through and the ulong result is the native count.
		/// </summary>
		public ulong readStream(Stream dest, ulong size, ref byte status) { return tsStream_readStream(self, dest.getSelf(), size, ref status); }
		public ulong readStream(Stream dest, ulong size) { byte status = 1; return tsStream_readStream(self, dest.getSelf(), size, ref status); }
		public ulong writeStream(Stream src, ulong size, ref byte status) { return tsStream_writeStream(self, src.getSelf(), size, ref status); }
		public ulong writeStream(Stream src, ulong size) { byte status = 1; return tsStream_writeStream(self, src.getSelf(), size, ref status); }

		/// <summary>
		/// Raw zip read into caller memory. dest must hold size bytes, which the generic overload
		/// guarantees by allocating exactly stride times length.
		/// </summary>
		public ulong readZip(nint dest, ulong size) { return tsStream_readZip(self, dest, size); }
		/// <summary>
		/// Same buffer path as read&lt;Type&gt;: stride from dest[0], a stride-times-length
		/// unmanaged buffer, Base.setData back into dest, then the buffer is freed.
		/// </summary>
		public ulong readZip<Type>(ref Type[] dest) {
			int stride = Marshal.SizeOf<Type>(dest[0]);
			int bytes = stride * dest.Length;
			nint buffer = Marshal.AllocHGlobal(bytes);
			ulong ret = readZip(buffer, (ulong)bytes);
			Base.setData<Type>(ref dest, buffer, stride);
			Marshal.FreeHGlobal(buffer);
			return ret;
		}

		/// <summary>
		/// level defaults to -1 and is forwarded unchanged. The Fast and Best variants call their
		/// own entry points and take no level.
		/// </summary>
		public ulong writeZip(nint src, ulong size, int level = -1) { return tsStream_writeZip(self, src, size, level); }
		/// <summary>
		/// Same buffer path as write&lt;Type&gt;, with level passed through to the native zip
		/// writer.
		/// </summary>
		public ulong writeZip<Type>(Type[] src, int level = -1) {
			int stride = Marshal.SizeOf<Type>(src[0]);
			int bytes = stride * src.Length;
			nint buffer = Marshal.AllocHGlobal(bytes);
			Base.getData<Type>(src, buffer, stride);
			ulong ret = writeZip(buffer, (ulong)bytes, level);
			Marshal.FreeHGlobal(buffer);
			return ret;
		}

		public ulong writeZipFast(nint src, ulong size) { return tsStream_writeZipFast(self, src, size); }
		/// <summary>
		/// Identical buffering to writeZip&lt;Type&gt;; only the native entry point differs.
		/// </summary>
		public ulong writeZipFast<Type>(Type[] src) {
			int stride = Marshal.SizeOf<Type>(src[0]);
			int bytes = stride * src.Length;
			nint buffer = Marshal.AllocHGlobal(bytes);
			Base.getData<Type>(src, buffer, stride);
			ulong ret = writeZipFast(buffer, (ulong)bytes);
			Marshal.FreeHGlobal(buffer);
			return ret;
		}

		public ulong writeZipBest(nint src, ulong size) { return tsStream_writeZipBest(self, src, size); }
		/// <summary>
		/// Identical buffering again, routed to the Best entry point.
		/// </summary>
		public ulong writeZipBest<Type>(Type[] src) {
			int stride = Marshal.SizeOf<Type>(src[0]);
			int bytes = stride * src.Length;
			nint buffer = Marshal.AllocHGlobal(bytes);
			Base.getData<Type>(src, buffer, stride);
			ulong ret = writeZipBest(buffer, (ulong)bytes);
			Marshal.FreeHGlobal(buffer);
			return ret;
		}

		/// <summary>
		/// The lz4 group repeats the zip group's shapes: raw pointer forms plus generic array forms
		/// that allocate, copy and free a temporary buffer.
		/// </summary>
		public ulong readLz4(nint dest, ulong size) { return tsStream_readLz4(self, dest, size); }
		public ulong readLz4<Type>(ref Type[] dest) {
			int stride = Marshal.SizeOf<Type>(dest[0]);
			int bytes = stride * dest.Length;
			nint buffer = Marshal.AllocHGlobal(bytes);
			ulong ret = readLz4(buffer, (ulong)bytes);
			Base.setData<Type>(ref dest, buffer, stride);
			Marshal.FreeHGlobal(buffer);
			return ret;
		}

		/// <summary>
		/// level defaults to -1, as in writeZip, and reaches the native lz4 writer as given.
		/// </summary>
		public ulong writeLz4(nint src, ulong size, int level = -1) { return tsStream_writeLz4(self, src, size, level); }
		public ulong writeLz4<Type>(Type[] src, int level = -1) {
			int stride = Marshal.SizeOf<Type>(src[0]);
			int bytes = stride * src.Length;
			nint buffer = Marshal.AllocHGlobal(bytes);
			Base.getData<Type>(src, buffer, stride);
			ulong ret = writeLz4(buffer, (ulong)bytes, level);
			Marshal.FreeHGlobal(buffer);
			return ret;
		}

		public ulong writeLz4Fast(nint src, ulong size) { return tsStream_writeLz4Fast(self, src, size); }
		/// <summary>
		/// Identical buffering to writeLz4&lt;Type&gt;; only the Fast entry point differs.
		/// </summary>
		public ulong writeLz4Fast<Type>(Type[] src) {
			int stride = Marshal.SizeOf<Type>(src[0]);
			int bytes = stride * src.Length;
			nint buffer = Marshal.AllocHGlobal(bytes);
			Base.getData<Type>(src, buffer, stride);
			ulong ret = writeLz4Fast(buffer, (ulong)bytes);
			Marshal.FreeHGlobal(buffer);
			return ret;
		}

		public ulong writeLz4Best(nint src, ulong size) { return tsStream_writeLz4Best(self, src, size); }
		/// <summary>
		/// Identical buffering, routed to the Best lz4 entry point.
		/// </summary>
		public ulong writeLz4Best<Type>(Type[] src) {
			int stride = Marshal.SizeOf<Type>(src[0]);
			int bytes = stride * src.Length;
			nint buffer = Marshal.AllocHGlobal(bytes);
			Base.getData<Type>(src, buffer, stride);
			ulong ret = writeLz4Best(buffer, (ulong)bytes);
			Marshal.FreeHGlobal(buffer);
			return ret;
		}

		/// <summary>
		/// decode forms pass src as the other stream, while encode forms pass dest. window defaults
		/// to 15 and level defaults to -1, both forwarded unchanged.
		/// </summary>
		public ulong decodeZip(Stream src, ulong size, ref byte status, int window = 15) { return tsStream_decodeZip(self, src.getSelf(), size, ref status, window); }
		public ulong decodeZip(Stream src, ulong size, int window = 15) { byte status = 1; return tsStream_decodeZip(self, src.getSelf(), size, ref status, window); }
		public ulong encodeZip(Stream dest, ulong size, ref byte status, int level = -1) { return tsStream_encodeZip(self, dest.getSelf(), size, ref status, level); }
		public ulong encodeZip(Stream dest, ulong size, int level = -1) { byte status = 1; return tsStream_encodeZip(self, dest.getSelf(), size, ref status, level); }
		public ulong encodeZipFast(Stream dest, ulong size, ref byte status) { return tsStream_encodeZipFast(self, dest.getSelf(), size, ref status); }
		public ulong encodeZipFast(Stream dest, ulong size) { byte status = 1; return tsStream_encodeZipFast(self, dest.getSelf(), size, ref status); }
		public ulong encodeZipBest(Stream dest, ulong size, ref byte status) { return tsStream_encodeZipBest(self, dest.getSelf(), size, ref status); }
		public ulong encodeZipBest(Stream dest, ulong size) { byte status = 1; return tsStream_encodeZipBest(self, dest.getSelf(), size, ref status); }

		/// <summary>
		/// Mirrors the zip decode and encode pairs, except that lz4 decoding takes no window
		/// argument.
		/// </summary>
		public ulong decodeLz4(Stream src, ulong size, ref byte status) { return tsStream_decodeLz4(self, src.getSelf(), size, ref status); }
		public ulong decodeLz4(Stream src, ulong size) { byte status = 1; return tsStream_decodeLz4(self, src.getSelf(), size, ref status); }
		public ulong encodeLz4(Stream dest, ulong size, ref byte status, int level = -1) { return tsStream_encodeLz4(self, dest.getSelf(), size, ref status, level); }
		public ulong encodeLz4(Stream dest, ulong size, int level = -1) { byte status = 1; return tsStream_encodeLz4(self, dest.getSelf(), size, ref status, level); }
		public ulong encodeLz4Fast(Stream dest, ulong size, ref byte status) { return tsStream_encodeLz4Fast(self, dest.getSelf(), size, ref status); }
		public ulong encodeLz4Fast(Stream dest, ulong size) { byte status = 1; return tsStream_encodeLz4Fast(self, dest.getSelf(), size, ref status); }
		public ulong encodeLz4Best(Stream dest, ulong size, ref byte status) { return tsStream_encodeLz4Best(self, dest.getSelf(), size, ref status); }
		public ulong encodeLz4Best(Stream dest, ulong size) { byte status = 1; return tsStream_encodeLz4Best(self, dest.getSelf(), size, ref status); }

		/// <summary>
		/// Makes five native queries on each call, so it reflects the current native state.
		/// </summary>
		public override string ToString() {
			// "Owner" appears twice: the first value is what the native object reports, and the
			// last is this wrapper's field that drives the finalizer. The "x8" format pads
			// pointers to at least eight hex digits, so a handle of 0x1A prints as 0x0000001a.
			return "Ixtevio.Stream: Valid: " + tsStream_isValidPtr(self).ToString() +
				"; Owner: " + tsStream_isOwnerPtr(self).ToString() +
				"; Const: " + tsStream_isConstPtr(self).ToString() +
				"; Count: " + tsStream_getCountPtr(self).ToString() +
				"; Internal: 0x" + tsStream_getInternalPtr(self).ToString("x8") +
				"; Self: 0x" + self.Handle.ToString("x8") +
				"; Owner: " + owner.ToString();
		}

		/// <summary>
		/// The null check comes first and short-circuits, so a null reference converts to false
		/// without calling getSelf. Otherwise the result is the native validity flag.
		/// </summary>
		public static implicit operator bool(Stream ptr) {
			return ptr != null && tsStream_isValidPtr(ptr.getSelf());
		}
	}
}
