using System.Net;

namespace MailBee
{
	/// <summary>
	/// The event object used for the <see cref="MailWorkerBase.Disconnected"/> event of the <see cref="MailWorkerBase"/> instances.
	/// </summary>
	public class DisconnectedEventArgs : CommonEventArgs
	{
		// Fields
		private bool m_bIsNormalConnShutdown;
		private ByteUtil.TransportConnection m_objEndPoint;
		
		// Internal constructor to be called from MailWorkerBase
		// when creating an event object to be passed to the delegate
		internal DisconnectedEventArgs(bool IsNormalConnShutdown, ByteUtil.TransportConnection objEndPoint, ByteUtil.ResponseContext objParent)
			:base(objParent)
		{
			// Must be set before the event is raised, since IsNormalShutdown only reads this
			// stored value and nothing updates it later.
			m_bIsNormalConnShutdown = IsNormalConnShutdown;
			// The connection may already be closed here, so the getters rely on it still answering
			// endpoint and host queries after shutdown.
			m_objEndPoint = objEndPoint;
		}

		/// <summary>
		/// Returns TRUE if the connection was ended from our end according to the protocol
		/// or FALSE if something abnormal happened, the connection was interrupted.
		/// </summary>
		public bool IsNormalShutdown
		{
			// False covers any interruption, not only errors we detected; true means the
			// protocol's own closing sequence ran from our end.
			get { return this.m_bIsNormalConnShutdown; }
		}

		/// <summary>
		/// Returns an <see cref="System.Net.IPEndPoint"/> object representing IP address and remote port of a server the component was connected to.
		/// </summary>
		public System.Net.IPEndPoint RemoteEndPoint
		{
			// Read at access time from the closed connection, not captured when the disconnect
			// happened.
			get { return this.m_objEndPoint.GetRemoteEndPoint(); }
		}

		/// <summary>
		/// Returns a string representing host name of a server the component was connected to.
		/// </summary>
		public string RemoteHostName
		{
			get { return this.m_objEndPoint.GetRemoteHostName(); }
		}

		/// <summary>
		/// Identifies for which protocol this event have been fired (POP3, IMAP4 or SMTP).
		/// </summary>
		public TopLevelProtocolType Protocol
		{
			get { return this.m_objEndPoint.GetProtocol(); }
		}
	}
}
