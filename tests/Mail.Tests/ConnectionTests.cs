/*
 * Integration tests for the transport connection and for the IMAP component's connection events.
 * They run through HTTP and SOCKS proxies, against loopback servers started inside each test.
 * Proxy builds the proxy settings from environment variables. StartEchoServer and
 * StartJoiningProxy each accept exactly one client, serve it on a background task and return the
 * port they picked. ReadLine gathers received bytes up to a line end, and ConnectAndDisconnect
 * runs one IMAP session in either sync or async form.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading.Tasks;
using ByteUtil;
using MailBee;
using MailBee.ImapMail;
using MailBee.Proxy;
using MailBee.Security;
using Xunit;

namespace Mail.Tests
{
	/// <summary>
	/// The proxies are the ones .ci/run starts (tests/Mail.Tests/Hosts); MAIL_TEST_* variables
	/// override their ports and login.
	/// </summary>
	public class ConnectionTests
	{
		/// <summary>
		/// The port depends on the protocol. A null password falls back to the configured one,
		/// which lets a test pass a wrong one instead.
		/// </summary>
		private static ProxyServer Proxy(ProxyProtocol protocol, string password)
		{
			ProxyServer proxy = new ProxyServer();
			proxy.Protocol = protocol;
			proxy.Name = ImapTests.Setting("MAIL_TEST_PROXY_HOST", "127.0.0.1");
			proxy.Port = int.Parse(protocol == ProxyProtocol.Http ? ImapTests.Setting("MAIL_TEST_HTTP_PROXY_PORT", "18888")
				: protocol == ProxyProtocol.Socks4 ? ImapTests.Setting("MAIL_TEST_SOCKS4_PORT", "11080") : ImapTests.Setting("MAIL_TEST_SOCKS5_PORT", "11081"));
			proxy.AccountName = ImapTests.Setting("MAIL_TEST_PROXY_USER", "mailproxy");
			proxy.Password = password ?? ImapTests.Setting("MAIL_TEST_PROXY_PASSWORD", "Proxy-Pass1");
			return proxy;
		}

		/// <summary>
		/// The far end: greets at once (so the greeting may ride in the proxy's reply), then echoes;
		/// with a certificate, all of it over TLS.
		/// </summary>
		private static int StartEchoServer(X509Certificate2 certificate = null)
		{
			// Port 0 lets the system pick a free port, which is read back once the listener has
			// started.
			TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			Task.Run(async () =>
			{
				using (TcpClient client = await listener.AcceptTcpClientAsync())
				{
					// The listener stops after the first accept, so each echo server serves one
					// client; the accepted connection stays open.
					listener.Stop();
					Stream stream = client.GetStream();
					// With a certificate, the TLS handshake happens before anything is written, so
					// the client must start TLS before it reads the greeting.
					if (certificate != null)
					{
						SslStream ssl = new SslStream(stream);
						await ssl.AuthenticateAsServerAsync(certificate);
						stream = ssl;
					}
					byte[] buffer = Encoding.ASCII.GetBytes("220 echo\r\n");
					await stream.WriteAsync(buffer, 0, buffer.Length);
					buffer = new byte[256];
					int read;
					// Echoes whatever arrives until the client closes and a read returns zero.
					while ((read = await stream.ReadAsync(buffer, 0, buffer.Length)) > 0)
					{
						await stream.WriteAsync(buffer, 0, read);
					}
				}
			});
			return ((IPEndPoint)listener.LocalEndpoint).Port;
		}

		private static async Task<string> ReadLine(TransportConnection conn, bool async)
		{
			byte[] buffer = new byte[256];
			int count = 0;
			// Loops until at least two bytes are held and the last one is LF. A zero-byte read
			// fails the test rather than looping forever.
			while (count < 2 || buffer[count - 1] != '\n')
			{
				int read = async ? await conn.ReceiveAsync(buffer, count) : conn.Receive(buffer, count);
				Assert.True(read > 0);
				count += read;
			}
			return Encoding.ASCII.GetString(buffer, 0, count);
		}

		[Theory]
		[InlineData(ProxyProtocol.Http, false)]
		[InlineData(ProxyProtocol.Http, true)]
		[InlineData(ProxyProtocol.Socks4, false)]
		[InlineData(ProxyProtocol.Socks4, true)]
		[InlineData(ProxyProtocol.Socks5, false)]
		[InlineData(ProxyProtocol.Socks5, true)]
		public async Task TunnelCarriesBytesBothWays(ProxyProtocol protocol, bool async)
		{
			int port = StartEchoServer();
			TransportConnection conn = new TransportConnection(TopLevelProtocolType.Smtp, 10000);
			if (async)
			{
				await conn.ConnectAsync("127.0.0.1", port, Proxy(protocol, null).CreateProxyClient());
				// The echo server greets at once, so the greeting is the first line read through
				// the tunnel.
				Assert.Equal("220 echo\r\n", await ReadLine(conn, true));
				await conn.SendAsync(Encoding.ASCII.GetBytes("ping\r\n"));
			}
			else
			{
				conn.Connect("127.0.0.1", port, Proxy(protocol, null).CreateProxyClient());
				Assert.Equal("220 echo\r\n", await ReadLine(conn, false));
				conn.Send(Encoding.ASCII.GetBytes("ping\r\n"));
			}
			Assert.Equal("ping\r\n", await ReadLine(conn, async));
			conn.Close();
			// The end point is the proxy's; it and the host name stay readable after Close.
			Assert.Equal(Proxy(protocol, null).Port, conn.GetRemoteEndPoint().Port);
			Assert.Equal("127.0.0.1", conn.GetRemoteHostName());
		}

		[Theory]
		[InlineData(false)]
		[InlineData(true)]
		public async Task DirectConnectionStartsTls(bool async)
		{
			X509Certificate2 certificate;
			using (RSA key = RSA.Create(2048))
			{
				// The self-signed certificate is valid from a day before to a day after now, so
				// small clock differences do not reject it.
				CertificateRequest request = new CertificateRequest("CN=localhost", key, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
				certificate = request.CreateSelfSigned(DateTimeOffset.Now.AddDays(-1), DateTimeOffset.Now.AddDays(1));
			}
			int port = StartEchoServer(certificate);
			TransportConnection conn = new TransportConnection(TopLevelProtocolType.Imap, 10000);
			// A self-signed certificate has no chain to check, so the callback accepts exactly
			// this certificate by comparing hashes.
			RemoteCertificateValidationCallback trust = (sender, cert, chain, errors) => cert.GetCertHashString() == certificate.GetCertHashString();
			if (async)
			{
				await conn.ConnectAsync("127.0.0.1", port, null);
				// TLS starts before any read, because the server's handshake comes before its
				// greeting.
				await conn.StartTlsAsync(SecurityProtocol.Auto, trust);
			}
			else
			{
				conn.Connect("127.0.0.1", port, null);
				conn.StartTls(SecurityProtocol.Auto, trust);
			}
			Assert.Equal("220 echo\r\n", await ReadLine(conn, async));
			conn.Send(Encoding.ASCII.GetBytes("tls\r\n"));
			Assert.Equal("tls\r\n", await ReadLine(conn, async));
			// With no proxy, the remote end point is the echo server itself.
			Assert.Equal(port, conn.GetRemoteEndPoint().Port);
			Assert.Equal(TopLevelProtocolType.Imap, conn.GetProtocol());
			conn.Close();
		}

		[Theory]
		[InlineData(ProxyProtocol.Http, false)]
		[InlineData(ProxyProtocol.Socks5, true)]
		public async Task WrongProxyPasswordIsRefused(ProxyProtocol protocol, bool async)
		{
			int port = StartEchoServer();
			TransportConnection conn = new TransportConnection(TopLevelProtocolType.Smtp, 10000);
			// The sync and async paths are expected to fail the same way, with the same exception
			// type and error code.
			MailBeeException e = async
				? await Assert.ThrowsAsync<MailBeeException>(() => conn.ConnectAsync("127.0.0.1", port, Proxy(protocol, "wrong").CreateProxyClient()))
				: Assert.Throws<MailBeeException>(() => conn.Connect("127.0.0.1", port, Proxy(protocol, "wrong").CreateProxyClient()));
			Assert.Equal(170, e.ErrorCode);
		}

		/// <summary>
		/// An HTTP proxy to the IMAP host that writes its reply and the server's greeting in one
		/// write, then relays.
		/// </summary>
		private static int StartJoiningProxy()
		{
			TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			Task.Run(async () =>
			{
				using (TcpClient client = await listener.AcceptTcpClientAsync())
				using (TcpClient server = new TcpClient())
				{
					listener.Stop();
					Stream near = client.GetStream();
					byte[] buffer = new byte[4096];
					// The client's CONNECT request is read and ignored; whatever target was asked
					// for, the proxy connects to the IMAP host.
					await near.ReadAsync(buffer, 0, buffer.Length);
					await server.ConnectAsync(ImapTests.Setting("IMAP_HOST", "127.0.0.1"), ImapTests.Port());
					Stream far = server.GetStream();
					// The server's greeting is read first so it can go out in the same write as
					// the proxy's reply.
					int read = await far.ReadAsync(buffer, 0, buffer.Length);
					// The client then gets the proxy reply and the IMAP greeting in one receive,
					// and must pass the bytes after the reply's blank line on to the IMAP layer.
					await near.WriteAsync(ByteArrays.Concat(Encoding.ASCII.GetBytes("HTTP/1.1 200 Connection established\r\n\r\n"), buffer.AsSpan(0, read).ToArray()));
					// Relays in both directions until either direction finishes.
					await Task.WhenAny(near.CopyToAsync(far), far.CopyToAsync(near));
				}
			});
			return ((IPEndPoint)listener.LocalEndpoint).Port;
		}

		private static async Task ConnectAndDisconnect(Imap imap, bool async)
		{
			if (async)
			{
				await imap.Client.ConnectAsync();
				await imap.Client.DisconnectAsync();
			}
			else
			{
				imap.Client.Connect();
				imap.Client.Disconnect();
			}
		}

		[Theory]
		[InlineData(false)]
		[InlineData(true)]
		public async Task DataEventsReportEachByteOnce(bool async)
		{
			Imap imap = ImapTests.Create(SslStartupMode.Manual, ImapTests.Port());
			imap.Client.GetOptions().Proxy = new ProxyServer { Protocol = ProxyProtocol.Http, Name = "127.0.0.1", Port = StartJoiningProxy() };
			List<byte> sending = new List<byte>(), sent = new List<byte>(), receiving = new List<byte>(), received = new List<byte>();
			imap.DataSending += (sender, args) => sending.AddRange(args.Data);
			imap.DataSent += (sender, args) => sent.AddRange(args.Data);
			imap.DataReceiving += (sender, args) => receiving.AddRange(args.Data);
			imap.DataReceived += (sender, args) => received.AddRange(args.Data);
			await ConnectAndDisconnect(imap, async);
			// The received data is expected to start with the proxy reply. The greeting's first
			// and last positions must match, so it is not reported twice.
			string text = Encoding.ASCII.GetString(received.ToArray());
			Assert.StartsWith("HTTP/1.1 200", text);
			Assert.Equal(text.IndexOf("* OK"), text.LastIndexOf("* OK"));
			// Every byte raised as receiving is also raised as received, in the same order;
			// sending and sent must match the same way.
			Assert.Equal(received, receiving);
			Assert.NotEmpty(sent);
			Assert.Equal(sent, sending);
		}

		[Theory]
		[InlineData(false)]
		[InlineData(true)]
		public async Task ConnectionStepsAreRaisedInOrder(bool async)
		{
			Imap imap = ImapTests.Create(SslStartupMode.Manual, ImapTests.Port());
			List<string> seen = new List<string>();
			imap.HostResolved += (sender, args) => seen.Add("resolved");
			imap.SocketCreating += (sender, args) => seen.Add("creating");
			imap.SocketConnected += (sender, args) => seen.Add("socket");
			imap.Connected += (sender, args) => seen.Add("connected");
			await ConnectAndDisconnect(imap, async);
			// The events are raised in a fixed order: name resolved, socket being created, socket
			// connected, then session connected.
			Assert.Equal(new List<string> { "resolved", "creating", "socket", "connected" }, seen);
		}

		[Fact]
		public void ProxySettingsRefuseBadValues()
		{
			ProxyServer proxy = new ProxyServer();
			Assert.Null(proxy.CreateProxyClient());
			// 65536 is one past the largest TCP port.
			Assert.Equal(23, Assert.Throws<MailBeeInvalidArgumentException>(() => proxy.Port = 65536).ErrorCode);
			Assert.Equal(21, Assert.Throws<MailBeeInvalidArgumentException>(() => proxy.Password = null).ErrorCode);
			proxy.Protocol = ProxyProtocol.Socks5;
			Assert.Equal("SOCKS5", proxy.GetProtocolName());
		}
	}
}
