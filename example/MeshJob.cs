// J7 Meshes: Mesh, MeshNode, MeshGeometry, MeshAttribute, MeshIndices, MeshMaterial, MeshJoint, MeshAttachment, MeshAnimation, MeshTransform
using Ixtevio;

namespace Example {
	
	/// <summary>
	/// Builds a small mesh with two nodes, one geometry with shared indices, a material, a joint, a
	/// light attachment and a two-key animation, then prints what each reads back.
	/// </summary>
	public static class MeshJob {
		
		/// <summary>
		/// Formats a Vector3f as "(x, y, z)".
		/// </summary>
		public static string text(Vector3f v) { return "(" + v.x + ", " + v.y + ", " + v.z + ")"; }
		
		public static void run() {
			const string job = "J7 Meshes";
			Mesh mesh = new Mesh();
			mesh.setName("crate");
			MeshNode root = new MeshNode(mesh, "root");
			// lid is made a child of root, which is the parent and child count printed later.
			MeshNode lid = new MeshNode(mesh, root, "lid");
			MeshGeometry geometry = new MeshGeometry(mesh, "panel");
			lid.addGeometry(geometry);
			// There are six indices for two triangles. set writes three values starting at the
			// given position: 0 1 2 at 0 and 2 1 3 at 3.
			MeshIndices indices = new MeshIndices(MeshIndices.Type.Triangle, Format.Ru32, 6, "triangles");
			indices.set(0, 0, 1, 2);
			indices.set(3, 2, 1, 3);
			MeshAttribute positions = new MeshAttribute(MeshAttribute.Type.Position, Format.RGBf32, 4, "position");
			MeshAttribute normals = new MeshAttribute(MeshAttribute.Type.Normal, Format.RGBf32, 4, "normal");
			// The positions span x -1..1.5, y 0..0.5 and z -2..2, the range the bound box line
			// prints.
			Vector3f[] vertices = { new(-1.0f, 0.0f, -2.0f), new(1.0f, 0.0f, -2.0f), new(-1.0f, 0.5f, 2.0f), new(1.5f, 0.5f, 2.0f) };
			for(uint i = 0; i < vertices.Length; i++) {
				positions.set(i, vertices[i]);
				normals.set(i, new Vector3f(0.0f, 1.0f, 0.0f));
			}
			// Both attributes are added with the same indices object.
			geometry.addAttribute(positions, indices);
			geometry.addAttribute(normals, indices);
			MeshMaterial material = new MeshMaterial(geometry, "steel");
			// Material parameters are added as a float, a Color and a string, and each is read
			// back with its matching getter.
			material.addParameter("roughness", 0.35f);
			material.addParameter("base_color", new Color(0.6f, 0.6f, 0.7f, 1.0f));
			material.addParameter("base_texture", "steel.png");
			MeshJoint joint = new MeshJoint(geometry, "hinge");
			joint.setNode(lid);
			MeshAttachment lamp = new MeshAttachment(MeshAttachment.Type.LightPoint, "lamp");
			lid.addAttachment(lamp);
			lamp.addParameter("intensity", 2.5f);
			lamp.addParameter("color", new Color(1.0f, 0.9f, 0.8f, 1.0f));
			MeshAnimation animation = new MeshAnimation(mesh, "open");
			// This is called after root and lid both exist, so the transform count covers both.
			// lid.getIndex() then picks lid's transform.
			animation.setNumTransforms(mesh.getNumNodes());
			// Translate and rotate each get keys at times 0 and 2. Time 0.5 is a quarter of the
			// way between them and 1.0 is halfway.
			animation.setTranslate(0.0, lid.getIndex(), new Vector3d(0.0, 0.0, 0.0));
			animation.setTranslate(2.0, lid.getIndex(), new Vector3d(0.0, 1.0, 0.0));
			animation.setRotate(0.0, lid.getIndex(), new Quaternionf(0.0f, 0.0f, 0.0f, 1.0f));
			animation.setRotate(2.0, lid.getIndex(), new Quaternionf(0.0f, 0.0f, 0.7071068f, 0.7071068f));
			MeshTransform keys = animation.getTransform(lid.getIndex());
			// This runs after both attributes are added and before getBoundBox reads the box.
			geometry.createBounds();
			BoundBoxf box = geometry.getBoundBox();
			// The mesh holds root and lid, read here by indices 0 and 1.
			Program.print(job, "nodes of " + mesh.getName(), mesh.getNumNodes() + ": " + mesh.getNode(0).getName() + ", " + mesh.getNode(1).getName() + " (parent " + lid.getParent().getName() + ", root has " + root.getNumChildren() + " child)");
			Program.print(job, "geometry", geometry.getName() + ": " + geometry.getNumAttributes() + " attributes (" + geometry.getAttribute(0).getName() + " of " + positions.getSize() + ", " + geometry.getAttribute(1).getName() + "), " + indices.getSize() / 3 + " triangles, " + mesh.getNumGeometryPrimitives() + " in the mesh");
			Program.print(job, "material " + geometry.getMaterial(0).getName(), "roughness " + material.getParameterScalarf32("roughness") + ", base_color.b " + material.getParameterColor("base_color", new Color()).b + ", base_texture " + material.getParameterName("base_texture") + " (" + material.getParameterFlags("base_texture") + ")");
			Program.print(job, "joints", geometry.getNumJoints() + ", on " + joint.getNode().getName());
			Program.print(job, "attachment " + lamp.getName(), lamp.getTypeName() + " on " + lamp.getNode().getName() + ", " + lamp.getNumParameters() + " parameters, intensity " + lamp.getParameterScalarf32("intensity") + ", color " + lamp.getParameterFlags("color"));
			Program.print(job, "bound box", text(box.min) + " - " + text(box.max));
			Program.print(job, "animation " + mesh.getNumAnimations() + " keys", keys.getMinTime() + " to " + keys.getMaxTime() + ", translate.y at 0.5 " + keys.getTranslate(0.5).y + ", rotate.z at 1.0 " + keys.getRotate(1.0).z.ToString("0.0000"));
			// No node is named "wheel", and 7 is past the two nodes.
			Program.print(job, "findNode(\"wheel\")", mesh.findNode("wheel") + ", getNode(7) is " + (bool)mesh.getNode(7));
		}
	}
}
