using System;
using System.Runtime.InteropServices;

namespace Ixtevio {
	///
	/// $ingroup Tracing_Group
	///
	/// \brief The Tracing class implementation.
	///
	/// The Tracing class provides access to ray tracing structures creation and
	/// building and contains functions to get ray tracing parameters and flags.
	///
	///
	public class Tracing {
		
		/// [group = "Tracing_Group"]
		public enum Type : uint {
			
			/// [flags = "[display_name: 'Unknown']"]
			Unknown					= 0,				/* Unknown type */
			
			/// [flags = "[display_name: 'Instance 0x%04x']"]
			Instance				= 1,				/* Instance type */
			
			/// [flags = "[display_name: 'Triangle 0x%04x']"]
			Triangle				= 2,				/* Triangle type */
			
			/// [flags = "[display_name: 'Bound 0x%04x']"]
			Bound					= 3,				/* Bound type */
			
			/// [flags = "[display_name: 'NumTypes']"]
			NumTypes				= 4,				/* Number of ray tracing types */
		}
		
		/// [group = "Tracing_Group"]
		public enum Flags : uint {
			
			/// [flags = "[display_name: 'None']"]
			None					= 0,				/* Empty ray tracing flags */
			
			/// [flags = "[display_name: 'Info']"]
			Info					= 1 << 0,			/* Provide build and update size */
			
			/// [flags = "[display_name: 'Update']"]
			Update					= 1 << 1,			/* Allow to update the primitives after the structure is built */
			
			/// [flags = "[display_name: 'Compact']"]
			Compact					= 1 << 2,			/* Optimize the structure size for the fastest update */
			
			/// [flags = "[display_name: 'Transparent']"]
			Transparent				= 1 << 3,			/* No calls to any-hit shaders */
			
			/// [flags = "[display_name: 'FastBuild']"]
			FastBuild				= 1 << 4,			/* Optimize the structure for the fastest build */
			
			/// [flags = "[display_name: 'FastTrace']"]
			FastTrace				= 1 << 5,			/* Optimize the structure for the fastest trace */
			
			/// [flags = "[display_name: 'DefaultFlags']"]
			DefaultFlags			= 0,				/* Default ray tracing flags */
			
			/// [flags = "[display_name: 'NumFlags']"]
			NumFlags				= 6,				/* Number of ray tracing flags */
		}
		
		/// \cond DOXYGEN_SKIP
		
		/// ***
		
		private const string libname = "libIxtevioC_arm64.dylib";
		
		/// <summary>
		/// The HandleRef ties the native pointer to this wrapper. That stops the wrapper from being
		/// finalized while a native call that received it is still running, which would otherwise
		/// delete an owned object in the middle of the call.
		/// </summary>
		protected HandleRef self;
		/// <summary>
		/// Decides whether the finalizer deletes the native object. Nothing in this class changes
		/// it after construction, so acquirePtr or unacquirePtr do not change what the finalizer
		/// does.
		/// </summary>
		protected bool owner;
		
		[DllImport(libname, EntryPoint = "tsTracing_new")]
		private static extern IntPtr tsTracing_new();
		
		[DllImport(libname, EntryPoint = "tsTracing_delete")]
		private static extern void tsTracing_delete(HandleRef self);
		
		[DllImport(libname, EntryPoint = "tsTracing_equalPtr")]
		private static extern bool tsTracing_equalPtr(HandleRef self, HandleRef ptr);
		
		[DllImport(libname, EntryPoint = "tsTracing_copyPtr")]
		private static extern IntPtr tsTracing_copyPtr(HandleRef self);
		
		[DllImport(libname, EntryPoint = "tsTracing_clonePtr")]
		private static extern IntPtr tsTracing_clonePtr(HandleRef self);
		
		[DllImport(libname, EntryPoint = "tsTracing_clearPtr")]
		private static extern void tsTracing_clearPtr(HandleRef self);
		
		[DllImport(libname, EntryPoint = "tsTracing_destroyPtr")]
		private static extern void tsTracing_destroyPtr(HandleRef self);
		
		[DllImport(libname, EntryPoint = "tsTracing_acquirePtr")]
		private static extern void tsTracing_acquirePtr(HandleRef self);
		
		[DllImport(libname, EntryPoint = "tsTracing_unacquirePtr")]
		private static extern void tsTracing_unacquirePtr(HandleRef self);
		
		[DllImport(libname, EntryPoint = "tsTracing_isValidPtr")]
		private static extern bool tsTracing_isValidPtr(HandleRef self);
		
		[DllImport(libname, EntryPoint = "tsTracing_isOwnerPtr")]
		private static extern bool tsTracing_isOwnerPtr(HandleRef self);
		
		[DllImport(libname, EntryPoint = "tsTracing_isConstPtr")]
		private static extern bool tsTracing_isConstPtr(HandleRef self);
		
		[DllImport(libname, EntryPoint = "tsTracing_getCountPtr")]
		private static extern uint tsTracing_getCountPtr(HandleRef self);
		
		[DllImport(libname, EntryPoint = "tsTracing_getInternalPtr")]
		private static extern IntPtr tsTracing_getInternalPtr(HandleRef self);
		
		/// <summary>
		/// A freshly created native object belongs to this wrapper and is deleted when the wrapper
		/// is finalized.
		/// </summary>
		public Tracing() {
			self = new HandleRef(this, tsTracing_new());
			owner = true;
		}
		
		/// <summary>
		/// The copy gets its own pointer from copyPtr and is marked as owner, so each wrapper
		/// deletes only its own pointer. A null argument throws NullReferenceException before any
		/// native call.
		/// </summary>
		public Tracing(Tracing ptr) {
			self = new HandleRef(this, tsTracing_copyPtr(ptr.getSelf()));
			owner = true;
		}
		
		/// <summary>
		/// Wraps a pointer handed back by native code. Ownership is asked from the native side
		/// rather than assumed, so wrapping a borrowed pointer does not delete it on finalization.
		/// </summary>
		public Tracing(IntPtr ptr) {
			self = new HandleRef(this, ptr);
			owner = tsTracing_isOwnerPtr(self);
		}
		
		/// <summary>
		/// Runs on the finalizer thread at a time the runtime chooses. A wrapper that does not own
		/// its pointer leaves the native object untouched.
		/// </summary>
		~Tracing() {
			if(owner) tsTracing_delete(self);
		}
		
		/// <summary>
		/// Compares the native pointers, not the managed wrappers. Two distinct wrappers around the
		/// same native object give true here, while == on the wrappers gives false.
		/// </summary>
		public bool equalPtr(Tracing ptr) {
			return tsTracing_equalPtr(self, ptr.getSelf());
		}
		
		/// <summary>
		/// The result goes through the IntPtr constructor, so whether it deletes the clone depends
		/// on what the native side reports. The copy constructor, unlike this, always marks its
		/// result as owner.
		/// </summary>
		public Tracing clonePtr() {
			return new Tracing(tsTracing_clonePtr(self));
		}
		
		public void clearPtr() {
			tsTracing_clearPtr(self);
		}
		
		public void destroyPtr() {
			tsTracing_destroyPtr(self);
		}
		
		public void acquirePtr() {
			tsTracing_acquirePtr(self);
		}
		
		public void unacquirePtr() {
			tsTracing_unacquirePtr(self);
		}
		
		public bool isValidPtr() {
			return tsTracing_isValidPtr(self);
		}
		
		public bool isOwnerPtr() {
			return tsTracing_isOwnerPtr(self);
		}
		
		public bool isConstPtr() {
			return tsTracing_isConstPtr(self);
		}
		
		public uint getCountPtr() {
			return tsTracing_getCountPtr(self);
		}
		
		public IntPtr getInternalPtr() {
			return tsTracing_getInternalPtr(self);
		}
		
		public HandleRef getSelf() {
			return self;
		}
		
		/// <summary>
		/// The raw IntPtr loses the link to this wrapper that HandleRef keeps. If the wrapper is
		/// then collected while it owns the pointer, the finalizer deletes the native object while
		/// the IntPtr may still be in use, so keep the wrapper referenced for as long as the IntPtr
		/// is used.
		/// </summary>
		public IntPtr getSelfPtr() {
			return self.Handle;
		}
		
		/// <summary>
		/// Lets callers write if (tracing). A null reference yields false instead of throwing, and
		/// a non-null wrapper is true only while the native side reports the pointer valid.
		/// </summary>
		public static implicit operator bool (Tracing ptr) {
			return ptr != null && tsTracing_isValidPtr(ptr.getSelf());
		}
		
		/// <summary>
		/// Sequential layout keeps the fields in declaration order in memory. Reordering, inserting
		/// or removing a field changes the memory image of every copy of this struct.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 16)]
		public struct Instance {
			
			public Matrix4x3f transform;
			public uint data;
			public uint mask;
			public uint flags;
			public uint offset;
			public IntPtr tracing;
			public IntPtr padding;
			
			/// <summary>
			/// padding is left out of the text.
			/// </summary>
			public override string ToString() {
				var str = "";
				str += $"transform: {(transform)}\n";
				str += $"data: {(data)}\n";
				str += $"mask: {(mask)}\n";
				str += $"flags: {(flags)}\n";
				str += $"offset: {(offset)}\n";
				str += $"tracing: {(tracing)}";
				return str;
			}
		}
		
		/// <summary>
		/// There is no layout attribute, but C# structs default to sequential layout. The four
		/// uints make each record 16 bytes, with num_primitives at offset 0 and base_transform at
		/// offset 12.
		/// </summary>
		public struct BuildIndirect {
			
			public uint num_primitives;
			public uint base_primitive;
			public uint base_vertex;
			public uint base_transform;
			
			public override string ToString() {
				var str = "";
				str += $"num_primitives: {(num_primitives)}\n";
				str += $"base_primitive: {(base_primitive)}\n";
				str += $"base_vertex: {(base_vertex)}\n";
				str += $"base_transform: {(base_transform)}";
				return str;
			}
		}
		
		/// <summary>
		/// A literal, not derived from the size of the Instance struct, so editing that struct
		/// leaves this value unchanged.
		/// </summary>
		public const uint InstanceSize = 64;			/* Instance size */
		
		[DllImport(libname, EntryPoint = "tsTracing_getPlatform")]
		private static extern Platform tsTracing_getPlatform(HandleRef self);
		
		[DllImport(libname, EntryPoint = "tsTracing_getPlatformName")]
		private static extern IntPtr tsTracing_getPlatformName(HandleRef self);
		
		[DllImport(libname, EntryPoint = "tsTracing_getIndex")]
		private static extern uint tsTracing_getIndex(HandleRef self);
		
		[DllImport(libname, EntryPoint = "tsTracing_clear")]
		private static extern void tsTracing_clear(HandleRef self);
		
		[DllImport(libname, EntryPoint = "tsTracing_isCreated")]
		private static extern bool tsTracing_isCreated(HandleRef self);
		
		[DllImport(libname, EntryPoint = "tsTracing_isBuilt")]
		private static extern bool tsTracing_isBuilt(HandleRef self);
		
		[DllImport(libname, EntryPoint = "tsTracing_setName")]
		private static extern void tsTracing_setName(HandleRef self, string name);
		
		[DllImport(libname, EntryPoint = "tsTracing_getName")]
		private static extern IntPtr tsTracing_getName(HandleRef self);
		
		[DllImport(libname, EntryPoint = "tsTracing_create")]
		private static extern bool tsTracing_create(HandleRef self, Type type, Flags flags);
		
		[DllImport(libname, EntryPoint = "tsTracing_getType")]
		private static extern Type tsTracing_getType(HandleRef self);
		
		[DllImport(libname, EntryPoint = "tsTracing_getTypeName_TT")]
		private static extern IntPtr tsTracing_getTypeName_TT(Type type);
		
		[DllImport(libname, EntryPoint = "tsTracing_getTypeName_c")]
		private static extern IntPtr tsTracing_getTypeName_c(HandleRef self);
		
		[DllImport(libname, EntryPoint = "tsTracing_isInstanceType")]
		private static extern bool tsTracing_isInstanceType(HandleRef self);
		
		[DllImport(libname, EntryPoint = "tsTracing_isTriangleType")]
		private static extern bool tsTracing_isTriangleType(HandleRef self);
		
		[DllImport(libname, EntryPoint = "tsTracing_isBoundType")]
		private static extern bool tsTracing_isBoundType(HandleRef self);
		
		[DllImport(libname, EntryPoint = "tsTracing_isGeometryType")]
		private static extern bool tsTracing_isGeometryType(HandleRef self);
		
		[DllImport(libname, EntryPoint = "tsTracing_setParameters")]
		private static extern void tsTracing_setParameters(HandleRef self, HandleRef tracing);
		
		[DllImport(libname, EntryPoint = "tsTracing_getNumGeometries")]
		private static extern uint tsTracing_getNumGeometries(HandleRef self);
		
		[DllImport(libname, EntryPoint = "tsTracing_setInstanceBuffer_uBz")]
		private static extern void tsTracing_setInstanceBuffer_uBz(HandleRef self, uint num_instances, HandleRef buffer, ulong offset);
		
		[DllImport(libname, EntryPoint = "tsTracing_setInstanceBuffer_Bz")]
		private static extern void tsTracing_setInstanceBuffer_Bz(HandleRef self, HandleRef buffer, ulong offset);
		
		[DllImport(libname, EntryPoint = "tsTracing_setNumInstances")]
		private static extern void tsTracing_setNumInstances(HandleRef self, uint num_instances);
		
		[DllImport(libname, EntryPoint = "tsTracing_getNumInstances")]
		private static extern uint tsTracing_getNumInstances(HandleRef self);
		
		[DllImport(libname, EntryPoint = "tsTracing_getInstanceBuffer")]
		private static extern IntPtr tsTracing_getInstanceBuffer(HandleRef self);
		
		[DllImport(libname, EntryPoint = "tsTracing_getInstanceOffset")]
		private static extern ulong tsTracing_getInstanceOffset(HandleRef self);
		
		[DllImport(libname, EntryPoint = "tsTracing_setIndirectBuffer")]
		private static extern void tsTracing_setIndirectBuffer(HandleRef self, HandleRef buffer, ulong offset);
		
		[DllImport(libname, EntryPoint = "tsTracing_getIndirectBuffer")]
		private static extern IntPtr tsTracing_getIndirectBuffer(HandleRef self);
		
		[DllImport(libname, EntryPoint = "tsTracing_getIndirectOffset")]
		private static extern ulong tsTracing_getIndirectOffset(HandleRef self);
		
		[DllImport(libname, EntryPoint = "tsTracing_addVertexBuffer")]
		private static extern uint tsTracing_addVertexBuffer(HandleRef self, uint num_vertices, Format format, ulong stride, HandleRef buffer, ulong offset);
		
		[DllImport(libname, EntryPoint = "tsTracing_setVertexBuffer_uuBz")]
		private static extern void tsTracing_setVertexBuffer_uuBz(HandleRef self, uint index, uint num_vertices, HandleRef buffer, ulong offset);
		
		[DllImport(libname, EntryPoint = "tsTracing_setVertexBuffer_uBz")]
		private static extern void tsTracing_setVertexBuffer_uBz(HandleRef self, uint index, HandleRef buffer, ulong offset);
		
		[DllImport(libname, EntryPoint = "tsTracing_setNumVertices")]
		private static extern void tsTracing_setNumVertices(HandleRef self, uint index, uint num_vertices);
		
		[DllImport(libname, EntryPoint = "tsTracing_getNumVertices")]
		private static extern uint tsTracing_getNumVertices(HandleRef self, uint index);
		
		[DllImport(libname, EntryPoint = "tsTracing_getVertexFormat")]
		private static extern Format tsTracing_getVertexFormat(HandleRef self, uint index);
		
		[DllImport(libname, EntryPoint = "tsTracing_getVertexStride")]
		private static extern uint tsTracing_getVertexStride(HandleRef self, uint index);
		
		[DllImport(libname, EntryPoint = "tsTracing_getVertexBuffer")]
		private static extern IntPtr tsTracing_getVertexBuffer(HandleRef self, uint index);
		
		[DllImport(libname, EntryPoint = "tsTracing_getVertexOffset")]
		private static extern ulong tsTracing_getVertexOffset(HandleRef self, uint index);
		
		[DllImport(libname, EntryPoint = "tsTracing_addIndexBuffer")]
		private static extern uint tsTracing_addIndexBuffer(HandleRef self, uint num_indices, Format format, HandleRef buffer, ulong offset);
		
		[DllImport(libname, EntryPoint = "tsTracing_setIndexBuffer_uuBz")]
		private static extern void tsTracing_setIndexBuffer_uuBz(HandleRef self, uint index, uint num_indices, HandleRef buffer, ulong offset);
		
		[DllImport(libname, EntryPoint = "tsTracing_setIndexBuffer_uBz")]
		private static extern void tsTracing_setIndexBuffer_uBz(HandleRef self, uint index, HandleRef buffer, ulong offset);
		
		[DllImport(libname, EntryPoint = "tsTracing_setNumIndices")]
		private static extern void tsTracing_setNumIndices(HandleRef self, uint index, uint num_indices);
		
		[DllImport(libname, EntryPoint = "tsTracing_getNumIndices")]
		private static extern uint tsTracing_getNumIndices(HandleRef self, uint index);
		
		[DllImport(libname, EntryPoint = "tsTracing_getIndexFormat")]
		private static extern Format tsTracing_getIndexFormat(HandleRef self, uint index);
		
		[DllImport(libname, EntryPoint = "tsTracing_getIndexBuffer")]
		private static extern IntPtr tsTracing_getIndexBuffer(HandleRef self, uint index);
		
		[DllImport(libname, EntryPoint = "tsTracing_getIndexOffset")]
		private static extern ulong tsTracing_getIndexOffset(HandleRef self, uint index);
		
		[DllImport(libname, EntryPoint = "tsTracing_addBoundBuffer")]
		private static extern uint tsTracing_addBoundBuffer(HandleRef self, uint num_bounds, ulong stride, HandleRef buffer, ulong offset);
		
		[DllImport(libname, EntryPoint = "tsTracing_setBoundBuffer_uuBz")]
		private static extern void tsTracing_setBoundBuffer_uuBz(HandleRef self, uint index, uint num_bounds, HandleRef buffer, ulong offset);
		
		[DllImport(libname, EntryPoint = "tsTracing_setBoundBuffer_uBz")]
		private static extern void tsTracing_setBoundBuffer_uBz(HandleRef self, uint index, HandleRef buffer, ulong offset);
		
		[DllImport(libname, EntryPoint = "tsTracing_setNumBounds")]
		private static extern void tsTracing_setNumBounds(HandleRef self, uint index, uint num_bounds);
		
		[DllImport(libname, EntryPoint = "tsTracing_getNumBounds")]
		private static extern uint tsTracing_getNumBounds(HandleRef self, uint index);
		
		[DllImport(libname, EntryPoint = "tsTracing_getBoundStride")]
		private static extern uint tsTracing_getBoundStride(HandleRef self, uint index);
		
		[DllImport(libname, EntryPoint = "tsTracing_getBoundBuffer")]
		private static extern IntPtr tsTracing_getBoundBuffer(HandleRef self, uint index);
		
		[DllImport(libname, EntryPoint = "tsTracing_getBoundOffset")]
		private static extern ulong tsTracing_getBoundOffset(HandleRef self, uint index);
		
		[DllImport(libname, EntryPoint = "tsTracing_getDescription")]
		private static extern IntPtr tsTracing_getDescription(HandleRef self);
		
		[DllImport(libname, EntryPoint = "tsTracing_getTracingAddress")]
		private static extern ulong tsTracing_getTracingAddress(HandleRef self);
		
		[DllImport(libname, EntryPoint = "tsTracing_getBuildSize")]
		private static extern ulong tsTracing_getBuildSize(HandleRef self);
		
		[DllImport(libname, EntryPoint = "tsTracing_getUpdateSize")]
		private static extern ulong tsTracing_getUpdateSize(HandleRef self);
		
		[DllImport(libname, EntryPoint = "tsTracing_getMemory")]
		private static extern ulong tsTracing_getMemory(HandleRef self);
		
		/// ***
		/// \endcond
		
		//
		// Platform
		//
		
		/// Returns tracing platform.
		public Platform getPlatform() {
			return tsTracing_getPlatform(self);
		}
		
		/// Returns tracing platform name.
		public string getPlatformName() { return Base.getCString(tsTracing_getPlatformName(self)); }
		
		//
		// Clear
		//
		
		/// Returns tracing index.
		public uint getIndex() {
			return tsTracing_getIndex(self);
		}
		
		/// Clears tracing.
		public void clear() {
			tsTracing_clear(self);
		}
		
		//
		// State
		//
		
		/// Returns \b true if tracing was created, otherwise returns \b false.
		public bool isCreated() {
			return tsTracing_isCreated(self);
		}
		
		/// Returns \b true if tracing was built, otherwise returns \b false.
		public bool isBuilt() {
			return tsTracing_isBuilt(self);
		}
		
		//
		// Name
		//
		
		/// Sets tracing name.
		public void setName(string name) {
			// The string is marshalled into a temporary native copy that lives only for this call.
			// A null name is passed as a null pointer.
			tsTracing_setName(self, name);
		}
		
		/// Returns tracing name.
		public string getName() { return Base.getString(tsTracing_getName(self)); }
		
		//
		// Create
		//
		
		/// Creates tracing using the type and the flags.
		public bool create(Type type, Flags flags = Flags.None) {
			// Returns the native result. Flags default to None, which has the same value, 0, as
			// DefaultFlags.
			return tsTracing_create(self, type, flags);
		}
		
		//
		// Type
		//
		
		/// Returns tracing type.
		public Type getType() {
			return tsTracing_getType(self);
		}
		
		
		/// Returns tracing type name.
		public static string getTypeName(Type type) {
			// Needs no instance and passes any Type value to native as is, including Unknown and
			// NumTypes.
			return Base.getCString(tsTracing_getTypeName_TT(type));
		}
		
		/// Returns tracing type name.
		public string getTypeName() {
			return Base.getCString(tsTracing_getTypeName_c(self));
		}
		
		/// Returns \b true if the tracing type is Instance, otherwise returns \b false.
		public bool isInstanceType() {
			return tsTracing_isInstanceType(self);
		}
		
		/// Returns \b true if the tracing type is Triangle, otherwise returns \b false.
		public bool isTriangleType() {
			return tsTracing_isTriangleType(self);
		}
		
		/// Returns \b true if the tracing type is Bound, otherwise returns \b false.
		public bool isBoundType() {
			return tsTracing_isBoundType(self);
		}
		
		/// Returns \b true if the tracing type is Triangle or Bound, otherwise returns \b false.
		public bool isGeometryType() {
			return tsTracing_isGeometryType(self);
		}
		
		//
		// Parameters
		//
		
		/// Sets instance/geometry tracing structures.
		public void setParameters(Tracing tracing) {
			// tracing must not be null; getSelf is called on it directly.
			tsTracing_setParameters(self, tracing.getSelf());
		}
		
		/// Returns geometry count.
		public uint getNumGeometries() {
			return tsTracing_getNumGeometries(self);
		}
		
		/// Sets instance buffer \a buffer, number of instances \a num_instances and offset \a offset in the buffer.
		public void setInstanceBuffer(uint num_instances, Buffer buffer, ulong offset = 0) {
			// Both instance buffer overloads call getSelf on buffer, so null throws. This one
			// passes a count; the shorter overload passes none.
			tsTracing_setInstanceBuffer_uBz(self, num_instances, buffer.getSelf(), offset);
		}
		
		/// Sets instance buffer \a buffer and offset \a offset in the buffer.
		public void setInstanceBuffer(Buffer buffer, ulong offset = 0) {
			tsTracing_setInstanceBuffer_Bz(self, buffer.getSelf(), offset);
		}
		
		/// Sets instance count \a num_instances.
		public void setNumInstances(uint num_instances) {
			tsTracing_setNumInstances(self, num_instances);
		}
		
		/// Returns instance count.
		public uint getNumInstances() {
			return tsTracing_getNumInstances(self);
		}
		
		/// Returns instance buffer.
		public Buffer getInstanceBuffer() {
			// Each call builds a new Buffer wrapper around the returned pointer. Two calls
			// therefore give different objects for the same native buffer, and the lifetime of
			// each follows the Buffer IntPtr constructor.
			return new Buffer(tsTracing_getInstanceBuffer(self));
		}
		
		/// Returns instance buffer offset.
		public ulong getInstanceOffset() {
			return tsTracing_getInstanceOffset(self);
		}
		
		/// Sets indirect buffer \a buffer and offset \a offset in the buffer.
		public void setIndirectBuffer(Buffer buffer, ulong offset = 0) {
			// buffer must not be null; getSelf is called on it directly.
			tsTracing_setIndirectBuffer(self, buffer.getSelf(), offset);
		}
		
		/// Returns indirect buffer.
		public Buffer getIndirectBuffer() {
			// Like getInstanceBuffer, this makes a new wrapper on every call.
			return new Buffer(tsTracing_getIndirectBuffer(self));
		}
		
		/// Returns indirect buffer offset.
		public ulong getIndirectOffset() {
			return tsTracing_getIndirectOffset(self);
		}
		
		//
		// Vertex
		//
		
		/// Adds vertex buffer with the number of vertices \a num_vertices, vertex format \a format, stride \a stride, buffer \a buffer and offset \a offset in the buffer.
		public uint addVertexBuffer(uint num_vertices, Format format, ulong stride, Buffer buffer = null, ulong offset = 0) {
			// A null buffer is sent as Base.Null, so the vertex layout can be registered before
			// any buffer exists. The setVertexBuffer overloads have no such check and throw on
			// null.
			return tsTracing_addVertexBuffer(self, num_vertices, format, stride, buffer != null ? buffer.getSelf() : Base.Null, offset);
		}
		
		/// Sets vertex buffer with index \a index, number of vertices \a num_vertices, buffer \a buffer and offset \a offset in the buffer.
		public void setVertexBuffer(uint index, uint num_vertices, Buffer buffer, ulong offset = 0) {
			// Unlike addVertexBuffer, buffer is required here. A null buffer throws
			// NullReferenceException before the native call.
			tsTracing_setVertexBuffer_uuBz(self, index, num_vertices, buffer.getSelf(), offset);
		}
		
		/// Sets vertex buffer with index \a index, buffer \a buffer and offset \a offset in the buffer.
		public void setVertexBuffer(uint index, Buffer buffer, ulong offset = 0) {
			tsTracing_setVertexBuffer_uBz(self, index, buffer.getSelf(), offset);
		}
		
		/// Sets number of vertices \a num_vertices in the vertex buffer with index \a index.
		public void setNumVertices(uint index, uint num_vertices) {
			tsTracing_setNumVertices(self, index, num_vertices);
		}
		
		/// Returns number of vertices in the vertex buffer with index \a index.
		public uint getNumVertices(uint index) {
			return tsTracing_getNumVertices(self, index);
		}
		
		/// Returns vertex format in the vertex buffer with index \a index.
		public Format getVertexFormat(uint index) {
			return tsTracing_getVertexFormat(self, index);
		}
		
		/// Returns vertex stride in the vertex buffer with index \a index.
		public uint getVertexStride(uint index) {
			return tsTracing_getVertexStride(self, index);
		}
		
		/// Returns vertex buffer with index \a index.
		public Buffer getVertexBuffer(uint index) {
			return new Buffer(tsTracing_getVertexBuffer(self, index));
		}
		
		/// Returns vertex buffer offset in the vertex buffer with index \a index.
		public ulong getVertexOffset(uint index) {
			return tsTracing_getVertexOffset(self, index);
		}
		
		//
		// Index
		//
		
		/// Adds index buffer with the number of indices \a num_indices, index format \a format, buffer \a buffer and offset \a offset in the buffer.
		public uint addIndexBuffer(uint num_indices, Format format, Buffer buffer = null, ulong offset = 0) {
			// Same null handling as addVertexBuffer. Index buffers take a format but no stride.
			return tsTracing_addIndexBuffer(self, num_indices, format, buffer != null ? buffer.getSelf() : Base.Null, offset);
		}
		
		/// Sets index buffer with index \a index, number of indices \a num_indices, buffer \a buffer and offset \a offset in the buffer.
		public void setIndexBuffer(uint index, uint num_indices, Buffer buffer, ulong offset = 0) {
			// buffer must not be null; getSelf is called on it directly.
			tsTracing_setIndexBuffer_uuBz(self, index, num_indices, buffer.getSelf(), offset);
		}
		
		/// Sets index buffer with index \a index, buffer \a buffer and offset \a offset in the buffer.
		public void setIndexBuffer(uint index, Buffer buffer, ulong offset = 0) {
			tsTracing_setIndexBuffer_uBz(self, index, buffer.getSelf(), offset);
		}
		
		/// Sets number of indices \a num_indices in the index buffer with index \a index.
		public void setNumIndices(uint index, uint num_indices) {
			tsTracing_setNumIndices(self, index, num_indices);
		}
		
		/// Returns number of indices in the index buffer with index \a index.
		public uint getNumIndices(uint index) {
			return tsTracing_getNumIndices(self, index);
		}
		
		/// Returns index format in the index buffer with index \a index.
		public Format getIndexFormat(uint index) {
			return tsTracing_getIndexFormat(self, index);
		}
		
		/// Returns index buffer with index \a index.
		public Buffer getIndexBuffer(uint index) {
			return new Buffer(tsTracing_getIndexBuffer(self, index));
		}
		
		/// Returns index buffer offset in the index buffer with index \a index.
		public ulong getIndexOffset(uint index) {
			return tsTracing_getIndexOffset(self, index);
		}
		
		//
		// Bound
		//
		
		/// Adds bound buffer with the number of bounds \a num_bounds, bound stride \a stride, buffer \a buffer and offset \a offset in the buffer.
		public uint addBoundBuffer(uint num_bounds, ulong stride, Buffer buffer = null, ulong offset = 0) {
			// Same null handling as addVertexBuffer. Bound buffers take a stride but no format.
			return tsTracing_addBoundBuffer(self, num_bounds, stride, buffer != null ? buffer.getSelf() : Base.Null, offset);
		}
		
		/// Sets bound buffer with index \a index, number of bounds \a num_bounds, buffer \a buffer and offset \a offset in the buffer.
		public void setBoundBuffer(uint index, uint num_bounds, Buffer buffer, ulong offset = 0) {
			// buffer must not be null; getSelf is called on it directly.
			tsTracing_setBoundBuffer_uuBz(self, index, num_bounds, buffer.getSelf(), offset);
		}
		
		/// Sets bound buffer with index \a index, buffer \a buffer and offset \a offset in the buffer.
		public void setBoundBuffer(uint index, Buffer buffer, ulong offset = 0) {
			tsTracing_setBoundBuffer_uBz(self, index, buffer.getSelf(), offset);
		}
		
		/// Sets number of bounds \a num_bounds in the bound buffer with index \a index.
		public void setNumBounds(uint index, uint num_bounds) {
			tsTracing_setNumBounds(self, index, num_bounds);
		}
		
		/// Returns number of bounds in the bound buffer with index \a index.
		public uint getNumBounds(uint index) {
			return tsTracing_getNumBounds(self, index);
		}
		
		/// Returns bound stride in the bound buffer with index \a index.
		public uint getBoundStride(uint index) {
			return tsTracing_getBoundStride(self, index);
		}
		
		/// Returns bound buffer with index \a index.
		public Buffer getBoundBuffer(uint index) {
			return new Buffer(tsTracing_getBoundBuffer(self, index));
		}
		
		/// Returns bound buffer offset in the bound buffer with index \a index.
		public ulong getBoundOffset(uint index) {
			return tsTracing_getBoundOffset(self, index);
		}
		
		//
		// Information
		//
		
		/// Returns tracing description.
		public string getDescription() { return Base.getString(tsTracing_getDescription(self)); }
		
		/// Returns tracing address.
		public ulong getTracingAddress() {
			return tsTracing_getTracingAddress(self);
		}
		
		/// Returns size of buffer required to build tracing structures.
		public ulong getBuildSize() {
			return tsTracing_getBuildSize(self);
		}
		
		/// Returns size of buffer required to update built tracing structures.
		public ulong getUpdateSize() {
			return tsTracing_getUpdateSize(self);
		}
		
		/// Returns tracing structures memory on GPU.
		public ulong getMemory() {
			return tsTracing_getMemory(self);
		}
		
		/// ***
		/// \cond DOXYGEN_SKIP
		
		public override string ToString() {
			var str = "";
			str += "Ixtevio.Tracing:";
			str += " Valid: " + tsTracing_isValidPtr(self) + ";";
			// This Owner is what the native side reports now. The second Owner at the end is the
			// managed field fixed at construction, the one the finalizer uses; the two can differ.
			str += " Owner: " + tsTracing_isOwnerPtr(self) + ";";
			str += " Const: " + tsTracing_isConstPtr(self) + ";";
			str += " Count: " + tsTracing_getCountPtr(self) + ";";
			// ToString("x8") pads to at least eight hex digits but never truncates, so a pointer
			// of 0x1a2b3c4d5e prints as 0x1a2b3c4d5e, not cut to eight digits.
			str += " Internal: 0x" + tsTracing_getInternalPtr(self).ToString("x8") + ";";
			str += " Self: 0x" + self.Handle.ToString("x8") + ";";
			str += " Owner: " + owner;
			return str;
		}
		
		/// ***
		/// \endcond
	}
}
