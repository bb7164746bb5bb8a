// J9 Windows and the main loop: Ixtevio.Window and Surface through the stand-in
using System;
using Ixtevio;
using Xunit;

public class WindowTests {
	
	[Fact]
	public void RunsAWindowAndReadsItBack() {
		Window window = new Window();
		uint updates = 0, frames = 0;
		// The update callback fires once for each iteration of run, so it ends with the same count
		// as frames.
		window.setUpdateCallback((IntPtr data) => { updates++; });
		// Flags are combined bitwise. DefaultFlags includes Resize but not Fullscreen, as the
		// checks below show.
		Assert.True(window.create("Test", Window.Flags.DefaultFlags | Window.Flags.Multisample4));
		window.setGeometry(10, 20, 320, 240);
		// run loops until its callback returns false. The calls see 1<3, 2<3, then 3<3, which is
		// false, so there are three frames. run returns true because the window was created.
		Assert.True(window.run((IntPtr data) => ++frames < 3));
		Assert.Equal((3u, 3u), (frames, updates));
		Assert.Equal("Test", window.getTitle());
		Assert.Equal((10, 20, 320u, 240u), (window.getPositionX(), window.getPositionY(), window.getWidth(), window.getHeight()));
		Assert.True(window.hasFlag(Window.Flags.Resize));
		Assert.False(window.hasFlag(Window.Flags.Fullscreen));
		Surface surface = window.getSurface();
		// The surface follows the window's geometry and takes its sample count from Multisample4.
		Assert.Equal((320u, 240u, 4u), (surface.getWidth(), surface.getHeight(), surface.getMultisample()));
		// a clone has its own copy of the surface: a new size of the clone leaves the window's
		Window clone = window.clonePtr();
		clone.setSize(50, 60);
		Assert.Equal((320u, 240u, 50u, 60u, 4u), (window.getWidth(), window.getHeight(), clone.getWidth(), clone.getHeight(), clone.getMultisample()));
	}
	
	[Fact]
	public void MainLoopStopsWhenTheCallbackReturnsFalse() {
		Window window = new Window();
		uint frames = 0;
		// run on a window that was never created returns false without calling the callback.
		Assert.False(window.run((IntPtr data) => ++frames < 100));
		Assert.Equal(0u, frames);
		window.create("Loop", Window.Flags.None);
		// A callback that returns false at once still gets exactly one frame.
		Assert.True(window.run((IntPtr data) => { frames++; return false; }));
		Assert.Equal(1u, frames);
	}
	
	[Fact]
	public void InvalidObjectsAreFalse() {
		Window window = new Window();
		// An uncreated window already has a valid surface. Only wrappers around zero handles are
		// false.
		Assert.True(window.getSurface());
		Assert.False(new Window(IntPtr.Zero));
		Assert.False(new Surface(IntPtr.Zero));
	}
	
	[Fact]
	public void CallbacksGetTheValues() {
		Window window = new Window();
		string sizes = "", keys = "", moves = "";
		// The size callback fires only when the size changes. The second setGeometry moves the
		// window without resizing it, so it adds nothing.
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
		// A repeated position is not reported. Negative coordinates pass through unchanged.
		window.setMouse(3, 4);
		window.setMouse(-1, 7);
		Assert.Equal("3,4 -1,7 ", moves);
	}

	[Fact]
	public void FedInputKeepsItsStateAndCallsItsCallbacks() {
		Window window = new Window();
		string events = "";
		window.setMousePressedCallback((Window.Button button, IntPtr data) => { events += "press " + button + "; "; });
		window.setMouseReleasedCallback((Window.Button button, IntPtr data) => { events += "release " + button + "; "; });
		window.setMouseRotatedCallback((Window.Axis axis, float delta, IntPtr data) => { events += "rotate " + axis + " " + delta + "; "; });
		window.setKeyboardReleasedCallback((uint key, IntPtr data) => { events += "up " + (char)key + "; "; });
		window.setTouchChangedCallback((IntPtr data) => { events += "touches " + window.getNumTouches() + "; "; });
		window.setFocusChangedCallback((bool focused, IntPtr data) => { events += "focus " + focused + "; "; });
		window.setPresentCallback((IntPtr data) => { events += "present; "; });
		// Setting a mask fires a press for each newly set button, Left then Right. Clearing Left
		// fires its release.
		window.setMouseButtons(Window.Button.Left | Window.Button.Right);
		window.setMouseButton(Window.Button.Left, false);
		// The true argument reads the button and resets it without a release callback, so the next
		// read is false.
		Assert.True(window.getMouseButton(Window.Button.Right, true));
		Assert.False(window.getMouseButton(Window.Button.Right));
		// The axis is set to an absolute value, and the rotate callback gets the difference:
		// 2-0=2, then 5-2=3. clearMouseAxis returns the 5 it held.
		window.setMouseAxis(Window.Axis.Y, 2.0f);
		window.setMouseAxis(Window.Axis.Y, 5.0f);
		Assert.Equal(5.0f, window.clearMouseAxis(Window.Axis.Y));
		// No pressed callback is set here, so only "up q" is recorded.
		window.setKeyboardKey('q', true);
		window.setKeyboardKey('q', false);
		window.addTouch(10, 10);
		// Each added touch fires the callback with the count at that moment, 1 and then 2.
		window.addTouch(100, 50);
		// (90, 40) is nearer the touch at (100, 50), which has index 1.
		Assert.Equal(1u, window.findTouch(90, 40));
		window.setFocused(true);
		// Focus that is already set does not fire again.
		window.setFocused(true);
		// present fails before create and skips the present callback.
		Assert.False(window.present());
		Assert.True(window.create("Input", Window.Flags.None));
		Assert.True(window.present());
		Assert.Equal("press Left; press Right; release Left; rotate Y 2; rotate Y 3; up q; touches 1; touches 2; focus True; present; ", events);
		
		// the mouse is inside the window's size; the loop runs until stopped; grab reads back the cleared color
		window.setSize(4, 2);
		window.setMouse(3, 1);
		Assert.True(window.isMouseInside());
		// With width 4 the valid x range is 0 to 3, so x=4 is outside.
		window.setMouse(4, 1);
		Assert.False(window.isMouseInside());
		uint frames = 0;
		// stop() in frame 2 makes isRunning false, and the callback returns that to end the loop.
		// run still reports true.
		Assert.True(window.run((IntPtr data) => { if(++frames == 2) window.stop(); return window.isRunning(); }));
		Assert.Equal((2u, false), (frames, window.isRunning()));
		Assert.True(window.clear(new Color(1.0f, 0.0f, 0.5f, 1.0f)));
		Image image = new Image();
		Assert.True(window.grab(image));
		ImageColor pixel = new ImageSampler(image, new Slice()).get2D(3, 1);
		// Green 0.5 scales to 127.5, which rounds to 128 in the grabbed bottom-right pixel (3, 1)
		// of the 4x2 image.
		Assert.Equal((4u, 2u, 255u, 0u, 128u), (image.getWidth(), image.getHeight(), pixel.r, pixel.g, pixel.b));
	}
}
