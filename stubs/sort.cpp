// Stand-in for the Ixtevio engine library (IxtevioC): PrefixScan, RadixSort and BitonicSort (J12).
// No GPU: each works on the bytes of the device buffer it is given, as u32 elements counted from the
// offsets. A scan is an inclusive prefix sum in place; a radix sort is a stable LSD sort in 8-bit digits
// (histogram, exclusive scan, scatter) on the keys' low bits, each pass through the sort's data buffer; a
// bitonic sort runs the bitonic network over the keys padded to a power of two. Both sorts move each value
// (data_offset) with its key. An indirect dispatch reads its regions' DispatchParameters (keys_offset,
// data_offset, size) from a byte offset of a buffer, and their count from a u32 at a byte offset of another.
#include "ixtevio.h"
#include "sort.h"

#include <algorithm>
#include <utility>

bool ts_radix_sort(uint32_t *keys, uint32_t *values, uint32_t size, uint32_t bits, RadixSort *sort) {
	if(bits == 0 || bits > 32 || !sort->created || size > sort->size) return false;
	uint32_t *dest_keys = (uint32_t*)sort->data->data.data(), *dest_values = dest_keys + sort->size;
	for(uint32_t shift = 0; shift < bits; shift += 8) {
		uint32_t digit_bits = std::min(8u, bits - shift);
		uint32_t mask = (1u << digit_bits) - 1;
		std::vector<uint32_t> offsets(mask + 2, 0);
		for(uint32_t i = 0; i < size; i++) offsets[((keys[i] >> shift) & mask) + 1]++;
		for(uint32_t i = 1; i < offsets.size(); i++) offsets[i] += offsets[i - 1];
		for(uint32_t i = 0; i < size; i++) {
			uint32_t j = offsets[(keys[i] >> shift) & mask]++;
			dest_keys[j] = keys[i];
			dest_values[j] = values[i];
		}
		std::copy(dest_keys, dest_keys + size, keys);
		std::copy(dest_values, dest_values + size, values);
	}
	return true;
}

// the regions of an indirect dispatch, laid out as RadixSort.DispatchParameters and BitonicSort.DispatchParameters
struct SortDispatch { uint32_t keys_offset, data_offset, size, padding; };

/*
 * PrefixScan
 */
TS_API PrefixScan *tsPrefixScan_new() { return new PrefixScan(); }
TS_DELETE(PrefixScan)
TS_API tsBool tsPrefixScan_isValidPtr(const PrefixScan *self) { return self != nullptr && self->created; }
TS_API tsBool tsPrefixScan_isOwnerPtr(const PrefixScan *self) { return self != nullptr; }

// groups and regions must not be zero; the mode, groups and regions are not kept
TS_API tsBool tsPrefixScan_create_cDPSMuuA(PrefixScan *self, Device *device, uint32_t mode, uint32_t groups, uint32_t regions, Async **async) {
	if(device == nullptr || !device->created || groups == 0 || regions == 0) return false;
	ts_device_object(device, self);
	self->created = true;
	ts_async_task(async);
	return true;
}

TS_API tsBool tsPrefixScan_dispatch_CBuuPSF(PrefixScan *self, Compute *compute, Buffer *data, uint32_t offset, uint32_t size, uint32_t flags) {
	uint32_t *elements = ts_elements<uint32_t>(data, offset, size);
	if(!self->created || !ts_compute(self, compute) || elements == nullptr) return false;
	for(uint32_t i = 1; i < size; i++) elements[i] += elements[i - 1];
	return true;
}

/*
 * RadixSort
 */
TS_API RadixSort *tsRadixSort_new() { return new RadixSort(); }
TS_DELETE(RadixSort)
TS_API tsBool tsRadixSort_isValidPtr(const RadixSort *self) { return self != nullptr && self->created; }
TS_POINTER(RadixSort, RadixSort)
TS_API tsBool tsRadixSort_isOwnerPtr(const RadixSort *self) { return self != nullptr; }

// the sort needs a created prefix scan of the same device for its digit offsets
TS_API tsBool tsRadixSort_create_cDRSMPSuuuA(RadixSort *self, Device *device, uint32_t mode, PrefixScan *scan, uint32_t size, uint32_t groups, uint32_t regions, Async **async) {
	if(!ts_created_of(device, scan)) return false;
	if(size == 0 || groups == 0 || regions == 0) return false;
	ts_device_object(device, self);
	self->flags = ts_mode_flags(mode);
	self->scan = scan;
	self->size = size;
	self->groups = groups;
	self->regions = regions;
	self->data = ts_sort_buffer(device, 2 * (uint64_t)size);
	self->created = true;
	ts_async_task(async);
	return true;
}
TS_API tsBool tsRadixSort_create_cDRSFPSuuuA(RadixSort *self, Device *device, uint32_t flags, PrefixScan *scan, uint32_t size, uint32_t groups, uint32_t regions, Async **async) {
	if((flags & SortFlagModes) == 0 || !tsRadixSort_create_cDRSMPSuuuA(self, device, ts_flags_mode(flags), scan, size, groups, regions, async)) return false;
	self->flags = flags;
	return true;
}

TS_API tsBool tsRadixSort_dispatch_CBuuuRSFu(RadixSort *self, Compute *compute, Buffer *data, uint32_t keys_offset, uint32_t data_offset, uint32_t size, uint32_t flags, uint32_t bits) {
	uint32_t *keys = ts_elements<uint32_t>(data, keys_offset, size), *values = ts_elements<uint32_t>(data, data_offset, size);
	if(!ts_compute(self, compute) || keys == nullptr || values == nullptr) return false;
	return ts_radix_sort(keys, values, size, bits, self);
}
// count regions, each sorted as the form above sorts one
TS_API tsBool tsRadixSort_dispatch_CBuupupupRSFu(RadixSort *self, Compute *compute, Buffer *data, uint32_t count, const uint32_t *keys_offsets, const uint32_t *data_offsets, const uint32_t *sizes, uint32_t flags, uint32_t bits) {
	for(uint32_t i = 0; i < count; i++) if(!tsRadixSort_dispatch_CBuuuRSFu(self, compute, data, keys_offsets[i], data_offsets[i], sizes[i], flags, bits)) return false;
	return true;
}

// count regions read from the dispatch buffer, each sorted as the first form sorts one, up to max_size elements
TS_API tsBool tsRadixSort_dispatchIndirect_CBuBuRSFuu(RadixSort *self, Compute *compute, Buffer *data, uint32_t count, Buffer *dispatch, uint32_t offset, uint32_t flags, uint32_t bits, uint32_t max_size) {
	std::vector<SortDispatch> regions;
	if(!ts_dispatch_parameters(dispatch, offset, count, regions)) return false;
	for(const SortDispatch &r : regions) if(!tsRadixSort_dispatch_CBuuuRSFu(self, compute, data, r.keys_offset, r.data_offset, std::min(r.size, max_size), flags, bits)) return false;
	return true;
}
TS_API tsBool tsRadixSort_dispatchIndirect_CBBuRSFuu(RadixSort *self, Compute *compute, Buffer *data, Buffer *dispatch, uint32_t offset, uint32_t flags, uint32_t bits, uint32_t max_size) {
	return tsRadixSort_dispatchIndirect_CBuBuRSFuu(self, compute, data, 1, dispatch, offset, flags, bits, max_size);
}
TS_API tsBool tsRadixSort_dispatchIndirect_CBBBuuRSFuu(RadixSort *self, Compute *compute, Buffer *data, Buffer *count, Buffer *dispatch, uint32_t count_offset, uint32_t dispatch_offset, uint32_t flags, uint32_t bits, uint32_t max_size) {
	std::vector<uint32_t> num;
	return ts_dispatch_parameters(count, count_offset, 1, num) && tsRadixSort_dispatchIndirect_CBuBuRSFuu(self, compute, data, num[0], dispatch, dispatch_offset, flags, bits, max_size);
}

TS_API void tsRadixSort_clear(RadixSort *self) { *self = RadixSort(); }
TS_API tsBool tsRadixSort_isCreated(const RadixSort *self, uint32_t flags) { return ts_created(self, flags); }
TS_API uint32_t tsRadixSort_getGroupSize(const RadixSort *self) { return self->groups; }
TS_API uint32_t tsRadixSort_getMaxElements(const RadixSort *self) { return self->size; }
TS_API uint32_t tsRadixSort_getMaxRegions(const RadixSort *self) { return self->regions; }
// a pass counts the digits of (sort) and moves (update) all of a region's elements at once
TS_API uint32_t tsRadixSort_getSortElements(const RadixSort *self) { return self->size; }
TS_API uint32_t tsRadixSort_getUpdateElements(const RadixSort *self) { return self->size; }
TS_API PrefixScan *tsRadixSort_getPrefixScan(RadixSort *self) { return self->scan; }
TS_API Buffer *tsRadixSort_getDataBuffer(RadixSort *self) { return self->data; }
// the u32 elements of the data buffer
TS_API uint32_t tsRadixSort_getDataSize(const RadixSort *self) { return (self->data != nullptr) ? (uint32_t)(self->data->data.size() / sizeof(uint32_t)) : 0; }

/*
 * BitonicSort
 */
struct BitonicSort : DeviceObject {
	uint32_t flags = 0, size = 0, groups = 0, regions = 0;
	bool created = false;
};

// the elements the network sorts for size keys: size padded to a power of two (0 for none)
static uint32_t ts_bitonic_elements(uint32_t size) {
	uint32_t num = (size > 0) ? 1 : 0;
	while(num < size) num <<= 1;
	return num;
}

TS_API BitonicSort *tsBitonicSort_new() { return new BitonicSort(); }
TS_DELETE(BitonicSort)
TS_API tsBool tsBitonicSort_isValidPtr(const BitonicSort *self) { return self != nullptr && self->created; }
TS_POINTER(BitonicSort, BitonicSort)
TS_API tsBool tsBitonicSort_isOwnerPtr(const BitonicSort *self) { return self != nullptr; }

TS_API tsBool tsBitonicSort_create_cDBSMuuuA(BitonicSort *self, Device *device, uint32_t mode, uint32_t size, uint32_t groups, uint32_t regions, Async **async) {
	if(device == nullptr || !device->created || size == 0 || groups == 0 || regions == 0) return false;
	ts_device_object(device, self);
	self->flags = ts_mode_flags(mode);
	self->size = size;
	self->groups = groups;
	self->regions = regions;
	self->created = true;
	ts_async_task(async);
	return true;
}
TS_API tsBool tsBitonicSort_create_cDBSFuuuA(BitonicSort *self, Device *device, uint32_t flags, uint32_t size, uint32_t groups, uint32_t regions, Async **async) {
	if((flags & SortFlagModes) == 0 || !tsBitonicSort_create_cDBSMuuuA(self, device, ts_flags_mode(flags), size, groups, regions, async)) return false;
	self->flags = flags;
	return true;
}

TS_API tsBool tsBitonicSort_dispatch_CBuuuBSF(BitonicSort *self, Compute *compute, Buffer *data, uint32_t keys_offset, uint32_t data_offset, uint32_t size, uint32_t flags) {
	uint32_t *keys = ts_elements<uint32_t>(data, keys_offset, size), *values = ts_elements<uint32_t>(data, data_offset, size);
	if(!self->created || size > self->size || !ts_compute(self, compute) || keys == nullptr || values == nullptr) return false;
	// (padding, key, value): the padding elements sort after every key
	struct Element { bool padding; uint32_t key, value; };
	uint32_t num = ts_bitonic_elements(size);
	std::vector<Element> elements(num, Element { true, ~0u, 0 });
	for(uint32_t i = 0; i < size; i++) elements[i] = Element { false, keys[i], values[i] };
	auto greater = [](const Element &a, const Element &b) { return (a.key != b.key) ? (a.key > b.key) : (a.padding && !b.padding); };
	for(uint32_t k = 2; k <= num; k <<= 1) {
		for(uint32_t j = k >> 1; j > 0; j >>= 1) {
			for(uint32_t i = 0; i < num; i++) {
				uint32_t l = i ^ j;
				if(l <= i) continue;
				bool ascending = ((i & k) == 0);
				if(ascending ? greater(elements[i], elements[l]) : greater(elements[l], elements[i])) std::swap(elements[i], elements[l]);
			}
		}
	}
	for(uint32_t i = 0; i < size; i++) {
		keys[i] = elements[i].key;
		values[i] = elements[i].value;
	}
	return true;
}
// count regions, each sorted as the form above sorts one
TS_API tsBool tsBitonicSort_dispatch_CBuupupupBSF(BitonicSort *self, Compute *compute, Buffer *data, uint32_t count, const uint32_t *keys_offsets, const uint32_t *data_offsets, const uint32_t *sizes, uint32_t flags) {
	for(uint32_t i = 0; i < count; i++) if(!tsBitonicSort_dispatch_CBuuuBSF(self, compute, data, keys_offsets[i], data_offsets[i], sizes[i], flags)) return false;
	return true;
}

// count regions read from the dispatch buffer, each sorted as the first form sorts one
TS_API tsBool tsBitonicSort_dispatchIndirect_CBuBuBSF(BitonicSort *self, Compute *compute, Buffer *data, uint32_t count, Buffer *dispatch, uint32_t offset, uint32_t flags) {
	std::vector<SortDispatch> regions;
	if(!ts_dispatch_parameters(dispatch, offset, count, regions)) return false;
	for(const SortDispatch &r : regions) if(!tsBitonicSort_dispatch_CBuuuBSF(self, compute, data, r.keys_offset, r.data_offset, r.size, flags)) return false;
	return true;
}
TS_API tsBool tsBitonicSort_dispatchIndirect_CBBuBSF(BitonicSort *self, Compute *compute, Buffer *data, Buffer *dispatch, uint32_t offset, uint32_t flags) {
	return tsBitonicSort_dispatchIndirect_CBuBuBSF(self, compute, data, 1, dispatch, offset, flags);
}
TS_API tsBool tsBitonicSort_dispatchIndirect_CBBBuuBSF(BitonicSort *self, Compute *compute, Buffer *data, Buffer *count, Buffer *dispatch, uint32_t count_offset, uint32_t dispatch_offset, uint32_t flags) {
	std::vector<uint32_t> num;
	return ts_dispatch_parameters(count, count_offset, 1, num) && tsBitonicSort_dispatchIndirect_CBuBuBSF(self, compute, data, num[0], dispatch, dispatch_offset, flags);
}

TS_API void tsBitonicSort_clear(BitonicSort *self) { *self = BitonicSort(); }
TS_API tsBool tsBitonicSort_isCreated(const BitonicSort *self, uint32_t flags) { return ts_created(self, flags); }
TS_API uint32_t tsBitonicSort_getGroupSize(const BitonicSort *self) { return self->groups; }
TS_API uint32_t tsBitonicSort_getMaxRegions(const BitonicSort *self) { return self->regions; }
// the network sorts the largest region padded to a power of two, as (key, value) pairs
TS_API uint32_t tsBitonicSort_getSortElements(const BitonicSort *self) { return ts_bitonic_elements(self->size); }
TS_API uint32_t tsBitonicSort_getDataSize(const BitonicSort *self) { return 2 * tsBitonicSort_getSortElements(self); }
