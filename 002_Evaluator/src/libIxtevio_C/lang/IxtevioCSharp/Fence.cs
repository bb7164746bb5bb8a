/*
 * Wraps native fence objects in managed classes that hold a native handle and pass each call to an
 * exported C function. Fence keeps the handle in self and an owner flag, and its finalizer deletes
 * the native object only when owner is true. VKFence and FUFence call the protected base
 * constructor with false, assign self themselves, and set ownership in each constructor. Native
 * pointers handed back by the library, such as clones, casts and member fences, are wrapped
 * through the IntPtr constructors, which ask the native side whether the handle owns its object.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixtevio {

	#pragma warning disable 1591
	/// <summary>
	/// Base wrapper. The parameterless and copy constructors own a new native object, while the
	/// IntPtr constructor takes its ownership from the native isOwnerPtr answer.
	/// </summary>
	public class Fence {

		////////////////////////////////////////////////////////////////////////////////
		// tsFence.h
		////////////////////////////////////////////////////////////////////////////////

		// Fence flags
		public enum Flags: uint {
			None = 0,
			/// <summary>
			/// Semaphore, Signaled, Shared and Extern use separate bits 1, 2, 4 and 8, so they can
			/// be combined with |. For example, Signaled | Shared is 6.
			/// </summary>
			Semaphore = 1,
			Signaled = 2,
			Shared = 4,
			Extern = 8,
			/// <summary>
			/// DefaultFlags has the same value, 0, as the default argument of create.
			/// </summary>
			DefaultFlags = None,
			/// <summary>
			/// NumFlags counts the four single-bit flags and is not a flag itself. Its value 4
			/// equals Shared, so putting it into a flag set would test or set the Shared bit.
			/// </summary>
			NumFlags = 4,
		};

		////////////////////////////////////////////////////////////////////////////////

		// native pointer
		protected HandleRef self;
		/// <summary>
		/// Managed ownership decision read by the finalizer. It is set only in constructors,
		/// separately from the native isOwnerPtr state.
		/// </summary>
		protected bool owner;

		////////////////////////////////////////////////////////////////////////////////

		// constructor
		[DllImport("libIxtevioC_arm64d.dylib")]
		private static extern System.IntPtr tsFence_new();
		/// <summary>
		/// Creates a fresh native fence and owns it, so the finalizer will delete it.
		/// </summary>
		public Fence() {
			// HandleRef keeps this wrapper reachable during each native call that receives self,
			// so the finalizer cannot run while such a call is in progress.
			self = new HandleRef(this, tsFence_new());
			owner = true;
		}
		/// <summary>
		/// Leaves self as a default HandleRef with a zero handle. Each subclass assigns self right
		/// after this call, and only then may native functions be used.
		/// </summary>
		protected Fence(bool owner) {
			this.owner = owner;
		}

		// destructor
		[DllImport("libIxtevioC_arm64d.dylib")]
		private static extern void tsFence_delete(HandleRef self);
		/// <summary>
		/// Runs during garbage collection. Wrappers with owner false leave the native object alive
		/// for whichever wrapper or native code owns it.
		/// </summary>
		~Fence() {
			if(owner) tsFence_delete(self);
		}

		////////////////////////////////////////////////////////////////////////////////

		// equal operator
		[DllImport("libIxtevioC_arm64d.dylib")]
		private static extern bool tsFence_equalPtr(HandleRef self, HandleRef ptr);
		/// <summary>
		/// Compares through the native library rather than by managed reference. ptr must not be
		/// null, because getSelf is called on it.
		/// </summary>
		public bool equalPtr(Fence ptr) {
			return tsFence_equalPtr(self, ptr.getSelf());
		}

		// copy constructor
		[DllImport("libIxtevioC_arm64d.dylib")]
		private static extern System.IntPtr tsFence_copyPtr(HandleRef self);
		/// <summary>
		/// Wraps the pointer returned by tsFence_copyPtr and always marks this wrapper as owner,
		/// whatever the source's ownership.
		/// </summary>
		public Fence(Fence ptr) {
			self = new HandleRef(this, tsFence_copyPtr(ptr.getSelf()));
			owner = true;
		}

		// clone function
		[DllImport("libIxtevioC_arm64d.dylib")]
		private static extern System.IntPtr tsFence_clonePtr(HandleRef self);
		/// <summary>
		/// The clone is wrapped through the IntPtr constructor, so whether the new wrapper deletes
		/// it depends on what native isOwnerPtr reports for the clone.
		/// </summary>
		public Fence clonePtr() {
			return new Fence(tsFence_clonePtr(self));
		}

		// clear function
		[DllImport("libIxtevioC_arm64d.dylib")]
		private static extern void tsFence_clearPtr(HandleRef self);
		public void clearPtr() {
			tsFence_clearPtr(self);
		}

		// destroy function
		[DllImport("libIxtevioC_arm64d.dylib")]
		private static extern void tsFence_destroyPtr(HandleRef self);
		/// <summary>
		/// Like clearPtr, acquirePtr and unacquirePtr, this only forwards to the native side. None
		/// of them change the managed owner field, so the finalizer's decision stays as set at
		/// construction.
		/// </summary>
		public void destroyPtr() {
			tsFence_destroyPtr(self);
		}

		// acquire function
		[DllImport("libIxtevioC_arm64d.dylib")]
		private static extern void tsFence_acquirePtr(HandleRef self);
		public void acquirePtr() {
			tsFence_acquirePtr(self);
		}

		// unacquire function
		[DllImport("libIxtevioC_arm64d.dylib")]
		private static extern void tsFence_unacquirePtr(HandleRef self);
		public void unacquirePtr() {
			tsFence_unacquirePtr(self);
		}

		////////////////////////////////////////////////////////////////////////////////

		// valid function
		[DllImport("libIxtevioC_arm64d.dylib")]
		private static extern bool tsFence_isValidPtr(HandleRef self);
		/// <summary>
		/// The implicit bool conversion at the end of the class uses this same native check.
		/// </summary>
		public bool isValidPtr() {
			return tsFence_isValidPtr(self);
		}

		// owner function
		[DllImport("libIxtevioC_arm64d.dylib")]
		private static extern bool tsFence_isOwnerPtr(HandleRef self);
		/// <summary>
		/// Answers from native state, while the owner field is fixed at construction. ToString
		/// prints both values for comparison.
		/// </summary>
		public bool isOwnerPtr() {
			return tsFence_isOwnerPtr(self);
		}

		// const function
		[DllImport("libIxtevioC_arm64d.dylib")]
		private static extern bool tsFence_isConstPtr(HandleRef self);
		public bool isConstPtr() {
			return tsFence_isConstPtr(self);
		}

		// count function
		[DllImport("libIxtevioC_arm64d.dylib")]
		private static extern uint tsFence_getCountPtr(HandleRef self);
		public uint getCountPtr() {
			return tsFence_getCountPtr(self);
		}

		// internal function
		[DllImport("libIxtevioC_arm64d.dylib")]
		private static extern System.IntPtr tsFence_getInternalPtr(HandleRef self);
		/// <summary>
		/// Returns a raw pointer with no wrapper and no ownership, so nothing here releases it.
		/// </summary>
		public System.IntPtr getInternalPtr() {
			return tsFence_getInternalPtr(self);
		}

		// pointer function
		public HandleRef getSelf() { return self; }
		/// <summary>
		/// Exposes the bare handle without the HandleRef. The FUFence array constructor uses it,
		/// and a bare IntPtr does not keep this wrapper alive.
		/// </summary>
		public System.IntPtr getSelfPtr() { return self.Handle; }

		////////////////////////////////////////////////////////////////////////////////

		// platform function
		[DllImport("libIxtevioC_arm64d.dylib")]
		private static extern Platform tsFence_getPlatform(HandleRef self);
		/// <summary>
		/// The Platform value is marshalled directly as the native return value.
		/// </summary>
		public Platform getPlatform() {
			return tsFence_getPlatform(self);
		}

		// platform name function
		[DllImport("libIxtevioC_arm64d.dylib")]
		private static extern System.IntPtr tsFence_getPlatformName(HandleRef self);
		/// <summary>
		/// The native string pointer is converted with Base.getCString, whereas getFlagsName and
		/// getDescription use Base.getString.
		/// </summary>
		public string getPlatformName() {
			return Base.getCString(tsFence_getPlatformName(self));
		}

		// index function
		[DllImport("libIxtevioC_arm64d.dylib")]
		private static extern uint tsFence_getIndex(HandleRef self);
		public uint getIndex() {
			return tsFence_getIndex(self);
		}

		////////////////////////////////////////////////////////////////////////////////

		// clear function
		[DllImport("libIxtevioC_arm64d.dylib")]
		private static extern void tsFence_clear(HandleRef self);
		public void clear() {
			tsFence_clear(self);
		}

		// create function
		[DllImport("libIxtevioC_arm64d.dylib")]
		private static extern bool tsFence_isCreated(HandleRef self);
		public bool isCreated() {
			return tsFence_isCreated(self);
		}

		// create function
		[DllImport("libIxtevioC_arm64d.dylib")]
		private static extern bool tsFence_create(HandleRef self, Flags flags);
		/// <summary>
		/// With no argument this passes Flags.None (0). The native bool result is returned as is,
		/// and isCreated can query the state later.
		/// </summary>
		public bool create(Flags flags = Flags.None) {
			return tsFence_create(self, flags);
		}

		// flags function
		[DllImport("libIxtevioC_arm64d.dylib")]
		private static extern Flags tsFence_getFlags(HandleRef self);
		public Flags getFlags() {
			return tsFence_getFlags(self);
		}

		// flag functions
		[DllImport("libIxtevioC_arm64d.dylib")]
		private static extern bool tsFence_hasFlag(HandleRef self, Flags flags);
		/// <summary>
		/// Accepts a combined value such as Signaled | Shared. The test itself happens entirely in
		/// native code, as it does for hasFlags.
		/// </summary>
		public bool hasFlag(Flags flags) {
			return tsFence_hasFlag(self, flags);
		}

		// flags functions
		[DllImport("libIxtevioC_arm64d.dylib")]
		private static extern bool tsFence_hasFlags(HandleRef self, Flags flags);
		public bool hasFlags(Flags flags) {
			return tsFence_hasFlags(self, flags);
		}

		// flags name function
		[DllImport("libIxtevioC_arm64d.dylib")]
		private static extern System.IntPtr tsFence_getFlagsName(HandleRef self);
		public string getFlagsName() {
			return Base.getString(tsFence_getFlagsName(self));
		}

		// description function
		[DllImport("libIxtevioC_arm64d.dylib")]
		private static extern System.IntPtr tsFence_getDescription(HandleRef self);
		public string getDescription() {
			return Base.getString(tsFence_getDescription(self));
		}

		////////////////////////////////////////////////////////////////////////////////

		// pointer constructor
		public Fence(System.IntPtr ptr) {
			// Wraps an existing native pointer without copying it. When isOwnerPtr reports false,
			// owner is false and the finalizer leaves the object alone.
			self = new HandleRef(this, ptr);
			owner = tsFence_isOwnerPtr(self);
		}

		// string function
		public override string ToString() {
			// Format x8 pads to at least eight hex digits, so 0x1a prints as 0x0000001a and longer
			// 64-bit handles print in full. The first Owner is the native answer and the last one
			// is the managed field.
			return "Ixtevio.Fence: Valid: " + tsFence_isValidPtr(self) + "; Owner: " + tsFence_isOwnerPtr(self) + "; Const: " + tsFence_isConstPtr(self) + "; Count: " + tsFence_getCountPtr(self) + "; Internal: 0x" + tsFence_getInternalPtr(self).ToString("x8") + "; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner;
		}

		// bool function
		public static implicit operator bool(Fence ptr) {
			// A null reference yields false without a native call, because && short-circuits. This
			// lets callers write if (fence) safely on null.
			return ptr != null && tsFence_isValidPtr(ptr.getSelf());
		}
	}


	////////////////////////////////////////////////////////////////////////////////


	public sealed class VKFence: Fence {

		////////////////////////////////////////////////////////////////////////////////
		// tsVKFence.h
		////////////////////////////////////////////////////////////////////////////////

		// constructor
		[DllImport("libIxtevioC_arm64d.dylib")]
		private static extern System.IntPtr tsVKFence_new();
		/// <summary>
		/// The base constructor sets owner false and leaves self empty. Both are then replaced
		/// here, because this wrapper created the native object.
		/// </summary>
		public VKFence() : base(false) {
			self = new HandleRef(this, tsVKFence_new());
			owner = true;
		}

		// destructor
		[DllImport("libIxtevioC_arm64d.dylib")]
		private static extern void tsVKFence_delete(HandleRef self);

		////////////////////////////////////////////////////////////////////////////////

		// equal operator
		[DllImport("libIxtevioC_arm64d.dylib")]
		private static extern bool tsVKFence_equalPtr(HandleRef self, HandleRef ptr);

		// copy constructor
		[DllImport("libIxtevioC_arm64d.dylib")]
		private static extern System.IntPtr tsVKFence_copyPtr(HandleRef self);
		public VKFence(VKFence ptr) : base(false) {
			// Copies through the VKFence-specific native function, and the wrapper owns the copy.
			self = new HandleRef(this, tsVKFence_copyPtr(ptr.getSelf()));
			owner = true;
		}

		// clone function
		[DllImport("libIxtevioC_arm64d.dylib")]
		private static extern System.IntPtr tsVKFence_clonePtr(HandleRef self);

		// clear function
		[DllImport("libIxtevioC_arm64d.dylib")]
		private static extern void tsVKFence_clearPtr(HandleRef self);

		// destroy function
		[DllImport("libIxtevioC_arm64d.dylib")]
		private static extern void tsVKFence_destroyPtr(HandleRef self);

		// acquire function
		[DllImport("libIxtevioC_arm64d.dylib")]
		private static extern void tsVKFence_acquirePtr(HandleRef self);

		// unacquire function
		[DllImport("libIxtevioC_arm64d.dylib")]
		private static extern void tsVKFence_unacquirePtr(HandleRef self);

		////////////////////////////////////////////////////////////////////////////////

		// valid function
		[DllImport("libIxtevioC_arm64d.dylib")]
		private static extern bool tsVKFence_isValidPtr(HandleRef self);

		// owner function
		[DllImport("libIxtevioC_arm64d.dylib")]
		private static extern bool tsVKFence_isOwnerPtr(HandleRef self);

		// const function
		[DllImport("libIxtevioC_arm64d.dylib")]
		private static extern bool tsVKFence_isConstPtr(HandleRef self);

		// count function
		[DllImport("libIxtevioC_arm64d.dylib")]
		private static extern uint tsVKFence_getCountPtr(HandleRef self);

		// internal function
		[DllImport("libIxtevioC_arm64d.dylib")]
		private static extern System.IntPtr tsVKFence_getInternalPtr(HandleRef self);

		////////////////////////////////////////////////////////////////////////////////

		// equal operator
		[DllImport("libIxtevioC_arm64d.dylib")]
		private static extern bool tsVKFence_equalFencePtr(HandleRef self, HandleRef ptr);

		// cast constructor
		[DllImport("libIxtevioC_arm64d.dylib")]
		private static extern System.IntPtr tsVKFence_castFencePtr(HandleRef self);
		public VKFence(Fence ptr) : base(false) {
			// owner is never set here, so it stays false from base(false) and the finalizer will
			// not delete the cast handle. The native cast is applied to the source Fence's handle.
			self = new HandleRef(this, tsVKFence_castFencePtr(ptr.getSelf()));
		}

		// cast function
		[DllImport("libIxtevioC_arm64d.dylib")]
		private static extern System.IntPtr tsVKFence_baseFencePtr(HandleRef self);
		public Fence toFence() {
			// The base-typed result goes through the Fence IntPtr constructor, so its ownership
			// comes from tsFence_isOwnerPtr.
			return new Fence(tsVKFence_baseFencePtr(self));
		}

		////////////////////////////////////////////////////////////////////////////////

		// fence function
		[DllImport("libIxtevioC_arm64d.dylib")]
		private static extern System.IntPtr tsVKFence_getVKFence(HandleRef self);
		/// <summary>
		/// This, like getSemaphore and getSharedHandle, returns a raw native value that is not
		/// wrapped, so no finalizer here releases it.
		/// </summary>
		public System.IntPtr getVKFence() {
			return tsVKFence_getVKFence(self);
		}

		// semaphore function
		[DllImport("libIxtevioC_arm64d.dylib")]
		private static extern System.IntPtr tsVKFence_getSemaphore(HandleRef self);
		public System.IntPtr getSemaphore() {
			return tsVKFence_getSemaphore(self);
		}

		// shared handle function
		[DllImport("libIxtevioC_arm64d.dylib")]
		private static extern System.IntPtr tsVKFence_getSharedHandle(HandleRef self);
		public System.IntPtr getSharedHandle() {
			return tsVKFence_getSharedHandle(self);
		}

		////////////////////////////////////////////////////////////////////////////////

		// pointer constructor
		public VKFence(System.IntPtr ptr) : base(false) {
			self = new HandleRef(this, ptr);
			// Same pattern as the base pointer constructor, but ownership is queried with the
			// VKFence-specific native function.
			owner = tsVKFence_isOwnerPtr(self);
		}

		// string function
		public override string ToString() {
			return "Ixtevio.VKFence: Valid: " + tsVKFence_isValidPtr(self) + "; Owner: " + tsVKFence_isOwnerPtr(self) + "; Const: " + tsVKFence_isConstPtr(self) + "; Count: " + tsVKFence_getCountPtr(self) + "; Internal: 0x" + tsVKFence_getInternalPtr(self).ToString("x8") + "; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner;
		}

		// bool function
		public static implicit operator bool(VKFence ptr) {
			// Shadows the base conversion for VKFence references and checks validity with
			// tsVKFence_isValidPtr. A null reference still gives false.
			return ptr != null && tsVKFence_isValidPtr(ptr.getSelf());
		}
	}


	////////////////////////////////////////////////////////////////////////////////


	public sealed class FUFence: Fence {

		////////////////////////////////////////////////////////////////////////////////
		// tsFUFence.h
		////////////////////////////////////////////////////////////////////////////////

		// constructor
		[DllImport("libIxtevioC_arm64d.dylib")]
		private static extern System.IntPtr tsFUFence_new();
		public FUFence() : base(false) {
			// Owns the newly created native object, as in the other subclasses.
			self = new HandleRef(this, tsFUFence_new());
			owner = true;
		}

		// array constructor
		[DllImport("libIxtevioC_arm64d.dylib")]
		private static extern System.IntPtr tsFUFence_new_cAFb(System.IntPtr [] fences, uint fences_size, bool owner);
		/// <summary>
		/// Builds one native object from several fences. The owner parameter is passed to the
		/// native function and shadows the field, which is why the field is written as this.owner.
		/// </summary>
		public FUFence(Fence[] fences, bool owner = false) : base(false) {
			System.IntPtr [] _fences_ = new System.IntPtr[fences.Length];
			// Copies each element's bare handle, so every element must be non-null. For example,
			// three fences give a three-entry IntPtr array and a size of 3, and an empty array
			// passes size 0.
			for(int i = 0; i < fences.Length; i++) _fences_[i] = fences[i].getSelfPtr();
			self = new HandleRef(this, tsFUFence_new_cAFb(_fences_, (uint)fences.Length, owner));
			// The wrapper always owns the combined native object, whatever value the owner
			// argument had.
			this.owner = true;
		}

		// destructor
		[DllImport("libIxtevioC_arm64d.dylib")]
		private static extern void tsFUFence_delete(HandleRef self);

		////////////////////////////////////////////////////////////////////////////////

		// equal operator
		[DllImport("libIxtevioC_arm64d.dylib")]
		private static extern bool tsFUFence_equalPtr(HandleRef self, HandleRef ptr);

		// copy constructor
		[DllImport("libIxtevioC_arm64d.dylib")]
		private static extern System.IntPtr tsFUFence_copyPtr(HandleRef self);
		public FUFence(FUFence ptr) : base(false) {
			// Copies through the FUFence-specific native function, and the wrapper owns the copy.
			self = new HandleRef(this, tsFUFence_copyPtr(ptr.getSelf()));
			owner = true;
		}

		// clone function
		[DllImport("libIxtevioC_arm64d.dylib")]
		private static extern System.IntPtr tsFUFence_clonePtr(HandleRef self);

		// clear function
		[DllImport("libIxtevioC_arm64d.dylib")]
		private static extern void tsFUFence_clearPtr(HandleRef self);

		// destroy function
		[DllImport("libIxtevioC_arm64d.dylib")]
		private static extern void tsFUFence_destroyPtr(HandleRef self);

		// acquire function
		[DllImport("libIxtevioC_arm64d.dylib")]
		private static extern void tsFUFence_acquirePtr(HandleRef self);

		// unacquire function
		[DllImport("libIxtevioC_arm64d.dylib")]
		private static extern void tsFUFence_unacquirePtr(HandleRef self);

		////////////////////////////////////////////////////////////////////////////////

		// valid function
		[DllImport("libIxtevioC_arm64d.dylib")]
		private static extern bool tsFUFence_isValidPtr(HandleRef self);

		// owner function
		[DllImport("libIxtevioC_arm64d.dylib")]
		private static extern bool tsFUFence_isOwnerPtr(HandleRef self);

		// const function
		[DllImport("libIxtevioC_arm64d.dylib")]
		private static extern bool tsFUFence_isConstPtr(HandleRef self);

		// count function
		[DllImport("libIxtevioC_arm64d.dylib")]
		private static extern uint tsFUFence_getCountPtr(HandleRef self);

		// internal function
		[DllImport("libIxtevioC_arm64d.dylib")]
		private static extern System.IntPtr tsFUFence_getInternalPtr(HandleRef self);

		////////////////////////////////////////////////////////////////////////////////

		// equal operator
		[DllImport("libIxtevioC_arm64d.dylib")]
		private static extern bool tsFUFence_equalFencePtr(HandleRef self, HandleRef ptr);

		// cast constructor
		[DllImport("libIxtevioC_arm64d.dylib")]
		private static extern System.IntPtr tsFUFence_castFencePtr(HandleRef self);
		public FUFence(Fence ptr) : base(false) {
			// As in VKFence, owner stays false from base(false), so this wrapper never deletes the
			// cast handle.
			self = new HandleRef(this, tsFUFence_castFencePtr(ptr.getSelf()));
		}

		// cast function
		[DllImport("libIxtevioC_arm64d.dylib")]
		private static extern System.IntPtr tsFUFence_baseFencePtr(HandleRef self);
		public Fence toFence() {
			// The base-typed wrapper takes its ownership from tsFence_isOwnerPtr on the returned
			// pointer.
			return new Fence(tsFUFence_baseFencePtr(self));
		}

		////////////////////////////////////////////////////////////////////////////////

		// mask functions
		[DllImport("libIxtevioC_arm64d.dylib")]
		private static extern void tsFUFence_setMask(HandleRef self, uint mask);
		/// <summary>
		/// The mask is stored on the native side, and getMask reads the same native value back.
		/// </summary>
		public void setMask(uint mask) {
			tsFUFence_setMask(self, mask);
		}
		[DllImport("libIxtevioC_arm64d.dylib")]
		private static extern uint tsFUFence_getMask(HandleRef self);
		public uint getMask() {
			return tsFUFence_getMask(self);
		}

		// fences number function
		[DllImport("libIxtevioC_arm64d.dylib")]
		private static extern uint tsFUFence_getNumFences(HandleRef self);
		/// <summary>
		/// Gives the count for getFence, whose valid indices run from 0 to count - 1.
		/// </summary>
		public uint getNumFences() {
			return tsFUFence_getNumFences(self);
		}

		// fence functions
		[DllImport("libIxtevioC_arm64d.dylib")]
		private static extern System.IntPtr tsFUFence_getFence_cu(HandleRef self, uint index);
		/// <summary>
		/// There is no managed bounds check on index. The returned Fence goes through the pointer
		/// constructor, so whether it deletes the member depends on native isOwnerPtr.
		/// </summary>
		public Fence getFence(uint index) {
			return new Fence(tsFUFence_getFence_cu(self, index));
		}

		////////////////////////////////////////////////////////////////////////////////

		// pointer constructor
		public FUFence(System.IntPtr ptr) : base(false) {
			self = new HandleRef(this, ptr);
			// Ownership is queried with the FUFence-specific native function rather than the base
			// one.
			owner = tsFUFence_isOwnerPtr(self);
		}

		// string function
		public override string ToString() {
			// Same layout as the base ToString, but every native query goes through the FUFence
			// functions.
			return "Ixtevio.FUFence: Valid: " + tsFUFence_isValidPtr(self) + "; Owner: " + tsFUFence_isOwnerPtr(self) + "; Const: " + tsFUFence_isConstPtr(self) + "; Count: " + tsFUFence_getCountPtr(self) + "; Internal: 0x" + tsFUFence_getInternalPtr(self).ToString("x8") + "; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner;
		}

		// bool function
		public static implicit operator bool(FUFence ptr) {
			// Validity is checked with tsFUFence_isValidPtr, and a null reference gives false
			// without a native call.
			return ptr != null && tsFUFence_isValidPtr(ptr.getSelf());
		}
	}
}
#pragma warning restore 1591
