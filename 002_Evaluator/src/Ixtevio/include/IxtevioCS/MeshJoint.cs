/*
 * Wraps a native mesh joint behind a managed class and forwards each operation through P/Invoke to
 * a native library, passing the stored handle as the first argument. The constructors either
 * create a new native joint, which this wrapper then owns, or adopt an existing pointer and ask
 * the native side whether it owns it. The finalizer deletes the native object only when that
 * ownership flag is set. Getters for the node, indices and geometry wrap each returned pointer in
 * a new managed object. Transforms and bounds cross the boundary as structs by value, and the
 * setters pass them by readonly reference.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixtevio {

public sealed class MeshJoint {

    /// <summary>
    /// Creates a native joint with the given name and marks this wrapper as owner, so the finalizer
    /// frees the native joint later.
    /// </summary>
    public MeshJoint(string name = "") {
        self = new HandleRef(this, tsMeshJoint_new_s(name));
        owner = true;
    }

    /// <summary>
    /// The geometry is dereferenced before the native call, so a null geometry throws
    /// NullReferenceException here and the native side is never reached.
    /// </summary>
    public MeshJoint(MeshGeometry geometry, string name = "") {
        self = new HandleRef(this, tsMeshJoint_new_MGs(geometry.getSelf(), name));
        owner = true;
    }

    /// <summary>
    /// Builds the native object through copyPtr from the other wrapper's handle and always marks it
    /// owned. A null argument throws before anything is created.
    /// </summary>
    public MeshJoint(MeshJoint ptr) {
        self = new HandleRef(this, tsMeshJoint_copyPtr(ptr.getSelf()));
        owner = true;
    }

    /// <summary>
    /// Adopts a raw pointer without allocating. Ownership is read from the native side, so wrapping
    /// a pointer the native side reports as not owned never leads to its deletion in the finalizer.
    /// </summary>
    public MeshJoint(IntPtr ptr) {
        self = new HandleRef(this, ptr);
        owner = tsMeshJoint_isOwnerPtr(self);
    }

    /// <summary>
    /// Runs on the finalizer thread. Skipping delete when owner is false keeps a borrowed native
    /// object alive for whoever really holds it.
    /// </summary>
    ~MeshJoint() {
        if(owner) tsMeshJoint_delete(self);
    }

    public bool equalPtr(MeshJoint ptr) {
        return tsMeshJoint_equalPtr(self, ptr.getSelf());
    }

    /// <summary>
    /// The clone goes through the IntPtr constructor, so the new wrapper's ownership is whatever
    /// the native side reports for the cloned pointer.
    /// </summary>
    public MeshJoint clonePtr() {
        return new MeshJoint(tsMeshJoint_clonePtr(self));
    }

    public void clearPtr() {
        tsMeshJoint_clearPtr(self);
    }

    public void destroyPtr() {
        tsMeshJoint_destroyPtr(self);
    }

    public void acquirePtr() {
        tsMeshJoint_acquirePtr(self);
    }

    public void unacquirePtr() {
        tsMeshJoint_unacquirePtr(self);
    }

    public bool isValidPtr() {
        return tsMeshJoint_isValidPtr(self);
    }

    public bool isOwnerPtr() {
        return tsMeshJoint_isOwnerPtr(self);
    }

    public bool isConstPtr() {
        return tsMeshJoint_isConstPtr(self);
    }

    public uint getCountPtr() {
        return tsMeshJoint_getCountPtr(self);
    }

    public IntPtr getInternalPtr() {
        return tsMeshJoint_getInternalPtr(self);
    }

    [DllImport("libIxtevioC_arm64d.dylib")]
    private static extern IntPtr tsMeshJoint_new_s(string name);
    [DllImport("libIxtevioC_arm64d.dylib")]
    private static extern IntPtr tsMeshJoint_new_MGs(HandleRef geometry, string name);
    [DllImport("libIxtevioC_arm64d.dylib")]
    private static extern void tsMeshJoint_delete(HandleRef self);
    [DllImport("libIxtevioC_arm64d.dylib")]
    private static extern bool tsMeshJoint_equalPtr(HandleRef self, HandleRef ptr);
    [DllImport("libIxtevioC_arm64d.dylib")]
    private static extern IntPtr tsMeshJoint_copyPtr(HandleRef self);
    [DllImport("libIxtevioC_arm64d.dylib")]
    private static extern IntPtr tsMeshJoint_clonePtr(HandleRef self);
    [DllImport("libIxtevioC_arm64d.dylib")]
    private static extern void tsMeshJoint_clearPtr(HandleRef self);
    [DllImport("libIxtevioC_arm64d.dylib")]
    private static extern void tsMeshJoint_destroyPtr(HandleRef self);
    [DllImport("libIxtevioC_arm64d.dylib")]
    private static extern void tsMeshJoint_acquirePtr(HandleRef self);
    [DllImport("libIxtevioC_arm64d.dylib")]
    private static extern void tsMeshJoint_unacquirePtr(HandleRef self);
    [DllImport("libIxtevioC_arm64d.dylib")]
    private static extern bool tsMeshJoint_isValidPtr(HandleRef self);
    [DllImport("libIxtevioC_arm64d.dylib")]
    private static extern bool tsMeshJoint_isOwnerPtr(HandleRef self);
    [DllImport("libIxtevioC_arm64d.dylib")]
    private static extern bool tsMeshJoint_isConstPtr(HandleRef self);
    [DllImport("libIxtevioC_arm64d.dylib")]
    private static extern uint tsMeshJoint_getCountPtr(HandleRef self);
    [DllImport("libIxtevioC_arm64d.dylib")]
    private static extern IntPtr tsMeshJoint_getInternalPtr(HandleRef self);
    [DllImport("libIxtevioC_arm64d.dylib")]
    private static extern void tsMeshJoint_clear(HandleRef self);
    [DllImport("libIxtevioC_arm64d.dylib")]
    private static extern void tsMeshJoint_setName(HandleRef self, string name);
    [DllImport("libIxtevioC_arm64d.dylib")]
    private static extern IntPtr tsMeshJoint_getName(HandleRef self);
    [DllImport("libIxtevioC_arm64d.dylib")]
    private static extern void tsMeshJoint_setNode(HandleRef self, HandleRef node);
    [DllImport("libIxtevioC_arm64d.dylib")]
    private static extern IntPtr tsMeshJoint_getNode_c(HandleRef self);
    [DllImport("libIxtevioC_arm64d.dylib")]
    private static extern uint tsMeshJoint_getNodeIndex(HandleRef self);
    [DllImport("libIxtevioC_arm64d.dylib")]
    private static extern Matrix4x3d tsMeshJoint_getLocalTransform(HandleRef self);
    [DllImport("libIxtevioC_arm64d.dylib")]
    private static extern Matrix4x3d tsMeshJoint_getGlobalTransform(HandleRef self);
    [DllImport("libIxtevioC_arm64d.dylib")]
    private static extern void tsMeshJoint_setIndices(HandleRef self, HandleRef indices);
    [DllImport("libIxtevioC_arm64d.dylib")]
    private static extern IntPtr tsMeshJoint_getIndices_c(HandleRef self);
    [DllImport("libIxtevioC_arm64d.dylib")]
    private static extern void tsMeshJoint_setGeometry(HandleRef self, HandleRef geometry, bool check);
    [DllImport("libIxtevioC_arm64d.dylib")]
    private static extern IntPtr tsMeshJoint_getGeometry_c(HandleRef self);
    [DllImport("libIxtevioC_arm64d.dylib")]
    private static extern void tsMeshJoint_setBoundBox(HandleRef self, in BoundBoxf box);
    [DllImport("libIxtevioC_arm64d.dylib")]
    private static extern BoundBoxf tsMeshJoint_getBoundBox(HandleRef self);
    [DllImport("libIxtevioC_arm64d.dylib")]
    private static extern void tsMeshJoint_setBoundSphere(HandleRef self, in BoundSpheref sphere);
    [DllImport("libIxtevioC_arm64d.dylib")]
    private static extern BoundSpheref tsMeshJoint_getBoundSphere(HandleRef self);
    [DllImport("libIxtevioC_arm64d.dylib")]
    private static extern void tsMeshJoint_setITransform(HandleRef self, in Matrix4x3f itransform);
    [DllImport("libIxtevioC_arm64d.dylib")]
    private static extern Matrix4x3f tsMeshJoint_getITransform(HandleRef self);
    [DllImport("libIxtevioC_arm64d.dylib")]
    private static extern int tsMeshJoint_compare(HandleRef self, HandleRef joint);
    [DllImport("libIxtevioC_arm64d.dylib")]
    private static extern ulong tsMeshJoint_getMemory(HandleRef self);

    /// <summary>
    /// Because the handle is a HandleRef, this wrapper stays reachable until each native call
    /// returns. The finalizer therefore cannot delete the object in the middle of a call.
    /// </summary>
    public HandleRef getSelf() { return self; }
    /// <summary>
    /// Gives the bare pointer without the HandleRef's reference to this wrapper. A caller using it
    /// must keep the wrapper alive on its own.
    /// </summary>
    public IntPtr getSelfPtr() { return self.Handle; }

    public void clear() {
        tsMeshJoint_clear(self);
    }

    public void setName(string name) {
        tsMeshJoint_setName(self, name);
    }
    public string getName() {
        // The native getter returns a pointer, and Base.getString turns it into a managed string
        // on every call.
        return Base.getString(tsMeshJoint_getName(self));
    }

    public void setNode(MeshNode node) {
        tsMeshJoint_setNode(self, node.getSelf());
    }
    public MeshNode getNode() {
        // Each call builds a fresh MeshNode wrapper. Two calls therefore give distinct managed
        // objects even for the same native node, so reference equality between them does not hold.
        return new MeshNode(tsMeshJoint_getNode_c(self));
    }
    public uint getNodeIndex() {
        return tsMeshJoint_getNodeIndex(self);
    }
    public Matrix4x3d getLocalTransform() {
        return tsMeshJoint_getLocalTransform(self);
    }
    public Matrix4x3d getGlobalTransform() {
        return tsMeshJoint_getGlobalTransform(self);
    }

    public void setIndices(MeshIndices indices) {
        tsMeshJoint_setIndices(self, indices.getSelf());
    }
    public MeshIndices getIndices() {
        return new MeshIndices(tsMeshJoint_getIndices_c(self));
    }

    /// <summary>
    /// The check flag defaults to true and is passed straight to the native setter alongside the
    /// geometry handle.
    /// </summary>
    public void setGeometry(MeshGeometry geometry, bool check = true) {
        tsMeshJoint_setGeometry(self, geometry.getSelf(), check);
    }
    public MeshGeometry getGeometry() {
        return new MeshGeometry(tsMeshJoint_getGeometry_c(self));
    }

    /// <summary>
    /// Passing by in avoids copying the struct on the managed side while keeping it read-only for
    /// this method.
    /// </summary>
    public void setBoundBox(in BoundBoxf box) {
        tsMeshJoint_setBoundBox(self, box);
    }
    public BoundBoxf getBoundBox() {
        return tsMeshJoint_getBoundBox(self);
    }
    public void setBoundSphere(in BoundSpheref sphere) {
        tsMeshJoint_setBoundSphere(self, sphere);
    }
    public BoundSpheref getBoundSphere() {
        return tsMeshJoint_getBoundSphere(self);
    }

    public void setITransform(in Matrix4x3f itransform) {
        tsMeshJoint_setITransform(self, itransform);
    }
    public Matrix4x3f getITransform() {
        return tsMeshJoint_getITransform(self);
    }

    /// <summary>
    /// The native comparison result is returned unchanged as an int.
    /// </summary>
    public int compare(MeshJoint joint) {
        return tsMeshJoint_compare(self, joint.getSelf());
    }

    public ulong getMemory() {
        return tsMeshJoint_getMemory(self);
    }

    /// <summary>
    /// Each part is read live from the native object, except the final Owner, which is the managed
    /// flag. The two Owner fields can therefore differ. The "x8" format pads to at least eight hex
    /// digits, and longer pointers print in full.
    /// </summary>
    public override string ToString() {
        return
            "Ixtevio.MeshJoint:"
            + " Valid: " + tsMeshJoint_isValidPtr(self)
            + "; Owner: " + tsMeshJoint_isOwnerPtr(self)
            + "; Const: " + tsMeshJoint_isConstPtr(self)
            + "; Count: " + tsMeshJoint_getCountPtr(self)
            + "; Internal: 0x" + tsMeshJoint_getInternalPtr(self).ToString("x8")
            + "; Self: 0x" + self.Handle.ToString("x8")
            + "; Owner: " + owner
        ;
    }

    /// <summary>
    /// The &amp;&amp; short-circuits, so a null wrapper yields false without any native call. A
    /// non-null wrapper is true only while the native side reports it valid, which lets callers
    /// write if (joint).
    /// </summary>
    public static implicit operator bool(MeshJoint ptr) {
        return ptr != null && tsMeshJoint_isValidPtr(ptr.getSelf());
    }

    /// <summary>
    /// Starts as an empty HandleRef until a constructor assigns the native pointer.
    /// </summary>
    private HandleRef self = new HandleRef();
    /// <summary>
    /// Decides whether the finalizer deletes the native object. It is set once in the constructor
    /// and not changed by acquirePtr or unacquirePtr.
    /// </summary>
    private bool owner = false;
}

}
