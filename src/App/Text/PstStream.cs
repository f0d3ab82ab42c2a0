using System;
using System.Collections.Generic;
using System.IO;

namespace App.Text
{
	/// <summary>
	/// The data of a node, a sub-node or a property value, read as one stream: the blocks of its
	/// block tree, decrypted and joined. GetBlockOffsets gives the end of each block within it.
	/// </summary>
	internal class PstStream : MemoryStream
	{
		private PstFile file;
		private long[] offsets;

		/// <summary>
		/// Bytes already in plain form, such as a property value read from a heap.
		/// </summary>
		public PstStream(PstFile file, byte[] data) : this(file, data, false)
		{
		}

		public PstStream(PstFile file, byte[] data, bool encrypted) : this(file, new List<byte[]> { encrypted ? PstObject.Decrypt((byte[]) data.Clone()) : data })
		{
		}

		public PstStream(PstFile file, AttachmentDescriptor descriptor) : this(file, descriptor.ContentOffset)
		{
		}

		internal PstStream(PstFile file, long bid) : this(file, file.ReadBlocks(bid, new List<byte[]>()))
		{
		}

		private PstStream(PstFile file, List<byte[]> blocks) : base(Join(blocks), false)
		{
			this.file = file;
			this.offsets = new long[blocks.Count];
			long end = 0;
			for (int i = 0; i < blocks.Count; i++)
			{
				end += blocks[i].Length;
				this.offsets[i] = end;
			}
		}

		private static byte[] Join(List<byte[]> blocks)
		{
			if (blocks.Count == 1)
			{
				return blocks[0];
			}
			MemoryStream joined = new MemoryStream();
			foreach (byte[] block in blocks)
			{
				joined.Write(block, 0, block.Length);
			}
			return joined.ToArray();
		}

		public long[] GetBlockOffsets()
		{
			return this.offsets;
		}

		/// <summary>
		/// Fills the buffer from the current position; past the end the rest stays zero.
		/// </summary>
		public void ReadExact(byte[] buffer)
		{
			this.ReadAtLeast(buffer, buffer.Length, false);
		}

		public void SetPosition(long position)
		{
			this.Position = position;
		}

		/// <summary>
		/// Reads a little-endian value of size bytes at the position.
		/// </summary>
		public long ReadAt(long position, int size)
		{
			byte[] buffer = new byte[size];
			this.SetPosition(position);
			this.ReadExact(buffer);
			return PstObject.ReadUInt(buffer, 0, size);
		}

		public PstFile GetFile()
		{
			return this.file;
		}
	}
}
