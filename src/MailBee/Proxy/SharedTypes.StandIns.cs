// Types that SharedTypes.cs and the event interfaces name and that no other file
// defines. Nothing creates or reads them, so each is declared empty.
namespace MailBee.Html
{
	/// <summary>
	/// Holds no members, so code can only pass references to it or compare them with null.
	/// </summary>
	public class Element
	{
	}

	public class Rule
	{
	}
}

namespace MailBee.AddressCheck
{
	/// <summary>
	/// Derives from System.EventArgs like the other event data types here, so it fits wherever an
	/// EventArgs is expected; it carries no data.
	/// </summary>
	public class VerifiedEventArgs : System.EventArgs
	{
	}

	public class VerifyingEventArgs : System.EventArgs
	{
	}
}

namespace MailBee.SmtpMail
{
	/// <summary>
	/// Has no members, so anything typed with it gives the caller nothing to set or read.
	/// </summary>
	public class DeliveryNotificationOptions
	{
	}

	public class SendMailJob
	{
	}

	public class SmtpTransientErrorOccurredEventArgs : System.EventArgs
	{
	}

	public class SmtpSubmittingMessageToPickupFolderEventArgs : System.EventArgs
	{
	}

	public class SmtpSendingMessageEventArgs : System.EventArgs
	{
	}

	public class SmtpMergingMessageEventArgs : System.EventArgs
	{
	}

	public class SmtpFinishingJobEventArgs : System.EventArgs
	{
	}

	public class SmtpMessageRecipientSubmittedEventArgs : System.EventArgs
	{
	}

	public class SmtpMessageSenderSubmittedEventArgs : System.EventArgs
	{
	}

	public class SmtpMessageSentEventArgs : System.EventArgs
	{
	}

	public class SmtpMessageSubmittedToPickupFolderEventArgs : System.EventArgs
	{
	}

	public class SmtpMessageSubmittedToServerEventArgs : System.EventArgs
	{
	}

	public class SmtpMessageDirectSendDoneEventArgs : System.EventArgs
	{
	}

	public class SmtpMessageMXLookupDoneEventArgs : System.EventArgs
	{
	}

	public class SmtpMessageNotSentEventArgs : System.EventArgs
	{
	}

	public class SmtpMessageDataChunkSentEventArgs : System.EventArgs
	{
	}
}

namespace ByteUtil
{
	internal class ResponseItem
	{
	}
}

namespace App.Contracts
{
	internal class ProgressInfo
	{
	}

	internal class RecordListener
	{
	}

	/// <summary>
	/// Declares no members, so implementing it obliges a class to nothing.
	/// </summary>
	internal interface IVisitable
	{
	}

	internal class ContainerSettings
	{
	}
}

namespace Streams
{
	internal class NodeItem
	{
	}
}

namespace App.Delivery
{
	internal class DeliveryContext
	{
	}

	/// <summary>
	/// Takes and returns nothing, so any parameterless void method can be bound to it, but no value
	/// reaches that method through the call.
	/// </summary>
	internal delegate void EncodeCallback();
}

namespace Scoring
{
	internal class ScoringOptions
	{
	}
}

namespace Core
{
	internal class WriteTarget
	{
	}
}
