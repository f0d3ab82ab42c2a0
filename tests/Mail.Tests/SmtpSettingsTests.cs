using System.Threading;
using App.Mail;
using MailBee;
using MailBee.SmtpMail;
using Xunit;

namespace Mail.Tests
{
	public class SmtpSettingsTests
	{
		[Fact]
		public void ConstructorsFillTheSettings()
		{
			SmtpConnectionOptions plain = new SmtpConnectionOptions();
			Assert.Equal(Global.DefaultServerName, plain.name);
			Assert.Equal(25, plain.port);
			Assert.Equal(Global.DefaultTimeout, plain.timeout);
			Assert.Equal(Global.DefaultTimeout, plain.connectTimeout);
			Assert.Equal(AuthenticationMethods.None, plain.bok);
			Assert.Equal(string.Empty, plain.bon);
			Assert.True(plain.GetAutoEhlo());
			Assert.Equal(-1, plain.GetMaxConnections());
			Assert.Equal(ExtendedSmtpOptions.Default, plain.GetExtendedOptions());

			SmtpConnectionOptions login = new SmtpConnectionOptions("mail.example.org", "joe", "secret");
			Assert.Equal("mail.example.org", login.name);
			Assert.Equal(AuthenticationMethods.Auto, login.bok);
			Assert.Equal("joe", login.bon);
			Assert.Equal("secret", login.bop);
			Assert.Equal(MailBee.Proxy.ProxyProtocol.NoProxy, login.bou.Protocol);
		}

		[Fact]
		public void ZeroConnectionLimitIsRefused()
		{
			SmtpConnectionOptions options = new SmtpConnectionOptions();
			Assert.Equal(20, Assert.Throws<MailBeeInvalidArgumentException>(() => options.SetMaxConnections(0)).ErrorCode);
			Assert.Equal(-1, options.GetMaxConnections());
		}

		[Fact]
		public void ConnectionLimitHoldsUntilReleased()
		{
			SmtpConnectionOptions options = new SmtpConnectionOptions("localhost", 25, 0, 1000, true, AuthenticationMethods.None, "", "", true, null, ExtendedSmtpOptions.Default, 2, -1, 0, null);
			Assert.True(options.TryAcquireConnection());
			Assert.True(options.TryAcquireConnection());
			Assert.False(options.TryAcquireConnection());
			Assert.True(options.IsLimitReached());
			options.ReleaseConnection();
			Assert.True(options.TryAcquireConnection());
		}

		[Fact]
		public void ThrottleWaitsItsIntervalAfterAMark()
		{
			SmtpConnectionOptions options = new SmtpConnectionOptions("localhost", 25, 0, 1000, true, AuthenticationMethods.None, "", "", true, null, ExtendedSmtpOptions.Default, -1, -1, 300, null);
			Assert.True(options.TryAcquireConnection());
			options.MarkThrottleTime();
			Assert.False(options.TryAcquireConnection());
			Thread.Sleep(400);
			Assert.True(options.TryAcquireConnection());
		}
	}
}
