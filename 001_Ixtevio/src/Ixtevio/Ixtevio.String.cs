/*
 * Wraps a string object that lives in a native library and forwards every operation to a flat set
 * of P/Invoke entry points declared at the bottom of the class. Each instance holds a HandleRef
 * pairing the native pointer with a managed wrapper, plus an owner flag. Most constructors create
 * or adopt a native object and set owner. The constructor taking another String only aliases that
 * wrapper's object, so only the original frees it. Instance methods pass the handle with their
 * arguments, and text results come back as pointers that the Base helpers turn into managed
 * strings.
 */
namespace Ixtevio {
using System;
using System.Runtime.InteropServices;

public sealed class String {
	/// <summary>
	/// Creates a new native object through the default creation entry point and sets owner, so the
	/// finalizer will delete it.
	/// </summary>
	public String() {
		self = new HandleRef(this, tsString_new());
		owner = true;
	}
	/// <summary>
	/// Creation from a count and a fill character; c defaults to (char)0. Ownership works as in the
	/// other creating constructors.
	/// </summary>
	public String(uint size, char c = (char)0) {
		self = new HandleRef(this, tsString_new_uc(size, c));
		owner = true;
	}
	/// <summary>
	/// No import sets a CharSet, so str is marshalled with the default DllImport character set.
	/// length defaults to UInt32.MaxValue (4294967295), which is passed through unchanged; the
	/// native side decides how much of str to read.
	/// </summary>
	public String(string str, uint length = UInt32.MaxValue) {
		self = new HandleRef(this, tsString_new_su(str, length));
		owner = true;
	}
	/// <summary>
	/// UInt16 and UInt32 arrays are blittable, so the marshaller pins them for the call and the
	/// native code reads the caller's elements in place rather than a converted copy.
	/// </summary>
	public String(UInt16[] str, uint length = UInt32.MaxValue) {
		self = new HandleRef(this, tsString_new_wu(str, length));
		owner = true;
	}
	public String(UInt32[] str, uint length = UInt32.MaxValue) {
		self = new HandleRef(this, tsString_new_upu(str, length));
		owner = true;
	}
	/// <summary>
	/// Aliases ptr's native object without owning it. The HandleRef's wrapper is ptr itself, so
	/// this object holds a reference to ptr and keeps it reachable. ptr therefore cannot be
	/// finalized, and its object cannot be deleted, while the alias is alive. owner stays false, so
	/// the alias never deletes. A null ptr throws NullReferenceException at getSelfPtr.
	/// </summary>
	public String(String ptr) {
		self = new HandleRef(ptr, ptr.getSelfPtr());
	}
	/// <summary>
	/// Adopts an existing native pointer as owner, so the finalizer will pass it to
	/// tsString_delete. Handing the same pointer to two owning wrappers deletes it twice.
	/// IntPtr.Zero produces a wrapper whose bool conversion is false.
	/// </summary>
	public String(IntPtr ptr) {
		self = new HandleRef(this, ptr);
		owner = true;
	}
	/// <summary>
	/// Runs on the finalizer thread and frees only objects this wrapper owns. The native memory is
	/// therefore released when the garbage collector finalizes the owner, not at a fixed point in
	/// the program.
	/// </summary>
	~String() {
		if(owner) tsString_delete(self);
	}
	
	/// <summary>
	/// Other wrappers use this to pass their object into native calls, as copy, append, insert,
	/// replace and relname do with their String arguments.
	/// </summary>
	public HandleRef getSelf() {
		return self;
	}
	
	/// <summary>
	/// Unlike getSelf, the bare pointer does not keep this wrapper reachable. If an owning wrapper
	/// is later finalized, a pointer kept only from here would refer to a deleted object.
	/// </summary>
	public IntPtr getSelfPtr() {
		return self.Handle;
	}
	
	/// <summary>
	/// discard defaults to false. Capacity handling is decided natively.
	/// </summary>
	public void reserve(uint size, bool discard = false) {
		tsString_reserve(self, size, discard);
	}
	
	/// <summary>
	/// c defaults to (char)0 and reserve to false; both are passed straight through with size.
	/// </summary>
	public void resize(uint size, char c = (char)0, bool reserve = false) {
		tsString_resize(self, size, c, reserve);
	}
	
	public void release() {
		tsString_release(self);
	}
	
	public void clear() {
		tsString_clear(self);
	}
	
	/// <summary>
	/// The copy overloads differ only in how the source is marshalled: a string by character set,
	/// an array by pinning, a String by its handle. length defaults to UInt32.MaxValue in each.
	/// </summary>
	public void copy(string str, uint length = UInt32.MaxValue) {
		tsString_copy_su(self, str, length);
	}
	
	public void copy(UInt16[] str, uint length = UInt32.MaxValue) {
		tsString_copy_wu(self, str, length);
	}
	
	public void copy(UInt32[] str, uint length = UInt32.MaxValue) {
		tsString_copy_upu(self, str, length);
	}
	
	/// <summary>
	/// string_ must be non-null, because getSelf is called on it before the native call.
	/// </summary>
	public void copy(String string_, uint length = UInt32.MaxValue) {
		tsString_copy_cSu(self, string_.getSelf(), length);
	}
	
	/// <summary>
	/// A single char goes through the same default character-set marshalling as string parameters.
	/// </summary>
	public void append(char c) {
		tsString_append_c(self, c);
	}
	
	public void append(string str, uint length = UInt32.MaxValue) {
		tsString_append_su(self, str, length);
	}
	
	public void append(String string_, uint length = UInt32.MaxValue) {
		tsString_append_cSu(self, string_.getSelf(), length);
	}
	
	/// <summary>
	/// pos and length are passed as given; any range checking happens in the native code.
	/// </summary>
	public void insert(uint pos, string str, uint length = UInt32.MaxValue) {
		tsString_insert_usu(self, pos, str, length);
	}
	
	public void insert(uint pos, String string_, uint length = UInt32.MaxValue) {
		tsString_insert_ucSu(self, pos, string_.getSelf(), length);
	}
	
	/// <summary>
	/// Both removal methods default length to 1. removeBack works from the end, while remove starts
	/// at pos.
	/// </summary>
	public void removeBack(uint length = 1) {
		tsString_removeBack(self, length);
	}
	
	public void remove(uint pos, uint length = 1) {
		tsString_remove(self, pos, length);
	}
	
	/// <summary>
	/// The defaults, pos 0 and length UInt32.MaxValue, request the whole text.
	/// </summary>
	public void reverse(uint pos = 0, uint length = UInt32.MaxValue) {
		tsString_reverse(self, pos, length);
	}
	
	public uint size() {
		return tsString_size(self);
	}
	
	public bool empty() {
		return tsString_empty(self);
	}
	
	/// <summary>
	/// The native call returns a pointer, which Base.getCString converts. begin and end use the
	/// same helper, while the other text-returning methods use Base.getString.
	/// </summary>
	public string get() {
		return Base.getCString(tsString_get(self));
	}
	
	public char get(uint index) {
		return tsString_get_u(self, index);
	}
	
	/// <summary>
	/// find and count default pos to 0, and rfind defaults it to UInt32.MaxValue. Each returns the
	/// native uint unchanged, including whatever value the native side uses for "not found".
	/// </summary>
	public uint find(char c, uint pos = 0) {
		return tsString_find_ccu(self, c, pos);
	}
	
	public uint rfind(char c, uint pos = UInt32.MaxValue) {
		return tsString_rfind_ccu(self, c, pos);
	}
	
	public uint count(char c, uint pos = 0) {
		return tsString_count_ccu(self, c, pos);
	}
	
	public uint find(string str, uint pos = 0) {
		return tsString_find_csu(self, str, pos);
	}
	
	public uint rfind(string str, uint pos = UInt32.MaxValue) {
		return tsString_rfind_csu(self, str, pos);
	}
	
	public uint count(string str, uint pos = 0) {
		return tsString_count_csu(self, str, pos);
	}
	
	/// <summary>
	/// begins, contains and match share the order str, length, pos. find and rfind take pos
	/// directly after str instead.
	/// </summary>
	public bool begins(string str, uint length = UInt32.MaxValue, uint pos = 0) {
		return tsString_begins(self, str, length, pos);
	}
	
	public bool contains(string str, uint length = UInt32.MaxValue, uint pos = 0) {
		return tsString_contains(self, str, length, pos);
	}
	
	public bool match(string str, uint length = UInt32.MaxValue, uint pos = 0) {
		return tsString_match(self, str, length, pos);
	}
	
	/// <summary>
	/// Returns a signed int, unlike the uint search results.
	/// </summary>
	public int compare(string str, uint pos = 0) {
		return tsString_compare(self, str, pos);
	}
	
	/// <summary>
	/// scan defaults to false and pos to 0; the distance itself is computed natively.
	/// </summary>
	public uint distance(string str, bool scan = false, uint pos = 0) {
		return tsString_distance(self, str, scan, pos);
	}
	
	/// <summary>
	/// begin and end both return pointers that are converted the same way as get().
	/// </summary>
	public string begin() {
		return Base.getCString(tsString_begin(self));
	}
	
	public string end() {
		return Base.getCString(tsString_end(self));
	}
	
	/// <summary>
	/// front and back take an index defaulting to 0, which is passed to separate native entry
	/// points for each end.
	/// </summary>
	public char front(uint index = 0) {
		return tsString_front_cu(self, index);
	}
	
	public char back(uint index = 0) {
		return tsString_back_cu(self, index);
	}
	
	/// <summary>
	/// The result is a new managed string built from the returned pointer, and no wrapper here
	/// keeps that pointer.
	/// </summary>
	public string substring(uint pos, uint length = UInt32.MaxValue) {
		return Base.getString(tsString_substring(self, pos, length));
	}
	
	public string replace(char before, char after, uint pos = 0) {
		return Base.getString(tsString_replace_cccu(self, before, after, pos));
	}
	
	public string replace(string before, string after, uint pos = 0) {
		return Base.getString(tsString_replace_cssu(self, before, after, pos));
	}
	
	/// <summary>
	/// before and after must be non-null, since their handles are read before the call.
	/// </summary>
	public string replace(String before, String after, uint pos = 0) {
		return Base.getString(tsString_replace_ccScSu(self, before.getSelf(), after.getSelf(), pos));
	}
	
	/// <summary>
	/// Two entry points exist: one also sends an extension string, the other sends only the handle.
	/// </summary>
	public string extension(string extension) {
		return Base.getString(tsString_extension_cs(self, extension));
	}
	
	public string extension() {
		return Base.getString(tsString_extension_c(self));
	}
	
	public string pathname() {
		return Base.getString(tsString_pathname(self));
	}
	
	public string basename() {
		return Base.getString(tsString_basename(self));
	}
	
	public string dirname() {
		return Base.getString(tsString_dirname(self));
	}
	
	/// <summary>
	/// These static overloads need no instance. The string version marshals both arguments, and the
	/// String version passes both handles, which must be non-null.
	/// </summary>
	public static string relname(string path, string str) {
		return Base.getString(tsString_relname_ss(path, str));
	}
	
	public static string relname(String path, String str) {
		return Base.getString(tsString_relname_cScS(path.getSelf(), str.getSelf()));
	}
	
	/// <summary>
	/// delimiters and spaces default to empty managed strings and are marshalled like any other
	/// string argument.
	/// </summary>
	public string capitalize(string delimiters = "", string spaces = "") {
		return Base.getString(tsString_capitalize(self, delimiters, spaces));
	}
	
	public string lower() {
		return Base.getString(tsString_lower(self));
	}
	
	public string upper() {
		return Base.getString(tsString_upper(self));
	}
	
	/// <summary>
	/// code is passed by reference, so the native call can write a value back into the caller's
	/// variable. The uint return value is passed through as is.
	/// </summary>
	public static uint toUtf32(string str, ref uint code) {
		return tsString_toUtf32_sur(str, ref code);
	}
	
	/// <summary>
	/// d is pinned for the call, so the native side writes into the caller's array; length tells it
	/// how many elements it may use. For example, pass a new UInt16[16] with length 16.
	/// </summary>
	public uint toUtf16(UInt16[] d, uint length) {
		return tsString_toUtf16(self, d, length);
	}
	
	public uint toUtf32(UInt32[] d, uint length) {
		return tsString_toUtf32_curu(self, d, length);
	}
	
	/// <summary>
	/// Static, yet it works through d's handle, so d must be a live, non-null wrapper.
	/// </summary>
	public static uint fromUtf32(String d, uint code) {
		return tsString_fromUtf32_Su(d.getSelf(), code);
	}
	
	public static string fromUtf16(UInt16[] str, uint length = UInt32.MaxValue) {
		return Base.getString(tsString_fromUtf16(str, length));
	}
	
	public static string fromUtf32(UInt32[] str, uint length = UInt32.MaxValue) {
		return Base.getString(tsString_fromUtf32_upu(str, length));
	}
	
	/// <summary>
	/// length defaults to UInt32.MaxValue here as in the constructors. The String overload passes a
	/// handle instead of marshalling text.
	/// </summary>
	public static string fromUrl(string str, uint length = UInt32.MaxValue) {
		return Base.getString(tsString_fromUrl_su(str, length));
	}
	
	public static string fromUrl(String string_, uint length = UInt32.MaxValue) {
		return Base.getString(tsString_fromUrl_cSu(string_.getSelf(), length));
	}
	
	/// <summary>
	/// Overloads taking d pass an existing native string as an extra handle, while the ones further
	/// down take only the value. Every integer form defaults radix to 10, so fromi32(255) and
	/// fromi32(255, 16) differ only in the radix sent.
	/// </summary>
	public static string fromi32(String d, Int32 value, uint radix = 10) {
		return Base.getString(tsString_fromi32_Siu(d.getSelf(), value, radix));
	}
	
	public static string fromi64(String d, Int64 value, uint radix = 10) {
		return Base.getString(tsString_fromi64_Si64u(d.getSelf(), value, radix));
	}
	
	public static string fromu32(String d, UInt32 value, uint radix = 10) {
		return Base.getString(tsString_fromu32_Suu(d.getSelf(), value, radix));
	}
	
	public static string fromu64(String d, UInt64 value, uint radix = 10) {
		return Base.getString(tsString_fromu64_Su64u(d.getSelf(), value, radix));
	}
	
	/// <summary>
	/// digits defaults to 6 for float and 12 for double, and compact and exponent default to false.
	/// The same defaults apply to the overloads without d.
	/// </summary>
	public static string fromf32(String d, float value, uint digits = 6, bool compact = false, bool exponent = false) {
		return Base.getString(tsString_fromf32_Sfubb(d.getSelf(), value, digits, compact, exponent));
	}
	
	public static string fromf64(String d, double value, uint digits = 12, bool compact = false, bool exponent = false) {
		return Base.getString(tsString_fromf64_Sf64ubb(d.getSelf(), value, digits, compact, exponent));
	}
	
	public static string fromi32(Int32 value, uint radix = 10) {
		return Base.getString(tsString_fromi32_iu(value, radix));
	}
	
	public static string fromi64(Int64 value, uint radix = 10) {
		return Base.getString(tsString_fromi64_i64u(value, radix));
	}
	
	public static string fromu32(UInt32 value, uint radix = 10) {
		return Base.getString(tsString_fromu32_uu(value, radix));
	}
	
	public static string fromu64(UInt64 value, uint radix = 10) {
		return Base.getString(tsString_fromu64_u64u(value, radix));
	}
	
	public static string fromf32(float value, uint digits = 6, bool compact = false, bool exponent = false) {
		return Base.getString(tsString_fromf32_fubb(value, digits, compact, exponent));
	}
	
	public static string fromf64(double value, uint digits = 12, bool compact = false, bool exponent = false) {
		return Base.getString(tsString_fromf64_f64ubb(value, digits, compact, exponent));
	}
	
	/// <summary>
	/// size is an optional uint array, pinned during the call so native code can write into it. The
	/// default null marshals as a null pointer. For example, pass new uint[1] and read size[0]
	/// afterwards.
	/// </summary>
	public static int toi32(string str, uint radix = 10, uint[] size = null) {
		return tsString_toi32_suur(str, radix, size);
	}
	
	public static Int64 toi64(string str, uint radix = 10, uint[] size = null) {
		return tsString_toi64_suur(str, radix, size);
	}
	
	public static UInt32 tou32(string str, uint radix = 10, uint[] size = null) {
		return tsString_tou32_suur(str, radix, size);
	}
	
	public static UInt64 tou64(string str, uint radix = 10, uint[] size = null) {
		return tsString_tou64_suur(str, radix, size);
	}
	
	/// <summary>
	/// These overloads take no radix and call different native entry points from those above.
	/// toi32(s, arr) resolves here, not to toi32(s, 10, arr).
	/// </summary>
	public static int toi32(string str, uint[] size) {
		return tsString_toi32_sur(str, size);
	}
	
	public static Int64 toi64(string str, uint[] size) {
		return tsString_toi64_sur(str, size);
	}
	
	public static UInt32 tou32(string str, uint[] size) {
		return tsString_tou32_sur(str, size);
	}
	
	public static UInt64 tou64(string str, uint[] size) {
		return tsString_tou64_sur(str, size);
	}
	
	/// <summary>
	/// The float parsers take no radix; size follows the same pinned-array rule.
	/// </summary>
	public static float tof32(string str, uint[] size = null) {
		return tsString_tof32_sur(str, size);
	}
	
	public static double tof64(string str, uint[] size = null) {
		return tsString_tof64_sur(str, size);
	}
	
	/// <summary>
	/// The instance parsers read this object's text from pos, default radix to 10, and take no size
	/// array.
	/// </summary>
	public int toi32(uint radix = 10, uint pos = 0) {
		return tsString_toi32_cuu(self, radix, pos);
	}
	
	public Int64 toi64(uint radix = 10, uint pos = 0) {
		return tsString_toi64_cuu(self, radix, pos);
	}
	
	public UInt32 tou32(uint radix = 10, uint pos = 0) {
		return tsString_tou32_cuu(self, radix, pos);
	}
	
	public UInt64 tou64(uint radix = 10, uint pos = 0) {
		return tsString_tou64_cuu(self, radix, pos);
	}
	
	/// <summary>
	/// pos defaults to 0 for both float readers.
	/// </summary>
	public float tof32(uint pos = 0) {
		return tsString_tof32_cu(self, pos);
	}
	
	public double tof64(uint pos = 0) {
		return tsString_tof64_cu(self, pos);
	}
	
	/// <summary>
	/// Both hashes start at pos within this object's text. The 32-bit and 64-bit results come from
	/// separate native functions.
	/// </summary>
	public UInt32 toHashu32(uint pos = 0) {
		return tsString_toHashu32(self, pos);
	}
	
	public UInt64 toHashu64(uint pos = 0) {
		return tsString_toHashu64(self, pos);
	}
	
	/// <summary>
	/// The colour is returned packed in one UInt32; the packing order is set natively.
	/// </summary>
	public UInt32 toRGBAu8(uint pos = 0) {
		return tsString_toRGBAu8(self, pos);
	}
	
	/// <summary>
	/// usec, bytes, value and hz are UInt64, while length and angle are double. digits defaults to
	/// 2 in all six formatters.
	/// </summary>
	public static string fromTime(UInt64 usec, uint digits = 2) {
		return Base.getString(tsString_fromTime(usec, digits));
	}
	
	public static string fromBytes(UInt64 bytes, uint digits = 2) {
		return Base.getString(tsString_fromBytes(bytes, digits));
	}
	
	public static string fromNumber(UInt64 value, uint digits = 2) {
		return Base.getString(tsString_fromNumber(value, digits));
	}
	
	public static string fromFrequency(UInt64 hz, uint digits = 2) {
		return Base.getString(tsString_fromFrequency(hz, digits));
	}
	
	public static string fromLength(double distance, uint digits = 2) {
		return Base.getString(tsString_fromLength(distance, digits));
	}
	
	public static string fromAngle(double angle, uint digits = 2) {
		return Base.getString(tsString_fromAngle(angle, digits));
	}
	
	/// <summary>
	/// toLength returns double, while the other three parsers return UInt64. size is optional and
	/// pinned as in the numeric parsers.
	/// </summary>
	public static UInt64 toBytes(string str, uint[] size = null) {
		return tsString_toBytes_sur(str, size);
	}
	
	public static UInt64 toNumber(string str, uint[] size = null) {
		return tsString_toNumber_sur(str, size);
	}
	
	public static UInt64 toFrequency(string str, uint[] size = null) {
		return tsString_toFrequency_sur(str, size);
	}
	
	public static double toLength(string str, uint[] size = null) {
		return tsString_toLength_sur(str, size);
	}
	
	/// <summary>
	/// The instance forms take pos before size; the static forms have no pos.
	/// </summary>
	public UInt64 toBytes(uint pos = 0, uint[] size = null) {
		return tsString_toBytes_cuur(self, pos, size);
	}
	
	public UInt64 toNumber(uint pos = 0, uint[] size = null) {
		return tsString_toNumber_cuur(self, pos, size);
	}
	
	public UInt64 toFrequency(uint pos = 0, uint[] size = null) {
		return tsString_toFrequency_cuur(self, pos, size);
	}
	
	public double toLength(uint pos = 0, uint[] size = null) {
		return tsString_toLength_cuur(self, pos, size);
	}
	
	/// <summary>
	/// IntPtr.ToString("x8") pads to at least eight hex digits. An owned handle of 0x1F40 prints
	/// "Ixtevio.String: Self: 0x00001f40; Owner: True", and longer 64-bit addresses print all their
	/// digits.
	/// </summary>
	public override string ToString() {
		return "Ixtevio.String: Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner;
	}
	
	/// <summary>
	/// Returns false for a null reference or a zero handle, so if (s) checks both. For example, new
	/// String(IntPtr.Zero) converts to false even though owner is set.
	/// </summary>
	public static implicit operator bool(String ptr) {
		return ptr != null && ptr.getSelfPtr() != IntPtr.Zero;
	}
	
	/// <summary>
	/// Holds the pointer together with its managed wrapper. HandleRef keeps that wrapper alive
	/// until each native call using it returns, so the finalizer cannot run mid-call. For an alias,
	/// the wrapper is the owning String.
	/// </summary>
	HandleRef self;
	/// <summary>
	/// True when this wrapper must delete the native object. It defaults to false and stays false
	/// only in the aliasing constructor.
	/// </summary>
	bool owner;
	
	/// <summary>
	/// Every import names the same library file literal, so targeting another build means editing
	/// each attribute. No import sets CharSet or CallingConvention, so the platform defaults apply.
	/// </summary>
	[DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsString_new();
	[DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsString_new_uc(uint size, char c);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsString_new_su(string str, uint length);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsString_new_wu(UInt16[] str, uint length);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsString_new_upu(UInt32[] str, uint length);
	/// <summary>
	/// Takes a HandleRef like the instance calls, which keeps the wrapper alive throughout the
	/// call.
	/// </summary>
	[DllImport("libIxtevioC_arm64.dylib")] private static extern void tsString_delete(HandleRef self);
	
	[DllImport("libIxtevioC_arm64.dylib")] private static extern void tsString_reserve(HandleRef self, uint size, bool discard);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern void tsString_resize(HandleRef self, uint size, char c, bool reserve);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern void tsString_release(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern void tsString_clear(HandleRef self);
	
	[DllImport("libIxtevioC_arm64.dylib")] private static extern void tsString_copy_su(HandleRef self, string str, uint length);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern void tsString_copy_wu(HandleRef self, UInt16[] str, uint length);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern void tsString_copy_upu(HandleRef self, UInt32[] str, uint length);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern void tsString_copy_cSu(HandleRef self, HandleRef string_, uint length);
	
	[DllImport("libIxtevioC_arm64.dylib")] private static extern void tsString_append_c(HandleRef self, char c);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern void tsString_append_su(HandleRef self, string str, uint length);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern void tsString_append_cSu(HandleRef self, HandleRef string_, uint length);
	
	[DllImport("libIxtevioC_arm64.dylib")] private static extern void tsString_insert_usu(HandleRef self, uint pos, string str, uint length);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern void tsString_insert_ucSu(HandleRef self, uint pos, HandleRef string_, uint length);
	
	[DllImport("libIxtevioC_arm64.dylib")] private static extern void tsString_removeBack(HandleRef self, uint length);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern void tsString_remove(HandleRef self, uint pos, uint length);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern void tsString_reverse(HandleRef self, uint pos, uint length);
	
	[DllImport("libIxtevioC_arm64.dylib")] private static extern uint tsString_size(HandleRef self);
	/// <summary>
	/// bool returns use the default interop bool marshalling, a four-byte integer where any nonzero
	/// value is true.
	/// </summary>
	[DllImport("libIxtevioC_arm64.dylib")] private static extern bool tsString_empty(HandleRef self);
	
	/// <summary>
	/// Returns a raw pointer rather than a string; conversion happens in get().
	/// </summary>
	[DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsString_get(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern char tsString_get_u(HandleRef self, uint index);
	
	[DllImport("libIxtevioC_arm64.dylib")] private static extern uint tsString_find_ccu(HandleRef self, char c, uint pos);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern uint tsString_rfind_ccu(HandleRef self, char c, uint pos);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern uint tsString_count_ccu(HandleRef self, char c, uint pos);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern uint tsString_find_csu(HandleRef self, string str, uint pos);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern uint tsString_rfind_csu(HandleRef self, string str, uint pos);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern uint tsString_count_csu(HandleRef self, string str, uint pos);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern bool tsString_begins(HandleRef self, string str, uint length, uint pos);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern bool tsString_contains(HandleRef self, string str, uint length, uint pos);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern bool tsString_match(HandleRef self, string str, uint length, uint pos);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern int tsString_compare(HandleRef self, string str, uint pos);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern uint tsString_distance(HandleRef self, string str, bool scan, uint pos);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsString_begin(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsString_end(HandleRef self);
	
	[DllImport("libIxtevioC_arm64.dylib")] private static extern char tsString_front_cu(HandleRef self, uint index);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern char tsString_back_cu(HandleRef self, uint index);
	
	[DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsString_substring(HandleRef self, uint pos, uint length);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsString_replace_cccu(HandleRef self, char before, char after, uint pos);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsString_replace_cssu(HandleRef self, string before, string after, uint pos);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsString_replace_ccScSu(HandleRef self, HandleRef before, HandleRef after, uint pos);
	
	[DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsString_extension_cs(HandleRef self, string extension);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsString_extension_c(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsString_pathname(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsString_basename(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsString_dirname(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsString_relname_ss(string path, string str);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsString_relname_cScS(HandleRef path, HandleRef str);
	
	[DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsString_capitalize(HandleRef self, string delimiters, string spaces);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsString_lower(HandleRef self);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsString_upper(HandleRef self);
	
	/// <summary>
	/// A ref uint marshals as a pointer to the caller's variable, which the native side can write
	/// through.
	/// </summary>
	[DllImport("libIxtevioC_arm64.dylib")] private static extern uint tsString_toUtf32_sur(string str, ref uint code);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern uint tsString_toUtf16(HandleRef self, UInt16[] d, uint length);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern uint tsString_toUtf32_curu(HandleRef self, UInt32[] d, uint length);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern uint tsString_fromUtf32_Su(HandleRef d, uint code);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsString_fromUtf16(UInt16[] str, uint length);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsString_fromUtf32_upu(UInt32[] str, uint length);
	
	[DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsString_fromUrl_su(string str, uint length);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsString_fromUrl_cSu(HandleRef string_, uint length);
	
	[DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsString_fromi32_Siu(HandleRef d, Int32 value, uint radix);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsString_fromi64_Si64u(HandleRef d, Int64 value, uint radix);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsString_fromu32_Suu(HandleRef d, UInt32 value, uint radix);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsString_fromu64_Su64u(HandleRef d, UInt64 value, uint radix);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsString_fromf32_Sfubb(HandleRef d, float value, uint digits, bool compact, bool exponent);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsString_fromf64_Sf64ubb(HandleRef d, double value, uint digits, bool compact, bool exponent);
	
	[DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsString_fromi32_iu(Int32 value, uint radix);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsString_fromi64_i64u(Int64 value, uint radix);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsString_fromu32_uu(UInt32 value, uint radix);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsString_fromu64_u64u(UInt64 value, uint radix);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsString_fromf32_fubb(float value, uint digits, bool compact, bool exponent);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsString_fromf64_f64ubb(double value, uint digits, bool compact, bool exponent);
	
	/// <summary>
	/// uint[] parameters are blittable and pinned, so native writes land directly in the managed
	/// array, and a null array arrives as a null pointer.
	/// </summary>
	[DllImport("libIxtevioC_arm64.dylib")] private static extern int tsString_toi32_suur(string str, uint radix, uint[] size);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern Int64 tsString_toi64_suur(string str, uint radix, uint[] size);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern UInt32 tsString_tou32_suur(string str, uint radix, uint[] size);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern UInt64 tsString_tou64_suur(string str, uint radix, uint[] size);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern int tsString_toi32_sur(string str, uint[] size);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern Int64 tsString_toi64_sur(string str, uint[] size);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern UInt32 tsString_tou32_sur(string str, uint[] size);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern UInt64 tsString_tou64_sur(string str, uint[] size);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern float tsString_tof32_sur(string str, uint[] size);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern double tsString_tof64_sur(string str, uint[] size);
	
	[DllImport("libIxtevioC_arm64.dylib")] private static extern int tsString_toi32_cuu(HandleRef self, uint radix, uint pos);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern Int64 tsString_toi64_cuu(HandleRef self, uint radix, uint pos);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern UInt32 tsString_tou32_cuu(HandleRef self, uint radix, uint pos);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern UInt64 tsString_tou64_cuu(HandleRef self, uint radix, uint pos);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern float tsString_tof32_cu(HandleRef self, uint pos);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern double tsString_tof64_cu(HandleRef self, uint pos);
	
	[DllImport("libIxtevioC_arm64.dylib")] private static extern UInt32 tsString_toHashu32(HandleRef self, uint pos);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern UInt64 tsString_toHashu64(HandleRef self, uint pos);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern UInt32 tsString_toRGBAu8(HandleRef self, uint pos);
	
	/// <summary>
	/// Each formatter returns a pointer that the matching static method converts with
	/// Base.getString.
	/// </summary>
	[DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsString_fromTime(UInt64 usec, uint digits);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsString_fromBytes(UInt64 bytes, uint digits);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsString_fromNumber(UInt64 value, uint digits);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsString_fromFrequency(UInt64 hz, uint digits);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsString_fromLength(double distance, uint digits);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsString_fromAngle(double angle, uint digits);
	
	[DllImport("libIxtevioC_arm64.dylib")] private static extern UInt64 tsString_toBytes_sur(string str, uint[] size);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern UInt64 tsString_toNumber_sur(string str, uint[] size);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern UInt64 tsString_toFrequency_sur(string str, uint[] size);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern double tsString_toLength_sur(string str, uint[] size);
	
	/// <summary>
	/// The instance measurement parsers take the handle, then pos, then the optional size array,
	/// matching the managed order.
	/// </summary>
	[DllImport("libIxtevioC_arm64.dylib")] private static extern UInt64 tsString_toBytes_cuur(HandleRef self, uint pos, uint[] size);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern UInt64 tsString_toNumber_cuur(HandleRef self, uint pos, uint[] size);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern UInt64 tsString_toFrequency_cuur(HandleRef self, uint pos, uint[] size);
	[DllImport("libIxtevioC_arm64.dylib")] private static extern double tsString_toLength_cuur(HandleRef self, uint pos, uint[] size);
}
}
