/*
 * Wraps a native Metal tracing object in a sealed Tracing subclass that forwards every call
 * through P/Invoke on the inherited self handle. Its constructors create, copy, adopt or cast a
 * native object, and toTracing returns the base view. The four accessors return raw native
 * pointers for the geometry, primitive and instance descriptions and for the acceleration
 * structure, and they leave interpretation to the caller.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace Ixtevio {
public sealed class MTLTracing : Tracing {

    [DllImport("libIxtevioC_arm64d.dylib")]
    private static extern IntPtr tsMTLTracing_new();

    public MTLTracing() {
        this.self = new HandleRef(this,tsMTLTracing_new());
        this.owner = true;
    }

    [DllImport("libIxtevioC_arm64d.dylib")]
    private static extern void tsMTLTracing_delete(HandleRef self);

    [DllImport("libIxtevioC_arm64d.dylib")]
    private static extern bool tsMTLTracing_equalPtr(HandleRef self,HandleRef ptr);

    [DllImport("libIxtevioC_arm64d.dylib")]
    private static extern IntPtr tsMTLTracing_copyPtr(HandleRef self);

    [DllImport("libIxtevioC_arm64d.dylib")]
    private static extern IntPtr tsMTLTracing_clonePtr(HandleRef self);

    [DllImport("libIxtevioC_arm64d.dylib")]
    private static extern void tsMTLTracing_clearPtr(HandleRef self);

    [DllImport("libIxtevioC_arm64d.dylib")]
    private static extern void tsMTLTracing_destroyPtr(HandleRef self);

    [DllImport("libIxtevioC_arm64d.dylib")]
    private static extern void tsMTLTracing_acquirePtr(HandleRef self);

    [DllImport("libIxtevioC_arm64d.dylib")]
    private static extern void tsMTLTracing_unacquirePtr(HandleRef self);

    [DllImport("libIxtevioC_arm64d.dylib")]
    private static extern bool tsMTLTracing_isValidPtr(HandleRef self);

    [DllImport("libIxtevioC_arm64d.dylib")]
    private static extern bool tsMTLTracing_isOwnerPtr(HandleRef self);

    [DllImport("libIxtevioC_arm64d.dylib")]
    private static extern bool tsMTLTracing_isConstPtr(HandleRef self);

    [DllImport("libIxtevioC_arm64d.dylib")]
    private static extern uint tsMTLTracing_getCountPtr(HandleRef self);

    [DllImport("libIxtevioC_arm64d.dylib")]
    private static extern IntPtr tsMTLTracing_getInternalPtr(HandleRef self);

    [DllImport("libIxtevioC_arm64d.dylib")]
    private static extern bool tsMTLTracing_equalTracingPtr(HandleRef self,HandleRef ptr);
    /// <summary>
    /// These two convert between this type and the base Tracing object on the native side; the
    /// Tracing constructor and toTracing are their callers here.
    /// </summary>
    [DllImport("libIxtevioC_arm64d.dylib")]
    private static extern IntPtr tsMTLTracing_castTracingPtr(HandleRef self);
    [DllImport("libIxtevioC_arm64d.dylib")]
    private static extern IntPtr tsMTLTracing_baseTracingPtr(HandleRef self);


    [DllImport("libIxtevioC_arm64d.dylib")]
    private static extern IntPtr tsMTLTracing_getGeometryDesc(HandleRef self,uint index);

    [DllImport("libIxtevioC_arm64d.dylib")]
    private static extern IntPtr tsMTLTracing_getPrimitiveDesc(HandleRef self);

    [DllImport("libIxtevioC_arm64d.dylib")]
    private static extern IntPtr tsMTLTracing_getInstanceDesc(HandleRef self);

    [DllImport("libIxtevioC_arm64d.dylib")]
    private static extern IntPtr tsMTLTracing_getAccelerationStructure(HandleRef self);


    /// <summary>
    /// Copies ptr's native object instead of sharing it, and marks this wrapper as owner of the
    /// copy.
    /// </summary>
    public MTLTracing(MTLTracing ptr) {
        self = new HandleRef(this,tsMTLTracing_copyPtr(ptr.getSelf()));
        owner = true;
    }

    /// <summary>
    /// Wraps an existing pointer without copying; the owner flag mirrors what the native object
    /// reports for it.
    /// </summary>
    public MTLTracing(IntPtr ptr) {
        self = new HandleRef(this,ptr);
        owner = tsMTLTracing_isOwnerPtr(self);
    }

    /// <summary>
    /// Relies on native code for the downcast from the base handle; owner is not assigned here, so
    /// it keeps the value the Tracing part sets.
    /// </summary>
    public MTLTracing(Tracing ptr) {
        self = new HandleRef(this,tsMTLTracing_castTracingPtr(ptr.getSelf()));
    }

    public Tracing toTracing() {
        return new Tracing(tsMTLTracing_baseTracingPtr(self));
    }

    /// <summary>
    /// The index picks one geometry description and reaches native code unchecked; the returned
    /// IntPtr is not wrapped in any managed type.
    /// </summary>
    public IntPtr getGeometryDesc(uint index) {
        return tsMTLTracing_getGeometryDesc(self,index);
    }
    public IntPtr getPrimitiveDesc() {
        return tsMTLTracing_getPrimitiveDesc(self);
    }
    public IntPtr getInstanceDesc() {
        return tsMTLTracing_getInstanceDesc(self);
    }
    /// <summary>
    /// Returns the acceleration structure as a bare pointer, with no ownership attached on the
    /// managed side.
    /// </summary>
    public IntPtr getAccelerationStructure() {
        return tsMTLTracing_getAccelerationStructure(self);
    }


    /// <summary>
    /// Reports the native valid, owner, const, count and internal-pointer values next to the
    /// managed handle and owner flag, so a mismatch between native and managed ownership is
    /// visible.
    /// </summary>
    public override String ToString() {
        return "Ixtevio.MTLTracing: Valid: " + tsMTLTracing_isValidPtr(self).ToString() + "; Owner: " + tsMTLTracing_isOwnerPtr(self).ToString() + "; Const: " + tsMTLTracing_isConstPtr(self).ToString() + "; Count: " + tsMTLTracing_getCountPtr(self).ToString() + "; Internal: 0x" + tsMTLTracing_getInternalPtr(self).ToString("x8") + "; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner.ToString();
    }

    /// <summary>
    /// Null-safe: a null MTLTracing converts to false without a native call.
    /// </summary>
    public static implicit operator bool(MTLTracing ptr) {
        return ptr != null && tsMTLTracing_isValidPtr(ptr.getSelf());
    }
}
}
