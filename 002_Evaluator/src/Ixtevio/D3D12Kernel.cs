/*
 * Wraps a native kernel object, reached through P/Invoke into the IxtevioC library, as a managed
 * subclass of Kernel. Each constructor gets a native pointer by creating, copying, adopting or
 * casting, and stores it in the inherited self handle. Every later call passes that handle back to
 * the matching native function. Conversions to and from Kernel go through the native cast and base
 * entry points, not managed casts.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixtevio {
    public sealed class D3D12Kernel : Kernel {
        /// <summary>
        /// Entry points are bound by name in the native library on first use. Passing HandleRef
        /// instead of a bare IntPtr keeps the managed wrapper reachable until each call returns.
        /// </summary>
        [DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsD3D12Kernel_new")]
        private static extern IntPtr tsD3D12Kernel_new();
        [DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsD3D12Kernel_delete")]
        private static extern void tsD3D12Kernel_delete(HandleRef self);
        [DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsD3D12Kernel_equalPtr")]
        private static extern bool tsD3D12Kernel_equalPtr(HandleRef self, HandleRef ptr);
        [DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsD3D12Kernel_copyPtr")]
        private static extern IntPtr tsD3D12Kernel_copyPtr(HandleRef self);
        [DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsD3D12Kernel_clonePtr")]
        private static extern IntPtr tsD3D12Kernel_clonePtr(HandleRef self);
        [DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsD3D12Kernel_clearPtr")]
        private static extern void tsD3D12Kernel_clearPtr(HandleRef self);
        [DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsD3D12Kernel_destroyPtr")]
        private static extern void tsD3D12Kernel_destroyPtr(HandleRef self);
        [DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsD3D12Kernel_acquirePtr")]
        private static extern void tsD3D12Kernel_acquirePtr(HandleRef self);
        [DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsD3D12Kernel_unacquirePtr")]
        private static extern void tsD3D12Kernel_unacquirePtr(HandleRef self);
        [DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsD3D12Kernel_isValidPtr")]
        private static extern bool tsD3D12Kernel_isValidPtr(HandleRef self);
        [DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsD3D12Kernel_isOwnerPtr")]
        private static extern bool tsD3D12Kernel_isOwnerPtr(HandleRef self);
        [DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsD3D12Kernel_isConstPtr")]
        private static extern bool tsD3D12Kernel_isConstPtr(HandleRef self);
        [DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsD3D12Kernel_getCountPtr")]
        private static extern uint tsD3D12Kernel_getCountPtr(HandleRef self);
        [DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsD3D12Kernel_getInternalPtr")]
        private static extern IntPtr tsD3D12Kernel_getInternalPtr(HandleRef self);
        [DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsD3D12Kernel_equalKernelPtr")]
        private static extern bool tsD3D12Kernel_equalKernelPtr(HandleRef self, HandleRef ptr);
        [DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsD3D12Kernel_castKernelPtr")]
        private static extern IntPtr tsD3D12Kernel_castKernelPtr(HandleRef self);
        [DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsD3D12Kernel_baseKernelPtr")]
        private static extern IntPtr tsD3D12Kernel_baseKernelPtr(HandleRef self);
        [DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsD3D12Kernel_getRootSignature")]
        private static extern IntPtr tsD3D12Kernel_getRootSignature(HandleRef self);
        
        /// <summary>
        /// Creates a fresh native object and marks this wrapper as its owner.
        /// </summary>
        public D3D12Kernel() { self = new HandleRef(this, tsD3D12Kernel_new()); owner = true; }
        /// <summary>
        /// Copies through the native copy function from another wrapper's handle, and the new
        /// wrapper is marked owner. A null argument throws NullReferenceException at getSelf before
        /// any native call.
        /// </summary>
        public D3D12Kernel(D3D12Kernel ptr) { self = new HandleRef(this, tsD3D12Kernel_copyPtr(ptr.getSelf())); owner = true; }
        /// <summary>
        /// Adopts an existing pointer without copying it. The owner flag comes from what the native
        /// object reports, so a non-owning pointer stays non-owning here.
        /// </summary>
        public D3D12Kernel(IntPtr  ptr ) { self = new HandleRef(this, ptr); owner = tsD3D12Kernel_isOwnerPtr(self); }
        /// <summary>
        /// Asks the native side to cast a Kernel handle to this type; owner is not assigned in this
        /// constructor.
        /// </summary>
        public D3D12Kernel(Kernel ptr) { self = new HandleRef(this, tsD3D12Kernel_castKernelPtr(ptr.getSelf())); }
        /// <summary>
        /// Wraps the pointer from the native base accessor with Kernel's IntPtr constructor, giving
        /// a new wrapper on each call.
        /// </summary>
        public Kernel toKernel() { return new Kernel(tsD3D12Kernel_baseKernelPtr(self)); }
        /// <summary>
        /// Returns the raw pointer unwrapped, so this class gives it no lifetime tracking.
        /// </summary>
        public IntPtr getRootSignature() { return tsD3D12Kernel_getRootSignature(self); }
        /// <summary>
        /// Prints the native valid, owner, const, count and internal values next to the managed
        /// handle and owner field, so the two owner entries can be compared. The x8 format pads hex
        /// to at least eight digits, so 0x1a prints as 0000001a.
        /// </summary>
        public override string ToString() { return "Ixtevio.D3D12Kernel: Valid: " + tsD3D12Kernel_isValidPtr(self).ToString() + "; Owner: " + tsD3D12Kernel_isOwnerPtr(self).ToString() + "; Const: " + tsD3D12Kernel_isConstPtr(self).ToString() + "; Count: " + tsD3D12Kernel_getCountPtr(self).ToString() + "; Internal: 0x" + tsD3D12Kernel_getInternalPtr(self).ToString("x8") + "; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner.ToString(); }
        /// <summary>
        /// Lets a wrapper be tested directly in a condition. The null check short-circuits, so a
        /// null reference gives false without calling native code.
        /// </summary>
        public static implicit operator bool(D3D12Kernel ptr) { return ptr != null && tsD3D12Kernel_isValidPtr(ptr.getSelf()); }
    }
}
