/*
 * Wraps a native cube-filter object behind a handle so managed code can create it for a device,
 * read its limits and run its dispatch calls. Every public method passes the stored handle to an
 * imported native function and returns the result unchanged, with no managed-side checks. An
 * ownership flag is set at construction, and the finalizer deletes the native object only when
 * that flag is true. Device, Compute, Buffer and Texture arguments reach native code through their
 * own getSelf handles.
 */
using System;
using System.Runtime.InteropServices;


namespace Ixtevio {
	public sealed class CubeFilter {
		/// <summary>
		/// A HandleRef pairs the native pointer with this wrapper, which keeps the wrapper from
		/// being collected while a native call that received it is still running.
		/// </summary>
		private HandleRef self;
		/// <summary>
		/// Only the constructors assign this flag, and only the finalizer reads it; acquirePtr and
		/// unacquirePtr do not change it.
		/// </summary>
		private bool owner;
		
		/// <summary>
		/// Allocates a fresh native object and takes ownership, so finalizing this wrapper deletes
		/// it.
		/// </summary>
		public CubeFilter() {
			self = new HandleRef(this, tsCubeFilter_new());
			owner = true;
		}
		
		/// <summary>
		/// Wraps the pointer returned by the native copy of the argument's object, and claims
		/// ownership of that result unconditionally.
		/// </summary>
		public CubeFilter(CubeFilter? ptr) {
			self = new HandleRef(this, tsCubeFilter_copyPtr(ptr.getSelf()));
			owner = true;
		}
		
		/// <summary>
		/// Adopts an existing pointer and asks the native side whether it owns it; when it reports
		/// false, the finalizer leaves the object alone.
		/// </summary>
		public  CubeFilter(nint ptr) {
			self = new HandleRef(this, ptr);
			owner = tsCubeFilter_isOwnerPtr(self);
		}
		
		~CubeFilter() {
			if(owner) tsCubeFilter_delete(self);
		}
		
		#region Pointer
		
		public bool equalPtr(CubeFilter? ptr) {
			return tsCubeFilter_equalPtr(self, ptr.getSelf());
		}
		
		/// <summary>
		/// Goes through the nint constructor, so the clone's ownership follows the native answer
		/// instead of being forced to true.
		/// </summary>
		public CubeFilter clonePtr() {
			return new CubeFilter(tsCubeFilter_clonePtr(self));
		}
		
		public void clearPtr() {
			tsCubeFilter_clearPtr(self);
		}
		
		public void destroyPtr() {
			tsCubeFilter_destroyPtr(self);
		}
		
		public void acquirePtr() {
			tsCubeFilter_acquirePtr(self);
		}
		
		public void unacquirePtr() {
			tsCubeFilter_unacquirePtr(self);
		}
		
		public bool isValidPtr() {
			return tsCubeFilter_isValidPtr(self);
		}
		
		public bool isOwnerPtr() {
			return tsCubeFilter_isOwnerPtr(self);
		}
		
		public bool isConstPtr() {
			return tsCubeFilter_isConstPtr(self);
		}
		
		public uint getCountPtr() {
			return tsCubeFilter_getCountPtr(self);
		}
		
		public nint getInternalPtr() {
			return tsCubeFilter_getInternalPtr(self);
		}
		
		public HandleRef getSelf() {
			return self;
		}
		
		public nint getSelfPtr() {
			return self.Handle;
		}
		
		#endregion Pointer
		#region Flags declaration
		
		public enum Mode : uint {
			Cube = 0,
			Panorama = 1,
			NumModes = 2,
		}
		
		/// <summary>
		/// Each flag is 1 shifted by its mode's value, so Cube is 1 and Panorama is 2; All is (1
		/// &lt;&lt; 2) - 1 = 3, both bits set.
		/// </summary>
		public enum Flags : uint {
			Cube = (1U << (int)Mode.Cube),
			Panorama = (1U << (int)Mode.Panorama),
			All = (((1U << (int)Mode.NumModes) - 1U)),
		}
		
		#endregion Flags declaration
		#region Texture functions
		
		public void clear() {
			tsCubeFilter_clear(self);
		}
		
		public bool isCreated(Mode mode) {
			return tsCubeFilter_isCreated(self, mode);
		}
		
		public uint getGroupSize() {
			return tsCubeFilter_getGroupSize(self);
		}
		
		public uint getMaxOrder() {
			return tsCubeFilter_getMaxOrder(self);
		}
		
		public uint getMaxSize() {
			return tsCubeFilter_getMaxSize(self);
		}
		
		public uint getHarmonics() {
			return tsCubeFilter_getHarmonics(self);
		}
		
		/// <summary>
		/// Builds the filter for one mode; when omitted, order 3, size 1024 and groups 256 are
		/// forwarded as they are, and the native success result is returned.
		/// </summary>
		public bool create(Device device, Mode mode, uint order = 3, uint size = 1024, uint groups = 256) {
			return tsCubeFilter_create_cDCFMuuu(self, device.getSelf(), mode, order, size, groups);
		}
		
		/// <summary>
		/// Takes a bit mask instead of a single mode, so several modes, for example Flags.All, can
		/// be requested in one call.
		/// </summary>
		public bool create(Device device, Flags flags, uint order = 3, uint size = 1024, uint groups = 256) {
			return tsCubeFilter_create_cDCFFuuu(self, device.getSelf(), flags, order, size, groups);
		}
		
		/// <summary>
		/// Each dispatch overload binds to its own native function: buffer-first and texture-first
		/// parameter orders choose different entry points, and the overloads without a Slice call
		/// separate functions rather than passing a default slice.
		/// </summary>
		public bool dispatch(Compute compute, Buffer buffer, uint offset, Texture texture, in Slice slice) {
			return tsCubeFilter_dispatch_cCBuTcS(self, compute.getSelf(), buffer.getSelf(), offset, texture.getSelf(), slice);
		}
		
		public bool dispatch(Compute compute, Buffer buffer, uint offset, Texture texture) {
			return tsCubeFilter_dispatch_cCBuT(self, compute.getSelf(), buffer.getSelf(), offset, texture.getSelf());
		}
		
		public bool dispatch(Compute compute, Texture texture, in Slice slice, Buffer buffer, uint offset) {
			return tsCubeFilter_dispatch_cCTcSBu(self, compute.getSelf(), texture.getSelf(), slice, buffer.getSelf(), offset);
		}
		
		public bool dispatch(Compute compute, Texture texture, Buffer buffer, uint offset) {
			return tsCubeFilter_dispatch_cCTBu(self, compute.getSelf(), texture.getSelf(), buffer.getSelf(), offset);
		}
		
		#endregion Texture functions
		#region Extended
		
		/// <summary>
		/// The first Owner value comes from the native query and the last from the managed flag, so
		/// a mismatch shows here; x8 pads the hex to at least eight digits.
		/// </summary>
		public override string ToString() {
			return "Ixtevio.CubeFilter: Valid: " + tsCubeFilter_isValidPtr(self) + "; Owner: " + tsCubeFilter_isOwnerPtr(self) + "; Const: " + tsCubeFilter_isConstPtr(self) + "; Count: " + tsCubeFilter_getCountPtr(self) + "; Internal: 0x" + tsCubeFilter_getInternalPtr(self).ToString("x8") + "; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner;
		}
		
		/// <summary>
		/// A null reference gives false without any native call, because &amp;&amp; short-circuits;
		/// otherwise the native validity check decides.
		/// </summary>
		public static implicit operator bool(CubeFilter? ptr) {
			return (ptr != null && tsCubeFilter_isValidPtr(ptr.getSelf()));
		}
		
		#endregion Extended
		#region Interface functions
		
		[DllImport("libIxtevioC_arm64.dylib")]
		static extern nint tsCubeFilter_new();
		
		[DllImport("libIxtevioC_arm64.dylib")]
		static extern void tsCubeFilter_delete(HandleRef self);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		static extern bool tsCubeFilter_equalPtr(HandleRef self, HandleRef ptr);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		static extern nint tsCubeFilter_copyPtr(HandleRef self);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		static extern nint tsCubeFilter_clonePtr(HandleRef self);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		static extern void tsCubeFilter_clearPtr(HandleRef self);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		static extern void tsCubeFilter_destroyPtr(HandleRef self);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		static extern void tsCubeFilter_acquirePtr(HandleRef self);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		static extern void tsCubeFilter_unacquirePtr(HandleRef self);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		static extern bool tsCubeFilter_isValidPtr(HandleRef self);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		static extern bool tsCubeFilter_isOwnerPtr(HandleRef self);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		static extern bool tsCubeFilter_isConstPtr(HandleRef self);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		static extern uint tsCubeFilter_getCountPtr(HandleRef self);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		static extern nint tsCubeFilter_getInternalPtr(HandleRef self);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		static extern void tsCubeFilter_clear(HandleRef self);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		static extern bool tsCubeFilter_isCreated(HandleRef self, Mode mode);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		static extern uint tsCubeFilter_getGroupSize(HandleRef self);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		static extern uint tsCubeFilter_getMaxOrder(HandleRef self);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		static extern uint tsCubeFilter_getMaxSize(HandleRef self);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		static extern uint tsCubeFilter_getHarmonics(HandleRef self);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		static extern bool tsCubeFilter_create_cDCFMuuu(HandleRef self, HandleRef device, Mode mode, uint order, uint size, uint groups);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		static extern bool tsCubeFilter_create_cDCFFuuu(HandleRef self, HandleRef device, Flags flags, uint order, uint size, uint groups);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		static extern bool tsCubeFilter_dispatch_cCBuTcS(HandleRef self, HandleRef compute, HandleRef buffer, uint offset, HandleRef texture, in Slice slice);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		static extern bool tsCubeFilter_dispatch_cCBuT(HandleRef self, HandleRef compute, HandleRef buffer, uint offset, HandleRef texture);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		static extern bool tsCubeFilter_dispatch_cCTcSBu(HandleRef self, HandleRef compute, HandleRef texture, in Slice slice, HandleRef buffer, uint offset);
		
		[DllImport("libIxtevioC_arm64.dylib")]
		static extern bool tsCubeFilter_dispatch_cCTBu(HandleRef self, HandleRef compute, HandleRef texture, HandleRef buffer, uint offset);
		
		#endregion Interface functions
	}
}
