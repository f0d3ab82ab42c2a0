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

		internal static MailBee.Mime.MailMessage Message(string subject)
		{
			MailBee.Mime.MailMessage message = new MailBee.Mime.MailMessage();
			message.LoadMessage(System.Text.Encoding.ASCII.GetBytes("From: Ann <ann@example.com>\r\nTo: bob@example.com\r\nSubject: " + subject + "\r\nDate: Mon, 14 Dec 2026 06:00:00 +0000\r\n\r\nHello, " + subject + ".\r\n"));
			return message;
		}

		internal static UidPlusResult Upload(EnvelopeFetcher client, string folder, string subject, string flags)
		{
			UidPlusResult result = new UidPlusResult();
			client.UploadMessage(Message(subject), folder, flags, null, false, result);
			return result;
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

		[Fact]
		public void CreatesRenamesSubscribesAndDeletesFolders()
		{
			EnvelopeFetcher client = Open();
			string name = NewFolder(client);
			client.RenameFolder(name, name + "Caf\u00e9");
			client.SubscribeFolder(name + "Caf\u00e9");
			Assert.NotNull(client.ListFolders(true, "", name + "*").Find(name + "Caf\u00e9"));
			Assert.Equal(name + "Caf&AOk-", client.ListFolders(false, "", name + "*")[0].RawName);
			client.UnsubscribeFolder(name + "Caf\u00e9");
			Assert.Empty(client.ListFolders(true, "", name + "*"));
			client.DeleteFolder(name + "Caf\u00e9");
			Assert.Empty(client.ListFolders(false, "", name + "*"));
			client.Disconnect();
		}

		[Fact]
		public void RefusedFolderCommandsThrow()
		{
			EnvelopeFetcher client = Open();
			string name = NewFolder(client);
			Assert.Throws<MailBeeImapNegativeResponseException>(() => client.CreateFolder(name));
			Assert.Throws<MailBeeImapNegativeResponseException>(() => client.SelectFolder(name + "x", false));
			Assert.False(client.IsFolderSelectedState());
			Assert.Throws<MailBeeInvalidStateException>(() => client.EnsureSelected());
			client.DeleteFolder(name);
			client.Disconnect();
		}

		[Fact]
		public void SelectsAndExaminesWithCountersAndFlags()
		{
			EnvelopeFetcher client = Open();
			string name = NewFolder(client);
			Upload(client, name, "one", "\\Seen");
			Upload(client, name, "two", null);
			client.SelectFolder(name, false);
			Assert.True(client.IsFolderSelectedState());
			Assert.False(client.IsExamineModeState());
			Assert.Equal(2, client.GetMessageCount());
			Assert.Equal(2, client.GetRecentCount());
			Assert.True(client.GetUidValidity() > 0);
			Assert.Equal(3, client.GetUidNext());
			Assert.Contains("\\*", client.GetPermanentFlags().Keywords);
			Assert.DoesNotContain("\\*", client.GetSelectedFlags().Keywords);
			Assert.Equal(SystemMessageFlags.Seen | SystemMessageFlags.Answered | SystemMessageFlags.Flagged | SystemMessageFlags.Deleted | SystemMessageFlags.Draft, client.GetSelectedFlags().SystemFlags);
			client.CloseFolder(false);
			Assert.False(client.IsFolderSelectedState());
			client.SelectFolder(name, true);
			Assert.True(client.IsExamineModeState());
			Assert.Equal(2, client.GetMessageCount());
			client.CloseFolder(true);
			Assert.False(client.IsFolderSelectedState());
			client.DeleteFolder(name);
			client.Disconnect();
		}

		[Fact]
		public void ExpungesByUidThenAll()
		{
			EnvelopeFetcher client = Open();
			string name = NewFolder(client);
			for (int i = 0; i < 3; i++)
			{
				Upload(client, name, "m" + i, "\\Deleted");
			}
			client.SelectFolder(name, false);
			client.ExpungeFolder("2", true);
			Assert.Equal(2, client.GetMessageCount());
			Assert.Equal("1,3", client.SearchAndSortMessages(true, null, null, null).ToString());
			client.ExpungeFolder(null, true);
			Assert.Equal(0, client.GetMessageCount());
			client.CloseFolder(false);
			client.DeleteFolder(name);
			client.Disconnect();
		}

		[Fact]
		public void FolderStatusQuotaListsAndNamespaces()
		{
			Imap imap = Create(SslStartupMode.Manual, Port());
			imap.Client.Connect();
			Assert.Throws<MailBeeProtocolExtensionNotSupportedException>(() => imap.Client.GetNamespaces());
			imap.Client.Login();
			EnvelopeFetcher client = imap.Client;
			string name = NewFolder(client);
			Upload(client, name, "one", null);
			FolderStatus status = client.GetFolderStatus(name);
			Assert.Equal(name, status.Name);
			Assert.Equal(1, status.MessageCount);
			Assert.Equal(1, status.UnseenCount);
			Assert.Equal(2, status.UidNext);
			FolderQuota quota = client.GetFolderQuota(name);
			Assert.Equal("User quota", quota.QuotaName);
			Assert.Equal(10240, quota.StorageLimit);
			Assert.Equal(1000, quota.MessageLimit);
			Assert.True(quota.MessageUsage >= 1);
			FolderCollection all = client.ListFolders(false, null, null);
			Assert.Equal(FolderFlags.Trash | FolderFlags.HasNoChildren, all.Find("Trash").Flags);
			Assert.Equal("/", all.Find("INBOX").Delimiter);
			Assert.NotNull(client.ListFolders(true, "", "*").Find("Sent"));
			client.SetLegacyNamespace(true);
			Assert.False(client.IsLegacyNamespace());
			ImapNamespaceCollectionSet namespaces = client.GetNamespaces();
			Assert.Equal("", namespaces.PersonalNamespaces[0].Prefix);
			Assert.Equal("/", namespaces.PersonalNamespaces[0].Delimiter);
			Assert.Empty(namespaces.SharedNamespaces);
			client.DeleteFolder(name);
			client.Disconnect();
		}
	}
}
