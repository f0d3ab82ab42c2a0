using System;
using System.Collections;
using System.Threading.Tasks;
using ByteUtil;
using App.Imap;
using MailBee;
using MailBee.ImapMail;

namespace Mail.Connection
{
	/// <summary>
	/// An open IMAP session: its channel and the responses of its last commands.
	/// </summary>
	internal class ImapSession
	{
		private ImapChannel channel;
		private ImapProtocol protocol;

		public ImapSession(ImapChannel channel, ImapProtocol protocol)
		{
			this.channel = channel;
			this.protocol = protocol;
		}

		public ImapChannel GetChannel()
		{
			return channel;
		}

		public ImapProtocol GetProtocol()
		{
			return protocol;
		}
	}

	/// <summary>
	/// The responses received for the last command or batch, in the order they came.
	/// </summary>
	internal class ResponseList : ArrayList
	{
		public object Get(int index)
		{
			return this[index];
		}
	}

	/// <summary>
	/// A tagged command that was sent, and how it ended.
	/// </summary>
	internal class ImapCommand
	{
		public string Tag;
		public bool IsDone;
		public FetchedItem Completion;
		private ResultCode resultCode;

		public ImapCommand(string tag)
		{
			Tag = tag;
		}

		public ResultCode GetResultCode()
		{
			return resultCode;
		}

		public void Finish(ResultCode code, FetchedItem completion)
		{
			resultCode = code;
			Completion = completion;
			IsDone = true;
		}
	}

	/// <summary>
	/// Tells the result of a command from the response that ends it.
	/// </summary>
	internal class ImapEventHandler
	{
		public ResultCode GetResultCode(FetchedItem item)
		{
			if (item.IsContinuation())
			{
				return ResultCode.Continuation;
			}
			switch (item.GetKeyword())
			{
				case "OK":
					return ResultCode.Ok;
				case "NO":
					return ResultCode.No;
				case "PREAUTH":
					return ResultCode.PreAuth;
				case "BYE":
					return ResultCode.Bye;
				default:
					return ResultCode.Bad;
			}
		}
	}

	/// <summary>
	/// The commands sent and not yet answered, and the last one sent.
	/// </summary>
	internal class CommandQueue
	{
		private ArrayList commands = new ArrayList();
		private ImapCommand last;
		private ImapEventHandler handler = new ImapEventHandler();

		public void SetHandler(ImapEventHandler handler)
		{
			this.handler = handler;
		}

		public ImapEventHandler GetHandler()
		{
			return handler;
		}

		public ImapCommand Add(string tag)
		{
			last = new ImapCommand(tag);
			commands.Add(last);
			return last;
		}

		public ImapCommand GetLastCommand()
		{
			return last;
		}

		public ImapCommand Find(string tag)
		{
			foreach (ImapCommand command in commands)
			{
				if (command.Tag == tag)
				{
					return command;
				}
			}
			return null;
		}

		public bool HasPending()
		{
			foreach (ImapCommand command in commands)
			{
				if (!command.IsDone)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Forgets the answered commands; the last one stays for its result.
		/// </summary>
		public void Purge()
		{
			for (int i = commands.Count - 1; i >= 0; i--)
			{
				if (((ImapCommand)commands[i]).IsDone)
				{
					commands.RemoveAt(i);
				}
			}
		}

		/// <summary>
		/// Ends every pending command with the given result (the server closed the connection).
		/// </summary>
		public void FinishAll(ResultCode code)
		{
			foreach (ImapCommand command in commands)
			{
				if (!command.IsDone)
				{
					command.Finish(code, null);
				}
			}
		}
	}

	/// <summary>
	/// Sends commands and gathers their responses until each has ended (tagged completion, or a
	/// continuation request for the last one).
	/// </summary>
	internal class ImapProtocol
	{
		private ImapClientBase client;
		private ImapChannel channel;
		private CommandQueue queue;
		private IResponseHandler handler;
		private ResponseList responses = new ResponseList();
		private ArrayList outgoing = new ArrayList();
		private ArrayList outgoingTags = new ArrayList();
		private bool expectResponse = true;

		public ImapProtocol(ImapClientBase client, ImapChannel channel, CommandQueue queue, IResponseHandler handler)
		{
			this.client = client;
			this.channel = channel;
			this.queue = queue;
			this.handler = handler;
		}

		public ResponseList GetResponses()
		{
			return responses;
		}

		public void ClearResponses()
		{
			responses.Clear();
		}

		/// <summary>
		/// Whether reading goes on until the commands sent have ended; off, only what the server has
		/// sent already is read (IDLE).
		/// </summary>
		public bool ExpectResponse
		{
			get { return expectResponse; }
			set { expectResponse = value; }
		}

		/// <summary>
		/// Queues a tagged line; it goes out with SendQueued. The tag is the options' one, or the
		/// line's first word.
		/// </summary>
		public void QueueCommand(string line, AppendOptions options, int unused)
		{
			outgoingTags.Add(((FetchOptions)options).Tag ?? line.Split(' ')[0]);
			outgoing.Add(line);
		}

		public void SendQueued(int unused)
		{
			SendQueuedAsync(true).GetAwaiter().GetResult();
		}

		public Task SendQueuedAsync()
		{
			return SendQueuedAsync(false);
		}

		/// <summary>
		/// Sends the queued lines, all at once when pipelining is on, and reads until every one has ended.
		/// </summary>
		private async Task SendQueuedAsync(bool sync)
		{
			string[] lines = (string[])outgoing.ToArray(typeof(string));
			string[] tags = (string[])outgoingTags.ToArray(typeof(string));
			outgoing.Clear();
			outgoingTags.Clear();
			bool pipelining = Global.Pipelining;
			for (int i = 0; i < lines.Length; i++)
			{
				queue.Add(tags[i]);
				await Send(lines[i], sync);
				if (!pipelining)
				{
					channel.EndSend();
					await ReadAsync(sync);
				}
			}
			if (pipelining)
			{
				channel.EndSend();
				await ReadAsync(sync);
			}
		}

		private Task Send(string line, bool sync)
		{
			FetchOptions options = new FetchOptions(false, true, false, null);
			if (sync)
			{
				channel.Send(line, options);
				return Task.CompletedTask;
			}
			return channel.SendAsync(line, options);
		}

		/// <summary>
		/// Reads responses until no sent command is pending; a closed connection ends them all as BYE.
		/// </summary>
		public async Task ReadAsync(bool sync)
		{
			while (queue.HasPending())
			{
				FetchedItem item = await channel.ReadResponseAsync(sync);
				if (item == null)
				{
					queue.FinishAll(ResultCode.Bye);
					break;
				}
				responses.Add(item);
				if (handler.IsCompletion(item))
				{
					ImapCommand command = item.IsContinuation() ? queue.GetLastCommand() : queue.Find(item.GetTag());
					if (command != null)
					{
						command.Finish(queue.GetHandler().GetResultCode(item), item);
					}
				}
			}
			queue.Purge();
		}

		/// <summary>
		/// Throws the exception for the NO or BAD that ended the last command.
		/// </summary>
		public void ThrowNegativeResponse()
		{
			FetchedItem completion = queue.GetLastCommand().Completion;
			throw new MailBeeImapNegativeResponseException(client.GetServerName(), (completion == null) ? null : completion.GetLine());
		}

		/// <summary>
		/// Starts taking in what the server sent unasked (during IDLE).
		/// </summary>
		public void StartUnsolicited()
		{
			ClearResponses();
		}

		public void StopExpectingResponse()
		{
			expectResponse = false;
		}

		/// <summary>
		/// Reads the response that has arrived.
		/// </summary>
		public void ReadResponse(int unused)
		{
			ReadResponseAsync(true).GetAwaiter().GetResult();
		}

		public Task ReadResponseAsync(int unused)
		{
			return ReadResponseAsync(false);
		}

		private async Task ReadResponseAsync(bool sync)
		{
			FetchedItem item = await channel.ReadResponseAsync(sync);
			if (item == null)
			{
				queue.FinishAll(ResultCode.Bye);
				throw new MailBeeAbortedByRemoteHostException(55, client.GetServerName());
			}
			responses.Add(item);
		}

		/// <summary>
		/// Reads the further responses whose lines are already in.
		/// </summary>
		public void ReadArrivedResponses(int unused)
		{
			while (channel.HasLine())
			{
				ReadResponse(0);
			}
		}

		public async Task ReadArrivedResponsesAsync(int unused)
		{
			while (channel.HasLine())
			{
				await ReadResponseAsync(0);
			}
		}

		public void StartExpectingResponse()
		{
			expectResponse = true;
		}
	}
}

namespace ByteUtil
{
	/// <summary>
	/// Decides which response ends a command.
	/// </summary>
	internal interface IResponseHandler
	{
		bool IsCompletion(FetchedItem item);
	}
}
