// J3 XML documents: Ixtevio.Xml through the stand-in
using System.IO;
using Ixtevio;
using Xunit;

public class XmlTests {
	
	[Fact]
	public void BuildsSavesAndLoadsATree() {
		Xml scene = new Xml("scene", "version=\"2\"");
		Xml camera = scene.addChild("camera");
		// addAttribute returns the new attribute's index, and setAttribute writes the float
		// through that index.
		camera.setAttribute(camera.addAttribute("fov"), 60.5f);
		scene.addChild("count").setData(42);
		// The constructor with a parent adds the node as a child of scene. The text's quotes,
		// ampersand and angle brackets must survive the round trip.
		new Xml(scene, "title").setData("Stone & <Marble> \"quoted\"");
		
		Blob blob = new Blob();
		Assert.True(scene.save(blob));
		// seek(0) rewinds the blob so load reads from where save began writing.
		Assert.True(blob.seek(0));
		Xml loaded = new Xml();
		Assert.True(loaded.load(blob));
		Assert.Equal("scene", loaded.getName());
		Assert.Equal(3u, loaded.getNumChildren());
		Assert.Equal(2, loaded.getAttribute("version", 0));
		Assert.Equal(60.5f, loaded.getChild("camera").getAttribute("fov", 0.0f));
		Assert.Equal(42, loaded.getChild("count").getDatai32());
		Assert.Equal("Stone & <Marble> \"quoted\"", loaded.getChild("title").getData());
		// The root holds only children and no text, so its data is empty.
		Assert.Equal("", loaded.getData());
		
		string path = Path.Combine(Path.GetTempPath(), "ixtevio_xml_test.xml");
		Assert.True(scene.save(path, true));
		Xml file = new Xml();
		Assert.True(file.load(path));
		// The loaded tree is in memory, so the file can be deleted before it is read.
		System.IO.File.Delete(path);
		// Children keep insertion order, camera, count, title, so index 1 is count.
		Assert.Equal("count", file.getChild(1u).getName());
	}
	
	[Fact]
	public void TypedReadsConvertTheTextAndFallBackToTheDefault() {
		Xml xml = new Xml();
		Assert.True(xml.create("<root flag=\"true\" mask=\"ff\"><on>1</on><off>false</off><hex>7f</hex><neg>-12</neg><pi>3.5</pi><text>abc</text></root>"));
		// Both "1" and "true" read as true, and "false" reads as false.
		Assert.True(xml.getChild("on").getDataBool());
		Assert.False(xml.getChild("off").getDataBool());
		// "7f" in base 16 is 127.
		Assert.Equal(127, xml.getChild("hex").getDatai32(16));
		Assert.Equal(-12, xml.getData("neg", 5));
		Assert.Equal(3.5f, xml.getData("pi", 0.0f));
		// "abc" is present but not a number, so it reads as 0.
		Assert.Equal(0, xml.getChild("text").getDatai32());
		Assert.True(xml.getAttribute("flag", false));
		// "ff" in base 16 is 255.
		Assert.Equal(255, xml.getAttribute("mask", 0, 16));
		
		// defaults only where the child or attribute is missing
		Assert.Equal(5, xml.getData("missing", 5));
		Assert.Equal(2.5f, xml.getData("missing", 2.5f));
		Assert.True(xml.getData("missing", true));
		Assert.Equal("none", xml.getData("missing", new String("none")));
		Assert.Equal("", xml.getData("missing"));
		Assert.Equal(-1, xml.getAttribute("missing", -1));
		
		Xml node = new Xml("node");
		node.setData(-255, 16);
		Assert.Equal("-ff", node.getData());
		Assert.Equal(-255, node.getDatai32(16));
		// 0.1f with three digits is written as "0.1", with the trailing zeros dropped.
		node.setData(0.1f, 3);
		Assert.Equal("0.1", node.getData());
		node.setData(false);
		Assert.False(node.getDataBool());
	}
	
	[Fact]
	public void MissingChildrenAndAttributesAreNotFound() {
		Xml root = new Xml("root", "a=\"1\" b=\"2\"");
		Xml first = root.addChild("item");
		// By default addChild returns the existing child of that name. With false, a second "item"
		// is added.
		Assert.Equal(first.getSelfPtr(), root.addChild("item").getSelfPtr());
		Xml second = root.addChild("item", false);
		Assert.Equal(2u, root.getNumChildren());
		
		Assert.Equal(uint.MaxValue, root.findChild("other"));
		Assert.False(root.isChild("other"));
		Assert.False(root.getChild("other"));
		// Index 2 is out of range for two children.
		Assert.False(root.getChild(2u));
		
		Assert.True(root.removeChild(first));
		// A child that was already removed cannot be removed again.
		Assert.False(root.removeChild(first));
		Assert.Equal(second.getSelfPtr(), root.getChild("item").getSelfPtr());
		Assert.True(root.removeChild(second));
		Assert.Equal(uint.MaxValue, root.findChild("item"));
		
		Assert.Equal(1u, root.findAttribute("b"));
		// Attributes keep source order, a at 0 and b at 1. Adding "a" again returns its index 0
		// instead of a duplicate. Removing it shifts b down to 0.
		Assert.Equal(0u, root.addAttribute("a"));
		Assert.True(root.removeAttribute("a"));
		Assert.Equal(0u, root.findAttribute("b"));
		Assert.Equal(uint.MaxValue, root.findAttribute("a"));
		Assert.False(root.removeAttribute("a"));
	}
	
	[Fact]
	public void MalformedTextFailsToLoad() {
		Xml xml = new Xml();
		Assert.False(xml.create("<a><b></a>"));
		Assert.False(xml.create(""));
		Assert.False(xml.create(new String("no markup")));
		Assert.False(xml.setAttributes("a=unquoted"));
		Assert.False(xml.load(Path.Combine(Path.GetTempPath(), "ixtevio_missing.xml")));
		
		Blob blob = new Blob();
		blob.puts("<open>");
		blob.seek(0);
		Assert.False(xml.load(blob));
		
		// a failed parse leaves the tree as it was
		Assert.True(xml.create("<kept><child/></kept>"));
		Assert.False(xml.create("<kept>"));
		Assert.Equal("kept", xml.getName());
		Assert.Equal(1u, xml.getNumChildren());
	}
	
	[Fact]
	public void ArraysKeepTheirSizeAndAnAddedChildMoves() {
		Xml node = new Xml("node");
		// Three of the four values are written in base 16, two per line, so 4 is never stored.
		node.setData(new int[] { 1, -2, 255, 4 }, 3, 16, 2);
		Assert.Equal("1 -2\nff", node.getData());
		int[] ints = new int[4];
		// Three values are read and returned as the count. The fourth slot keeps its 0.
		Assert.Equal(3u, node.getData(ints, 4, 16));
		Assert.Equal(new int[] { 1, -2, 255, 0 }, ints);
		float[] floats = new float[2];
		// A capacity of 2 stops before "ff", which base-10 floats could not read.
		Assert.Equal(2u, node.getData(floats, 2));
		Assert.Equal(new float[] { 1.0f, -2.0f }, floats);
		
		uint index = node.addAttribute("tags");
		// Only the first two strings are joined with ", ".
		node.setAttribute(index, new string[] { "red", "green", "blue" }, 2, ", ");
		Assert.Equal("red, green", node.getAttribute("tags"));
		String first = new String();
		// A capacity of 1 reads only "red".
		Assert.Equal(1u, node.getAttribute(index, first, 1, ", "));
		Assert.Equal("red", first.get());
		node.setAttribute(index, new double[] { 0.5, 1.25 }, 2);
		double[] doubles = new double[3];
		Assert.Equal(2u, node.getAttribute(index, doubles, 3));
		Assert.Equal(new double[] { 0.5, 1.25, 0.0 }, doubles);
		// Index 5 names no attribute, so nothing is read.
		Assert.Equal(0u, node.getAttribute(5u, doubles, 3));
		
		// an Xml added as a child leaves its parent; with check, a child of its name is there already
		Xml root = new Xml("root");
		Xml other = new Xml("other");
		Assert.Equal(0u, other.addChild(node));
		Assert.Equal(0u, root.addChild(new Xml("node")));
		Assert.Equal(0u, root.addChild(node));
		// Without the check, node is appended at index 1 and leaves other.
		Assert.Equal(1u, root.addChild(node, false));
		Assert.Equal(0u, other.getNumChildren());
		Assert.Equal(node.getSelfPtr(), root.getChild(1u).getSelfPtr());
	}
	
	[Fact]
	public void ReadsTypedValuesByIndexAndMovesNodes() {
		Xml xml = new Xml();
		// big is 2^64-1, which fits only a ulong. c is above int's range but within uint.
		Assert.True(xml.create("<a><b big=\"18446744073709551615\" mask=\"ffffffff\" neg=\"-12\" pi=\"3.25\"><c>4000000000</c><d>2.5e-3</d></b><e/></a>"));
		Xml b = xml.getChild(0u);
		// Attributes are indexed in source order: big, mask, neg, pi.
		Assert.Equal("mask", b.getAttributeName(1));
		Assert.Equal(ulong.MaxValue, b.getAttributeu64(0));
		Assert.Equal(0xffffffffu, b.getAttributeu32(1, 16));
		Assert.Equal(-12, b.getAttributei32(2));
		Assert.Equal(3.25, b.getAttributef64(3));
		Assert.Equal(4000000000u, b.getChild("c").getDatau32());
		Assert.Equal(4000000000ul, b.getChild("c").getDatau64());
		// Exponent notation is accepted: 2.5e-3 is 0.0025.
		Assert.Equal(0.0025, b.getChild("d").getDataf64());
		Xml d = b.getChild("d");
		Assert.Equal("a/b/d", d.getPathName());
		// setParent moves d under e at index 0, which changes its path and leaves b with only c.
		Assert.Equal(0u, d.setParent(xml.getChild("e")));
		Assert.Equal("a/e/d", d.getPathName());
		Assert.Equal(1u, b.getNumChildren());
	}
}
