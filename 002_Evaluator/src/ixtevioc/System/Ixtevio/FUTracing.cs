/*
 * Wraps a native tracing object that groups other Tracing objects and reaches it through P/Invoke
 * calls on the inherited self handle. Besides the usual create, copy, adopt and cast constructors,
 * one constructor takes an array of Tracing wrappers and hands their raw handles to native code.
 * After construction a mask can be set and read. The grouped tracings are enumerated with
 * getNumTracings and getTracing.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace Ixtevio {
public sealed class FUTracing : Tracing {

    [DllImport("libIxtevioC_arm64d.dylib")]
    private static extern IntPtr tsFUTracing_new();

    /// <summary>
    /// Takes the handle array, its length and the caller's owner flag; the array constructor below
    /// builds all three.
    /// </summary>
    [DllImport("libIxtevioC_arm64d.dylib")]
    private static extern IntPtr tsFUTracing_new_cATb(IntPtr[] tracings, uint tracings_size, bool owner);

    public FUTracing() {
        this.self = new HandleRef(this,tsFUTracing_new());
        this.owner = true;
    }

    [DllImport("libIxtevioC_arm64d.dylib")]
    private static extern void tsFUTracing_delete(HandleRef self);

    [DllImport("libIxtevioC_arm64d.dylib")]
    private static extern bool tsFUTracing_equalPtr(HandleRef self,HandleRef ptr);

    [DllImport("libIxtevioC_arm64d.dylib")]
    private static extern IntPtr tsFUTracing_copyPtr(HandleRef self);

    [DllImport("libIxtevioC_arm64d.dylib")]
    private static extern IntPtr tsFUTracing_clonePtr(HandleRef self);

    [DllImport("libIxtevioC_arm64d.dylib")]
    private static extern void tsFUTracing_clearPtr(HandleRef self);

    [DllImport("libIxtevioC_arm64d.dylib")]
    private static extern void tsFUTracing_destroyPtr(HandleRef self);

    [DllImport("libIxtevioC_arm64d.dylib")]
    private static extern void tsFUTracing_acquirePtr(HandleRef self);

    [DllImport("libIxtevioC_arm64d.dylib")]
    private static extern void tsFUTracing_unacquirePtr(HandleRef self);

    [DllImport("libIxtevioC_arm64d.dylib")]
    private static extern bool tsFUTracing_isValidPtr(HandleRef self);

    [DllImport("libIxtevioC_arm64d.dylib")]
    private static extern bool tsFUTracing_isOwnerPtr(HandleRef self);

    [DllImport("libIxtevioC_arm64d.dylib")]
    private static extern bool tsFUTracing_isConstPtr(HandleRef self);

    [DllImport("libIxtevioC_arm64d.dylib")]
    private static extern uint tsFUTracing_getCountPtr(HandleRef self);

    [DllImport("libIxtevioC_arm64d.dylib")]
    private static extern IntPtr tsFUTracing_getInternalPtr(HandleRef self);

    [DllImport("libIxtevioC_arm64d.dylib")]
    private static extern bool tsFUTracing_equalTracingPtr(HandleRef self,HandleRef ptr);
    [DllImport("libIxtevioC_arm64d.dylib")]
    private static extern IntPtr tsFUTracing_castTracingPtr(HandleRef self);
    [DllImport("libIxtevioC_arm64d.dylib")]
    private static extern IntPtr tsFUTracing_baseTracingPtr(HandleRef self);


    [DllImport("libIxtevioC_arm64d.dylib")]
    private static extern void tsFUTracing_setMask(HandleRef self,uint mask);

    [DllImport("libIxtevioC_arm64d.dylib")]
    private static extern uint tsFUTracing_getMask(HandleRef self);

    [DllImport("libIxtevioC_arm64d.dylib")]
    private static extern uint tsFUTracing_getNumTracings(HandleRef self);

    [DllImport("libIxtevioC_arm64d.dylib")]
    private static extern IntPtr tsFUTracing_getTracing_cu(HandleRef self,uint index);


    /// <summary>
    /// Collects each element's raw pointer into a parallel array, so a null array or a null element
    /// throws before native code runs; an empty array passes size 0.
    /// </summary>
    public FUTracing(Tracing[] tracings, bool owner = false) {
        int i;

        IntPtr[] handles = new IntPtr[tracings.Length];
        for(i = 0; i < tracings.Length; i++) handles[i] = tracings[i].getSelfPtr();

        // The owner parameter goes to native code, while this.owner, which the parameter shadows,
        // is set to true because this wrapper created the grouping object.
        self = new HandleRef(this,tsFUTracing_new_cATb(handles,(uint)tracings.Length,owner));
        this.owner = true;
    }

    public FUTracing(FUTracing ptr) {
        self = new HandleRef(this,tsFUTracing_copyPtr(ptr.getSelf()));
        owner = true;
    }

    /// <summary>
    /// Ownership comes from the native object rather than being assumed for an adopted pointer.
    /// </summary>
    public FUTracing(IntPtr ptr) {
        self = new HandleRef(this,ptr);
        owner = tsFUTracing_isOwnerPtr(self);
    }

    public FUTracing(Tracing ptr) {
        self = new HandleRef(this,tsFUTracing_castTracingPtr(ptr.getSelf()));
    }

    public Tracing toTracing() {
        return new Tracing(tsFUTracing_baseTracingPtr(self));
    }

    /// <summary>
    /// The mask is passed to and read from native code as an unsigned 32-bit value, with no managed
    /// checks.
    /// </summary>
    public void setMask(uint mask) {
        tsFUTracing_setMask(self,mask);
    }
    public uint getMask() {
        return tsFUTracing_getMask(self);
    }
    public uint getNumTracings() {
        return tsFUTracing_getNumTracings(self);
    }
    /// <summary>
    /// Wraps the native pointer for entry index in a fresh Tracing; the index is not checked
    /// against getNumTracings on the managed side, so callers must keep it below that count
    /// themselves.
    /// </summary>
    public Tracing getTracing(uint index) {
        return new Tracing(tsFUTracing_getTracing_cu(self,index));
    }


    /// <summary>
    /// Hex fields use x8, so a handle below 2^32 gets zero padding and a larger 64-bit one prints
    /// all its digits.
    /// </summary>
    public override String ToString() {
        return "Ixtevio.FUTracing: Valid: " + tsFUTracing_isValidPtr(self).ToString() + "; Owner: " + tsFUTracing_isOwnerPtr(self).ToString() + "; Const: " + tsFUTracing_isConstPtr(self).ToString() + "; Count: " + tsFUTracing_getCountPtr(self).ToString() + "; Internal: 0x" + tsFUTracing_getInternalPtr(self).ToString("x8") + "; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner.ToString();
    }

    /// <summary>
    /// Checks for null first, so a missing wrapper is false without touching native code.
    /// </summary>
    public static implicit operator bool(FUTracing ptr) {
        return ptr != null && tsFUTracing_isValidPtr(ptr.getSelf());
    }
}
}
