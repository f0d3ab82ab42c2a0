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
			bok = AuthenticationMethods.Auto;
			bor = SslStartupMode.Manual;
		}

		public string Name { get { return name; } set { name = value; } }

		public int Port { get { return port; } set { port = value; } }

		public SslStartupMode SslMode { get { return bor; } set { bor = value; } }

		public string AccountName { get { return bon; } set { bon = value; } }

		public string Password { get { return bop; } set { bop = value; } }

		public AuthenticationMethods AuthMethods { get { return bok; } set { bok = value; } }

		public MailBee.Proxy.ProxyServer Proxy { get { return bou; } set { bou = value; } }

		public override int GetDefaultPort()
		{
			return 143;
		}

		public object GetSessionOptions() { return null; }

		public SaslMethod GetSaslMethod() { return SaslMethod; }

		public SslStartupMode GetSslMode() { return bor; }

		public string GetHost() { return name; }

		public int GetPort() { return port; }

		public string GetAccountName() { return bon; }

		public string GetPassword() { return bop; }

		public AuthenticationMethods GetAuthMethods() { return bok; }

		public RemoteCertificateValidationCallback GetCertificateValidation() { return CertificateValidation; }
	}
}
