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
		protected internal bool VerifiedFlag;
		public string GetToken()
		{
			return this.TokenValue;
		}
		public void SetToken(string i)
		{
			this.TokenValue = i;
		}
		public string GetTitle()
		{
			return this.TitleValue;
		}
		public void SetTitle(string i)
		{
			this.TitleValue = i;
		}
		public string GetAlias()
		{
			return this.AliasValue;
		}
		public void SetAlias(string i)
		{
			this.AliasValue = i;
		}
		public string GetKey()
		{
			return this.KeyValue;
		}
		public void SetKey(string i)
		{
			this.KeyValue = i;
		}
		public string GetPath()
		{
			return this.PathValue;
		}
		public void SetPath(string i)
		{
			this.PathValue = i;
		}
		public byte[] GetData()
		{
			return this.DataValue;
		}
		public void SetData(byte[] i)
		{
			this.DataValue = i;
		}
		public long GetSize()
		{
			return this.SizeValue;
		}
		public void SetSize(long i)
		{
			this.SizeValue = i;
		}
		public bool IsVerified()
		{
			return this.VerifiedFlag;
		}
		public void Apply(string i, object k, I j, ref int m)
		{
			if (i == null || k == null)
			{
				return;
			}
			// Interning the name makes repeated property names share one string instance.
			i = string.Intern(i);
			switch (g.A(i))
			{
			case 299789532u:
				if (i == StringTable.ln())
				{
					this.ReadVerifiedFlag(k);
				}
				break;
			case 534276025u:
				if (i == StringTable.li())
				{
					// A title already set by any property is kept and this property is ignored.
					// The other title property always overwrites it.
					if (this.GetTitle() != null)
					{
						return;
					}
					this.SetTitle(O.A((string)k));
				}
				break;
			case 1943621528u:
				if (i == StringTable.oI())
				{
					this.SetPath(O.A((string)k));
				}
				break;
			case 2370703267u:
				if (i == StringTable.mD())
				{
					this.SetSize((long)j.I());
					this.SetData((byte[])k);
					this.SetToken(StringTable.abU());
					// The path is built from the running counter and the token, and the counter
					// then goes up by one, so each part handled this way in a message gets a
					// distinct path.
					this.SetPath(string.Concat(StringTable.abu(), m, this.GetToken()));
					m++;
				}
				break;
			case 2799427192u:
				if (i == StringTable.abt())
				{
					this.SetKey(O.A((string)k));
				}
				break;
			case 4158414331u:
				if (i == StringTable.oC())
				{
					this.SetTitle(O.A((string)k));
				}
				break;
			case 4175191950u:
				if (i == StringTable.abj())
				{
					this.SetAlias(O.A((string)k));
				}
				break;
			case 4208747188u:
				if (i == StringTable.OZ())
				{
					this.SetSize((long)j.I());
					this.SetData((byte[])k);
				}
				break;
			case 4242302426u:
				if (i == StringTable.oB())
				{
					this.SetToken(O.A((string)k));
				}
				break;
			}
		}
		private void ReadVerifiedFlag(object k)
		{
			byte[] data = k as byte[];
			if (data == null)
			{
				return;
			}
			// The block is an 8-byte header followed by 16-byte records; any trailing bytes short
			// of a full record are ignored. For example, 42 bytes gives (42 - 8) / 16 = 2 records.
			// A block shorter than 8 bytes gives a count of zero or below.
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
				// Each record carries a 16-bit type at offset 0 and a 16-bit id at offset 2. Only
				// type 3 with id 14085 is read, taking a 32-bit value from offset 8. When several
				// records match, the last one decides the flag.
				if (type == 3 && id == 14085)
				{
					int value = BitConverter.ToInt32(records[index], 8);
					this.VerifiedFlag = value == 5;
				}
			}
		}
		public override string ToString()
		{
			// The alias takes precedence over the title, and the result is null when both are
			// unset.
			if (this.AliasValue != null)
			{
				return this.AliasValue;
			}
			return this.TitleValue;
		}
		/// <summary>
		/// A size of -1 means no size has been set yet.
		/// </summary>
		protected internal long SizeValue = -1L;
	}
}
