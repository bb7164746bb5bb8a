// J9 Windows and the main loop: Window, Surface
using System;
using Ixtevio;

namespace Example {
	
	public static class WindowJob {
		
		public static void run() {
			const string job = "J9 Windows and the main loop";
			Window window = new Window();
			// The callbacks below capture these locals and append to them, so they are read only
			// after run returns.
			string sizes = "", keys = "", moves = "";
			uint updates = 0, frames = 0;
			window.setSizeChangedCallback((uint width, uint height, IntPtr data) => { sizes += " " + width + "x" + height; });
			// Each pressed key code is cast to a char and appended to keys.
			window.setKeyboardPressedCallback((uint key, uint code, IntPtr data) => { keys += (char)key; });
			window.setMouseChangedCallback((int x, int y, IntPtr data) => { moves += " (" + x + "," + y + ")"; });
			window.setUpdateCallback((IntPtr data) => { updates++; });
			Program.print(job, "created before create", window.isCreated());
			window.create("Ixtevio Window", Window.Flags.DefaultFlags | Window.Flags.Multisample4);
			window.setGeometry(100, 50, 800, 600);
			// main loop: each frame feeds a key and a mouse move; the callback ends it after three frames
			bool ran = window.run((IntPtr data) => {
				// frames indexes "run", feeding 'r', 'u' and 'n' on frames 0, 1 and 2; the index
				// never reaches 3 because the loop stops first.
				window.setKeyboardKey("run"[(int)frames], true);
				// Mouse positions grow with the frame: (10,20), (20,40), (30,60).
				window.setMouse(10 * ((int)frames + 1), 20 * ((int)frames + 1));
				// Pre-increment makes the third call return 3 < 3, false, which ends the loop.
				return ++frames < 3;
			});
			// The size is changed after the loop, before the sizes string is printed.
			window.setSize(1024, 768);
			Program.print(job, "ran, frames, updates", ran + ", " + frames + ", " + updates);
			Program.print(job, "size callbacks", sizes.Trim());
			Program.print(job, "keys pressed", keys);
			Program.print(job, "mouse moves", moves.Trim());
			Program.print(job, "title", window.getTitle());
			Program.print(job, "position, size", window.getPositionX() + "," + window.getPositionY() + " " + window.getWidth() + "x" + window.getHeight());
			Program.print(job, "flags", window.getFlags() + " (Multisample4 " + window.hasFlag(Window.Flags.Multisample4) + ", Fullscreen " + window.hasFlag(Window.Flags.Fullscreen) + ")");
			Surface surface = window.getSurface();
			Program.print(job, "surface size, multisample", surface.getWidth() + "x" + surface.getHeight() + ", " + surface.getMultisample());
			Program.print(job, "invalid window is true", (bool)new Window(IntPtr.Zero));
		}
	}
}
