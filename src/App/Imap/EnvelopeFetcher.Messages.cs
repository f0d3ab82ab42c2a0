/*
 * Carries out mailbox operations for an IMAP client over a shared connection: search and sort,
 * envelope and preview downloads, flag stores, append, copy and move, namespace lookup and idle.
 * The envelope downloads build their fetch item lists through Binary.CommandBuilder and record
 * each request as an EnvelopeFetchContext in activeRequest or pendingRequests. Each fetch response
 * then becomes an Envelope through CreateEnvelope, either while it is parsed (OnEnvelopeParsed,
 * when events are raised) or afterwards from the session's stored responses. Capability checks
 * through base.GetCapability gate sorting, namespaces, idle, literal-plus append, UID result
 * parsing and the native move. A move without native support falls back to copy, flag and expunge.
 * Idle loops until StopIdle sets a shared flag.
 */
namespace App.Imap
{
    using MailBee;
    using MailBee.ImapMail;
    using System;
    using System.Collections;
    using System.Text;
    using System.Threading.Tasks;
    using App.Strings;

    internal partial class EnvelopeFetcher : global::Mail.Connection.ImapClientBase
    {
        // internal methods
        public MailBee.ImapMail.MessageIndexCollection SearchAndSortMessages(bool useUids, string condition, string charset, string sortCondition)
        {
            // A non-null sortCondition, even an empty one, selects the sort path, and null selects
            // a plain search. The same flag goes to both BuildSearchCommand and
            // CollectMessageIndexes, so the command sent and the responses parsed agree.
            bool isSort = sortCondition != null;
            if (isSort)
            {
                logger.WriteLine(string.Format(MailBee.Resources.Instance.Log_ImapWillSort), null, MailBee.LogMessageType.Info, this);

                // Sorting needs a server capability. Without it the method throws code 623 before
                // anything is sent, so a failed check leaves the connection untouched.
                if (base.GetCapability(StringTable.Text3484()) == null)
                {
                    throw new MailBeeProtocolExtensionNotSupportedException(623, this.GetServerName());
                }
            }
            else
            {
                logger.WriteLine(string.Format(MailBee.Resources.Instance.Log_ImapWillSearch), null, MailBee.LogMessageType.Info, this);
            }
            // The command is sent and its replies are read before CollectMessageIndexes pulls the
            // indexes out of them. useUids decides whether the result holds sequence numbers or
            // UIDs.
            this.SendRawCommand(this.BuildSearchCommand(isSort, useUids, condition, charset, sortCondition), true);
            MailBee.ImapMail.MessageIndexCollection indexes = this.CollectMessageIndexes(isSort, useUids);
            if (isSort)
            {
                logger.WriteLine(string.Format(MailBee.Resources.Instance.Log_ImapSortDone), null, MailBee.LogMessageType.Info, this);
            }
            else
            {
                logger.WriteLine(string.Format(MailBee.Resources.Instance.Log_ImapSearchDone), null, MailBee.LogMessageType.Info, this);
            }
            return indexes;
        }

        /// <summary>
        /// Rejects items that lack the Text2620 key. It also rejects items whose only keys are
        /// Text3201 and one other, when context.Parts() is above 1.
        /// </summary>
        private bool IsEnvelopeMatch(FetchedItem item, EnvelopeFetchContext context)
        {
            if (!(item.GetAttributes().ContainsKey(StringTable.Text2620())) || ((item.GetAttributes().Keys.Count == 2) && item.GetAttributes().ContainsKey(StringTable.Text3201()) && ((int)context.Parts() > 1)))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns null for items that are not from the fetch command, or that have no matching
        /// request context, or that fail IsEnvelopeMatch. An item for which HasData() is false yields an
        /// envelope holding only its index.
        /// </summary>
        private MailBee.ImapMail.Envelope CreateEnvelope(FetchedItem item)
        {
            // Because envelope starts as null, every rejected item falls through to a null return,
            // and callers skip null.
            MailBee.ImapMail.Envelope envelope = null;
            // Only items whose keyword equals StringTable.Text3457, the string DownloadEnvelopes
            // sends as its non-UID fetch command, become envelopes. Every other response line
            // yields null.
            if (item.GetKeyword() != StringTable.Text3457())
            {
                return envelope;
            }
            if (item.HasData())
            {
                // Attributes are decoded once and stored back on the item. A later call for the
                // same item, such as Find or another CreateEnvelope from OnEnvelopeParsed, then
                // reuses them and does not decode the raw data again.
                if (item.GetAttributes() == null)
                {
                    item.SetAttributes(Binary.FetchAttributesDecoder.Decode(item.GetData(), this.GetEncoding()));
                }
                // Find chooses between the single activeRequest and the per-id pendingRequests,
                // using requestedUids and requestedByUid. The download methods must therefore keep
                // these fields set until every response has passed through here.
                EnvelopeFetchContext context = EnvelopeFetchContext.Find(this.activeRequest, this.pendingRequests, item, this.requestedUids, this.requestedByUid);
                if (context != null && this.IsEnvelopeMatch(item, context))
                {
                    // The context supplies the parts requested and the keys under which header,
                    // excluded-header and preview data were requested, so the factory reads the
                    // same attributes the fetch asked for.
                    envelope = EnvelopeFactory.Create(item.GetAttributes(), item.GetNumber(), context.Parts(), context.HeadersKey(), context.HeadersNotKey(), context.PreviewKey(), context.HeaderFieldsNot(), this.GetEncoding());
                }
                return envelope;
            }
            // An item without data bypasses Find and IsEnvelopeMatch and still becomes an envelope
            // that holds only its number.
            envelope = new MailBee.ImapMail.Envelope();
            envelope.SetMessageNumber(item.GetNumber());
            return envelope;
        }

        public MailBee.ImapMail.EnvelopeCollection DownloadEnvelopes(string messageSet, bool useUids, MailBee.ImapMail.EnvelopeParts envelopeItems, int previewLength, string[] headerFields, string[] headerFieldsNot, bool raiseEvents, bool strictValidation)
        {
            string fetchCommand;
            // When isEnvelopeCollectionEnabled is set, envelopeCollection keeps the last result
            // after the method returns. Clearing it here means a failure before the new collection
            // is created leaves no stale result behind.
            if (this.isEnvelopeCollectionEnabled)
            {
                this.envelopeCollection = null;
            }
            // Only OnEnvelopeParsed sets indexNotFound, when an event handler discards an
            // envelope. Resetting it on every call lets GetMessagePreview read it for this
            // download alone.
            this.indexNotFound = false;
            logger.WriteLine(string.Format(MailBee.Resources.Instance.Log_ImapWillDownloadEnvelopes), null, MailBee.LogMessageType.Info, this);
            this.ValidateFolderNameNotEmpty(messageSet);
            // useUids picks one of two fetch command strings. The rest of the command is the same
            // either way.
            if (useUids)
            {
                fetchCommand = StringTable.Text3492();
            }
            else
            {
                fetchCommand = StringTable.Text3457();
            }
            string headersKey;
            string headersNotKey;
            string previewKey;
            // BuildFetchItems returns the item list. Through its out parameters it also returns
            // the keys that CreateEnvelope later uses to find header, excluded-header and preview
            // data in each response.
            StringBuilder builder = new StringBuilder(Binary.CommandBuilder.BuildFetchItems(envelopeItems, previewLength, headerFields, headerFieldsNot, out headersKey, out headersNotKey, out previewKey));
            bool chunkHandlerAttached = false;
            bool envelopeHandlerAttached = false;
            global::Mail.Connection.ImapChannel channel = connection.GetChannel();
            // With raiseEvents, OnEnvelopeParsed is chained onto the channel so envelopes are
            // built while responses are parsed. The chunk handler is added only when the event
            // target wants data-chunk events. The two flags record what was added, so the finally
            // block removes exactly that.
            if (raiseEvents)
            {
                if ((eventTarget != null) && ((IImapEvents)eventTarget).WantsImapEnvelopeDataChunk())
                {
                    chunkHandlerAttached = true;
                    channel.SetBufferHandler((Binary.BufferHandler)Delegate.Combine(channel.GetBufferHandler(), new Binary.BufferHandler(this.OnMessageDataReceived)));
                }
                envelopeHandlerAttached = true;
                channel.SetEnvelopeParsedHandler((ByteUtil.EnvelopeParsedHandler)Delegate.Combine(channel.GetEnvelopeParsedHandler(), new ByteUtil.EnvelopeParsedHandler(this.OnEnvelopeParsed)));
            }
            // The collection must exist before the command is sent, because OnEnvelopeParsed adds
            // to it while SendRawCommand is reading replies.
            this.envelopeCollection = new MailBee.ImapMail.EnvelopeCollection();
            MailBee.ImapMail.EnvelopeCollection result = null;
            bool succeeded = false;
            // This context is the single request Find returns for responses to this call. Its
            // tolerance of invalid envelopes is the inverse of strictValidation.
            this.activeRequest = new EnvelopeFetchContext(envelopeItems, headersKey, headersNotKey, previewKey, headerFieldsNot, !strictValidation);
            try
            {
                // The full command joins the fetch keyword, the message set and the item list with
                // StringTable separators. Any attached handlers run while the replies are read.
                this.SendRawCommand(((fetchCommand + StringTable.Text458()) + messageSet + StringTable.Text3251()) + builder.ToString() + StringTable.Text796(), true);
                // Only after a successful fetch is the channel's receive buffer set to eight times
                // MailBee.Global.TcpBufSize.
                connection.GetChannel().SetReceiveBufferSize(MailBee.Global.TcpBufSize * 8);
                // result holds its own reference to the collection. Nulling envelopeCollection in
                // the finally block when isEnvelopeCollectionEnabled is false therefore does not
                // lose the envelopes.
                result = this.envelopeCollection;
                succeeded = true;
            }
            finally
            {
                // On failure activeRequest is cleared at once. On success it stays set until after
                // the response loop below, which still needs it through CreateEnvelope.
                if (!succeeded)
                {
                    this.activeRequest = null;
                }
                // Delegate.Remove with a new delegate for the same instance method removes the one
                // added above and leaves any other handlers on the channel in place.
                if (envelopeHandlerAttached)
                {
                    channel.SetEnvelopeParsedHandler((ByteUtil.EnvelopeParsedHandler)Delegate.Remove(channel.GetEnvelopeParsedHandler(), new ByteUtil.EnvelopeParsedHandler(this.OnEnvelopeParsed)));
                }
                if (chunkHandlerAttached)
                {
                    channel.SetBufferHandler((Binary.BufferHandler)Delegate.Remove(channel.GetBufferHandler(), new Binary.BufferHandler(this.OnMessageDataReceived)));
                }
                if (!this.isEnvelopeCollectionEnabled)
                {
                    this.envelopeCollection = null;
                }
            }
            // Without the parse handler no envelopes have been collected yet. Every stored session
            // response is therefore passed through CreateEnvelope, and the non-null results are
            // added in order.
            if (!envelopeHandlerAttached)
            {
                for (int i = 0; i < this.GetSession().GetProtocol().GetResponses().Count; i++)
                {
                    FetchedItem responseItem = (FetchedItem)this.GetSession().GetProtocol().GetResponses().Get(i);
                    MailBee.ImapMail.Envelope envelope = this.CreateEnvelope(responseItem);
                    if (envelope != null)
                    {
                        result.Add(envelope);
                    }
                }
            }
            // It is cleared only now, so that the loop above could still match responses to this
            // request.
            this.activeRequest = null;
            // Validation runs after all envelopes are collected. With strictValidation the first
            // invalid envelope throws and the rest are discarded. Otherwise each invalid envelope
            // is reported through HandleError.
            for (int j = 0; j < result.Count; j++)
            {
                if (!result[j].IsValid)
                {
                    MailBee.ImapMail.MailBeeImapInvalidEnvelopeException exception = new MailBee.ImapMail.MailBeeImapInvalidEnvelopeException(613, this.GetServerName(), result[j]);
                    if (strictValidation)
                    {
                        throw exception;
                    }
                    // In event mode, OnEnvelopeParsed has already reported invalid envelopes, so
                    // they are not reported a second time here.
                    if (!envelopeHandlerAttached)
                    {
                        this.HandleError(exception);
                    }
                }
            }
            logger.WriteLine(string.Format(MailBee.Resources.Instance.Log_ImapDownloadEnvelopesDone), null, MailBee.LogMessageType.Info, this);
            return result;
        }

        /// <summary>
        /// Like DownloadEnvelopes, but sends one fetch per id, each with its own parts and headers.
        /// Every non-null list must have exactly messageIds.Length entries. A null list means Uid
        /// parts, 0 for previewLength, and no headers for every id.
        /// </summary>
        public MailBee.ImapMail.EnvelopeCollection DownloadEnvelopesByUid(long[] messageIds, bool useUids, MailBee.ImapMail.EnvelopeParts[] envelopeItemsList, int[] previewLengths, string[][] headerFieldsList, string[][] headerFieldsNotList, bool raiseEvents, bool strictValidation)
        {
            string fetchCommand;
            if (this.isEnvelopeCollectionEnabled)
            {
                this.envelopeCollection = null;
            }
            this.indexNotFound = false;
            logger.WriteLine(string.Format(MailBee.Resources.Instance.Log_ImapWillDownloadEnvelopes), null, MailBee.LogMessageType.Info, this);
            // A null or empty id array is rejected with code 22, and a list length mismatch with
            // code 20, before any command is sent.
            if ((messageIds == null) || (messageIds.Length == 0))
            {
                throw new MailBee.MailBeeInvalidArgumentException(22);
            }
            // Each non-null list is checked on its own. For example, with three ids a
            // previewLengths array of two entries throws code 20 here, even when every other list
            // matches.
            if ((((envelopeItemsList != null) && (envelopeItemsList.Length != messageIds.Length)) || ((previewLengths != null) && (previewLengths.Length != messageIds.Length))) || (((headerFieldsList != null) && (headerFieldsList.Length != messageIds.Length)) || ((headerFieldsNotList != null) && (headerFieldsNotList.Length != messageIds.Length))))
            {
                throw new MailBee.MailBeeInvalidArgumentException(20);
            }
            if (useUids)
            {
                fetchCommand = StringTable.Text3492();
            }
            else
            {
                fetchCommand = StringTable.Text3457();
            }
            bool chunkHandlerAttached = false;
            bool envelopeHandlerAttached = false;
            global::Mail.Connection.ImapChannel channel = connection.GetChannel();
            if (raiseEvents)
            {
                if ((eventTarget != null) && ((IImapEvents)eventTarget).WantsImapEnvelopeDataChunk())
                {
                    chunkHandlerAttached = true;
                    channel.SetBufferHandler((Binary.BufferHandler)Delegate.Combine(channel.GetBufferHandler(), new Binary.BufferHandler(this.OnMessageDataReceived)));
                }
                envelopeHandlerAttached = true;
                channel.SetEnvelopeParsedHandler((ByteUtil.EnvelopeParsedHandler)Delegate.Combine(channel.GetEnvelopeParsedHandler(), new ByteUtil.EnvelopeParsedHandler(this.OnEnvelopeParsed)));
            }
            this.envelopeCollection = new MailBee.ImapMail.EnvelopeCollection();
            MailBee.ImapMail.EnvelopeCollection result = null;
            bool succeeded = false;
            // These fields let EnvelopeFetchContext.Find match each response to the request for its
            // id. They are cleared on failure and after the envelopes are built.
            this.requestedUids = messageIds;
            this.requestedByUid = useUids;
            // pendingRequests[i] and commands[i] describe the same id. This lets a response be
            // matched back, by position, to its own parts and header keys.
            this.pendingRequests = new EnvelopeFetchContext[messageIds.Length];
            string[] commands = new string[messageIds.Length];
            for (int i = 0; i < messageIds.Length; i++)
            {
                string headersKey;
                string headersNotKey;
                string previewKey;
                // A per-id value falls back to its default only when its whole list is null.
                // Otherwise entry i is taken as it is, so a null entry inside headerFieldsList
                // means no headers for that id alone.
                MailBee.ImapMail.EnvelopeParts envelopeItems = (envelopeItemsList == null) ? MailBee.ImapMail.EnvelopeParts.Uid : envelopeItemsList[i];
                int previewLength = (previewLengths == null) ? 0 : previewLengths[i];
                string[] headerFields = (headerFieldsList == null) ? null : headerFieldsList[i];
                string[] headerFieldsNot = (headerFieldsNotList == null) ? null : headerFieldsNotList[i];
                StringBuilder builder = new StringBuilder(Binary.CommandBuilder.BuildFetchItems(envelopeItems, previewLength, headerFields, headerFieldsNot, out headersKey, out headersNotKey, out previewKey));
                this.pendingRequests[i] = new EnvelopeFetchContext(envelopeItems, headersKey, headersNotKey, previewKey, headerFieldsNot, !strictValidation);
                // Each command names a single id; the ids are never merged into one set. For
                // example, three ids produce three separate fetch commands, each with its own item
                // list.
                commands[i] = ((fetchCommand + StringTable.Text458()) + messageIds[i].ToString() + StringTable.Text3251()) + builder.ToString() + StringTable.Text796();
            }
            try
            {
                // All per-id commands go out as one batch. If the parse handler is attached, it
                // runs for each response while the batch waits.
                this.ExecuteCommandBatch(commands, true);
                connection.GetChannel().SetReceiveBufferSize(MailBee.Global.TcpBufSize * 8);
                result = this.envelopeCollection;
                succeeded = true;
            }
            finally
            {
                // On failure both id-matching fields are cleared at once. requestedByUid keeps its
                // value until the next call overwrites it.
                if (!succeeded)
                {
                    this.pendingRequests = null;
                    this.requestedUids = null;
                }
                if (envelopeHandlerAttached)
                {
                    channel.SetEnvelopeParsedHandler((ByteUtil.EnvelopeParsedHandler)Delegate.Remove(channel.GetEnvelopeParsedHandler(), new ByteUtil.EnvelopeParsedHandler(this.OnEnvelopeParsed)));
                }
                if (chunkHandlerAttached)
                {
                    channel.SetBufferHandler((Binary.BufferHandler)Delegate.Remove(channel.GetBufferHandler(), new Binary.BufferHandler(this.OnMessageDataReceived)));
                }
                if (!this.isEnvelopeCollectionEnabled)
                {
                    this.envelopeCollection = null;
                }
            }
            // This is the same post-pass as in DownloadEnvelopes. Here Find matches each response
            // to its entry in pendingRequests through requestedUids.
            if (!envelopeHandlerAttached)
            {
                for (int j = 0; j < this.GetSession().GetProtocol().GetResponses().Count; j++)
                {
                    FetchedItem responseItem = (FetchedItem)this.GetSession().GetProtocol().GetResponses().Get(j);
                    MailBee.ImapMail.Envelope envelope = this.CreateEnvelope(responseItem);
                    if (envelope != null)
                    {
                        result.Add(envelope);
                    }
                }
            }
            // These are cleared only after the post-pass, which still needed them to find each
            // response's context.
            this.pendingRequests = null;
            this.requestedUids = null;
            for (int k = 0; k < result.Count; k++)
            {
                if (!result[k].IsValid)
                {
                    MailBee.ImapMail.MailBeeImapInvalidEnvelopeException exception3 = new MailBee.ImapMail.MailBeeImapInvalidEnvelopeException(613, this.GetServerName(), result[k]);
                    if (strictValidation)
                    {
                        throw exception3;
                    }
                    if (!envelopeHandlerAttached)
                    {
                        this.HandleError(exception3);
                    }
                }
            }
            logger.WriteLine(string.Format(MailBee.Resources.Instance.Log_ImapDownloadEnvelopesDone), null, MailBee.LogMessageType.Info, this);
            return result;
        }

        public MailBee.Mime.MailMessage GetMessagePreview(long index, bool useUids, int previewLength, bool raiseEvents)
        {
            // A negative sequence number counts from the end. With messageCount 10, -1 becomes 10
            // + 1 - 1 = 10, the last message, and -3 becomes 8. UIDs are left as given.
            if ((index < 0L) && !useUids)
            {
                index = this.messageCount + 1L + index;
            }
            // strictValidation is passed as true, so an invalid envelope throws rather than
            // yielding a preview.
            MailBee.ImapMail.EnvelopeCollection envelopes = this.DownloadEnvelopes(index.ToString(), useUids, MailBee.ImapMail.EnvelopeParts.Rfc822Size | MailBee.ImapMail.EnvelopeParts.MessagePreview, previewLength, null, null, raiseEvents, true);
            if (envelopes.Count > 0)
            {
                // Only the first envelope's preview is returned.
                return envelopes[0].MessagePreview;
            }
            // indexNotFound is set when an envelope-downloaded handler discarded the envelope, and
            // that case returns null. An empty result without such a discard throws code 611.
            if (this.indexNotFound)
            {
                return null;
            }
            throw new MailBee.ImapMail.MailBeeImapMessageIndexNotFoundException(611, this.GetServerName(), index, useUids);
        }

        public MailBee.Mime.MailMessageCollection GetMessagePreviews(string messageSet, bool useUids, int previewLength, bool raiseEvents)
        {
            // The previews keep the order in which the envelopes were collected. An empty download
            // gives an empty collection, not an error.
            MailBee.ImapMail.EnvelopeCollection envelopes = this.DownloadEnvelopes(messageSet, useUids, MailBee.ImapMail.EnvelopeParts.Rfc822Size | MailBee.ImapMail.EnvelopeParts.MessagePreview, previewLength, null, null, raiseEvents, true);
            MailBee.Mime.MailMessageCollection messages = new MailBee.Mime.MailMessageCollection();
            for (int i = 0; i < envelopes.Count; i++)
            {
                messages.Add(envelopes[i].MessagePreview);
            }
            return messages;
        }

        public long GetMailboxSize()
        {
            // 1:* is not a valid set in an empty folder, which then holds 0 bytes.
            if (this.messageCount == 0)
            {
                return 0L;
            }
            // Every message is fetched for its size only, without events and without strict
            // validation. Invalid envelopes are therefore passed to HandleError and do not throw
            // here.
            MailBee.ImapMail.EnvelopeCollection envelopes = this.DownloadEnvelopes(StringTable.Text2614(), false, MailBee.ImapMail.EnvelopeParts.Rfc822Size, 0, null, null, false, false);
            long total = 0L;
            for (int i = 0; i < envelopes.Count; i++)
            {
                // Negative sizes are skipped: sizes 100, -1 and 250 total 350. Summing int sizes
                // into a long keeps the total from overflowing.
                int size = envelopes[i].Size;
                if (size > -1)
                {
                    total += size;
                }
            }
            return total;
        }

        public MailBee.ImapMail.ImapNamespaceCollectionSet GetNamespaces()
        {
            logger.WriteLine(string.Format(MailBee.Resources.Instance.Log_ImapNamespace), null, MailBee.LogMessageType.Info, this);
            // The same StringTable string is both the capability checked and the command sent.
            // Without the capability, code 624 is thrown before sending.
            if (base.GetCapability(StringTable.Text3494()) == null)
            {
                throw new MailBeeProtocolExtensionNotSupportedException(624, this.GetServerName());
            }
            this.SendRawCommand(StringTable.Text3494(), true);
            // The reply data is read from the response that carries the same keyword as the
            // command.
            FetchedItem response = this.FindResponse(Binary.ConnectionState.Open, null, StringTable.Text3494(), true);
            MailBee.ImapMail.ImapNamespaceCollectionSet set = MailBee.ImapMail.ImapNamespaceCollectionSet.Parse(response.GetData(), this.GetEncoding());
            // A null parse result becomes exception code 121, which carries the response text.
            if (set == null)
            {
                throw new MailBee.MailBeeInvalidTextResponseException(121, this.GetServerName(), response.ToString(), this.GetEncoding());
            }
            return set;
        }

        public void DeleteMessages(string messageSet, bool useUids)
        {
            // The Deleted flag is added silently, without replacing any other flags, and nothing
            // is expunged here.
            this.SetMessageFlags(messageSet, useUids, Binary.CommandBuilder.FormatFlags(MailBee.ImapMail.SystemMessageFlags.Deleted), MailBee.ImapMail.MessageFlagAction.Add, true);
        }

        private string BuildStoreFlagsCommand(string messageSet, bool useUids, string flagList, MailBee.ImapMail.MessageFlagAction action, bool silent)
        {
            string command;
            if (useUids)
            {
                command = StringTable.Text3496();
            }
            else
            {
                command = StringTable.Text3495();
            }
            string item = string.Empty;
            // Each action maps to one item string, and an action not listed leaves the item empty.
            // Replace and ReplaceGmailLabel append to the empty string, which has the same effect
            // as assigning.
            switch (action)
            {
                case MailBee.ImapMail.MessageFlagAction.Replace:
                    {
                        item = item + StringTable.Text3201();
                        break;
                    }
                case MailBee.ImapMail.MessageFlagAction.Add:
                    {
                        item = StringTable.Text3497();
                        break;
                    }
                case MailBee.ImapMail.MessageFlagAction.Remove:
                    {
                        item = StringTable.Text3498();
                        break;
                    }
                case MailBee.ImapMail.MessageFlagAction.ReplaceGmailLabel:
                    {
                        item = item + StringTable.Text3209();
                        break;
                    }
                case MailBee.ImapMail.MessageFlagAction.AddGmailLabel:
                    {
                        item = StringTable.Text3499();
                        break;
                    }
                case MailBee.ImapMail.MessageFlagAction.RemoveGmailLabel:
                    {
                        item = StringTable.Text3500();
                        break;
                    }
            }
            // The silent suffix follows the item. For example, Add with silent yields Text3497
            // followed by Text3501.
            if (silent)
            {
                item = item + StringTable.Text3501();
            }
            // A null flag list becomes empty, so the command still ends with its closing
            // StringTable text.
            if (flagList == null)
            {
                flagList = string.Empty;
            }
            // The layout is: command, separator, set, separator, item, Text3251, flags, Text796.
            return (command + StringTable.Text458() + messageSet + StringTable.Text458() + item + StringTable.Text3251() + flagList + StringTable.Text796());
        }

        public void SetMessageFlags(string messageSet, bool useUids, string flagList, MailBee.ImapMail.MessageFlagAction action, bool silent)
        {
            logger.WriteLine(string.Format(MailBee.Resources.Instance.Log_ImapSetMessageFlags), null, MailBee.LogMessageType.Info, this);
            this.ValidateFolderNameNotEmpty(messageSet);
            this.SendRawCommand(this.BuildStoreFlagsCommand(messageSet, useUids, flagList, action, silent), true);
        }

        private string BuildAppendCommand(string folderName, string flags, string date, int size, bool literalPlus)
        {
            // date has three cases. An empty string stamps the current local time through
            // ImapUtils, null leaves the date out, and any other value is wrapped as given without
            // checking its format.
            if (date == string.Empty)
            {
                date = StringTable.Text1226() + MailBee.ImapMail.ImapUtils.GetImapDateTimeString(DateTime.Now, true, false) + StringTable.Text3502();
            }
            else if (date == null)
            {
                date = string.Empty;
            }
            else
            {
                date = StringTable.Text1226() + date + StringTable.Text3502();
            }
            // The flags part is left out only when flags is null and no date was produced, which
            // means date was null. With a date but null flags, the wrapper is still written with
            // nothing inside, because concatenating null adds no text.
            string flagsPart = ((flags == null) && (date == string.Empty)) ? string.Empty : (StringTable.Text2275() + flags + StringTable.Text3486());
            // size is sent as the literal length, so it must be the exact byte count of the
            // message that follows. literalPlus changes only the closing marker.
            return (StringTable.Text3503() + Binary.CommandBuilder.EncodeFolderName(folderName, this.useUtf7Names) + StringTable.Text3502() + flagsPart + date + StringTable.Text2212() + size + (literalPlus ? StringTable.Text3504() : StringTable.Text995()));
        }

        /// <summary>
        /// After an append, reads the UID data from the tagged completion. This applies only when
        /// the capability checked by base.GetCapability is present; otherwise the result is marked unsupported.
        /// A null result is ignored.
        /// </summary>
        private void ApplyAppendUid(MailBee.ImapMail.UidPlusResult result)
        {
            if (result != null)
            {
                if (base.GetCapability(StringTable.Text3474()) == null)
                {
                    result.Set(false);
                }
                else
                {
                    FetchedItem response = this.FindResponse(Binary.ConnectionState.Opening, this.currentTag, StringTable.Text3505(), true);
                    // A missing or unreadable response code still counts as supported: Set(true)
                    // is called with no UID data.
                    if (!this.TryParseAppendUid(response.GetResponseCodes()[StringTable.Text3223()] as ArrayList, result))
                    {
                        result.Set(true);
                    }
                }
            }
        }

        public void UploadMessage(MailBee.Mime.MailMessage message, string folderName, string flags, string date, bool literalPlus, MailBee.ImapMail.UidPlusResult result)
        {
            logger.WriteLine(string.Format(MailBee.Resources.Instance.Log_ImapWillUploadMessageTo0, folderName), null, MailBee.LogMessageType.Info, this);
            // The folder name is checked before any bytes go out.
            this.ValidateFolderName(folderName);
            // The raw data is a segment of a byte array. Start() and Count() bound the message
            // bytes within it, and the loop below works only inside those bounds.
            ByteUtil.ByteSegment data = message.GetRawData();
            // literalPlus is turned off when the server lacks the capability, so callers can ask
            // for it unconditionally.
            if (literalPlus && (base.GetCapability(StringTable.Text3506()) == null))
            {
                literalPlus = false;
            }
            if (!literalPlus)
            {
                // In the plain form, the append command is sent through SendRawCommand before any
                // message bytes.
                this.SendRawCommand(this.BuildAppendCommand(folderName, flags, date, data.Count(), false), true);
            }
            connection.GetChannel().BeginSend();
            // A server without the literal-plus capability gets the plain form instead:
            // literalPlus was cleared above when base.GetCapability found no such capability. The plain form
            // is sent through SendRawCommand; the literal-plus form is tagged and written
            // directly, without waiting for a reply.
            if (literalPlus)
            {
                FetchOptions options = new FetchOptions(false, false, false, null);
                // Both paths call BeginSend() after any non-literal command has gone out and before the
                // message bytes are written.
                string command = this.BuildTaggedCommand(this.BuildAppendCommand(folderName, flags, date, data.Count(), true), options);
                connection.GetChannel().Send(command, options);
                connection.GetChannel().EndSend();
            }
            // The data goes out in chunks of MailBee.Global.TcpBufSize, with isFirst and isLast
            // marking the ends. Example with a chunk size of 4 and 10 bytes from offset 0: 4 bytes
            // at 0, 4 at 4, then 8 is not below 10 - 4 = 6, so the final 2 bytes go out with
            // isLast. Data of zero length sends no chunk.
            bool isFirst = true;
            bool isLast = false;
            int offset = data.Start();
            while (offset < (data.Start() + data.Count()))
            {
                int length;
                if (offset < ((data.Start() + data.Count()) - MailBee.Global.TcpBufSize))
                {
                    length = MailBee.Global.TcpBufSize;
                }
                else
                {
                    length = (data.Start() + data.Count()) - offset;
                    isLast = true;
                }
                connection.GetChannel().Send(data.Bytes(), offset, length, new FetchOptions(false, false, true, null, isFirst, isLast));
                connection.GetChannel().EndSend();
                isFirst = false;
                // offset always advances by the full chunk size. After the last chunk it passes
                // the end, which ends the loop.
                offset += MailBee.Global.TcpBufSize;
            }
            // This finishes the append and waits for the completion tagged with currentTag.
            // ApplyAppendUid reads that completion, so it must run afterwards.
            base.ExecuteCommand(StringTable.Text464(), new FetchOptions(true, true, true, this.currentTag), true);
            this.ApplyAppendUid(result);
            logger.WriteLine(string.Format(MailBee.Resources.Instance.Log_ImapUploadMessageDone), null, MailBee.LogMessageType.Info, this);
        }

        private bool TryParseAppendUid(ArrayList values, MailBee.ImapMail.UidPlusResult result)
        {
            // At least two values are needed: first the UID validity number, then the destination
            // UIDs as text. A non-numeric first value makes long.Parse throw, and the catch
            // returns false.
            if ((values == null) || (values.Count < 2))
            {
                return false;
            }
            try
            {
                long uidValidity = long.Parse(((ByteUtil.ByteSegment)values[0]).GetString(Encoding.ASCII));
                string destUids = ((ByteUtil.ByteSegment)values[1]).GetString(Encoding.ASCII);
                result.Set(true, null, destUids, uidValidity);
                return true;
            }
            catch
            {
                return false;
            }
        }

        private string BuildCopyCommand(string messageSet, bool useUids, string folderName, MailBee.ImapMail.UidPlusResult result, bool copy)
        {
            string command;
            // copy chooses between the copy and the move command strings, and useUids between
            // their UID and plain forms, which gives four possible commands.
            if (copy)
            {
                if (useUids)
                {
                    command = StringTable.Text3508();
                }
                else
                {
                    command = StringTable.Text3507();
                }
            }
            else
            {
                if (useUids)
                {
                    command = StringTable.Text3510();
                }
                else
                {
                    command = StringTable.Text3509();
                }
            }
            // The destination folder name is encoded according to useUtf7Names before it is
            // appended.
            return (((command + StringTable.Text458()) + messageSet + StringTable.Text3470()) + Binary.CommandBuilder.EncodeFolderName(folderName, this.useUtf7Names) + StringTable.Text1226());
        }

        private void ApplyCopyUid(MailBee.ImapMail.UidPlusResult result)
        {
            if (result != null)
            {
                if (base.GetCapability(StringTable.Text3474()) == null)
                {
                    result.Set(false);
                }
                else
                {
                    // The response code is first sought on the completion tagged with currentTag.
                    // If it cannot be parsed there, a response with the same keyword but no tag is
                    // tried. Only when neither yields data is the result marked supported with no
                    // UIDs.
                    FetchedItem response = this.FindResponse(Binary.ConnectionState.Opening, this.currentTag, StringTable.Text3505(), true);
                    if (!this.TryParseCopyUid(response.GetResponseCodes()[StringTable.Text3224()] as ArrayList, result))
                    {
                        response = this.FindResponse(Binary.ConnectionState.Open, null, StringTable.Text3505(), false);
                        if ((response == null) || !this.TryParseCopyUid(response.GetResponseCodes()[StringTable.Text3224()] as ArrayList, result))
                        {
                            result.Set(true);
                        }
                    }
                }
            }
        }

        public void CopyOrMoveMessages(string messageSet, bool useUids, string folderName, MailBee.ImapMail.UidPlusResult result, bool copy)
        {
            if (!copy)
            {
                logger.WriteLine(string.Format(MailBee.Resources.Instance.Log_ImapWillMoveMessagesTo0, folderName), null, MailBee.LogMessageType.Info, this);
            }
            else
            {
                logger.WriteLine(string.Format(MailBee.Resources.Instance.Log_ImapWillCopyMessagesTo0, folderName), null, MailBee.LogMessageType.Info, this);
            }
            this.ValidateFolderName(folderName);
            this.ValidateFolderNameNotEmpty(messageSet);
            // ApplyCopyUid runs after the command, so the completion it inspects belongs to this
            // copy or move.
            this.SendRawCommand(this.BuildCopyCommand(messageSet, useUids, folderName, result, copy), true);
            this.ApplyCopyUid(result);
            if (copy)
            {
                logger.WriteLine(string.Format(MailBee.Resources.Instance.Log_ImapCopyMessagesDone), null, MailBee.LogMessageType.Info, this);
            }
            else
            {
                logger.WriteLine(string.Format(MailBee.Resources.Instance.Log_ImapMoveMessagesDone), null, MailBee.LogMessageType.Info, this);
            }
        }

        private bool TryParseCopyUid(ArrayList values, MailBee.ImapMail.UidPlusResult result)
        {
            // A missing response code fills result with empty UID strings and -1 validity but
            // still returns false. ApplyCopyUid then tries the next response and may overwrite
            // these values.
            if (values == null)
            {
                result.Set(true, string.Empty, string.Empty, -1L);
                return false;
            }
            // Three values are expected: validity, source UIDs and destination UIDs. For example,
            // validity 7, source 1:3 and destination 20:22 are set on result. A non-numeric
            // validity throws inside and returns false.
            if (values.Count < 3)
            {
                return false;
            }
            try
            {
                long uidValidity = long.Parse(((ByteUtil.ByteSegment)values[0]).GetString(Encoding.ASCII));
                string srcUids = ((ByteUtil.ByteSegment)values[1]).GetString(Encoding.ASCII);
                string destUids = ((ByteUtil.ByteSegment)values[2]).GetString(Encoding.ASCII);
                result.Set(true, srcUids, destUids, uidValidity);
                return true;
            }
            catch
            {
                return false;
            }
        }

        private void MoveByFlagAndExpunge(string messageSet, bool useUids)
        {
            // UIDs matching the Text3511 search lose the Deleted flag before the expunge and get
            // it back afterwards. The expunge therefore removes only what DeleteMessages has just
            // marked. An empty search result skips both flag steps.
            string deletedUids = ((MailBee.ImapMail.UidCollection)this.SearchAndSortMessages(true, StringTable.Text3511(), null, null)).ToString();
            if (deletedUids != string.Empty)
            {
                this.SetMessageFlags(deletedUids, true, Binary.CommandBuilder.FormatFlags(MailBee.ImapMail.SystemMessageFlags.Deleted), MailBee.ImapMail.MessageFlagAction.Remove, true);
            }
            this.DeleteMessages(messageSet, useUids);
            // This expunge is not limited to a UID set, unlike the call in MoveMessages that
            // passes SrcUidString. That is why the other messages' flags were cleared first.
            this.ExpungeFolder(null, false);
            if (deletedUids != string.Empty)
            {
                this.SetMessageFlags(deletedUids, true, Binary.CommandBuilder.FormatFlags(MailBee.ImapMail.SystemMessageFlags.Deleted), MailBee.ImapMail.MessageFlagAction.Add, true);
            }
        }

        public void MoveMessages(string messageSet, bool useUids, string folderName, MailBee.ImapMail.UidPlusResult result)
        {
            // A result object is always needed, because the fallback reads SrcUidString from the
            // copy to learn what to delete.
            if (result == null)
            {
                result = new MailBee.ImapMail.UidPlusResult();
            }
            // The string checked as a capability is the same one BuildCopyCommand uses as the
            // plain move command. When it is present, the move command is sent directly.
            if (base.GetCapability(StringTable.Text3509()) != null)
            {
                this.CopyOrMoveMessages(messageSet, useUids, folderName, result, false);
            }
            else
            {
                logger.WriteLine(string.Format(MailBee.Resources.Instance.Log_ImapWillMoveMessagesTo0, folderName), null, MailBee.LogMessageType.Info, this);
                // In the fallback, the copy runs first and the originals are removed only after it
                // returns.
                this.CopyOrMoveMessages(messageSet, useUids, folderName, result, true);
                // There are three ways to remove the originals. The first uses the source UIDs
                // reported for the copy. The second expunges everything when messageSet equals the
                // Text2614 set. The third, MoveByFlagAndExpunge, protects the flags of other
                // messages.
                if (result.IsSupported && ((result.SrcUidString != null) && (result.SrcUidString != string.Empty)))
                {
                    this.DeleteMessages(result.SrcUidString, true);
                    this.ExpungeFolder(result.SrcUidString, true);
                }
                else if (messageSet == StringTable.Text2614())
                {
                    this.DeleteMessages(StringTable.Text2614(), useUids);
                    this.ExpungeFolder(null, false);
                }
                else
                {
                    this.MoveByFlagAndExpunge(messageSet, useUids);
                }
                logger.WriteLine(string.Format(MailBee.Resources.Instance.Log_ImapMoveMessagesDone), null, MailBee.LogMessageType.Info, this);
            }
        }

        /// <summary>
        /// Blocks until StopIdle is called, typically from another thread or from an event handler.
        /// Incoming data is processed as it arrives. When nothing arrives, the idling event is
        /// raised, unless IsRaisingSuppressed() reports that events are suppressed.
        /// </summary>
        public void Idle()
        {
            logger.WriteLine(string.Format(MailBee.Resources.Instance.Log_ImapWillIdle), null, MailBee.LogMessageType.Info, this);
            // Without the idle capability, code 622 is thrown before the command is sent.
            if (base.GetCapability(StringTable.Text3493()) == null)
            {
                throw new MailBeeProtocolExtensionNotSupportedException(622, this.GetServerName());
            }
            // Resetting the flag before sending drops any earlier StopIdle call, so that call
            // cannot end this idle at once.
            this.stopIdleRequested = false;
            this.SendRawCommand(StringTable.Text3493(), true);
            this.idleInProgress = true;
            // Whether to raise idling events is decided once, here. Enabling the handler during
            // the loop has no effect until the next Idle call.
            bool raiseIdling = (eventTarget != null) && eventTarget.IsEventsEnabled() && ((IImapEvents)eventTarget).WantsImapIdling();
            while (!this.stopIdleRequested)
            {
                // Each pass waits on the channel with a timeout of 10000. Data that arrives is
                // read as unsolicited responses and handed to OnResponsesReceived. The protocol
                // then goes back to expecting responses.
                if (connection.GetChannel().WaitForData(10000))
                {
                    this.GetSession().GetProtocol().StartUnsolicited();
                    this.GetSession().GetProtocol().StopExpectingResponse();
                    this.GetSession().GetProtocol().ReadResponse(0);
                    this.GetSession().GetProtocol().ReadArrivedResponses(0);
                    this.OnResponsesReceived();
                    this.GetSession().GetProtocol().StartExpectingResponse();
                }
                else if (raiseIdling && !eventTarget.IsRaisingSuppressed())
                {
                    this.OnIdling();
                }
            }
            this.stopIdleRequested = false;
            this.idleInProgress = false;
            logger.WriteLine(string.Format(MailBee.Resources.Instance.Log_ImapWillFinishIdling), null, MailBee.LogMessageType.Info, this);
            // After the loop sees stopIdleRequested, idling is ended by sending a tagged command
            // built from Text3512 and waiting for its completion.
            FetchOptions options = new FetchOptions(true, false, true, null);
            string command = this.BuildTaggedCommand(StringTable.Text3512(), options);
            base.ExecuteCommand(command, options, true);
            logger.WriteLine(string.Format(MailBee.Resources.Instance.Log_ImapIdleDone), null, MailBee.LogMessageType.Info, this);
        }

        public void StopIdle()
        {
            // This only sets the flag. Idle notices it after its current wait returns, so stopping
            // can take up to one wait period.
            this.stopIdleRequested = true;
        }

        private void OnMessageDataReceived(FetchedItem item, byte[] buffer, int offset, int count, int position, ByteUtil.ResponseContext context)
        {
            IImapEvents events = (IImapEvents)eventTarget;
            // Chunks are forwarded only for fetch responses, and only while events are not
            // suppressed. The start and end passed on are position and position + count: for
            // example, position 100 and count 50 give 100 and 150.
            if ((events.WantsImapEnvelopeDataChunk() && !eventTarget.IsRaisingSuppressed()) && (item.GetKeyword() == StringTable.Text3457()))
            {
                this.OnEnvelopeDataChunkReceived(item.GetNumber(), position, count + position);
            }
        }

        private void OnEnvelopeParsed(ByteUtil.IResponseLine line, ByteUtil.ResponseContext context)
        {
            IImapEvents events = (IImapEvents)eventTarget;
            FetchedItem item = (FetchedItem)line;
            // This runs for each parsed response line while a download method has the handler
            // attached. Lines that are not envelopes give null and are ignored.
            MailBee.ImapMail.Envelope envelope = this.CreateEnvelope(item);
            if (envelope != null)
            {
                // Invalid envelopes are reported here only when the request tolerates them
                // (strictValidation was false) and an error handler exists. Under
                // strictValidation, the download method throws after collection instead.
                EnvelopeFetchContext fetchContext = EnvelopeFetchContext.Find(this.activeRequest, this.pendingRequests, item, this.requestedUids, this.requestedByUid);
                if (!envelope.IsValid && fetchContext != null && fetchContext.ToleratesInvalid() && events.HasErrorHandler() && !eventTarget.IsRaisingSuppressed())
                {
                    this.HandleError(new MailBee.ImapMail.MailBeeImapInvalidEnvelopeException(613, this.GetServerName(), envelope));
                }
                if (events.WantsImapEnvelopeDownloaded() && !eventTarget.IsRaisingSuppressed())
                {
                    // The handler may replace the envelope or set it to null. A null result is not
                    // collected and sets indexNotFound.
                    MailBee.ImapMail.ImapEnvelopeDownloadedEventArgs args = new MailBee.ImapMail.ImapEnvelopeDownloadedEventArgs(item.GetNumber(), item.GetLine().Length, envelope, context);
                    this.OnEnvelopeDownloaded(args);
                    envelope = args.DownloadedEnvelope;
                    if (envelope == null)
                    {
                        this.indexNotFound = true;
                    }
                }
            }
            if (envelope != null)
            {
                this.envelopeCollection.Add(envelope);
                // Once the envelope is collected, the item's raw data is released.
                item.ReleaseData();
            }
        }

        private Task ThrowInvalidResponseAsync(FetchedItem item, bool useRawText)
        {
            // Nothing is thrown here directly. An exception with code 121 and the chosen text is
            // passed to ReportErrorAsync, and its task is returned. useRawText selects
            // item.GetText() over item.ToString().
            string text = useRawText ? item.GetText() : item.ToString();
            return this.ReportErrorAsync(new MailBeeInvalidTextResponseException(121, this.GetServerName(), text, this.GetEncoding()));
        }

        public override Task<bool> ExecuteCommandAsync(string command, bool throwOnError)
        {
            // Adds fixed FetchOptions, so callers pass only the command and the error mode.
            return base.ExecuteCommandAsync(command, new FetchOptions(true, true, false, null), throwOnError);
        }

        public Task<bool> ExecuteCommandsWithTagsAsync(string[] commands, ByteUtil.AppendOptions[] options, bool throwOnError)
        {
            // options must have at least as many entries as commands, since options[i] is read for
            // each one. Every command gets a tag before the whole set is executed.
            string[] taggedCommands = new string[commands.Length];
            for (int i = 0; i < commands.Length; i++)
            {
                taggedCommands[i] = this.BuildTaggedCommand(commands[i], options[i]);
            }
            return this.ExecuteCommandsAsync(taggedCommands, options, throwOnError);
        }

        public override Task<bool> SendRawCommandAsync(string command, bool throwOnError)
        {
            return base.SendRawCommandAsync(command, new FetchOptions(true, true, false, null), throwOnError);
        }

        public virtual Task<bool> ExecuteCommandBatchAsync(string[] commands, bool throwOnError)
        {
            // Each command in the batch gets its own FetchOptions instance, with the same settings
            // ExecuteCommandAsync uses.
            ByteUtil.AppendOptions[] options = new ByteUtil.AppendOptions[commands.Length];
            for (int i = 0; i < commands.Length; i++)
            {
                options[i] = new FetchOptions(true, true, false, null);
            }
            return this.ExecuteCommandsWithTagsAsync(commands, options, throwOnError);
        }

        public Task RequestCapabilitiesAsync()
        {
            // The SASL method from the options field is passed along to the capability request.
            return this.GetCapabilitiesAsync(options.GetSaslMethod());
        }

        /// <summary>
        /// Requests the capabilities only when none are known. Otherwise it returns an already completed task.
        /// </summary>
        private Task EnsureCapabilitiesAsync()
        {
            if (this.capabilities == null)
            {
                return this.RequestCapabilitiesAsync();
            }
            return Task.FromResult<int>(0);
        }
    }
}
