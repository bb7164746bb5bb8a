/*
 * Wraps a native Vulkan tracing object in a sealed Tracing subclass and forwards every operation
 * through P/Invoke using the inherited self handle. Objects come from a native create, a native
 * copy, an adopted raw pointer or a cast from a base Tracing, and toTracing gives the base view
 * back. The build geometry info, build size info and acceleration structure come back as raw
 * pointers. The tracing buffer is wrapped in a Buffer.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace Ixtevio {
public sealed class VKTracing : Tracing {

    /// <summary>
    /// Returns the new native object's pointer, which the default constructor wraps and owns.
    /// </summary>
    [DllImport("libIxtevioC_arm64d.dylib")]
    private static extern IntPtr tsVKTracing_new();

    public VKTracing() {
        this.self = new HandleRef(this,tsVKTracing_new());
        this.owner = true;
    }

    [DllImport("libIxtevioC_arm64d.dylib")]
    private static extern void tsVKTracing_delete(HandleRef self);

    [DllImport("libIxtevioC_arm64d.dylib")]
    private static extern bool tsVKTracing_equalPtr(HandleRef self,HandleRef ptr);

    [DllImport("libIxtevioC_arm64d.dylib")]
    private static extern IntPtr tsVKTracing_copyPtr(HandleRef self);

    [DllImport("libIxtevioC_arm64d.dylib")]
    private static extern IntPtr tsVKTracing_clonePtr(HandleRef self);

    [DllImport("libIxtevioC_arm64d.dylib")]
    private static extern void tsVKTracing_clearPtr(HandleRef self);

    [DllImport("libIxtevioC_arm64d.dylib")]
    private static extern void tsVKTracing_destroyPtr(HandleRef self);

    [DllImport("libIxtevioC_arm64d.dylib")]
    private static extern void tsVKTracing_acquirePtr(HandleRef self);

    [DllImport("libIxtevioC_arm64d.dylib")]
    private static extern void tsVKTracing_unacquirePtr(HandleRef self);

    [DllImport("libIxtevioC_arm64d.dylib")]
    private static extern bool tsVKTracing_isValidPtr(HandleRef self);

    [DllImport("libIxtevioC_arm64d.dylib")]
    private static extern bool tsVKTracing_isOwnerPtr(HandleRef self);

    [DllImport("libIxtevioC_arm64d.dylib")]
    private static extern bool tsVKTracing_isConstPtr(HandleRef self);

    [DllImport("libIxtevioC_arm64d.dylib")]
    private static extern uint tsVKTracing_getCountPtr(HandleRef self);

    [DllImport("libIxtevioC_arm64d.dylib")]
    private static extern IntPtr tsVKTracing_getInternalPtr(HandleRef self);

    [DllImport("libIxtevioC_arm64d.dylib")]
    private static extern bool tsVKTracing_equalTracingPtr(HandleRef self,HandleRef ptr);
    [DllImport("libIxtevioC_arm64d.dylib")]
    private static extern IntPtr tsVKTracing_castTracingPtr(HandleRef self);
    [DllImport("libIxtevioC_arm64d.dylib")]
    private static extern IntPtr tsVKTracing_baseTracingPtr(HandleRef self);


    [DllImport("libIxtevioC_arm64d.dylib")]
    private static extern IntPtr tsVKTracing_getBuildGeometryInfo(HandleRef self);

    [DllImport("libIxtevioC_arm64d.dylib")]
    private static extern IntPtr tsVKTracing_getBuildSizeInfo(HandleRef self);

    [DllImport("libIxtevioC_arm64d.dylib")]
    private static extern IntPtr tsVKTracing_getTracingBuffer(HandleRef self);

    [DllImport("libIxtevioC_arm64d.dylib")]
    private static extern IntPtr tsVKTracing_getAccelerationStructure(HandleRef self);


    public VKTracing(VKTracing ptr) {
        self = new HandleRef(this,tsVKTracing_copyPtr(ptr.getSelf()));
        owner = true;
    }

    /// <summary>
    /// Leaves the pointer as given and asks the native object whether it owns it, which sets the
    /// managed owner flag.
    /// </summary>
    public VKTracing(IntPtr ptr) {
        self = new HandleRef(this,ptr);
        owner = tsVKTracing_isOwnerPtr(self);
    }

    /// <summary>
    /// The cast happens natively on ptr's handle; owner is left unassigned in this constructor.
    /// </summary>
    public VKTracing(Tracing ptr) {
        self = new HandleRef(this,tsVKTracing_castTracingPtr(ptr.getSelf()));
    }

    /// <summary>
    /// Makes a new Tracing wrapper over the native base pointer on each call.
    /// </summary>
    public Tracing toTracing() {
        return new Tracing(tsVKTracing_baseTracingPtr(self));
    }

    /// <summary>
    /// Both build info getters return native pointers that the caller must read with the matching
    /// native layout.
    /// </summary>
    public IntPtr getBuildGeometryInfo() {
        return tsVKTracing_getBuildGeometryInfo(self);
    }
    public IntPtr getBuildSizeInfo() {
        return tsVKTracing_getBuildSizeInfo(self);
    }
    /// <summary>
    /// This is the only accessor here that wraps its result, giving a new Buffer on each call.
    /// </summary>
    public Buffer getTracingBuffer() {
        return new Buffer(tsVKTracing_getTracingBuffer(self));
    }
    public IntPtr getAccelerationStructure() {
        return tsVKTracing_getAccelerationStructure(self);
    }


    /// <summary>
    /// Each native query runs when the string is built, so the text reflects the object's state at
    /// that moment.
    /// </summary>
    public override String ToString() {
        return "Ixtevio.VKTracing: Valid: " + tsVKTracing_isValidPtr(self).ToString() + "; Owner: " + tsVKTracing_isOwnerPtr(self).ToString() + "; Const: " + tsVKTracing_isConstPtr(self).ToString() + "; Count: " + tsVKTracing_getCountPtr(self).ToString() + "; Internal: 0x" + tsVKTracing_getInternalPtr(self).ToString("x8") + "; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner.ToString();
    }

    /// <summary>
    /// Returns false for a null reference before native code is asked about validity.
    /// </summary>
    public static implicit operator bool(VKTracing ptr) {
        return ptr != null && tsVKTracing_isValidPtr(ptr.getSelf());
    }
}
}
