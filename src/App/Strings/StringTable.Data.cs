namespace App.Strings
{
	internal partial class StringTable
	{
		/// <summary>
		/// Assigns the two arrays that StringTable.cs leaves unassigned. The bytes after the first 15018
		/// belong to the accessors below, appended in order. Keep this file with ../shared/strtab.
		/// </summary>
		static StringTable()
		{
			byte[] added = {
				65, 85, 84, 72, 83, 65, 83, 76, 13, 10, 46, 13, 10, 46, 46, 13, 10, 73, 108, 108, 101, 103, 97, 108,
				32, 111, 102, 102, 115, 101, 116, 58, 32, 85, 110, 101, 120, 112, 101, 99, 116, 101, 100, 32, 101, 110, 100, 32,
				111, 102, 32, 115, 116, 114, 101, 97, 109, 67, 79, 78, 78, 69, 67, 84, 32, 123, 48, 125, 58, 123, 49, 125,
				32, 72, 84, 84, 80, 47, 49, 46, 48, 13, 10, 123, 48, 125, 58, 123, 49, 125, 80, 114, 111, 120, 121, 45,
				65, 117, 116, 104, 111, 114, 105, 122, 97, 116, 105, 111, 110, 58, 32, 66, 97, 115, 105, 99, 32, 123, 48, 125,
				13, 10, 13, 10, 13, 10, 50, 48, 48, 83, 79, 67, 75, 83, 52, 83, 79, 67, 75, 83, 53, 72, 84, 84,
				80, 94, 40, 63, 60, 97, 62, 92, 100, 123, 49, 44, 51, 125, 41, 92, 46, 40, 63, 60, 98, 62, 92, 100,
				123, 49, 44, 51, 125, 41, 92, 46, 40, 63, 60, 99, 62, 92, 100, 123, 49, 44, 51, 125, 41, 92, 46, 40,
				63, 60, 100, 62, 92, 100, 123, 49, 44, 51, 125, 41, 36, 97, 98, 99, 100,
			};
			EncodedData = new byte[15018 + added.Length];
			added.CopyTo(EncodedData, 15018);
			CachedStrings = new string[386];
		}

		public static string gY() { return CachedStrings[365] ?? Decode(365, 15018, 0); }
		public static string IC() { return CachedStrings[366] ?? Decode(366, 15018, 4); }
		public static string iX() { return CachedStrings[367] ?? Decode(367, 15022, 4); }
		public static string EX() { return CachedStrings[368] ?? Decode(368, 15026, 3); }
		public static string Ex() { return CachedStrings[369] ?? Decode(369, 15029, 4); }
		public static string EY() { return CachedStrings[370] ?? Decode(370, 15033, 2); }
		public static string uH() { return CachedStrings[371] ?? Decode(371, 15035, 16); }
		public static string aca() { return CachedStrings[372] ?? Decode(372, 15051, 24); }
		public static string agU() { return CachedStrings[373] ?? Decode(373, 15075, 26); }
		public static string aBP() { return CachedStrings[374] ?? Decode(374, 15101, 7); }
		public static string agu() { return CachedStrings[375] ?? Decode(375, 15108, 32); }
		public static string jA() { return CachedStrings[376] ?? Decode(376, 15140, 4); }
		public static string agV() { return CachedStrings[377] ?? Decode(377, 15144, 3); }
		public static string iv() { return CachedStrings[378] ?? Decode(378, 15147, 6); }
		public static string iW() { return CachedStrings[379] ?? Decode(379, 15153, 6); }
		public static string iw() { return CachedStrings[380] ?? Decode(380, 15159, 4); }
		public static string agv() { return CachedStrings[381] ?? Decode(381, 15163, 60); }
		public static string agW() { return CachedStrings[382] ?? Decode(382, 15223, 1); }
		public static string agw() { return CachedStrings[383] ?? Decode(383, 15224, 1); }
		public static string agX() { return CachedStrings[384] ?? Decode(384, 15225, 1); }
		public static string agx() { return CachedStrings[385] ?? Decode(385, 15226, 1); }
	}
}
