/*
 * Wraps a native tree control from libIxtevioC_arm64.dylib in a managed ControlTree class derived
 * from ControlText. The property and item methods each forward to one exported function, passing
 * the wrapper's self handle first; bools cross as single bytes, C# strings as UTF-8, and uint
 * results as 32-bit integers. Returned string pointers become managed strings through
 * Base.getString. A constructor must fill self first, by creating, copying, casting or adopting a
 * native pointer, because every later call uses it. Callback setters wrap a managed delegate so
 * native code can call back with a raw pointer, and keep that delegate in a GCHandle field.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixtevio {
	// Control Tree C# class
	public sealed class ControlTree : ControlText {

		// constructors
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlTree_new")]
		private static extern IntPtr tsControlTree_new();
		/// <summary>
		/// Creates a new native tree with no parent. HandleRef ties the pointer to this wrapper, so
		/// the wrapper stays reachable for the length of each native call that receives self. The
		/// inherited owner flag is set to true here, while the IntPtr constructor asks the native
		/// object instead.
		/// </summary>
		public ControlTree() {
			self = new HandleRef(this, tsControlTree_new());
			owner = true;
		}

		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlTree_new_C")]
		private static extern IntPtr tsControlTree_new_C(ref IntPtr parent);
		/// <summary>
		/// Creates the native tree under a parent control. The parent is taken by in, so it cannot
		/// be reassigned here, and a null parent is allowed.
		/// </summary>
		public ControlTree(in Control parent) {
			// A null parent becomes IntPtr.Zero rather than throwing, so ControlTree(null) reaches
			// native code with a zero parent pointer.
			IntPtr args_parent = (parent != null) ? parent.getSelfPtr() : IntPtr.Zero;
			// The pointer goes by ref, so native code receives the address of the local
			// args_parent. Anything it writes back stays in that local and never reaches the
			// caller's parent object.
			self = new HandleRef(this, tsControlTree_new_C(ref args_parent));
			owner = true;
		}

		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlTree_copyPtr")]
		private static extern IntPtr tsControlTree_copyPtr(HandleRef self);
		/// <summary>
		/// Asks native code to copy the pointer held by another wrapper, and sets owner to true as
		/// the creating constructors do. A null ptr throws NullReferenceException at ptr.getSelf()
		/// before any native call.
		/// </summary>
		public ControlTree(ControlTree ptr) {
			self = new HandleRef(this, tsControlTree_copyPtr(ptr.getSelf()));
			owner = true;
		}

		/// <summary>
		/// Adopts an existing native pointer without creating anything. Ownership is read back from
		/// the native object with isOwnerPtr, not assumed. Every callback wrapper below builds its
		/// ControlTree argument through this constructor.
		/// </summary>
		public ControlTree(IntPtr ptr) {
			self = new HandleRef(this, ptr);
			owner = tsControlTree_isOwnerPtr(self);
		}

		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlTree_castControlTextPtr")]
		private static extern IntPtr tsControlTree_castControlTextPtr(HandleRef self);
		/// <summary>
		/// Turns a ControlText wrapper into a tree wrapper over the same native object through the
		/// native cast function. Whatever pointer that cast returns is wrapped as is; the implicit
		/// bool conversion at the end of the class reports whether it is valid.
		/// </summary>
		public ControlTree(ControlText ptr) {
			self = new HandleRef(this, tsControlTree_castControlTextPtr(ptr.getSelf()));
		}

		// clone object
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlTree_clonePtr")]
		private static extern IntPtr tsControlTree_clonePtr(HandleRef self);

		// cast to base class
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlTree_baseControlTextPtr")]
		private static extern IntPtr tsControlTree_baseControlTextPtr(HandleRef self);
		/// <summary>
		/// Returns a new ControlText wrapper around the base-class pointer that native code hands
		/// back, passed to ControlText's IntPtr constructor. Each call makes another managed
		/// object, so compare wrappers by their native pointers, not by reference.
		/// </summary>
		public ControlText toControlText() { return new ControlText(tsControlTree_baseControlTextPtr(self)); }

		// properties
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlTree_setSelectable")]
		private static extern void tsControlTree_setSelectable(HandleRef self, [MarshalAs(UnmanagedType.I1)] bool selectable);
		/// <summary>
		/// The return attribute reads the native result as one byte, matching the I1 used for bool
		/// parameters. Without it the default marshalling for bool, a 4-byte Win32 BOOL, would be
		/// used.
		/// </summary>
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlTree_isSelectable")]
		[return: MarshalAs(UnmanagedType.I1)] private static extern bool tsControlTree_isSelectable(HandleRef self);
		/// <summary>
		/// Both accessors pass straight through, and no managed copy is kept. isSelectable
		/// therefore always reports what the native object holds at the time of the call.
		/// </summary>
		public void setSelectable(bool selectable) { tsControlTree_setSelectable(self, selectable); }
		public bool isSelectable() { return tsControlTree_isSelectable(self); }

		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlTree_setMultiSelection")]
		private static extern void tsControlTree_setMultiSelection(HandleRef self, [MarshalAs(UnmanagedType.I1)] bool multi_selection);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlTree_isMultiSelection")]
		[return: MarshalAs(UnmanagedType.I1)] private static extern bool tsControlTree_isMultiSelection(HandleRef self);
		/// <summary>
		/// Same pass-through pattern as selectable: the flag goes out as one byte and comes back
		/// through the I1 return attribute.
		/// </summary>
		public void setMultiSelection(bool multi_selection) { tsControlTree_setMultiSelection(self, multi_selection); }
		public bool isMultiSelection() { return tsControlTree_isMultiSelection(self); }

		/// <summary>
		/// Each text setter has two native entry points. The _s one takes a C# string marshalled as
		/// null-terminated UTF-8; the _cS one takes the native handle of an Ixtevio String object.
		/// </summary>
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlTree_setFoldedText_s")]
		private static extern void tsControlTree_setFoldedText_s(HandleRef self, [MarshalAs(UnmanagedType.LPUTF8Str)] string text);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlTree_setFoldedText_cS")]
		private static extern void tsControlTree_setFoldedText_cS(HandleRef self, HandleRef text);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlTree_getFoldedText")]
		private static extern IntPtr tsControlTree_getFoldedText(HandleRef self);
		/// <summary>
		/// This overload takes the string keyword, which is always System.String. The marshaller
		/// passes a null string as a null pointer instead of throwing.
		/// </summary>
		public void setFoldedText(string text) { tsControlTree_setFoldedText_s(self, text); }
		/// <summary>
		/// String here resolves to the Ixtevio String type, not System.String, because names in the
		/// enclosing namespace take precedence over the using System directive. Its native handle
		/// is passed, and a null text throws at getSelf().
		/// </summary>
		public void setFoldedText(String text) { tsControlTree_setFoldedText_cS(self, text.getSelf()); }
		/// <summary>
		/// The native getter returns a pointer, which Base.getString turns into a managed string on
		/// each call.
		/// </summary>
		public string getFoldedText() { return Base.getString(tsControlTree_getFoldedText(self)); }

		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlTree_setExpandedText_s")]
		private static extern void tsControlTree_setExpandedText_s(HandleRef self, [MarshalAs(UnmanagedType.LPUTF8Str)] string text);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlTree_setExpandedText_cS")]
		private static extern void tsControlTree_setExpandedText_cS(HandleRef self, HandleRef text);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlTree_getExpandedText")]
		private static extern IntPtr tsControlTree_getExpandedText(HandleRef self);
		/// <summary>
		/// Same pair of overloads as setFoldedText: UTF-8 text through the _s entry point, an
		/// Ixtevio String handle through _cS.
		/// </summary>
		public void setExpandedText(string text) { tsControlTree_setExpandedText_s(self, text); }
		public void setExpandedText(String text) { tsControlTree_setExpandedText_cS(self, text.getSelf()); }
		/// <summary>
		/// Read back through Base.getString, as with the folded text.
		/// </summary>
		public string getExpandedText() { return Base.getString(tsControlTree_getExpandedText(self)); }

		/// <summary>
		/// setTexture and both setTextureName overloads send a grid size of rows and columns along
		/// with the image or its name.
		/// </summary>
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlTree_setTexture")]
		private static extern void tsControlTree_setTexture(HandleRef self,HandleRef texture,uint rows,uint columns);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlTree_getTexture")]
		private static extern IntPtr tsControlTree_getTexture(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlTree_setTextureName_suu")]
		private static extern void tsControlTree_setTextureName_suu(HandleRef self,[MarshalAs(UnmanagedType.LPUTF8Str)] string name,uint rows,uint columns);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlTree_setTextureName_cSuu")]
		private static extern void tsControlTree_setTextureName_cSuu(HandleRef self,HandleRef name,uint rows,uint columns);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlTree_getTextureName")]
		private static extern IntPtr tsControlTree_getTextureName(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlTree_setTextureGrid")]
		private static extern void tsControlTree_setTextureGrid(HandleRef self,uint rows,uint columns);
		/// <summary>
		/// The uint result is marshalled as a 32-bit integer, so the bit pattern is kept for every
		/// value; for example 0xffffffff arrives as 4294967295.
		/// </summary>
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlTree_getTextureRows")]
		[return: MarshalAs(UnmanagedType.I4)]
		private static extern uint tsControlTree_getTextureRows(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlTree_getTextureColumns")]
		[return: MarshalAs(UnmanagedType.I4)]
		private static extern uint tsControlTree_getTextureColumns(HandleRef self);
		/// <summary>
		/// rows and columns default to 1, so setTexture(t) sends a 1 by 1 grid. texture.getSelf()
		/// runs before the native call, so a null texture throws NullReferenceException here.
		/// </summary>
		public void setTexture(Texture texture, uint rows = (1), uint columns = (1)) { tsControlTree_setTexture(self, texture.getSelf(), rows, columns); }
		public Texture getTexture() { return new Texture(tsControlTree_getTexture(self)); }
		/// <summary>
		/// Passes a texture name instead of a Texture object; the grid defaults match setTexture,
		/// so setTextureName(name) also sends 1 by 1.
		/// </summary>
		public void setTextureName(string name, uint rows = (1), uint columns = (1)) { tsControlTree_setTextureName_suu(self, name, rows, columns); }
		/// <summary>
		/// Ixtevio String variant of setTextureName; a null name throws at getSelf() before native
		/// code runs.
		/// </summary>
		public void setTextureName(String name, uint rows = (1), uint columns = (1)) { tsControlTree_setTextureName_cSuu(self, name.getSelf(), rows, columns); }
		public string getTextureName() { return Base.getString(tsControlTree_getTextureName(self)); }
		/// <summary>
		/// Sends only a new row and column count. setItemTexture below takes a row and a column,
		/// the same two dimensions this grid sets.
		/// </summary>
		public void setTextureGrid(uint rows, uint columns) { tsControlTree_setTextureGrid(self, rows, columns); }
		/// <summary>
		/// Reads back the row count; with the defaults above this returns 1 unless a larger grid
		/// was sent.
		/// </summary>
		public uint getTextureRows() { return tsControlTree_getTextureRows(self); }
		public uint getTextureColumns() { return tsControlTree_getTextureColumns(self); }

		// methods
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlTree_clearItems")]
		private static extern void tsControlTree_clearItems(HandleRef self);
		/// <summary>
		/// The addItem imports return a uint identifying the new item. That is the value the item
		/// and parent parameters of the later methods take.
		/// </summary>
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlTree_addItem_sub")]
		[return: MarshalAs(UnmanagedType.I4)]
		private static extern uint tsControlTree_addItem_sub(HandleRef self,[MarshalAs(UnmanagedType.LPUTF8Str)] string text,uint parent,[MarshalAs(UnmanagedType.I1)] bool expanded);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlTree_addItem_cSub")]
		[return: MarshalAs(UnmanagedType.I4)]
		private static extern uint tsControlTree_addItem_cSub(HandleRef self,HandleRef text,uint parent,[MarshalAs(UnmanagedType.I1)] bool expanded);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlTree_removeItem")]
		private static extern void tsControlTree_removeItem(HandleRef self,uint item,[MarshalAs(UnmanagedType.I1)] bool children);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlTree_viewItem")]
		private static extern void tsControlTree_viewItem(HandleRef self,uint item);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlTree_getNumItems")]
		[return: MarshalAs(UnmanagedType.I4)]
		private static extern uint tsControlTree_getNumItems(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlTree_getItem")]
		[return: MarshalAs(UnmanagedType.I4)]
		private static extern uint tsControlTree_getItem(HandleRef self,uint index);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlTree_switchItemHidden")]
		[return: MarshalAs(UnmanagedType.I1)]
		private static extern bool tsControlTree_switchItemHidden(HandleRef self,uint item,[MarshalAs(UnmanagedType.I1)] bool children);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlTree_setItemHidden")]
		private static extern void tsControlTree_setItemHidden(HandleRef self,uint item,[MarshalAs(UnmanagedType.I1)] bool hidden,[MarshalAs(UnmanagedType.I1)] bool children);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlTree_isItemHidden")]
		[return: MarshalAs(UnmanagedType.I1)]
		private static extern bool tsControlTree_isItemHidden(HandleRef self,uint item);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlTree_switchItemExpanded")]
		[return: MarshalAs(UnmanagedType.I1)]
		private static extern bool tsControlTree_switchItemExpanded(HandleRef self,uint item,[MarshalAs(UnmanagedType.I1)] bool children);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlTree_setItemExpanded")]
		private static extern void tsControlTree_setItemExpanded(HandleRef self,uint item,[MarshalAs(UnmanagedType.I1)] bool expanded,[MarshalAs(UnmanagedType.I1)] bool children);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlTree_isItemExpanded")]
		[return: MarshalAs(UnmanagedType.I1)]
		private static extern bool tsControlTree_isItemExpanded(HandleRef self,uint item);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlTree_switchItemSelected")]
		[return: MarshalAs(UnmanagedType.I1)]
		private static extern bool tsControlTree_switchItemSelected(HandleRef self,uint item,[MarshalAs(UnmanagedType.I1)] bool children);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlTree_setItemSelected")]
		private static extern void tsControlTree_setItemSelected(HandleRef self,uint item,[MarshalAs(UnmanagedType.I1)] bool selected,[MarshalAs(UnmanagedType.I1)] bool children);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlTree_isItemSelected")]
		[return: MarshalAs(UnmanagedType.I1)]
		private static extern bool tsControlTree_isItemSelected(HandleRef self,uint item);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlTree_setItemParent")]
		private static extern void tsControlTree_setItemParent(HandleRef self,uint item,uint parent);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlTree_getItemParent")]
		[return: MarshalAs(UnmanagedType.I4)]
		private static extern uint tsControlTree_getItemParent(HandleRef self,uint item);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlTree_isItemParent")]
		[return: MarshalAs(UnmanagedType.I1)]
		private static extern bool tsControlTree_isItemParent(HandleRef self,uint item,uint parent,[MarshalAs(UnmanagedType.I1)] bool hierarchy);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlTree_addItemChild")]
		private static extern void tsControlTree_addItemChild(HandleRef self,uint item,uint child);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlTree_removeItemChild")]
		private static extern void tsControlTree_removeItemChild(HandleRef self,uint item,uint child);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlTree_addItemChildren")]
		private static extern void tsControlTree_addItemChildren(HandleRef self,uint item,uint[] children,uint children_size);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlTree_removeItemChildren")]
		private static extern void tsControlTree_removeItemChildren(HandleRef self,uint item,uint[] children,uint children_size);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlTree_findItemChild")]
		[return: MarshalAs(UnmanagedType.I4)]
		private static extern uint tsControlTree_findItemChild(HandleRef self,uint item,uint child);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlTree_isItemChild")]
		[return: MarshalAs(UnmanagedType.I1)]
		private static extern bool tsControlTree_isItemChild(HandleRef self,uint item,uint child);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlTree_getNumItemChildren")]
		[return: MarshalAs(UnmanagedType.I4)]
		private static extern uint tsControlTree_getNumItemChildren(HandleRef self,uint item);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlTree_getItemChild")]
		[return: MarshalAs(UnmanagedType.I4)]
		private static extern uint tsControlTree_getItemChild(HandleRef self,uint item,uint index);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlTree_setItemText_us")]
		private static extern void tsControlTree_setItemText_us(HandleRef self,uint item,[MarshalAs(UnmanagedType.LPUTF8Str)] string text);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlTree_setItemText_ucS")]
		private static extern void tsControlTree_setItemText_ucS(HandleRef self,uint item,HandleRef text);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlTree_getItemText")]
		private static extern IntPtr tsControlTree_getItemText(HandleRef self,uint item);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlTree_findItemText_cs")]
		[return: MarshalAs(UnmanagedType.I4)]
		private static extern uint tsControlTree_findItemText_cs(HandleRef self,[MarshalAs(UnmanagedType.LPUTF8Str)] string text);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlTree_findItemText_ccS")]
		[return: MarshalAs(UnmanagedType.I4)]
		private static extern uint tsControlTree_findItemText_ccS(HandleRef self,HandleRef text);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlTree_setItemColor")]
		private static extern void tsControlTree_setItemColor(HandleRef self,uint item,in Color color);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlTree_getItemColor")]
		private static extern Color tsControlTree_getItemColor(HandleRef self,uint item);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlTree_setItemTexture")]
		private static extern void tsControlTree_setItemTexture(HandleRef self,uint item,uint row,uint column);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlTree_getItemTextureRow")]
		[return: MarshalAs(UnmanagedType.I4)]
		private static extern uint tsControlTree_getItemTextureRow(HandleRef self,uint item);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlTree_getItemTextureColumn")]
		[return: MarshalAs(UnmanagedType.I4)]
		private static extern uint tsControlTree_getItemTextureColumn(HandleRef self,uint item);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlTree_setItemData")]
		private static extern void tsControlTree_setItemData(HandleRef self,uint item,IntPtr data);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlTree_getItemData")]
		private static extern IntPtr tsControlTree_getItemData(HandleRef self,uint item);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlTree_setCurrentItem")]
		private static extern void tsControlTree_setCurrentItem(HandleRef self,uint item,[MarshalAs(UnmanagedType.I1)] bool select,[MarshalAs(UnmanagedType.I1)] bool view,[MarshalAs(UnmanagedType.I1)] bool callback);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlTree_getCurrentItem")]
		[return: MarshalAs(UnmanagedType.I4)]
		private static extern uint tsControlTree_getCurrentItem(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlTree_getCurrentText")]
		private static extern IntPtr tsControlTree_getCurrentText(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlTree_setSelection")]
		private static extern void tsControlTree_setSelection(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlTree_clearSelection")]
		private static extern void tsControlTree_clearSelection(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlTree_inverseSelection")]
		private static extern void tsControlTree_inverseSelection(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlTree_getNumSelectedItems")]
		[return: MarshalAs(UnmanagedType.I4)]
		private static extern uint tsControlTree_getNumSelectedItems(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlTree_getSelectedItem")]
		[return: MarshalAs(UnmanagedType.I4)]
		private static extern uint tsControlTree_getSelectedItem(HandleRef self,uint index);
		/// <summary>
		/// Forwards to native code with no arguments; the item values handed out by addItem come
		/// from native code, so the managed side holds nothing that needs resetting here.
		/// </summary>
		public void clearItems() { tsControlTree_clearItems(self); }
		/// <summary>
		/// When parent is omitted, 0xffffffff (uint.MaxValue) is passed, and expanded defaults to
		/// true. Example: id = addItem("a") followed by addItem("b", id) passes the first result as
		/// the parent of the second.
		/// </summary>
		public uint addItem(string text, uint parent = (0xffffffff), bool expanded = (true)) { return tsControlTree_addItem_sub(self, text, parent, expanded); }
		/// <summary>
		/// Same defaults as the string overload, but text must be a non-null Ixtevio String, since
		/// its handle is read before the call.
		/// </summary>
		public uint addItem(String text,uint parent=(0xffffffff), bool expanded=(true)) { return tsControlTree_addItem_cSub(self,text.getSelf(),parent,expanded); }
		/// <summary>
		/// The children flag defaults to false and goes to native code as one byte.
		/// </summary>
		public void removeItem(uint item,bool children= (false)) { tsControlTree_removeItem(self,item,children); }
		public void viewItem(uint item) { tsControlTree_viewItem(self,item); }
		public uint getNumItems() { return tsControlTree_getNumItems(self); }
		/// <summary>
		/// Takes a position index rather than an item and returns a uint. Pair it with getNumItems
		/// to walk indexes from 0 to getNumItems() - 1.
		/// </summary>
		public uint getItem(uint index) { return tsControlTree_getItem(self,index); }
		/// <summary>
		/// The switch methods return a bool from native code and take the same children flag,
		/// default false, as the matching set methods; the is methods read state back with no flag.
		/// </summary>
		public bool switchItemHidden(uint item,bool children=(false)) { return tsControlTree_switchItemHidden(self,item,children); }
		public void setItemHidden(uint item,bool hidden,bool children=(false)) { tsControlTree_setItemHidden(self,item,hidden,children); }
		public bool isItemHidden(uint item) { return tsControlTree_isItemHidden(self,item); }
		public bool switchItemExpanded(uint item,bool children=(false)) { return tsControlTree_switchItemExpanded(self,item,children); }
		/// <summary>
		/// Sets the expanded state explicitly; children defaults to false, as for the hidden and
		/// selected setters.
		/// </summary>
		public void setItemExpanded(uint item,bool expanded,bool children=(false)) { tsControlTree_setItemExpanded(self,item,expanded,children); }
		public bool isItemExpanded(uint item) { return tsControlTree_isItemExpanded(self,item); }
		/// <summary>
		/// Selection can also be driven per item here; the whole-tree selection methods further
		/// down take no item at all.
		/// </summary>
		public bool switchItemSelected(uint item,bool children=(false)) { return tsControlTree_switchItemSelected(self,item,children); }
		public void setItemSelected(uint item,bool selected,bool children=(false)) { tsControlTree_setItemSelected(self,item,selected,children); }
		public bool isItemSelected(uint item) { return tsControlTree_isItemSelected(self,item); }
		/// <summary>
		/// Forwards an item and a parent item; both are the uint values addItem returns.
		/// </summary>
		public void setItemParent(uint item,uint parent) { tsControlTree_setItemParent(self,item,parent); }
		public uint getItemParent(uint item) { return tsControlTree_getItemParent(self,item); }
		/// <summary>
		/// hierarchy is forwarded as one byte and defaults to false, so isItemParent(item, parent)
		/// sends false unless a third argument is given.
		/// </summary>
		public bool isItemParent(uint item,uint parent,bool hierarchy=(false)) { return tsControlTree_isItemParent(self,item,parent,hierarchy); }
		public void addItemChild(uint item,uint child) { tsControlTree_addItemChild(self,item,child); }
		public void removeItemChild(uint item,uint child) { tsControlTree_removeItemChild(self,item,child); }
		/// <summary>
		/// children.Length is cast to uint and sent with the array. A uint[] is blittable, so the
		/// marshaller passes the array memory directly for the call. A null array throws
		/// NullReferenceException at children.Length before any native call; an empty array sends
		/// size 0.
		/// </summary>
		public void addItemChildren(uint item,uint[] children) { tsControlTree_addItemChildren(self,item,children,(uint)(children.Length)); }
		/// <summary>
		/// Same marshalling as addItemChildren: the array goes with its length, and a null array
		/// throws before native code runs.
		/// </summary>
		public void removeItemChildren(uint item,uint[] children) { tsControlTree_removeItemChildren(self,item,children,(uint)(children.Length)); }
		public uint findItemChild(uint item,uint child) { return tsControlTree_findItemChild(self,item,child); }
		public bool isItemChild(uint item,uint child) { return tsControlTree_isItemChild(self,item,child); }
		/// <summary>
		/// Pair with getItemChild, which takes an index on the item's children, to loop from 0 to
		/// getNumItemChildren(item) - 1.
		/// </summary>
		public uint getNumItemChildren(uint item) { return tsControlTree_getNumItemChildren(self,item); }
		public uint getItemChild(uint item,uint index) { return tsControlTree_getItemChild(self,item,index); }
		/// <summary>
		/// UTF-8 string overload; a null text reaches native code as a null pointer.
		/// </summary>
		public void setItemText(uint item,string text) { tsControlTree_setItemText_us(self,item,text); }
		/// <summary>
		/// Ixtevio String overload; a null text throws at getSelf().
		/// </summary>
		public void setItemText(uint item,String text) { tsControlTree_setItemText_ucS(self,item,text.getSelf()); }
		/// <summary>
		/// Pointer result is converted by Base.getString, like the other text getters.
		/// </summary>
		public string getItemText(uint item) { return Base.getString(tsControlTree_getItemText(self,item)); }
		/// <summary>
		/// Searches by text and returns a uint item value. The _cs entry point takes UTF-8 text,
		/// the _ccS one an Ixtevio String handle.
		/// </summary>
		public uint findItemText(string text) { return tsControlTree_findItemText_cs(self,text); }
		public uint findItemText(String text) { return tsControlTree_findItemText_ccS(self,text.getSelf()); }
		/// <summary>
		/// Color goes by in, which marshals it as a pointer to the caller's struct. getItemColor
		/// gets a Color back by value.
		/// </summary>
		public void setItemColor(uint item,in Color color) { tsControlTree_setItemColor(self,item,color); }
		public Color getItemColor(uint item) { return tsControlTree_getItemColor(self,item); }
		/// <summary>
		/// column defaults to 0, so setItemTexture(item, 2) sends row 2, column 0.
		/// </summary>
		public void setItemTexture(uint item,uint row,uint column= (0)) { tsControlTree_setItemTexture(self,item,row,column); }
		public uint getItemTextureRow(uint item) { return tsControlTree_getItemTextureRow(self,item); }
		public uint getItemTextureColumn(uint item) { return tsControlTree_getItemTextureColumn(self,item); }
		/// <summary>
		/// Stores a raw IntPtr per item. The garbage collector does not track it, so any managed
		/// object it refers to must be kept alive some other way, for example with a GCHandle.
		/// </summary>
		public void setItemData(uint item,IntPtr data) { tsControlTree_setItemData(self,item,data); }
		public IntPtr getItemData(uint item) { return tsControlTree_getItemData(self,item); }
		/// <summary>
		/// select, view and callback all default to false, so setCurrentItem(item) sends three
		/// false bytes.
		/// </summary>
		public void setCurrentItem(uint item,bool select=(false),bool view= (false),bool callback=(false)) { tsControlTree_setCurrentItem(self,item,select,view,callback); }
		public uint getCurrentItem() { return tsControlTree_getCurrentItem(self); }
		/// <summary>
		/// Pointer result is converted by Base.getString.
		/// </summary>
		public string getCurrentText() { return Base.getString(tsControlTree_getCurrentText(self)); }
		/// <summary>
		/// These three act on the whole tree and take no item.
		/// </summary>
		public void setSelection() { tsControlTree_setSelection(self); }
		public void clearSelection() { tsControlTree_clearSelection(self); }
		public void inverseSelection() { tsControlTree_inverseSelection(self); }
		public uint getNumSelectedItems() { return tsControlTree_getNumSelectedItems(self); }
		/// <summary>
		/// Takes an index; pair with getNumSelectedItems to loop from 0 to getNumSelectedItems() -
		/// 1.
		/// </summary>
		public uint getSelectedItem(uint index)  { return tsControlTree_getSelectedItem(self,index); }

		// changed callback
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlTree_setChangedCallback")]
		private static extern void tsControlTree_setChangedCallback(HandleRef self, IntPtr func, IntPtr data_);
		/// <summary>
		/// The public delegate receives a ControlTree wrapper. The underscore twin is the raw shape
		/// native code calls, with the control as an IntPtr.
		/// </summary>
		public delegate void ChangedCallback(ControlTree a0, uint item, IntPtr data_);
		public delegate void ChangedCallback_(IntPtr a0, uint item, IntPtr data_);
		/// <summary>
		/// Holds a GCHandle on the delegate given to native code, so the garbage collector keeps it
		/// while native code may still call it.
		/// </summary>
		private GCHandle ChangedCallback_70;
		/// <summary>
		/// The lambda builds a new ControlTree from the raw pointer on every call, so a handler
		/// gets a fresh wrapper rather than this instance. A null func leaves func_ null, allocates
		/// no handle, and passes null to Base.getFunc.
		/// </summary>
		public void setChangedCallback(ChangedCallback func, IntPtr data = default(IntPtr)) {
			ChangedCallback_ func_ = null;
			if(func != null) { func_ = (IntPtr a0_, uint item_, IntPtr data_) => func(new ControlTree(a0_), item_, data_); }
			if(func_ != null) { ChangedCallback_70 = GCHandle.Alloc(func_); }
			// Base.getFunc turns func_ into the pointer native code will call. It is func_, not
			// the user's func, that the handle above keeps alive; data is forwarded with it.
			tsControlTree_setChangedCallback(self, Base.getFunc(func_), data);
		}

		// dragged callback
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlTree_setDraggedCallback")]
		private static extern void tsControlTree_setDraggedCallback(HandleRef self, IntPtr func, IntPtr data_);
		/// <summary>
		/// Unlike the other callbacks, the dragged delegate returns a bool, and the wrapper lambda
		/// passes the handler's result back to native code unchanged.
		/// </summary>
		public delegate bool DraggedCallback(ControlTree a0, uint item, IntPtr data_);
		public delegate bool DraggedCallback_(IntPtr a0, uint item, IntPtr data_);
		private GCHandle DraggedCallback_72;
		/// <summary>
		/// Same wrapping as setChangedCallback, with its own handle field.
		/// </summary>
		public void setDraggedCallback(DraggedCallback func, IntPtr data = default(IntPtr)) {
			DraggedCallback_ func_ = null;
			if(func != null) { func_ = (IntPtr a0_, uint item_, IntPtr data_) => func(new ControlTree(a0_), item_, data_); }
			if(func_ != null) { DraggedCallback_72 = GCHandle.Alloc(func_); }
			tsControlTree_setDraggedCallback(self, Base.getFunc(func_), data);
		}

		// dropped callback
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlTree_setDroppedCallback")]
		private static extern void tsControlTree_setDroppedCallback(HandleRef self, IntPtr func, IntPtr data_);
		public delegate void DroppedCallback(ControlTree a0, uint item, IntPtr data_);
		public delegate void DroppedCallback_(IntPtr a0, uint item, IntPtr data_);
		private GCHandle DroppedCallback_74;
		/// <summary>
		/// Same pattern as setChangedCallback: a fresh ControlTree per call, a handle on func_, and
		/// null passed through when func is null.
		/// </summary>
		public void setDroppedCallback(DroppedCallback func, IntPtr data = default(IntPtr)) {
			DroppedCallback_ func_ = null;
			if(func != null) { func_ = (IntPtr a0_, uint item_, IntPtr data_) => func(new ControlTree(a0_), item_, data_); }
			if(func_ != null) { DroppedCallback_74 = GCHandle.Alloc(func_); }
			tsControlTree_setDroppedCallback(self, Base.getFunc(func_), data);
		}

		// clicked callback
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlTree_setClickedCallback")]
		private static extern void tsControlTree_setClickedCallback(HandleRef self, IntPtr func, IntPtr data_);
		public delegate void ClickedCallback(ControlTree a0, uint item, IntPtr data_);
		public delegate void ClickedCallback_(IntPtr a0, uint item, IntPtr data_);
		private GCHandle ClickedCallback_76;
		/// <summary>
		/// ClickedCallback types are shared by the next two setters, but this one fills
		/// ClickedCallback_76 only.
		/// </summary>
		public void setClickedCallback(ClickedCallback func, IntPtr data = default(IntPtr)) {
			ClickedCallback_ func_ = null;
			if(func != null) { func_ = (IntPtr a0_, uint item_, IntPtr data_) => func(new ControlTree(a0_), item_, data_); }
			if(func_ != null) { ClickedCallback_76 = GCHandle.Alloc(func_); }
			tsControlTree_setClickedCallback(self, Base.getFunc(func_), data);
		}

		// clicked 2 callback
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlTree_setClicked2Callback")]
		private static extern void tsControlTree_setClicked2Callback(HandleRef self, IntPtr func, IntPtr data_);
		private GCHandle ClickedCallback_77;
		/// <summary>
		/// Reuses the ClickedCallback delegate types but stores into its own field,
		/// ClickedCallback_77, so registering here does not replace the reference held for
		/// setClickedCallback.
		/// </summary>
		public void setClicked2Callback(ClickedCallback func, IntPtr data = default(IntPtr)) {
			ClickedCallback_ func_ = null;
			if(func != null) { func_ = (IntPtr a0_, uint item_, IntPtr data_) => func(new ControlTree(a0_), item_, data_); }
			if(func_ != null) { ClickedCallback_77 = GCHandle.Alloc(func_); }
			tsControlTree_setClicked2Callback(self, Base.getFunc(func_), data);
		}

		// clicked right callback
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlTree_setClickedRightCallback")]
		private static extern void tsControlTree_setClickedRightCallback(HandleRef self, IntPtr func, IntPtr data_);
		private GCHandle ClickedCallback_78;
		/// <summary>
		/// Also reuses ClickedCallback with a third field, ClickedCallback_78, so all three click
		/// registrations are held separately.
		/// </summary>
		public void setClickedRightCallback(ClickedCallback func, IntPtr data = default(IntPtr)) {
			ClickedCallback_ func_ = null;
			if(func != null) { func_ = (IntPtr a0_, uint item_, IntPtr data_) => func(new ControlTree(a0_), item_, data_); }
			if(func_ != null) { ClickedCallback_78 = GCHandle.Alloc(func_); }
			tsControlTree_setClickedRightCallback(self, Base.getFunc(func_), data);
		}

		// expanded callback
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlTree_setExpandedCallback")]
		private static extern void tsControlTree_setExpandedCallback(HandleRef self, IntPtr func, IntPtr data_);
		public delegate void ExpandedCallback(ControlTree a0, uint item, IntPtr data_);
		public delegate void ExpandedCallback_(IntPtr a0, uint item, IntPtr data_);
		private GCHandle ExpandedCallback_82;
		/// <summary>
		/// Same wrapping as the click setters; the handler gets the ControlTree, an item and data.
		/// </summary>
		public void setExpandedCallback(ExpandedCallback func, IntPtr data = default(IntPtr)) {
			ExpandedCallback_ func_ = null;
			if(func != null) { func_ = (IntPtr a0_, uint item_, IntPtr data_) => func(new ControlTree(a0_), item_, data_); }
			if(func_ != null) { ExpandedCallback_82 = GCHandle.Alloc(func_); }
			tsControlTree_setExpandedCallback(self, Base.getFunc(func_), data);
		}

		// selected callback
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlTree_setSelectedCallback")]
		private static extern void tsControlTree_setSelectedCallback(HandleRef self, IntPtr func, IntPtr data_);
		/// <summary>
		/// The selected callback carries no item argument, only the control and data, so the
		/// handler must query the selection methods itself.
		/// </summary>
		public delegate void SelectedCallback(ControlTree a0, IntPtr data_);
		public delegate void SelectedCallback_(IntPtr a0, IntPtr data_);
		private GCHandle SelectedCallback_84;
		/// <summary>
		/// The lambda has two parameters instead of three to match SelectedCallback_, and otherwise
		/// follows the other setters.
		/// </summary>
		public void setSelectedCallback(SelectedCallback func, IntPtr data = default(IntPtr)) {
			SelectedCallback_ func_ = null;
			if(func != null) { func_ = (IntPtr a0_, IntPtr data_) => func(new ControlTree(a0_), data_); }
			if(func_ != null) { SelectedCallback_84 = GCHandle.Alloc(func_); }
			tsControlTree_setSelectedCallback(self, Base.getFunc(func_), data);
		}

		// object destructor
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlTree_delete")]
		private static extern void tsControlTree_delete(HandleRef self);

		// check if two objects are equal
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlTree_equalPtr")]
		[return: MarshalAs(UnmanagedType.I1)]
		private static extern bool tsControlTree_equalPtr(HandleRef self, HandleRef ptr);

		// set self pointer
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlTree_clearPtr")]
		private static extern void tsControlTree_clearPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlTree_destroyPtr")]
		private static extern void tsControlTree_destroyPtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlTree_acquirePtr")]
		private static extern void tsControlTree_acquirePtr(HandleRef self);
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlTree_unacquirePtr")]
		private static extern void tsControlTree_unacquirePtr(HandleRef self);

		// check if object is valid
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlTree_isValidPtr")]
		[return: MarshalAs(UnmanagedType.I1)]
		private static extern bool tsControlTree_isValidPtr(HandleRef self);

		// check if the object owns other instances
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlTree_isOwnerPtr")]
		[return: MarshalAs(UnmanagedType.I1)]
		private static extern bool tsControlTree_isOwnerPtr(HandleRef self);

		// check if the object is constant
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlTree_isConstPtr")]
		[return: MarshalAs(UnmanagedType.I1)]
		private static extern bool tsControlTree_isConstPtr(HandleRef self);

		// get reference count
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlTree_getCountPtr")]
		[return: MarshalAs(UnmanagedType.I4)]
		private static extern uint tsControlTree_getCountPtr(HandleRef self);

		// get internal pointer
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlTree_getInternalPtr")]
		private static extern IntPtr tsControlTree_getInternalPtr(HandleRef self);

		// check if an object could be converted
		[DllImport("libIxtevioC_arm64.dylib", EntryPoint = "tsControlTree_equalControlTextPtr")]
		[return: MarshalAs(UnmanagedType.I1)]
		private static extern bool tsControlTree_equalControlTextPtr(HandleRef self, HandleRef ptr);

		// to string conversion
		public override string ToString() { return "Ixtevio.ControlTree:" +
			" Valid: " + tsControlTree_isValidPtr(self) + ";" +
			" Owner: " + tsControlTree_isOwnerPtr(self) + ";" +
			" Const: " + tsControlTree_isConstPtr(self) + ";" +
			" Count: " + tsControlTree_getCountPtr(self) + ";" +
			" Internal: 0x" + tsControlTree_getInternalPtr(self).ToString("x8") + ";" +
			" Self: 0x" + self.Handle.ToString("x8") + ";" +
			" Owner: " + owner; }

		// cast object to bool
		public static implicit operator bool(ControlTree ptr) { return ptr != null && tsControlTree_isValidPtr(ptr.getSelf()); }
	}
}
