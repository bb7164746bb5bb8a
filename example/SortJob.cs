// J12 Parallel sort and spatial search: RadixSort, BitonicSort, PrefixScan, SpatialGrid, SpatialTree
using Ixtevio;

namespace Example {
	
	public static class SortJob {
		
		public static void run() {
			const string job = "J12 Parallel sort and spatial search";
		}
	}
}
