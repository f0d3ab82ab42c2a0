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
				109, 111, 111, 118, 36, 36, 36,
			};
			EncodedData = new byte[15018 + added.Length];
			added.CopyTo(EncodedData, 15018);
			CachedStrings = new string[478];
		}

		public static string gY() { return CachedStrings[365] ?? Decode(365, 15018, 0); }
		public static string IC() { return CachedStrings[366] ?? Decode(366, 15018, 4); }
		public static string iX() { return CachedStrings[367] ?? Decode(367, 15022, 4); }
		public static string EX() { return CachedStrings[368] ?? Decode(368, 15026, 3); }
		public static string Ex() { return CachedStrings[369] ?? Decode(369, 15029, 4); }
		public static string EY() { return CachedStrings[370] ?? Decode(370, 15033, 2); }
		public static string uH() { return CachedStrings[371] ?? Decode(371, 15035, 16); }
		public static string aca() { return CachedStrings[372] ?? Decode(372, 15051, 24); }
		public static string @if() { return CachedStrings[373] ?? Decode(373, 15075, 3); }
		public static string Jx() { return CachedStrings[374] ?? Decode(374, 15078, 14); }
		public static string SA() { return CachedStrings[375] ?? Decode(375, 15092, 1); }
		public static string VU() { return CachedStrings[376] ?? Decode(376, 15093, 24); }
		public static string WY() { return CachedStrings[377] ?? Decode(377, 15117, 3); }
		public static string XK() { return CachedStrings[378] ?? Decode(378, 15120, 3); }
		public static string XL() { return CachedStrings[379] ?? Decode(379, 15123, 3); }
		public static string Xj() { return CachedStrings[380] ?? Decode(380, 15126, 4); }
		public static string YA() { return CachedStrings[381] ?? Decode(381, 15130, 3); }
		public static string YB() { return CachedStrings[382] ?? Decode(382, 15133, 3); }
		public static string YC() { return CachedStrings[383] ?? Decode(383, 15136, 9); }
		public static string YD() { return CachedStrings[384] ?? Decode(384, 15145, 10); }
		public static string YE() { return CachedStrings[385] ?? Decode(385, 15155, 9); }
		public static string YF() { return CachedStrings[386] ?? Decode(386, 15164, 15); }
		public static string YG() { return CachedStrings[387] ?? Decode(387, 15179, 10); }
		public static string YH() { return CachedStrings[388] ?? Decode(388, 15189, 8); }
		public static string YI() { return CachedStrings[389] ?? Decode(389, 15197, 29); }
		public static string YJ() { return CachedStrings[390] ?? Decode(390, 15226, 15); }
		public static string YK() { return CachedStrings[391] ?? Decode(391, 15241, 10); }
		public static string YL() { return CachedStrings[392] ?? Decode(392, 15251, 9); }
		public static string YM() { return CachedStrings[393] ?? Decode(393, 15260, 15); }
		public static string YN() { return CachedStrings[394] ?? Decode(394, 15275, 17); }
		public static string YO() { return CachedStrings[395] ?? Decode(395, 15292, 11); }
		public static string YP() { return CachedStrings[396] ?? Decode(396, 15303, 3); }
		public static string YQ() { return CachedStrings[397] ?? Decode(397, 15306, 6); }
		public static string YR() { return CachedStrings[398] ?? Decode(398, 15312, 7); }
		public static string YS() { return CachedStrings[399] ?? Decode(399, 15319, 6); }
		public static string YT() { return CachedStrings[400] ?? Decode(400, 15325, 7); }
		public static string YU() { return CachedStrings[401] ?? Decode(401, 15332, 11); }
		public static string YV() { return CachedStrings[402] ?? Decode(402, 15343, 8); }
		public static string YW() { return CachedStrings[403] ?? Decode(403, 15351, 3); }
		public static string YX() { return CachedStrings[404] ?? Decode(404, 15354, 6); }
		public static string YY() { return CachedStrings[405] ?? Decode(405, 15360, 7); }
		public static string YZ() { return CachedStrings[406] ?? Decode(406, 15367, 6); }
		public static string Ya() { return CachedStrings[407] ?? Decode(407, 15373, 2); }
		public static string Yb() { return CachedStrings[408] ?? Decode(408, 15375, 3); }
		public static string Yc() { return CachedStrings[409] ?? Decode(409, 15378, 9); }
		public static string Yd() { return CachedStrings[410] ?? Decode(410, 15387, 10); }
		public static string Ye() { return CachedStrings[411] ?? Decode(411, 15397, 15); }
		public static string Yf() { return CachedStrings[412] ?? Decode(412, 15412, 18); }
		public static string Yg() { return CachedStrings[413] ?? Decode(413, 15430, 24); }
		public static string Yh() { return CachedStrings[414] ?? Decode(414, 15454, 8); }
		public static string Yi() { return CachedStrings[415] ?? Decode(415, 15462, 15); }
		public static string Yj() { return CachedStrings[416] ?? Decode(416, 15477, 24); }
		public static string Yk() { return CachedStrings[417] ?? Decode(417, 15501, 10); }
		public static string Yl() { return CachedStrings[418] ?? Decode(418, 15511, 15); }
		public static string Ym() { return CachedStrings[419] ?? Decode(419, 15526, 18); }
		public static string Yn() { return CachedStrings[420] ?? Decode(420, 15544, 19); }
		public static string Yo() { return CachedStrings[421] ?? Decode(421, 15563, 4); }
		public static string Yp() { return CachedStrings[422] ?? Decode(422, 15567, 20); }
		public static string Yq() { return CachedStrings[423] ?? Decode(423, 15587, 8); }
		public static string Yr() { return CachedStrings[424] ?? Decode(424, 15595, 20); }
		public static string Ys() { return CachedStrings[425] ?? Decode(425, 15615, 8); }
		public static string Yt() { return CachedStrings[426] ?? Decode(426, 15623, 7); }
		public static string Yu() { return CachedStrings[427] ?? Decode(427, 15630, 4); }
		public static string Yv() { return CachedStrings[428] ?? Decode(428, 15634, 10); }
		public static string Yw() { return CachedStrings[429] ?? Decode(429, 15644, 7); }
		public static string Yx() { return CachedStrings[430] ?? Decode(430, 15651, 10); }
		public static string Yy() { return CachedStrings[431] ?? Decode(431, 15661, 4); }
		public static string Yz() { return CachedStrings[432] ?? Decode(432, 15665, 3); }
		public static string gz() { return CachedStrings[433] ?? Decode(433, 15668, 2); }
		public static string hW() { return CachedStrings[434] ?? Decode(434, 15670, 2); }
		public static string wF() { return CachedStrings[435] ?? Decode(435, 15672, 10); }
		public static string wf() { return CachedStrings[436] ?? Decode(436, 15682, 9); }
		public static string xH() { return CachedStrings[437] ?? Decode(437, 15691, 3); }
		public static string xI() { return CachedStrings[438] ?? Decode(438, 15694, 3); }
		public static string xJ() { return CachedStrings[439] ?? Decode(439, 15697, 3); }
		public static string xK() { return CachedStrings[440] ?? Decode(440, 15700, 3); }
		public static string xL() { return CachedStrings[441] ?? Decode(441, 15703, 3); }
		public static string xM() { return CachedStrings[442] ?? Decode(442, 15706, 5); }
		public static string xN() { return CachedStrings[443] ?? Decode(443, 15711, 3); }
		public static string xO() { return CachedStrings[444] ?? Decode(444, 15714, 3); }
		public static string xP() { return CachedStrings[445] ?? Decode(445, 15717, 3); }
		public static string xQ() { return CachedStrings[446] ?? Decode(446, 15720, 3); }
		public static string xR() { return CachedStrings[447] ?? Decode(447, 15723, 3); }
		public static string xS() { return CachedStrings[448] ?? Decode(448, 15726, 3); }
		public static string xT() { return CachedStrings[449] ?? Decode(449, 15729, 3); }
		public static string xU() { return CachedStrings[450] ?? Decode(450, 15732, 2); }
		public static string xV() { return CachedStrings[451] ?? Decode(451, 15734, 3); }
		public static string xW() { return CachedStrings[452] ?? Decode(452, 15737, 3); }
		public static string xX() { return CachedStrings[453] ?? Decode(453, 15740, 3); }
		public static string xY() { return CachedStrings[454] ?? Decode(454, 15743, 3); }
		public static string xZ() { return CachedStrings[455] ?? Decode(455, 15746, 3); }
		public static string xg() { return CachedStrings[456] ?? Decode(456, 15749, 3); }
		public static string xh() { return CachedStrings[457] ?? Decode(457, 15752, 4); }
		public static string xi() { return CachedStrings[458] ?? Decode(458, 15756, 3); }
		public static string xj() { return CachedStrings[459] ?? Decode(459, 15759, 4); }
		public static string xk() { return CachedStrings[460] ?? Decode(460, 15763, 3); }
		public static string xl() { return CachedStrings[461] ?? Decode(461, 15766, 3); }
		public static string xm() { return CachedStrings[462] ?? Decode(462, 15769, 2); }
		public static string xn() { return CachedStrings[463] ?? Decode(463, 15771, 3); }
		public static string xo() { return CachedStrings[464] ?? Decode(464, 15774, 3); }
		public static string xp() { return CachedStrings[465] ?? Decode(465, 15777, 4); }
		public static string xq() { return CachedStrings[466] ?? Decode(466, 15781, 3); }
		public static string xr() { return CachedStrings[467] ?? Decode(467, 15784, 3); }
		public static string xs() { return CachedStrings[468] ?? Decode(468, 15787, 3); }
		public static string xt() { return CachedStrings[469] ?? Decode(469, 15790, 4); }
		public static string xu() { return CachedStrings[470] ?? Decode(470, 15794, 3); }
		public static string xv() { return CachedStrings[471] ?? Decode(471, 15797, 4); }
		public static string xw() { return CachedStrings[472] ?? Decode(472, 15801, 3); }
		public static string xx() { return CachedStrings[473] ?? Decode(473, 15804, 4); }
		public static string xy() { return CachedStrings[474] ?? Decode(474, 15808, 2); }
		public static string xz() { return CachedStrings[475] ?? Decode(475, 15810, 4); }
		public static string yB() { return CachedStrings[476] ?? Decode(476, 15814, 1); }
		public static string yb() { return CachedStrings[477] ?? Decode(477, 15815, 2); }
	}
}
