using System;
using Binary;
using Xunit;

namespace Mail.Tests
{
	public class HtmlConverterTests
	{
		private const string Header = "{\\rtf1\\ansi\\ansicpg1252\\fromhtml1 \\deff0{\\fonttbl{\\f0\\fswiss Arial;}{\\f1\\fmodern Courier New;}}{\\colortbl\\red0\\green0\\blue0;\\red0\\green0\\blue255;}\r\n";

		[Fact]
		public void ConvertHtmlWritesEveryTagAndTextPartInOrder()
		{
			// A comment keeps its '>', "x < y" stays text, a CRLF starts a paragraph before a part
			// and becomes \par inside a tag, and characters above 127 become signed \uN.
			string html = "<html><head><title>Caf\u00e9</title></head>\r\n<body><h2 class=\"t\">\u4e2d \ufffd</h2>"
				+ "<!-- a > b --><p>x < y \\ z<br\r\nclear=all></p></body></html>";
			string expected = Header
				+ "{\\*\\htmltag19 <html>}\r\n"
				+ "{\\*\\htmltag34 <head>}\r\n"
				+ "{\\*\\htmltag209 <title>}\r\n"
				+ "Caf\\u233?{\\*\\htmltag217 </title>}\r\n"
				+ "{\\*\\htmltag41 </head>}\r\n"
				+ "\\par\r\n"
				+ "{\\*\\htmltag50 <body>}\r\n"
				+ "{\\*\\htmltag160 <h2 class=\"t\">}\r\n"
				+ "\\u20013? \\u-3?{\\*\\htmltag168 </h2>}\r\n"
				+ "{\\*\\htmltag240 <!-- a > b -->}\r\n"
				+ "{\\*\\htmltag64 <p>}\r\n"
				+ "x < y \\\\ z{\\*\\htmltag240 <br\\par clear=all>}\r\n"
				+ "{\\*\\htmltag72 </p>}\r\n"
				+ "{\\*\\htmltag58 </body>}\r\n"
				+ "{\\*\\htmltag27 </html>}\r\n"
				+ "\r\n}";
			Assert.Equal(expected, new HtmlConverter().ConvertHtml(html));
		}

		[Fact]
		public void ConvertHtmlKeepsScriptTextInsideTagGroups()
		{
			// Script text goes out in the script tag's group with its braces escaped; braces in
			// the closing tag and after it are not touched.
			string html = "<script type=\"a{}\">\r\nif (a) { b(); }</script><p>{c}</p>";
			string expected = Header
				+ "{\\*\\htmltag241 <script type=\"a\\{\\}\">}\r\n"
				+ "\\par\r\n"
				+ "{\\*\\htmltag241 if (a) \\{ b(); \\}}\r\n"
				+ "{\\*\\htmltag249 </script>}\r\n"
				+ "{\\*\\htmltag64 <p>}\r\n"
				+ "{c}{\\*\\htmltag72 </p>}\r\n"
				+ "\r\n}";
			Assert.Equal(expected, new HtmlConverter().ConvertHtml(html));
		}

		[Fact]
		public void ConvertMarkupAddsRtfFormattingAndLinks()
		{
			// The doctype is dropped, head tags and their text are hidden, whitespace-only text is
			// dropped, and a link gets its tag id and a HYPERLINK field.
			string html = "<!DOCTYPE html><head><title>T</title></head><p>Hi&nbsp;<i>x</i> <a href=\"http://x/\">\u00e9</a></p>";
			string expected = Header
				+ "\r\n\r\n\r\n\r\n{\\*\\htmltag209 <title>}"
				+ "\r\n\r\n{\\*\\htmltag217 </title>}"
				+ "\r\n\r\n"
				+ "\r\n\r\n{\\*\\htmltag64 <p>}\\htmlrtf \\par \\htmlrtf0 \\htmlrtf0 Hi\\u160?"
				+ "\r\n\r\n{\\*\\htmltag240 <i>}\\htmlrtf \\i \\htmlrtf0 \\htmlrtf0 x"
				+ "\r\n\r\n{\\*\\htmltag248 </i>}\\htmlrtf \\i0 \\htmlrtf0 "
				+ "\r\n\r\n{\\*\\htmltag84 <a href=\"http://x/\">}\\htmlrtf {\\field{\\*\\fldinst{HYPERLINK \"http://x/\"}}{\\fldrslt\\cf1\\ul \\htmlrtf0 \\htmlrtf0 \\u233?"
				+ "\r\n\r\n\\htmlrtf }}\\htmlrtf0 {\\*\\htmltag92 </a>}"
				+ "\r\n\r\n{\\*\\htmltag72 </p>}"
				+ "\r\n}";
			Assert.Equal(expected, new HtmlConverter().ConvertMarkup(html));
		}
	}
}
