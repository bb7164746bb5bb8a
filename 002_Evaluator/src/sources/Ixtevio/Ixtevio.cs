///
/// @brief Ixtevio interop code
///
using System;
using System.Runtime.InteropServices;

namespace Ixtevio {
/// @cond

/////////////////////////////////////////////////////////////////////////////////////////
//
// Control
//
/////////////////////////////////////////////////////////////////////////////////////////


public class Control {

	// Type enumeration
	public enum Type : uint {
		Unknown		= 0x00,
		Root		= 0x01,
		Text		= 0x02,
		Rect		= 0x03,
		Grid		= 0x04,
		Group		= 0x05,
		Panel		= 0x06,
		Dialog		= 0x07,
		Window		= 0x08,
		Check		= 0x09,
		Combo		= 0x0a,
		Button		= 0x0b,
		Slider		= 0x0c,
		Scroll		= 0x0d,
		Split		= 0x0e,
		Area		= 0x0f,
		Tree		= 0x10,
		Edit		= 0x11,
		NumTypes	= 0x12,
	};
	
	// Align enumeration
	public enum Align : uint {
		/// <summary>
		/// Single-bit flags that combine with bitwise OR, unlike the sequential codes in Type: Left
		/// 0x01 through Aspect 0x0400 each occupy their own bit, so setAlign(Align.LeftTop |
		/// Align.ExpandX) passes 0x09 | 0x40 = 0x49.
		/// </summary>
		None		= 0x0000,
		Left		= 0x0001,
		Right		= 0x0002,
		Bottom		= 0x0004,
		Top			= 0x0008,
		CenterX		= 0x0010,
		CenterY		= 0x0020,
		ExpandX		= 0x0040,
		ExpandY		= 0x0080,
		Overlap		= 0x0100,
		Spacer		= 0x0200,
		Aspect		= 0x0400,
		/// <summary>
		/// Named combinations of the single flags above: LeftBottom 0x05 = Left 0x01 | Bottom 0x04,
		/// LeftTop 0x09 = Left | Top, RightBottom 0x06 = Right | Bottom, RightTop 0x0a = Right |
		/// Top.
		/// </summary>
		LeftBottom	= 0x0005,
		LeftTop		= 0x0009,
		RightBottom	= 0x0006,
		RightTop	= 0x000a,
		/// <summary>
		/// Center 0x30 = CenterX 0x10 | CenterY 0x20, and Expand 0xc0 = ExpandX 0x40 | ExpandY
		/// 0x80.
		/// </summary>
		Center		= 0x0030,
		Expand		= 0xc0,
		/// <summary>
		/// NumAligns is 11, the number of single-bit flags from Left to Aspect, not a mask; read as
		/// bits it equals Left | Right | Top, so it is not meant to be passed as an alignment.
		/// </summary>
		NumAligns	= 0x0b,
	};
	
	// Mesh enumeration
	public enum Mesh : uint {
		/// <summary>
		/// Sequential codes, not flags; NumMeshes is 0x0c = 12, one past Frame, and counts the
		/// codes from Check at 0x00.
		/// </summary>
		Check			= 0x00,
		Button			= 0x01,
		SliderLine		= 0x02,
		HScrollLine		= 0x03,
		VScrollLine		= 0x04,
		SliderHandle	= 0x05,
		HScrollHandle	= 0x06,
		VScrollHandle	= 0x07,
		Background		= 0x08,
		Selection		= 0x09,
		Border			= 0x0a,
		Frame			= 0x0b,
		NumMeshes		= 0x0c,
	};
	
	// Button enumeration
	public enum Button : uint {
		/// <summary>
		/// Bit flags like Align, so several buttons can be combined in one value. NumButtons is 6,
		/// the count of non-zero flags, not a mask; all six flags together give 0x3f.
		/// </summary>
		None			= 0x00,
		Left			= 0x01,
		Left2			= 0x02,
		Right			= 0x04,
		Right2			= 0x08,
		Middle			= 0x10,
		Middle2			= 0x20,
		NumButtons		= 0x06,
	};
	
	// Axis enumeration
	public enum Axis : uint {
		/// <summary>
		/// Sequential codes with Unknown at zero; NumAxes, 5, counts Unknown plus X, Y, Z and W.
		/// </summary>
		Unknown			= 0x00,
		X				= 0x01,
		Y				= 0x02,
		Z				= 0x03,
		W				= 0x04,
		NumAxes			= 0x05,
	};
	
	// Key enumeration
	public enum Key : uint {
		/// <summary>
		/// Codes start at 0x80, above the 7-bit ASCII range 0 to 127. NumKeys 0x92 is one past Cmd
		/// and marks the end of the range rather than a count: NumKeys - None = 0x12 = 18 named
		/// values.
		/// </summary>
		None			= 0x80,
		Tab				= 0x81,
		Backspace		= 0x82,
		Delete			= 0x83,
		Insert			= 0x84,
		Return			= 0x85,
		Prior			= 0x86,
		Next			= 0x87,
		End				= 0x88,
		Home			= 0x89,
		Up				= 0x8a,
		Down			= 0x8b,
		Left			= 0x8c,
		Right			= 0x8d,
		Shift			= 0x8e,
		Ctrl			= 0x8f,
		Alt				= 0x90,
		Cmd				= 0x91,
		NumKeys			= 0x92,
	};
	
	// State enumeration
	public enum State : uint {
		/// <summary>
		/// Sequential codes returned by getState; NumStates, 5, counts Unknown through Disabled.
		/// </summary>
		Unknown			= 0x00,
		Normal			= 0x01,
		Focused			= 0x02,
		Pressed			= 0x03,
		Disabled		= 0x04,
		NumStates		= 0x05,
	};
	
	// Raw pointer
	protected HandleRef self;
	/// <summary>
	/// Decides whether the finalizer calls tsControl_delete on the handle in self. It is set once
	/// in each constructor and none of the pointer functions below change it. The HandleRef in self
	/// keeps this wrapper reachable until each native call that receives it returns.
	/// </summary>
	protected bool owner;
	
	// Library name
	private const string LibraryName = "libIxtevioC_arm64d.dylib";
	
	/// <summary>
	/// Each extern binds to the entry point of the same name in LibraryName. The suffix follows the
	/// parameter list, as _Cff takes a parent and two floats and _fff three floats. Without
	/// MarshalAs, every bool parameter and return uses the default 4-byte BOOL marshaling.
	/// </summary>
	[DllImport(LibraryName, EntryPoint="tsControl_new")]
	private static extern IntPtr tsControl_new();
	/// <summary>
	/// The parent is passed by reference, so the native side receives the address of a local that
	/// holds the parent pointer, or IntPtr.Zero when there is no parent.
	/// </summary>
	[DllImport(LibraryName, EntryPoint="tsControl_new_C")]
	private static extern IntPtr tsControl_new_C(ref IntPtr parent);
	[DllImport(LibraryName, EntryPoint="tsControl_new_Cff")]
	private static extern IntPtr tsControl_new_Cff(ref IntPtr parent, float width, float height);
	[DllImport(LibraryName, EntryPoint="tsControl_delete")]
	private static extern void tsControl_delete(HandleRef self);
	[DllImport(LibraryName, EntryPoint="tsControl_equalPtr")]
	private static extern bool tsControl_equalPtr(HandleRef self, HandleRef ptr);
	[DllImport(LibraryName, EntryPoint="tsControl_copyPtr")]
	private static extern IntPtr tsControl_copyPtr(HandleRef self);
	[DllImport(LibraryName, EntryPoint="tsControl_clonePtr")]
	private static extern IntPtr tsControl_clonePtr(HandleRef self);
	[DllImport(LibraryName, EntryPoint="tsControl_clearPtr")]
	private static extern void tsControl_clearPtr(HandleRef self);
	[DllImport(LibraryName, EntryPoint="tsControl_destroyPtr")]
	private static extern void tsControl_destroyPtr(HandleRef self);
	[DllImport(LibraryName, EntryPoint="tsControl_acquirePtr")]
	private static extern void tsControl_acquirePtr(HandleRef self);
	[DllImport(LibraryName, EntryPoint="tsControl_unacquirePtr")]
	private static extern void tsControl_unacquirePtr(HandleRef self);
	[DllImport(LibraryName, EntryPoint="tsControl_isValidPtr")]
	private static extern bool tsControl_isValidPtr(HandleRef self);
	[DllImport(LibraryName, EntryPoint="tsControl_isOwnerPtr")]
	private static extern bool tsControl_isOwnerPtr(HandleRef self);
	[DllImport(LibraryName, EntryPoint="tsControl_isConstPtr")]
	private static extern bool tsControl_isConstPtr(HandleRef self);
	[DllImport(LibraryName, EntryPoint="tsControl_getCountPtr")]
	private static extern uint tsControl_getCountPtr(HandleRef self);
	[DllImport(LibraryName, EntryPoint="tsControl_getInternalPtr")]
	private static extern IntPtr tsControl_getInternalPtr(HandleRef self);
	/// <summary>
	/// The native uint result is read directly as a Type value, so any code it returns passes
	/// through even if no member names it.
	/// </summary>
	[DllImport(LibraryName, EntryPoint="tsControl_getType")]
	private static extern Type tsControl_getType(HandleRef self);
	/// <summary>
	/// Returns a pointer to a native string; getTypeName converts it with Base.getCString instead
	/// of marshaling a string here.
	/// </summary>
	[DllImport(LibraryName, EntryPoint="tsControl_getTypeName_CT")]
	private static extern IntPtr tsControl_getTypeName_CT(Type type);
	[DllImport(LibraryName, EntryPoint="tsControl_getTypeName_c")]
	private static extern IntPtr tsControl_getTypeName_c(HandleRef self);
	[DllImport(LibraryName, EntryPoint="tsControl_isUnknown")]
	private static extern bool tsControl_isUnknown(HandleRef self);
	[DllImport(LibraryName, EntryPoint="tsControl_isRoot")]
	private static extern bool tsControl_isRoot(HandleRef self);
	[DllImport(LibraryName, EntryPoint="tsControl_isText")]
	private static extern bool tsControl_isText(HandleRef self);
	[DllImport(LibraryName, EntryPoint="tsControl_isRect")]
	private static extern bool tsControl_isRect(HandleRef self);
	[DllImport(LibraryName, EntryPoint="tsControl_isGrid")]
	private static extern bool tsControl_isGrid(HandleRef self);
	[DllImport(LibraryName, EntryPoint="tsControl_isGroup")]
	private static extern bool tsControl_isGroup(HandleRef self);
	[DllImport(LibraryName, EntryPoint="tsControl_isPanel")]
	private static extern bool tsControl_isPanel(HandleRef self);
	[DllImport(LibraryName, EntryPoint="tsControl_isDialog")]
	private static extern bool tsControl_isDialog(HandleRef self);
	[DllImport(LibraryName, EntryPoint="tsControl_isWindow")]
	private static extern bool tsControl_isWindow(HandleRef self);
	[DllImport(LibraryName, EntryPoint="tsControl_isCheck")]
	private static extern bool tsControl_isCheck(HandleRef self);
	[DllImport(LibraryName, EntryPoint="tsControl_isCombo")]
	private static extern bool tsControl_isCombo(HandleRef self);
	[DllImport(LibraryName, EntryPoint="tsControl_isButton")]
	private static extern bool tsControl_isButton(HandleRef self);
	[DllImport(LibraryName, EntryPoint="tsControl_isSlider")]
	private static extern bool tsControl_isSlider(HandleRef self);
	[DllImport(LibraryName, EntryPoint="tsControl_isScroll")]
	private static extern bool tsControl_isScroll(HandleRef self);
	[DllImport(LibraryName, EntryPoint="tsControl_isSplit")]
	private static extern bool tsControl_isSplit(HandleRef self);
	[DllImport(LibraryName, EntryPoint="tsControl_isArea")]
	private static extern bool tsControl_isArea(HandleRef self);
	[DllImport(LibraryName, EntryPoint="tsControl_isTree")]
	private static extern bool tsControl_isTree(HandleRef self);
	[DllImport(LibraryName, EntryPoint="tsControl_isEdit")]
	private static extern bool tsControl_isEdit(HandleRef self);
	[DllImport(LibraryName, EntryPoint="tsControl_setAlign")]
	private static extern void tsControl_setAlign(HandleRef self, Align align);
	[DllImport(LibraryName, EntryPoint="tsControl_getAlign")]
	private static extern Align tsControl_getAlign(HandleRef self);
	[DllImport(LibraryName, EntryPoint="tsControl_hasAlign")]
	private static extern bool tsControl_hasAlign(HandleRef self, Align align);
	[DllImport(LibraryName, EntryPoint="tsControl_hasAligns")]
	private static extern bool tsControl_hasAligns(HandleRef self, Align aligns);
	[DllImport(LibraryName, EntryPoint="tsControl_isSpacer")]
	private static extern bool tsControl_isSpacer(HandleRef self);
	[DllImport(LibraryName, EntryPoint="tsControl_setCreated")]
	private static extern void tsControl_setCreated(HandleRef self, bool created);
	[DllImport(LibraryName, EntryPoint="tsControl_isCreated")]
	private static extern bool tsControl_isCreated(HandleRef self);
	[DllImport(LibraryName, EntryPoint="tsControl_setEnabled")]
	private static extern void tsControl_setEnabled(HandleRef self, bool enabled);
	[DllImport(LibraryName, EntryPoint="tsControl_isEnabled")]
	private static extern bool tsControl_isEnabled(HandleRef self);
	[DllImport(LibraryName, EntryPoint="tsControl_wasEnabled")]
	private static extern bool tsControl_wasEnabled(HandleRef self);
	[DllImport(LibraryName, EntryPoint="tsControl_wasUpdated")]
	private static extern bool tsControl_wasUpdated(HandleRef self);
	[DllImport(LibraryName, EntryPoint="tsControl_setDisabled")]
	private static extern void tsControl_setDisabled(HandleRef self, bool disabled);
	[DllImport(LibraryName, EntryPoint="tsControl_isDisabled")]
	private static extern bool tsControl_isDisabled(HandleRef self);
	[DllImport(LibraryName, EntryPoint="tsControl_getCanvas")]
	private static extern IntPtr tsControl_getCanvas(HandleRef self);
	[DllImport(LibraryName, EntryPoint="tsControl_getRoot_c")]
	private static extern IntPtr tsControl_getRoot_c(HandleRef self);
	[DllImport(LibraryName, EntryPoint="tsControl_getPanel_c")]
	private static extern IntPtr tsControl_getPanel_c(HandleRef self);
	/// <summary>
	/// setParent and addChild pass their uint results straight through to the caller of the public
	/// wrappers.
	/// </summary>
	[DllImport(LibraryName, EntryPoint="tsControl_setParent")]
	private static extern uint tsControl_setParent(HandleRef self, HandleRef parent);
	[DllImport(LibraryName, EntryPoint="tsControl_getParent_c")]
	private static extern IntPtr tsControl_getParent_c(HandleRef self);
	[DllImport(LibraryName, EntryPoint="tsControl_isParentEnabled")]
	private static extern bool tsControl_isParentEnabled(HandleRef self);
	[DllImport(LibraryName, EntryPoint="tsControl_isParentDisabled")]
	private static extern bool tsControl_isParentDisabled(HandleRef self);
	[DllImport(LibraryName, EntryPoint="tsControl_addChild")]
	private static extern uint tsControl_addChild(HandleRef self, HandleRef child);
	/// <summary>
	/// Returns a raw pointer, which setChild wraps in a new Control through the IntPtr constructor.
	/// </summary>
	[DllImport(LibraryName, EntryPoint="tsControl_setChild")]
	private static extern IntPtr tsControl_setChild(HandleRef self, uint index, HandleRef child);
	[DllImport(LibraryName, EntryPoint="tsControl_raiseChild")]
	private static extern bool tsControl_raiseChild(HandleRef self, HandleRef child);
	[DllImport(LibraryName, EntryPoint="tsControl_lowerChild")]
	private static extern bool tsControl_lowerChild(HandleRef self, HandleRef child);
	[DllImport(LibraryName, EntryPoint="tsControl_removeChild")]
	private static extern bool tsControl_removeChild(HandleRef self, HandleRef child);
	[DllImport(LibraryName, EntryPoint="tsControl_releaseChildren")]
	private static extern void tsControl_releaseChildren(HandleRef self);
	[DllImport(LibraryName, EntryPoint="tsControl_findChild")]
	private static extern uint tsControl_findChild(HandleRef self, HandleRef child);
	[DllImport(LibraryName, EntryPoint="tsControl_isChild")]
	private static extern bool tsControl_isChild(HandleRef self, HandleRef child, bool hierarchy);
	[DllImport(LibraryName, EntryPoint="tsControl_getNumChildren")]
	private static extern uint tsControl_getNumChildren(HandleRef self);
	[DllImport(LibraryName, EntryPoint="tsControl_getChild_cu")]
	private static extern IntPtr tsControl_getChild_cu(HandleRef self, uint index);
	/// <summary>
	/// Vector2f, Vector3f and Rect cross the boundary by value or as readonly references with in,
	/// so their field layout must match what these native functions expect.
	/// </summary>
	[DllImport(LibraryName, EntryPoint="tsControl_setSize_cV2")]
	private static extern void tsControl_setSize_cV2(HandleRef self, in Vector2f size);
	[DllImport(LibraryName, EntryPoint="tsControl_setSize_ff")]
	private static extern void tsControl_setSize_ff(HandleRef self, float width, float height);
	[DllImport(LibraryName, EntryPoint="tsControl_getSize")]
	private static extern Vector2f tsControl_getSize(HandleRef self);
	[DllImport(LibraryName, EntryPoint="tsControl_getWidth")]
	private static extern float tsControl_getWidth(HandleRef self);
	[DllImport(LibraryName, EntryPoint="tsControl_getHeight")]
	private static extern float tsControl_getHeight(HandleRef self);
	[DllImport(LibraryName, EntryPoint="tsControl_setPosition_cV3")]
	private static extern void tsControl_setPosition_cV3(HandleRef self, in Vector3f position);
	[DllImport(LibraryName, EntryPoint="tsControl_setPosition_fff")]
	private static extern void tsControl_setPosition_fff(HandleRef self, float x, float y, float z);
	[DllImport(LibraryName, EntryPoint="tsControl_getPosition")]
	private static extern Vector3f tsControl_getPosition(HandleRef self);
	[DllImport(LibraryName, EntryPoint="tsControl_getPositionX")]
	private static extern float tsControl_getPositionX(HandleRef self);
	[DllImport(LibraryName, EntryPoint="tsControl_getPositionY")]
	private static extern float tsControl_getPositionY(HandleRef self);
	[DllImport(LibraryName, EntryPoint="tsControl_setOffset_cV3")]
	private static extern void tsControl_setOffset_cV3(HandleRef self, in Vector3f offset);
	[DllImport(LibraryName, EntryPoint="tsControl_setOffset_fff")]
	private static extern void tsControl_setOffset_fff(HandleRef self, float x, float y, float z);
	[DllImport(LibraryName, EntryPoint="tsControl_getOffset")]
	private static extern Vector3f tsControl_getOffset(HandleRef self);
	[DllImport(LibraryName, EntryPoint="tsControl_getOffsetX")]
	private static extern float tsControl_getOffsetX(HandleRef self);
	[DllImport(LibraryName, EntryPoint="tsControl_getOffsetY")]
	private static extern float tsControl_getOffsetY(HandleRef self);
	[DllImport(LibraryName, EntryPoint="tsControl_setMargin_f")]
	private static extern void tsControl_setMargin_f(HandleRef self, float value);
	[DllImport(LibraryName, EntryPoint="tsControl_setMargin_ff")]
	private static extern void tsControl_setMargin_ff(HandleRef self, float horizontal, float vertical);
	[DllImport(LibraryName, EntryPoint="tsControl_setMargin_ffff")]
	private static extern void tsControl_setMargin_ffff(HandleRef self, float left, float right, float bottom, float top);
	[DllImport(LibraryName, EntryPoint="tsControl_setMargin_cR")]
	private static extern void tsControl_setMargin_cR(HandleRef self, in Rect margin);
	[DllImport(LibraryName, EntryPoint="tsControl_getMargin")]
	private static extern Rect tsControl_getMargin(HandleRef self);
	[DllImport(LibraryName, EntryPoint="tsControl_getRect")]
	private static extern Rect tsControl_getRect(HandleRef self);
	[DllImport(LibraryName, EntryPoint="tsControl_getState")]
	private static extern State tsControl_getState(HandleRef self);

	/////////////////////////////////////////////////////////////////////////////////////////
	// Constructors
	/////////////////////////////////////////////////////////////////////////////////////////
	
	// Constructor
	public Control() {
		// A wrapper built here owns its native object, so the finalizer deletes it.
		self = new HandleRef(this, tsControl_new());
		owner = true;
	}
	public Control(in Control parent) {
		// A null parent becomes IntPtr.Zero before its address is passed to tsControl_new_C.
		IntPtr parent_ = (parent != null) ? parent.getSelfPtr() : System.IntPtr.Zero;
		self = new HandleRef(this, tsControl_new_C(ref parent_));
		owner = true;
	}
	/// <summary>
	/// With the default height of 0, new Control(in parent, 100) passes width 100 and height 0 to
	/// tsControl_new_Cff.
	/// </summary>
	public Control(in Control parent, float width, float height = 0.0f) {
		IntPtr parent_ = (parent != null) ? parent.getSelfPtr() : System.IntPtr.Zero;
		self = new HandleRef(this, tsControl_new_Cff(ref parent_, width, height));
		owner = true;
	}
	
	// Pointer constructor, destructor
	public Control(Control ptr) {
		// Calls written as new Control(c) without the in keyword bind to this by-value overload
		// rather than the parent constructor, because C# prefers by-value over in when the call
		// site has no modifier. A null argument throws NullReferenceException at ptr.getSelf().
		self = new HandleRef(this, tsControl_copyPtr(ptr.getSelf()));
		owner = true;
	}
	public Control(IntPtr ptr) {
		// Wraps an existing native pointer without copying it. Ownership is read from the native
		// side, so the finalizer deletes only when tsControl_isOwnerPtr reports true at
		// construction.
		self = new HandleRef(this, ptr);
		owner = tsControl_isOwnerPtr(self);
	}
	~Control() {
		// The finalizer runs on the GC finalizer thread; a non-owning wrapper leaves its native
		// object alone.
		if(owner)
		tsControl_delete(self);
	}
	
	/////////////////////////////////////////////////////////////////////////////////////////
	// Pointer functions
	/////////////////////////////////////////////////////////////////////////////////////////
	
	public bool equalPtr(Control ptr) {
		// Compares the native pointers of two wrappers. Use this rather than ==, which on two
		// Control objects compares wrapper references, and each getter below returns a fresh
		// wrapper. A null argument throws.
		return tsControl_equalPtr(self, ptr.getSelf());
	}
	public Control clonePtr() {
		// The result goes through the IntPtr constructor, so whether the new wrapper deletes its
		// object depends on tsControl_isOwnerPtr for the returned pointer.
		return new Control(tsControl_clonePtr(self));
	}
	public void clearPtr() {
		// clearPtr, destroyPtr, acquirePtr and unacquirePtr forward to native code only; the
		// managed owner flag keeps its construction value afterwards.
		tsControl_clearPtr(self);
	}
	public void destroyPtr() {
		tsControl_destroyPtr(self);
	}
	public void acquirePtr() {
		tsControl_acquirePtr(self);
	}
	public void unacquirePtr() {
		tsControl_unacquirePtr(self);
	}
	public bool isValidPtr() {
		// Reports the native view of the pointer, unlike the owner field, which is a snapshot
		// taken at construction.
		return tsControl_isValidPtr(self);
	}
	public bool isOwnerPtr() {
		return tsControl_isOwnerPtr(self);
	}
	public bool isConstPtr() {
		return tsControl_isConstPtr(self);
	}
	public uint getCountPtr() {
		return tsControl_getCountPtr(self);
	}
	public IntPtr getInternalPtr() {
		return tsControl_getInternalPtr(self);
	}
	public HandleRef getSelf() {
		// getSelf returns the HandleRef for passing to other native calls; getSelfPtr returns only
		// the raw handle, as the parent constructors need for their by-reference argument.
		return self;
	}
	public IntPtr getSelfPtr() {
		return self.Handle;
	}

	/////////////////////////////////////////////////////////////////////////////////////////
	// Control functions
	/////////////////////////////////////////////////////////////////////////////////////////
	
	public Type getType() {
		// Returns one of the Type codes; the is methods below each ask the native side about one
		// code.
		return tsControl_getType(self);
	}
	public static string getTypeName(Type type) {
		// Static, so a name can be looked up from a Type value without any control instance.
		return Base.getCString(tsControl_getTypeName_CT(type));
	}
	public string getTypeName() {
		// Same conversion as the static overload, but the native side resolves the type from this
		// control.
		return Base.getCString(tsControl_getTypeName_c(self));
	}
	public bool isUnknown() {
		return tsControl_isUnknown(self);
	}
	public bool isRoot() {
		return tsControl_isRoot(self);
	}
	public bool isText() {
		return tsControl_isText(self);
	}
	public bool isRect() {
		return tsControl_isRect(self);
	}
	public bool isGrid() {
		return tsControl_isGrid(self);
	}
	public bool isGroup() {
		return tsControl_isGroup(self);
	}
	public bool isPanel() {
		return tsControl_isPanel(self);
	}
	public bool isDialog() {
		return tsControl_isDialog(self);
	}
	public bool isWindow() {
		return tsControl_isWindow(self);
	}
	public bool isCheck() {
		return tsControl_isCheck(self);
	}
	public bool isCombo() {
		return tsControl_isCombo(self);
	}
	public bool isButton() {
		return tsControl_isButton(self);
	}
	public bool isSlider() {
		return tsControl_isSlider(self);
	}
	public bool isScroll() {
		return tsControl_isScroll(self);
	}
	public bool isSplit() {
		return tsControl_isSplit(self);
	}
	public bool isArea() {
		return tsControl_isArea(self);
	}
	public bool isTree() {
		return tsControl_isTree(self);
	}
	public bool isEdit() {
		return tsControl_isEdit(self);
	}
	public void setAlign(Align align) {
		// Accepts any OR of Align flags, such as Align.Center | Align.ExpandX = 0x70.
		tsControl_setAlign(self, align);
	}
	public Align getAlign() {
		return tsControl_getAlign(self);
	}
	public bool hasAlign(Align align) {
		// hasAlign and hasAligns both forward the given flag value unchanged to their own native
		// entry points.
		return tsControl_hasAlign(self, align);
	}
	public bool hasAligns(Align aligns) {
		return tsControl_hasAligns(self, aligns);
	}
	public bool isSpacer() {
		return tsControl_isSpacer(self);
	}
	public void setCreated(bool created) {
		// Sets the flag that isCreated reads back through the native side.
		tsControl_setCreated(self, created);
	}
	public bool isCreated() {
		return tsControl_isCreated(self);
	}
	public void setEnabled(bool enabled) {
		// setEnabled and setDisabled are separate native calls; isParentEnabled and
		// isParentDisabled report the parent side.
		tsControl_setEnabled(self, enabled);
	}
	public bool isEnabled() {
		return tsControl_isEnabled(self);
	}
	public bool wasEnabled() {
		return tsControl_wasEnabled(self);
	}
	public bool wasUpdated() {
		return tsControl_wasUpdated(self);
	}
	public void setDisabled(bool disabled) {
		tsControl_setDisabled(self, disabled);
	}
	public bool isDisabled() {
		return tsControl_isDisabled(self);
	}
	public Canvas getCanvas() {
		// Each call builds a new Canvas wrapper from the returned pointer, so two calls give two
		// distinct managed objects.
		return new Canvas(tsControl_getCanvas(self));
	}
	public ControlRoot getRoot() {
		// getRoot and getPanel likewise return a fresh wrapper on each call.
		return new ControlRoot(tsControl_getRoot_c(self));
	}
	public ControlPanel getPanel() {
		return new ControlPanel(tsControl_getPanel_c(self));
	}
	public uint setParent(Control parent) {
		// Passes the parent's HandleRef, so a null parent throws NullReferenceException before the
		// native call.
		return tsControl_setParent(self, parent.getSelf());
	}
	public Control getParent() {
		// Returns a new wrapper each time; test it with the implicit bool conversion and compare
		// it with equalPtr.
		return new Control(tsControl_getParent_c(self));
	}
	public bool isParentEnabled() {
		return tsControl_isParentEnabled(self);
	}
	public bool isParentDisabled() {
		return tsControl_isParentDisabled(self);
	}
	public uint addChild(Control child) {
		// The child and this control both stay reachable through their HandleRefs for the duration
		// of the call.
		return tsControl_addChild(self, child.getSelf());
	}
	public Control setChild(uint index, Control child) {
		// The returned pointer gets its own wrapper, with ownership read through
		// tsControl_isOwnerPtr.
		return new Control(tsControl_setChild(self, index, child.getSelf()));
	}
	public bool raiseChild(Control child) {
		// raiseChild, lowerChild and removeChild return the native bool result as is; each throws
		// on a null child before reaching native code.
		return tsControl_raiseChild(self, child.getSelf());
	}
	public bool lowerChild(Control child) {
		return tsControl_lowerChild(self, child.getSelf());
	}
	public bool removeChild(Control child) {
		return tsControl_removeChild(self, child.getSelf());
	}
	public void releaseChildren() {
		tsControl_releaseChildren(self);
	}
	public uint findChild(Control child) {
		// The uint index it returns comes straight from native code with no mapping for a missing
		// child.
		return tsControl_findChild(self, child.getSelf());
	}
	public bool isChild(Control child, bool hierarchy = false) {
		// With the default hierarchy = false, isChild(c) passes false to the native check; pass
		// true explicitly to set that argument.
		return tsControl_isChild(self, child.getSelf(), hierarchy);
	}
	public uint getNumChildren() {
		return tsControl_getNumChildren(self);
	}
	public Control getChild(uint index) {
		// Valid indices run from 0 to getNumChildren() - 1 as far as callers iterate; the index is
		// passed unchecked, and each call wraps the result in a new Control.
		return new Control(tsControl_getChild_cu(self, index));
	}
	public void setSize(in Vector2f size) {
		// The in modifier passes the struct by readonly reference and avoids a copy on the managed
		// side.
		tsControl_setSize_cV2(self, size);
	}
	public void setSize(float width, float height) {
		// Two floats instead of a Vector2f go to a separate native entry point.
		tsControl_setSize_ff(self, width, height);
	}
	public Vector2f getSize() {
		return tsControl_getSize(self);
	}
	public float getWidth() {
		return tsControl_getWidth(self);
	}
	public float getHeight() {
		return tsControl_getHeight(self);
	}
	public void setPosition(in Vector3f position) {
		// setPosition and setOffset each take a Vector3f or three floats.
		tsControl_setPosition_cV3(self, position);
	}
	public void setPosition(float x, float y, float z = 0.0f) {
		// With z defaulted, setPosition(10, 20) sends 10, 20 and 0 to native code.
		tsControl_setPosition_fff(self, x, y, z);
	}
	public Vector3f getPosition() {
		return tsControl_getPosition(self);
	}
	public float getPositionX() {
		// Only X and Y have single-component getters; read Z from getPosition().
		return tsControl_getPositionX(self);
	}
	public float getPositionY() {
		return tsControl_getPositionY(self);
	}
	public void setOffset(in Vector3f offset) {
		tsControl_setOffset_cV3(self, offset);
	}
	public void setOffset(float x, float y, float z = 0.0f) {
		// Same default as setPosition: setOffset(5, 5) sends z = 0.
		tsControl_setOffset_fff(self, x, y, z);
	}
	public Vector3f getOffset() {
		return tsControl_getOffset(self);
	}
	public float getOffsetX() {
		return tsControl_getOffsetX(self);
	}
	public float getOffsetY() {
		return tsControl_getOffsetY(self);
	}
	public void setMargin(float value) {
		// The four setMargin overloads reach four native entry points; the single-value and
		// two-value forms pass their floats unchanged.
		tsControl_setMargin_f(self, value);
	}
	public void setMargin(float horizontal, float vertical) {
		tsControl_setMargin_ff(self, horizontal, vertical);
	}
	public void setMargin(float left, float right, float bottom, float top) {
		// Arguments go in left, right, bottom, top order, matching the Align bit order Left 0x01,
		// Right 0x02, Bottom 0x04, Top 0x08, not top-first.
		tsControl_setMargin_ffff(self, left, right, bottom, top);
	}
	public void setMargin(in Rect margin) {
		tsControl_setMargin_cR(self, margin);
	}
	public Rect getMargin() {
		return tsControl_getMargin(self);
	}
	public Rect getRect() {
		// Returned by value as a Rect struct, so changing the result does not change the control.
		return tsControl_getRect(self);
	}
	public State getState() {
		// The result is one of the State codes from Unknown to Disabled.
		return tsControl_getState(self);
	}
	
	/////////////////////////////////////////////////////////////////////////////////////////
	// Support functions
	/////////////////////////////////////////////////////////////////////////////////////////
	
	public override string ToString() {
		// Owner appears twice: first the native tsControl_isOwnerPtr result, then the managed
		// owner field that the finalizer checks. Pointers are printed in hex with at least 8
		// digits, so a 64-bit address may print up to 16.
		return "Ixtevio.Control: Valid: " + tsControl_isValidPtr(self) + "; Owner: " + tsControl_isOwnerPtr(self) + "; Const: " + tsControl_isConstPtr(self) + "; Count: " + tsControl_getCountPtr(self) + "; Internal: 0x" + tsControl_getInternalPtr(self).ToString("x8") + "; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner;
	}
	public static implicit operator bool(Control ptr) {
		// Lets code write if (control); it yields false for a null reference and otherwise asks
		// tsControl_isValidPtr, so a wrapper whose native pointer is not valid also tests false.
		return ptr != null && tsControl_isValidPtr(ptr.getSelf());
	}
};

}
/// @endcond
