// Stand-in for the Ixtevio engine library (IxtevioC): the parallel sort objects that sort.cpp and
// spatial.cpp share. No GPU: a sort works on the bytes of the device buffer it is given.
#ifndef IXTEVIO_STUBS_SORT_H
#define IXTEVIO_STUBS_SORT_H

#include "device.h"

// Flags of PrefixScan, RadixSort and BitonicSort (the same low bits in each)
enum : uint32_t { SortFlagNone = 0, SortFlagSingle = 1 << 0, SortFlagMultiple = 1 << 1, SortFlagModes = SortFlagSingle | SortFlagMultiple };

// a create with Flags creates as with the Mode of a mode flag they hold (Single first) and keeps the flags
inline uint32_t ts_flags_mode(uint32_t flags) { return (flags & SortFlagSingle) ? 0 : 1; }

struct PrefixScan : DeviceObject {
	uint32_t flags = 0, groups = 0, regions = 0;
	bool created = false;
};

struct RadixSort : DeviceObject {
	uint32_t flags = 0, size = 0, groups = 0, regions = 0;
	PrefixScan *scan = nullptr;
	bool created = false;
};

// sorts size keys by their low bits (1 to 32), stably, moving each value with its key
bool ts_radix_sort(uint32_t *keys, uint32_t *values, uint32_t size, uint32_t bits);

#endif
