// J7 Meshes: Mesh, MeshNode, MeshGeometry, MeshAttribute, MeshIndices, MeshMaterial, MeshJoint, MeshAttachment, MeshAnimation, MeshTransform through the stand-in
using System;
using Ixtevio;
using Xunit;

public class MeshTests {
	
	/// <summary>
	/// Builds a one-triangle geometry in mesh, with three 32-bit indices 0, 1, 2 over the given
	/// positions. The two are added together so the positions are indexed by them, and every caller
	/// passes exactly three vertices.
	/// </summary>
	static MeshGeometry panel(Mesh mesh, params Vector3f[] vertices) {
		MeshGeometry geometry = new MeshGeometry(mesh, "panel");
		MeshIndices indices = new MeshIndices(MeshIndices.Type.Triangle, Format.Ru32, 3);
		// set writes its values from the given element on, so this fills elements 0 to 2.
		indices.set(0, 0, 1, 2);
		MeshAttribute positions = new MeshAttribute(MeshAttribute.Type.Position, Format.RGBf32, (uint)vertices.Length, "position");
		for(uint i = 0; i < vertices.Length; i++) positions.set(i, vertices[i]);
		geometry.addAttribute(positions, indices);
		return geometry;
	}
	
	[Fact]
	public void BuildsAMesh() {
		Mesh mesh = new Mesh();
		MeshNode root = new MeshNode(mesh, "root");
		MeshNode lid = new MeshNode(mesh, root, "lid");
		MeshGeometry geometry = panel(mesh, new(0.0f, 0.0f, 0.0f), new(2.0f, 0.0f, 0.0f), new(0.0f, 3.0f, -1.0f));
		lid.addGeometry(geometry);
		MeshMaterial material = new MeshMaterial(geometry, "steel");
		material.addParameter("roughness", 0.35f);
		MeshJoint joint = new MeshJoint(geometry, "hinge");
		joint.setNode(lid);
		MeshAnimation animation = new MeshAnimation(mesh, "open");
		// The key at time 1.0 is stored under the lid's node index, which is why getTransform(1)
		// reads it back below.
		animation.setTranslate(1.0, lid.getIndex(), new Vector3d(0.0, 2.0, 0.0));
		Assert.Equal(2u, mesh.getNumNodes());
		// Nodes are numbered in creation order, root 0 and lid 1; a missing name gives
		// uint.MaxValue.
		Assert.Equal(1u, mesh.findNode("lid"));
		Assert.Equal(uint.MaxValue, mesh.findNode("wheel"));
		Assert.Equal("root", lid.getParent().getName());
		// The panel's single triangle is the one primitive.
		Assert.Equal(1ul, mesh.getNumGeometryPrimitives());
		Assert.Equal("steel", geometry.getMaterial(geometry.findMaterial("steel")).getName());
		Assert.Equal(0.35f, material.getParameterScalarf32("roughness"));
		Assert.Equal("lid", joint.getNode().getName());
		Assert.Equal(2.0, animation.getTransform(1).getTranslate(1.0).y);
		Assert.True(geometry.createBounds());
		// The box takes the smallest and largest coordinate on each axis over the three vertices:
		// x from 0 to 2, y from 0 to 3 and z from -1 to 0.
		Assert.Equal(new BoundBoxf(new(0.0f, 0.0f, -1.0f), new(2.0f, 3.0f, 0.0f)), geometry.getBoundBox());
		// a channel without keys keeps the node's own value: the lid with rotate keys only keeps its translation
		MeshAnimation swing = new MeshAnimation(mesh, "swing");
		swing.setTranslate(1.0, root.getIndex(), new Vector3d(0.0, 0.0, 0.0));
		swing.setTranslate(5.0, root.getIndex(), new Vector3d(4.0, 0.0, 0.0));
		swing.setRotate(1.0, lid.getIndex(), new Quaternionf(0.0f, 0.0f, 0.0f, 1.0f));
		lid.setLocalTransform(new Matrix4x3d(new(1.0, 0.0, 0.0, 0.0), new(0.0, 1.0, 0.0, 1.0), new(0.0, 0.0, 1.0, 0.0)));
		// At time 3 the root's translation is halfway between its keys at times 1 and 5, so x = 2.
		swing.setTime(3.0, true);
		Matrix4x3d global = swing.getGlobalTransform(lid);
		// The identity rotate key leaves the lid's own translation (0, 1, 0), and adding the
		// root's (2, 0, 0) gives (2, 1, 0).
		Assert.Equal((2.0, 1.0, 0.0), (global.row_0.w, global.row_1.w, global.row_2.w));
		// a morph moves the positions toward the position attribute of index 1 by its x, then the lid's transform moves them
		MeshAttribute open = new MeshAttribute(MeshAttribute.Type.Position, Format.RGBf32, 3, "open", 1);
		open.set(1, new Vector3f(4.0f, 0.0f, 0.0f));
		open.set(2, new Vector3f(0.0f, 3.0f, -1.0f));
		geometry.addAttribute(open, geometry.getIndices(MeshIndices.Type.Triangle));
		// With weight 0.5, vertex 1 goes halfway from (2, 0, 0) toward (4, 0, 0), to (3, 0, 0).
		// The lid's (2, 1, 0) then takes it to (5, 1, 0), the largest x. Vertex 2 is equal in both
		// attributes and lands on (2, 4, -1), which gives the smallest z and the largest y.
		BoundBoxd box = swing.getBoundBox(geometry, new Vector4f(0.5f, 0.0f, 0.0f, 0.0f));
		Assert.Equal((2.0, 1.0, -1.0, 5.0, 4.0, 0.0), (box.min.x, box.min.y, box.min.z, box.max.x, box.max.y, box.max.z));
	}
	
	[Fact]
	public void LinksParentsAndChildren() {
		MeshNode a = new MeshNode("a"), b = new MeshNode("b");
		MeshNode child = new MeshNode(a, "child");
		Assert.Equal(1u, a.getNumChildren());
		Assert.False(child.isRoot());
		Assert.False(a.getParent());
		// setParent moves the child: it returns the child's index under b and removes it from a.
		Assert.Equal(0u, child.setParent(b));
		Assert.Equal(0u, a.getNumChildren());
		Assert.Equal("child", b.getChild(0).getName());
		// Adding a child that b already has returns its existing index and adds no second entry.
		Assert.Equal(0u, b.addChild(child));
		Assert.Equal(1u, b.getNumChildren());
		// An index past the last child gives a false object.
		Assert.False(b.getChild(1));
	}
	
	[Fact]
	public void KeepsParameterTypes() {
		MeshMaterial material = new MeshMaterial("m");
		material.addParameter("shadow", true);
		material.addParameter("tint", new Color(0.1f, 0.2f, 0.3f, 1.0f));
		// A second "tint" replaces the first, so the count stays 3 and its green reads 0.5.
		material.addParameter("tint", new Color(0.4f, 0.5f, 0.6f, 1.0f));
		material.addParameter("albedo", "stone.png");
		Assert.Equal(3u, material.getNumParameters());
		// Index 2 is the third name added, since the second "tint" took the first one's place.
		Assert.Equal("albedo", material.getParameterType(2));
		Assert.Equal(MeshMaterial.Flags.Color, material.getParameterFlags("tint"));
		Assert.Equal(0.5f, material.getParameterColor("tint", new Color()).g);
		Assert.True(material.getParameterBool("shadow"));
		// A scalar read of a color parameter gives the default passed in, here 7.
		Assert.Equal(7.0f, material.getParameterScalarf32("tint", 7.0f));
		Assert.Equal(MeshMaterial.Flags.None, material.getParameterFlags("missing"));
		Assert.False(material.hasParameter("missing"));
		// getParameterName has a value only for the string parameter; the color gives "".
		Assert.Equal("", material.getParameterName("tint"));
		Assert.Equal("stone.png", material.getParameterName("albedo"));
		MeshAttachment light = new MeshAttachment(MeshAttachment.Type.LightSpot, "spot");
		light.addParameter("color", new Color(1.0f, 1.0f, 1.0f, 1.0f));
		Assert.Equal(MeshAttachment.Flags.Color, light.getParameterFlags("color"));
		// Attachments follow the same rule: a scalar read of a color parameter gives the default.
		Assert.Equal(-1.0f, light.getParameterScalarf32("color", -1.0f));
	}
	
	[Fact]
	public void ComputesTheBoundBoxFromThePositions() {
		MeshGeometry geometry = panel(new Mesh(), new(-1.0f, 4.0f, 2.0f), new(3.0f, -2.0f, 2.0f), new(1.0f, 1.0f, -6.0f));
		Assert.True(geometry.createBounds());
		BoundBoxf box = geometry.getBoundBox();
		Assert.Equal(new BoundBoxf(new(-1.0f, -2.0f, -6.0f), new(3.0f, 4.0f, 2.0f)), box);
		BoundSpheref sphere = geometry.getBoundSphere();
		// The center is the box's center: ((-1 + 3) / 2, (-2 + 4) / 2, (-6 + 2) / 2).
		Assert.Equal(new Vector3f(1.0f, 1.0f, -2.0f), sphere.center);
		// From (1, 1, -2) the farthest vertices are (-1, 4, 2) and (3, -2, 2), at offsets of
		// length sqrt(4 + 9 + 16) = sqrt(29); the third vertex is 4 away.
		Assert.Equal(System.MathF.Sqrt(29.0f), sphere.radius, 4);
		// Without positions there is nothing to bound, so createBounds fails.
		Assert.False(new MeshGeometry("empty").createBounds());
	}
	
	[Fact]
	public void InterpolatesAKeyBetweenTwoTimes() {
		MeshTransform transform = new MeshTransform();
		// Keys are given out of time order, 3 before 1, and the reads below see them sorted.
		transform.setTranslate(3.0, new Vector3d(4.0, 0.0, 0.0));
		transform.setTranslate(1.0, new Vector3d(0.0, 0.0, 2.0));
		transform.setRotate(1.0, new Quaternionf(0.0f, 0.0f, 0.0f, 1.0f));
		transform.setRotate(3.0, new Quaternionf(0.0f, 0.0f, 1.0f, 0.0f));
		transform.setScale(3.0, new Vector3f(2.0f, 2.0f, 2.0f));
		// At 1.5, a quarter of the way from time 1 to time 3: (0, 0, 2) + 0.25 × (4, 0, -2) = (1,
		// 0, 1.5).
		Assert.Equal(new Vector3d(1.0, 0.0, 1.5), transform.getTranslate(1.5));
		// Before the first key and after the last, the nearest key's value holds.
		Assert.Equal(new Vector3d(0.0, 0.0, 2.0), transform.getTranslate(0.0));
		Assert.Equal(new Vector3d(4.0, 0.0, 0.0), transform.getTranslate(9.0));
		// Halfway between the identity and a half turn about z is a quarter turn, whose z is
		// sin(45°) ≈ 0.7071068.
		Assert.Equal(0.7071068f, transform.getRotate(2.0).z, 5);
		// The time range spans every channel's keys, from 1 to 3.
		Assert.Equal(1.0, transform.getMinTime());
		Assert.Equal(3.0, transform.getMaxTime());
		Matrix4x3d matrix = transform.getTransform(3.0);
		// At time 3 the half turn flips x and the scale doubles it, so row_0.x is -2; the
		// translation (4, 0, 0) sits in row_0.w.
		Assert.Equal(-2.0, matrix.row_0.x, 6);
		Assert.Equal(4.0, matrix.row_0.w);
	}
	
	[Fact]
	public void MissingObjectsAreFalse() {
		Mesh mesh = new Mesh();
		MeshGeometry geometry = panel(mesh, new(0.0f, 0.0f, 0.0f), new(1.0f, 0.0f, 0.0f), new(0.0f, 1.0f, 0.0f));
		MeshAnimation animation = new MeshAnimation(mesh, "idle");
		MeshJoint joint = new MeshJoint(geometry, "hinge");
		MeshAttachment lamp = new MeshAttachment(MeshAttachment.Type.LightPoint, "lamp");
		// Each wrapper converts to bool, true while it holds an object.
		Assert.True(mesh && geometry && animation && joint && lamp && new MeshMaterial(geometry, "steel") && new MeshTransform());
		Assert.True(geometry.getAttribute(0u) && geometry.getMaterial(0) && geometry.getIndices(MeshIndices.Type.Triangle));
		Assert.False(mesh.getGeometry(1));
		// The panel adds a geometry but no node.
		Assert.False(mesh.getNode(0));
		Assert.False(geometry.getAttribute(1u));
		Assert.False(geometry.getMaterial(1));
		Assert.False(geometry.getIndices(MeshIndices.Type.Quadrilateral));
		Assert.False(animation.getTransform(0));
		// Neither the joint nor the lamp has been given a node yet.
		Assert.False(joint.getNode());
		Assert.False(lamp.getNode());
		MeshNode first = new MeshNode("first");
		// setNode alone does not put the lamp in the node's attachments. Both nodes count 0 until
		// addAttachment, which adds it to first only.
		lamp.setNode(first);
		MeshNode second = new MeshNode("second");
		lamp.setNode(second);
		Assert.Equal(0u, first.getNumAttachments());
		first.addAttachment(lamp);
		Assert.Equal((1u, 0u), (first.getNumAttachments(), second.getNumAttachments()));
		// A wrapper around a zero pointer is false.
		Assert.False(new Mesh(IntPtr.Zero));
		Assert.False(new MeshAnimation(IntPtr.Zero));
		Assert.False(new MeshJoint(IntPtr.Zero));
		Assert.False(new MeshAttachment(IntPtr.Zero));
	}
	
	// the triangles of indices, in order
	static string triangles(MeshIndices indices) {
		var list = new System.Collections.Generic.List<string>();
		// The i + 2 < size guard leaves out a trailing partial triangle.
		for(uint i = 0; i + 2 < indices.getSize(); i += 3) list.Add(indices.get(i) + " " + indices.get(i + 1) + " " + indices.get(i + 2));
		return string.Join(", ", list);
	}
	
	[Fact]
	public void WorksOnTheAttributesAndIndices() {
		// a fold: the triangle (1, 2, 0) in z = 0 and (2, 1, 3) up to (1, 1, 1); the texture coordinates are x and y
		Mesh mesh = new Mesh();
		MeshGeometry geometry = new MeshGeometry(mesh, "fold");
		MeshIndices indices = new MeshIndices(MeshIndices.Type.Triangle, Format.Ru32, 6);
		// set writes from the given element on, so elements 0 to 2 are triangle 2 1 3 and elements
		// 3 to 5 are 1 2 0.
		indices.set(0, 2, 1, 3);
		indices.set(3, 1, 2, 0);
		MeshAttribute positions = new MeshAttribute(MeshAttribute.Type.Position, Format.RGBf32, 4, "position");
		MeshAttribute texcoords = new MeshAttribute(MeshAttribute.Type.TexCoord, Format.RGf32, 4, "texcoord");
		Vector3f[] vertices = { new(0.0f, 0.0f, 0.0f), new(1.0f, 0.0f, 0.0f), new(0.0f, 1.0f, 0.0f), new(1.0f, 1.0f, 1.0f) };
		for(uint i = 0; i < vertices.Length; i++) { positions.set(i, vertices[i]); texcoords.set(i, new Vector2f(vertices[i].x, vertices[i].y)); }
		geometry.addAttribute(positions, indices);
		geometry.addAttribute(texcoords, indices);
		Assert.True(geometry.validate());
		// normals: the normalized sum of the face normals (0, 0, 1) and (-1, -1, 1) / sqrt(3) at the shared vertices 1 and 2
		Vector3f normal = new Vector3f();
		Vector4f tangent = new Vector4f();
		// The face normals are (0, 0, 1) and (-k, -k, k); their sum (-k, -k, 1 + k) has this
		// length.
		float k = 1.0f / MathF.Sqrt(3.0f), length = MathF.Sqrt(2.0f * k * k + (1.0f + k) * (1.0f + k));
		MeshAttribute normals = geometry.getAttribute(geometry.createNormals());
		// Vertex 0 is only in the flat triangle, so it keeps that face's normal.
		Assert.Equal(new Vector3f(0.0f, 0.0f, 1.0f), normals.get(0, ref normal));
		Assert.Equal(-k / length, normals.get(1, ref normal).x, 5);
		Assert.Equal((1.0f + k) / length, normals.get(2, ref normal).z, 5);
		// tangents follow the texture coordinates
		Assert.Equal(new Vector4f(1.0f, 0.0f, 0.0f, 1.0f), geometry.getAttribute(geometry.createTangents()).get(0, ref tangent));
		// optimizing sorts the triangles by their smallest vertex, each turned to begin at it
		Assert.True(geometry.optimizeIndices());
		// (1, 2, 0) turned to start at 0 is 0 1 2, and (2, 1, 3) turned to start at 1 is 1 3 2, so
		// the winding is kept. The local indices show the change, so the geometry works on this
		// same index object.
		Assert.Equal("0 1 2, 1 3 2", triangles(indices));
		// packing takes the normals and tangents into a basis, unpacking gives them back
		Assert.True(geometry.packAttributes());
		// After packing, the normals no longer exist as a separate attribute.
		Assert.False(geometry.hasAttribute(MeshAttribute.Type.Normal));
		Assert.True(geometry.unpackAttributes());
		Assert.Equal((1.0f + k) / length, geometry.getAttribute(MeshAttribute.Type.Normal).get(2, ref normal).z, 5);
		// a mesh saved and loaded again
		string path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "ixtevio-mesh-test.obj");
		Assert.True(mesh.save(path));
		Mesh loaded = new Mesh();
		Assert.True(loaded.load(path));
		MeshAttribute loaded_positions = loaded.getGeometry(0).getAttribute(MeshAttribute.Type.Position);
		MeshIndices loaded_indices = loaded.getGeometry(0).getIndices(MeshIndices.Type.Triangle);
		Vector3f position = new Vector3f();
		Assert.Equal(6u, loaded_indices.getSize());
		// Positions are compared corner by corner through each side's own indices, so the check
		// holds even if loading numbers the vertices differently. The normal variable only serves
		// as scratch for the source side.
		for(uint i = 0; i < 6; i++) Assert.Equal(positions.get(indices.get(i), ref normal), loaded_positions.get(loaded_indices.get(i), ref position));
		// removal, and validation of an index past the positions
		Assert.True(geometry.removeAttribute(texcoords));
		Assert.Equal(uint.MaxValue, geometry.findAttribute(MeshAttribute.Type.TexCoord));
		// The attribute is already gone, so a second removal fails.
		Assert.False(geometry.removeAttribute(texcoords));
		// Element 4 is set to 7, past the 4 positions, which validate rejects.
		indices.set(4, 7);
		Assert.False(geometry.validate());
	}
}
