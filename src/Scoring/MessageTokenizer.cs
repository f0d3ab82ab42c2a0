/*
 * Turns one MailMessage into a list of MessageToken entries for scoring. GetTokens drives a single
 * lazy pass: ParseHeaders feeds the sender, subject, mailer and matches from selected headers
 * through SplitAndAdd with prefixes. ParseBody then decodes entities in the plain and HTML bodies,
 * can pull tokens out of tag text and links, strips remaining markup, splits the rest and finally
 * folds duplicates together. Every path ends in AddToken, which applies the length and case
 * settings and appends to the shared tokens list. The two parsed flags make repeat calls return
 * the same list without parsing again.
 */
using System;
using System.Collections;
using System.Text.RegularExpressions;
using App.Strings;
using MailBee.Mime;

namespace Scoring
{
	internal class MessageTokenizer
	{
		private bool stripMarkup = true;
		private bool mergeDuplicates = true;
		private int minLength = 3;
		private bool lowerCase = true;
		/// <summary>
		/// Collects tokens from every parse step in the order they are found; MergeDuplicates later
		/// collapses repeats in place, and GetTokens hands this same list to the caller.
		/// </summary>
		private ArrayList tokens;
		private MailMessage message;
		private bool option;
		/// <summary>
		/// Set at the end of each parse so that GetTokens parses the message at most once per
		/// instance.
		/// </summary>
		private bool headersParsed;
		private bool bodyParsed;
		/// <summary>
		/// Scratch pattern that each parsing method overwrites before it matches, so no method
		/// depends on the pattern another one left behind.
		/// </summary>
		private Regex regex;
		private Regex innerRegex;
		private MailBee.AntiSpam.BayesFilter filter;

		/// <summary>
		/// The settings are read only while parsing, which happens once on the first GetTokens
		/// call, so changing them after that call has no effect on the returned list.
		/// </summary>
		public void SetStripMarkup(bool value)
		{
			stripMarkup = value;
		}

		public void SetMergeDuplicates(bool value)
		{
			mergeDuplicates = value;
		}

		public void SetMinLength(int value)
		{
			minLength = value;
		}

		public void SetLowerCase(bool value)
		{
			lowerCase = value;
		}

		/// <summary>
		/// Stripped from both ends of every word that SplitAndAdd produces, so a piece "hello!!" is
		/// stored as "hello".
		/// </summary>
		private readonly char[] tokenTrimChars = new char[]
		{
			'.',
			'-',
			'_',
			'!'
		};

		/// <summary>
		/// Any of these characters ends a word in SplitAndAdd: most ASCII control codes, space, DEL
		/// and common punctuation; runs of several separators yield no empty words because
		/// zero-length pieces are skipped.
		/// </summary>
		private readonly char[] separatorChars = new char[]
		{
			'\u0001',
			'\u0002',
			'\u0003',
			'\u0004',
			'\u0005',
			'\u0006',
			'\a',
			'\b',
			'\t',
			'\n',
			'\v',
			'\f',
			'\r',
			'\u000e',
			'\u000f',
			'\u0010',
			'\u0011',
			'\u0012',
			'\u0013',
			'\u0014',
			'\u0015',
			'\u0016',
			'\u0017',
			'\u0018',
			'\u0019',
			' ',
			'\u007f',
			'(',
			')',
			'{',
			'}',
			'<',
			'>',
			'@',
			',',
			';',
			':',
			'*',
			'\\',
			'"',
			'/',
			'[',
			']',
			'?',
			'_',
			'='
		};

		/// <summary>
		/// Only stores its inputs and resets the settings to their defaults (strip markup, merge
		/// duplicates, minimum length 3, lowercase); no parsing happens until GetTokens.
		/// </summary>
		public MessageTokenizer(MailBee.AntiSpam.BayesFilter bayesFilter, MailMessage mailMessage, bool optionFlag)
		{
			message = mailMessage;
			filter = bayesFilter;
			stripMarkup = true;
			mergeDuplicates = true;
			minLength = 3;
			lowerCase = true;
			tokens = new ArrayList();
			headersParsed = false;
			bodyParsed = false;
			option = optionFlag;
		}

		/// <summary>
		/// Adds header tokens: the sender, subject and mailer text are each split with a
		/// StringTable prefix prepended to every word.
		/// </summary>
		private void ParseHeaders()
		{
			if (headersParsed)
			{
				return;
			}
			SplitAndAdd(message.From.AsString, StringTable.aaS());
			SplitAndAdd(message.Subject, StringTable.aas());
			SplitAndAdd(message.XMailer, StringTable.aaT());
			// A null result is skipped; otherwise every matched substring of each header's value
			// is split with the same prefix as the mailer field.
			HeaderCollection headers = message.Headers.Items(StringTable.JV());
			if (headers != null)
			{
				foreach (Header current in headers)
				{
					int startat = 0;
					regex = new Regex(StringTable.aat(), RegexOptions.IgnoreCase);
					MatchCollection matchCollection = regex.Matches(current.Value, startat);
					for (int i = 0; i < matchCollection.Count; i++)
					{
						string text = current.Value.Substring(matchCollection[i].Index, matchCollection[i].Length);
						SplitAndAdd(text, StringTable.aaT());
					}
				}
			}
			headersParsed = true;
		}

		private void ParseBody()
		{
			if (bodyParsed)
			{
				return;
			}
			string text;
			// The plain and HTML bodies are handled independently, so a message that carries both
			// contributes words from each.
			if (message.BodyPlainText != string.Empty)
			{
				text = DecodeEntities(message.BodyPlainText);
				SplitAndAdd(text, string.Empty);
			}
			if (message.BodyHtmlText != string.Empty)
			{
				text = DecodeEntities(message.BodyHtmlText);
				// With stripMarkup on, tag text is tokenized and removed before links are
				// searched, so ExtractLinks sees the HTML that ExtractTags left; RemoveMarkup then
				// runs either way.
				if (stripMarkup)
				{
					text = ExtractTags(text);
					ExtractLinks(text);
				}
				text = RemoveMarkup(text);
				SplitAndAdd(text, string.Empty);
			}
			// Merging here also covers the header tokens, because GetTokens runs ParseHeaders
			// before ParseBody.
			MergeDuplicates();
			bodyParsed = true;
		}

		/// <summary>
		/// Runs eight case-insensitive patterns over the HTML in a fixed order and turns each match
		/// into tokens: cases 0 and 1 add their own tokens from inner matches, while cases 2 to 7
		/// rewrite the match and pass it to AddTrimmed with trimChars2.
		/// </summary>
		private void ExtractLinks(string html)
		{
			string @string = StringTable.gY();
			char[] trimChars = new char[]
			{
				'"',
				'\''
			};
			char[] trimChars2 = new char[]
			{
				'\r',
				'\n',
				'\t',
				' ',
				'.',
				'-',
				'_',
				'!'
			};
			char[] trimChars3 = new char[]
			{
				'.',
				'-',
				'_',
				'!',
				'/',
				'?',
				'&'
			};
			char[] trimChars4 = new char[]
			{
				'.',
				'-',
				'_',
				'!'
			};
			for (int i = 0; i <= 7; i++)
			{
				switch (i)
				{
				case 0:
					regex = new Regex(StringTable.aaU(), RegexOptions.IgnoreCase);
					break;
				case 1:
					regex = new Regex(StringTable.aau(), RegexOptions.IgnoreCase);
					break;
				case 2:
					regex = new Regex(StringTable.aaV(), RegexOptions.IgnoreCase);
					break;
				case 3:
					regex = new Regex(StringTable.aav(), RegexOptions.IgnoreCase);
					break;
				case 4:
					regex = new Regex(StringTable.aaW(), RegexOptions.IgnoreCase);
					break;
				case 5:
					regex = new Regex(StringTable.aaw(), RegexOptions.IgnoreCase);
					break;
				case 6:
					regex = new Regex(StringTable.aaX(), RegexOptions.IgnoreCase);
					break;
				case 7:
					regex = new Regex(StringTable.aax(), RegexOptions.IgnoreCase);
					break;
				}
				MatchCollection matchCollection = regex.Matches(html);
				for (int j = 0; j < matchCollection.Count; j++)
				{
					@string = html.Substring(matchCollection[j].Index, matchCollection[j].Length);
					// Surrounding quote marks are removed from every match before any case handles
					// it.
					@string = @string.Trim(trimChars);
					switch (i)
					{
					case 0:
					{
						// Case 0 goes on only when the first seven characters of the match equal
						// the StringTable value, compared case-sensitively.
						if (string.Compare(@string, 0, StringTable.aaY(), 0, 7) != 0)
						{
							break;
						}
						innerRegex = new Regex(StringTable.aay(), RegexOptions.IgnoreCase);
						MatchCollection matchCollection2 = innerRegex.Matches(@string);
						if (matchCollection2.Count > 0)
						{
							// The first inner match is always added; the third is added only when
							// it is longer than 9 characters, with its first 9 cut off, so a
							// 12-character match yields its last 3.
							string part = @string.Substring(matchCollection2[0].Index, matchCollection2[0].Length);
							AddToken(part);
							if (matchCollection2.Count > 2 && matchCollection2[2].Length > 9)
							{
								part = @string.Substring(matchCollection2[2].Index + 9, matchCollection2[2].Length - 9);
								AddToken(part);
							}
						}
						break;
					}
					case 1:
					{
						// The match is unescaped first, so the inner pattern works on decoded
						// text.
						string decoded = global::Binary.TextDecoder.Unescape(@string);
						innerRegex = new Regex(StringTable.aaZ(), RegexOptions.IgnoreCase);
						MatchCollection matchCollection3 = innerRegex.Matches(decoded);
						for (int k = 0; k < matchCollection3.Count; k++)
						{
							@string = decoded.Substring(matchCollection3[k].Index, matchCollection3[k].Length);
							if (-1 != @string.IndexOf('/'))
							{
								int slash = 0;
								int start = 0;
								string path = @string;
								int segment = 0;
								while (-1 != (slash = path.IndexOf('/', start)))
								{
									if (segment > 1)
									{
										@string = path.Substring(start, slash - start);
										AddTrimmed(@string, trimChars3);
									}
									start = slash + 1;
									segment++;
								}
							}
							else
							{
								// A match without any slash is added whole, trimmed of trimChars4.
								AddTrimmed(@string, trimChars4);
							}
						}
						break;
					}
					case 2:
					case 3:
					case 5:
					case 6:
						// Cases 2, 3, 5 and 6 delete two StringTable substrings and uppercase the
						// rest; with lowerCase on, AddToken lowercases it again, so the uppercase
						// form survives only when lowerCase is off.
						@string = @string.Replace(StringTable.lP(), string.Empty);
						@string = @string.Replace(StringTable.XB(), string.Empty);
						@string = @string.ToUpper();
						break;
					case 4:
						// Case 4 replaces the first character of the match with a StringTable
						// prefix.
						@string = @string.Remove(0, 1);
						@string = StringTable.aaz() + @string;
						break;
					case 7:
						// Case 7 keeps every character, uppercased, behind a StringTable prefix.
						@string = StringTable.aBA() + @string.ToUpper();
						break;
					}
					// Cases 0 and 1 have already added their tokens, so only the rewritten matches
					// of cases 2 to 7 are added here.
					if (i >= 2)
					{
						AddTrimmed(@string, trimChars2);
					}
				}
			}
		}

		/// <summary>
		/// Splits the text of every match into tokens with no prefix, then deletes all matches from
		/// the HTML and returns what is left, so later steps never see that text again.
		/// </summary>
		private string ExtractTags(string html)
		{
			int startat = 0;
			regex = new Regex(StringTable.aBa(), RegexOptions.IgnoreCase);
			MatchCollection matchCollection = regex.Matches(html, startat);
			for (int i = 0; i < matchCollection.Count; i++)
			{
				SplitAndAdd(html.Substring(matchCollection[i].Index, matchCollection[i].Length), string.Empty);
			}
			html = regex.Replace(html, string.Empty);
			return html;
		}

		/// <summary>
		/// Deletes every match of its pattern and returns the rest; unlike ExtractTags, the removed
		/// text yields no tokens.
		/// </summary>
		private string RemoveMarkup(string html)
		{
			regex = new Regex(StringTable.aBB(), RegexOptions.IgnoreCase);
			html = regex.Replace(html, string.Empty);
			return html;
		}

		/// <summary>
		/// Rewrites entity-like sequences in stages: fixed string swaps, each skipped when its
		/// source is absent, then three pattern replacements, then numeric codes in hexadecimal and
		/// in decimal, and a last pattern replacement.
		/// </summary>
		private string DecodeEntities(string text)
		{
			if (text.IndexOf(StringTable.aBb()) != -1)
			{
				text = text.Replace(StringTable.aBb(), StringTable.EV());
			}
			if (text.IndexOf(StringTable.gu()) != -1)
			{
				text = text.Replace(StringTable.gu(), StringTable.Text38());
			}
			if (text.IndexOf(StringTable.aBC()) != -1)
			{
				text = text.Replace(StringTable.aBC(), StringTable.aBc());
			}
			if (text.IndexOf(StringTable.aBD()) != -1)
			{
				text = text.Replace(StringTable.aBD(), StringTable.aBd());
			}
			if (text.IndexOf(StringTable.aBE()) != -1)
			{
				text = text.Replace(StringTable.aBE(), StringTable.aBe());
			}
			if (text.IndexOf(StringTable.aBF()) != -1)
			{
				text = text.Replace(StringTable.aBF(), StringTable.aBf());
			}
			if (text.IndexOf(StringTable.aBG()) != -1)
			{
				text = text.Replace(StringTable.aBG(), StringTable.aBg());
			}
			if (text.IndexOf(StringTable.aBH()) != -1)
			{
				text = text.Replace(StringTable.aBH(), StringTable.aBh());
			}
			if (text.IndexOf(StringTable.aBI()) != -1)
			{
				text = text.Replace(StringTable.aBI(), StringTable.aBi());
			}
			if (text.IndexOf(StringTable.gV()) != -1)
			{
				text = text.Replace(StringTable.gV(), StringTable.lP());
			}
			regex = new Regex(StringTable.aBJ(), RegexOptions.None);
			text = regex.Replace(text, StringTable.HE());
			regex = new Regex(StringTable.aBj(), RegexOptions.None);
			text = regex.Replace(text, StringTable.Hd());
			regex = new Regex(StringTable.aBK(), RegexOptions.None);
			text = regex.Replace(text, StringTable.uK());
			regex = new Regex(StringTable.aBk(), RegexOptions.IgnoreCase);
			// Each replacement shortens the text, so offset shifts later match positions, which
			// were taken from the text before any edit; "&#x41;" (6 chars) becomes "A" and moves
			// later matches back by 5.
			int offset = 0;
			MatchCollection matchCollection = regex.Matches(text);
			for (int i = 0; i < matchCollection.Count; i++)
			{
				// The digits are the match without its first three and last characters, so
				// "&#x41;" gives "41", which parses as hexadecimal 65.
				string digits = text.Substring(matchCollection[i].Index + offset + 3, matchCollection[i].Length - 4);
				int code;
				// Text that does not parse leaves code at 0, which falls outside the accepted
				// range, so the match stays as it was.
				try
				{
					code = Convert.ToInt32(digits, 16);
				}
				catch (Exception)
				{
					code = 0;
				}
				// Only codes 33 to 255 are replaced; anything else, such as a space (32), is left
				// as written.
				if (code >= 33 && code <= 255)
				{
					string replacement = ((char)code).ToString();
					text = text.Remove(matchCollection[i].Index + offset, matchCollection[i].Length);
					text = text.Insert(matchCollection[i].Index + offset, replacement);
					offset += replacement.Length - matchCollection[i].Length;
				}
			}
			regex = new Regex(StringTable.aBL(), RegexOptions.IgnoreCase);
			offset = 0;
			matchCollection = regex.Matches(text);
			for (int i = 0; i < matchCollection.Count; i++)
			{
				// Same scheme in decimal: the match without its first two and last characters, so
				// a five-character match gives two digits, and replacing it with one character
				// moves later matches back by 4.
				string digits = text.Substring(matchCollection[i].Index + offset + 2, matchCollection[i].Length - 3);
				int code;
				try
				{
					code = Convert.ToInt32(digits, 10);
				}
				catch (Exception)
				{
					code = 0;
				}
				if (code >= 33 && code <= 255)
				{
					string replacement = ((char)code).ToString();
					text = text.Remove(matchCollection[i].Index + offset, matchCollection[i].Length);
					text = text.Insert(matchCollection[i].Index + offset, replacement);
					offset += replacement.Length - matchCollection[i].Length;
				}
			}
			regex = new Regex(StringTable.aBl(), RegexOptions.None);
			text = regex.Replace(text, StringTable.aBM());
			return text;
		}

		/// <summary>
		/// Trims only when trim characters are given, because String.Trim with an empty array
		/// strips whitespace instead.
		/// </summary>
		private void AddTrimmed(string word, char[] trimChars)
		{
			if (trimChars.Length != 0)
			{
				word = word.Trim(trimChars);
			}
			AddToken(word);
		}

		/// <summary>
		/// Drops words shorter than minLength (with the default 3, "ab" is dropped and "abc" kept);
		/// the check comes before lowercasing and before two StringTable substrings are removed, so
		/// a stored name can be shorter than minLength.
		/// </summary>
		private void AddToken(string word)
		{
			if (word.Length >= minLength)
			{
				if (lowerCase)
				{
					word = word.ToLower();
				}
				tokens.Add(new MessageToken(word.Replace(StringTable.EY(), string.Empty).Replace(StringTable.vS(), string.Empty)));
			}
		}

		/// <summary>
		/// Cuts the text at every separator character, prefixes each non-empty piece and adds it
		/// trimmed; "ab cd" with prefix P gives P+"ab" at the space, then P+"cd" as the tail after
		/// the loop.
		/// </summary>
		private void SplitAndAdd(string text, string prefix)
		{
			string word;
			int separator;
			int start = 0;
			while (-1 != (separator = text.IndexOfAny(separatorChars, start)))
			{
				if (separator != start)
				{
					if (prefix.Length > 0)
					{
						word = prefix;
					}
					else
					{
						word = string.Empty;
					}
					word += text.Substring(start, separator - start);
					AddTrimmed(word, tokenTrimChars);
				}
				start = separator + 1;
			}
			// Tail after the last separator; a text that ends in a separator leaves start at its
			// length and adds nothing here.
			if (start != 0 && start < text.Length)
			{
				if (prefix.Length > 0)
				{
					word = prefix;
				}
				else
				{
					word = string.Empty;
				}
				word += text.Substring(start);
				AddTrimmed(word, tokenTrimChars);
				return;
			}
			// No separator at all, so the whole text is one word; an empty text also lands here,
			// and then the prefix alone is passed on.
			if (start == 0 && separator == -1)
			{
				if (prefix.Length > 0)
				{
					text = prefix + text;
				}
				AddTrimmed(text, tokenTrimChars);
			}
		}

		/// <summary>
		/// Keeps the first occurrence of each name and adds one to its Count for every later
		/// repeat; j-- after RemoveAt rechecks the item that shifted into slot j. [a, b, a, a]
		/// becomes [a, b] with the Count of a raised by 2.
		/// </summary>
		private void MergeDuplicates()
		{
			if (!mergeDuplicates)
			{
				return;
			}
			for (int i = 0; i < tokens.Count; i++)
			{
				for (int j = i + 1; j < tokens.Count; j++)
				{
					if (((MessageToken)tokens[i]).Name == ((MessageToken)tokens[j]).Name)
					{
						((MessageToken)tokens[i]).Count++;
						tokens.RemoveAt(j);
						j--;
					}
				}
			}
		}

		/// <summary>
		/// Returns the internal list itself rather than a copy, so the caller and this instance
		/// share it.
		/// </summary>
		public ArrayList GetTokens()
		{
			ParseHeaders();
			ParseBody();
			return tokens;
		}
	}
}
