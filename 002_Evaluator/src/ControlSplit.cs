using System;
using System.Runtime.InteropServices;
namespace Ixtevio {
public sealed class ControlSplit : Control {
#if TS_ARM64
	public ControlSplit() { self = new HandleRef(this, tsControlSplit_new()); owner = true; }
	public ControlSplit(in Control parent, bool vertical = false) { IntPtr parent_ = (parent != null) ? parent.getSelfPtr() : IntPtr.Zero; self = new HandleRef(this, tsControlSplit_new_Cb(ref parent_, vertical)); owner = true; }
	public ControlSplit(in Control parent, float value, bool vertical = false) { IntPtr parent_ = (parent != null) ? parent.getSelfPtr() : IntPtr.Zero; self = new HandleRef(this, tsControlSplit_new_Cfb(ref parent_, value, vertical)); owner = true; }
#else
	public ControlSplit() { self = new HandleRef(this, tsControlSplit_new()); owner = true; }
	public ControlSplit(in Control parent, bool vertical = false) { IntPtr parent_ = (parent != null) ? parent.getSelfPtr() : IntPtr.Zero; self = new HandleRef(this, tsControlSplit_new_Cb(ref parent_, vertical)); owner = true; }
	public ControlSplit(in Control parent, float value, bool vertical = false) { IntPtr parent_ = (parent != null) ? parent.getSelfPtr() : IntPtr.Zero; self = new HandleRef(this, tsControlSplit_new_Cfb(ref parent_, value, vertical)); owner = true; }
#endif
	public ControlSplit(ControlSplit ptr) { self = new HandleRef(this, tsControlSplit_copyPtr(ptr.getSelf())); owner = true; }
	public ControlSplit(IntPtr ptr) { self = new HandleRef(this, ptr); owner = tsControlSplit_isOwnerPtr(getSelf()); }
	public ControlSplit(Control ptr) { self = new HandleRef(this, tsControlSplit_castControlPtr(ptr.getSelf())); }
	public Control toControl() { return new Control(tsControlSplit_baseControlPtr(getSelf())); }

#if TS_ARM64
	public void setAbsolute(bool absolute) { 
		tsControlSplit_setAbsolute(getSelf(), absolute); 
	}
#else
	public void setAbsolute(bool absolute) { 
		tsControlSplit_setAbsolute(getSelf(), absolute); 
	}
#endif

#if TS_ARM64
	public bool isAbsolute() { 
		return tsControlSplit_isAbsolute(getSelf()); 
	}
#else
	public bool isAbsolute() { 
		return tsControlSplit_isAbsolute(getSelf()); 
	}
#endif

#if TS_ARM64
	public void setVertical(bool vertical) { 
		tsControlSplit_setVertical(getSelf(), vertical); 
	}
#else
	public void setVertical(bool vertical) { 
		tsControlSplit_setVertical(getSelf(), vertical); 
	}
#endif

#if TS_ARM64
	public bool isHorizontal() { 
		return tsControlSplit_isHorizontal(getSelf()); 
	}
#else
	public bool isHorizontal() { 
		return tsControlSplit_isHorizontal(getSelf()); 
	}
#endif

#if TS_ARM64
	public bool isVertical() { 
		return tsControlSplit_isVertical(getSelf()); 
	}
#else
	public bool isVertical() { 
		return tsControlSplit_isVertical(getSelf()); 
	}
#endif

#if TS_ARM64
	public void setValue(float value) { 
		tsControlSplit_setValue(getSelf(), value); 
	}
#else
	public void setValue(float value) { 
		tsControlSplit_setValue(getSelf(), value); 
	}
#endif

#if TS_ARM64
	public float getValue() { 
		return tsControlSplit_getValue(getSelf()); 
	}
#else
	public float getValue() { 
		return tsControlSplit_getValue(getSelf()); 
	}
#endif

#if TS_ARM64
	public void setHandleSize(float size) { 
		tsControlSplit_setHandleSize(getSelf(), size); 
	}
#else
	public void setHandleSize(float size) { 
		tsControlSplit_setHandleSize(getSelf(), size); 
	}
#endif

#if TS_ARM64
	public float getHandleSize() { 
		return tsControlSplit_getHandleSize(getSelf()); 
	}
#else
	public float getHandleSize() { 
		return tsControlSplit_getHandleSize(getSelf()); 
	}
#endif

#if TS_ARM64
	public Vector2f getControlsSize() { 
		return tsControlSplit_getControlsSize(getSelf()); 
	}
#else
	public Vector2f getControlsSize() { 
		return tsControlSplit_getControlsSize(getSelf()); 
	}
#endif
	public override string ToString() { return "Ixtevio.ControlSplit: Valid: " + tsControlSplit_isValidPtr(getSelf()) + "; Owner: " + tsControlSplit_isOwnerPtr(getSelf()) + "; Const: " + tsControlSplit_isConstPtr(getSelf()) + "; Count: " + tsControlSplit_getCountPtr(getSelf()) + "; Internal: 0x" + tsControlSplit_getInternalPtr(getSelf()).ToString("x8") + "; Self: 0x" + getSelf().Handle.ToString("x8") + "; Owner: " + owner; }
	public static implicit operator bool(ControlSplit ptr) { return ptr != null && tsControlSplit_isValidPtr(ptr.getSelf()); }
#if TS_ARM64
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlSplit_new")]
	extern static IntPtr tsControlSplit_new();
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlSplit_new_Cb")]
	extern static IntPtr tsControlSplit_new_Cb(ref IntPtr parent, [MarshalAs(UnmanagedType.I1)] bool vertical);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlSplit_new_Cfb")]
	extern static IntPtr tsControlSplit_new_Cfb(ref IntPtr parent, float value, [MarshalAs(UnmanagedType.I1)] bool vertical);
#else
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlSplit_new")]
	extern static IntPtr tsControlSplit_new();
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlSplit_new_Cb")]
	extern static IntPtr tsControlSplit_new_Cb(ref IntPtr parent, [MarshalAs(UnmanagedType.I1)] bool vertical);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlSplit_new_Cfb")]
	extern static IntPtr tsControlSplit_new_Cfb(ref IntPtr parent, float value, [MarshalAs(UnmanagedType.I1)] bool vertical);
#endif
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlSplit_delete")]
	extern static void tsControlSplit_delete(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlSplit_equalPtr")]
	[return: MarshalAs(UnmanagedType.I1)]
	extern static bool tsControlSplit_equalPtr(HandleRef self, HandleRef ptr);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlSplit_copyPtr")]
	extern static IntPtr tsControlSplit_copyPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlSplit_clonePtr")]
	extern static IntPtr tsControlSplit_clonePtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlSplit_clearPtr")]
	extern static void tsControlSplit_clearPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlSplit_destroyPtr")]
	extern static void tsControlSplit_destroyPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlSplit_acquirePtr")]
	extern static void tsControlSplit_acquirePtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlSplit_unacquirePtr")]
	extern static void tsControlSplit_unacquirePtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlSplit_isValidPtr")]
	[return: MarshalAs(UnmanagedType.I1)]
	extern static bool tsControlSplit_isValidPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlSplit_isOwnerPtr")]
	[return: MarshalAs(UnmanagedType.I1)]
	extern static bool tsControlSplit_isOwnerPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlSplit_isConstPtr")]
	[return: MarshalAs(UnmanagedType.I1)]
	extern static bool tsControlSplit_isConstPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlSplit_getCountPtr")]
	extern static uint tsControlSplit_getCountPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlSplit_getInternalPtr")]
	extern static IntPtr tsControlSplit_getInternalPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlSplit_equalControlPtr")]
	[return: MarshalAs(UnmanagedType.I1)]
	extern static bool tsControlSplit_equalControlPtr(HandleRef self, HandleRef ptr);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlSplit_castControlPtr")]
	extern static IntPtr tsControlSplit_castControlPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlSplit_baseControlPtr")]
	extern static IntPtr tsControlSplit_baseControlPtr(HandleRef self);
#if TS_ARM64
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlSplit_setAbsolute")]
	extern static void tsControlSplit_setAbsolute(HandleRef self, [MarshalAs(UnmanagedType.I1)] bool absolute);
#else
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlSplit_setAbsolute")]
	extern static void tsControlSplit_setAbsolute(HandleRef self, [MarshalAs(UnmanagedType.I1)] bool absolute);
#endif
#if TS_ARM64
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlSplit_isAbsolute")]
	[return: MarshalAs(UnmanagedType.I1)]
	extern static bool tsControlSplit_isAbsolute(HandleRef self);
#else
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlSplit_isAbsolute")]
	[return: MarshalAs(UnmanagedType.I1)]
	extern static bool tsControlSplit_isAbsolute(HandleRef self);
#endif
#if TS_ARM64
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlSplit_setVertical")]
	extern static void tsControlSplit_setVertical(HandleRef self, [MarshalAs(UnmanagedType.I1)] bool vertical);
#else
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlSplit_setVertical")]
	extern static void tsControlSplit_setVertical(HandleRef self, [MarshalAs(UnmanagedType.I1)] bool vertical);
#endif
#if TS_ARM64
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlSplit_isHorizontal")]
	[return: MarshalAs(UnmanagedType.I1)]
	extern static bool tsControlSplit_isHorizontal(HandleRef self);
#else
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlSplit_isHorizontal")]
	[return: MarshalAs(UnmanagedType.I1)]
	extern static bool tsControlSplit_isHorizontal(HandleRef self);
#endif
#if TS_ARM64
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlSplit_isVertical")]
	[return: MarshalAs(UnmanagedType.I1)]
	extern static bool tsControlSplit_isVertical(HandleRef self);
#else
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlSplit_isVertical")]
	[return: MarshalAs(UnmanagedType.I1)]
	extern static bool tsControlSplit_isVertical(HandleRef self);
#endif
#if TS_ARM64
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlSplit_setValue")]
	extern static void tsControlSplit_setValue(HandleRef self, float value);
#else
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlSplit_setValue")]
	extern static void tsControlSplit_setValue(HandleRef self, float value);
#endif
#if TS_ARM64
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlSplit_getValue")]
	extern static float tsControlSplit_getValue(HandleRef self);
#else
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlSplit_getValue")]
	extern static float tsControlSplit_getValue(HandleRef self);
#endif
#if TS_ARM64
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlSplit_setHandleSize")]
	extern static void tsControlSplit_setHandleSize(HandleRef self, float size);
#else
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlSplit_setHandleSize")]
	extern static void tsControlSplit_setHandleSize(HandleRef self, float size);
#endif
#if TS_ARM64
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlSplit_getHandleSize")]
	extern static float tsControlSplit_getHandleSize(HandleRef self);
#else
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlSplit_getHandleSize")]
	extern static float tsControlSplit_getHandleSize(HandleRef self);
#endif
#if TS_ARM64
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlSplit_getControlsSize")]
	extern static Vector2f tsControlSplit_getControlsSize(HandleRef self);
#else
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsControlSplit_getControlsSize")]
	extern static Vector2f tsControlSplit_getControlsSize(HandleRef self);
#endif
} // ControlSplit
} // namespace Ixtevio
