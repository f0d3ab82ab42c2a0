using System;
using System.Collections.Generic;
using System.IO;
using MailBee.Outlook;

namespace App.Text
{
	/// <summary>
	/// An open PST file ([MS-PST]): the header, the node and block B-trees, and the blocks they
	/// lead to. GetVersion gives 14 for the ANSI format (wVer 14 and 15), else the header's wVer
	/// (23 for Unicode). The caller owns the stream and closes it.
	/// </summary>
	internal class PstFile
	{
		// The property sets a named property is looked up in, by the index ResolvePropertyId takes.
		private static readonly Guid[] PropertySets =
		{
			new Guid("00020329-0000-0000-c000-000000000046"), // PS_PUBLIC_STRINGS
			new Guid("00062008-0000-0000-c000-000000000046"), // PSETID_Common
			new Guid("00062004-0000-0000-c000-000000000046"), // PSETID_Address
		};

		private Stream file;
		private int version;
		private long nodeRoot;
		private long blockRoot;
		private PstObject nameMap;

		/// <summary>
		/// 0 none, 1 the byte permutation of [MS-PST] 5.1 over external blocks.
		/// </summary>
		internal int CryptMethod;

		public PstFile(Stream file)
		{
			this.file = file;
			byte[] header = this.Read(0, 514);
			if (header[0] != 0x21 || header[1] != 0x42 || header[2] != 0x44 || header[3] != 0x4E)
			{
				throw new MailBeePstParsingException(MailBee.Resources.Instance.ErrorDesc_OutlookPstNotPstFile, 1210);
			}
			this.version = (int) PstObject.ReadUInt(header, 10, 12);
			if (this.version < 23)
			{
				this.version = 14;
				this.nodeRoot = PstObject.ReadUInt(header, 188, 192);
				this.blockRoot = PstObject.ReadUInt(header, 196, 200);
				this.CryptMethod = header[461];
			}
			else
			{
				this.nodeRoot = PstObject.ReadUInt(header, 224, 232);
				this.blockRoot = PstObject.ReadUInt(header, 240, 248);
				this.CryptMethod = header[513];
			}
		}

		public int GetVersion()
		{
			return this.version;
		}

		/// <summary>
		/// The node B-tree entry of a node id, or null if the file has no such node.
		/// </summary>
		public ParentNode FindNode(long nid)
		{
			byte[] entry = this.FindEntry(this.nodeRoot, nid & 0xFFFFFFFFL, 0xFFFFFFFFL);
			if (entry == null)
			{
				return null;
			}
			int width = this.version == 14 ? 4 : 8;
			return new ParentNode(PstObject.ReadUInt(entry, width, 2 * width), PstObject.ReadUInt(entry, 2 * width, 3 * width));
		}

		/// <summary>
		/// The block B-tree entry of a block id, or null. The id's lowest bit is ignored.
		/// </summary>
		public OffsetRecord FindBlock(long bid)
		{
			byte[] entry = this.FindEntry(this.blockRoot, bid & ~1L, ~1L);
			return entry == null ? null : new OffsetRecord(entry, this.version);
		}

		/// <summary>
		/// The data of one node or sub-node block tree, read as a stream.
		/// </summary>
		public PstStream OpenStream(long bid)
		{
			return new PstStream(this, bid);
		}

		/// <summary>
		/// The logical size of a block tree: the total an XBLOCK or XXBLOCK gives, else the
		/// block's size.
		/// </summary>
		public int GetStreamLength(long bid)
		{
			byte[] block = this.ReadBlock(bid);
			if ((bid & 2) != 0 && block[0] == 1)
			{
				return (int) PstObject.ReadUInt(block, 4, 8);
			}
			return block.Length;
		}

		/// <summary>
		/// The sub-nodes below a SLBLOCK or SIBLOCK, keyed by their node id. Empty for block id 0.
		/// </summary>
		public AttachmentDictionary LoadDescriptors(long bid)
		{
			AttachmentDictionary descriptors = new AttachmentDictionary();
			if (bid == 0)
			{
				return descriptors;
			}
			byte[] block = this.ReadBlock(bid);
			int width = this.version == 14 ? 4 : 8;
			int count = (int) PstObject.ReadUInt(block, 2, 4);
			int size = (block[1] == 0 ? 3 : 2) * width;
			for (int i = 0, offset = width == 4 ? 4 : 8; i < count; i++, offset += size)
			{
				if (block[1] == 0)
				{
					AttachmentDescriptor descriptor = new AttachmentDescriptor(block, offset, this);
					descriptors[descriptor.Signature] = descriptor;
				}
				else
				{
					descriptors.MergeFrom(this.LoadDescriptors(PstObject.ReadUInt(block, offset + width, offset + size)));
				}
			}
			return descriptors;
		}

		/// <summary>
		/// Maps a named property, given by its long id and the index of its property set (2 is
		/// PSETID_Address), to the property id it has in this file through the Name-to-ID map (node
		/// 0x61). Returns -1 if the file does not use it.
		/// </summary>
		public int ResolvePropertyId(int lid, int propSetIndex)
		{
			if (this.nameMap == null)
			{
				this.nameMap = new PstObject(this, this.FindNode(0x61));
			}
			byte[] guids = this.nameMap.GetBinaryValue(2) ?? new byte[0];
			byte[] entries = this.nameMap.GetBinaryValue(3) ?? new byte[0];
			for (int i = 0; i + 8 <= entries.Length; i += 8)
			{
				int key = (int) PstObject.ReadUInt(entries, i + 4, i + 6);
				if ((key & 1) != 0 || PstObject.ReadUInt(entries, i, i + 4) != (uint) lid)
				{
					continue;
				}
				// The set is 2 for PS_PUBLIC_STRINGS, 3 and above for an entry of the GUID stream.
				int set = key >> 1;
				Guid guid = Guid.Empty;
				if (set == 2)
				{
					guid = PropertySets[0];
				}
				else if (set >= 3 && (set - 2) * 16 <= guids.Length)
				{
					byte[] value = new byte[16];
					Buffer.BlockCopy(guids, (set - 3) * 16, value, 0, 16);
					guid = new Guid(value);
				}
				if (guid == PropertySets[propSetIndex])
				{
					return 0x8000 + (int) PstObject.ReadUInt(entries, i + 6, i + 8);
				}
			}
			return -1;
		}

		/// <summary>
		/// Adds the blocks of a block tree to the list, in order: the children of an XBLOCK or
		/// XXBLOCK, or the block itself, decrypted.
		/// </summary>
		internal List<byte[]> ReadBlocks(long bid, List<byte[]> blocks)
		{
			byte[] block = this.ReadBlock(bid);
			if ((bid & 2) != 0 && block[0] == 1)
			{
				int width = this.version == 14 ? 4 : 8;
				int count = (int) PstObject.ReadUInt(block, 2, 4);
				for (int i = 0; i < count; i++)
				{
					this.ReadBlocks(PstObject.ReadUInt(block, 8 + i * width, 8 + (i + 1) * width), blocks);
				}
			}
			else
			{
				if ((bid & 2) == 0 && this.CryptMethod == 1)
				{
					PstObject.Decrypt(block);
				}
				blocks.Add(block);
			}
			return blocks;
		}

		private byte[] ReadBlock(long bid)
		{
			OffsetRecord record = this.FindBlock(bid);
			if (record == null)
			{
				throw new MailBeePstParsingException(string.Format(MailBee.Resources.Instance.ErrorDesc_OutlookPstBlockNotFound0, bid), 1210);
			}
			return this.Read(record.FileOffset, record.Size);
		}

		/// <summary>
		/// Walks a B-tree from the page at the given offset: in an index page the last entry whose
		/// key is not above the key leads down, in a leaf the entry with the key is returned.
		/// </summary>
		private byte[] FindEntry(long page, long key, long mask)
		{
			int width = this.version == 14 ? 4 : 8;
			byte[] data = this.Read(page, 512);
			int meta = width == 4 ? 496 : 488;
			int count = data[meta], size = data[meta + 2], level = data[meta + 3];
			for (int i = count - 1; i >= 0; i--)
			{
				long entryKey = PstObject.ReadUInt(data, i * size, i * size + width) & mask;
				if (level > 0 && entryKey <= key)
				{
					return this.FindEntry(PstObject.ReadUInt(data, i * size + 2 * width, i * size + 3 * width), key, mask);
				}
				if (level == 0 && entryKey == key)
				{
					byte[] entry = new byte[size];
					Buffer.BlockCopy(data, i * size, entry, 0, size);
					return entry;
				}
			}
			return null;
		}

		private byte[] Read(long position, int count)
		{
			byte[] buffer = new byte[count];
			this.file.Position = position;
			this.file.ReadExactly(buffer, 0, count);
			return buffer;
		}
	}

	/// <summary>
	/// One entry of the node B-tree: the block ids of a node's data and of its sub-nodes.
	/// </summary>
	internal class ParentNode
	{
		internal long DataBid;
		internal long SubBid;

		internal ParentNode(long dataBid, long subBid)
		{
			this.DataBid = dataBid;
			this.SubBid = subBid;
		}
	}
}
