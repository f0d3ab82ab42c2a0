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
				10, 83, 77, 84, 80, 72, 84, 77, 76, 49, 57, 47, 72, 84, 77, 76, 50, 55, 72, 69, 65, 68, 51, 52,
				47, 72, 69, 65, 68, 52, 49, 66, 79, 68, 89, 53, 48, 47, 66, 79, 68, 89, 53, 56, 80, 54, 52, 47,
				80, 55, 50, 83, 67, 82, 73, 80, 84, 50, 52, 49, 47, 83, 67, 82, 73, 80, 84, 50, 52, 57, 65, 56,
				52, 47, 65, 57, 50, 70, 79, 78, 84, 49, 52, 56, 47, 70, 79, 78, 84, 49, 53, 54, 72, 49, 49, 54,
				48, 47, 72, 49, 49, 54, 56, 84, 73, 84, 76, 69, 50, 48, 57, 47, 84, 73, 84, 76, 69, 50, 49, 55,
				83, 84, 89, 76, 69, 49, 55, 55, 47, 83, 84, 89, 76, 69, 49, 56, 53, 72, 50, 47, 72, 50, 72, 51,
				47, 72, 51, 72, 52, 47, 72, 52, 72, 53, 47, 72, 53, 72, 54, 47, 72, 54, 60, 33, 45, 45, 45, 45,
				62, 92, 92, 92, 123, 92, 114, 116, 102, 49, 92, 97, 110, 115, 105, 92, 97, 110, 115, 105, 99, 112, 103, 49,
				50, 53, 50, 92, 102, 114, 111, 109, 104, 116, 109, 108, 49, 32, 92, 100, 101, 102, 102, 48, 123, 92, 102, 111,
				110, 116, 116, 98, 108, 123, 92, 102, 48, 92, 102, 115, 119, 105, 115, 115, 32, 65, 114, 105, 97, 108, 59, 125,
				123, 92, 102, 49, 92, 102, 109, 111, 100, 101, 114, 110, 32, 67, 111, 117, 114, 105, 101, 114, 32, 78, 101, 119,
				59, 125, 125, 123, 92, 99, 111, 108, 111, 114, 116, 98, 108, 92, 114, 101, 100, 48, 92, 103, 114, 101, 101, 110,
				48, 92, 98, 108, 117, 101, 48, 59, 92, 114, 101, 100, 48, 92, 103, 114, 101, 101, 110, 48, 92, 98, 108, 117,
				101, 50, 53, 53, 59, 125, 13, 10, 92, 112, 97, 114, 13, 10, 92, 112, 97, 114, 32, 123, 92, 123, 125, 92,
				125, 123, 92, 42, 92, 104, 116, 109, 108, 116, 97, 103, 32, 125, 13, 10, 13, 10, 125, 92, 117, 63, 38, 110,
				98, 115, 112, 59, 194, 160, 60, 33, 68, 79, 67, 84, 89, 80, 69, 13, 10, 13, 10, 60, 66, 62, 60, 83,
				84, 82, 79, 78, 71, 125, 92, 104, 116, 109, 108, 114, 116, 102, 32, 92, 98, 32, 92, 104, 116, 109, 108, 114,
				116, 102, 48, 32, 60, 47, 66, 60, 73, 62, 60, 69, 77, 125, 92, 104, 116, 109, 108, 114, 116, 102, 32, 92,
				105, 32, 92, 104, 116, 109, 108, 114, 116, 102, 48, 32, 60, 47, 73, 60, 47, 69, 77, 125, 92, 104, 116, 109,
				108, 114, 116, 102, 32, 92, 105, 48, 32, 92, 104, 116, 109, 108, 114, 116, 102, 48, 32, 60, 80, 62, 60, 80,
				32, 125, 92, 104, 116, 109, 108, 114, 116, 102, 32, 92, 112, 97, 114, 32, 92, 104, 116, 109, 108, 114, 116, 102,
				48, 32, 60, 66, 82, 60, 72, 82, 125, 92, 104, 116, 109, 108, 114, 116, 102, 32, 92, 108, 105, 110, 101, 32,
				92, 104, 116, 109, 108, 114, 116, 102, 48, 32, 60, 76, 73, 125, 92, 104, 116, 109, 108, 114, 116, 102, 32, 92,
				112, 97, 114, 32, 92, 98, 117, 108, 108, 101, 116, 32, 32, 92, 104, 116, 109, 108, 114, 116, 102, 48, 32, 60,
				84, 68, 125, 92, 104, 116, 109, 108, 114, 116, 102, 32, 92, 116, 97, 98, 32, 92, 104, 116, 109, 108, 114, 116,
				102, 48, 32, 60, 65, 32, 125, 92, 104, 116, 109, 108, 114, 116, 102, 32, 123, 92, 102, 105, 101, 108, 100, 123,
				92, 42, 92, 102, 108, 100, 105, 110, 115, 116, 123, 72, 89, 80, 69, 82, 76, 73, 78, 75, 32, 34, 34, 125,
				125, 123, 92, 102, 108, 100, 114, 115, 108, 116, 92, 99, 102, 49, 92, 117, 108, 32, 92, 104, 116, 109, 108, 114,
				116, 102, 48, 32, 60, 47, 65, 92, 104, 116, 109, 108, 114, 116, 102, 32, 125, 125, 92, 104, 116, 109, 108, 114,
				116, 102, 48, 32, 60, 72, 69, 65, 68, 60, 47, 72, 69, 65, 68, 92, 104, 116, 109, 108, 114, 116, 102, 48,
				32, 67, 79, 78, 78, 69, 67, 84, 32, 123, 48, 125, 58, 123, 49, 125, 32, 72, 84, 84, 80, 47, 49, 46,
				48, 13, 10, 123, 48, 125, 58, 123, 49, 125, 80, 114, 111, 120, 121, 45, 65, 117, 116, 104, 111, 114, 105, 122,
				97, 116, 105, 111, 110, 58, 32, 66, 97, 115, 105, 99, 32, 123, 48, 125, 13, 10, 50, 48, 48, 83, 79, 67,
				75, 83, 52, 83, 79, 67, 75, 83, 53, 72, 84, 84, 80, 94, 40, 63, 60, 97, 62, 92, 100, 123, 49, 44,
				51, 125, 41, 92, 46, 40, 63, 60, 98, 62, 92, 100, 123, 49, 44, 51, 125, 41, 92, 46, 40, 63, 60, 99,
				62, 92, 100, 123, 49, 44, 51, 125, 41, 92, 46, 40, 63, 60, 100, 62, 92, 100, 123, 49, 44, 51, 125, 41,
				36, 97, 98, 99, 100, 123, 48, 125, 109, 101, 115, 115, 97, 103, 101, 47, 114, 102, 99, 56, 50, 50, 9, 97,
				112, 112, 108, 105, 99, 97, 116, 105, 111, 110, 47, 111, 99, 116, 101, 116, 45, 115, 116, 114, 101, 97, 109, 98,
				105, 110, 120, 109, 108, 114, 116, 102, 104, 116, 109, 108, 116, 103, 122, 116, 97, 114, 105, 109, 97, 103, 101, 47,
				103, 105, 102, 105, 109, 97, 103, 101, 47, 106, 112, 101, 103, 105, 109, 97, 103, 101, 47, 98, 109, 112, 97, 112,
				112, 108, 105, 99, 97, 116, 105, 111, 110, 47, 122, 105, 112, 118, 105, 100, 101, 111, 47, 109, 112, 101, 103, 116,
				101, 120, 116, 47, 120, 109, 108, 97, 112, 112, 108, 105, 99, 97, 116, 105, 111, 110, 47, 118, 110, 100, 46, 109,
				115, 45, 112, 111, 119, 101, 114, 112, 111, 105, 110, 116, 97, 112, 112, 108, 105, 99, 97, 116, 105, 111, 110, 47,
				114, 116, 102, 97, 117, 100, 105, 111, 47, 109, 112, 101, 103, 97, 117, 100, 105, 111, 47, 119, 97, 118, 118, 105,
				100, 101, 111, 47, 113, 117, 105, 99, 107, 116, 105, 109, 101, 97, 112, 112, 108, 105, 99, 97, 116, 105, 111, 110,
				47, 120, 45, 116, 97, 114, 105, 109, 97, 103, 101, 47, 112, 106, 112, 101, 103, 100, 97, 116, 78, 111, 114, 109,
				97, 108, 80, 114, 105, 118, 97, 116, 101, 110, 111, 114, 109, 97, 108, 112, 114, 105, 118, 97, 116, 101, 49, 32,
				40, 72, 105, 103, 104, 101, 115, 116, 41, 50, 32, 40, 72, 105, 103, 104, 41, 76, 111, 119, 76, 111, 119, 101,
				115, 116, 104, 105, 103, 104, 101, 115, 116, 108, 111, 119, 101, 115, 116, 103, 122, 101, 109, 108, 105, 109, 97, 103,
				101, 47, 112, 110, 103, 105, 109, 97, 103, 101, 47, 116, 105, 102, 102, 97, 112, 112, 108, 105, 99, 97, 116, 105,
				111, 110, 47, 112, 100, 102, 97, 112, 112, 108, 105, 99, 97, 116, 105, 111, 110, 47, 109, 115, 119, 111, 114, 100,
				97, 112, 112, 108, 105, 99, 97, 116, 105, 111, 110, 47, 118, 110, 100, 46, 109, 115, 45, 101, 120, 99, 101, 108,
				116, 101, 120, 116, 47, 99, 115, 115, 97, 112, 112, 108, 105, 99, 97, 116, 105, 111, 110, 47, 120, 109, 108, 97,
				112, 112, 108, 105, 99, 97, 116, 105, 111, 110, 47, 120, 45, 106, 97, 118, 97, 115, 99, 114, 105, 112, 116, 97,
				117, 100, 105, 111, 47, 109, 105, 100, 105, 118, 105, 100, 101, 111, 47, 120, 45, 109, 115, 118, 105, 100, 101, 111,
				97, 112, 112, 108, 105, 99, 97, 116, 105, 111, 110, 47, 120, 45, 103, 122, 105, 112, 97, 112, 112, 108, 105, 99,
				97, 116, 105, 111, 110, 47, 109, 115, 45, 116, 110, 101, 102, 116, 110, 101, 102, 67, 111, 109, 112, 97, 110, 121,
				45, 67, 111, 110, 102, 105, 100, 101, 110, 116, 105, 97, 108, 80, 101, 114, 115, 111, 110, 97, 108, 99, 111, 109,
				112, 97, 110, 121, 45, 99, 111, 110, 102, 105, 100, 101, 110, 116, 105, 97, 108, 112, 101, 114, 115, 111, 110, 97,
				108, 72, 105, 103, 104, 101, 115, 116, 72, 105, 103, 104, 51, 32, 40, 78, 111, 114, 109, 97, 108, 41, 52, 32,
				40, 76, 111, 119, 41, 53, 32, 40, 76, 111, 119, 101, 115, 116, 41, 104, 105, 103, 104, 108, 111, 119, 59, 32,
				44, 32, 116, 101, 120, 116, 47, 112, 108, 97, 105, 110, 116, 101, 120, 116, 47, 104, 116, 109, 108, 112, 110, 103,
				106, 112, 103, 116, 105, 102, 101, 120, 101, 99, 111, 109, 99, 108, 97, 115, 115, 98, 109, 112, 122, 105, 112, 109,
				112, 101, 109, 112, 103, 99, 115, 115, 112, 112, 116, 116, 120, 116, 106, 115, 109, 112, 50, 107, 97, 114, 119, 97,
				118, 97, 118, 105, 109, 111, 118, 103, 105, 102, 106, 112, 101, 103, 106, 112, 101, 116, 105, 102, 102, 100, 108, 108,
				111, 99, 120, 115, 111, 112, 100, 102, 100, 111, 99, 109, 112, 101, 103, 120, 108, 115, 104, 116, 109, 120, 115, 108,
				116, 101, 120, 116, 109, 112, 51, 109, 105, 100, 105, 109, 105, 100, 119, 97, 118, 101, 113, 116, 109, 111, 111, 118,
				36, 36, 36,
			};
			EncodedData = new byte[15018 + added.Length];
			added.CopyTo(EncodedData, 15018);
			CachedStrings = new string[599];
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
		public static string uP() { return CachedStrings[383] ?? Decode(383, 15599, 4); }
		public static string up() { return CachedStrings[384] ?? Decode(384, 15603, 2); }
		public static string uQ() { return CachedStrings[385] ?? Decode(385, 15605, 5); }
		public static string uq() { return CachedStrings[386] ?? Decode(386, 15610, 2); }
		public static string uR() { return CachedStrings[387] ?? Decode(387, 15612, 4); }
		public static string ur() { return CachedStrings[388] ?? Decode(388, 15616, 2); }
		public static string uS() { return CachedStrings[389] ?? Decode(389, 15618, 5); }
		public static string us() { return CachedStrings[390] ?? Decode(390, 15623, 2); }
		public static string uT() { return CachedStrings[391] ?? Decode(391, 15625, 4); }
		public static string ut() { return CachedStrings[392] ?? Decode(392, 15629, 2); }
		public static string uU() { return CachedStrings[393] ?? Decode(393, 15631, 5); }
		public static string lY() { return CachedStrings[394] ?? Decode(394, 15636, 2); }
		public static string uu() { return CachedStrings[395] ?? Decode(395, 15638, 1); }
		public static string uV() { return CachedStrings[396] ?? Decode(396, 15639, 2); }
		public static string uv() { return CachedStrings[397] ?? Decode(397, 15641, 2); }
		public static string lw() { return CachedStrings[398] ?? Decode(398, 15643, 2); }
		public static string uW() { return CachedStrings[399] ?? Decode(399, 15645, 6); }
		public static string uw() { return CachedStrings[400] ?? Decode(400, 15651, 3); }
		public static string uX() { return CachedStrings[401] ?? Decode(401, 15654, 7); }
		public static string ux() { return CachedStrings[402] ?? Decode(402, 15661, 3); }
		public static string uY() { return CachedStrings[403] ?? Decode(403, 15664, 1); }
		public static string uy() { return CachedStrings[404] ?? Decode(404, 15665, 2); }
		public static string uZ() { return CachedStrings[405] ?? Decode(405, 15667, 2); }
		public static string uz() { return CachedStrings[406] ?? Decode(406, 15669, 2); }
		public static string VA() { return CachedStrings[407] ?? Decode(407, 15671, 4); }
		public static string Va() { return CachedStrings[408] ?? Decode(408, 15675, 3); }
		public static string VB() { return CachedStrings[409] ?? Decode(409, 15678, 5); }
		public static string Vb() { return CachedStrings[410] ?? Decode(410, 15683, 3); }
		public static string VC() { return CachedStrings[411] ?? Decode(411, 15686, 2); }
		public static string Vc() { return CachedStrings[412] ?? Decode(412, 15688, 3); }
		public static string VD() { return CachedStrings[413] ?? Decode(413, 15691, 3); }
		public static string Vd() { return CachedStrings[414] ?? Decode(414, 15694, 3); }
		public static string VE() { return CachedStrings[415] ?? Decode(415, 15697, 5); }
		public static string Ve() { return CachedStrings[416] ?? Decode(416, 15702, 3); }
		public static string VF() { return CachedStrings[417] ?? Decode(417, 15705, 6); }
		public static string Vf() { return CachedStrings[418] ?? Decode(418, 15711, 3); }
		public static string VG() { return CachedStrings[419] ?? Decode(419, 15714, 5); }
		public static string Vg() { return CachedStrings[420] ?? Decode(420, 15719, 3); }
		public static string VH() { return CachedStrings[421] ?? Decode(421, 15722, 6); }
		public static string Vh() { return CachedStrings[422] ?? Decode(422, 15728, 3); }
		public static string VI() { return CachedStrings[423] ?? Decode(423, 15731, 2); }
		public static string Vi() { return CachedStrings[424] ?? Decode(424, 15733, 3); }
		public static string VJ() { return CachedStrings[425] ?? Decode(425, 15736, 2); }
		public static string Vj() { return CachedStrings[426] ?? Decode(426, 15738, 3); }
		public static string VK() { return CachedStrings[427] ?? Decode(427, 15741, 2); }
		public static string Vk() { return CachedStrings[428] ?? Decode(428, 15743, 3); }
		public static string VL() { return CachedStrings[429] ?? Decode(429, 15746, 2); }
		public static string Vl() { return CachedStrings[430] ?? Decode(430, 15748, 3); }
		public static string VM() { return CachedStrings[431] ?? Decode(431, 15751, 2); }
		public static string Vm() { return CachedStrings[432] ?? Decode(432, 15753, 3); }
		public static string Jy() { return CachedStrings[433] ?? Decode(433, 15756, 4); }
		public static string JZ() { return CachedStrings[434] ?? Decode(434, 15760, 3); }
		public static string uj() { return CachedStrings[435] ?? Decode(435, 15763, 1); }
		public static string MZ() { return CachedStrings[436] ?? Decode(436, 15764, 2); }
		public static string Jz() { return CachedStrings[437] ?? Decode(437, 15766, 148); }
		public static string VN() { return CachedStrings[438] ?? Decode(438, 15914, 6); }
		public static string Vn() { return CachedStrings[439] ?? Decode(439, 15920, 5); }
		public static string VO() { return CachedStrings[440] ?? Decode(440, 15925, 1); }
		public static string MX() { return CachedStrings[441] ?? Decode(441, 15926, 2); }
		public static string jd() { return CachedStrings[442] ?? Decode(442, 15928, 1); }
		public static string Mx() { return CachedStrings[443] ?? Decode(443, 15929, 2); }
		public static string jC() { return CachedStrings[444] ?? Decode(444, 15931, 11); }
		public static string EV() { return CachedStrings[445] ?? Decode(445, 15942, 1); }
		public static string Vo() { return CachedStrings[446] ?? Decode(446, 15943, 3); }
		public static string jQ() { return CachedStrings[447] ?? Decode(447, 15946, 3); }
		public static string jP() { return CachedStrings[448] ?? Decode(448, 15949, 2); }
		public static string jp() { return CachedStrings[449] ?? Decode(449, 15951, 1); }
		public static string VP() { return CachedStrings[450] ?? Decode(450, 15952, 6); }
		public static string Vp() { return CachedStrings[451] ?? Decode(451, 15958, 2); }
		public static string VQ() { return CachedStrings[452] ?? Decode(452, 15960, 9); }
		public static string jA() { return CachedStrings[453] ?? Decode(453, 15969, 4); }
		public static string jB() { return CachedStrings[454] ?? Decode(454, 15973, 3); }
		public static string jb() { return CachedStrings[455] ?? Decode(455, 15976, 7); }
		public static string jc() { return CachedStrings[456] ?? Decode(456, 15983, 23); }
		public static string jD() { return CachedStrings[457] ?? Decode(457, 16006, 3); }
		public static string jE() { return CachedStrings[458] ?? Decode(458, 16009, 3); }
		public static string je() { return CachedStrings[459] ?? Decode(459, 16012, 3); }
		public static string jF() { return CachedStrings[460] ?? Decode(460, 16015, 23); }
		public static string jf() { return CachedStrings[461] ?? Decode(461, 16038, 3); }
		public static string jG() { return CachedStrings[462] ?? Decode(462, 16041, 4); }
		public static string jg() { return CachedStrings[463] ?? Decode(463, 16045, 24); }
		public static string jH() { return CachedStrings[464] ?? Decode(464, 16069, 3); }
		public static string Vq() { return CachedStrings[465] ?? Decode(465, 16072, 3); }
		public static string jh() { return CachedStrings[466] ?? Decode(466, 16075, 25); }
		public static string jI() { return CachedStrings[467] ?? Decode(467, 16100, 3); }
		public static string VR() { return CachedStrings[468] ?? Decode(468, 16103, 3); }
		public static string ji() { return CachedStrings[469] ?? Decode(469, 16106, 26); }
		public static string jJ() { return CachedStrings[470] ?? Decode(470, 16132, 3); }
		public static string jj() { return CachedStrings[471] ?? Decode(471, 16135, 34); }
		public static string jK() { return CachedStrings[472] ?? Decode(472, 16169, 3); }
		public static string jk() { return CachedStrings[473] ?? Decode(473, 16172, 25); }
		public static string jL() { return CachedStrings[474] ?? Decode(474, 16197, 3); }
		public static string jl() { return CachedStrings[475] ?? Decode(475, 16200, 40); }
		public static string jM() { return CachedStrings[476] ?? Decode(476, 16240, 30); }
		public static string jm() { return CachedStrings[477] ?? Decode(477, 16270, 3); }
		public static string jN() { return CachedStrings[478] ?? Decode(478, 16273, 21); }
		public static string jn() { return CachedStrings[479] ?? Decode(479, 16294, 5); }
		public static string jO() { return CachedStrings[480] ?? Decode(480, 16299, 6); }
		public static string jo() { return CachedStrings[481] ?? Decode(481, 16305, 10); }
		public static string agU() { return CachedStrings[482] ?? Decode(482, 16315, 26); }
		public static string aBP() { return CachedStrings[483] ?? Decode(483, 16341, 7); }
		public static string agu() { return CachedStrings[484] ?? Decode(484, 16348, 32); }
		public static string agV() { return CachedStrings[485] ?? Decode(485, 16380, 3); }
		public static string iv() { return CachedStrings[486] ?? Decode(486, 16383, 6); }
		public static string iW() { return CachedStrings[487] ?? Decode(487, 16389, 6); }
		public static string iw() { return CachedStrings[488] ?? Decode(488, 16395, 4); }
		public static string agv() { return CachedStrings[489] ?? Decode(489, 16399, 60); }
		public static string agW() { return CachedStrings[490] ?? Decode(490, 16459, 1); }
		public static string agw() { return CachedStrings[491] ?? Decode(491, 16460, 1); }
		public static string agX() { return CachedStrings[492] ?? Decode(492, 16461, 1); }
		public static string agx() { return CachedStrings[493] ?? Decode(493, 16462, 1); }
		public static string if_() { return CachedStrings[494] ?? Decode(494, 16463, 3); }
		public static string Jx() { return CachedStrings[495] ?? Decode(495, 16466, 14); }
		public static string SA() { return CachedStrings[496] ?? Decode(496, 16480, 1); }
		public static string VU() { return CachedStrings[497] ?? Decode(497, 16481, 24); }
		public static string WY() { return CachedStrings[498] ?? Decode(498, 16505, 3); }
		public static string XK() { return CachedStrings[499] ?? Decode(499, 16508, 3); }
		public static string XL() { return CachedStrings[500] ?? Decode(500, 16511, 3); }
		public static string Xj() { return CachedStrings[501] ?? Decode(501, 16514, 4); }
		public static string YA() { return CachedStrings[502] ?? Decode(502, 16518, 3); }
		public static string YB() { return CachedStrings[503] ?? Decode(503, 16521, 3); }
		public static string YC() { return CachedStrings[504] ?? Decode(504, 16524, 9); }
		public static string YD() { return CachedStrings[505] ?? Decode(505, 16533, 10); }
		public static string YE() { return CachedStrings[506] ?? Decode(506, 16543, 9); }
		public static string YF() { return CachedStrings[507] ?? Decode(507, 16552, 15); }
		public static string YG() { return CachedStrings[508] ?? Decode(508, 16567, 10); }
		public static string YH() { return CachedStrings[509] ?? Decode(509, 16577, 8); }
		public static string YI() { return CachedStrings[510] ?? Decode(510, 16585, 29); }
		public static string YJ() { return CachedStrings[511] ?? Decode(511, 16614, 15); }
		public static string YK() { return CachedStrings[512] ?? Decode(512, 16629, 10); }
		public static string YL() { return CachedStrings[513] ?? Decode(513, 16639, 9); }
		public static string YM() { return CachedStrings[514] ?? Decode(514, 16648, 15); }
		public static string YN() { return CachedStrings[515] ?? Decode(515, 16663, 17); }
		public static string YO() { return CachedStrings[516] ?? Decode(516, 16680, 11); }
		public static string YP() { return CachedStrings[517] ?? Decode(517, 16691, 3); }
		public static string YQ() { return CachedStrings[518] ?? Decode(518, 16694, 6); }
		public static string YR() { return CachedStrings[519] ?? Decode(519, 16700, 7); }
		public static string YS() { return CachedStrings[520] ?? Decode(520, 16707, 6); }
		public static string YT() { return CachedStrings[521] ?? Decode(521, 16713, 7); }
		public static string YU() { return CachedStrings[522] ?? Decode(522, 16720, 11); }
		public static string YV() { return CachedStrings[523] ?? Decode(523, 16731, 8); }
		public static string YW() { return CachedStrings[524] ?? Decode(524, 16739, 3); }
		public static string YX() { return CachedStrings[525] ?? Decode(525, 16742, 6); }
		public static string YY() { return CachedStrings[526] ?? Decode(526, 16748, 7); }
		public static string YZ() { return CachedStrings[527] ?? Decode(527, 16755, 6); }
		public static string Ya() { return CachedStrings[528] ?? Decode(528, 16761, 2); }
		public static string Yb() { return CachedStrings[529] ?? Decode(529, 16763, 3); }
		public static string Yc() { return CachedStrings[530] ?? Decode(530, 16766, 9); }
		public static string Yd() { return CachedStrings[531] ?? Decode(531, 16775, 10); }
		public static string Ye() { return CachedStrings[532] ?? Decode(532, 16785, 15); }
		public static string Yf() { return CachedStrings[533] ?? Decode(533, 16800, 18); }
		public static string Yg() { return CachedStrings[534] ?? Decode(534, 16818, 24); }
		public static string Yh() { return CachedStrings[535] ?? Decode(535, 16842, 8); }
		public static string Yi() { return CachedStrings[536] ?? Decode(536, 16850, 15); }
		public static string Yj() { return CachedStrings[537] ?? Decode(537, 16865, 24); }
		public static string Yk() { return CachedStrings[538] ?? Decode(538, 16889, 10); }
		public static string Yl() { return CachedStrings[539] ?? Decode(539, 16899, 15); }
		public static string Ym() { return CachedStrings[540] ?? Decode(540, 16914, 18); }
		public static string Yn() { return CachedStrings[541] ?? Decode(541, 16932, 19); }
		public static string Yo() { return CachedStrings[542] ?? Decode(542, 16951, 4); }
		public static string Yp() { return CachedStrings[543] ?? Decode(543, 16955, 20); }
		public static string Yq() { return CachedStrings[544] ?? Decode(544, 16975, 8); }
		public static string Yr() { return CachedStrings[545] ?? Decode(545, 16983, 20); }
		public static string Ys() { return CachedStrings[546] ?? Decode(546, 17003, 8); }
		public static string Yt() { return CachedStrings[547] ?? Decode(547, 17011, 7); }
		public static string Yu() { return CachedStrings[548] ?? Decode(548, 17018, 4); }
		public static string Yv() { return CachedStrings[549] ?? Decode(549, 17022, 10); }
		public static string Yw() { return CachedStrings[550] ?? Decode(550, 17032, 7); }
		public static string Yx() { return CachedStrings[551] ?? Decode(551, 17039, 10); }
		public static string Yy() { return CachedStrings[552] ?? Decode(552, 17049, 4); }
		public static string Yz() { return CachedStrings[553] ?? Decode(553, 17053, 3); }
		public static string gz() { return CachedStrings[554] ?? Decode(554, 17056, 2); }
		public static string hW() { return CachedStrings[555] ?? Decode(555, 17058, 2); }
		public static string wF() { return CachedStrings[556] ?? Decode(556, 17060, 10); }
		public static string wf() { return CachedStrings[557] ?? Decode(557, 17070, 9); }
		public static string xH() { return CachedStrings[558] ?? Decode(558, 17079, 3); }
		public static string xI() { return CachedStrings[559] ?? Decode(559, 17082, 3); }
		public static string xJ() { return CachedStrings[560] ?? Decode(560, 17085, 3); }
		public static string xK() { return CachedStrings[561] ?? Decode(561, 17088, 3); }
		public static string xL() { return CachedStrings[562] ?? Decode(562, 17091, 3); }
		public static string xM() { return CachedStrings[563] ?? Decode(563, 17094, 5); }
		public static string xN() { return CachedStrings[564] ?? Decode(564, 17099, 3); }
		public static string xO() { return CachedStrings[565] ?? Decode(565, 17102, 3); }
		public static string xP() { return CachedStrings[566] ?? Decode(566, 17105, 3); }
		public static string xQ() { return CachedStrings[567] ?? Decode(567, 17108, 3); }
		public static string xR() { return CachedStrings[568] ?? Decode(568, 17111, 3); }
		public static string xS() { return CachedStrings[569] ?? Decode(569, 17114, 3); }
		public static string xT() { return CachedStrings[570] ?? Decode(570, 17117, 3); }
		public static string xU() { return CachedStrings[571] ?? Decode(571, 17120, 2); }
		public static string xV() { return CachedStrings[572] ?? Decode(572, 17122, 3); }
		public static string xW() { return CachedStrings[573] ?? Decode(573, 17125, 3); }
		public static string xX() { return CachedStrings[574] ?? Decode(574, 17128, 3); }
		public static string xY() { return CachedStrings[575] ?? Decode(575, 17131, 3); }
		public static string xZ() { return CachedStrings[576] ?? Decode(576, 17134, 3); }
		public static string xg() { return CachedStrings[577] ?? Decode(577, 17137, 3); }
		public static string xh() { return CachedStrings[578] ?? Decode(578, 17140, 4); }
		public static string xi() { return CachedStrings[579] ?? Decode(579, 17144, 3); }
		public static string xj() { return CachedStrings[580] ?? Decode(580, 17147, 4); }
		public static string xk() { return CachedStrings[581] ?? Decode(581, 17151, 3); }
		public static string xl() { return CachedStrings[582] ?? Decode(582, 17154, 3); }
		public static string xm() { return CachedStrings[583] ?? Decode(583, 17157, 2); }
		public static string xn() { return CachedStrings[584] ?? Decode(584, 17159, 3); }
		public static string xo() { return CachedStrings[585] ?? Decode(585, 17162, 3); }
		public static string xp() { return CachedStrings[586] ?? Decode(586, 17165, 4); }
		public static string xq() { return CachedStrings[587] ?? Decode(587, 17169, 3); }
		public static string xr() { return CachedStrings[588] ?? Decode(588, 17172, 3); }
		public static string xs() { return CachedStrings[589] ?? Decode(589, 17175, 3); }
		public static string xt() { return CachedStrings[590] ?? Decode(590, 17178, 4); }
		public static string xu() { return CachedStrings[591] ?? Decode(591, 17182, 3); }
		public static string xv() { return CachedStrings[592] ?? Decode(592, 17185, 4); }
		public static string xw() { return CachedStrings[593] ?? Decode(593, 17189, 3); }
		public static string xx() { return CachedStrings[594] ?? Decode(594, 17192, 4); }
		public static string xy() { return CachedStrings[595] ?? Decode(595, 17196, 2); }
		public static string xz() { return CachedStrings[596] ?? Decode(596, 17198, 4); }
		public static string yB() { return CachedStrings[597] ?? Decode(597, 17202, 1); }
		public static string yb() { return CachedStrings[598] ?? Decode(598, 17203, 2); }
	}
}
