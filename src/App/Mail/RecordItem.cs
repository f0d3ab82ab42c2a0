/*
 * Collects the named values of one mail item into title, alias, key, token, path, binary data and
 * size fields. A caller passes each name and value in turn to Apply, which maps known names onto
 * the setters. A counter shared by reference across those calls gives items of one data kind
 * distinct generated paths. A binary property table is scanned for an embedded-message flag, and
 * ToString shows the alias or, failing that, the title.
 */
using System;
using App.Strings;
using App.Text;
using Scoring;
using Streams;
namespace App.Mail
{
	internal class RecordItem : WrapperBase
	{
		protected internal string TitleValue;
		protected internal string AliasValue;
		protected internal string KeyValue;
		protected internal string TokenValue;
		protected internal string PathValue;
		protected internal byte[] DataValue;
		/// <summary>
		/// Has no setter; only ReadEmbeddedMessageFlag changes it, so it stays false unless a
		/// matching record is found.
		/// </summary>
		protected internal bool EmbeddedMessageFlag;
		public string GetToken()
		{
			return this.TokenValue;
		}
		public void SetToken(string value)
		{
			this.TokenValue = value;
		}
		public string GetTitle()
		{
			return this.TitleValue;
		}
		public void SetTitle(string value)
		{
			this.TitleValue = value;
		}
		public string GetAlias()
		{
			return this.AliasValue;
		}
		public void SetAlias(string value)
		{
			this.AliasValue = value;
		}
		public string GetKey()
		{
			return this.KeyValue;
		}
		public void SetKey(string value)
		{
			this.KeyValue = value;
		}
		public string GetPath()
		{
			return this.PathValue;
		}
		public void SetPath(string value)
		{
			this.PathValue = value;
		}
		public byte[] GetData()
		{
			return this.DataValue;
		}
		public void SetData(byte[] value)
		{
			this.DataValue = value;
		}
		public long GetSize()
		{
			return this.SizeValue;
		}
		public void SetSize(long value)
		{
			this.SizeValue = value;
		}
		public bool IsEmbeddedMessage()
		{
			return this.EmbeddedMessageFlag;
		}
		/// <summary>
		/// Null names or values are ignored. String values are normalized before they are stored,
		/// and binary values are cast to byte[]. The entry is used only to read the size, and
		/// counter only advances in the branch that generates a path.
		/// </summary>
		public void Apply(string name, object value, IStreamEntry entry, ref int counter)
		{
			if (name == null || value == null)
			{
				return;
			}
			name = string.Intern(name);
			// The hash narrows the candidates, and the string comparison in each case guards
			// against hash collisions.
			switch (StringHash.Compute(name))
			{
			case 299789532u:
				if (name == StringTable.ln())
				{
					this.ReadEmbeddedMessageFlag(value);
				}
				break;
			case 534276025u:
				if (name == StringTable.li())
				{
					// For this name the first value wins, whereas the other title name always
					// overwrites.
					if (this.GetTitle() != null)
					{
						return;
					}
					this.SetTitle(MsgText.Normalize((string)value));
				}
				break;
			case 1943621528u:
				if (name == StringTable.oI())
				{
					this.SetPath(MsgText.Normalize((string)value));
				}
				break;
			case 2370703267u:
				if (name == StringTable.mD())
				{
					this.SetSize(entry.GetSize());
					this.SetData((byte[])value);
					this.SetToken(StringTable.abU());
					// With counter at 3, the path is the table prefix, then "3", then the token,
					// and the caller's counter becomes 4.
					this.SetPath(string.Concat(StringTable.abu(), counter, this.GetToken()));
					counter++;
				}
				break;
			case 2799427192u:
				if (name == StringTable.abt())
				{
					this.SetKey(MsgText.Normalize((string)value));
				}
				break;
			case 4158414331u:
				if (name == StringTable.oC())
				{
					this.SetTitle(MsgText.Normalize((string)value));
				}
				break;
			case 4175191950u:
				if (name == StringTable.abj())
				{
					this.SetAlias(MsgText.Normalize((string)value));
				}
				break;
			case 4208747188u:
				if (name == StringTable.OZ())
				{
					this.SetSize(entry.GetSize());
					this.SetData((byte[])value);
				}
				break;
			case 4242302426u:
				if (name == StringTable.oB())
				{
					this.SetToken(MsgText.Normalize((string)value));
				}
				break;
			}
		}
		private void ReadEmbeddedMessageFlag(object content)
		{
			byte[] data = content as byte[];
			if (data == null)
			{
				return;
			}
			// The first 8 bytes are a header and the rest is split into 16-byte records. For
			// example, 40 bytes gives (40-8)/16 = 2 records, and a trailing partial record is
			// dropped. Arrays shorter than 24 bytes yield no records.
			int count = (data.Length - 8) / 16;
			byte[][] records = new byte[count][];
			for (int index = 0; index < count; index++)
			{
				records[index] = new byte[16];
				Buffer.BlockCopy(data, index * 16 + 8, records[index], 0, 16);
			}
			for (int index = 0; index < count; index++)
			{
				short type = BitConverter.ToInt16(records[index], 0);
				int id = BitConverter.ToInt16(records[index], 2);
				if (type == 3 && id == 14085)
				{
					int value = BitConverter.ToInt32(records[index], 8);
					// If several records match, the last one decides the flag.
					this.EmbeddedMessageFlag = value == Attachment.AttachEmbeddedMessage;
				}
			}
		}
		public override string ToString()
		{
			if (this.AliasValue != null)
			{
				return this.AliasValue;
			}
			return this.TitleValue;
		}
		/// <summary>
		/// -1 means no size has been set yet; only the two binary-data branches of Apply set it.
		/// </summary>
		protected internal long SizeValue = -1L;
	}
}
