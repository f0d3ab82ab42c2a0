/*
 * Carries the IMAP client's events out to the handlers attached to this component. The constructor
 * builds the client and hands it this object, both directly and wrapped in a Logger. Each event
 * has a check method, Wants or Has, that is true when at least one handler is attached, and an On
 * method that raises the event with this object as the sender. The On methods call the delegate
 * without a null check, so each may be called only after its check returned true.
 */
using App.Imap;
using ByteUtil;
using Mail.Connection;

namespace MailBee.ImapMail
{
	/// <summary>
	/// The IMAP component: owns its client (Client), which works through it, and raises the client's
	/// events to the handlers attached here.
	/// </summary>
	internal class Imap : DataRelay, IImapEvents
	{
		/// <summary>
		/// Set only in the constructor and readonly, so the component and its client stay paired
		/// for the component's whole life.
		/// </summary>
		public readonly EnvelopeFetcher Client;

		public event ImapEnvelopeDownloadedEventHandler EnvelopeDownloaded;
		public event ImapEnvelopeDataChunkReceivedEventHandler EnvelopeDataChunkReceived;
		public event ImapServerStatusEventHandler ServerStatus;
		public event ImapMessageStatusEventHandler MessageStatus;
		public event ImapIdlingEventHandler Idling;
		public event HostResolvedEventHandler HostResolved;
		public event SocketCreatingEventHandler SocketCreating;
		public event SocketConnectedEventHandler SocketConnected;
		public event ConnectedEventHandler Connected;
		public event DisconnectedEventHandler Disconnected;
		public event LoggedInEventHandler LoggedIn;
		public event TlsStartedEventHandler TlsStarted;
		/// <summary>
		/// The four data-transfer events, ErrorOccurred and LogNewEntry are checked and raised
		/// through overrides of DataRelay; the events above them use the IImapEvents methods.
		/// </summary>
		public event DataTransferEventHandler DataSending;
		public event DataTransferEventHandler DataReceiving;
		public event DataTransferEventHandler DataSent;
		public event DataTransferEventHandler DataReceived;
		public event ErrorEventHandler ErrorOccurred;
		public event LogNewEntryEventHandler LogNewEntry;

		public Imap()
		{
			// The client and its Logger both receive this component, which lets them reach the
			// check and raise methods below; the null and 0 arguments are passed as they stand.
			Client = new EnvelopeFetcher(this, null, new Logger(this), 0);
		}

		public bool WantsImapEnvelopeDownloaded() { return EnvelopeDownloaded != null; }

		/// <summary>
		/// e is a class instance, so if a handler replaces DownloadedEnvelope or sets it to null,
		/// the caller can read that change from e after this returns.
		/// </summary>
		public void OnImapEnvelopeDownloaded(ImapEnvelopeDownloadedEventArgs e) { EnvelopeDownloaded(this, e); }

		public bool WantsImapEnvelopeDataChunk() { return EnvelopeDataChunkReceived != null; }

		public void OnImapEnvelopeDataChunkReceived(ImapEnvelopeDataChunkReceivedEventArgs e) { EnvelopeDataChunkReceived(this, e); }

		public bool WantsImapServerStatus() { return ServerStatus != null; }

		public void OnImapServerStatus(ImapServerStatusEventArgs e) { ServerStatus(this, e); }

		public bool WantsImapMessageStatus() { return MessageStatus != null; }

		public void OnImapMessageStatus(ImapMessageStatusEventArgs e) { MessageStatus(this, e); }

		public bool WantsImapIdling() { return Idling != null; }

		public void OnImapIdling(ImapIdlingEventArgs e) { Idling(this, e); }

		public bool WantsHostResolved() { return HostResolved != null; }

		public void OnHostResolved(HostResolvedEventArgs e) { HostResolved(this, e); }

		public bool WantsSocketCreating() { return SocketCreating != null; }

		public void OnSocketCreating(SocketCreatingEventArgs e) { SocketCreating(this, e); }

		public bool WantsSocketConnected() { return SocketConnected != null; }

		public void OnSocketConnected(SocketConnectedEventArgs e) { SocketConnected(this, e); }

		public bool WantsConnected() { return Connected != null; }

		public void OnConnected(ConnectedEventArgs e) { Connected(this, e); }

		public bool WantsDisconnected() { return Disconnected != null; }

		public void OnDisconnected(DisconnectedEventArgs e) { Disconnected(this, e); }

		public bool WantsTlsStarted() { return TlsStarted != null; }

		public void OnTlsStarted(TlsStartedEventArgs e) { TlsStarted(this, e); }

		public bool WantsLoggedIn() { return LoggedIn != null; }

		public void OnLoggedIn(LoggedInEventArgs e) { LoggedIn(this, e); }

		/// <summary>
		/// Each override follows the same rule: the Has method must return true before its On
		/// partner is called.
		/// </summary>
		public override bool HasDataSendingHandler() { return DataSending != null; }

		public override void OnDataSending(DataTransferEventArgs e) { DataSending(this, e); }

		public override bool HasDataReceivingHandler() { return DataReceiving != null; }

		public override void OnDataReceiving(DataTransferEventArgs e) { DataReceiving(this, e); }

		public override bool HasDataSentHandler() { return DataSent != null; }

		public override void OnDataSent(DataTransferEventArgs e) { DataSent(this, e); }

		public override bool HasDataReceivedHandler() { return DataReceived != null; }

		public override void OnDataReceived(DataTransferEventArgs e) { DataReceived(this, e); }

		public override bool HasErrorHandler() { return ErrorOccurred != null; }

		public override void OnError(ErrorEventArgs e) { ErrorOccurred(this, e); }

		public override bool HasLogHandler() { return LogNewEntry != null; }

		public override void OnLogNewEntry(LogNewEntryEventArgs e) { LogNewEntry(this, e); }
	}
}
