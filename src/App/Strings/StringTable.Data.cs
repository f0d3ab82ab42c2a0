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
				111, 102, 32, 115, 116, 114, 101, 97, 109, 123, 48, 125, 109, 101, 115, 115, 97, 103, 101, 47, 114, 102, 99, 56,
				50, 50, 9, 97, 112, 112, 108, 105, 99, 97, 116, 105, 111, 110, 47, 111, 99, 116, 101, 116, 45, 115, 116, 114,
				101, 97, 109, 98, 105, 110, 120, 109, 108, 114, 116, 102, 104, 116, 109, 108, 116, 103, 122, 116, 97, 114, 105, 109,
				97, 103, 101, 47, 103, 105, 102, 105, 109, 97, 103, 101, 47, 106, 112, 101, 103, 105, 109, 97, 103, 101, 47, 98,
				109, 112, 97, 112, 112, 108, 105, 99, 97, 116, 105, 111, 110, 47, 122, 105, 112, 118, 105, 100, 101, 111, 47, 109,
				112, 101, 103, 116, 101, 120, 116, 47, 120, 109, 108, 97, 112, 112, 108, 105, 99, 97, 116, 105, 111, 110, 47, 118,
				110, 100, 46, 109, 115, 45, 112, 111, 119, 101, 114, 112, 111, 105, 110, 116, 97, 112, 112, 108, 105, 99, 97, 116,
				105, 111, 110, 47, 114, 116, 102, 97, 117, 100, 105, 111, 47, 109, 112, 101, 103, 97, 117, 100, 105, 111, 47, 119,
				97, 118, 118, 105, 100, 101, 111, 47, 113, 117, 105, 99, 107, 116, 105, 109, 101, 97, 112, 112, 108, 105, 99, 97,
				116, 105, 111, 110, 47, 120, 45, 116, 97, 114, 105, 109, 97, 103, 101, 47, 112, 106, 112, 101, 103, 100, 97, 116,
				78, 111, 114, 109, 97, 108, 80, 114, 105, 118, 97, 116, 101, 110, 111, 114, 109, 97, 108, 112, 114, 105, 118, 97,
				116, 101, 49, 32, 40, 72, 105, 103, 104, 101, 115, 116, 41, 50, 32, 40, 72, 105, 103, 104, 41, 76, 111, 119,
				76, 111, 119, 101, 115, 116, 104, 105, 103, 104, 101, 115, 116, 108, 111, 119, 101, 115, 116, 103, 122, 101, 109, 108,
				105, 109, 97, 103, 101, 47, 112, 110, 103, 105, 109, 97, 103, 101, 47, 116, 105, 102, 102, 97, 112, 112, 108, 105,
				99, 97, 116, 105, 111, 110, 47, 112, 100, 102, 97, 112, 112, 108, 105, 99, 97, 116, 105, 111, 110, 47, 109, 115,
				119, 111, 114, 100, 97, 112, 112, 108, 105, 99, 97, 116, 105, 111, 110, 47, 118, 110, 100, 46, 109, 115, 45, 101,
				120, 99, 101, 108, 116, 101, 120, 116, 47, 99, 115, 115, 97, 112, 112, 108, 105, 99, 97, 116, 105, 111, 110, 47,
				120, 109, 108, 97, 112, 112, 108, 105, 99, 97, 116, 105, 111, 110, 47, 120, 45, 106, 97, 118, 97, 115, 99, 114,
				105, 112, 116, 97, 117, 100, 105, 111, 47, 109, 105, 100, 105, 118, 105, 100, 101, 111, 47, 120, 45, 109, 115, 118,
				105, 100, 101, 111, 97, 112, 112, 108, 105, 99, 97, 116, 105, 111, 110, 47, 120, 45, 103, 122, 105, 112, 97, 112,
				112, 108, 105, 99, 97, 116, 105, 111, 110, 47, 109, 115, 45, 116, 110, 101, 102, 116, 110, 101, 102, 67, 111, 109,
				112, 97, 110, 121, 45, 67, 111, 110, 102, 105, 100, 101, 110, 116, 105, 97, 108, 80, 101, 114, 115, 111, 110, 97,
				108, 99, 111, 109, 112, 97, 110, 121, 45, 99, 111, 110, 102, 105, 100, 101, 110, 116, 105, 97, 108, 112, 101, 114,
				115, 111, 110, 97, 108, 72, 105, 103, 104, 101, 115, 116, 72, 105, 103, 104, 51, 32, 40, 78, 111, 114, 109, 97,
				108, 41, 52, 32, 40, 76, 111, 119, 41, 53, 32, 40, 76, 111, 119, 101, 115, 116, 41, 104, 105, 103, 104, 108,
				111, 119, 59, 32, 44, 32, 116, 101, 120, 116, 47, 112, 108, 97, 105, 110, 116, 101, 120, 116, 47, 104, 116, 109,
				108, 112, 110, 103, 106, 112, 103, 116, 105, 102, 101, 120, 101, 99, 111, 109, 99, 108, 97, 115, 115, 98, 109, 112,
				122, 105, 112, 109, 112, 101, 109, 112, 103, 99, 115, 115, 112, 112, 116, 116, 120, 116, 106, 115, 109, 112, 50, 107,
				97, 114, 119, 97, 118, 97, 118, 105, 109, 111, 118, 103, 105, 102, 106, 112, 101, 103, 106, 112, 101, 116, 105, 102,
				102, 100, 108, 108, 111, 99, 120, 115, 111, 112, 100, 102, 100, 111, 99, 109, 112, 101, 103, 120, 108, 115, 104, 116,
				109, 120, 115, 108, 116, 101, 120, 116, 109, 112, 51, 109, 105, 100, 105, 109, 105, 100, 119, 97, 118, 101, 113, 116,
				109, 111, 111, 118, 36, 36, 36, 72, 84, 77, 76, 49, 57, 47, 72, 84, 77, 76, 50, 55, 72, 69, 65, 68,
				51, 52, 47, 72, 69, 65, 68, 52, 49, 66, 79, 68, 89, 53, 48, 47, 66, 79, 68, 89, 53, 56, 80, 54,
				52, 47, 80, 55, 50, 83, 67, 82, 73, 80, 84, 50, 52, 49, 47, 83, 67, 82, 73, 80, 84, 50, 52, 57,
				65, 56, 52, 47, 65, 57, 50, 70, 79, 78, 84, 49, 52, 56, 47, 70, 79, 78, 84, 49, 53, 54, 72, 49,
				49, 54, 48, 47, 72, 49, 49, 54, 56, 84, 73, 84, 76, 69, 50, 48, 57, 47, 84, 73, 84, 76, 69, 50,
				49, 55, 83, 84, 89, 76, 69, 49, 55, 55, 47, 83, 84, 89, 76, 69, 49, 56, 53, 72, 50, 47, 72, 50,
				72, 51, 47, 72, 51, 72, 52, 47, 72, 52, 72, 53, 47, 72, 53, 72, 54, 47, 72, 54, 60, 33, 45, 45,
				45, 45, 62, 92, 92, 92, 123, 92, 114, 116, 102, 49, 92, 97, 110, 115, 105, 92, 97, 110, 115, 105, 99, 112,
				103, 49, 50, 53, 50, 92, 102, 114, 111, 109, 104, 116, 109, 108, 49, 32, 92, 100, 101, 102, 102, 48, 123, 92,
				102, 111, 110, 116, 116, 98, 108, 123, 92, 102, 48, 92, 102, 115, 119, 105, 115, 115, 32, 65, 114, 105, 97, 108,
				59, 125, 123, 92, 102, 49, 92, 102, 109, 111, 100, 101, 114, 110, 32, 67, 111, 117, 114, 105, 101, 114, 32, 78,
				101, 119, 59, 125, 125, 123, 92, 99, 111, 108, 111, 114, 116, 98, 108, 92, 114, 101, 100, 48, 92, 103, 114, 101,
				101, 110, 48, 92, 98, 108, 117, 101, 48, 59, 92, 114, 101, 100, 48, 92, 103, 114, 101, 101, 110, 48, 92, 98,
				108, 117, 101, 50, 53, 53, 59, 125, 13, 10, 92, 112, 97, 114, 13, 10, 92, 112, 97, 114, 32, 123, 92, 123,
				125, 92, 125, 123, 92, 42, 92, 104, 116, 109, 108, 116, 97, 103, 32, 125, 13, 10, 13, 10, 125, 92, 117, 63,
				38, 110, 98, 115, 112, 59, 194, 160, 60, 33, 68, 79, 67, 84, 89, 80, 69, 13, 10, 13, 10, 60, 66, 62,
				60, 83, 84, 82, 79, 78, 71, 125, 92, 104, 116, 109, 108, 114, 116, 102, 32, 92, 98, 32, 92, 104, 116, 109,
				108, 114, 116, 102, 48, 32, 60, 47, 66, 60, 73, 62, 60, 69, 77, 125, 92, 104, 116, 109, 108, 114, 116, 102,
				32, 92, 105, 32, 92, 104, 116, 109, 108, 114, 116, 102, 48, 32, 60, 47, 73, 60, 47, 69, 77, 125, 92, 104,
				116, 109, 108, 114, 116, 102, 32, 92, 105, 48, 32, 92, 104, 116, 109, 108, 114, 116, 102, 48, 32, 60, 80, 62,
				60, 80, 32, 125, 92, 104, 116, 109, 108, 114, 116, 102, 32, 92, 112, 97, 114, 32, 92, 104, 116, 109, 108, 114,
				116, 102, 48, 32, 60, 66, 82, 60, 72, 82, 125, 92, 104, 116, 109, 108, 114, 116, 102, 32, 92, 108, 105, 110,
				101, 32, 92, 104, 116, 109, 108, 114, 116, 102, 48, 32, 60, 76, 73, 125, 92, 104, 116, 109, 108, 114, 116, 102,
				32, 92, 112, 97, 114, 32, 92, 98, 117, 108, 108, 101, 116, 32, 32, 92, 104, 116, 109, 108, 114, 116, 102, 48,
				32, 60, 84, 68, 125, 92, 104, 116, 109, 108, 114, 116, 102, 32, 92, 116, 97, 98, 32, 92, 104, 116, 109, 108,
				114, 116, 102, 48, 32, 60, 65, 32, 125, 92, 104, 116, 109, 108, 114, 116, 102, 32, 123, 92, 102, 105, 101, 108,
				100, 123, 92, 42, 92, 102, 108, 100, 105, 110, 115, 116, 123, 72, 89, 80, 69, 82, 76, 73, 78, 75, 32, 34,
				34, 125, 125, 123, 92, 102, 108, 100, 114, 115, 108, 116, 92, 99, 102, 49, 92, 117, 108, 32, 92, 104, 116, 109,
				108, 114, 116, 102, 48, 32, 60, 47, 65, 92, 104, 116, 109, 108, 114, 116, 102, 32, 125, 125, 92, 104, 116, 109,
				108, 114, 116, 102, 48, 32, 60, 72, 69, 65, 68, 60, 47, 72, 69, 65, 68, 92, 104, 116, 109, 108, 114, 116,
				102, 48, 32, 123, 48, 125,
			};
			EncodedData = new byte[15018 + added.Length];
			added.CopyTo(EncodedData, 15018);
			CachedStrings = new string[577];
		}

		public static string gY() { return CachedStrings[365] ?? Decode(365, 15018, 0); }
		public static string IC() { return CachedStrings[366] ?? Decode(366, 15018, 4); }
		public static string iX() { return CachedStrings[367] ?? Decode(367, 15022, 4); }
		public static string EX() { return CachedStrings[368] ?? Decode(368, 15026, 3); }
		public static string Ex() { return CachedStrings[369] ?? Decode(369, 15029, 4); }
		public static string EY() { return CachedStrings[370] ?? Decode(370, 15033, 2); }
		public static string uH() { return CachedStrings[371] ?? Decode(371, 15035, 16); }
		public static string aca() { return CachedStrings[372] ?? Decode(372, 15051, 24); }
		public static string Jx() { return CachedStrings[373] ?? Decode(373, 15078, 14); }
		public static string SA() { return CachedStrings[374] ?? Decode(374, 15092, 1); }
		public static string VU() { return CachedStrings[375] ?? Decode(375, 15093, 24); }
		public static string WY() { return CachedStrings[376] ?? Decode(376, 15117, 3); }
		public static string XK() { return CachedStrings[377] ?? Decode(377, 15120, 3); }
		public static string XL() { return CachedStrings[378] ?? Decode(378, 15123, 3); }
		public static string Xj() { return CachedStrings[379] ?? Decode(379, 15126, 4); }
		public static string YA() { return CachedStrings[380] ?? Decode(380, 15130, 3); }
		public static string YB() { return CachedStrings[381] ?? Decode(381, 15133, 3); }
		public static string YC() { return CachedStrings[382] ?? Decode(382, 15136, 9); }
		public static string YD() { return CachedStrings[383] ?? Decode(383, 15145, 10); }
		public static string YE() { return CachedStrings[384] ?? Decode(384, 15155, 9); }
		public static string YF() { return CachedStrings[385] ?? Decode(385, 15164, 15); }
		public static string YG() { return CachedStrings[386] ?? Decode(386, 15179, 10); }
		public static string YH() { return CachedStrings[387] ?? Decode(387, 15189, 8); }
		public static string YI() { return CachedStrings[388] ?? Decode(388, 15197, 29); }
		public static string YJ() { return CachedStrings[389] ?? Decode(389, 15226, 15); }
		public static string YK() { return CachedStrings[390] ?? Decode(390, 15241, 10); }
		public static string YL() { return CachedStrings[391] ?? Decode(391, 15251, 9); }
		public static string YM() { return CachedStrings[392] ?? Decode(392, 15260, 15); }
		public static string YN() { return CachedStrings[393] ?? Decode(393, 15275, 17); }
		public static string YO() { return CachedStrings[394] ?? Decode(394, 15292, 11); }
		public static string YP() { return CachedStrings[395] ?? Decode(395, 15303, 3); }
		public static string YQ() { return CachedStrings[396] ?? Decode(396, 15306, 6); }
		public static string YR() { return CachedStrings[397] ?? Decode(397, 15312, 7); }
		public static string YS() { return CachedStrings[398] ?? Decode(398, 15319, 6); }
		public static string YT() { return CachedStrings[399] ?? Decode(399, 15325, 7); }
		public static string YU() { return CachedStrings[400] ?? Decode(400, 15332, 11); }
		public static string YV() { return CachedStrings[401] ?? Decode(401, 15343, 8); }
		public static string YW() { return CachedStrings[402] ?? Decode(402, 15351, 3); }
		public static string YX() { return CachedStrings[403] ?? Decode(403, 15354, 6); }
		public static string YY() { return CachedStrings[404] ?? Decode(404, 15360, 7); }
		public static string YZ() { return CachedStrings[405] ?? Decode(405, 15367, 6); }
		public static string Ya() { return CachedStrings[406] ?? Decode(406, 15373, 2); }
		public static string Yb() { return CachedStrings[407] ?? Decode(407, 15375, 3); }
		public static string Yc() { return CachedStrings[408] ?? Decode(408, 15378, 9); }
		public static string Yd() { return CachedStrings[409] ?? Decode(409, 15387, 10); }
		public static string Ye() { return CachedStrings[410] ?? Decode(410, 15397, 15); }
		public static string Yf() { return CachedStrings[411] ?? Decode(411, 15412, 18); }
		public static string Yg() { return CachedStrings[412] ?? Decode(412, 15430, 24); }
		public static string Yh() { return CachedStrings[413] ?? Decode(413, 15454, 8); }
		public static string Yi() { return CachedStrings[414] ?? Decode(414, 15462, 15); }
		public static string Yj() { return CachedStrings[415] ?? Decode(415, 15477, 24); }
		public static string Yk() { return CachedStrings[416] ?? Decode(416, 15501, 10); }
		public static string Yl() { return CachedStrings[417] ?? Decode(417, 15511, 15); }
		public static string Ym() { return CachedStrings[418] ?? Decode(418, 15526, 18); }
		public static string Yn() { return CachedStrings[419] ?? Decode(419, 15544, 19); }
		public static string Yo() { return CachedStrings[420] ?? Decode(420, 15563, 4); }
		public static string Yp() { return CachedStrings[421] ?? Decode(421, 15567, 20); }
		public static string Yq() { return CachedStrings[422] ?? Decode(422, 15587, 8); }
		public static string Yr() { return CachedStrings[423] ?? Decode(423, 15595, 20); }
		public static string Ys() { return CachedStrings[424] ?? Decode(424, 15615, 8); }
		public static string Yt() { return CachedStrings[425] ?? Decode(425, 15623, 7); }
		public static string Yu() { return CachedStrings[426] ?? Decode(426, 15630, 4); }
		public static string Yv() { return CachedStrings[427] ?? Decode(427, 15634, 10); }
		public static string Yw() { return CachedStrings[428] ?? Decode(428, 15644, 7); }
		public static string Yx() { return CachedStrings[429] ?? Decode(429, 15651, 10); }
		public static string Yy() { return CachedStrings[430] ?? Decode(430, 15661, 4); }
		public static string Yz() { return CachedStrings[431] ?? Decode(431, 15665, 3); }
		public static string gz() { return CachedStrings[432] ?? Decode(432, 15668, 2); }
		public static string hW() { return CachedStrings[433] ?? Decode(433, 15670, 2); }
		public static string wF() { return CachedStrings[434] ?? Decode(434, 15672, 10); }
		public static string wf() { return CachedStrings[435] ?? Decode(435, 15682, 9); }
		public static string xH() { return CachedStrings[436] ?? Decode(436, 15691, 3); }
		public static string xI() { return CachedStrings[437] ?? Decode(437, 15694, 3); }
		public static string xJ() { return CachedStrings[438] ?? Decode(438, 15697, 3); }
		public static string xK() { return CachedStrings[439] ?? Decode(439, 15700, 3); }
		public static string xL() { return CachedStrings[440] ?? Decode(440, 15703, 3); }
		public static string xM() { return CachedStrings[441] ?? Decode(441, 15706, 5); }
		public static string xN() { return CachedStrings[442] ?? Decode(442, 15711, 3); }
		public static string xO() { return CachedStrings[443] ?? Decode(443, 15714, 3); }
		public static string xP() { return CachedStrings[444] ?? Decode(444, 15717, 3); }
		public static string xQ() { return CachedStrings[445] ?? Decode(445, 15720, 3); }
		public static string xR() { return CachedStrings[446] ?? Decode(446, 15723, 3); }
		public static string xS() { return CachedStrings[447] ?? Decode(447, 15726, 3); }
		public static string xT() { return CachedStrings[448] ?? Decode(448, 15729, 3); }
		public static string xU() { return CachedStrings[449] ?? Decode(449, 15732, 2); }
		public static string xV() { return CachedStrings[450] ?? Decode(450, 15734, 3); }
		public static string xW() { return CachedStrings[451] ?? Decode(451, 15737, 3); }
		public static string xX() { return CachedStrings[452] ?? Decode(452, 15740, 3); }
		public static string xY() { return CachedStrings[453] ?? Decode(453, 15743, 3); }
		public static string xZ() { return CachedStrings[454] ?? Decode(454, 15746, 3); }
		public static string xg() { return CachedStrings[455] ?? Decode(455, 15749, 3); }
		public static string xh() { return CachedStrings[456] ?? Decode(456, 15752, 4); }
		public static string xi() { return CachedStrings[457] ?? Decode(457, 15756, 3); }
		public static string xj() { return CachedStrings[458] ?? Decode(458, 15759, 4); }
		public static string xk() { return CachedStrings[459] ?? Decode(459, 15763, 3); }
		public static string xl() { return CachedStrings[460] ?? Decode(460, 15766, 3); }
		public static string xm() { return CachedStrings[461] ?? Decode(461, 15769, 2); }
		public static string xn() { return CachedStrings[462] ?? Decode(462, 15771, 3); }
		public static string xo() { return CachedStrings[463] ?? Decode(463, 15774, 3); }
		public static string xp() { return CachedStrings[464] ?? Decode(464, 15777, 4); }
		public static string xq() { return CachedStrings[465] ?? Decode(465, 15781, 3); }
		public static string xr() { return CachedStrings[466] ?? Decode(466, 15784, 3); }
		public static string xs() { return CachedStrings[467] ?? Decode(467, 15787, 3); }
		public static string xt() { return CachedStrings[468] ?? Decode(468, 15790, 4); }
		public static string xu() { return CachedStrings[469] ?? Decode(469, 15794, 3); }
		public static string xv() { return CachedStrings[470] ?? Decode(470, 15797, 4); }
		public static string xw() { return CachedStrings[471] ?? Decode(471, 15801, 3); }
		public static string xx() { return CachedStrings[472] ?? Decode(472, 15804, 4); }
		public static string xy() { return CachedStrings[473] ?? Decode(473, 15808, 2); }
		public static string xz() { return CachedStrings[474] ?? Decode(474, 15810, 4); }
		public static string yB() { return CachedStrings[475] ?? Decode(475, 15814, 1); }
		public static string yb() { return CachedStrings[476] ?? Decode(476, 15815, 2); }
		public static string uP() { return CachedStrings[477] ?? Decode(477, 15817, 4); }
		public static string up() { return CachedStrings[478] ?? Decode(478, 15821, 2); }
		public static string uQ() { return CachedStrings[479] ?? Decode(479, 15823, 5); }
		public static string uq() { return CachedStrings[480] ?? Decode(480, 15828, 2); }
		public static string uR() { return CachedStrings[481] ?? Decode(481, 15830, 4); }
		public static string ur() { return CachedStrings[482] ?? Decode(482, 15834, 2); }
		public static string uS() { return CachedStrings[483] ?? Decode(483, 15836, 5); }
		public static string us() { return CachedStrings[484] ?? Decode(484, 15841, 2); }
		public static string uT() { return CachedStrings[485] ?? Decode(485, 15843, 4); }
		public static string ut() { return CachedStrings[486] ?? Decode(486, 15847, 2); }
		public static string uU() { return CachedStrings[487] ?? Decode(487, 15849, 5); }
		public static string lY() { return CachedStrings[488] ?? Decode(488, 15854, 2); }
		public static string uu() { return CachedStrings[489] ?? Decode(489, 15856, 1); }
		public static string uV() { return CachedStrings[490] ?? Decode(490, 15857, 2); }
		public static string uv() { return CachedStrings[491] ?? Decode(491, 15859, 2); }
		public static string lw() { return CachedStrings[492] ?? Decode(492, 15861, 2); }
		public static string uW() { return CachedStrings[493] ?? Decode(493, 15863, 6); }
		public static string uw() { return CachedStrings[494] ?? Decode(494, 15869, 3); }
		public static string uX() { return CachedStrings[495] ?? Decode(495, 15872, 7); }
		public static string ux() { return CachedStrings[496] ?? Decode(496, 15879, 3); }
		public static string uY() { return CachedStrings[497] ?? Decode(497, 15882, 1); }
		public static string uy() { return CachedStrings[498] ?? Decode(498, 15883, 2); }
		public static string uZ() { return CachedStrings[499] ?? Decode(499, 15885, 2); }
		public static string uz() { return CachedStrings[500] ?? Decode(500, 15887, 2); }
		public static string VA() { return CachedStrings[501] ?? Decode(501, 15889, 4); }
		public static string Va() { return CachedStrings[502] ?? Decode(502, 15893, 3); }
		public static string VB() { return CachedStrings[503] ?? Decode(503, 15896, 5); }
		public static string Vb() { return CachedStrings[504] ?? Decode(504, 15901, 3); }
		public static string VC() { return CachedStrings[505] ?? Decode(505, 15904, 2); }
		public static string Vc() { return CachedStrings[506] ?? Decode(506, 15906, 3); }
		public static string VD() { return CachedStrings[507] ?? Decode(507, 15909, 3); }
		public static string Vd() { return CachedStrings[508] ?? Decode(508, 15912, 3); }
		public static string VE() { return CachedStrings[509] ?? Decode(509, 15915, 5); }
		public static string Ve() { return CachedStrings[510] ?? Decode(510, 15920, 3); }
		public static string VF() { return CachedStrings[511] ?? Decode(511, 15923, 6); }
		public static string Vf() { return CachedStrings[512] ?? Decode(512, 15929, 3); }
		public static string VG() { return CachedStrings[513] ?? Decode(513, 15932, 5); }
		public static string Vg() { return CachedStrings[514] ?? Decode(514, 15937, 3); }
		public static string VH() { return CachedStrings[515] ?? Decode(515, 15940, 6); }
		public static string Vh() { return CachedStrings[516] ?? Decode(516, 15946, 3); }
		public static string VI() { return CachedStrings[517] ?? Decode(517, 15949, 2); }
		public static string Vi() { return CachedStrings[518] ?? Decode(518, 15951, 3); }
		public static string VJ() { return CachedStrings[519] ?? Decode(519, 15954, 2); }
		public static string Vj() { return CachedStrings[520] ?? Decode(520, 15956, 3); }
		public static string VK() { return CachedStrings[521] ?? Decode(521, 15959, 2); }
		public static string Vk() { return CachedStrings[522] ?? Decode(522, 15961, 3); }
		public static string VL() { return CachedStrings[523] ?? Decode(523, 15964, 2); }
		public static string Vl() { return CachedStrings[524] ?? Decode(524, 15966, 3); }
		public static string VM() { return CachedStrings[525] ?? Decode(525, 15969, 2); }
		public static string Vm() { return CachedStrings[526] ?? Decode(526, 15971, 3); }
		public static string Jy() { return CachedStrings[527] ?? Decode(527, 15974, 4); }
		public static string JZ() { return CachedStrings[528] ?? Decode(528, 15978, 3); }
		public static string uj() { return CachedStrings[529] ?? Decode(529, 15981, 1); }
		public static string MZ() { return CachedStrings[530] ?? Decode(530, 15982, 2); }
		public static string Jz() { return CachedStrings[531] ?? Decode(531, 15984, 148); }
		public static string VN() { return CachedStrings[532] ?? Decode(532, 16132, 6); }
		public static string Vn() { return CachedStrings[533] ?? Decode(533, 16138, 5); }
		public static string VO() { return CachedStrings[534] ?? Decode(534, 16143, 1); }
		public static string MX() { return CachedStrings[535] ?? Decode(535, 16144, 2); }
		public static string jd() { return CachedStrings[536] ?? Decode(536, 16146, 1); }
		public static string Mx() { return CachedStrings[537] ?? Decode(537, 16147, 2); }
		public static string jC() { return CachedStrings[538] ?? Decode(538, 16149, 11); }
		public static string EV() { return CachedStrings[539] ?? Decode(539, 16160, 1); }
		public static string Vo() { return CachedStrings[540] ?? Decode(540, 16161, 3); }
		public static string jQ() { return CachedStrings[541] ?? Decode(541, 16164, 3); }
		public static string jP() { return CachedStrings[542] ?? Decode(542, 16167, 2); }
		public static string jp() { return CachedStrings[543] ?? Decode(543, 16169, 1); }
		public static string VP() { return CachedStrings[544] ?? Decode(544, 16170, 6); }
		public static string Vp() { return CachedStrings[545] ?? Decode(545, 16176, 2); }
		public static string VQ() { return CachedStrings[546] ?? Decode(546, 16178, 9); }
		public static string jA() { return CachedStrings[547] ?? Decode(547, 16187, 4); }
		public static string jB() { return CachedStrings[548] ?? Decode(548, 16191, 3); }
		public static string jb() { return CachedStrings[549] ?? Decode(549, 16194, 7); }
		public static string jc() { return CachedStrings[550] ?? Decode(550, 16201, 23); }
		public static string jD() { return CachedStrings[551] ?? Decode(551, 16224, 3); }
		public static string jE() { return CachedStrings[552] ?? Decode(552, 16227, 3); }
		public static string je() { return CachedStrings[553] ?? Decode(553, 16230, 3); }
		public static string jF() { return CachedStrings[554] ?? Decode(554, 16233, 23); }
		public static string jf() { return CachedStrings[555] ?? Decode(555, 16256, 3); }
		public static string jG() { return CachedStrings[556] ?? Decode(556, 16259, 4); }
		public static string jg() { return CachedStrings[557] ?? Decode(557, 16263, 24); }
		public static string jH() { return CachedStrings[558] ?? Decode(558, 16287, 3); }
		public static string Vq() { return CachedStrings[559] ?? Decode(559, 16290, 3); }
		public static string jh() { return CachedStrings[560] ?? Decode(560, 16293, 25); }
		public static string jI() { return CachedStrings[561] ?? Decode(561, 16318, 3); }
		public static string VR() { return CachedStrings[562] ?? Decode(562, 16321, 3); }
		public static string ji() { return CachedStrings[563] ?? Decode(563, 16324, 26); }
		public static string jJ() { return CachedStrings[564] ?? Decode(564, 16350, 3); }
		public static string jj() { return CachedStrings[565] ?? Decode(565, 16353, 34); }
		public static string jK() { return CachedStrings[566] ?? Decode(566, 16387, 3); }
		public static string jk() { return CachedStrings[567] ?? Decode(567, 16390, 25); }
		public static string jL() { return CachedStrings[568] ?? Decode(568, 16415, 3); }
		public static string jl() { return CachedStrings[569] ?? Decode(569, 16418, 40); }
		public static string jM() { return CachedStrings[570] ?? Decode(570, 16458, 30); }
		public static string jm() { return CachedStrings[571] ?? Decode(571, 16488, 3); }
		public static string jN() { return CachedStrings[572] ?? Decode(572, 16491, 21); }
		public static string jn() { return CachedStrings[573] ?? Decode(573, 16512, 5); }
		public static string jO() { return CachedStrings[574] ?? Decode(574, 16517, 6); }
		public static string jo() { return CachedStrings[575] ?? Decode(575, 16523, 10); }
		public static string @if() { return CachedStrings[576] ?? Decode(576, 16533, 3); }
	}
}
