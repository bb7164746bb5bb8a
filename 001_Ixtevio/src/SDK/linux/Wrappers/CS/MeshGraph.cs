/*
 * Forwards one mesh-graph creation call to native code, from src into dest, with attribute and
 * primitive limits. An optional progress delegate is kept alive in a static GCHandle for the
 * duration of native use. An optional Async becomes its raw pointer, or IntPtr.Zero when null, and
 * is passed by reference as the native signature requires.
 */
using System;
using System.Runtime.InteropServices;

namespace Ixtevio {

public static class MeshGraph
{
	public delegate bool ProgressCallback(uint progress, IntPtr data_);

	/* Wrapper library
	 */
	 const string libIxtevioC = "libIxtevioC_arm64.dylib";

	/* Methods
	 */
	[DllImport(libIxtevioC, EntryPoint = "tsMeshGraph_create_MMuucMGPCA")]
	static extern bool __tsMeshGraph_create_MMuucMGPCA(HandleRef dest, HandleRef src, uint max_attributes, uint max_primitives, IntPtr func, ref IntPtr async, IntPtr data_);

	/* Variables
	 */
	static GCHandle ProgressCallback_0;

	/* Methods
	 */
	public static bool create(Mesh dest, Mesh src, uint max_attributes, uint max_primitives, ProgressCallback func=null, in Async async=null, IntPtr data=default) { { if(func != null) ProgressCallback_0 = GCHandle.Alloc(func); } IntPtr @async0 = async != null ? async.getSelfPtr() : IntPtr.Zero; 	return __tsMeshGraph_create_MMuucMGPCA(dest.getSelf(),src.getSelf(),max_attributes,max_primitives,Base.getFunc(func),ref @async0,data); }
};

}
