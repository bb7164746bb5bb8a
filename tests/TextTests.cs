// J1 Text: Ixtevio.String through the stand-in
using Xunit;
using String = Ixtevio.String;

public class TextTests {
	
	[Fact]
	public void EditsAndQueriesAString() {
		String name = new String("textures/Stone");
		name.append(new String(".PNG"));
		// "textures/" is nine characters long, so index 9 is the "S" of "Stone" and "_old" goes in
		// front of it.
		name.insert(9, "_old");
		Assert.Equal("textures/_oldStone.PNG", name.get());
		// find counts from the start of the whole text: "textures/_old" is 13 characters, so
		// "Stone" begins at 13.
		Assert.Equal(13u, name.find("Stone"));
		Assert.Equal("TEXTURES/_OLDSTONE.PNG", name.upper());
		Assert.Equal("textures/_oldMarble.PNG", name.replace("Stone", "Marble"));
		// substring(0, 8) takes eight characters from index 0. That is the directory name without
		// its slash.
		Assert.Equal("textures", name.substring(0, 8));
	}
	
	[Fact]
	public void MissingTextIsNotFound() {
		String name = new String("abc");
		// find returns an unsigned index, so a missing needle is reported as uint.MaxValue.
		Assert.Equal(uint.MaxValue, name.find("x"));
		// A start past the end yields empty text instead of failing.
		Assert.Equal("", name.substring(10));
		Assert.True(new String().empty());
		// A String built on a zero pointer converts to false.
		Assert.False(new String(System.IntPtr.Zero));
	}
	
	[Fact]
	public void SplitsPathParts() {
		String path = new String("dir/sub/file.tar.gz");
		Assert.Equal("dir/sub/", path.dirname());
		// basename drops the directory and only the last extension: "file.tar.gz" gives
		// "file.tar".
		Assert.Equal("file.tar", path.basename());
		Assert.Equal("gz", path.extension());
		// The dot in "dir.d" belongs to the directory, so a file name with no dot of its own has
		// no extension.
		Assert.Equal("", new String("dir.d/file").extension());
	}
	
	[Fact]
	public void ConvertsNumbers() {
		Assert.Equal("ff", String.fromu32(255, 16));
		Assert.Equal(1234u, String.tou32("1234"));
		Assert.Equal(255u, String.tou32("ff", 16));
		Assert.Equal("3.14", String.fromf32(3.14159f, 2));
		Assert.Equal(2.5f, String.tof32("2.5"));
	}
	
	[Fact]
	public void FormsWithAPositionOrALengthUseThatPart() {
		String text = new String("id=42 ratio=2.5");
		Assert.Equal('4', text.get(3u));
		Assert.Equal((char)0, text.get(99u));
		// This reads in base 10 from offset 3 and stops at the space, giving 42.
		Assert.Equal(42u, text.tou32(10, 3));
		// "id=42 ratio=" is 12 characters, so offset 12 starts at "2.5". Offset 99 is past the end
		// and gives 0.
		Assert.Equal(2.5f, text.tof32(12));
		Assert.Equal(0.0f, text.tof32(99));
		Assert.Equal("xxx", new String(3, 'x').get());
		// The pair 0xd83d, 0xde00 decodes to U+1F600, and the size 4 leaves out the final 'x'.
		Assert.Equal("h\u00e9\U0001F600", new String(new ushort[] { 'h', 0xe9, 0xd83d, 0xde00, 'x' }, 4).get());
		// Without a size, reading stops at the 0 element, so 'b' is dropped.
		Assert.Equal("\U0001F600a", new String(new uint[] { 0x1f600, 'a', 0, 'b' }).get());
		// Only the last extension is replaced. The directory's dot is never taken for one.
		Assert.Equal("dir.d/file.tar.png", new String("dir.d/file.tar.gz").extension("png"));
		Assert.Equal("dir.d/file", new String("dir.d/file").extension(""));
	}
	
	[Fact]
	public void SearchesComparesAndConvertsText() {
		String text = new String("one two one three");
		Assert.Equal(17u, text.size());
		Assert.True(text.contains("two"));
		Assert.False(text.contains("four"));
		Assert.Equal(2u, text.count("one"));
		// "one two " is eight characters, so the last "one" starts at 8.
		Assert.Equal(8u, text.rfind("one"));
		Assert.True(text.begins("two", uint.MaxValue, 4));
		Assert.True(text.match("one*three"));
		// "one two one " is 12 characters, so "three" matches exactly at 12. At index 0, "one"
		// sorts before "two", giving -1.
		Assert.Equal(0, text.compare("three", 12));
		Assert.Equal(-1, text.compare("two"));
		// Turning kitten into sitting takes three single-character edits: k to s, e to i, and an
		// added g.
		Assert.Equal(3u, new String("kitten").distance("sitting"));
		Assert.Equal(1u, text.distance("twa", true));
		text.reverse(0, 3);
		// reverse turns "one" into "eno". Removing four characters at index 3 then deletes " two".
		text.remove(3, 4);
		Assert.Equal("eno one three", text.get());
		Assert.Equal(-42, String.toi32("-42"));
		Assert.Equal(-1234567890123L, new String("x=-1234567890123").toi64(10, 2));
		Assert.Equal("-ff", String.fromi64(-255, 16));
		// 1536 is 1.5 × 1024. The unit is read back case-insensitively.
		Assert.Equal("1.50 KB", String.fromBytes(1536));
		Assert.Equal(1536ul, String.toBytes("1.5 kb"));
		// The bytes 20, 40, ff, 80 are packed with red in the lowest byte and alpha in the
		// highest.
		Assert.Equal(0x80ff4020u, new String("#2040ff80").toRGBAu8());
		// "." is dropped and "b/.." cancels out.
		Assert.Equal("a/c/d.png", new String("a/./b/../c/d.png").pathname());
		// The path is relative to the mesh's directory a/b: one level up, then tex.
		Assert.Equal("../tex/d.png", String.relname("a/b/mesh.gltf", "a/tex/d.png"));
		Assert.Equal("a b", String.fromUrl("a%20b"));
		ushort[] utf16 = new ushort[4];
		// The count is 3 UTF-16 units, 'h' plus a surrogate pair, and a 0 is written in the fourth
		// slot.
		Assert.Equal(3u, new String("h\U0001F600").toUtf16(utf16, 4));
		Assert.Equal(new ushort[] { 'h', 0xd83d, 0xde00, 0 }, utf16);
	}
}
