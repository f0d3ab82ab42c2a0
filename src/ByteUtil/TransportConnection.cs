using System;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Threading.Tasks;
using Mail.Connection;
using MailBee;
using MailBee.Security;

namespace ByteUtil
{
	/// <summary>
	/// A TCP connection to a server, opened directly or through a proxy tunnel, with TLS started on
	/// demand. The remote end point, host name and protocol stay readable after Close. Bytes that
	/// came after a proxy's reply are returned by the next reads before the socket is read again;
	/// the data events saw them with the reply.
	/// </summary>
	internal class TransportConnection
	{
		private TopLevelProtocolType protocol;
		private int timeout;
		private Socket socket;
		private Stream stream;
		private IPEndPoint remoteEndPoint;
		private string remoteHostName;
		private byte[] pending = new byte[0];
		private int pendingStart;

		/// <summary>
		/// The component whose data events see every chunk sent and received (may be null), and
		/// the session those chunks are reported for.
		/// </summary>
		public DataRelay relay;
		public ResponseContext context;

		/// <summary>
		/// timeout is in milliseconds for each send and receive; 0 or less waits forever.
		/// </summary>
		public TransportConnection(TopLevelProtocolType protocol, int timeout)
		{
			this.protocol = protocol;
			this.timeout = timeout;
		}

		/// <summary>
		/// Resolves host and connects to it on port, or to the proxy, which then opens the tunnel
		/// to host and port.
		/// </summary>
		public void Connect(string host, int port, ProxyClientBase proxy)
		{
			string name = (proxy == null) ? host : proxy.ProxyHost;
			IPAddress[] addresses = Dns.GetHostAddresses(name);
			Open(host, name, addresses, (proxy == null) ? port : proxy.ProxyPort);
			socket.Connect(addresses, (proxy == null) ? port : proxy.ProxyPort);
			Opened();
			if (proxy != null)
			{
				proxy.Connect(this, host, port);
			}
		}

		public async Task ConnectAsync(string host, int port, ProxyClientBase proxy)
		{
			string name = (proxy == null) ? host : proxy.ProxyHost;
			IPAddress[] addresses = await Dns.GetHostAddressesAsync(name);
			Open(host, name, addresses, (proxy == null) ? port : proxy.ProxyPort);
			await socket.ConnectAsync(addresses, (proxy == null) ? port : proxy.ProxyPort);
			Opened();
			if (proxy != null)
			{
				await proxy.ConnectAsync(this, host, port);
			}
		}

		/// <summary>
		/// The owner's connection events, or null while it raises none.
		/// </summary>
		private IConnectionEvents Events()
		{
			return (relay != null && relay.IsEventsEnabled() && !relay.IsRaisingSuppressed()) ? relay as IConnectionEvents : null;
		}

		/// <summary>
		/// name (the server's, or the proxy's) has resolved to addresses; the socket is made to
		/// connect to them on port.
		/// </summary>
		private void Open(string host, string name, IPAddress[] addresses, int port)
		{
			remoteHostName = host;
			remoteEndPoint = null;
			pending = new byte[0];
			pendingStart = 0;
			IConnectionEvents events = Events();
			if (events != null && events.WantsHostResolved())
			{
				events.OnHostResolved(new HostResolvedEventArgs(name, addresses, context));
			}
			if (events != null && events.WantsSocketCreating())
			{
				events.OnSocketCreating(new SocketCreatingEventArgs(new IPEndPoint(addresses[0], port), context));
			}
			socket = new Socket(SocketType.Stream, ProtocolType.Tcp);
			if (timeout > 0)
			{
				socket.SendTimeout = timeout;
				socket.ReceiveTimeout = timeout;
			}
		}

		private void Opened()
		{
			remoteEndPoint = (IPEndPoint)socket.RemoteEndPoint;
			if (remoteEndPoint.Address.IsIPv4MappedToIPv6)
			{
				remoteEndPoint = new IPEndPoint(remoteEndPoint.Address.MapToIPv4(), remoteEndPoint.Port);
			}
			stream = new NetworkStream(socket, true);
			IConnectionEvents events = Events();
			if (events != null && events.WantsSocketConnected())
			{
				events.OnSocketConnected(new SocketConnectedEventArgs(remoteEndPoint, context));
			}
		}

		/// <summary>
		/// Puts bytes back in front of what the next reads return (a proxy's reply can carry the
		/// server's first bytes).
		/// </summary>
		public void Unread(byte[] data)
		{
			if (data != null && data.Length > 0)
			{
				byte[] rest = new byte[pending.Length - pendingStart];
				Buffer.BlockCopy(pending, pendingStart, rest, 0, rest.Length);
				pending = ByteArrays.Concat(data, rest);
				pendingStart = 0;
			}
		}

		/// <summary>
		/// Sends the whole buffer.
		/// </summary>
		public void Send(byte[] data)
		{
			if (relay != null)
			{
				relay.ForwardUpstream(data, 0, data.Length, context);
			}
			stream.Write(data, 0, data.Length);
			if (relay != null)
			{
				relay.RelayUpstream(data, 0, data.Length, context);
			}
		}

		public async Task SendAsync(byte[] data)
		{
			if (relay != null)
			{
				await relay.ForwardUpstreamAsync(data, 0, data.Length, context);
			}
			await stream.WriteAsync(data, 0, data.Length);
			if (relay != null)
			{
				await relay.RelayUpstreamAsync(data, 0, data.Length, context);
			}
		}

		/// <summary>
		/// Reads what is there, at most up to the end of buffer, into buffer from offset on.
		/// Returns the count, 0 when the server closed the connection.
		/// </summary>
		public int Receive(byte[] buffer, int offset)
		{
			int count = TakePending(buffer, offset);
			if (count > 0)
			{
				return count;
			}
			count = stream.Read(buffer, offset, buffer.Length - offset);
			if (relay != null && count > 0)
			{
				relay.ForwardDownstream(buffer, offset, count, context);
				relay.RelayDownstream(buffer, offset, count, context);
			}
			return count;
		}

		public async Task<int> ReceiveAsync(byte[] buffer, int offset)
		{
			int count = TakePending(buffer, offset);
			if (count > 0)
			{
				return count;
			}
			count = await stream.ReadAsync(buffer, offset, buffer.Length - offset);
			if (relay != null && count > 0)
			{
				await relay.ForwardDownstreamAsync(buffer, offset, count, context);
				await relay.RelayDownstreamAsync(buffer, offset, count, context);
			}
			return count;
		}

		private int TakePending(byte[] buffer, int offset)
		{
			int count = Math.Min(pending.Length - pendingStart, buffer.Length - offset);
			Buffer.BlockCopy(pending, pendingStart, buffer, offset, count);
			pendingStart += count;
			return count;
		}

		/// <summary>
		/// Starts TLS over the open connection. protocols of Auto leaves the choice to the system;
		/// validation of null checks the server's certificate the system's way.
		/// </summary>
		public void StartTls(SecurityProtocol protocols, RemoteCertificateValidationCallback validation)
		{
			SslStream ssl = new SslStream(stream, false, validation);
			ssl.AuthenticateAsClient(remoteHostName, null, (SslProtocols)protocols, false);
			stream = ssl;
		}

		public async Task StartTlsAsync(SecurityProtocol protocols, RemoteCertificateValidationCallback validation)
		{
			SslStream ssl = new SslStream(stream, false, validation);
			await ssl.AuthenticateAsClientAsync(remoteHostName, null, (SslProtocols)protocols, false);
			stream = ssl;
		}

		public void Close()
		{
			if (stream != null)
			{
				stream.Dispose();
				stream = null;
			}
			else if (socket != null)
			{
				socket.Dispose();
			}
			socket = null;
		}

		public Socket GetSocket()
		{
			return socket;
		}

		public Stream GetStream()
		{
			return stream;
		}

		/// <summary>
		/// Bytes ready to read without waiting (put-back bytes and the socket's; not what TLS
		/// still holds decrypted).
		/// </summary>
		public int GetAvailableBytes()
		{
			return pending.Length - pendingStart + (socket == null ? 0 : socket.Available);
		}

		public IPEndPoint GetRemoteEndPoint()
		{
			return remoteEndPoint;
		}

		public string GetRemoteHostName()
		{
			return remoteHostName;
		}

		public TopLevelProtocolType GetProtocol()
		{
			return protocol;
		}
	}
}
