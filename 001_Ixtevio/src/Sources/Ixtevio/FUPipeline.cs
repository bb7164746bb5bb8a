/*
 * Wraps a native pipeline that is built from an array of other pipelines and carries a mask, as a
 * managed Pipeline subclass. Constructors get a native pointer from a new native object, from an
 * array of existing pipeline pointers, from the native copy or cast calls, or by adopting a raw
 * pointer, and keep it in the inherited self handle. The mask, count and indexed accessors all
 * pass self to the native library, and getPipeline wraps each returned pointer in a new Pipeline.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixtevio {

	public sealed class FUPipeline : Pipeline {

		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern IntPtr tsFUPipeline_new();
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern IntPtr tsFUPipeline_new_cAPb(IntPtr[] pipelines, uint pipelines_size, bool owner);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsFUPipeline_delete(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsFUPipeline_equalPtr(HandleRef self, HandleRef ptr);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern IntPtr tsFUPipeline_copyPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern IntPtr tsFUPipeline_clonePtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsFUPipeline_clearPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsFUPipeline_destroyPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsFUPipeline_acquirePtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsFUPipeline_unacquirePtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsFUPipeline_isValidPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsFUPipeline_isOwnerPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsFUPipeline_isConstPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern uint tsFUPipeline_getCountPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern IntPtr tsFUPipeline_getInternalPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsFUPipeline_equalPipelinePtr(HandleRef self, HandleRef ptr);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern IntPtr tsFUPipeline_castPipelinePtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern IntPtr tsFUPipeline_basePipelinePtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsFUPipeline_setMask(HandleRef self, uint mask);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern uint tsFUPipeline_getMask(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern uint tsFUPipeline_getNumPipelines(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern IntPtr tsFUPipeline_getPipeline_cu(HandleRef self, uint index);

		public FUPipeline() {
			// HandleRef keeps this wrapper reachable during each native call that receives self.
			self = new HandleRef(this, tsFUPipeline_new());
			owner = true;
		}
		public FUPipeline(Pipeline[] pipelines, bool owner = false) {
			// Each managed pipeline is reduced to its raw pointer so the native side gets a plain
			// pointer array; three pipelines, for example, give a three-element array and a count
			// of 3u. A null array or null element throws before any native call, and an empty
			// array passes a count of 0.
			IntPtr[] pipelines_ptr = new IntPtr[pipelines.Length];
			for(int p = 0; p < pipelines.Length; p++) pipelines_ptr[p] = pipelines[p].getSelfPtr();
			// The owner argument goes only to the native constructor; the field set next is the
			// wrapper's own flag and is true whatever owner was passed.
			self = new HandleRef(this, tsFUPipeline_new_cAPb(pipelines_ptr, (uint)pipelines.Length, owner));
			this.owner = true;
		}

		public FUPipeline(FUPipeline ptr) {
			// The pointer comes from the native copy call on the source, and this wrapper then
			// marks itself as owner.
			self = new HandleRef(this, tsFUPipeline_copyPtr(ptr.getSelf()));
			owner = true;
		}

		public FUPipeline(IntPtr ptr) {
			self = new HandleRef(this, ptr);
			// An adopted raw pointer takes its owner flag from the native object.
			owner = tsFUPipeline_isOwnerPtr(self);
		}

		public FUPipeline(Pipeline ptr) {
			// The pointer comes from the native cast of the base handle, and owner is not assigned
			// here.
			self = new HandleRef(this, tsFUPipeline_castPipelinePtr(ptr.getSelf()));
		}

		public Pipeline toPipeline() {
			return new Pipeline(tsFUPipeline_basePipelinePtr(self));
		}

		public void setMask(uint mask) {
			// The mask lives in native state; getMask reads it back from there, not from a managed
			// copy.
			tsFUPipeline_setMask(self, mask);
		}

		public uint getMask() {
			return tsFUPipeline_getMask(self);
		}

		public uint getNumPipelines() {
			return tsFUPipeline_getNumPipelines(self);
		}

		public Pipeline getPipeline(uint index) {
			// No range check is made here: the index goes straight to the native call, and each
			// call returns a new Pipeline wrapper.
			return new Pipeline(tsFUPipeline_getPipeline_cu(self, index));
		}

		public override string ToString() {
			// The first Owner reports the native flag and the last the managed field; "x8" pads
			// each pointer to at least eight hex digits.
			return
				"Ixtevio.FUPipeline: " +
				"Valid: " + tsFUPipeline_isValidPtr(self).ToString() + "; " +
				"Owner: " + tsFUPipeline_isOwnerPtr(self).ToString() + "; " +
				"Const: " + tsFUPipeline_isConstPtr(self).ToString() + "; " +
				"Count: " + tsFUPipeline_getCountPtr(self).ToString() + "; " +
				"Internal: 0x" + tsFUPipeline_getInternalPtr(self).ToString("x8") + "; " +
				"Self: 0x" + self.Handle.ToString("x8") + "; " +
				"Owner: " + owner.ToString()
			;
		}

		public static implicit operator bool(FUPipeline ptr) {
			// The null test runs first and short-circuits, so null converts to false.
			return ptr != null && tsFUPipeline_isValidPtr(ptr.getSelf());
		}
	}
}
