// J1 Text: Ixtevio.String through the stand-in
using Xunit;
using String = Ixtevio.String;

public class TextTests {
	
	[Fact]
	public void EditsAndQueriesAString() {
		String name = new String("textures/Stone");
		name.append(new String(".PNG"));
		name.insert(9, "_old");
		Assert.Equal("textures/_oldStone.PNG", name.get());
		Assert.Equal(13u, name.find("Stone"));
		Assert.Equal("TEXTURES/_OLDSTONE.PNG", name.upper());
		Assert.Equal("textures/_oldMarble.PNG", name.replace("Stone", "Marble"));
		Assert.Equal("textures", name.substring(0, 8));
	}
	
	[Fact]
	public void MissingTextIsNotFound() {
		String name = new String("abc");
		Assert.Equal(uint.MaxValue, name.find("x"));
		Assert.Equal("", name.substring(10));
		Assert.True(new String().empty());
		Assert.False(new String(System.IntPtr.Zero));
	}
	
	[Fact]
	public void SplitsPathParts() {
		String path = new String("dir/sub/file.tar.gz");
		Assert.Equal("dir/sub/", path.dirname());
		Assert.Equal("file.tar", path.basename());
		Assert.Equal("gz", path.extension());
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
		Assert.Equal(42u, text.tou32(10, 3));
		Assert.Equal(2.5f, text.tof32(12));
		Assert.Equal(0.0f, text.tof32(99));
		Assert.Equal("xxx", new String(3, 'x').get());
		Assert.Equal("h\u00e9\U0001F600", new String(new ushort[] { 'h', 0xe9, 0xd83d, 0xde00, 'x' }, 4).get());
		Assert.Equal("\U0001F600a", new String(new uint[] { 0x1f600, 'a', 0, 'b' }).get());
		Assert.Equal("dir.d/file.tar.png", new String("dir.d/file.tar.gz").extension("png"));
		Assert.Equal("dir.d/file", new String("dir.d/file").extension(""));
	}
}
