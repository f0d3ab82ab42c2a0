using ByteUtil;

namespace App.Imap
{
	/// <summary>
	/// How an IMAP line goes out: who tags it, whether it continues a command already sent (so it
	/// gets no tag of its own), and for literal data, whether it is the first or last block.
	/// </summary>
	internal class FetchOptions : AppendOptions
	{
		/// <summary>
		/// The base's tag scheme tags the line, unless it continues a command.
		/// </summary>
		public bool UseBaseTagging;

		public bool WaitForResponse;

		/// <summary>
		/// The line continues the last command (DONE, literal data, the line end after a literal).
		/// </summary>
		public bool IsContinuation;

		/// <summary>
		/// The tag the line was sent with, or whose completion is awaited.
		/// </summary>
		public string Tag;

		public bool IsFirst;

		public bool IsLast;

		public FetchOptions(bool useBaseTagging, bool waitForResponse, bool isContinuation, string tag)
		{
			UseBaseTagging = useBaseTagging;
			WaitForResponse = waitForResponse;
			IsContinuation = isContinuation;
			Tag = tag;
		}

		public FetchOptions(bool useBaseTagging, bool waitForResponse, bool isContinuation, string tag, bool isFirst, bool isLast) : this(useBaseTagging, waitForResponse, isContinuation, tag)
		{
			IsFirst = isFirst;
			IsLast = isLast;
		}
	}
}
