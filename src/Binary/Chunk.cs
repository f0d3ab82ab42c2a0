/*
 * Holds a 64-bit checksum and the fixed byte offset where it sits inside a caller's buffer, and
 * moves the value between that buffer or a stream and the field through BufferUtil. The
 * constructors either take the value directly, read it from a buffer, or store it and write it
 * into a buffer at once.
 */
#region

using System;
using System.Globalization;
using System.IO;
using Streams;

#endregion

namespace Binary
{
    internal class Chunk
    {
        public Chunk(int offset)
        {
            // Zero is allowed; a negative offset throws before any field is set, and every later
            // buffer read or write uses this offset.
            if (offset < 0)
            {
                throw new IndexOutOfRangeException(App.Strings.StringTable.uH() + offset);
            }
            this.offset = offset;
        }

        public Chunk(int offset, long checksum) : this(offset)
        {
            this.Checksum = checksum;
        }

        /// <summary>
        /// Reads the checksum from data at offset, so data must hold eight bytes from that
        /// position.
        /// </summary>
        public Chunk(int offset, byte[] data) : this(offset)
        {
            this.ReadChecksum(data);
        }

        public Chunk(int offset, long checksum, byte[] data) : this(offset)
        {
            this.SetWithData(checksum, data);
        }

        public long Checksum
        {
            get { return checksumValue; }
            set { checksumValue = value; }
        }

        public void SetWithData(long checksum, byte[] data)
        {
            checksumValue = checksum;
            this.EmbedChecksum(data);
        }

        public void ReadChecksum(byte[] data)
        {
            checksumValue = BufferUtil.ReadInt64(data, offset);
        }

        /// <summary>
        /// Ignores the stored offset and reads from the stream's current position instead.
        /// </summary>
        public void ReadChecksumFrom(Stream input)
        {
            checksumValue = BufferUtil.ReadInt64(input);
        }

        /// <summary>
        /// Does not check the integer value for negative, see <see cref="WriteChecksum(int, long, byte[])"/>.
        /// </summary>
        public void EmbedChecksum(byte[] data)
        {
            BufferUtil.WriteInt64(data, offset, checksumValue);
        }

        public static void WriteChecksum(int offset, long checksum, byte[] data)
        {
            BufferUtil.WriteInt64(data, offset, checksum);
        }

        public override string ToString()
        {
            // Formats with the current culture, so the text can differ between locale settings.
            return Convert.ToString(checksumValue, CultureInfo.CurrentCulture);
        }

        private long checksumValue;
        private int offset;
    }
}
