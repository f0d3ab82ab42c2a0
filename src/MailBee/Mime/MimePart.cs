using System;
using System.Collections;
using System.Collections.Specialized;
using System.Globalization;
using System.Text;

using Binary;

namespace MailBee.Mime
{
	/// <summary>
	/// One MIME entity (RFC 2045, RFC 2046): its headers, its media type with parameters, its
	/// body still in its transfer encoding, and the entities inside it when it is a multipart.
	/// </summary>
	internal class MimePart
	{
		private HeaderCollection headers = new HeaderCollection();
		private string contentType;
		private StringDictionary typeParameters = new StringDictionary();
		private StringDictionary dispositionParameters = new StringDictionary();
		private string disposition = string.Empty;
		private byte[] buffer;
		private int bodyStart;
		private int bodyCount;
		private ArrayList parts = new ArrayList();

		public HeaderCollection Headers
		{
			get { return headers; }
		}

		/// <summary>
		/// The media type "type/subtype" in lower case, without its parameters.
		/// </summary>
		public string ContentType
		{
			get { return contentType; }
		}

		/// <summary>
		/// "inline", "attachment" or "" (RFC 2183), in lower case.
		/// </summary>
		public string Disposition
		{
			get { return disposition; }
		}

		/// <summary>
		/// The entities of a multipart, in order.
		/// </summary>
		public ArrayList Parts
		{
			get { return parts; }
		}

		/// <summary>
		/// A parameter of Content-Type, such as "charset", or null.
		/// </summary>
		public string GetTypeParameter(string name)
		{
			return typeParameters[name];
		}

		/// <summary>
		/// A parameter of Content-Disposition, such as "filename", or null.
		/// </summary>
		public string GetDispositionParameter(string name)
		{
			return dispositionParameters[name];
		}

		/// <summary>
		/// Parses the entity that fills buffer from start to start + count. defaultType is the
		/// type when Content-Type is missing: text/plain, or message/rfc822 in a multipart/digest.
		/// </summary>
		public static MimePart Parse(byte[] buffer, int start, int count, string defaultType)
		{
			MimePart part = new MimePart();
			part.buffer = buffer;
			int bodyStart = MailHelpers.FindLineEnd(buffer, start, count);
			part.ParseHeaders(buffer, start, bodyStart - start);
			part.bodyStart = bodyStart;
			part.bodyCount = start + count - bodyStart;

			string type = part.headers.GetValue("Content-Type");
			part.contentType = ParseParameters(type, part.typeParameters);
			if (part.contentType.IndexOf('/') < 0)
				part.contentType = defaultType;
			part.disposition = ParseParameters(part.headers.GetValue("Content-Disposition"), part.dispositionParameters);

			string boundary = part.typeParameters["boundary"];
			if (part.contentType.StartsWith("multipart/", StringComparison.Ordinal) && !string.IsNullOrEmpty(boundary))
				part.ParseParts(Encoding.ASCII.GetBytes("--" + boundary),
					part.contentType == "multipart/digest" ? "message/rfc822" : "text/plain");
			return part;
		}

		/// <summary>
		/// Splits the body at the boundary lines. Text before the first boundary and after the
		/// last one is dropped. When the closing boundary is missing, as in a message cut short,
		/// the last part runs to the end of the data.
		/// </summary>
		private void ParseParts(byte[] boundary, string defaultType)
		{
			int end = bodyStart + bodyCount;
			int posMime;
			int found = MailHelpers.FindBoundary(buffer, boundary, bodyStart, bodyCount, out posMime);
			while (found >= 0)
			{
				byte[] line = new byte[posMime];
				Array.Copy(buffer, found, line, 0, posMime);
				if (MailHelpers.IsFinalBoundary(line, boundary))
					break;
				int partStart = found + posMime;
				int next = MailHelpers.FindBoundary(buffer, boundary, partStart, end - partStart, out posMime);
				parts.Add(Parse(buffer, partStart, (next < 0 ? end : next) - partStart, defaultType));
				found = next;
			}
		}

		/// <summary>
		/// Reads the header block, as UTF-8 or else Latin-1.
		/// </summary>
		private void ParseHeaders(byte[] data, int start, int count)
		{
			string text;
			try
			{
				text = new UTF8Encoding(false, true).GetString(data, start, count);
			}
			catch (DecoderFallbackException)
			{
				text = Encoding.Latin1.GetString(data, start, count);
			}
			ReadFields(text, headers);
		}

		/// <summary>
		/// Adds the header fields of the text to headers: lines that start with white space
		/// continue the field before them (RFC 5322 section 2.2.3). The blocks of a
		/// delivery-status body are read the same way.
		/// </summary>
		internal static void ReadFields(string text, HeaderCollection headers)
		{
			char[] folding = MailHelpers.WhitespaceChars();
			string name = null;
			StringBuilder value = new StringBuilder();
			foreach (string raw in text.Split('\n'))
			{
				string line = raw.TrimEnd('\r');
				if (line.Length > 0 && Array.IndexOf(folding, line[0]) >= 0)
				{
					if (name != null)
						value.Append(line);
					continue;
				}
				if (name != null)
					headers.Add(new Header(name, value.ToString().Trim()));
				name = null;
				int colon = line.IndexOf(':');
				if (colon > 0)
				{
					name = line.Substring(0, colon).Trim();
					value.Length = 0;
					value.Append(line, colon + 1, line.Length - colon - 1);
				}
			}
			if (name != null)
				headers.Add(new Header(name, value.ToString().Trim()));
		}

		/// <summary>
		/// Splits "value; name=param; ..." into the lowercased value, which it returns, and the
		/// parameters, names lowercased. RFC 2231 forms are joined and decoded: name*=charset''text
		/// and the continuations name*0, name*1*.
		/// </summary>
		private static string ParseParameters(string text, StringDictionary parameters)
		{
			if (text == null)
				return string.Empty;
			ArrayList items = new ArrayList();
			bool quoted = false;
			int start = 0;
			for (int i = 0; i <= text.Length; i++)
			{
				if (i == text.Length || (text[i] == ';' && !quoted))
				{
					items.Add(text.Substring(start, i - start));
					start = i + 1;
				}
				else if (text[i] == '"')
					quoted = !quoted;
				else if (text[i] == '\\' && quoted)
					i++;
			}

			SortedList extended = new SortedList(StringComparer.Ordinal);
			for (int i = 1; i < items.Count; i++)
			{
				NameValuePair pair = MailHelpers.ParseNameValue((string)items[i], '=');
				if (pair.Name == null || pair.Name.Length == 0)
					continue;
				string name = pair.Name.ToLowerInvariant();
				int star = name.IndexOf('*');
				if (star < 0)
					parameters[name] = pair.Value;
				else
					extended[name] = pair.Value;
			}

			// Continuations in section order; a section ending in '*' is %-encoded, and the first
			// one names the charset.
			Hashtable charsets = new Hashtable();
			Hashtable joined = new Hashtable();
			foreach (DictionaryEntry entry in extended)
			{
				string key = (string)entry.Key;
				string name = key.Substring(0, key.IndexOf('*'));
				string value = (string)entry.Value;
				if (key.EndsWith("*", StringComparison.Ordinal))
				{
					string[] pieces = value.Split(new char[] { '\'' }, 3);
					if (pieces.Length == 3 && !charsets.ContainsKey(name))
					{
						charsets[name] = pieces[0];
						value = pieces[2];
					}
					value = (HeaderDecoder.GetEncoding((string)charsets[name]) ?? Global.DefaultEncoding).GetString(HeaderDecoder.Unescape(value, '%'));
				}
				joined[name] = (string)joined[name] + value;
			}
			foreach (DictionaryEntry entry in joined)
				parameters[(string)entry.Key] = (string)entry.Value;

			return ((string)items[0]).Trim().ToLowerInvariant();
		}

		/// <summary>
		/// The body with its Content-Transfer-Encoding (base64 or quoted-printable) undone.
		/// </summary>
		public byte[] GetData()
		{
			string encoding = headers.GetValue("Content-Transfer-Encoding");
			encoding = encoding == null ? string.Empty : encoding.Trim().ToLowerInvariant();
			if (encoding == "base64")
				return DecodeBase64(buffer, bodyStart, bodyCount);
			if (encoding == "quoted-printable")
				return DecodeQuotedPrintable(buffer, bodyStart, bodyCount);
			byte[] data = new byte[bodyCount];
			Array.Copy(buffer, bodyStart, data, 0, bodyCount);
			return data;
		}

		/// <summary>
		/// The decoded body as text in its charset; the default encoding serves when the charset
		/// is missing or unknown.
		/// </summary>
		public string GetText()
		{
			Encoding encoding = HeaderDecoder.GetEncoding(GetTypeParameter("charset")) ?? Global.DefaultEncoding;
			return encoding.GetString(GetData());
		}

		/// <summary>
		/// Base64 (RFC 2045 section 6.8): characters outside the alphabet are skipped, and an
		/// incomplete last group, as in a body cut short, is dropped.
		/// </summary>
		private static byte[] DecodeBase64(byte[] data, int start, int count)
		{
			StringBuilder sb = new StringBuilder(count);
			for (int i = start; i < start + count; i++)
			{
				char ch = (char)data[i];
				if ((ch >= 'A' && ch <= 'Z') || (ch >= 'a' && ch <= 'z') || (ch >= '0' && ch <= '9') || ch == '+' || ch == '/')
					sb.Append(ch);
				else if (ch == '=')
					break;
			}
			if (sb.Length % 4 == 1)
				sb.Length--;
			while (sb.Length % 4 != 0)
				sb.Append('=');
			return Convert.FromBase64String(sb.ToString());
		}

		/// <summary>
		/// Quoted-printable (RFC 2045 section 6.7): "=XX" is a byte and "=" at the end of a line
		/// is a soft line break.
		/// </summary>
		private static byte[] DecodeQuotedPrintable(byte[] data, int start, int count)
		{
			byte[] result = new byte[count];
			int n = 0;
			int end = start + count;
			for (int i = start; i < end; i++)
			{
				if (data[i] != '=')
				{
					result[n++] = data[i];
					continue;
				}
				int j = i + 1;
				while (j < end && (data[j] == ' ' || data[j] == '\t'))
					j++;
				if (j < end && data[j] == '\r' && j + 1 < end && data[j + 1] == '\n')
					j++;
				if (j >= end || data[j] == '\n')
				{
					i = j;
					continue;
				}
				int hex;
				if (i + 2 < end && int.TryParse(Encoding.ASCII.GetString(data, i + 1, 2), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out hex))
				{
					result[n++] = (byte)hex;
					i += 2;
				}
				else
					result[n++] = data[i];
			}
			byte[] trimmed = new byte[n];
			Array.Copy(result, trimmed, n);
			return trimmed;
		}
	}

	/// <summary>
	/// A text part that makes up the message's plain or HTML body.
	/// </summary>
	internal class TextBodyPart
	{
		private MimePart part;

		public TextBodyPart(MimePart part)
		{
			this.part = part;
		}

		public MimePart AsMimePart
		{
			get { return part; }
		}
	}

	/// <summary>
	/// A part of the message that is not one of its bodies: a file, an enclosed message, a
	/// delivery report.
	/// </summary>
	internal class Attachment
	{
		private MimePart part;

		public Attachment(MimePart part)
		{
			this.part = part;
		}

		/// <summary>
		/// The media type "type/subtype" in lower case.
		/// </summary>
		public string ContentType
		{
			get { return part.ContentType; }
		}

		/// <summary>
		/// Whether the part holds a message (message/rfc822).
		/// </summary>
		public bool IsMessageInside
		{
			get { return part.ContentType == "message/rfc822"; }
		}

		/// <summary>
		/// The Content-Disposition filename, or null.
		/// </summary>
		public string GetFileName()
		{
			return part.GetDispositionParameter("filename");
		}

		/// <summary>
		/// The Content-Type name, or null.
		/// </summary>
		public string GetName()
		{
			return part.GetTypeParameter("name");
		}

		public byte[] GetData()
		{
			return part.GetData();
		}

		/// <summary>
		/// The enclosed message, or null if the part holds none.
		/// </summary>
		public MailMessage GetEncapsulatedMessage()
		{
			if (!IsMessageInside)
				return null;
			MailMessage message = new MailMessage();
			message.LoadMessage(GetData());
			return message;
		}
	}
}
