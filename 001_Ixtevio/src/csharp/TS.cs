/*
 * Wraps a native XML node from the library loaded as libIxtevioC_arm64.dylib and exposes its tree,
 * text data and attribute operations to managed code. Each instance holds a HandleRef to one
 * native object and an owner flag. Every public member forwards that handle to a matching extern
 * function. Node pointers that come back are wrapped in new Xml objects through the IntPtr
 * constructor, and string pointers that come back are turned into managed strings by
 * Base.getString. An owning wrapper deletes its native object in the finalizer; a non-owning one
 * leaves it alone.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace Ixtevio {
	public sealed class Xml {
		
		/// <summary>
		/// Pairs the native pointer with this wrapper. Passing the HandleRef instead of a bare
		/// IntPtr keeps the wrapper reachable until each native call returns, so the finalizer
		/// cannot delete the object partway through a call that is still using it.
		/// </summary>
		HandleRef self;
		/// <summary>
		/// When true, the finalizer deletes the native object. Every constructor that allocates or
		/// copies sets it to true. The IntPtr constructor takes it from tsXml_isOwnerPtr instead.
		/// After construction, no member of this class changes it.
		/// </summary>
		bool owner = false;

        /// <summary>
        /// Every import names this same dylib by file name. The library must therefore resolve
        /// under exactly this name when the first call is made, and pointing at a different build
        /// means editing every attribute in the class.
        /// </summary>
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern IntPtr tsXml_new();

        /// <summary>
        /// Arguments declared as string are marshalled by the runtime into a temporary native copy
        /// that lasts only for the call. The native side gets the text but does not keep a managed
        /// reference to it.
        /// </summary>
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern IntPtr tsXml_new_ss(string name, string attributes = "");
        
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern IntPtr tsXml_new_cSs(HandleRef name, string attributes = "");
        
        /// <summary>
        /// The parent is taken by reference, so the native side receives the address of an IntPtr,
        /// not the handle itself. The parent-taking constructors below build that IntPtr as a local
        /// from the parent's pointer, or as zero.
        /// </summary>
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern IntPtr tsXml_new_Xss(ref IntPtr parent, string name, string attributes = "");
        
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern IntPtr tsXml_new_XcSs(ref IntPtr parent, HandleRef name, string attributes = "");

        /// <summary>
        /// Only the finalizer calls this, and only when the owner field is set.
        /// </summary>
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern void tsXml_delete(HandleRef self);

        [DllImport("libIxtevioC_arm64.dylib")]
        static extern bool tsXml_equalPtr(HandleRef self, HandleRef ptr);

        /// <summary>
        /// Used by the copy constructor. Its result is always marked as owned by the new wrapper,
        /// whatever tsXml_isOwnerPtr would report for it.
        /// </summary>
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern IntPtr tsXml_copyPtr(HandleRef self);

        [DllImport("libIxtevioC_arm64.dylib")]
        static extern IntPtr tsXml_clonePtr(HandleRef self);

        [DllImport("libIxtevioC_arm64.dylib")]
        static extern void tsXml_clearPtr(HandleRef self);

        [DllImport("libIxtevioC_arm64.dylib")]
        static extern void tsXml_destroyPtr(HandleRef self);

        [DllImport("libIxtevioC_arm64.dylib")]
        static extern void tsXml_acquirePtr(HandleRef self);

        [DllImport("libIxtevioC_arm64.dylib")]
        static extern void tsXml_unacquirePtr(HandleRef self);

        [DllImport("libIxtevioC_arm64.dylib")]
        static extern bool tsXml_isValidPtr(HandleRef self);

        [DllImport("libIxtevioC_arm64.dylib")]
        static extern bool tsXml_isOwnerPtr(HandleRef self);

        [DllImport("libIxtevioC_arm64.dylib")]
        static extern bool tsXml_isConstPtr(HandleRef self);

        [DllImport("libIxtevioC_arm64.dylib")]
        static extern uint tsXml_getCountPtr(HandleRef self);

        [DllImport("libIxtevioC_arm64.dylib")]
        static extern IntPtr tsXml_getInternalPtr(HandleRef self);

        [DllImport("libIxtevioC_arm64.dylib")]
        static extern void tsXml_clear(HandleRef self);

        [DllImport("libIxtevioC_arm64.dylib")]
        static extern bool tsXml_create_szb(HandleRef self, string str, ulong size = 0, bool owner = false);
        
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern bool tsXml_create_cSzb(HandleRef self, HandleRef str, ulong size = 0, bool owner = false);

        [DllImport("libIxtevioC_arm64.dylib")]
        static extern bool tsXml_load_s(HandleRef self, string name);
        
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern bool tsXml_load_cS(HandleRef self, HandleRef name);
        
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern bool tsXml_load_St(HandleRef self, HandleRef stream);

        [DllImport("libIxtevioC_arm64.dylib")]
        static extern bool tsXml_save_csb(HandleRef self, string name, bool compact = false);
        
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern bool tsXml_save_ccSb(HandleRef self, HandleRef name, bool compact = false);
        
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern bool tsXml_save_cStb(HandleRef self, HandleRef stream, bool compact = false);
        
        /// <summary>
        /// Node-returning imports give back a raw IntPtr. Each wrapper method passes it to the
        /// IntPtr constructor, so the new Xml object's owner flag is whatever the native object
        /// reports at that moment.
        /// </summary>
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern IntPtr tsXml_getRoot_c(HandleRef self);

        [DllImport("libIxtevioC_arm64.dylib")]
        static extern uint tsXml_setParent(HandleRef self, HandleRef parent, bool check = true);
        
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern IntPtr tsXml_getParent_c(HandleRef self);

        [DllImport("libIxtevioC_arm64.dylib")]
        static extern IntPtr tsXml_addChild_sb(HandleRef self, string name, bool check = true);
        
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern uint tsXml_addChild_Xb(HandleRef self, HandleRef child, bool check = true);
        
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern bool tsXml_removeChild(HandleRef self, HandleRef child);

        [DllImport("libIxtevioC_arm64.dylib")]
        static extern void tsXml_releaseChildren(HandleRef self);
        
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern uint tsXml_findChild(HandleRef self, string name);

        [DllImport("libIxtevioC_arm64.dylib")]
        static extern bool tsXml_isChild(HandleRef self, string name);
        
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern IntPtr tsXml_getChild_cs(HandleRef self, string name);

        [DllImport("libIxtevioC_arm64.dylib")]
        static extern uint tsXml_getNumChildren(HandleRef self);
        
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern IntPtr tsXml_getChild_cu(HandleRef self, uint index);

        /// <summary>
        /// String-returning imports are declared as IntPtr rather than string. That way the
        /// marshaller neither copies nor frees the native buffer, and the wrapper methods read the
        /// text through Base.getString.
        /// </summary>
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern IntPtr tsXml_getPathName(HandleRef self);

        [DllImport("libIxtevioC_arm64.dylib")]
        static extern void tsXml_setName_s(HandleRef self, string name);
        
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern void tsXml_setName_cS(HandleRef self, HandleRef name);

        [DllImport("libIxtevioC_arm64.dylib")]
        static extern IntPtr tsXml_getName(HandleRef self);

        [DllImport("libIxtevioC_arm64.dylib")]
        static extern void tsXml_setData_b(HandleRef self, bool value);
        
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern void tsXml_setData_s(HandleRef self, string value);
        
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern void tsXml_setData_cS(HandleRef self, HandleRef value);
        
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern void tsXml_setData_iu(HandleRef self, int value, uint radix = 10);
        
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern void tsXml_setData_uu(HandleRef self, uint value, uint radix = 10);
        
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern void tsXml_setData_u64u(HandleRef self, ulong value, uint radix = 10);
        
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern void tsXml_setData_fubb(HandleRef self, float value, uint digits = 6, bool compact = true, bool exponent = true);
        
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern void tsXml_setData_f64ubb(HandleRef self, double value, uint digits = 12, bool compact = true, bool exponent = true);

        [DllImport("libIxtevioC_arm64.dylib")]
        static extern IntPtr tsXml_getData_c(HandleRef self);

        [DllImport("libIxtevioC_arm64.dylib")]
        static extern bool tsXml_getDataBool(HandleRef self);
        
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern int tsXml_getDatai32(HandleRef self, uint radix = 10);
        
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern uint tsXml_getDatau32(HandleRef self, uint radix = 10);
        
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern ulong tsXml_getDatau64(HandleRef self, uint radix = 10);
        
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern float tsXml_getDataf32(HandleRef self);
        
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern double tsXml_getDataf64(HandleRef self);

        [DllImport("libIxtevioC_arm64.dylib")]
        static extern IntPtr tsXml_getData_cscS(HandleRef self, string name, HandleRef value);
        
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern bool tsXml_getData_csb(HandleRef self, string name, bool value);
        
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern int tsXml_getData_csiu(HandleRef self, string name, int value, uint radix = 10);
        
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern uint tsXml_getData_csuu(HandleRef self, string name, uint value, uint radix = 10);
        
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern ulong tsXml_getData_csu64u(HandleRef self, string name, ulong value, uint radix = 10);
        
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern float tsXml_getData_csf(HandleRef self, string name, float value);
        
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern double tsXml_getData_csf64(HandleRef self, string name, double value);

        /// <summary>
        /// In all the array setData imports, wrap defaults to 0xffffffff, the largest uint value.
        /// Callers that omit it pass that value through unchanged.
        /// </summary>
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern void tsXml_setData_spuu(HandleRef self, string[] values, uint size, uint wrap = 0xffffffff);
        
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern void tsXml_setData_cSuu(HandleRef self, ref IntPtr values, uint size, uint wrap = 0xffffffff);
        
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern void tsXml_setData_ipuuu(HandleRef self, int[] values, uint size, uint radix = 10, uint wrap = 0xffffffff);
        
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern void tsXml_setData_upuuu(HandleRef self, uint[] values, uint size, uint radix = 10, uint wrap = 0xffffffff);
        
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern void tsXml_setData_fpuubbu(HandleRef self, float[] values, uint size, uint digits = 6, bool compact = true, bool exponent = true, uint wrap = 0xffffffff);
        
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern void tsXml_setData_f64puubbu(HandleRef self, double[] values, uint size, uint digits = 12, bool compact = true, bool exponent = true, uint wrap = 0xffffffff);

        /// <summary>
        /// Arrays of int, uint, float and double are blittable, so the runtime pins the caller's
        /// array and native code reads and writes it in place. The separate size argument, not the
        /// array's Length, tells the native side how many elements to use.
        /// </summary>
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern uint tsXml_getData_cSu(HandleRef self, ref IntPtr values, uint size);
        
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern uint tsXml_getData_ciruu(HandleRef self, int[] values, uint size, uint radix = 10);
        
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern uint tsXml_getData_curuu(HandleRef self, uint[] values, uint size, uint radix = 10);
        
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern uint tsXml_getData_cfru(HandleRef self, float[] values, uint size);
        
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern uint tsXml_getData_cf64ru(HandleRef self, double[] values, uint size);

        [DllImport("libIxtevioC_arm64.dylib")]
        static extern uint tsXml_addAttribute(HandleRef self, string name);
        
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern bool tsXml_removeAttribute(HandleRef self, string name);
        
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern uint tsXml_findAttribute(HandleRef self, string name);
        
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern bool tsXml_isAttribute(HandleRef self, string name);

        [DllImport("libIxtevioC_arm64.dylib")]
        static extern void tsXml_removeAttributes(HandleRef self);

        [DllImport("libIxtevioC_arm64.dylib")]
        static extern uint tsXml_getNumAttributes(HandleRef self);
        
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern IntPtr tsXml_getAttributeName(HandleRef self, uint index);

        [DllImport("libIxtevioC_arm64.dylib")]
        static extern bool tsXml_setAttributes(HandleRef self, string str);
        
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern void tsXml_setAttribute_ub(HandleRef self, uint index, bool value);
        
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern void tsXml_setAttribute_us(HandleRef self, uint index, string value);
        
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern void tsXml_setAttribute_ucS(HandleRef self, uint index, HandleRef value);
        
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern void tsXml_setAttribute_uiu(HandleRef self, uint index, int value, uint radix = 10);
        
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern void tsXml_setAttribute_uuu(HandleRef self, uint index, uint value, uint radix = 10);
        
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern void tsXml_setAttribute_uu64u(HandleRef self, uint index, ulong value, uint radix = 10);
        
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern void tsXml_setAttribute_ufubb(HandleRef self, uint index, float value, uint digits = 6, bool compact = true, bool exponent = true);
        
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern void tsXml_setAttribute_uf64ubb(HandleRef self, uint index, double value, uint digits = 12, bool compact = true, bool exponent = true);

        [DllImport("libIxtevioC_arm64.dylib")]
        static extern IntPtr tsXml_getAttribute_cu(HandleRef self, uint index);
        
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern int tsXml_getAttributei32(HandleRef self, uint index, uint radix = 10);
        
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern uint tsXml_getAttributeu32(HandleRef self, uint index, uint radix = 10);
        
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern ulong tsXml_getAttributeu64(HandleRef self, uint index, uint radix = 10);
        
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern float tsXml_getAttributef32(HandleRef self, uint index);
        
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern double tsXml_getAttributef64(HandleRef self, uint index);

        [DllImport("libIxtevioC_arm64.dylib")]
        static extern IntPtr tsXml_getAttribute_cscS(HandleRef self, string name, HandleRef value);
        
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern bool tsXml_getAttribute_csb(HandleRef self, string name, bool value);
        
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern int tsXml_getAttribute_csiu(HandleRef self, string name, int value, uint radix = 10);
        
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern uint tsXml_getAttribute_csuu(HandleRef self, string name, uint value, uint radix = 10);
        
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern ulong tsXml_getAttribute_csu64u(HandleRef self, string name, ulong value, uint radix = 10);
        
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern float tsXml_getAttribute_csf(HandleRef self, string name, float value);
        
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern double tsXml_getAttribute_csf64(HandleRef self, string name, double value);

        [DllImport("libIxtevioC_arm64.dylib")]
        static extern void tsXml_setAttribute_uspus(HandleRef self, uint index, string[] values, uint size, string delimiter = "");
        
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern void tsXml_setAttribute_ucSus(HandleRef self, uint index, ref IntPtr values, uint size, string delimiter = "");
        
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern void tsXml_setAttribute_uipuu(HandleRef self, uint index, int[] values, uint size, uint radix = 10);
        
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern void tsXml_setAttribute_uupuu(HandleRef self, uint index, uint[] values, uint size, uint radix = 10);
        
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern void tsXml_setAttribute_ufpuubb(HandleRef self, uint index, float[] values, uint size, uint digits = 6, bool compact = true, bool exponent = true);
        
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern void tsXml_setAttribute_uf64puubb(HandleRef self, uint index, double[] values, uint size, uint digits = 12, bool compact = true, bool exponent = true);

        [DllImport("libIxtevioC_arm64.dylib")]
        static extern uint tsXml_getAttribute_cuSus(HandleRef self, uint index, ref IntPtr values, uint size, string delimiter = "");
        
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern uint tsXml_getAttribute_cuiruu(HandleRef self, uint index, int[] values, uint size, uint radix = 10);
        
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern uint tsXml_getAttribute_cuuruu(HandleRef self, uint index, uint[] values, uint size, uint radix = 10);
        
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern uint tsXml_getAttribute_cufru(HandleRef self, uint index, float[] values, uint size);
        
        [DllImport("libIxtevioC_arm64.dylib")]
        static extern uint tsXml_getAttribute_cuf64ru(HandleRef self, uint index, double[] values, uint size);

		/// <summary>
		/// Allocates a fresh native node and owns it.
		/// </summary>
		public Xml() {
			self = new HandleRef(this, tsXml_new());
			owner = true;
		}
		
		/// <summary>
		/// Creates a named node. The attributes string is forwarded as given and defaults to empty.
		/// </summary>
		public Xml(string name, string attributes = "") {
			self = new HandleRef(this, tsXml_new_ss(name, attributes));
			owner = true;
		}
		
		/// <summary>
		/// Same as the string overload, but passes the HandleRef from the String argument's
		/// getSelf. Here String is the type that provides getSelf, which is not the usual lowercase
		/// string.
		/// </summary>
		public Xml(String name, string attributes = "") {
			self = new HandleRef(this, tsXml_new_cSs(name.getSelf(), attributes));
			owner = true;
		}
		
		/// <summary>
		/// A null parent is sent as a zero IntPtr, so a parentless node can also be made through
		/// this import. Because the IntPtr is a local copy, any write the native side makes through
		/// the reference does not reach the parent wrapper. The new wrapper owns its node even when
		/// a parent is given.
		/// </summary>
		public Xml(in Xml parent, string name, string attributes = "") {
			IntPtr parent_ = parent != null ? parent.getSelfPtr() : IntPtr.Zero;
			self = new HandleRef(this, tsXml_new_Xss(ref parent_, name, attributes));
			owner = true;
		}
		
		/// <summary>
		/// Same null-to-zero handling of the parent as the previous constructor, with the name
		/// taken from a String wrapper's HandleRef.
		/// </summary>
		public Xml(in Xml parent, String name, string attributes = "") {
			IntPtr parent_ = parent != null ? parent.getSelfPtr() : IntPtr.Zero;
			self = new HandleRef(this, tsXml_new_XcSs(ref parent_, name.getSelf(), attributes));
			owner = true;
		}

		/// <summary>
		/// Copy constructor built on tsXml_copyPtr. It always sets owner, unlike clonePtr, whose
		/// owner flag comes from the native side. A null source throws NullReferenceException at
		/// ptr.getSelf() before any native call.
		/// </summary>
		public Xml(Xml ptr) {
			self = new HandleRef(this, tsXml_copyPtr(ptr.getSelf()));
			owner = true;
		}
		
		/// <summary>
		/// Wraps an existing pointer without allocating. Ownership is asked of the native object,
		/// so wrappers made from getChild, getParent, getRoot or clonePtr delete their node only if
		/// tsXml_isOwnerPtr returns true at this point.
		/// </summary>
		public Xml(IntPtr ptr) {
			self = new HandleRef(this, ptr);
			owner = tsXml_isOwnerPtr(self);
		}
		
		/// <summary>
		/// This is the only place the wrapper releases native memory. The class has no Dispose, so
		/// an owned node stays allocated until the garbage collector finalizes its wrapper.
		/// </summary>
		~Xml() {
			if(owner) {
				tsXml_delete(self);
			}
		}

		/// <summary>
		/// Compares the two native handles in native code. This differs from == on Xml, which
		/// compares wrapper references. A null argument throws NullReferenceException.
		/// </summary>
		public bool equalPtr(Xml ptr) {
			return tsXml_equalPtr(self, ptr.getSelf());
		}

		/// <summary>
		/// Wraps tsXml_clonePtr's result through the IntPtr constructor, so the clone's owner flag
		/// is reported by the native side, not forced to true.
		/// </summary>
		public Xml clonePtr() {
			return new Xml(tsXml_clonePtr(self));
		}

		/// <summary>
		/// These pointer-management calls act only on the native object. None of them updates the
		/// managed owner field, so the finalizer still decides from the value set at construction.
		/// </summary>
		public void clearPtr() {
			tsXml_clearPtr(self);
		}

		public void destroyPtr() {
			tsXml_destroyPtr(self);
		}

		public void acquirePtr() {
			tsXml_acquirePtr(self);
		}

		public void unacquirePtr() {
			tsXml_unacquirePtr(self);
		}

		/// <summary>
		/// The implicit bool conversion and ToString call the same import.
		/// </summary>
		public bool isValidPtr() {
			return tsXml_isValidPtr(self);
		}

		public bool isOwnerPtr() {
			return tsXml_isOwnerPtr(self);
		}

		public bool isConstPtr() {
			return tsXml_isConstPtr(self);
		}

		public uint getCountPtr() {
			return tsXml_getCountPtr(self);
		}

		public IntPtr getInternalPtr() {
			return tsXml_getInternalPtr(self);
		}

		/// <summary>
		/// Returns the HandleRef that holds this wrapper, so passing it into another native call
		/// keeps this wrapper alive for that call.
		/// </summary>
		public HandleRef getSelf() {
			return self;
		}
		
		/// <summary>
		/// Returns only the raw pointer. The parent constructors and the in String overloads use it
		/// to fill a local IntPtr for by-reference imports. Holding just this value does not keep
		/// the wrapper, or an owned native node, alive.
		/// </summary>
		public IntPtr getSelfPtr() {
			return self.Handle;
		}
		
		public void clear() {
			tsXml_clear(self);
		}

		/// <summary>
		/// The owner parameter shadows the field. It is forwarded to tsXml_create_szb and does not
		/// change this wrapper's owner flag. The size defaults to 0 and the native bool result is
		/// returned as is.
		/// </summary>
		public bool create(string str, ulong size = 0, bool owner = false) {
			return tsXml_create_szb(self, str, size, owner);
		}
		
		public bool create(String str, ulong size = 0, bool owner = false) {
			return tsXml_create_cSzb(self, str.getSelf(), size, owner);
		}
		
		/// <summary>
		/// Loads by name and returns the native success flag. The String overload below forwards a
		/// HandleRef instead of a marshalled string.
		/// </summary>
		public bool load(string name) {
			return tsXml_load_s(self, name);
		}
		
		public bool load(String name) {
			return tsXml_load_cS(self, name.getSelf());
		}
		
		/// <summary>
		/// The stream is passed as the HandleRef from its getSelf, so the native side reads from
		/// the object that handle refers to.
		/// </summary>
		public bool load(Stream stream) {
			return tsXml_load_St(self, stream.getSelf());
		}

		/// <summary>
		/// The compact flag defaults to false in every save overload and is forwarded unchanged.
		/// </summary>
		public bool save(string name, bool compact = false) {
			return tsXml_save_csb(self, name, compact);
		}
		
		public bool save(String name, bool compact = false) {
			return tsXml_save_ccSb(self, name.getSelf(), compact);
		}
		
		public bool save(Stream stream, bool compact = false) {
			return tsXml_save_cStb(self, stream.getSelf(), compact);
		}
		
		/// <summary>
		/// Each call creates a new wrapper. Two calls that reach the same native node give distinct
		/// objects, so compare them with equalPtr, not ==.
		/// </summary>
		public Xml getRoot() {
			return new Xml(tsXml_getRoot_c(self));
		}

		/// <summary>
		/// Forwards check, which defaults to true, and returns the native uint result. A null
		/// parent throws NullReferenceException before the call.
		/// </summary>
		public uint setParent(Xml parent, bool check = true) {
			return tsXml_setParent(self, parent.getSelf(), check);
		}
		
		public Xml getParent() {
			return new Xml(tsXml_getParent_c(self));
		}

		/// <summary>
		/// Returns the new child as a wrapper whose ownership the native side reports. The Xml
		/// overload below instead returns the native uint result.
		/// </summary>
		public Xml addChild(string name, bool check = true) {
			return new Xml(tsXml_addChild_sb(self, name, check));
		}
		
		public uint addChild(Xml child, bool check = true) {
			return tsXml_addChild_Xb(self, child.getSelf(), check);
		}
		
		/// <summary>
		/// A null child throws NullReferenceException before reaching native code. The same holds
		/// for addChild(Xml) and setParent.
		/// </summary>
		public bool removeChild(Xml child) {
			return tsXml_removeChild(self, child.getSelf());
		}

		public void releaseChildren() {
			tsXml_releaseChildren(self);
		}
		
		/// <summary>
		/// The lookups differ in what they return: findChild gives a uint, isChild a bool, and
		/// getChild(name) a node wrapper.
		/// </summary>
		public uint findChild(string name) {
			return tsXml_findChild(self, name);
		}

		public bool isChild(string name) {
			return tsXml_isChild(self, name);
		}
		
		/// <summary>
		/// This always returns a non-null wrapper, even if the native call returns a zero pointer.
		/// Test the result with the implicit bool conversion, not with a null check.
		/// </summary>
		public Xml getChild(string name) {
			return new Xml(tsXml_getChild_cs(self, name));
		}

		public uint getNumChildren() {
			return tsXml_getNumChildren(self);
		}
		
		/// <summary>
		/// Paired with getNumChildren, this lets a caller walk every child by index.
		/// </summary>
		public Xml getChild(uint index) {
			return new Xml(tsXml_getChild_cu(self, index));
		}

		/// <summary>
		/// The native string is read through Base.getString, as are getName, getData and the
		/// attribute-name and attribute-value getters.
		/// </summary>
		public string getPathName() {
			return Base.getString(tsXml_getPathName(self));
		}

		public void setName(string name) {
			tsXml_setName_s(self, name);
		}
		
		public void setName(String name) {
			tsXml_setName_cS(self, name.getSelf());
		}

		public string getName() {
			return Base.getString(tsXml_getName(self));
		}

		/// <summary>
		/// Overloads are chosen by the argument's static type. setData(5) calls the int version,
		/// setData(5u) the uint one, setData(5.0f) the float one and setData(5.0) the double one.
		/// Each sends its own radix or float formatting defaults.
		/// </summary>
		public void setData(bool value) {
			tsXml_setData_b(self, value);
		}
		
		public void setData(string value) {
			tsXml_setData_s(self, value);
		}
		
		public void setData(String value) {
			tsXml_setData_cS(self, value.getSelf());
		}
		
		/// <summary>
		/// Integer overloads forward radix, which defaults to 10.
		/// </summary>
		public void setData(int value, uint radix = 10) {
			tsXml_setData_iu(self, value, radix);
		}
		
		public void setData(uint value, uint radix = 10) {
			tsXml_setData_uu(self, value, radix);
		}
		
		public void setData(ulong value, uint radix = 10) {
			tsXml_setData_u64u(self, value, radix);
		}
		
		/// <summary>
		/// Float formatting forwards digits, compact and exponent. Digits defaults to 6 here and to
		/// 12 in the double overload.
		/// </summary>
		public void setData(float value, uint digits = 6, bool compact = true, bool exponent = true) {
			tsXml_setData_fubb(self, value, digits, compact, exponent);
		}
		
		public void setData(double value, uint digits = 12, bool compact = true, bool exponent = true) {
			tsXml_setData_f64ubb(self, value, digits, compact, exponent);
		}

		/// <summary>
		/// Returns the text through Base.getString. The typed getters below return the native
		/// conversion directly, without a managed parse.
		/// </summary>
		public string getData() {
			return Base.getString(tsXml_getData_c(self));
		}

		public bool getDataBool() {
			return tsXml_getDataBool(self);
		}
		
		/// <summary>
		/// The radix is forwarded to native code and defaults to 10.
		/// </summary>
		public int getDatai32(uint radix = 10) {
			return tsXml_getDatai32(self, radix);
		}
		
		public uint getDatau32(uint radix = 10) {
			return tsXml_getDatau32(self, radix);
		}
		
		public ulong getDatau64(uint radix = 10) {
			return tsXml_getDatau64(self, radix);
		}
		
		public float getDataf32() {
			return tsXml_getDataf32(self);
		}
		
		public double getDataf64() {
			return tsXml_getDataf64(self);
		}

		/// <summary>
		/// When value is null it becomes Base.Null, so the import always receives a HandleRef. The
		/// name and the value's handle go through together.
		/// </summary>
		public string getData(string name, String value = null) {
			return Base.getString(tsXml_getData_cscS(self, name, value != null ? value.getSelf() : Base.Null));
		}
		
		/// <summary>
		/// As with setData, the overload is chosen by the static type of value. getData("n", 0)
		/// uses the int version and getData("n", 0u) the uint one, and each returns the native
		/// result in that type.
		/// </summary>
		public bool getData(string name, bool value) {
			return tsXml_getData_csb(self, name, value);
		}
		
		public int getData(string name, int value, uint radix = 10) {
			return tsXml_getData_csiu(self, name, value, radix);
		}
		
		public uint getData(string name, uint value, uint radix = 10) {
			return tsXml_getData_csuu(self, name, value, radix);
		}
		
		public ulong getData(string name, ulong value, uint radix = 10) {
			return tsXml_getData_csu64u(self, name, value, radix);
		}
		
		public float getData(string name, float value) {
			return tsXml_getData_csf(self, name, value);
		}
		
		public double getData(string name, double value) {
			return tsXml_getData_csf64(self, name, value);
		}

		/// <summary>
		/// The array's Length is never checked. Only size is forwarded, so the native side decides
		/// how many strings to read from it.
		/// </summary>
		public void setData(string[] values, uint size, uint wrap = 0xffffffff) {
			tsXml_setData_spuu(self, values, size, wrap);
		}
		
		/// <summary>
		/// A null String sends a zero IntPtr. Otherwise the single wrapper's pointer is copied into
		/// a local and passed by reference.
		/// </summary>
		public void setData(in String values, uint size, uint wrap = 0xffffffff) {
			IntPtr values_ = values != null ? values.getSelfPtr() : IntPtr.Zero;
			tsXml_setData_cSuu(self, ref values_, size, wrap);
		}
		
		/// <summary>
		/// Radix and wrap are forwarded as given. The int[] and uint[] overloads differ only in the
		/// element type marshalled.
		/// </summary>
		public void setData(int[] values, uint size, uint radix = 10, uint wrap = 0xffffffff) {
			tsXml_setData_ipuuu(self, values, size, radix, wrap);
		}
		
		public void setData(uint[] values, uint size, uint radix = 10, uint wrap = 0xffffffff) {
			tsXml_setData_upuuu(self, values, size, radix, wrap);
		}
		
		/// <summary>
		/// This uses the same float formatting defaults as the scalar overload, plus wrap.
		/// </summary>
		public void setData(float[] values, uint size, uint digits = 6, bool compact = true, bool exponent = true, uint wrap = 0xffffffff) {
			tsXml_setData_fpuubbu(self, values, size, digits, compact, exponent, wrap);
		}
		
		public void setData(double[] values, uint size, uint digits = 12, bool compact = true, bool exponent = true, uint wrap = 0xffffffff) {
			tsXml_setData_f64puubbu(self, values, size, digits, compact, exponent, wrap);
		}

		/// <summary>
		/// A null String is mapped to a zero IntPtr by reference, the same way as in the matching
		/// setData overload. The uint result comes straight from the native call.
		/// </summary>
		public uint getData(in String values, uint size) {
			IntPtr values_ = values != null ? values.getSelfPtr() : IntPtr.Zero;
			return tsXml_getData_cSu(self, ref values_, size);
		}
		
		/// <summary>
		/// The caller's array is pinned for the call, so values the native side writes are visible
		/// in it afterwards. Size is forwarded separately and Length is not consulted.
		/// </summary>
		public uint getData(int[] values, uint size, uint radix = 10) {
			return tsXml_getData_ciruu(self, values, size, radix);
		}
		
		public uint getData(uint[] values, uint size, uint radix = 10) {
			return tsXml_getData_curuu(self, values, size, radix);
		}
		
		public uint getData(float[] values, uint size) {
			return tsXml_getData_cfru(self, values, size);
		}
		
		public uint getData(double[] values, uint size) {
			return tsXml_getData_cf64ru(self, values, size);
		}

		/// <summary>
		/// Attributes are reached by name through add, remove, find and is. The setAttribute and
		/// getAttribute overloads below reach them by uint index. getNumAttributes and
		/// getAttributeName let a caller walk them all.
		/// </summary>
		public uint addAttribute(string name) {
			return tsXml_addAttribute(self, name);
		}
		
		public bool removeAttribute(string name) {
			return tsXml_removeAttribute(self, name);
		}
		
		public uint findAttribute(string name) {
			return tsXml_findAttribute(self, name);
		}
		
		public bool isAttribute(string name) {
			return tsXml_isAttribute(self, name);
		}

		public void removeAttributes() {
			tsXml_removeAttributes(self);
		}

		public uint getNumAttributes() {
			return tsXml_getNumAttributes(self);
		}
		
		public string getAttributeName(uint index) {
			return Base.getString(tsXml_getAttributeName(self, index));
		}

		/// <summary>
		/// Passes one string to native code and returns its bool result. This is the same string
		/// form the constructors accept as attributes.
		/// </summary>
		public bool setAttributes(string str) {
			return tsXml_setAttributes(self, str);
		}
		
		/// <summary>
		/// These overloads mirror setData, including radix and float formatting defaults, but
		/// target the attribute at index.
		/// </summary>
		public void setAttribute(uint index, bool value) {
			tsXml_setAttribute_ub(self, index, value);
		}
		
		public void setAttribute(uint index, string value) {
			tsXml_setAttribute_us(self, index, value);
		}
		
		public void setAttribute(uint index, String value) {
			tsXml_setAttribute_ucS(self, index, value.getSelf());
		}
		
		public void setAttribute(uint index, int value, uint radix = 10) {
			tsXml_setAttribute_uiu(self, index, value, radix);
		}
		
		public void setAttribute(uint index, uint value, uint radix = 10) {
			tsXml_setAttribute_uuu(self, index, value, radix);
		}
		
		public void setAttribute(uint index, ulong value, uint radix = 10) {
			tsXml_setAttribute_uu64u(self, index, value, radix);
		}
		
		public void setAttribute(uint index, float value, uint digits = 6, bool compact = true, bool exponent = true) {
			tsXml_setAttribute_ufubb(self, index, value, digits, compact, exponent);
		}
		
		public void setAttribute(uint index, double value, uint digits = 12, bool compact = true, bool exponent = true) {
			tsXml_setAttribute_uf64ubb(self, index, value, digits, compact, exponent);
		}

		/// <summary>
		/// Returns the attribute text through Base.getString. The typed getters below forward
		/// radix, default 10, where one applies.
		/// </summary>
		public string getAttribute(uint index) {
			return Base.getString(tsXml_getAttribute_cu(self, index));
		}
		
		public int getAttributei32(uint index, uint radix = 10) {
			return tsXml_getAttributei32(self, index, radix);
		}
		
		public uint getAttributeu32(uint index, uint radix = 10) {
			return tsXml_getAttributeu32(self, index, radix);
		}
		
		public ulong getAttributeu64(uint index, uint radix = 10) {
			return tsXml_getAttributeu64(self, index, radix);
		}
		
		public float getAttributef32(uint index) {
			return tsXml_getAttributef32(self, index);
		}
		
		public double getAttributef64(uint index) {
			return tsXml_getAttributef64(self, index);
		}

		/// <summary>
		/// When value is null it becomes Base.Null, as in the named getData overload.
		/// </summary>
		public string getAttribute(string name, String value = null) {
			return Base.getString(tsXml_getAttribute_cscS(self, name, value != null ? value.getSelf() : Base.Null));
		}
		
		/// <summary>
		/// The overload is chosen by the static type of value, and each returns the native result
		/// in that type.
		/// </summary>
		public bool getAttribute(string name, bool value) {
			return tsXml_getAttribute_csb(self, name, value);
		}
		
		public int getAttribute(string name, int value, uint radix = 10) {
			return tsXml_getAttribute_csiu(self, name, value, radix);
		}
		
		public uint getAttribute(string name, uint value, uint radix = 10) {
			return tsXml_getAttribute_csuu(self, name, value, radix);
		}
		
		public ulong getAttribute(string name, ulong value, uint radix = 10) {
			return tsXml_getAttribute_csu64u(self, name, value, radix);
		}
		
		public float getAttribute(string name, float value) {
			return tsXml_getAttribute_csf(self, name, value);
		}
		
		public double getAttribute(string name, double value) {
			return tsXml_getAttribute_csf64(self, name, value);
		}

		/// <summary>
		/// The delimiter defaults to empty and is forwarded only by the string-array and String
		/// overloads. The numeric array overloads take radix or float formatting instead.
		/// </summary>
		public void setAttribute(uint index, string[] values, uint size, string delimiter = "") {
			tsXml_setAttribute_uspus(self, index, values, size, delimiter);
		}
		
		/// <summary>
		/// A null String becomes a zero IntPtr passed by reference, and size is forwarded
		/// unchanged.
		/// </summary>
		public void setAttribute(uint index, in String values, uint size, string delimiter = "") {
			IntPtr values_ = values != null ? values.getSelfPtr() : IntPtr.Zero;
			tsXml_setAttribute_ucSus(self, index, ref values_, size, delimiter);
		}
		
		/// <summary>
		/// The array is pinned and read in place for size elements. Its Length plays no part.
		/// </summary>
		public void setAttribute(uint index, int[] values, uint size, uint radix = 10) {
			tsXml_setAttribute_uipuu(self, index, values, size, radix);
		}
		
		public void setAttribute(uint index, uint[] values, uint size, uint radix = 10) {
			tsXml_setAttribute_uupuu(self, index, values, size, radix);
		}

		public void setAttribute(uint index, float[] values, uint size, uint digits = 6, bool compact = true, bool exponent = true) {
			tsXml_setAttribute_ufpuubb(self, index, values, size, digits, compact, exponent);
		}
		
		public void setAttribute(uint index, double[] values, uint size, uint digits = 12, bool compact = true, bool exponent = true) {
			tsXml_setAttribute_uf64puubb(self, index, values, size, digits, compact, exponent);
		}

		/// <summary>
		/// Uses the same null-to-zero mapping as the setter. The delimiter and size are forwarded
		/// and the native uint is returned.
		/// </summary>
		public uint getAttribute(uint index, in String values, uint size, string delimiter = "") {
			IntPtr values_ = values != null ? values.getSelfPtr() : IntPtr.Zero;
			return tsXml_getAttribute_cuSus(self, index, ref values_, size, delimiter);
		}
		
		/// <summary>
		/// The caller's array is pinned, so the native side can fill it in place. The return value
		/// is the native uint result.
		/// </summary>
		public uint getAttribute(uint index, int[] values, uint size, uint radix = 10) {
			return tsXml_getAttribute_cuiruu(self, index, values, size, radix);
		}
		
		public uint getAttribute(uint index, uint[] values, uint size, uint radix = 10) {
			return tsXml_getAttribute_cuuruu(self, index, values, size, radix);
		}
		
		public uint getAttribute(uint index, float[] values, uint size) {
			return tsXml_getAttribute_cufru(self, index, values, size);
		}
		
		public uint getAttribute(uint index, double[] values, uint size) {
			return tsXml_getAttribute_cuf64ru(self, index, values, size);
		}

		/// <summary>
		/// The two Owner entries are not the same. The first comes from tsXml_isOwnerPtr and the
		/// last is this wrapper's owner field, so a copy-constructed wrapper always ends with True.
		/// Pointers print as lowercase hex padded to at least eight digits, so a handle of 0x1f0
		/// prints as 0x000001f0.
		/// </summary>
		public override string ToString() {
        	return "Ixtevio.Xml: Valid: " + tsXml_isValidPtr(self).ToString() + "; "
        	+ "Owner: " + tsXml_isOwnerPtr(self).ToString() + "; "
        	+ "Const: " + tsXml_isConstPtr(self).ToString() + "; "
        	+ "Count: " + tsXml_getCountPtr(self).ToString() + "; "
        	+ "Internal: 0x" + tsXml_getInternalPtr(self).ToString("x8") + "; "
        	+ "Self: 0x" + self.Handle.ToString("x8") + "; "
        	+ "Owner: " + owner.ToString();
		}

		/// <summary>
		/// Lets a wrapper be tested directly, as in if (node). A null reference gives false without
		/// any native call. Otherwise the result is tsXml_isValidPtr on the handle.
		/// </summary>
		public static implicit operator bool(Xml ptr) {
			return ptr != null && tsXml_isValidPtr(ptr.getSelf());
		}
	}
}
