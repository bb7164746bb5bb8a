// The calls on the pointer that every class answers: printing, copies and
// clones, and casts of controls and backend objects
using System;
using Ixtevio;
using Xunit;

public class PointerTests {
	
	[Fact]
	public void PrintsCopiesClonesAndCastsObjects() {
		Blob blob = new Blob("data.bin");
		// ToString prints the class name and then the pointer's state.
		Assert.StartsWith("Ixtevio.Blob: Valid: True; Owner: True; Const: False; Count: 1;", blob.ToString());
		
		MeshMaterial material = new MeshMaterial("metal");
		// The copy constructor shares the object: renaming material shows through copy, and
		// equalPtr is true.
		MeshMaterial copy = new MeshMaterial(material);
		// clonePtr makes a separate object that keeps the name it had, "metal".
		MeshMaterial clone = material.clonePtr();
		material.setName("steel");
		Assert.True(copy.equalPtr(material));
		Assert.Equal("steel", copy.getName());
		Assert.False(clone.equalPtr(material));
		Assert.Equal("metal", clone.getName());
		
		ControlRoot root = new ControlRoot();
		ControlPanel panel = new ControlPanel(root, 1);
		new ControlSplit(panel, 0.25f);
		Control child = panel.getChild(0);
		// Constructing one control class from another is a cast, true only when the object is of
		// that class. The split added to the panel is not an area.
		Assert.True(new ControlSplit(child));
		Assert.Equal(0.25f, new ControlSplit(child).getValue());
		Assert.False(new ControlArea(child));
		// The root's child 0 is the panel: it casts to a rect and a panel but not to a dialog.
		Assert.True(new ControlRect(root.getChild(0)));
		Assert.True(new ControlPanel(new ControlRect(root.getChild(0))));
		Assert.False(new ControlDialog(new ControlPanel(new ControlRect(root.getChild(0)))));
		
		Context context = new Context(Platform.VK);
		Assert.True(context.create());
		Target target = new Device(context).createTarget();
		Assert.True(new VKTarget(target));
		// toTarget returns the same object the cast was made from.
		Assert.True(target.equalPtr(new VKTarget(target).toTarget()));
		Assert.False(new D3D12Target(target));
		// A Target that was never created casts to nothing.
		Assert.False(new VKTarget(new Target()));
		
		// a clone through the base is of the object's own class
		FUDevice fusion = new FUDevice(new Device[] { new Device(context), new Device(context) });
		fusion.setMask(0b10);
		// The clone keeps the device count of 2 and the mask 0b10.
		FUDevice fusionClone = new FUDevice(((Device)fusion).clonePtr());
		Assert.Equal((2u, 0b10u), (fusionClone.getNumDevices(), fusionClone.getMask()));
		ShaderCompiler compiler = new ShaderCompiler();
		compiler.setFlags(ShaderCompiler.Flags.MSLIndirect);
		Assert.Equal(ShaderCompiler.Flags.MSLIndirect, new ShaderCompiler(((Shader)compiler).clonePtr()).getFlags());
	}
}
