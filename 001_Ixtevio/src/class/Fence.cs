/*
 * Wraps a native fence object behind a HandleRef and forwards each operation to a tsFence_* export
 * in the native library. The protected self and owner fields are shared with derived wrappers such
 * as FUFence and VKFence, which fill self through their own native constructors or casts.
 * Ownership decides cleanup: the finalizer deletes the native object only when owner is true. A
 * wrapper built from a raw IntPtr borrows ownership from the native object's own report. A fence
 * is made in two steps: construction allocates the wrapper object, and create is then called with
 * Flags to make the fence itself, which isCreated reports.
 */
namespace Ixtevio
{
using System;
using System.Runtime;
using System.Runtime.InteropServices;

#region Public Class

/*
 */
public class Fence
{
	/*
	 */
	public enum Flags : uint
	{
		None			= 0x00,
		/// <summary>
		/// Each flag is a single bit: Semaphore 1, Signaled 2, Shared 4 and Extern 8. They can be
		/// combined, so Semaphore | Shared is 5.
		/// </summary>
		Semaphore		= (uint)1 << 0,
		Signaled		= (uint)1 << 1,
		Shared			= (uint)1 << 2,
		Extern			= (uint)1 << 3,

		/// <summary>
		/// DefaultFlags has the same value as None, so create with no argument and
		/// create(DefaultFlags) send the same 0.
		/// </summary>
		DefaultFlags	= 0x00,

		/// <summary>
		/// NumFlags is the count of single-bit flags above, not a bit itself, and it should not be
		/// combined into a mask.
		/// </summary>
		NumFlags		= 4,
	};

	/// <summary>
	/// Derived classes assign this directly. HandleRef keeps this wrapper reachable until a native
	/// call that receives it returns.
	/// </summary>
	protected HandleRef self;
	/// <summary>
	/// It is read only by the finalizer and ToString. It can differ from the native isOwnerPtr
	/// value, for example when a derived constructor forces it to true.
	/// </summary>
	protected bool owner;

	// private pointer
	#region Private Pointer

	[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsFence_new")]
	private static extern IntPtr tsFence_new();

	/// <summary>
	/// It is called only from the finalizer, and only for wrappers whose owner is true.
	/// </summary>
	[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsFence_delete")]
	private static extern void tsFence_delete(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsFence_equalPtr")]
	private static extern bool tsFence_equalPtr(HandleRef self, HandleRef ptr);

	[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsFence_copyPtr")]
	private static extern IntPtr tsFence_copyPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsFence_clonePtr")]
	private static extern IntPtr tsFence_clonePtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsFence_clearPtr")]
	private static extern void tsFence_clearPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsFence_destroyPtr")]
	private static extern void tsFence_destroyPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsFence_acquirePtr")]
	private static extern void tsFence_acquirePtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsFence_unacquirePtr")]
	private static extern void tsFence_unacquirePtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsFence_isValidPtr")]
	private static extern bool tsFence_isValidPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsFence_isOwnerPtr")]
	private static extern bool tsFence_isOwnerPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsFence_isConstPtr")]
	private static extern bool tsFence_isConstPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsFence_getCountPtr")]
	private static extern uint tsFence_getCountPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsFence_getInternalPtr")]
	private static extern IntPtr tsFence_getInternalPtr(HandleRef self);

	#endregion

	// interop
	#region Interop

	[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsFence_getPlatform")]
	private static extern Platform tsFence_getPlatform(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsFence_getPlatformName")]
	private static extern IntPtr tsFence_getPlatformName(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsFence_getIndex")]
	private static extern uint tsFence_getIndex(HandleRef self);

	#endregion

	// clearing
	#region Clearing

	[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsFence_clear")]
	private static extern void tsFence_clear(HandleRef self);

	#endregion

	// creating
	#region Creating

	[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsFence_isCreated")]
	private static extern bool tsFence_isCreated(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsFence_create")]
	private static extern bool tsFence_create(HandleRef self, Flags flags);

	#endregion

	// setting
	#region Setting

	[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsFence_getFlags")]
	private static extern Flags tsFence_getFlags(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsFence_hasFlag")]
	private static extern bool tsFence_hasFlag(HandleRef self, Flags flags);

	[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsFence_hasFlags")]
	private static extern bool tsFence_hasFlags(HandleRef self, Flags flags);

	[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsFence_getFlagsName")]
	private static extern IntPtr tsFence_getFlagsName(HandleRef self);

	#endregion

	// private functions
	#region Private Functions

	[DllImport("libIxtevioC_arm64.dylib", EntryPoint="tsFence_getDescription")]
	private static extern IntPtr tsFence_getDescription(HandleRef self);

	#endregion

	// constructor
	#region Constructor

	/*
	 */
	public Fence()
	{
		// The wrapper owns the object it allocates here.
		this.self = new HandleRef(this, tsFence_new());
		this.owner = true;
	}

	/*
	 */
	public Fence(Fence ptr)
	{
		// The source is duplicated with copyPtr rather than sharing its handle, so each wrapper
		// can release its own handle.
		this.self = new HandleRef(this, tsFence_copyPtr(ptr.getSelf()));
		this.owner = true;
	}

	/*
	 *  implicit constructor
	 */
	public Fence(IntPtr ptr)
	{
		// Unlike the other constructors, ownership here is asked of the native handle instead of
		// being assumed.
		this.self = new HandleRef(this, ptr);
		this.owner = tsFence_isOwnerPtr(this.self);
	}

	/*
	 *  constructor of a derived fence, which makes its own object
	 */
	protected Fence(bool owner)
	{
		// self is left at its default value, so a derived constructor must assign it before any
		// other member is used.
		this.owner = owner;
	}

	/*
	 *  destructor
	 */
	~Fence()
	{
		// Derived classes reach this finalizer too, so an owned derived handle is passed to
		// tsFence_delete here.
		if(this.owner) tsFence_delete(this.self);
	}

	#endregion

	// public functions
	#region Public Functions

	/*
	 */
	public bool equalPtr(Fence ptr)
	{
		// This compares native handles through the library, not managed references. ptr must not
		// be null, because getSelf is called on it.
		return tsFence_equalPtr(this.self, ptr.getSelf());
	}

	/*
	 */
	public Fence clonePtr()
	{
		// The clone's owner flag comes from the native handle through Fence(IntPtr).
		return new Fence(tsFence_clonePtr(this.self));
	}

	/*
	 */
	public void clearPtr()
	{
		tsFence_clearPtr(this.self);
	}

	/*
	 */
	public void destroyPtr()
	{
		tsFence_destroyPtr(this.self);
	}

	/*
	 */
	public void acquirePtr()
	{
		tsFence_acquirePtr(this.self);
	}

	/*
	 */
	public void unacquirePtr()
	{
		tsFence_unacquirePtr(this.self);
	}

	/*
	 */
	public bool isValidPtr()
	{
		return tsFence_isValidPtr(this.self);
	}

	/*
	 */
	public bool isOwnerPtr()
	{
		return tsFence_isOwnerPtr(this.self);
	}

	/*
	 */
	public bool isConstPtr()
	{
		return tsFence_isConstPtr(this.self);
	}

	/*
	 */
	public uint getCountPtr()
	{
		return tsFence_getCountPtr(this.self);
	}

	/*
	 */
	public IntPtr getInternalPtr()
	{
		return tsFence_getInternalPtr(this.self);
	}

	/*
	 */
	public HandleRef getSelf()
	{
		// Derived constructors and the equal, copy and cast calls pass this HandleRef on to native
		// code.
		return this.self;
	}

	/*
	 */
	public IntPtr getSelfPtr()
	{
		// This is the raw pointer without the HandleRef's keep-alive, as FUFence uses when it
		// builds its handle array.
		return this.self.Handle;
	}

	#endregion

	// interop
	#region Interop

	public Platform getPlatform()
	{
		return tsFence_getPlatform(this.self);
	}

	public string getPlatformName()
	{
		// The platform name is read with Base.getCString, while the flags name and description
		// below use Base.getString.
		return Base.getCString(tsFence_getPlatformName(this.self));
	}

	public uint getIndex()
	{
		return tsFence_getIndex(this.self);
	}

	#endregion

	// clearing
	#region Clearing

	public void clear()
	{
		tsFence_clear(this.self);
	}

	#endregion

	// creating
	#region Creating

	public bool isCreated()
	{
		return tsFence_isCreated(this.self);
	}

	/// <summary>
	/// The result is the native create call's success value. Callers can use isCreated afterwards.
	/// </summary>
	public bool create(Flags flags = Flags.None)
	{
		return tsFence_create(this.self, flags);
	}

	#endregion

	// setting
	#region Setting

	public Flags getFlags()
	{
		return tsFence_getFlags(this.self);
	}

	public bool hasFlag(Flags flags)
	{
		return tsFence_hasFlag(this.self, flags);
	}

	public bool hasFlags(Flags flags)
	{
		return tsFence_hasFlags(this.self, flags);
	}

	public string getFlagsName()
	{
		// The native call returns a string pointer, which is converted with Base.getString.
		return Base.getString(tsFence_getFlagsName(this.self));
	}

	#endregion

	// common functions
	#region Common Functions

	/*
	 */
	public string getDescription()
	{
		return Base.getString(tsFence_getDescription(this.self));
	}

	#endregion

	#region Public Virtual Functions

	/*
	 */
	public override string ToString()
	{
		// The first Owner field is the native report and the last is the managed field, so the two
		// values can be compared in one line. Pointers are printed as lowercase hex padded to at
		// least 8 digits.
		return "Ixtevio.Fence:" +
			" Valid: " + tsFence_isValidPtr(this.self).ToString() +
			"; Owner: " + tsFence_isOwnerPtr(this.self).ToString() +
			"; Const: " + tsFence_isConstPtr(this.self).ToString() +
			"; Count: " + tsFence_getCountPtr(this.self).ToString() +
			"; Internal: 0x" + tsFence_getInternalPtr(this.self).ToString("x8") +
			"; Self: 0x" + this.self.Handle.ToString("x8") +
			"; Owner: " + this.owner.ToString();
	}

	#endregion

	// implicit operators
	#region Implicit Operators

	/*
	 *  check operator
	 */
	public static implicit operator bool(Fence ptr)
	{
		// The null check comes first, so a null Fence converts to false without touching native
		// code.
		return ptr != null && tsFence_isValidPtr(ptr.getSelf());
	}

	#endregion
}

#endregion
}
