/*
 * Wraps native render target objects in managed classes, one sealed subclass of Target per
 * graphics interface, each bound to exports of the same library. Each class keeps the native
 * object in the inherited self HandleRef with an owner flag. That object comes from a fresh
 * allocation, a library copy of another wrapper, adoption of a raw pointer whose ownership is read
 * from the library, or a library cast from a base Target. toTarget reverses the cast by wrapping
 * the base pointer in a new Target. Each class adds getters for its own interface-specific
 * handles.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixtevio {
////////////////////////////////////////////////////////////////////////////////

public sealed class D3D11Target : Target {


	//
	// D3D11Target API
	//

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern IntPtr tsD3D11Target_new();

	/// <summary>
	/// Without an EntryPoint, each import binds to the native symbol with the same name as the
	/// method, so renaming a declaration changes which export is looked up.
	/// </summary>
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern void tsD3D11Target_delete(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern bool tsD3D11Target_equalPtr(HandleRef self, HandleRef ptr);

	/// <summary>
	/// Returns a new pointer for the copy constructor, which takes ownership of it.
	/// </summary>
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern IntPtr tsD3D11Target_copyPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern IntPtr tsD3D11Target_clonePtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern void tsD3D11Target_clearPtr(HandleRef self);
		
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern void tsD3D11Target_destroyPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern void tsD3D11Target_acquirePtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern void tsD3D11Target_unacquirePtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern bool tsD3D11Target_isValidPtr(HandleRef self);

	/// <summary>
	/// Read by the IntPtr constructor to set owner, and by ToString.
	/// </summary>
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern bool tsD3D11Target_isOwnerPtr(HandleRef self);

	/// <summary>
	/// Read only by ToString, like the count and internal pointer that follow.
	/// </summary>
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern bool tsD3D11Target_isConstPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern uint tsD3D11Target_getCountPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern IntPtr tsD3D11Target_getInternalPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern bool tsD3D11Target_equalTargetPtr(HandleRef self, HandleRef ptr);

	/// <summary>
	/// Turns a base Target handle into this kind for the Target constructor.
	/// </summary>
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern IntPtr tsD3D11Target_castTargetPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern IntPtr tsD3D11Target_baseTargetPtr(HandleRef self);

	/// <summary>
	/// Returns only an array pointer with no length; getRenderTargetViews takes the count from
	/// getNumTargets().
	/// </summary>
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern IntPtr tsD3D11Target_getRenderTargetViews(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern IntPtr tsD3D11Target_getDepthStencilView(HandleRef self);
	
	
	/// <summary>
	/// Allocates a fresh native target; this wrapper owns it from the start.
	/// </summary>
	public D3D11Target() {
		self = new HandleRef(this, tsD3D11Target_new());
		owner = true;
	}

	/// <summary>
	/// Owner is set to true without asking the library, because the copy was made for this wrapper.
	/// </summary>
	public D3D11Target(D3D11Target ptr) {
		self = new HandleRef(this, tsD3D11Target_copyPtr(ptr.getSelf()));
		owner = true;
	}

	/// <summary>
	/// Adopts the pointer as is; owner mirrors what the library reports, so wrapping a pointer the
	/// library marks as not owned leaves owner false.
	/// </summary>
	public D3D11Target(IntPtr ptr) {
		self = new HandleRef(this, ptr);
		owner = tsD3D11Target_isOwnerPtr(self);
	}

	/// <summary>
	/// Owner is not assigned here, so it keeps whatever value it had after base construction.
	/// </summary>
	public D3D11Target(Target ptr) {
		self = new HandleRef(this, tsD3D11Target_castTargetPtr(ptr.getSelf()));
	}

	/// <summary>
	/// Reverses the Target constructor: the base pointer returned by the library is wrapped by new
	/// Target(IntPtr).
	/// </summary>
	public Target toTarget() {
		return new Target(tsD3D11Target_baseTargetPtr(self));
	}


	/// <summary>
	/// C# evaluates arguments left to right, so the native array pointer is fetched before
	/// getNumTargets() from the base class gives the element count passed to
	/// Base.getArray&lt;IntPtr&gt;.
	/// </summary>
	public IntPtr []getRenderTargetViews() { return Base.getArray<IntPtr>(tsD3D11Target_getRenderTargetViews(self), getNumTargets()); }

	/// <summary>
	/// Returned as a plain IntPtr; a zero value passes through unchanged.
	/// </summary>
	public IntPtr getDepthStencilView() { return tsD3D11Target_getDepthStencilView(self); }
	
	//
	// D3D11Target utils
	//

	public override string ToString() {
		// x8 pads a pointer to at least eight lowercase hex digits, so 0x1a2b prints as 00001a2b
		// while a longer 64-bit address prints in full. Owner appears twice, first as the library
		// reports it, then as the managed flag.
		return "Ixtevio.D3D11Target: Valid: " + tsD3D11Target_isValidPtr(self) + "; Owner: " + tsD3D11Target_isOwnerPtr(self) + "; Const: " + tsD3D11Target_isConstPtr(self) + "; Count: " + tsD3D11Target_getCountPtr(self) + "; Internal: 0x" + tsD3D11Target_getInternalPtr(self).ToString("x8") + "; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner;
	}

	/// <summary>
	/// The null test short-circuits, so a null reference becomes false without any native call;
	/// otherwise the result is the library's validity check, so an allocated wrapper can still
	/// convert to false.
	/// </summary>
	public static implicit operator bool(D3D11Target ptr) {
		return ptr != null && tsD3D11Target_isValidPtr(ptr.getSelf());
	}
}

////////////////////////////////////////////////////////////////////////////////

public sealed class MTLTarget : Target {


	//
	// MTLTarget API
	//

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern IntPtr tsMTLTarget_new();

	/// <summary>
	/// Like every import in this file, it is resolved by method name in the same library on first
	/// call.
	/// </summary>
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern void tsMTLTarget_delete(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern bool tsMTLTarget_equalPtr(HandleRef self, HandleRef ptr);

	/// <summary>
	/// Used by the copy constructor, which then claims ownership.
	/// </summary>
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern IntPtr tsMTLTarget_copyPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern IntPtr tsMTLTarget_clonePtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern void tsMTLTarget_clearPtr(HandleRef self);
		
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern void tsMTLTarget_destroyPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern void tsMTLTarget_acquirePtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern void tsMTLTarget_unacquirePtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern bool tsMTLTarget_isValidPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern bool tsMTLTarget_isOwnerPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern bool tsMTLTarget_isConstPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern uint tsMTLTarget_getCountPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern IntPtr tsMTLTarget_getInternalPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern bool tsMTLTarget_equalTargetPtr(HandleRef self, HandleRef ptr);

	/// <summary>
	/// Used by the Target constructor below.
	/// </summary>
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern IntPtr tsMTLTarget_castTargetPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern IntPtr tsMTLTarget_baseTargetPtr(HandleRef self);

	/// <summary>
	/// The descriptor is returned as an untyped IntPtr; its layout is not interpreted on the
	/// managed side.
	/// </summary>
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern IntPtr tsMTLTarget_getDescriptor(HandleRef self);
	
	
	public MTLTarget() {
		self = new HandleRef(this, tsMTLTarget_new());
		owner = true;
	}

	/// <summary>
	/// Owner is forced to true because the library created this copy for the new wrapper.
	/// </summary>
	public MTLTarget(MTLTarget ptr) {
		self = new HandleRef(this, tsMTLTarget_copyPtr(ptr.getSelf()));
		owner = true;
	}

	/// <summary>
	/// Owner comes from the library's answer for this pointer rather than being assumed.
	/// </summary>
	public MTLTarget(IntPtr ptr) {
		self = new HandleRef(this, ptr);
		owner = tsMTLTarget_isOwnerPtr(self);
	}

	/// <summary>
	/// Stores the cast result as self; this constructor does not set owner.
	/// </summary>
	public MTLTarget(Target ptr) {
		self = new HandleRef(this, tsMTLTarget_castTargetPtr(ptr.getSelf()));
	}

	public Target toTarget() {
		return new Target(tsMTLTarget_baseTargetPtr(self));
	}


	/// <summary>
	/// Read from the native object on each call.
	/// </summary>
	public IntPtr getDescriptor() { return tsMTLTarget_getDescriptor(self); }
	
	//
	// MTLTarget utils
	//

	public override string ToString() {
		// Same layout as the other targets' descriptions, labelled MTLTarget.
		return "Ixtevio.MTLTarget: Valid: " + tsMTLTarget_isValidPtr(self) + "; Owner: " + tsMTLTarget_isOwnerPtr(self) + "; Const: " + tsMTLTarget_isConstPtr(self) + "; Count: " + tsMTLTarget_getCountPtr(self) + "; Internal: 0x" + tsMTLTarget_getInternalPtr(self).ToString("x8") + "; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner;
	}

	/// <summary>
	/// False for null without a native call; otherwise the library's validity check.
	/// </summary>
	public static implicit operator bool(MTLTarget ptr) {
		return ptr != null && tsMTLTarget_isValidPtr(ptr.getSelf());
	}
}

////////////////////////////////////////////////////////////////////////////////

public sealed class VKTarget : Target {


	//
	// VKTarget API
	//

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern IntPtr tsVKTarget_new();

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern void tsVKTarget_delete(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern bool tsVKTarget_equalPtr(HandleRef self, HandleRef ptr);

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern IntPtr tsVKTarget_copyPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern IntPtr tsVKTarget_clonePtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern void tsVKTarget_clearPtr(HandleRef self);
		
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern void tsVKTarget_destroyPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern void tsVKTarget_acquirePtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern void tsVKTarget_unacquirePtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern bool tsVKTarget_isValidPtr(HandleRef self);

	/// <summary>
	/// Read by the IntPtr constructor and by ToString.
	/// </summary>
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern bool tsVKTarget_isOwnerPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern bool tsVKTarget_isConstPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern uint tsVKTarget_getCountPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern IntPtr tsVKTarget_getInternalPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern bool tsVKTarget_equalTargetPtr(HandleRef self, HandleRef ptr);

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern IntPtr tsVKTarget_castTargetPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern IntPtr tsVKTarget_baseTargetPtr(HandleRef self);

	/// <summary>
	/// Render pass and framebuffer are two separate exports, each returning an IntPtr.
	/// </summary>
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern IntPtr tsVKTarget_getRenderPass(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern IntPtr tsVKTarget_getFramebuffer(HandleRef self);
	
	
	/// <summary>
	/// New native target owned by this wrapper.
	/// </summary>
	public VKTarget() {
		self = new HandleRef(this, tsVKTarget_new());
		owner = true;
	}

	public VKTarget(VKTarget ptr) {
		self = new HandleRef(this, tsVKTarget_copyPtr(ptr.getSelf()));
		owner = true;
	}

	/// <summary>
	/// owner reflects the library's ownership of the adopted pointer.
	/// </summary>
	public VKTarget(IntPtr ptr) {
		self = new HandleRef(this, ptr);
		owner = tsVKTarget_isOwnerPtr(self);
	}

	/// <summary>
	/// Owner is left unassigned, as in the other Target-based constructors.
	/// </summary>
	public VKTarget(Target ptr) {
		self = new HandleRef(this, tsVKTarget_castTargetPtr(ptr.getSelf()));
	}

	/// <summary>
	/// Wraps the base pointer in a new Target.
	/// </summary>
	public Target toTarget() {
		return new Target(tsVKTarget_baseTargetPtr(self));
	}


	/// <summary>
	/// Both getters pass the native values through unchanged, including zero.
	/// </summary>
	public IntPtr getRenderPass() { return tsVKTarget_getRenderPass(self); }


	public IntPtr getFramebuffer() { return tsVKTarget_getFramebuffer(self); }
	
	//
	// VKTarget utils
	//

	public override string ToString() {
		return "Ixtevio.VKTarget: Valid: " + tsVKTarget_isValidPtr(self) + "; Owner: " + tsVKTarget_isOwnerPtr(self) + "; Const: " + tsVKTarget_isConstPtr(self) + "; Count: " + tsVKTarget_getCountPtr(self) + "; Internal: 0x" + tsVKTarget_getInternalPtr(self).ToString("x8") + "; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner;
	}

	/// <summary>
	/// Null converts to false before getSelf would be called on it.
	/// </summary>
	public static implicit operator bool(VKTarget ptr) {
		return ptr != null && tsVKTarget_isValidPtr(ptr.getSelf());
	}
}

////////////////////////////////////////////////////////////////////////////////

public sealed class GLTarget : Target {


	//
	// GLTarget API
	//

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern IntPtr tsGLTarget_new();

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern void tsGLTarget_delete(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern bool tsGLTarget_equalPtr(HandleRef self, HandleRef ptr);

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern IntPtr tsGLTarget_copyPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern IntPtr tsGLTarget_clonePtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern void tsGLTarget_clearPtr(HandleRef self);
		
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern void tsGLTarget_destroyPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern void tsGLTarget_acquirePtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern void tsGLTarget_unacquirePtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern bool tsGLTarget_isValidPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern bool tsGLTarget_isOwnerPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern bool tsGLTarget_isConstPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern uint tsGLTarget_getCountPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern IntPtr tsGLTarget_getInternalPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern bool tsGLTarget_equalTargetPtr(HandleRef self, HandleRef ptr);

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern IntPtr tsGLTarget_castTargetPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern IntPtr tsGLTarget_baseTargetPtr(HandleRef self);

	/// <summary>
	/// The framebuffer id is a 32-bit unsigned value rather than a pointer, so it is marshalled as
	/// uint.
	/// </summary>
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern uint tsGLTarget_getFramebufferID(HandleRef self);
	
	
	public GLTarget() {
		self = new HandleRef(this, tsGLTarget_new());
		owner = true;
	}

	/// <summary>
	/// Copy made by the library; owner set to true.
	/// </summary>
	public GLTarget(GLTarget ptr) {
		self = new HandleRef(this, tsGLTarget_copyPtr(ptr.getSelf()));
		owner = true;
	}

	/// <summary>
	/// Ownership comes from the library.
	/// </summary>
	public GLTarget(IntPtr ptr) {
		self = new HandleRef(this, ptr);
		owner = tsGLTarget_isOwnerPtr(self);
	}

	/// <summary>
	/// Cast from a base Target; owner not assigned.
	/// </summary>
	public GLTarget(Target ptr) {
		self = new HandleRef(this, tsGLTarget_castTargetPtr(ptr.getSelf()));
	}

	public Target toTarget() {
		return new Target(tsGLTarget_baseTargetPtr(self));
	}


	/// <summary>
	/// Reads the id from the native object on every call; nothing is cached here.
	/// </summary>
	public uint getFramebufferID() { return tsGLTarget_getFramebufferID(self); }
	
	//
	// GLTarget utils
	//

	public override string ToString() {
		return "Ixtevio.GLTarget: Valid: " + tsGLTarget_isValidPtr(self) + "; Owner: " + tsGLTarget_isOwnerPtr(self) + "; Const: " + tsGLTarget_isConstPtr(self) + "; Count: " + tsGLTarget_getCountPtr(self) + "; Internal: 0x" + tsGLTarget_getInternalPtr(self).ToString("x8") + "; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner;
	}

	/// <summary>
	/// Null, or a native object the library reports as invalid, converts to false.
	/// </summary>
	public static implicit operator bool(GLTarget ptr) {
		return ptr != null && tsGLTarget_isValidPtr(ptr.getSelf());
	}
}

////////////////////////////////////////////////////////////////////////////////

public sealed class GLESTarget : Target {


	//
	// GLESTarget API
	//

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern IntPtr tsGLESTarget_new();

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern void tsGLESTarget_delete(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern bool tsGLESTarget_equalPtr(HandleRef self, HandleRef ptr);

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern IntPtr tsGLESTarget_copyPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern IntPtr tsGLESTarget_clonePtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern void tsGLESTarget_clearPtr(HandleRef self);
		
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern void tsGLESTarget_destroyPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern void tsGLESTarget_acquirePtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern void tsGLESTarget_unacquirePtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern bool tsGLESTarget_isValidPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern bool tsGLESTarget_isOwnerPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern bool tsGLESTarget_isConstPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern uint tsGLESTarget_getCountPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern IntPtr tsGLESTarget_getInternalPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern bool tsGLESTarget_equalTargetPtr(HandleRef self, HandleRef ptr);

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern IntPtr tsGLESTarget_castTargetPtr(HandleRef self);

	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern IntPtr tsGLESTarget_baseTargetPtr(HandleRef self);

	/// <summary>
	/// Same uint framebuffer id export as GLTarget, under the tsGLESTarget_ prefix.
	/// </summary>
	[DllImport("libIxtevioC_arm64.dylib")]
	private static extern uint tsGLESTarget_getFramebufferID(HandleRef self);
	
	
	/// <summary>
	/// Fresh native target, owned by this wrapper.
	/// </summary>
	public GLESTarget() {
		self = new HandleRef(this, tsGLESTarget_new());
		owner = true;
	}

	/// <summary>
	/// The library makes the copy; this wrapper owns it.
	/// </summary>
	public GLESTarget(GLESTarget ptr) {
		self = new HandleRef(this, tsGLESTarget_copyPtr(ptr.getSelf()));
		owner = true;
	}

	/// <summary>
	/// Ownership is read back from the library.
	/// </summary>
	public GLESTarget(IntPtr ptr) {
		self = new HandleRef(this, ptr);
		owner = tsGLESTarget_isOwnerPtr(self);
	}

	/// <summary>
	/// Owner is not assigned by this constructor.
	/// </summary>
	public GLESTarget(Target ptr) {
		self = new HandleRef(this, tsGLESTarget_castTargetPtr(ptr.getSelf()));
	}

	public Target toTarget() {
		return new Target(tsGLESTarget_baseTargetPtr(self));
	}


	/// <summary>
	/// Returns the native id unchanged, zero included.
	/// </summary>
	public uint getFramebufferID() { return tsGLESTarget_getFramebufferID(self); }
	
	//
	// GLESTarget utils
	//

	public override string ToString() {
		return "Ixtevio.GLESTarget: Valid: " + tsGLESTarget_isValidPtr(self) + "; Owner: " + tsGLESTarget_isOwnerPtr(self) + "; Const: " + tsGLESTarget_isConstPtr(self) + "; Count: " + tsGLESTarget_getCountPtr(self) + "; Internal: 0x" + tsGLESTarget_getInternalPtr(self).ToString("x8") + "; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner;
	}

	/// <summary>
	/// Short-circuits on null, then asks the library for validity.
	/// </summary>
	public static implicit operator bool(GLESTarget ptr) {
		return ptr != null && tsGLESTarget_isValidPtr(ptr.getSelf());
	}
}
}
