/*
 * Runs six asynchronous IMAP operations for EnvelopeFetcher: expunge, folder status, folder quota,
 * folder listing, search or sort, and envelope download. Each is a struct implementing
 * IAsyncStateMachine that picks its resume point from its State field. Most follow one pattern:
 * write an info log entry through fetcher.logger, send a raw command with SendRawCommandAsync,
 * read results back from the fetcher, and hand the value or exception to the builder. When an
 * awaiter is not yet complete, the machine stores it in a field, records a resume state, registers
 * itself with AwaitUnsafeOnCompleted and returns. State -1 means running and -2 means finished.
 */
namespace App.Imap
{
	using System;
	using System.Diagnostics;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using System.Text;

	using App.Strings;
	using Binary;
	using ByteUtil;
	using global::Mail.Connection;
	using Scoring;

	using MailBee;
	using MailBee.ImapMail;

	internal partial class EnvelopeFetcher : ImapClientBase
	{
		private partial struct ExpungeStateMachine : IAsyncStateMachine
		{
			/// <summary>
			/// Resume points are 0 and 1 for the opening log write (without and with uids), 2 for
			/// the plain expunge command, 3 for the fallback expunge and 4 for the UID expunge
			/// command; any other value starts from the beginning.
			/// </summary>
			void IAsyncStateMachine.MoveNext()
			{
				int state = State;
				EnvelopeFetcher fetcher = owner;

				try
				{
					TaskAwaiter pendingStep;
					TaskAwaiter<bool> pendingCommand;
					// States 2 and 4 both finish the method once their command completes, so they
					// share one resume branch; GetResult rethrows a command failure into the catch
					// below.
					if (state == 2 || state == 4)
					{
						pendingCommand = commandAwaiter;
						commandAwaiter = default(TaskAwaiter<bool>);
						// -1 marks the machine as running again, and clearing the stored awaiter
						// field drops its reference to the finished task before GetResult is
						// called.
						State = state = -1;
						pendingCommand.GetResult();
					}
					else if (state == 3)
					{
						pendingStep = expungeAwaiter;
						expungeAwaiter = default(TaskAwaiter);
						State = state = -1;
						pendingStep.GetResult();
					}
					else
					{
						// Resuming after the log write falls through to the same GetResult call as
						// the synchronous path, so both paths reach the command choice below.
						if (state == 0 || state == 1)
						{
							pendingStep = expungeAwaiter;
							expungeAwaiter = default(TaskAwaiter);
							State = state = -1;
						}
						else
						{
							// Null uids mean expunge every message flagged as deleted;
							// otherwise uids is passed to the UID expunge command as its
							// argument.
							if (uids == null)
								pendingStep = fetcher.logger.WriteAsync(string.Format(Resources.Instance.Log_ImapExpunge, Array.Empty<object>()), null, LogMessageType.Info, fetcher).GetAwaiter();
							else
								pendingStep = fetcher.logger.WriteAsync(string.Format(Resources.Instance.Log_ImapExpunge0, uids), null, LogMessageType.Info, fetcher).GetAwaiter();

							if (!pendingStep.IsCompleted)
							{
								// The resume state records which log message was pending, 0 for
								// the all-deleted case and 1 for the uid case; both resume the
								// same way.
								State = state = uids == null ? 0 : 1;
								expungeAwaiter = pendingStep;
								builder.AwaitUnsafeOnCompleted(ref pendingStep, ref this);
								return;
							}
						}
						pendingStep.GetResult();

						if (uids == null)
						{
							// The command's bool result is discarded; only an exception thrown
							// from GetResult stops the machine.
							pendingCommand = fetcher.SendRawCommandAsync(StringTable.ExpungeCommand(), true).GetAwaiter();
							if (!pendingCommand.IsCompleted)
							{
								State = state = 2;
								commandAwaiter = pendingCommand;
								builder.AwaitUnsafeOnCompleted(ref pendingCommand, ref this);
								return;
							}
							pendingCommand.GetResult();
						}
						else if (fetcher.GetCapability(StringTable.UidPlusCapability()) != null)
						{
							pendingCommand = fetcher.SendRawCommandAsync(StringTable.UidExpungeCommand() + uids, true).GetAwaiter();
							if (!pendingCommand.IsCompleted)
							{
								State = state = 4;
								commandAwaiter = pendingCommand;
								builder.AwaitUnsafeOnCompleted(ref pendingCommand, ref this);
								return;
							}
							pendingCommand.GetResult();
						}
						else
						{
							// Without the capability, throwIfUnsupported decides between failing
							// with code 620 and falling back to ExpungeUidsFallbackAsync with the
							// same uids.
							if (throwIfUnsupported)
								throw new MailBeeProtocolExtensionNotSupportedException(620, fetcher.GetServerName());

							pendingStep = fetcher.ExpungeUidsFallbackAsync(uids).GetAwaiter();
							if (!pendingStep.IsCompleted)
							{
								State = state = 3;
								expungeAwaiter = pendingStep;
								builder.AwaitUnsafeOnCompleted(ref pendingStep, ref this);
								return;
							}
							pendingStep.GetResult();
						}
					}
				}
				catch (Exception exception)
				{
					// Any failure, including one rethrown by GetResult after a resume, sets the
					// finished state and faults the task.
					State = -2;
					builder.SetException(exception);
					return;
				}

				// Reaching here means whichever branch ran above completed; the task completes
				// with no value.
				State = -2;
				builder.SetResult();
			}

			/// <summary>
			/// Forwards the boxed machine to the builder so that later continuations resume that
			/// instance.
			/// </summary>
			[DebuggerHidden]
			void IAsyncStateMachine.SetStateMachine(IAsyncStateMachine stateMachine)
			{
				builder.SetStateMachine(stateMachine);
			}
		}

		/// <summary>
		/// Logs, validates folderName, sends a status command for the encoded name and parses the
		/// matching untagged response into a FolderStatus; it resumes at 0 after the log write and
		/// at 1 after the command.
		/// </summary>
		[StructLayout(LayoutKind.Auto)]
		private struct FolderStatusStateMachine : IAsyncStateMachine
		{
			public int State;
			public AsyncTaskMethodBuilder<FolderStatus> builder;
			public EnvelopeFetcher owner;
			public string folderName;
			/// <summary>
			/// Two awaiter fields are kept because the log write yields a TaskAwaiter and the
			/// command a TaskAwaiter&lt;bool&gt;.
			/// </summary>
			private TaskAwaiter logAwaiter;
			private TaskAwaiter<bool> commandAwaiter;

			void IAsyncStateMachine.MoveNext()
			{
				int state = State;
				EnvelopeFetcher fetcher = owner;
				FolderStatus result;

				try
				{
					TaskAwaiter<bool> pendingCommand;
					if (state != 1)
					{
						TaskAwaiter pendingLog;
						if (state != 0)
						{
							pendingLog = fetcher.logger.WriteAsync(string.Format(Resources.Instance.Log_ImapFolderStatus0, folderName), null, LogMessageType.Info, fetcher).GetAwaiter();
							if (!pendingLog.IsCompleted)
							{
								State = state = 0;
								logAwaiter = pendingLog;
								builder.AwaitUnsafeOnCompleted(ref pendingLog, ref this);
								return;
							}
						}
						else
						{
							pendingLog = logAwaiter;
							logAwaiter = default(TaskAwaiter);
							State = state = -1;
						}
						pendingLog.GetResult();
						// Validation runs after logging, so an invalid name still produces the log
						// line before the exception.
						fetcher.ValidateFolderName(folderName);
						// The folder name is encoded according to fetcher.useUtf7Names and placed
						// between the command prefix and the status item list.
						pendingCommand = fetcher.SendRawCommandAsync(StringTable.StatusCommand() + CommandBuilder.EncodeFolderName(folderName, fetcher.useUtf7Names) + StringTable.StatusItems(), true).GetAwaiter();
						if (!pendingCommand.IsCompleted)
						{
							State = state = 1;
							commandAwaiter = pendingCommand;
							builder.AwaitUnsafeOnCompleted(ref pendingCommand, ref this);
							return;
						}
					}
					else
					{
						pendingCommand = commandAwaiter;
						commandAwaiter = default(TaskAwaiter<bool>);
						State = state = -1;
					}
					pendingCommand.GetResult();

					// The response is looked up by the status keyword among those the command left
					// on the session, and its data is decoded with the session encoding.
					FetchedItem response = fetcher.FindResponse(ConnectionState.Open, null, StringTable.StatusResponse(), true);
					FolderStatus status = FolderStatus.Parse(response.GetData(), fetcher.GetEncoding());
					// A response that FolderStatus.Parse cannot read yields null and becomes an
					// invalid-response exception that carries the raw response text.
					if (status == null)
						throw new MailBeeInvalidTextResponseException(121, fetcher.GetServerName(), response.ToString(), fetcher.GetEncoding());

					result = status;
				}
				catch (Exception exception)
				{
					State = -2;
					builder.SetException(exception);
					return;
				}

				State = -2;
				builder.SetResult(result);
			}

			[DebuggerHidden]
			void IAsyncStateMachine.SetStateMachine(IAsyncStateMachine stateMachine)
			{
				builder.SetStateMachine(stateMachine);
			}
		}

		/// <summary>
		/// Logs, requires the quota capability, sends a quota-root query for the folder, then
		/// awaits GetQuotaAsync for the result; it resumes at 0 after the log, 1 after the command
		/// and 2 after the quota read.
		/// </summary>
		[StructLayout(LayoutKind.Auto)]
		private struct FolderQuotaStateMachine : IAsyncStateMachine
		{
			public int State;
			public AsyncTaskMethodBuilder<FolderQuota> builder;
			public EnvelopeFetcher owner;
			public string folderName;
			private TaskAwaiter logAwaiter;
			private TaskAwaiter<bool> commandAwaiter;
			private TaskAwaiter<FolderQuota> quotaAwaiter;

			void IAsyncStateMachine.MoveNext()
			{
				int state = State;
				EnvelopeFetcher fetcher = owner;
				FolderQuota result;

				try
				{
					TaskAwaiter<FolderQuota> pendingQuota;
					if (state != 2)
					{
						TaskAwaiter<bool> pendingCommand;
						if (state != 1)
						{
							TaskAwaiter pendingLog;
							if (state != 0)
							{
								pendingLog = fetcher.logger.WriteAsync(string.Format(Resources.Instance.Log_ImapFolderQuota0, folderName), null, LogMessageType.Info, fetcher).GetAwaiter();
								if (!pendingLog.IsCompleted)
								{
									State = state = 0;
									logAwaiter = pendingLog;
									builder.AwaitUnsafeOnCompleted(ref pendingLog, ref this);
									return;
								}
							}
							else
							{
								pendingLog = logAwaiter;
								logAwaiter = default(TaskAwaiter);
								State = state = -1;
							}
							pendingLog.GetResult();

							// A null folder name becomes empty, so both the encoder and the
							// command string always receive a value.
							if (folderName == null)
								folderName = string.Empty;

							// The capability check follows the log write, so the log entry appears
							// even when code 621 is thrown for a server that lacks support.
							if (fetcher.GetCapability(StringTable.QuotaCapability()) == null)
								throw new MailBeeProtocolExtensionNotSupportedException(621, fetcher.GetServerName());

							pendingCommand = fetcher.SendRawCommandAsync(StringTable.GetQuotaRootCommand() + CommandBuilder.EncodeFolderName(folderName, fetcher.useUtf7Names) + StringTable.ClosingQuote(), true).GetAwaiter();
							if (!pendingCommand.IsCompleted)
							{
								State = state = 1;
								commandAwaiter = pendingCommand;
								builder.AwaitUnsafeOnCompleted(ref pendingCommand, ref this);
								return;
							}
						}
						else
						{
							pendingCommand = commandAwaiter;
							commandAwaiter = default(TaskAwaiter<bool>);
							State = state = -1;
						}
						pendingCommand.GetResult();

						// GetQuotaAsync is awaited only after the command succeeds, and its value
						// becomes the task result unchanged.
						pendingQuota = fetcher.GetQuotaAsync().GetAwaiter();
						if (!pendingQuota.IsCompleted)
						{
							State = state = 2;
							quotaAwaiter = pendingQuota;
							builder.AwaitUnsafeOnCompleted(ref pendingQuota, ref this);
							return;
						}
					}
					else
					{
						pendingQuota = quotaAwaiter;
						quotaAwaiter = default(TaskAwaiter<FolderQuota>);
						State = state = -1;
					}
					result = pendingQuota.GetResult();
				}
				catch (Exception exception)
				{
					State = -2;
					builder.SetException(exception);
					return;
				}

				State = -2;
				builder.SetResult(result);
			}

			[DebuggerHidden]
			void IAsyncStateMachine.SetStateMachine(IAsyncStateMachine stateMachine)
			{
				builder.SetStateMachine(stateMachine);
			}
		}

		/// <summary>
		/// Lists folders: it defaults the reference and pattern, picks the command variant, sends
		/// it, collects the folders and logs completion; it resumes at 0 after the first log, 1
		/// after the command and 2 after the closing log.
		/// </summary>
		[StructLayout(LayoutKind.Auto)]
		private struct DownloadFoldersStateMachine : IAsyncStateMachine
		{
			public int State;
			public AsyncTaskMethodBuilder<FolderCollection> builder;
			public EnvelopeFetcher owner;
			public string referenceName;
			public string pattern;
			public bool subscribedOnly;
			/// <summary>
			/// commandText is a field because CollectFolders needs the same command text after the
			/// machine has resumed from the command await.
			/// </summary>
			private string commandText;
			/// <summary>
			/// folders is a field so the collected result survives the await on the closing log
			/// write.
			/// </summary>
			private FolderCollection folders;
			private TaskAwaiter logAwaiter;
			private TaskAwaiter<bool> commandAwaiter;

			void IAsyncStateMachine.MoveNext()
			{
				int state = State;
				EnvelopeFetcher fetcher = owner;
				FolderCollection result;

				try
				{
					TaskAwaiter pendingLog;
					if (state != 2)
					{
						TaskAwaiter<bool> pendingCommand;
						if (state != 1)
						{
							if (state != 0)
							{
								pendingLog = fetcher.logger.WriteAsync(string.Format(Resources.Instance.Log_ImapWillDownloadFoldersOf0Matching1, referenceName, pattern), null, LogMessageType.Info, fetcher).GetAwaiter();
								if (!pendingLog.IsCompleted)
								{
									State = state = 0;
									logAwaiter = pendingLog;
									builder.AwaitUnsafeOnCompleted(ref pendingLog, ref this);
									return;
								}
							}
							else
							{
								pendingLog = logAwaiter;
								logAwaiter = default(TaskAwaiter);
								State = state = -1;
							}
							pendingLog.GetResult();

							// A null reference becomes empty and a null pattern becomes the
							// all-folders pattern, both before encoding.
							if (referenceName == null)
								referenceName = string.Empty;

							if (pattern == null)
								pattern = StringTable.AllFoldersPattern();

							// subscribedOnly takes precedence: a subscribed listing uses
							// LsubCommand regardless of useLegacyNamespace, which only chooses
							// between the two list forms.
							commandText = subscribedOnly ? StringTable.LsubCommand() : (fetcher.useLegacyNamespace ? StringTable.LegacyListCommand() : StringTable.ListCommand());
							// Reference and pattern are each encoded with useUtf7Names and joined
							// by the argument separator, framed by the opening and closing strings
							// from StringTable.
							pendingCommand = fetcher.SendRawCommandAsync(commandText + StringTable.OpeningQuote() + CommandBuilder.EncodeFolderName(referenceName, fetcher.useUtf7Names) + StringTable.ArgumentSeparator() + CommandBuilder.EncodeFolderName(pattern, fetcher.useUtf7Names) + StringTable.ClosingQuote(), true).GetAwaiter();
							if (!pendingCommand.IsCompleted)
							{
								State = state = 1;
								commandAwaiter = pendingCommand;
								builder.AwaitUnsafeOnCompleted(ref pendingCommand, ref this);
								return;
							}
						}
						else
						{
							pendingCommand = commandAwaiter;
							commandAwaiter = default(TaskAwaiter<bool>);
							State = state = -1;
						}
						pendingCommand.GetResult();

						// CollectFolders runs before the closing log, so a failure while
						// collecting skips that log entry.
						folders = fetcher.CollectFolders(commandText);
						pendingLog = fetcher.logger.WriteAsync(string.Format(Resources.Instance.Log_ImapDownloadFoldersDone, Array.Empty<object>()), null, LogMessageType.Info, fetcher).GetAwaiter();
						if (!pendingLog.IsCompleted)
						{
							State = state = 2;
							logAwaiter = pendingLog;
							builder.AwaitUnsafeOnCompleted(ref pendingLog, ref this);
							return;
						}
					}
					else
					{
						pendingLog = logAwaiter;
						logAwaiter = default(TaskAwaiter);
						State = state = -1;
					}
					pendingLog.GetResult();
					result = folders;
				}
				catch (Exception exception)
				{
					State = -2;
					builder.SetException(exception);
					return;
				}

				State = -2;
				builder.SetResult(result);
			}

			[DebuggerHidden]
			void IAsyncStateMachine.SetStateMachine(IAsyncStateMachine stateMachine)
			{
				builder.SetStateMachine(stateMachine);
			}
		}

		/// <summary>
		/// Runs a search, or a sort when sortKeys is not null, then collects message indexes; it
		/// resumes at 0 or 1 after the opening log (sort or search), 2 after the command, and 3 or
		/// 4 after the closing log (sort or search).
		/// </summary>
		[StructLayout(LayoutKind.Auto)]
		private struct SearchMessagesStateMachine : IAsyncStateMachine
		{
			public int State;
			public AsyncTaskMethodBuilder<MessageIndexCollection> builder;
			public string sortKeys;
			public EnvelopeFetcher owner;
			/// <summary>
			/// useSort is computed once from sortKeys and stored, so every branch after each await
			/// makes the same sort-or-search choice.
			/// </summary>
			private bool useSort;
			public bool useUids;
			public string charset;
			public string criteria;
			private MessageIndexCollection results;
			private TaskAwaiter logAwaiter;
			private TaskAwaiter<bool> commandAwaiter;

			void IAsyncStateMachine.MoveNext()
			{
				int state = State;
				EnvelopeFetcher fetcher = owner;
				MessageIndexCollection result;

				try
				{
					TaskAwaiter pendingLog;
					if (state != 3 && state != 4)
					{
						TaskAwaiter<bool> pendingCommand;
						if (state != 2)
						{
							if (state == 0 || state == 1)
							{
								pendingLog = logAwaiter;
								logAwaiter = default(TaskAwaiter);
								State = state = -1;
							}
							else
							{
								useSort = sortKeys != null;
								if (useSort)
									pendingLog = fetcher.logger.WriteAsync(string.Format(Resources.Instance.Log_ImapWillSort, Array.Empty<object>()), null, LogMessageType.Info, fetcher).GetAwaiter();
								else
									pendingLog = fetcher.logger.WriteAsync(string.Format(Resources.Instance.Log_ImapWillSearch, Array.Empty<object>()), null, LogMessageType.Info, fetcher).GetAwaiter();

								if (!pendingLog.IsCompleted)
								{
									State = state = useSort ? 0 : 1;
									logAwaiter = pendingLog;
									builder.AwaitUnsafeOnCompleted(ref pendingLog, ref this);
									return;
								}
							}
							pendingLog.GetResult();

							// Only sort requires a capability; when it is missing, code 623 is
							// thrown after the opening log has already been written.
							if (useSort && fetcher.GetCapability(StringTable.SortCapability()) == null)
								throw new MailBeeProtocolExtensionNotSupportedException(623, fetcher.GetServerName());

							// BuildSearchCommand receives every input, including sortKeys, and
							// produces the whole command text.
							pendingCommand = fetcher.SendRawCommandAsync(fetcher.BuildSearchCommand(useSort, useUids, criteria, charset, sortKeys), true).GetAwaiter();
							if (!pendingCommand.IsCompleted)
							{
								State = state = 2;
								commandAwaiter = pendingCommand;
								builder.AwaitUnsafeOnCompleted(ref pendingCommand, ref this);
								return;
							}
						}
						else
						{
							pendingCommand = commandAwaiter;
							commandAwaiter = default(TaskAwaiter<bool>);
							State = state = -1;
						}
						pendingCommand.GetResult();

						// CollectMessageIndexes receives the same useSort and useUids values that
						// built the command.
						results = fetcher.CollectMessageIndexes(useSort, useUids);
						if (useSort)
							pendingLog = fetcher.logger.WriteAsync(string.Format(Resources.Instance.Log_ImapSortDone, Array.Empty<object>()), null, LogMessageType.Info, fetcher).GetAwaiter();
						else
							pendingLog = fetcher.logger.WriteAsync(string.Format(Resources.Instance.Log_ImapSearchDone, Array.Empty<object>()), null, LogMessageType.Info, fetcher).GetAwaiter();

						if (!pendingLog.IsCompleted)
						{
							State = state = useSort ? 3 : 4;
							logAwaiter = pendingLog;
							builder.AwaitUnsafeOnCompleted(ref pendingLog, ref this);
							return;
						}
					}
					else
					{
						pendingLog = logAwaiter;
						logAwaiter = default(TaskAwaiter);
						State = state = -1;
					}
					pendingLog.GetResult();
					result = results;
				}
				catch (Exception exception)
				{
					State = -2;
					builder.SetException(exception);
					return;
				}

				State = -2;
				builder.SetResult(result);
			}

			[DebuggerHidden]
			void IAsyncStateMachine.SetStateMachine(IAsyncStateMachine stateMachine)
			{
				builder.SetStateMachine(stateMachine);
			}
		}

		/// <summary>
		/// Fetches envelope data for messageSet and returns an EnvelopeCollection. Setup resets
		/// shared fetcher state, can hook chunk and buffer handlers on the connection's channel,
		/// installs activeRequest and sends the fetch, after which the handlers are detached.
		/// Without attached handlers, envelopes are built afterwards from the stored responses.
		/// Invalid envelopes are then thrown or reported. It resumes at 0 after the first log, 1
		/// after the fetch, 2 after an error report and 3 after the closing log.
		/// </summary>
		[StructLayout(LayoutKind.Auto)]
		private struct DownloadEnvelopesStateMachine : IAsyncStateMachine
		{
			public int State;
			public AsyncTaskMethodBuilder<EnvelopeCollection> builder;
			public EnvelopeFetcher owner;
			public string messageSet;
			public bool useUids;
			public EnvelopeParts parts;
			public int previewLength;
			public string[] headerFields;
			public string[] headerFieldsNot;
			public bool raiseEvents;
			public bool strictValidation;
			/// <summary>
			/// On failure, succeeded lets the finally block clear activeRequest at once; on success
			/// it stays set until the loop that builds envelopes from responses has run.
			/// </summary>
			private bool succeeded;
			/// <summary>
			/// eventsAttached and hasProgressHandler record which delegates were combined, so the
			/// finally block removes only those.
			/// </summary>
			private bool eventsAttached;
			/// <summary>
			/// The channel is captured once, so handlers are removed from the same channel they
			/// were added to.
			/// </summary>
			private ImapChannel eventSource;
			private bool hasProgressHandler;
			private EnvelopeCollection envelopes;
			/// <summary>
			/// index is a field so that validation can continue with the next envelope after
			/// awaiting ReportErrorAsync.
			/// </summary>
			private int index;
			private TaskAwaiter logAwaiter;
			private TaskAwaiter<bool> commandAwaiter;

			void IAsyncStateMachine.MoveNext()
			{
				// These locals are built and used before the fetch can suspend, and resuming at
				// state 1 skips past their use, so they need no fields.
				string fetchCommand = null;
				StringBuilder fetchItems = null;
				int state = State;
				EnvelopeFetcher fetcher = owner;
				EnvelopeCollection result;

				try
				{
					TaskAwaiter pendingStep;
					if (state != 2 && state != 3)
					{
						if (state != 1)
						{
							string headersKey;
							string headersNotKey;
							string previewKey;
							if (state != 0)
							{
								// When collection is enabled, the fetcher's previous collection is
								// dropped before a new one is made; indexNotFound is reset on
								// every download.
								if (fetcher.isEnvelopeCollectionEnabled)
									fetcher.envelopeCollection = null;

								fetcher.indexNotFound = false;
								pendingStep = fetcher.logger.WriteAsync(string.Format(Resources.Instance.Log_ImapWillDownloadEnvelopes, Array.Empty<object>()), null, LogMessageType.Info, fetcher).GetAwaiter();
								if (!pendingStep.IsCompleted)
								{
									State = state = 0;
									logAwaiter = pendingStep;
									builder.AwaitUnsafeOnCompleted(ref pendingStep, ref this);
									return;
								}
							}
							else
							{
								pendingStep = logAwaiter;
								logAwaiter = default(TaskAwaiter);
								State = state = -1;
							}
							pendingStep.GetResult();

							fetcher.ValidateFolderNameNotEmpty(messageSet);
							// useUids selects the UID form of FETCH, so messageSet
							// then holds UIDs rather than sequence numbers.
							fetchCommand = useUids ? StringTable.UidFetchCommand() : StringTable.FetchCommand();
							fetchItems = new StringBuilder(CommandBuilder.BuildFetchItems(parts, previewLength, headerFields, headerFieldsNot, out headersKey, out headersNotKey, out previewKey));
							hasProgressHandler = false;
							eventsAttached = false;
							// Handlers are attached only when raiseEvents is set: the chunk
							// handler always, and the buffer handler only if the event target
							// wants envelope data chunks.
							eventSource = fetcher.connection.GetChannel();
							if (raiseEvents)
							{
								if (fetcher.eventTarget != null && ((IImapEvents)fetcher.eventTarget).WantsImapEnvelopeDataChunk())
								{
									hasProgressHandler = true;
									// Delegate.Combine appends to any handlers already on the
									// channel rather than replacing them.
									eventSource.SetBufferHandler((BufferHandler)Delegate.Combine(eventSource.GetBufferHandler(), new BufferHandler(fetcher.OnMessageDataReceived)));
								}

								eventsAttached = true;
								eventSource.SetChunkHandler((ChunkHandler)Delegate.Combine(eventSource.GetChunkHandler(), new ChunkHandler(fetcher.ProcessEnvelopeAsync)));
							}

							// A fresh collection is installed on the fetcher before the command;
							// it is the collection this download returns.
							fetcher.envelopeCollection = new EnvelopeCollection();
							envelopes = null;
							succeeded = false;
							// activeRequest tells the handlers which items to parse; when
							// strictValidation is false, the context is told to tolerate invalid
							// envelopes.
							fetcher.activeRequest = new EnvelopeFetchContext(parts, headersKey, headersNotKey, previewKey, headerFieldsNot, !strictValidation);
						}

						TaskAwaiter<bool> pendingCommand;
						// The inner try makes sure handlers are detached and state is reset
						// whether the fetch succeeds or throws.
						try
						{
							if (state != 1)
							{
								pendingCommand = fetcher.SendRawCommandAsync(fetchCommand + StringTable.Separator() + messageSet + StringTable.ItemListOpen() + fetchItems.ToString() + StringTable.ItemListClose(), true).GetAwaiter();
								if (!pendingCommand.IsCompleted)
								{
									State = state = 1;
									commandAwaiter = pendingCommand;
									builder.AwaitUnsafeOnCompleted(ref pendingCommand, ref this);
									return;
								}
							}
							else
							{
								pendingCommand = commandAwaiter;
								commandAwaiter = default(TaskAwaiter<bool>);
								State = state = -1;
							}
							pendingCommand.GetResult();
							// The receive buffer is set to eight times the base size, so repeated
							// calls leave it the same.
							fetcher.connection.GetChannel().SetReceiveBufferSize(MailBee.Global.TcpBufSize * 8);
							envelopes = fetcher.envelopeCollection;
							succeeded = true;
						}
						finally
						{
							// state is 1 when the machine has just suspended on the command, so
							// returning does not detach the handlers; they stay attached until the
							// command has finished or failed.
							if (state < 0)
							{
								if (!succeeded)
									fetcher.activeRequest = null;

								if (eventsAttached)
								{
									eventSource.SetChunkHandler((ChunkHandler)Delegate.Remove(eventSource.GetChunkHandler(), new ChunkHandler(fetcher.ProcessEnvelopeAsync)));
								}

								if (hasProgressHandler)
								{
									eventSource.SetBufferHandler((BufferHandler)Delegate.Remove(eventSource.GetBufferHandler(), new BufferHandler(fetcher.OnMessageDataReceived)));
								}

								// envelopes already refers to the collection, so clearing the
								// fetcher's reference when collection is disabled does not lose
								// the result.
								if (!fetcher.isEnvelopeCollectionEnabled)
									fetcher.envelopeCollection = null;
							}
						}

						// Without attached handlers, an envelope is built from each stored
						// response, and a null from CreateEnvelope skips that response;
						// activeRequest is still set at this point because on success the finally
						// block leaves it.
						if (!eventsAttached)
						{
							for (int i = 0; i < fetcher.GetSession().GetProtocol().GetResponses().Count; i++)
							{
								FetchedItem item = (FetchedItem)fetcher.GetSession().GetProtocol().GetResponses().Get(i);
								Envelope envelope = fetcher.CreateEnvelope(item);
								if (envelope != null)
								{
									envelopes.Add(envelope);
								}
							}
						}
						// On success, activeRequest is cleared only after that loop.
						fetcher.activeRequest = null;
						index = 0;
					}

					if (state != 3)
					{
						if (state == 2)
						{
							pendingStep = logAwaiter;
							logAwaiter = default(TaskAwaiter);
							State = state = -1;
							pendingStep.GetResult();
							// Resuming after a reported error moves past the envelope just
							// reported, because the loop's increment did not run before returning.
							index++;
						}

						for (; index < envelopes.Count; index++)
						{
							if (envelopes[index].IsValid)
								continue;

							MailBeeImapInvalidEnvelopeException error = new MailBeeImapInvalidEnvelopeException(613, fetcher.GetServerName(), envelopes[index]);
							// With strictValidation set, the first invalid envelope aborts the whole
							// download instead of only being reported.
							if (strictValidation)
								throw error;

							// With handlers attached and strictValidation off, invalid envelopes
							// are neither thrown nor reported here.
							if (eventsAttached)
								continue;

							pendingStep = fetcher.ReportErrorAsync(error).GetAwaiter();
							if (!pendingStep.IsCompleted)
							{
								State = state = 2;
								logAwaiter = pendingStep;
								builder.AwaitUnsafeOnCompleted(ref pendingStep, ref this);
								return;
							}
							pendingStep.GetResult();
						}

						// The completion log is written only after every envelope is valid or,
						// with strictValidation off, has been skipped or reported.
						pendingStep = fetcher.logger.WriteAsync(string.Format(Resources.Instance.Log_ImapDownloadEnvelopesDone, Array.Empty<object>()), null, LogMessageType.Info, fetcher).GetAwaiter();
						if (!pendingStep.IsCompleted)
						{
							State = state = 3;
							logAwaiter = pendingStep;
							builder.AwaitUnsafeOnCompleted(ref pendingStep, ref this);
							return;
						}
					}
					else
					{
						pendingStep = logAwaiter;
						logAwaiter = default(TaskAwaiter);
						State = state = -1;
					}
					pendingStep.GetResult();
					// With strictValidation off, the collection is returned even when it holds
					// invalid envelopes.
					result = envelopes;
				}
				catch (Exception exception)
				{
					State = -2;
					builder.SetException(exception);
					return;
				}

				State = -2;
				builder.SetResult(result);
			}

			[DebuggerHidden]
			void IAsyncStateMachine.SetStateMachine(IAsyncStateMachine stateMachine)
			{
				builder.SetStateMachine(stateMachine);
			}
		}
	}
}
