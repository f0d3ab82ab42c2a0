namespace ByteUtil
{
	/// <summary>
	/// One response of a server, as the data handlers receive it.
	/// </summary>
	internal interface IResponseLine
	{
		/// <summary>
		/// The whole response, literals included, without the final line break.
		/// </summary>
		string GetLine();
	}
}
