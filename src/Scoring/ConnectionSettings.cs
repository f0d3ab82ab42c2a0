using ByteUtil;

namespace Scoring
{
	/// <summary>
	/// The component that owns a connection and raises its events (the error and log events
	/// here; DataRelay adds the data events).
	/// </summary>
	internal abstract class ConnectionSettings
	{
		/// <summary>
		/// The component's current connection.
		/// </summary>
		internal TransportConnection bav;

		/// <summary>
		/// Whether the component raises events at all.
		/// </summary>
		internal bool bao = true;

		/// <summary>
		/// Set while raising events is suppressed.
		/// </summary>
		internal bool ban;

		public abstract bool HasErrorHandler();

		public abstract void OnError(MailBee.ErrorEventArgs e);

		public abstract bool HasLogHandler();

		public abstract void OnLogNewEntry(MailBee.LogNewEntryEventArgs e);
	}
}
