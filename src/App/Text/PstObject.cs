using System;
using System.Collections.Generic;
using System.Text;
using App.Mail;
using MailBee.Outlook;
using Properties;

namespace App.Text
{
	/// <summary>
	/// An item of a PST file: its property context, its sub-nodes and the node it was loaded from
	/// (null for an attachment or an embedded message).
	/// </summary>
	internal class PstObject
	{
		// NDB_CRYPT_PERMUTE ([MS-PST] 5.1): the table that turns a stored byte back into its value.
		private static readonly byte[] Decoding =
		{
			0x47, 0xf1, 0xb4, 0xe6, 0x0b, 0x6a, 0x72, 0x48, 0x85, 0x4e, 0x9e, 0xeb, 0xe2, 0xf8, 0x94, 0x53,
			0xe0, 0xbb, 0xa0, 0x02, 0xe8, 0x5a, 0x09, 0xab, 0xdb, 0xe3, 0xba, 0xc6, 0x7c, 0xc3, 0x10, 0xdd,
			0x39, 0x05, 0x96, 0x30, 0xf5, 0x37, 0x60, 0x82, 0x8c, 0xc9, 0x13, 0x4a, 0x6b, 0x1d, 0xf3, 0xfb,
			0x8f, 0x26, 0x97, 0xca, 0x91, 0x17, 0x01, 0xc4, 0x32, 0x2d, 0x6e, 0x31, 0x95, 0xff, 0xd9, 0x23,
			0xd1, 0x00, 0x5e, 0x79, 0xdc, 0x44, 0x3b, 0x1a, 0x28, 0xc5, 0x61, 0x57, 0x20, 0x90, 0x3d, 0x83,
			0xb9, 0x43, 0xbe, 0x67, 0xd2, 0x46, 0x42, 0x76, 0xc0, 0x6d, 0x5b, 0x7e, 0xb2, 0x0f, 0x16, 0x29,
			0x3c, 0xa9, 0x03, 0x54, 0x0d, 0xda, 0x5d, 0xdf, 0xf6, 0xb7, 0xc7, 0x62, 0xcd, 0x8d, 0x06, 0xd3,
			0x69, 0x5c, 0x86, 0xd6, 0x14, 0xf7, 0xa5, 0x66, 0x75, 0xac, 0xb1, 0xe9, 0x45, 0x21, 0x70, 0x0c,
			0x87, 0x9f, 0x74, 0xa4, 0x22, 0x4c, 0x6f, 0xbf, 0x1f, 0x56, 0xaa, 0x2e, 0xb3, 0x78, 0x33, 0x50,
			0xb0, 0xa3, 0x92, 0xbc, 0xcf, 0x19, 0x1c, 0xa7, 0x63, 0xcb, 0x1e, 0x4d, 0x3e, 0x4b, 0x1b, 0x9b,
			0x4f, 0xe7, 0xf0, 0xee, 0xad, 0x3a, 0xb5, 0x59, 0x04, 0xea, 0x40, 0x55, 0x25, 0x51, 0xe5, 0x7a,
			0x89, 0x38, 0x68, 0x52, 0x7b, 0xfc, 0x27, 0xae, 0xd7, 0xbd, 0xfa, 0x07, 0xf4, 0xcc, 0x8e, 0x5f,
			0xef, 0x35, 0x9c, 0x84, 0x2b, 0x15, 0xd5, 0x77, 0x34, 0x49, 0xb6, 0x12, 0x0a, 0x7f, 0x71, 0x88,
			0xfd, 0x9d, 0x18, 0x41, 0x7d, 0x93, 0xd8, 0x58, 0x2c, 0xce, 0xfe, 0x24, 0xaf, 0xde, 0xb8, 0x36,
			0xc8, 0xa1, 0x80, 0xa6, 0x99, 0x98, 0xa8, 0x2f, 0x0e, 0x81, 0x65, 0x73, 0xe4, 0xc2, 0xa2, 0x8a,
			0xd4, 0xe1, 0x11, 0xd0, 0x08, 0x8b, 0x2a, 0xf2, 0xed, 0x9a, 0x64, 0x3f, 0xc1, 0x6c, 0xf9, 0xec,
		};

		protected internal PstFile OwnerFile;
		protected internal ParentNode ParentItem;
		protected internal PropertyTable ItemLookup;
		protected internal AttachmentDictionary DescriptorTable;

		/// <summary>
		/// Loads the item of a node: the property context in its data and its sub-nodes.
		/// </summary>
		public PstObject(PstFile file, ParentNode node) : this(file, node, new PropertyTable(file.OpenStream(node.DataBid)), file.LoadDescriptors(node.SubBid))
		{
		}

		public PstObject(PstFile file, ParentNode node, PropertyTable table, AttachmentDictionary descriptors)
		{
			this.OwnerFile = file;
			this.ParentItem = node;
			this.ItemLookup = table;
			this.DescriptorTable = descriptors;
		}

		public virtual DateTime CreationTime()
		{
			return this.GetDateValue(0x3007);
		}

		/// <summary>
		/// A 1-, 2- or 4-byte value; 0 when the property is missing.
		/// </summary>
		public int GetIntValue(int propId)
		{
			PropertyItem item = this.ItemLookup.GetItem(propId);
			return item == null ? 0 : item.DescriptorRef;
		}

		/// <summary>
		/// A string property; an 8-bit one is decoded with the item's code page. Empty when missing.
		/// </summary>
		public string GetStringValue(int propId)
		{
			byte[] data = this.GetBinaryValue(propId);
			if (data == null)
			{
				return string.Empty;
			}
			int type = this.ItemLookup.GetItem(propId).PropertyType;
			int codepage = type == 0x1F ? 0 : this.GetIntValue(0x3FFD);
			return PropertyItem.ToText(data, type, codepage != 0 ? codepage : this.GetIntValue(0x3FDE));
		}

		/// <summary>
		/// A FILETIME property as UTC; DateTime.MinValue when missing.
		/// </summary>
		public DateTime GetDateValue(int propId)
		{
			byte[] data = this.GetBinaryValue(propId);
			if (data == null || data.Length < 8)
			{
				return DateTime.MinValue;
			}
			return DateTime.FromFileTimeUtc(ReadUInt(data, 0, 8));
		}

		/// <summary>
		/// The bytes of a property, from the heap or from the sub-node that holds them; null when
		/// missing.
		/// </summary>
		internal byte[] GetBinaryValue(int propId)
		{
			PropertyItem item = this.ItemLookup.GetItem(propId);
			if (item == null || !item.IsExternal)
			{
				return item == null ? null : item.Data;
			}
			AttachmentDescriptor descriptor = this.DescriptorTable[item.DescriptorRef];
			return descriptor == null ? null : descriptor.GetContent();
		}

		/// <summary>
		/// The little-endian value of data[start..end): the third argument is an end index.
		/// </summary>
		public static long ReadUInt(byte[] data, int start, int end)
		{
			long value = 0;
			for (int i = end - 1; i >= start; i--)
			{
				value = (value << 8) | data[i];
			}
			return value;
		}

		/// <summary>
		/// Decrypts permuted bytes in place and returns them.
		/// </summary>
		public static byte[] Decrypt(byte[] data)
		{
			for (int i = 0; i < data.Length; i++)
			{
				data[i] = Decoding[data[i]];
			}
			return data;
		}

		/// <summary>
		/// Writes the bytes in hex to the debug output.
		/// </summary>
		public static void DumpHex(byte[] data, bool pretty)
		{
			System.Diagnostics.Debug.WriteLine(BitConverter.ToString(data).Replace('-', pretty ? ' ' : '-'));
		}

		/// <summary>
		/// The item for its message class: a distribution list or a plain message.
		/// </summary>
		public static EmbeddedObject CreateObject(PstFile file, ParentNode node, PropertyTable table, AttachmentDictionary descriptors)
		{
			EmbeddedObject item = new EmbeddedObject(file, node, table, descriptors);
			if (item.GetStringValue(0x001A).StartsWith("IPM.DistList", StringComparison.OrdinalIgnoreCase))
			{
				return new NamedPropertyReader(file, node, table, descriptors);
			}
			return item;
		}

		/// <summary>
		/// Loads the item of a node id; null if the file has no such node.
		/// </summary>
		public static object LoadObject(PstFile file, long nid)
		{
			ParentNode node = file.FindNode(nid);
			if (node == null)
			{
				return null;
			}
			PstObject item = new PstObject(file, node);
			return CreateObject(file, node, item.ItemLookup, item.DescriptorTable);
		}
	}

	/// <summary>
	/// A message: one loaded from its node, or one embedded in an attachment.
	/// </summary>
	internal class EmbeddedObject : PstObject
	{
		public EmbeddedObject(PstFile file, ParentNode node) : base(file, node)
		{
		}

		public EmbeddedObject(PstFile file, ParentNode node, PropertyTable table, AttachmentDictionary descriptors) : base(file, node, table, descriptors)
		{
		}
	}

	/// <summary>
	/// A property context: the heap-on-node's BTH of 8-byte records (property id, type, value or
	/// HNID), read into items by property id.
	/// </summary>
	internal class PropertyTable : BTableNode
	{
		private Dictionary<int, PropertyItem> items = new Dictionary<int, PropertyItem>();

		public PropertyTable(PstStream stream) : base(stream, new AttachmentDictionary())
		{
			if (this.RowTypeCode != 0xBC)
			{
				throw new MailBeePstParsingException(MailBee.Resources.Instance.ErrorDesc_OutlookPstUnableToParseTableBadType, 1210);
			}
			DataSpan records = this.GetNode(this.DataOffset);
			int size = this.KeySize + this.DataSize;
			this.RecordCount = records.GetLength() / size;
			for (int i = 0; i < this.RecordCount; i++)
			{
				int id = (int) records.ReadAt(i * size, 2);
				int type = (int) records.ReadAt(i * size + 2, 2);
				int value = (int) records.ReadAt(i * size + 4, 4);
				byte[] data = null;
				bool external = false;
				switch (type)
				{
					case 0x1:
					case 0x2:
						value &= 0xFFFF;
						break;
					case 0xB:
						value &= 0xFF;
						break;
					case 0x3:
					case 0x4:
					case 0xA:
						break;
					default:
						DataSpan span = this.GetNode(value);
						external = span == null;
						if (span != null)
						{
							data = new byte[span.GetLength()];
							span.Reader.SetPosition(span.Start);
							span.Reader.ReadExact(data);
						}
						break;
				}
				this.items[id] = new PropertyItem(type, value, data, external);
			}
			this.ReleaseIndex();
		}

		/// <summary>
		/// The item of a property id, or null.
		/// </summary>
		public PropertyItem GetItem(int propId)
		{
			PropertyItem item;
			return this.items.TryGetValue(propId, out item) ? item : null;
		}
	}

	/// <summary>
	/// One property value: its type, the value itself (or the HNID or sub-node id that holds it),
	/// and its bytes when they are in the heap.
	/// </summary>
	internal class PropertyItem
	{
		internal int PropertyType;
		internal int DescriptorRef;
		internal byte[] Data;
		internal bool IsExternal;

		static PropertyItem()
		{
			Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
		}

		internal PropertyItem(int type, int reference, byte[] data, bool external)
		{
			this.PropertyType = type;
			this.DescriptorRef = reference;
			this.Data = data;
			this.IsExternal = external;
		}

		/// <summary>
		/// Whether Data is already plain: heap bytes were decrypted with their block.
		/// </summary>
		internal bool IsRawData()
		{
			return !this.IsExternal;
		}

		/// <summary>
		/// UTF-16LE for type 0x1F, else the code page (1252 when 0), without trailing NULs.
		/// </summary>
		internal static string ToText(byte[] data, int type, int codepage)
		{
			Encoding encoding = type == 0x1F ? Encoding.Unicode : Encoding.GetEncoding(codepage != 0 ? codepage : 1252);
			return encoding.GetString(data).TrimEnd('\0');
		}
	}

	/// <summary>
	/// One row of a table context, by property tag.
	/// </summary>
	internal class PropertyRow : Dictionary<int, PropertyValue>
	{
		internal bool ContainsTag(int tag)
		{
			return this.ContainsKey(tag);
		}

		internal PropertyValue GetValue(int tag)
		{
			return this[tag];
		}
	}
}

namespace App.Mail
{
	using App.Text;

	/// <summary>
	/// A cell of a table-context row: Type is the type, Value the value or reference, GetText() the
	/// text.
	/// </summary>
	internal class PropertyValue : PropertyItem
	{
		internal PropertyValue(int type, int reference, byte[] data) : base(type, reference, data, false)
		{
		}

		internal int Type
		{
			get { return this.PropertyType; }
		}

		internal int Value
		{
			get { return this.DescriptorRef; }
		}

		internal string GetText()
		{
			return this.Data == null ? string.Empty : ToText(this.Data, this.PropertyType, 0);
		}
	}
}
