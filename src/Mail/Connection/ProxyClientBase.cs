using System.Text;
using System.Threading.Tasks;
using ByteUtil;
using MailBee;

namespace Mail.Connection
{
	/// <summary>
	/// Opens a tunnel through a proxy over a connection already made to the proxy: sends the
	/// request, reads the reply and checks it. Bytes that came after the reply belong to the
	/// server behind the proxy and go back to the connection.
	/// </summary>
	internal abstract class ProxyClientBase
	{
		private string proxyHost;
		private int proxyPort;

		protected TransportConnection conn;

		protected Encoding encoding;

		/// <summary>
		/// The bytes received after the proxy's reply, not the reply itself.
		/// </summary>
		protected byte[] response;

		protected string userName;

		protected string password;

		public ProxyClientBase(string proxyHost, int proxyPort, Encoding encoding)
		{
			this.proxyHost = proxyHost;
			this.proxyPort = proxyPort;
			this.encoding = encoding;
		}

		public string ProxyHost
		{
			get { return proxyHost; }
		}

		public int ProxyPort
		{
			get { return proxyPort; }
		}

		protected abstract void SendConnectRequest(string host, int port);

		protected abstract byte[] ReceiveResponse();

		protected abstract bool IsSuccessResponse(byte[] data);

		protected abstract Task SendConnectRequestAsync(string host, int port);

		protected abstract Task<byte[]> ReceiveResponseAsync();

		public void Connect(TransportConnection connection, string host, int port)
		{
			conn = connection;
			response = null;
			SendConnectRequest(host, port);
			Finish(ReceiveResponse());
		}

		public async Task ConnectAsync(TransportConnection connection, string host, int port)
		{
			conn = connection;
			response = null;
			await SendConnectRequestAsync(host, port);
			Finish(await ReceiveResponseAsync());
		}

		private void Finish(byte[] reply)
		{
			if (!IsSuccessResponse(reply))
			{
				throw Refused();
			}
			conn.Unread(response);
		}

		protected MailBeeException Refused()
		{
			conn.Close();
			return new MailBeeException(170, string.Format(Resources.Instance.ErrorDesc_ProxyRefused01, proxyHost, proxyPort));
		}
	}
}
