using System;
using System.Collections;

namespace MailBee.Mime
{
	/// <summary>
	/// One header field: its name as written and its unfolded body.
	/// </summary>
	internal class Header
	{
		private string name;
		private string value;

		public Header(string name, string value)
		{
			this.name = name;
			this.value = value;
		}

		public string Name
		{
			get { return name; }
		}

		/// <summary>
		/// The field body with the line folding removed and encoded words left as they are.
		/// </summary>
		public string Value
		{
			get { return value; }
			set { this.value = value; }
		}
	}

	/// <summary>
	/// The header fields of a message or part, in order.
	/// </summary>
	internal class HeaderCollection : CollectionBase
	{
		public Header this[int index]
		{
			get { return (Header)List[index]; }
		}

		/// <summary>
		/// Appends the header.
		/// </summary>
		public void Add(Header header)
		{
			List.Add(header);
		}

		/// <summary>
		/// Inserts the header at the index.
		/// </summary>
		public void Insert(int index, Header header)
		{
			List.Insert(index, header);
		}

		/// <summary>
		/// Every header of that name (names compare without case, RFC 5322 section 1.2.2), or
		/// null if there is none.
		/// </summary>
		public HeaderCollection Items(string name)
		{
			HeaderCollection found = null;
			foreach (Header header in List)
			{
				if (string.Equals(header.Name, name, StringComparison.OrdinalIgnoreCase))
				{
					if (found == null)
						found = new HeaderCollection();
					found.Add(header);
				}
			}
			return found;
		}

		/// <summary>
		/// The value of the first header of that name, or null.
		/// </summary>
		public string GetValue(string name)
		{
			HeaderCollection found = Items(name);
			return found == null ? null : found[0].Value;
		}
	}
}
