using System;
using System.Collections;
using System.Globalization;
using System.Text;
using Binary;
using ByteUtil;

namespace MailBee.ImapMail
{
	/// <summary>
	/// Attributes of a folder in a LIST, LSUB or XLIST response (RFC 3501 7.2.2, RFC 6154).
	/// </summary>
	[Flags]
	internal enum FolderFlags
	{
		None = 0,
		NoInferiors = 1,
		NoSelect = 2,
		Marked = 4,
		Unmarked = 8,
		Inbox = 16,
		HasChildren = 32,
		HasNoChildren = 64,
		Drafts = 128,
		Sent = 256,
		Trash = 512,
		Junk = 1024,
		All = 2048,
		Archive = 4096,
		Flagged = 8192
	}

	/// <summary>
	/// A folder of a LIST, LSUB or XLIST response.
	/// </summary>
	internal class Folder
	{
		private static readonly string[] FlagNames = { "\\NOINFERIORS", "\\NOSELECT", "\\MARKED", "\\UNMARKED", "\\INBOX", "\\HASCHILDREN", "\\HASNOCHILDREN", "\\DRAFTS", "\\SENT", "\\TRASH", "\\JUNK", "\\ALL", "\\ARCHIVE", "\\FLAGGED" };

		public FolderFlags Flags;

		public string Delimiter;

		private string rawName;

		/// <summary>
		/// The name as the server sends it (modified UTF-7).
		/// </summary>
		public string RawName
		{
			get { return rawName; }
		}

		/// <summary>
		/// The name decoded from modified UTF-7.
		/// </summary>
		public string Name
		{
			get { return CommandBuilder.DecodeFolderName(rawName); }
		}

		public void SetRawName(string name)
		{
			rawName = name;
		}

		/// <summary>
		/// Reads (attributes) delimiter name; the delimiter may be NIL. Null when the data is malformed.
		/// </summary>
		public static Folder Parse(ArrayList data, Encoding encoding)
		{
			if (data == null || data.Count < 3 || !(data[0] is ArrayList) || !(data[2] is ByteSegment))
			{
				return null;
			}
			string[] names = ByteSegment.DecodeAll((ArrayList)data[0], encoding);
			if (names == null)
			{
				return null;
			}
			Folder folder = new Folder();
			foreach (string name in names)
			{
				int i = Array.IndexOf(FlagNames, name.ToUpperInvariant());
				if (i >= 0)
				{
					folder.Flags |= (FolderFlags)(1 << i);
				}
			}
			folder.Delimiter = (data[1] == null) ? null : ((ByteSegment)data[1]).GetString(encoding);
			folder.rawName = ((ByteSegment)data[2]).GetString(encoding);
			return folder;
		}
	}

	internal class FolderCollection : CollectionBase
	{
		public Folder this[int index]
		{
			get { return (Folder)List[index]; }
		}

		public void AddInternal(Folder folder)
		{
			List.Add(folder);
		}

		/// <summary>
		/// The folder of the given (decoded) name, or null.
		/// </summary>
		public Folder Find(string name)
		{
			foreach (Folder folder in List)
			{
				if (folder.Name == name)
				{
					return folder;
				}
			}
			return null;
		}
	}

	/// <summary>
	/// The counters of a STATUS response.
	/// </summary>
	internal class FolderStatus
	{
		public string Name;
		public int MessageCount = -1;
		public int RecentCount = -1;
		public int UnseenCount = -1;
		public long UidNext = -1;
		public long UidValidity = -1;

		/// <summary>
		/// Reads name (MESSAGES n RECENT n UIDNEXT n UIDVALIDITY n UNSEEN n); null when malformed.
		/// </summary>
		public static FolderStatus Parse(ArrayList data, Encoding encoding)
		{
			try
			{
				FolderStatus status = new FolderStatus();
				status.Name = CommandBuilder.DecodeFolderName(((ByteSegment)data[0]).GetString(encoding));
				ArrayList items = (ArrayList)data[1];
				for (int i = 0; i + 1 < items.Count; i += 2)
				{
					long value = long.Parse(((ByteSegment)items[i + 1]).GetString(encoding));
					switch (((ByteSegment)items[i]).GetString(encoding).ToUpperInvariant())
					{
						case "MESSAGES": status.MessageCount = (int)value; break;
						case "RECENT": status.RecentCount = (int)value; break;
						case "UNSEEN": status.UnseenCount = (int)value; break;
						case "UIDNEXT": status.UidNext = value; break;
						case "UIDVALIDITY": status.UidValidity = value; break;
					}
				}
				return status;
			}
			catch (Exception)
			{
				return null;
			}
		}
	}

	/// <summary>
	/// A quota root's storage (KiB) and message usage and limits (RFC 2087); -1 where absent.
	/// </summary>
	internal class FolderQuota
	{
		public string QuotaName;
		public long StorageUsage;
		public long StorageLimit;
		public int MessageUsage;
		public int MessageLimit;

		public FolderQuota(string quotaName, long storageUsage, long storageLimit, int messageUsage, int messageLimit)
		{
			QuotaName = quotaName;
			StorageUsage = storageUsage;
			StorageLimit = storageLimit;
			MessageUsage = messageUsage;
			MessageLimit = messageLimit;
		}

		/// <summary>
		/// Whether a QUOTAROOT response (mailbox root...) names a root.
		/// </summary>
		public static bool HasQuotaRoot(ArrayList data)
		{
			return data != null && data.Count > 1;
		}

		public static string GetQuotaRootName(ArrayList data, Encoding encoding)
		{
			ByteSegment root = data[1] as ByteSegment;
			return (root == null) ? null : root.GetString(encoding);
		}

		/// <summary>
		/// Reads root (STORAGE used limit MESSAGE used limit); null when malformed.
		/// </summary>
		public static FolderQuota Parse(ArrayList data, Encoding encoding)
		{
			try
			{
				FolderQuota quota = new FolderQuota(((ByteSegment)data[0]).GetString(encoding), -1, -1, -1, -1);
				ArrayList items = (ArrayList)data[1];
				for (int i = 0; i + 2 < items.Count; i += 3)
				{
					long used = long.Parse(((ByteSegment)items[i + 1]).GetString(encoding));
					long limit = long.Parse(((ByteSegment)items[i + 2]).GetString(encoding));
					switch (((ByteSegment)items[i]).GetString(encoding).ToUpperInvariant())
					{
						case "STORAGE": quota.StorageUsage = used; quota.StorageLimit = limit; break;
						case "MESSAGE": quota.MessageUsage = (int)used; quota.MessageLimit = (int)limit; break;
					}
				}
				return quota;
			}
			catch (Exception)
			{
				return null;
			}
		}
	}

	/// <summary>
	/// One namespace of a NAMESPACE response: its prefix and hierarchy delimiter.
	/// </summary>
	internal class ImapNamespace
	{
		public string Prefix;
		public string Delimiter;
	}

	/// <summary>
	/// The personal, other users' and shared namespaces (RFC 2342).
	/// </summary>
	internal class ImapNamespaceCollectionSet
	{
		public ImapNamespace[] PersonalNamespaces;
		public ImapNamespace[] OtherUsersNamespaces;
		public ImapNamespace[] SharedNamespaces;

		/// <summary>
		/// Reads the three lists, each NIL or ((prefix delimiter)...); null when malformed.
		/// </summary>
		public static ImapNamespaceCollectionSet Parse(ArrayList data, Encoding encoding)
		{
			if (data == null || data.Count < 3)
			{
				return null;
			}
			try
			{
				ImapNamespaceCollectionSet set = new ImapNamespaceCollectionSet();
				set.PersonalNamespaces = ParseList((ArrayList)data[0], encoding);
				set.OtherUsersNamespaces = ParseList((ArrayList)data[1], encoding);
				set.SharedNamespaces = ParseList((ArrayList)data[2], encoding);
				return set;
			}
			catch (Exception)
			{
				return null;
			}
		}

		private static ImapNamespace[] ParseList(ArrayList list, Encoding encoding)
		{
			if (list == null)
			{
				return new ImapNamespace[0];
			}
			ImapNamespace[] result = new ImapNamespace[list.Count];
			for (int i = 0; i < list.Count; i++)
			{
				ArrayList item = (ArrayList)list[i];
				result[i] = new ImapNamespace();
				result[i].Prefix = CommandBuilder.DecodeFolderName(((ByteSegment)item[0]).GetString(encoding));
				result[i].Delimiter = (item[1] == null) ? null : ((ByteSegment)item[1]).GetString(encoding);
			}
			return result;
		}
	}

	/// <summary>
	/// The UIDPLUS data (RFC 4315) of an APPEND, COPY or MOVE.
	/// </summary>
	internal class UidPlusResult
	{
		public bool IsSupported;
		public string SrcUidString;
		public string DestUidString;
		public long DestUidValidity = -1;

		public void Set(bool supported)
		{
			IsSupported = supported;
		}

		public void Set(bool supported, string srcUids, string destUids, long uidValidity)
		{
			IsSupported = supported;
			SrcUidString = srcUids;
			DestUidString = destUids;
			DestUidValidity = uidValidity;
		}
	}

	internal static class ImapUtils
	{
		/// <summary>
		/// A date in the IMAP date-time form (RFC 3501 9): 14-Dec-2026 05:33:58 +0000, or only the
		/// date part; quoted on request.
		/// </summary>
		public static string GetImapDateTimeString(DateTime date, bool withTime, bool quoted)
		{
			DateTimeOffset value = new DateTimeOffset(date);
			string text = value.ToString(withTime ? "dd-MMM-yyyy HH:mm:ss " : "d-MMM-yyyy", CultureInfo.InvariantCulture);
			if (withTime)
			{
				TimeSpan offset = value.Offset;
				text += (offset < TimeSpan.Zero ? "-" : "+") + offset.ToString("hhmm", CultureInfo.InvariantCulture);
			}
			return quoted ? "\"" + text + "\"" : text;
		}
	}
}
