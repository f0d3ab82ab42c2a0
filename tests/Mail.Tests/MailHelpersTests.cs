/*
 * Unit tests pin down the static MailHelpers routines: date parsing and formatting, content-type
 * and file-name mapping, priority and sensitivity strings, header folding, hex conversion, mail
 * merge, byte signatures and byte order marks, header splitting, MIME boundary search, and
 * quoting. Inputs are either built inline or loaded as sample messages through MimeTests.Load,
 * which reads files under Data relative to the working directory. One fact switches the
 * process-wide bad-date setting off and turns it back on in a finally block. The mail-merge fact
 * edits one message step by step, so each count depends on the replacements made before it.
 */
using System;
using System.Text;
using Binary;
using ByteUtil;
using MailBee.Mime;
using Xunit;

namespace Mail.Tests
{
	public class MailHelpersTests
	{
		[Fact]
		public void DatesParseAndFormat()
		{
			// 10:00 at -0700 is 17:00 UTC; with ToggleState.On the result is compared against a
			// UTC time.
			Assert.Equal(new DateTime(2024, 1, 15, 17, 0, 0, DateTimeKind.Utc),
				MailHelpers.ParseDate("Mon, 15 Jan 2024 10:00:00 -0700", ToggleState.On));
			// Two-digit 97 reads as 1997, and the parenthesized EST counts as -0500, so 23:30
			// becomes 04:30 UTC on the next day.
			Assert.Equal(new DateTime(1997, 1, 16, 4, 30, 0, DateTimeKind.Utc),
				MailHelpers.ParseDate("15 Jan 97 23:30 (EST)", ToggleState.On));
			// Text that is not a date yields DateTime.MinValue instead of throwing.
			Assert.Equal(DateTime.MinValue, MailHelpers.ParseDate("yesterday", ToggleState.On));
			// With bad-date fixing on, hour 24 comes back as 23:00 on the same day, not as
			// midnight of the next day.
			Assert.Equal(new DateTime(2005, 2, 1, 23, 0, 0, DateTimeKind.Utc),
				MailHelpers.ParseDate("Tue, 1 Feb 2005 24:00:00 +0000", ToggleState.On));
			// The same string must throw once fixing is off, and the exception carries error code
			// 43.
			MailBee.Global.FixBadDates = false;
			try
			{
				MailBee.MailBeeException e = Assert.Throws<MailBee.MailBeeDateParsingException>(
					() => MailHelpers.ParseDate("Tue, 1 Feb 2005 24:00:00 +0000", ToggleState.On));
				Assert.Equal(43, e.ErrorCode);
			}
			finally
			{
				// The setting is global, so it is restored even when an assert fails; later tests
				// expect it to be on.
				MailBee.Global.FixBadDates = true;
			}

			DateTime utc = new DateTime(2024, 1, 15, 10, 0, 0, DateTimeKind.Utc);
			Assert.Equal("Mon, 15 Jan 2024 10:00:00 +0000", MailHelpers.FormatDateWithOffset(utc));
			DateTime local = new DateTime(2024, 7, 1, 8, 30, 0, DateTimeKind.Local);
			// DateTime equality compares ticks, not Kind, so this checks that ToggleState.Off
			// returns the local wall-clock time, while On returned UTC above.
			Assert.Equal(local, MailHelpers.ParseDate(MailHelpers.FormatDateWithOffset(local), ToggleState.Off));
		}

		[Fact]
		public void ContentTypesAndFileNames()
		{
			// Extension lookup ignores case, and an unknown extension falls back to
			// application/octet-stream.
			Assert.Equal("application/pdf", MailHelpers.GetContentType(".PDF"));
			Assert.Equal("application/octet-stream", MailHelpers.GetContentType("nosuch"));
			// The reverse lookup ignores case and returns the extension without a dot; unknown
			// types give "dat".
			Assert.Equal("jpg", MailHelpers.GetFileExtension("IMAGE/JPEG"));
			Assert.Equal("dat", MailHelpers.GetFileExtension("application/x-nosuch"));

			// With an empty second argument, the fourth one is used, '/' and ':' become '_', and
			// the extension comes from the content type.
			Assert.Equal("a_b_c.png", MailHelpers.ChooseFileName(null, "", "image/png", "a/b:c"));
			// A non-empty given name wins and keeps its own extension even when the content type
			// says png.
			Assert.Equal("n.txt", MailHelpers.ChooseFileName(null, "n.txt", "image/png", "s"));
			MailMessage m = MimeTests.Load("multipart.eml");
			// The decoded filename is used here, not the "invoice.txt" name that MimeTests shows
			// GetName returning.
			Assert.Equal("Rechnung M\u00e4rz.txt", MailHelpers.GetAttachmentFileName(m.Attachments[0], m.Subject));
			// An enclosed message without a name is named after its own subject.
			Assert.Equal("Earlier order.eml", MailHelpers.GetAttachmentFileName(m.Attachments[1], m.Subject));
		}

		[Fact]
		public void PriorityAndSensitivityRoundTrip()
		{
			foreach (MailPriority p in new MailPriority[] { MailPriority.Highest, MailPriority.High, MailPriority.Normal, MailPriority.Low, MailPriority.Lowest })
			{
				// Each of the five levels must survive a round trip in both string forms chosen by
				// the flag.
				Assert.Equal(p, MailHelpers.ParsePriority(MailHelpers.PriorityToString(p, true)));
				Assert.Equal(p, MailHelpers.ParsePriority(MailHelpers.PriorityToString(p, false)));
			}
			// Surrounding spaces are ignored, and the digit 4 maps to Low.
			Assert.Equal(MailPriority.Low, MailHelpers.ParsePriority(" 4 "));
			// Unrecognised text maps to None, not to Normal.
			Assert.Equal(MailPriority.None, MailHelpers.ParsePriority("urgent"));
			foreach (MailSensitivity s in Enum.GetValues(typeof(MailSensitivity)))
				Assert.Equal(s, MailHelpers.ParseSensitivity(MailHelpers.SensitivityToString(s)));
		}

		[Fact]
		public void WrappingFoldsLongLines()
		{
			// At width 12, "Subject:" plus " aaaa" would be 13, so a break comes first; each fold
			// puts CRLF before the space, which starts the continuation line.
			string folded = MailHelpers.WrapText("Subject: aaaa bbbb cccc dddd eeee", 12);
			Assert.Equal("Subject:\r\n aaaa bbbb\r\n cccc dddd\r\n eeee", folded);
			Assert.Equal("short", MailHelpers.WrapTextWithoutIndent("short", 10));
			// A break at a tab and one after an overlong word fold the line too.
			Assert.Equal("X: aaaa\r\n\tbbbb cccc\r\n eeeeeeeeeeee\r\n ff",
				MailHelpers.WrapTextWithoutIndent("X: aaaa\tbbbb cccc eeeeeeeeeeee ff", 10));
		}

		[Fact]
		public void HexConversions()
		{
			// Two hex digits make one byte, in either letter case.
			Assert.Equal(new byte[] { 0x0A, 0xFF }, MailHelpers.HexToBytes("0aFF"));
			// An odd digit count gives an empty array, not a partial one.
			Assert.Empty(MailHelpers.HexToBytes("abc"));
			Assert.Equal("0aff", MailHelpers.BytesToHex(new byte[] { 0x0A, 0xFF }));
			// Ten random bytes come out as 20 lowercase hex digits, and the test expects none of
			// them to be zero.
			string random = MailHelpers.GenerateRandomHex();
			Assert.Equal(20, random.Length);
			Assert.Equal(10, MailHelpers.HexToBytes(random).Length);
			Assert.DoesNotContain((byte)0, MailHelpers.HexToBytes(random));
		}

		[Fact]
		public void MailMergeCountsReplacements()
		{
			MailMessage m = MimeTests.Load("plain.eml");
			// One hit each: "Alice" in the From display name, "Alice" in Reply-To, and the "Alice"
			// signature in the body; lowercase "alice" in the addresses is left as it is.
			Assert.Equal(3, MailHelpers.MailMerge("Alice", "Eve", MailMergeTargets.BodyPlainText | MailMergeTargets.From | MailMergeTargets.ReplyTo, m));
			Assert.Equal("\"Eve Smith\" <alice@example.org>", m.From.ToString());
			Assert.Equal("\"Eve\" <alice.replies@example.org>", m.ReplyTo.ToString());
			Assert.StartsWith("Hi Bob,", m.BodyPlainText);
			Assert.EndsWith("Eve\r\n", m.BodyPlainText);
			// Other leaves Reply-To to its own target.
			Assert.Equal(1, MailHelpers.MailMerge("replies", "answers", MailMergeTargets.ReplyTo | MailMergeTargets.Other, m));

			// The subject once, then the Date and Received headers; From and Return-Path are left.
			Assert.Equal(3, MailHelpers.MailMerge("Tue", "Fri", MailMergeTargets.Subject | MailMergeTargets.Other, m));
			// Replacement works on substrings, so "Tuesday" turns into "Frisday".
			Assert.Equal("Meeting notes  for Frisday", m.Subject);
			Assert.StartsWith("Fri, 16 Jan", m.Headers.Items("Date")[0].Value);
			// "$" is matched as literal text, so a subject without a dollar sign gives zero
			// instead of an end-of-text match.
			Assert.Equal(0, MailHelpers.MailMerge("$", "x", MailMergeTargets.Subject, m));
			// "$1" in the replacement is inserted as written, not read as a group reference.
			Assert.Equal(1, MailHelpers.MailMerge("Bob", "$1 Bob", MailMergeTargets.BodyPlainText, m));
			Assert.StartsWith("Hi $1 Bob,", m.BodyPlainText);
			// The four example.net addresses in To and Cc are rewritten, one count each.
			Assert.Equal(4, MailHelpers.MailMerge("example.net", "example.com", MailMergeTargets.Recipients, m));
			Assert.Equal("bob@example.com, \"Carol, C.\" <carol@example.com>", m.To.ToString());
			// The quoted display name with a comma survives, so the recipient count is still four.
			Assert.Equal(4, m.GetAllRecipients().Count);
		}

		[Fact]
		public void SignaturesAndByteOrderMarks()
		{
			// The four leading bytes are enough to match the OLE compound-file signature; a ZIP
			// header does not match.
			Assert.True(MailHelpers.IsOleCompoundFile(new ByteSegment(new byte[] { 0xD0, 0xCF, 0x11, 0xE0 })));
			Assert.False(MailHelpers.IsOleCompoundFile(new ByteSegment(Encoding.ASCII.GetBytes("PK\u0003\u0004"))));
			Assert.Equal("abc", MailHelpers.SkipByteOrderMark(new ByteSegment(new byte[] { 0xEF, 0xBB, 0xBF, 97, 98, 99 })).GetString(Encoding.ASCII));
			// The two-byte FF FE mark is skipped as well as the three-byte UTF-8 one; data without
			// a mark passes through unchanged.
			Assert.Equal("ab", MailHelpers.SkipByteOrderMark(new ByteSegment(new byte[] { 0xFF, 0xFE, 97, 98 })).GetString(Encoding.ASCII));
			Assert.Equal("ab", MailHelpers.SkipByteOrderMark(new ByteSegment(Encoding.ASCII.GetBytes("ab"))).GetString(Encoding.ASCII));
			// The preamble comes back only when the data lacks it.
			Assert.Null(MailHelpers.GetUtf8BomIfMissing(new byte[] { 0xEF, 0xBB, 0xBF, 65 }));
			// Missing mark: the UTF-8 preamble bytes come back for the caller to prepend.
			Assert.Equal(Encoding.UTF8.GetPreamble(), MailHelpers.GetUtf8BomIfMissing(new byte[] { 65 }));
		}

		[Fact]
		public void HeadersSplitIntoMessageAndMimeEntity()
		{
			HeaderCollection all = MimeTests.Load("multipart.eml").Headers;
			// The message-level headers are moved out of the source into a new collection in their
			// original order, which leaves the source with only the MIME ones.
			HeaderCollection message = MailHelpers.ExtractNonMatchingHeaders(all);
			Assert.Equal(new string[] { "From", "To", "Subject" }, Names(message));
			Assert.Equal(new string[] { "MIME-Version", "Content-Type" }, Names(all));

			// CopyHeaders fills the collection it is given and returns it, so the copy keeps the
			// same names in the same order.
			HeaderCollection copy = MailHelpers.CopyHeaders(all, new HeaderCollection());
			Assert.Equal(Names(all), Names(copy));
			// Removing the matching headers from the copy empties it, because it holds only
			// MIME-Version and Content-Type.
			Assert.Empty(MailHelpers.RemoveMatchingHeaders(copy));

			// Text without the separator gives a pair with a null Name.
			Assert.Null(MailHelpers.ParseNameValue("novalue", '=').Name);
			// Spaces around the name and separator are trimmed, the quotes are removed, and the
			// encoded word in the value is decoded.
			NameValuePair pair = MailHelpers.ParseNameValue(" name = \"=?utf-8?Q?=C3=A4?=.txt\"", '=');
			Assert.Equal("name", pair.Name);
			Assert.Equal("\u00e4.txt", pair.Value);
		}

		/// <summary>
		/// Lists header names in collection order so that whole sequences can be compared.
		/// </summary>
		private static string[] Names(HeaderCollection headers)
		{
			string[] names = new string[headers.Count];
			for (int i = 0; i < names.Length; i++)
				names[i] = headers[i].Name;
			return names;
		}

		[Fact]
		public void BoundariesAndLineEnds()
		{
			byte[] b = Encoding.ASCII.GetBytes("--b");
			int posMime;
			byte[] data = Encoding.ASCII.GetBytes("x\r\n--b\r\nY");
			// The result is 1, the CR that ends the line before "--b".
			Assert.Equal(1, MailHelpers.FindBoundary(data, b, 0, data.Length, out posMime));
			// posMime is 7 here and also 7 in the later match at offset 8, so it is not an
			// absolute position in data.
			Assert.Equal(7, posMime);
			// A line that only starts with the boundary is not one.
			data = Encoding.ASCII.GetBytes("xxxxxxxx--b yy\r\n--bogus\r\n");
			// The first "--b" does not start a line and "--bogus" runs on past the boundary, so
			// there is no match.
			Assert.Equal(-1, MailHelpers.FindBoundary(data, b, 0, data.Length, out posMime));
			data = Encoding.ASCII.GetBytes("xx--b yy\r\n--b\r\nZ");
			// The "--b" inside the first line is skipped; the match is the CR at index 8 before
			// the real boundary line.
			Assert.Equal(8, MailHelpers.FindBoundary(data, b, 0, data.Length, out posMime));
			Assert.Equal(7, posMime);

			// Only a boundary followed by "--" counts as final.
			Assert.True(MailHelpers.IsFinalBoundary(Encoding.ASCII.GetBytes("\r\n--b--\r\n"), b));
			Assert.False(MailHelpers.IsFinalBoundary(Encoding.ASCII.GetBytes("\r\n--b\r\n"), b));
			// The limit of 4 stops before index 4, where the last byte of "abc" sits, so the match
			// is not found.
			Assert.Equal(-1, MailHelpers.IndexOfBytes(Encoding.ASCII.GetBytes("xxabc"), Encoding.ASCII.GetBytes("abc"), 0, 4));
			// Null data gives -1 instead of an exception.
			Assert.Equal(-1, MailHelpers.IndexOfBytes(null, b, 0, -1));
			// The result is the offset just past the blank line, where the body starts: 8 after
			// CRLF CRLF, and 6 after LF LF.
			Assert.Equal(8, MailHelpers.FindLineEnd(Encoding.ASCII.GetBytes("A: b\r\n\r\nbody"), 0, 12));
			Assert.Equal(6, MailHelpers.FindLineEnd(Encoding.ASCII.GetBytes("A: b\n\nbody"), 0, 10));

			ByteSegment text = new ByteSegment(Encoding.ASCII.GetBytes("a\r\nb\rc"));
			// Besides reporting the lone CR, the call rewrites it in place to LF, which the next
			// line checks.
			Assert.True(MailHelpers.ContainsLoneCarriageReturn(text));
			Assert.Equal("a\r\nb\nc", text.GetString(Encoding.ASCII));
		}

		[Fact]
		public void QuotingAndEscaping()
		{
			// Angle brackets are added only when they are missing.
			Assert.Equal("<id@x>", MailHelpers.EnsureQuoted("id@x"));
			Assert.Equal("<id@x>", MailHelpers.EnsureQuoted("<id@x>"));
			// Each listed character gets a backslash before it, including the backslash itself.
			Assert.Equal("a\\\\b\\,c", MailHelpers.EscapeChars("a\\b,c", new char[] { '\\', ',' }));
		}
	}
}
