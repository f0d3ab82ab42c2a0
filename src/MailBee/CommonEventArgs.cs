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

	// The connection steps before Connected; no component raises them yet.
	public class HostResolvedEventArgs : EventArgs
	{
	}

	public class SocketCreatingEventArgs : EventArgs
	{
	}

	public class SocketConnectedEventArgs : EventArgs
	{
	}
}
