// J2 Data streams and files: Stream, Blob, File, Source
using System.IO;
using System.Linq;
using System.Text;
using Ixtevio;
using File = Ixtevio.File;

namespace Example {
	
	public static class StreamJob {
		
		public static void run() {
			const string job = "J2 Data streams and files";
			
			// numbers of each width and two strings written to a Blob and read back
			Blob blob = new Blob("numbers");
			blob.writeu8(200); blob.writeu16(60000); blob.writeu32(4000000000); blob.writeu64(0x123456789abcdef0);
			blob.writef32(3.25f); blob.writef64(2.718281828);
			blob.writeString("first"); blob.writeString("second");
			Program.print(job, "blob size", blob.getSize());
			blob.seek(0);
			Program.print(job, "u8, u16, u32, u64", blob.readu8() + ", " + blob.readu16() + ", " + blob.readu32() + ", 0x" + blob.readu64().ToString("x"));
			Program.print(job, "f32, f64", blob.readf32() + ", " + blob.readf64());
			Program.print(job, "strings", blob.readString() + ", " + blob.readString());
			byte status = 1;
			blob.readu32(ref status);
			Program.print(job, "read past the end: status", status);
			
			// Base64, MD5 and SHA1 of a Blob
			byte[] hello = Encoding.UTF8.GetBytes("Hello, Ixtevio!");
			Blob text = new Blob(hello, (ulong)hello.Length, "text");
			string base64 = text.encodeBase64();
			Blob decoded = new Blob();
			decoded.decodeBase64(base64);
			decoded.seek(0);
			Program.print(job, "Base64, decoded", base64 + ", " + decoded.readLine());
			Program.print(job, "MD5, SHA1", text.getMD5() + ", " + text.getSHA1());
			
			// a File on disk written, opened again and read back
			string path = Path.Combine(Path.GetTempPath(), "ixtevio_stream_job.txt");
			File file = new File();
			file.open(path, "wb");
			file.puts("line one\n"); file.puts("line two\n");
			file.close();
			file.open(path, "rb");
			Program.print(job, "file size, lines", file.getSize() + ", " + file.readLine() + ", " + file.readLine());
			file.close();
			File.remove(path);
			
			// a Source over bytes
			byte[] colors = Encoding.UTF8.GetBytes("red\ngreen\nblue");
			Source source = new Source(colors, (ulong)colors.Length, "colors");
			Program.print(job, "source lines", source.readLine() + ", " + source.readLine() + ", " + source.readLine() + " (more: " + source.isAvailable() + ")");
			
			// one Zip and one Lz4 round trip
			byte[] raw = Encoding.UTF8.GetBytes(string.Concat(Enumerable.Repeat("0123456789", 100)));
			Blob packed = new Blob();
			ulong zip = packed.writeZip(raw);
			ulong lz4 = packed.writeLz4(raw);
			packed.seek(0);
			byte[] unzipped = new byte[raw.Length], unlz4 = new byte[raw.Length];
			packed.readZip(ref unzipped);
			packed.readLz4(ref unlz4);
			Program.print(job, "Zip, Lz4 of " + raw.Length + " bytes", zip + ", " + lz4 + " bytes, same back: " + (unzipped.SequenceEqual(raw) && unlz4.SequenceEqual(raw)));
			
			// a name that does not exist
			string missing = Path.Combine(Path.GetTempPath(), "ixtevio_missing.bin");
			Program.print(job, "missing file: isFile, getSize, open", File.isFile(missing) + ", " + File.getSize(missing) + ", " + new File().open(missing, "rb"));
		}
	}
}
