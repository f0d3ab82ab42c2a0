using System.Net;
using MailBee;
using MailBee.Proxy;
using MailBee.Security;
using MailBee.SmtpMail;

namespace App.Mail
{
	/// <summary>
	/// Settings of one server that a component connects to: name, port, timeouts, login, TLS,
	/// proxy and local end point. The derived class fills them in its constructors.
	/// </summary>
	internal class ServerSettings
	{
		internal string name;
		internal int port;
		internal int timeout;
		internal int connectTimeout;
		internal bool pipelining;
		internal AuthenticationMethods authMethods;
		internal AuthenticationOptions authOptions;
		internal object bom;
		internal string accountName;
		internal object boo;
		internal string password;
		internal SslStartupMode sslMode;
		internal SecurityProtocol securityProtocol;
		internal ClientServerCertificates certificates;
		internal ProxyServer proxy;
		internal EndPoint localEndPoint;

		public virtual int GetDefaultPort()
		{
			return 0;
		}

		public void SetName(string name)
		{
			this.name = name;
		}

		public void SetPort(int port)
		{
			this.port = port;
		}

		/// <summary>
		/// Milliseconds to wait for each send and receive.
		/// </summary>
		public void SetTimeout(int timeout)
		{
			this.timeout = timeout;
		}

		/// <summary>
		/// Milliseconds to wait for the connection to open.
		/// </summary>
		public void SetConnectTimeout(int timeout)
		{
			this.connectTimeout = timeout;
		}
	}

	/// <summary>
	/// Base of objects a process shares among its components.
	/// </summary>
	internal class ComponentBase
	{
	}
}

namespace MailBee
{
	[System.Flags]
	public enum AuthenticationOptions
	{
		None = 0,
		/// <summary>
		/// Try the simplest login methods the server offers first.
		/// </summary>
		PreferSimpleMethods = 1
	}
}

namespace MailBee.Security
{
	/// <summary>
	/// The certificate settings of a server's TLS session; the defaults leave the checks to the
	/// system.
	/// </summary>
	public class ClientServerCertificates
	{
	}
}

namespace App.Mail
{
	internal static class SmtpOptionsFactory
	{
		/// <summary>
		/// The extended options of new SMTP settings: in safe mode CHUNKING is not used.
		/// </summary>
		public static ExtendedSmtpOptions GetDefaultOptions()
		{
			return Global.SafeMode ? ExtendedSmtpOptions.NoChunking : ExtendedSmtpOptions.Default;
		}
	}
}
