namespace App.Mail
{
	/// <summary>
	/// The MSG stream a value was read from; I() is its size in bytes.
	/// </summary>
	internal interface I
	{
		int I();
	}

	/// <summary>
	/// The string hash that RecordItem.Apply switches on: 32-bit FNV-1a over the UTF-16 code units.
	/// </summary>
	internal static class g
	{
		public static uint A(string s)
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
	internal static class O
	{
		public static string A(string s)
		{
			return s.TrimEnd('\0').Trim();
		}
	}
}
