using System;
using System.Buffers.Binary;
using System.IO;
using Streams;

namespace Binary
{
	/// <summary>
	/// 64-bit values stored low byte first in a buffer or a stream.
	/// </summary>
	internal static class BufferUtil
	{
		public static long ReadInt64(byte[] data, int offset)
		{
			return BinaryPrimitives.ReadInt64LittleEndian(data.AsSpan(offset));
		}

		public static long ReadInt64(Stream input)
		{
			return new LittleEndianReader(input).ReadInt64();
		}

		public static void WriteInt64(byte[] data, int offset, long value)
		{
			BinaryPrimitives.WriteInt64LittleEndian(data.AsSpan(offset), value);
		}
	}
}
