using ByteUtil;

namespace MailBee.ImapMail
{
	/// <summary>
	/// An envelope has been downloaded; a handler may replace it, or set it to null to leave it out.
	/// </summary>
	public class ImapEnvelopeDownloadedEventArgs : CommonEventArgs
	{
		public int MessageNumber;
		public int DataLength;
		public Envelope DownloadedEnvelope;

		internal ImapEnvelopeDownloadedEventArgs(int messageNumber, int dataLength, Envelope envelope, ResponseContext parent) : base(parent)
		{
			MessageNumber = messageNumber;
			DataLength = dataLength;
			DownloadedEnvelope = envelope;
		}
	}

	/// <summary>
	/// A chunk of an envelope's data has arrived.
	/// </summary>
	public class ImapEnvelopeDataChunkReceivedEventArgs : CommonEventArgs
	{
		public int MessageNumber;
		public int BytesBefore;
		public int BytesReceived;

		internal ImapEnvelopeDataChunkReceivedEventArgs(int messageNumber, int bytesBefore, int bytesReceived, ResponseContext parent) : base(parent)
		{
			MessageNumber = messageNumber;
			BytesBefore = bytesBefore;
			BytesReceived = bytesReceived;
		}
	}

	/// <summary>
	/// The server sent a status response (OK, NO, BAD, BYE, PREAUTH) or a FLAGS response.
	/// </summary>
	public class ImapServerStatusEventArgs : CommonEventArgs
	{
		public string ResponseType;
		public string ResponseText;
		public string StatusResponse;
		public string UntaggedResponse;

		internal ImapServerStatusEventArgs(string responseType, string responseText, string statusResponse, string untaggedResponse, ResponseContext parent) : base(parent)
		{
			ResponseType = responseType;
			ResponseText = responseText;
			StatusResponse = statusResponse;
			UntaggedResponse = untaggedResponse;
		}
	}

	/// <summary>
	/// The server told about a message: EXISTS, RECENT, EXPUNGE, or FETCH with its flags.
	/// </summary>
	public class ImapMessageStatusEventArgs : CommonEventArgs
	{
		public string StatusID;
		public int MessageNumber;
		public MessageFlagSet Flags;

		internal ImapMessageStatusEventArgs(string statusID, int messageNumber, MessageFlagSet flags, ResponseContext parent) : base(parent)
		{
			StatusID = statusID;
			MessageNumber = messageNumber;
			Flags = flags;
		}
	}

	/// <summary>
	/// The client is idling and nothing came from the server for a while.
	/// </summary>
	public class ImapIdlingEventArgs : CommonEventArgs
	{
		internal ImapIdlingEventArgs(ResponseContext parent) : base(parent)
		{
		}
	}
}
