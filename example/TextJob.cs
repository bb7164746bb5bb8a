// J1 Text: Ixtevio.String
using Ixtevio;

namespace Example {
	
	public static class TextJob {
		
		public static void run() {
			const string job = "J1 Text";
			String name = new String("textures/Stone");
			String suffix = new String(".PNG");
			// name now reads "textures/Stone.PNG".
			name.append(suffix);
			Program.print(job, "appended", name.get());
			// "textures/" is 9 characters, so "_old" goes in just before "Stone", giving
			// "textures/_oldStone.PNG".
			name.insert(9, "_old");
			Program.print(job, "inserted", name.get());
			Program.print(job, "find \"Stone\"", name.find("Stone"));
			Program.print(job, "find \"Marble\"", name.find("Marble"));
			// Starting at 0, the 8 characters are "textures".
			Program.print(job, "substring", name.substring(0, 8));
			Program.print(job, "replaced", name.replace("Stone", "Marble"));
			Program.print(job, "upper, lower", name.upper() + ", " + name.lower());
			Program.print(job, "dirname, basename, extension", name.dirname() + ", " + name.basename() + ", " + name.extension());
			// 255 is written in base 16.
			Program.print(job, "fromu32(255, 16)", String.fromu32(255, 16));
			Program.print(job, "tou32(\"1234\") + 1", String.tou32("1234") + 1);
			Program.print(job, "fromf32(3.14159, 2)", String.fromf32(3.14159f, 2));
			Program.print(job, "tof32(\"2.5\") * 2", String.tof32("2.5") * 2.0f);
			Program.print(job, "empty string", new String().empty());
			// The String wraps a zero pointer, and the cast to bool prints whether it counts as
			// valid.
			Program.print(job, "invalid string is true", (bool)new String(System.IntPtr.Zero));
		}
	}
}
