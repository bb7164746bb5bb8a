// Stand-in for the Ixtevio engine library (IxtevioC): the value types that the canvas (canvas.cpp), the
// controls (control.cpp) and the dialogs (dialog.cpp) take, laid out as the C# structs; each file keeps them
// in its unnamed namespace.
#ifndef IXTEVIO_STUBS_STYLES_H
#define IXTEVIO_STUBS_STYLES_H

#include "ixtevio.h"

namespace {
	
	struct Vector2f { float x, y; };
	struct Vector3f { float x, y, z; };
	struct Color { float r, g, b, a; };
	struct Rect { float left, right, bottom, top; };
	
	// the styles as the C# structs lay them out
	struct FontStyle {
		uint32_t size;
		uint32_t scale;
		bool mono;
		bool kerning;
		Vector2f spacing;
		Color color;
		Vector3f offset;
		Color shadow;
	};
	struct StrokeStyle {
		float width;
		float offset;
		Color color;
	};
	struct GradientStyle {
		float radius;
		float length;
		Vector2f center;
		Vector2f axis;
		Color color_0;
		Color color_1;
	};
}

#endif
