using System;
using System.Collections;
using System.Text;
using System.Threading.Tasks;
using App.Imap;
using ByteUtil;
using MailBee;
using MailBee.Security;
using Scoring;

namespace Mail.Connection
{
	/// <summary>
	/// The session level of the IMAP client: connection and greeting, TLS, command tagging, sending and
	/// reading, login and logout. EnvelopeFetcher adds the IMAP commands on top.
	/// </summary>
	internal abstract class ImapClientBase : ClientContext
	{
		protected ImapKeywords keywords;
		protected CommandQueue commandQueue = new CommandQueue();
		protected object sessionOptions;
		protected ImapConnectionOptions options;
		protected Hashtable capabilities;
		protected AuthenticationMethods authenticationMethods;
		protected bool isLoggedIn;
		protected bool isTlsActive;
		protected Logger logger;
		protected ImapSession connection;
		private int additionalWaitTime;
		private TransportConnection transport;

		protected ImapClientBase(ConnectionOwner owner, ResponseContext parent, Logger log, int additionalWaitTime)
		{
			eventTarget = owner;
			logger = log;
			this.additionalWaitTime = additionalWaitTime;
			options = (ImapConnectionOptions)CreateConnectionOptions();
			ResetEventLists();
		}

		protected IImapEvents imapEvents
		{
			get { return eventTarget as IImapEvents; }
		}

		public ImapConnectionOptions GetOptions()
		{
			return options;
		}

		public bool IsLoggedIn()
		{
			return isLoggedIn;
		}

		public bool IsConnected()
		{
			return connection != null;
		}

		public ImapSession GetSession()
		{
			return connection;
		}

		public string GetServerName()
		{
			return options.GetHost();
		}

		public Encoding GetEncoding()
		{
			return Encoding.UTF8;
		}

		/// <summary>
		/// The capability of that name (case-insensitive) as the server wrote it, or null.
		/// </summary>
		public object GetCapability(string name)
		{
			return (capabilities == null) ? null : capabilities[name.ToUpperInvariant()];
		}

		public AuthenticationMethods GetAuthenticationMethods()
		{
			return authenticationMethods;
		}

		public Hashtable GetCapabilities()
		{
			return capabilities;
		}

		protected virtual void ResetEventLists()
		{
			commandQueue = new CommandQueue();
		}

		protected internal abstract AppendOptions CreateRequest(bool useBaseTagging);

		protected abstract IResponseHandler CreateSessionHandler();

		public abstract App.Mail.ServerSettings CreateConnectionOptions();

		protected abstract void ProcessGreeting();

		protected virtual void Reset()
		{
			capabilities = null;
			authenticationMethods = AuthenticationMethods.None;
			isLoggedIn = false;
			isTlsActive = false;
			connection = null;
			transport = null;
			ResetEventLists();
		}

		public abstract string GetObjectName();

		public abstract TopLevelProtocolType GetProtocolType();

		protected virtual void OnResponsesReceived()
		{
		}

		/// <summary>
		/// Tags a command: a continuation (DONE, the line end after a literal) goes out as it is, any
		/// other command gets the client's next tag.
		/// </summary>
		protected internal virtual string BuildTaggedCommand(string command, AppendOptions request)
		{
			FetchOptions options = (FetchOptions)request;
			if (options.IsContinuation)
			{
				return command + "\r\n";
			}
			options.UseBaseTagging = false;
			return BuildTaggedCommand(command, request);
		}

		internal void LogLine(string line, LogMessageType type)
		{
			if (logger != null)
			{
				logger.WriteLine(line.TrimEnd('\r', '\n'), null, type, this);
			}
		}

		/// <summary>
		/// Calls an event delegate.
		/// </summary>
		public void FireEvent(Delegate handler, object[] args)
		{
			handler.DynamicInvoke(args);
		}

		/// <summary>
		/// Logs a non-fatal error and tells the owner's error handlers; the caller goes on.
		/// </summary>
		public void HandleError(Exception error)
		{
			LogLine(error.Message, LogMessageType.Info);
			IDataSink sink = eventTarget as IDataSink;
			MailBeeException mailError = error as MailBeeException;
			if (sink != null && mailError != null && sink.HasErrorHandler() && !eventTarget.IsRaisingSuppressed())
			{
				sink.OnError(new MailBee.ErrorEventArgs(mailError, this));
			}
		}

		public Task ReportErrorAsync(Exception error)
		{
			HandleError(error);
			return Task.CompletedTask;
		}

		public void RaiseLoggedIn()
		{
			IConnectionEvents events = eventTarget as IConnectionEvents;
			if (events != null && eventTarget.IsEventsEnabled() && events.WantsLoggedIn() && !eventTarget.IsRaisingSuppressed())
			{
				events.OnLoggedIn(new LoggedInEventArgs(transport, this));
			}
		}

		public void EnsureLoggedIn()
		{
			if (!isLoggedIn)
			{
				throw new MailBeeInvalidStateException(601);
			}
		}

		/// <summary>
		/// Connects to the server of the options (host, port, SSL mode), reads the greeting and starts
		/// TLS as the options ask.
		/// </summary>
		public void Connect()
		{
			ConnectAsync(true).GetAwaiter().GetResult();
		}

		public Task ConnectAsync()
		{
			return ConnectAsync(false);
		}

		private async Task ConnectAsync(bool sync)
		{
			Reset();
			int port = options.GetPort();
			bool useSsl = options.GetSslMode() == SslStartupMode.OnConnect;
			ResolveTlsParams(options.GetHost(), ref port, options.GetSslMode(), ref useSsl);
			transport = new TransportConnection(GetProtocolType(), Global.DefaultTimeout + additionalWaitTime);
			transport.relay = eventTarget as DataRelay;
			transport.context = this;
			ProxyClientBase proxy = (options.Proxy == null) ? null : options.Proxy.CreateProxyClient();
			if (sync)
			{
				transport.Connect(options.GetHost(), port, proxy);
			}
			else
			{
				await transport.ConnectAsync(options.GetHost(), port, proxy);
			}
			if (eventTarget != null)
			{
				eventTarget.transport = transport;
			}
			ImapChannel channel = new ImapChannel(this, transport);
			connection = new ImapSession(channel, new ImapProtocol(this, channel, commandQueue, CreateSessionHandler()));
			if (useSsl)
			{
				await StartTlsStreamAsync(sync);
			}
			ImapProtocol protocol = connection.GetProtocol();
			protocol.ClearResponses();
			protocol.GetResponses().Add(await channel.ReadResponseAsync(sync) ?? throw new MailBeeAbortedByRemoteHostException(55, GetServerName()));
			IConnectionEvents events = eventTarget as IConnectionEvents;
			if (events != null && eventTarget.IsEventsEnabled() && events.WantsConnected() && !eventTarget.IsRaisingSuppressed())
			{
				events.OnConnected(new ConnectedEventArgs(transport, this));
			}
			if (sync)
			{
				ProcessGreeting();
				NegotiateStartTls();
			}
			else
			{
				await ProcessGreetingAsync();
				await NegotiateStartTlsAsync();
			}
		}

		protected abstract Task ProcessGreetingAsync();

		/// <summary>
		/// Port and SSL rules for implicit TLS; true when a rule applied.
		/// </summary>
		protected virtual bool ResolveTlsParams(string host, ref int port, SslStartupMode mode, ref bool useSsl)
		{
			return mode != SslStartupMode.Manual || port == 993;
		}

		/// <summary>
		/// Port rules for STARTTLS; true when they may switch it on.
		/// </summary>
		protected virtual bool ResolveTlsPort(string host, int port, SslStartupMode mode, ref bool useStartTls)
		{
			return mode == SslStartupMode.Manual;
		}

		public virtual void NegotiateStartTls()
		{
		}

		protected abstract Task NegotiateStartTlsAsync();

		/// <summary>
		/// Sends STARTTLS and starts TLS over the connection; the capabilities known before are dropped
		/// (RFC 3501 6.2.1).
		/// </summary>
		public virtual void StartTls(bool required)
		{
			SendRawCommand(keywords.StartTls(), new FetchOptions(true, true, false, null), true);
			StartTlsStreamAsync(true).GetAwaiter().GetResult();
			capabilities = null;
		}

		public virtual async Task StartTlsAsync(bool required)
		{
			await SendRawCommandAsync(keywords.StartTls(), new FetchOptions(true, true, false, null), true);
			await StartTlsStreamAsync(false);
			capabilities = null;
		}

		private async Task StartTlsStreamAsync(bool sync)
		{
			if (sync)
			{
				transport.StartTls(SecurityProtocol.Auto, options.GetCertificateValidation());
			}
			else
			{
				await transport.StartTlsAsync(SecurityProtocol.Auto, options.GetCertificateValidation());
			}
			isTlsActive = true;
			IConnectionEvents events = eventTarget as IConnectionEvents;
			if (events != null && eventTarget.IsEventsEnabled() && events.WantsTlsStarted() && !eventTarget.IsRaisingSuppressed())
			{
				events.OnTlsStarted(new TlsStartedEventArgs(transport, this));
			}
		}

		public abstract bool ExecuteCommand(string command, bool throwOnError);

		public abstract bool SendRawCommand(string command, bool throwOnError);

		public abstract Task<bool> ExecuteCommandAsync(string command, bool throwOnError);

		public abstract Task<bool> SendRawCommandAsync(string command, bool throwOnError);

		/// <summary>
		/// Sends a line as it is and reads until the command it belongs to has ended: the options' tag,
		/// the last command for a continuation, else the line's own tag.
		/// </summary>
		public bool ExecuteCommand(string line, AppendOptions request, bool throwOnError)
		{
			return RunAsync(line, request, throwOnError, true).GetAwaiter().GetResult();
		}

		public Task<bool> ExecuteCommandAsync(string line, AppendOptions request, bool throwOnError)
		{
			return RunAsync(line, request, throwOnError, false);
		}

		/// <summary>
		/// Tags a command, sends it and reads until it has ended or the server asks for its continuation.
		/// </summary>
		public bool SendRawCommand(string command, AppendOptions request, bool throwOnError)
		{
			return RunAsync(BuildTaggedCommand(command, request), request, throwOnError, true).GetAwaiter().GetResult();
		}

		public Task<bool> SendRawCommandAsync(string command, AppendOptions request, bool throwOnError)
		{
			return RunAsync(BuildTaggedCommand(command, request), request, throwOnError, false);
		}

		private async Task<bool> RunAsync(string line, AppendOptions request, bool throwOnError, bool sync)
		{
			FetchOptions options = (FetchOptions)request;
			string tag = options.Tag;
			if (tag == null)
			{
				tag = (options.IsContinuation && commandQueue.GetLastCommand() != null) ? commandQueue.GetLastCommand().Tag : line.Split(' ')[0];
			}
			ImapProtocol protocol = connection.GetProtocol();
			protocol.ClearResponses();
			commandQueue.Add(tag);
			ImapChannel channel = connection.GetChannel();
			if (sync)
			{
				channel.Send(line, request);
			}
			else
			{
				await channel.SendAsync(line, request);
			}
			channel.EndSend();
			await protocol.ReadAsync(sync);
			OnResponsesReceived();
			switch (commandQueue.GetLastCommand().GetResultCode())
			{
				case ResultCode.Ok:
				case ResultCode.Continuation:
					return true;
				case ResultCode.Bye:
					Reset();
					throw new MailBeeAbortedByRemoteHostException(55, GetServerName());
				default:
					if (throwOnError)
					{
						protocol.ThrowNegativeResponse();
					}
					return false;
			}
		}

		/// <summary>
		/// Logs in with the account and password of the options, by the first method that both they and
		/// the server allow: AUTHENTICATE PLAIN, AUTHENTICATE LOGIN, then LOGIN.
		/// </summary>
		public void Login()
		{
			LoginAsync(true).GetAwaiter().GetResult();
		}

		public Task LoginAsync()
		{
			return LoginAsync(false);
		}

		private async Task LoginAsync(bool sync)
		{
			string user = options.GetAccountName();
			string password = options.GetPassword();
			AuthenticationMethods allowed = authenticationMethods & options.GetAuthMethods();
			string[] lines;
			if ((allowed & AuthenticationMethods.SaslPlain) != 0)
			{
				lines = new string[] { "AUTHENTICATE PLAIN", Base64("\0" + user + "\0" + password) };
			}
			else if ((allowed & AuthenticationMethods.SaslLogin) != 0)
			{
				lines = new string[] { "AUTHENTICATE LOGIN", Base64(user), Base64(password) };
			}
			else if ((allowed & AuthenticationMethods.Regular) != 0)
			{
				lines = new string[] { "LOGIN " + Quote(user) + " " + Quote(password) };
			}
			else
			{
				throw new MailBeeLoginNoSupportedMethodsException(GetServerName());
			}
			LogLine(lines[0].StartsWith("LOGIN", StringComparison.Ordinal) ? "LOGIN " + Quote(user) + " ********" : lines[0], LogMessageType.Info);
			string line = BuildTaggedCommand(lines[0], new FetchOptions(true, true, false, null));
			// The lines sent carry the password, so only the masked line above goes to the log.
			Logger log = logger;
			logger = null;
			try
			{
				for (int i = 0; ; i++)
				{
					await RunAsync(line, new FetchOptions(true, true, i > 0, null), true, sync);
					if (commandQueue.GetLastCommand().GetResultCode() != ResultCode.Continuation)
					{
						break;
					}
					line = ((i + 1 < lines.Length) ? lines[i + 1] : "*") + "\r\n";
				}
			}
			finally
			{
				logger = log;
			}
			isLoggedIn = true;
			if (logger != null)
			{
				logger.WriteLine(string.Format(MailBee.Resources.Instance.Log_LoggedInAs0, user), null, LogMessageType.Info, this);
			}
			RaiseLoggedIn();
		}

		private static string Base64(string text)
		{
			return Convert.ToBase64String(Encoding.UTF8.GetBytes(text));
		}

		private static string Quote(string text)
		{
			return "\"" + text.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"";
		}

		/// <summary>
		/// Sends LOGOUT and closes the connection.
		/// </summary>
		public void Disconnect()
		{
			DisconnectAsync(true).GetAwaiter().GetResult();
		}

		public Task DisconnectAsync()
		{
			return DisconnectAsync(false);
		}

		private async Task DisconnectAsync(bool sync)
		{
			if (connection == null)
			{
				return;
			}
			bool normal = true;
			TransportConnection closed = transport;
			try
			{
				await RunAsync(BuildTaggedCommand("LOGOUT", new FetchOptions(true, true, false, null)), new FetchOptions(true, true, false, null), true, sync);
			}
			catch (MailBeeException)
			{
				normal = false;
			}
			closed.Close();
			Reset();
			IConnectionEvents events = eventTarget as IConnectionEvents;
			if (events != null && eventTarget.IsEventsEnabled() && events.WantsDisconnected() && !eventTarget.IsRaisingSuppressed())
			{
				events.OnDisconnected(new DisconnectedEventArgs(normal, closed, this));
			}
		}
	}
}
