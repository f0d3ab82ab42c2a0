using ByteUtil;

namespace App.Imap
{
	/// <summary>
	/// Ends a command on its tagged completion, or on a continuation request, which the command
	/// sent last is waiting for.
	/// </summary>
	internal class ImapCommandHandler : IResponseHandler
	{
		public ImapCommandHandler(App.Imap.EnvelopeFetcher client)
		{
		}

		public bool IsCompletion(FetchedItem item)
		{
			return item.IsContinuation() || item.GetTag() != "*";
		}
	}

	/// <summary>
	/// The IMAP words that the base's TLS and login steps send.
	/// </summary>
	internal class ImapKeywords
	{
		public static ImapKeywords Create()
		{
			return new ImapKeywords();
		}

		public string StartTls()
		{
			return "STARTTLS";
		}
	}
}
