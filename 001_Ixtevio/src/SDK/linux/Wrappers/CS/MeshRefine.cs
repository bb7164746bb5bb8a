/*
 * Forwards subdivision to native code in two overloads. One takes whole Mesh objects; the other
 * takes MeshGeometry plus a position. Neither takes a callback, so no handles are kept.
 */
using System.Runtime.InteropServices;

namespace Ixtevio {
public static class MeshRefine
{
	/* Wrapper library
	 */
	 const string libIxtevioC = "libIxtevioC_arm64.dylib";

	/* Methods
	 */
	[DllImport(libIxtevioC, EntryPoint = "tsMeshRefine_subdiv_McMu")]
	static extern bool __tsMeshRefine_subdiv_McMu(HandleRef dest, HandleRef src, uint steps);
	[DllImport(libIxtevioC, EntryPoint = "tsMeshRefine_subdiv_MGcMGuu")]
	static extern bool __tsMeshRefine_subdiv_MGcMGuu(HandleRef dest, HandleRef src, uint steps, uint position);

	/* Methods
	 */
	public static bool subdiv(Mesh dest, Mesh src, uint steps) { return __tsMeshRefine_subdiv_McMu(dest.getSelf(),src.getSelf(),steps); }
	/// <summary>
	/// position defaults to 0xffffffff (uint.MaxValue), the same default the sibling mesh wrappers
	/// use.
	/// </summary>
	public static bool subdiv(MeshGeometry dest, MeshGeometry src, uint steps, uint position=0xffffffff) { return __tsMeshRefine_subdiv_MGcMGuu(dest.getSelf(),src.getSelf(),steps,position); }
};

}
