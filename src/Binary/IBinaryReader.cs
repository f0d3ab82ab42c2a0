/*
 * Reader contract for bytes, 16-, 32- and 64-bit integers and doubles. Byte and UInt16 reads
 * return int.
 */
namespace Binary
{
	internal interface IBinaryReader
	{
		int BytesLeft();

		int ReadByte();

		int ReadUnsignedByte();

		short ReadInt16();

		int ReadUInt16();

		int ReadInt32();

		long ReadInt64();

		double ReadDouble();

		void ReadBytes(byte[] bytes);

		void ReadBytes(byte[] bytes, int offset, int count);
	}
}
