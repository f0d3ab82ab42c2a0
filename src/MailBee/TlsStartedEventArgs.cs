using System.Net;

namespace MailBee
{
	/// <summary>
	/// The event object used for the <see cref="MailWorkerBase.TlsStarted"/> event of the <see cref="MailWorkerBase"/> instances.
	/// </summary>
	public class TlsStartedEventArgs : CommonEventArgs
	{
		// Holds reference to the endpoint object
		private ByteUtil.TransportConnection m_objEndPoint;

		// Internal constructor to be called from MailWorkerBase
		// when creating an event object to be passed to the delegate
		internal TlsStartedEventArgs(ByteUtil.TransportConnection objEndPoint, ByteUtil.ResponseContext objParent)
			: base(objParent)
		{
			// Holds the same connection that was upgraded to TLS; the getters below read it live
			// on each access.
			m_objEndPoint = objEndPoint;
		}

		/// <summary>
		/// Returns an <see cref="System.Net.IPEndPoint"/> object representing IP address and remote port of a connected server.
		/// </summary>
		public System.Net.IPEndPoint RemoteEndPoint
		{
			// Endpoint is unchanged by the TLS upgrade, since the same underlying connection is
			// reused.
			get { return this.m_objEndPoint.GetRemoteEndPoint(); }
		}

		/// <summary>
		/// Returns a string representing host name of a server the component connected to.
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
			// Reports the top-level mail protocol, not the TLS layer.
			get { return this.m_objEndPoint.GetProtocol(); }
		}
	}
}
