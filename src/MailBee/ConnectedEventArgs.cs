using System.Net;

namespace MailBee
{
	/// <summary>
	/// The event object used for the <see cref="MailWorkerBase.Connected"/> event of the <see cref="MailWorkerBase"/> instances.
	/// </summary>
	public class ConnectedEventArgs : CommonEventArgs
	{
		// Holds reference to the endpoint object
		private ByteUtil.TransportConnection m_objEndPoint;
		
		// Internal constructor to be called from MailWorkerBase
		// when creating an event object to be passed to the delegate
		internal ConnectedEventArgs(ByteUtil.TransportConnection objEndPoint, ByteUtil.ResponseContext objParent)
			:base(objParent)
		{
			// Only the reference is stored, so the getters below read from the connection when
			// called rather than the values it had when the event fired.
			m_objEndPoint = objEndPoint;
		}

		/// <summary>
		/// Returns an <see cref="System.Net.IPEndPoint"/> object representing IP address and remote port of a connected server.
		/// </summary>
		public System.Net.IPEndPoint RemoteEndPoint
		{
			// Every access queries the connection again; cache the result if it is read several
			// times.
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
			// Protocol is reported by the connection, so this class holds no protocol state of its
			// own.
			get { return this.m_objEndPoint.GetProtocol(); }
		}
	}
}
