/*
 * Adds two POP3 pairs to the connection events: message downloaded and message data chunk, each a
 * bool query plus a handler.
 */
using ByteUtil;
using Mail.Connection;
using Scoring;

namespace App.Imap
{
	internal interface IPop3Events : IConnectionEvents, IRelayHandler, IDataSink
	{
		bool WantsPop3MessageDownloaded();

		void OnPop3MessageDownloaded(MailBee.Pop3Mail.Pop3MessageDownloadedEventArgs e);

		bool WantsPop3DataChunk();

		void OnPop3DataChunkReceived(MailBee.Pop3Mail.Pop3MessageDataChunkReceivedEventArgs e);
	}
}
