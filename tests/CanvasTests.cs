// J15 2D canvas: Canvas, its elements and Font through the stand-in
using System;
using Ixtevio;
using Xunit;

public class CanvasTests {
	
	/// <summary>
	/// The path is absolute, so tests that load this font pass only where that file is installed.
	/// </summary>
	const string FontFile = "/usr/share/fonts/truetype/dejavu/DejaVuSans.ttf";
	
	[Fact]
	public void BuildsACanvasAndReportsWhatItWouldDraw() {
		Canvas canvas = new Canvas();
		CanvasText text = new CanvasText(canvas, "Hello");
		text.setPosition(10.0f, 300.0f);
		CanvasShape shape = new CanvasShape(canvas);
		shape.setPositions(new Vector3f[] { new Vector3f(0.0f, 0.0f, 0.0f), new Vector3f(100.0f, 0.0f, 0.0f), new Vector3f(50.0f, 80.0f, 0.0f) });
		shape.setColor(new Color(1.0f, 0.0f, 0.0f, 1.0f));
		CanvasStrip strip = new CanvasStrip(canvas, 4.0f);
		strip.createQuadratic(new Vector2f(0.0f, 100.0f), new Vector2f(100.0f, 200.0f), new Vector2f(200.0f, 100.0f));
		CanvasEllipse ellipse = new CanvasEllipse(canvas, 20.0f);
		ellipse.setPosition(300.0f, 50.0f);
		CanvasMesh mesh = new CanvasMesh(canvas, CanvasElement.Mode.Texture);
		mesh.addVertex(0.0f, 0.0f);
		mesh.addVertex(64.0f, 0.0f);
		mesh.addVertex(0.0f, 64.0f);
		mesh.addIndices(0, 1, 2);
		// Only the x of each vertex position is compared: 0, 64 and 0, in the order they were
		// added.
		Assert.Equal(new float[] { 0.0f, 64.0f, 0.0f }, Array.ConvertAll(mesh.getVertices(), vertex => vertex.position.x));
		Assert.Equal(new uint[] { 0, 1, 2 }, mesh.getIndices());
		CanvasRect rect = new CanvasRect(canvas, 4.0f);
		rect.setPosition(-20.0f, -10.0f);
		rect.setSize(200.0f, 150.0f);
		
		// Six elements were made: text, shape, strip, ellipse, mesh and rect, in that order, so
		// index 1 is the shape.
		Assert.Equal(6u, canvas.getNumElements());
		Assert.Equal(CanvasElement.Type.Shape, canvas.getElement(1).getType());
		// The shape's color was set to red, so its green is 0.
		Assert.Equal(0.0f, canvas.getElement(1).getColor().g);
		Assert.Equal(6u, canvas.getNumDrawElements());
		// Each of the six elements counts as one draw element and one pipeline.
		Assert.Equal(6u, canvas.getNumDrawPipelines());
		Rect bound = canvas.getRect();
		// -20 and -10 are the rect's position, 320 is the ellipse's center x of 300 plus its
		// radius of 20, and 300 is the text's y.
		Assert.Equal(new float[] { -20.0f, 320.0f, -10.0f, 300.0f }, new float[] { bound.left, bound.right, bound.bottom, bound.top });
		
		Font font = new Font();
		Assert.True(font.load(FontFile));
		Rect measure = font.getRect(new Vector3f(5.0f, 0.0f, 0.0f), new FontStyle { size = 24 }, "Hello");
		// The measured rect starts at the origin's x of 5. Its width for five glyphs at size 24
		// only has to fall within a loose range.
		Assert.Equal(5.0f, measure.left);
		Assert.InRange(measure.right - measure.left, 40.0f, 90.0f);
		
		// created for a target: the formats of its color and depth textures, the multisample of its surface
		Device device = BackendTests.device();
		Target target = device.createTarget();
		// The formats come from the color and depth textures the target holds when canvas.create
		// is called.
		target.setColorTexture(device.createTexture2D(Format.RGBAu8n, 4, 4, Texture.Flags.Target), Target.Operation.OpClearStore, new Slice());
		target.setDepthTexture(device.createTexture2D(Format.Rf32, 4, 4, Texture.Flags.Target), Target.Operation.OpClearStore, new Slice());
		Assert.True(canvas.create(device, target));
		Assert.Equal((Format.RGBAu8n, Format.Rf32), (canvas.getColorFormat(), canvas.getDepthFormat()));
		Surface surface = new Surface();
		// With a target made over a surface, the canvas takes the surface's multisample of 4.
		surface.setMultisample(4);
		Assert.True(canvas.create(device, device.createTarget(surface)));
		Assert.Equal(4u, canvas.getMultisample());
	}
	
	[Fact]
	public void OrdersElements() {
		Canvas canvas = new Canvas();
		CanvasText first = new CanvasText(canvas, "first");
		CanvasShape shape = new CanvasShape(canvas);
		CanvasText second = new CanvasText(canvas, "second");
		// The kinds alternate as text, shape, text, so each element needs its own command, giving
		// 3.
		Assert.Equal(3u, canvas.getNumDrawCommands());
		
		// equal kinds drawn one after the other share a command
		second.setOrder(-1);
		first.setOrder(-1);
		// With both texts at order -1 they draw next to each other and share one command.
		// findElement still returns the order of adding, 0, 1, 2.
		Assert.Equal(2u, canvas.getNumDrawCommands());
		Assert.Equal(new uint[] { 0, 1, 2 }, new uint[] { canvas.findElement(first), canvas.findElement(shape), canvas.findElement(second) });
		
		// raised to the end, lowered to the front
		Assert.True(canvas.raiseElement(first));
		Assert.True(canvas.lowerElement(shape));
		// Raising first moves it to the end and lowering shape moves it to the front, which leaves
		// shape, second, first.
		Assert.Equal(new uint[] { 2, 0, 1 }, new uint[] { canvas.findElement(first), canvas.findElement(shape), canvas.findElement(second) });
		
		// an element not on the canvas is not found and not moved
		Assert.True(canvas.removeElement(second));
		// A removed element gives uint.MaxValue, and raising it fails without changing the count
		// of 2.
		Assert.Equal(uint.MaxValue, canvas.findElement(second));
		Assert.False(canvas.raiseElement(second));
		Assert.Equal(2u, canvas.getNumElements());
	}
	
	[Fact]
	public void CastsAnElementOnlyToItsOwnType() {
		Canvas canvas = new Canvas();
		new CanvasShape(canvas);
		new CanvasText(canvas, "text");
		// Element 0 is the shape, so a text cast over it is false; element 1 is the text.
		Assert.False(new CanvasText(canvas.getElement(0)));
		Assert.True(new CanvasText(canvas.getElement(1)));
		Assert.Equal("Text", canvas.getElement(1).getTypeName());
	}
	
	[Fact]
	public void FlattensAQuadraticStripWithinTheThreshold() {
		CanvasStrip line = new CanvasStrip(new Canvas(), 1.0f);
		line.createQuadratic(new Vector2f(0.0f, 0.0f), new Vector2f(50.0f, 0.0f), new Vector2f(100.0f, 0.0f));
		// With the control point on the line the curve is flat, so only its two end points remain.
		Assert.Equal(2u, line.getNumPositions());
		CanvasStrip curve = new CanvasStrip(new Canvas(), 1.0f);
		curve.createQuadratic(new Vector2f(0.0f, 0.0f), new Vector2f(50.0f, 100.0f), new Vector2f(100.0f, 0.0f), 1.0f);
		// A threshold of 1 gives the finer strip; a threshold of 10 must still bend, but with
		// fewer points.
		uint fine = curve.getNumPositions();
		Assert.Equal(100.0f, curve.getPosition(fine - 1).x);
		curve.createQuadratic(new Vector2f(0.0f, 0.0f), new Vector2f(50.0f, 100.0f), new Vector2f(100.0f, 0.0f), 10.0f);
		Assert.True(curve.getNumPositions() < fine && curve.getNumPositions() > 2);
	}
	
	[Fact]
	public void FlattensAQuadraticStripInSpaceWithItsDepth() {
		CanvasStrip curve = new CanvasStrip(new Canvas(), 1.0f);
		curve.createQuadratic(new Vector3f(0.0f, 0.0f, 0.0f), new Vector3f(50.0f, 100.0f, 10.0f), new Vector3f(100.0f, 0.0f, 0.0f), 1.0f);
		uint last = curve.getNumPositions() - 1;
		// An even last index means an odd count with a middle point. At t = 0.5 the quadratic
		// gives x = 0.25*0 + 0.5*50 + 0.25*100 = 50 and z = 0.5*10 = 5.
		Assert.Equal(0u, last % 2);
		Assert.Equal((0.0f, 50.0f, 5.0f), (curve.getPosition(0).z, curve.getPosition(last / 2).x, curve.getPosition(last / 2).z));
	}
	
	[Fact]
	public void InvalidObjectsAreFalse() {
		Canvas canvas = new Canvas();
		new CanvasRect(canvas, 2.0f);
		Assert.True(canvas);
		Assert.True(canvas.getElement(0));
		// An index past the end gives an element that is false, with no exception thrown.
		Assert.False(canvas.getElement(99));
		Assert.False(new CanvasText(canvas.getElement(0)));
		// Wrappers over IntPtr.Zero convert to false for every type, while a new Font is true even
		// before anything is loaded.
		Assert.False(new Canvas(IntPtr.Zero));
		Assert.False(new CanvasElement(IntPtr.Zero));
		Assert.False(new CanvasEllipse(IntPtr.Zero));
		Assert.False(new CanvasMesh(IntPtr.Zero));
		Assert.False(new CanvasRect(IntPtr.Zero));
		Assert.False(new CanvasShape(IntPtr.Zero));
		Assert.False(new CanvasStrip(IntPtr.Zero));
		Assert.True(new Font());
		Assert.False(new Font(IntPtr.Zero));
	}
	
	[Fact]
	public void MeasuresTextByItsLengthAndLines() {
		Font font = new Font();
		Assert.True(font.load(FontFile));
		FontStyle style = new FontStyle { size = 16, scale = 100 };
		Vector3f origin = new Vector3f(0.0f, 0.0f, 0.0f);
		float width = 0.0f;
		foreach(string text in new string[] { "W", "WW", "WWW" }) {
			Rect rect = font.getRect(origin, style, text);
			// Each added W has to widen the text.
			Assert.True(rect.right > width);
			width = rect.right;
		}
		float line = font.getRect(origin, style, "WW").top;
		Rect lines = font.getRect(origin, style, "WW\nWW");
		// A second line doubles the top, to 3 decimals, while the width stays that of the one
		// line.
		Assert.Equal(2.0f * line, lines.top, 3);
		Assert.Equal(font.getRect(origin, style, "WW").right, lines.right);
		style.scale = 200;
		// Scale 200 doubles the width of WWW, within 3 units.
		Assert.InRange(font.getRect(origin, style, "WWW").right, 2.0f * width - 3.0f, 2.0f * width + 3.0f);
	}
	
	[Fact]
	public void MissingFontFileDoesNotLoad() {
		Font font = new Font();
		Assert.False(font.load(System.IO.Path.Combine(System.IO.Path.GetTempPath(), "no-such-font.ttf")));
		Assert.False(font.isLoaded());
		Rect rect = font.getRect(new Vector3f(3.0f, 4.0f, 0.0f), new FontStyle { size = 16 }, "text");
		// An unloaded font measures any text as zero wide.
		Assert.Equal(rect.left, rect.right);
	}

	[Fact]
	public void ElementChangesReachWhatTheCanvasWouldDraw() {
		// a text is measured with the canvas's font of its name: its glyph advances
		Canvas canvas = new Canvas();
		File file = new File();
		Assert.True(file.open(FontFile, "rb"));
		Assert.True(canvas.addFont("sans", file));
		CanvasText text = new CanvasText(canvas, "Hi");
		text.setFontSize(20);
		// Without a font name the text has no width, so the canvas's right edge is 0.
		Assert.Equal(0.0f, canvas.getRect().right);
		text.setFontName("sans");
		float narrow = canvas.getRect().right;
		text.setText("Hello, World");
		float advances = 0.0f;
		foreach(char c in "Hello, World") advances += canvas.getFont("sans").getAdvance(text.getFontStyle(), c);
		// The text's right edge equals the sum of the advances of each character from the canvas
		// font named sans, to 3 decimals.
		Assert.Equal(advances, canvas.getRect().right, 3);
		// Twelve characters have to be more than twice as wide as the two of Hi.
		Assert.True(narrow > 0.0f && advances > 2.0f * narrow);
		
		// a cubic strip through its end points, as wide as its width; an ellipse's second center and radius;
		// an SVG path's lines and curve, scaled
		CanvasStrip strip = new CanvasStrip(canvas);
		strip.createCubic(new Vector2f(0.0f, -100.0f), new Vector2f(0.0f, -200.0f), new Vector2f(100.0f, -200.0f), new Vector2f(100.0f, -100.0f));
		strip.setWidth(10.0f);
		uint last = strip.getNumPositions() - 1;
		Assert.True(last > 2);
		// The strip ends exactly at its last control point, (100, -100).
		Assert.Equal((100.0f, -100.0f), (strip.getPosition(last).x, strip.getPosition(last).y));
		CanvasEllipse ellipse = new CanvasEllipse(canvas, 5.0f);
		ellipse.setPosition1(300.0f, 0.0f);
		ellipse.setRadius(20.0f);
		CanvasShape shape = new CanvasShape(canvas);
		Assert.True(shape.createSVG("M -50 0 h 10 q 0 10 -10 10 z", 2.0f));
		// The path is scaled by 2. h 10 from (-50, 0) reaches (-40, 0), which becomes (-80, 0);
		// the quadratic ends at (-50, 10), which becomes (-100, 20).
		Assert.Equal((-80.0f, 0.0f, -100.0f, 20.0f), (shape.getPosition(1).x, shape.getPosition(1).y, shape.getPosition(shape.getNumPositions() - 1).x, shape.getPosition(shape.getNumPositions() - 1).y));
		// relative moves and lines go from the current point
		CanvasShape relative = new CanvasShape(new Canvas());
		Assert.True(relative.createSVG("m 10 20 l 5 0 l 0 5 z"));
		Assert.Equal((10.0f, 20.0f, 15.0f, 20.0f, 15.0f, 25.0f), (relative.getPosition(0).x, relative.getPosition(0).y, relative.getPosition(1).x, relative.getPosition(1).y, relative.getPosition(2).x, relative.getPosition(2).y));
		Rect rect = canvas.getRect();
		// Left -100 is the path's start scaled by 2; right 320 is the ellipse's second center x of
		// 300 plus its radius of 20.
		Assert.Equal((-100.0f, 320.0f), (rect.left, rect.right));
		// The cubic is lowest at t = 0.5: y = 0.125*-100 + 0.375*-200 + 0.375*-200 + 0.125*-100 =
		// -175. Half the width of 10 takes it to -180, and flattening may stop a little short of
		// that.
		Assert.InRange(rect.bottom, -180.01f, -179.0f);
		
		// a disabled canvas draws nothing
		Assert.Equal(4u, canvas.getNumDrawElements());
		canvas.setEnabled(false);
		// The elements stay on the disabled canvas, but none of them are drawn.
		Assert.Equal(0u, canvas.getNumDrawElements());
	}
}
