/*
 * Copies chunks of connection traffic into payloads for four transfer events: DataSending,
 * DataSent, DataReceiving and DataReceived. Each Relay or Forward method checks the inherited
 * eventsEnabled and raisingSuppressed flags and the matching handler query. If all pass, it copies
 * the slice and hands it to the ClientContext in data_transfer_info. The async variants do the
 * same work synchronously, and the socket and stream getters pass straight through to the
 * transport.
 */
using System;
using System.IO;
using System.Net.Sockets;
using System.Threading.Tasks;
using ByteUtil;
using Scoring;

namespace Mail.Connection
{
	/// <summary>
	/// Relays byte chunks between two sides; a chunk goes on only while eventsEnabled is set,
	/// raisingSuppressed is clear and the owner has a handler for the event.
	/// </summary>
	internal abstract class DataRelay : ConnectionOwner, IRelayHandler, IDataSink
	{
		/// <summary>
		/// The gates below read these four handler queries, while the On* methods are never called
		/// from this class.
		/// </summary>
		public abstract bool HasDataSendingHandler();

		public abstract void OnDataSending(MailBee.DataTransferEventArgs dtea);

		public abstract bool HasDataReceivingHandler();

		public abstract void OnDataReceiving(MailBee.DataTransferEventArgs dtea);

		public abstract bool HasDataSentHandler();

		public abstract void OnDataSent(MailBee.DataTransferEventArgs dtea);

		public abstract bool HasDataReceivedHandler();

		public abstract void OnDataReceived(MailBee.DataTransferEventArgs dtea);

		/// <summary>
		/// Subclasses may override these getters to supply something other than the transport's
		/// object.
		/// </summary>
		public virtual Socket GetSocket()
		{
			return this.transport.GetSocket();
		}

		public virtual Stream GetStream()
		{
			return this.transport.GetStream();
		}

		public virtual int GetAvailableBytes()
		{
			return this.transport.GetAvailableBytes();
		}

		public virtual void RelayUpstream(byte[] buffer, int offset, int count, ResponseContext data_transfer_info)
		{
			// Relay checks for a DataSent handler, while ForwardUpstream checks for a DataSending one;
			// both need eventsEnabled set and raisingSuppressed clear, otherwise the chunk is dropped
			// silently.
			if (this.eventsEnabled && ((IRelayHandler)this).HasDataSentHandler() && !this.raisingSuppressed)
			{
				// The handler gets its own exact-size array, so later reuse of the caller's buffer
				// does not change it; with offset 4 and count 3 on a ten-byte buffer, the chunk
				// holds bytes 4, 5 and 6.
				byte[] chunk = new byte[count];
				// BlockCopy throws if offset or count is negative or the slice runs past the
				// buffer end; a count of 0 yields an empty chunk.
				Buffer.BlockCopy(buffer, offset, chunk, 0, count);
				((ClientContext)data_transfer_info).RaiseDataSent(chunk);
			}
		}

		public virtual void RelayDownstream(byte[] buffer, int offset, int count, ResponseContext data_transfer_info)
		{
			// The cast to ClientContext happens only after the gate passes, so another
			// ResponseContext type throws InvalidCastException only when an event would be raised.
			if (this.eventsEnabled && ((IRelayHandler)this).HasDataReceivedHandler() && !this.raisingSuppressed)
			{
				byte[] chunk = new byte[count];
				Buffer.BlockCopy(buffer, offset, chunk, 0, count);
				((ClientContext)data_transfer_info).RaiseDataReceived(chunk);
			}
		}

		public virtual Task RelayUpstreamAsync(byte[] buffer, int offset, int count, ResponseContext data_transfer_info)
		{
			if (this.eventsEnabled && ((IRelayHandler)this).HasDataSentHandler() && !this.raisingSuppressed)
			{
				byte[] chunk = new byte[count];
				Buffer.BlockCopy(buffer, offset, chunk, 0, count);
				((ClientContext)data_transfer_info).RaiseDataSent(chunk);
			}
			// Nothing is awaited here; the task is already complete with result 0.
			return Task.FromResult<int>(0);
		}

		public virtual Task RelayDownstreamAsync(byte[] buffer, int offset, int count, ResponseContext data_transfer_info)
		{
			if (this.eventsEnabled && ((IRelayHandler)this).HasDataReceivedHandler() && !this.raisingSuppressed)
			{
				byte[] chunk = new byte[count];
				Buffer.BlockCopy(buffer, offset, chunk, 0, count);
				((ClientContext)data_transfer_info).RaiseDataReceived(chunk);
			}
			return Task.FromResult<int>(0);
		}

		public void ForwardUpstream(byte[] buffer, int offset, int count, ResponseContext data_transfer_info)
		{
			// Same gate as RelayUpstream except the DataSending handler replaces the DataSent one, and the copy
			// goes to RaiseDataSending rather than RaiseDataSent.
			if (this.eventsEnabled && ((IRelayHandler)this).HasDataSendingHandler() && !this.raisingSuppressed)
			{
				byte[] chunk = new byte[count];
				Buffer.BlockCopy(buffer, offset, chunk, 0, count);
				((ClientContext)data_transfer_info).RaiseDataSending(chunk);
			}
		}

		public void ForwardDownstream(byte[] buffer, int offset, int count, ResponseContext data_transfer_info)
		{
			if (this.eventsEnabled && ((IRelayHandler)this).HasDataReceivingHandler() && !this.raisingSuppressed)
			{
				byte[] chunk = new byte[count];
				Buffer.BlockCopy(buffer, offset, chunk, 0, count);
				((ClientContext)data_transfer_info).RaiseDataReceiving(chunk);
			}
		}

		public Task ForwardUpstreamAsync(byte[] buffer, int offset, int count, ResponseContext data_transfer_info)
		{
			// The event is raised on the caller's thread before the completed task is returned.
			this.ForwardUpstream(buffer, offset, count, data_transfer_info);
			return Task.FromResult<int>(0);
		}

		public Task ForwardDownstreamAsync(byte[] buffer, int offset, int count, ResponseContext data_transfer_info)
		{
			this.ForwardDownstream(buffer, offset, count, data_transfer_info);
			return Task.FromResult<int>(0);
		}
	}
}
