using System.Text;

namespace MailBee
{
	/// <summary>
	/// The server's response could not be read (121), or lacks what it should hold (124).
	/// </summary>
	internal class MailBeeInvalidTextResponseException : MailBeeException
	{
		public string Response;

		public MailBeeInvalidTextResponseException(int code, string server, string response, Encoding encoding) : base(code, "The response of " + server + " is not valid: " + response)
		{
			Response = response;
		}
	}

	/// <summary>
	/// One item of the server's response could not be read (125).
	/// </summary>
	internal class MailBeeInvalidTextResponseItemException : MailBeeInvalidTextResponseException
	{
		public MailBeeInvalidTextResponseItemException(int code, string server, string item, Encoding encoding) : base(code, server, item, encoding)
		{
		}
	}

	/// <summary>
	/// The server ended the session (55).
	/// </summary>
	internal class MailBeeAbortedByRemoteHostException : MailBeeException
	{
		public MailBeeAbortedByRemoteHostException(int code, string server) : base(code, server + " closed the connection.")
		{
		}
	}

	/// <summary>
	/// The call needs another state: 600 a selected folder, 601 a login.
	/// </summary>
	internal class MailBeeInvalidStateException : MailBeeException
	{
		public MailBeeInvalidStateException(int code) : base(code, (code == 600) ? "No folder is selected." : "Not logged in.")
		{
		}
	}

	/// <summary>
	/// The server lacks the extension the call needs (130 STARTTLS, 620 UIDPLUS, 621 QUOTA, 622 IDLE,
	/// 623 SORT, 624 NAMESPACE).
	/// </summary>
	internal class MailBeeProtocolExtensionNotSupportedException : MailBeeException
	{
		public MailBeeProtocolExtensionNotSupportedException(int code, string server) : base(code, server + " does not support the extension this call needs (" + code + ").")
		{
		}
	}

	/// <summary>
	/// The server offers no login method that the settings allow.
	/// </summary>
	internal class MailBeeLoginNoSupportedMethodsException : MailBeeException
	{
		public MailBeeLoginNoSupportedMethodsException(string server) : base(602, server + " offers no login method that is allowed.")
		{
		}
	}
}

namespace MailBee.ImapMail
{
	/// <summary>
	/// The server answered a command with NO or BAD (603).
	/// </summary>
	internal class MailBeeImapNegativeResponseException : MailBeeException
	{
		public string Response;

		public MailBeeImapNegativeResponseException(string server, string response) : base(603, server + " refused the command: " + response)
		{
			Response = response;
		}
	}

	/// <summary>
	/// A response the command needs did not come (610).
	/// </summary>
	internal class MailBeeImapResponseNotFoundException : MailBeeException
	{
		public MailBeeImapResponseNotFoundException(int code, string server) : base(code, server + " did not send the expected response.")
		{
		}
	}

	/// <summary>
	/// No message has the index asked for (611).
	/// </summary>
	internal class MailBeeImapMessageIndexNotFoundException : MailBeeException
	{
		public MailBeeImapMessageIndexNotFoundException(int code, string server, long index, bool isUid) : base(code, server + " has no message with " + (isUid ? "UID " : "number ") + index + ".")
		{
		}
	}

	/// <summary>
	/// An envelope lacks a part asked for (613).
	/// </summary>
	internal class MailBeeImapInvalidEnvelopeException : MailBeeException
	{
		public Envelope Envelope;

		public MailBeeImapInvalidEnvelopeException(int code, string server, Envelope envelope) : base(code, server + " sent an incomplete envelope for message " + envelope.MessageNumber + ".")
		{
			Envelope = envelope;
		}
	}
}
