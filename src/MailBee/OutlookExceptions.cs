namespace MailBee.Outlook
{
	/// <summary>
	/// Base of the errors met while reading a PST file.
	/// </summary>
	internal class MailBeePstException : MailBeeException
	{
		public MailBeePstException(string message, int code) : base(code, message)
		{
		}
	}

	/// <summary>
	/// A structure of the PST file (header, B-tree, heap, table) could not be read.
	/// </summary>
	internal class MailBeePstParsingException : MailBeePstException
	{
		public MailBeePstParsingException(string message, int code) : base(message, code)
		{
		}
	}

	/// <summary>
	/// An Outlook item's data could not be read.
	/// </summary>
	internal class MailBeeOutlookMsgParsingException : MailBeeException
	{
		public MailBeeOutlookMsgParsingException(string message, int code) : base(code, message)
		{
		}
	}
}
