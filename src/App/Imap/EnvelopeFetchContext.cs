using System;
using System.Collections;
using System.Text;
using App.Text;
using ByteUtil;
using MailBee;
using MailBee.ImapMail;

namespace App.Imap
{
	/// <summary>
	/// What one envelope request asked for, so that its FETCH responses can be turned into envelopes.
	/// </summary>
	internal class EnvelopeFetchContext
	{
		private EnvelopeParts parts;
		private string headersKey;
		private string headersNotKey;
		private string previewKey;
		private string[] headerFieldsNot;
		private bool tolerateInvalid;

		public EnvelopeFetchContext(EnvelopeParts parts, string headersKey, string headersNotKey, string previewKey, string[] headerFieldsNot, bool tolerateInvalid)
		{
			this.parts = parts;
			this.headersKey = headersKey;
			this.headersNotKey = headersNotKey;
			this.previewKey = previewKey;
			this.headerFieldsNot = headerFieldsNot;
			this.tolerateInvalid = tolerateInvalid;
		}

		public EnvelopeParts Parts() { return parts; }

		public string HeadersKey() { return headersKey; }

		public string HeadersNotKey() { return headersNotKey; }

		public string PreviewKey() { return previewKey; }

		public string[] HeaderFieldsNot() { return headerFieldsNot; }

		public bool ToleratesInvalid() { return tolerateInvalid; }

		/// <summary>
		/// The request a FETCH response belongs to: the single active one, or the pending one whose id
		/// (UID or message number) the response carries; null when none matches.
		/// </summary>
		public static EnvelopeFetchContext Find(EnvelopeFetchContext active, EnvelopeFetchContext[] pending, FetchedItem item, long[] requestedIds, bool byUid)
		{
			if (active != null || pending == null)
			{
				return active;
			}
			long id = item.GetNumber();
			if (byUid)
			{
				ByteSegment uid = (item.GetAttributes() == null) ? null : item.GetAttributes()["UID"] as ByteSegment;
				if (uid == null || !long.TryParse(uid.GetString(Encoding.ASCII), out id))
				{
					return null;
				}
			}
			int i = Array.IndexOf(requestedIds, id);
			return (i < 0) ? null : pending[i];
		}
	}

	/// <summary>
	/// Reads a CAPABILITY list into a table by upper-case name, and its AUTH= words into login methods.
	/// </summary>
	internal static class CapabilityParser
	{
		public static Hashtable Parse(ArrayList tokens, Encoding encoding)
		{
			string[] names = ByteSegment.DecodeAll(tokens, encoding);
			if (names == null || names.Length == 0)
			{
				return null;
			}
			Hashtable capabilities = new Hashtable();
			foreach (string name in names)
			{
				capabilities[name.ToUpperInvariant()] = name;
			}
			return capabilities;
		}

		public static AuthenticationMethods GetAuthenticationMethods(Hashtable capabilities, SaslMethod saslMethod)
		{
			if (capabilities == null)
			{
				return AuthenticationMethods.None;
			}
			ArrayList mechanisms = new ArrayList();
			foreach (string name in capabilities.Keys)
			{
				if (name.StartsWith("AUTH=", StringComparison.Ordinal))
				{
					mechanisms.Add(name.Substring(5));
				}
			}
			return KeyValueParser.ParseAuthenticationMethods((string[])mechanisms.ToArray(typeof(string)), saslMethod);
		}
	}
}
