/*
 * Turns an e-mail body into marked-up output: a small state machine first splits the input into
 * tag and text parts, then each part is written wrapped in strings from StringTable. ConvertHtml
 * handles mixed text and HTML, while ConvertMarkup handles HTML only. Both methods run the same
 * scan, differing mainly in where a text part ends. Both share the static tagTable, which maps an
 * uppercased tag name to a numeric id written beside each tag. Non-ASCII characters are written as
 * numbers, through ProcessSpecial or an inlined copy of it. Both Convert methods call FillTagTable
 * first, so the table is ready before any lookup.
 */
using System;
using System.Text;
using System.Collections.Specialized;
using App.Strings;

namespace Binary
{
	internal class HtmlConverter
	{
		
		/// <summary>
		/// The table is shared by all instances. Keys are tag names without the leading '&lt;'.
		/// Each value must be an integer string, because both Convert methods run int.Parse on it.
		/// StringDictionary keys are case-insensitive, and adding a key that already exists throws.
		/// </summary>
		private static StringDictionary tagTable = new StringDictionary();
		/// <summary>
		/// Start is the start, InTag is inside a tag, InQuote is inside a quoted attribute, InText is
		/// inside text, and TagEnd/TextEnd mark a finished tag/text part.
		/// </summary>
		private enum ParseState { InTag, TagEnd, InText, TextEnd, Start, InQuote }
		
		/// <summary>Initializes a new instance of the HtmlConverter class.</summary>
		public HtmlConverter()
		{
			FillTagTable();
		}
		
		private void FillTagTable()
		{
			// The table is static, so only the first call fills it. Later calls from the
			// constructor or the Convert methods return here, which keeps Add from throwing on
			// keys already present.
			if (tagTable.Count > 0)
			{
				return;
			}
			
			tagTable.Add(StringTable.uP(), StringTable.up());
			tagTable.Add(StringTable.uQ(), StringTable.uq());
			tagTable.Add(StringTable.uR(), StringTable.ur());
			tagTable.Add(StringTable.uS(), StringTable.us());
			tagTable.Add(StringTable.uT(), StringTable.ut());
			tagTable.Add(StringTable.uU(), StringTable.lY());
			tagTable.Add(StringTable.uu(), StringTable.uV());
			tagTable.Add(StringTable.uv(), StringTable.lw());
			tagTable.Add(StringTable.uW(), StringTable.uw());
			tagTable.Add(StringTable.uX(), StringTable.ux());
			tagTable.Add(StringTable.uY(), StringTable.uy());
			tagTable.Add(StringTable.uZ(), StringTable.uz());
			tagTable.Add(StringTable.VA(), StringTable.Va());
			tagTable.Add(StringTable.VB(), StringTable.Vb());
			tagTable.Add(StringTable.VC(), StringTable.Vc());
			tagTable.Add(StringTable.VD(), StringTable.Vd());
			tagTable.Add(StringTable.VE(), StringTable.Ve());
			tagTable.Add(StringTable.VF(), StringTable.Vf());
			tagTable.Add(StringTable.VG(), StringTable.Vg());
			tagTable.Add(StringTable.VH(), StringTable.Vh());
			// From here on, several different keys share the same two values, so those tags get
			// equal ids.
			tagTable.Add(StringTable.VI(), StringTable.Vc());
			tagTable.Add(StringTable.Vi(), StringTable.Vd());
			tagTable.Add(StringTable.VJ(), StringTable.Vc());
			tagTable.Add(StringTable.Vj(), StringTable.Vd());
			tagTable.Add(StringTable.VK(), StringTable.Vc());
			tagTable.Add(StringTable.Vk(), StringTable.Vd());
			tagTable.Add(StringTable.VL(), StringTable.Vc());
			tagTable.Add(StringTable.Vl(), StringTable.Vd());
			tagTable.Add(StringTable.VM(), StringTable.Vc());
			tagTable.Add(StringTable.Vm(), StringTable.Vd());
		}
		
		/// <summary>
		/// Returns prettified variant of e-mail message body.
		/// </summary>
		/// <param name="source">Unprettified e-mail message body (mixed text and html).</param>
		/// <returns>Prettified e-mail message body.</returns>
		public String ConvertHtml(String source)
		{
			FillTagTable();
			
			StringCollection parts = new StringCollection();
			int start = 0;
			int length = 0;
			// state holds a ParseState cast to int. TagEnd and TextEnd last for one iteration only
			// and are reset to Start at the top of the next one.
			int state = (int)ParseState.Start;
			char quoteChar = ' ';
			for (int i = 0; i < source.Length; i++)
			{
				// Cleaning up.
				if (state == (int)ParseState.TagEnd || state == (int)ParseState.TextEnd)
				{
					state = (int)ParseState.Start;
				}
				
				// Initial state.
				if (state == (int)ParseState.Start)
				{
					if (source[i] == '<')
					{
						state = (int)ParseState.InTag;
					}
					else
					{
						state = (int)ParseState.InText;
					}
					
					// start marks the first character of the part being scanned. The part runs up
					// to and including the character where its end state is reached.
					start = i;
				}
				
				if (state == (int)ParseState.InTag)
				{
					// A tag whose first four characters equal Jy ignores quotes and '>'. It ends
					// only when the last three characters read equal JZ or the input runs out. The
					// i > 2 test keeps the three-character look-back inside the string.
					if (i > 2 && source.Length >= start + 4 && source.Substring(start, 4) == StringTable.Jy())
					{
						if (source.Substring(i - 2, 3) == StringTable.JZ() || i == source.Length - 1)
						{
							state = (int)ParseState.TagEnd;
						}
					}
					// <sometag someattr="avalue" otherattr='othervalue' (maybe /)>
					else if (source[i] == '\'' || source[i] == '"')
					{
						state = (int)ParseState.InQuote;
						quoteChar = source[i];
					}
					else if (source[i] == '>' || i == source.Length - 1)
					{
						state = (int)ParseState.TagEnd;
					}
				}
				else
				{
					// A '>' met inside quotes only closes the quote and does not end the tag, so
					// the tag runs on to the next '>'.
					if (state == (int)ParseState.InQuote && (source[i] == '>' || i == source.Length - 1))
					{
						state = (int)ParseState.InTag;
						quoteChar = ' ';
					}
					else if (state == (int)ParseState.InQuote && quoteChar == source[i])
					{
						state = (int)ParseState.InTag;
						quoteChar = ' ';
					}
					else if (state == (int)ParseState.InText)
					{
						// Text ends before a '<' that is followed by a non-space character, so "a
						// < b" stays text. The look-ahead needs i < Length - 2, so a '<' in the
						// second-to-last position stays in the text: for "ab<" the single part is
						// all three characters. Because && binds tighter than ||, the end-of-input
						// test is an alternative to the whole look-ahead.
						if (i < source.Length - 2 && source[i + 1] == '<' && source[i + 2] != ' ' || i == source.Length - 1)
						{
							state = (int)ParseState.TextEnd;
						}
					}
				}
				
				// Creating a string part from the matched character set.
				if (state == (int)ParseState.TagEnd || state == (int)ParseState.TextEnd || i == source.Length - 1)
				{
					// The i == Length - 1 test makes sure the final part is emitted even if it
					// never reached an end state, such as an unclosed quote. For example, a part
					// from start 3 ending at i 7 gives length 5.
					length = i - start + 1;
					if (state == (int)ParseState.TextEnd)
					{
						// Only parts that ended as text get uj replaced by MZ. Tag parts and an
						// unfinished trailing part are kept as read.
						parts.Add(source.Substring(start, length).Replace(StringTable.uj(), StringTable.MZ()));
					}
					else
					{
						parts.Add(source.Substring(start, length));
					}
				}
			}
			
			// Dividing the strings parts from the character set matching. Adding additional markup.
			bool inScript = false;
			StringBuilder builder = new StringBuilder();
			// The output always opens with Jz and closes with jQ, so an empty source yields just
			// those two strings.
			builder.Append(StringTable.Jz());
			// outputId lives outside the loop so that script text following a tag reuses that
			// tag's id.
			int outputId = 0;
			
			for (int j = 0; j < parts.Count; j++)
			{
				// Each leading EY is removed by dropping two characters and is replaced by one VN
				// in the output. The part can become empty this way, which the next test skips.
				while (parts[j].StartsWith(StringTable.EY()))
				{
					parts[j] = parts[j].Substring(2);
					builder.Append(StringTable.VN());
				}
				
				if (parts[j] != string.Empty)
				{
					if (parts[j][0] == '<')
					{
						parts[j] = parts[j].Replace(StringTable.EY(), StringTable.Vn());
						// The name is the text up to the first space or '>', uppercased, without
						// the '<'. So '<b class=x>' gives "B", '</p>' gives "/P", and '<>' gives
						// an empty name.
						string tagName = parts[j].Split(new char[]{' ', '>'}, 2)[0].ToUpper().Substring(1);
						
						// Output id.
						outputId = j;
						// A known name takes its id from tagTable. An unknown closing name gets
						// 248, and any other unknown name gets 240. An empty name keeps the part
						// index j.
						string mapped = tagTable[tagName];
						if (mapped != null)
						{
							outputId = int.Parse(mapped);
						}
						else if (tagName != string.Empty)
						{
							outputId = (tagName[0] == '/') ? 248 : 240;
						}
						
						// inScript is set by the tag named uW and cleared by the tag named uX. It
						// stays on for every part in between.
						if (tagName == StringTable.uW())
						{
							inScript = true;
						}
						else if (tagName == StringTable.uX())
						{
							inScript = false;
						}
						
						string processed = (inScript == true) ? parts[j].Replace(StringTable.VO(), StringTable.MX()).Replace(StringTable.jd(), StringTable.Mx()) : parts[j];
						
						// Output with an id tag.
						builder.Append(StringTable.jC() + outputId + StringTable.EV() + ProcessSpecial(processed) + StringTable.Vo());
					}
					else
					{
						
						// Text outside a script is written without an id wrapper, and EY is
						// replaced by gY after special characters are encoded. Script text is
						// wrapped with the id of the last tag seen.
						if (inScript == false)
						{
							// Output, replacing markup symbols.
							builder.Append(ProcessSpecial(parts[j]).Replace(StringTable.EY(), StringTable.gY()));
						}
						else
						{
							string scriptText = parts[j].Replace(StringTable.VO(), StringTable.MX()).Replace(StringTable.jd(), StringTable.Mx());
							builder.Append(StringTable.jC() + outputId + StringTable.EV() + ProcessSpecial(scriptText) + StringTable.Vo());
						}
					}
				}
			}
			
			builder.Append(StringTable.jQ());
			return builder.ToString();
		}
		
		private string ProcessSpecial(string s)
		{
			StringBuilder builder = new StringBuilder();
			for (int i = 0; i < s.Length; i++)
			{	
				// The cast to short turns characters above 32767 into negative numbers, which the
				// < 0 test catches. Every non-ASCII character is therefore written as its short
				// value between jP and jp; for 'é' that value is 233.
				if ((short)s[i] > 127 || (short)s[i] < 0)
				{
					builder.Append(StringTable.jP() + ((short)s[i]).ToString() + StringTable.jp());
				}
				else
				{
					builder.Append(s[i]);
				}
			}	
			return builder.ToString();		
		}
		
		/// <summary>
		/// Returns prettified variant of e-mail message body.
		/// </summary>
		/// <param name="source">Unprettified e-mail message body (html code only).</param>
		/// <returns>Prettified e-mail message body.</returns>
		public String ConvertMarkup(String source)
		{
			source = source.Replace(StringTable.VP(), StringTable.Vp());
			FillTagTable();
			
			StringCollection parts = new StringCollection();
			int start = 0;
			int length = 0;
			int state = (int)ParseState.Start;
			char quoteChar = ' ';
			for (int i = 0; i < source.Length; i++)
			{
				// Cleaning up
				if (state == (int)ParseState.TagEnd || state == (int)ParseState.TextEnd)
				{
					state = (int)ParseState.Start;
				}
				// Initial state.
				if (state == (int)ParseState.Start)
				{
					if (source[i] == '<')
					{
						state = (int)ParseState.InTag;
					}
					else
					{
						state = (int)ParseState.InText;
					}
					
					start = i;
				}
				
				if (state == (int)ParseState.InTag)
				{
					if (i > 2 && source.Length >= start + 4 && source.Substring(start, 4) == StringTable.Jy())
					{
						if (source.Substring(i - 2, 3) == StringTable.JZ() || i == source.Length - 1)
						{
							state = (int)ParseState.TagEnd;
						}
					}
					// <sometag someattr="avalue" otherattr='othervalue' (maybe /)>
					else if (source[i] == '\'' || source[i] == '"')
					{
						state = (int)ParseState.InQuote;
						quoteChar = source[i];
					}
					else if (source[i] == '>' || i == source.Length - 1)
					{
						state = (int)ParseState.TagEnd;
					}
				}
				else
				{
					if (state == (int)ParseState.InQuote && (source[i] == '>' || i == source.Length - 1))
					{
						state = (int)ParseState.InTag;
						quoteChar = ' ';
					}
					else if (state == (int)ParseState.InQuote && quoteChar == source[i])
					{
						state = (int)ParseState.InTag;
						quoteChar = ' ';
					}
					else if (state == (int)ParseState.InText)
					{
						// Unlike ConvertHtml, text here ends before any '<', even one followed by
						// a space.
						if (i < source.Length - 1 && source[i + 1] == '<' || i == source.Length - 1)
						{
							state = (int)ParseState.TextEnd;
						}
					}
				}
				
				// Creating a string part from the matched character set.
				if (state == (int)ParseState.TagEnd || state == (int)ParseState.TextEnd || i == source.Length - 1)
				{
					length = i - start + 1;
					// Every part is at least one character long, which the parts[j][0] test below
					// relies on. No text replacement happens at this stage.
					parts.Add(source.Substring(start, length));
				}
			}
			
			// Dividing the strings parts from the character set matching. Adding additional markup.
			StringBuilder builder = new StringBuilder();
			builder.Append(StringTable.Jz());
			bool skipRow = false;
			bool hidden = false;
			bool inBlock = false;
			for (int j = 0; j < parts.Count; j++)
			{
				if (parts[j][0] == '<')
				{
					// Tag parts containing VQ are dropped entirely and leave skipRow unchanged.
					if (parts[j].IndexOf(StringTable.VQ()) > -1)
					{
						continue;
					}
					
					parts[j] = parts[j].Replace(StringTable.EY(), StringTable.Vn());
					string tagName = parts[j].Split(new char[]{' ', '>'}, 2)[0].ToUpper().Substring(1);
					
					// Output id
					int outputId = j;
					string mapped = tagTable[tagName];
					if (mapped != null)
					{
						outputId = int.Parse(mapped);
					}
					else if (tagName != string.Empty)
					{
						outputId = (tagName[0] == '/') ? 248 : 240;
					}
					
					// jA is written before every tag except the first part and a tag that follows
					// a jL tag, where skipRow suppresses it. Blank text between the two tags does
					// not reset skipRow.
					if (j > 0 && skipRow == false)
					{
						builder.Append(StringTable.jA());
					}
					
					// Text formatting.
					if (parts[j].Trim().ToUpper().StartsWith(StringTable.jB()) || parts[j].Trim().ToUpper().StartsWith(StringTable.jb()))
					{
						builder.Append(StringTable.jC() + outputId + StringTable.EV() + parts[j] + StringTable.jc());
						skipRow = false;
					}
					else if (parts[j].Trim().ToUpper().StartsWith(StringTable.jD()))
					{
						builder.Append(StringTable.jC() + outputId + StringTable.EV() + parts[j] + StringTable.jd());
						skipRow = false;
					}
					else if (parts[j].Trim().ToUpper().StartsWith(StringTable.jE()) || parts[j].Trim().ToUpper().StartsWith(StringTable.je()))
					{
						builder.Append(StringTable.jC() + outputId + StringTable.EV() + parts[j] + StringTable.jF());
						skipRow = false;
					}
					else if (parts[j].Trim().ToUpper().StartsWith(StringTable.jf()) || parts[j].Trim().ToUpper().StartsWith(StringTable.jG()))
					{
						builder.Append(StringTable.jC() + outputId + StringTable.EV() + parts[j] + StringTable.jg());
						skipRow = false;
					}
					else if (parts[j].Trim().ToUpper().StartsWith(StringTable.jH()) || parts[j].Trim().ToUpper().StartsWith(StringTable.Vq()))
					{
						builder.Append(StringTable.jC() + outputId + StringTable.EV() + parts[j] + StringTable.jh());
						skipRow = false;
					}
					else if (parts[j].Trim().ToUpper().StartsWith(StringTable.jI()) || parts[j].Trim().ToUpper().StartsWith(StringTable.VR()))
					{
						builder.Append(StringTable.jC() + outputId + StringTable.EV() + parts[j] + StringTable.ji());
						skipRow = false;
					}
					else if (parts[j].Trim().ToUpper().StartsWith(StringTable.jJ()))
					{
						builder.Append(StringTable.jC() + outputId + StringTable.EV() + parts[j] + StringTable.jj());
						skipRow = false;
					}
					else if (parts[j].Trim().ToUpper().StartsWith(StringTable.jK()))
					{
						builder.Append(StringTable.jC() + outputId + StringTable.EV() + parts[j] + StringTable.jk());
						skipRow = false;
					}
					else if (parts[j].Trim().ToUpper().StartsWith(StringTable.jL()))
					{
						// The value is taken from between the first and last double quote, else
						// the first and last single quote, else from after '=' up to the last '>'.
						// A quote at index 0 counts as absent. For '<x href="abc">' the quotes sit
						// at 8 and 12, giving "abc".
						int openIndex = parts[j].IndexOf('"');

                        int closeIndex = -1;
                        if(openIndex > 0)
				        {
                            closeIndex = parts[j].LastIndexOf('"');
				        }
                        else
				        {
                            openIndex = parts[j].IndexOf('\'');

                            if(openIndex > 0)
					        {
                                closeIndex = parts[j].LastIndexOf('\'');
					        }
                            else
                            {
                                openIndex = parts[j].IndexOf('=');
                                if(openIndex > 0)
                                {
                                    closeIndex = parts[j].LastIndexOf('>');
                                }
                            }
				        }

                        // With only one quote character, open and close coincide, so the value
                        // runs up to the first '>' instead.
                        if(openIndex == closeIndex && openIndex != -1)
				        {
                            closeIndex = parts[j].IndexOf('>');
				        }
                        
                        string value = string.Empty;

                        if(openIndex != -1 && closeIndex != -1)
				        {
                            value = parts[j].Substring(openIndex + 1, closeIndex - openIndex - 1);
				        }
						builder.Append(StringTable.jC() + outputId + StringTable.EV() + parts[j] + StringTable.jl() + value + StringTable.jM());
						
						// skipRow suppresses jA before the next tag, and inBlock makes the next jm
						// tag append jN first.
						skipRow = true;
						inBlock = true;
					}
					else if (parts[j].Trim().ToUpper().StartsWith(StringTable.jm()))
					{
						if (inBlock == true)
						{
							skipRow = false;
							inBlock = false;
							builder.Append(StringTable.jN());
						}
						builder.Append(StringTable.jC() + outputId + StringTable.EV() + parts[j] + StringTable.jd());
						
						skipRow = false;
						inBlock = false;
					}
					else if (parts[j].Trim().ToUpper().StartsWith(StringTable.jn()))
					{
						// jn and jO tags write nothing themselves. While hidden is set, text parts
						// are dropped, but tags are still written.
						hidden = true;
					}
					else if (parts[j].Trim().ToUpper().StartsWith(StringTable.jO()))
					{
						hidden = false;
					}
					else
					{
						builder.Append(StringTable.jC() + outputId + StringTable.EV() + parts[j] + StringTable.jd());
						skipRow = false;
					}
				}
				else
				{
					// Whitespace-only text is skipped and leaves skipRow as it was. Other text
					// gets the jo prefix and the same character encoding as ProcessSpecial,
					// inlined here.
					if (parts[j].Trim() != string.Empty && hidden == false)
					{
						builder.Append(StringTable.jo());
				
						for (int i = 0; i < parts[j].Length; i++)
						{	
							if ((short)parts[j][i] > 127 || (short)parts[j][i] < 0)
							{
								builder.Append(StringTable.jP() + ((short)parts[j][i]).ToString() + StringTable.jp());
							}
							else
							{
								builder.Append(parts[j][i]);
							}
						}		
					
						skipRow = false;
					}
				}
			}
			
			builder.Append(StringTable.jQ());
			return builder.ToString();
		}
	}
}
