/*
 * Wraps a native Metal pipeline object as a managed Pipeline subclass. Constructors obtain the
 * native pointer from a new native object, the native copy or cast calls, or an adopted raw
 * pointer, and keep it in the inherited self handle. The indirect flag and the vertex and fragment
 * function accessors pass self to the native library, and the function accessors return raw
 * pointers without wrapping them.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixtevio {

	public sealed class MTLPipeline : Pipeline {

		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern IntPtr tsMTLPipeline_new();
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsMTLPipeline_delete(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsMTLPipeline_equalPtr(HandleRef self, HandleRef ptr);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern IntPtr tsMTLPipeline_copyPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern IntPtr tsMTLPipeline_clonePtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsMTLPipeline_clearPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsMTLPipeline_destroyPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsMTLPipeline_acquirePtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsMTLPipeline_unacquirePtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsMTLPipeline_isValidPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsMTLPipeline_isOwnerPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsMTLPipeline_isConstPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern uint tsMTLPipeline_getCountPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern IntPtr tsMTLPipeline_getInternalPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsMTLPipeline_equalPipelinePtr(HandleRef self, HandleRef ptr);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern IntPtr tsMTLPipeline_castPipelinePtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern IntPtr tsMTLPipeline_basePipelinePtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsMTLPipeline_setIndirect(HandleRef self, bool enabled);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsMTLPipeline_isIndirect(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern IntPtr tsMTLPipeline_getVertexFunction(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern IntPtr tsMTLPipeline_getFragmentFunction(HandleRef self);

		public MTLPipeline() {
			// HandleRef keeps this wrapper reachable for the duration of each native call that
			// takes self.
			self = new HandleRef(this, tsMTLPipeline_new());
			owner = true;
		}

		public MTLPipeline(MTLPipeline ptr) {
			// The pointer comes from the native copy call on the source's handle, after which this
			// wrapper marks itself as owner.
			self = new HandleRef(this, tsMTLPipeline_copyPtr(ptr.getSelf()));
			owner = true;
		}

		public MTLPipeline(IntPtr ptr) {
			self = new HandleRef(this, ptr);
			// An adopted raw pointer takes its owner flag from the native object rather than
			// assuming ownership.
			owner = tsMTLPipeline_isOwnerPtr(self);
		}

		public MTLPipeline(Pipeline ptr) {
			// The pointer is the native cast of the base pipeline's handle; the owner field is not
			// assigned here.
			self = new HandleRef(this, tsMTLPipeline_castPipelinePtr(ptr.getSelf()));
		}

		public Pipeline toPipeline() {
			// Each call wraps the native base pointer in a fresh Pipeline.
			return new Pipeline(tsMTLPipeline_basePipelinePtr(self));
		}

		public void setIndirect(bool enabled) {
			// The flag is stored natively; isIndirect reads it back from the native object, not
			// from a managed copy.
			tsMTLPipeline_setIndirect(self, enabled);
		}

		public bool isIndirect() {
			return tsMTLPipeline_isIndirect(self);
		}

		public IntPtr getVertexFunction() {
			// The raw pointer is returned as is, so the caller gets no wrapper and no owner
			// tracking for it.
			return tsMTLPipeline_getVertexFunction(self);
		}

		public IntPtr getFragmentFunction() {
			return tsMTLPipeline_getFragmentFunction(self);
		}

		public override string ToString() {
			// "x8" pads hex to at least eight digits, so 0x1a2b prints as 0x00001a2b; the first
			// Owner is the native flag and the last is the managed field.
			return
				"Ixtevio.MTLPipeline: " +
				"Valid: " + tsMTLPipeline_isValidPtr(self).ToString() + "; " +
				"Owner: " + tsMTLPipeline_isOwnerPtr(self).ToString() + "; " +
				"Const: " + tsMTLPipeline_isConstPtr(self).ToString() + "; " +
				"Count: " + tsMTLPipeline_getCountPtr(self).ToString() + "; " +
				"Internal: 0x" + tsMTLPipeline_getInternalPtr(self).ToString("x8") + "; " +
				"Self: 0x" + self.Handle.ToString("x8") + "; " +
				"Owner: " + owner.ToString()
			;
		}

		public static implicit operator bool(MTLPipeline ptr) {
			// The null test short-circuits, so a null reference converts to false without calling
			// getSelf.
			return ptr != null && tsMTLPipeline_isValidPtr(ptr.getSelf());
		}
	}
}
