using ByteUtil;

namespace Scoring
{
	/// <summary>
	/// The component that owns a connection and raises its events (the error and log events
	/// here; DataRelay adds the data events).
	/// </summary>
	internal abstract class ConnectionOwner
	{
		/// <summary>
		/// The component's current connection.
		/// </summary>
		internal TransportConnection transport;

		/// <summary>
		/// Whether the component raises events at all.
		/// </summary>
		internal bool eventsEnabled = true;

		/// <summary>
		/// Set while raising events is suppressed.
		/// </summary>
		internal bool raisingSuppressed;

		public abstract bool HasErrorHandler();

		public abstract void OnError(MailBee.ErrorEventArgs e);

		public abstract bool HasLogHandler();

		public abstract void OnLogNewEntry(MailBee.LogNewEntryEventArgs e);

		/// <summary>
		/// Whether the owner raises events at all (eventsEnabled).
		/// </summary>
		public bool IsEventsEnabled()
		{
			return eventsEnabled;
		}

		/// <summary>
		/// Whether raising events is held back for now (raisingSuppressed).
		/// </summary>
		public bool IsRaisingSuppressed()
		{
			return raisingSuppressed;
		}
	}
}
