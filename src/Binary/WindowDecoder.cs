/*
 * Decodes a sliding-window format from one stream into another, with subclasses supplying the
 * initial window contents and start position and mapping stored offsets to window positions. The
 * constructor flags choose the flag-bit polarity, the minimum run length and which run byte
 * carries the high offset bits. DecodeToArray runs Decode into a memory stream.
 */
#region

using System.IO;

#endregion

namespace Binary
{
    internal abstract class WindowDecoder
    {
        protected WindowDecoder(bool invertFlags, int minLength, bool highOffsetFirst)
        {
            this.invertFlags = invertFlags;
            this.minLength = minLength;
            this.highOffsetFirst = highOffsetFirst;
        }

        public byte[] DecodeToArray(Stream input)
        {
            using (MemoryStream output = new MemoryStream())
            {
                this.Decode(input, output);
                return output.ToArray();
            }
        }

        public void Decode(Stream input, Stream output)
        {
            int position, flags, mask;
            // A 4096-byte ring buffer; every index is masked with 4095, so positions wrap instead
            // of running past the end.
            byte[] window = new byte[4096];
            position = this.InitializeWindow(window);
            // A run length is the low nibble plus minLength, so at most 15 + minLength bytes,
            // which this buffer always fits.
            byte[] run = new byte[16 + minLength];
            while ((flags = input.ReadByte()) != -1)
            {
                // Each flag byte governs the next eight items, lowest bit first; a set bit, or a
                // clear bit when invertFlags is true, means a literal.
                for (mask = 1; mask < 256; mask <<= 1)
                {
                    if (((flags & mask) > 0) ^ invertFlags)
                    {
                        // Next byte is literal
                        int literal;
                        // A literal missing at end of input is skipped without error; later reads
                        // also hit the end, so decoding then stops.
                        if ((literal = input.ReadByte()) != -1)
                        {
                            window[position & 4095] = ToSignedByte(literal);
                            position++;
                            output.WriteByte(ToSignedByte(literal));
                        }
                    }
                    else
                    {
                        // Next bytes are info for a run
                        int first = input.ReadByte();
                        int second = input.ReadByte();
                        if (first == -1 || second == -1)
                        {
                            // Breaks only the inner loop; the outer loop then reads another flag
                            // byte, which at end of input returns -1.
                            break;
                        }

                        int length = (second & 15) + minLength;
                        int source;
                        if (highOffsetFirst)
                        {
                            // Builds a 12-bit offset: with first 0x12 and second 0x34 this gives
                            // 0x123, while the other branch gives 0x12 + 0x300 = 0x312; both give
                            // a length of 4 + minLength.
                            source = (first << 4) + (second >> 4);
                        }
                        else
                        {
                            source = first + ((second & 0xF0) << 4);
                        }

                        source = this.MapOffset(source);
                        // Copies one byte at a time, so a run whose source overlaps the bytes
                        // being written repeats freshly written data.
                        for (int i = 0; i < length; i++)
                        {
                            run[i] = window[(source + i) & 4095];
                            window[(position + i) & 4095] = run[i];
                        }
                        output.Write(run, 0, length);
                        position += length;
                    }
                }
            }
        }
        protected abstract int InitializeWindow(byte[] window);
        protected abstract int MapOffset(int offset);
        public static byte ToSignedByte(int value)
        {
            if (value < 128)
            {
                return (byte)value;
            }
            // For 200 this computes -56, which the byte cast wraps back to 200, so the low eight
            // bits pass through unchanged.
            return (byte)(value - 256);
        }

        public static int ToUnsignedByte(byte value)
        {
            if (value >= 0)
            {
                return value;
            }
            return value + 256;
        }

        private bool invertFlags;
        private int minLength;
        private bool highOffsetFirst;
    }
}
