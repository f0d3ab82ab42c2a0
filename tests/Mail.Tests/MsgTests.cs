/*
 * Tests check the MSG helpers: the window decoder and RtfDecompressor on the spec's compressed RTF
 * example and on hand-built blobs, NameMap's lookup of property ids, Wrapper's description, and
 * RecordItem's collection of attachment streams. Blob writes a 16-byte header and then the body:
 * the size field counts the body plus the 12 header bytes after itself, then the raw size and the
 * magic, and bytes 12 to 15 stay zero. Properties builds property-stream records, and Entry
 * supplies a fixed stream size for Apply.
 */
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

		/// <summary>
		/// The window decoder keeps the trailing CRLF, while DecompressRtf is compared against the
		/// trimmed text.
		/// </summary>
		private const string SpecText = "{\\rtf1\\ansi\\ansicpg1252\\pard hello world}\r\n";

		// 'a', 'b', a run that overlaps its own output (window 207, 6 bytes), the preload's line
		// break (window 168, 2 bytes), 'c' and the end marker (window 218).
		private static readonly byte[] RunsAndPreload = Blob(0x75465A4C, 11, Hex("2c61620cf40a80630da0"));

		private static byte[] Hex(string hex)
		{
			// Each pair of characters is read as one hex byte; a trailing odd character would be
			// ignored.
			return Enumerable.Range(0, hex.Length / 2).Select(i => Convert.ToByte(hex.Substring(i * 2, 2), 16)).ToArray();
		}

		private static byte[] Blob(int magic, int rawSize, byte[] body)
		{
			byte[] blob = new byte[16 + body.Length];
			// The size field counts everything after itself: 16 + n - 4 = n + 12.
			BitConverter.GetBytes(body.Length + 12).CopyTo(blob, 0);
			BitConverter.GetBytes(rawSize).CopyTo(blob, 4);
			BitConverter.GetBytes(magic).CopyTo(blob, 8);
			body.CopyTo(blob, 16);
			return blob;
		}

		private static string Window(byte[] blob)
		{
			// The decoded bytes are read as ASCII, so any byte above 127 would not round-trip.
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
			// With this magic the body comes back unchanged.
			Assert.Equal("{\\rtf1 plain}", Window(Blob(0x414C454D, text.Length, text)));
			// An unknown magic, or input shorter than the header, gives an empty result instead of
			// an exception.
			Assert.Equal("", Window(Blob(0x12345678, text.Length, text)));
			Assert.Equal("", Window(new byte[10]));
		}

		[Fact]
		public void DecompressRtfExpandsSpecExampleAndUncompressedBlob()
		{
			Assert.Equal(SpecText.Trim(), RtfDecompressor.DecompressRtf(SpecExample));
			byte[] text = Encoding.ASCII.GetBytes("{\\rtf1 plain}");
			Assert.Equal("{\\rtf1 plain}", RtfDecompressor.DecompressRtf(Blob(0x414C454D, text.Length, text)));
		}

		[Fact]
		public void DecompressRtfCopiesOverlappingRunsAndPreloadLineBreak()
		{
			Assert.Equal("abababab\r\nc", RtfDecompressor.DecompressRtf(RunsAndPreload));
			Assert.Equal("", RtfDecompressor.DecompressRtf(Blob(0x12345678, 4, new byte[4])));
			Assert.Equal("", RtfDecompressor.DecompressRtf(new byte[10]));
		}

		[Fact]
		public void NameMapNamesPropertyIds()
		{
			NameMap names = new NameMap();
			// Ids are four hex digits, and lowercase letters are accepted, as in "3a04".
			Assert.Equal("DisplayName", names["3001"]);
			Assert.Equal("AttachFilename", names["3704"]);
			Assert.Equal("Subject", new NameMap()["0037"]);
			// Two ids lead to one name.
			Assert.Equal(names["0012"], names["3a04"]);
			// Unknown, empty and null keys all give null.
			Assert.Null(names["3707"]);
			Assert.Null(names[""]);
			Assert.Null(names[null]);
		}

		[Fact]
		public void WrapperDescribesEmbeddedMessage()
		{
			Wrapper wrapper = new Wrapper();
			// A wrapper with no inner item describes itself as null.
			Assert.Null(wrapper.ToString());
			wrapper.SetInner(new WrappedItem());
			Assert.StartsWith("Embedded message: ", wrapper.ToString());
		}

		private class Entry : IStreamEntry
		{
			private readonly int size;

			public Entry(int size)
			{
				this.size = size;
			}

			public int GetSize()
			{
				return size;
			}
		}

		// The "__properties_version1.0" stream of an attachment: an 8-byte header, then one
		// 16-byte record (type, id, flags, value) for each (type, value) given, all with id 0x3705.
		private static byte[] Properties(params int[] typesAndValues)
		{
			// Each (type, value) pair adds one 16-byte record, so two pairs make 8 + 32 = 40
			// bytes.
			byte[] data = new byte[8 + typesAndValues.Length / 2 * 16];
			for (int i = 0; i < typesAndValues.Length / 2; i++)
			{
				// Inside a record the type sits at offset 0, the id at 2 and the value at 8; the
				// flag bytes stay zero.
				BitConverter.GetBytes((short)typesAndValues[i * 2]).CopyTo(data, 8 + i * 16);
				BitConverter.GetBytes((short)0x3705).CopyTo(data, 10 + i * 16);
				BitConverter.GetBytes(typesAndValues[i * 2 + 1]).CopyTo(data, 16 + i * 16);
			}
			return data;
		}

		[Fact]
		public void RecordItemCollectsAttachmentStreams()
		{
			RecordItem item = new RecordItem();
			int counter = 0;
			byte[] data = Encoding.ASCII.GetBytes("hello");
			// The trailing NUL in string values is stripped, as the getters below show.
			item.Apply("3001", "Report\0", new Entry(7), ref counter);
			item.Apply("3704", "REPORT~1.TXT\0", new Entry(13), ref counter);
			item.Apply("3707", "report.txt\0", new Entry(11), ref counter);
			item.Apply("370e", "text/plain\0", new Entry(11), ref counter);
			item.Apply("3703", ".txt\0", new Entry(5), ref counter);
			item.Apply("3712", "part1@host\0", new Entry(11), ref counter);
			item.Apply("3701", data, new Entry(data.Length), ref counter);
			item.Apply("properties", Properties(3, 1), new Entry(24), ref counter);
			Assert.Equal("REPORT~1.TXT", item.GetTitle());
			Assert.Equal("report.txt", item.ToString());
			Assert.Equal("text/plain", item.GetKey());
			Assert.Equal(".txt", item.GetToken());
			Assert.Equal("part1@host", item.GetPath());
			// Same instance: the attachment data array is kept as it was given.
			Assert.Same(data, item.GetData());
			// The size comes from the data stream's 5 bytes, not from the sizes of the other
			// entries.
			Assert.Equal(5L, item.GetSize());
			Assert.False(item.IsEmbeddedMessage());
		}

		[Fact]
		public void RecordItemKeepsFirstTitleAndNumbersOleContents()
		{
			RecordItem item = new RecordItem();
			int counter = 3;
			item.Apply("3704", "a.txt", new Entry(5), ref counter);
			item.Apply("3001", "Display", new Entry(7), ref counter);
			item.Apply("3001", null, new Entry(0), ref counter);
			item.Apply("9999", "ignored", new Entry(7), ref counter);
			// The first title stays: the later display name, the null value and the unknown id
			// change nothing.
			Assert.Equal("a.txt", item.ToString());

			item.Apply("contents", new byte[4], new Entry(4), ref counter);
			string first = item.GetPath();
			item.Apply("contents", new byte[6], new Entry(6), ref counter);
			// Each "contents" stream increments the shared counter, from 3 to 5, and gets a new
			// path ending in the token.
			Assert.Equal(5, counter);
			Assert.NotEqual(first, item.GetPath());
			Assert.EndsWith(item.GetToken(), item.GetPath());
			// The size follows the last contents stream.
			Assert.Equal(6L, item.GetSize());
		}

		[Fact]
		public void RecordItemFlagsEmbeddedMessageFromLastMethodRecord()
		{
			RecordItem item = new RecordItem();
			int counter = 0;
			// A type-3 record with value 5 marks an embedded message.
			item.Apply("properties", Properties(3, 5), new Entry(24), ref counter);
			Assert.True(item.IsEmbeddedMessage());
			// A record of another type is skipped; of two matching records the last decides.
			item.Apply("properties", Properties(3, 5, 2, 1), new Entry(40), ref counter);
			Assert.True(item.IsEmbeddedMessage());
			item.Apply("properties", Properties(3, 5, 3, 1), new Entry(40), ref counter);
			Assert.False(item.IsEmbeddedMessage());
			// A stream shorter than the 8-byte header clears the flag without throwing.
			item.Apply("properties", new byte[4], new Entry(4), ref counter);
			Assert.False(item.IsEmbeddedMessage());
		}
	}
}
