/*
 * Base event contract for mail connections, also extending IRelayHandler and IDataSink. A bool
 * query is paired with a MailBee handler for host resolution, socket creation, socket connection,
 * connect, disconnect, TLS start and login.
 */
using ByteUtil;
using Scoring;

namespace Mail.Connection
{
	internal interface IConnectionEvents : IRelayHandler, IDataSink
	{
		bool WantsHostResolved();

		void OnHostResolved(MailBee.HostResolvedEventArgs e);

		bool WantsSocketCreating();

		void OnSocketCreating(MailBee.SocketCreatingEventArgs e);

		bool WantsSocketConnected();

		void OnSocketConnected(MailBee.SocketConnectedEventArgs e);

		bool WantsConnected();

		void OnConnected(MailBee.ConnectedEventArgs e);

		bool WantsDisconnected();

		void OnDisconnected(MailBee.DisconnectedEventArgs e);

		bool WantsTlsStarted();

		void OnTlsStarted(MailBee.TlsStartedEventArgs e);

		bool WantsLoggedIn();

		void OnLoggedIn(MailBee.LoggedInEventArgs e);
	}
}
