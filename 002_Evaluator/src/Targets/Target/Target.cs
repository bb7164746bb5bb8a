/*
 * Managed wrapper over a native render target object in libIxtevioC. Callers attach color and
 * depth textures, set clear values and per-attachment load and store operations, then bracket
 * rendering with begin and end. Each public method forwards the self handle to one native entry
 * point and returns its result unchanged, so the target's state is held natively. Subclasses such
 * as D3D12Target share the self handle and owner flag and fill them in their own constructors. The
 * finalizer deletes the native object only when owner is set, so pointers adopted without
 * ownership outlive their wrappers.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixtevio {
	
	public class Target {
		/// <summary>
		/// HandleRef keeps this wrapper reachable for the duration of each native call, so the
		/// finalizer cannot delete the object while a call is still using it.
		/// </summary>
		protected HandleRef self;
		/// <summary>
		/// True when this wrapper is responsible for deleting the native object. It is set by the
		/// constructors and read only by the finalizer and ToString.
		/// </summary>
		protected Boolean owner;
		
		/// <summary>
		/// Every DllImport below binds to this library name. D3D12Target declares its own copy, so
		/// both must be changed together.
		/// </summary>
		private const String libIxtevioC = "libIxtevioC_arm64d.dylib";
		
		/// <summary>
		/// Bit flags that combine one begin action, held in the low three bits, with one end
		/// action, held in the next three. BeginMask 7 and EndMask 56 pick out each group, e.g. op
		/// &amp; BeginMask.
		/// </summary>
		public enum Operation : UInt32 {
			BeginLoad = 1,
			BeginClear = 2,
			BeginDiscard = 4,
			BeginMask = 7,
			EndStore = 8,
			EndResolve = 16,
			EndDiscard = 32,
			EndMask = 56,
			/// <summary>
			/// Composite values OR one flag from each group. OpLoadStore 9 is BeginLoad 1 |
			/// EndStore 8, OpClearStore 10 is BeginClear 2 | EndStore 8, and OpClearDiscard 34 is
			/// BeginClear 2 | EndDiscard 32. OpLoad 1 sets no end flag, so OpLoad &amp; EndMask is
			/// 0.
			/// </summary>
			OpNone = 0,
			OpLoad = 1,
			OpLoadStore = 9,
			OpClearStore = 10,
			OpClearDiscard = 34,
			/// <summary>
			/// OpDefault shares the value 10 with OpClearStore, so the two cannot be told apart
			/// once stored, and ToString on either may print either name.
			/// </summary>
			OpDefault = 10,
		}
		
		[DllImport(libIxtevioC, EntryPoint="tsTarget_new")]
		private static extern IntPtr tsTarget_new();
		
		[DllImport(libIxtevioC, EntryPoint="tsTarget_delete")]
		private static extern void tsTarget_delete(HandleRef self);
		
		[DllImport(libIxtevioC, EntryPoint="tsTarget_equalPtr")]
		private static extern Boolean tsTarget_equalPtr(HandleRef self, HandleRef ptr);
		
		[DllImport(libIxtevioC, EntryPoint="tsTarget_copyPtr")]
		private static extern IntPtr tsTarget_copyPtr(HandleRef self);
		
		[DllImport(libIxtevioC, EntryPoint="tsTarget_clonePtr")]
		private static extern IntPtr tsTarget_clonePtr(HandleRef self);
		
		[DllImport(libIxtevioC, EntryPoint="tsTarget_clearPtr")]
		private static extern void tsTarget_clearPtr(HandleRef self);
		
		[DllImport(libIxtevioC, EntryPoint="tsTarget_destroyPtr")]
		private static extern void tsTarget_destroyPtr(HandleRef self);
		
		[DllImport(libIxtevioC, EntryPoint="tsTarget_acquirePtr")]
		private static extern void tsTarget_acquirePtr(HandleRef self);
		
		[DllImport(libIxtevioC, EntryPoint="tsTarget_unacquirePtr")]
		private static extern void tsTarget_unacquirePtr(HandleRef self);
		
		[DllImport(libIxtevioC, EntryPoint="tsTarget_isValidPtr")]
		private static extern Boolean tsTarget_isValidPtr(HandleRef self);
		
		[DllImport(libIxtevioC, EntryPoint="tsTarget_isOwnerPtr")]
		private static extern Boolean tsTarget_isOwnerPtr(HandleRef self);
		
		[DllImport(libIxtevioC, EntryPoint="tsTarget_isConstPtr")]
		private static extern Boolean tsTarget_isConstPtr(HandleRef self);
		
		[DllImport(libIxtevioC, EntryPoint="tsTarget_getCountPtr")]
		private static extern UInt32 tsTarget_getCountPtr(HandleRef self);
		
		[DllImport(libIxtevioC, EntryPoint="tsTarget_getInternalPtr")]
		private static extern IntPtr tsTarget_getInternalPtr(HandleRef self);
		
		/// <summary>
		/// Platform and Format come back from native code as raw enum values, so their numbering
		/// has to match the native side.
		/// </summary>
		[DllImport(libIxtevioC, EntryPoint="tsTarget_getPlatform")]
		private static extern Platform tsTarget_getPlatform(HandleRef self);
		
		/// <summary>
		/// Returns a pointer to a native string. getPlatformName converts it rather than exposing
		/// the raw pointer.
		/// </summary>
		[DllImport(libIxtevioC, EntryPoint="tsTarget_getPlatformName")]
		private static extern IntPtr tsTarget_getPlatformName(HandleRef self);
		
		[DllImport(libIxtevioC, EntryPoint="tsTarget_getIndex")]
		private static extern UInt32 tsTarget_getIndex(HandleRef self);
		
		[DllImport(libIxtevioC, EntryPoint="tsTarget_begin_F")]
		private static extern Boolean tsTarget_begin_F(HandleRef self, HandleRef fence);
		
		[DllImport(libIxtevioC, EntryPoint="tsTarget_begin")]
		private static extern Boolean tsTarget_begin(HandleRef self);
		
		[DllImport(libIxtevioC, EntryPoint="tsTarget_end_F")]
		private static extern void tsTarget_end_F(HandleRef self, HandleRef fence);
		
		[DllImport(libIxtevioC, EntryPoint="tsTarget_end")]
		private static extern void tsTarget_end(HandleRef self);
		
		[DllImport(libIxtevioC, EntryPoint="tsTarget_swap")]
		private static extern void tsTarget_swap(HandleRef self, HandleRef surface);
		
		[DllImport(libIxtevioC, EntryPoint="tsTarget_isEnabled")]
		private static extern Boolean tsTarget_isEnabled(HandleRef self);
		
		[DllImport(libIxtevioC, EntryPoint="tsTarget_getColorFormat")]
		private static extern Format tsTarget_getColorFormat(HandleRef self, UInt32 index);
		
		[DllImport(libIxtevioC, EntryPoint="tsTarget_getDepthFormat")]
		private static extern Format tsTarget_getDepthFormat(HandleRef self);
		
		[DllImport(libIxtevioC, EntryPoint="tsTarget_getMultisample")]
		private static extern UInt32 tsTarget_getMultisample(HandleRef self);
		
		[DllImport(libIxtevioC, EntryPoint="tsTarget_hasMultisample")]
		private static extern Boolean tsTarget_hasMultisample(HandleRef self);
		
		[DllImport(libIxtevioC, EntryPoint="tsTarget_isFlipped")]
		private static extern Boolean tsTarget_isFlipped(HandleRef self);
		
		[DllImport(libIxtevioC, EntryPoint="tsTarget_isAtomic")]
		private static extern Boolean tsTarget_isAtomic(HandleRef self);
		
		[DllImport(libIxtevioC, EntryPoint="tsTarget_getWidth")]
		private static extern UInt32 tsTarget_getWidth(HandleRef self);
		
		[DllImport(libIxtevioC, EntryPoint="tsTarget_getHeight")]
		private static extern UInt32 tsTarget_getHeight(HandleRef self);
		
		[DllImport(libIxtevioC, EntryPoint="tsTarget_getDepth")]
		private static extern UInt32 tsTarget_getDepth(HandleRef self);
		
		[DllImport(libIxtevioC, EntryPoint="tsTarget_getFaces")]
		private static extern UInt32 tsTarget_getFaces(HandleRef self);
		
		[DllImport(libIxtevioC, EntryPoint="tsTarget_getLayers")]
		private static extern UInt32 tsTarget_getLayers(HandleRef self);
		
		[DllImport(libIxtevioC, EntryPoint="tsTarget_getMipmaps")]
		private static extern UInt32 tsTarget_getMipmaps(HandleRef self);
		
		/// <summary>
		/// in parameters are marshaled by reference, so the native side receives a pointer to the
		/// caller's Color or Slice.
		/// </summary>
		[DllImport(libIxtevioC, EntryPoint="tsTarget_setClearColor_cC")]
		private static extern void tsTarget_setClearColor_cC(HandleRef self, in Color color);
		
		[DllImport(libIxtevioC, EntryPoint="tsTarget_setClearColor_ucC")]
		private static extern void tsTarget_setClearColor_ucC(HandleRef self, UInt32 index, in Color color);
		
		[DllImport(libIxtevioC, EntryPoint="tsTarget_setClearColor_ffff")]
		private static extern void tsTarget_setClearColor_ffff(HandleRef self, Single r, Single g, Single b, Single a);
		
		[DllImport(libIxtevioC, EntryPoint="tsTarget_setClearColor_uffff")]
		private static extern void tsTarget_setClearColor_uffff(HandleRef self, UInt32 index, Single r, Single g, Single b, Single a);
		
		[DllImport(libIxtevioC, EntryPoint="tsTarget_setColorTexture_TTOcS")]
		private static extern void tsTarget_setColorTexture_TTOcS(HandleRef self, HandleRef texture, Operation op, in Slice slice);
		
		[DllImport(libIxtevioC, EntryPoint="tsTarget_setColorTexture_uTTOcS")]
		private static extern void tsTarget_setColorTexture_uTTOcS(HandleRef self, UInt32 index, HandleRef texture, Operation op, in Slice slice);
		
		[DllImport(libIxtevioC, EntryPoint="tsTarget_setColorResolve_TcS")]
		private static extern void tsTarget_setColorResolve_TcS(HandleRef self, HandleRef texture, in Slice slice);
		
		[DllImport(libIxtevioC, EntryPoint="tsTarget_setColorResolve_uTcS")]
		private static extern void tsTarget_setColorResolve_uTcS(HandleRef self, UInt32 index, HandleRef texture, in Slice slice);
		
		[DllImport(libIxtevioC, EntryPoint="tsTarget_getNumTargets")]
		private static extern UInt32 tsTarget_getNumTargets(HandleRef self);
		
		[DllImport(libIxtevioC, EntryPoint="tsTarget_getClearColor")]
		private static extern Color tsTarget_getClearColor(HandleRef self, UInt32 index);
		
		[DllImport(libIxtevioC, EntryPoint="tsTarget_getColorOp")]
		private static extern Operation tsTarget_getColorOp(HandleRef self, UInt32 index);
		
		[DllImport(libIxtevioC, EntryPoint="tsTarget_getColorTexture")]
		private static extern IntPtr tsTarget_getColorTexture(HandleRef self, UInt32 index);
		
		[DllImport(libIxtevioC, EntryPoint="tsTarget_getColorResolve")]
		private static extern IntPtr tsTarget_getColorResolve(HandleRef self, UInt32 index);
		
		[DllImport(libIxtevioC, EntryPoint="tsTarget_getColorTextureSlice")]
		private static extern Slice tsTarget_getColorTextureSlice(HandleRef self, UInt32 index);
		
		[DllImport(libIxtevioC, EntryPoint="tsTarget_getColorResolveSlice")]
		private static extern Slice tsTarget_getColorResolveSlice(HandleRef self, UInt32 index);
		
		[DllImport(libIxtevioC, EntryPoint="tsTarget_setClearDepth")]
		private static extern void tsTarget_setClearDepth(HandleRef self, Single depth, UInt32 stencil);
		
		[DllImport(libIxtevioC, EntryPoint="tsTarget_setDepthTexture")]
		private static extern void tsTarget_setDepthTexture(HandleRef self, HandleRef texture, Operation op, in Slice slice);
		
		[DllImport(libIxtevioC, EntryPoint="tsTarget_setDepthResolve")]
		private static extern void tsTarget_setDepthResolve(HandleRef self, HandleRef texture, in Slice slice);
		
		[DllImport(libIxtevioC, EntryPoint="tsTarget_getClearDepth")]
		private static extern Single tsTarget_getClearDepth(HandleRef self);
		
		[DllImport(libIxtevioC, EntryPoint="tsTarget_getClearStencil")]
		private static extern UInt32 tsTarget_getClearStencil(HandleRef self);
		
		[DllImport(libIxtevioC, EntryPoint="tsTarget_getDepthOp")]
		private static extern Operation tsTarget_getDepthOp(HandleRef self);
		
		[DllImport(libIxtevioC, EntryPoint="tsTarget_getDepthTexture")]
		private static extern IntPtr tsTarget_getDepthTexture(HandleRef self);
		
		[DllImport(libIxtevioC, EntryPoint="tsTarget_getDepthResolve")]
		private static extern IntPtr tsTarget_getDepthResolve(HandleRef self);
		
		[DllImport(libIxtevioC, EntryPoint="tsTarget_getDepthTextureSlice")]
		private static extern Slice tsTarget_getDepthTextureSlice(HandleRef self);
		
		[DllImport(libIxtevioC, EntryPoint="tsTarget_getDepthResolveSlice")]
		private static extern Slice tsTarget_getDepthResolveSlice(HandleRef self);
		
		/// <summary>
		/// Creates a new native object that this wrapper owns.
		/// </summary>
		public Target() {
			self = new HandleRef(this, tsTarget_new());
			owner = true;
		}
		
		/// <summary>
		/// Owns the result of the native copy, regardless of ptr's own owner flag.
		/// </summary>
		public Target(Target ptr) {
			self = new HandleRef(this, tsTarget_copyPtr(ptr.getSelf()));
			owner = true;
		}
		
		/// <summary>
		/// Adopts a raw pointer, such as the one clonePtr receives. owner comes from the native
		/// ownership query, so only pointers reported as owning are deleted by the finalizer.
		/// </summary>
		public Target(IntPtr ptr) {
			self = new HandleRef(this, ptr);
			owner = tsTarget_isOwnerPtr(self);
		}
		
		/// <summary>
		/// Runs on the garbage collector's finalizer thread. Subclasses inherit it, so it is also
		/// the release path for D3D12Target handles.
		/// </summary>
		~Target() {
			if(owner) tsTarget_delete(self);
		}
		
		public Boolean equalPtr(Target ptr) {
			return tsTarget_equalPtr(self, ptr.getSelf());
		}
		
		/// <summary>
		/// The clone is wrapped through Target(IntPtr), so whether it is deleted on finalization
		/// depends on what the native side reports for the cloned pointer.
		/// </summary>
		public Target clonePtr() {
			return new Target(tsTarget_clonePtr(self));
		}
		
		public void clearPtr() {
			tsTarget_clearPtr(self);
		}
		
		public void destroyPtr() {
			tsTarget_destroyPtr(self);
		}
		
		public void acquirePtr() {
			tsTarget_acquirePtr(self);
		}
		
		public void unacquirePtr() {
			tsTarget_unacquirePtr(self);
		}
		
		public Boolean isValidPtr() {
			return tsTarget_isValidPtr(self);
		}
		
		public Boolean isOwnerPtr() {
			return tsTarget_isOwnerPtr(self);
		}
		
		public Boolean isConstPtr() {
			return tsTarget_isConstPtr(self);
		}
		
		public UInt32 getCountPtr() {
			return tsTarget_getCountPtr(self);
		}
		
		public IntPtr getInternalPtr() {
			return tsTarget_getInternalPtr(self);
		}
		
		/// <summary>
		/// Other wrappers pass this HandleRef to native calls that take a Target, as D3D12Target's
		/// cast constructor does.
		/// </summary>
		public HandleRef getSelf() {
			return self;
		}
		
		/// <summary>
		/// This is the raw pointer without the HandleRef, so holding only this value does not keep
		/// the wrapper alive. An owned native object can therefore be deleted while the pointer is
		/// still held.
		/// </summary>
		public IntPtr getSelfPtr() {
			return self.Handle;
		}
		
		public Platform getPlatform() {
			return tsTarget_getPlatform(self);
		}
		
		/// <summary>
		/// The native string pointer is converted through Base.getCString on every call.
		/// </summary>
		public String getPlatformName() {
			return Base.getCString(tsTarget_getPlatformName(self));
		}
		
		public UInt32 getIndex() {
			return tsTarget_getIndex(self);
		}
		
		/// <summary>
		/// The fence overloads call separate native entry points and pass the fence's handle along.
		/// begin returns the native Boolean unchanged, while end returns nothing.
		/// </summary>
		public Boolean begin(Fence fence) {
			return tsTarget_begin_F(self, fence.getSelf());
		}
		
		public Boolean begin() {
			return tsTarget_begin(self);
		}
		
		public void end(Fence fence) {
			tsTarget_end_F(self, fence.getSelf());
		}
		
		public void end() {
			tsTarget_end(self);
		}
		
		public void swap(Surface surface) {
			tsTarget_swap(self, surface.getSelf());
		}
		
		public Boolean isEnabled() {
			return tsTarget_isEnabled(self);
		}
		
		/// <summary>
		/// index defaults to 0 here and in getClearColor and getColorOp. The texture and slice
		/// getters have no default and must be given an index.
		/// </summary>
		public Format getColorFormat(UInt32 index = 0) {
			return tsTarget_getColorFormat(self, index);
		}
		
		public Format getDepthFormat() {
			return tsTarget_getDepthFormat(self);
		}
		
		public UInt32 getMultisample() {
			return tsTarget_getMultisample(self);
		}
		
		public Boolean hasMultisample() {
			return tsTarget_hasMultisample(self);
		}
		
		public Boolean isFlipped() {
			return tsTarget_isFlipped(self);
		}
		
		public Boolean isAtomic() {
			return tsTarget_isAtomic(self);
		}
		
		public UInt32 getWidth() {
			return tsTarget_getWidth(self);
		}
		
		public UInt32 getHeight() {
			return tsTarget_getHeight(self);
		}
		
		public UInt32 getDepth() {
			return tsTarget_getDepth(self);
		}
		
		public UInt32 getFaces() {
			return tsTarget_getFaces(self);
		}
		
		public UInt32 getLayers() {
			return tsTarget_getLayers(self);
		}
		
		public UInt32 getMipmaps() {
			return tsTarget_getMipmaps(self);
		}
		
		/// <summary>
		/// The unindexed setClearColor overloads call separate native entry points from the indexed
		/// ones rather than passing index 0.
		/// </summary>
		public void setClearColor(in Color color) {
			tsTarget_setClearColor_cC(self, color);
		}
		
		public void setClearColor(UInt32 index, in Color color) {
			tsTarget_setClearColor_ucC(self, index, color);
		}
		
		/// <summary>
		/// The components go as four separate floats by value instead of a Color passed by
		/// reference.
		/// </summary>
		public void setClearColor(Single r, Single g, Single b, Single a) {
			tsTarget_setClearColor_ffff(self, r, g, b, a);
		}
		
		public void setClearColor(UInt32 index, Single r, Single g, Single b, Single a) {
			tsTarget_setClearColor_uffff(self, index, r, g, b, a);
		}
		
		/// <summary>
		/// op is passed as its UInt32 value, so any combination of Operation flags reaches native
		/// code, not just the named composites.
		/// </summary>
		public void setColorTexture(Texture texture, Operation op, in Slice slice) {
			tsTarget_setColorTexture_TTOcS(self, texture.getSelf(), op, slice);
		}
		
		public void setColorTexture(UInt32 index, Texture texture, Operation op, in Slice slice) {
			tsTarget_setColorTexture_uTTOcS(self, index, texture.getSelf(), op, slice);
		}
		
		/// <summary>
		/// The resolve texture and slice are set apart from the color texture, and take no
		/// Operation.
		/// </summary>
		public void setColorResolve(Texture texture, in Slice slice) {
			tsTarget_setColorResolve_TcS(self, texture.getSelf(), slice);
		}
		
		public void setColorResolve(UInt32 index, Texture texture, in Slice slice) {
			tsTarget_setColorResolve_uTcS(self, index, texture.getSelf(), slice);
		}
		
		public UInt32 getNumTargets() {
			return tsTarget_getNumTargets(self);
		}
		
		public Color getClearColor(UInt32 index = 0) {
			return tsTarget_getClearColor(self, index);
		}
		
		public Operation getColorOp(UInt32 index = 0) {
			return tsTarget_getColorOp(self, index);
		}
		
		/// <summary>
		/// Each call wraps the returned pointer in a new Texture, so repeated calls never return
		/// the same managed object.
		/// </summary>
		public Texture getColorTexture(UInt32 index) {
			return new Texture(tsTarget_getColorTexture(self, index));
		}
		
		public Texture getColorResolve(UInt32 index) {
			return new Texture(tsTarget_getColorResolve(self, index));
		}
		
		/// <summary>
		/// The Slice comes back as a marshaled copy, so changing it does not alter the target. Call
		/// setColorTexture again to apply a new slice.
		/// </summary>
		public Slice getColorTextureSlice(UInt32 index) {
			return tsTarget_getColorTextureSlice(self, index);
		}
		
		public Slice getColorResolveSlice(UInt32 index) {
			return tsTarget_getColorResolveSlice(self, index);
		}
		
		/// <summary>
		/// stencil defaults to 0, so a depth-only call still passes 0 as the stencil clear value.
		/// </summary>
		public void setClearDepth(Single depth, UInt32 stencil = 0) {
			tsTarget_setClearDepth(self, depth, stencil);
		}
		
		public void setDepthTexture(Texture texture, Operation op, in Slice slice) {
			tsTarget_setDepthTexture(self, texture.getSelf(), op, slice);
		}
		
		public void setDepthResolve(Texture texture, in Slice slice) {
			tsTarget_setDepthResolve(self, texture.getSelf(), slice);
		}
		
		public Single getClearDepth() {
			return tsTarget_getClearDepth(self);
		}
		
		public UInt32 getClearStencil() {
			return tsTarget_getClearStencil(self);
		}
		
		public Operation getDepthOp() {
			return tsTarget_getDepthOp(self);
		}
		
		/// <summary>
		/// Like getColorTexture, wraps the pointer in a new Texture on every call.
		/// </summary>
		public Texture getDepthTexture() {
			return new Texture(tsTarget_getDepthTexture(self));
		}
		
		public Texture getDepthResolve() {
			return new Texture(tsTarget_getDepthResolve(self));
		}
		
		public Slice getDepthTextureSlice() {
			return tsTarget_getDepthTextureSlice(self);
		}
		
		public Slice getDepthResolveSlice() {
			return tsTarget_getDepthResolveSlice(self);
		}
		
		/// <summary>
		/// Mixes native queries with the managed owner flag, so comparing the two Owner fields
		/// shows whether the wrapper's idea of ownership matches the native one. x8 pads pointers
		/// to at least eight hex digits.
		/// </summary>
		public override String ToString() {
			return "Ixtevio.Target: Valid: " + tsTarget_isValidPtr(self) + "; Owner: " + tsTarget_isOwnerPtr(self) + "; Const: " + tsTarget_isConstPtr(self) + "; Count: " + tsTarget_getCountPtr(self) + "; Internal: 0x" + tsTarget_getInternalPtr(self).ToString("x8") + "; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner;
		}
		
		/// <summary>
		/// The null check comes first, so a null reference tests false without a native call.
		/// Otherwise the result is the native validity query.
		/// </summary>
		public static implicit operator Boolean(Target ptr) {
			return ptr != null && tsTarget_isValidPtr(ptr.getSelf());
		}
	}
}
