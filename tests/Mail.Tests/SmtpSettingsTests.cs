/*
 * Tests for SmtpConnectionOptions. A zero connection limit is refused with error code 20 and the
 * limit stays -1. A limit of 2 allows that many acquisitions until one is released. A 300 ms
 * throttle interval blocks acquisition after MarkThrottleTime until the interval has passed.
 */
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
		public void ZeroConnectionLimitIsRefused()
		{
			SmtpConnectionOptions options = new SmtpConnectionOptions();
			Assert.Equal(20, Assert.Throws<MailBeeInvalidArgumentException>(() => options.SetMaxConnections(0)).ErrorCode);
			Assert.Equal(-1, options.GetMaxConnections());
		}

		[Fact]
		public void ConnectionLimitHoldsUntilReleased()
		{
			// The twelfth argument, 2, is the limit exercised below.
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
			// Here the limit is -1, and the fourteenth argument, 300, is the throttle interval.
			SmtpConnectionOptions options = new SmtpConnectionOptions("localhost", 25, 0, 1000, true, AuthenticationMethods.None, "", "", true, null, ExtendedSmtpOptions.Default, -1, -1, 300, null);
			Assert.True(options.TryAcquireConnection());
			options.MarkThrottleTime();
			Assert.False(options.TryAcquireConnection());
			// 400 ms leaves 100 ms of margin beyond the interval.
			Thread.Sleep(400);
			Assert.True(options.TryAcquireConnection());
		}
	}
}
