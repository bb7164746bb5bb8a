// J3 XML documents: Xml
using System.IO;
using Ixtevio;
using File = Ixtevio.File;

namespace Example {
	
	public static class XmlJob {
		
		public static void run() {
			const string job = "J3 XML documents";
			
			// a tree of children with attributes and data
			Xml scene = new Xml("scene", "version=\"2\" author=\"ixtevio\"");
			Xml camera = scene.addChild("camera");
			// The value returned by addAttribute is what setAttribute takes to address the new
			// attribute.
			camera.setAttribute(camera.addAttribute("fov"), 60.5f);
			camera.setAttribute(camera.addAttribute("name"), "main");
			scene.addChild("count").setData(42);
			scene.addChild("scale").setData(1.25f);
			scene.addChild("visible").setData(true);
			// Passing scene as the first argument makes title one of its children; its data holds
			// & and < characters that saving has to carry through.
			new Xml(scene, "title").setData("Stone & <Marble>");
			// temporary is added and then removed, so neither save contains it, and
			// findChild("temporary") below asks for a child that is gone.
			Xml temporary = scene.addChild("temporary");
			Program.print(job, "removed temporary", scene.removeChild(temporary) + ", children " + scene.getNumChildren());
			
			// saved to a file and to a Blob, loaded into new Xmls
			string path = Path.Combine(Path.GetTempPath(), "ixtevio_xml_job.xml");
			Blob blob = new Blob("scene.xml");
			Program.print(job, "saved to file, blob", scene.save(path) + ", " + scene.save(blob, true));
			Program.print(job, "file, blob bytes", File.getSize(path) + ", " + blob.getSize());
			// After a rewind, the first line is skipped so that the second line of the blob text
			// is printed.
			blob.seek(0);
			blob.readLine();
			Program.print(job, "compact text", blob.readLine());
			Xml loaded = new Xml();
			Program.print(job, "loaded from file", loaded.load(path) + ", " + loaded.getName() + " with " + loaded.getNumChildren() + " children");
			File.remove(path);
			// The blob is rewound again because readLine above moved its position.
			blob.seek(0);
			Xml copy = new Xml();
			Program.print(job, "loaded from blob", copy.load(blob) + ", title " + copy.getChild("title").getData());
			
			// children found by name, typed data and attributes
			Program.print(job, "count, scale, visible", loaded.getChild("count").getDatai32() + ", " + loaded.getChild("scale").getDataf32() + ", " + loaded.getChild("visible").getDataBool());
			// findChild returns the value that getChild then takes.
			Xml view = loaded.getChild(loaded.findChild("camera"));
			Program.print(job, "camera fov, name", view.getAttributef32(view.findAttribute("fov")) + ", " + view.getAttribute("name"));
			Program.print(job, "version, author", loaded.getAttribute("version", 0) + ", " + loaded.getAttribute("author"));
			
			// one made from a string
			Xml list = new Xml();
			list.create(new String("<list><item id=\"7\">red</item><item id=\"9\">green</item></list>"));
			// The u suffix passes the position as a uint to getChild rather than an int.
			Program.print(job, "items from a string", list.getChild(0u).getAttribute("id", 0) + " " + list.getChild(0u).getData() + ", " + list.getChild(1u).getAttribute("id", 0) + " " + list.getChild(1u).getData());
			
			// names that are not there
			Program.print(job, "findChild(\"temporary\")", loaded.findChild("temporary"));
			Program.print(job, "getChild(\"lights\") is valid", (bool)loaded.getChild("lights"));
			// -1 is the second argument of getData for a child name that does not exist.
			Program.print(job, "getData(\"lights\", -1)", loaded.getData("lights", -1));
			// The tag is never closed, and the printed value is what create returns.
			Program.print(job, "create(\"<broken>\")", new Xml().create("<broken>"));
		}
	}
}
