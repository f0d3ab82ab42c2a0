using System;
using System.Text;
using System.Threading.Tasks;
using Binary;
using ByteUtil;
using App.Imap;
using MailBee;

namespace Mail.Connection
{
	/// <summary>
	/// The byte level of an IMAP session: writes lines and literal data, reads responses with their
	/// literals, and hands each data chunk and each FETCH response to the handlers attached.
	/// </summary>
	internal class ImapChannel
	{
		private ImapClientBase client;
		private TransportConnection transport;
		private byte[] buffer;
		private int bufferStart;
		private int bufferEnd;
		private Task<int> pendingRead;
		private BufferHandler bufferHandler;
		private EnvelopeParsedHandler envelopeParsedHandler;
		private ChunkHandler chunkHandler;
		private int receiveBufferSize;

		public ImapChannel(ImapClientBase client, TransportConnection transport)
		{
			this.client = client;
			this.transport = transport;
			receiveBufferSize = Global.TcpBufSize;
			buffer = new byte[Global.TcpBufSize];
		}

		public BufferHandler GetBufferHandler() { return bufferHandler; }

		public void SetBufferHandler(BufferHandler handler) { bufferHandler = handler; }

		public EnvelopeParsedHandler GetEnvelopeParsedHandler() { return envelopeParsedHandler; }

		public void SetEnvelopeParsedHandler(EnvelopeParsedHandler handler) { envelopeParsedHandler = handler; }

		public ChunkHandler GetChunkHandler() { return chunkHandler; }

		public void SetChunkHandler(ChunkHandler handler) { chunkHandler = handler; }

		/// <summary>
		/// The receive buffer size that the envelope downloads record; reads take what the buffer
		/// has room for, and it grows by Global.TcpBufSize when full.
		/// </summary>
		public int ReceiveBufferSize
		{
			get { return receiveBufferSize; }
		}

		public void SetReceiveBufferSize(int size)
		{
			receiveBufferSize = size;
		}

		public void BeginSend()
		{
		}

		/// <summary>
		/// Ends a run of direct writes: pushes them out.
		/// </summary>
		public void EndSend()
		{
			transport.GetStream().Flush();
		}

		public void Send(string line, AppendOptions options)
		{
			SendAsync(line, options, true).GetAwaiter().GetResult();
		}

		public Task SendAsync(string line, AppendOptions options)
		{
			return SendAsync(line, options, false);
		}

		private Task SendAsync(string line, AppendOptions options, bool sync)
		{
			client.LogLine(line, LogMessageType.Send);
			byte[] data = client.GetEncoding().GetBytes(line);
			return WriteAsync(data, 0, data.Length, sync);
		}

		public void Send(byte[] data, int offset, int count, AppendOptions options)
		{
			SendAsync(data, offset, count, options, true).GetAwaiter().GetResult();
		}

		public Task SendAsync(byte[] data, int offset, int count, AppendOptions options)
		{
			return SendAsync(data, offset, count, options, false);
		}

		private Task SendAsync(byte[] data, int offset, int count, AppendOptions options, bool sync)
		{
			if (((FetchOptions)options).IsFirst)
			{
				client.LogLine("[literal data]", LogMessageType.Send);
			}
			return WriteAsync(data, offset, count, sync);
		}

		private Task WriteAsync(byte[] data, int offset, int count, bool sync)
		{
			byte[] block = new byte[count];
			Buffer.BlockCopy(data, offset, block, 0, count);
			if (sync)
			{
				transport.Send(block);
				return Task.CompletedTask;
			}
			return transport.SendAsync(block);
		}

		/// <summary>
		/// Waits up to the given time for data from the server; true when some is there to read.
		/// </summary>
		public bool WaitForData(int milliseconds)
		{
			if (bufferEnd > bufferStart)
			{
				return true;
			}
			StartRead();
			return pendingRead.Wait(milliseconds);
		}

		public async Task<bool> WaitForDataAsync(int milliseconds, bool unused)
		{
			if (bufferEnd > bufferStart)
			{
				return true;
			}
			StartRead();
			Task first = await Task.WhenAny(pendingRead, Task.Delay(milliseconds));
			return first == pendingRead;
		}

		/// <summary>
		/// Whether a whole response line is already in the buffer.
		/// </summary>
		public bool HasLine()
		{
			if (pendingRead != null && pendingRead.IsCompleted)
			{
				EndRead();
			}
			return Array.IndexOf(buffer, (byte)'\n', bufferStart, bufferEnd - bufferStart) >= 0;
		}

		/// <summary>
		/// Takes in the bytes of a wait that has finished; one still running is read later.
		/// </summary>
		public void CollectFinishedRead()
		{
			if (pendingRead != null && pendingRead.IsCompleted)
			{
				EndRead();
			}
		}

		private void StartRead()
		{
			if (pendingRead == null)
			{
				Compact(Global.TcpBufSize);
				pendingRead = transport.ReceiveAsync(buffer, bufferEnd);
			}
		}

		private int EndRead()
		{
			int count = pendingRead.GetAwaiter().GetResult();
			pendingRead = null;
			bufferEnd += Math.Max(count, 0);
			return count;
		}

		private void Compact(int free)
		{
			if (bufferStart > 0)
			{
				Buffer.BlockCopy(buffer, bufferStart, buffer, 0, bufferEnd - bufferStart);
				bufferEnd -= bufferStart;
				bufferStart = 0;
			}
			if (buffer.Length - bufferEnd < free)
			{
				Array.Resize(ref buffer, bufferEnd + free);
			}
		}

		/// <summary>
		/// Reads more bytes into the buffer; false when the server closed the connection.
		/// </summary>
		private async Task<bool> FillAsync(bool sync)
		{
			if (pendingRead == null)
			{
				Compact(Global.TcpBufSize);
				pendingRead = sync ? Task.FromResult(transport.Receive(buffer, bufferEnd)) : transport.ReceiveAsync(buffer, bufferEnd);
			}
			if (!sync)
			{
				await pendingRead;
			}
			return EndRead() > 0;
		}

		/// <summary>
		/// Reads one line; the bytes without its line break, or null when the connection closed.
		/// </summary>
		private async Task<byte[]> ReadLineAsync(bool sync)
		{
			int end;
			while ((end = Array.IndexOf(buffer, (byte)'\n', bufferStart, bufferEnd - bufferStart)) < 0)
			{
				if (!await FillAsync(sync))
				{
					return null;
				}
			}
			int length = end - bufferStart;
			if (length > 0 && buffer[end - 1] == '\r')
			{
				length--;
			}
			byte[] line = new byte[length];
			Buffer.BlockCopy(buffer, bufferStart, line, 0, length);
			bufferStart = end + 1;
			return line;
		}

		/// <summary>
		/// The size of the literal that ends a line ({n} or {n+}), or -1.
		/// </summary>
		private static int LiteralSize(ByteSegment line)
		{
			byte[] bytes = line.Bytes();
			int end = line.Start() + line.Count() - 1;
			if (end < 0 || bytes[end] != '}')
			{
				return -1;
			}
			int open = Array.LastIndexOf(bytes, (byte)'{', end);
			int size;
			if (open < line.Start() || !int.TryParse(Encoding.ASCII.GetString(bytes, open + 1, end - open - 1).TrimEnd('+'), out size))
			{
				return -1;
			}
			return size;
		}

		/// <summary>
		/// Reads one response with its literals; null when the connection closed. Literal data goes to
		/// the buffer handler chunk by chunk, and a whole FETCH response to the envelope handlers.
		/// </summary>
		public async Task<FetchedItem> ReadResponseAsync(bool sync)
		{
			byte[] first = await ReadLineAsync(sync);
			if (first == null)
			{
				return null;
			}
			ByteSegment raw = new ByteSegment(first);
			FetchedItem item = new FetchedItem(raw, client.GetEncoding());
			int size;
			while ((size = LiteralSize(raw)) >= 0)
			{
				raw.Append(new byte[] { 13, 10 }, 0, 2);
				int position = 0;
				while (position < size)
				{
					if (bufferEnd == bufferStart && !await FillAsync(sync))
					{
						return null;
					}
					int count = Math.Min(size - position, bufferEnd - bufferStart);
					if (bufferHandler != null)
					{
						bufferHandler(item, buffer, bufferStart, count, position, client);
					}
					raw.Append(buffer, bufferStart, count);
					bufferStart += count;
					position += count;
				}
				byte[] rest = await ReadLineAsync(sync);
				if (rest == null)
				{
					return null;
				}
				raw.Append(rest, 0, rest.Length);
			}
			item.Complete();
			client.LogLine(item.GetLine(), LogMessageType.Recv);
			if (item.GetKeyword() == "FETCH")
			{
				if (envelopeParsedHandler != null)
				{
					envelopeParsedHandler(item, client);
				}
				if (chunkHandler != null)
				{
					foreach (ChunkHandler handler in chunkHandler.GetInvocationList())
					{
						await handler(item, client);
					}
				}
			}
			return item;
		}
	}
}
