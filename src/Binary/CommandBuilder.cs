using System;
using System.Text;
using MailBee.ImapMail;

namespace Binary
{
	/// <summary>
	/// Pieces of IMAP commands: folder names, flag lists and FETCH items.
	/// </summary>
	internal static class CommandBuilder
	{
		/// <summary>
		/// A folder name for use inside a quoted string: modified UTF-7 (RFC 3501 5.1.3) when asked,
		/// with backslash and double quote escaped; the quotes themselves are not added.
		/// </summary>
		public static string EncodeFolderName(string name, bool useUtf7)
		{
			StringBuilder text = new StringBuilder();
			for (int i = 0; i < name.Length; i++)
			{
				char c = name[i];
				if (!useUtf7 || (c >= 0x20 && c <= 0x7e))
				{
					if (c == '\\' || c == '"')
					{
						text.Append('\\');
					}
					text.Append(c);
					if (useUtf7 && c == '&')
					{
						text.Append('-');
					}
					continue;
				}
				int end = i;
				while (end < name.Length && (name[end] < 0x20 || name[end] > 0x7e))
				{
					end++;
				}
				string base64 = Convert.ToBase64String(Encoding.BigEndianUnicode.GetBytes(name.Substring(i, end - i)));
				text.Append('&').Append(base64.TrimEnd('=').Replace('/', ',')).Append('-');
				i = end - 1;
			}
			return text.ToString();
		}

		/// <summary>
		/// A folder name as the server sends it, decoded from modified UTF-7.
		/// </summary>
		public static string DecodeFolderName(string name)
		{
			if (name == null || name.IndexOf('&') < 0)
			{
				return name;
			}
			StringBuilder text = new StringBuilder();
			for (int i = 0; i < name.Length; i++)
			{
				int end = (name[i] == '&') ? name.IndexOf('-', i) : -1;
				if (end < 0)
				{
					text.Append(name[i]);
					continue;
				}
				if (end == i + 1)
				{
					text.Append('&');
				}
				else
				{
					string base64 = name.Substring(i + 1, end - i - 1).Replace(',', '/');
					base64 = base64.PadRight(base64.Length + (4 - base64.Length % 4) % 4, '=');
					text.Append(Encoding.BigEndianUnicode.GetString(Convert.FromBase64String(base64)));
				}
				i = end;
			}
			return text.ToString();
		}

		public static string FormatFlags(SystemMessageFlags flags)
		{
			return MessageFlagSet.Format(flags);
		}

		/// <summary>
		/// The FETCH items for the parts asked for, without the parentheses. The out values are the keys
		/// under which the server answers the header-field, header-field-not and preview items.
		/// </summary>
		public static string BuildFetchItems(EnvelopeParts parts, int previewLength, string[] headerFields, string[] headerFieldsNot, out string headersKey, out string headersNotKey, out string previewKey)
		{
			headersKey = null;
			headersNotKey = null;
			previewKey = null;
			StringBuilder items = new StringBuilder("UID");
			if ((parts & EnvelopeParts.Flags) != 0)
			{
				items.Append(" FLAGS");
			}
			if ((parts & EnvelopeParts.InternalDate) != 0)
			{
				items.Append(" INTERNALDATE");
			}
			if ((parts & EnvelopeParts.Rfc822Size) != 0)
			{
				items.Append(" RFC822.SIZE");
			}
			if ((parts & EnvelopeParts.Envelope) != 0)
			{
				items.Append(" ENVELOPE");
			}
			if (headerFields != null && headerFields.Length > 0)
			{
				headersKey = "BODY[HEADER.FIELDS (" + string.Join(" ", headerFields).ToUpperInvariant() + ")]";
				items.Append(" BODY.PEEK").Append(headersKey.Substring(4));
			}
			if (headerFieldsNot != null && headerFieldsNot.Length > 0)
			{
				headersNotKey = "BODY[HEADER.FIELDS.NOT (" + string.Join(" ", headerFieldsNot).ToUpperInvariant() + ")]";
				items.Append(" BODY.PEEK").Append(headersNotKey.Substring(4));
			}
			if ((parts & EnvelopeParts.MessagePreview) != 0)
			{
				previewKey = (previewLength > 0) ? "BODY[]<0>" : "BODY[]";
				items.Append(" BODY.PEEK[]").Append((previewLength > 0) ? "<0." + previewLength + ">" : "");
			}
			return items.ToString();
		}
	}

	/// <summary>
	/// Decodes the attribute list of a FETCH response into a table by upper-case name; FLAGS becomes
	/// a MessageFlagSet, the others stay as parsed.
	/// </summary>
	internal static class FetchAttributesDecoder
	{
		public static System.Collections.Hashtable Decode(System.Collections.ArrayList fetchData, Encoding encoding)
		{
			System.Collections.ArrayList list = (fetchData != null && fetchData.Count > 0) ? fetchData[0] as System.Collections.ArrayList : null;
			if (list == null || list.Count % 2 != 0)
			{
				return null;
			}
			System.Collections.Hashtable attributes = new System.Collections.Hashtable();
			for (int i = 0; i < list.Count; i += 2)
			{
				ByteUtil.ByteSegment key = list[i] as ByteUtil.ByteSegment;
				if (key == null)
				{
					return null;
				}
				string name = key.GetString(encoding).ToUpperInvariant();
				attributes[name] = (name == "FLAGS") ? MessageFlagSet.Parse(list[i + 1] as System.Collections.ArrayList, encoding) : list[i + 1];
			}
			return attributes;
		}
	}
}
