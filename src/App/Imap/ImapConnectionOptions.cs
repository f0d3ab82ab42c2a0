using System.Net.Security;
using App.Mail;
using MailBee;
using MailBee.Security;

namespace App.Imap
{
	/// <summary>
	/// The IMAP server to connect to and how: host, port (143), SSL mode, account, login methods and
	/// proxy, in the fields of ServerSettings.
	/// </summary>
	internal class ImapConnectionOptions : ServerSettings
	{
		public SaslMethod SaslMethod;

		/// <summary>
		/// Checks the server's certificate; null leaves it to the system's trust.
		/// </summary>
		public RemoteCertificateValidationCallback CertificateValidation;

		public ImapConnectionOptions()
		{
			name = Global.DefaultServerName;
			port = GetDefaultPort();
			authMethods = AuthenticationMethods.Auto;
			sslMode = SslStartupMode.Manual;
		}

		public string Name { get { return name; } set { name = value; } }

		public int Port { get { return port; } set { port = value; } }

		public SslStartupMode SslMode { get { return sslMode; } set { sslMode = value; } }

		public string AccountName { get { return accountName; } set { accountName = value; } }

		public string Password { get { return password; } set { password = value; } }

		public AuthenticationMethods AuthMethods { get { return authMethods; } set { authMethods = value; } }

		public MailBee.Proxy.ProxyServer Proxy { get { return proxy; } set { proxy = value; } }

		public override int GetDefaultPort()
		{
			return 143;
		}

		public object GetSessionOptions() { return null; }

		public SaslMethod GetSaslMethod() { return SaslMethod; }

		public SslStartupMode GetSslMode() { return sslMode; }

		public string GetHost() { return name; }

		public int GetPort() { return port; }

		public string GetAccountName() { return accountName; }

		public string GetPassword() { return password; }

		public AuthenticationMethods GetAuthMethods() { return authMethods; }

		public RemoteCertificateValidationCallback GetCertificateValidation() { return CertificateValidation; }
	}
}
