/*
 * Runs an IMAP session on top of ImapClientBase. Commands are tagged here or by the base class,
 * sent singly or pipelined through the session's protocol object, and after each round trip the
 * buffered responses are scanned again to update capabilities, the selected folder's counters and
 * flags, and the events sent to the event target. Folder operations build their command text from
 * StringTable pieces and folder names encoded according to useUtf7Names. Their answers are then
 * read from the same response buffer by FindResponse or by the collector methods. SelectFolder
 * raises isSelecting so that ProcessResponses, run from OnResponsesReceived, treats the reply as
 * selection data. Capability parsing also sets authenticationMethods and useLegacyNamespace, and
 * useLegacyNamespace later decides which listing command ListFolders sends.
 */
using System;
using System.Collections;
using MailBee;
using MailBee.ImapMail;
using MailBee.Security;
using ByteUtil;
using Binary;
using Mail.Connection;
using Scoring;
using App.Strings;

namespace App.Imap
{
	/// <summary>
	/// Represents a client to IMAP protocol.
	/// </summary>
	partial class EnvelopeFetcher : ImapClientBase
	{
		/// <summary>
		/// 'MBN'.
		/// </summary>
		private const string SessionTag = "MBN";

		/// <summary>
		/// 10000.
		/// </summary>
		private const int MaxBufferSize = 10000;

		/// <summary>
		/// Counter behind locally generated tags. BuildTaggedCommand increments it before use, so
		/// after a Reset the first local tag carries 1.
		/// </summary>
		private int commandSequence;

		/// <summary>
		/// Tag of the last command tagged by this class rather than by the base. CreateRequest
		/// copies it into each new FetchOptions.
		/// </summary>
		private string currentTag;
		/// <summary>
		/// Selected-folder state from here to selectedFlags. ProcessResponses fills it only while a
		/// select is running or a folder is selected, and ResetSelection zeroes it and installs
		/// empty flag sets.
		/// </summary>
		private int messageCount;
		private int recentCount;
		private int uidValidity;
		private long highestModSeq;
		private long uidNext;
		private MessageFlagSet permanentFlags;
		private MessageFlagSet selectedFlags;
		/// <summary>
		/// True only inside SelectFolder's try block. This lets the SELECT or EXAMINE reply be
		/// parsed as selection data while isFolderSelected is still false.
		/// </summary>
		private bool isSelecting;
		/// <summary>
		/// True if a folder has been selected successfully.
		/// </summary>
		private bool isFolderSelected;
		/// <summary>
		/// Set from the readOnly argument only after a select succeeds.
		/// </summary>
		private bool isExamineMode;
		private bool stopIdleRequested;
		/// <summary>
		/// This field and the next three are handed to EnvelopeFetchContext.Find to match FETCH
		/// responses to an envelope request. When activeRequest and pendingRequests are both null,
		/// FETCH data is decoded only for message status events.
		/// </summary>
		private EnvelopeFetchContext activeRequest;
		private EnvelopeFetchContext[] pendingRequests;
		private long[] requestedUids;
		private bool requestedByUid;

		private bool indexNotFound;

		/// <summary>
		/// Returned by Envelopes only while collection is enabled. Turning collection off drops the
		/// reference.
		/// </summary>
		private EnvelopeCollection envelopeCollection;

		private bool isEnvelopeCollectionEnabled;

		/// <summary>
		/// Passed to CommandBuilder.EncodeFolderName for every folder name and pattern sent; the
		/// constructor sets it to true.
		/// </summary>
		private bool useUtf7Names;

		/// <summary>
		/// Computed from capabilities as true when the special-use capability is absent and the
		/// XLIST keyword is advertised. It makes ListFolders send XLIST, and CollectFolders then
		/// accepts LIST lines as well.
		/// </summary>
		private bool useLegacyNamespace;
		/// <summary>
		///Occurs when downloading an IMAP envelope is finished.
		/// </summary>
		private EnvelopeDownloadedHandler envelopeDownloaded;

		/// <summary>
		/// Occurs when each data chunk of an IMAP envelope is transferred.
		/// </summary>
		private EnvelopeDataChunkHandler envelopeDataChunkReceived;

		/// <summary>
		/// Occurs when the server issues a status response.
		/// </summary>
		private ResponseReceivedHandler serverStatus;

		/// <summary>
		/// Occurs when the server reports the status of a message.
		/// </summary>
		private FlagsFetchedHandler messageStatus;

		/// <summary>
		/// Occurs when the server "idling" is observed.
		/// </summary>
		private IdlingHandler idling;

		/// <summary>
		/// Initializes a new instance of the class. 
		/// </summary>
		internal EnvelopeFetcher(ConnectionOwner owner, ResponseContext parent, Logger log, int additionalWaitTime) : base(owner, parent, log, additionalWaitTime)
		{
			// Fields are set explicitly here; ResetSelection supplies the folder counters and
			// non-null empty flag sets.
			keywords = ImapKeywords.Create();
			this.commandSequence = 0;
			this.currentTag = null;
			ResetSelection();
			this.isSelecting = false;
			this.isExamineMode = false;
			this.stopIdleRequested = false;
			this.activeRequest = null;
			this.pendingRequests = null;
			this.requestedUids = null;
			this.useUtf7Names = true;
			this.isEnvelopeCollectionEnabled = false;
			this.useLegacyNamespace = false;
			this.envelopeCollection = null;
			envelopeDownloaded = null;
			envelopeDataChunkReceived = null;
			serverStatus = null;
			messageStatus = null;
			idling = null;
			// Handlers are bound only when an event target exists. Each On method checks its
			// delegate for null, so without a target no event is fired at all.
			if (eventTarget != null)
			{
				envelopeDownloaded += new EnvelopeDownloadedHandler(RaiseEnvelopeDownloaded);
				envelopeDataChunkReceived += new EnvelopeDataChunkHandler(RaiseEnvelopeDataChunkReceived);
				serverStatus += new ResponseReceivedHandler(RaiseServerStatus);
				messageStatus += new FlagsFetchedHandler(RaiseMessageStatus);
				idling += new IdlingHandler(RaiseIdling);
			}
		}

		protected override void ResetEventLists()
		{
			// The base reset runs first, and then the command queue receives an ImapEventHandler.
			base.ResetEventLists();
			commandQueue.SetHandler(new ImapEventHandler());
		}

		protected internal override AppendOptions CreateRequest(bool useBaseTagging)
		{
			// Carries the caller's tagging choice and the current local tag, so a request created
			// right after BuildTaggedCommand refers to that command's tag.
			return new FetchOptions(useBaseTagging, true, true, this.currentTag);
		}

		/// <summary>
		/// For internal use only.
		/// </summary>
		/// <remarks>
		/// For internal use only.
		/// </remarks>
		public AppendOptions CreateDefaultRequest()
		{
			// Base tagging is on and no tag is given, so commands sent with this request are
			// tagged by base.BuildTaggedCommand rather than by commandSequence.
			return new FetchOptions(true, true, false, null);
		}

		protected override IResponseHandler CreateSessionHandler()
		{
			return new ImapCommandHandler(this);
		}

		public override App.Mail.ServerSettings CreateConnectionOptions()
		{
			return new ImapConnectionOptions();
		}

		protected override void ProcessGreeting()
		{
			// Session options are read before the greeting is parsed. ProcessResponses is passed
			// false, so only capabilities, PREAUTH and events are handled, and a CAPABILITY
			// command is sent only if the greeting supplied none.
			sessionOptions = options.GetSessionOptions();
			ProcessResponses(false);
			EnsureCapabilities();
		}

		protected override void Reset()
		{
			// The base is reset first, and then the local session state. Clearing
			// useLegacyNamespace lets the next capability list decide it afresh.
			base.Reset();
			this.commandSequence = 0;
			this.currentTag = null;
			this.isSelecting = false;
			this.isExamineMode = false;
			this.stopIdleRequested = false;
			this.useLegacyNamespace = false;
			this.ResetSelection();
		}

		/// <summary>
		/// Resets any counters, current folder and flags, for example when a new folder is selected.
		/// </summary>
		private void ResetSelection()
		{
			messageCount = 0;
			this.recentCount = 0;
			this.uidValidity = 0;
			this.highestModSeq = 0L;
			this.uidNext = 0L;
			this.permanentFlags = new MessageFlagSet();
			this.selectedFlags = new MessageFlagSet();
			// With this false, EnsureSelected throws until another select succeeds.
			this.isFolderSelected = false;
		}
		/// <summary>
		/// Gets the object name.
		/// </summary>
		/// <remarks>
		/// Gets the object name.
		/// </remarks>
		public override string GetObjectName()
		{

			return StringTable.ObjectName();
		}
		/// <summary>
		/// Gets the protocol type associated with the object.
		/// </summary>
		/// <remarks>
		/// Gets the protocol type associated with the object.
		/// </remarks>
		public override TopLevelProtocolType GetProtocolType()
		{
			return TopLevelProtocolType.Imap;
		}

		/// <summary>
		/// Fires the envelope downloaded event through the registered handlers.
		/// </summary>
		/// <param name="args">Event data.</param>
		public void OnEnvelopeDownloaded(ImapEnvelopeDownloadedEventArgs args)
		{
			// FireEvent passes the argument array to the delegate, which the constructor bound to
			// RaiseEnvelopeDownloaded.
			if (this.envelopeDownloaded != null)
			{
				FireEvent(envelopeDownloaded, new object[] { args });
			}
		}

		/// <summary>
		/// Passes the event to the subscriber if it wants it.
		/// </summary>
		/// <param name="args">Event data.</param>
		public void RaiseEnvelopeDownloaded(ImapEnvelopeDownloadedEventArgs args)
		{
			// The cast requires eventTarget to implement IImapEvents. The subscriber is called
			// only when events are enabled, it asks for this event, and raising is not suppressed;
			// the other Raise methods apply the same three checks.
			IImapEvents events = (IImapEvents)eventTarget;
			if (eventTarget.IsEventsEnabled() && events.WantsImapEnvelopeDownloaded() && !eventTarget.IsRaisingSuppressed())
			{
				events.OnImapEnvelopeDownloaded(args);
			}
		}

		/// <summary>
		/// Fires the envelope data chunk event through the registered handlers.
		/// </summary>
		public void OnEnvelopeDataChunkReceived(int messageNumber, int bytesBefore, int bytesReceived)
		{
			if (this.envelopeDataChunkReceived != null)
			{
				// The client itself is appended as the sender, matching the last parameter of
				// RaiseEnvelopeDataChunkReceived.
				FireEvent(envelopeDataChunkReceived, new object[] { messageNumber, bytesBefore, bytesReceived, this });
			}
		}

		/// <summary>
		/// Passes the event to the subscriber if it wants it.
		/// </summary>
		public void RaiseEnvelopeDataChunkReceived(int messageNumber, int bytesBefore, int bytesReceived, ResponseContext sender)
		{
			IImapEvents events = (IImapEvents)eventTarget;
			if (eventTarget.IsEventsEnabled() && events.WantsImapEnvelopeDataChunk() && !eventTarget.IsRaisingSuppressed())
			{
				ImapEnvelopeDataChunkReceivedEventArgs args = new ImapEnvelopeDataChunkReceivedEventArgs(messageNumber, bytesBefore, bytesReceived, sender);
				events.OnImapEnvelopeDataChunkReceived(args);
			}
		}

		/// <summary>
		/// Fires the server status event through the registered handlers.
		/// </summary>
		public void OnServerStatus(string responseType, string responseText, string statusResponse, string untaggedResponse)
		{
			if (this.serverStatus != null)
			{
				// The array order must match RaiseServerStatus's parameters: type, text, status
				// line, untagged line, sender.
				FireEvent(serverStatus, new object[] { responseType, responseText, statusResponse, untaggedResponse, this });
			}
		}

		/// <summary>
		/// Passes the event to the subscriber if it wants it.
		/// </summary>
		public void RaiseServerStatus(string responseType, string responseText, string statusResponse, string untaggedResponse, ResponseContext sender)
		{
			IImapEvents events = (IImapEvents)eventTarget;
			if (eventTarget.IsEventsEnabled() && events.WantsImapServerStatus() && !eventTarget.IsRaisingSuppressed())
			{
				ImapServerStatusEventArgs args = new ImapServerStatusEventArgs(responseType, responseText, statusResponse, untaggedResponse, sender);
				events.OnImapServerStatus(args);
			}
		}

		/// <summary>
		/// Fires the message status event through the registered handlers.
		/// </summary>
		public void OnMessageStatus(string keyword, int messageNumber, MessageFlagSet flags)
		{
			if (this.messageStatus != null)
			{
				FireEvent(messageStatus, new object[] { keyword, messageNumber, flags, this });
			}
		}

		/// <summary>
		/// Passes the event to the subscriber if it wants it.
		/// </summary>
		public void RaiseMessageStatus(string keyword, int messageNumber, MessageFlagSet flags, ResponseContext sender)
		{
			IImapEvents events = (IImapEvents)eventTarget;
			if (eventTarget.IsEventsEnabled() && events.WantsImapMessageStatus() && !eventTarget.IsRaisingSuppressed())
			{
				ImapMessageStatusEventArgs args = new ImapMessageStatusEventArgs(keyword, messageNumber, flags, sender);
				events.OnImapMessageStatus(args);
			}
		}

		/// <summary>
		/// Fires the idling event through the registered handlers.
		/// </summary>
		public void OnIdling()
		{
			if (this.idling != null)
			{
				FireEvent(idling, new object[] { this });
			}
		}

		/// <summary>
		/// Passes the event to the subscriber if it wants it.
		/// </summary>
		public void RaiseIdling(ResponseContext sender)
		{
			IImapEvents events = (IImapEvents)eventTarget;
			if (eventTarget.IsEventsEnabled() && events.WantsImapIdling() && !eventTarget.IsRaisingSuppressed())
			{
				var args = new ImapIdlingEventArgs(sender);
				events.OnImapIdling(args);
			}
		}

		/// <summary>
		/// Reports an invalid response from the server.
		/// </summary>
		private void ReportInvalidResponse(FetchedItem item, bool useText)
		{
			// useText picks the item's text part or its whole string for the error message. The
			// error goes to HandleError rather than being thrown here, so whether processing stops
			// depends on that method.
			string text = (useText) ? item.GetText() : item.ToString();
			HandleError(new MailBeeInvalidTextResponseException(121, GetServerName(), text, GetEncoding()));
		}
		/// <summary>
		/// Sets the capabilities of the server being connected to, and acts accordingly.
		/// </summary>
		private void SetCapabilitiesFromResponse(SaslMethod saslMethod)
		{
			// Authentication methods start as Regular, or None when LOGINDISABLED is advertised.
			// The SASL methods found in the capability list for saslMethod are then ORed in.
			DetectAuthenticationMethods();
			authenticationMethods |= CapabilityParser.GetAuthenticationMethods(capabilities, saslMethod);
			useLegacyNamespace = (GetCapability(StringTable.SpecialUseCapability()) == null && GetCapability(StringTable.XListKeyword()) != null);
		}

		/// <summary>
		/// Processes the server responses received for the last commands or after connection.
		/// </summary>
		private void ProcessResponses(bool isAfterSelect)
		{
			// events stays null when there is no target or events are disabled, and that
			// suppresses every event raised in the loop below.
			IImapEvents events = null;
			if (eventTarget != null && eventTarget.IsEventsEnabled())
			{
				events = (IImapEvents)eventTarget;
			}
			// Walks every buffered response once, in two stages. The first stage updates client
			// state; the second, starting at the CAPABILITY check below, decides which event, if
			// any, each item raises.
			for (int i = 0; i < GetSession().GetProtocol().GetResponses().Count; i++)
			{
				FetchedItem item = (FetchedItem)GetSession().GetProtocol().GetResponses().Get(i);
				// Limits repeated invalid-response reports for the response codes of a single
				// status item.
				bool reported = false;
				if (item.IsStatusResponse())
				{
					// A status response without a response-code table is reported as invalid, and
					// none of its codes are read.
					if (item.GetResponseCodes() == null)
					{
						this.ReportInvalidResponse(item, true);
						reported = true;
					}
					else
					{
						// A CAPABILITY response code inside a status line, such as in a greeting,
						// replaces the whole capability list.
						if (item.GetResponseCodes().ContainsKey(StringTable.CapabilityKeyword()))
						{
							capabilities = CapabilityParser.Parse(item.GetResponseCodes()[StringTable.CapabilityKeyword()] as ArrayList, GetEncoding());
							if (capabilities == null && !reported)
							{
								this.ReportInvalidResponse(item, true);
								reported = true;
							}
							SetCapabilitiesFromResponse(options.GetSaslMethod());
						}
						if (isAfterSelect)
						{
							if (item.GetResponseCodes().ContainsKey(StringTable.PermanentFlagsKeyword()))
							{
								// A null PERMANENTFLAGS value is swapped for an empty set, so the
								// getter never returns null from this path.
								this.permanentFlags = (MessageFlagSet)item.GetResponseCodes()[StringTable.PermanentFlagsKeyword()];
								if (this.permanentFlags == null)
								{
									this.permanentFlags = new MessageFlagSet();
									if (!reported)
									{
										this.ReportInvalidResponse(item, true);
										reported = true;
									}
								}
							}
							if (item.GetResponseCodes().ContainsKey(StringTable.UidNextKeyword()))
							{
								// A negative UIDNEXT, HIGHESTMODSEQ or UIDVALIDITY is still
								// stored, but it is reported once per item.
								this.uidNext = (long)item.GetResponseCodes()[StringTable.UidNextKeyword()];
								if (this.uidNext < 0)
								{
									if (!reported)
									{
										this.ReportInvalidResponse(item, true);
										reported = true;
									}
								}
							}
							if (item.GetResponseCodes().ContainsKey(StringTable.HighestModSeqKeyword()))
							{
								this.highestModSeq = (long)item.GetResponseCodes()[StringTable.HighestModSeqKeyword()];
								if (this.highestModSeq < 0)
								{
									if (!reported)
									{
										this.ReportInvalidResponse(item, true);
										reported = true;
									}
								}
							}
							if (item.GetResponseCodes().ContainsKey(StringTable.UidValidityKeyword()))
							{
								this.uidValidity = (int)item.GetResponseCodes()[StringTable.UidValidityKeyword()];
								if (this.uidValidity < 0)
								{
									if (!reported)
									{
										this.ReportInvalidResponse(item, true);
										reported = true;
									}
								}
							}
						}
						else if (item.GetKeyword() == StringTable.PreauthKeyword())
						{
							// A PREAUTH greeting means the session is already authenticated, so
							// isLoggedIn is set without a LOGIN command. The LoggedIn event
							// follows the same three checks as the other events.
							isLoggedIn = true;
							logger.WriteLine(String.Format(Resources.Instance.Log_LoggedInAs0, Resources.Instance.Log_ImapPreauthenticatedUser), null, LogMessageType.Info, this);
							if (events != null && events.WantsLoggedIn() && !eventTarget.IsRaisingSuppressed())
							{
								base.RaiseLoggedIn();
							}
						}
					}
				}
				else
				{
					if (isAfterSelect)
					{
						string keyword = item.GetKeyword();
						if (keyword == StringTable.FlagsKeyword())
						{
							// A FLAGS line with no data, or with data that fails to parse, leaves
							// an empty set and is reported.
							if (item.GetData() == null || item.GetData().Count == 0)
							{
								this.selectedFlags = null;
							}
							else
							{
								this.selectedFlags = MessageFlagSet.Parse(item.GetData()[0] as ArrayList, GetEncoding());
							}
							if (this.selectedFlags == null)
							{
								this.selectedFlags = new MessageFlagSet();
								this.ReportInvalidResponse(item, false);
							}
						}
						else if (keyword == StringTable.ExistsKeyword())
						{
							// EXISTS sets the count outright, and each EXPUNGE lowers it by one.
							// For example, EXISTS 10 followed by two EXPUNGE lines leaves 8.
							this.messageCount = item.GetNumber();
						}
						else if (keyword == StringTable.RecentKeyword())
						{
							this.recentCount = item.GetNumber();
						}
						else if (keyword == StringTable.ExpungeKeyword())
						{
							messageCount--;
						}
					}
				}
				// An untagged CAPABILITY line is handled in every state and raises no event.
				if (item.GetKeyword() == StringTable.CapabilityKeyword())
				{
					capabilities = CapabilityParser.Parse(item.GetData(), GetEncoding());
					if (capabilities == null)
					{
						ReportInvalidResponse(item, false);
					}
					SetCapabilitiesFromResponse(options.GetSaslMethod());
				}
				else if (item.IsStatusResponse() || item.GetKeyword() == StringTable.FlagsKeyword())
				{
					if (events != null && events.WantsImapServerStatus() && !eventTarget.IsRaisingSuppressed())
					{
						if (item.IsStatusResponse())
						{
							this.OnServerStatus(item.GetKeyword(), item.GetText(), item.GetLine(), null);
						}
						else
						{
							this.OnServerStatus(item.GetKeyword(), item.GetText(), null, item.GetLine());
						}
					}
				}
				else if (item.GetKeyword() == StringTable.ExistsKeyword() || item.GetKeyword() == StringTable.RecentKeyword() || item.GetKeyword() == StringTable.ExpungeKeyword() || item.GetKeyword() == StringTable.FetchKeyword())
				{
					MessageFlagSet flags = null;
					if (item.GetKeyword() == StringTable.FetchKeyword())
					{
						if (item.HasData())
						{
							// When no envelope request is pending and nobody wants message status,
							// the FETCH line is skipped without decoding. Otherwise attributes are
							// decoded once, and only for complete items.
							if (activeRequest == null && pendingRequests == null)
							{
								if (events == null || !events.WantsImapMessageStatus() || eventTarget.IsRaisingSuppressed())
								{
									continue;
								}
								item.SetAttributes(FetchAttributesDecoder.Decode(item.GetData(), GetEncoding()));
							}
							else if (item.GetAttributes() == null && !item.IsIncomplete())
							{
								item.SetAttributes(FetchAttributesDecoder.Decode(item.GetData(), GetEncoding()));
							}

							// An incomplete FETCH item is skipped entirely: it gets no matching
							// and raises no event.
							if (item.IsIncomplete())
							{
								continue;
							}

							// If the item belongs to an envelope request and IsEnvelopeMatch
							// returns true, the envelope path consumes it and no status event is
							// raised.
							EnvelopeFetchContext context = EnvelopeFetchContext.Find(activeRequest, pendingRequests, item, requestedUids, requestedByUid);
							if (context != null)
							{
								if (IsEnvelopeMatch(item, context))
								{
									continue;
								}
							}
						}
						if (events != null && events.WantsImapMessageStatus() && !eventTarget.IsRaisingSuppressed())
						{
							// A FETCH item without a FLAGS attribute raises no status event. For
							// EXISTS, RECENT and EXPUNGE, flags stays null.
							flags = (item.GetAttributes() == null) ? null : (MessageFlagSet)item.GetAttributes()[StringTable.FlagsKeyword()];
							if (flags == null)
							{
								continue;
							}
						}
					}
					if (events != null && events.WantsImapMessageStatus() && !eventTarget.IsRaisingSuppressed())
					{
						this.OnMessageStatus(item.GetKeyword(), item.GetNumber(), flags);
					}
				}
			}
		}

		protected override void OnResponsesReceived()
		{
			base.OnResponsesReceived();
			// Selection data is read while a select is running or after one has succeeded.
			ProcessResponses(isSelecting || isFolderSelected);
		}

		public override bool ExecuteCommand(string command, bool throwOnError)
		{
			return base.ExecuteCommand(command, CreateDefaultRequest(), throwOnError);
		}

		public bool ExecuteCommands(string[] commands, AppendOptions[] requests, bool throwOnError)
		{
			// The response buffer is cleared first, so the later scans see only this batch's
			// replies.
			GetSession().GetProtocol().ClearResponses();
			bool expectServerResponse = GetSession().GetProtocol().ExpectResponse;
			// ExpectResponse is forced true while queuing and sending, and the finally block
			// restores the caller's value even when sending throws.
			GetSession().GetProtocol().ExpectResponse = true;
			try
			{
				// All commands are queued and then sent together by one SendQueued call. requests
				// must have at least as many entries as commands.
				for (int i = 0; i < commands.Length; i++)
				{
					GetSession().GetProtocol().QueueCommand(commands[i], requests[i], 0);
				}
				GetSession().GetProtocol().SendQueued(0);
			}
			finally
			{
				GetSession().GetProtocol().ExpectResponse = expectServerResponse;
			}

			OnResponsesReceived();

			// Only the last command's result code decides the outcome. Ok and Continuation return
			// true, and No throws only when throwOnError is set. Bye always throws, and Bad calls
			// ThrowNegativeResponse whatever throwOnError says.
			switch (commandQueue.GetLastCommand().GetResultCode())
			{
				case ResultCode.Ok:
					return true;
				case ResultCode.Continuation:
					return true;
				case ResultCode.No:
					if (throwOnError)
					{
						GetSession().GetProtocol().ThrowNegativeResponse();
					}
					return false;
				case ResultCode.Bye:
					throw new MailBeeAbortedByRemoteHostException(55, GetServerName());
				case ResultCode.Bad:
					GetSession().GetProtocol().ThrowNegativeResponse();
					return false;
			}
			return false;
		}

		public bool ExecuteCommandsWithTags(string[] commands, AppendOptions[] requests, bool throwOnError)
		{
			string[] taggedCommands = new string[commands.Length];
			for (int i = 0; i < commands.Length; i++)
			{
				// BuildTaggedCommand also writes the tag into requests[i] when it tags locally.
				taggedCommands[i] = this.BuildTaggedCommand(commands[i], requests[i]);
			}
			return this.ExecuteCommands(taggedCommands, requests, throwOnError);
		}

		public override bool SendRawCommand(string command, bool throwOnError)
		{
			return base.SendRawCommand(command, CreateDefaultRequest(), throwOnError);
		}

		public virtual bool ExecuteCommandBatch(string[] commands, bool throwOnError)
		{
			AppendOptions[] requests = new AppendOptions[commands.Length];
			for (int i = 0; i < commands.Length; i++)
			{
				// Every default request has base tagging on, so the whole batch is tagged by
				// base.BuildTaggedCommand.
				requests[i] = CreateDefaultRequest();
			}
			return ExecuteCommandsWithTags(commands, requests, throwOnError);
		}

		protected internal override string BuildTaggedCommand(string command, AppendOptions request)
		{
			// The cast requires a FetchOptions request.
			if (((FetchOptions)request).UseBaseTagging)
			{
				return base.BuildTaggedCommand(command, request);
			}
			// For example, with commandSequence at 4 this produces sequence 5, and the tag is the
			// prefix plus 5 formatted with TagNumberFormat. The tag is stored in both currentTag
			// and the request, and the line becomes tag, space, command and line end.
			this.commandSequence++;
			currentTag = StringTable.TagPrefix() + this.commandSequence.ToString(StringTable.TagNumberFormat());
			((FetchOptions)request).Tag = this.currentTag;
			return currentTag + StringTable.Space() + command + StringTable.LineEnd();
		}

		public void EnsureSelected()
		{
			// Login is checked before selection, so a logged-out session fails on login first.
			base.EnsureLoggedIn();
			if (!isFolderSelected)
			{
				throw new MailBeeInvalidStateException(600);
			}
		}

		private FetchedItem FindResponse(ConnectionState responseType, string tag, string keyword, bool throwIfNotFound)
		{
			// Returns the first match in buffer order. For ConnectionState.Opening the tag is
			// compared and the keyword ignored; for any other type the keyword is compared. If
			// nothing matches, it throws or returns null.
			for (int i = 0; i < GetSession().GetProtocol().GetResponses().Count; i++)
			{
				FetchedItem item = (FetchedItem)GetSession().GetProtocol().GetResponses().Get(i);
				if (item.GetResponseType() == responseType)
				{
					if (responseType == ConnectionState.Opening)
					{
						if (item.GetTag() == tag)
						{
							return item;
						}
					}
					else if (item.GetKeyword() == keyword)
					{
						return item;
					}
				}
			}
			if (throwIfNotFound)
			{
				throw new MailBeeImapResponseNotFoundException(610, GetServerName());
			}
			return null;
		}

		/// <summary>
		/// Setups the <c>SASL</c> authentication state.
		/// </summary>
		protected void DetectAuthenticationMethods()
		{
			// Callers OR the SASL methods into this result afterwards.
			authenticationMethods = AuthenticationMethods.Regular;
			if (base.GetCapability(StringTable.LoginDisabledCapability()) != null)
			{
				authenticationMethods = AuthenticationMethods.None;
			}
		}

		public bool IsFolderSelectedState()
		{
			return this.isFolderSelected;
		}

		public bool IsExamineModeState()
		{
			return this.isExamineMode;
		}

		/// <summary>
		/// Gets the number of messages in the selected folder.
		/// </summary>
		public int GetMessageCount()
		{
			return this.messageCount;
		}

		public int GetRecentCount()
		{
			return this.recentCount;
		}

		public int GetUidValidity()
		{
			return this.uidValidity;
		}

		public long GetHighestModSeq()
		{
			return this.highestModSeq;
		}

		public long GetUidNext()
		{
			return this.uidNext;
		}

		public MessageFlagSet GetPermanentFlags()
		{
			return this.permanentFlags;
		}

		public MessageFlagSet GetSelectedFlags()
		{
			return this.selectedFlags;
		}

		public bool IsUtf7NamesEnabled()
		{
			return this.useUtf7Names;
		}
		public void SetUtf7Names(bool enabled)
		{
			this.useUtf7Names = enabled;
		}

		public bool IsLegacyNamespace()
		{
			return this.useLegacyNamespace;
		}
		public void SetLegacyNamespace(bool enabled)
		{
			// While connected to a server that lacks XLIST, the request is ignored and the flag
			// forced false. Otherwise the value is taken as given and may be replaced by the next
			// capability parse.
			if (IsConnected() && GetCapability(StringTable.XListKeyword()) == null)
			{
				this.useLegacyNamespace = false;
			}
			else
			{
				useLegacyNamespace = enabled;
			}
		}

		public bool IsEnvelopeCollectionActive()
		{
			return this.isEnvelopeCollectionEnabled;
		}
		public void SetEnvelopeCollectionActive(bool enabled)
		{
			// Disabling drops the collection. Enabling does not create one, so Envelopes can
			// return null until a collection is assigned.
			if (!enabled)
			{
				this.envelopeCollection = null;
			}
			this.isEnvelopeCollectionEnabled = enabled;
		}

		public EnvelopeCollection Envelopes()
		{
			if (this.isEnvelopeCollectionEnabled)
			{
				return this.envelopeCollection;
			}
			return null;
		}

		/// <summary>
		/// For internal use only.
		/// </summary>
		/// <remarks>
		/// For internal use only.
		/// </remarks>
		public string[] GetResponseLines(string keyword)
		{
			// A null or empty keyword returns every buffered response as a string.
			if (keyword == string.Empty)
			{
				keyword = null;
			}
			if (keyword == null)
			{
				string[] lines = new string[GetSession().GetProtocol().GetResponses().Count];
				for (int i = 0; i < GetSession().GetProtocol().GetResponses().Count; i++)
				{
					lines[i] = GetSession().GetProtocol().GetResponses().Get(i).ToString();
				}
				return lines;
			}
			// The keyword is uppercased and compared exactly with each item's keyword, so "exists"
			// matches items whose keyword is "EXISTS".
			keyword = keyword.ToUpper();
			ArrayList matches = new ArrayList();
			for (int j = 0; j < GetSession().GetProtocol().GetResponses().Count; j++)
			{
				FetchedItem item = (FetchedItem)GetSession().GetProtocol().GetResponses().Get(j);
				if (item.GetKeyword() == keyword)
				{
					matches.Add(item.ToString());
				}
			}
			return (string[])matches.ToArray(typeof(string));
		}

		protected override bool ResolveTlsParams(string host, ref int port, SslStartupMode mode, ref bool useSsl)
		{
			// Only when the base accepts the settings: the listed host names get port 993 with
			// SSL, and any host on port 993 gets SSL. Lowercasing changes only the local copy of
			// host.
			if (base.ResolveTlsParams(host, ref port, mode, ref useSsl))
			{
				host = host.ToLower();
				if (host.Equals(StringTable.ImplicitSslName1()) || host.Equals(StringTable.ImplicitSslName2()) || host.Equals(StringTable.ImplicitSslName3()))
				{
					port = 993;
					useSsl = true;
					return true;
				}
				if (port == 993)
				{
					useSsl = true;
					return true;
				}
			}
			return false;
		}

		protected override bool ResolveTlsPort(string host, int port, SslStartupMode mode, ref bool useStartTls)
		{
			// STARTTLS is forced only when the base accepts, the host ends with one of the two
			// suffixes, and the port is 143.
			if (base.ResolveTlsPort(host, port, mode, ref useStartTls))
			{
				host = host.ToLower();
				if (host.EndsWith(StringTable.StartTlsHostSuffix1()) || host.EndsWith(StringTable.StartTlsHostSuffix2()))
				{
					if (port == 143)
					{
						useStartTls = true;
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Re-examines protocol capabilities. For internal use only.
		/// </summary>
		/// <remarks>
		/// Re-examines protocol capabilities. For internal use only.
		/// </remarks>
		private void ReadCapabilities(SaslMethod saslMethod)
		{
			// Must follow a CAPABILITY command, because it throws when the buffer holds no
			// untagged CAPABILITY line.
			FetchedItem item = this.FindResponse(ConnectionState.Open, null, StringTable.CapabilityKeyword(), true);
			capabilities = CapabilityParser.Parse(item.GetData(), this.GetEncoding());
			if (capabilities == null)
			{
				this.ReportInvalidResponse(item, false);
			}
			DetectAuthenticationMethods();
			authenticationMethods |= CapabilityParser.GetAuthenticationMethods(capabilities, saslMethod);
			useLegacyNamespace = (GetCapability(StringTable.SpecialUseCapability()) == null && GetCapability(StringTable.XListKeyword()) != null);
		}

		/// <summary>
		/// For internal use only. Explains itself.
		/// </summary>
		/// <remarks>
		/// For internal use only. Explains itself.
		/// </remarks>
		public void GetCapabilities(SaslMethod saslMethod)
		{
			this.logger.WriteLine(String.Format(Resources.Instance.Log_ImapGetCapabilitiesViaCapability), null, LogMessageType.Info, this);
			// The command is sent with throwOnError true, and the capability line is then read
			// from the reply buffer.
			this.SendRawCommand(StringTable.CapabilityKeyword(), true);
			this.ReadCapabilities(saslMethod);
		}

		public void RequestCapabilities()
		{
			this.GetCapabilities(options.GetSaslMethod());
		}
		private void EnsureCapabilities()
		{
			// A CAPABILITY command is sent only when no list is known yet.
			if (this.capabilities == null)
			{
				RequestCapabilities();
			}
		}
		/// <summary>
		/// Establishes a secure SSL/TLS tunnel via STARTTLS if requested.
		/// </summary>
		/// <remarks>
		/// Establishes a secure SSL/TLS tunnel via STARTTLS if requested.
		/// </remarks>
		public override void NegotiateStartTls()
		{
			// STARTTLS starts from the configured mode, and ResolveTlsPort may switch it on for
			// known hosts on port 143. It is skipped if TLS is already active and is required only
			// in UseStartTls mode, so UseStartTlsIfSupported simply continues on servers without
			// it.
			bool useStartTls = options.GetSslMode() == SslStartupMode.UseStartTls || options.GetSslMode() == SslStartupMode.UseStartTlsIfSupported;
			this.ResolveTlsPort(options.GetHost(), options.GetPort(), options.GetSslMode(), ref useStartTls);
			if (useStartTls && !isTlsActive)
			{
				this.StartTls(options.GetSslMode() == SslStartupMode.UseStartTls);
			}
			base.NegotiateStartTls();
		}

		/// <summary>
		/// Establishes a secure SSL/TLS tunnel.
		/// </summary>
		/// <remarks>
		/// Establishes a secure SSL/TLS tunnel.
		/// </remarks>
		public override void StartTls(bool required)
		{
			// Without the STARTTLS capability, required mode throws and other modes only log.
			if (GetCapability(this.keywords.StartTls()) == null)
			{
				if (required)
				{
					throw new MailBeeProtocolExtensionNotSupportedException(130, GetServerName());
				}
				logger.WriteLine(String.Format(Resources.Instance.ErrorDesc_StartTlsNotAvailable), null, LogMessageType.Info, this);
				return;
			}
			base.StartTls(true);
			// A CAPABILITY command follows the tunnel only when no capability list is held.
			if (this.capabilities == null)
			{
				RequestCapabilities();
			}
		}
		private void ValidateFolderName(string folderName)
		{
			// Only null is rejected here; an empty name is still sent.
			if (folderName == null)
			{
				throw new MailBeeInvalidArgumentException(21);
			}
		}
		private void ValidateFolderNameNotEmpty(string folderName)
		{
			if (folderName == null || folderName == String.Empty)
			{
				throw new MailBeeInvalidArgumentException(22);
			}
		}
		/// <summary>
		/// Adds a new folder to a user store.
		/// </summary>
		public void CreateFolder(string folderName)
		{
			this.logger.WriteLine(String.Format(Resources.Instance.Log_ImapManageFolder0, folderName), null, LogMessageType.Info, this);
			this.ValidateFolderName(folderName);
			// Builds the CREATE prefix, the encoded name and the command end. A failure throws
			// because throwOnError is true, as in the other folder commands below.
			this.SendRawCommand(StringTable.CreateCommand() + CommandBuilder.EncodeFolderName(folderName, this.useUtf7Names) + StringTable.CommandEnd(), true);
		}
		/// <summary>
		/// Deletes a folder from a user store.
		/// </summary>
		public void DeleteFolder(string folderName)
		{
			this.logger.WriteLine(String.Format(Resources.Instance.Log_ImapManageFolder0, folderName), null, LogMessageType.Info, this);
			this.ValidateFolderName(folderName);
			this.SendRawCommand(StringTable.DeleteCommand() + CommandBuilder.EncodeFolderName(folderName, this.useUtf7Names) + StringTable.CommandEnd(), true);
		}
		/// <summary>
		/// Renames a folder in a user store.
		/// </summary>
		public void RenameFolder(string sourceFolder, string destinationFolder)
		{
			this.logger.WriteLine(String.Format(Resources.Instance.Log_ImapRenameFolder0To1, sourceFolder, destinationFolder), null, LogMessageType.Info, this);
			this.ValidateFolderName(sourceFolder);
			this.ValidateFolderName(destinationFolder);
			// Both names are encoded with the same setting and separated by the argument
			// separator.
			this.SendRawCommand(StringTable.RenameCommand() + CommandBuilder.EncodeFolderName(sourceFolder, this.useUtf7Names) + StringTable.ArgumentSeparator() + CommandBuilder.EncodeFolderName(destinationFolder, this.useUtf7Names) + StringTable.CommandEnd(), true);
		}
		/// <summary>
		/// Subscribes to a folder in a user store.
		/// </summary>
		public void SubscribeFolder(string folderName)
		{
			this.logger.WriteLine(String.Format(Resources.Instance.Log_ImapManageFolder0, folderName), null, LogMessageType.Info, this);
			this.ValidateFolderName(folderName);
			this.SendRawCommand(StringTable.SubscribeCommand() + CommandBuilder.EncodeFolderName(folderName, this.useUtf7Names) + StringTable.CommandEnd(), true);
		}
		/// <summary>
		/// Unsubscribes from a folder in a user store.
		/// </summary>
		public void UnsubscribeFolder(string folderName)
		{
			this.logger.WriteLine(String.Format(Resources.Instance.Log_ImapManageFolder0, folderName), null, LogMessageType.Info, this);
			this.ValidateFolderName(folderName);
			this.SendRawCommand(StringTable.UnsubscribeCommand() + CommandBuilder.EncodeFolderName(folderName, this.useUtf7Names) + StringTable.CommandEnd(), true);
		}
		/// <summary>
		/// Selects a folder within a user store. Throws an exception if the command fails.
		/// </summary>
		public void SelectFolder(string folderName, bool readOnly)
		{
			this.logger.WriteLine(String.Format(Resources.Instance.Log_ImapSelectFolder0, folderName), null, LogMessageType.Info, this);
			this.ValidateFolderName(folderName);
			// readOnly chooses EXAMINE instead of SELECT.
			string command = ((readOnly) ? StringTable.ExamineCommand() : StringTable.SelectCommand());
			this.isSelecting = true;
			// State is cleared before sending, so the reply fills fresh counters. If the command
			// throws, isFolderSelected stays false, and the finally block still clears
			// isSelecting.
			this.ResetSelection();
			try
			{
				this.SendRawCommand(command + StringTable.CommandSeparator() + CommandBuilder.EncodeFolderName(folderName, this.useUtf7Names) + StringTable.CommandEnd(), true);
				this.isFolderSelected = true;
				this.isExamineMode = readOnly;
			}
			finally
			{
				this.isSelecting = false;
			}
		}
		/// <summary>
		/// Closes the currently selected folder.
		/// </summary>
		public void CloseFolder(bool expunge)
		{
			this.logger.WriteLine(String.Format(Resources.Instance.Log_ImapCloseFolder), null, LogMessageType.Info, this);
			// Local selection state is cleared before any command is sent. With expunge set, the
			// standard IMAP CLOSE also removes messages flagged Deleted; otherwise UNSELECT is
			// used when advertised.
			this.ResetSelection();
			if (expunge)
			{
				this.SendRawCommand(StringTable.CloseCommand(), true);
				return;
			}
			// Without UNSELECT, selecting an empty name closes the folder; the server refuses the
			// name, and that failure is ignored rather than thrown.
			if (GetCapability(StringTable.UnselectCommand()) == null)
			{
				this.SendRawCommand(StringTable.SelectCommand() + StringTable.CommandSeparator() + StringTable.CommandEnd(), false);
				return;
			}
			this.SendRawCommand(StringTable.UnselectCommand(), true);
		}

		/// <summary>
		/// Helper method of <c>ExpungeFolder</c> used when the server lacks the required extension.
		/// </summary>
		private void ClearFolderMessages(string uids)
		{
			// Expunges only the given UIDs on servers without UIDPLUS. The Deleted flag is removed
			// from the UIDs this search returns, all flagged messages are expunged, and the flag
			// is restored. For example, if the search returns 3, message 3 loses Deleted, EXPUNGE
			// runs, and 3 gets Deleted back.
			string otherUids = ((UidCollection)SearchAndSortMessages(true, StringTable.DeletedExceptUidsCriteria() + uids, null, null)).ToString();
			if (otherUids != string.Empty)
			{
				this.SetMessageFlags(otherUids, true, CommandBuilder.FormatFlags(SystemMessageFlags.Deleted), MessageFlagAction.Remove, true);
			}
			ExpungeFolder(null, false);
			if (otherUids != string.Empty)
			{
				this.SetMessageFlags(otherUids, true, CommandBuilder.FormatFlags(SystemMessageFlags.Deleted), MessageFlagAction.Add, true);
			}
		}
		/// <summary>
		/// Permanently removes messages having the <c>Deleted</c> flag from the selected folder.
		/// </summary>
		public void ExpungeFolder(string uids, bool throwIfUnsupported)
		{
			if (uids == null)
			{
				this.logger.WriteLine(String.Format(Resources.Instance.Log_ImapExpunge), null, LogMessageType.Info, this);
			}
			else
			{
				this.logger.WriteLine(String.Format(Resources.Instance.Log_ImapExpunge0, uids), null, LogMessageType.Info, this);
			}
			// A null UID set sends a plain EXPUNGE of every flagged message. A UID set needs
			// UIDPLUS, and without it the call either throws or falls back to ClearFolderMessages.
			if (uids == null)
			{
				this.SendRawCommand(StringTable.ExpungeKeyword(), true);
				return;
			}
			if (this.GetCapability(StringTable.UidPlusCapability()) == null)
			{
				if (throwIfUnsupported)
				{
					throw new MailBeeProtocolExtensionNotSupportedException(620, GetServerName());
				}
				this.ClearFolderMessages(uids);
				return;
			}
			this.SendRawCommand(StringTable.UidExpungeCommand() + uids, true);
		}
		/// <summary>
		/// Returns status information about a folder.
		/// </summary>
		public FolderStatus GetFolderStatus(string folderName)
		{
			this.logger.WriteLine(String.Format(Resources.Instance.Log_ImapFolderStatus0, folderName), null, LogMessageType.Info, this);
			this.ValidateFolderName(folderName);
			// Sends STATUS with a fixed list of items and parses the first untagged STATUS line.
			// Any unparseable reply throws.
			this.SendRawCommand(StringTable.StatusCommand() + CommandBuilder.EncodeFolderName(folderName, this.useUtf7Names) + StringTable.StatusItems(), true);
			FetchedItem item = this.FindResponse(ConnectionState.Open, null, StringTable.StatusKeyword(), true);
			FolderStatus status = FolderStatus.Parse(item.GetData(), this.GetEncoding());
			if (status == null)
			{
				throw new MailBeeInvalidTextResponseException(121, GetServerName(), item.ToString(), GetEncoding());
			}
			return status;
		}
		/// <summary>
		/// Gets quota information. Should be called only from <c>GetFolderQuota</c>.
		/// </summary>
		private FolderQuota ReadFolderQuota()
		{
			// The QUOTAROOT line must name a root, or the call throws. Each QUOTA line found must
			// then parse, and the first one whose name equals the root is returned.
			FetchedItem item = this.FindResponse(ConnectionState.Open, null, StringTable.QuotaRootKeyword(), true);
			ArrayList data = item.GetData();
			string quotaRoot = null;
			if (FolderQuota.HasQuotaRoot(data))
			{
				quotaRoot = FolderQuota.GetQuotaRootName(data, GetEncoding());
			}
			if (data == null || (data != null && quotaRoot == null))
			{
				throw new MailBeeInvalidTextResponseException(121, GetServerName(), item.ToString(), GetEncoding());
			}
			if (quotaRoot != null)
			{
				for (int i = 0; i < GetSession().GetProtocol().GetResponses().Count; i++)
				{
					item = (FetchedItem)GetSession().GetProtocol().GetResponses().Get(i);
					if (item.GetKeyword() == StringTable.QuotaKeyword())
					{
						logger.WriteLine(String.Format(Resources.Instance.Log_ImapGettingQuotaFromList), null, LogMessageType.Info, this);
						FolderQuota quota = FolderQuota.Parse(item.GetData(), GetEncoding());
						if (quota == null)
						{
							throw new MailBeeInvalidTextResponseException(121, GetServerName(), item.ToString(), GetEncoding());
						}
						if (quota.QuotaName == quotaRoot)
						{
							logger.WriteLine(String.Format(Resources.Instance.Log_ImapMatchingQuotaFound), null, LogMessageType.Info, this);
							return quota;
						}
					}
				}
				// Reached when no QUOTA line matches the root; item then holds the last buffered
				// response.
				throw new MailBeeInvalidTextResponseException(124, GetServerName(), item.ToString(), GetEncoding());
			}
			return new FolderQuota(null, -1L, -1L, -1, -1);
		}
		/// <summary>
		/// Returns the storage quota and the storage resources currently in use.
		/// </summary>
		public FolderQuota GetFolderQuota(string folderName)
		{
			logger.WriteLine(String.Format(Resources.Instance.Log_ImapFolderQuota0, folderName), null, LogMessageType.Info, this);
			// A null folder is sent as an empty name. The call throws before sending anything when
			// the QUOTA capability is absent.
			if (folderName == null)
			{
				folderName = string.Empty;
			}
			if (this.GetCapability(StringTable.QuotaKeyword()) == null)
			{
				throw new MailBeeProtocolExtensionNotSupportedException(621, GetServerName());
			}
			this.SendRawCommand(StringTable.GetQuotaRootCommand() + CommandBuilder.EncodeFolderName(folderName, this.useUtf7Names) + StringTable.CommandEnd(), true);
			return ReadFolderQuota();
		}

		/// <summary>
		/// Collects the list of folders to a <c>FolderCollection</c> object. Is used from <c>ListFolders</c>.
		/// </summary>
		private FolderCollection CollectFolders(string command)
		{
			FolderCollection folders = new FolderCollection();
			for (int i = 0; i < GetSession().GetProtocol().GetResponses().Count; i++)
			{
				FetchedItem item = (FetchedItem)GetSession().GetProtocol().GetResponses().Get(i);
				// In legacy mode LIST lines are collected alongside XLIST lines.
				if (item.GetKeyword() == command || (useLegacyNamespace && item.GetKeyword() == StringTable.ListCommand()))
				{
					Folder folder = Folder.Parse(item.GetData(), GetEncoding());
					// An unparseable line still adds an empty Folder after being reported, so the
					// count equals the number of matching lines.
					if (folder == null)
					{
						folder = new Folder();
						this.ReportInvalidResponse(item, false);
					}
					else if ((folder.Flags & FolderFlags.Inbox) != 0 && folder.RawName.ToUpper() != StringTable.InboxName())
					{
						folder.SetRawName(StringTable.InboxName());
					}
					folders.AddInternal(folder);
				}
			}
			return folders;
		}

		/// <summary>
		/// Lists the folders matching the pattern under the reference. Throws an exception if an error occurs.
		/// </summary>
		public FolderCollection ListFolders(bool subscribedOnly, string reference, string pattern)
		{
			logger.WriteLine(String.Format(Resources.Instance.Log_ImapWillDownloadFoldersOf0Matching1, reference, pattern), null, LogMessageType.Info, this);
			// A null reference becomes empty, and a null pattern becomes the default pattern. LSUB
			// is chosen for subscribed folders only; otherwise the legacy flag picks XLIST or
			// LIST.
			if (reference == null)
			{
				reference = string.Empty;
			}
			if (pattern == null)
			{
				pattern = StringTable.DefaultFolderPattern();
			}
			string command = ((subscribedOnly) ? StringTable.LsubCommand() : ((this.useLegacyNamespace) ? StringTable.XListKeyword() : StringTable.ListCommand()));
			this.SendRawCommand(command + StringTable.CommandSeparator() + CommandBuilder.EncodeFolderName(reference, this.useUtf7Names) + StringTable.ArgumentSeparator() + CommandBuilder.EncodeFolderName(pattern, this.useUtf7Names) + StringTable.CommandEnd(), true);
			FolderCollection folders = this.CollectFolders(command);
			logger.WriteLine(String.Format(Resources.Instance.Log_ImapDownloadFoldersDone), null, LogMessageType.Info, this);
			return folders;
		}
		private string BuildSearchCommand(bool sort, bool useUids, string criteria, string charset, string sortOrder)
		{
			string command = null;
			// Sorting always includes the sort order and a charset, either the given one or the
			// default. Searching adds the CHARSET keyword only when a charset is given.
			if (sort)
			{
				command = (useUids) ? StringTable.UidSortCommand() : StringTable.SortCommand();
				command = command + StringTable.SortCriteriaStart() + sortOrder + StringTable.SortCriteriaEnd();
			}
			else
			{
				command = (useUids) ? StringTable.UidSearchCommand() : StringTable.SearchCommand();
				command = command + StringTable.Space();
			}
			if (sort)
			{
				if (charset != null && charset != string.Empty)
				{
					command = command + charset + StringTable.Space();
				}
				else
				{
					command = command + StringTable.DefaultSortCharset();
				}
			}
			else
			{
				if (charset != null && charset != string.Empty)
				{
					command = command + StringTable.CharsetKeyword() + charset + StringTable.Space();
				}
			}
			// Empty criteria become the all-messages criterion. For example, a plain search with
			// null charset and null criteria yields SEARCH, a space and that criterion.
			if (criteria == null || criteria == string.Empty)
			{
				criteria = StringTable.AllCriteria();
			}
			command = command + criteria;
			return command;
		}

		private MessageIndexCollection CollectMessageIndexes(bool sort, bool useUids)
		{
			MessageIndexCollection indexes = null;
			for (int i = 0; i < GetSession().GetProtocol().GetResponses().Count; i++)
			{
				FetchedItem item = (FetchedItem)GetSession().GetProtocol().GetResponses().Get(i);
				// UID SEARCH and UID SORT also reply with untagged SEARCH or SORT lines, so the
				// same keyword check serves both. All matching lines are merged into one
				// collection, sized from the first line's count.
				if (item.GetKeyword() == ((sort) ? StringTable.SortCommand() : StringTable.SearchCommand()))
				{
					ArrayList data = item.GetData();
					if (data == null)
					{
						data = new ArrayList();
					}
					if (indexes == null)
					{
						indexes = (!useUids) ? (MessageIndexCollection)new MessageNumberCollection(data.Count) : new UidCollection(data.Count);
					}
					for (int j = 0; j < data.Count; j++)
					{
						string index = null;
						try
						{
							// Each data element must be a ByteSegment. A cast or decoding failure
							// becomes an invalid-response error, and a token that AddIndex rejects
							// becomes an item error naming that token.
							index = ((ByteSegment)data[j]).GetString(GetEncoding());
						}
						catch
						{
							throw new MailBeeInvalidTextResponseException(121, GetServerName(), item.ToString(), GetEncoding());
						}
						try
						{
							indexes.AddIndex(index);
						}
						catch
						{
							throw new MailBeeInvalidTextResponseItemException(125, GetServerName(), index, GetEncoding());
						}
					}
				}
			}
			// With no SEARCH or SORT line, an empty collection of the requested kind is returned
			// instead of null.
			if (indexes == null)
			{
				indexes = (!useUids) ? (MessageIndexCollection)new MessageNumberCollection(0) : new UidCollection(0);
			}
			return indexes;
		}
	}
}
