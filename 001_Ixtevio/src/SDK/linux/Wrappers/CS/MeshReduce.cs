/*
 * Forwards mesh collapse to native code in two overloads: whole Mesh objects, and MeshGeometry
 * with an extra position argument. Each overload stores its own progress delegate in a separate
 * static GCHandle so that the garbage collector does not collect it while native code holds the
 * function pointer. All other arguments pass through unchanged.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixtevio {

public static class MeshReduce
{
	public delegate bool ProgressCallback(uint progress, IntPtr data_);

	/* Wrapper library
	 */
	 const string libIxtevioC = "libIxtevioC_arm64.dylib";

	/* Methods
	 */
	[DllImport(libIxtevioC, EntryPoint = "tsMeshReduce_collapse_McMffcMRPC")]
	static extern bool __tsMeshReduce_collapse_McMffcMRPC(HandleRef dest, HandleRef src, float ratio, float threshold, IntPtr func, IntPtr data_);
	[DllImport(libIxtevioC, EntryPoint = "tsMeshReduce_collapse_MGcMGffcMRPCu")]
	static extern bool __tsMeshReduce_collapse_MGcMGffcMRPCu(HandleRef dest, HandleRef src, float ratio, float threshold, IntPtr func, uint position, IntPtr data_);

	/* Variables
	 */
	static GCHandle ProgressCallback_0;
	/// <summary>
	/// A second field is needed because the MeshGeometry overload must not overwrite the handle
	/// held for the Mesh overload.
	/// </summary>
	static GCHandle ProgressCallback_1;

	/* Methods
	 */
	public static bool collapse(Mesh dest, Mesh src, float ratio, float threshold=0.0f, ProgressCallback func=null, IntPtr data=default) { { if(func != null) ProgressCallback_0 = GCHandle.Alloc(func); } 	return __tsMeshReduce_collapse_McMffcMRPC(dest.getSelf(),src.getSelf(),ratio,threshold,Base.getFunc(func),data); }
	/// <summary>
	/// position defaults to 0xffffffff (uint.MaxValue) and is passed as is. threshold defaults to
	/// 0.
	/// </summary>
	public static bool collapse(MeshGeometry dest, MeshGeometry src, float ratio, float threshold=0.0f, ProgressCallback func=null, uint position=0xffffffff, IntPtr data=default) { { if(func != null) ProgressCallback_1 = GCHandle.Alloc(func); } 	return __tsMeshReduce_collapse_MGcMGffcMRPCu(dest.getSelf(),src.getSelf(),ratio,threshold,Base.getFunc(func),position,data); }
};

}
