/*
 * Wraps a native tree control from the library named by Base.LIBRARY as a managed ControlTree
 * derived from ControlText. Each public method hands its arguments, together with the HandleRef in
 * self, to a private Cdecl P/Invoke entry point, and the native object does the work. The wrapper
 * converts types on the way. Managed strings are marshalled as ANSI pointers, library String
 * objects pass their own handles, returned text goes through Base.getString, and returned pointers
 * are wrapped in new managed objects. Items are addressed by UInt32 values that addItem and the
 * lookup methods return. Each event setter wraps the caller's delegate in an adapter, pins it with
 * a GCHandle kept in a field, and passes its function pointer to the native side.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixtevio {
	/// <summary>
	/// The managed state is the inherited self handle and owner flag. Because self is a HandleRef
	/// built around this object, the wrapper stays reachable while any native call that receives it
	/// is running.
	/// </summary>
	public sealed class ControlTree : ControlText {

		[DllImport(Base.LIBRARY, CallingConvention=CallingConvention.Cdecl)] private extern static IntPtr tsControlTree_new();
		/// <summary>
		/// The parent handle is taken by ref, so the native side receives the address of a
		/// caller-side IntPtr rather than the handle value itself.
		/// </summary>
		[DllImport(Base.LIBRARY, CallingConvention=CallingConvention.Cdecl)] private extern static IntPtr tsControlTree_new_C(ref IntPtr parent);

		//
		// construct
		//
		
		public ControlTree() {
			// This object created the native instance through tsControlTree_new, so it records
			// itself as owner.
			self = new HandleRef(this, tsControlTree_new());
			owner = true;
		}

		public ControlTree(in Control parent) {
			// A null parent becomes IntPtr.Zero, so the native constructor still receives a valid
			// address, pointing at a zero handle, instead of the call failing on a null reference
			// in managed code.
			IntPtr parent_ = parent != null ? parent.getSelfPtr() : IntPtr.Zero;
			// parent_ is a local copy, so the address passed by ref is valid for the duration of
			// this call.
			self = new HandleRef(this, tsControlTree_new_C(ref parent_));
			owner = true;
		}
		
		//
		// Ixtevio::ControlTree pointer functions
		//
		
		[DllImport(Base.LIBRARY, CallingConvention=CallingConvention.Cdecl)] private extern static void tsControlTree_delete(HandleRef self);
		/// <summary>
		/// These are the lifetime and identity entry points of the native object. copyPtr backs the
		/// copy constructor, isOwnerPtr backs the IntPtr constructor, and the Valid, Owner, Const,
		/// Count and Internal queries feed ToString and the bool conversion.
		/// </summary>
		[DllImport(Base.LIBRARY, CallingConvention=CallingConvention.Cdecl)] private extern static bool tsControlTree_equalPtr(HandleRef self, HandleRef ptr);
		[DllImport(Base.LIBRARY, CallingConvention=CallingConvention.Cdecl)] private extern static IntPtr tsControlTree_copyPtr(HandleRef self);
		[DllImport(Base.LIBRARY, CallingConvention=CallingConvention.Cdecl)] private extern static IntPtr tsControlTree_clonePtr(HandleRef self);
		[DllImport(Base.LIBRARY, CallingConvention=CallingConvention.Cdecl)] private extern static void tsControlTree_clearPtr(HandleRef self);
		[DllImport(Base.LIBRARY, CallingConvention=CallingConvention.Cdecl)] private extern static void tsControlTree_destroyPtr(HandleRef self);
		[DllImport(Base.LIBRARY, CallingConvention=CallingConvention.Cdecl)] private extern static void tsControlTree_acquirePtr(HandleRef self);
		[DllImport(Base.LIBRARY, CallingConvention=CallingConvention.Cdecl)] private extern static void tsControlTree_unacquirePtr(HandleRef self);
		[DllImport(Base.LIBRARY, CallingConvention=CallingConvention.Cdecl)] private extern static bool tsControlTree_isValidPtr(HandleRef self);
		[DllImport(Base.LIBRARY, CallingConvention=CallingConvention.Cdecl)] private extern static bool tsControlTree_isOwnerPtr(HandleRef self);
		[DllImport(Base.LIBRARY, CallingConvention=CallingConvention.Cdecl)] private extern static bool tsControlTree_isConstPtr(HandleRef self);
		[DllImport(Base.LIBRARY, CallingConvention=CallingConvention.Cdecl)] private extern static UInt32 tsControlTree_getCountPtr(HandleRef self);
		[DllImport(Base.LIBRARY, CallingConvention=CallingConvention.Cdecl)] private extern static IntPtr tsControlTree_getInternalPtr(HandleRef self);

		public ControlTree(ControlTree ptr) {
			// ptr must be non-null, because ptr.getSelf() is called unconditionally. The wrapper
			// takes ownership of whatever copyPtr returns.
			self = new HandleRef(this, tsControlTree_copyPtr(ptr.getSelf()));
			owner = true;
		}

		/// <summary>
		/// Wraps an existing native pointer without creating anything. Ownership is read back from
		/// the native side instead of being assumed, so the flag matches what the native object
		/// reports for that pointer. Every callback adapter below builds its ControlTree argument
		/// through this constructor.
		/// </summary>
		public ControlTree(IntPtr ptr) {
			self = new HandleRef(this, ptr);
			owner = tsControlTree_isOwnerPtr(self);
		}

		[DllImport(Base.LIBRARY, CallingConvention=CallingConvention.Cdecl)] private extern static bool tsControlTree_equalControlTextPtr(HandleRef self, HandleRef ptr);
		/// <summary>
		/// castControlTextPtr converts toward ControlTree, for the constructor below, and
		/// baseControlTextPtr converts back toward ControlText, for toControlText.
		/// </summary>
		[DllImport(Base.LIBRARY, CallingConvention=CallingConvention.Cdecl)] private extern static IntPtr tsControlTree_castControlTextPtr(HandleRef self);
		[DllImport(Base.LIBRARY, CallingConvention=CallingConvention.Cdecl)] private extern static IntPtr tsControlTree_baseControlTextPtr(HandleRef self);

		/// <summary>
		/// Converts a ControlText through the native cast. Unlike the other constructors this one
		/// does not assign owner, so that flag keeps whatever value it holds after base
		/// initialization.
		/// </summary>
		public ControlTree(ControlText ptr) {
			self = new HandleRef(this, tsControlTree_castControlTextPtr(ptr.getSelf()));
		}
		
		public ControlText toControlText() {
			// Returns a separate managed ControlText wrapper around the base pointer. Later calls
			// on either wrapper act on the native object that the returned pointer refers to.
			return new ControlText(tsControlTree_baseControlTextPtr(self));
		}
		
		/// <summary>
		/// MarshalAs(UnmanagedType.I1) makes each of these bools cross the boundary as a single
		/// byte in both directions, instead of the four-byte default for bool in P/Invoke.
		/// </summary>
		[DllImport(Base.LIBRARY, CallingConvention=CallingConvention.Cdecl)] private extern static void tsControlTree_setSelectable(HandleRef self, [MarshalAs(UnmanagedType.I1)] bool selectable);
		[DllImport(Base.LIBRARY, CallingConvention=CallingConvention.Cdecl)] [return: MarshalAs(UnmanagedType.I1)] private extern static bool tsControlTree_isSelectable(HandleRef self);
		[DllImport(Base.LIBRARY, CallingConvention=CallingConvention.Cdecl)] private extern static void tsControlTree_setMultiSelection(HandleRef self, [MarshalAs(UnmanagedType.I1)] bool multi_selection);
		[DllImport(Base.LIBRARY, CallingConvention=CallingConvention.Cdecl)] [return: MarshalAs(UnmanagedType.I1)] private extern static bool tsControlTree_isMultiSelection(HandleRef self);
		/// <summary>
		/// Suffixes separate overloads by argument type. _s takes a managed string marshalled as an
		/// ANSI pointer, and _cS takes the handle of a library String object.
		/// </summary>
		[DllImport(Base.LIBRARY, CallingConvention=CallingConvention.Cdecl)] private extern static void tsControlTree_setFoldedText_s(HandleRef self, [MarshalAs(UnmanagedType.LPStr)] string text);
		[DllImport(Base.LIBRARY, CallingConvention=CallingConvention.Cdecl)] private extern static void tsControlTree_setFoldedText_cS(HandleRef self, HandleRef text);
		[DllImport(Base.LIBRARY, CallingConvention=CallingConvention.Cdecl)] private extern static IntPtr tsControlTree_getFoldedText(HandleRef self);
		[DllImport(Base.LIBRARY, CallingConvention=CallingConvention.Cdecl)] private extern static void tsControlTree_setExpandedText_s(HandleRef self, [MarshalAs(UnmanagedType.LPStr)] string text);
		[DllImport(Base.LIBRARY, CallingConvention=CallingConvention.Cdecl)] private extern static void tsControlTree_setExpandedText_cS(HandleRef self, HandleRef text);
		[DllImport(Base.LIBRARY, CallingConvention=CallingConvention.Cdecl)] private extern static IntPtr tsControlTree_getExpandedText(HandleRef self);
		/// <summary>
		/// The texture is described together with a grid of rows and columns, which the per-item
		/// setItemTexture later indexes into.
		/// </summary>
		[DllImport(Base.LIBRARY, CallingConvention=CallingConvention.Cdecl)] private extern static void tsControlTree_setTexture(HandleRef self, HandleRef texture, UInt32 rows, UInt32 columns);
		[DllImport(Base.LIBRARY, CallingConvention=CallingConvention.Cdecl)] private extern static IntPtr tsControlTree_getTexture(HandleRef self);
		[DllImport(Base.LIBRARY, CallingConvention=CallingConvention.Cdecl)] private extern static void tsControlTree_setTextureName_suu(HandleRef self, [MarshalAs(UnmanagedType.LPStr)] string name, UInt32 rows, UInt32 columns);
		[DllImport(Base.LIBRARY, CallingConvention=CallingConvention.Cdecl)] private extern static void tsControlTree_setTextureName_cSuu(HandleRef self, HandleRef name, UInt32 rows, UInt32 columns);
		[DllImport(Base.LIBRARY, CallingConvention=CallingConvention.Cdecl)] private extern static IntPtr tsControlTree_getTextureName(HandleRef self);
		[DllImport(Base.LIBRARY, CallingConvention=CallingConvention.Cdecl)] private extern static void tsControlTree_setTextureGrid(HandleRef self, UInt32 rows, UInt32 columns);
		[DllImport(Base.LIBRARY, CallingConvention=CallingConvention.Cdecl)] private extern static UInt32 tsControlTree_getTextureRows(HandleRef self);
		[DllImport(Base.LIBRARY, CallingConvention=CallingConvention.Cdecl)] private extern static UInt32 tsControlTree_getTextureColumns(HandleRef self);
		[DllImport(Base.LIBRARY, CallingConvention=CallingConvention.Cdecl)] private extern static void tsControlTree_clearItems(HandleRef self);
		/// <summary>
		/// Returns the UInt32 that identifies the new item in every later item call.
		/// </summary>
		[DllImport(Base.LIBRARY, CallingConvention=CallingConvention.Cdecl)] private extern static UInt32 tsControlTree_addItem_sub(HandleRef self, [MarshalAs(UnmanagedType.LPStr)] string text, UInt32 parent, [MarshalAs(UnmanagedType.I1)] bool expanded);
		[DllImport(Base.LIBRARY, CallingConvention=CallingConvention.Cdecl)] private extern static UInt32 tsControlTree_addItem_cSub(HandleRef self, HandleRef text, UInt32 parent, [MarshalAs(UnmanagedType.I1)] bool expanded);
		[DllImport(Base.LIBRARY, CallingConvention=CallingConvention.Cdecl)] private extern static void tsControlTree_removeItem(HandleRef self, UInt32 item, [MarshalAs(UnmanagedType.I1)] bool children);
		[DllImport(Base.LIBRARY, CallingConvention=CallingConvention.Cdecl)] private extern static void tsControlTree_viewItem(HandleRef self, UInt32 item);
		[DllImport(Base.LIBRARY, CallingConvention=CallingConvention.Cdecl)] private extern static UInt32 tsControlTree_getNumItems(HandleRef self);
		[DllImport(Base.LIBRARY, CallingConvention=CallingConvention.Cdecl)] private extern static UInt32 tsControlTree_getItem(HandleRef self, UInt32 index);
		[DllImport(Base.LIBRARY, CallingConvention=CallingConvention.Cdecl)] [return: MarshalAs(UnmanagedType.I1)] private extern static bool tsControlTree_switchItemHidden(HandleRef self, UInt32 item, [MarshalAs(UnmanagedType.I1)] bool children);
		[DllImport(Base.LIBRARY, CallingConvention=CallingConvention.Cdecl)] private extern static void tsControlTree_setItemHidden(HandleRef self, UInt32 item, [MarshalAs(UnmanagedType.I1)] bool hidden, [MarshalAs(UnmanagedType.I1)] bool children);
		[DllImport(Base.LIBRARY, CallingConvention=CallingConvention.Cdecl)] [return: MarshalAs(UnmanagedType.I1)] private extern static bool tsControlTree_isItemHidden(HandleRef self, UInt32 item);
		[DllImport(Base.LIBRARY, CallingConvention=CallingConvention.Cdecl)] [return: MarshalAs(UnmanagedType.I1)] private extern static bool tsControlTree_switchItemExpanded(HandleRef self, UInt32 item, [MarshalAs(UnmanagedType.I1)] bool children);
		[DllImport(Base.LIBRARY, CallingConvention=CallingConvention.Cdecl)] private extern static void tsControlTree_setItemExpanded(HandleRef self, UInt32 item, [MarshalAs(UnmanagedType.I1)] bool expanded, [MarshalAs(UnmanagedType.I1)] bool children);
		[DllImport(Base.LIBRARY, CallingConvention=CallingConvention.Cdecl)] [return: MarshalAs(UnmanagedType.I1)] private extern static bool tsControlTree_isItemExpanded(HandleRef self, UInt32 item);
		[DllImport(Base.LIBRARY, CallingConvention=CallingConvention.Cdecl)] [return: MarshalAs(UnmanagedType.I1)] private extern static bool tsControlTree_switchItemSelected(HandleRef self, UInt32 item, [MarshalAs(UnmanagedType.I1)] bool children);
		[DllImport(Base.LIBRARY, CallingConvention=CallingConvention.Cdecl)] private extern static void tsControlTree_setItemSelected(HandleRef self, UInt32 item, [MarshalAs(UnmanagedType.I1)] bool selected, [MarshalAs(UnmanagedType.I1)] bool children);
		[DllImport(Base.LIBRARY, CallingConvention=CallingConvention.Cdecl)] [return: MarshalAs(UnmanagedType.I1)] private extern static bool tsControlTree_isItemSelected(HandleRef self, UInt32 item);
		[DllImport(Base.LIBRARY, CallingConvention=CallingConvention.Cdecl)] private extern static void tsControlTree_setItemParent(HandleRef self, UInt32 item, UInt32 parent);
		[DllImport(Base.LIBRARY, CallingConvention=CallingConvention.Cdecl)] private extern static UInt32 tsControlTree_getItemParent(HandleRef self, UInt32 item);
		[DllImport(Base.LIBRARY, CallingConvention=CallingConvention.Cdecl)] [return: MarshalAs(UnmanagedType.I1)] private extern static bool tsControlTree_isItemParent(HandleRef self, UInt32 item, UInt32 parent, [MarshalAs(UnmanagedType.I1)] bool hierarchy);
		[DllImport(Base.LIBRARY, CallingConvention=CallingConvention.Cdecl)] private extern static void tsControlTree_addItemChild(HandleRef self, UInt32 item, UInt32 child);
		[DllImport(Base.LIBRARY, CallingConvention=CallingConvention.Cdecl)] private extern static void tsControlTree_removeItemChild(HandleRef self, UInt32 item, UInt32 child);
		/// <summary>
		/// SizeParamIndex=3 points at children_size, the fourth parameter counting self as zero.
		/// The marshaller therefore uses that value as the element count of the UInt32 array it
		/// passes.
		/// </summary>
		[DllImport(Base.LIBRARY, CallingConvention=CallingConvention.Cdecl)] private extern static void tsControlTree_addItemChildren(HandleRef self, UInt32 item, [MarshalAs(UnmanagedType.LPArray, ArraySubType=UnmanagedType.U4, SizeParamIndex=3)] UInt32[] children, UInt32 children_size);
		[DllImport(Base.LIBRARY, CallingConvention=CallingConvention.Cdecl)] private extern static void tsControlTree_removeItemChildren(HandleRef self, UInt32 item, [MarshalAs(UnmanagedType.LPArray, ArraySubType=UnmanagedType.U4, SizeParamIndex=3)] UInt32[] children, UInt32 children_size);
		[DllImport(Base.LIBRARY, CallingConvention=CallingConvention.Cdecl)] private extern static UInt32 tsControlTree_findItemChild(HandleRef self, UInt32 item, UInt32 child);
		[DllImport(Base.LIBRARY, CallingConvention=CallingConvention.Cdecl)] [return: MarshalAs(UnmanagedType.I1)] private extern static bool tsControlTree_isItemChild(HandleRef self, UInt32 item, UInt32 child);
		[DllImport(Base.LIBRARY, CallingConvention=CallingConvention.Cdecl)] private extern static UInt32 tsControlTree_getNumItemChildren(HandleRef self, UInt32 item);
		[DllImport(Base.LIBRARY, CallingConvention=CallingConvention.Cdecl)] private extern static UInt32 tsControlTree_getItemChild(HandleRef self, UInt32 item, UInt32 index);
		[DllImport(Base.LIBRARY, CallingConvention=CallingConvention.Cdecl)] private extern static void tsControlTree_setItemText_us(HandleRef self, UInt32 item, [MarshalAs(UnmanagedType.LPStr)] string text);
		[DllImport(Base.LIBRARY, CallingConvention=CallingConvention.Cdecl)] private extern static void tsControlTree_setItemText_ucS(HandleRef self, UInt32 item, HandleRef text);
		[DllImport(Base.LIBRARY, CallingConvention=CallingConvention.Cdecl)] private extern static IntPtr tsControlTree_getItemText(HandleRef self, UInt32 item);
		[DllImport(Base.LIBRARY, CallingConvention=CallingConvention.Cdecl)] private extern static UInt32 tsControlTree_findItemText_cs(HandleRef self, [MarshalAs(UnmanagedType.LPStr)] string text);
		[DllImport(Base.LIBRARY, CallingConvention=CallingConvention.Cdecl)] private extern static UInt32 tsControlTree_findItemText_ccS(HandleRef self, HandleRef text);
		/// <summary>
		/// The in modifier passes Color by reference, so the native side reads the caller's struct
		/// through a pointer instead of a by-value copy in the argument list.
		/// </summary>
		[DllImport(Base.LIBRARY, CallingConvention=CallingConvention.Cdecl)] private extern static void tsControlTree_setItemColor(HandleRef self, UInt32 item, in Color color);
		/// <summary>
		/// The Color struct is returned by value, marshalled as a struct.
		/// </summary>
		[DllImport(Base.LIBRARY, CallingConvention=CallingConvention.Cdecl)] [return: MarshalAs(UnmanagedType.Struct)] private extern static Color tsControlTree_getItemColor(HandleRef self, UInt32 item);
		[DllImport(Base.LIBRARY, CallingConvention=CallingConvention.Cdecl)] private extern static void tsControlTree_setItemTexture(HandleRef self, UInt32 item, UInt32 row, UInt32 column);
		[DllImport(Base.LIBRARY, CallingConvention=CallingConvention.Cdecl)] private extern static UInt32 tsControlTree_getItemTextureRow(HandleRef self, UInt32 item);
		[DllImport(Base.LIBRARY, CallingConvention=CallingConvention.Cdecl)] private extern static UInt32 tsControlTree_getItemTextureColumn(HandleRef self, UInt32 item);
		/// <summary>
		/// Item data is an opaque pointer. It is stored and returned unchanged, and nothing in this
		/// class pins, frees or interprets it.
		/// </summary>
		[DllImport(Base.LIBRARY, CallingConvention=CallingConvention.Cdecl)] private extern static void tsControlTree_setItemData(HandleRef self, UInt32 item, IntPtr data);
		[DllImport(Base.LIBRARY, CallingConvention=CallingConvention.Cdecl)] private extern static IntPtr tsControlTree_getItemData(HandleRef self, UInt32 item);
		/// <summary>
		/// The three flags are forwarded unchanged and select which of select, view and callback
		/// the native side applies along with the current-item change.
		/// </summary>
		[DllImport(Base.LIBRARY, CallingConvention=CallingConvention.Cdecl)] private extern static void tsControlTree_setCurrentItem(HandleRef self, UInt32 item, [MarshalAs(UnmanagedType.I1)] bool select, [MarshalAs(UnmanagedType.I1)] bool view, [MarshalAs(UnmanagedType.I1)] bool callback);
		[DllImport(Base.LIBRARY, CallingConvention=CallingConvention.Cdecl)] private extern static UInt32 tsControlTree_getCurrentItem(HandleRef self);
		[DllImport(Base.LIBRARY, CallingConvention=CallingConvention.Cdecl)] private extern static IntPtr tsControlTree_getCurrentText(HandleRef self);
		[DllImport(Base.LIBRARY, CallingConvention=CallingConvention.Cdecl)] private extern static void tsControlTree_setSelection(HandleRef self);
		[DllImport(Base.LIBRARY, CallingConvention=CallingConvention.Cdecl)] private extern static void tsControlTree_clearSelection(HandleRef self);
		[DllImport(Base.LIBRARY, CallingConvention=CallingConvention.Cdecl)] private extern static void tsControlTree_inverseSelection(HandleRef self);
		[DllImport(Base.LIBRARY, CallingConvention=CallingConvention.Cdecl)] private extern static UInt32 tsControlTree_getNumSelectedItems(HandleRef self);
		[DllImport(Base.LIBRARY, CallingConvention=CallingConvention.Cdecl)] private extern static UInt32 tsControlTree_getSelectedItem(HandleRef self, UInt32 index);

		public void setSelectable(bool selectable) {
			tsControlTree_setSelectable(self, selectable);
		}

		public bool isSelectable() {
			return tsControlTree_isSelectable(self);
		}

		public void setMultiSelection(bool multi_selection) {
			tsControlTree_setMultiSelection(self, multi_selection);
		}

		public bool isMultiSelection() {
			return tsControlTree_isMultiSelection(self);
		}

		/// <summary>
		/// Within namespace Ixtevio the keyword string is System.String, while String in the next
		/// overload refers to the library's own String type, which exposes getSelf(). Overload
		/// resolution picks between them by the argument's static type.
		/// </summary>
		public void setFoldedText([MarshalAs(UnmanagedType.LPStr)] string text) {
			tsControlTree_setFoldedText_s(self, text);
		}

		public void setFoldedText(String text) {
			// text must be non-null, since its handle is read before the native call.
			tsControlTree_setFoldedText_cS(self, text.getSelf());
		}

		public string getFoldedText() {
			// The native getter returns a raw pointer, and Base.getString turns it into a managed
			// string.
			return Base.getString(tsControlTree_getFoldedText(self));
		}

		public void setExpandedText([MarshalAs(UnmanagedType.LPStr)] string text) {
			tsControlTree_setExpandedText_s(self, text);
		}

		public void setExpandedText(String text) {
			tsControlTree_setExpandedText_cS(self, text.getSelf());
		}

		public string getExpandedText() {
			return Base.getString(tsControlTree_getExpandedText(self));
		}

		public void setTexture(Texture texture, UInt32 rows = 1, UInt32 columns = 1) {
			// rows and columns default to 1, a single cell. texture must be non-null because
			// texture.getSelf() is dereferenced.
			tsControlTree_setTexture(self, texture.getSelf(), rows, columns);
		}

		public Texture getTexture() {
			// Each call returns a new managed Texture wrapper around the pointer that the native
			// getter returns.
			return new Texture(tsControlTree_getTexture(self));
		}

		public void setTextureName([MarshalAs(UnmanagedType.LPStr)] string name, UInt32 rows = 1, UInt32 columns = 1) {
			// Same grid defaults as setTexture, but the texture is named instead of passed as an
			// object.
			tsControlTree_setTextureName_suu(self, name, rows, columns);
		}

		public void setTextureName(String name, UInt32 rows = 1, UInt32 columns = 1) {
			tsControlTree_setTextureName_cSuu(self, name.getSelf(), rows, columns);
		}

		public string getTextureName() {
			return Base.getString(tsControlTree_getTextureName(self));
		}

		/// <summary>
		/// Changes the grid alone, keeping the texture. For example, setTextureGrid(2, 4) describes
		/// 2 rows by 4 columns, and getTextureRows() and getTextureColumns() then return whatever
		/// the native side reports.
		/// </summary>
		public void setTextureGrid(UInt32 rows, UInt32 columns) {
			tsControlTree_setTextureGrid(self, rows, columns);
		}

		public UInt32 getTextureRows() {
			return tsControlTree_getTextureRows(self);
		}

		public UInt32 getTextureColumns() {
			return tsControlTree_getTextureColumns(self);
		}

		public void clearItems() {
			tsControlTree_clearItems(self);
		}

		/// <summary>
		/// With no parent argument, UInt32.MaxValue is sent as the parent, and new items start
		/// expanded unless the caller passes false.
		/// </summary>
		public UInt32 addItem([MarshalAs(UnmanagedType.LPStr)] string text, UInt32 parent = UInt32.MaxValue, bool expanded = true) {
			return tsControlTree_addItem_sub(self, text, parent, expanded);
		}

		public UInt32 addItem(String text, UInt32 parent = UInt32.MaxValue, bool expanded = true) {
			// text must be non-null because its handle is read before the call.
			return tsControlTree_addItem_cSub(self, text.getSelf(), parent, expanded);
		}

		public void removeItem(UInt32 item, bool children = false) {
			// children defaults to false and is forwarded as the native removal flag.
			tsControlTree_removeItem(self, item, children);
		}

		public void viewItem(UInt32 item) {
			tsControlTree_viewItem(self, item);
		}

		public UInt32 getNumItems() {
			return tsControlTree_getNumItems(self);
		}

		public UInt32 getItem(UInt32 index) {
			// Takes a position, not an item value, and returns a UInt32 that the item methods
			// accept. Together with getNumItems this lets callers walk the items by position.
			return tsControlTree_getItem(self, index);
		}

		public bool switchItemHidden(UInt32 item, bool children = false) {
			// The returned bool is the native result. children, defaulting to false, is forwarded
			// so the native side can apply the toggle to descendants as well.
			return tsControlTree_switchItemHidden(self, item, children);
		}

		public void setItemHidden(UInt32 item, bool hidden, bool children = false) {
			// Unlike switchItemHidden, the target state is given explicitly. The children flag is
			// forwarded in the same way.
			tsControlTree_setItemHidden(self, item, hidden, children);
		}

		public bool isItemHidden(UInt32 item) {
			return tsControlTree_isItemHidden(self, item);
		}

		public bool switchItemExpanded(UInt32 item, bool children = false) {
			// Same pattern as switchItemHidden, applied to the expanded state.
			return tsControlTree_switchItemExpanded(self, item, children);
		}

		public void setItemExpanded(UInt32 item, bool expanded, bool children = false) {
			tsControlTree_setItemExpanded(self, item, expanded, children);
		}

		public bool isItemExpanded(UInt32 item) {
			return tsControlTree_isItemExpanded(self, item);
		}

		public bool switchItemSelected(UInt32 item, bool children = false) {
			// Same pattern again, applied to the selected state.
			return tsControlTree_switchItemSelected(self, item, children);
		}

		public void setItemSelected(UInt32 item, bool selected, bool children = false) {
			tsControlTree_setItemSelected(self, item, selected, children);
		}

		public bool isItemSelected(UInt32 item) {
			return tsControlTree_isItemSelected(self, item);
		}

		public void setItemParent(UInt32 item, UInt32 parent) {
			// Changes an existing item's parent. The two UInt32 arguments are item values, not
			// positions.
			tsControlTree_setItemParent(self, item, parent);
		}

		public UInt32 getItemParent(UInt32 item) {
			return tsControlTree_getItemParent(self, item);
		}

		public bool isItemParent(UInt32 item, UInt32 parent, bool hierarchy = false) {
			// hierarchy, defaulting to false, is forwarded so the native check can consider more
			// than the direct parent.
			return tsControlTree_isItemParent(self, item, parent, hierarchy);
		}

		public void addItemChild(UInt32 item, UInt32 child) {
			tsControlTree_addItemChild(self, item, child);
		}

		public void removeItemChild(UInt32 item, UInt32 child) {
			tsControlTree_removeItemChild(self, item, child);
		}

		public void addItemChildren(UInt32 item, UInt32[] children) {
			// children must be non-null, because children.Length is read before the native call.
			// An empty array sends a size of 0. The int length is cast to UInt32, which matches
			// the declared children_size parameter.
			tsControlTree_addItemChildren(self, item, children, (UInt32)children.Length);
		}

		public void removeItemChildren(UInt32 item, UInt32[] children) {
			// Same array and length rules as addItemChildren.
			tsControlTree_removeItemChildren(self, item, children, (UInt32)children.Length);
		}

		public UInt32 findItemChild(UInt32 item, UInt32 child) {
			// Returns a UInt32 computed natively from the parent item and the child item.
			return tsControlTree_findItemChild(self, item, child);
		}

		public bool isItemChild(UInt32 item, UInt32 child) {
			return tsControlTree_isItemChild(self, item, child);
		}

		public UInt32 getNumItemChildren(UInt32 item) {
			// Paired with getItemChild, this walks one item's children by position.
			return tsControlTree_getNumItemChildren(self, item);
		}

		public UInt32 getItemChild(UInt32 item, UInt32 index) {
			return tsControlTree_getItemChild(self, item, index);
		}

		public void setItemText(UInt32 item, [MarshalAs(UnmanagedType.LPStr)] string text) {
			// The managed-string overload marshals text as ANSI.
			tsControlTree_setItemText_us(self, item, text);
		}

		public void setItemText(UInt32 item, String text) {
			// The library String overload passes text's native handle, so text must be non-null.
			tsControlTree_setItemText_ucS(self, item, text.getSelf());
		}

		public string getItemText(UInt32 item) {
			// The item's text is read natively and converted through Base.getString.
			return Base.getString(tsControlTree_getItemText(self, item));
		}

		public UInt32 findItemText([MarshalAs(UnmanagedType.LPStr)] string text) {
			// Searches by text and returns a UInt32 from the native side, usable where an item
			// value is expected.
			return tsControlTree_findItemText_cs(self, text);
		}

		public UInt32 findItemText(String text) {
			// Same search with a library String, whose handle must be non-null.
			return tsControlTree_findItemText_ccS(self, text.getSelf());
		}

		public void setItemColor(UInt32 item, in Color color) {
			// Forwards the color by reference, matching the in parameter of the extern.
			tsControlTree_setItemColor(self, item, in color);
		}

		public Color getItemColor(UInt32 item) {
			return tsControlTree_getItemColor(self, item);
		}

		public void setItemTexture(UInt32 item, UInt32 row, UInt32 column = 0) {
			// column defaults to 0, so a texture laid out as a single column needs only a row. For
			// example, after setTexture(tex, 4, 1), setItemTexture(item, 2) sends row 2 and column
			// 0.
			tsControlTree_setItemTexture(self, item, row, column);
		}

		public UInt32 getItemTextureRow(UInt32 item) {
			return tsControlTree_getItemTextureRow(self, item);
		}

		public UInt32 getItemTextureColumn(UInt32 item) {
			return tsControlTree_getItemTextureColumn(self, item);
		}

		public void setItemData(UInt32 item, IntPtr data) {
			// The pointer is passed through as is. Whatever it refers to must stay valid for as
			// long as the native side may hand it back through getItemData.
			tsControlTree_setItemData(self, item, data);
		}

		public IntPtr getItemData(UInt32 item) {
			return tsControlTree_getItemData(self, item);
		}

		public void setCurrentItem(UInt32 item, bool select = false, bool view = false, bool callback = false) {
			// All three flags default to false, so a plain call only changes the current item on
			// the native side without asking for selection, scrolling into view or the callback.
			tsControlTree_setCurrentItem(self, item, select, view, callback);
		}

		public UInt32 getCurrentItem() {
			return tsControlTree_getCurrentItem(self);
		}

		public string getCurrentText() {
			// Text of the current item, converted from the native pointer through Base.getString.
			return Base.getString(tsControlTree_getCurrentText(self));
		}

		public void setSelection() {
			// The next three calls take no arguments and act on the whole selection at once.
			tsControlTree_setSelection(self);
		}

		public void clearSelection() {
			tsControlTree_clearSelection(self);
		}

		public void inverseSelection() {
			tsControlTree_inverseSelection(self);
		}

		public UInt32 getNumSelectedItems() {
			// Paired with getSelectedItem, this walks the selection by position.
			return tsControlTree_getNumSelectedItems(self);
		}

		public UInt32 getSelectedItem(UInt32 index) {
			return tsControlTree_getSelectedItem(self, index);
		}

		/// <summary>
		/// Each event has a pair of delegate types. The public one receives a managed ControlTree,
		/// and the underscore variant receives the raw pointer that the native side actually calls
		/// back with.
		/// </summary>
		public delegate void ChangedCallback(ControlTree a0, UInt32 item, IntPtr data_);
		public delegate void ChangedCallback_(IntPtr a0, UInt32 item, IntPtr data_);
		/// <summary>
		/// Holds the pinned adapter so the garbage collector cannot reclaim it while native code
		/// keeps its function pointer.
		/// </summary>
		GCHandle ChangedCallback_70;
		[DllImport(Base.LIBRARY, CallingConvention=CallingConvention.Cdecl)] private extern static void tsControlTree_setChangedCallback(HandleRef self, IntPtr func, IntPtr data_);
		public void setChangedCallback(ChangedCallback func, IntPtr data = default) {
			ChangedCallback_ func_ = null;
			// The adapter builds a new ControlTree through the IntPtr constructor on each
			// invocation, so its owner flag comes from tsControlTree_isOwnerPtr for that pointer.
			if(func != null) func_ = (IntPtr a0_, UInt32 item_, IntPtr data_) => { func(new ControlTree(a0_), item_, data_); };
			// GCHandle.Alloc keeps func_ reachable after this method returns. When func is null,
			// no handle is allocated and the field keeps its previous value.
			if(func_ != null) ChangedCallback_70 = GCHandle.Alloc(func_);
			// data is sent to the native side and comes back to the adapter as data_ on each
			// invocation, unchanged as far as this code is concerned.
			tsControlTree_setChangedCallback(self, Base.getFunc(func_), data);
		}

		/// <summary>
		/// The only event here whose handler returns a value. The adapter passes the handler's bool
		/// straight back to native code.
		/// </summary>
		public delegate bool DraggedCallback(ControlTree a0, UInt32 item, IntPtr data_);
		public delegate bool DraggedCallback_(IntPtr a0, UInt32 item, IntPtr data_);
		GCHandle DraggedCallback_72;
		[DllImport(Base.LIBRARY, CallingConvention=CallingConvention.Cdecl)] private extern static void tsControlTree_setDraggedCallback(HandleRef self, IntPtr func, IntPtr data_);
		public void setDraggedCallback(DraggedCallback func, IntPtr data = default) {
			DraggedCallback_ func_ = null;
			// The adapter returns the handler's result rather than discarding it.
			if(func != null) func_ = (IntPtr a0_, UInt32 item_, IntPtr data_) => { return func(new ControlTree(a0_), item_, data_); };
			if(func_ != null) DraggedCallback_72 = GCHandle.Alloc(func_);
			tsControlTree_setDraggedCallback(self, Base.getFunc(func_), data);
		}

		public delegate void DroppedCallback(ControlTree a0, UInt32 item, IntPtr data_);
		public delegate void DroppedCallback_(IntPtr a0, UInt32 item, IntPtr data_);
		GCHandle DroppedCallback_74;
		[DllImport(Base.LIBRARY, CallingConvention=CallingConvention.Cdecl)] private extern static void tsControlTree_setDroppedCallback(HandleRef self, IntPtr func, IntPtr data_);
		public void setDroppedCallback(DroppedCallback func, IntPtr data = default) {
			DroppedCallback_ func_ = null;
			if(func != null) func_ = (IntPtr a0_, UInt32 item_, IntPtr data_) => { func(new ControlTree(a0_), item_, data_); };
			// Pins the adapter in its own field, separate from the dragged callback's handle.
			if(func_ != null) DroppedCallback_74 = GCHandle.Alloc(func_);
			tsControlTree_setDroppedCallback(self, Base.getFunc(func_), data);
		}

		public delegate void ClickedCallback(ControlTree a0, UInt32 item, IntPtr data_);
		public delegate void ClickedCallback_(IntPtr a0, UInt32 item, IntPtr data_);
		/// <summary>
		/// The click, second-click and right-click setters share one delegate type but each has its
		/// own handle field. Registering one therefore does not overwrite the handle keeping
		/// another adapter alive.
		/// </summary>
		GCHandle ClickedCallback_76, ClickedCallback_77, ClickedCallback_78;
		[DllImport(Base.LIBRARY, CallingConvention=CallingConvention.Cdecl)] private extern static void tsControlTree_setClickedCallback(HandleRef self, IntPtr func, IntPtr data_);
		public void setClickedCallback(ClickedCallback func, IntPtr data = default) {
			ClickedCallback_ func_ = null;
			if(func != null) func_ = (IntPtr a0_, UInt32 item_, IntPtr data_) => { func(new ControlTree(a0_), item_, data_); };
			if(func_ != null) ClickedCallback_76 = GCHandle.Alloc(func_);
			tsControlTree_setClickedCallback(self, Base.getFunc(func_), data);
		}
		[DllImport(Base.LIBRARY, CallingConvention=CallingConvention.Cdecl)] private extern static void tsControlTree_setClicked2Callback(HandleRef self, IntPtr func, IntPtr data_);
		/// <summary>
		/// Same adapter as setClickedCallback, but it is pinned in ClickedCallback_77 and
		/// registered through the Clicked2 entry point.
		/// </summary>
		public void setClicked2Callback(ClickedCallback func, IntPtr data = default) {
			ClickedCallback_ func_ = null;
			if(func != null) func_ = (IntPtr a0_, UInt32 item_, IntPtr data_) => { func(new ControlTree(a0_), item_, data_); };
			if(func_ != null) ClickedCallback_77 = GCHandle.Alloc(func_);
			tsControlTree_setClicked2Callback(self, Base.getFunc(func_), data);
		}
		[DllImport(Base.LIBRARY, CallingConvention=CallingConvention.Cdecl)] private extern static void tsControlTree_setClickedRightCallback(HandleRef self, IntPtr func, IntPtr data_);
		/// <summary>
		/// Same adapter again, pinned in ClickedCallback_78 and registered through the ClickedRight
		/// entry point.
		/// </summary>
		public void setClickedRightCallback(ClickedCallback func, IntPtr data = default) {
			ClickedCallback_ func_ = null;
			if(func != null) func_ = (IntPtr a0_, UInt32 item_, IntPtr data_) => { func(new ControlTree(a0_), item_, data_); };
			if(func_ != null) ClickedCallback_78 = GCHandle.Alloc(func_);
			tsControlTree_setClickedRightCallback(self, Base.getFunc(func_), data);
		}

		public delegate void ExpandedCallback(ControlTree a0, UInt32 item, IntPtr data_);
		public delegate void ExpandedCallback_(IntPtr a0, UInt32 item, IntPtr data_);
		GCHandle ExpandedCallback_82;
		[DllImport(Base.LIBRARY, CallingConvention=CallingConvention.Cdecl)] private extern static void tsControlTree_setExpandedCallback(HandleRef self, IntPtr func, IntPtr data_);
		/// <summary>
		/// Same wrapping and pinning pattern as the other item events, stored in
		/// ExpandedCallback_82.
		/// </summary>
		public void setExpandedCallback(ExpandedCallback func, IntPtr data = default) {
			ExpandedCallback_ func_ = null;
			if(func != null) func_ = (IntPtr a0_, UInt32 item_, IntPtr data_) => { func(new ControlTree(a0_), item_, data_); };
			if(func_ != null) ExpandedCallback_82 = GCHandle.Alloc(func_);
			tsControlTree_setExpandedCallback(self, Base.getFunc(func_), data);
		}

		/// <summary>
		/// Unlike the other events, this one carries no item argument. Handlers that need the
		/// affected items can query getNumSelectedItems and getSelectedItem.
		/// </summary>
		public delegate void SelectedCallback(ControlTree a0, IntPtr data_);
		public delegate void SelectedCallback_(IntPtr a0, IntPtr data_);
		GCHandle SelectedCallback_84;
		[DllImport(Base.LIBRARY, CallingConvention=CallingConvention.Cdecl)] private extern static void tsControlTree_setSelectedCallback(HandleRef self, IntPtr func, IntPtr data_);
		public void setSelectedCallback(SelectedCallback func, IntPtr data = default) {
			SelectedCallback_ func_ = null;
			// The adapter drops to two parameters to match the native signature of this event.
			if(func != null) func_ = (IntPtr a0_, IntPtr data_) => { func(new ControlTree(a0_), data_); };
			if(func_ != null) SelectedCallback_84 = GCHandle.Alloc(func_);
			tsControlTree_setSelectedCallback(self, Base.getFunc(func_), data);
		}

		/// <summary>
		/// Diagnostic text that makes five native queries per call. "x8" formats the pointers as
		/// lowercase hex padded to at least eight digits. Owner appears twice: first the native
		/// answer, then the managed owner field.
		/// </summary>
		public override string ToString() { return "Ixtevio.ControlTree: Valid: " + tsControlTree_isValidPtr(self) + "; Owner: " + tsControlTree_isOwnerPtr(self) + "; Const: " + tsControlTree_isConstPtr(self) + "; Count: " + tsControlTree_getCountPtr(self) + "; Internal: 0x" + tsControlTree_getInternalPtr(self).ToString("x8") + "; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner; }
		/// <summary>
		/// The null check short-circuits, so a null reference converts to false without a native
		/// call. Otherwise the result is whatever tsControlTree_isValidPtr reports.
		/// </summary>
		public static implicit operator bool(ControlTree ptr) { return ptr != null && tsControlTree_isValidPtr(ptr.getSelf()); }
	};
};
