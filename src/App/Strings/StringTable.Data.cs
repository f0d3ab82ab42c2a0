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
				111, 102, 32, 115, 116, 114, 101, 97, 109, 65, 76, 76, 42, 49, 58, 42, 34, 32, 34, 67, 65, 80, 65, 66,
				73, 76, 73, 84, 89, 67, 72, 65, 82, 83, 69, 84, 32, 67, 76, 79, 83, 69, 34, 34, 32, 34, 67, 82,
				69, 65, 84, 69, 32, 34, 42, 85, 84, 70, 45, 56, 32, 68, 69, 76, 69, 84, 69, 32, 34, 68, 69, 76,
				69, 84, 69, 68, 32, 78, 79, 84, 32, 85, 73, 68, 32, 69, 88, 65, 77, 73, 78, 69, 69, 88, 73, 83,
				84, 83, 69, 88, 80, 85, 78, 71, 69, 69, 88, 80, 85, 78, 71, 69, 70, 69, 84, 67, 72, 70, 69, 84,
				67, 72, 70, 76, 65, 71, 83, 71, 69, 84, 81, 85, 79, 84, 65, 82, 79, 79, 84, 32, 34, 72, 73, 71,
				72, 69, 83, 84, 77, 79, 68, 83, 69, 81, 105, 109, 97, 112, 46, 103, 109, 97, 105, 108, 46, 99, 111, 109,
				105, 109, 97, 112, 46, 109, 97, 105, 108, 46, 121, 97, 104, 111, 111, 46, 99, 111, 109, 105, 109, 97, 112, 46,
				109, 97, 105, 108, 46, 109, 101, 46, 99, 111, 109, 73, 78, 66, 79, 88, 41, 32, 40, 88, 76, 73, 83, 84,
				13, 10, 76, 73, 83, 84, 76, 73, 84, 69, 82, 65, 76, 43, 13, 10, 76, 79, 71, 73, 78, 68, 73, 83,
				65, 66, 76, 69, 68, 76, 83, 85, 66, 78, 65, 77, 69, 83, 80, 65, 67, 69, 78, 65, 77, 69, 83, 80,
				65, 67, 69, 73, 109, 97, 112, 32, 34, 80, 69, 82, 77, 65, 78, 69, 78, 84, 70, 76, 65, 71, 83, 80,
				82, 69, 65, 85, 84, 72, 81, 85, 79, 84, 65, 81, 85, 79, 84, 65, 81, 85, 79, 84, 65, 82, 79, 79,
				84, 82, 69, 67, 69, 78, 84, 82, 69, 78, 65, 77, 69, 32, 34, 83, 69, 65, 82, 67, 72, 83, 69, 76,
				69, 67, 84, 32, 83, 79, 82, 84, 83, 79, 82, 84, 41, 32, 32, 40, 32, 83, 80, 69, 67, 73, 65, 76,
				45, 85, 83, 69, 46, 111, 102, 102, 105, 99, 101, 51, 54, 53, 46, 99, 111, 109, 46, 111, 117, 116, 108, 111,
				111, 107, 46, 99, 111, 109, 83, 84, 65, 84, 85, 83, 32, 34, 34, 32, 40, 77, 69, 83, 83, 65, 71, 69,
				83, 32, 82, 69, 67, 69, 78, 84, 32, 85, 73, 68, 78, 69, 88, 84, 32, 85, 73, 68, 86, 65, 76, 73,
				68, 73, 84, 89, 32, 85, 78, 83, 69, 69, 78, 41, 83, 84, 65, 84, 85, 83, 83, 84, 65, 84, 85, 83,
				83, 85, 66, 83, 67, 82, 73, 66, 69, 32, 34, 48, 48, 48, 48, 48, 48, 48, 48, 77, 66, 78, 34, 123,
				40, 49, 58, 42, 85, 73, 68, 70, 76, 65, 71, 83, 88, 45, 71, 77, 45, 76, 65, 66, 69, 76, 83, 65,
				80, 80, 69, 78, 68, 85, 73, 68, 67, 79, 80, 89, 85, 73, 68, 32, 40, 70, 69, 84, 67, 72, 32, 34,
				85, 73, 68, 80, 76, 85, 83, 83, 79, 82, 84, 41, 32, 85, 73, 68, 32, 70, 69, 84, 67, 72, 73, 68,
				76, 69, 78, 65, 77, 69, 83, 80, 65, 67, 69, 83, 84, 79, 82, 69, 85, 73, 68, 32, 83, 84, 79, 82,
				69, 43, 70, 76, 65, 71, 83, 45, 70, 76, 65, 71, 83, 43, 88, 45, 71, 77, 45, 76, 65, 66, 69, 76,
				83, 45, 88, 45, 71, 77, 45, 76, 65, 66, 69, 76, 83, 46, 83, 73, 76, 69, 78, 84, 34, 32, 65, 80,
				80, 69, 78, 68, 32, 34, 43, 125, 79, 75, 76, 73, 84, 69, 82, 65, 76, 43, 67, 79, 80, 89, 85, 73,
				68, 32, 67, 79, 80, 89, 77, 79, 86, 69, 85, 73, 68, 32, 77, 79, 86, 69, 68, 69, 76, 69, 84, 69,
				68, 68, 79, 78, 69, 32, 13, 10, 41, 125, 85, 73, 68, 32, 69, 88, 80, 85, 78, 71, 69, 32, 85, 73,
				68, 32, 70, 69, 84, 67, 72, 85, 73, 68, 78, 69, 88, 84, 85, 73, 68, 80, 76, 85, 83, 85, 73, 68,
				32, 83, 69, 65, 82, 67, 72, 85, 73, 68, 32, 83, 79, 82, 84, 85, 73, 68, 86, 65, 76, 73, 68, 73,
				84, 89, 85, 78, 83, 69, 76, 69, 67, 84, 85, 78, 83, 85, 66, 83, 67, 82, 73, 66, 69, 32, 34, 88,
				76, 73, 83, 84, 49, 58, 42, 68, 79, 78, 69, 73, 68, 76, 69, 77, 79, 86, 69, 68, 69, 76, 69, 84,
				69, 68, 123, 92, 114, 116, 102, 49, 92, 97, 110, 115, 105, 92, 109, 97, 99, 92, 100, 101, 102, 102, 48, 92,
				100, 101, 102, 116, 97, 98, 55, 50, 48, 123, 92, 102, 111, 110, 116, 116, 98, 108, 59, 125, 123, 92, 102, 48,
				92, 102, 110, 105, 108, 32, 92, 102, 114, 111, 109, 97, 110, 32, 92, 102, 115, 119, 105, 115, 115, 32, 92, 102,
				109, 111, 100, 101, 114, 110, 32, 92, 102, 115, 99, 114, 105, 112, 116, 32, 92, 102, 100, 101, 99, 111, 114, 32,
				77, 83, 32, 83, 97, 110, 115, 32, 83, 101, 114, 105, 102, 83, 121, 109, 98, 111, 108, 65, 114, 105, 97, 108,
				84, 105, 109, 101, 115, 32, 78, 101, 119, 32, 82, 111, 109, 97, 110, 67, 111, 117, 114, 105, 101, 114, 123, 92,
				99, 111, 108, 111, 114, 116, 98, 108, 92, 114, 101, 100, 48, 92, 103, 114, 101, 101, 110, 48, 92, 98, 108, 117,
				101, 48, 13, 10, 92, 112, 97, 114, 32, 92, 112, 97, 114, 100, 92, 112, 108, 97, 105, 110, 92, 102, 48, 92,
				102, 115, 50, 48, 92, 98, 92, 105, 92, 117, 92, 116, 97, 98, 92, 116, 120, 85, 83, 45, 65, 83, 67, 73,
				73, 55, 99, 98, 99, 84, 97, 98, 108, 101, 32, 40, 123, 48, 125, 41, 10, 104, 105, 100, 85, 115, 101, 114,
				82, 111, 111, 116, 58, 32, 123, 49, 125, 32, 45, 32, 48, 120, 123, 50, 125, 10, 75, 101, 121, 32, 115, 105,
				122, 101, 58, 32, 123, 51, 125, 32, 45, 32, 48, 120, 123, 52, 125, 10, 86, 97, 108, 117, 101, 32, 115, 105,
				122, 101, 58, 32, 123, 53, 125, 32, 45, 32, 48, 120, 123, 54, 125, 10, 104, 105, 100, 82, 111, 111, 116, 58,
				32, 123, 55, 125, 32, 45, 32, 48, 120, 123, 56, 125, 10, 66, 108, 111, 99, 107, 32, 123, 48, 125, 32, 40,
				48, 120, 123, 49, 125, 41, 10, 70, 105, 108, 101, 32, 111, 102, 102, 115, 101, 116, 58, 32, 123, 50, 125, 32,
				40, 48, 120, 123, 51, 125, 41, 10, 82, 101, 102, 101, 114, 101, 110, 99, 101, 115, 58, 32, 123, 52, 125, 32,
				40, 48, 120, 123, 53, 125, 32, 98, 105, 110, 58, 123, 54, 125, 41, 10, 83, 105, 122, 101, 58, 32, 123, 55,
				125, 32, 40, 48, 120, 123, 56, 125, 41, 83, 117, 98, 45, 110, 111, 100, 101, 32, 123, 48, 125, 58, 32, 100,
				97, 116, 97, 32, 98, 108, 111, 99, 107, 32, 123, 49, 125, 44, 32, 115, 117, 98, 45, 110, 111, 100, 101, 32,
				98, 108, 111, 99, 107, 32, 123, 50, 125, 10, 68, 105, 115, 112, 108, 97, 121, 32, 110, 97, 109, 101, 58, 32,
				123, 48, 125, 10, 65, 100, 100, 114, 101, 115, 115, 32, 116, 121, 112, 101, 58, 32, 123, 49, 125, 10, 69, 45,
				109, 97, 105, 108, 32, 97, 100, 100, 114, 101, 115, 115, 58, 32, 123, 50, 125, 10, 83, 77, 84, 80, 72, 84,
				77, 76, 49, 57, 47, 72, 84, 77, 76, 50, 55, 72, 69, 65, 68, 51, 52, 47, 72, 69, 65, 68, 52, 49,
				66, 79, 68, 89, 53, 48, 47, 66, 79, 68, 89, 53, 56, 80, 54, 52, 47, 80, 55, 50, 83, 67, 82, 73,
				80, 84, 50, 52, 49, 47, 83, 67, 82, 73, 80, 84, 50, 52, 57, 65, 56, 52, 47, 65, 57, 50, 70, 79,
				78, 84, 49, 52, 56, 47, 70, 79, 78, 84, 49, 53, 54, 72, 49, 49, 54, 48, 47, 72, 49, 49, 54, 56,
				84, 73, 84, 76, 69, 50, 48, 57, 47, 84, 73, 84, 76, 69, 50, 49, 55, 83, 84, 89, 76, 69, 49, 55,
				55, 47, 83, 84, 89, 76, 69, 49, 56, 53, 72, 50, 47, 72, 50, 72, 51, 47, 72, 51, 72, 52, 47, 72,
				52, 72, 53, 47, 72, 53, 72, 54, 47, 72, 54, 60, 33, 45, 45, 45, 45, 62, 92, 92, 92, 123, 92, 114,
				116, 102, 49, 92, 97, 110, 115, 105, 92, 97, 110, 115, 105, 99, 112, 103, 49, 50, 53, 50, 92, 102, 114, 111,
				109, 104, 116, 109, 108, 49, 32, 92, 100, 101, 102, 102, 48, 123, 92, 102, 111, 110, 116, 116, 98, 108, 123, 92,
				102, 48, 92, 102, 115, 119, 105, 115, 115, 32, 65, 114, 105, 97, 108, 59, 125, 123, 92, 102, 49, 92, 102, 109,
				111, 100, 101, 114, 110, 32, 67, 111, 117, 114, 105, 101, 114, 32, 78, 101, 119, 59, 125, 125, 123, 92, 99, 111,
				108, 111, 114, 116, 98, 108, 92, 114, 101, 100, 48, 92, 103, 114, 101, 101, 110, 48, 92, 98, 108, 117, 101, 48,
				59, 92, 114, 101, 100, 48, 92, 103, 114, 101, 101, 110, 48, 92, 98, 108, 117, 101, 50, 53, 53, 59, 125, 13,
				10, 92, 112, 97, 114, 13, 10, 92, 112, 97, 114, 32, 123, 92, 123, 125, 92, 125, 123, 92, 42, 92, 104, 116,
				109, 108, 116, 97, 103, 32, 125, 13, 10, 13, 10, 125, 92, 117, 63, 38, 110, 98, 115, 112, 59, 194, 160, 60,
				33, 68, 79, 67, 84, 89, 80, 69, 13, 10, 13, 10, 60, 66, 62, 60, 83, 84, 82, 79, 78, 71, 125, 92,
				104, 116, 109, 108, 114, 116, 102, 32, 92, 98, 32, 92, 104, 116, 109, 108, 114, 116, 102, 48, 32, 60, 47, 66,
				60, 73, 62, 60, 69, 77, 125, 92, 104, 116, 109, 108, 114, 116, 102, 32, 92, 105, 32, 92, 104, 116, 109, 108,
				114, 116, 102, 48, 32, 60, 47, 73, 60, 47, 69, 77, 125, 92, 104, 116, 109, 108, 114, 116, 102, 32, 92, 105,
				48, 32, 92, 104, 116, 109, 108, 114, 116, 102, 48, 32, 60, 80, 62, 60, 80, 32, 125, 92, 104, 116, 109, 108,
				114, 116, 102, 32, 92, 112, 97, 114, 32, 92, 104, 116, 109, 108, 114, 116, 102, 48, 32, 60, 66, 82, 60, 72,
				82, 125, 92, 104, 116, 109, 108, 114, 116, 102, 32, 92, 108, 105, 110, 101, 32, 92, 104, 116, 109, 108, 114, 116,
				102, 48, 32, 60, 76, 73, 125, 92, 104, 116, 109, 108, 114, 116, 102, 32, 92, 112, 97, 114, 32, 92, 98, 117,
				108, 108, 101, 116, 32, 32, 92, 104, 116, 109, 108, 114, 116, 102, 48, 32, 60, 84, 68, 125, 92, 104, 116, 109,
				108, 114, 116, 102, 32, 92, 116, 97, 98, 32, 92, 104, 116, 109, 108, 114, 116, 102, 48, 32, 60, 65, 32, 125,
				92, 104, 116, 109, 108, 114, 116, 102, 32, 123, 92, 102, 105, 101, 108, 100, 123, 92, 42, 92, 102, 108, 100, 105,
				110, 115, 116, 123, 72, 89, 80, 69, 82, 76, 73, 78, 75, 32, 34, 34, 125, 125, 123, 92, 102, 108, 100, 114,
				115, 108, 116, 92, 99, 102, 49, 92, 117, 108, 32, 92, 104, 116, 109, 108, 114, 116, 102, 48, 32, 60, 47, 65,
				92, 104, 116, 109, 108, 114, 116, 102, 32, 125, 125, 92, 104, 116, 109, 108, 114, 116, 102, 48, 32, 60, 72, 69,
				65, 68, 60, 47, 72, 69, 65, 68, 92, 104, 116, 109, 108, 114, 116, 102, 48, 32, 67, 79, 78, 78, 69, 67,
				84, 32, 123, 48, 125, 58, 123, 49, 125, 32, 72, 84, 84, 80, 47, 49, 46, 48, 13, 10, 123, 48, 125, 58,
				123, 49, 125, 80, 114, 111, 120, 121, 45, 65, 117, 116, 104, 111, 114, 105, 122, 97, 116, 105, 111, 110, 58, 32,
				66, 97, 115, 105, 99, 32, 123, 48, 125, 13, 10, 50, 48, 48, 83, 79, 67, 75, 83, 52, 83, 79, 67, 75,
				83, 53, 72, 84, 84, 80, 94, 40, 63, 60, 97, 62, 92, 100, 123, 49, 44, 51, 125, 41, 92, 46, 40, 63,
				60, 98, 62, 92, 100, 123, 49, 44, 51, 125, 41, 92, 46, 40, 63, 60, 99, 62, 92, 100, 123, 49, 44, 51,
				125, 41, 92, 46, 40, 63, 60, 100, 62, 92, 100, 123, 49, 44, 51, 125, 41, 36, 97, 98, 99, 100,
			};
			EncodedData = new byte[15018 + added.Length];
			added.CopyTo(EncodedData, 15018);
			CachedStrings = new string[615];
		}

		public static string gY() { return CachedStrings[365] ?? Decode(365, 15018, 0); }
		public static string IC() { return CachedStrings[366] ?? Decode(366, 15018, 4); }
		public static string iX() { return CachedStrings[367] ?? Decode(367, 15022, 4); }
		public static string EX() { return CachedStrings[368] ?? Decode(368, 15026, 3); }
		public static string Ex() { return CachedStrings[369] ?? Decode(369, 15029, 4); }
		public static string EY() { return CachedStrings[370] ?? Decode(370, 15033, 2); }
		public static string uH() { return CachedStrings[371] ?? Decode(371, 15035, 16); }
		public static string aca() { return CachedStrings[372] ?? Decode(372, 15051, 24); }
		public static string AllCriteria() { return CachedStrings[373] ?? Decode(373, 15075, 3); }
		public static string AllFoldersPattern() { return CachedStrings[374] ?? Decode(374, 15078, 1); }
		public static string AllMessagesSet() { return CachedStrings[375] ?? Decode(375, 15079, 3); }
		public static string ArgumentSeparator() { return CachedStrings[376] ?? Decode(376, 15082, 3); }
		public static string CapabilityKeyword() { return CachedStrings[377] ?? Decode(377, 15085, 10); }
		public static string CharsetKeyword() { return CachedStrings[378] ?? Decode(378, 15095, 8); }
		public static string CloseCommand() { return CachedStrings[379] ?? Decode(379, 15103, 5); }
		public static string ClosingQuote() { return CachedStrings[380] ?? Decode(380, 15108, 1); }
		public static string CommandEnd() { return CachedStrings[381] ?? Decode(381, 15109, 1); }
		public static string CommandSeparator() { return CachedStrings[382] ?? Decode(382, 15110, 2); }
		public static string CreateCommand() { return CachedStrings[383] ?? Decode(383, 15112, 8); }
		public static string DefaultFolderPattern() { return CachedStrings[384] ?? Decode(384, 15120, 1); }
		public static string DefaultSortCharset() { return CachedStrings[385] ?? Decode(385, 15121, 6); }
		public static string DeleteCommand() { return CachedStrings[386] ?? Decode(386, 15127, 8); }
		public static string DeletedExceptUidsCriteria() { return CachedStrings[387] ?? Decode(387, 15135, 16); }
		public static string ExamineCommand() { return CachedStrings[388] ?? Decode(388, 15151, 7); }
		public static string ExistsKeyword() { return CachedStrings[389] ?? Decode(389, 15158, 6); }
		public static string ExpungeCommand() { return CachedStrings[390] ?? Decode(390, 15164, 7); }
		public static string ExpungeKeyword() { return CachedStrings[391] ?? Decode(391, 15171, 7); }
		public static string FetchCommand() { return CachedStrings[392] ?? Decode(392, 15178, 5); }
		public static string FetchKeyword() { return CachedStrings[393] ?? Decode(393, 15183, 5); }
		public static string FlagsKeyword() { return CachedStrings[394] ?? Decode(394, 15188, 5); }
		public static string GetQuotaRootCommand() { return CachedStrings[395] ?? Decode(395, 15193, 14); }
		public static string HighestModSeqKeyword() { return CachedStrings[396] ?? Decode(396, 15207, 13); }
		public static string ImplicitSslName1() { return CachedStrings[397] ?? Decode(397, 15220, 14); }
		public static string ImplicitSslName2() { return CachedStrings[398] ?? Decode(398, 15234, 19); }
		public static string ImplicitSslName3() { return CachedStrings[399] ?? Decode(399, 15253, 16); }
		public static string InboxName() { return CachedStrings[400] ?? Decode(400, 15269, 5); }
		public static string ItemListClose() { return CachedStrings[401] ?? Decode(401, 15274, 1); }
		public static string ItemListOpen() { return CachedStrings[402] ?? Decode(402, 15275, 2); }
		public static string LegacyListCommand() { return CachedStrings[403] ?? Decode(403, 15277, 5); }
		public static string LineEnd() { return CachedStrings[404] ?? Decode(404, 15282, 2); }
		public static string ListCommand() { return CachedStrings[405] ?? Decode(405, 15284, 4); }
		public static string LiteralPlusCapability() { return CachedStrings[406] ?? Decode(406, 15288, 8); }
		public static string LiteralTerminator() { return CachedStrings[407] ?? Decode(407, 15296, 2); }
		public static string LoginDisabledCapability() { return CachedStrings[408] ?? Decode(408, 15298, 13); }
		public static string LsubCommand() { return CachedStrings[409] ?? Decode(409, 15311, 4); }
		public static string NamespaceCapability() { return CachedStrings[410] ?? Decode(410, 15315, 9); }
		public static string NamespaceCommand() { return CachedStrings[411] ?? Decode(411, 15324, 9); }
		public static string ObjectName() { return CachedStrings[412] ?? Decode(412, 15333, 4); }
		public static string OpeningQuote() { return CachedStrings[413] ?? Decode(413, 15337, 2); }
		public static string PermanentFlagsKeyword() { return CachedStrings[414] ?? Decode(414, 15339, 14); }
		public static string PreauthKeyword() { return CachedStrings[415] ?? Decode(415, 15353, 7); }
		public static string QuotaCapability() { return CachedStrings[416] ?? Decode(416, 15360, 5); }
		public static string QuotaKeyword() { return CachedStrings[417] ?? Decode(417, 15365, 5); }
		public static string QuotaRootKeyword() { return CachedStrings[418] ?? Decode(418, 15370, 9); }
		public static string RecentKeyword() { return CachedStrings[419] ?? Decode(419, 15379, 6); }
		public static string RenameCommand() { return CachedStrings[420] ?? Decode(420, 15385, 8); }
		public static string SearchCommand() { return CachedStrings[421] ?? Decode(421, 15393, 6); }
		public static string SelectCommand() { return CachedStrings[422] ?? Decode(422, 15399, 6); }
		public static string Separator() { return CachedStrings[423] ?? Decode(423, 15405, 1); }
		public static string SortCapability() { return CachedStrings[424] ?? Decode(424, 15406, 4); }
		public static string SortCommand() { return CachedStrings[425] ?? Decode(425, 15410, 4); }
		public static string SortCriteriaEnd() { return CachedStrings[426] ?? Decode(426, 15414, 2); }
		public static string SortCriteriaStart() { return CachedStrings[427] ?? Decode(427, 15416, 2); }
		public static string Space() { return CachedStrings[428] ?? Decode(428, 15418, 1); }
		public static string SpecialUseCapability() { return CachedStrings[429] ?? Decode(429, 15419, 11); }
		public static string StartTlsHostSuffix1() { return CachedStrings[430] ?? Decode(430, 15430, 14); }
		public static string StartTlsHostSuffix2() { return CachedStrings[431] ?? Decode(431, 15444, 12); }
		public static string StatusCommand() { return CachedStrings[432] ?? Decode(432, 15456, 8); }
		public static string StatusItems() { return CachedStrings[433] ?? Decode(433, 15464, 46); }
		public static string StatusKeyword() { return CachedStrings[434] ?? Decode(434, 15510, 6); }
		public static string StatusResponse() { return CachedStrings[435] ?? Decode(435, 15516, 6); }
		public static string SubscribeCommand() { return CachedStrings[436] ?? Decode(436, 15522, 11); }
		public static string TagNumberFormat() { return CachedStrings[437] ?? Decode(437, 15533, 8); }
		public static string TagPrefix() { return CachedStrings[438] ?? Decode(438, 15541, 3); }
		public static string Text1226() { return CachedStrings[439] ?? Decode(439, 15544, 1); }
		public static string Text2212() { return CachedStrings[440] ?? Decode(440, 15545, 1); }
		public static string Text2275() { return CachedStrings[441] ?? Decode(441, 15546, 1); }
		public static string Text2614() { return CachedStrings[442] ?? Decode(442, 15547, 3); }
		public static string Text2620() { return CachedStrings[443] ?? Decode(443, 15550, 3); }
		public static string Text3201() { return CachedStrings[444] ?? Decode(444, 15553, 5); }
		public static string Text3209() { return CachedStrings[445] ?? Decode(445, 15558, 11); }
		public static string Text3223() { return CachedStrings[446] ?? Decode(446, 15569, 9); }
		public static string Text3224() { return CachedStrings[447] ?? Decode(447, 15578, 7); }
		public static string Text3251() { return CachedStrings[448] ?? Decode(448, 15585, 2); }
		public static string Text3457() { return CachedStrings[449] ?? Decode(449, 15587, 5); }
		public static string Text3470() { return CachedStrings[450] ?? Decode(450, 15592, 2); }
		public static string Text3474() { return CachedStrings[451] ?? Decode(451, 15594, 7); }
		public static string Text3484() { return CachedStrings[452] ?? Decode(452, 15601, 4); }
		public static string Text3486() { return CachedStrings[453] ?? Decode(453, 15605, 2); }
		public static string Text3492() { return CachedStrings[454] ?? Decode(454, 15607, 9); }
		public static string Text3493() { return CachedStrings[455] ?? Decode(455, 15616, 4); }
		public static string Text3494() { return CachedStrings[456] ?? Decode(456, 15620, 9); }
		public static string Text3495() { return CachedStrings[457] ?? Decode(457, 15629, 5); }
		public static string Text3496() { return CachedStrings[458] ?? Decode(458, 15634, 9); }
		public static string Text3497() { return CachedStrings[459] ?? Decode(459, 15643, 6); }
		public static string Text3498() { return CachedStrings[460] ?? Decode(460, 15649, 6); }
		public static string Text3499() { return CachedStrings[461] ?? Decode(461, 15655, 12); }
		public static string Text3500() { return CachedStrings[462] ?? Decode(462, 15667, 12); }
		public static string Text3501() { return CachedStrings[463] ?? Decode(463, 15679, 7); }
		public static string Text3502() { return CachedStrings[464] ?? Decode(464, 15686, 2); }
		public static string Text3503() { return CachedStrings[465] ?? Decode(465, 15688, 8); }
		public static string Text3504() { return CachedStrings[466] ?? Decode(466, 15696, 2); }
		public static string Text3505() { return CachedStrings[467] ?? Decode(467, 15698, 2); }
		public static string Text3506() { return CachedStrings[468] ?? Decode(468, 15700, 8); }
		public static string Text3507() { return CachedStrings[469] ?? Decode(469, 15708, 4); }
		public static string Text3508() { return CachedStrings[470] ?? Decode(470, 15712, 8); }
		public static string Text3509() { return CachedStrings[471] ?? Decode(471, 15720, 4); }
		public static string Text3510() { return CachedStrings[472] ?? Decode(472, 15724, 8); }
		public static string Text3511() { return CachedStrings[473] ?? Decode(473, 15732, 7); }
		public static string Text3512() { return CachedStrings[474] ?? Decode(474, 15739, 4); }
		public static string Text458() { return CachedStrings[475] ?? Decode(475, 15743, 1); }
		public static string Text464() { return CachedStrings[476] ?? Decode(476, 15744, 2); }
		public static string Text796() { return CachedStrings[477] ?? Decode(477, 15746, 1); }
		public static string Text995() { return CachedStrings[478] ?? Decode(478, 15747, 1); }
		public static string UidExpungeCommand() { return CachedStrings[479] ?? Decode(479, 15748, 12); }
		public static string UidFetchCommand() { return CachedStrings[480] ?? Decode(480, 15760, 9); }
		public static string UidNextKeyword() { return CachedStrings[481] ?? Decode(481, 15769, 7); }
		public static string UidPlusCapability() { return CachedStrings[482] ?? Decode(482, 15776, 7); }
		public static string UidSearchCommand() { return CachedStrings[483] ?? Decode(483, 15783, 10); }
		public static string UidSortCommand() { return CachedStrings[484] ?? Decode(484, 15793, 8); }
		public static string UidValidityKeyword() { return CachedStrings[485] ?? Decode(485, 15801, 11); }
		public static string UnselectCommand() { return CachedStrings[486] ?? Decode(486, 15812, 8); }
		public static string UnsubscribeCommand() { return CachedStrings[487] ?? Decode(487, 15820, 13); }
		public static string XListKeyword() { return CachedStrings[488] ?? Decode(488, 15833, 5); }
		public static string ZH() { return CachedStrings[489] ?? Decode(489, 15838, 3); }
		public static string ahO() { return CachedStrings[490] ?? Decode(490, 15841, 4); }
		public static string ahe() { return CachedStrings[491] ?? Decode(491, 15845, 4); }
		public static string ahm() { return CachedStrings[492] ?? Decode(492, 15849, 4); }
		public static string ahn() { return CachedStrings[493] ?? Decode(493, 15853, 7); }
		public static string hS() { return CachedStrings[494] ?? Decode(494, 15860, 207); }
		public static string hs() { return CachedStrings[495] ?? Decode(495, 16067, 8); }
		public static string rx() { return CachedStrings[496] ?? Decode(496, 16075, 2); }
		public static string rY() { return CachedStrings[497] ?? Decode(497, 16077, 2); }
		public static string ry() { return CachedStrings[498] ?? Decode(498, 16079, 104); }
		public static string me() { return CachedStrings[499] ?? Decode(499, 16183, 92); }
		public static string DescriptorFormat() { return CachedStrings[500] ?? Decode(500, 16275, 49); }
		public static string NamedPropertyFormat() { return CachedStrings[501] ?? Decode(501, 16324, 56); }
		public static string EmptyValue() { return CachedStrings[502] ?? Decode(502, 16380, 0); }
		public static string rX() { return CachedStrings[503] ?? Decode(503, 16380, 4); }
		public static string uP() { return CachedStrings[504] ?? Decode(504, 16384, 4); }
		public static string up() { return CachedStrings[505] ?? Decode(505, 16388, 2); }
		public static string uQ() { return CachedStrings[506] ?? Decode(506, 16390, 5); }
		public static string uq() { return CachedStrings[507] ?? Decode(507, 16395, 2); }
		public static string uR() { return CachedStrings[508] ?? Decode(508, 16397, 4); }
		public static string ur() { return CachedStrings[509] ?? Decode(509, 16401, 2); }
		public static string uS() { return CachedStrings[510] ?? Decode(510, 16403, 5); }
		public static string us() { return CachedStrings[511] ?? Decode(511, 16408, 2); }
		public static string uT() { return CachedStrings[512] ?? Decode(512, 16410, 4); }
		public static string ut() { return CachedStrings[513] ?? Decode(513, 16414, 2); }
		public static string uU() { return CachedStrings[514] ?? Decode(514, 16416, 5); }
		public static string lY() { return CachedStrings[515] ?? Decode(515, 16421, 2); }
		public static string uu() { return CachedStrings[516] ?? Decode(516, 16423, 1); }
		public static string uV() { return CachedStrings[517] ?? Decode(517, 16424, 2); }
		public static string uv() { return CachedStrings[518] ?? Decode(518, 16426, 2); }
		public static string lw() { return CachedStrings[519] ?? Decode(519, 16428, 2); }
		public static string uW() { return CachedStrings[520] ?? Decode(520, 16430, 6); }
		public static string uw() { return CachedStrings[521] ?? Decode(521, 16436, 3); }
		public static string uX() { return CachedStrings[522] ?? Decode(522, 16439, 7); }
		public static string ux() { return CachedStrings[523] ?? Decode(523, 16446, 3); }
		public static string uY() { return CachedStrings[524] ?? Decode(524, 16449, 1); }
		public static string uy() { return CachedStrings[525] ?? Decode(525, 16450, 2); }
		public static string uZ() { return CachedStrings[526] ?? Decode(526, 16452, 2); }
		public static string uz() { return CachedStrings[527] ?? Decode(527, 16454, 2); }
		public static string VA() { return CachedStrings[528] ?? Decode(528, 16456, 4); }
		public static string Va() { return CachedStrings[529] ?? Decode(529, 16460, 3); }
		public static string VB() { return CachedStrings[530] ?? Decode(530, 16463, 5); }
		public static string Vb() { return CachedStrings[531] ?? Decode(531, 16468, 3); }
		public static string VC() { return CachedStrings[532] ?? Decode(532, 16471, 2); }
		public static string Vc() { return CachedStrings[533] ?? Decode(533, 16473, 3); }
		public static string VD() { return CachedStrings[534] ?? Decode(534, 16476, 3); }
		public static string Vd() { return CachedStrings[535] ?? Decode(535, 16479, 3); }
		public static string VE() { return CachedStrings[536] ?? Decode(536, 16482, 5); }
		public static string Ve() { return CachedStrings[537] ?? Decode(537, 16487, 3); }
		public static string VF() { return CachedStrings[538] ?? Decode(538, 16490, 6); }
		public static string Vf() { return CachedStrings[539] ?? Decode(539, 16496, 3); }
		public static string VG() { return CachedStrings[540] ?? Decode(540, 16499, 5); }
		public static string Vg() { return CachedStrings[541] ?? Decode(541, 16504, 3); }
		public static string VH() { return CachedStrings[542] ?? Decode(542, 16507, 6); }
		public static string Vh() { return CachedStrings[543] ?? Decode(543, 16513, 3); }
		public static string VI() { return CachedStrings[544] ?? Decode(544, 16516, 2); }
		public static string Vi() { return CachedStrings[545] ?? Decode(545, 16518, 3); }
		public static string VJ() { return CachedStrings[546] ?? Decode(546, 16521, 2); }
		public static string Vj() { return CachedStrings[547] ?? Decode(547, 16523, 3); }
		public static string VK() { return CachedStrings[548] ?? Decode(548, 16526, 2); }
		public static string Vk() { return CachedStrings[549] ?? Decode(549, 16528, 3); }
		public static string VL() { return CachedStrings[550] ?? Decode(550, 16531, 2); }
		public static string Vl() { return CachedStrings[551] ?? Decode(551, 16533, 3); }
		public static string VM() { return CachedStrings[552] ?? Decode(552, 16536, 2); }
		public static string Vm() { return CachedStrings[553] ?? Decode(553, 16538, 3); }
		public static string Jy() { return CachedStrings[554] ?? Decode(554, 16541, 4); }
		public static string JZ() { return CachedStrings[555] ?? Decode(555, 16545, 3); }
		public static string uj() { return CachedStrings[556] ?? Decode(556, 16548, 1); }
		public static string MZ() { return CachedStrings[557] ?? Decode(557, 16549, 2); }
		public static string Jz() { return CachedStrings[558] ?? Decode(558, 16551, 148); }
		public static string VN() { return CachedStrings[559] ?? Decode(559, 16699, 6); }
		public static string Vn() { return CachedStrings[560] ?? Decode(560, 16705, 5); }
		public static string VO() { return CachedStrings[561] ?? Decode(561, 16710, 1); }
		public static string MX() { return CachedStrings[562] ?? Decode(562, 16711, 2); }
		public static string jd() { return CachedStrings[563] ?? Decode(563, 16713, 1); }
		public static string Mx() { return CachedStrings[564] ?? Decode(564, 16714, 2); }
		public static string jC() { return CachedStrings[565] ?? Decode(565, 16716, 11); }
		public static string EV() { return CachedStrings[566] ?? Decode(566, 16727, 1); }
		public static string Vo() { return CachedStrings[567] ?? Decode(567, 16728, 3); }
		public static string jQ() { return CachedStrings[568] ?? Decode(568, 16731, 3); }
		public static string jP() { return CachedStrings[569] ?? Decode(569, 16734, 2); }
		public static string jp() { return CachedStrings[570] ?? Decode(570, 16736, 1); }
		public static string VP() { return CachedStrings[571] ?? Decode(571, 16737, 6); }
		public static string Vp() { return CachedStrings[572] ?? Decode(572, 16743, 2); }
		public static string VQ() { return CachedStrings[573] ?? Decode(573, 16745, 9); }
		public static string jA() { return CachedStrings[574] ?? Decode(574, 16754, 4); }
		public static string jB() { return CachedStrings[575] ?? Decode(575, 16758, 3); }
		public static string jb() { return CachedStrings[576] ?? Decode(576, 16761, 7); }
		public static string jc() { return CachedStrings[577] ?? Decode(577, 16768, 23); }
		public static string jD() { return CachedStrings[578] ?? Decode(578, 16791, 3); }
		public static string jE() { return CachedStrings[579] ?? Decode(579, 16794, 3); }
		public static string je() { return CachedStrings[580] ?? Decode(580, 16797, 3); }
		public static string jF() { return CachedStrings[581] ?? Decode(581, 16800, 23); }
		public static string jf() { return CachedStrings[582] ?? Decode(582, 16823, 3); }
		public static string jG() { return CachedStrings[583] ?? Decode(583, 16826, 4); }
		public static string jg() { return CachedStrings[584] ?? Decode(584, 16830, 24); }
		public static string jH() { return CachedStrings[585] ?? Decode(585, 16854, 3); }
		public static string Vq() { return CachedStrings[586] ?? Decode(586, 16857, 3); }
		public static string jh() { return CachedStrings[587] ?? Decode(587, 16860, 25); }
		public static string jI() { return CachedStrings[588] ?? Decode(588, 16885, 3); }
		public static string VR() { return CachedStrings[589] ?? Decode(589, 16888, 3); }
		public static string ji() { return CachedStrings[590] ?? Decode(590, 16891, 26); }
		public static string jJ() { return CachedStrings[591] ?? Decode(591, 16917, 3); }
		public static string jj() { return CachedStrings[592] ?? Decode(592, 16920, 34); }
		public static string jK() { return CachedStrings[593] ?? Decode(593, 16954, 3); }
		public static string jk() { return CachedStrings[594] ?? Decode(594, 16957, 25); }
		public static string jL() { return CachedStrings[595] ?? Decode(595, 16982, 3); }
		public static string jl() { return CachedStrings[596] ?? Decode(596, 16985, 40); }
		public static string jM() { return CachedStrings[597] ?? Decode(597, 17025, 30); }
		public static string jm() { return CachedStrings[598] ?? Decode(598, 17055, 3); }
		public static string jN() { return CachedStrings[599] ?? Decode(599, 17058, 21); }
		public static string jn() { return CachedStrings[600] ?? Decode(600, 17079, 5); }
		public static string jO() { return CachedStrings[601] ?? Decode(601, 17084, 6); }
		public static string jo() { return CachedStrings[602] ?? Decode(602, 17090, 10); }
		public static string agU() { return CachedStrings[603] ?? Decode(603, 17100, 26); }
		public static string aBP() { return CachedStrings[604] ?? Decode(604, 17126, 7); }
		public static string agu() { return CachedStrings[605] ?? Decode(605, 17133, 32); }
		public static string agV() { return CachedStrings[606] ?? Decode(606, 17165, 3); }
		public static string iv() { return CachedStrings[607] ?? Decode(607, 17168, 6); }
		public static string iW() { return CachedStrings[608] ?? Decode(608, 17174, 6); }
		public static string iw() { return CachedStrings[609] ?? Decode(609, 17180, 4); }
		public static string agv() { return CachedStrings[610] ?? Decode(610, 17184, 60); }
		public static string agW() { return CachedStrings[611] ?? Decode(611, 17244, 1); }
		public static string agw() { return CachedStrings[612] ?? Decode(612, 17245, 1); }
		public static string agX() { return CachedStrings[613] ?? Decode(613, 17246, 1); }
		public static string agx() { return CachedStrings[614] ?? Decode(614, 17247, 1); }
	}
}
