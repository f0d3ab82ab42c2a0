/*
 * Async entry points of the IMAP client. Six public methods build a state-machine struct, copy
 * their arguments into its fields, start it through its builder and return the builder's Task. The
 * other members are async twins of sync steps: reading the greeting and capabilities, optional
 * STARTTLS, sending a batch of commands, and expunging selected UIDs. All of them act on the
 * client's shared options, capabilities and command queue.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using App.Strings;
using Binary;
using ByteUtil;
using Mail.Connection;
using MailBee;
using MailBee.ImapMail;
using MailBee.Security;

namespace App.Imap
{
	/// <summary>
	/// The async members that the other parts call and none holds: the starts of the state machines
	/// of EnvelopeFetcher.StateMachines.cs, and the async twins of a few sync steps.
	/// </summary>
	internal partial class EnvelopeFetcher : ImapClientBase
	{
		/// <summary>
		/// Set while IDLE runs.
		/// </summary>
		private bool idleInProgress;

		private partial struct ExpungeStateMachine
		{
			public int State;
			/// <summary>
			/// The builder owns the Task that ExpungeFolderAsync returns and completes it when the
			/// machine finishes.
			/// </summary>
			public AsyncTaskMethodBuilder builder;
			public EnvelopeFetcher owner;
			public string uids;
			public bool throwIfUnsupported;
			private TaskAwaiter<bool> commandAwaiter;
			private TaskAwaiter expungeAwaiter;
		}

		public Task ExpungeFolderAsync(string uids, bool throwIfUnsupported)
		{
			ExpungeStateMachine machine = new ExpungeStateMachine();
			machine.owner = this;
			machine.uids = uids;
			machine.throwIfUnsupported = throwIfUnsupported;
			machine.builder = AsyncTaskMethodBuilder.Create();
			machine.State = -1;
			// Start takes the struct by ref and runs its first step on the calling thread, so
			// every field must be set before this call.
			machine.builder.Start(ref machine);
			return machine.builder.Task;
		}

		public Task<FolderStatus> GetFolderStatusAsync(string folderName)
		{
			FolderStatusStateMachine machine = new FolderStatusStateMachine();
			machine.owner = this;
			machine.folderName = folderName;
			machine.builder = AsyncTaskMethodBuilder<FolderStatus>.Create();
			machine.State = -1;
			machine.builder.Start(ref machine);
			return machine.builder.Task;
		}

		public Task<FolderQuota> GetFolderQuotaAsync(string folderName)
		{
			FolderQuotaStateMachine machine = new FolderQuotaStateMachine();
			machine.owner = this;
			machine.folderName = folderName;
			machine.builder = AsyncTaskMethodBuilder<FolderQuota>.Create();
			machine.State = -1;
			machine.builder.Start(ref machine);
			return machine.builder.Task;
		}

		public Task<FolderCollection> ListFoldersAsync(bool subscribedOnly, string reference, string pattern)
		{
			DownloadFoldersStateMachine machine = new DownloadFoldersStateMachine();
			machine.owner = this;
			machine.subscribedOnly = subscribedOnly;
			machine.referenceName = reference;
			machine.pattern = pattern;
			machine.builder = AsyncTaskMethodBuilder<FolderCollection>.Create();
			machine.State = -1;
			machine.builder.Start(ref machine);
			return machine.builder.Task;
		}

		public Task<MessageIndexCollection> SearchAndSortMessagesAsync(bool useUids, string condition, string charset, string sortCondition)
		{
			SearchMessagesStateMachine machine = new SearchMessagesStateMachine();
			machine.owner = this;
			machine.useUids = useUids;
			machine.criteria = condition;
			machine.charset = charset;
			machine.sortKeys = sortCondition;
			machine.builder = AsyncTaskMethodBuilder<MessageIndexCollection>.Create();
			machine.State = -1;
			machine.builder.Start(ref machine);
			return machine.builder.Task;
		}

		public Task<EnvelopeCollection> DownloadEnvelopesAsync(string messageSet, bool useUids, EnvelopeParts envelopeItems, int previewLength, string[] headerFields, string[] headerFieldsNot, bool raiseEvents, bool strictValidation)
		{
			DownloadEnvelopesStateMachine machine = new DownloadEnvelopesStateMachine();
			machine.owner = this;
			machine.messageSet = messageSet;
			machine.useUids = useUids;
			machine.parts = envelopeItems;
			machine.previewLength = previewLength;
			machine.headerFields = headerFields;
			machine.headerFieldsNot = headerFieldsNot;
			machine.raiseEvents = raiseEvents;
			machine.strictValidation = strictValidation;
			machine.builder = AsyncTaskMethodBuilder<EnvelopeCollection>.Create();
			machine.State = -1;
			machine.builder.Start(ref machine);
			return machine.builder.Task;
		}

		protected override async Task ProcessGreetingAsync()
		{
			// The greeting is read synchronously, and the capabilities are then ensured before
			// anything else is sent.
			ProcessResponses(false);
			await EnsureCapabilitiesAsync();
		}

		protected override async Task NegotiateStartTlsAsync()
		{
			// This is true for both STARTTLS modes. ResolveTlsPort may change it by ref from the
			// host, port and mode, and no upgrade is attempted when TLS is already active.
			bool useStartTls = options.GetSslMode() == SslStartupMode.UseStartTls || options.GetSslMode() == SslStartupMode.UseStartTlsIfSupported;
			ResolveTlsPort(options.GetHost(), options.GetPort(), options.GetSslMode(), ref useStartTls);
			if (useStartTls && !isTlsActive)
			{
				// The upgrade is required only in UseStartTls mode. With UseStartTlsIfSupported, a
				// server without STARTTLS leaves the connection unencrypted.
				await StartTlsAsync(options.GetSslMode() == SslStartupMode.UseStartTls);
			}
		}

		public override async Task StartTlsAsync(bool required)
		{
			if (GetCapability(keywords.StartTls()) == null)
			{
				// If the server does not list STARTTLS, a required upgrade throws; otherwise an
				// info line is logged and the session goes on without TLS.
				if (required)
				{
					throw new MailBeeProtocolExtensionNotSupportedException(130, GetServerName());
				}
				await logger.WriteAsync(Resources.Instance.ErrorDesc_StartTlsNotAvailable, null, LogMessageType.Info, this);
				return;
			}
			await base.StartTlsAsync(true);
			// Capabilities are requested again only when none are held after the TLS handshake.
			if (capabilities == null)
			{
				await RequestCapabilitiesAsync();
			}
		}

		public async Task<bool> ExecuteCommandsAsync(string[] commands, AppendOptions[] requests, bool throwOnError)
		{
			ImapProtocol protocol = GetSession().GetProtocol();
			// Responses left from earlier commands are cleared, so the result below reflects only
			// this batch.
			protocol.ClearResponses();
			for (int i = 0; i < commands.Length; i++)
			{
				// commands and requests are paired by index, so requests must have at least as
				// many entries as commands.
				protocol.QueueCommand(commands[i], requests[i], 0);
			}
			await protocol.SendQueuedAsync();
			OnResponsesReceived();
			// Only the last command's result code decides the outcome. Ok or Continuation gives
			// true, NO gives false (or throws when throwOnError is set), BYE throws an abort, and
			// anything else throws.
			switch (commandQueue.GetLastCommand().GetResultCode())
			{
				case ResultCode.Ok:
				case ResultCode.Continuation:
					return true;
				case ResultCode.No:
					if (throwOnError)
					{
						protocol.ThrowNegativeResponse();
					}
					return false;
				case ResultCode.Bye:
					throw new MailBeeAbortedByRemoteHostException(55, GetServerName());
				default:
					protocol.ThrowNegativeResponse();
					return false;
			}
		}

		private async Task GetCapabilitiesAsync(SaslMethod saslMethod)
		{
			await logger.WriteAsync(String.Format(Resources.Instance.Log_ImapGetCapabilitiesViaCapability), null, LogMessageType.Info, this);
			await SendRawCommandAsync(StringTable.CapabilityKeyword(), true);
			// The responses to CAPABILITY are parsed here, and saslMethod shapes the login methods
			// derived from them.
			ReadCapabilities(saslMethod);
		}

		private async Task ExpungeUidsFallbackAsync(string uids)
		{
			// The UIDs this search returns lose \Deleted before the folder-wide expunge and regain
			// it afterwards, so only the given UIDs are removed. For example, if UIDs 3, 5 and 9
			// carry \Deleted and uids names 5, the search yields 3 and 9; they are unflagged, 5 is
			// expunged, and 3 and 9 are flagged again. An empty result skips both flag steps.
			string otherUids = (await SearchAndSortMessagesAsync(true, StringTable.DeletedExceptUidsCriteria() + uids, null, null)).ToString();
			if (otherUids != string.Empty)
			{
				await SetMessageFlagsAsync(otherUids, true, CommandBuilder.FormatFlags(SystemMessageFlags.Deleted), MessageFlagAction.Remove, true);
			}
			await ExpungeFolderAsync(null, false);
			if (otherUids != string.Empty)
			{
				await SetMessageFlagsAsync(otherUids, true, CommandBuilder.FormatFlags(SystemMessageFlags.Deleted), MessageFlagAction.Add, true);
			}
		}

		private Task<FolderQuota> GetQuotaAsync()
		{
			// No I/O is awaited: the quota is read synchronously from responses already received
			// and wrapped in a completed task.
			return Task.FromResult(ReadFolderQuota());
		}

		private Task ProcessEnvelopeAsync(IResponseLine line, ResponseContext context)
		{
			OnEnvelopeParsed(line, context);
			return Task.CompletedTask;
		}

		public Task DeleteMessagesAsync(string messageSet, bool useUids)
		{
			// This only adds \Deleted. The messages stay in the folder until an expunge removes
			// them.
			return SetMessageFlagsAsync(messageSet, useUids, CommandBuilder.FormatFlags(SystemMessageFlags.Deleted), MessageFlagAction.Add, true);
		}
	}
}
