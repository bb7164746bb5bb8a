/*
 * Wraps a native D3D12 tracing object in a sealed Tracing subclass and reaches it only through
 * P/Invoke entry points that take the inherited self handle. Its constructors create a native
 * object, copy another wrapper's object, adopt a raw pointer, or cast a base Tracing handle, and
 * toTracing converts back the other way. The accessors pass native descriptor pointers and the
 * view value through unchanged. ToString and the bool conversion query the native object's state
 * on each call.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace Ixtevio {
public sealed class D3D12Tracing : Tracing {

    /// <summary>
    /// Every entry point except this one takes a HandleRef, which keeps the managed wrapper
    /// reachable until the native call returns, so the garbage collector cannot reclaim it
    /// mid-call.
    /// </summary>
    [DllImport("libIxtevioC_arm64d.dylib")]
    private static extern IntPtr tsD3D12Tracing_new();

    public D3D12Tracing() {
        this.self = new HandleRef(this,tsD3D12Tracing_new());
        this.owner = true;
    }

    [DllImport("libIxtevioC_arm64d.dylib")]
    private static extern void tsD3D12Tracing_delete(HandleRef self);

    [DllImport("libIxtevioC_arm64d.dylib")]
    private static extern bool tsD3D12Tracing_equalPtr(HandleRef self,HandleRef ptr);

    [DllImport("libIxtevioC_arm64d.dylib")]
    private static extern IntPtr tsD3D12Tracing_copyPtr(HandleRef self);

    [DllImport("libIxtevioC_arm64d.dylib")]
    private static extern IntPtr tsD3D12Tracing_clonePtr(HandleRef self);

    [DllImport("libIxtevioC_arm64d.dylib")]
    private static extern void tsD3D12Tracing_clearPtr(HandleRef self);

    [DllImport("libIxtevioC_arm64d.dylib")]
    private static extern void tsD3D12Tracing_destroyPtr(HandleRef self);

    [DllImport("libIxtevioC_arm64d.dylib")]
    private static extern void tsD3D12Tracing_acquirePtr(HandleRef self);

    [DllImport("libIxtevioC_arm64d.dylib")]
    private static extern void tsD3D12Tracing_unacquirePtr(HandleRef self);

    [DllImport("libIxtevioC_arm64d.dylib")]
    private static extern bool tsD3D12Tracing_isValidPtr(HandleRef self);

    [DllImport("libIxtevioC_arm64d.dylib")]
    private static extern bool tsD3D12Tracing_isOwnerPtr(HandleRef self);

    [DllImport("libIxtevioC_arm64d.dylib")]
    private static extern bool tsD3D12Tracing_isConstPtr(HandleRef self);

    [DllImport("libIxtevioC_arm64d.dylib")]
    private static extern uint tsD3D12Tracing_getCountPtr(HandleRef self);

    [DllImport("libIxtevioC_arm64d.dylib")]
    private static extern IntPtr tsD3D12Tracing_getInternalPtr(HandleRef self);

    [DllImport("libIxtevioC_arm64d.dylib")]
    private static extern bool tsD3D12Tracing_equalTracingPtr(HandleRef self,HandleRef ptr);
    [DllImport("libIxtevioC_arm64d.dylib")]
    private static extern IntPtr tsD3D12Tracing_castTracingPtr(HandleRef self);
    [DllImport("libIxtevioC_arm64d.dylib")]
    private static extern IntPtr tsD3D12Tracing_baseTracingPtr(HandleRef self);


    [DllImport("libIxtevioC_arm64d.dylib")]
    private static extern IntPtr tsD3D12Tracing_getGeometryDesc(HandleRef self,uint index);

    [DllImport("libIxtevioC_arm64d.dylib")]
    private static extern IntPtr tsD3D12Tracing_getBuildInputs(HandleRef self);

    [DllImport("libIxtevioC_arm64d.dylib")]
    private static extern IntPtr tsD3D12Tracing_getPrebuildInfo(HandleRef self);

    [DllImport("libIxtevioC_arm64d.dylib")]
    private static extern IntPtr tsD3D12Tracing_getBuildDesc(HandleRef self);

    [DllImport("libIxtevioC_arm64d.dylib")]
    private static extern IntPtr tsD3D12Tracing_getTracingBuffer(HandleRef self);

    [DllImport("libIxtevioC_arm64d.dylib")]
    private static extern ulong tsD3D12Tracing_getShaderResourceView(HandleRef self);


    /// <summary>
    /// Requests a native copy of ptr's object, so the two wrappers hold separate handles and each
    /// owns its own; a null ptr throws at getSelf before any native call.
    /// </summary>
    public D3D12Tracing(D3D12Tracing ptr) {
        self = new HandleRef(this,tsD3D12Tracing_copyPtr(ptr.getSelf()));
        owner = true;
    }

    /// <summary>
    /// Adopts the pointer as is, with no copy; ownership is read back from the native object, so
    /// wrapping a borrowed pointer does not claim it.
    /// </summary>
    public D3D12Tracing(IntPtr ptr) {
        self = new HandleRef(this,ptr);
        owner = tsD3D12Tracing_isOwnerPtr(self);
    }

    /// <summary>
    /// Converts a base Tracing handle through the native cast; unlike the other constructors, this
    /// one does not assign owner.
    /// </summary>
    public D3D12Tracing(Tracing ptr) {
        self = new HandleRef(this,tsD3D12Tracing_castTracingPtr(ptr.getSelf()));
    }

    public Tracing toTracing() {
        return new Tracing(tsD3D12Tracing_baseTracingPtr(self));
    }

    public IntPtr getGeometryDesc(uint index) {
        return tsD3D12Tracing_getGeometryDesc(self,index);
    }
    public IntPtr getBuildInputs() {
        return tsD3D12Tracing_getBuildInputs(self);
    }
    public IntPtr getPrebuildInfo() {
        return tsD3D12Tracing_getPrebuildInfo(self);
    }
    public IntPtr getBuildDesc() {
        return tsD3D12Tracing_getBuildDesc(self);
    }
    /// <summary>
    /// Builds a new Buffer wrapper on each call, so repeated calls return distinct managed objects
    /// over the returned pointer.
    /// </summary>
    public Buffer getTracingBuffer() {
        return new Buffer(tsD3D12Tracing_getTracingBuffer(self));
    }
    public ulong getShaderResourceView() {
        return tsD3D12Tracing_getShaderResourceView(self);
    }


    /// <summary>
    /// Owner appears twice: the first is the native flag and the last is the managed field, and the
    /// two can disagree. Format x8 pads to at least eight hex digits, so a handle of 0x1f prints as
    /// 0x0000001f.
    /// </summary>
    public override String ToString() {
        return "Ixtevio.D3D12Tracing: Valid: " + tsD3D12Tracing_isValidPtr(self).ToString() + "; Owner: " + tsD3D12Tracing_isOwnerPtr(self).ToString() + "; Const: " + tsD3D12Tracing_isConstPtr(self).ToString() + "; Count: " + tsD3D12Tracing_getCountPtr(self).ToString() + "; Internal: 0x" + tsD3D12Tracing_getInternalPtr(self).ToString("x8") + "; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner.ToString();
    }

    /// <summary>
    /// A null reference yields false before any native call; otherwise the native validity check
    /// decides, so if (tracing) guards use of a live object.
    /// </summary>
    public static implicit operator bool(D3D12Tracing ptr) {
        return ptr != null && tsD3D12Tracing_isValidPtr(ptr.getSelf());
    }
}
}
