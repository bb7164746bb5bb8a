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
}
