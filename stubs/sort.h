// Stand-in for the Ixtevio engine library (IxtevioC): the parallel sort objects and helpers that sort.cpp and
// spatial.cpp share. No GPU: a sort works on the bytes of the device buffer it is given.
#ifndef IXTEVIO_STUBS_SORT_H
#define IXTEVIO_STUBS_SORT_H

#include "device.h"

#include <vector>

// Flags of PrefixScan, RadixSort and BitonicSort (the same low bits in each)
enum : uint32_t { SortFlagNone = 0, SortFlagSingle = 1 << 0, SortFlagMultiple = 1 << 1, SortFlagModes = SortFlagSingle | SortFlagMultiple };

// a create with Flags creates as with the Mode of a mode flag they hold (Single first) and keeps the flags
inline uint32_t ts_flags_mode(uint32_t flags) { return (flags & SortFlagSingle) ? 0 : 1; }

// a Mode (Single, Multiple) is created as its flag
inline uint32_t ts_mode_flags(uint32_t mode) { return (mode == 0) ? SortFlagSingle : SortFlagMultiple; }

// a sort (or tree) created with every one of the flags
template <class Type> inline bool ts_created(const Type *self, uint32_t flags) { return self->created && (self->flags & flags) == flags; }

// a created device and a created object of it (a radix sort's scan, a spatial grid's or tree's sort)
template <class Type> inline bool ts_created_of(const Device *device, const Type *object) {
	return device != nullptr && device->created && object != nullptr && object->created && object->device == device;
}

// a dispatch runs on a compute of the object's device
inline bool ts_compute(const DeviceObject *self, const Compute *compute) {
	return compute != nullptr && compute->device == self->device;
}

// size u32 (or Node) elements at offset lie inside the buffer
template <class Type> inline Type *ts_elements(Buffer *buffer, uint32_t offset, uint64_t size) {
	if(buffer == nullptr || !buffer->created || (offset + size) * sizeof(Type) > buffer->data.size()) return nullptr;
	return (Type*)buffer->data.data() + offset;
}

struct PrefixScan : DeviceObject {
	bool created = false;
};

struct RadixSort : DeviceObject {
	uint32_t flags = 0, size = 0, groups = 0, regions = 0;
	PrefixScan *scan = nullptr;
	bool created = false;
	Buffer *data = nullptr;	// 2 x size u32: the keys and (from size on) the values each pass writes
};

// sorts size keys by their low bits (1 to 32), stably, moving each value with its key; each pass writes
// the keys and values into the sort's data buffer and they are copied back from there; false for other
// bits, an uncreated sort or more keys than its size
bool ts_radix_sort(uint32_t *keys, uint32_t *values, uint32_t size, uint32_t bits, RadixSort *sort);

// a buffer of the device that a sort keeps for its own use: size u32 elements, cleared
inline Buffer *ts_sort_buffer(Device *device, uint64_t size) {
	Buffer *buffer = ts_device_object(device, new Buffer());
	buffer->data.assign(size * sizeof(uint32_t), 0);
	buffer->created = true;
	return buffer;
}

// count DispatchParameters (or one u32 count) that a buffer holds from a byte offset
template <class Type> inline bool ts_dispatch_parameters(const Buffer *buffer, uint32_t offset, uint32_t count, std::vector<Type> &parameters) {
	if(buffer == nullptr || !buffer->created || (uint64_t)offset + sizeof(Type) * (uint64_t)count > buffer->data.size()) return false;
	parameters.resize(count);
	if(count > 0) memcpy(parameters.data(), buffer->data.data() + offset, sizeof(Type) * count);
	return true;
}

#endif
