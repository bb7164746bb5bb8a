// Stand-in for the Ixtevio engine library (IxtevioC): the Surface that a Window holds (window.cpp) and
// that the backend surfaces are cast from (backend.cpp).
#ifndef IXTEVIO_STUBS_WINDOW_H
#define IXTEVIO_STUBS_WINDOW_H

#include "ixtevio.h"

struct Surface {
	uint32_t platform = 0;	// the Platform of a backend surface; a window's surface has none
	uint32_t width = 0;
	uint32_t height = 0;
	uint32_t multisample = 1;
	uint32_t color_format = 0, depth_format = 0;	// the Formats of its color and depth (a backend surface names them in its API)
};

#endif
