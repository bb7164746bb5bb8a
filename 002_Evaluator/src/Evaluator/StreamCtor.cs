/*
 * Wraps an existing native pointer and takes ownership only if the library reports this handle as
 * owner.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixtevio { public partial class Stream {

	public Stream(IntPtr ptr) {
		self = new HandleRef(this, ptr);
		owner = tsStream_isOwnerPtr(self);
	}
} }
