/*
 * Writer counterpart. Bytes and 16- and 32-bit values are passed as int, 64-bit values as long.
 */
namespace Binary
{
	internal interface IBinaryWriter
	{
		void WriteByte(int value);

		void WriteInt16(int value);

		void WriteInt32(int value);

		void WriteInt64(long value);

		void WriteDouble(double value);

		void WriteBytes(byte[] bytes);

		void WriteBytes(byte[] bytes, int offset, int count);
	}
}
