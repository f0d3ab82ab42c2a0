/*
 * Unit tests for the byte, stream and parsing helpers, needing no server or network. Each test
 * builds its own inputs and checks results against hand-worked values. They cover trimmed Base64,
 * sequence search, dot-stuffing, a segment that shares and grows its buffer, handlers awaited one
 * at a time, little-endian values, a long field at an offset, type checks, unsigned shifts, the
 * PNG signature and capability parsing.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Text;
using System.Threading.Tasks;
using App.Text;
using Binary;
using ByteUtil;
using MailBee;
using Streams;
using Xunit;

namespace Mail.Tests
{
	public class ByteTests
	{
		private static byte[] Ascii(string s)
		{
			return Encoding.ASCII.GetBytes(s);
		}

		[Fact]
		public void ByteArraysEncodeSearchSwapAndJoin()
		{
			// Trailing zero bytes are dropped before encoding, so {1,2,0,0} encodes like {1,2}; an
			// input of only zeros gives an empty string.
			Assert.Equal(Convert.ToBase64String(new byte[] { 1, 2 }), ByteArrays.EncodeBase64Trimmed(new byte[] { 1, 2, 0, 0 }));
			Assert.Equal(string.Empty, ByteArrays.EncodeBase64Trimmed(new byte[3]));

			// The count bounds the whole match: with 6 bytes "bd" is found at 4, but with 5 the
			// 'd' at index 5 lies outside and the result is -1.
			Assert.Equal(4, ByteArrays.IndexOfSequence(Ascii("abcabd"), 0, 6, Ascii("bd")));
			Assert.Equal(-1, ByteArrays.IndexOfSequence(Ascii("abcabd"), 0, 5, Ascii("bd")));
			// The lone CR at index 2 is not a line end; the first CR followed by LF is at index 3.
			Assert.Equal(3, ByteArrays.IndexOfCrLf(Ascii("ab\r\r\nc"), 0, 6));

			// A line that starts with a dot is stuffed, and the stuffing is taken out again.
			byte[] stuffed = ByteArrays.NormalizeRange(Ascii("a\r\n.b\r\n.c"), 0, 9);
			// Nine input bytes become eleven, since each dot right after a CRLF is doubled.
			Assert.Equal("a\r\n..b\r\n..c", Encoding.ASCII.GetString(stuffed));
			ByteSegment plain = ByteArrays.RemoveMarkers(new ByteSegment(stuffed), 0, stuffed.Length);
			Assert.Equal("a\r\n.b\r\n.c", plain.GetString(Encoding.ASCII));

			Assert.Equal(Ascii("abcd"), ByteArrays.Concat(Ascii("ab"), Ascii("cd")));
			// The third argument limits how many bytes of the second array are appended, so only
			// 'c' follows "ab".
			Assert.Equal(Ascii("abc"), ByteArrays.AppendBytes(Ascii("ab"), Ascii("cd"), 1));
			byte[] source = Ascii("abcdef");
			// Because source is passed by ref, the call can replace it with the array left over
			// once the range is taken out.
			Assert.Equal(Ascii("cd"), ByteArrays.ExtractRange(ref source, 2, 2));
			Assert.Equal(Ascii("abef"), source);
			Assert.Equal(Ascii("x"), ByteArrays.TrimBytes(Ascii("  x \r\n"), new char[] { ' ', '\r', '\n' }));
		}

		[Fact]
		public void SegmentGrowsTheBufferItShares()
		{
			ByteSegment root = new ByteSegment(Ascii("hello world"));
			ByteSegment child = new ByteSegment(root, 6, 5);
			Assert.Equal("world", child.GetString(Encoding.ASCII));

			// The child's append writes into the buffer it shares with the root, and the assertion
			// below expects both to still hold the same array.
			child.Append(Ascii("!!"), 0, 2);
			Assert.Same(root.Bytes(), child.Bytes());
			Assert.Equal("world!!", child.GetString(Encoding.ASCII));
			Assert.Equal(Ascii("world!!"), child.ToArray());

			// A backslash before a quote or a backslash is dropped, but one before any other
			// character is kept, so "\d" comes through unchanged.
			ByteSegment quoted = new ByteSegment(Ascii("a\\\"b\\\\c\\d"));
			Assert.Equal("a\"b\\c\\d", ByteSegment.UnescapeQuotes(quoted, 0, quoted.Count()).GetString(Encoding.ASCII));
		}

		[Fact]
		public async Task SerialInvokersAwaitEachHandlerInTurn()
		{
			List<string> order = new List<string>();
			// The first handler waits 30 ms. Only if each handler is awaited before the next
			// starts can "slow1" be listed before "fast1".
			Func<int, Task> handlers = async n => { await Task.Delay(30); order.Add("slow" + n); };
			handlers += n => { order.Add("fast" + n); return Task.CompletedTask; };
			await SerialInvokers.InvokeSeriallyAsync(handlers, 1);

			Func<int, string, Task> pair = (n, s) => { order.Add(s + n); return Task.CompletedTask; };
			await SerialInvokers.InvokeSeriallyAsync(pair, 2, "pair");
			Assert.Equal(new[] { "slow1", "fast1", "pair2" }, order);
		}

		[Fact]
		public void LittleEndianValuesRoundTrip()
		{
			MemoryStream stream = new MemoryStream();
			LittleEndianWriter writer = new LittleEndianWriter(stream);
			writer.WriteInt64(0x0102030405060708L);
			writer.WriteInt32(0x0A0B0C0D);
			writer.WriteInt16(0x1234);
			writer.WriteDouble(1.5);
			writer.WriteBytes(new byte[] { 9, 8 });
			// Only the first 14 bytes (8 + 4 + 2) are checked, each value with its lowest byte
			// first; the double and the raw bytes come after them.
			Assert.Equal(new byte[] { 8, 7, 6, 5, 4, 3, 2, 1, 0x0D, 0x0C, 0x0B, 0x0A, 0x34, 0x12 }, stream.ToArray().AsSpan(0, 14).ToArray());

			stream.Position = 0;
			LittleEndianReader reader = new LittleEndianReader(stream);
			Assert.Equal(0x0102030405060708L, reader.ReadInt64());
			Assert.Equal(0x0A0B0C0D, reader.ReadInt32());
			Assert.Equal(0x1234, reader.ReadUInt16());
			Assert.Equal(1.5, reader.ReadDouble());
			byte[] tail = new byte[2];
			reader.ReadBytes(tail);
			Assert.Equal(new byte[] { 9, 8 }, tail);
			// All bytes have been read, so one more read hits the end of the stream and throws.
			Assert.Throws<StreamException>(() => reader.ReadInt16());
		}

		[Fact]
		public void ChunkReadsAndWritesItsLongField()
		{
			byte[] data = new byte[12];
			// The object is thrown away and only its side effect is tested: the long goes into
			// bytes 4 to 11, lowest byte first.
			new Chunk(4, 0x1122334455667788L, data);
			Assert.Equal(0x88, data[4]);
			Assert.Equal(0x11, data[11]);
			Assert.Equal(0x1122334455667788L, new Chunk(4, data).Checksum);

			Chunk fromStream = new Chunk(0);
			fromStream.ReadChecksumFrom(new MemoryStream(data, 4, 8));
			Assert.Equal(0x1122334455667788L, fromStream.Checksum);
			// A negative offset is refused at construction.
			Assert.Throws<IndexOutOfRangeException>(() => new Chunk(-1));
		}

		[Fact]
		public void PrimitiveTypesShiftsAndPngSignature()
		{
			Assert.True(PrimitiveTypes.IsNumericPrimitive(1.5m));
			Assert.False(PrimitiveTypes.IsNumericPrimitive(true));
			Assert.False(PrimitiveTypes.IsNumericPrimitive('c'));
			Assert.True(PrimitiveTypes.IsIntegerType((ushort)1));
			Assert.False(PrimitiveTypes.IsIntegerType(1.0));

			// The shift is unsigned: -16 is 0xFFFFFFF0, and moving it 28 bits gives 0xF, which is
			// 15. The long and short overloads work within their own widths, so 60 and 12 bits
			// also give 15.
			Assert.Equal(15, ShiftExtensions.ShiftRight(-16, 28));
			Assert.Equal(4, ShiftExtensions.ShiftRight(16, 2));
			Assert.Equal(15L, ShiftExtensions.ShiftRight(-16L, 60));
			Assert.Equal((short)15, ShiftExtensions.ShiftRight((short)-16, 12));

			byte[] png = { 0, 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A };
			// The eight signature bytes start at offset 1, so only that offset matches.
			Assert.True(PngSignature.StartsWithSignature(png, 1));
			Assert.False(PngSignature.StartsWithSignature(png, 0));
			Assert.False(PngSignature.StartsWithSignature(png, 2));
		}

		[Fact]
		public void CapabilitiesAndAuthenticationMethods()
		{
			// The first word of each line is the key. Values for a repeated key are joined with a
			// space, a key with no value still reads as non-null, and a key that was never seen
			// reads as null.
			StringDictionary caps = KeyValueParser.ParseKeyValues(new[] { "SASL PLAIN", "SASL LOGIN", "TOP", "TOP" });
			Assert.Equal("PLAIN LOGIN", caps["sasl"]);
			Assert.NotNull(caps["top"]);
			Assert.Null(caps["uidl"]);

			// Unknown names such as CRAM-MD5 add nothing, and the doubled space is tolerated.
			Assert.Equal(AuthenticationMethods.SaslLogin | AuthenticationMethods.SaslPlain,
				KeyValueParser.ParseAuthenticationMethods("LOGIN  PLAIN CRAM-MD5", null));
			// A user-defined method whose name matches the server's, regardless of case, maps to
			// SaslUserDefined.
			Assert.Equal(AuthenticationMethods.SaslUserDefined,
				KeyValueParser.ParseAuthenticationMethods(new[] { "XOAUTH2" }, new SaslMethod("xoauth2")));
			Assert.Equal(AuthenticationMethods.None, KeyValueParser.ParseAuthenticationMethods((string)null, null));
			Assert.Throws<ArgumentNullException>(() => KeyValueParser.ParseAuthenticationMethods((string[])null, null));
		}
	}
}
