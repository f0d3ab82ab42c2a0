/*
 * Reads little-endian integers, doubles and byte blocks from a wrapped stream one byte at a time,
 * turning IOException and end of stream into StreamException. Multi-byte reads take all their
 * bytes before checking for the end, so a short read still consumes whatever bytes were there.
 */
#region

using System;
using System.IO;
using Binary;

#endregion

namespace Streams
{
    internal class LittleEndianReader : IBinaryReader
    {
        public int BytesLeft()
        {
            // Needs a stream that reports Length and Position, and casts the remaining count to
            // int.
            return (int)(stream.Length - stream.Position);
        }

        public LittleEndianReader(Stream input)
        {
            stream = input;
        }

        /// <see cref="System.IO.Stream.ReadByte()"/>
        public int ReadByte()
        {
            // Reads one byte through ReadUnsignedByte, which reads a single byte, then keeps its low 8
            // bits.
            return (byte)this.ReadUnsignedByte();
        }

        public int ReadUnsignedByte()
        {
            int value;
            try
            {
                value = stream.ReadByte();
            }
            catch (IOException ex)
            {
                throw new StreamException(ex);
            }
            // Stream.ReadByte returns -1 at the end, the only negative value it yields.
            ThrowIfEndOfStream(value);
            return value;
        }

        public double ReadDouble()
        {
            // Reinterprets the eight bytes as the bits of a double rather than converting the
            // integer value.
            return BitConverter.Int64BitsToDouble(this.ReadInt64());
        }

        public int ReadInt32()
        {
            int b0, b1, b2, b3;
            try
            {
                b0 = stream.ReadByte();
                b1 = stream.ReadByte();
                b2 = stream.ReadByte();
                b3 = stream.ReadByte();
            }
            catch (IOException ex)
            {
                throw new StreamException(ex);
            }
            // ORing works because any -1 sets the sign bit of the result, while bytes 0 to 255
            // never do.
            ThrowIfEndOfStream(b0 | b1 | b2 | b3);
            // Least significant byte comes first: bytes 01 02 03 04 give 0x04030201.
            return (b3 << 24) + (b2 << 16) + (b1 << 8) + b0;
        }

        public long ReadInt64()
        {
            int b0, b1, b2, b3, b4, b5, b6, b7;
            try
            {
                b0 = stream.ReadByte();
                b1 = stream.ReadByte();
                b2 = stream.ReadByte();
                b3 = stream.ReadByte();
                b4 = stream.ReadByte();
                b5 = stream.ReadByte();
                b6 = stream.ReadByte();
                b7 = stream.ReadByte();
            }
            catch (IOException ex)
            {
                throw new StreamException(ex);
            }
            ThrowIfEndOfStream(b0 | b1 | b2 | b3 | b4 | b5 | b6 | b7);
            // The upper four bytes are widened to long before shifting, because an int shift count
            // of 32 or more would wrap; b2 and b1 shifts stay within int range.
            return ((long)b7 << 56) + ((long)b6 << 48) + ((long)b5 << 40) + ((long)b4 << 32) + ((long)b3 << 24) + (b2 << 16) + (b1 << 8) + b0;
        }

        public short ReadInt16()
        {
            // Reinterprets the unsigned value, so bytes FF FF give -1.
            return (short)this.ReadUInt16();
        }

        public int ReadUInt16()
        {
            int b0, b1;
            try
            {
                b0 = stream.ReadByte();
                b1 = stream.ReadByte();
            }
            catch (IOException ex)
            {
                throw new StreamException(ex);
            }
            ThrowIfEndOfStream(b0 | b1);
            return (b1 << 8) + b0;
        }

        private static void ThrowIfEndOfStream(int value)
        {
            if (value < 0)
            {
                throw new StreamException(App.Strings.StringTable.aca());
            }
        }

        public void ReadBytes(byte[] buffer)
        {
            this.ReadBytes(buffer, 0, buffer.Length);
        }

        public void ReadBytes(byte[] buffer, int offset, int count)
        {
            // Fills buffer from offset up to offset + count; at end of stream it throws after the
            // earlier bytes have already been stored.
            for (int end = offset + count, index = offset; index < end; index++)
            {
                int value;
                try
                {
                    value = stream.ReadByte();
                }
                catch (IOException ex)
                {
                    throw new StreamException(ex);
                }
                ThrowIfEndOfStream(value);
                buffer[index] = (byte)value;
            }
        }

        private Stream stream;
    }
}
