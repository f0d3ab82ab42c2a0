/*
 * Declares SMTP callbacks on top of the connection events with one pattern throughout: each Wants
 * method returns a bool and is paired with an On method that takes the matching MailBee.SmtpMail
 * event arguments. The pairs cover sender and recipient submission, data chunks sent, submission
 * to the server, sent, not-sent and transient-error outcomes, merging, sending, pickup-folder
 * delivery, job finishing, direct send and MX lookup.
 */
using ByteUtil;
using Mail.Connection;
using Scoring;

namespace App.Imap
{
	internal interface ISmtpEvents : IConnectionEvents, IRelayHandler, IDataSink
	{
		bool WantsSmtpMessageSenderSubmitted();

		void OnSmtpMessageSenderSubmitted(MailBee.SmtpMail.SmtpMessageSenderSubmittedEventArgs e);

		bool WantsSmtpMessageRecipientSubmitted();

		void OnSmtpMessageRecipientSubmitted(MailBee.SmtpMail.SmtpMessageRecipientSubmittedEventArgs e);

		bool WantsSmtpMessageDataChunkSent();

		void OnSmtpMessageDataChunkSent(MailBee.SmtpMail.SmtpMessageDataChunkSentEventArgs e);

		bool WantsSmtpMessageSubmittedToServer();

		void OnSmtpMessageSubmittedToServer(MailBee.SmtpMail.SmtpMessageSubmittedToServerEventArgs e);

		bool WantsSmtpMessageSent();

		void OnSmtpMessageSent(MailBee.SmtpMail.SmtpMessageSentEventArgs e);

		/// <summary>
		/// Success and failure of a message each get their own pair, separate from transient
		/// errors.
		/// </summary>
		bool WantsSmtpMessageNotSent();

		void OnSmtpMessageNotSent(MailBee.SmtpMail.SmtpMessageNotSentEventArgs e);

		bool WantsSmtpTransientErrorOccurred();

		void OnSmtpTransientErrorOccurred(MailBee.SmtpMail.SmtpTransientErrorOccurredEventArgs e);

		bool WantsSmtpMergingMessage();

		void OnSmtpMergingMessage(MailBee.SmtpMail.SmtpMergingMessageEventArgs e);

		bool WantsSmtpSendingMessage();

		void OnSmtpSendingMessage(MailBee.SmtpMail.SmtpSendingMessageEventArgs e);

		/// <summary>
		/// Pickup-folder delivery has two pairs, one for submitting and one for submitted.
		/// </summary>
		bool WantsSmtpSubmittingMessageToPickupFolder();

		void OnSmtpSubmittingMessageToPickupFolder(MailBee.SmtpMail.SmtpSubmittingMessageToPickupFolderEventArgs e);

		bool WantsSmtpMessageSubmittedToPickupFolder();

		void OnSmtpMessageSubmittedToPickupFolder(MailBee.SmtpMail.SmtpMessageSubmittedToPickupFolderEventArgs e);

		bool WantsSmtpFinishingJob();

		void OnSmtpFinishingJob(MailBee.SmtpMail.SmtpFinishingJobEventArgs e);

		bool WantsSmtpMessageDirectSendDone();

		void OnSmtpMessageDirectSendDone(MailBee.SmtpMail.SmtpMessageDirectSendDoneEventArgs e);

		bool WantsSmtpMessageMXLookupDone();

		void OnSmtpMessageMXLookupDone(MailBee.SmtpMail.SmtpMessageMXLookupDoneEventArgs e);
	}
}
