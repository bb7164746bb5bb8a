// J9 Windows and the main loop: Ixtevio.Window and Surface through the stand-in
using System;
using Ixtevio;
using Xunit;

public class WindowTests {
	
	[Fact]
	public void RunsAWindowAndReadsItBack() {
		Window window = new Window();
		uint updates = 0, frames = 0;
		window.setUpdateCallback((IntPtr data) => { updates++; });
		Assert.True(window.create("Test", Window.Flags.DefaultFlags | Window.Flags.Multisample4));
		window.setGeometry(10, 20, 320, 240);
		Assert.True(window.run((IntPtr data) => ++frames < 3));
		Assert.Equal((3u, 3u), (frames, updates));
		Assert.Equal("Test", window.getTitle());
		Assert.Equal((10, 20, 320u, 240u), (window.getPositionX(), window.getPositionY(), window.getWidth(), window.getHeight()));
		Assert.True(window.hasFlag(Window.Flags.Resize));
		Assert.False(window.hasFlag(Window.Flags.Fullscreen));
		Surface surface = window.getSurface();
		Assert.Equal((320u, 240u, 4u), (surface.getWidth(), surface.getHeight(), surface.getMultisample()));
	}
	
	[Fact]
	public void MainLoopStopsWhenTheCallbackReturnsFalse() {
		Window window = new Window();
		uint frames = 0;
		Assert.False(window.run((IntPtr data) => ++frames < 100));
		Assert.Equal(0u, frames);
		window.create("Loop", Window.Flags.None);
		Assert.True(window.run((IntPtr data) => { frames++; return false; }));
		Assert.Equal(1u, frames);
	}
	
	[Fact]
	public void InvalidObjectsAreFalse() {
		Window window = new Window();
		Assert.True(window.getSurface());
		Assert.False(new Window(IntPtr.Zero));
		Assert.False(new Surface(IntPtr.Zero));
	}
	
	[Fact]
	public void CallbacksGetTheValues() {
		Window window = new Window();
		string sizes = "", keys = "", moves = "";
		window.setSizeChangedCallback((uint width, uint height, IntPtr data) => { sizes += width + "x" + height + " "; });
		window.setKeyboardPressedCallback((uint key, uint code, IntPtr data) => { keys += (char)key; });
		window.setMouseChangedCallback((int x, int y, IntPtr data) => { moves += x + "," + y + " "; });
		window.setGeometry(0, 0, 640, 480);
		window.setGeometry(5, 5, 640, 480);
		window.setSize(800, 600);
		Assert.Equal("640x480 800x600 ", sizes);
		window.setKeyboardKey('a', true);
		window.setKeyboardKey('a', true);
		window.setKeyboardKey('a', false);
		window.setKeyboardKey('b', true);
		window.setKeyboardKey((uint)Window.Key.Esc, true);
		Assert.Equal("ab\u0081", keys);
		window.setMouse(3, 4);
		window.setMouse(3, 4);
		window.setMouse(-1, 7);
		Assert.Equal("3,4 -1,7 ", moves);
	}
}
