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
				111, 102, 32, 115, 116, 114, 101, 97, 109, 102, 114, 111, 109, 42, 115, 117, 98, 106, 101, 99, 116, 42, 109, 97,
				105, 108, 101, 114, 42, 82, 101, 99, 101, 105, 118, 101, 100, 92, 98, 92, 100, 123, 49, 44, 51, 125, 40, 63,
				58, 92, 46, 92, 100, 123, 49, 44, 51, 125, 41, 123, 51, 125, 92, 98, 104, 116, 116, 112, 58, 47, 47, 91,
				94, 92, 115, 34, 39, 60, 62, 93, 43, 104, 114, 101, 102, 92, 115, 42, 61, 92, 115, 42, 91, 34, 39, 93,
				63, 91, 94, 34, 39, 92, 115, 62, 93, 43, 40, 63, 60, 61, 102, 97, 99, 101, 92, 115, 42, 61, 92, 115,
				42, 91, 34, 39, 93, 63, 41, 91, 94, 34, 39, 62, 93, 43, 40, 63, 60, 61, 92, 98, 99, 111, 108, 111,
				114, 92, 115, 42, 61, 92, 115, 42, 91, 34, 39, 93, 63, 41, 91, 97, 45, 122, 93, 43, 92, 98, 35, 91,
				48, 45, 57, 97, 45, 102, 93, 123, 54, 125, 40, 63, 60, 61, 92, 98, 115, 105, 122, 101, 92, 115, 42, 61,
				92, 115, 42, 91, 34, 39, 93, 63, 41, 91, 43, 45, 93, 63, 92, 100, 43, 40, 63, 60, 61, 92, 98, 115,
				114, 99, 92, 115, 42, 61, 92, 115, 42, 91, 34, 39, 93, 63, 41, 91, 94, 34, 39, 92, 115, 62, 93, 43,
				40, 63, 60, 61, 60, 41, 91, 97, 45, 122, 93, 91, 97, 45, 122, 48, 45, 57, 93, 42, 104, 116, 116, 112,
				58, 47, 47, 91, 97, 45, 122, 48, 45, 57, 45, 93, 43, 40, 63, 58, 92, 46, 91, 97, 45, 122, 48, 45,
				57, 45, 93, 43, 41, 43, 91, 94, 47, 93, 43, 34, 39, 99, 111, 108, 111, 114, 42, 116, 97, 103, 42, 60,
				33, 45, 45, 91, 92, 115, 92, 83, 93, 42, 63, 45, 45, 62, 60, 91, 94, 62, 93, 42, 62, 38, 110, 98,
				115, 112, 59, 32, 38, 97, 109, 112, 59, 38, 108, 116, 59, 60, 38, 103, 116, 59, 62, 38, 99, 111, 112, 121,
				59, 194, 169, 38, 114, 101, 103, 59, 194, 174, 38, 116, 114, 97, 100, 101, 59, 226, 132, 162, 38, 101, 117, 114,
				111, 59, 226, 130, 172, 38, 112, 111, 117, 110, 100, 59, 194, 163, 38, 113, 117, 111, 116, 59, 38, 97, 112, 111,
				115, 59, 39, 38, 91, 108, 114, 93, 100, 113, 117, 111, 59, 34, 38, 91, 108, 114, 93, 115, 113, 117, 111, 59,
				39, 38, 35, 120, 91, 48, 45, 57, 97, 45, 102, 93, 43, 59, 38, 35, 91, 48, 45, 57, 93, 43, 59, 38,
				91, 97, 45, 122, 93, 43, 59, 32, 10,
			};
			EncodedData = new byte[15018 + added.Length];
			added.CopyTo(EncodedData, 15018);
			Patch(351, new byte[] { 38 });
			CachedStrings = new string[424];
		}

		private static void Patch(int offset, byte[] bytes)
		{
			bytes.CopyTo(EncodedData, offset);
		}

		public static string gY() { return CachedStrings[365] ?? Decode(365, 15018, 0); }
		public static string IC() { return CachedStrings[366] ?? Decode(366, 15018, 4); }
		public static string iX() { return CachedStrings[367] ?? Decode(367, 15022, 4); }
		public static string EX() { return CachedStrings[368] ?? Decode(368, 15026, 3); }
		public static string Ex() { return CachedStrings[369] ?? Decode(369, 15029, 4); }
		public static string EY() { return CachedStrings[370] ?? Decode(370, 15033, 2); }
		public static string uH() { return CachedStrings[371] ?? Decode(371, 15035, 16); }
		public static string aca() { return CachedStrings[372] ?? Decode(372, 15051, 24); }
		public static string aaS() { return CachedStrings[373] ?? Decode(373, 15075, 5); }
		public static string aas() { return CachedStrings[374] ?? Decode(374, 15080, 8); }
		public static string aaT() { return CachedStrings[375] ?? Decode(375, 15088, 7); }
		public static string JV() { return CachedStrings[376] ?? Decode(376, 15095, 8); }
		public static string aat() { return CachedStrings[377] ?? Decode(377, 15103, 27); }
		public static string aaU() { return CachedStrings[378] ?? Decode(378, 15130, 17); }
		public static string aau() { return CachedStrings[379] ?? Decode(379, 15147, 25); }
		public static string aaV() { return CachedStrings[380] ?? Decode(380, 15172, 28); }
		public static string aav() { return CachedStrings[381] ?? Decode(381, 15200, 32); }
		public static string aaW() { return CachedStrings[382] ?? Decode(382, 15232, 12); }
		public static string aaw() { return CachedStrings[383] ?? Decode(383, 15244, 31); }
		public static string aaX() { return CachedStrings[384] ?? Decode(384, 15275, 31); }
		public static string aax() { return CachedStrings[385] ?? Decode(385, 15306, 20); }
		public static string aaY() { return CachedStrings[386] ?? Decode(386, 15326, 7); }
		public static string aay() { return CachedStrings[387] ?? Decode(387, 15333, 27); }
		public static string aaZ() { return CachedStrings[388] ?? Decode(388, 15360, 5); }
		public static string lP() { return CachedStrings[389] ?? Decode(389, 15365, 1); }
		public static string XB() { return CachedStrings[390] ?? Decode(390, 15366, 1); }
		public static string aaz() { return CachedStrings[391] ?? Decode(391, 15367, 6); }
		public static string aBA() { return CachedStrings[392] ?? Decode(392, 15373, 4); }
		public static string aBa() { return CachedStrings[393] ?? Decode(393, 15377, 15); }
		public static string aBB() { return CachedStrings[394] ?? Decode(394, 15392, 7); }
		public static string aBb() { return CachedStrings[395] ?? Decode(395, 15399, 6); }
		public static string EV() { return CachedStrings[396] ?? Decode(396, 15405, 1); }
		public static string gu() { return CachedStrings[397] ?? Decode(397, 15406, 5); }
		public static string aBC() { return CachedStrings[398] ?? Decode(398, 15411, 4); }
		public static string aBc() { return CachedStrings[399] ?? Decode(399, 15415, 1); }
		public static string aBD() { return CachedStrings[400] ?? Decode(400, 15416, 4); }
		public static string aBd() { return CachedStrings[401] ?? Decode(401, 15420, 1); }
		public static string aBE() { return CachedStrings[402] ?? Decode(402, 15421, 6); }
		public static string aBe() { return CachedStrings[403] ?? Decode(403, 15427, 2); }
		public static string aBF() { return CachedStrings[404] ?? Decode(404, 15429, 5); }
		public static string aBf() { return CachedStrings[405] ?? Decode(405, 15434, 2); }
		public static string aBG() { return CachedStrings[406] ?? Decode(406, 15436, 7); }
		public static string aBg() { return CachedStrings[407] ?? Decode(407, 15443, 3); }
		public static string aBH() { return CachedStrings[408] ?? Decode(408, 15446, 6); }
		public static string aBh() { return CachedStrings[409] ?? Decode(409, 15452, 3); }
		public static string aBI() { return CachedStrings[410] ?? Decode(410, 15455, 7); }
		public static string aBi() { return CachedStrings[411] ?? Decode(411, 15462, 2); }
		public static string gV() { return CachedStrings[412] ?? Decode(412, 15464, 6); }
		public static string aBJ() { return CachedStrings[413] ?? Decode(413, 15470, 6); }
		public static string HE() { return CachedStrings[414] ?? Decode(414, 15476, 1); }
		public static string aBj() { return CachedStrings[415] ?? Decode(415, 15477, 10); }
		public static string Hd() { return CachedStrings[416] ?? Decode(416, 15487, 1); }
		public static string aBK() { return CachedStrings[417] ?? Decode(417, 15488, 10); }
		public static string uK() { return CachedStrings[418] ?? Decode(418, 15498, 1); }
		public static string aBk() { return CachedStrings[419] ?? Decode(419, 15499, 13); }
		public static string aBL() { return CachedStrings[420] ?? Decode(420, 15512, 9); }
		public static string aBl() { return CachedStrings[421] ?? Decode(421, 15521, 8); }
		public static string aBM() { return CachedStrings[422] ?? Decode(422, 15529, 1); }
		public static string vS() { return CachedStrings[423] ?? Decode(423, 15530, 1); }
	}
}
