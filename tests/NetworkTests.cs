// J18 Network: Socket and SocketSSL through the stand-in, on 127.0.0.1 only
using System;
using System.Diagnostics;
using System.IO;
using System.Threading.Tasks;
using Ixtevio;
using Xunit;

public class NetworkTests {
	
	// a server on a free loopback port, a client connected to it and the server's end of the connection
	static (Socket server, Socket client, Socket peer) connect() {
		// A timeout of 5 on each end bounds any blocking read, write or accept; the socket-options
		// test below treats it as 5 s.
		Socket server = new Socket(), client = new Socket(), peer = new Socket();
		server.setTimeout(5); client.setTimeout(5); peer.setTimeout(5);
		// Port 0 lets the system pick a free port, which getPort then reports.
		Assert.True(server.open(0, 4));
		Assert.NotEqual(0, server.getPort());
		Assert.True(client.open("127.0.0.1", server.getPort()));
		Assert.True(client.connect(2));
		// The client's connection waits in the listen queue, so accepting after connecting does
		// not block.
		Assert.True(server.accept(peer));
		return (server, client, peer);
	}
	
	// a self-signed certificate and (unless withKey is false) its key in one PEM file of the temporary directory, made by the example's NetworkJob.makeCertificate
	static string makeCertificate(string name, bool withKey = true) {
		string pem = Path.Combine(Path.GetTempPath(), name);
		Assert.True(Example.NetworkJob.makeCertificate(pem, withKey));
		return pem;
	}
	
	[Fact]
	public void ExchangesMessagesInOrderBothWays() {
		var (server, client, peer) = connect();
		// All 20 messages are written before any is read. They are small enough to sit in the
		// socket buffers, and TCP keeps them in order.
		for(uint i = 0; i < 20; i++) {
			Assert.True(client.writeString("question " + i));
			Assert.True(client.writeu32(i * 7));
		}
		for(uint i = 0; i < 20; i++) {
			Assert.Equal("question " + i, peer.readString());
			Assert.Equal(i * 7, peer.readu32());
			Assert.True(peer.puts("answer " + i + "\n"));
		}
		// readLine gives the line without its "\n".
		for(uint i = 0; i < 20; i++) Assert.Equal("answer " + i, client.readLine());
		// Every byte sent has been read, so nothing is left.
		Assert.False(client.isAvailable());
		client.close(); peer.close(); server.close();
	}
	
	[Fact]
	public async Task AMessageLargerThanTheSocketBuffersArrivesWhole() {
		var (server, client, peer) = connect();
		// Over a megabyte is more than the socket buffers hold, so the writer blocks until the
		// peer reads. It therefore runs on another thread while this one reads, and the 10 s wait
		// bounds a hang.
		string big = new string('x', 1 << 20) + "end";
		Task<bool> writer = Task.Run(() => client.writeString(big));
		Assert.Equal(big, peer.readString());
		Assert.True(await writer.WaitAsync(TimeSpan.FromSeconds(10)));
		client.close(); peer.close(); server.close();
	}
	
	[Fact]
	public void FailsOnAClosedPortAClosedPeerAndNoClient() {
		var (server, client, peer) = connect();
		ushort port = server.getPort();
		// With the listener closed, the port refuses connections, so connect fails below.
		server.close();
		Socket refused = new Socket();
		Assert.True(refused.open("127.0.0.1", port));
		Assert.False(refused.connect(1));
		refused.close();
		
		// the peer closed: a read ends short and clears the status
		client.writeString("last");
		client.close();
		Assert.Equal("last", peer.readString());
		// status starts at 1, so the assertion shows that the short read cleared it.
		byte status = 1;
		Assert.Equal("", peer.readString(ref status));
		Assert.Equal(0, status);
		peer.close();
		
		// no client comes: accept gives up at the server's timeout
		Socket lonely = new Socket(), nobody = new Socket();
		lonely.setTimeout(1);
		Assert.True(lonely.open(0, 1));
		// No client is waiting, so select finds nothing.
		Assert.False(lonely.select(0, 100000));
		// The timeout of 1 set above ends the accept.
		Assert.False(lonely.accept(nobody));
		lonely.close();
	}
	
	[Fact]
	public async Task SslHandshakeAndExchange() {
		string pem = makeCertificate("ixtevio_network_test.pem");
		SocketSSL server = new SocketSSL(), peer = new SocketSSL(), client = new SocketSSL();
		server.setTimeout(5); peer.setTimeout(5); client.setTimeout(5);
		// The certificate and key are read on load; deleting the file afterwards shows the server
		// no longer needs it.
		Assert.True(server.load(pem));
		System.IO.File.Delete(pem);
		Assert.True(server.open(0, 4));
		// accept also runs the server side of the handshake, as the failing test below shows. So
		// it runs on another thread while the client handshakes on this one.
		Task<bool> accepted = Task.Run(() => server.accept(peer));
		Assert.True(client.open("127.0.0.1", server.getPort()) && client.connect(2));
		Assert.True(client.handshake("127.0.0.1"));
		Assert.True(await accepted.WaitAsync(TimeSpan.FromSeconds(10)));
		Assert.True(client.isConnected() && peer.isConnected());
		for(uint i = 0; i < 5; i++) client.writeString("secret " + i);
		for(uint i = 0; i < 5; i++) Assert.Equal("secret " + i, peer.readString());
		peer.writeString("reply");
		Assert.Equal("reply", client.readString());
		client.close(); peer.close(); server.close();
	}
	
	[Fact]
	public async Task SslFailsWithoutACertificateAndKey() {
		string certOnly = makeCertificate("ixtevio_network_cert_only.pem", false);
		SocketSSL server = new SocketSSL(), peer = new SocketSSL(), client = new SocketSSL();
		// A certificate without its key fails to load, and so does a missing file.
		Assert.False(server.load(certOnly));
		Assert.False(server.load(certOnly + ".missing"));
		System.IO.File.Delete(certOnly);
		
		// a server with no certificate: neither side finishes the handshake
		server.setTimeout(5); peer.setTimeout(5); client.setTimeout(5);
		Assert.True(server.open(0, 4));
		Task<bool> accepted = Task.Run(() => server.accept(peer));
		Assert.True(client.open("127.0.0.1", server.getPort()) && client.connect(2));
		Assert.False(client.handshake("127.0.0.1"));
		// With no certificate loaded, accept fails along with the client's handshake.
		Assert.False(await accepted.WaitAsync(TimeSpan.FromSeconds(10)));
		Assert.False(client.isConnected() || peer.isConnected());
		client.close(); peer.close(); server.close();
	}
	
	[Fact]
	public void SocketOptionsActOnItsDescriptor() {
		var (server, client, peer) = connect();
		// not blocking: a read with nothing to read ends at once, not at the 5 s timeout
		Assert.True(peer.setBlock(false));
		Assert.False(peer.getBlock());
		Stopwatch watch = Stopwatch.StartNew();
		byte[] nothing = new byte[4];
		Assert.Equal(0ul, peer.read(ref nothing));
		Assert.True(watch.ElapsedMilliseconds < 2000);
		Assert.True(peer.setBlock(true) && peer.getBlock());
		// the delay is Nagle's algorithm, which a datagram socket has not
		Assert.True(client.setDelay(false));
		Assert.False(client.getDelay());
		Socket datagram = new Socket(Socket.Type.Datagram);
		Assert.True(datagram.open(0, 1));
		// A datagram socket has no Nagle delay, so turning it off fails.
		Assert.False(datagram.setDelay(false));
		Assert.Equal(Socket.Type.Datagram, datagram.getType());
		// the machine's addresses
		foreach(string address in Socket.getAddress(";").Split(';')) {
			Assert.True(System.Net.IPAddress.TryParse(address, out System.Net.IPAddress ip));
			Assert.Equal(System.Net.Sockets.AddressFamily.InterNetwork, ip.AddressFamily);
		}
		datagram.close(); client.close(); peer.close(); server.close();
	}
	
	[Fact]
	public void NullSocketsAreFalse() {
		// The cast gives false for a wrapper around a zero pointer and true for a new socket.
		Assert.False((bool)new Socket(IntPtr.Zero));
		Assert.False((bool)new SocketSSL(IntPtr.Zero));
		Assert.True((bool)new Socket());
		Assert.True((bool)new SocketSSL());
	}
	
	[Fact]
	public void RawBytesWrittenToABlobAndASocketReadBack() {
		// The values 250 and 0 check that bytes above 127 and zero pass unchanged.
		byte[] bytes = { 1, 2, 3, 250, 0, 7 };
		Blob blob = new Blob();
		Assert.Equal((ulong)bytes.Length, blob.write(bytes));
		// The write leaves the position at the end, so reading needs a seek back to 0.
		Assert.True(blob.seek(0));
		byte[] back = new byte[bytes.Length];
		Assert.Equal((ulong)bytes.Length, blob.read(ref back));
		Assert.Equal(bytes, back);
		
		var (server, client, peer) = connect();
		Assert.Equal((ulong)bytes.Length, client.write(bytes));
		back = new byte[bytes.Length];
		Assert.Equal((ulong)bytes.Length, peer.read(ref back));
		Assert.Equal(bytes, back);
		client.close(); peer.close(); server.close();
	}
}
