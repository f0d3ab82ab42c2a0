using System;

namespace MailBee
{
	/// <summary>
	/// A date in a message could not be read (code 43).
	/// </summary>
	internal class MailBeeDateParsingException : MailBeeException
	{
		public MailBeeDateParsingException(int code, Exception inner) : base(code, "The date is not valid.", inner)
		{
		}
	}
}
