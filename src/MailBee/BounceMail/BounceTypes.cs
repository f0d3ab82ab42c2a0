namespace MailBee.BounceMail
{
	/// <summary>
	/// Specifies priority between information found in parsing processes of
	/// delivery status notifications and human-readable messages.
	/// </summary>
	public enum RecipientStatusSource
	{
		/// <summary>
		/// The status information will be extracted from the delivery status
		/// notification (DSN) part, and if there is no information there —
		/// from the text part.
		/// </summary>
		DsnThenText,
		/// <summary>
		/// The status information will be extracted only from the delivery status
		/// notification (DSN) part.
		/// </summary>
		Dsn,
		/// <summary>
		/// The status information will be extracted from the text part, and if there is
		/// no information there — from the delivery status
		/// notification (DSN) part.
		/// </summary>
		TextThenDsn,
		/// <summary>
		/// The status information will be extracted only from the text part.
		/// </summary>
		Text
	}
	/// <summary>
	/// Enumeration of failure levels which are used to define the value of
	/// the <see cref="P:MailBee.BounceMail.RecipientStatus.CommonType">CommonType</see>
	/// property of the <see cref="T:MailBee.BounceMail.RecipientStatus">
	/// RecipientStatus</see> class instances.
	/// </summary>
	/// <remarks>
	/// This enumeration defines the highest level of generalization of failure information
	/// contained in a message.<br />
	/// Can be combined with <see cref="P:MailBee.BounceMail.RecipientStatus.DetailedType">
	/// RecipientStatus.DetailedType</see> property to get human-readable representation of
	/// the error Type.
	/// </remarks>
	public enum CommonType
	{
		/// <summary>
		/// Usually indicates that a message was accepted by a MTA
		/// but could not be submitted to the recipient mailbox.
		/// </summary>
		Undeliverable,
		/// <summary>
		/// Usually indicates that a message was rejected/refused due
		/// to local policy.
		/// </summary>
		Blocked,
		/// <summary>
		/// An information message.
		/// </summary>
		Information,
		/// <summary>
		/// A temporary failure of some kind.
		/// </summary>
		Warning,
		/// <summary>
		/// A read confirmation message.
		/// </summary>
		Receipt,
		/// <summary>
		/// An unusual failure condition that doesn’t fit value of CommonType
		/// property in any previous categories.
		/// </summary>
		UserDefined,
		/// <summary>
		/// The type could not be determined.
		/// </summary>
		Unknown
	}
	/// <summary>
	/// Enumeration of most common failure causes which are used to
	/// determine the value of
	/// <see cref="P:MailBee.BounceMail.RecipientStatus.DetailedType">
	/// DetailedType</see> property of the
	/// <see cref="T:MailBee.BounceMail.RecipientStatus">RecipientStatus</see>
	/// class instances.
	/// </summary>
	/// <remarks>
	/// This enumeration defines exact reasons why a message has been
	/// failed. Can be combined with
	/// <see cref="P:MailBee.BounceMail.RecipientStatus.CommonType">
	/// RecipientStatus.CommonType</see> property to get human-readable
	/// representation of the message Type.
	/// </remarks>
	public enum DetailedType
	{
		/// <summary>
		/// Permanent (usually 5XX) failure with no apparent mailbox,
		/// host, or domain (or valid Internet address), unknown user,
		/// or unrelated permanent error.
		/// </summary>
		Hard,
		/// <summary>
		/// Temporary failures with no apparent mailbox, host, or
		/// domain (or valid Internet address), user over quota, or
		/// unrelated temporary error.
		/// </summary>
		Soft,
		/// <summary>
		/// Failure due to spam.
		/// </summary>
		Spam,
		/// <summary>
		/// Undeliverable due to virus in message.
		/// </summary>
		Virus,
		/// <summary>
		/// Undeliverable due to challenge-response protocol.
		/// </summary>
		ChallengeResponse,
		/// <summary>
		/// Other blocking.
		/// </summary>
		OtherBlocked,
		/// <summary>
		/// Automatic message, i.e. information message due to
		/// executing forward, include, or vacation directive for a mailbox.
		/// </summary>
		AutoReply,
		/// <summary>
		/// Address has changed, usually in response to an error for the original
		/// address.
		/// </summary>
		AddressChanged,
		/// <summary>
		/// The original message was modified.
		/// </summary>
		Modified,
		/// <summary>
		/// Information message due to message forwarding.
		/// </summary>
		Forwarded,
		/// <summary>
		/// Information message due to subscribing to a mailing list.
		/// </summary>
		Subscribe,
		/// <summary>
		/// Information message due to unsubscribing from a mailing list.
		/// </summary>
		Unsubscribe,
		/// <summary>
		/// A temporary delay indicator.
		/// </summary>
		Temporary,
		/// <summary>
		/// A delivery receipt message (may or may not include a
		/// mailer returned message attachment).
		/// </summary>
		Delivered,
		/// <summary>
		/// A read receipt message (may or may not include a mailer
		/// returned message attachment) indicating that the message
		/// has been read by the recipient.
		/// </summary>
		Read,
		/// <summary>
		/// An unusual failure, either blocked or other.
		/// </summary>
		UserDefined,
		/// <summary>
		/// The value could not be determined from the
		/// bounce message.
		/// </summary>
		Unknown
	}
	/// <summary>
	/// Enumeration of possible values of the "action" field of a
	/// delivery status notification.
	/// </summary>
	public enum DsnAction
	{
		/// <summary>
		/// The message could not be delivered to the recipient.
		/// </summary>
		Failed,
		/// <summary>
		/// The message has not yet been delivered.
		/// </summary>
		Delayed,
		/// <summary>
		/// The message has been successfully delivered to the
		/// final recipient mailbox.
		/// </summary>
		Delivered,
		/// <summary>
		/// The message has been relayed or gatewayed into an environment
		/// that does not accept responsibility for generating success,
		/// delay, or failure DSNs.
		/// </summary>
		Relayed,
		/// <summary>
		/// The message has been delivered to the recipient address and
		/// forwarded to multiple additional recipient addresses.
		/// </summary>
		Expanded,
		/// <summary>
		/// The value of this element in the DSN part could not be parsed.
		/// </summary>
		Unknown
	}
}
