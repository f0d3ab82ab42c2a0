using System;

namespace MailBee
{
	/// <summary>
	/// Base of the components' event objects; it keeps the session that raised the event.
	/// </summary>
	public class CommonEventArgs : EventArgs
	{
		private ByteUtil.ResponseContext m_objParent;

		internal CommonEventArgs(ByteUtil.ResponseContext objParent)
		{
			m_objParent = objParent;
		}
	}

	/// <summary>
	/// A chunk of data sent to or received from the server.
	/// </summary>
	public class DataTransferEventArgs : CommonEventArgs
	{
		private byte[] m_data;

		internal DataTransferEventArgs(byte[] data, ByteUtil.ResponseContext objParent)
			: base(objParent)
		{
			m_data = data;
		}

		public byte[] Data
		{
			get { return m_data; }
		}
	}

	/// <summary>
	/// An error that the component reports without throwing it.
	/// </summary>
	public class ErrorEventArgs : CommonEventArgs
	{
		private Exception m_reason;

		internal ErrorEventArgs(Exception reason, ByteUtil.ResponseContext objParent)
			: base(objParent)
		{
			m_reason = reason;
		}

		public Exception Reason
		{
			get { return m_reason; }
		}
	}

	/// <summary>
	/// A line written to the component's log.
	/// </summary>
	public class LogNewEntryEventArgs : CommonEventArgs
	{
		private string m_text;
		private LogMessageType m_type;

		internal LogNewEntryEventArgs(string text, LogMessageType type, ByteUtil.ResponseContext objParent)
			: base(objParent)
		{
			m_text = text;
			m_type = type;
		}

		public string MessageText
		{
			get { return m_text; }
		}

		public LogMessageType MessageType
		{
			get { return m_type; }
		}
	}

	/// <summary>
	/// The name of the host to connect to (the server's, or the proxy's) has resolved.
	/// </summary>
	public class HostResolvedEventArgs : CommonEventArgs
	{
		private string m_name;
		private System.Net.IPAddress[] m_addresses;

		internal HostResolvedEventArgs(string name, System.Net.IPAddress[] addresses, ByteUtil.ResponseContext objParent)
			: base(objParent)
		{
			m_name = name;
			m_addresses = addresses;
		}

		public string RemoteHostName
		{
			get { return m_name; }
		}

		public System.Net.IPAddress[] HostAddresses
		{
			get { return m_addresses; }
		}
	}

	/// <summary>
	/// The socket is about to be created to connect to RemoteEndPoint (the first address, when the
	/// name has several).
	/// </summary>
	public class SocketCreatingEventArgs : CommonEventArgs
	{
		private System.Net.IPEndPoint m_endPoint;

		internal SocketCreatingEventArgs(System.Net.IPEndPoint endPoint, ByteUtil.ResponseContext objParent)
			: base(objParent)
		{
			m_endPoint = endPoint;
		}

		public System.Net.IPEndPoint RemoteEndPoint
		{
			get { return m_endPoint; }
		}
	}

	/// <summary>
	/// The socket has connected to RemoteEndPoint.
	/// </summary>
	public class SocketConnectedEventArgs : SocketCreatingEventArgs
	{
		internal SocketConnectedEventArgs(System.Net.IPEndPoint endPoint, ByteUtil.ResponseContext objParent)
			: base(endPoint, objParent)
		{
		}
	}
}
