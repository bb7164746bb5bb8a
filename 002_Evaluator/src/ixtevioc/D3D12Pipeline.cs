/*
 * Wraps a native pipeline object reached through P/Invoke calls into a shared native library,
 * keeping its pointer in the inherited self field and a managed ownership flag in owner. Each
 * constructor gets its native pointer in a different way: a fresh native object, a native copy of
 * another wrapper, a raw pointer adopted as given, or a native cast from a generic Pipeline. Every
 * later call passes self back to the native side. toPipeline and getRootSignature forward to
 * native getters, while ToString and the bool conversion report the native validity and ownership
 * state.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixtevio {

public sealed class D3D12Pipeline : Pipeline {

	/// <summary>
	/// Each extern binds one native export by its exact entry-point name, so these strings must
	/// match what the library exports or the call fails when it is first made.
	/// </summary>
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsD3D12Pipeline_new")] static extern IntPtr tsD3D12Pipeline_new();
	public D3D12Pipeline() {
		// HandleRef pairs the native pointer with this wrapper, so the wrapper cannot be collected
		// while a native call that receives self is still running.
		self = new HandleRef(this, tsD3D12Pipeline_new());
		owner = true;
	}
	
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsD3D12Pipeline_delete")] static extern void tsD3D12Pipeline_delete(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsD3D12Pipeline_equalPtr")] static extern bool tsD3D12Pipeline_equalPtr(HandleRef self, HandleRef ptr);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsD3D12Pipeline_copyPtr")] static extern IntPtr tsD3D12Pipeline_copyPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsD3D12Pipeline_clonePtr")] static extern IntPtr tsD3D12Pipeline_clonePtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsD3D12Pipeline_clearPtr")] static extern void tsD3D12Pipeline_clearPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsD3D12Pipeline_destroyPtr")] static extern void tsD3D12Pipeline_destroyPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsD3D12Pipeline_acquirePtr")] static extern void tsD3D12Pipeline_acquirePtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsD3D12Pipeline_unacquirePtr")] static extern void tsD3D12Pipeline_unacquirePtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsD3D12Pipeline_isValidPtr")] static extern bool tsD3D12Pipeline_isValidPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsD3D12Pipeline_isOwnerPtr")] static extern bool tsD3D12Pipeline_isOwnerPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsD3D12Pipeline_isConstPtr")] static extern bool tsD3D12Pipeline_isConstPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsD3D12Pipeline_getCountPtr")] static extern uint tsD3D12Pipeline_getCountPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsD3D12Pipeline_getInternalPtr")] static extern IntPtr tsD3D12Pipeline_getInternalPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsD3D12Pipeline_equalPipelinePtr")] static extern bool tsD3D12Pipeline_equalPipelinePtr(HandleRef self, HandleRef ptr);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsD3D12Pipeline_castPipelinePtr")] static extern IntPtr tsD3D12Pipeline_castPipelinePtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsD3D12Pipeline_basePipelinePtr")] static extern IntPtr tsD3D12Pipeline_basePipelinePtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsD3D12Pipeline_getRootSignature")] static extern IntPtr tsD3D12Pipeline_getRootSignature(HandleRef self);
	public D3D12Pipeline(D3D12Pipeline ptr) {
		// The native side makes the copy from the other wrapper's pointer, and this wrapper
		// records itself as the owner of the new object.
		self = new HandleRef(this, tsD3D12Pipeline_copyPtr(ptr.getSelf()));
		owner = true;
	}
	
	public D3D12Pipeline(IntPtr ptr) {
		self = new HandleRef(this, ptr);
		// Ownership of an adopted pointer is read back from the native object rather than assumed,
		// so wrapping a pointer that is only borrowed does not claim it.
		owner = tsD3D12Pipeline_isOwnerPtr(self);
	}
	
	public D3D12Pipeline(Pipeline ptr) {
		// The native cast produces the D3D12 form of the pointer held by the given generic
		// pipeline.
		self = new HandleRef(this, tsD3D12Pipeline_castPipelinePtr(ptr.getSelf()));
	}
	
	/// <summary>
	/// Builds a new generic Pipeline wrapper around the native base-class pointer, so each call
	/// returns a distinct managed object.
	/// </summary>
	public Pipeline toPipeline() { return new Pipeline(tsD3D12Pipeline_basePipelinePtr(self)); }
	
	/// <summary>
	/// The root signature is returned as a bare IntPtr with no wrapper, so nothing on the managed
	/// side tracks its lifetime.
	/// </summary>
	public IntPtr getRootSignature() { return tsD3D12Pipeline_getRootSignature(self); }
	
	public override string ToString() {
		// The first Owner value comes from the native object and the last from the managed flag,
		// so the two can be compared. Pointers are formatted as hexadecimal with at least eight
		// digits.
		return "Ixtevio.D3D12Pipeline: Valid: " + tsD3D12Pipeline_isValidPtr(self).ToString() + "; Owner: " + tsD3D12Pipeline_isOwnerPtr(self).ToString() + "; Const: " + tsD3D12Pipeline_isConstPtr(self).ToString() + "; Count: " + tsD3D12Pipeline_getCountPtr(self).ToString() + "; Internal: 0x" + tsD3D12Pipeline_getInternalPtr(self).ToString("x8") + "; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner.ToString();
	}
	
	/// <summary>
	/// A null reference converts to false without any native call. Otherwise the result is the
	/// native validity check, so if (pipeline) covers both cases.
	/// </summary>
	public static implicit operator bool(D3D12Pipeline ptr) { return ptr != null && tsD3D12Pipeline_isValidPtr(ptr.getSelf()); }
}

}
