using System.Net;

namespace MailBee
{
	/// <summary>
	/// The event object used for the <see cref="MailWorkerBase.LoggedIn"/> event of the <see cref="MailWorkerBase"/> instances.
	/// </summary>
	public class LoggedInEventArgs : CommonEventArgs
	{
		// Holds reference to the endpoint object
		private ByteUtil.TransportConnection m_objEndPoint;

		// Internal constructor to be called from MailWorkerBase
		// when creating an event object to be passed to the delegate
		internal LoggedInEventArgs(ByteUtil.TransportConnection objEndPoint, ByteUtil.ResponseContext objParent)
			: base(objParent)
		{
			// Only the connection reference is kept; endpoint, host and protocol are read from it
			// on each access.
			m_objEndPoint = objEndPoint;
		}

		/// <summary>
		/// Returns an <see cref="System.Net.IPEndPoint"/> object representing IP address and remote port of a connected server.
		/// </summary>
		public System.Net.IPEndPoint RemoteEndPoint
		{
			// Each call queries the connection again; store the result if it is needed repeatedly.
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
			// Taken from the connection, so it matches whichever protocol performed the login.
			get { return this.m_objEndPoint.GetProtocol(); }
		}
	}
}
