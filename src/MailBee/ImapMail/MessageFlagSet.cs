using System;
using System.Collections;
using System.Text;
using ByteUtil;

namespace MailBee.ImapMail
{
	/// <summary>
	/// The system flags of IMAP (RFC 3501 2.3.2).
	/// </summary>
	[Flags]
	public enum SystemMessageFlags
	{
		None = 0,
		Seen = 1,
		Answered = 2,
		Flagged = 4,
		Deleted = 8,
		Draft = 16,
		Recent = 32
	}

	/// <summary>
	/// The flags of a message or a folder: system flags, and keywords (any other flag).
	/// </summary>
	public class MessageFlagSet
	{
		private static readonly string[] SystemNames = { "\\Seen", "\\Answered", "\\Flagged", "\\Deleted", "\\Draft", "\\Recent" };

		private SystemMessageFlags systemFlags;
		private ArrayList keywords = new ArrayList();

		public SystemMessageFlags SystemFlags
		{
			get { return systemFlags; }
		}

		public string[] Keywords
		{
			get { return (string[])keywords.ToArray(typeof(string)); }
		}

		/// <summary>
		/// A flag list as the server sends it, e.g. (\Seen $Forwarded); null when it is not a list of
		/// atoms.
		/// </summary>
		internal static MessageFlagSet Parse(ArrayList list, Encoding encoding)
		{
			string[] names = ByteSegment.DecodeAll(list, encoding);
			if (names == null)
			{
				return null;
			}
			MessageFlagSet set = new MessageFlagSet();
			foreach (string name in names)
			{
				int i = Array.FindIndex(SystemNames, s => string.Equals(s, name, StringComparison.OrdinalIgnoreCase));
				if (i >= 0)
				{
					set.systemFlags |= (SystemMessageFlags)(1 << i);
				}
				else
				{
					set.keywords.Add(name);
				}
			}
			return set;
		}

		/// <summary>
		/// The IMAP form of system flags, e.g. \Seen \Deleted.
		/// </summary>
		internal static string Format(SystemMessageFlags flags)
		{
			StringBuilder text = new StringBuilder();
			for (int i = 0; i < SystemNames.Length; i++)
			{
				if (((int)flags & (1 << i)) != 0)
				{
					text.Append(text.Length > 0 ? " " : "").Append(SystemNames[i]);
				}
			}
			return text.ToString();
		}
	}
}
