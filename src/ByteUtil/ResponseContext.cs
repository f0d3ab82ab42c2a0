namespace ByteUtil
{
	/// <summary>
	/// The session of a component that a connection's data, a log line or an event belongs to;
	/// the event objects carry it.
	/// </summary>
	internal class ResponseContext
	{
	}
}
