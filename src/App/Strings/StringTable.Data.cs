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
				111, 102, 32, 115, 116, 114, 101, 97, 109, 123, 92, 114, 116, 102, 49, 92, 97, 110, 115, 105, 92, 109, 97, 99,
				92, 100, 101, 102, 102, 48, 92, 100, 101, 102, 116, 97, 98, 55, 50, 48, 123, 92, 102, 111, 110, 116, 116, 98,
				108, 59, 125, 123, 92, 102, 48, 92, 102, 110, 105, 108, 32, 92, 102, 114, 111, 109, 97, 110, 32, 92, 102, 115,
				119, 105, 115, 115, 32, 92, 102, 109, 111, 100, 101, 114, 110, 32, 92, 102, 115, 99, 114, 105, 112, 116, 32, 92,
				102, 100, 101, 99, 111, 114, 32, 77, 83, 32, 83, 97, 110, 115, 32, 83, 101, 114, 105, 102, 83, 121, 109, 98,
				111, 108, 65, 114, 105, 97, 108, 84, 105, 109, 101, 115, 32, 78, 101, 119, 32, 82, 111, 109, 97, 110, 67, 111,
				117, 114, 105, 101, 114, 123, 92, 99, 111, 108, 111, 114, 116, 98, 108, 92, 114, 101, 100, 48, 92, 103, 114, 101,
				101, 110, 48, 92, 98, 108, 117, 101, 48, 13, 10, 92, 112, 97, 114, 32, 92, 112, 97, 114, 100, 92, 112, 108,
				97, 105, 110, 92, 102, 48, 92, 102, 115, 50, 48, 92, 98, 92, 105, 92, 117, 92, 116, 97, 98, 92, 116, 120,
				85, 83, 45, 65, 83, 67, 73, 73, 55, 99, 98, 99, 84, 97, 98, 108, 101, 32, 40, 123, 48, 125, 41, 10,
				104, 105, 100, 85, 115, 101, 114, 82, 111, 111, 116, 58, 32, 123, 49, 125, 32, 45, 32, 48, 120, 123, 50, 125,
				10, 75, 101, 121, 32, 115, 105, 122, 101, 58, 32, 123, 51, 125, 32, 45, 32, 48, 120, 123, 52, 125, 10, 86,
				97, 108, 117, 101, 32, 115, 105, 122, 101, 58, 32, 123, 53, 125, 32, 45, 32, 48, 120, 123, 54, 125, 10, 104,
				105, 100, 82, 111, 111, 116, 58, 32, 123, 55, 125, 32, 45, 32, 48, 120, 123, 56, 125, 10, 66, 108, 111, 99,
				107, 32, 123, 48, 125, 32, 40, 48, 120, 123, 49, 125, 41, 10, 70, 105, 108, 101, 32, 111, 102, 102, 115, 101,
				116, 58, 32, 123, 50, 125, 32, 40, 48, 120, 123, 51, 125, 41, 10, 82, 101, 102, 101, 114, 101, 110, 99, 101,
				115, 58, 32, 123, 52, 125, 32, 40, 48, 120, 123, 53, 125, 32, 98, 105, 110, 58, 123, 54, 125, 41, 10, 83,
				105, 122, 101, 58, 32, 123, 55, 125, 32, 40, 48, 120, 123, 56, 125, 41, 83, 117, 98, 45, 110, 111, 100, 101,
				32, 123, 48, 125, 58, 32, 100, 97, 116, 97, 32, 98, 108, 111, 99, 107, 32, 123, 49, 125, 44, 32, 115, 117,
				98, 45, 110, 111, 100, 101, 32, 98, 108, 111, 99, 107, 32, 123, 50, 125, 10, 68, 105, 115, 112, 108, 97, 121,
				32, 110, 97, 109, 101, 58, 32, 123, 48, 125, 10, 65, 100, 100, 114, 101, 115, 115, 32, 116, 121, 112, 101, 58,
				32, 123, 49, 125, 10, 69, 45, 109, 97, 105, 108, 32, 97, 100, 100, 114, 101, 115, 115, 58, 32, 123, 50, 125,
				10, 83, 77, 84, 80,
			};
			EncodedData = new byte[15018 + added.Length];
			added.CopyTo(EncodedData, 15018);
			CachedStrings = new string[383];
		}

		public static string gY() { return CachedStrings[365] ?? Decode(365, 15018, 0); }
		public static string IC() { return CachedStrings[366] ?? Decode(366, 15018, 4); }
		public static string iX() { return CachedStrings[367] ?? Decode(367, 15022, 4); }
		public static string EX() { return CachedStrings[368] ?? Decode(368, 15026, 3); }
		public static string Ex() { return CachedStrings[369] ?? Decode(369, 15029, 4); }
		public static string EY() { return CachedStrings[370] ?? Decode(370, 15033, 2); }
		public static string uH() { return CachedStrings[371] ?? Decode(371, 15035, 16); }
		public static string aca() { return CachedStrings[372] ?? Decode(372, 15051, 24); }
		public static string hS() { return CachedStrings[373] ?? Decode(373, 15075, 207); }
		public static string hs() { return CachedStrings[374] ?? Decode(374, 15282, 8); }
		public static string rx() { return CachedStrings[375] ?? Decode(375, 15290, 2); }
		public static string rY() { return CachedStrings[376] ?? Decode(376, 15292, 2); }
		public static string ry() { return CachedStrings[377] ?? Decode(377, 15294, 104); }
		public static string me() { return CachedStrings[378] ?? Decode(378, 15398, 92); }
		public static string DescriptorFormat() { return CachedStrings[379] ?? Decode(379, 15490, 49); }
		public static string NamedPropertyFormat() { return CachedStrings[380] ?? Decode(380, 15539, 56); }
		public static string EmptyValue() { return CachedStrings[381] ?? Decode(381, 15595, 0); }
		public static string rX() { return CachedStrings[382] ?? Decode(382, 15595, 4); }
	}
}
