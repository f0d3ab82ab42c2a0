using System.Threading.Tasks;

namespace ByteUtil
{
	/// <summary>
	/// Hands each log line to the component's LogNewEntry event when it has a handler.
	/// </summary>
	internal class Logger
	{
		private IDataSink sink;

		public Logger(IDataSink sink)
		{
			this.sink = sink;
		}

		/// <summary>
		/// extra is not used; callers pass null.
		/// </summary>
		public void WriteLine(string text, object extra, MailBee.LogMessageType type, ResponseContext sender)
		{
			if (sink != null && sink.HasLogHandler())
			{
				sink.OnLogNewEntry(new MailBee.LogNewEntryEventArgs(text, type, sender));
			}
		}

		public Task WriteAsync(string text, object extra, MailBee.LogMessageType type, ResponseContext sender)
		{
			WriteLine(text, extra, type, sender);
			return Task.CompletedTask;
		}
	}
}
