using System;

namespace MailBee
{
	/// <summary>
	/// Base of the library's exceptions; ErrorCode tells which failure it is.
	/// </summary>
	internal class MailBeeException : Exception
	{
		public int ErrorCode;

		public MailBeeException(int code, string message) : base(message)
		{
			ErrorCode = code;
		}

		public MailBeeException(int code, string message, Exception inner) : base(message, inner)
		{
			ErrorCode = code;
		}
	}

	/// <summary>
	/// A value given to the library is wrong: 20 for an invalid value, 21 for null, 22 for null or
	/// empty, 23 for out of range.
	/// </summary>
	internal class MailBeeInvalidArgumentException : MailBeeException
	{
		public MailBeeInvalidArgumentException(int code) : base(code, Describe(code))
		{
		}

		private static string Describe(int code)
		{
			switch (code)
			{
				case 20: return "The value is not valid.";
				case 21: return "The value must not be null.";
				case 22: return "The value must not be null or empty.";
				case 23: return "The value is out of range.";
				default: return "Invalid argument (" + code + ").";
			}
		}
	}
}
