/*
 * Wraps a native stream object reached through P/Invoke, with each public method passing the
 * stored HandleRef to the matching exported tsStream function. A wrapper either creates the native
 * object in its public constructor and owns it, or is built with owner false and leaves deletion
 * elsewhere. The finalizer deletes the native object only when owner is set. The protected
 * constructor sets just the flag, so self must be assigned before any wrapper method runs.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixtevio {

	public partial class Stream {

		[DllImport("libIxtevioC_arm64d.dylib")]
		static extern IntPtr tsStream_new();
		[DllImport("libIxtevioC_arm64d.dylib")]
		static extern void tsStream_delete(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")]
		static extern bool tsStream_equalPtr(HandleRef self, HandleRef ptr);
		[DllImport("libIxtevioC_arm64d.dylib")]
		static extern IntPtr tsStream_copyPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")]
		static extern IntPtr tsStream_clonePtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")]
		static extern void tsStream_clearPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")]
		static extern void tsStream_destroyPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")]
		static extern void tsStream_acquirePtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")]
		static extern void tsStream_unacquirePtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")]
		static extern bool tsStream_isValidPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")]
		static extern bool tsStream_isOwnerPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")]
		static extern bool tsStream_isConstPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")]
		static extern uint tsStream_getCountPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")]
		static extern IntPtr tsStream_getInternalPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64d.dylib")]
		static extern IntPtr tsStream_getData(HandleRef self);

		public Stream() {
			// HandleRef ties the pointer to this wrapper, keeping it alive for the length of each
			// native call so the finalizer cannot run mid-call.
			self = new HandleRef(this, tsStream_new());
			owner = true;
		}

		protected Stream(bool owner) {
			this.owner = owner;
		}

		/// <summary>
		/// Runs on the finalizer thread at no fixed time; a non-owning wrapper never frees, so the
		/// native object must outlive it.
		/// </summary>
		~Stream() {
			if(owner) tsStream_delete(self);
		}

		public bool equalPtr(Stream ptr) { return tsStream_equalPtr(self, ptr.getSelf()); }
		public Stream clonePtr() { return new Stream(tsStream_clonePtr(self)); }
		public void clearPtr() { tsStream_clearPtr(self); }
		public void destroyPtr() { tsStream_destroyPtr(self); }
		public void acquirePtr() { tsStream_acquirePtr(self); }
		public void unacquirePtr() { tsStream_unacquirePtr(self); }
		public bool isValidPtr() { return tsStream_isValidPtr(self); }
		public bool isOwnerPtr() { return tsStream_isOwnerPtr(self); }
		public bool isConstPtr() { return tsStream_isConstPtr(self); }
		public uint getCountPtr() { return tsStream_getCountPtr(self); }
		public IntPtr getInternalPtr() { return tsStream_getInternalPtr(self); }
		public HandleRef getSelf() { return self; }
		public IntPtr getSelfPtr() { return self.Handle; }

		/// <summary>
		/// Reads getSize() byte elements starting at the pointer that tsStream_getData returns.
		/// </summary>
		public byte[] getData() { return Base.getArray<byte>(tsStream_getData(self), getSize()); }

		public override string ToString() {
			// The two Owner entries can differ: the first is the native side's answer, the last is
			// this wrapper's own flag. The format x8 pads pointers to at least eight hex digits.
			return "Ixtevio.Stream: Valid: " + tsStream_isValidPtr(self).ToString() +
				"; Owner: " + tsStream_isOwnerPtr(self).ToString() +
				"; Const: " + tsStream_isConstPtr(self).ToString() +
				"; Count: " + tsStream_getCountPtr(self).ToString() +
				"; Internal: 0x" + tsStream_getInternalPtr(self).ToString("x8") +
				"; Self: 0x" + self.Handle.ToString("x8") +
				"; Owner: " + owner.ToString();
		}

		protected HandleRef self;
		/// <summary>
		/// Decides whether the finalizer calls tsStream_delete on self.
		/// </summary>
		protected bool owner;
	}
}
