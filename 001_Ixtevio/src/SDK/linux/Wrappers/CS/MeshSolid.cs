/*
 * Forwards solid creation to native code in two overloads: Mesh objects, or MeshGeometry with a
 * position. Like the other mesh wrappers, each overload keeps its progress delegate in its own
 * static GCHandle so the garbage collector does not collect it while native code may call it. The
 * remaining arguments are forwarded as given.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixtevio {

public static class MeshSolid
{
	public delegate bool ProgressCallback(uint progress, IntPtr data_);

	/* Wrapper library
	 */
	 const string libIxtevioC = "libIxtevioC_arm64.dylib";

	/* Methods
	 */
	[DllImport(libIxtevioC, EntryPoint = "tsMeshSolid_create_McMffcMSPC")]
	static extern bool __tsMeshSolid_create_McMffcMSPC(HandleRef dest, HandleRef src, float ratio, float threshold, IntPtr func, IntPtr data_);
	[DllImport(libIxtevioC, EntryPoint = "tsMeshSolid_create_MGcMGffcMSPCu")]
	static extern bool __tsMeshSolid_create_MGcMGffcMSPCu(HandleRef dest, HandleRef src, float ratio, float threshold, IntPtr func, uint position, IntPtr data_);

	/* Variables
	 */
	static GCHandle ProgressCallback_0;
	static GCHandle ProgressCallback_1;

	/* Methods
	 */
	public static bool create(Mesh dest, Mesh src, float ratio=1.0f, float threshold=0.9f, ProgressCallback func=null, IntPtr data=default) { { if(func != null) ProgressCallback_0 = GCHandle.Alloc(func); } 	return __tsMeshSolid_create_McMffcMSPC(dest.getSelf(),src.getSelf(),ratio,threshold,Base.getFunc(func),data); }
	/// <summary>
	/// Defaults are ratio 1.0, threshold 0.9 and position 0xffffffff, the same defaults as the Mesh
	/// overload plus position.
	/// </summary>
	public static bool create(MeshGeometry dest, MeshGeometry src, float ratio=1.0f, float threshold=0.9f, ProgressCallback func=null, uint position=0xffffffff, IntPtr data=default) { { if(func != null) ProgressCallback_1 = GCHandle.Alloc(func); } 	return __tsMeshSolid_create_MGcMGffcMSPCu(dest.getSelf(),src.getSelf(),ratio,threshold,Base.getFunc(func),position,data); }
};

}
