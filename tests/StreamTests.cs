// J2 Data streams and files: Ixtevio.Stream, Blob, File, Source through the stand-in
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using Ixtevio;
using Xunit;
using File = Ixtevio.File;

public class StreamTests {
	
	[Fact]
	public void WritesABlobAndAFileAndReadsThemBack() {
		Blob blob = new Blob("numbers");
		blob.writeu8(200); blob.writeu16(60000); blob.writeu32(4000000000); blob.writeu64(ulong.MaxValue - 1);
		blob.writef32(3.25f); blob.writef64(-2.5); blob.writeString("first"); blob.writeString("");
		Assert.True(blob.seek(0));
		Assert.Equal(200, blob.readu8());
		Assert.Equal(60000, blob.readu16());
		Assert.Equal(4000000000u, blob.readu32());
		Assert.Equal(ulong.MaxValue - 1, blob.readu64());
		Assert.Equal(3.25f, blob.readf32());
		Assert.Equal(-2.5, blob.readf64());
		Assert.Equal("first", blob.readString());
		Assert.Equal("", blob.readString());
		Assert.False(blob.isAvailable());
		
		string path = Path.Combine(Path.GetTempPath(), "ixtevio_stream_test.txt");
		File file = new File();
		Assert.True(file.open(path, "wb"));
		// The text is nine bytes: "one", a CR LF pair, "two" and a LF. Reading it back shows that
		// readLine strips either line ending.
		file.puts("one\r\ntwo\n");
		file.close();
		Assert.True(File.isFile(path));
		Assert.Equal(9ul, File.getSize(path));
		Assert.True(file.open(path, "rb"));
		Assert.Equal("one", file.readLine());
		Assert.Equal("two", file.readLine());
		file.close();
		// remove deletes the file, so the fixed temporary name is free for the next run.
		Assert.True(File.remove(path));
		Assert.False(File.isFile(path));
	}
	
	[Fact]
	public void ReadPastTheEndClearsTheStatus() {
		Blob blob = new Blob();
		blob.writeu16(7);
		blob.seek(0);
		byte status = 1;
		// Only two bytes follow the position, so the four-byte read gives 0 and clears the status.
		Assert.Equal(0u, blob.readu32(ref status));
		Assert.Equal(0, status);
		
		// The first four bytes declare nine bytes of text but only two follow, so readString gives
		// an empty string and clears the status.
		byte[] bytes = { 9, 0, 0, 0, (byte)'a', (byte)'b' };
		Source source = new Source(bytes, (ulong)bytes.Length);
		status = 1;
		Assert.Equal("", source.readString(ref status));
		Assert.Equal(0, status);
		
		source = new Source(Encoding.UTF8.GetBytes("last"), 4);
		status = 1;
		// The last line has no newline but still counts as read. Only the next call, at the end,
		// clears the status.
		Assert.Equal("last", source.readLine(ref status));
		Assert.Equal(1, status);
		Assert.Equal("", source.readLine(ref status));
		Assert.Equal(0, status);
	}
	
	[Fact]
	public void MissingFileIsNotFound() {
		string missing = Path.Combine(Path.GetTempPath(), "ixtevio_missing_test.bin");
		Assert.False(File.isFile(missing));
		// A directory is not a file.
		Assert.False(File.isFile(Path.GetTempPath()));
		Assert.Equal(0ul, File.getSize(missing));
		File file = new File();
		Assert.False(file.open(missing, "rb"));
		Assert.False(file.isOpened());
		// Reading from a File that failed to open returns no bytes.
		Assert.Equal(0ul, file.read(IntPtr.Zero, 4));
		
		// a Source is opened until it is closed or fails to open, which leaves it no bytes
		string three = Path.Combine(Path.GetTempPath(), "ixtevio_source_test_" + Guid.NewGuid() + ".bin");
		System.IO.File.WriteAllBytes(three, new byte[] { 1, 2, 3 });
		Source source = new Source();
		Assert.True(source.open(three));
		Assert.True(source.isOpened());
		source.close();
		Assert.False(source.isOpened());
		Assert.True(source.open(three));
		// This open fails, and the failure also closes the Source and drops its bytes.
		Assert.False(source.open(three, true, true));
		Assert.Equal((false, 0ul), (source.isOpened(), source.getSize()));
		Assert.True(source.open(three));
		System.IO.File.Delete(three);
		// The size stays three after the file on disk is deleted.
		Assert.Equal(3ul, source.getSize());
		Assert.False(source.open(missing));
		Assert.False(source.isOpened());
		Assert.Equal(0ul, source.getSize());
	}
	
	[Fact]
	public void EncodesAndHashesABlob() {
		byte[] data = Encoding.UTF8.GetBytes("Hello, Ixtevio!");
		Blob blob = new Blob(data, (ulong)data.Length);
		Assert.Equal(data, ((Ixtevio.Stream)blob).getData());
		Assert.Equal(Convert.ToBase64String(data), blob.encodeBase64());
		// The length argument encodes only the first four bytes.
		Assert.Equal(Convert.ToBase64String(data, 0, 4), blob.encodeBase64(4));
		Assert.Equal(Convert.ToHexString(MD5.HashData(data)).ToLowerInvariant(), blob.getMD5());
		Assert.Equal(Convert.ToHexString(SHA1.HashData(data)).ToLowerInvariant(), blob.getSHA1());
		
		Blob decoded = new Blob();
		Assert.True(decoded.decodeBase64("SGk="));
		Assert.Equal(2ul, decoded.getSize());
		Assert.Equal(Encoding.UTF8.GetBytes("Hi"), decoded.getData());
		// Input without its padding is rejected.
		Assert.False(new Blob().decodeBase64("SGk"));
		// A character outside the Base64 alphabet is rejected.
		Assert.False(new Blob().decodeBase64("S!k="));
	}
	
	[Fact]
	public void CorruptPackedDataIsNotRead() {
		byte[] raw = Encoding.UTF8.GetBytes("abcabcabcabcabcabcabcabc");
		byte[] dest = new byte[raw.Length];
		Blob zip = new Blob();
		ulong size = zip.writeZip(raw);
		// Overwrites the four bytes at offset 8 of the packed stream, so its decode must fail.
		zip.seek(8);
		zip.writeu32(0xdeadbeef);
		zip.seek(0);
		Assert.True(size > 0);
		Assert.Equal(0ul, zip.readZip(ref dest));
		
		Blob lz4 = new Blob();
		lz4.writeLz4(raw);
		lz4.seek(0);
		// Replacing the first word of the LZ4 stream makes readLz4 return 0.
		lz4.writeu32(1000);
		lz4.seek(0);
		Assert.Equal(0ul, lz4.readLz4(ref dest));
		Assert.Equal(0ul, new Blob().readZip(ref dest));
	}
	
	[Fact]
	public void NullOrBaseOnlyStreamsAreFalse() {
		// A plain base Stream, unlike the derived types below, converts to false.
		Assert.False((bool)new Ixtevio.Stream());
		Assert.False((bool)new Ixtevio.Stream(IntPtr.Zero));
		Assert.False((bool)new Blob(IntPtr.Zero));
		Assert.False((bool)new File(IntPtr.Zero));
		Assert.False((bool)new Source(IntPtr.Zero));
		Assert.True((bool)new Blob());
		Assert.True((bool)new File());
		Assert.True((bool)new Source());
	}
	
	[Fact]
	public void TerminatedStringsLinesAndHashesTakeOnlyTheirPart() {
		Blob blob = new Blob();
		Assert.True(blob.writeString("key", '='));
		Assert.True(blob.writeString(new Ixtevio.String("value"), ';'));
		blob.puts("\n\nline\n");
		blob.seek(0);
		Assert.Equal("key", blob.readString('='));
		// The limit of three stops the read before the terminator, and the next read takes the
		// rest, "ue".
		Assert.Equal("val", blob.readString(';', 3));
		Assert.Equal("ue", blob.readString(';'));
		Ixtevio.String line = new Ixtevio.String("old");
		// The two empty lines are skipped, and the previous content of the string is replaced.
		Assert.True(blob.readLine(line));
		Assert.Equal("line", line.get());
		Assert.False(blob.readLine(line));
		byte status = 1;
		Assert.Equal("", blob.readString(';', ref status));
		Assert.Equal(0, status);
		
		byte[] data = Encoding.UTF8.GetBytes("Hello, Ixtevio!");
		Blob source = new Blob(data, (ulong)data.Length);
		// The static overloads read from the stream's position. MD5 takes the first five bytes,
		// and SHA-1 then takes the rest from byte 5.
		Assert.Equal(Convert.ToHexString(MD5.HashData(data.AsSpan(0, 5))).ToLowerInvariant(), Blob.getMD5(source, 5));
		Assert.Equal(Convert.ToHexString(SHA1.HashData(data.AsSpan(5))).ToLowerInvariant(), Blob.getSHA1(source));
		uint[] words = new uint[4];
		// The instance overload gives the hash of the first five bytes even after the static
		// calls. Its four words, copied in memory order, match the digest bytes.
		source.getMD5(words, 5);
		byte[] bytes = new byte[16];
		System.Buffer.BlockCopy(words, 0, bytes, 0, 16);
		Assert.Equal(MD5.HashData(data.AsSpan(0, 5)), bytes);
	}
	
	[Fact]
	public void ReadsSignedAndEncodedNumbersTokensAndPackedStreams() {
		Blob blob = new Blob();
		blob.writei8(-8); blob.writei16(-16000); blob.writei32(-7); blob.writei64(long.MinValue);
		blob.writeu32e(300); blob.writei32e(-3); blob.writeu64e(ulong.MaxValue); blob.writei64e(-1L << 40);
		// The fixed-width writes take 1+2+4+8 = 15 bytes. The encoded forms take 2 bytes for 300,
		// 1 for -3, 10 for ulong.MaxValue and 6 for -2^40.
		Assert.Equal(15ul + 2 + 1 + 10 + 6, blob.tell());
		// 34 - 17 = 17 is where the encoded -3 starts. Reading it moves to 18, and stepping back
		// three bytes lands on the encoded 300 at 15.
		Assert.True(blob.seekBack(17));
		Assert.Equal(-3, blob.readi32e());
		Assert.True(blob.seekCur(-3));
		Assert.Equal(300u, blob.readu32e());
		Assert.True(blob.seek(0));
		Assert.Equal(-8, blob.readi8());
		Assert.Equal(-16000, blob.readi16());
		Assert.Equal(-7, blob.readi32());
		Assert.Equal(long.MinValue, blob.readi64());
		// Skips the three encoded bytes read above, from 15 to 18.
		blob.seekCur(3);
		Assert.Equal(ulong.MaxValue, blob.readu64e());
		Assert.Equal(-1L << 40, blob.readi64e());
		
		byte[] words = Encoding.UTF8.GetBytes("  move 12\tleft\n");
		Source text = new Source(words, (ulong)words.Length);
		// Tokens are split on spaces, tabs and newlines, with the leading blanks skipped.
		Assert.Equal("move", text.readToken());
		Assert.Equal("12", text.readToken());
		Assert.Equal("left", text.readToken());
		byte status = 1;
		Assert.Equal("", text.readToken(ref status));
		Assert.Equal(0, status);
		
		byte[] bytes = Encoding.UTF8.GetBytes(new string('z', 1000) + "end");
		Blob src = new Blob(bytes, (ulong)bytes.Length), zip = new Blob(), lz4 = new Blob(), back = new Blob();
		ulong packed = src.encodeZip(zip, (ulong)bytes.Length);
		Assert.True(packed > 0 && packed < 100);
		Assert.Equal(packed, zip.getSize());
		// A byte written after the packed data shows that decodeZip stops at the stream's end. The
		// 2000 passed below is a limit above the 1003 bytes it gives.
		zip.writeu8(77);
		zip.seek(0);
		Assert.Equal((ulong)bytes.Length, back.decodeZip(zip, 2000));
		Assert.Equal(77, zip.readu8());
		src.seek(0);
		src.encodeLz4Best(lz4, (ulong)bytes.Length);
		lz4.seek(0);
		Assert.Equal((ulong)bytes.Length, back.decodeLz4(lz4, (ulong)bytes.Length));
		back.seek(0);
		Blob copy = new Blob();
		// back now holds both decodes, 2006 bytes, and all of them are copied.
		Assert.Equal(2ul * (ulong)bytes.Length, back.readStream(copy, 2ul * (ulong)bytes.Length));
		copy.seek(1000);
		// Offset 1000 is where the first copy's "end" starts. The two bytes after it are the
		// second copy's leading 'z's.
		Assert.Equal("endzz", copy.readString('\0', 5));
		
		// a size of zero packs no bytes: a stream of nothing, the source left where it was
		Blob ten = new Blob(new byte[10], 10), none = new Blob();
		status = 1;
		// A size of zero still writes a non-empty stream, keeps the status at 1 and leaves the
		// source position at 0.
		ulong nothing = ten.encodeZip(none, 0, ref status);
		Assert.True(nothing > 0 && nothing == none.getSize());
		Assert.Equal(1, status);
		Assert.Equal(0ul, ten.tell());
		none.seek(0);
		// Decoding that stream gives no bytes, keeps the status and consumes the whole stream.
		Assert.Equal(0ul, back.decodeZip(none, 10, ref status));
		Assert.Equal(1, status);
		Assert.Equal(none.getSize(), none.tell());
		none = new Blob();
		nothing = ten.encodeLz4(none, 0, ref status);
		Assert.True(nothing > 0 && nothing == none.getSize());
		Assert.Equal(1, status);
		Assert.Equal(0ul, ten.tell());
		none.seek(0);
		Assert.Equal(0ul, back.decodeLz4(none, 10, ref status));
		Assert.Equal(1, status);
		Assert.Equal(none.getSize(), none.tell());
	}
}
