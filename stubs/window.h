// Stand-in for the Ixtevio engine library (IxtevioC): the Surface that a Window holds (window.cpp) and
// that the backend surfaces are cast from (backend.cpp).
#ifndef IXTEVIO_STUBS_WINDOW_H
#define IXTEVIO_STUBS_WINDOW_H

#include "ixtevio.h"

struct Surface {
	uint32_t platform = 0;	// the Platform of a backend surface, or of the window made for one
	uint32_t width = 0;
	uint32_t height = 0;
	uint32_t multisample = 1;
	uint32_t index = 0;	// the device index of its context or window
	uint32_t color_format = 0, depth_format = 0;	// Format
	uint32_t color_layer = 0, color_layers = 1;
	uint32_t depth_layer = 0, depth_layers = 1;
};

#endif
