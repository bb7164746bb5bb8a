using System;
using System.Runtime.InteropServices;
namespace Ixtevio {
public sealed class ControlScroll : ControlText {
#if TS_ARM64
	public ControlScroll() { self = new HandleRef(this, tsControlScroll_new()); owner = true; }
	public ControlScroll(in Control parent, bool vertical = false) { IntPtr parent_ = (parent != null) ? parent.getSelfPtr() : IntPtr.Zero; self = new HandleRef(this, tsControlScroll_new_Cb(ref parent_, vertical)); owner = true; }
	public ControlScroll(in Control parent, double value, bool vertical = false) { IntPtr parent_ = (parent != null) ? parent.getSelfPtr() : IntPtr.Zero; self = new HandleRef(this, tsControlScroll_new_Cf64b(ref parent_, value, vertical)); owner = true; }
	public ControlScroll(in Control parent, double value, double frame, double range, bool vertical = false) { IntPtr parent_ = (parent != null) ? parent.getSelfPtr() : IntPtr.Zero; self = new HandleRef(this, tsControlScroll_new_Cf64f64f64b(ref parent_, value, frame, range, vertical)); owner = true; }
	public ControlScroll(in Control parent, uint value, uint frame, uint range, bool vertical = false) { IntPtr parent_ = (parent != null) ? parent.getSelfPtr() : IntPtr.Zero; self = new HandleRef(this, tsControlScroll_new_Cuuub(ref parent_, value, frame, range, vertical)); owner = true; }
	public ControlScroll(in Control parent, int value, int frame, int range, bool vertical = false) { IntPtr parent_ = (parent != null) ? parent.getSelfPtr() : IntPtr.Zero; self = new HandleRef(this, tsControlScroll_new_Ciiib(ref parent_, value, frame, range, vertical)); owner = true; }
#else
	public ControlScroll() { self = new HandleRef(this, tsControlScroll_new()); owner = true; }
	public ControlScroll(in Control parent, bool vertical = false) { IntPtr parent_ = (parent != null) ? parent.getSelfPtr() : IntPtr.Zero; self = new HandleRef(this, tsControlScroll_new_Cb(ref parent_, vertical)); owner = true; }
	public ControlScroll(in Control parent, double value, bool vertical = false) { IntPtr parent_ = (parent != null) ? parent.getSelfPtr() : IntPtr.Zero; self = new HandleRef(this, tsControlScroll_new_Cf64b(ref parent_, value, vertical)); owner = true; }
	public ControlScroll(in Control parent, double value, double frame, double range, bool vertical = false) { IntPtr parent_ = (parent != null) ? parent.getSelfPtr() : IntPtr.Zero; self = new HandleRef(this, tsControlScroll_new_Cf64f64f64b(ref parent_, value, frame, range, vertical)); owner = true; }
	public ControlScroll(in Control parent, uint value, uint frame, uint range, bool vertical = false) { IntPtr parent_ = (parent != null) ? parent.getSelfPtr() : IntPtr.Zero; self = new HandleRef(this, tsControlScroll_new_Cuuub(ref parent_, value, frame, range, vertical)); owner = true; }
	public ControlScroll(in Control parent, int value, int frame, int range, bool vertical = false) { IntPtr parent_ = (parent != null) ? parent.getSelfPtr() : IntPtr.Zero; self = new HandleRef(this, tsControlScroll_new_Ciiib(ref parent_, value, frame, range, vertical)); owner = true; }
#endif
	public ControlScroll(ControlScroll ptr) { self = new HandleRef(this, tsControlScroll_copyPtr(ptr.getSelf())); owner = true; }
	public ControlScroll(IntPtr ptr) { self = new HandleRef(this, ptr); owner = tsControlScroll_isOwnerPtr(getSelf()); }
	public ControlScroll(ControlText ptr) { self = new HandleRef(this, tsControlScroll_castControlTextPtr(ptr.getSelf())); }
	public ControlText toControlText() { return new ControlText(tsControlScroll_baseControlTextPtr(getSelf())); }

#if TS_ARM64
	public void setVertical(bool vertical, bool text = true) { 
		tsControlScroll_setVertical(getSelf(), vertical, text); 
	}
#else
	public void setVertical(bool vertical, bool text = true) { 
		tsControlScroll_setVertical(getSelf(), vertical, text); 
	}
#endif

#if TS_ARM64
	public bool isHorizontal() { 
		return tsControlScroll_isHorizontal(getSelf()); 
	}
#else
	public bool isHorizontal() { 
		return tsControlScroll_isHorizontal(getSelf()); 
	}
#endif

#if TS_ARM64
	public bool isVertical() { 
		return tsControlScroll_isVertical(getSelf()); 
	}
#else
	public bool isVertical() { 
		return tsControlScroll_isVertical(getSelf()); 
	}
#endif

#if TS_ARM64
	public void setPrevText(string text) { 
		tsControlScroll_setPrevText_s(getSelf(), text); 
	}
	public void setPrevText(String text) { 
		tsControlScroll_setPrevText_cS(getSelf(), text.getSelf()); 
	}
#else
	public void setPrevText(string text) { 
		tsControlScroll_setPrevText_s(getSelf(), text); 
	}
	public void setPrevText(String text) { 
		tsControlScroll_setPrevText_cS(getSelf(), text.getSelf()); 
	}
#endif

#if TS_ARM64
	public string getPrevText() { 
		return Base.getString(tsControlScroll_getPrevText(getSelf())); 
	}
#else
	public string getPrevText() { 
		return Base.getString(tsControlScroll_getPrevText(getSelf())); 
	}
#endif

#if TS_ARM64
	public void setNextText(string text) { 
		tsControlScroll_setNextText_s(getSelf(), text); 
	}
	public void setNextText(String text) { 
		tsControlScroll_setNextText_cS(getSelf(), text.getSelf()); 
	}
#else
	public void setNextText(string text) { 
		tsControlScroll_setNextText_s(getSelf(), text); 
	}
	public void setNextText(String text) { 
		tsControlScroll_setNextText_cS(getSelf(), text.getSelf()); 
	}
#endif

#if TS_ARM64
	public string getNextText() { 
		return Base.getString(tsControlScroll_getNextText(getSelf())); 
	}
#else
	public string getNextText() { 
		return Base.getString(tsControlScroll_getNextText(getSelf())); 
	}
#endif

#if TS_ARM64
	public void setScrollColor(in Color color) { 
		tsControlScroll_setScrollColor(getSelf(), color); 
	}
#else
	public void setScrollColor(in Color color) { 
		tsControlScroll_setScrollColor(getSelf(), color); 
	}
#endif

#if TS_ARM64
	public Color getScrollColor() { 
		return tsControlScroll_getScrollColor(getSelf()); 
	}
#else
	public Color getScrollColor() { 
		return tsControlScroll_getScrollColor(getSelf()); 
	}
#endif

#if TS_ARM64
	public void setStep(double step) { 
		tsControlScroll_setStep(getSelf(), step); 
	}
#else
	public void setStep(double step) { 
		tsControlScroll_setStep(getSelf(), step); 
	}
#endif

#if TS_ARM64
	public double getStep() { 
		return tsControlScroll_getStep(getSelf()); 
	}
#else
	public double getStep() { 
		return tsControlScroll_getStep(getSelf()); 
	}
#endif

#if TS_ARM64
	public void setValue(double value, bool callback = false) { 
		tsControlScroll_setValue(getSelf(), value, callback); 
	}
#else
	public void setValue(double value, bool callback = false) { 
		tsControlScroll_setValue(getSelf(), value, callback); 
	}
#endif

#if TS_ARM64
	public double getValue() { 
		return tsControlScroll_getValue(getSelf()); 
	}
#else
	public double getValue() { 
		return tsControlScroll_getValue(getSelf()); 
	}
#endif

#if TS_ARM64
	public void setFrame(double frame) { 
		tsControlScroll_setFrame(getSelf(), frame); 
	}
#else
	public void setFrame(double frame) { 
		tsControlScroll_setFrame(getSelf(), frame); 
	}
#endif

#if TS_ARM64
	public double getFrame() { 
		return tsControlScroll_getFrame(getSelf()); 
	}
#else
	public double getFrame() { 
		return tsControlScroll_getFrame(getSelf()); 
	}
#endif

#if TS_ARM64
	public void setRange(double range) { 
		tsControlScroll_setRange(getSelf(), range); 
	}
#else
	public void setRange(double range) { 
		tsControlScroll_setRange(getSelf(), range); 
	}
#endif

#if TS_ARM64
	public double getRange() { 
		return tsControlScroll_getRange(getSelf()); 
	}
#else
	public double getRange() { 
		return tsControlScroll_getRange(getSelf()); 
	}
#endif

#if TS_ARM64
	public void setFrameAlign(Control.Align align) { 
		tsControlScroll_setFrameAlign(getSelf(), align); 
	}
#else
	public void setFrameAlign(Control.Align align) { 
		tsControlScroll_setFrameAlign(getSelf(), align); 
	}
#endif

#if TS_ARM64
	public Control.Align getFrameAlign() { 
		return tsControlScroll_getFrameAlign(getSelf()); 
	}
#else
	public Control.Align getFrameAlign() { 
		return tsControlScroll_getFrameAlign(getSelf()); 
	}
#endif

#if TS_ARM64
	public bool hasFrameAlign(Control.Align align) { 
		return tsControlScroll_hasFrameAlign(getSelf(), align); 
	}
#else
	public bool hasFrameAlign(Control.Align align) { 
		return tsControlScroll_hasFrameAlign(getSelf(), align); 
	}
#endif

#if TS_ARM64
	public bool hasFrameAligns(Control.Align aligns) { 
		return tsControlScroll_hasFrameAligns(getSelf(), aligns); 
	}
#else
	public bool hasFrameAligns(Control.Align aligns) { 
		return tsControlScroll_hasFrameAligns(getSelf(), aligns); 
	}
#endif
	public delegate void ClickedCallback(ControlScroll a0, IntPtr data_);
	public delegate void ClickedCallback_(IntPtr a0, IntPtr data_);
	GCHandle ClickedCallback_29;
#if TS_ARM64
	public void setClickedCallback(ControlScroll.ClickedCallback func, IntPtr data = default) {
		ClickedCallback_ func_ = null;
		if(func != null) func_ = new ClickedCallback_((IntPtr a0_, IntPtr data_) => { func(new ControlScroll(a0_), data_); });
		if(func_ != null) ClickedCallback_29 = GCHandle.Alloc(func_);
		tsControlScroll_setClickedCallback(getSelf(), Base.getFunc(func_), data);
	}
#else
	public void setClickedCallback(ControlScroll.ClickedCallback func, IntPtr data = default) {
		ClickedCallback_ func_ = null;
		if(func != null) func_ = new ClickedCallback_((IntPtr a0_, IntPtr data_) => { func(new ControlScroll(a0_), data_); });
		if(func_ != null) ClickedCallback_29 = GCHandle.Alloc(func_);
		tsControlScroll_setClickedCallback(getSelf(), Base.getFunc(func_), data);
	}
#endif

#if TS_ARM64
	public bool isClicked() { 
		return tsControlScroll_isClicked(getSelf()); 
	}
#else
	public bool isClicked() { 
		return tsControlScroll_isClicked(getSelf()); 
	}
#endif
	public delegate void ChangedCallback(ControlScroll a0, IntPtr data_);
	public delegate void ChangedCallback_(IntPtr a0, IntPtr data_);
	GCHandle ChangedCallback_32;
#if TS_ARM64
	public void setChangedCallback(ControlScroll.ChangedCallback func, IntPtr data = default) {
		ChangedCallback_ func_ = null;
		if(func != null) func_ = new ChangedCallback_((IntPtr a0_, IntPtr data_) => { func(new ControlScroll(a0_), data_); });
		if(func_ != null) ChangedCallback_32 = GCHandle.Alloc(func_);
		tsControlScroll_setChangedCallback(getSelf(), Base.getFunc(func_), data);
	}
#else
	public void setChangedCallback(ControlScroll.ChangedCallback func, IntPtr data = default) {
		ChangedCallback_ func_ = null;
		if(func != null) func_ = new ChangedCallback_((IntPtr a0_, IntPtr data_) => { func(new ControlScroll(a0_), data_); });
		if(func_ != null) ChangedCallback_32 = GCHandle.Alloc(func_);
		tsControlScroll_setChangedCallback(getSelf(), Base.getFunc(func_), data);
	}
#endif

#if TS_ARM64
	public bool isChanged(bool clear = true) { 
		return tsControlScroll_isChanged(getSelf(), clear); 
	}
#else
	public bool isChanged(bool clear = true) { 
		return tsControlScroll_isChanged(getSelf(), clear); 
	}
#endif
	//
	// Canvas
	//
#if TS_ARM64
	public CanvasMesh getCanvasMesh() { 
		return new CanvasMesh(tsControlScroll_getCanvasMesh(getSelf())); 
	}
#else
	public CanvasMesh getCanvasMesh() { 
		return new CanvasMesh(tsControlScroll_getCanvasMesh(getSelf())); 
	}
#endif
	public override string ToString() { return "Ixtevio.ControlScroll: Valid: " + tsControlScroll_isValidPtr(getSelf()) + "; Owner: " + tsControlScroll_isOwnerPtr(getSelf()) + "; Const: " + tsControlScroll_isConstPtr(getSelf()) + "; Count: " + tsControlScroll_getCountPtr(getSelf()) + "; Internal: 0x" + tsControlScroll_getInternalPtr(getSelf()).ToString("x8") + "; Self: 0x" + getSelf().Handle.ToString("x8") + "; Owner: " + owner; }
	public static implicit operator bool(ControlScroll ptr) { return ptr != null && tsControlScroll_isValidPtr(ptr.getSelf()); }
#if TS_ARM64
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlScroll_new")]
	extern static IntPtr tsControlScroll_new();
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlScroll_new_Cb")]
	extern static IntPtr tsControlScroll_new_Cb(ref IntPtr parent, [MarshalAs(UnmanagedType.I1)] bool vertical);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlScroll_new_Cf64b")]
	extern static IntPtr tsControlScroll_new_Cf64b(ref IntPtr parent, double value, [MarshalAs(UnmanagedType.I1)] bool vertical);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlScroll_new_Cf64f64f64b")]
	extern static IntPtr tsControlScroll_new_Cf64f64f64b(ref IntPtr parent, double value, double frame, double range, [MarshalAs(UnmanagedType.I1)] bool vertical);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlScroll_new_Cuuub")]
	extern static IntPtr tsControlScroll_new_Cuuub(ref IntPtr parent, uint value, uint frame, uint range, [MarshalAs(UnmanagedType.I1)] bool vertical);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlScroll_new_Ciiib")]
	extern static IntPtr tsControlScroll_new_Ciiib(ref IntPtr parent, int value, int frame, int range, [MarshalAs(UnmanagedType.I1)] bool vertical);
#else
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlScroll_new")]
	extern static IntPtr tsControlScroll_new();
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlScroll_new_Cb")]
	extern static IntPtr tsControlScroll_new_Cb(ref IntPtr parent, [MarshalAs(UnmanagedType.I1)] bool vertical);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlScroll_new_Cf64b")]
	extern static IntPtr tsControlScroll_new_Cf64b(ref IntPtr parent, double value, [MarshalAs(UnmanagedType.I1)] bool vertical);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlScroll_new_Cf64f64f64b")]
	extern static IntPtr tsControlScroll_new_Cf64f64f64b(ref IntPtr parent, double value, double frame, double range, [MarshalAs(UnmanagedType.I1)] bool vertical);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlScroll_new_Cuuub")]
	extern static IntPtr tsControlScroll_new_Cuuub(ref IntPtr parent, uint value, uint frame, uint range, [MarshalAs(UnmanagedType.I1)] bool vertical);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlScroll_new_Ciiib")]
	extern static IntPtr tsControlScroll_new_Ciiib(ref IntPtr parent, int value, int frame, int range, [MarshalAs(UnmanagedType.I1)] bool vertical);
#endif
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlScroll_delete")]
	extern static void tsControlScroll_delete(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlScroll_equalPtr")]
	[return: MarshalAs(UnmanagedType.I1)]
	extern static bool tsControlScroll_equalPtr(HandleRef self, HandleRef ptr);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlScroll_copyPtr")]
	extern static IntPtr tsControlScroll_copyPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlScroll_clonePtr")]
	extern static IntPtr tsControlScroll_clonePtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlScroll_clearPtr")]
	extern static void tsControlScroll_clearPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlScroll_destroyPtr")]
	extern static void tsControlScroll_destroyPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlScroll_acquirePtr")]
	extern static void tsControlScroll_acquirePtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlScroll_unacquirePtr")]
	extern static void tsControlScroll_unacquirePtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlScroll_isValidPtr")]
	[return: MarshalAs(UnmanagedType.I1)]
	extern static bool tsControlScroll_isValidPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlScroll_isOwnerPtr")]
	[return: MarshalAs(UnmanagedType.I1)]
	extern static bool tsControlScroll_isOwnerPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlScroll_isConstPtr")]
	[return: MarshalAs(UnmanagedType.I1)]
	extern static bool tsControlScroll_isConstPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlScroll_getCountPtr")]
	extern static uint tsControlScroll_getCountPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlScroll_getInternalPtr")]
	extern static IntPtr tsControlScroll_getInternalPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlScroll_equalControlTextPtr")]
	[return: MarshalAs(UnmanagedType.I1)]
	extern static bool tsControlScroll_equalControlTextPtr(HandleRef self, HandleRef ptr);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlScroll_castControlTextPtr")]
	extern static IntPtr tsControlScroll_castControlTextPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlScroll_baseControlTextPtr")]
	extern static IntPtr tsControlScroll_baseControlTextPtr(HandleRef self);
#if TS_ARM64
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlScroll_setVertical")]
	extern static void tsControlScroll_setVertical(HandleRef self, [MarshalAs(UnmanagedType.I1)] bool vertical, [MarshalAs(UnmanagedType.I1)] bool text);
#else
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlScroll_setVertical")]
	extern static void tsControlScroll_setVertical(HandleRef self, [MarshalAs(UnmanagedType.I1)] bool vertical, [MarshalAs(UnmanagedType.I1)] bool text);
#endif
#if TS_ARM64
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlScroll_isHorizontal")]
	[return: MarshalAs(UnmanagedType.I1)]
	extern static bool tsControlScroll_isHorizontal(HandleRef self);
#else
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlScroll_isHorizontal")]
	[return: MarshalAs(UnmanagedType.I1)]
	extern static bool tsControlScroll_isHorizontal(HandleRef self);
#endif
#if TS_ARM64
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlScroll_isVertical")]
	[return: MarshalAs(UnmanagedType.I1)]
	extern static bool tsControlScroll_isVertical(HandleRef self);
#else
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlScroll_isVertical")]
	[return: MarshalAs(UnmanagedType.I1)]
	extern static bool tsControlScroll_isVertical(HandleRef self);
#endif
#if TS_ARM64
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlScroll_setPrevText_s", CharSet = CharSet.Ansi)]
	extern static void tsControlScroll_setPrevText_s(HandleRef self, string text);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlScroll_setPrevText_cS")]
	extern static void tsControlScroll_setPrevText_cS(HandleRef self, HandleRef text);
#else
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlScroll_setPrevText_s", CharSet = CharSet.Ansi)]
	extern static void tsControlScroll_setPrevText_s(HandleRef self, string text);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlScroll_setPrevText_cS")]
	extern static void tsControlScroll_setPrevText_cS(HandleRef self, HandleRef text);
#endif
#if TS_ARM64
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlScroll_getPrevText")]
	extern static IntPtr tsControlScroll_getPrevText(HandleRef self);
#else
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlScroll_getPrevText")]
	extern static IntPtr tsControlScroll_getPrevText(HandleRef self);
#endif
#if TS_ARM64
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlScroll_setNextText_s", CharSet = CharSet.Ansi)]
	extern static void tsControlScroll_setNextText_s(HandleRef self, string text);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlScroll_setNextText_cS")]
	extern static void tsControlScroll_setNextText_cS(HandleRef self, HandleRef text);
#else
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlScroll_setNextText_s", CharSet = CharSet.Ansi)]
	extern static void tsControlScroll_setNextText_s(HandleRef self, string text);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlScroll_setNextText_cS")]
	extern static void tsControlScroll_setNextText_cS(HandleRef self, HandleRef text);
#endif
#if TS_ARM64
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlScroll_getNextText")]
	extern static IntPtr tsControlScroll_getNextText(HandleRef self);
#else
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlScroll_getNextText")]
	extern static IntPtr tsControlScroll_getNextText(HandleRef self);
#endif
#if TS_ARM64
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlScroll_setScrollColor")]
	extern static void tsControlScroll_setScrollColor(HandleRef self, in Color color);
#else
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlScroll_setScrollColor")]
	extern static void tsControlScroll_setScrollColor(HandleRef self, in Color color);
#endif
#if TS_ARM64
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlScroll_getScrollColor")]
	extern static Color tsControlScroll_getScrollColor(HandleRef self);
#else
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlScroll_getScrollColor")]
	extern static Color tsControlScroll_getScrollColor(HandleRef self);
#endif
#if TS_ARM64
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlScroll_setStep")]
	extern static void tsControlScroll_setStep(HandleRef self, double step);
#else
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlScroll_setStep")]
	extern static void tsControlScroll_setStep(HandleRef self, double step);
#endif
#if TS_ARM64
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlScroll_getStep")]
	extern static double tsControlScroll_getStep(HandleRef self);
#else
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlScroll_getStep")]
	extern static double tsControlScroll_getStep(HandleRef self);
#endif
#if TS_ARM64
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlScroll_setValue")]
	extern static void tsControlScroll_setValue(HandleRef self, double value, [MarshalAs(UnmanagedType.I1)] bool callback);
#else
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlScroll_setValue")]
	extern static void tsControlScroll_setValue(HandleRef self, double value, [MarshalAs(UnmanagedType.I1)] bool callback);
#endif
#if TS_ARM64
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlScroll_getValue")]
	extern static double tsControlScroll_getValue(HandleRef self);
#else
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlScroll_getValue")]
	extern static double tsControlScroll_getValue(HandleRef self);
#endif
#if TS_ARM64
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlScroll_setFrame")]
	extern static void tsControlScroll_setFrame(HandleRef self, double frame);
#else
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlScroll_setFrame")]
	extern static void tsControlScroll_setFrame(HandleRef self, double frame);
#endif
#if TS_ARM64
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlScroll_getFrame")]
	extern static double tsControlScroll_getFrame(HandleRef self);
#else
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlScroll_getFrame")]
	extern static double tsControlScroll_getFrame(HandleRef self);
#endif
#if TS_ARM64
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlScroll_setRange")]
	extern static void tsControlScroll_setRange(HandleRef self, double range);
#else
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlScroll_setRange")]
	extern static void tsControlScroll_setRange(HandleRef self, double range);
#endif
#if TS_ARM64
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlScroll_getRange")]
	extern static double tsControlScroll_getRange(HandleRef self);
#else
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlScroll_getRange")]
	extern static double tsControlScroll_getRange(HandleRef self);
#endif
#if TS_ARM64
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlScroll_setFrameAlign")]
	extern static void tsControlScroll_setFrameAlign(HandleRef self, Control.Align align);
#else
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlScroll_setFrameAlign")]
	extern static void tsControlScroll_setFrameAlign(HandleRef self, Control.Align align);
#endif
#if TS_ARM64
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlScroll_getFrameAlign")]
	extern static Control.Align tsControlScroll_getFrameAlign(HandleRef self);
#else
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlScroll_getFrameAlign")]
	extern static Control.Align tsControlScroll_getFrameAlign(HandleRef self);
#endif
#if TS_ARM64
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlScroll_hasFrameAlign")]
	[return: MarshalAs(UnmanagedType.I1)]
	extern static bool tsControlScroll_hasFrameAlign(HandleRef self, Control.Align align);
#else
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlScroll_hasFrameAlign")]
	[return: MarshalAs(UnmanagedType.I1)]
	extern static bool tsControlScroll_hasFrameAlign(HandleRef self, Control.Align align);
#endif
#if TS_ARM64
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlScroll_hasFrameAligns")]
	[return: MarshalAs(UnmanagedType.I1)]
	extern static bool tsControlScroll_hasFrameAligns(HandleRef self, Control.Align aligns);
#else
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlScroll_hasFrameAligns")]
	[return: MarshalAs(UnmanagedType.I1)]
	extern static bool tsControlScroll_hasFrameAligns(HandleRef self, Control.Align aligns);
#endif
#if TS_ARM64
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlScroll_setClickedCallback")]
	extern static void tsControlScroll_setClickedCallback(HandleRef self, IntPtr func, IntPtr data_);
#else
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlScroll_setClickedCallback")]
	extern static void tsControlScroll_setClickedCallback(HandleRef self, IntPtr func, IntPtr data_);
#endif
#if TS_ARM64
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlScroll_isClicked")]
	[return: MarshalAs(UnmanagedType.I1)]
	extern static bool tsControlScroll_isClicked(HandleRef self);
#else
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlScroll_isClicked")]
	[return: MarshalAs(UnmanagedType.I1)]
	extern static bool tsControlScroll_isClicked(HandleRef self);
#endif
#if TS_ARM64
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlScroll_setChangedCallback")]
	extern static void tsControlScroll_setChangedCallback(HandleRef self, IntPtr func, IntPtr data_);
#else
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlScroll_setChangedCallback")]
	extern static void tsControlScroll_setChangedCallback(HandleRef self, IntPtr func, IntPtr data_);
#endif
#if TS_ARM64
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlScroll_isChanged")]
	[return: MarshalAs(UnmanagedType.I1)]
	extern static bool tsControlScroll_isChanged(HandleRef self, [MarshalAs(UnmanagedType.I1)] bool clear);
#else
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlScroll_isChanged")]
	[return: MarshalAs(UnmanagedType.I1)]
	extern static bool tsControlScroll_isChanged(HandleRef self, [MarshalAs(UnmanagedType.I1)] bool clear);
#endif
#if TS_ARM64
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlScroll_getCanvasMesh")]
	extern static IntPtr tsControlScroll_getCanvasMesh(HandleRef self);
#else
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlScroll_getCanvasMesh")]
	extern static IntPtr tsControlScroll_getCanvasMesh(HandleRef self);
#endif
} // ControlScroll
} // namespace Ixtevio
