/*
 * Wraps a native canvas text object behind a managed class, and every public method forwards to an
 * entry point in the same native library. Each instance holds its native pointer in the self
 * HandleRef and records in owner whether it is responsible for that object. The constructors
 * decide both values: most create or copy a native object and set owner to true, while the IntPtr
 * one adopts an existing pointer and asks the native side for ownership. Strings come back as
 * native pointers and are turned into managed strings through Base.getString, and colors, styles
 * and positions cross the boundary as value structs.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixtevio {

//------------------------------------------------------------------------------
// CanvasText
//------------------------------------------------------------------------------

public sealed class CanvasText : CanvasElement {
    
	/// <summary>
	/// Each overload gets its own named native entry point because these imports are bound by name
	/// and cannot share one. The canvas and text arguments are passed as HandleRef, which keeps
	/// their managed wrappers from being collected until the call returns.
	/// </summary>
	[DllImport("libIxtevioC_arm64d.dylib",EntryPoint="tsCanvasText_new")] private static extern System.IntPtr tsCanvasText_new();
	[DllImport("libIxtevioC_arm64d.dylib",EntryPoint="tsCanvasText_new_C")] private static extern System.IntPtr tsCanvasText_new_C(HandleRef canvas);
	[DllImport("libIxtevioC_arm64d.dylib",EntryPoint="tsCanvasText_new_Cs")] private static extern System.IntPtr tsCanvasText_new_Cs(HandleRef canvas,string text);
	[DllImport("libIxtevioC_arm64d.dylib",EntryPoint="tsCanvasText_new_CcS")] private static extern System.IntPtr tsCanvasText_new_CcS(HandleRef canvas,HandleRef text);
	[DllImport("libIxtevioC_arm64d.dylib",EntryPoint="tsCanvasText_delete")] private static extern void tsCanvasText_delete(HandleRef self);
	
	/// <summary>
	/// These pointer-management entry points take only the wrapper's handle. Within this class,
	/// copyPtr backs the copy constructor, isOwnerPtr backs the IntPtr constructor, and the
	/// validity, ownership, const, count and internal-pointer queries feed ToString and the bool
	/// conversion.
	/// </summary>
	[DllImport("libIxtevioC_arm64d.dylib",EntryPoint="tsCanvasText_equalPtr")] private static extern bool tsCanvasText_equalPtr(HandleRef self,HandleRef ptr);
	[DllImport("libIxtevioC_arm64d.dylib",EntryPoint="tsCanvasText_copyPtr")] private static extern System.IntPtr tsCanvasText_copyPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib",EntryPoint="tsCanvasText_clonePtr")] private static extern System.IntPtr tsCanvasText_clonePtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib",EntryPoint="tsCanvasText_clearPtr")] private static extern void tsCanvasText_clearPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib",EntryPoint="tsCanvasText_destroyPtr")] private static extern void tsCanvasText_destroyPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib",EntryPoint="tsCanvasText_acquirePtr")] private static extern void tsCanvasText_acquirePtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib",EntryPoint="tsCanvasText_unacquirePtr")] private static extern void tsCanvasText_unacquirePtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib",EntryPoint="tsCanvasText_isValidPtr")] private static extern bool tsCanvasText_isValidPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib",EntryPoint="tsCanvasText_isOwnerPtr")] private static extern bool tsCanvasText_isOwnerPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib",EntryPoint="tsCanvasText_isConstPtr")] private static extern bool tsCanvasText_isConstPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib",EntryPoint="tsCanvasText_getCountPtr")] private static extern uint tsCanvasText_getCountPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib",EntryPoint="tsCanvasText_getInternalPtr")] private static extern System.IntPtr tsCanvasText_getInternalPtr(HandleRef self);
	
	/// <summary>
	/// These entry points move between the text pointer and its CanvasElement base, so a text
	/// object can be handed to code written against the base type and recovered from it later.
	/// </summary>
	[DllImport("libIxtevioC_arm64d.dylib",EntryPoint="tsCanvasText_equalCanvasElementPtr")] private static extern bool tsCanvasText_equalCanvasElementPtr(HandleRef self,HandleRef ptr);
	[DllImport("libIxtevioC_arm64d.dylib",EntryPoint="tsCanvasText_castCanvasElementPtr")] private static extern System.IntPtr tsCanvasText_castCanvasElementPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib",EntryPoint="tsCanvasText_baseCanvasElementPtr")] private static extern System.IntPtr tsCanvasText_baseCanvasElementPtr(HandleRef self);
	
	[DllImport("libIxtevioC_arm64d.dylib",EntryPoint="tsCanvasText_setFontName_s")] private static extern void tsCanvasText_setFontName_s(HandleRef self,string name);
	[DllImport("libIxtevioC_arm64d.dylib",EntryPoint="tsCanvasText_setFontName_cS")] private static extern void tsCanvasText_setFontName_cS(HandleRef self,HandleRef name);
	[DllImport("libIxtevioC_arm64d.dylib",EntryPoint="tsCanvasText_getFontName")] private static extern System.IntPtr tsCanvasText_getFontName(HandleRef self);
	/// <summary>
	/// The color and style structs are passed with in, so the native side receives them by
	/// read-only reference rather than as a copy on the call stack.
	/// </summary>
	[DllImport("libIxtevioC_arm64d.dylib",EntryPoint="tsCanvasText_setFontColor")] private static extern void tsCanvasText_setFontColor(HandleRef self,in Color color);
	[DllImport("libIxtevioC_arm64d.dylib",EntryPoint="tsCanvasText_getFontColor")] private static extern Color tsCanvasText_getFontColor(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib",EntryPoint="tsCanvasText_setFontSize")] private static extern bool tsCanvasText_setFontSize(HandleRef self,uint size);
	[DllImport("libIxtevioC_arm64d.dylib",EntryPoint="tsCanvasText_getFontSize")] private static extern uint tsCanvasText_getFontSize(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib",EntryPoint="tsCanvasText_setFontScale")] private static extern bool tsCanvasText_setFontScale(HandleRef self,uint scale);
	[DllImport("libIxtevioC_arm64d.dylib",EntryPoint="tsCanvasText_getFontScale")] private static extern uint tsCanvasText_getFontScale(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib",EntryPoint="tsCanvasText_setFontStyle")] private static extern bool tsCanvasText_setFontStyle(HandleRef self,in FontStyle style);
	[DllImport("libIxtevioC_arm64d.dylib",EntryPoint="tsCanvasText_getFontStyleConst")] private static extern FontStyle tsCanvasText_getFontStyleConst(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib",EntryPoint="tsCanvasText_getFontStyle_c")] private static extern FontStyle tsCanvasText_getFontStyle_c(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib",EntryPoint="tsCanvasText_setPosition_cV3")] private static extern void tsCanvasText_setPosition_cV3(HandleRef self,in Vector3f position);
	[DllImport("libIxtevioC_arm64d.dylib",EntryPoint="tsCanvasText_setPosition_fff")] private static extern void tsCanvasText_setPosition_fff(HandleRef self,float x,float y,float z);
	[DllImport("libIxtevioC_arm64d.dylib",EntryPoint="tsCanvasText_getPosition")] private static extern Vector3f tsCanvasText_getPosition(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib",EntryPoint="tsCanvasText_setText_s")] private static extern void tsCanvasText_setText_s(HandleRef self,string text);
	[DllImport("libIxtevioC_arm64d.dylib",EntryPoint="tsCanvasText_setText_cS")] private static extern void tsCanvasText_setText_cS(HandleRef self,HandleRef text);
	[DllImport("libIxtevioC_arm64d.dylib",EntryPoint="tsCanvasText_getText")] private static extern System.IntPtr tsCanvasText_getText(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib",EntryPoint="tsCanvasText_clearBatches")] private static extern void tsCanvasText_clearBatches(HandleRef self);
	
	//----------------------------------------------------------------------
	// Constructors/Destructors
	//----------------------------------------------------------------------
	
	public CanvasText(){
		// The HandleRef pairs the native pointer with this wrapper so the wrapper stays reachable
		// during each later native call made through self.
		self=new HandleRef(this,tsCanvasText_new());
		owner=true;
	}
	
	public CanvasText(Canvas canvas){
		self=new HandleRef(this,tsCanvasText_new_C(canvas.getSelf()));
		owner=true;
	}
	
	public CanvasText(Canvas canvas,string text){
		self=new HandleRef(this,tsCanvasText_new_Cs(canvas.getSelf(),text));
		owner=true;
	}
	
	/// <summary>
	/// Inside namespace Ixtevio, String resolves to the namespace's own type ahead of
	/// System.String, so this overload passes a native string handle while the previous one hands a
	/// managed string to the marshaller.
	/// </summary>
	public CanvasText(Canvas canvas,String text){
		self=new HandleRef(this,tsCanvasText_new_CcS(canvas.getSelf(),text.getSelf()));
		owner=true;
	}
	
	public CanvasText(CanvasText ptr){
		// Builds a new native pointer from the source wrapper's pointer through copyPtr, and this
		// wrapper then counts as its owner.
		self=new HandleRef(this,tsCanvasText_copyPtr(ptr.getSelf()));
		owner=true;
	}
	
	public CanvasText(System.IntPtr ptr){
		// Adopts a pointer that already exists, so ownership is not assumed but read back from the
		// native object itself.
		self=new HandleRef(this,ptr);
		owner=tsCanvasText_isOwnerPtr(self);
	}
	
	public CanvasText(CanvasElement ptr){
		// Converts a base element pointer into a text pointer on the native side.
		self=new HandleRef(this,tsCanvasText_castCanvasElementPtr(ptr.getSelf()));
	}
	
	//----------------------------------------------------------------------
	// Base Methods
	//----------------------------------------------------------------------
	
	public CanvasElement toCanvasElement(){
		// Returns a fresh CanvasElement wrapper around the base pointer, so later calls through it
		// reach the same native object as this text.
		return new CanvasElement(tsCanvasText_baseCanvasElementPtr(self));
	}
	
	//----------------------------------------------------------------------
	// Font Methods
	//----------------------------------------------------------------------
	
	public void setFontName(string name){
		tsCanvasText_setFontName_s(self,name);
	}
	
	public void setFontName(String name){
		tsCanvasText_setFontName_cS(self,name.getSelf());
	}
	
	
	public string getFontName(){
		// The native call returns a pointer, and Base.getString converts it into a managed string
		// before it is returned.
		return Base.getString(tsCanvasText_getFontName(self));
	}
	
	public void setFontColor(in Color color){
		tsCanvasText_setFontColor(self,color);
	}
	
	
	public Color getFontColor(){
		return tsCanvasText_getFontColor(self);
	}
	
	
	public bool setFontSize(uint scale){
		// The native result comes back as a bool, so callers can tell whether the size was taken.
		return tsCanvasText_setFontSize(self,scale);
	}
	
	
	public uint getFontSize(){
		return tsCanvasText_getFontSize(self);
	}
	
	
	public bool setFontScale(uint scale){
		// Like setFontSize, this hands back the native success flag unchanged.
		return tsCanvasText_setFontScale(self,scale);
	}
	
	
	public uint getFontScale(){
		return tsCanvasText_getFontScale(self);
	}
	
	
	public bool setFontStyle(in FontStyle style){
		return tsCanvasText_setFontStyle(self,style);
	}
	
	
	/// <summary>
	/// Two separate native entry points back the two style getters. Both return the FontStyle
	/// struct by value, so changing the returned struct leaves the object untouched.
	/// </summary>
	public FontStyle getFontStyleConst(){
		return tsCanvasText_getFontStyleConst(self);
	}
	
	public FontStyle getFontStyle(){
		return tsCanvasText_getFontStyle_c(self);
	}
	
	//----------------------------------------------------------------------
	// Position Methods
	//----------------------------------------------------------------------
	
	public void setPosition(in Vector3f position){
		tsCanvasText_setPosition_cV3(self,position);
	}
	
	/// <summary>
	/// The default makes two-argument calls flat: setPosition(10, 20) sends (10, 20, 0) to the
	/// native side.
	/// </summary>
	public void setPosition(float x,float y,float z=0){
		tsCanvasText_setPosition_fff(self,x,y,z);
	}
	
	
	
	
	public Vector3f getPosition(){
		// The position comes back as a Vector3f by value rather than as a reference into the
		// native object.
		return tsCanvasText_getPosition(self);
	}
	
	//----------------------------------------------------------------------
	// Text Methods
	//----------------------------------------------------------------------
	
	public void setText(string text){
		tsCanvasText_setText_s(self,text);
	}
	
	public void setText(String text){
		tsCanvasText_setText_cS(self,text.getSelf());
	}
	
	
	/// <summary>
	/// Goes through Base.getString in the same way as getFontName.
	/// </summary>
	public string getText(){
		return Base.getString(tsCanvasText_getText(self));
	}
	
	//----------------------------------------------------------------------
	// Batch Methods
	//----------------------------------------------------------------------
	
	public void clearBatches(){
		tsCanvasText_clearBatches(self);
	}
	
	//----------------------------------------------------------------------
	// Debug
	//----------------------------------------------------------------------
	
	public override string ToString(){
		// The line reports both ownership views: the first Owner field comes from the native
		// isOwnerPtr query and the last from the managed owner field. The x8 format pads
		// hexadecimal to at least eight lowercase digits, so a handle of 0x1A2B prints as
		// 0x00001a2b.
		return "Ixtevio.CanvasText: Valid: "+tsCanvasText_isValidPtr(self)+"; Owner: "+tsCanvasText_isOwnerPtr(self)+"; Const: "+tsCanvasText_isConstPtr(self)+"; Count: "+tsCanvasText_getCountPtr(self)+"; Internal: 0x"+tsCanvasText_getInternalPtr(self).ToString("x8")+"; Self: 0x"+self.Handle.ToString("x8")+"; Owner: "+owner;
	}
	
	public static implicit operator bool(CanvasText ptr){
		// ReferenceEquals compares references without invoking any operator. Because &&
		// short-circuits, a null wrapper gives false without a native call, and any other wrapper
		// gives whatever isValidPtr reports for its handle.
		return !Object.ReferenceEquals(ptr,null) && tsCanvasText_isValidPtr(ptr.getSelf());
	}
};

}
