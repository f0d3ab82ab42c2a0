/*
 * Opens a table held in a PstStream and checks its layout. The constructor validates a four-byte
 * header, records the row type and table size, then reads the table's own header from node 32 and
 * logs the sizes it found. GetNode turns a node id into a DataSpan. That span is either a whole
 * sub-stream built from an attachment descriptor or a byte range inside one block of the main
 * stream, located through a per-block offset map. A DataSpan reads values relative to its own
 * start, and ReleaseIndex drops the attachment dictionary so later lookups use only the block map.
 */
using System;
using System.Text;
using MailBee.Outlook;
using App.Strings;

namespace App.Text
{
	internal class BTableNode
	{
		#region Declarations

		protected internal string RowTypeName;
		protected internal byte RowTypeCode;
		protected internal int TableSize;
		protected internal long[] BlockOffsets;
		protected internal int KeySize;
		protected internal int DataSize;
		protected internal int DataOffset;
		protected internal int RecordCount;
		protected internal int Reserved;

		private PstStream stream;
		/// <summary>
		/// Maps node ids to descriptors; GetNode consults it before the block map, and ReleaseIndex
		/// clears it.
		/// </summary>
		private AttachmentDictionary attachments;
		protected internal StringBuilder log = new StringBuilder();

		#endregion
		#region Constructors

		/// <summary>
		/// Order matters: attachments and BlockOffsets are set before GetNode(32) runs, because
		/// GetNode reads both.
		/// </summary>
		public BTableNode(PstStream stream, AttachmentDictionary attachments)
		{
			this.attachments = attachments;
			this.stream = stream;
			byte[] header = new byte[4];
			BlockOffsets = stream.GetBlockOffsets();
			stream.SetPosition(0);
			stream.ReadExact(header);
			// Byte 2 of the header must be 0xEC; otherwise the header is decrypted and dumped for
			// diagnostics before the exception is thrown.
			if (header[2] != 0xEC)
			{
				PstObject.Decrypt(header);
				PstObject.DumpHex(header, true);
				throw new MailBee.Outlook.MailBeePstParsingException(MailBee.Resources.Instance.ErrorDesc_OutlookPstUnableToParseTableBadType, 1210);
			}
			RowTypeCode = header[3];
			// Only row type codes 0x7C and 0xBC are accepted, each selecting a name from
			// StringTable; any other code is reported in hex in the exception message.
			switch (RowTypeCode)
			{
				case 0x7C:
					RowTypeName = StringTable.rx();
					break;
				case 0xBC:
					RowTypeName = StringTable.rY();
					break;
				default:
					throw new MailBee.Outlook.MailBeePstParsingException(
						string.Format(MailBee.Resources.Instance.ErrorDesc_OutlookPstUnableToParseTableBadType0, Convert.ToString(header[3], 16)),
						1210);
			}
			// The table size is the 4-byte value at stream offset 4.
			TableSize = (int) stream.ReadAt(4, 4);
			// Node 32 holds the table's own header. Its first byte must be 0xB5, followed by the
			// key size, data size, a reserved byte and a 4-byte data offset at position 4.
			DataSpan span = this.GetNode(32);
			span.Reader.SetPosition(span.Start);
			// Masking with 0xFF keeps the byte in the range 0 to 255 before it is compared with
			// 0xB5.
			int signature = span.Reader.ReadByte() & 0xFF;
			if (signature != 0xB5)
			{
				span.Reader.SetPosition(span.Start);
				signature = span.Reader.ReadByte() & 0xFF;
				span.Reader.SetPosition(span.Start);
				byte[] dump = new byte[1024];
				span.Reader.ReadExact(dump);
				PstObject.DumpHex(dump, true);
				throw new MailBee.Outlook.MailBeePstParsingException(
					string.Format(MailBee.Resources.Instance.ErrorDesc_OutlookPstUnableToParseTable0, signature), 1210);
			}
			else
			{
				KeySize = (span.Reader.ReadByte() & 0xFF);
				this.DataSize = (span.Reader.ReadByte() & 0xFF);
				this.Reserved = (span.Reader.ReadByte() & 0xFF);
				// DataOffset is read relative to the node's start through DataSpan.ReadAt, unlike
				// the header fields above, which were read sequentially from the reader.
				this.DataOffset = (int) span.ReadAt(4, 4);
				this.log.Append(string.Format(StringTable.ry(), 
					new object[] {RowTypeName, this.TableSize, Convert.ToString(this.TableSize, 16), this.KeySize, 
									 Convert.ToString(this.KeySize, 16), this.DataSize, 
									 Convert.ToString(this.DataSize, 16), this.DataOffset, Convert.ToString(this.DataOffset, 16)}));
			}
		}

		#endregion
		#region Properties

		public virtual int GetRecordCount()
		{
			return RecordCount;
		}

		#endregion
		#region Methods

		/// <summary>
		/// After this, GetNode no longer checks the attachment dictionary, so every id is resolved
		/// only through the block map.
		/// </summary>
		protected internal virtual void ReleaseIndex()
		{
			this.attachments = null;
		}

		/// <summary>
		/// Id 0 gives an empty span over the main stream. An id found in the attachment dictionary
		/// takes precedence and yields a span over a whole sub-stream, with I/O failures rethrown
		/// as parsing exceptions. Any other id must have its low 5 bits clear, or null is returned.
		/// </summary>
		protected internal virtual DataSpan GetNode(int id)
		{
			if (id == 0)
				return new DataSpan(0, 0, stream);
			int blockIndex, index, blockStart, position, count, end;
			if (this.attachments != null && this.attachments.ContainsKey(id))
			{
				AttachmentDescriptor descriptor = this.attachments[id];
				DataSpan span = null;
				try
				{
					PstStream subStream = new PstStream(stream.GetFile(), descriptor);
					span = new DataSpan(0, (int) subStream.Length, subStream);
				}
				catch (System.IO.IOException)
				{
					throw new MailBee.Outlook.MailBeePstParsingException(string.Format(MailBee.Resources.Instance.ErrorDesc_OutlookPstIOExceptionReadingSubNode0, id), 1210);
				}
				return span;
			}
			if ((id & 0x1F) != 0)
				return null;
			// The high 16 bits select the block: 0 is the block at stream offset 0, and n is the
			// block at BlockOffsets[n-1]. Bits 5 to 15 select the entry inside that block.
			blockIndex = global::Binary.ShiftExtensions.ShiftRight(id, 16);
			if (blockIndex > BlockOffsets.Length)
				return null;
			index = (id & 0xFFFF) >> 5;
			blockStart = 0;
			if (blockIndex > 0)
				blockStart = (int) (BlockOffsets[blockIndex -1]);
			// The block's first 2 bytes give its map offset relative to blockStart; the map starts
			// with a 2-byte count, followed by 2-byte entry offsets, and indexes up to count are
			// accepted.
			position = ((int) stream.ReadAt(blockStart, 2)) + (blockStart);
			count = (int) stream.ReadAt(position, 2);
			if (index >= count + 1)
				return null;
			// An entry's start is at position + 2 + 2*index, and its end is read from the next
			// slot. For id 32, the block is 0 and the index is 1, so start and end come from map
			// bytes 4 and 6, each plus blockStart.
			position += ((2 * (index)) + 2);
			int start = ((int) stream.ReadAt(position, 2)) + (blockStart);
			end = ((int) stream.ReadAt(position+2, 2)) + (blockStart);
			return new DataSpan(start, end, stream);
		}

		#endregion

		/// <summary>
		/// Start and End are absolute positions in Reader. GetLength is End minus Start, and ReadAt
		/// adds Start to the offset, so ReadAt(4, 4) on a span starting at 100 reads 4 bytes at
		/// 104.
		/// </summary>
		protected internal class DataSpan
		{
			internal int Start;
			internal int End;
			internal PstStream Reader;
			#region Properties
			internal virtual int GetLength()
			{
				return this.End - Start;
			}
			#endregion
			#region Constructors
			internal DataSpan(int start, int end, PstStream reader)
			{
				Start = start;
				this.End = end;
				this.Reader = reader;
			}
			#endregion
			#region Methods
			internal virtual long ReadAt(long offset, int size)
			{
				return Reader.ReadAt(Start + offset, size);
			}
			#endregion
		}
	}
}
