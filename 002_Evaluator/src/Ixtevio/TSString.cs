/*
 * Wraps a native string object from libIxtevioC_arm64d.dylib in a managed class, and most public
 * methods just forward to a matching P/Invoke import with the stored HandleRef as the self
 * argument. Constructors get a native pointer from one of the tsString_new* imports, or adopt or
 * alias an existing one. The owner field records whether this wrapper must free that pointer. The
 * finalizer is the only place tsString_delete is called, and it calls it only for owning wrappers.
 * Methods whose import returns a pointer pass it to Base.getString or Base.getCString and return
 * that managed string. Numeric, bool and char results come straight from the import.
 */
namespace Ixtevio {
	
	//==============================================================================
	// String
	//==============================================================================

	public sealed class String {

		//----------------------------------------------------------------------

		// Create/Destroy
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
		static extern System.IntPtr tsString_new();
		/// <summary>
		/// Each tsString_new* import returns a raw native pointer. The constructors below wrap it
		/// in a HandleRef and mark the wrapper as its owner, so no other code should delete that
		/// pointer.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
		static extern System.IntPtr tsString_new_uc(uint size, char c);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
		static extern System.IntPtr tsString_new_su(string str, uint length);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
		static extern System.IntPtr tsString_new_wu(ushort[] str, uint length);
		/// <summary>
		/// Managed ushort[] and uint[] arguments are blittable, so the marshaler pins them and
		/// passes a pointer to their first element. A null array arrives as a null pointer.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
		static extern System.IntPtr tsString_new_upu(uint[] str, uint length);
		/// <summary>
		/// tsString_delete is reached only from the finalizer and only when owner is true, so
		/// aliasing wrappers never free the native object they share.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
		static extern void tsString_delete(System.Runtime.InteropServices.HandleRef self);

		// Memory managment
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
		static extern void tsString_reserve(System.Runtime.InteropServices.HandleRef self, uint size, bool discard);
		/// <summary>
		/// bool parameters and results use the default P/Invoke bool marshaling: a 4-byte integer
		/// where any nonzero value reads back as true.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
		static extern void tsString_resize(System.Runtime.InteropServices.HandleRef self, uint size, char c, bool reserve);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
		static extern void tsString_release(System.Runtime.InteropServices.HandleRef self);

		// Copy/Append/Insert/Remove
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
		static extern void tsString_clear(System.Runtime.InteropServices.HandleRef self);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
		static extern void tsString_copy_su(System.Runtime.InteropServices.HandleRef self, string str, uint length);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
		static extern void tsString_copy_wu(System.Runtime.InteropServices.HandleRef self, ushort[] str, uint length);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
		static extern void tsString_copy_upu(System.Runtime.InteropServices.HandleRef self, uint[] str, uint length);
		/// <summary>
		/// Imports that take a second HandleRef receive another wrapper's handle through getSelf().
		/// That HandleRef keeps the other wrapper reachable until the call returns, so its
		/// finalizer cannot free the native object in the middle of the call.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
		static extern void tsString_copy_cSu(System.Runtime.InteropServices.HandleRef self, System.Runtime.InteropServices.HandleRef string_, uint length);
		/// <summary>
		/// Under the default CharSet, char arguments and results cross the boundary as single
		/// bytes. Only values that fit in one byte pass through unchanged.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
		static extern void tsString_append_c(System.Runtime.InteropServices.HandleRef self, char c);
		/// <summary>
		/// string arguments are marshaled with the default CharSet as null-terminated
		/// narrow-character strings. The separate length argument is passed along unchanged.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
		static extern void tsString_append_su(System.Runtime.InteropServices.HandleRef self, string str, uint length);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
		static extern void tsString_append_cSu(System.Runtime.InteropServices.HandleRef self, System.Runtime.InteropServices.HandleRef string_, uint length);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
		static extern void tsString_insert_usu(System.Runtime.InteropServices.HandleRef self, uint pos, string str, uint length);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
		static extern void tsString_insert_ucSu(System.Runtime.InteropServices.HandleRef self, uint pos, System.Runtime.InteropServices.HandleRef string_, uint length);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
		static extern void tsString_removeBack(System.Runtime.InteropServices.HandleRef self, uint length);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
		static extern void tsString_remove(System.Runtime.InteropServices.HandleRef self, uint pos, uint length);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
		static extern void tsString_reverse(System.Runtime.InteropServices.HandleRef self, uint pos, uint length);

		// Access
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
		static extern uint tsString_size(System.Runtime.InteropServices.HandleRef self);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
		static extern bool tsString_empty(System.Runtime.InteropServices.HandleRef self);
		/// <summary>
		/// tsString_get returns a native pointer, not a managed string. get() turns it into one
		/// through Base.getCString.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
		static extern System.IntPtr tsString_get(System.Runtime.InteropServices.HandleRef self);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
		static extern char tsString_get_u(System.Runtime.InteropServices.HandleRef self, uint index);

		// String operations
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
		static extern uint tsString_find_ccu(System.Runtime.InteropServices.HandleRef self, char c, uint pos);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
		static extern uint tsString_rfind_ccu(System.Runtime.InteropServices.HandleRef self, char c, uint pos);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
		static extern uint tsString_count_ccu(System.Runtime.InteropServices.HandleRef self, char c, uint pos);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
		static extern uint tsString_find_csu(System.Runtime.InteropServices.HandleRef self, string str, uint pos);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
		static extern uint tsString_rfind_csu(System.Runtime.InteropServices.HandleRef self, string str, uint pos);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
		static extern uint tsString_count_csu(System.Runtime.InteropServices.HandleRef self, string str, uint pos);
		/// <summary>
		/// begins, contains and match take length before pos. The insert imports do the opposite
		/// and put pos first.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
		static extern bool tsString_begins(System.Runtime.InteropServices.HandleRef self, string str, uint length, uint pos);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
		static extern bool tsString_contains(System.Runtime.InteropServices.HandleRef self, string str, uint length, uint pos);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
		static extern bool tsString_match(System.Runtime.InteropServices.HandleRef self, string str, uint length, uint pos);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
		static extern int tsString_compare(System.Runtime.InteropServices.HandleRef self, string str, uint pos);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
		static extern uint tsString_distance(System.Runtime.InteropServices.HandleRef self, string str, bool scan, uint pos);

		// Iterators
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
		static extern System.IntPtr tsString_begin(System.Runtime.InteropServices.HandleRef self);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
		static extern System.IntPtr tsString_end(System.Runtime.InteropServices.HandleRef self);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
		static extern char tsString_front_cu(System.Runtime.InteropServices.HandleRef self, uint index);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
		static extern char tsString_back_cu(System.Runtime.InteropServices.HandleRef self, uint index);

		// Path manipulations
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
		static extern System.IntPtr tsString_substring(System.Runtime.InteropServices.HandleRef self, uint pos, uint length);
		/// <summary>
		/// Imports in this group return a pointer rather than void. Each wrapper method hands that
		/// pointer to Base.getString and returns the result; the self field is never reassigned.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
		static extern System.IntPtr tsString_replace_cccu(System.Runtime.InteropServices.HandleRef self, char before, char after, uint pos);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
		static extern System.IntPtr tsString_replace_cssu(System.Runtime.InteropServices.HandleRef self, string before, string after, uint pos);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
		static extern System.IntPtr tsString_replace_ccScSu(System.Runtime.InteropServices.HandleRef self, System.Runtime.InteropServices.HandleRef before, System.Runtime.InteropServices.HandleRef after, uint pos);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
		static extern System.IntPtr tsString_extension_cs(System.Runtime.InteropServices.HandleRef self, string extension);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
		static extern System.IntPtr tsString_extension_c(System.Runtime.InteropServices.HandleRef self);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
		static extern System.IntPtr tsString_pathname(System.Runtime.InteropServices.HandleRef self);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
		static extern System.IntPtr tsString_basename(System.Runtime.InteropServices.HandleRef self);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
		static extern System.IntPtr tsString_dirname(System.Runtime.InteropServices.HandleRef self);
		/// <summary>
		/// The relname imports take two strings or two handles and no self, so the wrappers that
		/// call them are static too.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
		static extern System.IntPtr tsString_relname_ss(string path, string str);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
		static extern System.IntPtr tsString_relname_cScS(System.Runtime.InteropServices.HandleRef path, System.Runtime.InteropServices.HandleRef str);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
		static extern System.IntPtr tsString_capitalize(System.Runtime.InteropServices.HandleRef self, string delimiters, string spaces);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
		static extern System.IntPtr tsString_lower(System.Runtime.InteropServices.HandleRef self);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
		static extern System.IntPtr tsString_upper(System.Runtime.InteropServices.HandleRef self);

		// UTF8 conversion
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
		static extern uint tsString_toUtf32_sur(string str, ref uint code);
		/// <summary>
		/// The ref uint is marshaled as a pointer to the caller's variable, so anything the native
		/// code writes there lands directly in code. The uint return value is separate from it.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
		static extern uint tsString_toUtf16(System.Runtime.InteropServices.HandleRef self, ushort[] d, uint length);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
		static extern uint tsString_toUtf32_curu(System.Runtime.InteropServices.HandleRef self, uint[] d, uint length);
		/// <summary>
		/// tsString_fromUtf32_Su takes a target handle and returns a uint. Every other from* import
		/// returns a pointer instead.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
		static extern uint tsString_fromUtf32_Su(System.Runtime.InteropServices.HandleRef d, uint code);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
		static extern System.IntPtr tsString_fromUtf16(ushort[] str, uint length);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
		static extern System.IntPtr tsString_fromUtf32_upu(uint[] str, uint length);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
		static extern System.IntPtr tsString_fromUrl_su(string str, uint length);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
		static extern System.IntPtr tsString_fromUrl_cSu(System.Runtime.InteropServices.HandleRef string_, uint length);

		// String conversion
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
		static extern System.IntPtr tsString_fromi32_Siu(System.Runtime.InteropServices.HandleRef d, int value, uint radix);
		/// <summary>
		/// Overloads with a leading HandleRef d also receive a caller-supplied String alongside the
		/// value. Their result still comes back as a returned pointer, and the managed side does
		/// not read it through d.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
		static extern System.IntPtr tsString_fromi64_Si64u(System.Runtime.InteropServices.HandleRef d, long value, uint radix);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
		static extern System.IntPtr tsString_fromu32_Suu(System.Runtime.InteropServices.HandleRef d, uint value, uint radix);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
		static extern System.IntPtr tsString_fromu64_Su64u(System.Runtime.InteropServices.HandleRef d, ulong value, uint radix);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
		static extern System.IntPtr tsString_fromf32_Sfubb(System.Runtime.InteropServices.HandleRef d, float value, uint digits, bool compact, bool exponent);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
		static extern System.IntPtr tsString_fromf64_Sf64ubb(System.Runtime.InteropServices.HandleRef d, double value, uint digits, bool compact, bool exponent);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
		static extern System.IntPtr tsString_fromi32_iu(int value, uint radix);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
		static extern System.IntPtr tsString_fromi64_i64u(long value, uint radix);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
		static extern System.IntPtr tsString_fromu32_uu(uint value, uint radix);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
		static extern System.IntPtr tsString_fromu64_u64u(ulong value, uint radix);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
		static extern System.IntPtr tsString_fromf32_fubb(float value, uint digits, bool compact, bool exponent);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
		static extern System.IntPtr tsString_fromf64_f64ubb(double value, uint digits, bool compact, bool exponent);
		/// <summary>
		/// The trailing uint[] size parameter is optional on the managed side. Passing null sends a
		/// null pointer. A non-null array is pinned, so whatever the native code writes into its
		/// elements is visible to the caller after return.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
		static extern int tsString_toi32_suur(string str, uint radix, uint[] size);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
		static extern long tsString_toi64_suur(string str, uint radix, uint[] size);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
		static extern uint tsString_tou32_suur(string str, uint radix, uint[] size);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
		static extern ulong tsString_tou64_suur(string str, uint radix, uint[] size);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
		static extern int tsString_toi32_sur(string str, uint[] size);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
		static extern long tsString_toi64_sur(string str, uint[] size);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
		static extern uint tsString_tou32_sur(string str, uint[] size);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
		static extern ulong tsString_tou64_sur(string str, uint[] size);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
		static extern float tsString_tof32_sur(string str, uint[] size);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
		static extern double tsString_tof64_sur(string str, uint[] size);
		/// <summary>
		/// The _cuu and _cu variants take self and a pos instead of a managed string argument.
		/// Where there is a radix, it comes before pos.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
		static extern int tsString_toi32_cuu(System.Runtime.InteropServices.HandleRef self, uint radix, uint pos);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
		static extern long tsString_toi64_cuu(System.Runtime.InteropServices.HandleRef self, uint radix, uint pos);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
		static extern uint tsString_tou32_cuu(System.Runtime.InteropServices.HandleRef self, uint radix, uint pos);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
		static extern ulong tsString_tou64_cuu(System.Runtime.InteropServices.HandleRef self, uint radix, uint pos);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
		static extern float tsString_tof32_cu(System.Runtime.InteropServices.HandleRef self, uint pos);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
		static extern double tsString_tof64_cu(System.Runtime.InteropServices.HandleRef self, uint pos);

		// Hash/Color conversion
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
		static extern uint tsString_toHashu32(System.Runtime.InteropServices.HandleRef self, uint pos);
		/// <summary>
		/// The two hash imports differ only in result width, uint versus ulong, and both take a
		/// pos.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
		static extern ulong tsString_toHashu64(System.Runtime.InteropServices.HandleRef self, uint pos);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
		static extern uint tsString_toRGBAu8(System.Runtime.InteropServices.HandleRef self, uint pos);

		// Human readable conversion
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
		static extern System.IntPtr tsString_fromTime(ulong usec, uint digits);
		/// <summary>
		/// The human readable formatters take a number and digits and return a pointer. They take
		/// neither self nor a target handle.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
		static extern System.IntPtr tsString_fromBytes(ulong bytes, uint digits);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
		static extern System.IntPtr tsString_fromNumber(ulong value, uint digits);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
		static extern System.IntPtr tsString_fromFrequency(ulong hz, uint digits);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
		static extern System.IntPtr tsString_fromLength(double distance, uint digits);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
		static extern System.IntPtr tsString_fromAngle(double angle, uint digits);
		/// <summary>
		/// The bytes, number and frequency parsers return ulong, and the length parser returns
		/// double. Each has a string form and a self-plus-pos form, and all of them take the
		/// optional size array.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
		static extern ulong tsString_toBytes_sur(string str, uint[] size);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
		static extern ulong tsString_toNumber_sur(string str, uint[] size);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
		static extern ulong tsString_toFrequency_sur(string str, uint[] size);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
		static extern double tsString_toLength_sur(string str, uint[] size);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
		static extern ulong tsString_toBytes_cuur(System.Runtime.InteropServices.HandleRef self, uint pos, uint[] size);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
		static extern ulong tsString_toNumber_cuur(System.Runtime.InteropServices.HandleRef self, uint pos, uint[] size);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
		static extern ulong tsString_toFrequency_cuur(System.Runtime.InteropServices.HandleRef self, uint pos, uint[] size);
		[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib")]
		static extern double tsString_toLength_cuur(System.Runtime.InteropServices.HandleRef self, uint pos, uint[] size);

		//----------------------------------------------------------------------

		// Constructor
		public String() {
			// HandleRef pairs the native pointer with this wrapper, so the wrapper stays reachable
			// for the length of every call that passes self. Setting owner marks the pointer as
			// one the finalizer must delete.
			self = new System.Runtime.InteropServices.HandleRef(this,tsString_new());
			owner = true;
		}
		/// <summary>
		/// size and c go straight to tsString_new_uc. With the default c of '\0', new String(8u)
		/// passes size 8 and a zero char.
		/// </summary>
		public String(uint size,char c = '\0') {
			self = new System.Runtime.InteropServices.HandleRef(this,tsString_new_uc(size,c));
			owner = true;
		}
		/// <summary>
		/// length defaults to 0xffffffffu, the largest uint, and is passed to tsString_new_su
		/// unchanged. The other length parameters in this class use the same default, except
		/// removeBack and remove, which default to 1.
		/// </summary>
		public String(string str,uint length = 0xffffffffu) {
			self = new System.Runtime.InteropServices.HandleRef(this,tsString_new_su(str,length));
			owner = true;
		}
		public String(ushort[] str,uint length = 0xffffffffu) {
			self = new System.Runtime.InteropServices.HandleRef(this,tsString_new_wu(str,length));
			owner = true;
		}
		public String(uint[] str,uint length = 0xffffffffu) {
			self = new System.Runtime.InteropServices.HandleRef(this,tsString_new_upu(str,length));
			owner = true;
		}
		/// <summary>
		/// This is the aliasing constructor. The HandleRef's wrapper is ptr, not this, and owner
		/// stays false. This instance therefore shares ptr's native object, keeps ptr reachable
		/// through the stored HandleRef, and never deletes the object itself. A null ptr throws
		/// NullReferenceException at ptr.getSelfPtr().
		/// </summary>
		public String(String ptr) {
			self = new System.Runtime.InteropServices.HandleRef(ptr,ptr.getSelfPtr());
		}
		/// <summary>
		/// This constructor adopts an existing native pointer and sets owner, so the finalizer will
		/// pass it to tsString_delete. Do not adopt a pointer that another wrapper already owns, or
		/// both finalizers will delete it.
		/// </summary>
		public String(System.IntPtr ptr) {
			self = new System.Runtime.InteropServices.HandleRef(this,ptr);
			owner = true;
		}
		
		// Destructor
		~String() {
			// Only owning wrappers free the native object; aliases made by String(String) skip
			// this call. tsString_delete appears nowhere else in the class, so an owning wrapper's
			// pointer is deleted only when the garbage collector finalizes the wrapper.
			if(owner) tsString_delete(self);
		}

		// Get Self pointer
		public System.Runtime.InteropServices.HandleRef getSelf() {
			// Returns the HandleRef itself. Other String methods pass it to imports that take a
			// second string, which keeps this wrapper reachable during the call. getSelfPtr below
			// returns only the raw pointer.
			return self;
		}
		public System.IntPtr getSelfPtr() {
			return self.Handle;
		}

		//----------------------------------------------------------------------

		// Memory managment
		public void reserve(uint size,bool discard = false) {
			// Nothing is validated on the managed side. reserve and every other wrapper forward
			// their values straight to the import, so any range rule is whatever the native code
			// enforces.
			tsString_reserve(self,size,discard);
		}
		public void resize(uint size,char c = '\0',bool reserve = false) {
			// Inside this body, the parameter named reserve hides the reserve method. What gets
			// forwarded here is the bool flag.
			tsString_resize(self,size,c,reserve);
		}
		public void release() {
			tsString_release(self);
		}

		// Copy/Append/Insert/Remove
		public void clear() {
			tsString_clear(self);
		}
		/// <summary>
		/// Each copy overload picks its import from the argument type: string goes to _su, ushort[]
		/// to _wu, uint[] to _upu and String to _cSu.
		/// </summary>
		public void copy(string str,uint length = 0xffffffffu) {
			tsString_copy_su(self,str,length);
		}
		public void copy(ushort[] str,uint length = 0xffffffffu) {
			tsString_copy_wu(self,str,length);
		}
		public void copy(uint[] str,uint length = 0xffffffffu) {
			tsString_copy_upu(self,str,length);
		}
		/// <summary>
		/// If string_ is null, string_.getSelf() throws NullReferenceException before any native
		/// call. The same holds for every method here that takes a String argument.
		/// </summary>
		public void copy(String string_,uint length = 0xffffffffu) {
			tsString_copy_cSu(self,string_.getSelf(),length);
		}
		/// <summary>
		/// append(char) has no length argument and goes through the one-byte char marshaling noted
		/// on its import.
		/// </summary>
		public void append(char c) {
			tsString_append_c(self,c);
		}
		public void append(string str,uint length = 0xffffffffu) {
			tsString_append_su(self,str,length);
		}
		public void append(String string_,uint length = 0xffffffffu) {
			tsString_append_cSu(self,string_.getSelf(),length);
		}
		public void insert(uint pos,string str,uint length = 0xffffffffu) {
			tsString_insert_usu(self,pos,str,length);
		}
		public void insert(uint pos,String string_,uint length = 0xffffffffu) {
			tsString_insert_ucSu(self,pos,string_.getSelf(),length);
		}
		/// <summary>
		/// removeBack() with no argument forwards length 1, and remove(pos) likewise forwards
		/// length 1 at pos.
		/// </summary>
		public void removeBack(uint length = 1) {
			tsString_removeBack(self,length);
		}
		public void remove(uint pos,uint length = 1) {
			tsString_remove(self,pos,length);
		}
		/// <summary>
		/// reverse() with no arguments forwards pos 0 and length 0xffffffffu.
		/// </summary>
		public void reverse(uint pos = 0,uint length = 0xffffffffu) {
			tsString_reverse(self,pos,length);
		}

		// Access
		public uint size() {
			// size and empty each cost one native call. A loop that reads size() on every pass
			// crosses the interop boundary on every pass.
			return tsString_size(self);
		}
		public bool empty() {
			return tsString_empty(self);
		}
		public string get() {
			// The two get overloads differ by arity. get() converts the returned pointer with
			// Base.getCString, while get(index) returns a single marshaled char.
			return Base.getCString(tsString_get(self));
		}
		public char get(uint index) {
			return tsString_get_u(self,index);
		}

		// String operations
		public uint find(char c,uint pos = 0) {
			// find and count default pos to 0, while rfind defaults it to 0xffffffffu. The
			// returned uint comes straight from the import, with no interpretation on the managed
			// side.
			return tsString_find_ccu(self,c,pos);
		}
		public uint rfind(char c,uint pos = 0xffffffffu) {
			return tsString_rfind_ccu(self,c,pos);
		}
		public uint count(char c,uint pos = 0) {
			return tsString_count_ccu(self,c,pos);
		}
		public uint find(string str,uint pos = 0) {
			return tsString_find_csu(self,str,pos);
		}
		public uint rfind(string str,uint pos = 0xffffffffu) {
			return tsString_rfind_csu(self,str,pos);
		}
		public uint count(string str,uint pos = 0) {
			return tsString_count_csu(self,str,pos);
		}
		/// <summary>
		/// length comes before pos here, so begins("ab", 2) forwards length 2 and pos 0. To set
		/// only pos, use a named argument: begins("ab", pos: 3) keeps length at 0xffffffffu.
		/// </summary>
		public bool begins(string str,uint length = 0xffffffffu,uint pos = 0) {
			return tsString_begins(self,str,length,pos);
		}
		public bool contains(string str,uint length = 0xffffffffu,uint pos = 0) {
			return tsString_contains(self,str,length,pos);
		}
		public bool match(string str,uint length = 0xffffffffu,uint pos = 0) {
			return tsString_match(self,str,length,pos);
		}
		/// <summary>
		/// compare returns the import's signed int unchanged. Unlike begins, it has no length
		/// parameter.
		/// </summary>
		public int compare(string str,uint pos = 0) {
			return tsString_compare(self,str,pos);
		}
		/// <summary>
		/// scan comes before pos, so distance("x", true) forwards scan true and pos 0.
		/// </summary>
		public uint distance(string str,bool scan = false,uint pos = 0) {
			return tsString_distance(self,str,scan,pos);
		}

		// Iterators
		public string begin() {
			// begin and end convert their pointers with Base.getCString, as get() does, and not
			// with Base.getString as the path methods do.
			return Base.getCString(tsString_begin(self));
		}
		public string end() {
			return Base.getCString(tsString_end(self));
		}
		/// <summary>
		/// front and back each forward an index that defaults to 0 to their own import. No bounds
		/// check happens on the managed side.
		/// </summary>
		public char front(uint index = 0) {
			return tsString_front_cu(self,index);
		}
		public char back(uint index = 0) {
			return tsString_back_cu(self,index);
		}

		// Path manipulations
		public string substring(uint pos,uint length = 0xffffffffu) {
			// substring, like the rest of this group, returns a managed string made by
			// Base.getString from the import's pointer. It does not return a new String wrapper.
			return Base.getString(tsString_substring(self,pos,length));
		}
		public string replace(char before,char after,uint pos = 0) {
			return Base.getString(tsString_replace_cccu(self,before,after,pos));
		}
		public string replace(string before,string after,uint pos = 0) {
			return Base.getString(tsString_replace_cssu(self,before,after,pos));
		}
		/// <summary>
		/// Both String arguments travel as HandleRefs, so before and after stay reachable while the
		/// native replace runs.
		/// </summary>
		public string replace(String before,String after,uint pos = 0) {
			return Base.getString(tsString_replace_ccScSu(self,before.getSelf(),after.getSelf(),pos));
		}
		/// <summary>
		/// extension(string) and extension() call different imports. The first forwards its
		/// argument; the second passes only self.
		/// </summary>
		public string extension(string extension) {
			return Base.getString(tsString_extension_cs(self,extension));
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
		/// relname forwards path and str in that order. The String overload passes their handles
		/// instead.
		/// </summary>
		public static string relname(string path,string str) {
			return Base.getString(tsString_relname_ss(path,str));
		}
		public static string relname(String path,String str) {
			return Base.getString(tsString_relname_cScS(path.getSelf(),str.getSelf()));
		}
		/// <summary>
		/// Both delimiters and spaces default to empty strings, and these are forwarded as given
		/// rather than as null.
		/// </summary>
		public string capitalize(string delimiters = "",string spaces = "") {
			return Base.getString(tsString_capitalize(self,delimiters,spaces));
		}
		public string lower() {
			return Base.getString(tsString_lower(self));
		}
		public string upper() {
			return Base.getString(tsString_upper(self));
		}

		// UTF8 conversion		
		public static uint toUtf32(string str,ref uint code) {
			// code is passed by reference, so the native code works on the caller's own variable.
			// The method's return value is the import's uint, separate from code.
			return tsString_toUtf32_sur(str,ref code);
		}
		/// <summary>
		/// The caller supplies the output array d and its length. The array is pinned for the call,
		/// and the uint result is returned unchanged.
		/// </summary>
		public uint toUtf16(ushort[] d,uint length) {
			return tsString_toUtf16(self,d,length);
		}
		public uint toUtf32(uint[] d,uint length) {
			return tsString_toUtf32_curu(self,d,length);
		}
		/// <summary>
		/// Unlike the other from* methods, this one returns a uint and produces no managed string.
		/// Its result is whatever tsString_fromUtf32_Su reports for d and code.
		/// </summary>
		public static uint fromUtf32(String d,uint code) {
			return tsString_fromUtf32_Su(d.getSelf(),code);
		}
		/// <summary>
		/// fromUtf16 and fromUtf32(uint[]) need no wrapper instance. The array goes in, and
		/// Base.getString turns the returned pointer into the result.
		/// </summary>
		public static string fromUtf16(ushort[] str,uint length = 0xffffffffu) {
			return Base.getString(tsString_fromUtf16(str,length));
		}
		public static string fromUtf32(uint[] str,uint length = 0xffffffffu) {
			return Base.getString(tsString_fromUtf32_upu(str,length));
		}
		/// <summary>
		/// Both fromUrl overloads share the 0xffffffffu length default. The String overload passes
		/// its handle instead of a marshaled string.
		/// </summary>
		public static string fromUrl(string str,uint length = 0xffffffffu) {
			return Base.getString(tsString_fromUrl_su(str,length));
		}
		public static string fromUrl(String string_,uint length = 0xffffffffu) {
			return Base.getString(tsString_fromUrl_cSu(string_.getSelf(),length));
		}

		// String conversion
		public static string fromi32(String d,int value,uint radix = 10) {
			// The d overloads pass d's handle to the import, but the value returned is still
			// Base.getString of the import's pointer. d must not be null.
			return Base.getString(tsString_fromi32_Siu(d.getSelf(),value,radix));
		}
		public static string fromi64(String d,long value,uint radix = 10) {
			return Base.getString(tsString_fromi64_Si64u(d.getSelf(),value,radix));
		}
		public static string fromu32(String d,uint value,uint radix = 10) {
			return Base.getString(tsString_fromu32_Suu(d.getSelf(),value,radix));
		}
		public static string fromu64(String d,ulong value,uint radix = 10) {
			return Base.getString(tsString_fromu64_Su64u(d.getSelf(),value,radix));
		}
		/// <summary>
		/// fromf32 defaults digits to 6 and fromf64 defaults it to 12, with compact and exponent
		/// both false in each. The overloads without d repeat the same defaults.
		/// </summary>
		public static string fromf32(String d,float value,uint digits = 6,bool compact = false,bool exponent = false) {
			return Base.getString(tsString_fromf32_Sfubb(d.getSelf(),value,digits,compact,exponent));
		}
		public static string fromf64(String d,double value,uint digits = 12,bool compact = false,bool exponent = false) {
			return Base.getString(tsString_fromf64_Sf64ubb(d.getSelf(),value,digits,compact,exponent));
		}
		/// <summary>
		/// These overloads omit d, so fromi32(255, 16) forwards value 255 and radix 16 to
		/// tsString_fromi32_iu.
		/// </summary>
		public static string fromi32(int value,uint radix = 10) {
			return Base.getString(tsString_fromi32_iu(value,radix));
		}
		public static string fromi64(long value,uint radix = 10) {
			return Base.getString(tsString_fromi64_i64u(value,radix));
		}
		public static string fromu32(uint value,uint radix = 10) {
			return Base.getString(tsString_fromu32_uu(value,radix));
		}
		public static string fromu64(ulong value,uint radix = 10) {
			return Base.getString(tsString_fromu64_u64u(value,radix));
		}
		public static string fromf32(float value,uint digits = 6,bool compact = false,bool exponent = false) {
			return Base.getString(tsString_fromf32_fubb(value,digits,compact,exponent));
		}
		public static string fromf64(double value,uint digits = 12,bool compact = false,bool exponent = false) {
			return Base.getString(tsString_fromf64_f64ubb(value,digits,compact,exponent));
		}
		/// <summary>
		/// toi32("42") resolves here with radix 10. toi32("42", arr) binds to toi32(string, uint[])
		/// below, because arr is not a uint. A literal null second argument also goes there, since
		/// null cannot convert to uint.
		/// </summary>
		public static int toi32(string str,uint radix = 10,uint[] size = null) {
			return tsString_toi32_suur(str,radix,size);
		}
		public static long toi64(string str,uint radix = 10,uint[] size = null) {
			return tsString_toi64_suur(str,radix,size);
		}
		public static uint tou32(string str,uint radix = 10,uint[] size = null) {
			return tsString_tou32_suur(str,radix,size);
		}
		public static ulong tou64(string str,uint radix = 10,uint[] size = null) {
			return tsString_tou64_suur(str,radix,size);
		}
		/// <summary>
		/// These overloads send no radix and call the _sur imports instead of the _suur ones. They
		/// are chosen whenever the second argument is a uint[] or null.
		/// </summary>
		public static int toi32(string str,uint[] size) {
			return tsString_toi32_sur(str,size);
		}
		public static long toi64(string str,uint[] size) {
			return tsString_toi64_sur(str,size);
		}
		public static uint tou32(string str,uint[] size) {
			return tsString_tou32_sur(str,size);
		}
		public static ulong tou64(string str,uint[] size) {
			return tsString_tou64_sur(str,size);
		}
		/// <summary>
		/// tof32 and tof64 have one string overload each, with size optional. The float parsers
		/// have no radix parameter.
		/// </summary>
		public static float tof32(string str,uint[] size = null) {
			return tsString_tof32_sur(str,size);
		}
		public static double tof64(string str,uint[] size = null) {
			return tsString_tof64_sur(str,size);
		}
		/// <summary>
		/// Instance parsers forward self and take radix before pos. So toi32(16) forwards radix 16
		/// and pos 0, while toi32(pos: 4) keeps radix 10.
		/// </summary>
		public int toi32(uint radix = 10,uint pos = 0) {
			return tsString_toi32_cuu(self,radix,pos);
		}
		public long toi64(uint radix = 10,uint pos = 0) {
			return tsString_toi64_cuu(self,radix,pos);
		}
		public uint tou32(uint radix = 10,uint pos = 0) {
			return tsString_tou32_cuu(self,radix,pos);
		}
		public ulong tou64(uint radix = 10,uint pos = 0) {
			return tsString_tou64_cuu(self,radix,pos);
		}
		public float tof32(uint pos = 0) {
			return tsString_tof32_cu(self,pos);
		}
		public double tof64(uint pos = 0) {
			return tsString_tof64_cu(self,pos);
		}

		// Hash/Color conversion
		public uint toHashu32(uint pos = 0) {
			// Each hash and color method forwards only self and pos. The result comes back as a
			// raw unsigned integer with no post-processing on the managed side.
			return tsString_toHashu32(self,pos);
		}
		public ulong toHashu64(uint pos = 0) {
			return tsString_toHashu64(self,pos);
		}
		public uint toRGBAu8(uint pos = 0) {
			return tsString_toRGBAu8(self,pos);
		}

		// Human readable conversion
		public static string fromTime(ulong usec,uint digits = 2) {
			// Every human readable formatter defaults digits to 2 and converts the returned
			// pointer with Base.getString. fromTime(1500) forwards usec 1500 and digits 2.
			return Base.getString(tsString_fromTime(usec,digits));
		}
		public static string fromBytes(ulong bytes,uint digits = 2) {
			return Base.getString(tsString_fromBytes(bytes,digits));
		}
		public static string fromNumber(ulong value,uint digits = 2) {
			return Base.getString(tsString_fromNumber(value,digits));
		}
		public static string fromFrequency(ulong hz,uint digits = 2) {
			return Base.getString(tsString_fromFrequency(hz,digits));
		}
		public static string fromLength(double distance,uint digits = 2) {
			return Base.getString(tsString_fromLength(distance,digits));
		}
		public static string fromAngle(double angle,uint digits = 2) {
			return Base.getString(tsString_fromAngle(angle,digits));
		}
		/// <summary>
		/// The static parsers take the string and an optional size array. toBytes("x") passes a
		/// null size pointer.
		/// </summary>
		public static ulong toBytes(string str,uint[] size = null) {
			return tsString_toBytes_sur(str,size);
		}
		public static ulong toNumber(string str,uint[] size = null) {
			return tsString_toNumber_sur(str,size);
		}
		public static ulong toFrequency(string str,uint[] size = null) {
			return tsString_toFrequency_sur(str,size);
		}
		public static double toLength(string str,uint[] size = null) {
			return tsString_toLength_sur(str,size);
		}
		/// <summary>
		/// Instance forms put pos first and size second, so toBytes(3) forwards pos 3 and a null
		/// size array.
		/// </summary>
		public ulong toBytes(uint pos = 0,uint[] size = null) {
			return tsString_toBytes_cuur(self,pos,size);
		}
		public ulong toNumber(uint pos = 0,uint[] size = null) {
			return tsString_toNumber_cuur(self,pos,size);
		}
		public ulong toFrequency(uint pos = 0,uint[] size = null) {
			return tsString_toFrequency_cuur(self,pos,size);
		}
		public double toLength(uint pos = 0,uint[] size = null) {
			return tsString_toLength_cuur(self,pos,size);
		}

		/// <summary>
		/// "x8" gives lowercase hex padded to at least eight digits. A handle of 0x1a2b prints as
		/// "0x00001a2b", while a longer 64-bit address prints all of its digits. owner prints as
		/// True or False.
		/// </summary>
		public override string ToString() {
			return "Ixtevio.String: Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner.ToString();
		}

		/// <summary>
		/// Lets a String be used as a condition. A null reference, or a wrapper holding
		/// IntPtr.Zero, is false; anything else is true. The null check runs first, so getSelfPtr()
		/// is never called on null.
		/// </summary>
		public static implicit operator bool(String ptr) {
			return ptr != null && ptr.getSelfPtr() != System.IntPtr.Zero;
		}

		// Private members
		private System.Runtime.InteropServices.HandleRef self;
		/// <summary>
		/// owner starts false. Every constructor except String(String) sets it to true, so
		/// String(String) is the only way to get a non-owning wrapper. The self field holds the
		/// native pointer together with the object it keeps reachable.
		/// </summary>
		private bool owner = false;
	};
	
	//----------------------------------------------------------------------
	
}
