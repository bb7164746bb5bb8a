// J15 2D canvas: Canvas, CanvasElement, CanvasText, CanvasShape, CanvasStrip, CanvasEllipse, CanvasMesh, CanvasRect, Font
using Ixtevio;

namespace Example {
	
	/// <summary>
	/// Puts one element of each canvas type on a single canvas, changes stacking and order, and
	/// prints counts, the drawn bounds and values read back, then measures text with a loaded Font.
	/// </summary>
	public static class CanvasJob {
		
		public static void run() {
			const string job = "J15 2D canvas";
			Canvas canvas = new Canvas();
			// Font size, color and position are set on the element itself. The title's style is
			// read back later through getFontStyle.
			CanvasText title = new CanvasText(canvas, "Hello");
			title.setFontSize(24);
			title.setFontColor(new Color(1.0f, 1.0f, 0.0f, 1.0f));
			title.setPosition(10.0f, 300.0f);
			CanvasShape shape = new CanvasShape(canvas);
			shape.setPositions(new Vector3f[] { new Vector3f(0.0f, 0.0f, 0.0f), new Vector3f(100.0f, 0.0f, 0.0f), new Vector3f(50.0f, 80.0f, 0.0f) });
			shape.setColor(new Color(1.0f, 0.0f, 0.0f, 1.0f));
			shape.setStrokeStyle(new StrokeStyle { width = 2.0f, color = new Color(0.0f, 0.0f, 0.0f, 1.0f) });
			CanvasStrip strip = new CanvasStrip(canvas, 4.0f);
			strip.createQuadratic(new Vector2f(0.0f, 100.0f), new Vector2f(100.0f, 200.0f), new Vector2f(200.0f, 100.0f));
			CanvasEllipse ellipse = new CanvasEllipse(canvas, 20.0f);
			ellipse.setPosition(300.0f, 50.0f);
			ellipse.setGradientStyle(new GradientStyle { radius = 20.0f, color_0 = new Color(1.0f, 1.0f, 1.0f, 1.0f), color_1 = new Color(0.0f, 0.0f, 1.0f, 1.0f) });
			// The mesh is in Texture mode with a texture name, three vertices given as x, y and a
			// packed uint color, and one triangle over indices 0 1 2.
			CanvasMesh mesh = new CanvasMesh(canvas, CanvasElement.Mode.Texture);
			mesh.setTextureName("stone");
			mesh.addVertex(0.0f, 0.0f, 0xff0000ffu);
			mesh.addVertex(64.0f, 0.0f, 0xff00ff00u);
			mesh.addVertex(0.0f, 64.0f, 0xffff0000u);
			mesh.addIndices(0, 1, 2);
			CanvasRect panel = new CanvasRect(canvas, 4.0f);
			panel.setPosition(-20.0f, -10.0f);
			panel.setSize(200.0f, 150.0f);
			CanvasText footer = new CanvasText(canvas, "World");
			// lowerElement runs before the first count and the setOrder calls run after it, so
			// this line reports the state before any order is set.
			canvas.lowerElement(panel);
			Program.print(job, "draw commands before ordering", canvas.getNumDrawCommands());
			title.setOrder(1);
			footer.setOrder(1);
			string elements = "";
			// Walks the canvas by index and builds "Type(order)" entries joined by commas, so the
			// effect of setOrder on title and footer shows next to the other elements.
			for(uint i = 0; i < canvas.getNumElements(); i++) {
				CanvasElement element = canvas.getElement(i);
				elements += (i > 0 ? ", " : "") + element.getTypeName() + "(" + element.getOrder() + ")";
			}
			Program.print(job, "elements (order)", elements);
			Program.print(job, "draw elements, pipelines, commands", canvas.getNumDrawElements() + ", " + canvas.getNumDrawPipelines() + ", " + canvas.getNumDrawCommands());
			Rect bound = canvas.getRect();
			// The bounds are printed as left..right x bottom..top.
			Program.print(job, "drawn rect", bound.left + ".." + bound.right + " x " + bound.bottom + ".." + bound.top);
			FontStyle titleStyle = title.getFontStyle();
			// The shape's color is read back through the canvas, by the index findElement gives,
			// and not through the shape variable.
			Color shapeColor = canvas.getElement(canvas.findElement(shape)).getColor();
			Program.print(job, "title size, rgb", titleStyle.size + ", " + titleStyle.color.r + " " + titleStyle.color.g + " " + titleStyle.color.b);
			Program.print(job, "shape rgb", shapeColor.r + " " + shapeColor.g + " " + shapeColor.b);
			Program.print(job, "shape stroke width, strip positions", shape.getStrokeStyle().width + ", " + strip.getNumPositions());
			Program.print(job, "mesh vertices, indices, texture", mesh.getNumVertices() + ", " + mesh.getNumIndices() + ", " + mesh.getTextureName());
			// The shape element is wrapped as CanvasText, a different element type, and the bool
			// shows whether that wrap is valid.
			Program.print(job, "shape element as text is valid", (bool)new CanvasText(canvas.getElement(canvas.findElement(shape))));
			Font font = new Font();
			// The load result is printed, and the measurements below use this font either way.
			Program.print(job, "font loaded", font.load("/usr/share/fonts/truetype/dejavu/DejaVuSans.ttf"));
			FontStyle style = new FontStyle { size = 24, scale = 100, kerning = true };
			foreach(string text in new string[] { "Hello", "Hello, World" }) {
				Rect rect = font.getRect(new Vector3f(0.0f, 0.0f, 0.0f), style, text);
				// Width is right minus left and height is top minus bottom. The second string
				// starts with the first, so the two widths can be compared.
				Program.print(job, "\"" + text + "\" measures", (rect.right - rect.left) + " x " + (rect.top - rect.bottom));
			}
			// This path in the temp folder is never created by this code, so the line shows what
			// load returns for a missing file.
			Program.print(job, "missing font file loads", new Font().load(System.IO.Path.Combine(System.IO.Path.GetTempPath(), "missing.ttf")));
		}
	}
}
