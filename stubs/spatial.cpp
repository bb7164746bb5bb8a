// Stand-in for the Ixtevio engine library (IxtevioC): SpatialGrid and SpatialTree (J12).
// No GPU, and plain: both work on the bytes of the device buffer they are given and use the radix sort
// of sort.cpp. A grid's data holds size cell keys at offset and, after them, size element indices; the
// grid sorts the pairs by cell so each cell's elements lie together. A tree's nodes buffer holds size
// leaf nodes at offset (bounds and data written by the caller); the tree hashes each leaf's center into
// a Morton code of the Hash's bits within the leaves' bound, sorts the leaves by it and writes size - 1
// inner nodes after the leaves, the first of them the root, each split at the highest bit in which its
// leaves' codes differ (at the middle where they are equal). Node links are indices in the buffer. The
// tree keeps, for each region of its last dispatch, the leaves' sorted codes and node indices (hash
// buffer), each node's parent (parents buffer) and the inner nodes it wrote (counter buffer). An indirect
// dispatch reads its regions' DispatchParameters (offset, size) from a byte offset of a buffer.
#include "ixtevio.h"
#include "sort.h"

#include <algorithm>

/*
 * SpatialGrid
 */
struct SpatialGrid : DeviceObject {
	RadixSort *sort = nullptr;
	uint32_t groups = 0;
	bool created = false;
};

TS_API SpatialGrid *tsSpatialGrid_new() { return new SpatialGrid(); }
TS_DELETE(SpatialGrid)
TS_API tsBool tsSpatialGrid_isValidPtr(const SpatialGrid *self) { return self != nullptr && self->created; }
TS_POINTER(SpatialGrid, SpatialGrid)
TS_API tsBool tsSpatialGrid_isOwnerPtr(const SpatialGrid *self) { return self != nullptr; }

// a grid and a tree need a created radix sort of the same device
TS_API tsBool tsSpatialGrid_create(SpatialGrid *self, Device *device, RadixSort *sort, uint32_t groups) {
	if(!ts_created_of(device, sort) || groups == 0) return false;
	ts_device_object(device, self);
	self->sort = sort;
	self->groups = groups;
	self->created = true;
	return true;
}

TS_API tsBool tsSpatialGrid_dispatch(SpatialGrid *self, Compute *compute, Buffer *data, uint32_t offset, uint32_t size, uint32_t bits) {
	uint32_t *keys = ts_elements<uint32_t>(data, offset, 2 * (uint64_t)size);
	if(!self->created || !ts_compute(self, compute) || keys == nullptr) return false;
	return ts_radix_sort(keys, keys + size, size, bits, self->sort);
}

// the regions of an indirect dispatch, laid out as SpatialGrid.DispatchParameters and SpatialTree.DispatchParameters
struct SpatialDispatch { uint32_t offset, size, padding_0, padding_1; };

// the region read from the dispatch buffer, sorted on all the bits of its keys, up to max_size of them
TS_API tsBool tsSpatialGrid_dispatchIndirect(SpatialGrid *self, Compute *compute, Buffer *data, Buffer *dispatch, uint32_t offset, uint32_t max_size) {
	std::vector<SpatialDispatch> region;
	return ts_dispatch_parameters(dispatch, offset, 1, region) && tsSpatialGrid_dispatch(self, compute, data, region[0].offset, std::min(region[0].size, max_size), 32);
}

TS_API void tsSpatialGrid_clear(SpatialGrid *self) { *self = SpatialGrid(); }
TS_API tsBool tsSpatialGrid_isCreated(const SpatialGrid *self) { return self->created; }
TS_API uint32_t tsSpatialGrid_getGroupSize(const SpatialGrid *self) { return self->groups; }
TS_API RadixSort *tsSpatialGrid_getRadixSort(SpatialGrid *self) { return self->sort; }

/*
 * SpatialTree
 */
struct SpatialTree : DeviceObject {
	RadixSort *sort = nullptr;
	uint32_t flags = 0, size = 0, groups = 0, regions = 0;
	bool created = false;
	Buffer *hash = nullptr;	// 2 x size u32 a region: the leaves' codes, then their node indices, sorted
	Buffer *parents = nullptr;	// 2 x size - 1 u32 a region: each node's parent
	Buffer *counter = nullptr;	// a u32 a region: the inner nodes written
};

// a node laid out as SpatialTree.Node
struct SpatialNode {
	float bound_min[3];
	float is_enabled;
	float bound_max[3];
	uint32_t data, left, right, parent, spatial;
};

// the Hash values: XYZ10, XYZ9, XYZ8, XY15, XY14, XY12, XY10 (dimensions and bits an axis)
static const uint32_t ts_hash_dimensions[] = { 3, 3, 3, 2, 2, 2, 2 };
static const uint32_t ts_hash_bits[] = { 10, 9, 8, 15, 14, 12, 10 };

TS_API SpatialTree *tsSpatialTree_new() { return new SpatialTree(); }
TS_DELETE(SpatialTree)
TS_API tsBool tsSpatialTree_isValidPtr(const SpatialTree *self) { return self != nullptr && self->created; }
TS_POINTER(SpatialTree, SpatialTree)
TS_API tsBool tsSpatialTree_isOwnerPtr(const SpatialTree *self) { return self != nullptr; }

TS_API tsBool tsSpatialTree_create_cDSTMRSuuuA(SpatialTree *self, Device *device, uint32_t mode, RadixSort *sort, uint32_t size, uint32_t groups, uint32_t regions, Async **async) {
	if(!ts_created_of(device, sort) || size == 0 || size > sort->size || groups == 0 || regions == 0) return false;
	ts_device_object(device, self);
	self->flags = ts_mode_flags(mode);
	self->sort = sort;
	self->size = size;
	self->groups = groups;
	self->regions = regions;
	self->hash = ts_sort_buffer(device, 2 * (uint64_t)size * regions);
	self->parents = ts_sort_buffer(device, (2 * (uint64_t)size - 1) * regions);
	self->counter = ts_sort_buffer(device, regions);
	self->created = true;
	ts_async_task(async);
	return true;
}
TS_API tsBool tsSpatialTree_create_cDSTFRSuuuA(SpatialTree *self, Device *device, uint32_t flags, RadixSort *sort, uint32_t size, uint32_t groups, uint32_t regions, Async **async) {
	if((flags & SortFlagModes) == 0 || !tsSpatialTree_create_cDSTMRSuuuA(self, device, ts_flags_mode(flags), sort, size, groups, regions, async)) return false;
	self->flags = flags;
	return true;
}

// writes the inner node over the sorted leaves [first, last] at next (and its children after it); returns its index
static uint32_t ts_tree_build(SpatialNode *nodes, const uint32_t *codes, const uint32_t *leaves, uint32_t first, uint32_t last, uint32_t &next) {
	if(first == last) return leaves[first];
	uint32_t split = first + (last - first + 1) / 2;
	if(codes[first] != codes[last]) {
		uint32_t bit = 31 - __builtin_clz(codes[first] ^ codes[last]);
		split = first;
		while(((codes[split] >> bit) & 1) == 0) split++;
	}
	uint32_t index = next++;
	uint32_t left = ts_tree_build(nodes, codes, leaves, first, split - 1, next);
	uint32_t right = ts_tree_build(nodes, codes, leaves, split, last, next);
	SpatialNode &node = nodes[index];
	for(int i = 0; i < 3; i++) {
		node.bound_min[i] = std::min(nodes[left].bound_min[i], nodes[right].bound_min[i]);
		node.bound_max[i] = std::max(nodes[left].bound_max[i], nodes[right].bound_max[i]);
	}
	node.is_enabled = std::max(nodes[left].is_enabled, nodes[right].is_enabled);
	node.data = ~0u;
	node.left = left;
	node.right = right;
	node.spatial = codes[first];
	nodes[left].parent = nodes[right].parent = index;
	return index;
}

// builds the tree of a region over size leaves at offset, keeping its hash, parents and counter
static bool ts_tree_dispatch(SpatialTree *self, Compute *compute, uint32_t hash, Buffer *buffer, uint32_t offset, uint32_t size, uint32_t region) {
	SpatialNode *nodes = ts_elements<SpatialNode>(buffer, 0, (uint64_t)offset + 2 * (uint64_t)size - 1);
	if(!self->created || size == 0 || size > self->size || region >= self->regions || hash > 6 || !ts_compute(self, compute) || nodes == nullptr) return false;
	// the leaves' bound and each leaf's center hashed within it
	SpatialNode *leaves = nodes + offset;
	float bound_min[3], bound_max[3];
	for(int i = 0; i < 3; i++) {
		bound_min[i] = leaves[0].bound_min[i];
		bound_max[i] = leaves[0].bound_max[i];
		for(uint32_t j = 1; j < size; j++) {
			bound_min[i] = std::min(bound_min[i], leaves[j].bound_min[i]);
			bound_max[i] = std::max(bound_max[i], leaves[j].bound_max[i]);
		}
	}
	uint32_t dimensions = ts_hash_dimensions[hash], bits = ts_hash_bits[hash], max = (1u << bits) - 1;
	uint32_t *codes = (uint32_t*)self->hash->data.data() + 2 * (size_t)self->size * region, *order = codes + self->size;
	for(uint32_t j = 0; j < size; j++) {
		uint32_t cell[3] = { 0, 0, 0 };
		for(uint32_t i = 0; i < dimensions; i++) {
			float extent = bound_max[i] - bound_min[i];
			float center = (leaves[j].bound_min[i] + leaves[j].bound_max[i]) * 0.5f;
			if(extent > 0.0f) cell[i] = (uint32_t)std::min((float)max, std::max(0.0f, (center - bound_min[i]) / extent * max));
		}
		codes[j] = 0;
		for(uint32_t b = 0; b < bits; b++) {
			for(uint32_t i = 0; i < dimensions; i++) codes[j] |= ((cell[i] >> b) & 1u) << (b * dimensions + i);
		}
		leaves[j].spatial = codes[j];
		leaves[j].left = leaves[j].right = ~0u;
		leaves[j].parent = ~0u;
		order[j] = offset + j;
	}
	if(!ts_radix_sort(codes, order, size, dimensions * bits, self->sort)) return false;
	uint32_t next = offset + size;
	uint32_t root = ts_tree_build(nodes, codes, order, 0, size - 1, next);
	nodes[root].parent = ~0u;
	uint32_t *parents = (uint32_t*)self->parents->data.data() + (2 * (size_t)self->size - 1) * region;
	for(uint32_t i = 0; i < 2 * size - 1; i++) parents[i] = nodes[offset + i].parent;
	((uint32_t*)self->counter->data.data())[region] = next - offset - size;
	return true;
}
TS_API tsBool tsSpatialTree_dispatch_CSTHBuuSTF(SpatialTree *self, Compute *compute, uint32_t hash, Buffer *buffer, uint32_t offset, uint32_t size, uint32_t flags) {
	return ts_tree_dispatch(self, compute, hash, buffer, offset, size, 0);
}
// count trees, each built as the form above builds one, region by region
TS_API tsBool tsSpatialTree_dispatch_CSTHBuupupSTF(SpatialTree *self, Compute *compute, uint32_t hash, Buffer *buffer, uint32_t count, const uint32_t *offsets, const uint32_t *sizes, uint32_t flags) {
	for(uint32_t i = 0; i < count; i++) if(!ts_tree_dispatch(self, compute, hash, buffer, offsets[i], sizes[i], i)) return false;
	return true;
}

// count trees read from the dispatch buffer, each built as the first form builds one, up to max_size leaves
TS_API tsBool tsSpatialTree_dispatchIndirect_CSTHBuBuu(SpatialTree *self, Compute *compute, uint32_t hash, Buffer *buffer, uint32_t count, Buffer *dispatch, uint32_t offset, uint32_t max_size) {
	std::vector<SpatialDispatch> regions;
	if(!ts_dispatch_parameters(dispatch, offset, count, regions)) return false;
	for(uint32_t i = 0; i < count; i++) if(!ts_tree_dispatch(self, compute, hash, buffer, regions[i].offset, std::min(regions[i].size, max_size), i)) return false;
	return true;
}
TS_API tsBool tsSpatialTree_dispatchIndirect_CSTHBBuu(SpatialTree *self, Compute *compute, uint32_t hash, Buffer *buffer, Buffer *dispatch, uint32_t offset, uint32_t max_size) {
	return tsSpatialTree_dispatchIndirect_CSTHBuBuu(self, compute, hash, buffer, 1, dispatch, offset, max_size);
}

TS_API void tsSpatialTree_clear(SpatialTree *self) { *self = SpatialTree(); }
TS_API tsBool tsSpatialTree_isCreated(const SpatialTree *self, uint32_t flags) { return ts_created(self, flags); }
TS_API uint32_t tsSpatialTree_getGroupSize(const SpatialTree *self) { return self->groups; }
TS_API uint32_t tsSpatialTree_getMaxRegions(const SpatialTree *self) { return self->regions; }
// a tree of the most leaves: its leaves and inner nodes, and the inner nodes whose bounds it computes
TS_API uint32_t tsSpatialTree_getMaxNodes(const SpatialTree *self) { return (self->size > 0) ? 2 * self->size - 1 : 0; }
TS_API uint32_t tsSpatialTree_getBoundsNodes(const SpatialTree *self) { return (self->size > 0) ? self->size - 1 : 0; }
TS_API RadixSort *tsSpatialTree_getRadixSort(SpatialTree *self) { return self->sort; }
TS_API Buffer *tsSpatialTree_getHashBuffer(SpatialTree *self) { return self->hash; }
TS_API Buffer *tsSpatialTree_getParentsBuffer(SpatialTree *self) { return self->parents; }
TS_API Buffer *tsSpatialTree_getCounterBuffer(SpatialTree *self) { return self->counter; }
