/*
 * Wraps a native canvas mesh so managed code can build and edit its vertex and index lists. Every
 * public method forwards to a P/Invoke entry point, passing the HandleRef self that a constructor
 * set up. Vertex and index data live in native memory. getVertices and getIndices size a managed
 * array from the native count, then have Base.setData fill it from the native buffer. Ownership
 * depends on the constructor: new and copied meshes set owner to true, the IntPtr constructor asks
 * the native side, and the CanvasElement cast does not assign owner.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixtevio {

/// <summary>
/// CanvasMesh adds mesh editing to CanvasElement. Methods do not check self before passing it to
/// native code, so test a wrapper with the implicit bool conversion at the bottom when its validity
/// is uncertain.
/// </summary>
public sealed class CanvasMesh : CanvasElement {
	
	/// <summary>
	/// Every import binds to the same native library. Where the native side has several functions
	/// for one operation, the name suffixes tell them apart, and each public overload below calls
	/// exactly one of them.
	/// </summary>
	[DllImport("libIxtevioC_arm64d.dylib")] static extern IntPtr tsCanvasMesh_new();
	[DllImport("libIxtevioC_arm64d.dylib")] static extern IntPtr tsCanvasMesh_new_C(HandleRef canvas);
	[DllImport("libIxtevioC_arm64d.dylib")] static extern IntPtr tsCanvasMesh_new_CCEM(HandleRef canvas, CanvasElement.Mode mode);
	[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsCanvasMesh_delete(HandleRef self);
	
	[DllImport("libIxtevioC_arm64d.dylib")] static extern bool tsCanvasMesh_equalPtr(HandleRef self, HandleRef ptr);
	[DllImport("libIxtevioC_arm64d.dylib")] static extern IntPtr tsCanvasMesh_copyPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")] static extern IntPtr tsCanvasMesh_clonePtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsCanvasMesh_clearPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsCanvasMesh_destroyPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsCanvasMesh_acquirePtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsCanvasMesh_unacquirePtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")] static extern bool tsCanvasMesh_isValidPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")] static extern bool tsCanvasMesh_isOwnerPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")] static extern bool tsCanvasMesh_isConstPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")] static extern uint tsCanvasMesh_getCountPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")] static extern IntPtr tsCanvasMesh_getInternalPtr(HandleRef self);
	
	[DllImport("libIxtevioC_arm64d.dylib")] static extern bool tsCanvasMesh_equalCanvasElementPtr(HandleRef self, HandleRef ptr);
	[DllImport("libIxtevioC_arm64d.dylib")] static extern IntPtr tsCanvasMesh_castCanvasElementPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")] static extern IntPtr tsCanvasMesh_baseCanvasElementPtr(HandleRef self);
	
	[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsCanvasMesh_setTextureName_s(HandleRef self, string name);
	[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsCanvasMesh_setTextureName_cS(HandleRef self, HandleRef name);
	[DllImport("libIxtevioC_arm64d.dylib")] static extern IntPtr tsCanvasMesh_getTextureName(HandleRef self);
	
	[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsCanvasMesh_setGradientStyle(HandleRef self, in Ixtevio.GradientStyle style);
	[DllImport("libIxtevioC_arm64d.dylib")] static extern GradientStyle tsCanvasMesh_getGradientStyleConst(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")] static extern GradientStyle tsCanvasMesh_getGradientStyle_c(HandleRef self);
	
	[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsCanvasMesh_clearVertices(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsCanvasMesh_setNumVertices(HandleRef self, uint num_vertices);
	[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsCanvasMesh_reserveVertices(HandleRef self, uint num_vertices);
	[DllImport("libIxtevioC_arm64d.dylib")] static extern uint tsCanvasMesh_getNumVertices(HandleRef self);
	/// <summary>
	/// With [Out][In], the marshaler copies the array to native code and copies it back after the
	/// call. Any native writes therefore show up in the caller's CanvasVertex array.
	/// </summary>
	[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsCanvasMesh_setVertices(HandleRef self, [Out][In] CanvasVertex[] vertices, uint num_vertices);
	[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsCanvasMesh_addVertices(HandleRef self, [Out][In] CanvasVertex[] vertices, uint num_vertices);
	[DllImport("libIxtevioC_arm64d.dylib")] static extern IntPtr tsCanvasMesh_getVertices_c(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsCanvasMesh_setVertex(HandleRef self, uint index, in CanvasVertex vertex);
	[DllImport("libIxtevioC_arm64d.dylib")] static extern CanvasVertex tsCanvasMesh_getVertex_cu(HandleRef self, uint index);
	
	[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsCanvasMesh_setVertexPosition_ucV3(HandleRef self, uint index, in Vector3f position);
	[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsCanvasMesh_setVertexPosition_ufff(HandleRef self, uint index, float x, float y, float z);
	[DllImport("libIxtevioC_arm64d.dylib")] static extern Vector3f tsCanvasMesh_getVertexPosition(HandleRef self, uint index);
	
	[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsCanvasMesh_setVertexTexCoord_ucV2(HandleRef self, uint index, in Vector2f texcoord);
	[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsCanvasMesh_setVertexTexCoord_uff(HandleRef self, uint index, float s, float t);
	[DllImport("libIxtevioC_arm64d.dylib")] static extern Vector2f tsCanvasMesh_getVertexTexCoord(HandleRef self, uint index);
	
	[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsCanvasMesh_setVertexColor_ucC(HandleRef self, uint index, in Ixtevio.Color color);
	[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsCanvasMesh_setVertexColor_uu(HandleRef self, uint index, uint color);
	[DllImport("libIxtevioC_arm64d.dylib")] static extern uint tsCanvasMesh_getVertexColor(HandleRef self, uint index);
	
	[DllImport("libIxtevioC_arm64d.dylib")] static extern uint tsCanvasMesh_addVertex_cV3(HandleRef self, in Vector3f position);
	[DllImport("libIxtevioC_arm64d.dylib")] static extern uint tsCanvasMesh_addVertex_cV3u(HandleRef self, in Vector3f position, uint color);
	[DllImport("libIxtevioC_arm64d.dylib")] static extern uint tsCanvasMesh_addVertex_cV3cV2(HandleRef self, in Vector3f position, in Vector2f texcoord);
	[DllImport("libIxtevioC_arm64d.dylib")] static extern uint tsCanvasMesh_addVertex_cV3cV2u(HandleRef self, in Vector3f position, in Vector2f texcoord, uint color);
	[DllImport("libIxtevioC_arm64d.dylib")] static extern uint tsCanvasMesh_addVertex_fffffu(HandleRef self, float x, float y, float z, float s, float t, uint color);
	[DllImport("libIxtevioC_arm64d.dylib")] static extern uint tsCanvasMesh_addVertex_fffu(HandleRef self, float x, float y, float z, uint color);
	[DllImport("libIxtevioC_arm64d.dylib")] static extern uint tsCanvasMesh_addVertex_ffu(HandleRef self, float x, float y, uint color);
	
	[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsCanvasMesh_clearIndices(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsCanvasMesh_setNumIndices(HandleRef self, uint num_indices);
	[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsCanvasMesh_reserveIndices(HandleRef self, uint num_indices);
	[DllImport("libIxtevioC_arm64d.dylib")] static extern uint tsCanvasMesh_getNumIndices(HandleRef self);
	/// <summary>
	/// Index arrays have no [Out] attribute, so they are only marshaled into the call and native
	/// changes are not copied back.
	/// </summary>
	[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsCanvasMesh_setIndices(HandleRef self, uint[] indices, uint num_indices);
	[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsCanvasMesh_addIndices_upu(HandleRef self, uint[] indices, uint num_indices);
	[DllImport("libIxtevioC_arm64d.dylib")] static extern IntPtr tsCanvasMesh_getIndices_c(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsCanvasMesh_setIndex(HandleRef self, uint index, uint value);
	[DllImport("libIxtevioC_arm64d.dylib")] static extern uint tsCanvasMesh_getIndex(HandleRef self, uint index);
	[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsCanvasMesh_addIndex(HandleRef self, uint i0);
	[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsCanvasMesh_addIndices_uu(HandleRef self, uint i0, uint i1);
	[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsCanvasMesh_addIndices_uuu(HandleRef self, uint i0, uint i1, uint i2);
	[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsCanvasMesh_addIndices_uuuu(HandleRef self, uint i0, uint i1, uint i2, uint i3);
	
	[DllImport("libIxtevioC_arm64d.dylib")] static extern void tsCanvasMesh_setRect(HandleRef self, in Ixtevio.Rect rect);
	
	/// <summary>
	/// Each new native mesh is wrapped in a HandleRef that names this wrapper, which keeps the
	/// wrapper reachable for the length of each native call. owner is set to true so the wrapper
	/// counts as holding the native object.
	/// </summary>
	public CanvasMesh() { self = new HandleRef(this, tsCanvasMesh_new()); owner = true; }
	public CanvasMesh(Canvas canvas) { self = new HandleRef(this, tsCanvasMesh_new_C(canvas.getSelf())); owner = true; }
	public CanvasMesh(Canvas canvas, CanvasElement.Mode mode) { self = new HandleRef(this, tsCanvasMesh_new_CCEM(canvas.getSelf(), mode)); owner = true; }
	
	/// <summary>
	/// Builds a second wrapper from the native copyPtr result of ptr and marks it as owner. Whether
	/// the two share mesh data is decided natively.
	/// </summary>
	public CanvasMesh(CanvasMesh ptr) { self = new HandleRef(this, tsCanvasMesh_copyPtr(ptr.getSelf())); owner = true; }
	/// <summary>
	/// Adopts an existing native pointer as given. The native isOwnerPtr query for that pointer
	/// sets owner, rather than owner being forced to true.
	/// </summary>
	public CanvasMesh(IntPtr ptr) { self = new HandleRef(this, ptr); owner = tsCanvasMesh_isOwnerPtr(self); }
	
	/// <summary>
	/// Casts a general canvas element handle to a mesh handle on the native side. Unlike the other
	/// constructors, this one leaves owner unassigned.
	/// </summary>
	public CanvasMesh(CanvasElement ptr) { self = new HandleRef(this, tsCanvasMesh_castCanvasElementPtr(ptr.getSelf())); }
	
	/// <summary>
	/// Returns a fresh CanvasElement wrapper around the native base pointer, so the mesh can be
	/// passed where a plain element is expected.
	/// </summary>
	public CanvasElement toCanvasElement() { return new CanvasElement(tsCanvasMesh_baseCanvasElementPtr(self)); }
	
	/// <summary>
	/// The managed string is marshaled by P/Invoke. The overload below instead takes the library's
	/// String wrapper and passes its native handle.
	/// </summary>
	public void setTextureName(string name) { tsCanvasMesh_setTextureName_s(self, name); }
	public void setTextureName(String name) { tsCanvasMesh_setTextureName_cS(self, name.getSelf()); }
	/// <summary>
	/// The native call returns a pointer, which Base.getString turns into a managed string.
	/// </summary>
	public string getTextureName() { return Base.getString(tsCanvasMesh_getTextureName(self)); }
	
	public void setGradientStyle(in GradientStyle style) { tsCanvasMesh_setGradientStyle(self, in style); }
	/// <summary>
	/// Both getters return GradientStyle by value from different native functions, so changing the
	/// returned struct does not change the mesh. Call setGradientStyle to apply edits.
	/// </summary>
	public GradientStyle getGradientStyleConst() { return tsCanvasMesh_getGradientStyleConst(self); }
	public GradientStyle getGradientStyle() { return tsCanvasMesh_getGradientStyle_c(self); }
	
	public void clearVertices() { tsCanvasMesh_clearVertices(self); }
	public void setNumVertices(uint num_vertices) { tsCanvasMesh_setNumVertices(self, num_vertices); }
	public void reserveVertices(uint num_vertices) { tsCanvasMesh_reserveVertices(self, num_vertices); }
	public uint getNumVertices() { return tsCanvasMesh_getNumVertices(self); }
	/// <summary>
	/// The array length is cast to uint and becomes the vertex count. A null array throws when
	/// Length is read, before any native call.
	/// </summary>
	public void setVertices(CanvasVertex[] vertices) { tsCanvasMesh_setVertices(self, vertices, (uint)vertices.Length); }
	public void addVertices(CanvasVertex[] vertices) { tsCanvasMesh_addVertices(self, vertices, (uint)vertices.Length); }
	public CanvasVertex[] getVertices() {
		// The array is sized from the native vertex count read just before the buffer pointer. For
		// example, with 4 vertices the array holds 4 elements.
		CanvasVertex[] ret = new CanvasVertex[tsCanvasMesh_getNumVertices(self)];
		// Base.setData gets the native vertex pointer and the size of one element in bytes,
		// measured by Marshal.SizeOf so the stride matches the marshaled layout of CanvasVertex.
		Base.setData(ref ret, tsCanvasMesh_getVertices_c(self), Marshal.SizeOf<CanvasVertex>());
		return ret;
	}
	public void setVertex(uint index, in CanvasVertex vertex) { tsCanvasMesh_setVertex(self, index, in vertex); }
	public CanvasVertex getVertex(uint index) { return tsCanvasMesh_getVertex_cu(self, index); }
	
	public void setVertexPosition(uint index, in Vector3f position) { tsCanvasMesh_setVertexPosition_ucV3(self, index, in position); }
	/// <summary>
	/// z defaults to 0, so setVertexPosition(i, x, y) places a vertex on the z = 0 plane.
	/// </summary>
	public void setVertexPosition(uint index, float x, float y, float z = 0.0f) { tsCanvasMesh_setVertexPosition_ufff(self, index, x, y, z); }
	public Vector3f getVertexPosition(uint index) { return tsCanvasMesh_getVertexPosition(self, index); }
	
	public void setVertexTexCoord(uint index, in Vector2f texcoord) { tsCanvasMesh_setVertexTexCoord_ucV2(self, index, in texcoord); }
	public void setVertexTexCoord(uint index, float s, float t) { tsCanvasMesh_setVertexTexCoord_uff(self, index, s, t); }
	public Vector2f getVertexTexCoord(uint index) { return tsCanvasMesh_getVertexTexCoord(self, index); }
	
	public void setVertexColor(uint index, in Color color) { tsCanvasMesh_setVertexColor_ucC(self, index, in color); }
	/// <summary>
	/// The color can be passed as a packed uint. getVertexColor returns that uint form even when
	/// the color was set through the Color overload.
	/// </summary>
	public void setVertexColor(uint index, uint color) { tsCanvasMesh_setVertexColor_uu(self, index, color); }
	public uint getVertexColor(uint index) { return tsCanvasMesh_getVertexColor(self, index); }
	
	/// <summary>
	/// Each addVertex overload returns the uint result of its native call unchanged. Overloads
	/// without a color leave the color to the native side.
	/// </summary>
	public uint addVertex(in Vector3f position) { return tsCanvasMesh_addVertex_cV3(self, in position); }
	public uint addVertex(in Vector3f position, uint color) { return tsCanvasMesh_addVertex_cV3u(self, in position, color); }
	public uint addVertex(in Vector3f position, in Vector2f texcoord) { return tsCanvasMesh_addVertex_cV3cV2(self, in position, in texcoord); }
	public uint addVertex(in Vector3f position, in Vector2f texcoord, uint color) { return tsCanvasMesh_addVertex_cV3cV2u(self, in position, in texcoord, color); }
	/// <summary>
	/// When color is omitted, the managed default 0xffffffff is passed to the native call.
	/// </summary>
	public uint addVertex(float x, float y, float z, float s, float t, uint color = 0xffffffff) { return tsCanvasMesh_addVertex_fffffu(self, x, y, z, s, t, color); }
	public uint addVertex(float x, float y, float z, uint color = 0xffffffff) { return tsCanvasMesh_addVertex_fffu(self, x, y, z, color); }
	/// <summary>
	/// Overload choice depends on the third argument's type. addVertex(1f, 2f, 5u) binds here as x,
	/// y, color. addVertex(1f, 2f, 5f) binds to the x, y, z overload above with the default color,
	/// because float has no implicit conversion to uint.
	/// </summary>
	public uint addVertex(float x, float y, uint color = 0xffffffff) { return tsCanvasMesh_addVertex_ffu(self, x, y, color); }
	
	public void clearIndices() { tsCanvasMesh_clearIndices(self); }
	public void setNumIndices(uint num_indices) { tsCanvasMesh_setNumIndices(self, num_indices); }
	public void reserveIndices(uint num_indices) { tsCanvasMesh_reserveIndices(self, num_indices); }
	public uint getNumIndices() { return tsCanvasMesh_getNumIndices(self); }
	/// <summary>
	/// Unlike setVertices, the count is a separate argument and goes to native code unchanged. The
	/// caller keeps it consistent with the array.
	/// </summary>
	public void setIndices(uint[] indices, uint num_indices) { tsCanvasMesh_setIndices(self, indices, num_indices); }
	public void addIndices(uint[] indices, uint num_indices) { tsCanvasMesh_addIndices_upu(self, indices, num_indices); }
	public uint[] getIndices() {
		// The array is sized from the native index count. For example, 6 indices give a 6-element
		// array that is filled from 6 × sizeof(uint) = 24 bytes.
		uint[] ret = new uint[tsCanvasMesh_getNumIndices(self)];
		// sizeof(uint) is the element size handed to Base.setData, so the copy reads 4 bytes per
		// index.
		Base.setData(ref ret, tsCanvasMesh_getIndices_c(self), sizeof(uint));
		return ret;
	}
	public void setIndex(uint index, uint value) { tsCanvasMesh_setIndex(self, index, value); }
	public uint getIndex(uint index) { return tsCanvasMesh_getIndex(self, index); }
	/// <summary>
	/// These overloads append one to four index values in a single native call. They save the
	/// caller from building an array for a few indices.
	/// </summary>
	public void addIndex(uint i0) { tsCanvasMesh_addIndex(self, i0); }
	public void addIndices(uint i0, uint i1) { tsCanvasMesh_addIndices_uu(self, i0, i1); }
	public void addIndices(uint i0, uint i1, uint i2) { tsCanvasMesh_addIndices_uuu(self, i0, i1, i2); }
	public void addIndices(uint i0, uint i1, uint i2, uint i3) { tsCanvasMesh_addIndices_uuuu(self, i0, i1, i2, i3); }
	
	public void setRect(in Rect rect) { tsCanvasMesh_setRect(self, in rect); }
	
	/// <summary>
	/// This string reports the native owner flag and the managed owner field side by side, so a
	/// mismatch between them is visible. Both handles are shown in hex, padded to at least 8
	/// digits.
	/// </summary>
	public override string ToString() { return "Ixtevio.CanvasMesh: " + "Valid: " + tsCanvasMesh_isValidPtr(self).ToString() + "; " + "Owner: " + tsCanvasMesh_isOwnerPtr(self).ToString() + "; " + "Const: " + tsCanvasMesh_isConstPtr(self).ToString() + "; " + "Count: " + tsCanvasMesh_getCountPtr(self).ToString() + "; " + "Internal: 0x" + tsCanvasMesh_getInternalPtr(self).ToString("x8") + "; " + "Self: 0x" + self.Handle.ToString("x8") + "; " + "Owner: " + owner.ToString(); }
	
	/// <summary>
	/// The null check runs first, so a null wrapper converts to false without a native call.
	/// Otherwise the result is the native validity flag, which lets code write if (mesh).
	/// </summary>
	public static implicit operator bool(CanvasMesh ptr) { return ptr != null && tsCanvasMesh_isValidPtr(ptr.getSelf()); }
}

}
