using System;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using System.Security.Cryptography;
using System.Collections;
using System.Collections.Specialized;

using App.Strings;
using ByteUtil;
using MailBee.Mime;

namespace Binary
{
	/// <summary>
	/// Internal utility static methods.
	/// </summary>
	internal class MailHelpers
	{
		/// <summary>
		/// The class has only static members, and the private constructor blocks instances.
		/// </summary>
		private MailHelpers () {}
		/// <summary>
		/// Replaces lone CR characters with LF.
		/// </summary>
		private static void NormalizeLineFeeds(ByteSegment data)
		{
				// The segment is changed in place. An empty segment must return here, because the
				// check after the loop would otherwise read the byte at Start.
				if(data.Count () <= 0)
						return;

				// replace every CR which is not followed by LF
				int i = data.Start ();
				// Stops one byte short so that i + 1 stays inside the segment. The last byte has
				// no follower and is handled after the loop.
				for(; i < data.Start () + data.Count () - 1; i++)
				{
						if(data.Bytes () [i] == 13 && data.Bytes () [i + 1] != 10)
								data.Bytes () [i] = 10;
				}
				if(data.Bytes () [i] == 13)
						data.Bytes () [i] = 10;
		}
		/// <summary>
		/// Checks the first lines of the text for lone CR characters and converts them into LF.
		/// </summary>
		public static bool ContainsLoneCarriageReturn(ByteSegment data)
		{
			// Only the first 10 line ends are examined, and a CRLF counts as one. A lone CR among
			// them, including a CR as the last byte, normalizes the whole segment in place and
			// returns true. Otherwise the result is false, even if a lone CR appears later.
			// Example: "a\r\nb\rc" has one CRLF and then a lone CR, so it becomes "a\r\nb\nc" and
			// true is returned.
			int count = 0;

			for (int i = data.Start(); i < data.Start() + data.Count(); i++)
			{
				if (data.Bytes()[i] == 0x0D)
				{
					if ((i < data.Start() + data.Count() - 1) && (data.Bytes()[i + 1] == 0x0A))
					{
						// Step over the LF so the pair is counted once.
						i++;
						count++;
					}
					else
					// CR needs to be converted into LF
					{
						// CR is found
						NormalizeLineFeeds(data);
						// CR must be changed into LF
						return true;
					}
				}
				else if (data.Bytes()[i] == 0x0A)
				{
					// LF is found
					count++;
				}
				if (count == 10)
					return false;   
			}
			return false;
		}

		/// <summary>
		/// Parses date from string representation.
		/// </summary>
		public static DateTime ParseDate(string dateString, ToggleState timeBias)
		{
			// Returned unchanged when the text does not match, so callers get DateTime.MinValue
			// rather than an exception.
			DateTime result = DateTime.MinValue;

			dateString = dateString.Trim();

			// Lowercasing here lets ParseMonth and the zone names in ApplyTimeZone compare against
			// lowercase literals.
			Match matchDateElems = HeaderPatterns.Date.Match(dateString.ToLower());
			if (matchDateElems.Success)
			{
				try
				{
					// Year
					int iYear = int.Parse(matchDateElems.Groups["year"].Value, CultureInfo.InvariantCulture);
					// Two-digit years pivot at 30: 31 to 99 become 1931 to 1999, and 0 to 30
					// become 2000 to 2030. Example: "97" gives 1997 and "05" gives 2005.
					if (iYear < 100)
					{
						if (iYear > 30)
							iYear += 1900;
						else
							iYear += 2000;
					}

					// Month
					int iMonth = ParseMonth(matchDateElems.Groups["month"].Value);
					// An unknown month name falls back to January instead of failing.
					if (-1 == iMonth)
						iMonth = 1;

					// Day
					int iDay = int.Parse(matchDateElems.Groups["day"].Value,
						CultureInfo.InvariantCulture);

					// Hour
					int iHour = int.Parse(matchDateElems.Groups["hour"].Value,
						CultureInfo.InvariantCulture);
					// With FixBadDates an out-of-range hour is clamped, so 24 becomes 23. Without
					// it, the DateTime constructor throws and the error is wrapped below. The day
					// is never clamped, so 31 Feb always throws.
					if (iHour > 23 && MailBee.Global.FixBadDates)
						iHour = 23;

					// Minute
					int iMinute = int.Parse(matchDateElems.Groups["minute"].Value,
						CultureInfo.InvariantCulture);
					if (iMinute > 59 && MailBee.Global.FixBadDates)
						iMinute = 59;

					// Second
					int iSecond = ("" != matchDateElems.Groups["seconds"].Value) ?
						int.Parse(matchDateElems.Groups["seconds"].Value,
						CultureInfo.InvariantCulture) : 0;
					if (iSecond > 59 && MailBee.Global.FixBadDates)
						iSecond = 59;

					// Invalid components throw ArgumentOutOfRangeException here. The catches below
					// wrap it, with the more specific type listed first as C# requires.
					result = new DateTime(iYear, iMonth, iDay, iHour, iMinute, iSecond);

					// The offset is applied after the value is built, so DateTime arithmetic
					// handles day and month rollover. Example: 23:30 -0700 becomes 06:30 the next
					// day.
					result = ApplyTimeZone(result, matchDateElems.Groups["tz"].Value,
						matchDateElems.Groups["tzname"].Value, timeBias);
				}
				catch (ArgumentOutOfRangeException e)
				{
					throw new MailBee.MailBeeDateParsingException(43, e);
				}
				catch (ArgumentException e)
				{
					throw new MailBee.MailBeeDateParsingException(43, e);
				}
			}
			return result;
		}

		/// <summary>
		/// Returns string representation of DateTime value, according to email RFC.
		/// </summary>
		public static string FormatDateWithOffset(DateTime date)
		{
			TimeSpan ts = TimeZone.CurrentTimeZone.GetUtcOffset(date);
			string sign = "+";
			int hh = ts.Hours;
			int mm = ts.Minutes;
			if (hh < 0 || mm < 0)
			{
				sign = "-";
				hh = Math.Abs(hh);
				mm = Math.Abs(mm);
			}
			string zon = string.Format(CultureInfo.InvariantCulture, " {0}{1}{2}",
				sign, (hh < 10) ? string.Format(CultureInfo.InvariantCulture, "0{0}",
				hh.ToString(CultureInfo.InvariantCulture)) : hh.ToString(CultureInfo.InvariantCulture),
				(mm < 10) ? string.Format(CultureInfo.InvariantCulture, "0{0}", mm.ToString(CultureInfo.InvariantCulture)) :
				mm.ToString(CultureInfo.InvariantCulture));
			// Invariant culture keeps day and month names in English whatever the thread culture.
			string result = date.ToString("ddd, d MMM yyyy HH:mm:ss '+0000'",CultureInfo.InvariantCulture);
			if (date.Kind != DateTimeKind.Utc)
				result = result.Replace(" +0000", zon);
			
			return result;
		}

		/// <summary>
		/// Returns the number of month by its 3-letter shorthand.
		/// </summary>
		private static int ParseMonth(string month)
		{
			// Expects lowercase three-letter names and returns -1 for anything else, including
			// capitalized forms.
			if (month == "jan") return 1;
			if (month == "feb") return 2;
			if (month == "mar") return 3;
			if (month == "apr") return 4;
			if (month == "may") return 5;
			if (month == "jun") return 6;
			if (month == "jul") return 7;
			if (month == "aug") return 8;
			if (month == "sep") return 9;
			if (month == "oct") return 10;
			if (month == "nov") return 11;
			if (month == "dec") return 12;
			return -1;
		}

		/// <summary>
		/// Applies the time zone to the date and converts it to the requested representation.
		/// </summary>
		private static DateTime ApplyTimeZone(DateTime dt, string zoneOffset, string zoneName, ToggleState timeBias)
		{
			// A numeric offset takes precedence over a zone name, and an unknown name leaves the
			// value unshifted.
			if (zoneOffset != null && zoneOffset.Length > 0)
			{
				// numeric offset such as "-0700"
				zoneOffset = zoneOffset.Trim();
				// The first character is taken as the sign, and anything but '-' counts as
				// positive.
				char cSign = zoneOffset[0];
				zoneOffset = zoneOffset.Remove(0, 1);
				int n = 0;
				try  { n = int.Parse(zoneOffset, CultureInfo.InvariantCulture); }
				catch (FormatException) { }
				// Subtracting the offset yields UTC. Example: "-0700" gives n 700, hh 7 and mm 0,
				// so 10:00 becomes 17:00, while "+0530" subtracts 5 h 30 min. Digits that fail to
				// parse leave n at 0, so there is no shift.
				int hh = n / 100;
				int mm = n % 100;
				int sign = (cSign == '-')?-1:1;

				dt = dt.AddHours(-1*sign*hh);
				dt = dt.AddMinutes(-1*sign*mm);
				
			}
			else
			{
				if (zoneName != null && zoneName.Length > 0)
				{
					char[] trimChars = {' ', '(', ')'};
					// Spaces and parentheses are trimmed, so "(est)" matches "est".
					zoneName = zoneName.Trim(trimChars);
					switch (zoneName)
					{
						case "est":
							dt = dt.AddHours(5);
							break;
						case "edt":
							dt = dt.AddHours(4);
							break;
						case "cst":
							dt = dt.AddHours(6);
							break;
						case "cdt":
							dt = dt.AddHours(5);
							break;
						case "mst":
							dt = dt.AddHours(7);
							break;
						case "mdt":
							dt = dt.AddHours(6);
							break;
						case "pst":
							dt = dt.AddHours(8);
							break;
						case "pdt":
							dt = dt.AddHours(7);
							break;
						default:
							break;
					}
				}
			}

			// The value here has Unspecified kind, which TimeZone.ToLocalTime treats as UTC. Any
			// state other than Off keeps the value and marks it as UTC.
			if (timeBias == ToggleState.Off)
			{
				dt = TimeZone.CurrentTimeZone.ToLocalTime(dt);
			}
			else
			{
				dt = DateTime.SpecifyKind(dt, DateTimeKind.Utc);
			}
			return dt;
		}

		/// <summary>
		/// Adds \&lt; before, and \&gt; after the string unless it is already enclosed.
		/// </summary>
		/// <returns>Formated string.</returns>
		public static string EnsureQuoted(string value)
		{
			// null passes through as null. A value with only one bracket gets both, so "<a"
			// becomes "<<a>".
			if (value != null)
			{
				if (!(value.StartsWith("<") && value.EndsWith(">")))
				{
					value = string.Format(CultureInfo.InvariantCulture, "<{0}>", value);
				}
			}
			return value;
		}

		/// <summary>
		/// Retrieves MIME file type from the registry by extension.
		/// </summary>
		private static string GetContentTypeFromRegistry(string defaultType, string extension)
		{
			// Reads the "Content Type" value of the subkey named by the dotted extension. Any
			// exception keeps defaultType. A key without that value yields null, which GetContentType replaces.
			Microsoft.Win32.RegistryKey key = null;
			try
			{
				key = Microsoft.Win32.Registry.ClassesRoot;
				if (null != key)
					key = key.OpenSubKey(string.Format(CultureInfo.InvariantCulture, @".{0}", extension));

				if (null != key)
					defaultType = (string)key.GetValue("Content Type");
			}
			catch { }
			finally
			{
				if (null != key)
					key.Close();
			}

			return defaultType;
		}

		/// <summary>
		/// Returns content type string for the specified extension.
		/// </summary>
		public static string GetContentType(string extension)
		{
			string mimeRetVal = StringTable.VU();

			if (extension == null || extension.Length == 0)
				return mimeRetVal;

			// The leading dot is dropped and the table comparison is lowercase, but the registry
			// lookup still gets the original case.
			if (extension[0] == '.')
				extension = extension.Remove(0, 1);

			string ext = extension.ToLower();

			if (ext == StringTable.xg())
				return StringTable.YC();
			if (ext == StringTable.xH())
				return StringTable.Yc();
			if (ext == StringTable.xh() || ext == StringTable.xI() || ext == StringTable.xi())
				return StringTable.YD();
			if (ext == StringTable.xJ() || ext == StringTable.xj())
				return StringTable.Yd();
			if (ext == StringTable.xK() || ext == StringTable.xk() || ext == StringTable.xL() || ext == StringTable.xl()
				|| ext == StringTable.xM() || ext == StringTable.WY() || ext == StringTable.xm())
				return StringTable.VU();
			if (ext == StringTable.xN())
				return StringTable.YE();
			if (ext == StringTable.xn())
				return StringTable.Ye();
			if (ext == StringTable.xO())
				return StringTable.YF();
			if (ext == StringTable.xo())
				return StringTable.Yf();
			if (ext == StringTable.xP() || ext == StringTable.xp() || ext == StringTable.xQ())
				return StringTable.YG();
			if (ext == StringTable.xq())
				return StringTable.Yg();
			if (ext == StringTable.XK())
				return StringTable.YH();
			if (ext == StringTable.xR())
				return StringTable.Yh();
			if (ext == StringTable.xr() || ext == StringTable.Xj())
				return StringTable.wf();
			if (ext == StringTable.xS())
				return StringTable.YI();
			if (ext == StringTable.xs())
				return StringTable.Yi();
			if (ext == StringTable.xT() || ext == StringTable.xt())
				return StringTable.wF();
			if (ext == StringTable.XL())
				return StringTable.YJ();
			if (ext == StringTable.xU())
				return StringTable.Yj();
			if (ext == StringTable.xu() || ext == StringTable.xV())
				return StringTable.YK();
			if (ext == StringTable.xv() || ext == StringTable.xW() || ext == StringTable.xw())
				return StringTable.Yk();
			if (ext == StringTable.xX() || ext == StringTable.xx())
				return StringTable.YL();
			if (ext == StringTable.xY())
				return StringTable.Yl();
			if (ext == StringTable.xy() || ext == StringTable.xZ() || ext == StringTable.xz())
				return StringTable.YM();
			if (ext == StringTable.YA() || ext == StringTable.Ya())
				return StringTable.Ym();
			if (ext == StringTable.YB())
				return StringTable.YN();
			if (ext == StringTable.Yb())
				return StringTable.Jx();

			// The registry is consulted only for extensions not listed above, and only when
			// MailBee.Global.CanUseRegistry() returns true.
			if (MailBee.Global.CanUseRegistry())
			{
				mimeRetVal = GetContentTypeFromRegistry(mimeRetVal, extension);
			}

			// The registry may yield null, so fall back to the default type.
			if (mimeRetVal != null)
				return mimeRetVal;
			return StringTable.VU();
		}

		/// <summary>
		/// Returns the file extension for the specified content type.
		/// </summary>
		public static string GetFileExtension(string contentType)
		{
			// A null content type throws here. Several extensions share one type in
			// GetContentType, so the reverse mapping picks one of them. Unknown types get YP().
			string ctOrigin = contentType.ToLower();

			if (ctOrigin == StringTable.Yn())
				return StringTable.Yo();
			if (ctOrigin == StringTable.YC())
				return StringTable.xg();
			if (ctOrigin == StringTable.Yc())
				return StringTable.xH();
			if (ctOrigin == StringTable.YD() || ctOrigin == StringTable.YO())
				return StringTable.xI();
			if (ctOrigin == StringTable.Yd())
				return StringTable.xJ();
			if (ctOrigin == StringTable.YE())
				return StringTable.xN();
			if (ctOrigin == StringTable.Ye())
				return StringTable.xn();
			if (ctOrigin == StringTable.YF())
				return StringTable.xO();
			if (ctOrigin == StringTable.Yf())
				return StringTable.xo();
			if (ctOrigin == StringTable.YG())
				return StringTable.xQ();
			if (ctOrigin == StringTable.Yg())
				return StringTable.xq();
			if (ctOrigin == StringTable.YH() || ctOrigin == StringTable.Yi())
				return StringTable.XK();
			if (ctOrigin == StringTable.Yh())
				return StringTable.xR();
			if (ctOrigin == StringTable.wf())
				return StringTable.xr();
			if (ctOrigin == StringTable.YI())
				return StringTable.xS();
			if (ctOrigin == StringTable.wF())
				return StringTable.xT();
			if (ctOrigin == StringTable.YJ())
				return StringTable.XL();
			if (ctOrigin == StringTable.Yj())
				return StringTable.xU();
			if (ctOrigin == StringTable.YK())
				return StringTable.xu();
			if (ctOrigin == StringTable.Yk())
				return StringTable.xw();
			if (ctOrigin == StringTable.YL())
				return StringTable.xX();
			if (ctOrigin == StringTable.Yl())
				return StringTable.xY();
			if (ctOrigin == StringTable.YM())
				return StringTable.xZ();
			if (ctOrigin == StringTable.Ym())
				return StringTable.Ya();
			if (ctOrigin == StringTable.YN())
				return StringTable.YB();
			if (ctOrigin == StringTable.Jx())
				return StringTable.Yb();

			return StringTable.YP();
		}

		/// <summary>
		/// Retrieves attachment file name, and if it fails, composes it based on attachment's content type.
		/// </summary>
		public static string GetAttachmentFileName(MailBee.Mime.Attachment attachment, string subject)
		{
			// The subject of an enclosed message, when it can be read, replaces the given subject
			// as the fallback name.
			if (attachment.IsMessageInside)
			{
				MailMessage innerMsg = attachment.GetEncapsulatedMessage();
				if (null != innerMsg)
					subject = innerMsg.Subject;
			}

			return ChooseFileName(
				attachment.GetFileName(),
				attachment.GetName(),
				attachment.ContentType,
				subject);
		}


		/// <summary>
		/// Retrieves attachment file name, and if it fails, composes it based on attachment's content type.
		/// </summary>
		public static string ChooseFileName(string fileName, string name, string contentType, string subject)
		{
			string retVal = string.Empty;
			// Preference order is fileName, then name, then the subject plus an extension from
			// contentType, then 20 random hex characters plus that extension. Every result goes
			// through TextEncoder.ToSafeFileName.
			if (fileName != null && fileName.Length != 0)
				retVal = fileName;
			else if (name != null && name.Length != 0)
				retVal = name;
			else
			{
				string subjPart = string.Empty;
				if (null != subject && subject.Length != 0)
					subjPart = subject;
				else
					subjPart = GenerateRandomHex();

				retVal = string.Format(CultureInfo.InvariantCulture, "{0}.{1}",
					subjPart,
					GetFileExtension(contentType));
			}

			retVal = App.Delivery.TextEncoder.ToSafeFileName(retVal);
			return retVal;
		}

		/// <summary>
		/// Returns delimiter by enum
		/// </summary>
		/// <param name="delimiter">Character delimiter enum</param>
		/// <returns>Delimiter</returns>
		public static string GetAddressDelimiter(AddressDelimeterChar delimiter)
		{
			switch (delimiter)
			{
				case AddressDelimeterChar.Comma:
					return StringTable.hW();
				case AddressDelimeterChar.Semicolon:
					return StringTable.gz();
				// Unknown values use the same string as Comma.
				default:
					return StringTable.hW();
			}
		}

		/// <summary>
		/// Splits a string into a name and a value at the specified delimiter.
		/// </summary>
		public static NameValuePair ParseNameValue(string text,char delimiter)
		{
			NameValuePair retVal = new NameValuePair();
			if(null == text)
				return retVal;

			// Splits at the first delimiter only, and both sides lose surrounding spaces, tabs and
			// double quotes. Example: charset = "utf-8" split at '=' gives "charset" and "utf-8",
			// the latter passed through HeaderDecoder.DecodeWords. Without a delimiter, an empty
			// NameValuePair is returned.
			int iPos = text.IndexOf(delimiter);
			if(-1 != iPos)
			{
				char[] trimChars = {' ', '\t', '"'};
				retVal.SetName(text.Substring(0,iPos).Trim(trimChars));
				retVal.SetValue(HeaderDecoder.DecodeWords(text.Substring(iPos+1,text.Length-(iPos+1)).Trim(trimChars)));
			}
			return retVal;
		}

		/// <summary>
		/// Returns the characters used for unfolding.
		/// </summary>
		public static char[] WhitespaceChars()
		{
			// A new array is built on each call, so a caller that changes it affects no other
			// caller.
			return new char[] { '\t', ' ' };
		}

		/// <summary>
		/// Gets a text representation of a sensitivity value.
		/// </summary>
		public static string SensitivityToString(MailBee.Mime.MailSensitivity sensitivity)
		{
			switch(sensitivity)
			{
				case MailBee.Mime.MailSensitivity.Confidential:
					return StringTable.Yp();
				// None yields an empty string, as does any undefined value.
				case MailBee.Mime.MailSensitivity.None:
					return string.Empty;
				case MailBee.Mime.MailSensitivity.Normal:
					return StringTable.YQ();
				case MailBee.Mime.MailSensitivity.Personal:
					return StringTable.Yq();
				case MailBee.Mime.MailSensitivity.Private:
					return StringTable.YR();
				default:
					return string.Empty;
			}
		}

		/// <summary>
		/// Gets a sensitivity value from its text representation.
		/// </summary>
		public static MailSensitivity ParseSensitivity(string sensitivity)
		{
			// A null argument throws, and unrecognized text maps to None.
			string value = sensitivity.ToLower();
			if (value == StringTable.Yr())
				return MailBee.Mime.MailSensitivity.Confidential;
			if (value == "")
				return MailBee.Mime.MailSensitivity.None;
			if (value == StringTable.YS())
				return MailBee.Mime.MailSensitivity.Normal;
			if (value == StringTable.Ys())
				return MailBee.Mime.MailSensitivity.Personal;
			if (value == StringTable.YT())
				return MailBee.Mime.MailSensitivity.Private;
			return MailBee.Mime.MailSensitivity.None;
		}

		/// <summary>
		/// Gets a text representation of a priority value.
		/// </summary>
		public static string PriorityToString(MailBee.Mime.MailPriority priority, bool extended)
		{
			switch(priority)
			{
				case MailPriority.Highest:
					return extended ? StringTable.YU() : StringTable.Yt();
				case MailPriority.High:
					return extended ? StringTable.YV() : StringTable.Yu();
				case MailPriority.Normal:
					return extended ? StringTable.Yv() : StringTable.YQ();
				case MailPriority.Low:
					return extended ? StringTable.Yw() : StringTable.YW();
				case MailPriority.Lowest:
					return extended ? StringTable.Yx() : StringTable.YX();
				default:
					return string.Empty;
			}
		}

		/// <summary>
		/// Gets a priority value from its text representation.
		/// </summary>
		public static MailBee.Mime.MailPriority ParsePriority(string priority)
		{
			if (priority != null && priority.Length > 0)
			{
				priority = priority.Trim().ToLower();
				// Texts of one or two characters skip the keyword tests. The tests run in this
				// order and the first keyword contained wins, so the Highest and Lowest keywords
				// are checked before High and Low.
				if (priority.Length > 2)
				{
					if (-1 != priority.IndexOf(StringTable.YY()))
						return MailPriority.Highest;
					if (-1 != priority.IndexOf(StringTable.Yy()))
						return MailPriority.High;
					if (-1 != priority.IndexOf(StringTable.YS()))
						return MailPriority.Normal;
					if (-1 != priority.IndexOf(StringTable.YZ()))
						return MailPriority.Lowest;
					if (-1 != priority.IndexOf(StringTable.Yz()))
						return MailPriority.Low;
				}
				// Otherwise the leading digit decides, from 1 as Highest to 5 as Lowest, so "2"
				// gives High. Anything else gives None.
				switch (priority[0])
				{
					case '1':
						return MailPriority.Highest;
					case '2':
						return MailPriority.High;
					case '3':
						return MailPriority.Normal;
					case '4':
						return MailPriority.Low;
					case '5':
						return MailPriority.Lowest;
				}
			}
			return MailPriority.None;

		}

		/// <summary>
		/// Wraps (splits) text into lines of specified length.
		/// </summary>
		public static string WrapText(string text, int _wrapLength)
		{
			return WrapTextCore(text, _wrapLength, StringTable.SA());
		}

		/// <summary>
		/// Wraps (splits) text into lines of specified length.
		/// </summary>
		public static string WrapTextWithoutIndent(string _allText, int _wrapLength)
		{
			return WrapTextCore(_allText, _wrapLength, string.Empty);
		}

		/// <summary>
		/// Splits on LF and drops a trailing CR from each line. Each nonempty line is then broken
		/// before a space or tab, so the whitespace starts the continuation. Example: width 10 and
		/// "aaaa bbbb cccc dddd". The backward search from 10 finds the space at 9, so "aaaa bbbb"
		/// is emitted, start becomes 9 and end 19. The rest, " cccc dddd", goes out whole because
		/// end passes the length.
		/// </summary>
		private static string WrapTextCore(string _allText, int _wrapLength, string _lineEnd)
		{
			char[] unfolder = new char[] { ' ', '\t' };

			if(null == _allText)
				return string.Empty;
			// Text shorter than the width comes back unchanged, with its CRs and leading tabs
			// kept.
			if(_wrapLength > _allText.Length)
				return _allText;

			string[] lines = _allText.Split(new char[] {'\n'});

			for (int q = 0; q < lines.Length; q++)
			{
				if(0 == lines[q].Length)
				{
					continue;
				}

				// compose result string
				StringBuilder sb = new StringBuilder();
				int start = 0;

				string currentLine = lines[q];
				if('\r' == currentLine[currentLine.Length-1])
				{
					currentLine = currentLine.Substring(0,currentLine.Length-1);
				}

				// Only WrapText, which passes SA(), drops one leading tab from each line.
				if(_lineEnd == StringTable.SA() && "" != currentLine && '\t' == currentLine[0])
					currentLine = currentLine.Substring(1,currentLine.Length-1);
				int end = _wrapLength;

				while(start < currentLine.Length)
				{
					if (end >= currentLine.Length)
					{
						sb.AppendFormat(null, StringTable.@if(), currentLine.Substring(start));
						break;
					}
					else
					{
						int pos = currentLine.LastIndexOfAny(unfolder, end, _wrapLength);
						// There is no whitespace in the last width characters, so break at the
						// next whitespace after end, leaving an overlong word whole. If there is
						// none, end keeps growing until the rest is appended.
						if (-1 == pos)
						{
							pos = currentLine.IndexOfAny(unfolder, end);
							if (pos > 0)
							{
								string line = currentLine.Substring(start, pos-start);
								sb.AppendFormat(null,"{0}{1}", line, StringTable.EY());
								start = pos;
								end = start + _wrapLength;
							}
							else
							{
								end += _wrapLength;
							}
						}
						else
						{
							string line = currentLine.Substring(start, pos-start);
							sb.AppendFormat(null,"{0}{1}", line, StringTable.EY());
							start = pos;
							// The next window is measured from the break.
							end = start + _wrapLength;
						}
					}
				}
				lines[q] = sb.ToString();
			}
			return string.Join(StringTable.EY()+_lineEnd, lines);
		}

		/// <summary>
		/// Generates 20 random hexadecimal characters.
		/// </summary>
		public static string GenerateRandomHex()
		{
			// 10 random bytes will be transformed to the 20 characters in the add step
			byte[] iRandData = new byte[10];

			// Generate random bytes
			RandomNumberGenerator iRandGen = new RNGCryptoServiceProvider();
			// Nonzero bytes mean the pair "00" never appears in the result.
			iRandGen.GetNonZeroBytes(iRandData);
			// Convert each byte into 2 chars
			return BytesToHex(iRandData);
		}

		/// <summary>
		/// Converts a hexadecimal string into a byte array.
		/// </summary>
		public static byte[] HexToBytes(string data)
		{
			byte [] retval = new byte[0];
			if(null != data)
			{
				// Null or odd-length input gives an empty array. A pair that is not hex makes
				// byte.Parse throw. HexNumber also allows leading and trailing whitespace, so " f"
				// parses as 0x0F. Example: "0aFF" gives 0x0A, 0xFF.
				if((data.Length % 2) == 0)
				{
				retval = new byte[data.Length/2];
					for(int i = 0, j = 0; i < data.Length; i+=2, j++)
					{
						byte b = byte.Parse(data.Substring(i,2), NumberStyles.HexNumber,
							CultureInfo.InvariantCulture);
						retval[j]= b;
					}
				}
			}
			return retval;
		}

		/// <summary>
		/// Converts a byte array into a hexadecimal string.
		/// </summary>
		/// <param name="data">Byte array to convert.</param>
		/// <returns>String retrieved from the byte array.</returns>
		public static string BytesToHex(byte[] data)
		{
			StringBuilder retval = new StringBuilder();
			foreach ( byte b in data )
			retval.Append( b.ToString( "x2" ));
			return retval.ToString  ();
		}

		/// <summary>
		/// Performs simplified mailmerge procedure applied to text string.
		/// </summary>
		public static int MailMerge(string _oldValue, string _newValue, MailBee.Mime.MailMergeTargets _targets, MailBee.Mime.MailMessage _message)
		{
			// Returns the total number of replacements over all selected targets.
			int iRetVal = 0;
			int iReplaceCount = 0;

			// Body
			if ((_targets & MailMergeTargets.BodyHtmlText) == MailMergeTargets.BodyHtmlText)
			{
				_message.BodyHtmlText = ReplaceAll((_message.BodyHtmlText), _oldValue,_newValue, out iReplaceCount);
				iRetVal += iReplaceCount;
			}
			if ((_targets & MailMergeTargets.BodyPlainText) == MailMergeTargets.BodyPlainText)
			{
				_message.BodyPlainText = ReplaceAll((_message.BodyPlainText), _oldValue, _newValue, out iReplaceCount);
				iRetVal += iReplaceCount;
			}

			// Addresses
			if ((_targets & MailMergeTargets.From) == MailMergeTargets.From)
			{
				// Addresses are replaced in their string form and then rebuilt from that string.
				_message.From = EmailAddress.Parse(ReplaceAll((_message.From.ToString()),_oldValue,_newValue,out iReplaceCount), _message.From.GetCharset());
				iRetVal += iReplaceCount;
			}
			if ((_targets & MailMergeTargets.Recipients) == MailMergeTargets.Recipients)
			{
				// The Recipients target covers To, Bcc and Cc together.
				_message.To = EmailAddressCollection.Parse(ReplaceAll((_message.To.ToString()),_oldValue,_newValue,out iReplaceCount), _message.To.GetCharset()); iRetVal += iReplaceCount;
				_message.Bcc = EmailAddressCollection.Parse(ReplaceAll((_message.Bcc.ToString()),_oldValue,_newValue,out iReplaceCount), _message.Bcc.GetCharset()); iRetVal += iReplaceCount;
				_message.Cc = EmailAddressCollection.Parse(ReplaceAll((_message.Cc.ToString()),_oldValue,_newValue, out iReplaceCount), _message.Cc.GetCharset()); iRetVal += iReplaceCount;
			}
			if ((_targets & MailMergeTargets.ReplyTo) == MailMergeTargets.ReplyTo)
			{
				_message.ReplyTo = EmailAddressCollection.Parse(ReplaceAll((_message.ReplyTo.ToString()),_oldValue,_newValue,out iReplaceCount), _message.ReplyTo.GetCharset());
				iRetVal += iReplaceCount;
			}

			if ((_targets & MailMergeTargets.Subject) == MailMergeTargets.Subject)
			{
				_message.Subject = ReplaceAll(_message.Subject, _oldValue, _newValue, out iReplaceCount);
				iRetVal += iReplaceCount;
			}

			if ((_targets & MailMergeTargets.Other) == MailMergeTargets.Other)
			{
				foreach (MailBee.Mime.Header h in _message.Headers)
				{
					// Headers covered by the dedicated targets, plus return-path, are skipped
					// here. Names are compared in lower case.
					string[] exclude = {"return-path", "to", "cc", "bcc", "from", "reply-to", "subject"};
					StringCollection excludeColl = new StringCollection();
					excludeColl.AddRange(exclude);
					if (!excludeColl.Contains(h.Name.ToLower()))
					{
						h.Value = ReplaceAll(h.Value, _oldValue, _newValue, out iReplaceCount);
						iRetVal += iReplaceCount;
					}
				}
			}

			return iRetVal;
		}

		private static string ReplaceAll(string _oldText, string _oldValue, string _newValue, out int _replaceCount)
		{
			_replaceCount = 0;

			// Null text, a null or empty search value, or a null replacement returns the text
			// unchanged with a count of 0.
			if (null == _oldText || null == _oldValue || string.Empty == _oldValue || null == _newValue)
			{
				return _oldText;
			}

			// Regex.Escape makes the search value match literally, so characters such as '.' or
			// '*' carry no pattern meaning.
			Regex r = new Regex(Regex.Escape(_oldValue), RegexOptions.Singleline);
			MatchCollection mc = r.Matches(_oldText);
			_replaceCount = mc.Count;

			// Text without matches is returned as the same instance.
			if (_replaceCount > 0)
			{
				_oldText = r.Replace(_oldText, _newValue.Replace(StringTable.yB(), StringTable.yb()));
			}
			return _oldText;
		}

		/// <summary>
		/// Determines whether the specified data starts with the OLE2 compound file signature.
		/// </summary>
		public static bool IsOleCompoundFile(ByteSegment data)
		{
			// Requires more than two bytes, but compares only the first two signature bytes, D0
			// CF.
			if (data.Bytes() == null || data.Count() <= 2)
			{
				return false;
			}
			else
			{
				// check OLE2 signature
				return (data.Bytes()[data.Start()] == 0xD0 && data.Bytes()[data.Start() + 1] == 0xCF);
			}
		}

		/// <summary>
		/// Checks the array for the UTF-8 preamble.
		/// </summary>
		/// <returns>Returns null if the array is null or starts with the UTF-8 preamble,
		/// otherwise returns the UTF-8 preamble.</returns>
		public static byte[] GetUtf8BomIfMissing(byte[] array)
		{
			// Example: EF BB BF 41 yields null. The single byte 41 is shorter than the preamble
			// and yields the 3-byte preamble.
			if (array == null)
				return null;

			byte [] utfManifest = System.Text.Encoding.UTF8.GetPreamble();
			if (array.Length < utfManifest.Length)
				return utfManifest;

			if (0 == ByteArrays.IndexOfSequence(array, 0, utfManifest.Length, utfManifest))
				return null;

			return utfManifest;
		}

		/// <summary>
		/// Checks if the charset of the text block is unicode and cuts off "mark" bytes.
		/// </summary>
		public static ByteSegment SkipByteOrderMark(ByteSegment data)
		{
			// Strips a UTF-8 mark EF BB BF of 3 bytes, or a UTF-16 mark FE FF or FF FE of 2 bytes.
			// More than two bytes are required, so a segment holding only a 2-byte mark comes back
			// as is.
			if (data.Bytes() != null && data.Count() > 2)
			{
				if (data.Bytes()[data.Start()] == 0xEF && data.Bytes()[data.Start() + 1] == 0xBB && data.Bytes()[data.Start() + 2] == 0xBF)
				{
					return new ByteSegment(data, data.Start() + 3, data.Count() - 3);
				}
				else if (data.Bytes()[data.Start()] == 0xFE && data.Bytes()[data.Start() + 1] == 0xFF)
				{
					return new ByteSegment(data, data.Start() + 2, data.Count() - 2);
				}
				else if (data.Bytes()[data.Start()] == 0xFF && data.Bytes()[data.Start() + 1] == 0xFE)
				{
					return new ByteSegment(data, data.Start() + 2, data.Count() - 2);
				}
			}

			return data;
		}

		/// <summary>
		/// Splits the header collection into two.
		/// </summary>
		public static MailBee.Mime.HeaderCollection ExtractNonMatchingHeaders(MailBee.Mime.HeaderCollection hrd)
		{
			// Headers whose names do not match HeaderPatterns.EntityHeaderName are moved out of hrd
			// into the result, so hrd is modified. Null input gives an empty collection.
			if (null == hrd)
				return new MailBee.Mime.HeaderCollection();

			MailBee.Mime.HeaderCollection retVal = new MailBee.Mime.HeaderCollection();
			int i = 0;
			Regex rex = HeaderPatterns.EntityHeaderName;
			while (i < hrd.Count)
			{
				if (!rex.IsMatch(hrd[i].Name))
				{
					retVal.Add(hrd[i]);
					// i stays put after RemoveAt because the next header shifts into slot i.
					hrd.RemoveAt(i);
				}
				else
					i++;
			}
			return retVal;
		}

		/// <summary>
		/// Removes matching headers from the header collection.
		/// </summary>
		public static MailBee.Mime.HeaderCollection RemoveMatchingHeaders(MailBee.Mime.HeaderCollection hrd)
		{
			// Modifies hrd in place and returns the same instance. Null input throws at hrd.Count.
			int i = 0;
			Regex rex = HeaderPatterns.EntityHeaderName;
			while (i < hrd.Count)
			{
				if (rex.IsMatch(hrd[i].Name))
				{
					hrd.RemoveAt(i);
				}
				else
					i++;
			}
			return hrd;
		}

		/// <summary>
		/// Copies headers into another header collection.
		/// </summary>
		public static MailBee.Mime.HeaderCollection CopyHeaders(MailBee.Mime.HeaderCollection source, MailBee.Mime.HeaderCollection newcoll)
		{
			// Each source header is passed to newcoll.Insert with its source index, and newcoll is
			// returned.
			for (int i = 0; i < source.Count; i++)
			{
				newcoll.Insert(i, source[i]);
			}
			return newcoll;
		}

		/// <summary>
		/// Searches for a byte-by-byte identical pattern in another byte array.
		/// </summary>
		/// <param name="buffer">Buffer to look in.</param>
		/// <param name="pattern">Pattern to look for.</param>
		/// <param name="startFrom">Absolute offset in the buffer to start look from.</param>
		/// <param name="countToLookAt">Number of elements in the buffer to look at.</param>
		/// <returns>Absolute offset in the buffer if found, otherwise -1.</returns>
		public static int IndexOfBytes(byte[] buffer, byte[] pattern, int startFrom, int countToLookAt)
		{
			// A match must lie wholly inside startFrom to startFrom + countToLookAt, and an
			// occurrence running past that end is rejected. Example: "xxabc" with pattern "abc"
			// and start 0 gives 2 for count -1, but -1 for count 4.
			int foundFirst = 0;
			bool foundAll = false;
			// We need to check these for nulls to cut down on the exceptions
			if((null == buffer)||(null == pattern)||(0 > startFrom))
			{
				return -1;
			}


			// A negative count means the rest of the buffer from startFrom.
			if (countToLookAt < 0)
				countToLookAt = buffer.Length - startFrom;

			int offset = startFrom;
			int countLeftToLook = countToLookAt;
			// Loop while we can still look
			while (true)
			{
				// Find occurrance of first char in the pattern in the buffer, starting from offset
				foundFirst	= Array.IndexOf(buffer, pattern[0], offset, countLeftToLook);
				if(-1 != foundFirst)
				{
					// check the remaining chars
					int j = foundFirst;
					// Offset in the pattern
					int patOffset = 0;
					for ( ; j < foundFirst+pattern.Length; j++, patOffset++)
					{
						// Verify that we got to the point we can compare,
						// and not going past the buffer
						if (j < startFrom + countToLookAt)
						{
							if (buffer[j] == pattern[patOffset])
								foundAll = true;
							else
							{
								foundAll = false;
								break;
							}
						}
						else
						{
							// Not found, and cant continue to look
							foundAll = false;
							break;
						}
					}
				}
				else
					return -1;

				// if found, return
				if (foundAll)
					return foundFirst;
				// Continue to look
				else
				{
					// Update position to continue looking
					offset = foundFirst + 1;
					// Update limit where we can still look
					countLeftToLook = countToLookAt - (offset - startFrom);
				}
			} // while(true)
		}

		/// <summary>
		/// Looks for the end of the line from the specified point and returns its position.
		/// </summary>
		public static int FindLineEnd(byte[] buffer, int index, int count)
		{
			// Returns the offset just past the first empty line found from index on. That is a
			// line end right at index, or an LF followed directly by another LF or by CRLF.
			// Example: for "A: b\r\n\r\nbody" and index 0, the LF at 5 is passed over, the CRLF at
			// 6 and 7 matches, and 8 is returned, which is the start of "body". If no such line
			// lies in the window, index+count is returned.
			int foundLf = 0;
			int j = index;
			int distance = 0;
			do
			{
				// find LF
				foundLf	= Array.IndexOf (buffer, (byte)10, j, index+count-j);
				if (foundLf >= 0)
				{
					// Found. Calculate the distance from where we began looking for LF
					distance = foundLf - j;
					// If we are at the start of the buffer or at least one place past previous found LF
					// LF at same position as previously searched for ?
					switch (distance)
					{
						// Distance 0 means the LF sits exactly where the search began: at index,
						// or directly after the previous LF.
						case 0:
							return foundLf + 1;
						// Distance 1 is accepted only as CR LF, which forms an empty CRLF line.
						case 1:
							if ((foundLf > 0) && (buffer[foundLf-1] == 13))
									return foundLf + 1;
									break;
					}
					// found lf is not same as startpos, be look for anotherone
					j	 = foundLf + 1;
				}
				else // indexOf returned -1, so no lf found, exit
				{
					// Didnt find lf, return end of line
					return index+count ;
				}
			}
			while (j < buffer.Length);
			// Reached when the last LF found is the final byte, so the result equals
			// buffer.Length.
			return foundLf+1; // At end of buffer, and found lf
		}

		/// <summary>
		/// Searches for MIME boundary in the current byte collection.
		/// </summary>
		public static int FindBoundary(byte[] buffer, byte[] boundary, int startFrom, int countToLookAt, out int posMime)
		{
			// Accepts a boundary only if it starts a line and is followed by nothing but '-', tab,
			// space or CR up to an LF, a zero byte or the window end. The return value points at
			// the line break before the boundary, so the preceding part excludes it. posMime gets
			// the length from there through the LF after the boundary. Example: "x\r\n--b\r\nY"
			// with boundary "--b", start 0, count 9. The match at 3 is preceded by CRLF, so 1 is
			// returned and posMime is 7, covering "\r\n--b\r\n".
			int foundFirst = 0;
			bool foundAll = false;
			int offset = startFrom;
			int firstLfBoundary = 0;

			posMime = 0;
			while(true)
			{
				foundFirst = IndexOfBytes(buffer, boundary, offset, countToLookAt);
				if(-1 == foundFirst)
					break;
				// With two or more bytes before the match, a preceding LF or CRLF is pulled into
				// the returned offset.
				if( foundFirst - startFrom >= 2 ) // Absolute position of boundary in the buffer
				{
					if( buffer[foundFirst-1] != 10 )
					{
						foundAll = false;
					}
					else
					{
						foundAll = true; // Starting point, found_first can be 0 if previous val was -1
						if( buffer[foundFirst-2] != 13 )
						{
							firstLfBoundary = 1;
						}
						else
						{
							firstLfBoundary = 2;
						}
					}
				}
				else if( foundFirst - startFrom >= 1) // Absolute position of boundary in the buffer
				{
					// Only one byte precedes the match inside the window, so only an LF can be
					// counted.
					if( buffer[foundFirst-1] != 10 )
					{
						foundAll = false;
					}
					else
					{
						foundAll = true;
						firstLfBoundary = 1;
					}
				}
				else
				{
					// A match at startFrom itself counts as starting a line.
					foundAll = true;
				}

				if( foundAll )
				{
					// found mime boundary, verify if it ends with LF, CRLF or end of buffer
					int j = foundFirst + boundary.Length;
					// Trailing '-' is passed over too, so a closing boundary ending in "--" is
					// accepted as well.
					for ( ; j < offset+countToLookAt; j++)
					{
						// skip LWSPs
						if ( (buffer[j] == '-') || (buffer[j] == (byte)'\t')
							|| (buffer[j] == (byte)' ') || (buffer[j] == (byte)'\r')) {}
						// verify that it ends with LF or end of buffer
						else if( (buffer[j] == (byte)'\n') || (buffer[j] == 0) )
						{
							if (buffer[j] == (byte)'\n')
							{
								j++; // skip crlf
							}
							break;
						}
						else
						{
							foundAll = false;
							break;
						}
					}
					// If the window ends before any LF, foundAll stays true and j is the window
					// end, so a boundary at the very end of the data is accepted.
					if ( foundAll )
					{
						posMime = j - (foundFirst - firstLfBoundary);
						return foundFirst  - firstLfBoundary;
					}
						else
					{
						countToLookAt -= j - offset;
						offset = j;
					}
				}
				else // not found mime
				{
					// A match that does not start a line is skipped whole, and the search resumes
					// after it.
					countToLookAt -= foundFirst + boundary.Length - offset;
					offset = foundFirst + boundary.Length;
				}
			}

			posMime = 0;
			return -1; // boundary not found
		}

		/// <summary>
		/// Returns true if this boundary marks the end of a message.
		/// </summary>
		public static bool IsFinalBoundary(byte[] buffer, byte[] boundary)
		{
			// Returns true if boundary found at least once
			// and found boundary ends with "--"
			int foundFirst = IndexOfBytes(buffer, boundary, 0, -1);
			// Found first boundary, check so theres atleast room for
			// two chars past the boundary, and that the boundary ends
			// with "--"
			if((-1 != foundFirst) &&
				(buffer.Length > foundFirst+boundary.Length+1))
			{
				// Only the first occurrence in the whole buffer is checked, and 45 is '-'.
				// Example: "--b--" with boundary "--b" has '-' at 3 and 4, so the result is true.
				if((45 == buffer[foundFirst+boundary.Length]) && (45 == buffer[foundFirst+boundary.Length+1]))
					return true;
			}
			return false;
		}

		/// <summary>
		/// Escapes the specified characters with a backslash. The backslash itself is escaped first.
		/// </summary>
		/// <param name="toConv">String to be converted</param>
		/// <param name="chars">Chars to be escaped</param>
		/// <returns>Escaped string.</returns>
		public static string EscapeChars (string toConv, char[] chars)
		{
			string r = toConv;
			bool bSlashSpec = false;

			// Works on a copy, so removing the backslash does not alter the caller's array.
			ArrayList lst = new ArrayList(chars);
			for (int i = 0; i < lst.Count; i++)
			{
				// handle special case of '\'
				if ((char)lst[i] == '\\')
				{
					bSlashSpec = true;
					//found, so remove
					lst.RemoveAt (i);
				}
			}

			if (bSlashSpec)
			{
				r = r.Replace (@"\", string.Format(CultureInfo.InvariantCulture, @"\{0}", '\\'));
			}

			//proceed with remaining chars
			foreach (char ch in lst)
			{
					// Each remaining character gets a backslash prefix, so ',' turns "a,b" into
					// "a\,b".
					r = r.Replace (new string(ch, 1), string.Format(CultureInfo.InvariantCulture, @"\{0}", ch));
				}
			return r;
		}
	}
}
