/*
 * Writes integers, doubles and byte blocks to a wrapped stream in little-endian order, matching
 * LittleEndianReader, and turns IOException from writes into StreamException. The writer owns the
 * stream: disposing it disposes the stream and clears the field.
 */
#region

using System;
using System.IO;
using Binary;

#endregion

namespace Streams
{
    internal class LittleEndianWriter : IBinaryWriter, IDisposable
    {
        public void Dispose()
        {
            this.Release(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Release(bool disposing)
        {
            if (disposing && stream != null)
            {
                // Clearing the field makes a second Dispose call do nothing.
                stream.Dispose();
                stream = null;
            }
        }

        public LittleEndianWriter(Stream output)
        {
            stream = output;
        }

        public void WriteByte(int value)
        {
            try
            {
                // Only the low eight bits of value are written, so 0x1FF writes 0xFF.
                stream.WriteByte((byte)value);
            }
            catch (IOException ex)
            {
                throw new StreamException(ex);
            }
        }

        public void WriteDouble(double value)
        {
            this.WriteInt64(BitConverter.DoubleToInt64Bits(value));
        }

        public void WriteInt32(int value)
        {
            // Each shift is masked to one byte and the bytes go out low first: 0x04030201 becomes
            // 01 02 03 04.
            int b3 = (value >> 24) & 0xff;
            int b2 = (value >> 16) & 0xff;
            int b1 = (value >> 8) & 0xff;
            int b0 = (value >> 0) & 0xff;
            try
            {
                stream.WriteByte((byte)b0);
                stream.WriteByte((byte)b1);
                stream.WriteByte((byte)b2);
                stream.WriteByte((byte)b3);
            }
            catch (IOException ex)
            {
                throw new StreamException(ex);
            }
        }

        public void WriteInt64(long value)
        {
            // Writes the low 32 bits and then the high 32, which gives the same byte order as one
            // eight-byte little-endian write and matches ReadInt64.
            this.WriteInt32((int)(value));
            this.WriteInt32((int)(value >> 32));
        }

        public void WriteInt16(int value)
        {
            // Keeps only the low 16 bits of the int, so values outside short range are truncated
            // rather than rejected.
            int b1 = (value >> 8) & 0xff;
            int b0 = (value >> 0) & 0xff;
            try
            {
                stream.WriteByte((byte)b0);
                stream.WriteByte((byte)b1);
            }
            catch (IOException ex)
            {
                throw new StreamException(ex);
            }
        }

        public void WriteBytes(byte[] buffer)
        {
            try
            {
                stream.Write(buffer, 0, buffer.Length);
            }
            catch (IOException ex)
            {
                throw new StreamException(ex);
            }
        }

        public void WriteBytes(byte[] buffer, int offset, int count)
        {
            try
            {
                stream.Write(buffer, offset, count);
            }
            catch (IOException ex)
            {
                throw new StreamException(ex);
            }
        }

        /// <see cref="System.IO.Stream.Flush()"/>
        public void Flush()
        {
            // Unlike the writes, Flush lets an IOException pass through unwrapped.
            stream.Flush();
        }

        private Stream stream;
    }
}
