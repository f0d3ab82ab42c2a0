/*
 * Declares IMAP callbacks on top of the connection events. For envelope download, envelope data
 * chunk, server status, message status and idling, a bool query is paired with a handler that
 * takes the matching MailBee event arguments.
 */
using ByteUtil;
using Mail.Connection;
using Scoring;

namespace App.Imap
{
	internal interface IImapEvents : IConnectionEvents, IRelayHandler, IDataSink
	{
		bool WantsImapEnvelopeDownloaded();

		void OnImapEnvelopeDownloaded(MailBee.ImapMail.ImapEnvelopeDownloadedEventArgs e);

		bool WantsImapEnvelopeDataChunk();

		void OnImapEnvelopeDataChunkReceived(MailBee.ImapMail.ImapEnvelopeDataChunkReceivedEventArgs e);

		bool WantsImapServerStatus();

		void OnImapServerStatus(MailBee.ImapMail.ImapServerStatusEventArgs e);

		bool WantsImapMessageStatus();

		void OnImapMessageStatus(MailBee.ImapMail.ImapMessageStatusEventArgs e);

		bool WantsImapIdling();

		void OnImapIdling(MailBee.ImapMail.ImapIdlingEventArgs e);
	}
}
