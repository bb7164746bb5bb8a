// J12 Parallel sort and spatial search: RadixSort, BitonicSort, PrefixScan, SpatialGrid, SpatialTree
using System.Linq;
using Ixtevio;

namespace Example {
	
	public static class SortJob {
		
		// size keys then size values: "key:value" pairs
		static string pairs(uint[] data) { int size = data.Length / 2; return string.Join(" ", Enumerable.Range(0, size).Select(i => data[i] + ":" + data[size + i])); }
		
		public static void run() {
			const string job = "J12 Parallel sort and spatial search";
			Context context = new Context(Platform.VK);
			context.create();
			Device device = new Device(context);
			Compute compute = device.createCompute();
			
			PrefixScan scan = new PrefixScan();
			Program.print(job, "radix sort over a scan never created", new RadixSort().create(device, RadixSort.Mode.Single, scan, 8));
			Buffer numbers = device.createBuffer(Buffer.Flags.Storage, new uint[] { 3, 1, 4, 1, 5, 9 });
			uint[] scanned = new uint[6];
			// Left-to-right evaluation creates the scan before dispatch runs over the six numbers.
			Program.print(job, "prefix scan created, dispatched", scan.create(device, PrefixScan.Mode.Single) + " " + scan.dispatch(compute, numbers, 0, 6));
			// getBuffer copies the buffer contents back into scanned.
			device.getBuffer(numbers, ref scanned);
			Program.print(job, "scan of 3 1 4 1 5 9", string.Join(" ", scanned));
			
			// keys 42 7 19 7 3 42 0 19, their values 0 to 7
			uint[] input = { 42, 7, 19, 7, 3, 42, 0, 19, 0, 1, 2, 3, 4, 5, 6, 7 };
			Program.print(job, "key:value pairs", pairs(input));
			RadixSort radix = new RadixSort();
			Buffer data = device.createBuffer(Buffer.Flags.Storage, input);
			uint[] sorted = new uint[16];
			// data holds the 8 keys and then their 8 values, the layout pairs expects when the
			// result is read back.
			Program.print(job, "radix sort created, dispatched", radix.create(device, RadixSort.Mode.Single, scan, 8) + " " + radix.dispatch(compute, data, 0, 8, 8));
			device.getBuffer(data, ref sorted);
			Program.print(job, "radix sorted", pairs(sorted));
			// A zeroed buffer of 9 keys and 9 values goes to a sort that was created with 8.
			Program.print(job, "radix sort of 9 keys (created for 8)", radix.dispatch(compute, device.createBuffer(Buffer.Flags.Storage, new uint[18]), 0, 9, 9));
			BitonicSort bitonic = new BitonicSort();
			// data is built again from the unsorted input, since the radix result was read back
			// out of the previous buffer.
			data = device.createBuffer(Buffer.Flags.Storage, input);
			Program.print(job, "bitonic sort created, dispatched", bitonic.create(device, BitonicSort.Mode.Single, 8) + " " + bitonic.dispatch(compute, data, 0, 8, 8));
			device.getBuffer(data, ref sorted);
			Program.print(job, "bitonic sorted", pairs(sorted));
			
			// four boxes: their cells in a 4-unit grid (x + 16 * y) for the grid, their leaves for the tree
			float[][] boxes = { new float[] { 9, 1, 0, 11, 3, 1 }, new float[] { 0, 0, 0, 2, 2, 1 }, new float[] { 8, 9, 0, 10, 11, 1 }, new float[] { 1, 1, 0, 3, 3, 1 } };
			// Each cell is the box center divided by 4, truncated, with y weighted by 16, then the
			// box indices 0 to 3 are appended as values; box 0 gives (9 + 11) / 8 = 2.5 → 2 and (1
			// + 3) / 8 = 0.5 → 0, so cell 2, and box 2 gives 2 + 16 * 2 = 34.
			uint[] cells = boxes.Select(b => (uint)((b[0] + b[3]) / 8) + 16 * (uint)((b[1] + b[4]) / 8)).Concat(Enumerable.Range(0, 4).Select(i => (uint)i)).ToArray();
			Buffer grid_data = device.createBuffer(Buffer.Flags.Storage, cells);
			SpatialGrid grid = new SpatialGrid();
			Program.print(job, "grid created, dispatched", grid.create(device, radix) + " " + grid.dispatch(compute, grid_data, 0, 4, 8));
			device.getBuffer(grid_data, ref cells);
			Program.print(job, "grid cell:box", pairs(cells));
			// Four leaves fill slots 0 to 3; a binary tree over four leaves needs three inner
			// nodes, in slots 4 to 6.
			SpatialTree.Node[] nodes = new SpatialTree.Node[7];
			// Each leaf takes its box bounds, is enabled and carries its box index in data, so
			// results can be traced back to boxes.
			for(int i = 0; i < 4; i++) nodes[i] = new SpatialTree.Node { bound_min = new Vector3f(boxes[i][0], boxes[i][1], boxes[i][2]), bound_max = new Vector3f(boxes[i][3], boxes[i][4], boxes[i][5]), is_enabled = 1.0f, data = (uint)i };
			Buffer tree_nodes = device.createBuffer(Buffer.Flags.Storage, nodes);
			SpatialTree tree = new SpatialTree();
			Program.print(job, "tree created, dispatched", tree.create(device, SpatialTree.Mode.Single, radix, 4) + " " + tree.dispatch(compute, SpatialTree.Hash.XY10, tree_nodes, 0, 4));
			device.getBuffer(tree_nodes, ref nodes);
			// Slot 4, the first inner node, is read as the root.
			SpatialTree.Node root = nodes[4];
			Program.print(job, "tree root bound", "(" + root.bound_min.x + " " + root.bound_min.y + ") (" + root.bound_max.x + " " + root.bound_max.y + ")");
			Program.print(job, "tree inner nodes 4 5 6: left right", string.Join(", ", nodes.Skip(4).Select(n => n.left + " " + n.right)));
			Program.print(job, "tree leaf parents", string.Join(" ", nodes.Take(4).Select(n => n.parent)));
		}
	}
}
