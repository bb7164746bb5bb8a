// J12 Parallel sort and spatial search: PrefixScan, RadixSort, BitonicSort, SpatialGrid, SpatialTree through the stand-in
using System.Linq;
using Ixtevio;
using Xunit;

public class SortTests {
	
	/// <summary>
	/// Set again by the constructor before each test, since xUnit makes a new instance of the class
	/// for every test.
	/// </summary>
	Device device;
	Compute compute;
	/// <summary>
	/// Created in the constructor and passed to every RadixSort here. A RadixSort built on a
	/// PrefixScan that was never created fails its create call.
	/// </summary>
	PrefixScan scan = new PrefixScan();
	
	/// <summary>
	/// Builds a device, its compute and a Single-mode scan, asserting the scan's creation so that
	/// every test starts from a working scan.
	/// </summary>
	public SortTests() {
		device = BackendTests.device();
		compute = device.createCompute();
		Assert.True(scan.create(device, PrefixScan.Mode.Single));
	}
	
	// size keys (with duplicates and the largest key) then their values 0 to size - 1
	static uint[] pairs(int size) {
		// Every fifth key (indices 4, 9, …) is uint.MaxValue and the others sit above bit 20. For
		// i = 1, 7919 % 13 = 2, giving 2 << 20. The remainders repeat, so keys come in duplicates.
		uint[] keys = Enumerable.Range(0, size).Select(i => (i % 5 == 4) ? uint.MaxValue : (uint)((i * 7919) % 13) << 20).ToArray();
		// The buffer holds all keys first, then all values, which is the keys-at-0, values-at-size
		// layout the dispatches below take.
		return keys.Concat(Enumerable.Range(0, size).Select(i => (uint)i)).ToArray();
	}
	
	[Fact]
	public void SortsAndScansBuffersOnTheDevice() {
		Buffer numbers = device.createBuffer(Buffer.Flags.Storage, new uint[] { 3, 1, 4, 1 });
		// Scans four words from offset 0 in place as running sums: 3, 3+1, 3+1+4, 3+1+4+1.
		Assert.True(scan.dispatch(compute, numbers, 0, 4));
		Assert.Equal(new uint[] { 3, 4, 8, 9 }, DeviceTests.read(device, numbers, 4));
		RadixSort radix = new RadixSort();
		Assert.True(radix.create(device, RadixSort.Mode.Single, scan, 4));
		Buffer data = device.createBuffer(Buffer.Flags.Storage, new uint[] { 9, 2, 9, 1, 10, 11, 12, 13 });
		// Keys 9 2 9 1 at offset 0 with values 10 11 12 13 at offset 4. After sorting, the two 9s
		// keep their first order (values 10 then 12), so the sort is stable.
		Assert.True(radix.dispatch(compute, data, 0, 4, 4));
		Assert.Equal(new uint[] { 1, 2, 9, 9, 13, 11, 10, 12 }, DeviceTests.read(device, data, 8));
	}
	
	[Fact]
	public void SortsKeepEachValueWithItsKey() {
		// 11 pairs: not a power of two, so the bitonic sort pads past keys equal to the largest key
		uint[] input = pairs(11);
		// LINQ OrderBy is stable, so this is the stable order: sorted keys followed by the
		// original index of each key.
		uint[] expected = Enumerable.Range(0, 11).OrderBy(i => input[i]).Select(i => input[i]).Concat(Enumerable.Range(0, 11).OrderBy(i => input[i]).Select(i => (uint)i)).ToArray();
		RadixSort radix = new RadixSort();
		Assert.True(radix.create(device, RadixSort.Mode.Single, scan, 11));
		Buffer data = device.createBuffer(Buffer.Flags.Storage, input);
		Assert.True(radix.dispatch(compute, data, 0, 11, 11));
		Assert.Equal(expected, DeviceTests.read(device, data, 22));
		BitonicSort bitonic = new BitonicSort();
		Assert.True(bitonic.create(device, BitonicSort.Mode.Single, 11));
		data = device.createBuffer(Buffer.Flags.Storage, input);
		Assert.True(bitonic.dispatch(compute, data, 0, 11, 11));
		uint[] sorted = DeviceTests.read(device, data, 22);
		// The bitonic result is not held to the stable order, so only its keys are compared
		// exactly.
		Assert.Equal(expected.Take(11), sorted.Take(11));
		// Each value is an original index, and the key at that index must equal the key it now
		// sits beside.
		Assert.All(Enumerable.Range(0, 11), i => Assert.Equal(input[sorted[11 + i]], sorted[i]));
		// The values must be a permutation of 0 to 10, so padding adds no pair and loses none.
		Assert.Equal(Enumerable.Range(0, 11).Select(i => (uint)i), sorted.Skip(11).OrderBy(v => v));
	}
	
	[Fact]
	public void RadixSortUsesTheLowBitsAndItsLimits() {
		RadixSort radix = new RadixSort();
		// The failed create here does not keep the later create with a working scan from
		// succeeding.
		Assert.False(radix.create(device, RadixSort.Mode.Single, new PrefixScan(), 4));
		Assert.True(radix.create(device, RadixSort.Mode.Single, scan, 4));
		// on the low 4 bits 0x13 and 0x23 are equal (3) and keep their order; 0x31 (1) comes first
		Buffer data = device.createBuffer(Buffer.Flags.Storage, new uint[] { 0x23, 0x31, 0x13, 0, 1, 2 });
		// The last argument 4 sorts on the low four bits only. The values 0 1 2 at offset 3 move
		// with their keys to 1 0 2.
		Assert.True(radix.dispatch(compute, data, 0, 3, 3, RadixSort.Flags.None, 4));
		Assert.Equal(new uint[] { 0x31, 0x23, 0x13, 1, 0, 2 }, DeviceTests.read(device, data, 6));
		// A bit count of zero is rejected.
		Assert.False(radix.dispatch(compute, data, 0, 3, 3, RadixSort.Flags.None, 0));
		// Values at offset 4 for three pairs would reach word 7 of a six-word buffer.
		Assert.False(radix.dispatch(compute, data, 0, 4, 3));
		// The ten-word buffer fits five pairs, but 5 is more than the size of 4 given to create.
		Assert.False(radix.dispatch(compute, device.createBuffer(Buffer.Flags.Storage, new uint[10]), 0, 5, 5));
	}
	
	[Fact]
	public void ScanSumsOnlyItsRange() {
		Buffer numbers = device.createBuffer(Buffer.Flags.Storage, new uint[] { 5, 1, 2, uint.MaxValue, 7 });
		// Only words 1 to 3 are summed: 1, 1+2 = 3, then 3 + uint.MaxValue wraps modulo 2^32 to 2.
		// Words 0 and 4 stay as they were.
		Assert.True(scan.dispatch(compute, numbers, 1, 3));
		Assert.Equal(new uint[] { 5, 1, 3, 2, 7 }, DeviceTests.read(device, numbers, 5));
		// Three words from offset 3 would run past the five-word buffer.
		Assert.False(scan.dispatch(compute, numbers, 3, 3));
		Assert.False(new PrefixScan().dispatch(compute, numbers, 0, 2));
	}
	
	[Fact]
	public void SortsNeverCreatedAreFalse() {
		RadixSort radix = new RadixSort();
		Assert.False(radix.create(device, RadixSort.Mode.Single, new PrefixScan(), 4));
		// A wrapper that was never created, or whose create failed, converts to false.
		Assert.False((bool)new PrefixScan() || (bool)radix || (bool)new BitonicSort() || (bool)new SpatialGrid() || (bool)new SpatialTree());
		Assert.False((bool)new PrefixScan(System.IntPtr.Zero) || (bool)new RadixSort(System.IntPtr.Zero) || (bool)new SpatialTree(System.IntPtr.Zero));
		// Wrapping the created scan's own pointer gives a wrapper that is true as well.
		Assert.True((bool)scan && (bool)new PrefixScan(scan.getSelfPtr()));
		Assert.True(radix.create(device, RadixSort.Mode.Single, scan, 4));
		SpatialGrid grid = new SpatialGrid();
		Assert.True(grid.create(device, radix));
		Assert.True((bool)radix && (bool)grid);
	}
	
	[Fact]
	public void SortsSortEachRegion() {
		// keys 5 3 4 at 0 with values 0 1 2 at 3; keys 9 7 at 6 with values 1 0 at 8
		uint[] input = { 5, 3, 4, 0, 1, 2, 9, 7, 1, 0 };
		// Region one sorts keys 5 3 4 to 3 4 5, carrying values 0 1 2 to 1 2 0. Region two sorts
		// keys 9 7 to 7 9, carrying values 1 0 to 0 1.
		uint[] expected = { 3, 4, 5, 1, 2, 0, 7, 9, 0, 1 };
		uint[] keys_offsets = { 0, 6 }, data_offsets = { 3, 8 }, sizes = { 3, 2 };
		RadixSort radix = new RadixSort();
		Assert.True(radix.create(device, RadixSort.Flags.Multiple, scan, 3, 256, 2));
		Buffer data = device.createBuffer(Buffer.Flags.Storage, input);
		Assert.True(radix.dispatch(compute, data, 2, keys_offsets, data_offsets, sizes));
		Assert.Equal(expected, DeviceTests.read(device, data, 10));
		// Moving the second region's values to 9 puts its second value at word 10, past the
		// ten-word buffer, and the dispatch fails.
		Assert.False(radix.dispatch(compute, data, 2, keys_offsets, new uint[] { 3, 9 }, sizes));
		BitonicSort bitonic = new BitonicSort();
		Assert.True(bitonic.create(device, BitonicSort.Flags.Multiple, 3, 256, 2));
		data = device.createBuffer(Buffer.Flags.Storage, input);
		Assert.True(bitonic.dispatch(compute, data, 2, keys_offsets, data_offsets, sizes));
		Assert.Equal(expected, DeviceTests.read(device, data, 10));
	}
	
	[Fact]
	public void GridGroupsCellsAndTreeBoundsItsLeaves() {
		RadixSort radix = new RadixSort();
		Assert.True(radix.create(device, RadixSort.Mode.Single, scan, 5));
		Assert.False(new SpatialGrid().create(device, new RadixSort()));
		SpatialGrid grid = new SpatialGrid();
		Assert.True(grid.create(device, radix));
		Buffer cells = device.createBuffer(Buffer.Flags.Storage, new uint[] { 3, 1, 3, 0, 0, 1, 2 });
		// Word 0 stays as it is. The three keys from word 1 (1 3 0) are sorted to 0 1 3, and the
		// three words after them (0 1 2) follow their keys to 2 0 1.
		Assert.True(grid.dispatch(compute, cells, 1, 3, 2));
		Assert.Equal(new uint[] { 3, 0, 1, 3, 2, 0, 1 }, DeviceTests.read(device, cells, 7));
		
		// Five leaves plus the four inner nodes a binary tree over five leaves needs. The inner
		// nodes start at index 5.
		SpatialTree.Node[] nodes = new SpatialTree.Node[9];
		float[] x = { 4, 0, 9, 1, 5 };
		for(int i = 0; i < 5; i++) nodes[i] = new SpatialTree.Node { bound_min = new Vector3f(x[i], i, 0), bound_max = new Vector3f(x[i] + 1, i + 1, 1), is_enabled = 1, data = (uint)i };
		Buffer buffer = device.createBuffer(Buffer.Flags.Storage, nodes);
		SpatialTree tree = new SpatialTree();
		Assert.True(tree.create(device, SpatialTree.Mode.Single, radix, 5));
		Assert.True(tree.dispatch(compute, SpatialTree.Hash.XYZ10, buffer, 0, 5));
		Assert.True(device.getBuffer(buffer, ref nodes));
		// each leaf is reached once from the root at 5, and each inner node bounds its children
		uint[] leaves = new uint[5];
		void visit(uint index, uint parent) {
			Assert.Equal(parent, nodes[index].parent);
			if(index < 5) { leaves[index]++; Assert.Equal(index, nodes[index].data); return; }
			SpatialTree.Node node = nodes[index], left = nodes[node.left], right = nodes[node.right];
			Assert.Equal(System.Math.Min(left.bound_min.x, right.bound_min.x), node.bound_min.x);
			Assert.Equal(System.Math.Max(left.bound_max.y, right.bound_max.y), node.bound_max.y);
			visit(node.left, index);
			visit(node.right, index);
		}
		// The root has no parent, which the tree marks as uint.MaxValue.
		visit(5, uint.MaxValue);
		Assert.Equal(new uint[] { 1, 1, 1, 1, 1 }, leaves);
		// The root spans min x 0 (leaf 1), min y 0 (leaf 0), max x 9+1 (leaf 2) and max y 4+1
		// (leaf 4).
		Assert.Equal(new float[] { 0, 0, 10, 5 }, new[] { nodes[5].bound_min.x, nodes[5].bound_min.y, nodes[5].bound_max.x, nodes[5].bound_max.y });
		// The same dispatch with the leaves starting at node 1 fails.
		Assert.False(tree.dispatch(compute, SpatialTree.Hash.XYZ10, buffer, 1, 5));
	}
	
	[Fact]
	public void IndirectDispatchesReadTheirRegionsFromBuffers() {
		// after 16 bytes, the DispatchParameters of keys 5 3 4 at 0 (values at 3) and keys 9 7 at 6 (values at 8); their count
		Buffer dispatch = device.createBuffer(Buffer.Flags.Storage, new uint[] { 0, 0, 0, 0, 0, 3, 3, 0, 6, 8, 2, 0 });
		Buffer count = device.createBuffer(Buffer.Flags.Storage, new uint[] { 2 });
		uint[] input = { 5, 3, 4, 0, 1, 2, 9, 7, 1, 0 }, expected = { 3, 4, 5, 1, 2, 0, 7, 9, 0, 1 };
		RadixSort radix = new RadixSort();
		Assert.True(radix.create(device, RadixSort.Flags.Multiple, scan, 3, 256, 2));
		Buffer data = device.createBuffer(Buffer.Flags.Storage, input);
		// The region count is read from the count buffer at offset 0, and the records from the
		// dispatch buffer at byte offset 16.
		Assert.True(radix.dispatchIndirect(compute, data, count, dispatch, 0, 16));
		Assert.Equal(expected, DeviceTests.read(device, data, 10));
		// each pass goes through the sort's data buffer: the last left the second region's keys and values there
		Assert.Equal(new uint[] { 7, 9, 5, 0, 1, 0 }, DeviceTests.read(device, radix.getDataBuffer(), 6));
		BitonicSort bitonic = new BitonicSort();
		Assert.True(bitonic.create(device, BitonicSort.Flags.Multiple, 3, 256, 2));
		data = device.createBuffer(Buffer.Flags.Storage, input);
		// Here the bitonic sort takes the region count 2 as an argument instead of reading it from
		// a buffer.
		Assert.True(bitonic.dispatchIndirect(compute, data, 2, dispatch, 16));
		Assert.Equal(expected, DeviceTests.read(device, data, 10));
		SpatialGrid grid = new SpatialGrid();
		Assert.True(grid.create(device, radix));
		Buffer cells = device.createBuffer(Buffer.Flags.Storage, new uint[] { 3, 1, 3, 0, 0, 1, 2 });
		Assert.True(grid.dispatchIndirect(compute, cells, device.createBuffer(Buffer.Flags.Storage, new uint[] { 1, 3, 0, 0 }), 0));
		Assert.Equal(new uint[] { 3, 0, 1, 3, 2, 0, 1 }, DeviceTests.read(device, cells, 7));
		// three leaves along x: the hash buffer keeps their node indices in code order, the counter the inner nodes
		SpatialTree.Node[] nodes = new SpatialTree.Node[5];
		float[] x = { 4, 0, 9 };
		for(int i = 0; i < 3; i++) nodes[i] = new SpatialTree.Node { bound_min = new Vector3f(x[i], 0, 0), bound_max = new Vector3f(x[i] + 1, 1, 1), is_enabled = 1, data = (uint)i };
		SpatialTree tree = new SpatialTree();
		Assert.True(tree.create(device, SpatialTree.Mode.Single, radix, 3));
		Buffer leaves = device.createBuffer(Buffer.Flags.Storage, nodes);
		Assert.True(tree.dispatchIndirect(compute, SpatialTree.Hash.XYZ10, leaves, device.createBuffer(Buffer.Flags.Storage, new uint[] { 0, 3, 0, 0 }), 0));
		// Leaves at x = 4, 0 and 9 in hash order are nodes 1, 0, 2, read from the second half of
		// the six-word hash buffer.
		Assert.Equal(new uint[] { 1, 0, 2 }, DeviceTests.read(device, tree.getHashBuffer(), 6).Skip(3));
		Assert.Equal(new uint[] { 2 }, DeviceTests.read(device, tree.getCounterBuffer(), 1));
	}
}
