using System;
using System.Collections;
using System.Text;

namespace MailBee.ImapMail
{
	/// <summary>
	/// Message indexes returned by SEARCH or SORT, in the server's order.
	/// </summary>
	internal abstract class MessageIndexCollection : IEnumerable
	{
		private ArrayList indexes;

		protected MessageIndexCollection(int capacity)
		{
			indexes = new ArrayList(capacity);
		}

		public int Count
		{
			get { return indexes.Count; }
		}

		public long this[int index]
		{
			get { return (long)indexes[index]; }
		}

		/// <summary>
		/// Adds a number as the server sends it; throws when it is not a positive number.
		/// </summary>
		internal void AddIndex(string index)
		{
			long value = long.Parse(index, System.Globalization.NumberStyles.None);
			if (value < 1)
			{
				throw new FormatException();
			}
			indexes.Add(value);
		}

		public IEnumerator GetEnumerator()
		{
			return indexes.GetEnumerator();
		}

		/// <summary>
		/// The IMAP sequence set of the indexes, with runs joined (1:3,7); empty when there is none.
		/// </summary>
		public override string ToString()
		{
			long[] sorted = (long[])indexes.ToArray(typeof(long));
			Array.Sort(sorted);
			StringBuilder set = new StringBuilder();
			for (int i = 0; i < sorted.Length; i++)
			{
				int j = i;
				while (j + 1 < sorted.Length && sorted[j + 1] <= sorted[j] + 1)
				{
					j++;
				}
				set.Append(set.Length > 0 ? "," : "").Append(sorted[i]);
				if (sorted[j] != sorted[i])
				{
					set.Append(':').Append(sorted[j]);
				}
				i = j;
			}
			return set.ToString();
		}
	}

	internal class UidCollection : MessageIndexCollection
	{
		public UidCollection(int capacity) : base(capacity)
		{
		}
	}

	internal class MessageNumberCollection : MessageIndexCollection
	{
		public MessageNumberCollection(int capacity) : base(capacity)
		{
		}
	}
}
