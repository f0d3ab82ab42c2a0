/*
 * These methods send IMAP FETCH, NAMESPACE, STORE and APPEND commands over the connection's shared
 * channel and turn the replies into envelopes, previews, sizes, namespace sets or stored messages.
 * Envelope downloads build one command per index and keep the request set in instance fields while
 * the batch runs. They can also hook chunk and buffer handlers onto the channel for that batch and
 * always unhook them afterwards. Preview and size queries go through DownloadEnvelopesAsync,
 * asking for the size and preview parts. Upload sends an APPEND command, streams the raw message
 * bytes in TcpBufSize pieces, then sends the literal terminator and waits for completion.
 */
using System;
using System.Text;
using MailBee;
using MailBee.ImapMail;
using App.Strings;
using Binary;
using ByteUtil;
using Mail.Connection;

namespace App.Imap {
    internal partial class EnvelopeFetcher : ImapClientBase {
        /// <summary>
        /// Sends one FETCH or UID FETCH per entry in vnIndexes and collects the envelopes. Slot i
        /// of each optional array configures command i; for example, indexes {5, 9} with vnParts
        /// null produce two commands that request only the Uid part.
        /// </summary>
        public async System.Threading.Tasks.Task<MailBee.ImapMail.EnvelopeCollection> DownloadEnvelopesByUidAsync(long[] vnIndexes, bool bIndexesAreUids, MailBee.ImapMail.EnvelopeParts[] vnParts, int[] nPreviewLengths, string[][] aszHeaderFields, string[][] aszHeaderFieldsNot, bool bUseEvents, bool bThrowIfResponseIndexIsBad) {
            // With collection retention on, the previous result is cleared here; with it off, the
            // finally block clears it instead.
            if (this.isEnvelopeCollectionEnabled) {
                this.envelopeCollection = null;
            }
            // Reset so GetMessagePreviewAsync reads a flag that reflects only this download.
            this.indexNotFound = false;
            await this.logger.WriteAsync(string.Format(MailBee.Resources.Instance.Log_ImapWillDownloadEnvelopes, new object[0]), null, LogMessageType.Info, this);
            if (vnIndexes == null || vnIndexes.Length == 0) {
                throw new MailBeeInvalidArgumentException(22);
            }
            // Any array that is supplied must line up with vnIndexes one-to-one, or the per-index
            // lookups in the loop below could run past its end.
            if (vnParts != null && vnParts.Length != vnIndexes.Length || nPreviewLengths != null && nPreviewLengths.Length != vnIndexes.Length || aszHeaderFields != null && aszHeaderFields.Length != vnIndexes.Length || aszHeaderFieldsNot != null && aszHeaderFieldsNot.Length != vnIndexes.Length) {
                throw new MailBeeInvalidArgumentException(20);
            }
            string strCommand = (bIndexesAreUids ? StringTable.UidFetchCommand() : StringTable.FetchCommand());
            bool chunkHandlerAttached = false;
            bool envelopeHandlerAttached = false;
            ImapChannel channel = this.connection.GetChannel();
            // With events on, ProcessEnvelopeAsync is always attached. OnMessageDataReceived is
            // attached only when a subscriber wants raw data chunks. envelopeHandlerAttached later
            // decides how envelopes are built and whether invalid ones are reported.
            if (bUseEvents) {
                if (this.imapEvents != null && this.imapEvents.WantsImapEnvelopeDataChunk()) {
                    chunkHandlerAttached = true;
                    channel.SetBufferHandler((BufferHandler)Delegate.Combine(channel.GetBufferHandler(), new BufferHandler(this.OnMessageDataReceived)));
                }
                envelopeHandlerAttached = true;
                channel.SetChunkHandler((ChunkHandler)Delegate.Combine(channel.GetChunkHandler(), new ChunkHandler(this.ProcessEnvelopeAsync)));
            }
            string[] commands = null;
            this.envelopeCollection = new EnvelopeCollection();
            EnvelopeCollection result = null;
            bool succeeded = false;
            // These fields hold the current request set for the whole batch. They are cleared in
            // the finally block on failure, and after the result is built on success.
            this.requestedUids = vnIndexes;
            this.requestedByUid = bIndexesAreUids;
            this.pendingRequests = new EnvelopeFetchContext[vnIndexes.Length];
            commands = new string[vnIndexes.Length];
            for (int i = 0; i < vnIndexes.Length; i++) {
                // Defaults for a missing array: Uid part only, zero preview length and no header
                // filters.
                MailBee.ImapMail.EnvelopeParts envelopePart = (vnParts == null ? MailBee.ImapMail.EnvelopeParts.Uid : vnParts[i]);
                int nPreviewLength = (nPreviewLengths == null ? 0 : nPreviewLengths[i]);
                string[] headerFields = (aszHeaderFields == null ? null : aszHeaderFields[i]);
                string[] headerFieldsNot = (aszHeaderFieldsNot == null ? null : aszHeaderFieldsNot[i]);
                string headersKey = null;
                string headersNotKey = null;
                string previewKey = null;
                // BuildFetchItems returns the item list text and outputs the keys the response
                // context needs to match headers and previews.
                StringBuilder stringBuilder = new StringBuilder(CommandBuilder.BuildFetchItems(envelopePart, nPreviewLength, headerFields, headerFieldsNot, out headersKey, out headersNotKey, out previewKey));
                // The context's last argument is the inverse of bThrowIfResponseIndexIsBad.
                this.pendingRequests[i] = new EnvelopeFetchContext(envelopePart, headersKey, headersNotKey, previewKey, headerFieldsNot, !bThrowIfResponseIndexIsBad);
                commands[i] = string.Concat(new string[] { strCommand, StringTable.Separator(), vnIndexes[i].ToString(), StringTable.ItemListOpen(), stringBuilder.ToString(), StringTable.ItemListClose() });
            }
            try {
                await this.ExecuteCommandBatchAsync(commands, true);
                // Runs only after the whole batch completes, enlarging the receive buffer to eight
                // times TcpBufSize.
                this.connection.GetChannel().SetReceiveBufferSize(Global.TcpBufSize * 8);
                result = this.envelopeCollection;
                succeeded = true;
            } finally {
                if (!succeeded) {
                    this.pendingRequests = null;
                    this.requestedUids = null;
                }
                if (envelopeHandlerAttached) {
                    channel.SetChunkHandler((ChunkHandler)Delegate.Remove(channel.GetChunkHandler(), new ChunkHandler(this.ProcessEnvelopeAsync)));
                }
                if (chunkHandlerAttached) {
                    channel.SetBufferHandler((BufferHandler)Delegate.Remove(channel.GetBufferHandler(), new BufferHandler(this.OnMessageDataReceived)));
                }
                if (!this.isEnvelopeCollectionEnabled) {
                    this.envelopeCollection = null;
                }
            }
            // When no chunk handler was attached, envelopes are built afterwards from the
            // session's stored responses, and null results from CreateEnvelope are skipped.
            // Execution reaches this point only if the batch succeeded, so result is not null.
            if (!envelopeHandlerAttached) {
                for (int j = 0; j < this.GetSession().GetProtocol().GetResponses().Count; j++) {
                    FetchedItem item = (FetchedItem)this.GetSession().GetProtocol().GetResponses().Get(j);
                    Envelope envelope = this.CreateEnvelope(item);
                    if (envelope != null) {
                        result.Add(envelope);
                    }
                }
            }
            this.pendingRequests = null;
            this.requestedUids = null;
            // On the first invalid envelope the method throws when bThrowIfResponseIndexIsBad is
            // set. Otherwise it reports the envelope through ReportErrorAsync only when no event
            // handler was attached, and the envelope stays in the result either way.
            for (int k = 0; k < result.Count; k++) {
                if (!result[k].IsValid) {
                    MailBeeImapInvalidEnvelopeException mailBeeImapInvalidEnvelopeException = new MailBeeImapInvalidEnvelopeException(613, this.GetServerName(), result[k]);
                    if (bThrowIfResponseIndexIsBad) {
                        throw mailBeeImapInvalidEnvelopeException;
                    }
                    if (!envelopeHandlerAttached) {
                        await this.ReportErrorAsync(mailBeeImapInvalidEnvelopeException);
                    }
                }
            }
            await this.logger.WriteAsync(string.Format(MailBee.Resources.Instance.Log_ImapDownloadEnvelopesDone, new object[0]), null, LogMessageType.Info, this);
            return result;
        }

        public async System.Threading.Tasks.Task<MailBee.Mime.MailMessage> GetMessagePreviewAsync(long lIndex, bool bIndexIsUid, int nPreviewLength, bool bUseEvents) {
            // A negative sequence number counts back from the end: with messageCount 10, -1
            // becomes 10 and -3 becomes 8. UIDs are never adjusted.
            if (lIndex < 0 && !bIndexIsUid) {
                lIndex = this.messageCount + 1 + lIndex;
            }
            MailBee.ImapMail.EnvelopeCollection envelopeCollection = await this.DownloadEnvelopesAsync(lIndex.ToString(), bIndexIsUid, MailBee.ImapMail.EnvelopeParts.Rfc822Size | MailBee.ImapMail.EnvelopeParts.MessagePreview, nPreviewLength, null, null, bUseEvents, true);
            MailBee.Mime.MailMessage preview;
            // An empty result throws unless the download set indexNotFound, in which case the
            // method returns null.
            if (envelopeCollection.Count <= 0) {
                if (!this.indexNotFound) {
                    throw new MailBee.ImapMail.MailBeeImapMessageIndexNotFoundException(611, this.GetServerName(), lIndex, bIndexIsUid);
                }
                preview = null;
            } else {
                preview = envelopeCollection[0].MessagePreview;
            }
            return preview;
        }

        public async System.Threading.Tasks.Task<MailBee.Mime.MailMessageCollection> GetMessagePreviewsAsync(string strMessageSet, bool bUid, int nPreviewLength, bool bUseEvents) {
            EnvelopeCollection envelopeCollection = await this.DownloadEnvelopesAsync(strMessageSet, bUid, MailBee.ImapMail.EnvelopeParts.Rfc822Size | MailBee.ImapMail.EnvelopeParts.MessagePreview, nPreviewLength, null, null, bUseEvents, true);
            // Builds one preview per envelope, in the order the envelopes were returned.
            MailBee.Mime.MailMessageCollection mailMessageCollection = new MailBee.Mime.MailMessageCollection();
            for (int i = 0; i < envelopeCollection.Count; i++) {
                mailMessageCollection.Add(envelopeCollection[i].MessagePreview);
            }
            return mailMessageCollection;
        }

        public async System.Threading.Tasks.Task<long> DownloadMessagesSizeInBytesAsync() {
            // An empty folder returns 0 without sending any command.
            if (this.messageCount == 0) {
                return 0L;
            }
            EnvelopeCollection envelopeCollection = await this.DownloadEnvelopesAsync(StringTable.AllMessagesSet(), false, MailBee.ImapMail.EnvelopeParts.Rfc822Size, 0, null, null, false, false);
            long total = 0L;
            for (int i = 0; i < envelopeCollection.Count; i++) {
                int size = envelopeCollection[i].Size;
                // Sizes of -1 are skipped. For example, sizes {100, -1, 50} give 150. The total is
                // a long, so summing many int sizes cannot overflow.
                if (size > -1) {
                    total = total + size;
                }
            }
            return total;
        }

        public async System.Threading.Tasks.Task<ImapNamespaceCollectionSet> GetNamespacesAsync() {
            await this.logger.WriteAsync(string.Format(MailBee.Resources.Instance.Log_ImapNamespace, new object[0]), null, LogMessageType.Info, this);
            // The command is sent only if the server advertises the NAMESPACE capability.
            if (this.GetCapability(StringTable.NamespaceCapability()) == null) {
                throw new MailBeeProtocolExtensionNotSupportedException(624, this.GetServerName());
            }
            await this.SendRawCommandAsync(StringTable.NamespaceCommand(), true);
            FetchedItem namespaceResponse = this.FindResponse(ConnectionState.Open, null, StringTable.NamespaceCommand(), true);
            // A reply that Parse cannot read yields null, which is raised as an invalid-response
            // error carrying the raw text.
            ImapNamespaceCollectionSet imapNamespaceCollectionSet = ImapNamespaceCollectionSet.Parse(namespaceResponse.GetData(), this.GetEncoding());
            if (imapNamespaceCollectionSet == null) {
                throw new MailBeeInvalidTextResponseException(121, this.GetServerName(), namespaceResponse.ToString(), this.GetEncoding());
            }
            return imapNamespaceCollectionSet;
        }

        public async System.Threading.Tasks.Task SetMessageFlagsAsync(string strMessageSet, bool bUid, string strFlagList, MailBee.ImapMail.MessageFlagAction nAction, bool bSilent) {
            await this.logger.WriteAsync(string.Format(MailBee.Resources.Instance.Log_ImapSetMessageFlags, new object[0]), null, LogMessageType.Info, this);
            this.ValidateFolderNameNotEmpty(strMessageSet);
            await this.SendRawCommandAsync(this.BuildStoreFlagsCommand(strMessageSet, bUid, strFlagList, nAction, bSilent), true);
        }

        public async System.Threading.Tasks.Task UploadMessageAsync(MailBee.Mime.MailMessage oMessage, string strMailbox, string strFlags, string strDate, bool bUseLiteralPlus, UidPlusResult oUidPlus) {
            await this.logger.WriteAsync(string.Format(MailBee.Resources.Instance.Log_ImapWillUploadMessageTo0, strMailbox), null, LogMessageType.Info, this);
            this.ValidateFolderName(strMailbox);
            ByteSegment messageData = oMessage.GetRawData();
            // The LITERAL+ request is dropped when the server does not advertise it, and the
            // synchronizing path is used instead.
            if (bUseLiteralPlus && this.GetCapability(StringTable.LiteralPlusCapability()) == null) {
                bUseLiteralPlus = false;
            }
            if (!bUseLiteralPlus) {
                // The synchronizing form sends the APPEND command and waits for the server's reply
                // before any message bytes go out.
                await this.SendRawCommandAsync(this.BuildAppendCommand(strMailbox, strFlags, strDate, messageData.Count(), false), true);
            }
            this.connection.GetChannel().BeginSend();
            if (bUseLiteralPlus) {
                // With LITERAL+, the tagged APPEND line is sent without waiting, and the literal
                // data follows straight after it.
                FetchOptions options = new FetchOptions(false, false, false, null);
                string strBeginAppend = this.BuildTaggedCommand(this.BuildAppendCommand(strMailbox, strFlags, strDate, messageData.Count(), true), options);
                await this.connection.GetChannel().SendAsync(strBeginAppend, options);
                this.connection.GetChannel().EndSend();
            }
            bool isFirst = true;
            bool bLastChunk = false;
            int offset = messageData.Start();
            // Sends the message one TcpBufSize piece at a time. If the data is exactly two buffers
            // long, the first pass sends a full chunk. On the second pass the offset equals the
            // limit, which fails the strict check, so the remaining full buffer is flagged as the
            // last chunk. An empty message sends no chunks.
            while (offset < messageData.Start() + messageData.Count()) {
                int nChunk;
                if (offset < messageData.Start() + messageData.Count() - MailBee.Global.TcpBufSize) {
                    nChunk = MailBee.Global.TcpBufSize;
                } else {
                    nChunk = messageData.Start() + messageData.Count() - offset;
                    bLastChunk = true;
                }
                // isFirst and bLastChunk mark the chunk boundaries for the channel.
                await this.connection.GetChannel().SendAsync(messageData.Bytes(), offset, nChunk, new FetchOptions(false, false, true, null, isFirst, bLastChunk));
                this.connection.GetChannel().EndSend();
                isFirst = false;
                offset = offset + MailBee.Global.TcpBufSize;
            }
            // The terminator runs under the current tag and waits for the tagged completion. After
            // that, ApplyAppendUid fills oUidPlus from the reply.
            await this.ExecuteCommandAsync(StringTable.LiteralTerminator(), new FetchOptions(true, true, true, this.currentTag), true);
            this.ApplyAppendUid(oUidPlus);
            await this.logger.WriteAsync(string.Format(MailBee.Resources.Instance.Log_ImapUploadMessageDone, new object[0]), null, LogMessageType.Info, this);
        }
    }
}
