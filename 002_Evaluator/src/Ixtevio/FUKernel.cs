/*
 * Wraps a native kernel that groups other kernels, reached through P/Invoke. Constructors store a
 * native pointer in the inherited self handle, and every method forwards self to a matching native
 * entry point. A group can be built from an array of Kernel wrappers, whose native pointers are
 * handed over in one call. Members are read back by count and index, each one returned as a fresh
 * Kernel wrapper. A uint mask is stored and read on the native side.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixtevio {
    public sealed class FUKernel : Kernel {
        /// <summary>
        /// Entry points are bound by name on first use, and HandleRef keeps the wrapper alive for
        /// the length of each call.
        /// </summary>
        [DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsFUKernel_new")]
        private static extern IntPtr tsFUKernel_new();
        [DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsFUKernel_new_cAKb")]
        private static extern IntPtr tsFUKernel_new_cAKb([In] IntPtr[] kernels, uint kernels_size, bool owner);
        [DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsFUKernel_delete")]
        private static extern void tsFUKernel_delete(HandleRef self);
        [DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsFUKernel_equalPtr")]
        private static extern bool tsFUKernel_equalPtr(HandleRef self, HandleRef ptr);
        [DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsFUKernel_copyPtr")]
        private static extern IntPtr tsFUKernel_copyPtr(HandleRef self);
        [DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsFUKernel_clonePtr")]
        private static extern IntPtr tsFUKernel_clonePtr(HandleRef self);
        [DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsFUKernel_clearPtr")]
        private static extern void tsFUKernel_clearPtr(HandleRef self);
        [DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsFUKernel_destroyPtr")]
        private static extern void tsFUKernel_destroyPtr(HandleRef self);
        [DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsFUKernel_acquirePtr")]
        private static extern void tsFUKernel_acquirePtr(HandleRef self);
        [DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsFUKernel_unacquirePtr")]
        private static extern void tsFUKernel_unacquirePtr(HandleRef self);
        [DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsFUKernel_isValidPtr")]
        private static extern bool tsFUKernel_isValidPtr(HandleRef self);
        [DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsFUKernel_isOwnerPtr")]
        private static extern bool tsFUKernel_isOwnerPtr(HandleRef self);
        [DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsFUKernel_isConstPtr")]
        private static extern bool tsFUKernel_isConstPtr(HandleRef self);
        [DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsFUKernel_getCountPtr")]
        private static extern uint tsFUKernel_getCountPtr(HandleRef self);
        [DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsFUKernel_getInternalPtr")]
        private static extern IntPtr tsFUKernel_getInternalPtr(HandleRef self);
        [DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsFUKernel_equalKernelPtr")]
        private static extern bool tsFUKernel_equalKernelPtr(HandleRef self, HandleRef ptr);
        [DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsFUKernel_castKernelPtr")]
        private static extern IntPtr tsFUKernel_castKernelPtr(HandleRef self);
        [DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsFUKernel_baseKernelPtr")]
        private static extern IntPtr tsFUKernel_baseKernelPtr(HandleRef self);
        [DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsFUKernel_setMask")]
        private static extern void tsFUKernel_setMask(HandleRef self, uint mask);
        [DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsFUKernel_getMask")]
        private static extern uint tsFUKernel_getMask(HandleRef self);
        [DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsFUKernel_getNumKernels")]
        private static extern uint tsFUKernel_getNumKernels(HandleRef self);
        [DllImport("libIxtevioC_arm64d.dylib", EntryPoint="tsFUKernel_getKernel_cu")]
        private static extern IntPtr tsFUKernel_getKernel_cu(HandleRef self, uint index);
        
        /// <summary>
        /// Creates an empty native group owned by this wrapper.
        /// </summary>
        public FUKernel() { self = new HandleRef(this, tsFUKernel_new()); owner = true; }
        /// <summary>
        /// Copies each element's native pointer into a parallel IntPtr array in the same order and
        /// passes it with its length. The owner argument goes only to the native call. this.owner,
        /// qualified because the parameter shadows the field, is always set true for the wrapper
        /// itself. For three kernels the native side gets three pointers and size 3, and an empty
        /// array passes size 0. A null array or null element throws NullReferenceException before
        /// the native call.
        /// </summary>
        public FUKernel(Kernel[] kernels, bool owner = false) { IntPtr[] kernels_ptr = new IntPtr[kernels.Length]; for (int ix_kernels = 0; ix_kernels < kernels.Length; ix_kernels++) kernels_ptr[ix_kernels] = kernels[ix_kernels].getSelfPtr(); self = new HandleRef(this, tsFUKernel_new_cAKb(kernels_ptr, (uint)kernels.Length, owner)); this.owner = true; }
        /// <summary>
        /// Native copy of another group, owned by the new wrapper; a null argument throws in
        /// getSelf.
        /// </summary>
        public FUKernel(FUKernel ptr) { self = new HandleRef(this, tsFUKernel_copyPtr(ptr.getSelf())); owner = true; }
        /// <summary>
        /// Adopts the pointer as is and reads ownership back from the native object.
        /// </summary>
        public FUKernel(IntPtr  ptr ) { self = new HandleRef(this, ptr); owner = tsFUKernel_isOwnerPtr(self); }
        /// <summary>
        /// Native cast from a Kernel handle; owner is not assigned in this constructor.
        /// </summary>
        public FUKernel(Kernel ptr) { self = new HandleRef(this, tsFUKernel_castKernelPtr(ptr.getSelf())); }
        /// <summary>
        /// Wraps the native base pointer with Kernel's IntPtr constructor.
        /// </summary>
        public Kernel toKernel() { return new Kernel(tsFUKernel_baseKernelPtr(self)); }
        /// <summary>
        /// Passes the mask straight through; no bits are checked or changed in managed code.
        /// </summary>
        public void setMask(uint mask) { tsFUKernel_setMask(self, mask); }
        public uint getMask() { return tsFUKernel_getMask(self); }
        public uint getNumKernels() { return tsFUKernel_getNumKernels(self); }
        /// <summary>
        /// The index goes to native code unchecked, with no managed bounds test against
        /// getNumKernels. Each call builds a new Kernel wrapper around the returned pointer.
        /// </summary>
        public Kernel getKernel(uint index) { return new Kernel(tsFUKernel_getKernel_cu(self, index)); }
        /// <summary>
        /// Lists native state next to the managed handle and owner field; x8 pads each pointer to
        /// at least eight hex digits.
        /// </summary>
        public override string ToString() { return "Ixtevio.FUKernel: Valid: " + tsFUKernel_isValidPtr(self).ToString() + "; Owner: " + tsFUKernel_isOwnerPtr(self).ToString() + "; Const: " + tsFUKernel_isConstPtr(self).ToString() + "; Count: " + tsFUKernel_getCountPtr(self).ToString() + "; Internal: 0x" + tsFUKernel_getInternalPtr(self).ToString("x8") + "; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner.ToString(); }
        /// <summary>
        /// Null short-circuits to false before any native call; otherwise the native validity check
        /// decides.
        /// </summary>
        public static implicit operator bool(FUKernel ptr) { return ptr != null && tsFUKernel_isValidPtr(ptr.getSelf()); }
    }
}
