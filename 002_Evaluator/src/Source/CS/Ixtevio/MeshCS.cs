/*
 * Wraps a native keyframed mesh-transform object through P/Invoke, with most managed methods
 * forwarding the stored HandleRef to a same-named extern function in the native library. Each
 * wrapper holds the native pointer in self and an owner flag fixed at construction, and the
 * finalizer deletes the native object only when that flag is true. Keys are written per channel
 * (full matrix, translation, rotation, scale, morph) with a time and threshold, and sampled back
 * by time through the matching getters. The implicit bool conversion lets callers test a wrapper
 * for both null and native validity in one expression.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

using static Ixtevio.Core;
using static Ixtevio.Introspection;
using static Ixtevio.Initializer;

namespace Ixtevio
{
	/// <summary>
	/// HandleRef pairs the native pointer with this wrapper, which keeps the wrapper from being
	/// collected, and so finalized, while a native call that received self is still running.
	/// </summary>
	public sealed class MeshTransform
	{
		/* Constructor
		 */
		public MeshTransform() { self = new HandleRef(this, tsMeshTransform_new()); owner = true; }
		/// <summary>
		/// The source wrapper's handle goes to the native copy function, and the result is marked
		/// as owned, so this wrapper's finalizer deletes it. A null argument throws
		/// NullReferenceException at ptr.getSelf() before any native call.
		/// </summary>
		public MeshTransform(MeshTransform ptr) { self = new HandleRef(this, tsMeshTransform_copyPtr(ptr.getSelf())); owner = true; }
		/// <summary>
		/// Ownership is taken from the native side once, at wrap time, so a pointer that is not
		/// native-owned is never deleted by this wrapper. Later native ownership changes are not
		/// reflected in the owner field.
		/// </summary>
		public MeshTransform(IntPtr ptr) { self = new HandleRef(this, ptr); owner = tsMeshTransform_isOwnerPtr(self); }
		
		/* Destructor
		 */
		~MeshTransform() { if (owner) tsMeshTransform_delete(self); }
		
		/* Object functions
		 */
		public bool equalPtr(MeshTransform ptr) { return tsMeshTransform_equalPtr(self, ptr.getSelf()); }
		/// <summary>
		/// The cloned pointer goes through the IntPtr constructor, so whether the new wrapper
		/// deletes it depends on the native isOwnerPtr answer.
		/// </summary>
		public MeshTransform clonePtr() { return new MeshTransform(tsMeshTransform_clonePtr(self)); }
		/// <summary>
		/// Neither clearPtr nor destroyPtr changes the managed owner field, so the finalizer still
		/// calls delete afterwards whenever owner was true.
		/// </summary>
		public void clearPtr() { tsMeshTransform_clearPtr(self); }
		public void destroyPtr() { tsMeshTransform_destroyPtr(self); }
		
		public void acquirePtr() { tsMeshTransform_acquirePtr(self); }
		public void unacquirePtr() { tsMeshTransform_unacquirePtr(self); }
		
		public bool isValidPtr() { return tsMeshTransform_isValidPtr(self); }
		/// <summary>
		/// This queries the native object each time, while the owner field holds the answer from
		/// construction; ToString prints both values.
		/// </summary>
		public bool isOwnerPtr() { return tsMeshTransform_isOwnerPtr(self); }
		public bool isConstPtr() { return tsMeshTransform_isConstPtr(self); }
		public uint getCountPtr() { return tsMeshTransform_getCountPtr(self); }
		public IntPtr getInternalPtr() { return tsMeshTransform_getInternalPtr(self); }
		/// <summary>
		/// Other wrappers read this handle to pass this object into native calls, as equalPtr and
		/// the copy constructor do.
		/// </summary>
		public HandleRef getSelf() { return self; }
		public IntPtr getSelfPtr() { return self.Handle; }
		
		public void clear() { tsMeshTransform_clear(self); }
		
		/* Parameters
		 */
		public double getMinTime() { return tsMeshTransform_getMinTime(self); }
		public double getMaxTime() { return tsMeshTransform_getMaxTime(self); }
		
		/* Track
		 */
		public void setTransform(double time, in Matrix4x3d transform, float threshold = 1e-06f) { tsMeshTransform_setTransform_f64cM43f(self, time, transform, threshold); }
		public void setTranslate(double time, in Vector3d translate, float threshold = 1e-06f) { tsMeshTransform_setTranslate(self, time, translate, threshold); }
		public void setRotate(double time, in Quaternionf rotate, float threshold = 1e-06f) { tsMeshTransform_setRotate(self, time, rotate, threshold); }
		public void setScale(double time, in Vector3f scale, float threshold = 1e-06f) { tsMeshTransform_setScale(self, time, scale, threshold); }
		public void setMorph(double time, in Vector4f morph, float threshold = 1e-06f) { tsMeshTransform_setMorph(self, time, morph, threshold); }
		
		/// <summary>
		/// Each getter returns its struct by value from the native call for the requested time.
		/// </summary>
		public Matrix4x3d getTransform(double time) { return tsMeshTransform_getTransform(self, time); }
		public Vector3d getTranslate(double time) { return tsMeshTransform_getTranslate(self, time); }
		public Quaternionf getRotate(double time) { return tsMeshTransform_getRotate(self, time); }
		public Vector3f getScale(double time) { return tsMeshTransform_getScale(self, time); }
		public Vector4f getMorph(double time) { return tsMeshTransform_getMorph(self, time); }
		
		public bool hasTransformKeys() { return tsMeshTransform_hasTransformKeys(self); }
		public bool hasTranslateKeys() { return tsMeshTransform_hasTranslateKeys(self); }
		public bool hasRotateKeys() { return tsMeshTransform_hasRotateKeys(self); }
		public bool hasScaleKeys() { return tsMeshTransform_hasScaleKeys(self); }
		public bool hasMorphKeys() { return tsMeshTransform_hasMorphKeys(self); }
		
		/// <summary>
		/// This overload is chosen for a Vector3d argument and has no time parameter. It calls a
		/// native entry point that differs from both the timed setTransform and the Matrix4x3d
		/// overload below.
		/// </summary>
		public void setTransform(in Vector3d scale) { tsMeshTransform_setTransform_cV3(self, scale); }
		public void setTransform(in Matrix4x3d transform) { tsMeshTransform_setTransform_cM43(self, transform); }
		
		/* Memory usage
		 */
		public ulong getMemory() { return tsMeshTransform_getMemory(self); }

		/* Formatted output
		 */
		public override string ToString() { return "Ixtevio.MeshTransform: Valid: " + tsMeshTransform_isValidPtr(self) + "; Owner: " + tsMeshTransform_isOwnerPtr(self) + "; Const: " + tsMeshTransform_isConstPtr(self) + "; Count: " + tsMeshTransform_getCountPtr(self) + "; Internal: 0x" + tsMeshTransform_getInternalPtr(self).ToString("x8") + "; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner; }
		
		/* Validator
		 */
		public static implicit operator bool(MeshTransform ptr) { return ptr != null && tsMeshTransform_isValidPtr(ptr.getSelf()); }
		
		/* Native implementation
		 */
		[DllImport("libIxtevioC_arm64d.dylib")] static extern IntPtr tsMeshTransform_new();
		/// <summary>
		/// Only the finalizer calls this, and only when owner is true.
		/// </summary>
		[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsMeshTransform_delete(HandleRef self);
		
		[DllImport("libIxtevioC_arm64d.dylib")] static extern bool tsMeshTransform_equalPtr(HandleRef self, HandleRef ptr);
		/// <summary>
		/// copyPtr backs the MeshTransform(MeshTransform) constructor, while clonePtr backs the
		/// clonePtr() method.
		/// </summary>
		[DllImport("libIxtevioC_arm64d.dylib")] static extern IntPtr tsMeshTransform_copyPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern IntPtr tsMeshTransform_clonePtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsMeshTransform_clearPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsMeshTransform_destroyPtr(HandleRef self);
		
		[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsMeshTransform_acquirePtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsMeshTransform_unacquirePtr(HandleRef self);
		
		[DllImport("libIxtevioC_arm64d.dylib")] static extern bool tsMeshTransform_isValidPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern bool tsMeshTransform_isOwnerPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern bool tsMeshTransform_isConstPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern uint tsMeshTransform_getCountPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern IntPtr tsMeshTransform_getInternalPtr(HandleRef self);
		
		[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsMeshTransform_clear(HandleRef self);
		
		[DllImport("libIxtevioC_arm64d.dylib")] static extern double tsMeshTransform_getMinTime(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern double tsMeshTransform_getMaxTime(HandleRef self);
		
		/// <summary>
		/// Native exports cannot be overloaded, so the three setTransform variants use distinct
		/// suffixed names, matched here by argument list.
		/// </summary>
		[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsMeshTransform_setTransform_f64cM43f(HandleRef self, double time, in Matrix4x3d transform, float threshold);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsMeshTransform_setTranslate(HandleRef self, double time, in Vector3d translate, float threshold);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsMeshTransform_setRotate(HandleRef self, double time, in Quaternionf rotate, float threshold);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsMeshTransform_setScale(HandleRef self, double time, in Vector3f scale, float threshold);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsMeshTransform_setMorph(HandleRef self, double time, in Vector4f morph, float threshold);
		
		[DllImport("libIxtevioC_arm64d.dylib")] static extern Matrix4x3d tsMeshTransform_getTransform(HandleRef self, double time);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern Vector3d tsMeshTransform_getTranslate(HandleRef self, double time);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern Quaternionf tsMeshTransform_getRotate(HandleRef self, double time);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern Vector3f tsMeshTransform_getScale(HandleRef self, double time);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern Vector4f tsMeshTransform_getMorph(HandleRef self, double time);
		
		[DllImport("libIxtevioC_arm64d.dylib")] static extern bool tsMeshTransform_hasTransformKeys(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern bool tsMeshTransform_hasTranslateKeys(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern bool tsMeshTransform_hasRotateKeys(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern bool tsMeshTransform_hasScaleKeys(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern bool tsMeshTransform_hasMorphKeys(HandleRef self);
		
		[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsMeshTransform_setTransform_cV3(HandleRef self, in Vector3d scale);
		[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsMeshTransform_setTransform_cM43(HandleRef self, in Matrix4x3d transform);
		
		[DllImport("libIxtevioC_arm64d.dylib")] static extern ulong tsMeshTransform_getMemory(HandleRef self);
		
		/// <summary>
		/// This is the native pointer plus its keep-alive owner, set once in each constructor and
		/// passed to every extern call.
		/// </summary>
		HandleRef self;
		/// <summary>
		/// This is true when the finalizer must delete the native object; it is set true by the
		/// first two constructors and queried from native code by the third.
		/// </summary>
		bool owner;
	}
}
