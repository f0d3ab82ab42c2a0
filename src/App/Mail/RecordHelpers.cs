namespace App.Mail
{
	/// <summary>
	/// The MSG stream a value was read from; GetSize() is its size in bytes.
	/// </summary>
	internal interface IStreamEntry
	{
		int GetSize();
	}

	/// <summary>
	/// The string hash that RecordItem.Apply switches on: 32-bit FNV-1a over the UTF-16 code units.
	/// </summary>
	internal static class StringHash
	{
		public static uint Compute(string s)
		{
			uint hash = 2166136261u;
			if (s != null)
			{
				foreach (char c in s)
					hash = (c ^ hash) * 16777619u;
			}
			return hash;
		}
	}

	/// <summary>
	/// Normalises a string read from an MSG stream: the terminating NULs and surrounding white
	/// space go.
	/// </summary>
	internal static class MsgText
	{
		public static string Normalize(string s)
		{
			return s.TrimEnd('\0').Trim();
		}
	}
}
