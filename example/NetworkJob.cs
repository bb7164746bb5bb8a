// J18 Network: Socket, SocketSSL
using System.Diagnostics;
using System.IO;
using System.Threading.Tasks;
using Ixtevio;

namespace Example {
	
	public static class NetworkJob {
		
		public static void run() {
			const string job = "J18 Network";
			
			// a server on a free port of 127.0.0.1, a client connected to it, messages both ways
			Socket server = new Socket();
			server.setTimeout(5);
			// Port 0 leaves the choice of port open, so every later connect reads the real port
			// back with getPort.
			server.open(0, 4);
			Socket client = new Socket(), peer = new Socket();
			client.setTimeout(5); peer.setTimeout(5);
			// The concatenation runs left to right, so the client opens and connects before the
			// server calls accept on this same thread.
			Program.print(job, "client open, connect to port " + server.getPort() + ", accept", client.open("127.0.0.1", server.getPort()) + ", " + client.connect(2) + ", " + server.accept(peer));
			client.writeString("hello"); client.writeString("how are you?"); client.writeu32(2024);
			// The reads take the values in the order they were written: two strings, then the u32.
			Program.print(job, "server read", peer.readString() + ", " + peer.readString() + ", " + peer.readu32());
			// Each puts ends with a newline, so each client readLine below returns one of the two
			// lines.
			peer.puts("fine, thanks\n"); peer.puts("and you?\n");
			Program.print(job, "client read", client.readLine() + ", " + client.readLine());
			client.close();
			// status starts at 1 so that the printed value shows what readString wrote into it
			// once the client side was closed.
			byte status = 1;
			peer.readString(ref status);
			Program.print(job, "server read after the client closed: status", status);
			peer.close(); server.close();
			
			// SocketSSL with a self-signed certificate made by the openssl tool: a handshake and an exchange
			string pem = Path.Combine(Path.GetTempPath(), "ixtevio_network_job.pem");
			makeCertificate(pem);
			SocketSSL sslServer = new SocketSSL(), sslPeer = new SocketSSL(), sslClient = new SocketSSL();
			// The second load uses the same name with ".missing" added.
			Program.print(job, "load certificate, missing file", sslServer.load(pem) + ", " + sslServer.load(pem + ".missing"));
			sslServer.setTimeout(5); sslPeer.setTimeout(5); sslClient.setTimeout(5);
			sslServer.open(0, 4);
			// accept runs on a pool thread so that the server side can take its part in the
			// exchange while this thread opens, connects and runs the client handshake.
			Task<bool> accepted = Task.Run(() => sslServer.accept(sslPeer));
			// && stops at the first false, so a failed open skips connect and handshake.
			bool handshake = sslClient.open("127.0.0.1", sslServer.getPort()) && sslClient.connect(2) && sslClient.handshake("127.0.0.1");
			// Wait(10000) bounds the wait to ten seconds; on a timeout && skips Result, which
			// would otherwise block until the task ends.
			Program.print(job, "SSL handshake client, server", handshake + ", " + (accepted.Wait(10000) && accepted.Result));
			sslClient.writeString("secret one"); sslClient.writeString("secret two");
			Program.print(job, "SSL server read", sslPeer.readString() + ", " + sslPeer.readString());
			sslPeer.writeString("secret reply");
			Program.print(job, "SSL client read, connected", sslClient.readString() + ", " + sslClient.isConnected());
			sslClient.close(); sslPeer.close(); sslServer.close();
			System.IO.File.Delete(pem);
			
			// a port nobody listens on: the one a closed server had
			Socket closed = new Socket();
			// The listener is opened on a free port and closed at once, leaving in port a number
			// that nothing listens on any more.
			closed.open(0, 1);
			ushort port = closed.getPort();
			closed.close();
			Socket refused = new Socket();
			Program.print(job, "connect to closed port " + port, refused.open("127.0.0.1", port) + ", " + refused.connect(1));
			refused.close();
		}
		
		// a certificate and (unless withKey is false) its key in one PEM file; true if the openssl tool exited
		public static bool makeCertificate(string pem, bool withKey = true) {
			ProcessStartInfo info = new ProcessStartInfo("openssl") { RedirectStandardError = true };
			// ArgumentList hands each entry to openssl as one argument with no quoting; the key
			// goes to pem + ".key" and the certificate to pem.
			foreach(string arg in new[] { "req", "-x509", "-newkey", "ec", "-pkeyopt", "ec_paramgen_curve:prime256v1", "-nodes", "-days", "1", "-subj", "/CN=127.0.0.1", "-keyout", pem + ".key", "-out", pem }) info.ArgumentList.Add(arg);
			bool exited;
			using(Process openssl = Process.Start(info)) {
				openssl.StandardError.ReadToEnd();
				exited = openssl.WaitForExit(30000);
			}
			// The key text is appended after the certificate so one file holds both; the key file
			// is deleted either way.
			if(withKey) System.IO.File.AppendAllText(pem, System.IO.File.ReadAllText(pem + ".key"));
			System.IO.File.Delete(pem + ".key");
			// The result only says whether openssl exited within 30 seconds, not its exit code.
			return exited;
		}
	}
}
