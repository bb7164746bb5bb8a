/*
 * Wraps a native table of textures that is created for one texture type and size, and every public
 * call is forwarded through P/Invoke on the handle held in self. Unlike the texture wrappers, this
 * class declares its own handle and ownership fields and a finalizer, and that finalizer deletes
 * the native table only when this wrapper owns it. The usual order is create with a type and a
 * size, then get by index to obtain Texture wrappers for the entries, with isOwner reporting
 * whether the table owns a given entry. The pointer-management methods, such as clonePtr,
 * acquirePtr and destroyPtr, pass straight through to the native side.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixtevio {

public sealed class TextureTable
{
	/// <summary>
	/// Native handle paired with this wrapper; as a HandleRef it keeps the wrapper alive during
	/// each native call, so the finalizer cannot run in the middle of one.
	/// </summary>
	private HandleRef self;
	/// <summary>
	/// Decides whether the finalizer deletes the native table. It is set true when this wrapper
	/// allocated or copied the table, and otherwise it is taken from the native owner flag.
	/// </summary>
	private bool owner;
	
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsTextureTable_new")]
	private static extern IntPtr tsTextureTable_new();
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsTextureTable_delete")]
	private static extern void tsTextureTable_delete(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsTextureTable_equalPtr")]
	private static extern bool tsTextureTable_equalPtr(HandleRef self, HandleRef ptr);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsTextureTable_copyPtr")]
	private static extern IntPtr tsTextureTable_copyPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsTextureTable_clonePtr")]
	private static extern IntPtr tsTextureTable_clonePtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsTextureTable_clearPtr")]
	private static extern void tsTextureTable_clearPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsTextureTable_destroyPtr")]
	private static extern void tsTextureTable_destroyPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsTextureTable_acquirePtr")]
	private static extern void tsTextureTable_acquirePtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsTextureTable_unacquirePtr")]
	private static extern void tsTextureTable_unacquirePtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsTextureTable_isValidPtr")]
	private static extern bool tsTextureTable_isValidPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsTextureTable_isOwnerPtr")]
	private static extern bool tsTextureTable_isOwnerPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsTextureTable_isConstPtr")]
	private static extern bool tsTextureTable_isConstPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsTextureTable_getCountPtr")]
	private static extern uint tsTextureTable_getCountPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsTextureTable_getInternalPtr")]
	private static extern IntPtr tsTextureTable_getInternalPtr(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsTextureTable_getPlatform")]
	private static extern Platform tsTextureTable_getPlatform(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsTextureTable_getPlatformName")]
	private static extern IntPtr tsTextureTable_getPlatformName(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsTextureTable_getIndex")]
	private static extern uint tsTextureTable_getIndex(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsTextureTable_clear")]
	private static extern void tsTextureTable_clear(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsTextureTable_isCreated")]
	private static extern bool tsTextureTable_isCreated(HandleRef self);
	/// <summary>
	/// The name is marshalled with the default DllImport string rules, so the native side receives
	/// a temporary converted copy and not the managed string itself.
	/// </summary>
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsTextureTable_setName")]
	private static extern void tsTextureTable_setName(HandleRef self, string name);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsTextureTable_getName")]
	private static extern IntPtr tsTextureTable_getName(HandleRef self);
	/// <summary>
	/// The type enum is passed as its underlying integer, and size is the unsigned entry count
	/// requested from the native side.
	/// </summary>
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsTextureTable_create")]
	private static extern bool tsTextureTable_create(HandleRef self, Texture.Type type, uint size);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsTextureTable_getType")]
	private static extern Texture.Type tsTextureTable_getType(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsTextureTable_getTypeName")]
	private static extern IntPtr tsTextureTable_getTypeName(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsTextureTable_getSize")]
	private static extern uint tsTextureTable_getSize(HandleRef self);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsTextureTable_get")]
	private static extern IntPtr tsTextureTable_get(HandleRef self, uint index);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsTextureTable_isOwner")]
	private static extern bool tsTextureTable_isOwner(HandleRef self, uint index);
	[DllImport("libIxtevioC_arm64d.dylib", EntryPoint = "tsTextureTable_getMemory")]
	private static extern ulong tsTextureTable_getMemory(HandleRef self);
	
	/// <summary>
	/// Allocates a fresh native table, which this wrapper owns and will delete in its finalizer.
	/// </summary>
	public TextureTable() {
		self = new HandleRef(this, tsTextureTable_new());
		owner = true;
	}
	/// <summary>
	/// Has the native side copy the table behind ptr and owns the result; a null ptr throws a
	/// NullReferenceException at getSelf.
	/// </summary>
	public TextureTable(TextureTable ptr) {
		self = new HandleRef(this, tsTextureTable_copyPtr(ptr.getSelf()));
		owner = true;
	}
	/// <summary>
	/// Adopts an existing native pointer without copying it, so only a native object that reports
	/// itself as owner is deleted when this wrapper is finalized.
	/// </summary>
	public TextureTable(IntPtr ptr) {
		self = new HandleRef(this, ptr);
		owner = tsTextureTable_isOwnerPtr(self);
	}
	/// <summary>
	/// Runs when the garbage collector finalizes the wrapper; a non-owning wrapper leaves the
	/// native table in place.
	/// </summary>
	~TextureTable() {
		if(owner) tsTextureTable_delete(self);
	}
	/// <summary>
	/// Compares the two native handles on the native side; getSelf is called on ptr, so a null
	/// argument throws.
	/// </summary>
	public bool equalPtr(TextureTable ptr) {
		return tsTextureTable_equalPtr(self, ptr.getSelf());
	}
	/// <summary>
	/// Wraps the native clone through the IntPtr constructor, so whether the new wrapper deletes it
	/// follows the clone's native owner flag.
	/// </summary>
	public TextureTable clonePtr() {
		return new TextureTable(tsTextureTable_clonePtr(self));
	}
	public void clearPtr() {
		tsTextureTable_clearPtr(self);
	}
	public void destroyPtr() {
		tsTextureTable_destroyPtr(self);
	}
	public void acquirePtr() {
		tsTextureTable_acquirePtr(self);
	}
	public void unacquirePtr() {
		tsTextureTable_unacquirePtr(self);
	}
	public bool isValidPtr() {
		return tsTextureTable_isValidPtr(self);
	}
	public bool isOwnerPtr() {
		return tsTextureTable_isOwnerPtr(self);
	}
	public bool isConstPtr() {
		return tsTextureTable_isConstPtr(self);
	}
	public uint getCountPtr() {
		return tsTextureTable_getCountPtr(self);
	}
	public IntPtr getInternalPtr() {
		return tsTextureTable_getInternalPtr(self);
	}
	/// <summary>
	/// Exposes the HandleRef so that other wrappers, such as the copy constructor and equalPtr, can
	/// pass this table to native calls.
	/// </summary>
	public HandleRef getSelf() {
		return self;
	}
	public IntPtr getSelfPtr() {
		return self.Handle;
	}
	public Platform getPlatform() {
		return tsTextureTable_getPlatform(self);
	}
	/// <summary>
	/// Converts the returned native string pointer into a managed string through Base.getCString.
	/// </summary>
	public string getPlatformName() {
		return Base.getCString(tsTextureTable_getPlatformName(self));
	}
	public uint getIndex() {
		return tsTextureTable_getIndex(self);
	}
	public void clear() {
		tsTextureTable_clear(self);
	}
	public bool isCreated() {
		return tsTextureTable_isCreated(self);
	}
	public void setName(string name) {
		tsTextureTable_setName(self, name);
	}
	/// <summary>
	/// Unlike the platform and type names, the name is read through Base.getString.
	/// </summary>
	public string getName() {
		return Base.getString(tsTextureTable_getName(self));
	}
	/// <summary>
	/// Builds the table for the given texture type and size; the returned bool is the native
	/// result.
	/// </summary>
	public bool create(Texture.Type type, uint size) {
		return tsTextureTable_create(self, type, size);
	}
	public Texture.Type getType() {
		return tsTextureTable_getType(self);
	}
	public string getTypeName() {
		return Base.getCString(tsTextureTable_getTypeName(self));
	}
	public uint getSize() {
		return tsTextureTable_getSize(self);
	}
	/// <summary>
	/// Each call builds a new Texture wrapper around whatever native pointer the table returns for
	/// index.
	/// </summary>
	public Texture get(uint index) {
		return new Texture(tsTextureTable_get(self, index));
	}
	/// <summary>
	/// Reports whether the table owns the entry at index, which is useful when deciding if a
	/// Texture taken from get can outlive the table.
	/// </summary>
	public bool isOwner(uint index) {
		return tsTextureTable_isOwner(self, index);
	}
	public ulong getMemory() {
		return tsTextureTable_getMemory(self);
	}
	/// <summary>
	/// Builds a diagnostic line. The first Owner is the native flag and the last one is this
	/// wrapper's field, which also controls the finalizer.
	/// </summary>
	public override string ToString() {
		return "Ixtevio.TextureTable: Valid: " + tsTextureTable_isValidPtr(self) + "; Owner: " + tsTextureTable_isOwnerPtr(self) + "; Const: " + tsTextureTable_isConstPtr(self) + "; Count: " + tsTextureTable_getCountPtr(self) + "; Internal: 0x" + tsTextureTable_getInternalPtr(self).ToString("x8") + "; Self: 0x" + self.Handle.ToString("x8") + "; Owner: " + owner;
	}
	/// <summary>
	/// Lets a table be tested directly in a condition: null yields false without any native call,
	/// and otherwise the native validity check decides.
	/// </summary>
	public static implicit operator bool(TextureTable ptr) {
		return ptr != null && tsTextureTable_isValidPtr(ptr.getSelf());
	}
}

}
