/*
 * Wraps a native 2D canvas object in a managed class. Each public method passes its own HandleRef,
 * plus any handles it gets from other wrappers through getSelf, to a matching P/Invoke entry
 * point, and returns the native result unchanged. The only managed state is the HandleRef self and
 * the owner flag, and owner decides whether the finalizer deletes the native object. Canvases,
 * elements, fonts and textures that come back from native calls get a new wrapper built from the
 * raw pointer. Callback setters wrap a managed delegate in an adapter that takes raw pointers, pin
 * it with a GCHandle, and hand a function pointer from Base.getFunc to native code.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixtevio {
	/******************************************************************************\
	*
	* 2D Canvas
	*
	\******************************************************************************/
	public sealed class Canvas {
		
		/// <summary>
		/// Every entry point below takes the wrapper's HandleRef as its first argument. HandleRef
		/// keeps the wrapper object reachable until the native call returns, so the finalizer
		/// cannot delete the native canvas while a call is still using it.
		/// </summary>
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern IntPtr tsCanvas_new();
		/// <summary>
		/// The parent pointer is passed by reference, so the native side receives the address of
		/// the caller's IntPtr variable rather than its value.
		/// </summary>
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern IntPtr tsCanvas_new_C(ref IntPtr parent);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsCanvas_delete(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsCanvas_equalPtr(HandleRef self, HandleRef ptr);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern IntPtr tsCanvas_copyPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern IntPtr tsCanvas_clonePtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsCanvas_clearPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsCanvas_destroyPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsCanvas_acquirePtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsCanvas_unacquirePtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsCanvas_isValidPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsCanvas_isOwnerPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsCanvas_isConstPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern uint tsCanvas_getCountPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern IntPtr tsCanvas_getInternalPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsCanvas_clear(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsCanvas_isCreated(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern uint tsCanvas_getScale(HandleRef self, HandleRef target, uint scale);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsCanvas_create_cDFFuu(HandleRef self, HandleRef device, Format color, Format depth, uint multisample, uint scale);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsCanvas_create_cDcTu(HandleRef self, HandleRef device, HandleRef target, uint scale);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsCanvas_setPipelineHash(HandleRef self, uint hash);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern uint tsCanvas_getPipelineHash(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern Format tsCanvas_getColorFormat(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern Format tsCanvas_getDepthFormat(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern uint tsCanvas_getMultisample(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsCanvas_setOrder(HandleRef self, int order);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern int tsCanvas_getOrder(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsCanvas_setEnabled(HandleRef self, bool enabled);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsCanvas_isEnabled(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsCanvas_setViewport_cV(HandleRef self, in Viewport viewport);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsCanvas_setViewport_uu(HandleRef self, uint width, uint height);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsCanvas_setViewport_ff(HandleRef self, float width, float height);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern Viewport tsCanvas_getViewport(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern float tsCanvas_getWidth(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern float tsCanvas_getHeight(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsCanvas_clearColor(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsCanvas_setColor_cC(HandleRef self, in Color color);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsCanvas_setColor_ffff(HandleRef self, float r, float g, float b, float a);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern Color tsCanvas_getColor(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsCanvas_clearScissor(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsCanvas_setScissor(HandleRef self, in Rect scissor);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern Rect tsCanvas_getScissor(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsCanvas_clearTransform(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsCanvas_setTransform(HandleRef self, in Matrix4x4f transform);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern Matrix4x4f tsCanvas_getTransform(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern uint tsCanvas_setParent(HandleRef self, HandleRef parent);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern IntPtr tsCanvas_getParent_c(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern uint tsCanvas_addChild(HandleRef self, HandleRef child);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsCanvas_removeChild(HandleRef self, HandleRef child);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsCanvas_raiseChild(HandleRef self, HandleRef child);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsCanvas_lowerChild(HandleRef self, HandleRef child);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsCanvas_releaseChildren(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern uint tsCanvas_findChild(HandleRef self, HandleRef child);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsCanvas_isChild(HandleRef self, HandleRef child);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern uint tsCanvas_getNumChildren(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern IntPtr tsCanvas_getChild_cu(HandleRef self, uint index);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern uint tsCanvas_addElement(HandleRef self, HandleRef element);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsCanvas_removeElement(HandleRef self, HandleRef element);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsCanvas_raiseElement(HandleRef self, HandleRef element);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsCanvas_lowerElement(HandleRef self, HandleRef element);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern uint tsCanvas_findElement(HandleRef self, HandleRef element);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern bool tsCanvas_isElement(HandleRef self, HandleRef element);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern uint tsCanvas_getNumElements(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern IntPtr tsCanvas_getElement_cu(HandleRef self, uint index);
		/// <summary>
		/// CharSet.Ansi makes the runtime convert each managed name string into a null-terminated
		/// narrow string for the call. That copy exists only for the duration of the call.
		/// </summary>
		[DllImport("libIxtevioC_arm64.dylib", CharSet = CharSet.Ansi)]
		private static extern bool tsCanvas_isFont(HandleRef self, string name);
		[DllImport("libIxtevioC_arm64.dylib", CharSet = CharSet.Ansi)]
		private static extern bool tsCanvas_addFont_sSt(HandleRef self, string name, HandleRef stream);
		/// <summary>
		/// The byte array is pinned and passed as a pointer to its first element while the call
		/// runs.
		/// </summary>
		[DllImport("libIxtevioC_arm64.dylib", CharSet = CharSet.Ansi)]
		private static extern bool tsCanvas_addFont_sbl(HandleRef self, string name, byte[] blob);
		[DllImport("libIxtevioC_arm64.dylib", CharSet = CharSet.Ansi)]
		private static extern void tsCanvas_removeFont(HandleRef self, string name);
		[DllImport("libIxtevioC_arm64.dylib", CharSet = CharSet.Ansi)]
		private static extern IntPtr tsCanvas_getFont(HandleRef self, string name);
		[DllImport("libIxtevioC_arm64.dylib", CharSet = CharSet.Ansi)]
		private static extern bool tsCanvas_isTexture(HandleRef self, string name);
		[DllImport("libIxtevioC_arm64.dylib", CharSet = CharSet.Ansi)]
		private static extern bool tsCanvas_addTexture_sSt(HandleRef self, string name, HandleRef stream);
		[DllImport("libIxtevioC_arm64.dylib", CharSet = CharSet.Ansi)]
		private static extern bool tsCanvas_addTexture_sT(HandleRef self, string name, HandleRef texture);
		[DllImport("libIxtevioC_arm64.dylib", CharSet = CharSet.Ansi)]
		private static extern bool tsCanvas_addTexture_sbl(HandleRef self, string name, byte[] blob);
		[DllImport("libIxtevioC_arm64.dylib", CharSet = CharSet.Ansi)]
		private static extern void tsCanvas_removeTexture(HandleRef self, string name);
		[DllImport("libIxtevioC_arm64.dylib", CharSet = CharSet.Ansi)]
		private static extern IntPtr tsCanvas_getTexture(HandleRef self, string name);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsCanvas_setDepthMask(HandleRef self, Pipeline.DepthMask mask);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern Pipeline.DepthMask tsCanvas_getDepthMask(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsCanvas_setDepthFunc(HandleRef self, Pipeline.DepthFunc func);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern Pipeline.DepthFunc tsCanvas_getDepthFunc(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsCanvas_draw_CcT(HandleRef self, HandleRef command, HandleRef target);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsCanvas_draw_C(HandleRef self, HandleRef command);
		/// <summary>
		/// Each callback setter takes a raw function pointer and an opaque data pointer. The
		/// adapters below receive that pointer back as their data_ argument.
		/// </summary>
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsCanvas_setCreateCallback(HandleRef self, IntPtr func, IntPtr data_);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsCanvas_setPipelineCallback(HandleRef self, IntPtr func, IntPtr data_);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsCanvas_setBeginCallback(HandleRef self, IntPtr func, IntPtr data_);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern void tsCanvas_setDrawCallback(HandleRef self, IntPtr func, IntPtr data_);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern uint tsCanvas_getNumDrawPipelines(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern uint tsCanvas_getNumDrawElements(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern uint tsCanvas_getNumDrawCommands(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib")]
		private static extern Rect tsCanvas_getRect(HandleRef self);
		
		/*****************************************************************************/
		/*                                                                           */
		/* Object routines                                                           */
		/*                                                                           */
		/*****************************************************************************/
		/* Constructor                                                               */
		public Canvas() {
			// Allocates a fresh native canvas and marks this wrapper as its owner, so the
			// finalizer will delete it.
			self = new HandleRef(this, tsCanvas_new());
			owner = true;
		}
		/// <summary>
		/// Because it differs from the next constructor only by the in modifier, a call such as new
		/// Canvas(c) binds to the copy constructor, and only new Canvas(in c) reaches this parent
		/// constructor.
		/// </summary>
		public Canvas(in Canvas parent) {
			// A null parent becomes IntPtr.Zero. Because parent_ is a local passed by ref,
			// anything the native side writes back into it is discarded when the constructor
			// returns.
			IntPtr parent_ = (parent != null) ? parent.getSelfPtr() : IntPtr.Zero;
			self = new HandleRef(this, tsCanvas_new_C(ref parent_));
			owner = true;
		}
		/* Pointer constructors                                                      */
		public Canvas(Canvas ptr) {
			// Owner is set to true whatever the source wrapper's ownership, so this wrapper's
			// finalizer always deletes the pointer that copyPtr returns.
			self = new HandleRef(this, tsCanvas_copyPtr(ptr.getSelf()));
			owner = true;
		}
		/// <summary>
		/// This constructor wraps pointers returned by native calls: clonePtr, getParent, getChild,
		/// getElement and the callback adapters all use it. Ownership is taken from the native side
		/// rather than assumed.
		/// </summary>
		public Canvas(IntPtr ptr) {
			self = new HandleRef(this, ptr);
			// The native ownership state is read once here and cached in owner. Later changes on
			// the native side do not update it.
			owner = tsCanvas_isOwnerPtr(self);
		}
		/* Destructor                                                                */
		~Canvas() {
			// Runs on the finalizer thread at an unpredictable time, and deletes only when this
			// wrapper recorded ownership at construction. Non-owning wrappers leave the native
			// object alive.
			if(owner) tsCanvas_delete(self);
		}
		/* Comparison                                                                */
		public bool equalPtr(Canvas ptr) {
			// ptr must be non-null, because its handle is read before the native comparison.
			return tsCanvas_equalPtr(self, ptr.getSelf());
		}
		/* Cloning                                                                   */
		public Canvas clonePtr() {
			// The clone goes through the IntPtr constructor, so the new wrapper's owner flag comes
			// from what the native side reports for the cloned pointer.
			return new Canvas(tsCanvas_clonePtr(self));
		}
		/* Clearing                                                                  */
		public void clearPtr() {
			// Only forwards to native code. The cached owner field is left as it was, so the
			// finalizer's decision to delete is unaffected.
			tsCanvas_clearPtr(self);
		}
		public void destroyPtr() {
			tsCanvas_destroyPtr(self);
		}
		/* Acquiring                                                                 */
		public void acquirePtr() {
			// Whatever acquiring changes natively, the managed owner field keeps the value set at
			// construction. The finalizer therefore still follows the original ownership.
			tsCanvas_acquirePtr(self);
		}
		public void unacquirePtr() {
			tsCanvas_unacquirePtr(self);
		}
		/* Properties                                                                */
		public bool isValidPtr() {
			return tsCanvas_isValidPtr(self);
		}
		public bool isOwnerPtr() {
			// Asks the native side on every call, unlike the owner field, which was cached when
			// the wrapper was built. The two can therefore disagree.
			return tsCanvas_isOwnerPtr(self);
		}
		public bool isConstPtr() {
			return tsCanvas_isConstPtr(self);
		}
		public uint getCountPtr() {
			return tsCanvas_getCountPtr(self);
		}
		public IntPtr getInternalPtr() {
			// Returns a raw native address. ToString prints it in hexadecimal for debugging.
			return tsCanvas_getInternalPtr(self);
		}
		/* Pointer                                                                   */
		public HandleRef getSelf() {
			// Other wrappers call this to pass this canvas into their own native calls.
			return self;
		}
		public IntPtr getSelfPtr() {
			// Returns the bare pointer without the HandleRef, which the parent constructor needs
			// for its by-ref argument.
			return self.Handle;
		}
		
		/*****************************************************************************/
		/*                                                                           */
		/* Canvas routines                                                           */
		/*                                                                           */
		/*****************************************************************************/
		/** @brief Release the canvas                                              */
		public void clear() {
			tsCanvas_clear(self);
		}
		/** @brief Get the canvas state                                            */
		public bool isCreated() {
			return tsCanvas_isCreated(self);
		}
		/*---------------------------------------------------------------------------*/
		/** @brief Get the scale of the subcanvas                                  */
		public uint getScale(Target target, uint scale = 100u) {
			// target must be non-null. With no scale argument, 100 is forwarded as the scale.
			return tsCanvas_getScale(self, target.getSelf(), scale);
		}
		/** @brief Create from color and depth format                              */
		public bool create(Device device, Format color, Format depth, uint multisample = 1u, uint scale = 0u) {
			// The defaults forward a multisample of 1 and a scale of 0. The success flag is the
			// native return value.
			return tsCanvas_create_cDFFuu(self, device.getSelf(), color, depth, multisample, scale);
		}
		/** @brief Create from the target                                          */
		public bool create(Device device, Target target, uint scale = 0u) {
			// device and target must both be non-null, because their handles are read before the
			// call.
			return tsCanvas_create_cDcTu(self, device.getSelf(), target.getSelf(), scale);
		}
		/*---------------------------------------------------------------------------*/
		/** @brief Set/get the pipeline hash                                       */
		public void setPipelineHash(uint hash) {
			tsCanvas_setPipelineHash(self, hash);
		}
		public uint getPipelineHash() {
			// Returns whatever hash the native side currently holds, whether or not
			// setPipelineHash was called before.
			return tsCanvas_getPipelineHash(self);
		}
		/*---------------------------------------------------------------------------*/
		/** @brief Get the color format                                            */
		public Format getColorFormat() {
			return tsCanvas_getColorFormat(self);
		}
		/** @brief Get the depth format                                            */
		public Format getDepthFormat() {
			return tsCanvas_getDepthFormat(self);
		}
		/** @brief Get the multisample                                             */
		public uint getMultisample() {
			return tsCanvas_getMultisample(self);
		}
		/*---------------------------------------------------------------------------*/
		/** @brief Set/get the order                                               */
		public void setOrder(int order) {
			// The order value is passed through unchanged. Negative values are representable
			// because the parameter is a signed int.
			tsCanvas_setOrder(self, order);
		}
		public int getOrder() {
			return tsCanvas_getOrder(self);
		}
		/*---------------------------------------------------------------------------*/
		/** @brief Set/get the enabled state                                       */
		public void setEnabled(bool enabled) {
			tsCanvas_setEnabled(self, enabled);
		}
		public bool isEnabled() {
			return tsCanvas_isEnabled(self);
		}
		/*---------------------------------------------------------------------------*/
		/** @brief Set/get the viewport                                            */
		public void setViewport(in Viewport viewport) {
			// The viewport struct is passed by readonly reference, so no copy is made on the
			// managed side.
			tsCanvas_setViewport_cV(self, viewport);
		}
		/// <summary>
		/// For constant arguments, setViewport(800, 600) binds here: non-negative int constants
		/// convert to uint, and uint is the better target because uint converts to float but not
		/// the reverse. A negative constant such as -1 cannot become uint and falls through to the
		/// float overload.
		/// </summary>
		public void setViewport(uint width, uint height) {
			tsCanvas_setViewport_uu(self, width, height);
		}
		/// <summary>
		/// Int variables, which have no implicit conversion to uint, also land here, so
		/// setViewport(w, h) with int w and h sends floats.
		/// </summary>
		public void setViewport(float width, float height) {
			tsCanvas_setViewport_ff(self, width, height);
		}
		public Viewport getViewport() {
			return tsCanvas_getViewport(self);
		}
		public float getWidth() {
			// Width and height come back as floats from the native side, whichever setViewport
			// overload supplied them.
			return tsCanvas_getWidth(self);
		}
		public float getHeight() {
			return tsCanvas_getHeight(self);
		}
		/*---------------------------------------------------------------------------*/
		/** @brief Set/get the color                                               */
		public void clearColor() {
			tsCanvas_clearColor(self);
		}
		public void setColor(in Color color) {
			tsCanvas_setColor_cC(self, color);
		}
		public void setColor(float r, float g, float b, float a) {
			// The four components are forwarded unchanged. No range clamping happens on the
			// managed side.
			tsCanvas_setColor_ffff(self, r, g, b, a);
		}
		public Color getColor() {
			return tsCanvas_getColor(self);
		}
		/*---------------------------------------------------------------------------*/
		/** @brief Set/get the scissor                                             */
		public void clearScissor() {
			tsCanvas_clearScissor(self);
		}
		public void setScissor(in Rect scissor) {
			// The rectangle is passed by readonly reference and forwarded as is.
			tsCanvas_setScissor(self, scissor);
		}
		public Rect getScissor() {
			return tsCanvas_getScissor(self);
		}
		/*---------------------------------------------------------------------------*/
		/** @brief Set/get the transform                                           */
		public void clearTransform() {
			tsCanvas_clearTransform(self);
		}
		public void setTransform(in Matrix4x4f transform) {
			// The 4x4 matrix is passed by readonly reference, which avoids copying the struct on
			// each call.
			tsCanvas_setTransform(self, transform);
		}
		public Matrix4x4f getTransform() {
			return tsCanvas_getTransform(self);
		}
		/*---------------------------------------------------------------------------*/
		/** @brief Set/get the canvas parent                                       */
		public uint setParent(Canvas parent) {
			// parent must be non-null, because its handle is read before the call. The uint result
			// is the native return value, passed back unchanged.
			return tsCanvas_setParent(self, parent.getSelf());
		}
		public Canvas getParent() {
			// A new wrapper is always returned, even when the native side has no parent to report.
			// Test the result with the implicit bool conversion, which asks the native side
			// whether the pointer is valid.
			return new Canvas(tsCanvas_getParent_c(self));
		}
		/** @brief Add/remove a child subcanvas                                    */
		public uint addChild(Canvas child) {
			// child must be non-null. The uint returned by the native side is passed back
			// unchanged.
			return tsCanvas_addChild(self, child.getSelf());
		}
		public bool removeChild(Canvas child) {
			// The native boolean result reaches the caller directly. The managed side keeps no
			// child list of its own.
			return tsCanvas_removeChild(self, child.getSelf());
		}
		public bool raiseChild(Canvas child) {
			return tsCanvas_raiseChild(self, child.getSelf());
		}
		public bool lowerChild(Canvas child) {
			return tsCanvas_lowerChild(self, child.getSelf());
		}
		public void releaseChildren() {
			// Forwards to native code. Any child wrappers already handed out are not touched here.
			tsCanvas_releaseChildren(self);
		}
		/** @brief Get subcanvases                                                 */
		public uint findChild(Canvas child) {
			// Returns the native uint result directly.
			return tsCanvas_findChild(self, child.getSelf());
		}
		public bool isChild(Canvas child) {
			return tsCanvas_isChild(self, child.getSelf());
		}
		public uint getNumChildren() {
			// Pair this count with getChild to iterate, for example indices 0 through
			// getNumChildren() minus one.
			return tsCanvas_getNumChildren(self);
		}
		public Canvas getChild(uint index) {
			// The index is forwarded without a managed range check. Each call builds a fresh
			// wrapper, with its ownership read from the native side.
			return new Canvas(tsCanvas_getChild_cu(self, index));
		}
		/*---------------------------------------------------------------------------*/
		/** @brief Add/remove an element                                           */
		public uint addElement(CanvasElement element) {
			// Elements mirror the child API: element must be non-null, and the uint result is the
			// native return value.
			return tsCanvas_addElement(self, element.getSelf());
		}
		public bool removeElement(CanvasElement element) {
			return tsCanvas_removeElement(self, element.getSelf());
		}
		public bool raiseElement(CanvasElement element) {
			return tsCanvas_raiseElement(self, element.getSelf());
		}
		public bool lowerElement(CanvasElement element) {
			return tsCanvas_lowerElement(self, element.getSelf());
		}
		/** @brief Get elements                                                    */
		public uint findElement(CanvasElement element) {
			return tsCanvas_findElement(self, element.getSelf());
		}
		public bool isElement(CanvasElement element) {
			return tsCanvas_isElement(self, element.getSelf());
		}
		public uint getNumElements() {
			// Together with getElement, this count lets callers walk the element list by index.
			return tsCanvas_getNumElements(self);
		}
		public CanvasElement getElement(uint index) {
			// Each call allocates a new CanvasElement wrapper around the returned pointer. Two
			// calls with the same index yield distinct managed objects for one native element, so
			// compare them with native-side equality rather than reference equality.
			return new CanvasElement(tsCanvas_getElement_cu(self, index));
		}
		/*---------------------------------------------------------------------------*/
		/** @brief Add/remove a font                                               */
		public bool isFont(string name) {
			// Fonts and textures are keyed by name strings, which are marshaled as narrow strings
			// on each call.
			return tsCanvas_isFont(self, name);
		}
		public bool addFont(string name, Stream stream) {
			// stream must be non-null. Its native handle is what gets registered under the name.
			return tsCanvas_addFont_sSt(self, name, stream.getSelf());
		}
		public bool addFont(string name, byte[] blob) {
			// The blob array is pinned only for this call. Its contents must be fully usable
			// before the call returns.
			return tsCanvas_addFont_sbl(self, name, blob);
		}
		public void removeFont(string name) {
			tsCanvas_removeFont(self, name);
		}
		public Font getFont(string name) {
			// Wraps the returned pointer in a new Font on every call, including when the name is
			// not registered.
			return new Font(tsCanvas_getFont(self, name));
		}
		/*---------------------------------------------------------------------------*/
		/** @brief Add/remove a texture                                            */
		public bool isTexture(string name) {
			return tsCanvas_isTexture(self, name);
		}
		public bool addTexture(string name, Stream stream) {
			return tsCanvas_addTexture_sSt(self, name, stream.getSelf());
		}
		public bool addTexture(string name, Texture texture) {
			// texture must be non-null, because its handle is read before the call.
			return tsCanvas_addTexture_sT(self, name, texture.getSelf());
		}
		public bool addTexture(string name, byte[] blob) {
			return tsCanvas_addTexture_sbl(self, name, blob);
		}
		public void removeTexture(string name) {
			tsCanvas_removeTexture(self, name);
		}
		public Texture getTexture(string name) {
			// Builds a new Texture wrapper from the returned pointer each time. Use isTexture
			// first if the name may be absent.
			return new Texture(tsCanvas_getTexture(self, name));
		}
		/*---------------------------------------------------------------------------*/
		/** @brief Set/get the depth mask                                          */
		public void setDepthMask(Pipeline.DepthMask mask) {
			// The enum value is passed to native code as its underlying integer.
			tsCanvas_setDepthMask(self, mask);
		}
		public Pipeline.DepthMask getDepthMask() {
			return tsCanvas_getDepthMask(self);
		}
		/*---------------------------------------------------------------------------*/
		/** @brief Set/get the depth function                                      */
		public void setDepthFunc(Pipeline.DepthFunc func) {
			// Stored natively and read back by getDepthFunc. No managed copy is kept.
			tsCanvas_setDepthFunc(self, func);
		}
		public Pipeline.DepthFunc getDepthFunc() {
			return tsCanvas_getDepthFunc(self);
		}
		/*---------------------------------------------------------------------------*/
		/** @brief Draw the command into the target                                */
		public void draw(Command command, Target target) {
			// command and target must both be non-null, because their handles are read before the
			// draw call.
			tsCanvas_draw_CcT(self, command.getSelf(), target.getSelf());
		}
		public void draw(Command command) {
			// This overload passes no target, leaving the target choice to the native side.
			tsCanvas_draw_C(self, command.getSelf());
		}
		/*---------------------------------------------------------------------------*/
		/** @brief Callbacks                                                       */
		public delegate bool CreateCallback       (Device device, Canvas canvas, uint scale, IntPtr data_);
		public delegate bool CreateCallback_      (IntPtr device, IntPtr canvas, uint scale, IntPtr data_);
		/// <summary>
		/// Holds a GCHandle to the adapter delegate, so the garbage collector does not collect it
		/// while native code still holds its function pointer.
		/// </summary>
		GCHandle        CreateCallback_75;
		public void setCreateCallback(CreateCallback func, IntPtr data = default) {
			CreateCallback_ func_ = null;
			// A null func leaves func_ null, so no handle is allocated and Base.getFunc receives
			// null.
			if(func != null) {
				// On each native invocation, the adapter builds new Device and Canvas wrappers
				// from the raw pointers through their IntPtr constructors, then returns func's
				// boolean to native code.
				func_ = delegate(IntPtr device_, IntPtr canvas_, uint scale_, IntPtr data_)
					{ return func(new Device(device_), new Canvas(canvas_), scale_, data_); };
			}
			if(func_ != null) CreateCallback_75 = GCHandle.Alloc(func_);
			// data travels to the native side and comes back as data_ on every invocation,
			// reaching func unchanged.
			tsCanvas_setCreateCallback(self, Base.getFunc(func_), data);
		}
		public delegate bool DrawCallback         (Command command, Canvas canvas, IntPtr data_);
		public delegate bool DrawCallback_        (IntPtr command, IntPtr canvas, IntPtr data_);
		GCHandle        DrawCallback_81;
		/// <summary>
		/// Follows the same scheme as setCreateCallback: wrap the delegate, pin the adapter, then
		/// pass the function pointer and data.
		/// </summary>
		public void setDrawCallback(DrawCallback func, IntPtr data = default) {
			DrawCallback_ func_ = null;
			if(func != null) {
				// A new Command wrapper and a new Canvas wrapper are created on each invocation.
				// Do not expect reference identity with objects the caller already holds.
				func_ = delegate(IntPtr command_, IntPtr canvas_, IntPtr data_)
					{ return func(new Command(command_), new Canvas(canvas_), data_); };
			}
			if(func_ != null) DrawCallback_81 = GCHandle.Alloc(func_);
			tsCanvas_setDrawCallback(self, Base.getFunc(func_), data);
		}
		public delegate bool PipelineCallback     (Pipeline pipeline, Canvas canvas, CanvasElement element, IntPtr data_);
		public delegate bool PipelineCallback_    (IntPtr pipeline, IntPtr canvas, IntPtr element, IntPtr data_);
		/// <summary>
		/// Pins the pipeline adapter. Each call to setPipelineCallback with a non-null func
		/// replaces the stored handle.
		/// </summary>
		GCHandle        PipelineCallback_77;
		public void setPipelineCallback(PipelineCallback func, IntPtr data = default) {
			PipelineCallback_ func_ = null;
			if(func != null) {
				func_ = delegate(IntPtr pipeline_, IntPtr canvas_, IntPtr element_, IntPtr data_)
					{ return func(new Pipeline(pipeline_), new Canvas(canvas_), new CanvasElement(element_), data_); };
			}
			if(func_ != null) PipelineCallback_77 = GCHandle.Alloc(func_);
			tsCanvas_setPipelineCallback(self, Base.getFunc(func_), data);
		}
		public delegate bool BeginCallback        (Command command, Canvas canvas, IntPtr data_);
		public delegate bool BeginCallback_       (IntPtr command, IntPtr canvas, IntPtr data_);
		GCHandle        BeginCallback_79;
		/// <summary>
		/// The begin callback uses the same adapter and pinning scheme as the draw callback, with
		/// its own GCHandle field.
		/// </summary>
		public void setBeginCallback(BeginCallback func, IntPtr data = default) {
			BeginCallback_ func_ = null;
			if(func != null) {
				func_ = delegate(IntPtr command_, IntPtr canvas_, IntPtr data_)
					{ return func(new Command(command_), new Canvas(canvas_), data_); };
			}
			if(func_ != null) BeginCallback_79 = GCHandle.Alloc(func_);
			// A null func still reaches the native setter, through Base.getFunc(null).
			tsCanvas_setBeginCallback(self, Base.getFunc(func_), data);
		}
		
		/*---------------------------------------------------------------------------*/
		/** @brief Draw statistics                                                 */
		public uint getNumDrawPipelines() {
			// These statistics are read live from the native side. The managed wrapper caches none
			// of them.
			return tsCanvas_getNumDrawPipelines(self);
		}
		public uint getNumDrawElements() {
			return tsCanvas_getNumDrawElements(self);
		}
		public uint getNumDrawCommands() {
			return tsCanvas_getNumDrawCommands(self);
		}
		public Rect getRect() {
			// Returns the rectangle straight from the native call.
			return tsCanvas_getRect(self);
		}
		
		/*****************************************************************************/
		/*                                                                           */
		/* Public wrappers                                                           */
		/*                                                                           */
		/*****************************************************************************/
		/* Conversion routines                                                       */
		public override string ToString() {
			// Makes five native queries and adds the cached owner field at the end, so the two
			// Owner entries can differ. The x8 format pads to at least eight hex digits: a handle
			// of 0x1A2B prints as 0x00001a2b, while wider 64-bit addresses print in full.
			return "Ixtevio.Canvas:" +
				" Valid: " + tsCanvas_isValidPtr(self) +
				"; Owner: " + tsCanvas_isOwnerPtr(self) +
				"; Const: " + tsCanvas_isConstPtr(self) +
				"; Count: " + tsCanvas_getCountPtr(self) +
				"; Internal: 0x" + tsCanvas_getInternalPtr(self).ToString("x8") +
				"; Self: 0x" + self.Handle.ToString("x8") +
				"; Owner: " + owner;
		}
		public static implicit operator bool(Canvas ptr) {
			// The null check short-circuits, so a null wrapper yields false without any native
			// call. Otherwise validity is asked of the native side, which makes if(canvas) a
			// validity test.
			return ptr != null && tsCanvas_isValidPtr(ptr.getSelf());
		}
		
		/* Pointer state                                                             */
		HandleRef self;
		/// <summary>
		/// Ownership is cached at construction and decides whether the finalizer deletes the native
		/// object. acquirePtr and unacquirePtr never update it.
		/// </summary>
		bool owner;
	}
}
