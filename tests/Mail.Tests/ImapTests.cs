/*
 * Integration tests of the IMAP client against a live server, run through the same calls in sync
 * and async form. The helpers read settings from environment variables, build a configured
 * component, connect and log in, create uniquely named folders and upload a fixed message. Most
 * tests follow the same order: open a session, make a folder and fill it, select it, run the calls
 * under test, then close, delete and disconnect. Global.Pipelining is shared static state, so
 * tests that change it restore it in a finally block.
 */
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
			// An environment variable that is set always wins over the fallback.
			return Environment.GetEnvironmentVariable(name) ?? fallback;
		}

		internal static Imap Create(SslStartupMode mode, int port)
		{
			Imap imap = new Imap();
			ImapConnectionOptions options = imap.Client.GetOptions();
			options.Name = Setting("IMAP_HOST", "127.0.0.1");
			options.Port = port;
			options.SslMode = mode;
			options.AccountName = Setting("IMAP_USER", "tester");
			options.Password = Setting("IMAP_PASSWORD", "secret");
			// Accepts any certificate the server presents, so the TLS tests connect to the test
			// server.
			options.CertificateValidation = (sender, certificate, chain, errors) => true;
			return imap;
		}

		internal static int Port()
		{
			return int.Parse(Setting("IMAP_PORT", "10143"));
		}

		/// <summary>
		/// Connects without TLS and logs in, returning a client ready for folder commands.
		/// </summary>
		internal static EnvelopeFetcher Open()
		{
			Imap imap = Create(SslStartupMode.Manual, Port());
			imap.Client.Connect();
			imap.Client.Login();
			return imap.Client;
		}

		private static int BufferSize(EnvelopeFetcher client)
		{
			// Reads the receive buffer size of the session's live channel; envelope downloads are
			// expected to change it.
			return client.GetSession().GetChannel().ReceiveBufferSize;
		}

		internal static string NewFolder(EnvelopeFetcher client)
		{
			// "T" plus the first 12 hex digits of a new GUID gives a 13-character name made only
			// of letters and digits, so tests never share folders.
			string name = "T" + Guid.NewGuid().ToString("N").Substring(0, 12);
			client.CreateFolder(name);
			return name;
		}

		internal static MailBee.Mime.MailMessage Message(string subject)
		{
			MailBee.Mime.MailMessage message = new MailBee.Mime.MailMessage();
			// The subject goes into both the Subject header and the body line, so later tests can
			// check either one.
			message.LoadMessage(System.Text.Encoding.ASCII.GetBytes("From: Ann <ann@example.com>\r\nTo: bob@example.com\r\nSubject: " + subject + "\r\nDate: Mon, 14 Dec 2026 06:00:00 +0000\r\n\r\nHello, " + subject + ".\r\n"));
			return message;
		}

		internal static UidPlusResult Upload(EnvelopeFetcher client, string folder, string subject, string flags)
		{
			UidPlusResult result = new UidPlusResult();
			// The server's UIDPLUS data, such as the new UID, is written into result.
			client.UploadMessage(Message(subject), folder, flags, null, false, result);
			return result;
		}

		[Fact]
		public void GreetingGivesCapabilitiesAndLoginMethods()
		{
			Imap imap = Create(SslStartupMode.Manual, Port());
			imap.Client.Connect();
			// Before login the server offers STARTTLS but not QUOTA; the login test below expects
			// QUOTA afterwards, so capabilities are read again after login.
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
			// Restricts the client to the one method under test.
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
			// A refused login raises a negative-response exception but leaves the connection open,
			// so Disconnect still works.
			Assert.Throws<MailBeeImapNegativeResponseException>(() => imap.Client.Login());
			Assert.False(imap.Client.IsLoggedIn());
			imap.Client.Disconnect();
		}

		[Fact]
		public void StartTlsAndImplicitTls()
		{
			Imap imap = Create(SslStartupMode.UseStartTls, Port());
			int started = 0;
			// The counter is shared by both components, so it should read 1 after the STARTTLS
			// connect and 2 after the implicit TLS one.
			imap.TlsStarted += (sender, args) => started++;
			imap.Client.Connect();
			Assert.Equal(1, started);
			// The test expects AUTH=PLAIN to be advertised once TLS is up.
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
			// ExecuteCommand takes a full line with its own tag and CRLF, while SendRawCommand
			// takes a bare command.
			Assert.True(client.ExecuteCommand("X1 NOOP\r\n", true));
			Assert.True(client.SendRawCommand("CAPABILITY", true));
			Assert.Single(client.GetResponseLines("capability"));
			// With false, a failed command returns false; with true, it throws, as the end of this
			// test shows.
			Assert.False(client.SendRawCommand("SELECT \"NoSuchFolder\"", false));
			try
			{
				foreach (bool pipelining in new bool[] { true, false })
				{
					Global.Pipelining = pipelining;
					Assert.True(client.ExecuteCommandBatch(new string[] { "NOOP", "STATUS \"INBOX\" (MESSAGES)", "CAPABILITY" }, true));
					string[] lines = client.GetResponseLines(null);
					Assert.Contains(lines, line => line.StartsWith("* STATUS", StringComparison.Ordinal));
					// Each of the three commands gets one tagged completion starting with "MBN",
					// whether the batch is pipelined or not.
					Assert.Equal(3, Array.FindAll(lines, line => line.StartsWith("MBN", StringComparison.Ordinal)).Length);
				}
			}
			finally
			{
				// Restored so that other tests see the shared default.
				Global.Pipelining = true;
			}
			Assert.False(client.SendRawCommand("FOO", false));
			Assert.Throws<MailBeeImapNegativeResponseException>(() => client.SendRawCommand("FOO", true));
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
			List<string> log = new List<string>();
			imap.LogNewEntry += (sender, args) => log.Add(args.MessageText);
			imap.Client.Connect();
			imap.Client.Login();
			string name = NewFolder(imap.Client);
			imap.Client.SelectFolder(name, true);
			imap.Client.CloseFolder(false);
			imap.Client.DeleteFolder(name);
			imap.Client.Disconnect();
			// The greeting's data arrives before the Connected event fires, so Connected comes
			// second in the list.
			Assert.Equal("connected " + Port(), seen[1]);
			Assert.Equal("received", seen[0]);
			Assert.Contains("loggedin", seen);
			Assert.Contains("sent", seen);
			// Selecting the new empty folder yields a FLAGS status and an EXISTS count of 0.
			Assert.Contains("status FLAGS", seen);
			Assert.Contains("message EXISTS 0", seen);
			Assert.Equal("disconnected True", seen[seen.Count - 1]);
			string password = imap.Client.GetOptions().Password;
			// Builds the SASL PLAIN credential, NUL + user + NUL + password in Base64, so the test
			// can check the log never holds it in either form.
			string plain = Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes("\0" + imap.Client.GetOptions().AccountName + "\0" + password));
			Assert.Contains("AUTHENTICATE PLAIN", log);
			Assert.DoesNotContain(log, line => line.Contains(password) || line.Contains(plain));
		}

		[Fact]
		public void CreatesRenamesSubscribesAndDeletesFolders()
		{
			EnvelopeFetcher client = Open();
			string name = NewFolder(client);
			client.RenameFolder(name, name + "Caf\u00e9");
			client.SubscribeFolder(name + "Caf\u00e9");
			Assert.NotNull(client.ListFolders(true, "", name + "*").Find(name + "Caf\u00e9"));
			// The raw name is the modified UTF-7 form IMAP uses for mailbox names, in which é
			// becomes "&AOk-".
			Assert.Equal(name + "Caf&AOk-", client.ListFolders(false, "", name + "*")[0].RawName);
			client.UnsubscribeFolder(name + "Caf\u00e9");
			// The first argument true lists only subscribed folders, so the list is empty after
			// unsubscribing.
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
			// A failed select leaves no folder selected, and EnsureSelected then throws a state
			// error.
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
			// Both messages are new to this session, so both count as recent.
			Assert.Equal(2, client.GetRecentCount());
			Assert.True(client.GetUidValidity() > 0);
			// The two uploads took UIDs 1 and 2, so the next UID is 3.
			Assert.Equal(3, client.GetUidNext());
			// PERMANENTFLAGS holds \*, which means new keywords are allowed; the FLAGS list does
			// not.
			Assert.Contains("\\*", client.GetPermanentFlags().Keywords);
			Assert.DoesNotContain("\\*", client.GetSelectedFlags().Keywords);
			Assert.Equal(SystemMessageFlags.Seen | SystemMessageFlags.Answered | SystemMessageFlags.Flagged | SystemMessageFlags.Deleted | SystemMessageFlags.Draft, client.GetSelectedFlags().SystemFlags);
			client.CloseFolder(false);
			Assert.False(client.IsFolderSelectedState());
			// true opens the folder read-only (examine mode).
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
				// Each message is uploaded already marked \Deleted, so an expunge may remove any
				// of them.
				Upload(client, name, "m" + i, "\\Deleted");
			}
			client.SelectFolder(name, false);
			// Only UID 2 is removed. The search returns UIDs "1,3", while message numbers would
			// now read 1 and 2.
			client.ExpungeFolder("2", true);
			Assert.Equal(2, client.GetMessageCount());
			Assert.Equal("1,3", client.SearchAndSortMessages(true, null, null, null).ToString());
			// A null set expunges every deleted message.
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
			// NAMESPACE is not offered before login, so the call throws; after login the same call
			// succeeds.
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
			// These limits come from the test server's configuration.
			Assert.Equal(10240, quota.StorageLimit);
			Assert.Equal(1000, quota.MessageLimit);
			Assert.True(quota.MessageUsage >= 1);
			FolderCollection all = client.ListFolders(false, null, null);
			Assert.Equal(FolderFlags.Trash | FolderFlags.HasNoChildren, all.Find("Trash").Flags);
			Assert.Equal("/", all.Find("INBOX").Delimiter);
			Assert.NotNull(client.ListFolders(true, "", "*").Find("Sent"));
			client.SetLegacyNamespace(true);
			// The test expects the setting to read back false on this server, even though true was
			// just set.
			Assert.False(client.IsLegacyNamespace());
			ImapNamespaceCollectionSet namespaces = client.GetNamespaces();
			Assert.Equal("", namespaces.PersonalNamespaces[0].Prefix);
			Assert.Equal("/", namespaces.PersonalNamespaces[0].Delimiter);
			Assert.Empty(namespaces.SharedNamespaces);
			client.DeleteFolder(name);
			client.Disconnect();
		}

		/// <summary>
		/// Messages are uploaded in argument order, so message numbers and UIDs follow it; the
		/// folder is then selected read-write.
		/// </summary>
		internal static string NewFolderWith(EnvelopeFetcher client, params string[] subjects)
		{
			string name = NewFolder(client);
			foreach (string subject in subjects)
			{
				Upload(client, name, subject, null);
			}
			client.SelectFolder(name, false);
			return name;
		}

		/// <summary>
		/// Ends the session, so it must be the last call in a test.
		/// </summary>
		internal static void Drop(EnvelopeFetcher client, string name)
		{
			client.CloseFolder(false);
			client.DeleteFolder(name);
			client.Disconnect();
		}

		[Fact]
		public void SearchesAndSorts()
		{
			EnvelopeFetcher client = Open();
			string name = NewFolderWith(client, "bravo", "alpha", "charlie");
			Assert.Equal("2", client.SearchAndSortMessages(false, "SUBJECT alpha", "UTF-8", null).ToString());
			// Sorting by subject gives alpha (2), bravo (1), charlie (3).
			MessageIndexCollection sorted = client.SearchAndSortMessages(true, null, null, "SUBJECT");
			Assert.Equal(new long[] { 2, 1, 3 }, new long[] { sorted[0], sorted[1], sorted[2] });
			Assert.Empty(client.SearchAndSortMessages(true, "SUBJECT nothing", null, null));
			Drop(client, name);
		}

		[Fact]
		public void DownloadsEnvelopesWithEachPart()
		{
			EnvelopeFetcher client = Open();
			// The second subject is an encoded word, which the test expects decoded to "twö".
			string name = NewFolderWith(client, "one", "=?utf-8?Q?tw=C3=B6?=");
			client.SetMessageFlags("1", false, "\\Flagged $Work", MessageFlagAction.Add, false);
			// Downloads eight times so the buffer check below shows the size is set each time
			// rather than grown each time.
			for (int round = 0; round < 8; round++)
			{
				EnvelopeCollection envelopes = client.DownloadEnvelopes("1:*", false, EnvelopeParts.All, 80, new string[] { "Subject" }, null, false, true);
				Assert.Equal(2, envelopes.Count);
				Envelope first = envelopes[0];
				Assert.Equal(1, first.MessageNumber);
				Assert.Equal(1, first.Uid);
				// Recent comes back alongside the flags set above, because the session saw the
				// message as new.
				Assert.Equal(SystemMessageFlags.Flagged | SystemMessageFlags.Recent, first.Flags.SystemFlags);
				Assert.Equal(new string[] { "$Work" }, first.Flags.Keywords);
				Assert.True(first.Size > 100);
				Assert.NotNull(first.InternalDate);
				Assert.Equal("one", first.Subject);
				Assert.Equal("Ann <ann@example.com>", first.From);
				// Only the Subject header was requested, so it is the only field returned.
				Assert.Equal("Subject: one", first.HeaderFields.Trim());
				Assert.Equal("one", first.MessagePreview.Subject);
				Assert.Equal("tw\u00f6", envelopes[1].Subject);
			}
			// Each download sets the receive buffer to eight times the base size, not eight times more.
			Assert.Equal(Global.TcpBufSize * 8, BufferSize(client));
			Drop(client, name);
		}

		[Fact]
		public void MessageSetsThatMatchNothing()
		{
			EnvelopeFetcher client = Open();
			string name = NewFolderWith(client);
			Assert.Equal(0L, client.GetMailboxSize());
			// A range that matches no messages gives empty collections, not an exception.
			Assert.Empty(client.DownloadEnvelopes("100:200", true, EnvelopeParts.Envelope, 0, null, null, false, true));
			Assert.Empty(client.GetMessagePreviews("100:200", true, 0, false));
			Drop(client, name);
		}

		[Fact]
		public void DownloadsEnvelopesByIdWithEvents()
		{
			Imap imap = Create(SslStartupMode.Manual, Port());
			imap.Client.Connect();
			imap.Client.Login();
			EnvelopeFetcher client = imap.Client;
			string name = NewFolderWith(client, "one", "two", "three");
			List<int> downloaded = new List<int>();
			List<int> received = new List<int>();
			List<string> statuses = new List<string>();
			imap.MessageStatus += (sender, args) => statuses.Add(args.StatusID);
			imap.EnvelopeDownloaded += (sender, args) =>
			{
				downloaded.Add(args.MessageNumber);
				if (args.MessageNumber == 2)
				{
					// Setting the envelope to null in the handler drops it from the result, so
					// three downloads give two envelopes.
					args.DownloadedEnvelope = null;
				}
			};
			imap.EnvelopeDataChunkReceived += (sender, args) => received.Add(args.BytesReceived);
			// Each UID gets its own parts and size. UID 1 asks only for a preview with 80, so its
			// Subject stays null while its preview has one.
			EnvelopeCollection envelopes = client.DownloadEnvelopesByUid(new long[] { 3, 2, 1 }, true, new EnvelopeParts[] { EnvelopeParts.Envelope, EnvelopeParts.Flags, EnvelopeParts.MessagePreview }, new int[] { 0, 0, 80 }, null, null, true, true);
			// Envelopes are handled in the order the UIDs are given, not in sorted order.
			Assert.Equal(new List<int> { 3, 2, 1 }, downloaded);
			Assert.Equal(2, envelopes.Count);
			Assert.Equal("three", envelopes[0].Subject);
			Assert.Equal("one", envelopes[1].MessagePreview.Subject);
			Assert.Null(envelopes[1].Subject);
			// The last data chunk event reports the 80 bytes asked for.
			Assert.Equal(80, received[received.Count - 1]);
			Assert.Empty(statuses);
			Assert.Null(client.GetMessagePreview(2, false, 0, true));
			// Two part entries for one UID do not line up, so the call is refused.
			Assert.Throws<MailBeeInvalidArgumentException>(() => client.DownloadEnvelopesByUid(new long[] { 1 }, true, new EnvelopeParts[2], null, null, null, false, true));
			Drop(client, name);
		}

		[Fact]
		public void PreviewsAndMailboxSize()
		{
			EnvelopeFetcher client = Open();
			string name = NewFolderWith(client, "one", "two");
			// -1 selects the last message.
			Assert.Equal("two", client.GetMessagePreview(-1, false, 0, false).Subject);
			MailBee.Mime.MailMessageCollection previews = client.GetMessagePreviews("1:2", false, 0, false);
			Assert.Equal("one", previews[0].Subject);
			Assert.Equal("Hello, two.", previews[1].BodyPlainText.Trim());
			Assert.Throws<MailBeeImapMessageIndexNotFoundException>(() => client.GetMessagePreview(99, true, 0, false));
			long size = client.GetMailboxSize();
			// "one" and "two" are the same length, so both messages have the same size and the
			// mailbox is twice the first.
			Assert.Equal(client.DownloadEnvelopes("1", false, EnvelopeParts.Rfc822Size, 0, null, null, false, true)[0].Size * 2, size);
			Drop(client, name);
		}

		[Fact]
		public void SetsFlagsAndDeletesMessages()
		{
			EnvelopeFetcher client = Open();
			string name = NewFolderWith(client, "one", "two");
			// Trace: both messages get Seen and Answered, message 2 then loses Answered, message
			// 1's flags are replaced by Draft alone, and deleting message 2 adds Deleted.
			client.SetMessageFlags("1:2", false, "\\Seen \\Answered", MessageFlagAction.Add, true);
			client.SetMessageFlags("2", true, "\\Answered", MessageFlagAction.Remove, false);
			client.SetMessageFlags("1", false, "\\Draft", MessageFlagAction.Replace, false);
			client.DeleteMessages("2", false);
			EnvelopeCollection envelopes = client.DownloadEnvelopes("1:2", false, EnvelopeParts.Flags, 0, null, null, false, true);
			Assert.Equal(SystemMessageFlags.Draft | SystemMessageFlags.Recent, envelopes[0].Flags.SystemFlags);
			Assert.Equal(SystemMessageFlags.Seen | SystemMessageFlags.Deleted | SystemMessageFlags.Recent, envelopes[1].Flags.SystemFlags);
			Drop(client, name);
		}

		[Fact]
		public void UploadsWithSynchronizingLiteralAndLiteralPlus()
		{
			EnvelopeFetcher client = Open();
			string name = NewFolder(client);
			UidPlusResult first = Upload(client, name, "one", "\\Seen");
			Assert.True(first.IsSupported);
			Assert.Equal("1", first.DestUidString);
			UidPlusResult second = new UidPlusResult();
			// An empty date string and true for the last flag still upload the message, and it
			// takes the next UID under the same UIDVALIDITY.
			client.UploadMessage(Message("two"), name, null, "", true, second);
			Assert.Equal("2", second.DestUidString);
			Assert.Equal(first.DestUidValidity, second.DestUidValidity);
			client.UploadMessage(Message("three"), name, "", "01-Jan-2020 10:00:00 +0000", false, null);
			client.SelectFolder(name, false);
			EnvelopeCollection envelopes = client.DownloadEnvelopes("1:*", false, EnvelopeParts.Flags | EnvelopeParts.Envelope | EnvelopeParts.InternalDate, 0, null, null, false, true);
			Assert.Equal(SystemMessageFlags.Seen | SystemMessageFlags.Recent, envelopes[0].Flags.SystemFlags);
			Assert.Equal("two", envelopes[1].Subject);
			// The internal date given at upload is returned unchanged.
			Assert.Equal("01-Jan-2020 10:00:00 +0000", envelopes[2].InternalDate);
			Drop(client, name);
		}

		[Fact]
		public void CopiesAndMovesWithCopyUid()
		{
			EnvelopeFetcher client = Open();
			string target = NewFolder(client);
			string name = NewFolderWith(client, "one", "two", "three");
			UidPlusResult copied = new UidPlusResult();
			client.CopyOrMoveMessages("1:2", false, target, copied, true);
			Assert.Equal("1:2", copied.SrcUidString);
			Assert.Equal("1:2", copied.DestUidString);
			UidPlusResult moved = new UidPlusResult();
			client.MoveMessages("3", true, target, moved);
			Assert.Equal("3", moved.SrcUidString);
			Assert.Equal("3", moved.DestUidString);
			// Copying keeps UIDs 1 and 2 in the source; only the move takes UID 3 out, leaving two
			// messages.
			Assert.Equal(2, client.GetMessageCount());
			Assert.Equal(3, client.GetFolderStatus(target).MessageCount);
			client.DeleteFolder(target);
			Drop(client, name);
		}

		[Fact]
		public void IdlesUntilStopped()
		{
			Imap imap = Create(SslStartupMode.Manual, Port());
			imap.Client.Connect();
			imap.Client.Login();
			EnvelopeFetcher client = imap.Client;
			string name = NewFolderWith(client, "one");
			List<string> seen = new List<string>();
			imap.MessageStatus += (sender, args) => seen.Add(args.StatusID + " " + args.MessageNumber);
			imap.Idling += (sender, args) =>
			{
				seen.Add("idling");
				((Imap)sender).Client.StopIdle();
			};
			// A second session uploads a message half a second into the idle, so the update
			// arrives while the first session is idling.
			System.Threading.Tasks.Task other = System.Threading.Tasks.Task.Run(() =>
			{
				System.Threading.Thread.Sleep(500);
				EnvelopeFetcher second = Open();
				Upload(second, name, "two", null);
				second.Disconnect();
			});
			// Blocks until the Idling handler calls StopIdle.
			client.Idle();
			other.Wait();
			Assert.Contains("EXISTS 2", seen);
			// The test expects EXISTS 2 to be reported and Idling to be the last event recorded.
			Assert.Equal("idling", seen[seen.Count - 1]);
			Assert.Equal(2, client.GetMessageCount());
			Drop(client, name);
		}

		[Fact]
		public async System.Threading.Tasks.Task AsyncSessionAndCommandsMatchSync()
		{
			Imap imap = Create(SslStartupMode.UseStartTls, Port());
			int started = 0;
			imap.TlsStarted += (sender, args) => started++;
			EnvelopeFetcher client = imap.Client;
			await client.ConnectAsync();
			Assert.Equal(1, started);
			Assert.NotNull(client.GetCapability("AUTH=LOGIN"));
			await client.LoginAsync();
			Assert.True(client.IsLoggedIn());
			Assert.True(await client.ExecuteCommandAsync("X1 NOOP\r\n", true));
			Assert.True(await client.SendRawCommandAsync("CAPABILITY", true));
			string[] asyncLines = client.GetResponseLines("CAPABILITY");
			client.SendRawCommand("CAPABILITY", true);
			// Lines from the async call must match those from the sync call.
			Assert.Equal(client.GetResponseLines("CAPABILITY"), asyncLines);
			Assert.False(await client.SendRawCommandAsync("SELECT \"NoSuchFolder\"", false));
			try
			{
				foreach (bool pipelining in new bool[] { true, false })
				{
					Global.Pipelining = pipelining;
					Assert.True(await client.ExecuteCommandBatchAsync(new string[] { "NOOP", "STATUS \"INBOX\" (MESSAGES)" }, true));
					// Each batch keeps only its own STATUS line, so response lines do not pile up
					// across batches.
					Assert.Single(client.GetResponseLines("STATUS"));
				}
			}
			finally
			{
				Global.Pipelining = true;
			}
			await client.RequestCapabilitiesAsync();
			Assert.NotNull(client.GetCapability("QUOTA"));
			await client.DisconnectAsync();
			Assert.False(client.IsConnected());
		}

		[Fact]
		public async System.Threading.Tasks.Task AsyncFolderJobsMatchSync()
		{
			EnvelopeFetcher client = Open();
			string name = NewFolderWith(client, "one", "two", "three");
			FolderCollection folders = await client.ListFoldersAsync(false, null, null);
			Assert.Equal(client.ListFolders(false, null, null).Count, folders.Count);
			Assert.Equal(FolderFlags.Sent | FolderFlags.HasNoChildren, folders.Find("Sent").Flags);
			Assert.NotNull((await client.ListFoldersAsync(true, "", "*")).Find("Trash"));
			FolderStatus status = await client.GetFolderStatusAsync(name);
			Assert.Equal(3, status.MessageCount);
			Assert.Equal(client.GetFolderStatus(name).UidNext, status.UidNext);
			FolderQuota quota = await client.GetFolderQuotaAsync(name);
			Assert.Equal(client.GetFolderQuota(name).MessageUsage, quota.MessageUsage);
			Assert.Equal("User quota", quota.QuotaName);
			ImapNamespaceCollectionSet namespaces = await client.GetNamespacesAsync();
			Assert.Equal("/", namespaces.PersonalNamespaces[0].Delimiter);
			await client.DeleteMessagesAsync("1:3", false);
			// All three are marked deleted, but only UID 2 is expunged here, leaving two.
			await client.ExpungeFolderAsync("2", true);
			Assert.Equal(2, client.GetMessageCount());
			await client.ExpungeFolderAsync(null, false);
			Assert.Equal(0, client.GetMessageCount());
			Drop(client, name);
		}

		[Fact]
		public async System.Threading.Tasks.Task AsyncMessageJobsMatchSync()
		{
			Imap imap = Create(SslStartupMode.Manual, Port());
			int downloaded = 0;
			imap.EnvelopeDownloaded += (sender, args) => downloaded++;
			EnvelopeFetcher client = imap.Client;
			await client.ConnectAsync();
			await client.LoginAsync();
			string target = NewFolder(client);
			string name = NewFolder(client);
			UidPlusResult first = new UidPlusResult();
			await client.UploadMessageAsync(Message("bravo"), name, "\\Seen", null, false, first);
			Assert.Equal("1", first.DestUidString);
			UidPlusResult second = new UidPlusResult();
			await client.UploadMessageAsync(Message("alpha"), name, null, "", true, second);
			Assert.Equal("2", second.DestUidString);
			client.SelectFolder(name, false);
			Assert.Equal(client.SearchAndSortMessages(false, null, null, "SUBJECT").ToString(), (await client.SearchAndSortMessagesAsync(false, null, null, "SUBJECT")).ToString());
			Assert.Equal("2", (await client.SearchAndSortMessagesAsync(true, "SUBJECT alpha", "UTF-8", null)).ToString());
			EnvelopeCollection envelopes = await client.DownloadEnvelopesAsync("1:*", false, EnvelopeParts.All, 80, new string[] { "Subject" }, null, false, true);
			EnvelopeCollection syncEnvelopes = client.DownloadEnvelopes("1:*", false, EnvelopeParts.All, 80, new string[] { "Subject" }, null, false, true);
			Assert.Equal(syncEnvelopes[1].Subject, envelopes[1].Subject);
			Assert.Equal(syncEnvelopes[0].Size, envelopes[0].Size);
			Assert.Equal("bravo", envelopes[0].MessagePreview.Subject);
			int statuses = 0;
			imap.MessageStatus += (sender, args) => statuses++;
			// Null parts and sizes still download both envelopes, in the order asked for, and
			// raise one event each.
			EnvelopeCollection byId = await client.DownloadEnvelopesByUidAsync(new long[] { 2, 1 }, true, null, null, null, null, true, false);
			Assert.Equal(Global.TcpBufSize * 8, BufferSize(client));
			Assert.Equal(2, downloaded);
			Assert.Equal(0, statuses);
			EnvelopeCollection syncById = client.DownloadEnvelopesByUid(new long[] { 2, 1 }, true, null, null, null, null, true, false);
			Assert.Equal(Global.TcpBufSize * 8, BufferSize(client));
			Assert.Equal(4, downloaded);
			Assert.Equal(syncById[0].Uid, byId[0].Uid);
			Assert.Equal(2, byId[0].Uid);
			Assert.Equal("alpha", (await client.GetMessagePreviewAsync(2, false, 0, false)).Subject);
			Assert.Equal(2, (await client.GetMessagePreviewsAsync("1:2", false, 0, false)).Count);
			Assert.Equal(client.GetMailboxSize(), await client.DownloadMessagesSizeInBytesAsync());
			Assert.Equal(Global.TcpBufSize * 8, BufferSize(client));
			await client.SetMessageFlagsAsync("1", false, "\\Flagged", MessageFlagAction.Add, false);
			// Seen comes from the upload, Flagged from the call above, and Recent from this
			// session.
			Assert.Equal(SystemMessageFlags.Seen | SystemMessageFlags.Flagged | SystemMessageFlags.Recent, client.DownloadEnvelopes("1", false, EnvelopeParts.Flags, 0, null, null, false, true)[0].Flags.SystemFlags);
			UidPlusResult copied = new UidPlusResult();
			await client.CopyOrMoveMessagesAsync("1", false, target, copied, true);
			Assert.Equal("1", copied.SrcUidString);
			UidPlusResult moved = new UidPlusResult();
			await client.MoveMessagesAsync("2", true, target, moved);
			Assert.Equal("2", moved.DestUidString);
			Assert.Equal(1, client.GetMessageCount());
			client.DeleteFolder(target);
			Drop(client, name);
		}

		[Fact]
		public async System.Threading.Tasks.Task AsyncIdleUntilStopped()
		{
			EnvelopeFetcher client = Open();
			string name = NewFolderWith(client, "one");
			System.Threading.Tasks.Task other = System.Threading.Tasks.Task.Run(() =>
			{
				System.Threading.Thread.Sleep(500);
				EnvelopeFetcher second = Open();
				Upload(second, name, "two", null);
				second.Disconnect();
				System.Threading.Thread.Sleep(500);
				// Stops the idle from another thread once the upload has had time to arrive.
				client.StopIdle();
			});
			await client.IdleAsync();
			await other;
			Assert.Equal(2, client.GetMessageCount());
			Drop(client, name);
		}

		[Fact]
		public async System.Threading.Tasks.Task FallbacksWithoutMoveUidPlusAndUnselect()
		{
			EnvelopeFetcher client = Open();
			string target = NewFolder(client);
			string name = NewFolderWith(client, "1", "2", "3", "4", "5");
			// Removing these names from the client's cached capability set makes it use its
			// fallbacks, with no change on the server.
			client.GetCapabilities().Remove("MOVE");
			client.GetCapabilities().Remove("UIDPLUS");
			client.GetCapabilities().Remove("UNSELECT");
			// UID 1 is marked deleted first, to show that the fallback moves below leave it in
			// place.
			client.SetMessageFlags("1", true, "\\Deleted", MessageFlagAction.Add, true);
			UidPlusResult result = new UidPlusResult();
			client.MoveMessages("2", false, target, result);
			// Without UIDPLUS, the result reports that no UID data was returned.
			Assert.False(result.IsSupported);
			await client.MoveMessagesAsync("3", true, target, null);
			// UIDs 2 and 3 were moved out; UID 1 stays even though it is marked deleted.
			Assert.Equal("1,4:5", client.SearchAndSortMessages(true, null, null, null).ToString());
			Assert.Equal("1", client.SearchAndSortMessages(true, "DELETED", null, null).ToString());
			client.SetMessageFlags("4", true, "\\Deleted", MessageFlagAction.Add, true);
			client.ExpungeFolder("1", false);
			// UID 4 is marked deleted but survives; only the given message was expunged.
			Assert.Equal("4:5", client.SearchAndSortMessages(true, null, null, null).ToString());
			client.SetMessageFlags("5", true, "\\Deleted", MessageFlagAction.Add, true);
			await client.ExpungeFolderAsync("4", false);
			Assert.Equal("5", (await client.SearchAndSortMessagesAsync(true, "DELETED", null, null)).ToString());
			// An expunge by UID needs UIDPLUS, so both forms throw once it has been removed.
			Assert.Throws<MailBeeProtocolExtensionNotSupportedException>(() => client.ExpungeFolder("5", true));
			await Assert.ThrowsAsync<MailBeeProtocolExtensionNotSupportedException>(() => client.ExpungeFolderAsync("5", true));
			Assert.Equal(2, client.GetFolderStatus(target).MessageCount);
			client.CloseFolder(false);
			Assert.False(client.IsFolderSelectedState());
			// The test expects no BAD response, including from closing the folder without
			// UNSELECT.
			Assert.DoesNotContain(client.GetResponseLines(null), line => line.Contains(" BAD "));
			Assert.Equal(1, client.GetFolderStatus(name).MessageCount);
			client.DeleteFolder(target);
			client.DeleteFolder(name);
			client.Disconnect();
		}
	}
}
