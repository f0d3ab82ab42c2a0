using System;
using System.Collections;
using System.Text;

using Binary;

namespace MailBee.Mime
{
	/// <summary>
	/// One mailbox: a display name and an address (RFC 5322 section 3.4).
	/// </summary>
	internal class EmailAddress
	{
		private string displayName = string.Empty;
		private string email = string.Empty;
		private string charset;

		public string DisplayName
		{
			get { return displayName; }
		}

		public string Email
		{
			get { return email; }
		}

		/// <summary>
		/// The same text as ToString.
		/// </summary>
		public string AsString
		{
			get { return ToString(); }
		}

		/// <summary>
		/// The charset the display name was encoded in, or null if it was plain text.
		/// </summary>
		public string GetCharset()
		{
			return charset;
		}

		/// <summary>
		/// Parses one mailbox, such as "Name" &lt;a@b&gt;, a@b (Name) or a@b. The charset is kept
		/// for the display name when its text does not name one.
		/// </summary>
		public static EmailAddress Parse(string text, string charset)
		{
			EmailAddressCollection list = EmailAddressCollection.Parse(text, charset);
			if (list.Count > 0)
				return list[0];
			EmailAddress empty = new EmailAddress();
			empty.charset = charset;
			return empty;
		}

		/// <summary>
		/// The mailbox as "Name" &lt;a@b&gt;, or a@b without a display name.
		/// </summary>
		public override string ToString()
		{
			if (displayName.Length == 0)
				return email;
			string name = "\"" + displayName.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"";
			return email.Length == 0 ? name : name + " <" + email + ">";
		}

		/// <summary>
		/// Builds a mailbox from one item of an address list. Comments are dropped, or give the
		/// display name when there is no other (the old "a@b (Name)" form).
		/// </summary>
		internal static EmailAddress ParseItem(string item, string charset)
		{
			StringBuilder phrase = new StringBuilder();
			StringBuilder comment = new StringBuilder();
			string angle = null;
			bool quoted = false;
			int depth = 0;
			for (int i = 0; i < item.Length; i++)
			{
				char ch = item[i];
				if (ch == '\\' && (quoted || depth > 0) && i + 1 < item.Length)
				{
					(depth > 0 ? comment : phrase).Append(item[++i]);
				}
				else if (quoted)
				{
					if (ch == '"')
						quoted = false;
					else
						phrase.Append(ch);
				}
				else if (depth > 0)
				{
					if (ch == ')')
						depth--;
					else if (ch == '(')
						depth++;
					if (depth > 0)
						comment.Append(ch);
				}
				else if (ch == '"')
					quoted = true;
				else if (ch == '(')
				{
					depth = 1;
					if (comment.Length > 0)
						comment.Append(' ');
				}
				else if (ch == '<' && angle == null)
				{
					int end = item.IndexOf('>', i);
					if (end < 0)
						end = item.Length;
					angle = item.Substring(i + 1, end - i - 1);
					i = end;
				}
				else
					phrase.Append(ch);
			}

			EmailAddress address = new EmailAddress();
			address.charset = charset;
			string name = phrase.ToString().Trim();
			if (angle != null)
				address.email = angle.Trim();
			else
			{
				address.email = name.Replace(" ", string.Empty);
				name = comment.ToString().Trim();
			}
			string decoded = HeaderDecoder.DecodeWords(name);
			if (decoded != name)
			{
				int start = name.IndexOf("=?", StringComparison.Ordinal) + 2;
				address.charset = name.Substring(start, name.IndexOf('?', start) - start);
			}
			address.displayName = decoded;
			return address;
		}
	}

	/// <summary>
	/// An address list (RFC 5322 section 3.4).
	/// </summary>
	internal class EmailAddressCollection : CollectionBase
	{
		private string charset;

		public EmailAddress this[int index]
		{
			get { return (EmailAddress)List[index]; }
		}

		public void Add(EmailAddress address)
		{
			List.Add(address);
		}

		/// <summary>
		/// The charset the list was given when it was parsed.
		/// </summary>
		public string GetCharset()
		{
			return charset;
		}

		/// <summary>
		/// Parses an address list. Commas inside quotes, comments and angle brackets do not
		/// split it, and a group ("team: a@b, c@d;") gives its members.
		/// </summary>
		public static EmailAddressCollection Parse(string text, string charset)
		{
			EmailAddressCollection list = new EmailAddressCollection();
			list.charset = charset;
			if (text == null)
				return list;

			int start = 0;
			bool quoted = false;
			bool inAngle = false;
			int depth = 0;
			for (int i = 0; i <= text.Length; i++)
			{
				char ch = i < text.Length ? text[i] : ',';
				if (ch == '\\' && (quoted || depth > 0))
					i++;
				else if (quoted)
					quoted = ch != '"';
				else if (depth > 0)
					depth += ch == '(' ? 1 : ch == ')' ? -1 : 0;
				else if (inAngle)
					inAngle = ch != '>';
				else if (ch == '"')
					quoted = true;
				else if (ch == '(')
					depth = 1;
				else if (ch == '<')
					inAngle = true;
				else if (ch == ':')
					start = i + 1;
				else if (ch == ',' || ch == ';')
				{
					if (text.Substring(start, Math.Min(i, text.Length) - start).Trim().Length > 0)
					{
						EmailAddress address = EmailAddress.ParseItem(text.Substring(start, Math.Min(i, text.Length) - start), charset);
						if (address.Email.Length > 0 || address.DisplayName.Length > 0)
							list.Add(address);
					}
					start = i + 1;
				}
			}
			return list;
		}

		/// <summary>
		/// The addresses joined with ", ", in the form that Parse(string, string) reads back.
		/// </summary>
		public override string ToString()
		{
			string[] items = new string[Count];
			for (int i = 0; i < Count; i++)
				items[i] = this[i].ToString();
			return string.Join(MailHelpers.GetAddressDelimiter(AddressDelimeterChar.Comma), items);
		}
	}
}
