namespace ByteUtil
{
	/// <summary>
	/// How a line or a block of data goes out to the server; each protocol adds what it needs.
	/// </summary>
	internal class AppendOptions
	{
	}
}
