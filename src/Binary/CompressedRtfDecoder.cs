#region

using System;
using System.IO;
using System.Text;
using App.Strings;

#endregion

namespace Binary
{
    /// <summary>
    /// The compressed RTF window of [MS-OXRTFCP]: a set flag bit is a reference, runs are at least
    /// two bytes, the window starts with the RTF preload and stored offsets are window positions.
    /// </summary>
    internal class CompressedRtfDecoder : WindowDecoder
    {
        public CompressedRtfDecoder() : base(true, 2, true)
        {
        }

        /// <summary>
        /// Reads the 16-byte header (compressed size, raw size, magic, CRC) and returns the RTF
        /// bytes; an unknown magic or a short header gives no bytes.
        /// </summary>
        public byte[] Decompress(Stream input)
        {
            byte[] header = new byte[16];
            if (input.ReadAtLeast(header, 16, false) < 16)
            {
                return new byte[0];
            }

            int rawSize = BitConverter.ToInt32(header, 4);
            int magic = BitConverter.ToInt32(header, 8);
            if (magic == UncompressedMagic)
            {
                using (MemoryStream output = new MemoryStream())
                {
                    input.CopyTo(output);
                    return output.ToArray();
                }
            }

            if (magic != CompressedMagic)
            {
                return new byte[0];
            }

            // Decode does not stop at the end marker, which copies window bytes past the text, so
            // the output is cut to the raw size the header gives.
            byte[] data = this.DecodeToArray(input);
            if (data.Length > rawSize)
            {
                Array.Resize(ref data, Math.Max(rawSize, 0));
            }

            return data;
        }

        protected override int InitializeWindow(byte[] window)
        {
            string preload = StringTable.hS();
            return Encoding.ASCII.GetBytes(preload, 0, preload.Length, window, 0);
        }

        protected override int MapOffset(int offset)
        {
            return offset;
        }

        private const int CompressedMagic = 0x75465A4C;
        private const int UncompressedMagic = 0x414C454D;
    }
}
