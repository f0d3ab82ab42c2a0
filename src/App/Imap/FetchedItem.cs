using System;
using System.Collections;
using System.Text;
using Binary;
using ByteUtil;
using MailBee.ImapMail;

namespace App.Imap
{
	/// <summary>
	/// One IMAP response: its tag ("*" untagged, "+" continuation), number, keyword, response code
	/// and data. Atoms, quoted strings and literals become ByteSegments, parenthesized lists
	/// ArrayLists, and NIL null.
	/// </summary>
	internal class FetchedItem : IResponseLine
	{
		private static readonly string[] StatusKeywords = { "OK", "NO", "BAD", "BYE", "PREAUTH" };

		private ByteSegment raw;
		private Encoding encoding;
		private string tag;
		private int number = -1;
		private string keyword;
		private ArrayList data;
		private Hashtable codes;
		private string text;
		private Hashtable attributes;
		private bool complete;
		private int pos;

		/// <summary>
		/// Starts an item from the first line of a response; tag, number and keyword are known at once,
		/// the rest once Complete is called.
		/// </summary>
		public FetchedItem(ByteSegment firstLine, Encoding encoding)
		{
			this.raw = firstLine;
			this.encoding = encoding;
			tag = ReadAtom(false);
			SkipSpace();
			if (tag == "+")
			{
				keyword = tag;
				return;
			}
			string word = ReadAtom(false);
			int n;
			if (tag == "*" && word.Length > 0 && Char.IsDigit(word[0]) && int.TryParse(word, out n))
			{
				number = n;
				SkipSpace();
				word = ReadAtom(false);
			}
			keyword = word.ToUpperInvariant();
		}

		/// <summary>
		/// Parses the rest of the response once all its lines and literals are in.
		/// </summary>
		public void Complete()
		{
			complete = true;
			SkipSpace();
			int textStart = pos;
			try
			{
				if (tag == "+")
				{
				}
				else if (IsStatusResponse())
				{
					codes = new Hashtable();
					if (pos < End() && Byte(pos) == '[')
					{
						pos++;
						codes = ParseCode();
						if (pos < End() && Byte(pos) == ']')
						{
							pos++;
						}
						SkipSpace();
						textStart = pos;
					}
				}
				else
				{
					data = new ArrayList();
					while (pos < End())
					{
						data.Add(ReadToken(false));
						SkipSpace();
					}
				}
			}
			catch (Exception)
			{
				data = null;
				codes = null;
			}
			text = raw.GetString(encoding, raw.Start() + Math.Min(textStart, raw.Count()), Math.Max(0, raw.Count() - textStart));
		}

		private Hashtable ParseCode()
		{
			Hashtable result = new Hashtable();
			string code = ReadAtom(true).ToUpperInvariant();
			SkipSpace();
			ArrayList args = new ArrayList();
			while (pos < End() && Byte(pos) != ']')
			{
				args.Add(ReadToken(true));
				SkipSpace();
			}
			object value = args;
			try
			{
				switch (code)
				{
					case "PERMANENTFLAGS":
						value = MessageFlagSet.Parse(args.Count > 0 ? args[0] as ArrayList : null, encoding);
						break;
					case "UIDNEXT":
					case "HIGHESTMODSEQ":
						value = long.Parse(((ByteSegment)args[0]).GetString(encoding));
						break;
					case "UIDVALIDITY":
						value = unchecked((int)long.Parse(((ByteSegment)args[0]).GetString(encoding)));
						break;
				}
			}
			catch (Exception)
			{
				return null;
			}
			result[code] = value;
			return result;
		}

		private int End()
		{
			return raw.Count();
		}

		private byte Byte(int i)
		{
			return raw.Bytes()[raw.Start() + i];
		}

		private void SkipSpace()
		{
			while (pos < End() && Byte(pos) == ' ')
			{
				pos++;
			}
		}

		/// <summary>
		/// Reads an atom; a '[' inside it runs to the matching ']' (BODY[HEADER.FIELDS (SUBJECT)]).
		/// </summary>
		private string ReadAtom(bool inCode)
		{
			int start = pos;
			int depth = 0;
			while (pos < End())
			{
				byte b = Byte(pos);
				if (depth > 0)
				{
					if (b == '[')
					{
						depth++;
					}
					else if (b == ']')
					{
						depth--;
					}
				}
				else if (b == '[' && pos > start)
				{
					depth++;
				}
				else if (b == ' ' || b == '(' || b == ')' || b == '"' || (inCode && b == ']'))
				{
					break;
				}
				pos++;
			}
			return raw.GetString(encoding, raw.Start() + start, pos - start);
		}

		private object ReadToken(bool inCode)
		{
			byte b = Byte(pos);
			if (b == '(')
			{
				pos++;
				ArrayList list = new ArrayList();
				SkipSpace();
				while (pos < End() && Byte(pos) != ')')
				{
					list.Add(ReadToken(inCode));
					SkipSpace();
				}
				if (pos >= End())
				{
					throw new FormatException();
				}
				pos++;
				return list;
			}
			if (b == '"')
			{
				int start = ++pos;
				while (Byte(pos) != '"')
				{
					pos += (Byte(pos) == '\\') ? 2 : 1;
				}
				pos++;
				return ByteSegment.UnescapeQuotes(raw, raw.Start() + start, pos - 1 - start);
			}
			if (b == '{')
			{
				int close = pos;
				while (Byte(close) != '}')
				{
					close++;
				}
				int length = int.Parse(raw.GetString(encoding, raw.Start() + pos + 1, close - pos - 1).TrimEnd('+'));
				int start = close + 3;
				pos = start + length;
				return new ByteSegment(raw, raw.Start() + start, length);
			}
			int atomStart = pos;
			string atom = ReadAtom(inCode);
			if (atom == "NIL")
			{
				return null;
			}
			return new ByteSegment(raw, raw.Start() + atomStart, pos - atomStart);
		}

		public bool IsStatusResponse()
		{
			return tag != "+" && Array.IndexOf(StatusKeywords, keyword) >= 0;
		}

		public bool IsContinuation()
		{
			return tag == "+";
		}

		/// <summary>
		/// The [CODE args] of a status response by code, empty when there is none, null when it is
		/// malformed.
		/// </summary>
		public Hashtable GetResponseCodes()
		{
			return codes;
		}

		public string GetKeyword()
		{
			return keyword;
		}

		public ArrayList GetData()
		{
			return data;
		}

		public int GetNumber()
		{
			return number;
		}

		public bool HasData()
		{
			return data != null && data.Count > 0;
		}

		public Hashtable GetAttributes()
		{
			return attributes;
		}

		public void SetAttributes(Hashtable value)
		{
			attributes = value;
		}

		public bool IsIncomplete()
		{
			return !complete;
		}

		/// <summary>
		/// Opening for a tagged response, Open for an untagged one, Idle for a continuation request.
		/// </summary>
		public ConnectionState GetResponseType()
		{
			if (tag == "+")
			{
				return ConnectionState.Idle;
			}
			return (tag == "*") ? ConnectionState.Open : ConnectionState.Opening;
		}

		public string GetTag()
		{
			return tag;
		}

		public string GetText()
		{
			return text;
		}

		/// <summary>
		/// Drops the parsed data once an envelope has been built from it.
		/// </summary>
		public void ReleaseData()
		{
			data = null;
			attributes = null;
		}

		public string GetLine()
		{
			return raw.GetString(encoding);
		}

		public override string ToString()
		{
			return GetLine();
		}
	}
}
