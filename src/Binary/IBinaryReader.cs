namespace Binary
{
	/// <summary>
	/// ReadBytes fills a caller-supplied array, or a given range of it.
	/// </summary>
	internal interface IBinaryReader
	{
		int ReadInt32();

		int ReadByte();

		int ReadUInt16();

		short ReadInt16();

		int ReadUInt32();

		int ReadFlags();

		long ReadInt64();

		double ReadDouble();

		void ReadBytes(byte[] bytes);

		void ReadBytes(byte[] bytes, int offset, int count);
	}
}
