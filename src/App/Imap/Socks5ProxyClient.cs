using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using ByteUtil;
using Mail.Connection;

namespace App.Imap
{
	/// <summary>
	/// Proxy client that opens a tunnel through a SOCKS5 proxy (RFC 1928), logging in with the
	/// user name and password (RFC 1929) when a user name is set.
	/// </summary>
	internal class Socks5ProxyClient : ProxyClientBase
	{
		public Socks5ProxyClient(string proxyHost, int proxyPort, string userName, string password, Encoding encoding) : base(proxyHost, proxyPort, encoding)
		{
			this.userName = userName;
			this.password = password;
		}

		/// <summary>
		/// Offers no login, and user/password login too when a user name is set.
		/// </summary>
		private byte[] BuildGreeting()
		{
			return string.IsNullOrEmpty(userName) ? new byte[] { 5, 1, 0 } : new byte[] { 5, 2, 0, 2 };
		}

		private byte[] BuildLogin()
		{
			byte[] name = encoding.GetBytes(userName);
			byte[] pass = encoding.GetBytes(password);
			byte[] login = new byte[3 + name.Length + pass.Length];
			login[0] = 1;
			login[1] = (byte)name.Length;
			name.CopyTo(login, 2);
			login[2 + name.Length] = (byte)pass.Length;
			pass.CopyTo(login, 3 + name.Length);
			return login;
		}

		/// <summary>
		/// CONNECT with the address as IPv4, IPv6 or a name for the proxy to resolve, and the port
		/// high byte first.
		/// </summary>
		private byte[] BuildRequest(string host, int port)
		{
			IPAddress address;
			byte[] addr;
			byte type;
			if (IPAddress.TryParse(host, out address))
			{
				addr = address.GetAddressBytes();
				type = (byte)(address.AddressFamily == AddressFamily.InterNetworkV6 ? 4 : 1);
			}
			else
			{
				byte[] name = encoding.GetBytes(host);
				addr = new byte[name.Length + 1];
				addr[0] = (byte)name.Length;
				name.CopyTo(addr, 1);
				type = 3;
			}
			byte[] head = new byte[] { 5, 1, 0, type };
			return ByteArrays.Concat(ByteArrays.Concat(head, addr), new byte[] { (byte)(port >> 8), (byte)port });
		}

		/// <summary>
		/// The method the proxy chose must be one offered; after a login the status must be 0.
		/// </summary>
		private bool IsLoginNeeded(byte[] choice)
		{
			if (choice[0] != 5 || (choice[1] != 0 && (choice[1] != 2 || string.IsNullOrEmpty(userName))))
			{
				throw Refused();
			}
			return choice[1] == 2;
		}

		private void CheckLogin(byte[] status)
		{
			if (status[1] != 0)
			{
				throw Refused();
			}
		}

		/// <summary>
		/// Length of the reply from its first five bytes: 4 header bytes, the address and 2 port
		/// bytes.
		/// </summary>
		private static int ReplyLength(byte[] head)
		{
			switch (head[3])
			{
				case 1:
					return 10;
				case 4:
					return 22;
				default:
					return 7 + head[4];
			}
		}

		/// <summary>
		/// Fills array from offset to its end, so nothing of what follows is taken; fails when the
		/// proxy closes.
		/// </summary>
		private byte[] Read(byte[] array, int offset)
		{
			while (offset < array.Length)
			{
				int read = conn.Receive(array, offset);
				if (read <= 0)
				{
					throw Refused();
				}
				offset += read;
			}
			return array;
		}

		private async Task<byte[]> ReadAsync(byte[] array, int offset)
		{
			while (offset < array.Length)
			{
				int read = await conn.ReceiveAsync(array, offset);
				if (read <= 0)
				{
					throw Refused();
				}
				offset += read;
			}
			return array;
		}

		protected override void SendConnectRequest(string host, int port)
		{
			conn.Send(this.BuildGreeting());
			if (this.IsLoginNeeded(this.Read(new byte[2], 0)))
			{
				conn.Send(this.BuildLogin());
				this.CheckLogin(this.Read(new byte[2], 0));
			}
			conn.Send(this.BuildRequest(host, port));
		}

		protected override byte[] ReceiveResponse()
		{
			byte[] head = this.Read(new byte[5], 0);
			byte[] reply = new byte[ReplyLength(head)];
			head.CopyTo(reply, 0);
			return this.Read(reply, head.Length);
		}

		protected override bool IsSuccessResponse(byte[] data)
		{
			return data[0] == 5 && data[1] == 0;
		}

		protected override async Task SendConnectRequestAsync(string host, int port)
		{
			await conn.SendAsync(this.BuildGreeting());
			if (this.IsLoginNeeded(await this.ReadAsync(new byte[2], 0)))
			{
				await conn.SendAsync(this.BuildLogin());
				this.CheckLogin(await this.ReadAsync(new byte[2], 0));
			}
			await conn.SendAsync(this.BuildRequest(host, port));
		}

		protected override async Task<byte[]> ReceiveResponseAsync()
		{
			byte[] head = await this.ReadAsync(new byte[5], 0);
			byte[] reply = new byte[ReplyLength(head)];
			head.CopyTo(reply, 0);
			return await this.ReadAsync(reply, head.Length);
		}
	}
}
