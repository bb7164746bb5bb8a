// J6 Images: Image, ImageSampler, ImageColor, Size, Region, Origin, Slice
using Ixtevio;

namespace Example {
	
	/// <summary>
	/// Builds, samples, copies, flips, resizes, crops, saves and reloads small images, printing
	/// texels and results, including out-of-range regions and a missing file.
	/// </summary>
	public static class ImageJob {
		
		public static void run() {
			const string job = "J6 Images";
			Image image = new Image();
			Program.print(job, "create2D RGBAu8n 4x4", image.create2D(Format.RGBAu8n, 4, 4));
			ImageSampler sampler = new ImageSampler(image, new Slice());
			for(uint y = 0; y < 4; y++) {
				// Texel (x, y) is (x*80, y*80, 200, 255), which peaks at 240 and fits a byte. So
				// (1, 2) was written as (80, 160, 200, 255) and (3, 0) as (240, 0, 200, 255).
				for(uint x = 0; x < 4; x++) sampler.set2D(x, y, new ImageColor(x * 80, y * 80, 200, 255));
			}
			Program.print(job, "get2D (1, 2), (3, 0)", Program.rgba(sampler.get2D(1, 2)) + " " + Program.rgba(sampler.get2D(3, 0)));
			
			Image hdr = new Image();
			Program.print(job, "create2D RGBAf32 2x1", hdr.create2D(Format.RGBAf32, 2, 1));
			ImageSampler hdr_sampler = new ImageSampler(hdr, new Slice());
			// The float format is given values outside 0..1, which are read back as fr, fg, fb and
			// fa.
			hdr_sampler.set2D(1, 0, new ImageColor(0.25f, 1.5f, -2.0f, 1.0f));
			ImageColor f = hdr_sampler.get2D(1, 0);
			Program.print(job, "float get2D (1, 0)", "(" + f.fr + " " + f.fg + " " + f.fb + " " + f.fa + ")");
			
			Image target = new Image();
			target.create2D(Format.RGBAu8n, 4, 4);
			// Per the label, the region starts at (2, 2) and is 2x2. Target (0, 0) and (1, 1) take
			// source (2, 2) and (3, 3), written as (160, 160, 200, 255) and (240, 240, 200, 255).
			// Target (3, 3) is never written.
			Program.print(job, "copy region (2, 2) 2x2 to (0, 0)", target.copy(image, new Origin(0, 0, 0), new Region(2, 2, 0, 2, 2, 1)));
			ImageSampler target_sampler = new ImageSampler(target, new Slice());
			Program.print(job, "copied (0, 0), (1, 1), untouched (3, 3)", Program.rgba(target_sampler.get2D(0, 0)) + " " + Program.rgba(target_sampler.get2D(1, 1)) + " " + Program.rgba(target_sampler.get2D(3, 3)));
			// At origin (3, 3) a 2x2 region reaches index 4, past the 4x4 target.
			Program.print(job, "copy region out of the image", target.copy(image, new Origin(3, 3, 0), new Region(0, 0, 0, 2, 2, 1)));
			
			// The sampler was made before flipY and still reads image. Before the flip, (1, 0)
			// held green 0 and (1, 3) held green 240.
			image.flipY();
			Program.print(job, "flipY: get2D (1, 0), (1, 3)", Program.rgba(sampler.get2D(1, 0)) + " " + Program.rgba(sampler.get2D(1, 3)));
			Image big = image.getResized(new Size(8, 8, 1), Image.Filter.Point, Image.Filter.Point);
			Program.print(job, "getResized 8x8 point: size, (3, 7)", big.getWidth() + "x" + big.getHeight() + " " + Program.rgba(new ImageSampler(big, new Slice()).get2D(3, 7)));
			Image small = image.getResized(new Size(2, 2, 1), Image.Filter.Linear, Image.Filter.Linear);
			Program.print(job, "getResized 2x2 linear: (0, 0)", Program.rgba(new ImageSampler(small, new Slice()).get2D(0, 0)));
			// This region is taken after the flip.
			Image part = image.getRegion(new Region(1, 2, 0, 3, 2, 1));
			Program.print(job, "getRegion (1, 2) 3x2: size, (0, 0)", part.getWidth() + "x" + part.getHeight() + " " + Program.rgba(new ImageSampler(part, new Slice()).get2D(0, 0)));
			// Starting at 3, a size of 2 ends at 5, past the 4-pixel edge.
			Program.print(job, "getRegion out of the image is valid", (bool)image.getRegion(new Region(3, 3, 0, 2, 2, 1)));
			
			string name = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "ixtevio_image_job.png");
			Program.print(job, "save " + System.IO.Path.GetFileName(name), image.save(name));
			Image loaded = new Image();
			Program.print(job, "load it again", loaded.load(name));
			Program.print(job, "loaded format, size, (1, 3)", loaded.getFormat() + " " + loaded.getWidth() + "x" + loaded.getHeight() + " " + Program.rgba(new ImageSampler(loaded, new Slice()).get2D(1, 3)));
			// The file is deleted before the next load, which makes that load read a missing file.
			System.IO.File.Delete(name);
			Program.print(job, "load a missing file", new Image().load(name));
		}
	}
}
