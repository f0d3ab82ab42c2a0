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
				111, 102, 32, 115, 116, 114, 101, 97, 109, 72, 84, 77, 76, 49, 57, 47, 72, 84, 77, 76, 50, 55, 72, 69,
				65, 68, 51, 52, 47, 72, 69, 65, 68, 52, 49, 66, 79, 68, 89, 53, 48, 47, 66, 79, 68, 89, 53, 56,
				80, 54, 52, 47, 80, 55, 50, 83, 67, 82, 73, 80, 84, 50, 52, 49, 47, 83, 67, 82, 73, 80, 84, 50,
				52, 57, 65, 56, 52, 47, 65, 57, 50, 70, 79, 78, 84, 49, 52, 56, 47, 70, 79, 78, 84, 49, 53, 54,
				72, 49, 49, 54, 48, 47, 72, 49, 49, 54, 56, 84, 73, 84, 76, 69, 50, 48, 57, 47, 84, 73, 84, 76,
				69, 50, 49, 55, 83, 84, 89, 76, 69, 49, 55, 55, 47, 83, 84, 89, 76, 69, 49, 56, 53, 72, 50, 47,
				72, 50, 72, 51, 47, 72, 51, 72, 52, 47, 72, 52, 72, 53, 47, 72, 53, 72, 54, 47, 72, 54, 60, 33,
				45, 45, 45, 45, 62, 92, 92, 92, 123, 92, 114, 116, 102, 49, 92, 97, 110, 115, 105, 92, 97, 110, 115, 105,
				99, 112, 103, 49, 50, 53, 50, 92, 102, 114, 111, 109, 104, 116, 109, 108, 49, 32, 92, 100, 101, 102, 102, 48,
				123, 92, 102, 111, 110, 116, 116, 98, 108, 123, 92, 102, 48, 92, 102, 115, 119, 105, 115, 115, 32, 65, 114, 105,
				97, 108, 59, 125, 123, 92, 102, 49, 92, 102, 109, 111, 100, 101, 114, 110, 32, 67, 111, 117, 114, 105, 101, 114,
				32, 78, 101, 119, 59, 125, 125, 123, 92, 99, 111, 108, 111, 114, 116, 98, 108, 92, 114, 101, 100, 48, 92, 103,
				114, 101, 101, 110, 48, 92, 98, 108, 117, 101, 48, 59, 92, 114, 101, 100, 48, 92, 103, 114, 101, 101, 110, 48,
				92, 98, 108, 117, 101, 50, 53, 53, 59, 125, 13, 10, 92, 112, 97, 114, 13, 10, 92, 112, 97, 114, 32, 123,
				92, 123, 125, 92, 125, 123, 92, 42, 92, 104, 116, 109, 108, 116, 97, 103, 32, 125, 13, 10, 13, 10, 125, 92,
				117, 63, 38, 110, 98, 115, 112, 59, 194, 160, 60, 33, 68, 79, 67, 84, 89, 80, 69, 13, 10, 13, 10, 60,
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
			CachedStrings = new string[472];
		}

		public static string gY() { return CachedStrings[365] ?? Decode(365, 15018, 0); }
		public static string IC() { return CachedStrings[366] ?? Decode(366, 15018, 4); }
		public static string iX() { return CachedStrings[367] ?? Decode(367, 15022, 4); }
		public static string EX() { return CachedStrings[368] ?? Decode(368, 15026, 3); }
		public static string Ex() { return CachedStrings[369] ?? Decode(369, 15029, 4); }
		public static string EY() { return CachedStrings[370] ?? Decode(370, 15033, 2); }
		public static string uH() { return CachedStrings[371] ?? Decode(371, 15035, 16); }
		public static string aca() { return CachedStrings[372] ?? Decode(372, 15051, 24); }
		public static string uP() { return CachedStrings[373] ?? Decode(373, 15075, 4); }
		public static string up() { return CachedStrings[374] ?? Decode(374, 15079, 2); }
		public static string uQ() { return CachedStrings[375] ?? Decode(375, 15081, 5); }
		public static string uq() { return CachedStrings[376] ?? Decode(376, 15086, 2); }
		public static string uR() { return CachedStrings[377] ?? Decode(377, 15088, 4); }
		public static string ur() { return CachedStrings[378] ?? Decode(378, 15092, 2); }
		public static string uS() { return CachedStrings[379] ?? Decode(379, 15094, 5); }
		public static string us() { return CachedStrings[380] ?? Decode(380, 15099, 2); }
		public static string uT() { return CachedStrings[381] ?? Decode(381, 15101, 4); }
		public static string ut() { return CachedStrings[382] ?? Decode(382, 15105, 2); }
		public static string uU() { return CachedStrings[383] ?? Decode(383, 15107, 5); }
		public static string lY() { return CachedStrings[384] ?? Decode(384, 15112, 2); }
		public static string uu() { return CachedStrings[385] ?? Decode(385, 15114, 1); }
		public static string uV() { return CachedStrings[386] ?? Decode(386, 15115, 2); }
		public static string uv() { return CachedStrings[387] ?? Decode(387, 15117, 2); }
		public static string lw() { return CachedStrings[388] ?? Decode(388, 15119, 2); }
		public static string uW() { return CachedStrings[389] ?? Decode(389, 15121, 6); }
		public static string uw() { return CachedStrings[390] ?? Decode(390, 15127, 3); }
		public static string uX() { return CachedStrings[391] ?? Decode(391, 15130, 7); }
		public static string ux() { return CachedStrings[392] ?? Decode(392, 15137, 3); }
		public static string uY() { return CachedStrings[393] ?? Decode(393, 15140, 1); }
		public static string uy() { return CachedStrings[394] ?? Decode(394, 15141, 2); }
		public static string uZ() { return CachedStrings[395] ?? Decode(395, 15143, 2); }
		public static string uz() { return CachedStrings[396] ?? Decode(396, 15145, 2); }
		public static string VA() { return CachedStrings[397] ?? Decode(397, 15147, 4); }
		public static string Va() { return CachedStrings[398] ?? Decode(398, 15151, 3); }
		public static string VB() { return CachedStrings[399] ?? Decode(399, 15154, 5); }
		public static string Vb() { return CachedStrings[400] ?? Decode(400, 15159, 3); }
		public static string VC() { return CachedStrings[401] ?? Decode(401, 15162, 2); }
		public static string Vc() { return CachedStrings[402] ?? Decode(402, 15164, 3); }
		public static string VD() { return CachedStrings[403] ?? Decode(403, 15167, 3); }
		public static string Vd() { return CachedStrings[404] ?? Decode(404, 15170, 3); }
		public static string VE() { return CachedStrings[405] ?? Decode(405, 15173, 5); }
		public static string Ve() { return CachedStrings[406] ?? Decode(406, 15178, 3); }
		public static string VF() { return CachedStrings[407] ?? Decode(407, 15181, 6); }
		public static string Vf() { return CachedStrings[408] ?? Decode(408, 15187, 3); }
		public static string VG() { return CachedStrings[409] ?? Decode(409, 15190, 5); }
		public static string Vg() { return CachedStrings[410] ?? Decode(410, 15195, 3); }
		public static string VH() { return CachedStrings[411] ?? Decode(411, 15198, 6); }
		public static string Vh() { return CachedStrings[412] ?? Decode(412, 15204, 3); }
		public static string VI() { return CachedStrings[413] ?? Decode(413, 15207, 2); }
		public static string Vi() { return CachedStrings[414] ?? Decode(414, 15209, 3); }
		public static string VJ() { return CachedStrings[415] ?? Decode(415, 15212, 2); }
		public static string Vj() { return CachedStrings[416] ?? Decode(416, 15214, 3); }
		public static string VK() { return CachedStrings[417] ?? Decode(417, 15217, 2); }
		public static string Vk() { return CachedStrings[418] ?? Decode(418, 15219, 3); }
		public static string VL() { return CachedStrings[419] ?? Decode(419, 15222, 2); }
		public static string Vl() { return CachedStrings[420] ?? Decode(420, 15224, 3); }
		public static string VM() { return CachedStrings[421] ?? Decode(421, 15227, 2); }
		public static string Vm() { return CachedStrings[422] ?? Decode(422, 15229, 3); }
		public static string Jy() { return CachedStrings[423] ?? Decode(423, 15232, 4); }
		public static string JZ() { return CachedStrings[424] ?? Decode(424, 15236, 3); }
		public static string uj() { return CachedStrings[425] ?? Decode(425, 15239, 1); }
		public static string MZ() { return CachedStrings[426] ?? Decode(426, 15240, 2); }
		public static string Jz() { return CachedStrings[427] ?? Decode(427, 15242, 148); }
		public static string VN() { return CachedStrings[428] ?? Decode(428, 15390, 6); }
		public static string Vn() { return CachedStrings[429] ?? Decode(429, 15396, 5); }
		public static string VO() { return CachedStrings[430] ?? Decode(430, 15401, 1); }
		public static string MX() { return CachedStrings[431] ?? Decode(431, 15402, 2); }
		public static string jd() { return CachedStrings[432] ?? Decode(432, 15404, 1); }
		public static string Mx() { return CachedStrings[433] ?? Decode(433, 15405, 2); }
		public static string jC() { return CachedStrings[434] ?? Decode(434, 15407, 11); }
		public static string EV() { return CachedStrings[435] ?? Decode(435, 15418, 1); }
		public static string Vo() { return CachedStrings[436] ?? Decode(436, 15419, 3); }
		public static string jQ() { return CachedStrings[437] ?? Decode(437, 15422, 3); }
		public static string jP() { return CachedStrings[438] ?? Decode(438, 15425, 2); }
		public static string jp() { return CachedStrings[439] ?? Decode(439, 15427, 1); }
		public static string VP() { return CachedStrings[440] ?? Decode(440, 15428, 6); }
		public static string Vp() { return CachedStrings[441] ?? Decode(441, 15434, 2); }
		public static string VQ() { return CachedStrings[442] ?? Decode(442, 15436, 9); }
		public static string jA() { return CachedStrings[443] ?? Decode(443, 15445, 4); }
		public static string jB() { return CachedStrings[444] ?? Decode(444, 15449, 3); }
		public static string jb() { return CachedStrings[445] ?? Decode(445, 15452, 7); }
		public static string jc() { return CachedStrings[446] ?? Decode(446, 15459, 23); }
		public static string jD() { return CachedStrings[447] ?? Decode(447, 15482, 3); }
		public static string jE() { return CachedStrings[448] ?? Decode(448, 15485, 3); }
		public static string je() { return CachedStrings[449] ?? Decode(449, 15488, 3); }
		public static string jF() { return CachedStrings[450] ?? Decode(450, 15491, 23); }
		public static string jf() { return CachedStrings[451] ?? Decode(451, 15514, 3); }
		public static string jG() { return CachedStrings[452] ?? Decode(452, 15517, 4); }
		public static string jg() { return CachedStrings[453] ?? Decode(453, 15521, 24); }
		public static string jH() { return CachedStrings[454] ?? Decode(454, 15545, 3); }
		public static string Vq() { return CachedStrings[455] ?? Decode(455, 15548, 3); }
		public static string jh() { return CachedStrings[456] ?? Decode(456, 15551, 25); }
		public static string jI() { return CachedStrings[457] ?? Decode(457, 15576, 3); }
		public static string VR() { return CachedStrings[458] ?? Decode(458, 15579, 3); }
		public static string ji() { return CachedStrings[459] ?? Decode(459, 15582, 26); }
		public static string jJ() { return CachedStrings[460] ?? Decode(460, 15608, 3); }
		public static string jj() { return CachedStrings[461] ?? Decode(461, 15611, 34); }
		public static string jK() { return CachedStrings[462] ?? Decode(462, 15645, 3); }
		public static string jk() { return CachedStrings[463] ?? Decode(463, 15648, 25); }
		public static string jL() { return CachedStrings[464] ?? Decode(464, 15673, 3); }
		public static string jl() { return CachedStrings[465] ?? Decode(465, 15676, 40); }
		public static string jM() { return CachedStrings[466] ?? Decode(466, 15716, 30); }
		public static string jm() { return CachedStrings[467] ?? Decode(467, 15746, 3); }
		public static string jN() { return CachedStrings[468] ?? Decode(468, 15749, 21); }
		public static string jn() { return CachedStrings[469] ?? Decode(469, 15770, 5); }
		public static string jO() { return CachedStrings[470] ?? Decode(470, 15775, 6); }
		public static string jo() { return CachedStrings[471] ?? Decode(471, 15781, 10); }
	}
}
