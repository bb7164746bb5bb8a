/*
 * Adds move and a copy constructor, both wrapping a pointer the library returns; the copy always
 * owns its object, and move's ownership comes from the library.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixtevio {
	public partial class Stream {

		[DllImport("libIxtevioC_arm64d.dylib")]
		static extern IntPtr tsStream_move(HandleRef self);

		public Stream move() { return new Stream(tsStream_move(self)); }

		public Stream(Stream ptr) {
			self = new HandleRef(this, tsStream_copyPtr(ptr.getSelf()));
			owner = true;
		}
	}
}
