namespace MailBee.Pop3Mail
{
	/// <summary>
	/// Provides information for the <see cref="Pop3.MessageDownloaded"/> event.</summary>
	public class Pop3MessageDownloadedEventArgs : CommonEventArgs
	{
		// Message's ordinal number.
		private int _msgnum;
		// The total number of octets in the downloaded message.
		private int _datalen;
		// Message object.
		private MailBee.Mime.MailMessage msgCopy;

		/// <summary>
		/// The message object is stored as passed in; this constructor does not copy it.
		/// </summary>
		internal Pop3MessageDownloadedEventArgs(int msgnum, int datalen, MailBee.Mime.MailMessage msgCopy, ByteUtil.ResponseContext objParent) : base(objParent)
		{
			this._msgnum = msgnum;
			this._datalen = datalen;
			this.msgCopy = msgCopy;
		}

		/// <summary>
		/// Gets the ordinal number of the downloaded message in the message list.</summary>
		/// <value>
		/// Ordinal number of the downloaded message in the message list.</value>
		public int MessageNumber {
			get { return this._msgnum; }
		}

		/// <summary>
		/// Gets the total number of octets in the downloaded message.</summary>
		/// <value>
		/// The total number of octets in the downloaded message.</value>
		public int DataLength {
			get { return this._datalen; }
		}

		/// <summary>
		/// Gets or sets <see cref="Mime.MailMessage"/> object that represents the downloaded message.</summary>
		internal MailBee.Mime.MailMessage DownloadedMessage {
			get { return this.msgCopy; }
			// A handler can put a different message object here, or null, since the setter does no
			// check. Whatever is set is what this property returns afterwards.
			set { this.msgCopy = value; }
		}
	}

	/// <summary>
	/// Provides data for the <see cref="Pop3.MessageDataChunkReceived" /> event.</summary>
	public class Pop3MessageDataChunkReceivedEventArgs : CommonEventArgs
	{
		/// <summary>
		/// Message number of the message whose data is still arriving. It is set once in the
		/// constructor and cannot change.
		/// </summary>
		private int _msgnum;
		private int _bytesrcvd;
		/// <summary>
		/// Running total for the current message, set by the caller. Nothing here checks it against
		/// the chunk size or the estimate.
		/// </summary>
		private int _bytesrcvdtotal;
		/// <summary>
		/// An estimate only, so the total received is not tied to this value by any check here.
		/// </summary>
		private int _estdatalen;

		internal Pop3MessageDataChunkReceivedEventArgs(int msgnum, int bytesRcvd, int bytesRcvdTotal, int estimatedDataLen, ByteUtil.ResponseContext objParent) : base(objParent)
		{
			this._msgnum = msgnum;
			this._bytesrcvd = bytesRcvd;
			this._bytesrcvdtotal = bytesRcvdTotal;
			this._estdatalen = estimatedDataLen;
		}

		/// <summary>
		/// Gets the ordinal number of the downloaded message in the message list.</summary>
		/// <value>
		/// Ordinal number of the downloaded message in the message list.</value>
		public int MessageNumber {
			get { return this._msgnum; }
		}

		/// <summary>
		/// Gets the number of bytes in portion of data received from the server in a series of portions.</summary>
		/// <value>
		/// Number of bytes in portion of data received from the server in a series of portions.</value>
		public int BytesJustReceived {
			get { return this._bytesrcvd; }
		}

		/// <summary>
		/// Gets the total number of bytes downloaded.</summary>
		/// <value>
		/// Total number of bytes downloaded.</value>
		public int TotalBytesReceived {
			get { return this._bytesrcvdtotal; }
		}

		/// <summary>
		/// Gets the approximate size of message data sent by the server.</summary>
		/// <value>
		/// Approximate size of message data sent by the server.</value>
		public int EstimatedDataLength {
			get { return this._estdatalen; }
		}
	}
}
