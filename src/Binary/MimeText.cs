using System;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace Binary
{
	/// <summary>
	/// Patterns of the header texts: an RFC 5322 date and the names of MIME-entity headers.
	/// </summary>
	internal class HeaderPatterns
	{
		/// <summary>
		/// Date-time of RFC 5322 section 3.3 with the obsolete forms of section 4.3, on lowercased
		/// text: "mon, 15 jan 2024 10:00:00 -0700", "15 jan 97 23:30 est".
		/// </summary>
		public static readonly Regex Date = new Regex(
			@"^(?:[a-z]+,?\s*)?(?<day>\d{1,2})\s*[- ]?\s*(?<month>[a-z]{3})[a-z]*\s*[- ]?\s*(?<year>\d{2,4})\s+(?<hour>\d{1,2}):(?<minute>\d{1,2})(?::(?<seconds>\d{1,2}))?\s*(?<tz>[+-]\d{4})?\s*(?<tzname>\(?[a-z]+\)?)?",
			RegexOptions.CultureInvariant);

		/// <summary>
		/// Headers that describe a MIME entity rather than the message (RFC 2045 section 9).
		/// </summary>
		public static readonly Regex EntityHeaderName = new Regex(@"^(content-|mime-version$)",
			RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);
	}

	/// <summary>
	/// Decoding of header texts: RFC 2047 encoded words and charset names.
	/// </summary>
	internal class HeaderDecoder
	{
		private static readonly Regex encodedWord = new Regex(@"=\?([^?\s]+)\?([bBqQ])\?([^?\s]*)\?=",
			RegexOptions.CultureInvariant);

		static HeaderDecoder()
		{
			// Charsets such as windows-1251 or koi8-r are not in .NET's base set.
			Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
		}

		/// <summary>
		/// Returns the encoding of a MIME charset name (an RFC 2231 language suffix such as
		/// "utf-8*en" is dropped), or null if it is unknown.
		/// </summary>
		public static Encoding GetEncoding(string charset)
		{
			if (charset == null)
				return null;
			int star = charset.IndexOf('*');
			if (star >= 0)
				charset = charset.Substring(0, star);
			charset = charset.Trim().Trim('"');
			if (charset.Length == 0)
				return null;
			try
			{
				return Encoding.GetEncoding(charset);
			}
			catch (ArgumentException)
			{
				return null;
			}
		}

		/// <summary>
		/// Decodes the RFC 2047 encoded words of a header text. The white space between two
		/// adjacent encoded words is dropped, and adjacent words in one charset are decoded
		/// together, so a character split between them stays whole. A word that cannot be
		/// decoded is left as it is.
		/// </summary>
		public static string DecodeWords(string text)
		{
			if (text == null || text.IndexOf("=?", StringComparison.Ordinal) < 0)
				return text;

			StringBuilder sb = new StringBuilder();
			int pos = 0;
			Match m = encodedWord.Match(text);
			while (m.Success)
			{
				string charset = m.Groups[1].Value;
				Encoding enc = GetEncoding(charset);
				byte[] data = enc == null ? null : DecodeWord(m.Groups[2].Value, m.Groups[3].Value);
				if (data == null)
				{
					sb.Append(text, pos, m.Index + m.Length - pos);
					pos = m.Index + m.Length;
					m = m.NextMatch();
					continue;
				}
				sb.Append(text, pos, m.Index - pos);

				// Collects the words that follow with only white space between them.
				Match next = m.NextMatch();
				while (next.Success && text.Substring(m.Index + m.Length, next.Index - m.Index - m.Length).Trim().Length == 0)
				{
					byte[] more = string.Equals(next.Groups[1].Value, charset, StringComparison.OrdinalIgnoreCase)
						? DecodeWord(next.Groups[2].Value, next.Groups[3].Value) : null;
					if (more == null)
						break;
					byte[] joined = new byte[data.Length + more.Length];
					Buffer.BlockCopy(data, 0, joined, 0, data.Length);
					Buffer.BlockCopy(more, 0, joined, data.Length, more.Length);
					data = joined;
					m = next;
					next = m.NextMatch();
				}
				sb.Append(enc.GetString(data));
				pos = m.Index + m.Length;
				if (next.Success && GetEncoding(next.Groups[1].Value) != null
					&& text.Substring(pos, next.Index - pos).Trim().Length == 0)
				{
					// An encoded word in another charset follows: the space between is dropped.
					pos = next.Index;
				}
				m = next;
			}
			sb.Append(text, pos, text.Length - pos);
			return sb.ToString();
		}

		/// <summary>
		/// The bytes of an encoded word's text in the "B" or "Q" encoding, or null if they are bad.
		/// </summary>
		private static byte[] DecodeWord(string encoding, string text)
		{
			if (encoding == "B" || encoding == "b")
			{
				try
				{
					return Convert.FromBase64String(text);
				}
				catch (FormatException)
				{
					return null;
				}
			}
			return Unescape(text.Replace('_', ' '), '=');
		}

		/// <summary>
		/// The bytes of a text in which the escape character and two hex digits stand for a byte,
		/// as "=XX" in an encoded word or "%XX" in an RFC 2231 parameter; any other character
		/// stands for itself.
		/// </summary>
		public static byte[] Unescape(string text, char escape)
		{
			byte[] data = new byte[text.Length];
			int n = 0;
			for (int i = 0; i < text.Length; i++)
			{
				int hex;
				if (text[i] == escape && i + 2 < text.Length
					&& int.TryParse(text.Substring(i + 1, 2), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out hex))
				{
					data[n++] = (byte)hex;
					i += 2;
				}
				else
					data[n++] = (byte)text[i];
			}
			byte[] result = new byte[n];
			Buffer.BlockCopy(data, 0, result, 0, n);
			return result;
		}
	}

	/// <summary>
	/// A name and its value, such as a header parameter.
	/// </summary>
	internal class NameValuePair
	{
		private string name;
		private string value;

		public string Name
		{
			get { return name; }
		}

		public string Value
		{
			get { return value; }
		}

		/// <summary>
		/// Sets the name.
		/// </summary>
		public void SetName(string text)
		{
			name = text;
		}

		/// <summary>
		/// Sets the value.
		/// </summary>
		public void SetValue(string text)
		{
			value = text;
		}
	}
}
