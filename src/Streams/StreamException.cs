using System;

namespace Streams
{
	/// <summary>
	/// A read or write of a little-endian stream failed, or the stream ended too soon.
	/// </summary>
	internal class StreamException : Exception
	{
		public StreamException(string message) : base(message)
		{
		}

		public StreamException(Exception inner) : base(inner.Message, inner)
		{
		}
	}
}
