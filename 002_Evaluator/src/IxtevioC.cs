/*
 * Three sealed wrappers, WGContext, CUContext and HIPContext, reach objects inside a native dylib
 * from managed code through P/Invoke. Each keeps the native pointer in the inherited self handle
 * and a flag in owner. A wrapper gets its pointer in one of four ways: a new native object, a
 * native copy of another wrapper of the same type, a raw pointer adopted as given, or a cast from
 * a base Context; toContext goes the other way. Every public getter and helper passes straight
 * through to a matching extern, so all state beyond the handle and flag lives on the native side.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixtevio {

/// <summary>
/// Adds to the shared wrapper pattern three caller-supplied handles named instance, adapter and
/// device, which go in through open or create and come back as raw pointers from the getters.
/// </summary>
public sealed class WGContext : Context
{
	#region Constructors

	/// <summary>
	/// Each extern binds by EntryPoint to an export of the named dylib, and the runtime resolves it
	/// on first call, so a missing library or export shows up then as DllNotFoundException or
	/// EntryPointNotFoundException, not when the type loads.
	/// </summary>
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsWGContext_new")]
	static extern IntPtr tsWGContext_new();

	public WGContext()
	{
		// HandleRef pairs the native pointer with this wrapper, so the garbage collector keeps the
		// wrapper alive until any native call that receives self has returned.
		self = new HandleRef(this, tsWGContext_new());
		// A newly created native object is marked as owned without asking the native side, as in
		// the copy constructor, unlike the IntPtr constructor, which reads the flag back.
		owner= true;
	}

	#endregion
	#region Destructors

	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsWGContext_delete")]
	static extern void tsWGContext_delete(HandleRef self);

	#endregion
	#region Operators

	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsWGContext_equalPtr")]
	static extern bool tsWGContext_equalPtr(HandleRef self, HandleRef ptr);

	#endregion
	#region Class Specific Member Functions

	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsWGContext_copyPtr")]
	static extern IntPtr tsWGContext_copyPtr(HandleRef self);

	public WGContext(WGContext ptr)
	{
		// The pointer comes from the native copy export rather than from reusing the source
		// handle, and ptr is dereferenced through getSelf, so a null argument throws
		// NullReferenceException before any native call.
		self = new HandleRef(this, tsWGContext_copyPtr(ptr.getSelf()));
		owner= true;
	}

	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsWGContext_clonePtr")]
	static extern IntPtr tsWGContext_clonePtr(HandleRef self);

	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsWGContext_clearPtr")]
	static extern void tsWGContext_clearPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsWGContext_destroyPtr")]
	static extern void tsWGContext_destroyPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsWGContext_acquirePtr")]
	static extern void tsWGContext_acquirePtr(HandleRef self);

	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsWGContext_unacquirePtr")]
	static extern void tsWGContext_unacquirePtr(HandleRef self);

	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsWGContext_isValidPtr")]
	static extern bool tsWGContext_isValidPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsWGContext_isOwnerPtr")]
	static extern bool tsWGContext_isOwnerPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsWGContext_isConstPtr")]
	static extern bool tsWGContext_isConstPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsWGContext_getCountPtr")]
	static extern uint tsWGContext_getCountPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsWGContext_getInternalPtr")]
	static extern IntPtr tsWGContext_getInternalPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsWGContext_equalContextPtr")]
	static extern bool tsWGContext_equalContextPtr(HandleRef self, HandleRef ptr);

	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsWGContext_castContextPtr")]
	static extern IntPtr tsWGContext_castContextPtr(HandleRef self);

	public WGContext(IntPtr ptr)
	{
		// Adopts a pointer made elsewhere, for example one returned by native code, wrapping it as
		// given without a copy.
		self = new HandleRef(this, ptr);
		// Ownership is whatever the native object reports for this pointer, so the managed flag
		// matches the first Owner field that ToString prints.
		owner= tsWGContext_isOwnerPtr(self);
	}

	public WGContext(Context ptr)
	{
		// This type's pointer is obtained from the native cast export applied to the base handle,
		// not taken from the base handle directly.
		self = new HandleRef(this, tsWGContext_castContextPtr(ptr.getSelf()));
	}

	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsWGContext_baseContextPtr")]
	static extern IntPtr tsWGContext_baseContextPtr(HandleRef self);

	public Context toContext()
	{
		// Each call builds a new managed Context around the base pointer that the native side
		// reports for this object.
		return new Context(tsWGContext_baseContextPtr(self));
	}

	#endregion
	#region Overloaded Virtual Functions

	#endregion
	#region Class Specific Static Functions

	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsWGContext_open")]
	static extern bool tsWGContext_open(IntPtr instance, IntPtr adapter, IntPtr device);

	/// <summary>
	/// Static, so it takes no self handle and acts only on the three raw handles passed in; the
	/// result is the native call's boolean answer.
	/// </summary>
	public static bool open(IntPtr instance, IntPtr adapter, IntPtr device)
	{
		return tsWGContext_open(instance, adapter, device);
	}

	#endregion
	#region Class Specific Member Functions

	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsWGContext_create")]
	static extern bool tsWGContext_create(HandleRef self, IntPtr instance, IntPtr adapter, IntPtr device);

	/// <summary>
	/// Takes the same three handles as open but applies them to this wrapper's native object. The
	/// bool uses the default interop marshaling, a 4-byte integer in which any nonzero value means
	/// true.
	/// </summary>
	public bool create(IntPtr instance, IntPtr adapter, IntPtr device)
	{
		return tsWGContext_create(self, instance, adapter, device);
	}

	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsWGContext_getInstance")]
	static extern IntPtr tsWGContext_getInstance(HandleRef self);

	/// <summary>
	/// This getter and the two after it return raw IntPtr values, not wrappers, so callers receive
	/// the native pointers exactly as the native object reports them.
	/// </summary>
	public IntPtr getInstance()
	{
		return tsWGContext_getInstance(self);
	}

	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsWGContext_getAdapter")]
	static extern IntPtr tsWGContext_getAdapter(HandleRef self);

	public IntPtr getAdapter()
	{
		return tsWGContext_getAdapter(self);
	}

	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsWGContext_getDevice")]
	static extern IntPtr tsWGContext_getDevice(HandleRef self);

	public IntPtr getDevice()
	{
		return tsWGContext_getDevice(self);
	}

	#endregion
	#region Class Specific Member Variables

	#endregion
	#region Overloaded StdLib Functions

	/// <summary>
	/// Builds a one-line diagnostic from five native queries plus the managed handle and flag, so
	/// the two Owner fields can be compared: the first comes from native code and the last from
	/// this wrapper. The x8 format pads hex to at least eight digits, so a handle of 0x1a2b prints
	/// as 0x00001a2b, while a longer 64-bit address keeps all its digits.
	/// </summary>
	public override string ToString()
	{
		return
			"Ixtevio.WGContext: " +
			"Valid: " + tsWGContext_isValidPtr(self) + "; " +
			"Owner: " + tsWGContext_isOwnerPtr(self) + "; " +
			"Const: " + tsWGContext_isConstPtr(self) + "; " +
			"Count: " + tsWGContext_getCountPtr(self) + "; " +
			"Internal: 0x" + tsWGContext_getInternalPtr(self).ToString("x8") + "; " +
			"Self: 0x" + self.Handle.ToString("x8") + "; " +
			"Owner: " + owner +
			"";
	}

	/// <summary>
	/// Lets a wrapper be tested directly in a condition. Because &amp;&amp; short-circuits, the
	/// native validity export is called only when the null comparison passes, and it is queried
	/// again on every test.
	/// </summary>
	public static implicit operator bool(WGContext ptr)
	{
		return (ptr != null) && tsWGContext_isValidPtr(ptr.getSelf());
	}



	#endregion
}
/// <summary>
/// Follows the same wrapper pattern as WGContext, but its getters return an int device plus
/// pointers for a context and a stream, and two static helpers need no wrapper at all.
/// </summary>
public sealed class CUContext : Context
{
	#region Constructors

	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsCUContext_new")]
	static extern IntPtr tsCUContext_new();

	public CUContext()
	{
		self = new HandleRef(this, tsCUContext_new());
		owner= true;
	}

	#endregion
	#region Destructors

	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsCUContext_delete")]
	static extern void tsCUContext_delete(HandleRef self);

	#endregion
	#region Operators

	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsCUContext_equalPtr")]
	static extern bool tsCUContext_equalPtr(HandleRef self, HandleRef ptr);

	#endregion
	#region Class Specific Member Functions

	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsCUContext_copyPtr")]
	static extern IntPtr tsCUContext_copyPtr(HandleRef self);

	public CUContext(CUContext ptr)
	{
		self = new HandleRef(this, tsCUContext_copyPtr(ptr.getSelf()));
		owner= true;
	}

	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsCUContext_clonePtr")]
	static extern IntPtr tsCUContext_clonePtr(HandleRef self);

	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsCUContext_clearPtr")]
	static extern void tsCUContext_clearPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsCUContext_destroyPtr")]
	static extern void tsCUContext_destroyPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsCUContext_acquirePtr")]
	static extern void tsCUContext_acquirePtr(HandleRef self);

	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsCUContext_unacquirePtr")]
	static extern void tsCUContext_unacquirePtr(HandleRef self);

	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsCUContext_isValidPtr")]
	static extern bool tsCUContext_isValidPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsCUContext_isOwnerPtr")]
	static extern bool tsCUContext_isOwnerPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsCUContext_isConstPtr")]
	static extern bool tsCUContext_isConstPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsCUContext_getCountPtr")]
	static extern uint tsCUContext_getCountPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsCUContext_getInternalPtr")]
	static extern IntPtr tsCUContext_getInternalPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsCUContext_equalContextPtr")]
	static extern bool tsCUContext_equalContextPtr(HandleRef self, HandleRef ptr);

	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsCUContext_castContextPtr")]
	static extern IntPtr tsCUContext_castContextPtr(HandleRef self);

	public CUContext(IntPtr ptr)
	{
		self = new HandleRef(this, ptr);
		// Wrapping the same raw pointer twice gives two wrappers that both take their flag from
		// the native object; the flag is not forced to true as it is in the parameterless and copy
		// constructors.
		owner= tsCUContext_isOwnerPtr(self);
	}

	public CUContext(Context ptr)
	{
		self = new HandleRef(this, tsCUContext_castContextPtr(ptr.getSelf()));
	}

	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsCUContext_baseContextPtr")]
	static extern IntPtr tsCUContext_baseContextPtr(HandleRef self);

	public Context toContext()
	{
		return new Context(tsCUContext_baseContextPtr(self));
	}

	#endregion
	#region Overloaded Virtual Functions

	#endregion
	#region Class Specific Static Functions

	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsCUContext_getDevice")]
	static extern int tsCUContext_getDevice(HandleRef self);

	/// <summary>
	/// Unlike the pointer-returning getters, the device comes back as a plain int returned by value
	/// from the native call.
	/// </summary>
	public int getDevice()
	{
		return tsCUContext_getDevice(self);
	}

	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsCUContext_getCUContext")]
	static extern IntPtr tsCUContext_getCUContext(HandleRef self);

	public IntPtr getCUContext()
	{
		return tsCUContext_getCUContext(self);
	}

	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsCUContext_getStream")]
	static extern IntPtr tsCUContext_getStream(HandleRef self);

	public IntPtr getStream()
	{
		return tsCUContext_getStream(self);
	}

	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsCUContext_getProcAddress")]
	static extern IntPtr tsCUContext_getProcAddress(string name);

	/// <summary>
	/// Static lookup by name that needs no wrapper; the runtime marshals the string for the call,
	/// and the returned IntPtr is passed back with no managed check.
	/// </summary>
	public static IntPtr getProcAddress(string name)
	{
		return tsCUContext_getProcAddress(name);
	}

	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsCUContext_error")]
	static extern bool tsCUContext_error(uint result);

	/// <summary>
	/// Forwards a numeric result code to native code and returns its boolean verdict; because it is
	/// static, it can be called without a wrapper.
	/// </summary>
	public static bool error(uint result)
	{
		return tsCUContext_error(result);
	}

	#endregion
	#region Class Specific Member Functions

	#endregion
	#region Class Specific Member Variables

	#endregion
	#region Overloaded StdLib Functions

	public override string ToString()
	{
		// Uses the same field order as WGContext.ToString, so lines from different wrapper types
		// line up, and only the type prefix differs.
		return
			"Ixtevio.CUContext: " +
			"Valid: " + tsCUContext_isValidPtr(self) + "; " +
			"Owner: " + tsCUContext_isOwnerPtr(self) + "; " +
			"Const: " + tsCUContext_isConstPtr(self) + "; " +
			"Count: " + tsCUContext_getCountPtr(self) + "; " +
			"Internal: 0x" + tsCUContext_getInternalPtr(self).ToString("x8") + "; " +
			"Self: 0x" + self.Handle.ToString("x8") + "; " +
			"Owner: " + owner +
			"";
	}

	public static implicit operator bool(CUContext ptr)
	{
		// Null-tolerant validity test with the same shape as WGContext's, calling the
		// CUContext-specific export.
		return (ptr != null) && tsCUContext_isValidPtr(ptr.getSelf());
	}



	#endregion
}
/// <summary>
/// Mirrors CUContext member for member, with getHIPContext in place of getCUContext; every extern
/// targets the tsHIPContext_ exports of the same dylib.
/// </summary>
public sealed class HIPContext : Context
{
	#region Constructors

	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsHIPContext_new")]
	static extern IntPtr tsHIPContext_new();

	public HIPContext()
	{
		self = new HandleRef(this, tsHIPContext_new());
		owner= true;
	}

	#endregion
	#region Destructors

	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsHIPContext_delete")]
	static extern void tsHIPContext_delete(HandleRef self);

	#endregion
	#region Operators

	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsHIPContext_equalPtr")]
	static extern bool tsHIPContext_equalPtr(HandleRef self, HandleRef ptr);

	#endregion
	#region Class Specific Member Functions

	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsHIPContext_copyPtr")]
	static extern IntPtr tsHIPContext_copyPtr(HandleRef self);

	public HIPContext(HIPContext ptr)
	{
		self = new HandleRef(this, tsHIPContext_copyPtr(ptr.getSelf()));
		owner= true;
	}

	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsHIPContext_clonePtr")]
	static extern IntPtr tsHIPContext_clonePtr(HandleRef self);

	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsHIPContext_clearPtr")]
	static extern void tsHIPContext_clearPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsHIPContext_destroyPtr")]
	static extern void tsHIPContext_destroyPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsHIPContext_acquirePtr")]
	static extern void tsHIPContext_acquirePtr(HandleRef self);

	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsHIPContext_unacquirePtr")]
	static extern void tsHIPContext_unacquirePtr(HandleRef self);

	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsHIPContext_isValidPtr")]
	static extern bool tsHIPContext_isValidPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsHIPContext_isOwnerPtr")]
	static extern bool tsHIPContext_isOwnerPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsHIPContext_isConstPtr")]
	static extern bool tsHIPContext_isConstPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsHIPContext_getCountPtr")]
	static extern uint tsHIPContext_getCountPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsHIPContext_getInternalPtr")]
	static extern IntPtr tsHIPContext_getInternalPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsHIPContext_equalContextPtr")]
	static extern bool tsHIPContext_equalContextPtr(HandleRef self, HandleRef ptr);

	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsHIPContext_castContextPtr")]
	static extern IntPtr tsHIPContext_castContextPtr(HandleRef self);

	public HIPContext(IntPtr ptr)
	{
		// The pointer is wrapped unchecked, and only the ownership flag is queried at once, so
		// validity is known only later through ToString or the bool conversion.
		self = new HandleRef(this, ptr);
		owner= tsHIPContext_isOwnerPtr(self);
	}

	public HIPContext(Context ptr)
	{
		// ptr.getSelf() runs before the cast export, so ptr must be non-null here.
		self = new HandleRef(this, tsHIPContext_castContextPtr(ptr.getSelf()));
	}

	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsHIPContext_baseContextPtr")]
	static extern IntPtr tsHIPContext_baseContextPtr(HandleRef self);

	public Context toContext()
	{
		return new Context(tsHIPContext_baseContextPtr(self));
	}

	#endregion
	#region Overloaded Virtual Functions

	#endregion
	#region Class Specific Static Functions

	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsHIPContext_getDevice")]
	static extern int tsHIPContext_getDevice(HandleRef self);

	public int getDevice()
	{
		return tsHIPContext_getDevice(self);
	}

	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsHIPContext_getHIPContext")]
	static extern IntPtr tsHIPContext_getHIPContext(HandleRef self);

	/// <summary>
	/// The context pointer and the stream pointer below are fetched from native code on each call,
	/// not cached in managed fields.
	/// </summary>
	public IntPtr getHIPContext()
	{
		return tsHIPContext_getHIPContext(self);
	}

	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsHIPContext_getStream")]
	static extern IntPtr tsHIPContext_getStream(HandleRef self);

	public IntPtr getStream()
	{
		return tsHIPContext_getStream(self);
	}

	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsHIPContext_getProcAddress")]
	static extern IntPtr tsHIPContext_getProcAddress(string name);

	public static IntPtr getProcAddress(string name)
	{
		return tsHIPContext_getProcAddress(name);
	}

	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsHIPContext_error")]
	static extern bool tsHIPContext_error(uint result);

	public static bool error(uint result)
	{
		// Same pass-through as CUContext.error, but it calls the HIP-specific export, so each
		// wrapper type's codes are judged by its own native function.
		return tsHIPContext_error(result);
	}

	#endregion
	#region Class Specific Member Functions

	#endregion
	#region Class Specific Member Variables

	#endregion
	#region Overloaded StdLib Functions

	public override string ToString()
	{
		// Each field is a separate native call, so building this string makes five native calls
		// besides reading the managed handle.
		return
			"Ixtevio.HIPContext: " +
			"Valid: " + tsHIPContext_isValidPtr(self) + "; " +
			"Owner: " + tsHIPContext_isOwnerPtr(self) + "; " +
			"Const: " + tsHIPContext_isConstPtr(self) + "; " +
			"Count: " + tsHIPContext_getCountPtr(self) + "; " +
			"Internal: 0x" + tsHIPContext_getInternalPtr(self).ToString("x8") + "; " +
			"Self: 0x" + self.Handle.ToString("x8") + "; " +
			"Owner: " + owner +
			"";
	}

	public static implicit operator bool(HIPContext ptr)
	{
		// Returns false for a null wrapper without touching native code; otherwise the HIP
		// validity export decides.
		return (ptr != null) && tsHIPContext_isValidPtr(ptr.getSelf());
	}



	#endregion
}

}
