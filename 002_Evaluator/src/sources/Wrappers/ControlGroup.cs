/*
 * Wraps a native group control from the Ixtevio C library so managed code can create, configure
 * and query it through P/Invoke. Each constructor gets a native pointer and stores it in the
 * `self` HandleRef, and each instance method passes `self` to the extern function of the same
 * name. Constructors that create or copy a native group set `owner` to true. The constructor that
 * takes a raw pointer asks the native side whether it owns that pointer, and the ControlText cast
 * constructor leaves `owner` unassigned. Text goes to the native side either as a managed string
 * or as the library's String handle. The clicked callback is turned into a native-shaped delegate,
 * kept alive by a GCHandle field, and handed over as a function pointer.
 */
namespace Ixtevio {
/// Ixtevio ControlGroup class.
public sealed class ControlGroup : ControlText {

	/// ClickedCallback is a custom callback type.
	public delegate void ClickedCallback(ControlGroup a0, nint data_);

	/// Constructs an empty group.
	public ControlGroup() { self = new System.Runtime.InteropServices.HandleRef(this, tsControlGroup_new()); owner = true; }

	/// Constructs a group.
	public ControlGroup(in Control parent, bool above = false) { nint parent_ = parent != null ? parent.getSelfPtr() : System.IntPtr.Zero; self = new System.Runtime.InteropServices.HandleRef(this, tsControlGroup_new_Cb(ref parent_, above)); owner = true; }

	/// Constructs a named group.
	public ControlGroup(in Control parent, string text, bool above = false) { nint parent_ = parent != null ? parent.getSelfPtr() : System.IntPtr.Zero; self = new System.Runtime.InteropServices.HandleRef(this, tsControlGroup_new_Csb(ref parent_, text, above)); owner = true; }

	/// Constructs a named group.
	public ControlGroup(in Control parent, String text, bool above = false) { nint parent_ = parent != null ? parent.getSelfPtr() : System.IntPtr.Zero; self = new System.Runtime.InteropServices.HandleRef(this, tsControlGroup_new_CcSb(ref parent_, text.getSelf(), above)); owner = true; }

	/// Constructs a named group with a number of columns.
	public ControlGroup(in Control parent, string text, uint columns, bool above = false) { nint parent_ = parent != null ? parent.getSelfPtr() : System.IntPtr.Zero; self = new System.Runtime.InteropServices.HandleRef(this, tsControlGroup_new_Csub(ref parent_, text, columns, above)); owner = true; }

	/// Constructs a named group with a number of columns and spacing.
	public ControlGroup(in Control parent, string text, uint columns, float x, float y, bool above = false) { nint parent_ = parent != null ? parent.getSelfPtr() : System.IntPtr.Zero; self = new System.Runtime.InteropServices.HandleRef(this, tsControlGroup_new_Csuffb(ref parent_, text, columns, x, y, above)); owner = true; }

	/// Constructs a group copy.
	public ControlGroup(ControlGroup ptr) { self = new System.Runtime.InteropServices.HandleRef(this, tsControlGroup_copyPtr(ptr.getSelf())); owner = true; }

	/// Constructs a group from a native pointer.
	public ControlGroup(nint ptr) { self = new System.Runtime.InteropServices.HandleRef(this, ptr); owner = tsControlGroup_isOwnerPtr(self); }

	/// Constructs a group from a ControlText pointer.
	public ControlGroup(ControlText ptr) { self = new System.Runtime.InteropServices.HandleRef(this, tsControlGroup_castControlTextPtr(ptr.getSelf())); }

	////////// ControlText: setup //////////

	/// Returns the base ControlText pointer.
	public ControlText toControlText() { return new ControlText(tsControlGroup_baseControlTextPtr(self)); }

	/// Sets the group label position.
	public void setAbove(bool above, bool text = true) { tsControlGroup_setAbove(self, above, text); }

	/// Checks if the group label position is above the controls.
	public bool isAbove() { return tsControlGroup_isAbove(self); }

	/// Checks if the group label position is below the controls.
	public bool isBelow() { return tsControlGroup_isBelow(self); }

	////////// ControlGroup: setup //////////

	/// Sets if the group can be folded.
	public void setFoldable(bool foldable) { tsControlGroup_setFoldable(self, foldable); }

	/// Checks if the group can be folded.
	public bool isFoldable() { return tsControlGroup_isFoldable(self); }

	/// Expands or folds the group.
	public void setExpanded(bool expanded) { tsControlGroup_setExpanded(self, expanded); }

	/// Checks if the group is expanded.
	public bool isExpanded() { return tsControlGroup_isExpanded(self); }

	/// Sets if the group should have a background.
	public void setBackground(bool background) { tsControlGroup_setBackground(self, background); }

	/// Checks if the group should have a background.
	public bool getBackground() { return tsControlGroup_getBackground(self); }

	/// Sets the group radius.
	public void setGroupRadius(float radius) { tsControlGroup_setGroupRadius(self, radius); }

	/// Returns the group radius.
	public float getGroupRadius() { return tsControlGroup_getGroupRadius(self); }

	/// Sets the group color.
	public void setGroupColor(in Color color) { tsControlGroup_setGroupColor(self, color); }

	/// Returns the group color.
	public Color getGroupColor() { return tsControlGroup_getGroupColor(self); }

	/// Sets the stroke style.
	public void setStrokeStyle(in StrokeStyle style) { tsControlGroup_setStrokeStyle(self, style); }

	/// Returns the stroke style.
	public StrokeStyle getStrokeStyleConst() {return tsControlGroup_getStrokeStyleConst(self); }

	/// Returns the stroke style.
	public StrokeStyle getStrokeStyle() { return tsControlGroup_getStrokeStyle_c(self); }

	/// Sets the gradient style.
	public void setGradientStyle(in GradientStyle style) { tsControlGroup_setGradientStyle(self, style); }

	/// Returns the gradient style.
	public GradientStyle getGradientStyleConst() {return tsControlGroup_getGradientStyleConst(self); }

	/// Returns the gradient style.
	public GradientStyle getGradientStyle() { return tsControlGroup_getGradientStyle_c(self); }

	/// Sets the folded text.
	public void setFoldedText(string text) { tsControlGroup_setFoldedText_s(self, text); }

	/// Sets the folded text.
	public void setFoldedText(String text) { tsControlGroup_setFoldedText_cS(self, text.getSelf()); }

	/// Returns the folded text.
	public string getFoldedText() { return Base.getString(tsControlGroup_getFoldedText(self)); }

	/// Sets the expanded text.
	public void setExpandedText(string text) { tsControlGroup_setExpandedText_s(self, text); }

	/// Sets the expanded text.
	public void setExpandedText(String text) { tsControlGroup_setExpandedText_cS(self, text.getSelf()); }

	/// Returns the expanded text.
	public string getExpandedText() { return Base.getString(tsControlGroup_getExpandedText(self)); }

	/// Sets the group columns.
	public void setColumns(uint columns) { tsControlGroup_setColumns(self, columns); }

	/// Returns the group columns.
	public uint getColumns() { return tsControlGroup_getColumns(self); }

	/// Sets the group spacing.
	public void setSpacing(in Vector2f spacing) { tsControlGroup_setSpacing_cV2(self, spacing); }

	/// Sets the group spacing.
	public void setSpacing(float x, float y) { tsControlGroup_setSpacing_ff(self, x, y); }

	/// Returns the group spacing.
	public Vector2f getSpacing() { return tsControlGroup_getSpacing(self); }

	/// Sets the group column ratio.
	public void setColumnRatio(uint index, float ratio) { tsControlGroup_setColumnRatio(self, index, ratio); }

	/// Returns the group column ratio.
	public float getColumnRatio(uint index) { return tsControlGroup_getColumnRatio(self, index); }

	////////// internal //////////

	/// Returns the controls size.
	public Vector2f getControlsSize() { return tsControlGroup_getControlsSize(self); }

	////////// ControlGroup: events //////////

	/// Sets the clicked callback.
	public void setClickedCallback(ClickedCallback func, nint data = 0) {

		// The adapter is declared nullable so that a null `func` leaves `cb` null. In that case no
		// GCHandle is allocated and null is passed on to Base.getFunc.
		ClickedCallback_? cb = null;
		// Adapts the native signature (raw pointer, data) to the public one. The raw group pointer
		// `a0` is wrapped in a new ControlGroup through the nint constructor, which asks the
		// native side whether that pointer is owned. `data_` is forwarded unchanged. The lambda
		// captures `func`, so the user delegate lives as long as the adapter does.
		if(func != null) cb = (a0, data_) => { func(new ControlGroup(a0), data_); };
		// The native side keeps only a function pointer, which does not keep the delegate alive.
		// The GCHandle stored in the field holds `cb` reachable so the garbage collector cannot
		// reclaim it while the native code may still call it. Each call replaces the value in the
		// field.
		if(cb != null) ClickedCallback_41 = System.Runtime.InteropServices.GCHandle.Alloc(cb);

		// The native side receives the delegate's function pointer from Base.getFunc together with
		// `data`, which defaults to 0. The adapter passes on whatever `data_` the native side
		// supplies when it raises the event.
		tsControlGroup_setClickedCallback(self, Base.getFunc(cb), data);
	}

	/// Checks if the group was clicked.
	public bool isClicked() { return tsControlGroup_isClicked(self); }

	////////// internal //////////

	/// Returns the rectangle occupied by this group.
	public CanvasRect getCanvasRect() { return new CanvasRect(tsControlGroup_getCanvasRect(self)); }

	////////// common //////////

	public override string ToString() { return "Ixtevio.ControlGroup: Valid: " + tsControlGroup_isValidPtr(self).ToString() + "; Owner: " + tsControlGroup_isOwnerPtr(self).ToString() + "; Const: " + tsControlGroup_isConstPtr(self).ToString() + "; Count: " + tsControlGroup_getCountPtr(self).ToString() + "; Internal: 0x" + tsControlGroup_getInternalPtr(self).ToString("x8") + "; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner.ToString(); }
	/// <summary>
	/// Lets a group be tested directly in a condition. A null reference gives false without a
	/// native call. Otherwise the result is the native validity check, so `if (group)` is false
	/// both for `null` and for a wrapper whose native pointer is no longer valid.
	/// </summary>
	public static implicit operator bool(ControlGroup ptr) { return ptr != null && tsControlGroup_isValidPtr(ptr.getSelf()); }

	////////// internal //////////

	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlGroup_new") ] private static extern nint tsControlGroup_new();
	/// <summary>
	/// The parent pointer is passed by reference. Constructors set it to IntPtr.Zero when the
	/// parent is null, so the native side receives a reference to zero rather than a null
	/// reference. `above` is the label-position flag forwarded from the optional constructor
	/// argument, which defaults to false.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlGroup_new_Cb") ] private static extern nint tsControlGroup_new_Cb(ref nint parent, bool above);
	/// <summary>
	/// The managed `text` is marshalled under the default DllImport string rules, because no
	/// CharSet or MarshalAs is given here.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlGroup_new_Csb") ] private static extern nint tsControlGroup_new_Csb(ref nint parent, string text, bool above);
	/// <summary>
	/// Takes the library String by its own HandleRef, which comes from `text.getSelf()`. The text
	/// stays on the native side instead of being converted from a managed string.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlGroup_new_CcSb") ] private static extern nint tsControlGroup_new_CcSb(ref nint parent, System.Runtime.InteropServices.HandleRef text, bool above);
	/// <summary>
	/// `columns` is an unsigned count forwarded from the constructor that takes a column number, so
	/// a negative value cannot reach the native side.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlGroup_new_Csub") ] private static extern nint tsControlGroup_new_Csub(ref nint parent, string text, uint columns, bool above);
	/// <summary>
	/// The two floats are the horizontal and vertical spacing, in that order, passed separately
	/// rather than as a Vector2f.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlGroup_new_Csuffb") ] private static extern nint tsControlGroup_new_Csuffb(ref nint parent, string text, uint columns, float x, float y, bool above);
	/// <summary>
	/// Takes the HandleRef rather than a bare pointer, so the managed wrapper stays reachable for
	/// the length of the call.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlGroup_delete") ] private static extern void tsControlGroup_delete(System.Runtime.InteropServices.HandleRef self);
	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlGroup_equalPtr") ] private static extern bool tsControlGroup_equalPtr(System.Runtime.InteropServices.HandleRef self, System.Runtime.InteropServices.HandleRef ptr);
	/// <summary>
	/// Used by the copy constructor. The returned pointer is stored with `owner` set to true, so
	/// the new wrapper is treated as owning its native copy.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlGroup_copyPtr") ] private static extern nint tsControlGroup_copyPtr(System.Runtime.InteropServices.HandleRef self);
	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlGroup_clonePtr") ] private static extern nint tsControlGroup_clonePtr(System.Runtime.InteropServices.HandleRef self);
	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlGroup_clearPtr") ] private static extern void tsControlGroup_clearPtr(System.Runtime.InteropServices.HandleRef self);
	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlGroup_destroyPtr") ] private static extern void tsControlGroup_destroyPtr(System.Runtime.InteropServices.HandleRef self);
	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlGroup_acquirePtr") ] private static extern void tsControlGroup_acquirePtr(System.Runtime.InteropServices.HandleRef self);
	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlGroup_unacquirePtr") ] private static extern void tsControlGroup_unacquirePtr(System.Runtime.InteropServices.HandleRef self);
	/// <summary>
	/// Backs both the implicit bool operator and the `Valid` field of ToString.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlGroup_isValidPtr") ] private static extern bool tsControlGroup_isValidPtr(System.Runtime.InteropServices.HandleRef self);
	/// <summary>
	/// Used by the nint constructor to decide `owner` for a pointer received from elsewhere.
	/// ToString prints this native answer and the managed `owner` field under the same label, so
	/// the two may be compared there.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlGroup_isOwnerPtr") ] private static extern bool tsControlGroup_isOwnerPtr(System.Runtime.InteropServices.HandleRef self);
	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlGroup_isConstPtr") ] private static extern bool tsControlGroup_isConstPtr(System.Runtime.InteropServices.HandleRef self);
	/// <summary>
	/// The unsigned count reported as `Count` in ToString.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlGroup_getCountPtr") ] private static extern uint tsControlGroup_getCountPtr(System.Runtime.InteropServices.HandleRef self);
	/// <summary>
	/// ToString formats this pointer with "x8", which pads to at least eight hex digits. For
	/// example, 0x1a2b prints as 0x00001a2b, while a wider 64-bit address prints all of its digits.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlGroup_getInternalPtr") ] private static extern nint tsControlGroup_getInternalPtr(System.Runtime.InteropServices.HandleRef self);
	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlGroup_equalControlTextPtr") ] private static extern bool tsControlGroup_equalControlTextPtr(System.Runtime.InteropServices.HandleRef self, System.Runtime.InteropServices.HandleRef ptr);
	/// <summary>
	/// Used by the constructor that takes a ControlText. It turns a ControlText pointer into a
	/// group pointer, the opposite direction to baseControlTextPtr below.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlGroup_castControlTextPtr") ] private static extern nint tsControlGroup_castControlTextPtr(System.Runtime.InteropServices.HandleRef self);
	/// <summary>
	/// Used by toControlText, which wraps the returned base pointer in a new ControlText through
	/// its pointer constructor.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlGroup_baseControlTextPtr") ] private static extern nint tsControlGroup_baseControlTextPtr(System.Runtime.InteropServices.HandleRef self);
	/// <summary>
	/// `text` is forwarded from setAbove's optional argument, which defaults to true, so callers
	/// who pass only `above` always send true here.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlGroup_setAbove") ] private static extern void tsControlGroup_setAbove(System.Runtime.InteropServices.HandleRef self, bool above, bool text);
	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlGroup_isAbove") ] private static extern bool tsControlGroup_isAbove(System.Runtime.InteropServices.HandleRef self);
	/// <summary>
	/// Label position is queried through a separate native call rather than as the negation of
	/// isAbove. The wrapper does not itself tie the two results together.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlGroup_isBelow") ] private static extern bool tsControlGroup_isBelow(System.Runtime.InteropServices.HandleRef self);
	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlGroup_setFoldable") ] private static extern void tsControlGroup_setFoldable(System.Runtime.InteropServices.HandleRef self, bool foldable);
	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlGroup_isFoldable") ] private static extern bool tsControlGroup_isFoldable(System.Runtime.InteropServices.HandleRef self);
	/// <summary>
	/// Forwarded from setExpanded. Whether folding is permitted is held separately through
	/// setFoldable and isFoldable.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlGroup_setExpanded") ] private static extern void tsControlGroup_setExpanded(System.Runtime.InteropServices.HandleRef self, bool expanded);
	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlGroup_isExpanded") ] private static extern bool tsControlGroup_isExpanded(System.Runtime.InteropServices.HandleRef self);
	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlGroup_setBackground") ] private static extern void tsControlGroup_setBackground(System.Runtime.InteropServices.HandleRef self, bool background);
	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlGroup_getBackground") ] private static extern bool tsControlGroup_getBackground(System.Runtime.InteropServices.HandleRef self);
	/// <summary>
	/// Radius is a plain float forwarded from setGroupRadius. No range is checked on the managed
	/// side.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlGroup_setGroupRadius") ] private static extern void tsControlGroup_setGroupRadius(System.Runtime.InteropServices.HandleRef self, float radius);
	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlGroup_getGroupRadius") ] private static extern float tsControlGroup_getGroupRadius(System.Runtime.InteropServices.HandleRef self);
	/// <summary>
	/// The colour is passed with `in`, so the managed struct goes by reference without the callee
	/// being able to change the caller's value.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlGroup_setGroupColor") ] private static extern void tsControlGroup_setGroupColor(System.Runtime.InteropServices.HandleRef self, in Color color);
	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlGroup_getGroupColor") ] private static extern Color tsControlGroup_getGroupColor(System.Runtime.InteropServices.HandleRef self);
	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlGroup_setStrokeStyle") ] private static extern void tsControlGroup_setStrokeStyle(System.Runtime.InteropServices.HandleRef self, in StrokeStyle style);
	/// <summary>
	/// Both stroke-style getters hand back a StrokeStyle struct by value. This entry point backs
	/// getStrokeStyleConst and the next one backs getStrokeStyle.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlGroup_getStrokeStyleConst") ] private static extern StrokeStyle tsControlGroup_getStrokeStyleConst(System.Runtime.InteropServices.HandleRef self);
	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlGroup_getStrokeStyle_c") ] private static extern StrokeStyle tsControlGroup_getStrokeStyle_c(System.Runtime.InteropServices.HandleRef self);
	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlGroup_setGradientStyle") ] private static extern void tsControlGroup_setGradientStyle(System.Runtime.InteropServices.HandleRef self, in GradientStyle style);
	/// <summary>
	/// Same arrangement as the stroke style: this entry point backs getGradientStyleConst and the
	/// next one backs getGradientStyle.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlGroup_getGradientStyleConst") ] private static extern GradientStyle tsControlGroup_getGradientStyleConst(System.Runtime.InteropServices.HandleRef self);
	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlGroup_getGradientStyle_c") ] private static extern GradientStyle tsControlGroup_getGradientStyle_c(System.Runtime.InteropServices.HandleRef self);
	/// <summary>
	/// Backs setFoldedText(string). The overload taking the library String uses the `_cS` entry
	/// point below and passes its handle instead.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlGroup_setFoldedText_s") ] private static extern void tsControlGroup_setFoldedText_s(System.Runtime.InteropServices.HandleRef self, string text);
	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlGroup_setFoldedText_cS") ] private static extern void tsControlGroup_setFoldedText_cS(System.Runtime.InteropServices.HandleRef self, System.Runtime.InteropServices.HandleRef text);
	/// <summary>
	/// Returns a raw pointer rather than a string. getFoldedText turns it into a managed string
	/// with Base.getString.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlGroup_getFoldedText") ] private static extern nint tsControlGroup_getFoldedText(System.Runtime.InteropServices.HandleRef self);
	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlGroup_setExpandedText_s") ] private static extern void tsControlGroup_setExpandedText_s(System.Runtime.InteropServices.HandleRef self, string text);
	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlGroup_setExpandedText_cS") ] private static extern void tsControlGroup_setExpandedText_cS(System.Runtime.InteropServices.HandleRef self, System.Runtime.InteropServices.HandleRef text);
	/// <summary>
	/// Read in the same way as the folded text, through Base.getString in getExpandedText.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlGroup_getExpandedText") ] private static extern nint tsControlGroup_getExpandedText(System.Runtime.InteropServices.HandleRef self);
	/// <summary>
	/// `columns` is unsigned here as in the column constructor.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlGroup_setColumns") ] private static extern void tsControlGroup_setColumns(System.Runtime.InteropServices.HandleRef self, uint columns);
	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlGroup_getColumns") ] private static extern uint tsControlGroup_getColumns(System.Runtime.InteropServices.HandleRef self);
	/// <summary>
	/// The Vector2f overload passes the struct by `in` reference. The two-float overload below
	/// sends the same pair as separate arguments.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlGroup_setSpacing_cV2") ] private static extern void tsControlGroup_setSpacing_cV2(System.Runtime.InteropServices.HandleRef self, in Vector2f spacing);
	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlGroup_setSpacing_ff") ] private static extern void tsControlGroup_setSpacing_ff(System.Runtime.InteropServices.HandleRef self, float x, float y);
	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlGroup_getSpacing") ] private static extern Vector2f tsControlGroup_getSpacing(System.Runtime.InteropServices.HandleRef self);
	/// <summary>
	/// `index` selects which column's ratio is set. The managed wrapper does not compare it with
	/// getColumns, so any bound is left to the native side.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlGroup_setColumnRatio") ] private static extern void tsControlGroup_setColumnRatio(System.Runtime.InteropServices.HandleRef self, uint index, float ratio);
	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlGroup_getColumnRatio") ] private static extern float tsControlGroup_getColumnRatio(System.Runtime.InteropServices.HandleRef self, uint index);
	/// <summary>
	/// Returns the size by value as a Vector2f and backs getControlsSize.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlGroup_getControlsSize") ] private static extern Vector2f tsControlGroup_getControlsSize(System.Runtime.InteropServices.HandleRef self);
	/// <summary>
	/// `func` is the raw function pointer from Base.getFunc and `data_` is the caller's value. The
	/// native side keeps these, which is why the delegate behind `func` must be held by the
	/// GCHandle field.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlGroup_setClickedCallback") ] private static extern void tsControlGroup_setClickedCallback(System.Runtime.InteropServices.HandleRef self, nint func, nint data_);
	/// <summary>
	/// A polling alternative to the clicked callback. It needs no delegate or GCHandle.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlGroup_isClicked") ] private static extern bool tsControlGroup_isClicked(System.Runtime.InteropServices.HandleRef self);
	/// <summary>
	/// Returns a raw pointer that getCanvasRect wraps in a new CanvasRect through that type's
	/// pointer constructor.
	/// </summary>
	[System.Runtime.InteropServices.DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlGroup_getCanvasRect") ] private static extern nint tsControlGroup_getCanvasRect(System.Runtime.InteropServices.HandleRef self);

	////////// internal //////////
	public delegate void ClickedCallback_(nint a0, nint data_);

	/// <summary>
	/// Holds the GCHandle for the adapter delegate from the most recent setClickedCallback with a
	/// non-null function. This keeps it reachable while native code holds its pointer. Because
	/// there is a single field, each wrapper instance tracks only the latest registration.
	/// </summary>
	System.Runtime.InteropServices.GCHandle ClickedCallback_41;
};
}
