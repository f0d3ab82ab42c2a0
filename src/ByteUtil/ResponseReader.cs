namespace ByteUtil
{
	/// <summary>
	/// The settings of the server a client connects to; each protocol gives its default port.
	/// </summary>
	internal abstract class ResponseReader
	{
		public abstract int GetDefaultPort();
	}
}
