/*
 * Wraps a native pipeline that groups other pipelines, using the same handle-and-owner pattern as
 * the other pipeline wrappers. It adds a constructor that marshals an array of child pipelines
 * into native pointers. It also adds native accessors for a 32-bit mask, the child count and each
 * child by index. Each accessor forwards self to the native library and, where a child is
 * returned, wraps that pointer in a new generic Pipeline.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixtevio {

public sealed class FUPipeline : Pipeline {

	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsFUPipeline_new")]
	static extern IntPtr tsFUPipeline_new();
	public FUPipeline() {
		self = new HandleRef(this, tsFUPipeline_new());
		owner = true;
	}
	/// <summary>
	/// Each managed pipeline is reduced to its raw pointer, and the array and its length go to the
	/// native constructor. For three pipelines, C_pipelines has three entries and pipelines_size is
	/// 3. An empty array passes a size of 0. A null array or null element throws while the pointers
	/// are being gathered. The owner argument is only passed through to the native side, while this
	/// wrapper always marks itself owner of the new group.
	/// </summary>
	public FUPipeline(Pipeline[] pipelines, bool owner = false) {
		IntPtr[] C_pipelines = new IntPtr[pipelines.Length];
		for(int i = 0; i < pipelines.Length; i++) C_pipelines[i] = pipelines[i].getSelfPtr();
		self = new HandleRef(this, tsFUPipeline_new_cAPb(C_pipelines, (uint)pipelines.Length, owner));
		this.owner = true;
	}
	
	/// <summary>
	/// An IntPtr[] is marshalled as a C array of pointers, and the native side cannot see the
	/// managed length, so the count is passed separately.
	/// </summary>
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsFUPipeline_new_cAPb")]
	private static extern IntPtr tsFUPipeline_new_cAPb(IntPtr[] pipelines, uint pipelines_size, bool owner);
	
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsFUPipeline_delete")] static extern void tsFUPipeline_delete(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsFUPipeline_equalPtr")] static extern bool tsFUPipeline_equalPtr(HandleRef self, HandleRef ptr);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsFUPipeline_copyPtr")] static extern IntPtr tsFUPipeline_copyPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsFUPipeline_clonePtr")] static extern IntPtr tsFUPipeline_clonePtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsFUPipeline_clearPtr")] static extern void tsFUPipeline_clearPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsFUPipeline_destroyPtr")] static extern void tsFUPipeline_destroyPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsFUPipeline_acquirePtr")] static extern void tsFUPipeline_acquirePtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsFUPipeline_unacquirePtr")] static extern void tsFUPipeline_unacquirePtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsFUPipeline_isValidPtr")] static extern bool tsFUPipeline_isValidPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsFUPipeline_isOwnerPtr")] static extern bool tsFUPipeline_isOwnerPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsFUPipeline_isConstPtr")] static extern bool tsFUPipeline_isConstPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsFUPipeline_getCountPtr")] static extern uint tsFUPipeline_getCountPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsFUPipeline_getInternalPtr")] static extern IntPtr tsFUPipeline_getInternalPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsFUPipeline_equalPipelinePtr")] static extern bool tsFUPipeline_equalPipelinePtr(HandleRef self, HandleRef ptr);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsFUPipeline_castPipelinePtr")] static extern IntPtr tsFUPipeline_castPipelinePtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsFUPipeline_basePipelinePtr")] static extern IntPtr tsFUPipeline_basePipelinePtr(HandleRef self);
	public FUPipeline(FUPipeline ptr) {
		// The copy is made natively from the other wrapper's pointer, and this wrapper owns the
		// result.
		self = new HandleRef(this, tsFUPipeline_copyPtr(ptr.getSelf()));
		owner = true;
	}
	
	public FUPipeline(IntPtr ptr) {
		self = new HandleRef(this, ptr);
		// Ownership is queried from the native object instead of assumed for a pointer handed in
		// from outside.
		owner = tsFUPipeline_isOwnerPtr(self);
	}
	
	public FUPipeline(Pipeline ptr) {
		self = new HandleRef(this, tsFUPipeline_castPipelinePtr(ptr.getSelf()));
	}
	
	/// <summary>
	/// Each call wraps the native base-class pointer in a fresh generic Pipeline object.
	/// </summary>
	public Pipeline toPipeline() { return new Pipeline(tsFUPipeline_basePipelinePtr(self)); }
	
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsFUPipeline_setMask")] static extern void tsFUPipeline_setMask(HandleRef self, uint mask);
	/// <summary>
	/// The mask is stored on the native object as a 32-bit value, and getMask reads back that same
	/// native value.
	/// </summary>
	public void setMask(uint mask) { tsFUPipeline_setMask(self, mask); }
	
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsFUPipeline_getMask")] static extern uint tsFUPipeline_getMask(HandleRef self);
	public uint getMask() { return tsFUPipeline_getMask(self); }
	
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsFUPipeline_getNumPipelines")] static extern uint tsFUPipeline_getNumPipelines(HandleRef self);
	/// <summary>
	/// The child count comes from the native group, so it is the bound to use for getPipeline
	/// indices.
	/// </summary>
	public uint getNumPipelines() { return tsFUPipeline_getNumPipelines(self); }
	
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsFUPipeline_getPipeline_cu")] static extern IntPtr tsFUPipeline_getPipeline_cu(HandleRef self, uint index);
	/// <summary>
	/// The index is not range-checked on the managed side. Valid indices run from 0 to
	/// getNumPipelines() minus 1, and each call returns a new wrapper even for the same index.
	/// </summary>
	public Pipeline getPipeline(uint index) { return new Pipeline(tsFUPipeline_getPipeline_cu(self, index)); }
	
	public override string ToString() {
		// Native state comes first and the managed owner flag last, with pointers printed as
		// hexadecimal of at least eight digits.
		return "Ixtevio.FUPipeline: Valid: " + tsFUPipeline_isValidPtr(self).ToString() + "; Owner: " + tsFUPipeline_isOwnerPtr(self).ToString() + "; Const: " + tsFUPipeline_isConstPtr(self).ToString() + "; Count: " + tsFUPipeline_getCountPtr(self).ToString() + "; Internal: 0x" + tsFUPipeline_getInternalPtr(self).ToString("x8") + "; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner.ToString();
	}
	
	/// <summary>
	/// A null reference converts to false with no native call. Otherwise the native validity check
	/// decides the result.
	/// </summary>
	public static implicit operator bool(FUPipeline ptr) { return ptr != null && tsFUPipeline_isValidPtr(ptr.getSelf()); }
}

}
