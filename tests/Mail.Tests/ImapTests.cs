using System;
using System.Collections.Generic;
using App.Imap;
using MailBee;
using MailBee.ImapMail;
using MailBee.Security;
using Xunit;

namespace Mail.Tests
{
	/// <summary>
	/// The IMAP client against the dovecot that .ci/run starts; IMAP_HOST, IMAP_PORT, IMAP_TLS_PORT,
	/// IMAP_USER and IMAP_PASSWORD point elsewhere. Each test works on folders of its own.
	/// </summary>
	public class ImapTests
	{
		internal static string Setting(string name, string fallback)
		{
			return Environment.GetEnvironmentVariable(name) ?? fallback;
		}

		internal static Imap Create(SslStartupMode mode, int port)
		{
			Imap imap = new Imap();
			e.ImapResponseParser options = imap.Client.GetOptions();
			options.Name = Setting("IMAP_HOST", "127.0.0.1");
			options.Port = port;
			options.SslMode = mode;
			options.AccountName = Setting("IMAP_USER", "tester");
			options.Password = Setting("IMAP_PASSWORD", "secret");
			options.CertificateValidation = (sender, certificate, chain, errors) => true;
			return imap;
		}

		internal static int Port()
		{
			return int.Parse(Setting("IMAP_PORT", "10143"));
		}

		internal static EnvelopeFetcher Open()
		{
			Imap imap = Create(SslStartupMode.Manual, Port());
			imap.Client.Connect();
			imap.Client.Login();
			return imap.Client;
		}

		internal static string NewFolder(EnvelopeFetcher client)
		{
			string name = "T" + Guid.NewGuid().ToString("N").Substring(0, 12);
			client.CreateFolder(name);
			return name;
		}

		[Fact]
		public void GreetingGivesCapabilitiesAndLoginMethods()
		{
			Imap imap = Create(SslStartupMode.Manual, Port());
			imap.Client.Connect();
			Assert.NotNull(imap.Client.GetCapability("starttls"));
			Assert.Null(imap.Client.GetCapability("QUOTA"));
			Assert.Equal(AuthenticationMethods.Regular | AuthenticationMethods.SaslLogin | AuthenticationMethods.SaslPlain, imap.Client.GetAuthenticationMethods());
			imap.Client.Disconnect();
		}

		[Theory]
		[InlineData(AuthenticationMethods.Regular)]
		[InlineData(AuthenticationMethods.SaslLogin)]
		[InlineData(AuthenticationMethods.SaslPlain)]
		public void LogsInWithEachMethodAndOut(AuthenticationMethods method)
		{
			Imap imap = Create(SslStartupMode.Manual, Port());
			imap.Client.GetOptions().AuthMethods = method;
			imap.Client.Connect();
			imap.Client.Login();
			Assert.True(imap.Client.IsLoggedIn());
			Assert.NotNull(imap.Client.GetCapability("QUOTA"));
			imap.Client.Disconnect();
			Assert.False(imap.Client.IsConnected());
		}

		[Fact]
		public void RefusedPasswordThrows()
		{
			Imap imap = Create(SslStartupMode.Manual, Port());
			imap.Client.GetOptions().Password = "wrong";
			imap.Client.Connect();
			Assert.Throws<MailBeeImapNegativeResponseException>(() => imap.Client.Login());
			Assert.False(imap.Client.IsLoggedIn());
			imap.Client.Disconnect();
		}

		[Fact]
		public void StartTlsAndImplicitTls()
		{
			Imap imap = Create(SslStartupMode.UseStartTls, Port());
			int started = 0;
			imap.TlsStarted += (sender, args) => started++;
			imap.Client.Connect();
			Assert.Equal(1, started);
			Assert.NotNull(imap.Client.GetCapability("AUTH=PLAIN"));
			imap.Client.Login();
			imap.Client.Disconnect();

			imap = Create(SslStartupMode.OnConnect, int.Parse(Setting("IMAP_TLS_PORT", "10993")));
			imap.TlsStarted += (sender, args) => started++;
			imap.Client.Connect();
			Assert.Equal(2, started);
			imap.Client.Login();
			Assert.True(imap.Client.IsLoggedIn());
			imap.Client.Disconnect();
		}

		[Fact]
		public void RawAndBatchedCommandsWithTheirResponseLines()
		{
			EnvelopeFetcher client = Open();
			Assert.True(client.ExecuteCommand("X1 NOOP\r\n", true));
			Assert.True(client.SendRawCommand("CAPABILITY", true));
			Assert.Single(client.GetResponseLines("capability"));
			Assert.False(client.SendRawCommand("SELECT \"NoSuchFolder\"", false));
			Assert.True(client.ExecuteCommandBatch(new string[] { "NOOP", "STATUS \"INBOX\" (MESSAGES)", "CAPABILITY" }, true));
			string[] lines = client.GetResponseLines(null);
			Assert.Contains(lines, line => line.StartsWith("* STATUS", StringComparison.Ordinal));
			Assert.Equal(3, Array.FindAll(lines, line => line.StartsWith("MBN", StringComparison.Ordinal)).Length);
			Assert.Throws<MailBeeImapNegativeResponseException>(() => client.SendRawCommand("FOO", false));
			client.Disconnect();
		}

		[Fact]
		public void ConnectionAndSessionEventsReachTheComponent()
		{
			Imap imap = Create(SslStartupMode.Manual, Port());
			List<string> seen = new List<string>();
			imap.Connected += (sender, args) => seen.Add("connected " + args.RemoteEndPoint.Port);
			imap.LoggedIn += (sender, args) => seen.Add("loggedin");
			imap.Disconnected += (sender, args) => seen.Add("disconnected " + args.IsNormalShutdown);
			imap.DataSent += (sender, args) => seen.Add("sent");
			imap.DataReceived += (sender, args) => seen.Add("received");
			imap.ServerStatus += (sender, args) => seen.Add("status " + args.ResponseType);
			imap.MessageStatus += (sender, args) => seen.Add("message " + args.StatusID + " " + args.MessageNumber);
			imap.Client.Connect();
			imap.Client.Login();
			imap.Client.SelectFolder("INBOX", true);
			imap.Client.Disconnect();
			Assert.Equal("connected " + Port(), seen[1]);
			Assert.Equal("received", seen[0]);
			Assert.Contains("loggedin", seen);
			Assert.Contains("sent", seen);
			Assert.Contains("status FLAGS", seen);
			Assert.Contains("message EXISTS 0", seen);
			Assert.Equal("disconnected True", seen[seen.Count - 1]);
		}
	}
}
