using System.Net.Security;
using ByteUtil;
using MailBee;
using MailBee.Security;

namespace e
{
	/// <summary>
	/// The IMAP server to connect to and how: host, port (143), SSL mode, account and login methods.
	/// </summary>
	internal class ImapResponseParser : ResponseReader
	{
		public string Name = "127.0.0.1";
		public int Port = 143;
		public SslStartupMode SslMode = SslStartupMode.Manual;
		public string AccountName;
		public string Password;
		public AuthenticationMethods AuthMethods = AuthenticationMethods.Auto;
		public SaslMethod SaslMethod;

		/// <summary>
		/// Checks the server's certificate; null leaves it to the system's trust.
		/// </summary>
		public RemoteCertificateValidationCallback CertificateValidation;

		public override int GetDefaultPort()
		{
			return 143;
		}

		public object GetSessionOptions() { return null; }

		public SaslMethod GetSaslMethod() { return SaslMethod; }

		public SslStartupMode GetSslMode() { return SslMode; }

		public string GetHost() { return Name; }

		public int GetPort() { return Port; }

		public string GetAccountName() { return AccountName; }

		public string GetPassword() { return Password; }

		public AuthenticationMethods GetAuthMethods() { return AuthMethods; }

		public RemoteCertificateValidationCallback GetCertificateValidation() { return CertificateValidation; }
	}
}
