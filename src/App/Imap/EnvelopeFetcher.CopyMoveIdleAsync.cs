/*
 * Copies, moves and idles on an IMAP connection. Copy and move both go through
 * CopyOrMoveMessagesAsync, which validates its input, sends one built command and then records
 * UIDPLUS data in the caller's UidPlusResult. MoveMessagesAsync sends that single command when the
 * server reports a capability, and otherwise emulates a move as copy, delete and expunge, choosing
 * how widely to expunge from the UIDPLUS result and the message set. IdleAsync sends an idle
 * command, handles unsolicited responses until stopIdleRequested is set, and then ends idling with
 * a tagged command.
 */
using App.Imap;
using App.Strings;
using Binary;
using ByteUtil;
using Mail.Connection;
using MailBee;
using MailBee.ImapMail;
using MailBee.Mime;
using MailBee.Security;
using Scoring;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;

namespace App.Imap
{
    internal partial class EnvelopeFetcher : ImapClientBase
    {
        /// <summary>
        /// Writes a start and a done log line around the command. isCopy picks the log texts and,
        /// through BuildCopyCommand, the command that is sent.
        /// </summary>
        public async Task CopyOrMoveMessagesAsync(string messageSet, bool useUids, string mailbox, UidPlusResult uidPlusResult, bool isCopy)
        {
            if (isCopy)
                await logger.WriteAsync(String.Format(MailBee.Resources.Instance.Log_ImapWillCopyMessagesTo0, mailbox), null, LogMessageType.Info, this);
            else
                await logger.WriteAsync(String.Format(MailBee.Resources.Instance.Log_ImapWillMoveMessagesTo0, mailbox), null, LogMessageType.Info, this);
            // The mailbox name and the message set are both checked before any command goes to the
            // server.
            ValidateFolderName(mailbox);
            ValidateFolderNameNotEmpty(messageSet);

            await SendRawCommandAsync(BuildCopyCommand(messageSet, useUids, mailbox, uidPlusResult, isCopy), true);
            // Runs after the server's reply to the command has been handled, so uidPlusResult is
            // filled from that reply.
            ApplyCopyUid(uidPlusResult);
            if (isCopy)
                await logger.WriteAsync(String.Format(MailBee.Resources.Instance.Log_ImapCopyMessagesDone), null, LogMessageType.Info, this);
            else
                await logger.WriteAsync(String.Format(MailBee.Resources.Instance.Log_ImapMoveMessagesDone), null, LogMessageType.Info, this);
        }

        /// <summary>
        /// Deletes and expunges messageSet without purging other messages. The UIDs found by the
        /// search lose their Deleted flag before the expunge and get it back afterwards.
        /// </summary>
        private async Task DeleteAndExpungeMessagesAsync(string messageSet, bool useUids)
        {
            UidCollection uids = (UidCollection)await SearchAndSortMessagesAsync(true, StringTable.ahn(), null, null);
            string uidList = uids.ToString();

            // An empty search result gives an empty UID list, and both flag calls are then
            // skipped.
            if (uidList != String.Empty)
                await SetMessageFlagsAsync(uidList, true, CommandBuilder.FormatFlags(SystemMessageFlags.Deleted), MessageFlagAction.Remove, true);

            await DeleteMessagesAsync(messageSet, useUids);
            await ExpungeFolderAsync(null, false);

            if (uidList != String.Empty)
                await SetMessageFlagsAsync(uidList, true, CommandBuilder.FormatFlags(SystemMessageFlags.Deleted), MessageFlagAction.Add, true);
        }

        public async Task MoveMessagesAsync(string messageSet, bool useUids, string destinationFolder, UidPlusResult uidPlusResult)
        {
            // Created when absent, so the fallback below can read IsSupported and SrcUidString
            // without null checks.
            if (uidPlusResult == null)
                uidPlusResult = new UidPlusResult();

            // A null capability means no single move command is available, so the move is emulated
            // by a copy followed by a delete and an expunge.
            if (base.GetCapability(StringTable.ahm()) == null)
            {
                await logger.WriteAsync(String.Format(MailBee.Resources.Instance.Log_ImapWillMoveMessagesTo0, destinationFolder), null, LogMessageType.Info, this);

                // Copy
                await CopyOrMoveMessagesAsync(messageSet, useUids, destinationFolder, uidPlusResult, true);

                // When the copy returned UIDPLUS source UIDs, the delete and the expunge are given
                // exactly those UIDs.
                if (uidPlusResult.IsSupported && uidPlusResult.SrcUidString != null && uidPlusResult.SrcUidString != String.Empty)
                {
                    // Just Delete all marked as deleted
                    await DeleteMessagesAsync(uidPlusResult.SrcUidString, true);
                    await ExpungeFolderAsync(uidPlusResult.SrcUidString, true);
                }
                else
                {
                    // For this message set every message marked as deleted is purged, without
                    // preserving earlier marks.
                    if (messageSet == StringTable.ZH())
                    {
                        // Just Delete all marked as deleted
                        await DeleteMessagesAsync(StringTable.ZH(), useUids);
                        await ExpungeFolderAsync(null, false);
                    }
                    else
                    {
                        // Any other set goes through the helper that keeps messages deleted
                        // earlier from being purged.
                        await DeleteAndExpungeMessagesAsync(messageSet, useUids);
                    }
                }

                await logger.WriteAsync(String.Format(MailBee.Resources.Instance.Log_ImapMoveMessagesDone), null, LogMessageType.Info, this);
            }
            else
            {
                // The server supports moving directly, so a single command with isCopy false does
                // the whole move.
                await CopyOrMoveMessagesAsync(messageSet, useUids, destinationFolder, uidPlusResult, false);
            }
        }

        public async Task IdleAsync()
        {
            await logger.WriteAsync(String.Format(MailBee.Resources.Instance.Log_ImapWillIdle), null, LogMessageType.Info, this);

            // Without the idle capability, the method throws before anything is sent.
            if (base.GetCapability(StringTable.ahe()) == null)
                throw new MailBeeProtocolExtensionNotSupportedException(622, GetServerName());

            // Cleared before the command is sent, so a stop request left over from an earlier idle
            // cannot end this loop at once.
            stopIdleRequested = false;
            await SendRawCommandAsync(StringTable.ahe(), true);

            idleInProgress = true;
            // Evaluated once before the loop. Inside the loop, only the suppression check is
            // re-evaluated on each pass.
            bool raiseIdling = eventTarget != null && eventTarget.IsEventsEnabled() && ((IImapEvents)eventTarget).WantsImapIdling();

            // Each pass either handles data that has arrived or, after a wait with no data, may
            // raise the idling event.
            while (!stopIdleRequested)
            {
                if (await connection.GetChannel().WaitForDataAsync(10000, false))
                {
                    // Switches the protocol to unsolicited reading so untagged responses can be
                    // read without a pending command. After the handlers run, it goes back to
                    // expecting a response.
                    GetSession().GetProtocol().StartUnsolicited();
                    GetSession().GetProtocol().StopExpectingResponse();
                    await GetSession().GetProtocol().ReadResponseAsync(0);
                    await GetSession().GetProtocol().ReadArrivedResponsesAsync(0);
                    OnResponsesReceived();
                    GetSession().GetProtocol().StartExpectingResponse();
                }
                else
                {
                    if (raiseIdling && !eventTarget.IsRaisingSuppressed())
                        OnIdling();
                }
            }

            // Both flags are reset before the ending command runs, so the fetcher is out of idle
            // mode while that command executes.
            GetSession().GetChannel().CollectFinishedRead();
            stopIdleRequested = false;
            idleInProgress = false;

            await logger.WriteAsync(String.Format(MailBee.Resources.Instance.Log_ImapWillFinishIdling), null, LogMessageType.Info, this);
            var options = new FetchOptions(true, false, true, null);
            string command = BuildTaggedCommand(StringTable.ahO(), options);

            await base.ExecuteCommandAsync(command, options, true);

            await logger.WriteAsync(String.Format(MailBee.Resources.Instance.Log_ImapIdleDone), null, LogMessageType.Info, this);
        }

        /// <summary>
        /// These are the handler signatures for data-chunk progress, fetched flags, downloaded
        /// envelopes, raw responses and idling.
        /// </summary>
        protected delegate void EnvelopeDataChunkHandler(int messageNumber, int bytesBefore, int bytesReceived, ResponseContext sender);

        protected delegate void FlagsFetchedHandler(string keyword, int messageNumber, MessageFlagSet flags, ResponseContext sender);

        protected delegate void EnvelopeDownloadedHandler(ImapEnvelopeDownloadedEventArgs args);

        protected delegate void ResponseReceivedHandler(string responseType, string responseText, string statusResponse, string untaggedResponse, ResponseContext sender);

        protected delegate void IdlingHandler(ResponseContext sender);
    }
}
