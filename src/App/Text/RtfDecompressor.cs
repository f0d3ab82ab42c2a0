using System;
using System.Collections;
using System.IO;

namespace App.Text
{
	internal class RtfDecompressor
	{
		// header for rtf w/o file contents
		public const string RtfHeader = "{\\rtf1\\ansi\\mac\\deff0\\deftab720{\\fonttbl;}{\\f0\\fnil \\froman \\fswiss \\fmodern \\fscript \\fdecor MS Sans SerifSymbolArialTimes New RomanCourier{\\colortbl\\red0\\green0\\blue0\n\r\\par \\pard\\plain\\f0\\fs20\\b\\i\\u\\tab\\tx";

		public static string DecompressRtf(byte[] data)
		{
			// Anything shorter than the 16-byte header cannot be decoded.
			if (data.Length < 16)
				return String.Empty;

			PstObject.ReadUInt(data, 0, 4); // compressed size

			int rawSize = (int)PstObject.ReadUInt(data, 4, 8); // uncompressed size

			int magic = (int)PstObject.ReadUInt(data, 8, 12); // magic word, for uncompressed version is 0x414c454d, and for compressed version 0x75465a4c

			int crc = (int)PstObject.ReadUInt(data, 12, 16); // CRC32 of the data (calced from offset 16 to the end of the rtf).

			// an uncompressed version with no prebuffer
			if (magic == 1095517517)
			{
				byte[] content = new Byte[data.Length - 16];
				Array.Copy(data, 16, content, 0, data.Length - 16);
				return System.Text.Encoding.UTF8.GetString(content, 0, content.Length).Trim();
			}

			// a compressed version which needs to be decompressed
			else if (magic == 1967544908)
			{
				// each input byte expands to at most 17 output bytes, so the header value is capped by what the input can produce
				long maxOutput = (long)(data.Length - 16) * 17;
				// A negative header size becomes an empty buffer instead of throwing.
				Byte[] output = new Byte[(int)Math.Min(Math.Max(rawSize, 0), maxOutput)];

				int outPos = 0; // number of bytes written to ostream

				// write data using the dictionary
				Byte[] dictionary = new Byte[4096]; // init dictionary
				try
				{
					Array.Copy(System.Text.Encoding.GetEncoding(App.Strings.StringTable.hs()).GetBytes(App.Strings.StringTable.hS()),
						0, dictionary, 0, App.Strings.StringTable.hS().Length);
				}
				catch(IOException) {}
				// Dictionary writes continue right after the preset text.
				int dictPos = App.Strings.StringTable.hS().Length;

				int inPos = 16; // current position in input stream

				// Stops when the input is exhausted or the output buffer is full; only the outPos
				// bytes written are decoded, so a header size larger than the data adds nothing.
				while(inPos < data.Length - 2 && outPos < output.Length)
				{
					// find 1 control byte
					int flags = data[inPos++] & 0xff;

					// Each control byte governs up to eight following tokens, read from its lowest
					// bit first.
					for(int bit = 0; (bit < 8 && outPos < output.Length && inPos < data.Length); bit++)
					{
						bool isReference = (flags & 0x01) == 1 ? true : false;
						flags >>= 1;

						if(isReference)
						{
							if(inPos + 1 >= data.Length)
								break;
							int firstByte = data[inPos++] & 0xff;
							int secondByte = data[inPos++] & 0xff;

							// The 12-bit offset addresses the 4096-byte dictionary directly
							// (0..4095); the length is 2..17, e.g. second byte 0x3A gives offset
							// high nibble 3 and length 12.
							int offset = (firstByte << 4) | ((secondByte & 0xf0) >> 4);
							int length = (secondByte & 0xf) + 2;
							try
							{
								int readPos = offset;
								for(int i = 0; (i < length && outPos < output.Length); i++)
								{
									// A reference copies from the dictionary, not from the output,
									// and each copied byte is also appended to the dictionary, so
									// a run may overlap its own source and repeat recent text.
									output[outPos++] = dictionary[readPos];
									dictionary[dictPos++] = dictionary[readPos];
									// Both positions wrap modulo 4096, so the dictionary acts as a
									// ring buffer and writes never run past its end.
									dictPos %= 4096; readPos++;
									readPos %= 4096;
								}
							}
							catch(Exception) { }
						}
						else
						{
							dictionary[dictPos++] = data[inPos];
							dictPos %= 4096;
							output[outPos++] = data[inPos++];
						}
					}
				}
				
				return System.Text.Encoding.UTF8.GetString(output, 0, outPos).Trim();
			}
			else
				return String.Empty;
		}
	}

	internal class OffsetRecord
	{
		internal long BlockId, FileOffset;
		internal int Size;
		internal long Index;
		
		public override string ToString()
		{
			return String.Format(App.Strings.StringTable.me(),
				BlockId, Convert.ToString(BlockId, 16), FileOffset, Convert.ToString(FileOffset, 16), Index, Convert.ToString(Index, 16),
				Convert.ToString(Index, 2), Size, Convert.ToString(Size, 16));
		}

		internal OffsetRecord(byte[] data, int version)
		{
			if(version == 14)
			{
				BlockId = PstObject.ReadUInt(data, 0, 4);
				FileOffset = PstObject.ReadUInt(data, 4, 8);
				Size = (int)PstObject.ReadUInt(data, 8, 10);
				Index = PstObject.ReadUInt(data, 10, 12);
			}
			else
			{
				// Any version other than 14 is read with 8-byte id and offset fields; Size and
				// Index then follow as two 2-byte fields.
				BlockId = PstObject.ReadUInt(data, 0, 8);
				FileOffset = PstObject.ReadUInt(data, 8, 16);
				Size = (int)PstObject.ReadUInt(data, 16, 18);
				Index = PstObject.ReadUInt(data, 18, 20);
			}
		}
	}

	/// <summary>
    /// Stores a list of OffsetRecord objects.
	/// </summary>
	internal class OffsetRecordCollection : CollectionBase
	{
		public OffsetRecord this[int index]
		{
			get{ return (OffsetRecord)base.List[index]; }
			set
			{
                if(value == null)
					throw new MailBee.MailBeeInvalidArgumentException(21);
				else
					base.List[index] = value; // base.List performs argument checking (it throws nice exception), so no need to call Utility.CheckArgument() here
			}
		}
		public void Add(OffsetRecord record)
		{
            if(record == null)
				throw new MailBee.MailBeeInvalidArgumentException(21);
			else
				base.List.Add(record);
		}
	}
}
