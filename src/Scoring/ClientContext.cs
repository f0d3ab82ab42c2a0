using ByteUtil;

namespace Scoring
{
	/// <summary>
	/// A session of a component: it raises the data events of its owner (eventTarget, which
	/// implements IRelayHandler) with a copy of the bytes that DataRelay passed on.
	/// </summary>
	internal class ClientContext : ResponseContext
	{
		protected ConnectionOwner eventTarget;

		/// <summary>
		/// Data that has been sent.
		/// </summary>
		public void RaiseDataSent(byte[] data)
		{
			((IRelayHandler)eventTarget).OnDataSent(new MailBee.DataTransferEventArgs(data, this));
		}

		/// <summary>
		/// Data that has been received.
		/// </summary>
		public void RaiseDataReceived(byte[] data)
		{
			((IRelayHandler)eventTarget).OnDataReceived(new MailBee.DataTransferEventArgs(data, this));
		}

		/// <summary>
		/// Data about to be sent.
		/// </summary>
		public void RaiseDataSending(byte[] data)
		{
			((IRelayHandler)eventTarget).OnDataSending(new MailBee.DataTransferEventArgs(data, this));
		}

		/// <summary>
		/// Data just read from the connection, before the session processes it.
		/// </summary>
		public void RaiseDataReceiving(byte[] data)
		{
			((IRelayHandler)eventTarget).OnDataReceiving(new MailBee.DataTransferEventArgs(data, this));
		}
	}
}
