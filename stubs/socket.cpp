// Stand-in for the Ixtevio engine library (IxtevioC): Socket and SocketSSL.
// Socket is a Stream over a real BSD socket: open(port, num) binds and listens on 127.0.0.1 (port 0
// takes a free port, getPort tells which), open(name, port) resolves a client address, connect waits
// with a timeout, accept takes a connection into another Socket; read and write move the bytes. The block
// and delay options are the descriptor's own (O_NONBLOCK, TCP_NODELAY); getAddress lists the machine's
// IPv4 addresses (getifaddrs).
// SocketSSL runs the same socket through OpenSSL: load reads a PEM file (or stream) with the certificate
// and its private key, accept does the server's handshake, handshake the client's (no certificate check).
#include "stream.h"

#include <cerrno>
#include <arpa/inet.h>
#include <fcntl.h>
#include <ifaddrs.h>
#include <net/if.h>
#include <netdb.h>
#include <netinet/in.h>
#include <netinet/tcp.h>
#include <poll.h>
#include <sys/socket.h>
#include <unistd.h>

#include <openssl/err.h>
#include <openssl/pem.h>
#include <openssl/ssl.h>

/*****************************************************************************\
 *
 * Socket
 *
\*****************************************************************************/

struct Socket : Stream {
	explicit Socket(uint32_t type) : type(type) { }
	TS_CLONE(Socket)
	~Socket() override { close(); }
	
	virtual void close() {
		if(fd >= 0) ::close(fd);
		fd = -1;
		port = 0;
		addrlen = 0;
	}
	
	// the IO timeout on the descriptor, so that no read, write or accept waits for ever
	void apply_timeout() {
		if(fd < 0) return;
		struct timeval tv = { (time_t)timeout, 0 };
		setsockopt(fd, SOL_SOCKET, SO_RCVTIMEO, &tv, sizeof(tv));
		setsockopt(fd, SOL_SOCKET, SO_SNDTIMEO, &tv, sizeof(tv));
	}
	
	// waits for the descriptor to be readable (or writable)
	bool wait(short events, int ms) const {
		if(fd < 0) return false;
		struct pollfd p = { fd, events, 0 };
		return poll(&p, 1, ms) == 1 && (p.revents & events);
	}
	
	bool isOpened() const override { return fd >= 0; }
	bool isAvailable() const override { return wait(POLLIN, 0); }
	
	// the whole size or less at the end of the stream, an error or a timeout
	size_t read(void *dest, size_t size) override {
		size_t done = 0;
		while(fd >= 0 && done < size) {
			ssize_t ret = recv(fd, (uint8_t*)dest + done, size - done, 0);
			if(ret < 0 && errno == EINTR) continue;
			if(ret <= 0) break;
			done += (size_t)ret;
		}
		return done;
	}
	size_t write(const void *src, size_t size) override {
		size_t done = 0;
		while(fd >= 0 && done < size) {
			ssize_t ret = send(fd, (const uint8_t*)src + done, size - done, MSG_NOSIGNAL);
			if(ret < 0 && errno == EINTR) continue;
			if(ret <= 0) break;
			done += (size_t)ret;
		}
		return done;
	}
	
	std::string getName() const override { return name; }
	
	uint32_t type = 0;
	int fd = -1;
	uint16_t port = 0;
	uint32_t timeout = 0;
	std::string name;
	struct sockaddr_storage addr = { };
	socklen_t addrlen = 0;
};

static int ts_socket_type(uint32_t type) { return (type == 1) ? SOCK_DGRAM : SOCK_STREAM; }

TS_API Socket *tsSocket_new(uint32_t type) { return new Socket(type); }
TS_DELETE(Socket)

TS_API tsBool tsSocket_isValidPtr(const Socket *self) { return self != nullptr; }
TS_POINTER(Socket, Socket)
TS_API tsBool tsSocket_isOwnerPtr(const Socket *self) { return self != nullptr; }

// a server: bound to the loopback address and listening for num connections
TS_API tsBool tsSocket_open_u16u16(Socket *self, uint16_t port, uint16_t num) {
	self->close();
	self->fd = socket(AF_INET, ts_socket_type(self->type), 0);
	if(self->fd < 0) return false;
	int on = 1;
	setsockopt(self->fd, SOL_SOCKET, SO_REUSEADDR, &on, sizeof(on));
	struct sockaddr_in addr = { };
	addr.sin_family = AF_INET;
	addr.sin_addr.s_addr = htonl(INADDR_LOOPBACK);
	addr.sin_port = htons(port);
	socklen_t size = sizeof(addr);
	if(bind(self->fd, (struct sockaddr*)&addr, sizeof(addr)) != 0 || (self->type != 1 && listen(self->fd, num) != 0) || getsockname(self->fd, (struct sockaddr*)&addr, &size) != 0) {
		self->close();
		return false;
	}
	self->port = ntohs(addr.sin_port);
	self->apply_timeout();
	return true;
}

// a client: the name resolved and a socket made, connect does the rest
TS_API tsBool tsSocket_open_su16(Socket *self, const char *name, uint16_t port) {
	self->close();
	struct addrinfo hints = { }, *info = nullptr;
	hints.ai_family = AF_UNSPEC;
	hints.ai_socktype = ts_socket_type(self->type);
	std::string service = std::to_string(port);
	if(name == nullptr || getaddrinfo(name, service.c_str(), &hints, &info) != 0 || info == nullptr) return false;
	self->fd = socket(info->ai_family, info->ai_socktype, info->ai_protocol);
	if(self->fd >= 0) {
		memcpy(&self->addr, info->ai_addr, info->ai_addrlen);
		self->addrlen = info->ai_addrlen;
		self->port = port;
		self->apply_timeout();
	}
	freeaddrinfo(info);
	return self->fd >= 0;
}
TS_API tsBool tsSocket_open_cSu16(Socket *self, const String *name, uint16_t port) { return tsSocket_open_su16(self, ts_cstr(name), port); }

TS_API void tsSocket_close(Socket *self) { self->close(); }

// connects to the opened address, waiting sec.usec at most
TS_API tsBool tsSocket_connect(Socket *self, uint32_t sec, uint32_t usec) {
	if(self->fd < 0 || self->addrlen == 0) return false;
	int flags = fcntl(self->fd, F_GETFL, 0);
	fcntl(self->fd, F_SETFL, flags | O_NONBLOCK);
	int ret = ::connect(self->fd, (struct sockaddr*)&self->addr, self->addrlen);
	if(ret != 0 && errno == EINPROGRESS && self->wait(POLLOUT, (int)(sec * 1000 + usec / 1000))) {
		int error = 0;
		socklen_t size = sizeof(error);
		if(getsockopt(self->fd, SOL_SOCKET, SO_ERROR, &error, &size) == 0 && error == 0) ret = 0;
	}
	fcntl(self->fd, F_SETFL, flags);
	return ret == 0;
}

// takes a waiting connection into the socket given (within the server's timeout, if it has one)
TS_API tsBool tsSocket_accept(Socket *self, Socket *socket) {
	if(self->fd < 0 || socket == nullptr) return false;
	socket->close();
	do {
		socket->fd = ::accept(self->fd, nullptr, nullptr);
	} while(socket->fd < 0 && errno == EINTR);
	if(socket->fd < 0) return false;
	socket->type = self->type;
	socket->port = self->port;
	socket->apply_timeout();
	return true;
}

TS_API tsBool tsSocket_select(Socket *self, uint32_t sec, uint32_t usec) {
	return self->wait(POLLIN, (int)(sec * 1000 + usec / 1000));
}

TS_API tsBool tsSocket_setTimeout(Socket *self, uint32_t sec) {
	self->timeout = sec;
	self->apply_timeout();
	return true;
}
TS_API uint32_t tsSocket_getTimeout(Socket *self) { return self->timeout; }

TS_API uint16_t tsSocket_getPort(Socket *self) { return self->port; }
TS_API int32_t tsSocket_getFD(Socket *self) { return self->fd; }
TS_API uint32_t tsSocket_getType(Socket *self) { return self->type; }

TS_API void tsSocket_setName_s(Socket *self, const char *name) { self->name = ts_str(name); }
TS_API void tsSocket_setName_cS(Socket *self, const String *name) { tsSocket_setName_s(self, ts_cstr(name)); }

// blocking is the descriptor's O_NONBLOCK flag cleared (false without a descriptor)
TS_API tsBool tsSocket_setBlock(Socket *self, tsBool block) {
	int flags = (self->fd >= 0) ? fcntl(self->fd, F_GETFL, 0) : -1;
	return flags >= 0 && fcntl(self->fd, F_SETFL, (block) ? (flags & ~O_NONBLOCK) : (flags | O_NONBLOCK)) == 0;
}
TS_API tsBool tsSocket_getBlock(Socket *self) {
	int flags = (self->fd >= 0) ? fcntl(self->fd, F_GETFL, 0) : -1;
	return flags >= 0 && (flags & O_NONBLOCK) == 0;
}

// a delay is Nagle's algorithm on: TCP_NODELAY cleared (false without a descriptor or for a datagram socket)
TS_API tsBool tsSocket_setDelay(Socket *self, tsBool delay) {
	int no_delay = (delay == 0);
	return self->fd >= 0 && setsockopt(self->fd, IPPROTO_TCP, TCP_NODELAY, &no_delay, sizeof(no_delay)) == 0;
}
TS_API tsBool tsSocket_getDelay(Socket *self) {
	int no_delay = 0;
	socklen_t size = sizeof(no_delay);
	return self->fd >= 0 && getsockopt(self->fd, IPPROTO_TCP, TCP_NODELAY, &no_delay, &size) == 0 && no_delay == 0;
}

// the machine's IPv4 addresses (the loopback one only when there is no other), joined by the delimiter;
// the first one alone for an empty delimiter
TS_API const char *tsSocket_getAddress(const char *delimiter) {
	std::string ret, loopback;
	struct ifaddrs *list = nullptr;
	if(getifaddrs(&list) != 0) return ts_ret(ret);
	for(struct ifaddrs *it = list; it != nullptr; it = it->ifa_next) {
		if(it->ifa_addr == nullptr || it->ifa_addr->sa_family != AF_INET || (it->ifa_flags & IFF_UP) == 0) continue;
		char address[INET_ADDRSTRLEN] = { };
		inet_ntop(AF_INET, &((struct sockaddr_in*)it->ifa_addr)->sin_addr, address, sizeof(address));
		if(it->ifa_flags & IFF_LOOPBACK) loopback = address;
		else if(ret.empty()) ret = address;
		else if(delimiter != nullptr && delimiter[0] != '\0') ret += std::string(delimiter) + address;
	}
	freeifaddrs(list);
	return ts_ret(ret.empty() ? loopback : ret);
}

/*****************************************************************************\
 *
 * SocketSSL
 *
\*****************************************************************************/

struct SocketSSL : Socket {
	SocketSSL() : Socket(0) { }
	TS_CLONE(SocketSSL)
	
	void close() override {
		if(ssl) {
			if(connected) SSL_shutdown(ssl);
			SSL_free(ssl);
		}
		ssl = nullptr;
		connected = false;
		Socket::close();
	}
	
	// the handshake of either side over the opened descriptor
	bool start(SSL_CTX *context, bool server, const char *name) {
		if(fd < 0 || context == nullptr) return false;
		if(ssl) SSL_free(ssl);
		ssl = SSL_new(context);
		SSL_set_fd(ssl, fd);
		if(!server && name && name[0]) SSL_set_tlsext_host_name(ssl, name);
		connected = ((server) ? SSL_accept(ssl) : SSL_connect(ssl)) == 1;
		if(!connected) ERR_clear_error();
		return connected;
	}
	
	// a loaded server context: freed when the load failed, else it takes the old one's place
	bool set_server_context(SSL_CTX *context, bool ok) {
		if(!ok) {
			SSL_CTX_free(context);
			return false;
		}
		if(server_context) SSL_CTX_free(server_context);
		server_context = context;
		return true;
	}
	
	size_t read(void *dest, size_t size) override {
		if(ssl == nullptr) return Socket::read(dest, size);
		size_t done = 0;
		while(connected && done < size) {
			int ret = SSL_read(ssl, (uint8_t*)dest + done, (int)(size - done));
			if(ret <= 0) break;
			done += (size_t)ret;
		}
		return done;
	}
	size_t write(const void *src, size_t size) override {
		if(ssl == nullptr) return Socket::write(src, size);
		size_t done = 0;
		while(connected && done < size) {
			int ret = SSL_write(ssl, (const uint8_t*)src + done, (int)(size - done));
			if(ret <= 0) break;
			done += (size_t)ret;
		}
		return done;
	}
	bool isAvailable() const override { return (ssl && SSL_pending(ssl) > 0) || Socket::isAvailable(); }
	
	SSL_CTX *server_context = nullptr;
	SSL_CTX *client_context = nullptr;
	SSL *ssl = nullptr;
	bool connected = false;
};

TS_API SocketSSL *tsSocketSSL_new() { return new SocketSSL(); }
TS_DELETE(SocketSSL)

TS_API tsBool tsSocketSSL_isValidPtr(const SocketSSL *self) { return self != nullptr; }
TS_POINTER(SocketSSL, SocketSSL)
TS_DERIVED(SocketSSL, SocketSSL, Socket)
TS_DYNAMIC_CAST(SocketSSL, SocketSSL, Socket)
TS_API tsBool tsSocketSSL_isOwnerPtr(const SocketSSL *self) { return self != nullptr; }

// a PEM file holding the certificate and its private key: the server's side
TS_API tsBool tsSocketSSL_load_s(SocketSSL *self, const char *name) {
	if(name == nullptr) return false;
	SSL_CTX *context = SSL_CTX_new(TLS_server_method());
	bool ok = SSL_CTX_use_certificate_chain_file(context, name) == 1 && SSL_CTX_use_PrivateKey_file(context, name, SSL_FILETYPE_PEM) == 1 && SSL_CTX_check_private_key(context) == 1;
	if(!ok) ERR_clear_error();
	return self->set_server_context(context, ok);
}
TS_API tsBool tsSocketSSL_load_cS(SocketSSL *self, const String *name) { return tsSocketSSL_load_s(self, ts_cstr(name)); }

// the same PEM read from a stream: the certificate, the chain after it and the private key
TS_API tsBool tsSocketSSL_load_St(SocketSSL *self, Stream *stream) {
	std::string pem = ts_read_stream(stream);
	BIO *bio = BIO_new_mem_buf(pem.data(), (int)pem.size());
	SSL_CTX *context = SSL_CTX_new(TLS_server_method());
	X509 *cert = PEM_read_bio_X509_AUX(bio, nullptr, nullptr, nullptr);
	bool ret = cert && SSL_CTX_use_certificate(context, cert) == 1;
	X509_free(cert);
	for(X509 *chain = nullptr; ret && (chain = PEM_read_bio_X509(bio, nullptr, nullptr, nullptr)) != nullptr;) ret = SSL_CTX_add0_chain_cert(context, chain) == 1;
	BIO_reset(bio);
	EVP_PKEY *key = PEM_read_bio_PrivateKey(bio, nullptr, nullptr, nullptr);
	ret = ret && key && SSL_CTX_use_PrivateKey(context, key) == 1 && SSL_CTX_check_private_key(context) == 1;
	EVP_PKEY_free(key);
	BIO_free(bio);
	ERR_clear_error();
	return self->set_server_context(context, ret);
}

// the server: a connection accepted into the socket given and the server's handshake on it
TS_API tsBool tsSocketSSL_accept_SS(SocketSSL *self, SocketSSL *socket) {
	if(!tsSocket_accept(self, socket)) return false;
	if(self->server_context == nullptr) self->server_context = SSL_CTX_new(TLS_server_method());
	return socket->start(self->server_context, true, nullptr);
}

// a plain Socket given: the handshake where it is a SocketSSL, else the plain connection that Socket.accept takes
TS_API tsBool tsSocketSSL_accept_S(SocketSSL *self, Socket *socket) {
	SocketSSL *ssl = dynamic_cast<SocketSSL*>(socket);
	return ssl ? tsSocketSSL_accept_SS(self, ssl) : tsSocket_accept(self, socket);
}

// the client: the handshake over the connected socket, name sent as the server's name
TS_API tsBool tsSocketSSL_handshake(SocketSSL *self, const char *name) {
	if(self->client_context == nullptr) self->client_context = SSL_CTX_new(TLS_client_method());
	return self->start(self->client_context, false, name);
}

TS_API tsBool tsSocketSSL_isConnected(SocketSSL *self) { return self->connected; }
