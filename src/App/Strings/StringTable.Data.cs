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
				63, 60, 100, 62, 92, 100, 123, 49, 44, 51, 125, 41, 36, 97, 98, 99, 100, 123, 92, 114, 116, 102, 49, 92,
				97, 110, 115, 105, 92, 109, 97, 99, 92, 100, 101, 102, 102, 48, 92, 100, 101, 102, 116, 97, 98, 55, 50, 48,
				123, 92, 102, 111, 110, 116, 116, 98, 108, 59, 125, 123, 92, 102, 48, 92, 102, 110, 105, 108, 32, 92, 102, 114,
				111, 109, 97, 110, 32, 92, 102, 115, 119, 105, 115, 115, 32, 92, 102, 109, 111, 100, 101, 114, 110, 32, 92, 102,
				115, 99, 114, 105, 112, 116, 32, 92, 102, 100, 101, 99, 111, 114, 32, 77, 83, 32, 83, 97, 110, 115, 32, 83,
				101, 114, 105, 102, 83, 121, 109, 98, 111, 108, 65, 114, 105, 97, 108, 84, 105, 109, 101, 115, 32, 78, 101, 119,
				32, 82, 111, 109, 97, 110, 67, 111, 117, 114, 105, 101, 114, 123, 92, 99, 111, 108, 111, 114, 116, 98, 108, 92,
				114, 101, 100, 48, 92, 103, 114, 101, 101, 110, 48, 92, 98, 108, 117, 101, 48, 13, 10, 92, 112, 97, 114, 32,
				92, 112, 97, 114, 100, 92, 112, 108, 97, 105, 110, 92, 102, 48, 92, 102, 115, 50, 48, 92, 98, 92, 105, 92,
				117, 92, 116, 97, 98, 92, 116, 120, 85, 83, 45, 65, 83, 67, 73, 73, 55, 99, 98, 99, 84, 97, 98, 108,
				101, 32, 40, 123, 48, 125, 41, 10, 104, 105, 100, 85, 115, 101, 114, 82, 111, 111, 116, 58, 32, 123, 49, 125,
				32, 45, 32, 48, 120, 123, 50, 125, 10, 75, 101, 121, 32, 115, 105, 122, 101, 58, 32, 123, 51, 125, 32, 45,
				32, 48, 120, 123, 52, 125, 10, 86, 97, 108, 117, 101, 32, 115, 105, 122, 101, 58, 32, 123, 53, 125, 32, 45,
				32, 48, 120, 123, 54, 125, 10, 104, 105, 100, 82, 111, 111, 116, 58, 32, 123, 55, 125, 32, 45, 32, 48, 120,
				123, 56, 125, 10, 66, 108, 111, 99, 107, 32, 123, 48, 125, 32, 40, 48, 120, 123, 49, 125, 41, 10, 70, 105,
				108, 101, 32, 111, 102, 102, 115, 101, 116, 58, 32, 123, 50, 125, 32, 40, 48, 120, 123, 51, 125, 41, 10, 82,
				101, 102, 101, 114, 101, 110, 99, 101, 115, 58, 32, 123, 52, 125, 32, 40, 48, 120, 123, 53, 125, 32, 98, 105,
				110, 58, 123, 54, 125, 41, 10, 83, 105, 122, 101, 58, 32, 123, 55, 125, 32, 40, 48, 120, 123, 56, 125, 41,
				83, 117, 98, 45, 110, 111, 100, 101, 32, 123, 48, 125, 58, 32, 100, 97, 116, 97, 32, 98, 108, 111, 99, 107,
				32, 123, 49, 125, 44, 32, 115, 117, 98, 45, 110, 111, 100, 101, 32, 98, 108, 111, 99, 107, 32, 123, 50, 125,
				10, 68, 105, 115, 112, 108, 97, 121, 32, 110, 97, 109, 101, 58, 32, 123, 48, 125, 10, 65, 100, 100, 114, 101,
				115, 115, 32, 116, 121, 112, 101, 58, 32, 123, 49, 125, 10, 69, 45, 109, 97, 105, 108, 32, 97, 100, 100, 114,
				101, 115, 115, 58, 32, 123, 50, 125, 10, 83, 77, 84, 80, 72, 84, 77, 76, 49, 57, 47, 72, 84, 77, 76,
				50, 55, 72, 69, 65, 68, 51, 52, 47, 72, 69, 65, 68, 52, 49, 66, 79, 68, 89, 53, 48, 47, 66, 79,
				68, 89, 53, 56, 80, 54, 52, 47, 80, 55, 50, 83, 67, 82, 73, 80, 84, 50, 52, 49, 47, 83, 67, 82,
				73, 80, 84, 50, 52, 57, 65, 56, 52, 47, 65, 57, 50, 70, 79, 78, 84, 49, 52, 56, 47, 70, 79, 78,
				84, 49, 53, 54, 72, 49, 49, 54, 48, 47, 72, 49, 49, 54, 56, 84, 73, 84, 76, 69, 50, 48, 57, 47,
				84, 73, 84, 76, 69, 50, 49, 55, 83, 84, 89, 76, 69, 49, 55, 55, 47, 83, 84, 89, 76, 69, 49, 56,
				53, 72, 50, 47, 72, 50, 72, 51, 47, 72, 51, 72, 52, 47, 72, 52, 72, 53, 47, 72, 53, 72, 54, 47,
				72, 54, 60, 33, 45, 45, 45, 45, 62, 92, 92, 92, 123, 92, 114, 116, 102, 49, 92, 97, 110, 115, 105, 92,
				97, 110, 115, 105, 99, 112, 103, 49, 50, 53, 50, 92, 102, 114, 111, 109, 104, 116, 109, 108, 49, 32, 92, 100,
				101, 102, 102, 48, 123, 92, 102, 111, 110, 116, 116, 98, 108, 123, 92, 102, 48, 92, 102, 115, 119, 105, 115, 115,
				32, 65, 114, 105, 97, 108, 59, 125, 123, 92, 102, 49, 92, 102, 109, 111, 100, 101, 114, 110, 32, 67, 111, 117,
				114, 105, 101, 114, 32, 78, 101, 119, 59, 125, 125, 123, 92, 99, 111, 108, 111, 114, 116, 98, 108, 92, 114, 101,
				100, 48, 92, 103, 114, 101, 101, 110, 48, 92, 98, 108, 117, 101, 48, 59, 92, 114, 101, 100, 48, 92, 103, 114,
				101, 101, 110, 48, 92, 98, 108, 117, 101, 50, 53, 53, 59, 125, 13, 10, 92, 112, 97, 114, 13, 10, 92, 112,
				97, 114, 32, 123, 92, 123, 125, 92, 125, 123, 92, 42, 92, 104, 116, 109, 108, 116, 97, 103, 32, 125, 13, 10,
				13, 10, 125, 92, 117, 63, 38, 110, 98, 115, 112, 59, 194, 160, 60, 33, 68, 79, 67, 84, 89, 80, 69, 60,
				66, 62, 60, 83, 84, 82, 79, 78, 71, 125, 92, 104, 116, 109, 108, 114, 116, 102, 32, 92, 98, 32, 92, 104,
				116, 109, 108, 114, 116, 102, 48, 32, 60, 47, 66, 60, 73, 62, 60, 69, 77, 125, 92, 104, 116, 109, 108, 114,
				116, 102, 32, 92, 105, 32, 92, 104, 116, 109, 108, 114, 116, 102, 48, 32, 60, 47, 73, 60, 47, 69, 77, 125,
				92, 104, 116, 109, 108, 114, 116, 102, 32, 92, 105, 48, 32, 92, 104, 116, 109, 108, 114, 116, 102, 48, 32, 60,
				80, 62, 60, 80, 32, 125, 92, 104, 116, 109, 108, 114, 116, 102, 32, 92, 112, 97, 114, 32, 92, 104, 116, 109,
				108, 114, 116, 102, 48, 32, 60, 66, 82, 60, 72, 82, 125, 92, 104, 116, 109, 108, 114, 116, 102, 32, 92, 108,
				105, 110, 101, 32, 92, 104, 116, 109, 108, 114, 116, 102, 48, 32, 60, 76, 73, 125, 92, 104, 116, 109, 108, 114,
				116, 102, 32, 92, 112, 97, 114, 32, 92, 98, 117, 108, 108, 101, 116, 32, 32, 92, 104, 116, 109, 108, 114, 116,
				102, 48, 32, 60, 84, 68, 125, 92, 104, 116, 109, 108, 114, 116, 102, 32, 92, 116, 97, 98, 32, 92, 104, 116,
				109, 108, 114, 116, 102, 48, 32, 60, 65, 32, 125, 92, 104, 116, 109, 108, 114, 116, 102, 32, 123, 92, 102, 105,
				101, 108, 100, 123, 92, 42, 92, 102, 108, 100, 105, 110, 115, 116, 123, 72, 89, 80, 69, 82, 76, 73, 78, 75,
				32, 34, 34, 125, 125, 123, 92, 102, 108, 100, 114, 115, 108, 116, 92, 99, 102, 49, 92, 117, 108, 32, 92, 104,
				116, 109, 108, 114, 116, 102, 48, 32, 60, 47, 65, 92, 104, 116, 109, 108, 114, 116, 102, 32, 125, 125, 92, 104,
				116, 109, 108, 114, 116, 102, 48, 32, 60, 72, 69, 65, 68, 60, 47, 72, 69, 65, 68, 92, 104, 116, 109, 108,
				114, 116, 102, 48, 32,
			};
			EncodedData = new byte[15018 + added.Length];
			added.CopyTo(EncodedData, 15018);
			CachedStrings = new string[494];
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
		public static string hS() { return CachedStrings[386] ?? Decode(386, 15227, 207); }
		public static string hs() { return CachedStrings[387] ?? Decode(387, 15434, 8); }
		public static string rx() { return CachedStrings[388] ?? Decode(388, 15442, 2); }
		public static string rY() { return CachedStrings[389] ?? Decode(389, 15444, 2); }
		public static string ry() { return CachedStrings[390] ?? Decode(390, 15446, 104); }
		public static string me() { return CachedStrings[391] ?? Decode(391, 15550, 92); }
		public static string DescriptorFormat() { return CachedStrings[392] ?? Decode(392, 15642, 49); }
		public static string NamedPropertyFormat() { return CachedStrings[393] ?? Decode(393, 15691, 56); }
		public static string EmptyValue() { return CachedStrings[394] ?? Decode(394, 15747, 0); }
		public static string rX() { return CachedStrings[395] ?? Decode(395, 15747, 4); }
		public static string uP() { return CachedStrings[396] ?? Decode(396, 15751, 4); }
		public static string up() { return CachedStrings[397] ?? Decode(397, 15755, 2); }
		public static string uQ() { return CachedStrings[398] ?? Decode(398, 15757, 5); }
		public static string uq() { return CachedStrings[399] ?? Decode(399, 15762, 2); }
		public static string uR() { return CachedStrings[400] ?? Decode(400, 15764, 4); }
		public static string ur() { return CachedStrings[401] ?? Decode(401, 15768, 2); }
		public static string uS() { return CachedStrings[402] ?? Decode(402, 15770, 5); }
		public static string us() { return CachedStrings[403] ?? Decode(403, 15775, 2); }
		public static string uT() { return CachedStrings[404] ?? Decode(404, 15777, 4); }
		public static string ut() { return CachedStrings[405] ?? Decode(405, 15781, 2); }
		public static string uU() { return CachedStrings[406] ?? Decode(406, 15783, 5); }
		public static string lY() { return CachedStrings[407] ?? Decode(407, 15788, 2); }
		public static string uu() { return CachedStrings[408] ?? Decode(408, 15790, 1); }
		public static string uV() { return CachedStrings[409] ?? Decode(409, 15791, 2); }
		public static string uv() { return CachedStrings[410] ?? Decode(410, 15793, 2); }
		public static string lw() { return CachedStrings[411] ?? Decode(411, 15795, 2); }
		public static string uW() { return CachedStrings[412] ?? Decode(412, 15797, 6); }
		public static string uw() { return CachedStrings[413] ?? Decode(413, 15803, 3); }
		public static string uX() { return CachedStrings[414] ?? Decode(414, 15806, 7); }
		public static string ux() { return CachedStrings[415] ?? Decode(415, 15813, 3); }
		public static string uY() { return CachedStrings[416] ?? Decode(416, 15816, 1); }
		public static string uy() { return CachedStrings[417] ?? Decode(417, 15817, 2); }
		public static string uZ() { return CachedStrings[418] ?? Decode(418, 15819, 2); }
		public static string uz() { return CachedStrings[419] ?? Decode(419, 15821, 2); }
		public static string VA() { return CachedStrings[420] ?? Decode(420, 15823, 4); }
		public static string Va() { return CachedStrings[421] ?? Decode(421, 15827, 3); }
		public static string VB() { return CachedStrings[422] ?? Decode(422, 15830, 5); }
		public static string Vb() { return CachedStrings[423] ?? Decode(423, 15835, 3); }
		public static string VC() { return CachedStrings[424] ?? Decode(424, 15838, 2); }
		public static string Vc() { return CachedStrings[425] ?? Decode(425, 15840, 3); }
		public static string VD() { return CachedStrings[426] ?? Decode(426, 15843, 3); }
		public static string Vd() { return CachedStrings[427] ?? Decode(427, 15846, 3); }
		public static string VE() { return CachedStrings[428] ?? Decode(428, 15849, 5); }
		public static string Ve() { return CachedStrings[429] ?? Decode(429, 15854, 3); }
		public static string VF() { return CachedStrings[430] ?? Decode(430, 15857, 6); }
		public static string Vf() { return CachedStrings[431] ?? Decode(431, 15863, 3); }
		public static string VG() { return CachedStrings[432] ?? Decode(432, 15866, 5); }
		public static string Vg() { return CachedStrings[433] ?? Decode(433, 15871, 3); }
		public static string VH() { return CachedStrings[434] ?? Decode(434, 15874, 6); }
		public static string Vh() { return CachedStrings[435] ?? Decode(435, 15880, 3); }
		public static string VI() { return CachedStrings[436] ?? Decode(436, 15883, 2); }
		public static string Vi() { return CachedStrings[437] ?? Decode(437, 15885, 3); }
		public static string VJ() { return CachedStrings[438] ?? Decode(438, 15888, 2); }
		public static string Vj() { return CachedStrings[439] ?? Decode(439, 15890, 3); }
		public static string VK() { return CachedStrings[440] ?? Decode(440, 15893, 2); }
		public static string Vk() { return CachedStrings[441] ?? Decode(441, 15895, 3); }
		public static string VL() { return CachedStrings[442] ?? Decode(442, 15898, 2); }
		public static string Vl() { return CachedStrings[443] ?? Decode(443, 15900, 3); }
		public static string VM() { return CachedStrings[444] ?? Decode(444, 15903, 2); }
		public static string Vm() { return CachedStrings[445] ?? Decode(445, 15905, 3); }
		public static string Jy() { return CachedStrings[446] ?? Decode(446, 15908, 4); }
		public static string JZ() { return CachedStrings[447] ?? Decode(447, 15912, 3); }
		public static string uj() { return CachedStrings[448] ?? Decode(448, 15915, 1); }
		public static string MZ() { return CachedStrings[449] ?? Decode(449, 15916, 2); }
		public static string Jz() { return CachedStrings[450] ?? Decode(450, 15918, 148); }
		public static string VN() { return CachedStrings[451] ?? Decode(451, 16066, 6); }
		public static string Vn() { return CachedStrings[452] ?? Decode(452, 16072, 5); }
		public static string VO() { return CachedStrings[453] ?? Decode(453, 16077, 1); }
		public static string MX() { return CachedStrings[454] ?? Decode(454, 16078, 2); }
		public static string jd() { return CachedStrings[455] ?? Decode(455, 16080, 1); }
		public static string Mx() { return CachedStrings[456] ?? Decode(456, 16081, 2); }
		public static string jC() { return CachedStrings[457] ?? Decode(457, 16083, 11); }
		public static string EV() { return CachedStrings[458] ?? Decode(458, 16094, 1); }
		public static string Vo() { return CachedStrings[459] ?? Decode(459, 16095, 3); }
		public static string jQ() { return CachedStrings[460] ?? Decode(460, 16098, 3); }
		public static string jP() { return CachedStrings[461] ?? Decode(461, 16101, 2); }
		public static string jp() { return CachedStrings[462] ?? Decode(462, 16103, 1); }
		public static string VP() { return CachedStrings[463] ?? Decode(463, 16104, 6); }
		public static string Vp() { return CachedStrings[464] ?? Decode(464, 16110, 2); }
		public static string VQ() { return CachedStrings[465] ?? Decode(465, 16112, 9); }
		public static string jB() { return CachedStrings[466] ?? Decode(466, 16121, 3); }
		public static string jb() { return CachedStrings[467] ?? Decode(467, 16124, 7); }
		public static string jc() { return CachedStrings[468] ?? Decode(468, 16131, 23); }
		public static string jD() { return CachedStrings[469] ?? Decode(469, 16154, 3); }
		public static string jE() { return CachedStrings[470] ?? Decode(470, 16157, 3); }
		public static string je() { return CachedStrings[471] ?? Decode(471, 16160, 3); }
		public static string jF() { return CachedStrings[472] ?? Decode(472, 16163, 23); }
		public static string jf() { return CachedStrings[473] ?? Decode(473, 16186, 3); }
		public static string jG() { return CachedStrings[474] ?? Decode(474, 16189, 4); }
		public static string jg() { return CachedStrings[475] ?? Decode(475, 16193, 24); }
		public static string jH() { return CachedStrings[476] ?? Decode(476, 16217, 3); }
		public static string Vq() { return CachedStrings[477] ?? Decode(477, 16220, 3); }
		public static string jh() { return CachedStrings[478] ?? Decode(478, 16223, 25); }
		public static string jI() { return CachedStrings[479] ?? Decode(479, 16248, 3); }
		public static string VR() { return CachedStrings[480] ?? Decode(480, 16251, 3); }
		public static string ji() { return CachedStrings[481] ?? Decode(481, 16254, 26); }
		public static string jJ() { return CachedStrings[482] ?? Decode(482, 16280, 3); }
		public static string jj() { return CachedStrings[483] ?? Decode(483, 16283, 34); }
		public static string jK() { return CachedStrings[484] ?? Decode(484, 16317, 3); }
		public static string jk() { return CachedStrings[485] ?? Decode(485, 16320, 25); }
		public static string jL() { return CachedStrings[486] ?? Decode(486, 16345, 3); }
		public static string jl() { return CachedStrings[487] ?? Decode(487, 16348, 40); }
		public static string jM() { return CachedStrings[488] ?? Decode(488, 16388, 30); }
		public static string jm() { return CachedStrings[489] ?? Decode(489, 16418, 3); }
		public static string jN() { return CachedStrings[490] ?? Decode(490, 16421, 21); }
		public static string jn() { return CachedStrings[491] ?? Decode(491, 16442, 5); }
		public static string jO() { return CachedStrings[492] ?? Decode(492, 16447, 6); }
		public static string jo() { return CachedStrings[493] ?? Decode(493, 16453, 10); }
	}
}
