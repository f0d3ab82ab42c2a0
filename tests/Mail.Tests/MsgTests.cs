using System;
using System.IO;
using System.Linq;
using System.Text;
using App.Mail;
using App.Text;
using Binary;
using Xunit;

namespace Mail.Tests
{
	public class MsgTests
	{
		// The compressed example of [MS-OXRTFCP] section 4.1.
		private static readonly byte[] SpecExample = Hex(
			"2d0000002b0000004c5a4675f1c5c7a703000a0072637067313235423" +
			"20af32068656c090020627705b06c647d0a800fa0");

		private const string SpecText = "{\\rtf1\\ansi\\ansicpg1252\\pard hello world}\r\n";

		// 'a', 'b', a run that overlaps its own output (window 207, 6 bytes), the preload's line
		// break (window 168, 2 bytes), 'c' and the end marker (window 218).
		private static readonly byte[] RunsAndPreload = Blob(0x75465A4C, 11, Hex("2c61620cf40a80630da0"));

		private static byte[] Hex(string hex)
		{
			return Enumerable.Range(0, hex.Length / 2).Select(i => Convert.ToByte(hex.Substring(i * 2, 2), 16)).ToArray();
		}

		private static byte[] Blob(int magic, int rawSize, byte[] body)
		{
			byte[] blob = new byte[16 + body.Length];
			BitConverter.GetBytes(body.Length + 12).CopyTo(blob, 0);
			BitConverter.GetBytes(rawSize).CopyTo(blob, 4);
			BitConverter.GetBytes(magic).CopyTo(blob, 8);
			body.CopyTo(blob, 16);
			return blob;
		}

		private static string Window(byte[] blob)
		{
			return Encoding.ASCII.GetString(new CompressedRtfDecoder().Decompress(new MemoryStream(blob)));
		}

		[Fact]
		public void WindowDecoderExpandsSpecExample()
		{
			Assert.Equal(SpecText, Window(SpecExample));
		}

		[Fact]
		public void WindowDecoderCopiesOverlappingRunsAndPreloadLineBreak()
		{
			Assert.Equal("abababab\r\nc", Window(RunsAndPreload));
		}

		[Fact]
		public void WindowDecoderPassesUncompressedBlobAndRejectsUnknownMagic()
		{
			byte[] text = Encoding.ASCII.GetBytes("{\\rtf1 plain}");
			Assert.Equal("{\\rtf1 plain}", Window(Blob(0x414C454D, text.Length, text)));
			Assert.Equal("", Window(Blob(0x12345678, text.Length, text)));
			Assert.Equal("", Window(new byte[10]));
		}

		[Fact]
		public void NameMapNamesPropertyIds()
		{
			NameMap names = new NameMap();
			Assert.Equal("DisplayName", names["3001"]);
			Assert.Equal("AttachFilename", names["3704"]);
			Assert.Equal("Subject", new NameMap()["0037"]);
			// Two ids lead to one name.
			Assert.Equal(names["0012"], names["3a04"]);
			Assert.Null(names["3707"]);
			Assert.Null(names[""]);
			Assert.Null(names[null]);
		}

		[Fact]
		public void WrapperDescribesEmbeddedMessage()
		{
			Wrapper wrapper = new Wrapper();
			Assert.Null(wrapper.ToString());
			wrapper.SetInner(new WrappedItem());
			Assert.StartsWith("Embedded message: ", wrapper.ToString());
		}
	}
}
