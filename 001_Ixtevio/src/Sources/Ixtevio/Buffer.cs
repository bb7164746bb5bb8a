/*
 * Wraps a native buffer object and a native table of buffers in managed classes that forward every
 * call to exported C functions through P/Invoke. Each wrapper holds a HandleRef to its native
 * object and an owner flag, and its finalizer deletes the native object only when that flag is
 * set. A wrapper gets its native object in one of three ways: a fresh native allocation, a native
 * copy of another wrapper, or adoption of a raw pointer whose ownership is read back from the
 * native side. BufferTable.get hands out Buffer wrappers through that raw-pointer path, and string
 * results are converted through Base helpers.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixtevio {
	public class Buffer {
		/// <summary>
		/// Pairs the native pointer with this wrapper, so the wrapper stays reachable for the
		/// length of each P/Invoke call and the finalizer cannot run in the middle of one.
		/// </summary>
		protected HandleRef self;
		/// <summary>
		/// Read only by the finalizer. The first two constructors set it to true, and the IntPtr
		/// constructor takes it from the native side. No later call changes it.
		/// </summary>
		protected bool owner;

		/// <summary>
		/// If the named library cannot be loaded, the first call through any of these imports
		/// throws DllNotFoundException rather than failing at construction of the class.
		/// </summary>
		[DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsBuffer_new();
		[DllImport("libIxtevioC_arm64.dylib")] private static extern void tsBuffer_delete(HandleRef self);

		[DllImport("libIxtevioC_arm64.dylib")] private static extern Boolean tsBuffer_equalPtr(HandleRef self, HandleRef ptr);
		[DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsBuffer_copyPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsBuffer_clonePtr(HandleRef self);

		[DllImport("libIxtevioC_arm64.dylib")] private static extern void tsBuffer_clearPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")] private static extern void tsBuffer_destroyPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")] private static extern void tsBuffer_acquirePtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")] private static extern void tsBuffer_unacquirePtr(HandleRef self);

		[DllImport("libIxtevioC_arm64.dylib")] private static extern Boolean tsBuffer_isValidPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")] private static extern Boolean tsBuffer_isOwnerPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")] private static extern Boolean tsBuffer_isConstPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")] private static extern UInt32 tsBuffer_getCountPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsBuffer_getInternalPtr(HandleRef self);

		/// <summary>
		/// Each member from Read to Accel is a distinct bit, 0 through 20, so members combine with
		/// the | operator. For example, Read | Write is 3 and Vertex | Index is 0x60000.
		/// </summary>
		public enum Flags : UInt32 {
			None = 0,
			Read = 1 << 0,
			Write = 1 << 1,
			Source = 1 << 2,
			Sparse = 1 << 3,
			Shared = 1 << 4,
			Mapped = 1 << 5,
			Extern = 1 << 6,
			Interop = 1 << 7,
			Dynamic = 1 << 8,
			Uniform = 1 << 9,
			Storage = 1 << 10,
			Address = 1 << 11,
			Tracing = 1 << 12,
			Scratch = 1 << 13,
			Binding = 1 << 14,
			Indirect = 1 << 15,
			Conditional = 1 << 16,
			Vertex = 1 << 17,
			Index = 1 << 18,
			Texel = 1 << 19,
			Accel = 1 << 20,
			
			/// <summary>
			/// These two are not bits. NumFlags counts the 21 bit members, and its value 21 is
			/// 0b10101, which would read as Read | Source | Shared if used as a mask. DefaultFlags
			/// is simply zero.
			/// </summary>
			DefaultFlags = None,
			NumFlags = 21,
		};

		/// <summary>
		/// Allocates a new native buffer that this wrapper owns and deletes when finalized.
		/// </summary>
		public Buffer() {
			self = new HandleRef(this, tsBuffer_new());
			owner = true;
		}

		/// <summary>
		/// The native side produces the copy, and this wrapper claims ownership of it without
		/// asking the native side. Passing null throws NullReferenceException at ptr.getSelf().
		/// </summary>
		public Buffer(Buffer ptr) {
			self = new HandleRef(this, tsBuffer_copyPtr(ptr.getSelf()));
			owner = true;
		}

		/// <summary>
		/// Adopts an existing native pointer. Ownership is whatever tsBuffer_isOwnerPtr reports at
		/// this moment, so a non-owning wrapper never deletes the object. clonePtr and
		/// BufferTable.get build their results through this constructor.
		/// </summary>
		public Buffer(IntPtr ptr) {
			self = new HandleRef(this, ptr);
			owner = tsBuffer_isOwnerPtr(self);
		}

		/// <summary>
		/// Runs on the finalizer thread at a time chosen by the garbage collector, so native memory
		/// is released only then. An adopted pointer that the native side did not own is left
		/// alone.
		/// </summary>
		~Buffer() {
			if(owner) {
				tsBuffer_delete(self);
			}
		}

		/// <summary>
		/// Compares the two native objects on the native side, not the managed references. A null
		/// argument throws before any native call.
		/// </summary>
		public Boolean equalPtr(Buffer ptr) { return tsBuffer_equalPtr(self, ptr.getSelf()); }
		/// <summary>
		/// Because the clone is wrapped through the IntPtr constructor, the native side decides
		/// whether the new wrapper will delete it.
		/// </summary>
		public Buffer clonePtr() { return new Buffer(tsBuffer_clonePtr(self)); }

		/// <summary>
		/// These four calls change native state only. The managed owner field keeps its constructor
		/// value, so after them it can differ from what isOwnerPtr reports.
		/// </summary>
		public void clearPtr() { tsBuffer_clearPtr(self); }
		public void destroyPtr() { tsBuffer_destroyPtr(self); }
		public void acquirePtr() { tsBuffer_acquirePtr(self); }
		public void unacquirePtr() { tsBuffer_unacquirePtr(self); }

		public Boolean isValidPtr() { return tsBuffer_isValidPtr(self); }
		public Boolean isOwnerPtr() { return tsBuffer_isOwnerPtr(self); }
		public Boolean isConstPtr() { return tsBuffer_isConstPtr(self); }
		public UInt32 getCountPtr() { return tsBuffer_getCountPtr(self); }
		public IntPtr getInternalPtr() { return tsBuffer_getInternalPtr(self); }

		/// <summary>
		/// Exposes the handle so that other wrappers can pass this object as the ptr argument of
		/// their native calls.
		/// </summary>
		public HandleRef getSelf() { return self; }
		public IntPtr getSelfPtr() { return self.Handle; }

		[DllImport("libIxtevioC_arm64.dylib")] private static extern Platform tsBuffer_getPlatform(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsBuffer_getPlatformName(HandleRef self);
		public Platform getPlatform() { return tsBuffer_getPlatform(self); }
		/// <summary>
		/// Platform and format names go through Base.getCString, while name, flags name and
		/// description go through Base.getString. Keep each native call paired with the same helper
		/// when adding members.
		/// </summary>
		public string getPlatformName() { return Base.getCString(tsBuffer_getPlatformName(self)); }

		[DllImport("libIxtevioC_arm64.dylib")] private static extern UInt32 tsBuffer_getIndex(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")] private static extern void tsBuffer_clear(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")] private static extern Boolean tsBuffer_isCreated(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")] private static extern void tsBuffer_setName(HandleRef self, string name);
		[DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsBuffer_getName(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")] private static extern Boolean tsBuffer_create(HandleRef self, Flags flags, UInt64 size, Format format);
		[DllImport("libIxtevioC_arm64.dylib")] private static extern Boolean tsBuffer_isMapped(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")] private static extern Flags tsBuffer_getFlags(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")] private static extern Boolean tsBuffer_hasFlag(HandleRef self, Flags flags);
		[DllImport("libIxtevioC_arm64.dylib")] private static extern Boolean tsBuffer_hasFlags(HandleRef self, Flags flags);
		[DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsBuffer_getFlagsName(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")] private static extern Format tsBuffer_getFormat(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsBuffer_getFormatName(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")] private static extern UInt32 tsBuffer_getComponents(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")] private static extern UInt32 tsBuffer_getPixelSize(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")] private static extern UInt64 tsBuffer_getSize(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")] private static extern UInt64 tsBuffer_getPageSize(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsBuffer_getDescription(HandleRef self);

		public UInt32 getIndex() { return tsBuffer_getIndex(self); }
		public void clear() { tsBuffer_clear(self); }
		public Boolean isCreated() { return tsBuffer_isCreated(self); }
		public void setName(string name) { tsBuffer_setName(self, name); }
		public string getName() { return Base.getString(tsBuffer_getName(self)); }
		/// <summary>
		/// The format defaults to Format.Unknown, so a buffer can be created from flags and size
		/// alone. The result is the native success value.
		/// </summary>
		public Boolean create(Flags flags, UInt64 size, Format format = Format.Unknown) { return tsBuffer_create(self, flags, size, format); }
		public Boolean isMapped() { return tsBuffer_isMapped(self); }
		public Flags getFlags() { return tsBuffer_getFlags(self); }
		/// <summary>
		/// hasFlag and hasFlags both pass a Flags mask straight through. Any difference between
		/// them is decided on the native side.
		/// </summary>
		public Boolean hasFlag(Flags flags) { return tsBuffer_hasFlag(self, flags); }
		public Boolean hasFlags(Flags flags) { return tsBuffer_hasFlags(self, flags); }
		public string getFlagsName() { return Base.getString(tsBuffer_getFlagsName(self)); }
		public Format getFormat() { return tsBuffer_getFormat(self); }
		public string getFormatName() { return Base.getCString(tsBuffer_getFormatName(self)); }
		public UInt32 getComponents() { return tsBuffer_getComponents(self); }
		public UInt32 getPixelSize() { return tsBuffer_getPixelSize(self); }
		public UInt64 getSize() { return tsBuffer_getSize(self); }
		public UInt64 getPageSize() { return tsBuffer_getPageSize(self); }
		public string getDescription() { return Base.getString(tsBuffer_getDescription(self)); }

		/// <summary>
		/// Every field is queried live from native code except the final Owner, which is the
		/// managed field. The first Owner is the native report, so the two can disagree. The "x8"
		/// format pads the pointer to at least eight hex digits, and 64-bit addresses print longer.
		/// </summary>
		public override string ToString() { return ("Ixtevio.Buffer: " +
			"Valid: " + tsBuffer_isValidPtr(self) + "; " +
			"Owner: " + tsBuffer_isOwnerPtr(self) + "; " +
			"Const: " + tsBuffer_isConstPtr(self) + "; " +
			"Count: " + tsBuffer_getCountPtr(self) + "; " +
			"Internal: 0x" + tsBuffer_getInternalPtr(self).ToString("x8") + "; " +
			"Self: 0x" + self.Handle.ToString("x8") + "; " +
			"Owner: " + owner); }

		/// <summary>
		/// Lets a wrapper be tested as a condition. A null reference yields false without any
		/// native call; otherwise the result is the native validity check.
		/// </summary>
		public static implicit operator Boolean(Buffer ptr) { return ptr != null && tsBuffer_isValidPtr(ptr.getSelf()); }
	}

	////////////////////////////////////////////////////////////////////////////////
	//
	// tsBufferTable Interface
	//
	////////////////////////////////////////////////////////////////////////////////
	public sealed class BufferTable {
		/// <summary>
		/// Same handle-and-ownership pattern as Buffer: the pointer is paired with this wrapper for
		/// the length of each native call.
		/// </summary>
		private HandleRef self;
		/// <summary>
		/// Decides whether the finalizer calls tsBufferTable_delete. It is fixed at construction,
		/// as in Buffer.
		/// </summary>
		private bool owner;

		[DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsBufferTable_new();
		[DllImport("libIxtevioC_arm64.dylib")] private static extern void tsBufferTable_delete(HandleRef self);

		[DllImport("libIxtevioC_arm64.dylib")] private static extern Boolean tsBufferTable_equalPtr(HandleRef self, HandleRef ptr);
		[DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsBufferTable_copyPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsBufferTable_clonePtr(HandleRef self);

		[DllImport("libIxtevioC_arm64.dylib")] private static extern void tsBufferTable_clearPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")] private static extern void tsBufferTable_destroyPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")] private static extern void tsBufferTable_acquirePtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")] private static extern void tsBufferTable_unacquirePtr(HandleRef self);

		[DllImport("libIxtevioC_arm64.dylib")] private static extern Boolean tsBufferTable_isValidPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")] private static extern Boolean tsBufferTable_isOwnerPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")] private static extern Boolean tsBufferTable_isConstPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")] private static extern UInt32 tsBufferTable_getCountPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsBufferTable_getInternalPtr(HandleRef self);

		public BufferTable() {
			self = new HandleRef(this, tsBufferTable_new());
			owner = true;
		}

		/// <summary>
		/// Takes ownership of a native copy of the given table. A null argument throws at
		/// ptr.getSelf().
		/// </summary>
		public BufferTable(BufferTable ptr) {
			self = new HandleRef(this, tsBufferTable_copyPtr(ptr.getSelf()));
			owner = true;
		}

		/// <summary>
		/// Adopts a raw table pointer, with ownership read from the native side.
		/// </summary>
		public BufferTable(IntPtr ptr) {
			self = new HandleRef(this, ptr);
			owner = tsBufferTable_isOwnerPtr(self);
		}

		/// <summary>
		/// Deletes the native table only when this wrapper owns it, at a time chosen by the garbage
		/// collector.
		/// </summary>
		~BufferTable() {
			if(owner) {
				tsBufferTable_delete(self);
			}
		}

		public Boolean equalPtr(BufferTable ptr) { return tsBufferTable_equalPtr(self, ptr.getSelf()); }
		/// <summary>
		/// The cloned table's ownership is reported by the native side through the IntPtr
		/// constructor.
		/// </summary>
		public BufferTable clonePtr() { return new BufferTable(tsBufferTable_clonePtr(self)); }

		public void clearPtr() { tsBufferTable_clearPtr(self); }
		public void destroyPtr() { tsBufferTable_destroyPtr(self); }
		public void acquirePtr() { tsBufferTable_acquirePtr(self); }
		public void unacquirePtr() { tsBufferTable_unacquirePtr(self); }

		public Boolean isValidPtr() { return tsBufferTable_isValidPtr(self); }
		public Boolean isOwnerPtr() { return tsBufferTable_isOwnerPtr(self); }
		public Boolean isConstPtr() { return tsBufferTable_isConstPtr(self); }
		public UInt32 getCountPtr() { return tsBufferTable_getCountPtr(self); }
		public IntPtr getInternalPtr() { return tsBufferTable_getInternalPtr(self); }

		public HandleRef getSelf() { return self; }
		public IntPtr getSelfPtr() { return self.Handle; }

		[DllImport("libIxtevioC_arm64.dylib")] private static extern Platform tsBufferTable_getPlatform(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsBufferTable_getPlatformName(HandleRef self);
		public Platform getPlatform() { return tsBufferTable_getPlatform(self); }
		public string getPlatformName() { return Base.getCString(tsBufferTable_getPlatformName(self)); }

		[DllImport("libIxtevioC_arm64.dylib")] private static extern UInt32 tsBufferTable_getIndex(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")] private static extern void tsBufferTable_clear(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")] private static extern Boolean tsBufferTable_isCreated(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")] private static extern void tsBufferTable_setName(HandleRef self, string name);
		[DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsBufferTable_getName(HandleRef self);
		/// <summary>
		/// The table size is a 32-bit count, whereas Buffer.create takes a 64-bit byte size.
		/// </summary>
		[DllImport("libIxtevioC_arm64.dylib")] private static extern Boolean tsBufferTable_create(HandleRef self, UInt32 size);
		[DllImport("libIxtevioC_arm64.dylib")] private static extern UInt32 tsBufferTable_getSize(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")] private static extern IntPtr tsBufferTable_get(HandleRef self, UInt32 index);
		[DllImport("libIxtevioC_arm64.dylib")] private static extern Boolean tsBufferTable_isOwner(HandleRef self, UInt32 index);
		[DllImport("libIxtevioC_arm64.dylib")] private static extern UInt64 tsBufferTable_getMemory(HandleRef self);

		public UInt32 getIndex() { return tsBufferTable_getIndex(self); }
		public void clear() { tsBufferTable_clear(self); }
		public Boolean isCreated() { return tsBufferTable_isCreated(self); }
		public void setName(string name) { tsBufferTable_setName(self, name); }
		public string getName() { return Base.getString(tsBufferTable_getName(self)); }
		public Boolean create(UInt32 size) { return tsBufferTable_create(self, size); }
		public UInt32 getSize() { return tsBufferTable_getSize(self); }
		/// <summary>
		/// Builds a new Buffer wrapper on every call, whose ownership comes from
		/// tsBuffer_isOwnerPtr. Two calls with the same index give different managed objects, so
		/// compare them with equalPtr. An owning wrapper obtained here deletes its native buffer
		/// when finalized.
		/// </summary>
		public Buffer get(UInt32 index) { return new Buffer(tsBufferTable_get(self, index)); }
		/// <summary>
		/// Reports the native ownership of the buffer stored at the given slot, which is the same
		/// fact the wrapper from get reads when it is constructed.
		/// </summary>
		public Boolean isOwner(UInt32 index) { return tsBufferTable_isOwner(self, index); }
		/// <summary>
		/// The value returned by the native side is a 64-bit quantity.
		/// </summary>
		public UInt64 getMemory() { return tsBufferTable_getMemory(self); }

		/// <summary>
		/// Same diagnostic layout as Buffer.ToString: the first Owner is the native report and the
		/// last is the managed field.
		/// </summary>
		public override string ToString() { return ("Ixtevio.BufferTable: " +
			"Valid: " + tsBufferTable_isValidPtr(self) + "; " +
			"Owner: " + tsBufferTable_isOwnerPtr(self) + "; " +
			"Const: " + tsBufferTable_isConstPtr(self) + "; " +
			"Count: " + tsBufferTable_getCountPtr(self) + "; " +
			"Internal: 0x" + tsBufferTable_getInternalPtr(self).ToString("x8") + "; " +
			"Self: 0x" + self.Handle.ToString("x8") + "; " +
			"Owner: " + owner); }

		/// <summary>
		/// A null table converts to false without touching native code; otherwise the native
		/// validity check decides.
		/// </summary>
		public static implicit operator Boolean(BufferTable ptr) { return ptr != null && tsBufferTable_isValidPtr(ptr.getSelf()); }
	}
}
