/*
 * Serves a fixed set of UTF-8 strings packed end to end in one shared byte buffer, converting each
 * to a string only on its first request and keeping the result for later calls. Each TextN
 * accessor checks slot N of CachedStrings and, while that slot is still null, calls Decode with
 * its own slot number, start offset and byte length. Decode converts those bytes, stores the
 * string in the slot and returns it. Both static arrays must be assigned before the first accessor
 * call: the cache with at least 365 slots and the buffer with at least 15018 bytes.
 */
using System.Text;

namespace App.Strings
{
	internal partial class StringTable
	{
		/// <summary>
		/// Packed UTF-8 bytes for the 365 strings, laid out in slot order from offset 0 through
		/// 15017 with no gaps and no overlaps, so each byte in that span belongs to exactly one
		/// accessor. If this is null, the first decode throws ArgumentNullException from GetString.
		/// If it is shorter than 15018 bytes, the accessors whose range runs past its end throw
		/// ArgumentOutOfRangeException, while the earlier accessors still work.
		/// </summary>
		internal static byte[] EncodedData;
		/// <summary>
		/// Decoded strings indexed by accessor number; a null entry means that string has not been
		/// decoded yet. The array needs at least 365 elements (indices 0 to 364). Reading a slot of
		/// a null array throws NullReferenceException, and a shorter array throws
		/// IndexOutOfRangeException for the higher accessors only. Setting a slot back to null
		/// makes the next call decode again. Writing any string into a slot makes that accessor
		/// return it without reading EncodedData at all.
		/// </summary>
		internal static string[] CachedStrings;

		/// <summary>
		/// Slow path for every accessor: converts length bytes starting at offset into a string and
		/// records it in slot index, so the accessor's ?? check succeeds from then on. The three
		/// arguments are tied together only at each call site. A slot number that does not match
		/// its accessor would fill another accessor's cache entry, and that accessor would then
		/// return the wrong text. GetString does not return null, so once a slot is filled here it
		/// stays filled; nothing in this class clears it.
		/// </summary>
		private static string Decode(int index, int offset, int length)
		{
			// Offset and length count bytes, not characters, so a range holding multi-byte
			// sequences yields a shorter string: three bytes forming one three-byte character
			// decode to a one-character string. Encoding.UTF8 replaces malformed input with U+FFFD
			// instead of throwing. A range that starts or ends inside a multi-byte character
			// therefore comes back with replacement characters rather than an error.
			string text = Encoding.UTF8.GetString(EncodedData, offset, length);
			// Storing before returning is what makes the cache work; without this line every call
			// would decode again. When two threads reach an empty slot together, both decode and
			// both write. Each receives a string with the same text, and later calls see whichever
			// write landed last.
			CachedStrings[index] = text;
			return text;
		}

		/// <summary>
		/// Every accessor follows this pattern: return the cached slot if it holds a string,
		/// otherwise decode. Text0 covers bytes 0 to 4 (5 bytes), and Text1 starts at 5 = 0 + 5.
		/// That shows the layout rule used throughout: each start offset equals the previous start
		/// plus the previous length.
		/// </summary>
		public static string Text0() { return CachedStrings[0] ?? Decode(0, 0, 5); }
		public static string Text1() { return CachedStrings[1] ?? Decode(1, 5, 5); }
		/// <summary>
		/// Offset 10 comes from Text1's 5 + 5; the 8 bytes here span 10 to 17, so Text3 begins at
		/// 18.
		/// </summary>
		public static string Text2() { return CachedStrings[2] ?? Decode(2, 10, 8); }
		public static string Text3() { return CachedStrings[3] ?? Decode(3, 18, 10); }
		public static string Text4() { return CachedStrings[4] ?? Decode(4, 28, 4); }
		public static string Text5() { return CachedStrings[5] ?? Decode(5, 32, 3); }
		public static string Text6() { return CachedStrings[6] ?? Decode(6, 35, 6); }
		public static string Text7() { return CachedStrings[7] ?? Decode(7, 41, 6); }
		public static string Text8() { return CachedStrings[8] ?? Decode(8, 47, 7); }
		public static string Text9() { return CachedStrings[9] ?? Decode(9, 54, 8); }
		/// <summary>
		/// Covers 15 bytes, 62 through 76, ending exactly where Text11 begins at 77. Because the
		/// ranges are packed with no padding, changing the byte count of any one string would
		/// require shifting every later offset by the same amount.
		/// </summary>
		public static string Text10() { return CachedStrings[10] ?? Decode(10, 62, 15); }
		public static string Text11() { return CachedStrings[11] ?? Decode(11, 77, 7); }
		public static string Text12() { return CachedStrings[12] ?? Decode(12, 84, 11); }
		public static string Text13() { return CachedStrings[13] ?? Decode(13, 95, 18); }
		public static string Text14() { return CachedStrings[14] ?? Decode(14, 113, 14); }
		public static string Text15() { return CachedStrings[15] ?? Decode(15, 127, 10); }
		public static string Text16() { return CachedStrings[16] ?? Decode(16, 137, 9); }
		public static string Text17() { return CachedStrings[17] ?? Decode(17, 146, 11); }
		public static string Text18() { return CachedStrings[18] ?? Decode(18, 157, 13); }
		public static string Text19() { return CachedStrings[19] ?? Decode(19, 170, 3); }
		public static string Text20() { return CachedStrings[20] ?? Decode(20, 173, 11); }
		public static string Text21() { return CachedStrings[21] ?? Decode(21, 184, 15); }
		public static string Text22() { return CachedStrings[22] ?? Decode(22, 199, 22); }
		public static string Text23() { return CachedStrings[23] ?? Decode(23, 221, 9); }
		public static string Text24() { return CachedStrings[24] ?? Decode(24, 230, 9); }
		public static string Text25() { return CachedStrings[25] ?? Decode(25, 239, 8); }
		public static string Text26() { return CachedStrings[26] ?? Decode(26, 247, 18); }
		public static string Text27() { return CachedStrings[27] ?? Decode(27, 265, 9); }
		public static string Text28() { return CachedStrings[28] ?? Decode(28, 274, 4); }
		public static string Text29() { return CachedStrings[29] ?? Decode(29, 278, 5); }
		/// <summary>
		/// The first one-byte range, holding only byte 283. A lone byte below 0x80 decodes to one
		/// character. A lone byte at 0x80 or above is not valid UTF-8 on its own and decodes to
		/// U+FFFD. Text31 resumes at 284.
		/// </summary>
		public static string Text30() { return CachedStrings[30] ?? Decode(30, 283, 1); }
		public static string Text31() { return CachedStrings[31] ?? Decode(31, 284, 11); }
		public static string Text32() { return CachedStrings[32] ?? Decode(32, 295, 7); }
		public static string Text33() { return CachedStrings[33] ?? Decode(33, 302, 22); }
		public static string Text34() { return CachedStrings[34] ?? Decode(34, 324, 13); }
		/// <summary>
		/// Another single byte, at 337, between Text34 (324 + 13 = 337) and Text36 at 338.
		/// </summary>
		public static string Text35() { return CachedStrings[35] ?? Decode(35, 337, 1); }
		public static string Text36() { return CachedStrings[36] ?? Decode(36, 338, 6); }
		public static string Text37() { return CachedStrings[37] ?? Decode(37, 344, 7); }
		public static string Text38() { return CachedStrings[38] ?? Decode(38, 351, 1); }
		/// <summary>
		/// Spans 66 bytes, 352 through 417, far longer than any earlier range (the previous maximum
		/// was 22). Text40 then takes the single byte at 418.
		/// </summary>
		public static string Text39() { return CachedStrings[39] ?? Decode(39, 352, 66); }
		public static string Text40() { return CachedStrings[40] ?? Decode(40, 418, 1); }
		public static string Text41() { return CachedStrings[41] ?? Decode(41, 419, 6); }
		public static string Text42() { return CachedStrings[42] ?? Decode(42, 425, 9); }
		public static string Text43() { return CachedStrings[43] ?? Decode(43, 434, 32); }
		public static string Text44() { return CachedStrings[44] ?? Decode(44, 466, 6); }
		public static string Text45() { return CachedStrings[45] ?? Decode(45, 472, 18); }
		public static string Text46() { return CachedStrings[46] ?? Decode(46, 490, 69); }
		/// <summary>
		/// Runs from 559 to 625: 490 + 69 from Text46 gives the start 559, and 559 + 67 gives
		/// Text48's start of 626.
		/// </summary>
		public static string Text47() { return CachedStrings[47] ?? Decode(47, 559, 67); }
		public static string Text48() { return CachedStrings[48] ?? Decode(48, 626, 9); }
		public static string Text49() { return CachedStrings[49] ?? Decode(49, 635, 32); }
		public static string Text50() { return CachedStrings[50] ?? Decode(50, 667, 17); }
		public static string Text51() { return CachedStrings[51] ?? Decode(51, 684, 50); }
		public static string Text52() { return CachedStrings[52] ?? Decode(52, 734, 15); }
		public static string Text53() { return CachedStrings[53] ?? Decode(53, 749, 11); }
		public static string Text54() { return CachedStrings[54] ?? Decode(54, 760, 13); }
		public static string Text55() { return CachedStrings[55] ?? Decode(55, 773, 15); }
		public static string Text56() { return CachedStrings[56] ?? Decode(56, 788, 44); }
		public static string Text57() { return CachedStrings[57] ?? Decode(57, 832, 12); }
		public static string Text58() { return CachedStrings[58] ?? Decode(58, 844, 41); }
		public static string Text59() { return CachedStrings[59] ?? Decode(59, 885, 14); }
		public static string Text60() { return CachedStrings[60] ?? Decode(60, 899, 28); }
		public static string Text61() { return CachedStrings[61] ?? Decode(61, 927, 16); }
		public static string Text62() { return CachedStrings[62] ?? Decode(62, 943, 13); }
		public static string Text63() { return CachedStrings[63] ?? Decode(63, 956, 22); }
		public static string Text64() { return CachedStrings[64] ?? Decode(64, 978, 38); }
		/// <summary>
		/// First start offset above 1000: 978 + 38 from Text64 gives 1016, and its 22 bytes end at
		/// 1037.
		/// </summary>
		public static string Text65() { return CachedStrings[65] ?? Decode(65, 1016, 22); }
		public static string Text66() { return CachedStrings[66] ?? Decode(66, 1038, 41); }
		public static string Text67() { return CachedStrings[67] ?? Decode(67, 1079, 21); }
		public static string Text68() { return CachedStrings[68] ?? Decode(68, 1100, 40); }
		public static string Text69() { return CachedStrings[69] ?? Decode(69, 1140, 24); }
		public static string Text70() { return CachedStrings[70] ?? Decode(70, 1164, 45); }
		public static string Text71() { return CachedStrings[71] ?? Decode(71, 1209, 21); }
		public static string Text72() { return CachedStrings[72] ?? Decode(72, 1230, 33); }
		public static string Text73() { return CachedStrings[73] ?? Decode(73, 1263, 20); }
		public static string Text74() { return CachedStrings[74] ?? Decode(74, 1283, 16); }
		public static string Text75() { return CachedStrings[75] ?? Decode(75, 1299, 18); }
		public static string Text76() { return CachedStrings[76] ?? Decode(76, 1317, 24); }
		/// <summary>
		/// The single byte at 1341 sits between Text76 (1317 + 24 = 1341) and Text78, which starts
		/// at 1342.
		/// </summary>
		public static string Text77() { return CachedStrings[77] ?? Decode(77, 1341, 1); }
		/// <summary>
		/// Spans 84 bytes, 1342 through 1425.
		/// </summary>
		public static string Text78() { return CachedStrings[78] ?? Decode(78, 1342, 84); }
		public static string Text79() { return CachedStrings[79] ?? Decode(79, 1426, 10); }
		public static string Text80() { return CachedStrings[80] ?? Decode(80, 1436, 8); }
		public static string Text81() { return CachedStrings[81] ?? Decode(81, 1444, 9); }
		public static string Text82() { return CachedStrings[82] ?? Decode(82, 1453, 19); }
		public static string Text83() { return CachedStrings[83] ?? Decode(83, 1472, 3); }
		/// <summary>
		/// A two-byte range covering bytes 1475 and 1476. Two bytes can decode to a single
		/// character if they form one two-byte sequence, or to two characters if both are below
		/// 0x80.
		/// </summary>
		public static string Text84() { return CachedStrings[84] ?? Decode(84, 1475, 2); }
		public static string Text85() { return CachedStrings[85] ?? Decode(85, 1477, 14); }
		/// <summary>
		/// Text86 and Text87 are back-to-back one-byte ranges at 1491 and 1492; Text88 resumes at
		/// 1493 with 8 bytes.
		/// </summary>
		public static string Text86() { return CachedStrings[86] ?? Decode(86, 1491, 1); }
		public static string Text87() { return CachedStrings[87] ?? Decode(87, 1492, 1); }
		public static string Text88() { return CachedStrings[88] ?? Decode(88, 1493, 8); }
		public static string Text89() { return CachedStrings[89] ?? Decode(89, 1501, 10); }
		public static string Text90() { return CachedStrings[90] ?? Decode(90, 1511, 19); }
		public static string Text91() { return CachedStrings[91] ?? Decode(91, 1530, 14); }
		public static string Text92() { return CachedStrings[92] ?? Decode(92, 1544, 61); }
		public static string Text93() { return CachedStrings[93] ?? Decode(93, 1605, 9); }
		public static string Text94() { return CachedStrings[94] ?? Decode(94, 1614, 10); }
		public static string Text95() { return CachedStrings[95] ?? Decode(95, 1624, 9); }
		public static string Text96() { return CachedStrings[96] ?? Decode(96, 1633, 11); }
		public static string Text97() { return CachedStrings[97] ?? Decode(97, 1644, 63); }
		public static string Text98() { return CachedStrings[98] ?? Decode(98, 1707, 36); }
		public static string Text99() { return CachedStrings[99] ?? Decode(99, 1743, 27); }
		/// <summary>
		/// Starts at 1770 = 1743 + 27 from Text99 and spans 26 bytes, so Text101 starts at 1796.
		/// </summary>
		public static string Text100() { return CachedStrings[100] ?? Decode(100, 1770, 26); }
		public static string Text101() { return CachedStrings[101] ?? Decode(101, 1796, 61); }
		public static string Text102() { return CachedStrings[102] ?? Decode(102, 1857, 43); }
		/// <summary>
		/// The first range longer than 100 bytes: 117 bytes, 1900 through 2016.
		/// </summary>
		public static string Text103() { return CachedStrings[103] ?? Decode(103, 1900, 117); }
		public static string Text104() { return CachedStrings[104] ?? Decode(104, 2017, 28); }
		public static string Text105() { return CachedStrings[105] ?? Decode(105, 2045, 61); }
		public static string Text106() { return CachedStrings[106] ?? Decode(106, 2106, 78); }
		public static string Text107() { return CachedStrings[107] ?? Decode(107, 2184, 9); }
		public static string Text108() { return CachedStrings[108] ?? Decode(108, 2193, 27); }
		public static string Text109() { return CachedStrings[109] ?? Decode(109, 2220, 14); }
		public static string Text110() { return CachedStrings[110] ?? Decode(110, 2234, 42); }
		public static string Text111() { return CachedStrings[111] ?? Decode(111, 2276, 39); }
		public static string Text112() { return CachedStrings[112] ?? Decode(112, 2315, 30); }
		public static string Text113() { return CachedStrings[113] ?? Decode(113, 2345, 24); }
		public static string Text114() { return CachedStrings[114] ?? Decode(114, 2369, 34); }
		public static string Text115() { return CachedStrings[115] ?? Decode(115, 2403, 53); }
		public static string Text116() { return CachedStrings[116] ?? Decode(116, 2456, 53); }
		public static string Text117() { return CachedStrings[117] ?? Decode(117, 2509, 59); }
		public static string Text118() { return CachedStrings[118] ?? Decode(118, 2568, 68); }
		public static string Text119() { return CachedStrings[119] ?? Decode(119, 2636, 84); }
		/// <summary>
		/// Spans 110 bytes, 2720 through 2829; Text121 begins at 2830.
		/// </summary>
		public static string Text120() { return CachedStrings[120] ?? Decode(120, 2720, 110); }
		public static string Text121() { return CachedStrings[121] ?? Decode(121, 2830, 26); }
		public static string Text122() { return CachedStrings[122] ?? Decode(122, 2856, 35); }
		public static string Text123() { return CachedStrings[123] ?? Decode(123, 2891, 44); }
		public static string Text124() { return CachedStrings[124] ?? Decode(124, 2935, 31); }
		public static string Text125() { return CachedStrings[125] ?? Decode(125, 2966, 21); }
		public static string Text126() { return CachedStrings[126] ?? Decode(126, 2987, 31); }
		public static string Text127() { return CachedStrings[127] ?? Decode(127, 3018, 37); }
		public static string Text128() { return CachedStrings[128] ?? Decode(128, 3055, 22); }
		public static string Text129() { return CachedStrings[129] ?? Decode(129, 3077, 22); }
		public static string Text130() { return CachedStrings[130] ?? Decode(130, 3099, 32); }
		public static string Text131() { return CachedStrings[131] ?? Decode(131, 3131, 35); }
		public static string Text132() { return CachedStrings[132] ?? Decode(132, 3166, 88); }
		public static string Text133() { return CachedStrings[133] ?? Decode(133, 3254, 87); }
		public static string Text134() { return CachedStrings[134] ?? Decode(134, 3341, 49); }
		public static string Text135() { return CachedStrings[135] ?? Decode(135, 3390, 39); }
		public static string Text136() { return CachedStrings[136] ?? Decode(136, 3429, 33); }
		public static string Text137() { return CachedStrings[137] ?? Decode(137, 3462, 35); }
		public static string Text138() { return CachedStrings[138] ?? Decode(138, 3497, 25); }
		public static string Text139() { return CachedStrings[139] ?? Decode(139, 3522, 35); }
		public static string Text140() { return CachedStrings[140] ?? Decode(140, 3557, 32); }
		public static string Text141() { return CachedStrings[141] ?? Decode(141, 3589, 52); }
		public static string Text142() { return CachedStrings[142] ?? Decode(142, 3641, 50); }
		public static string Text143() { return CachedStrings[143] ?? Decode(143, 3691, 45); }
		public static string Text144() { return CachedStrings[144] ?? Decode(144, 3736, 22); }
		public static string Text145() { return CachedStrings[145] ?? Decode(145, 3758, 20); }
		public static string Text146() { return CachedStrings[146] ?? Decode(146, 3778, 27); }
		public static string Text147() { return CachedStrings[147] ?? Decode(147, 3805, 62); }
		public static string Text148() { return CachedStrings[148] ?? Decode(148, 3867, 58); }
		public static string Text149() { return CachedStrings[149] ?? Decode(149, 3925, 76); }
		public static string Text150() { return CachedStrings[150] ?? Decode(150, 4001, 73); }
		public static string Text151() { return CachedStrings[151] ?? Decode(151, 4074, 76); }
		public static string Text152() { return CachedStrings[152] ?? Decode(152, 4150, 46); }
		public static string Text153() { return CachedStrings[153] ?? Decode(153, 4196, 35); }
		public static string Text154() { return CachedStrings[154] ?? Decode(154, 4231, 52); }
		public static string Text155() { return CachedStrings[155] ?? Decode(155, 4283, 32); }
		public static string Text156() { return CachedStrings[156] ?? Decode(156, 4315, 39); }
		public static string Text157() { return CachedStrings[157] ?? Decode(157, 4354, 36); }
		public static string Text158() { return CachedStrings[158] ?? Decode(158, 4390, 18); }
		public static string Text159() { return CachedStrings[159] ?? Decode(159, 4408, 44); }
		public static string Text160() { return CachedStrings[160] ?? Decode(160, 4452, 35); }
		public static string Text161() { return CachedStrings[161] ?? Decode(161, 4487, 67); }
		public static string Text162() { return CachedStrings[162] ?? Decode(162, 4554, 72); }
		public static string Text163() { return CachedStrings[163] ?? Decode(163, 4626, 63); }
		/// <summary>
		/// Spans 135 bytes, 4689 through 4823. This ties with Text178 as the longest range in the
		/// table.
		/// </summary>
		public static string Text164() { return CachedStrings[164] ?? Decode(164, 4689, 135); }
		public static string Text165() { return CachedStrings[165] ?? Decode(165, 4824, 45); }
		public static string Text166() { return CachedStrings[166] ?? Decode(166, 4869, 58); }
		public static string Text167() { return CachedStrings[167] ?? Decode(167, 4927, 59); }
		public static string Text168() { return CachedStrings[168] ?? Decode(168, 4986, 62); }
		public static string Text169() { return CachedStrings[169] ?? Decode(169, 5048, 66); }
		public static string Text170() { return CachedStrings[170] ?? Decode(170, 5114, 58); }
		public static string Text171() { return CachedStrings[171] ?? Decode(171, 5172, 55); }
		public static string Text172() { return CachedStrings[172] ?? Decode(172, 5227, 61); }
		public static string Text173() { return CachedStrings[173] ?? Decode(173, 5288, 102); }
		public static string Text174() { return CachedStrings[174] ?? Decode(174, 5390, 44); }
		public static string Text175() { return CachedStrings[175] ?? Decode(175, 5434, 54); }
		public static string Text176() { return CachedStrings[176] ?? Decode(176, 5488, 56); }
		public static string Text177() { return CachedStrings[177] ?? Decode(177, 5544, 42); }
		/// <summary>
		/// The other 135-byte range, 5586 through 5720. 5544 + 42 from Text177 gives its start, and
		/// 5586 + 135 gives Text179's start of 5721.
		/// </summary>
		public static string Text178() { return CachedStrings[178] ?? Decode(178, 5586, 135); }
		public static string Text179() { return CachedStrings[179] ?? Decode(179, 5721, 46); }
		public static string Text180() { return CachedStrings[180] ?? Decode(180, 5767, 78); }
		public static string Text181() { return CachedStrings[181] ?? Decode(181, 5845, 68); }
		public static string Text182() { return CachedStrings[182] ?? Decode(182, 5913, 64); }
		public static string Text183() { return CachedStrings[183] ?? Decode(183, 5977, 86); }
		public static string Text184() { return CachedStrings[184] ?? Decode(184, 6063, 64); }
		public static string Text185() { return CachedStrings[185] ?? Decode(185, 6127, 89); }
		public static string Text186() { return CachedStrings[186] ?? Decode(186, 6216, 44); }
		public static string Text187() { return CachedStrings[187] ?? Decode(187, 6260, 46); }
		public static string Text188() { return CachedStrings[188] ?? Decode(188, 6306, 49); }
		public static string Text189() { return CachedStrings[189] ?? Decode(189, 6355, 46); }
		public static string Text190() { return CachedStrings[190] ?? Decode(190, 6401, 64); }
		public static string Text191() { return CachedStrings[191] ?? Decode(191, 6465, 39); }
		public static string Text192() { return CachedStrings[192] ?? Decode(192, 6504, 76); }
		public static string Text193() { return CachedStrings[193] ?? Decode(193, 6580, 66); }
		public static string Text194() { return CachedStrings[194] ?? Decode(194, 6646, 44); }
		public static string Text195() { return CachedStrings[195] ?? Decode(195, 6690, 41); }
		public static string Text196() { return CachedStrings[196] ?? Decode(196, 6731, 55); }
		public static string Text197() { return CachedStrings[197] ?? Decode(197, 6786, 41); }
		public static string Text198() { return CachedStrings[198] ?? Decode(198, 6827, 40); }
		public static string Text199() { return CachedStrings[199] ?? Decode(199, 6867, 59); }
		/// <summary>
		/// The literal 6926 is the only place this position is stored; no code derives it from
		/// lengths. It must equal 6867 + 59 from Text199 for the packing to hold.
		/// </summary>
		public static string Text200() { return CachedStrings[200] ?? Decode(200, 6926, 33); }
		public static string Text201() { return CachedStrings[201] ?? Decode(201, 6959, 54); }
		public static string Text202() { return CachedStrings[202] ?? Decode(202, 7013, 45); }
		public static string Text203() { return CachedStrings[203] ?? Decode(203, 7058, 78); }
		/// <summary>
		/// Spans 125 bytes, 7136 through 7260.
		/// </summary>
		public static string Text204() { return CachedStrings[204] ?? Decode(204, 7136, 125); }
		public static string Text205() { return CachedStrings[205] ?? Decode(205, 7261, 72); }
		public static string Text206() { return CachedStrings[206] ?? Decode(206, 7333, 86); }
		public static string Text207() { return CachedStrings[207] ?? Decode(207, 7419, 78); }
		public static string Text208() { return CachedStrings[208] ?? Decode(208, 7497, 42); }
		public static string Text209() { return CachedStrings[209] ?? Decode(209, 7539, 49); }
		public static string Text210() { return CachedStrings[210] ?? Decode(210, 7588, 80); }
		public static string Text211() { return CachedStrings[211] ?? Decode(211, 7668, 84); }
		public static string Text212() { return CachedStrings[212] ?? Decode(212, 7752, 80); }
		public static string Text213() { return CachedStrings[213] ?? Decode(213, 7832, 82); }
		public static string Text214() { return CachedStrings[214] ?? Decode(214, 7914, 45); }
		public static string Text215() { return CachedStrings[215] ?? Decode(215, 7959, 37); }
		public static string Text216() { return CachedStrings[216] ?? Decode(216, 7996, 26); }
		public static string Text217() { return CachedStrings[217] ?? Decode(217, 8022, 46); }
		public static string Text218() { return CachedStrings[218] ?? Decode(218, 8068, 66); }
		public static string Text219() { return CachedStrings[219] ?? Decode(219, 8134, 59); }
		public static string Text220() { return CachedStrings[220] ?? Decode(220, 8193, 76); }
		/// <summary>
		/// Spans exactly 100 bytes, 8269 through 8368; Text222 starts at 8369.
		/// </summary>
		public static string Text221() { return CachedStrings[221] ?? Decode(221, 8269, 100); }
		public static string Text222() { return CachedStrings[222] ?? Decode(222, 8369, 96); }
		public static string Text223() { return CachedStrings[223] ?? Decode(223, 8465, 80); }
		public static string Text224() { return CachedStrings[224] ?? Decode(224, 8545, 84); }
		public static string Text225() { return CachedStrings[225] ?? Decode(225, 8629, 55); }
		public static string Text226() { return CachedStrings[226] ?? Decode(226, 8684, 35); }
		public static string Text227() { return CachedStrings[227] ?? Decode(227, 8719, 35); }
		public static string Text228() { return CachedStrings[228] ?? Decode(228, 8754, 26); }
		public static string Text229() { return CachedStrings[229] ?? Decode(229, 8780, 31); }
		public static string Text230() { return CachedStrings[230] ?? Decode(230, 8811, 55); }
		public static string Text231() { return CachedStrings[231] ?? Decode(231, 8866, 30); }
		public static string Text232() { return CachedStrings[232] ?? Decode(232, 8896, 29); }
		public static string Text233() { return CachedStrings[233] ?? Decode(233, 8925, 27); }
		public static string Text234() { return CachedStrings[234] ?? Decode(234, 8952, 46); }
		public static string Text235() { return CachedStrings[235] ?? Decode(235, 8998, 35); }
		public static string Text236() { return CachedStrings[236] ?? Decode(236, 9033, 34); }
		public static string Text237() { return CachedStrings[237] ?? Decode(237, 9067, 28); }
		public static string Text238() { return CachedStrings[238] ?? Decode(238, 9095, 23); }
		public static string Text239() { return CachedStrings[239] ?? Decode(239, 9118, 35); }
		public static string Text240() { return CachedStrings[240] ?? Decode(240, 9153, 39); }
		public static string Text241() { return CachedStrings[241] ?? Decode(241, 9192, 33); }
		public static string Text242() { return CachedStrings[242] ?? Decode(242, 9225, 53); }
		public static string Text243() { return CachedStrings[243] ?? Decode(243, 9278, 40); }
		public static string Text244() { return CachedStrings[244] ?? Decode(244, 9318, 43); }
		public static string Text245() { return CachedStrings[245] ?? Decode(245, 9361, 62); }
		public static string Text246() { return CachedStrings[246] ?? Decode(246, 9423, 72); }
		public static string Text247() { return CachedStrings[247] ?? Decode(247, 9495, 31); }
		public static string Text248() { return CachedStrings[248] ?? Decode(248, 9526, 25); }
		public static string Text249() { return CachedStrings[249] ?? Decode(249, 9551, 54); }
		public static string Text250() { return CachedStrings[250] ?? Decode(250, 9605, 32); }
		public static string Text251() { return CachedStrings[251] ?? Decode(251, 9637, 52); }
		public static string Text252() { return CachedStrings[252] ?? Decode(252, 9689, 69); }
		/// <summary>
		/// Spans 126 bytes, 9758 through 9883.
		/// </summary>
		public static string Text253() { return CachedStrings[253] ?? Decode(253, 9758, 126); }
		public static string Text254() { return CachedStrings[254] ?? Decode(254, 9884, 76); }
		public static string Text255() { return CachedStrings[255] ?? Decode(255, 9960, 24); }
		public static string Text256() { return CachedStrings[256] ?? Decode(256, 9984, 30); }
		/// <summary>
		/// Spans 104 bytes, 10014 through 10117; 9984 + 30 from Text256 gives its start.
		/// </summary>
		public static string Text257() { return CachedStrings[257] ?? Decode(257, 10014, 104); }
		public static string Text258() { return CachedStrings[258] ?? Decode(258, 10118, 34); }
		public static string Text259() { return CachedStrings[259] ?? Decode(259, 10152, 30); }
		public static string Text260() { return CachedStrings[260] ?? Decode(260, 10182, 31); }
		public static string Text261() { return CachedStrings[261] ?? Decode(261, 10213, 40); }
		public static string Text262() { return CachedStrings[262] ?? Decode(262, 10253, 29); }
		public static string Text263() { return CachedStrings[263] ?? Decode(263, 10282, 24); }
		public static string Text264() { return CachedStrings[264] ?? Decode(264, 10306, 59); }
		public static string Text265() { return CachedStrings[265] ?? Decode(265, 10365, 57); }
		public static string Text266() { return CachedStrings[266] ?? Decode(266, 10422, 35); }
		public static string Text267() { return CachedStrings[267] ?? Decode(267, 10457, 71); }
		public static string Text268() { return CachedStrings[268] ?? Decode(268, 10528, 53); }
		public static string Text269() { return CachedStrings[269] ?? Decode(269, 10581, 45); }
		public static string Text270() { return CachedStrings[270] ?? Decode(270, 10626, 57); }
		public static string Text271() { return CachedStrings[271] ?? Decode(271, 10683, 54); }
		public static string Text272() { return CachedStrings[272] ?? Decode(272, 10737, 89); }
		public static string Text273() { return CachedStrings[273] ?? Decode(273, 10826, 77); }
		public static string Text274() { return CachedStrings[274] ?? Decode(274, 10903, 35); }
		public static string Text275() { return CachedStrings[275] ?? Decode(275, 10938, 31); }
		public static string Text276() { return CachedStrings[276] ?? Decode(276, 10969, 29); }
		public static string Text277() { return CachedStrings[277] ?? Decode(277, 10998, 42); }
		public static string Text278() { return CachedStrings[278] ?? Decode(278, 11040, 34); }
		public static string Text279() { return CachedStrings[279] ?? Decode(279, 11074, 72); }
		public static string Text280() { return CachedStrings[280] ?? Decode(280, 11146, 42); }
		public static string Text281() { return CachedStrings[281] ?? Decode(281, 11188, 69); }
		public static string Text282() { return CachedStrings[282] ?? Decode(282, 11257, 45); }
		public static string Text283() { return CachedStrings[283] ?? Decode(283, 11302, 45); }
		public static string Text284() { return CachedStrings[284] ?? Decode(284, 11347, 78); }
		public static string Text285() { return CachedStrings[285] ?? Decode(285, 11425, 69); }
		public static string Text286() { return CachedStrings[286] ?? Decode(286, 11494, 42); }
		public static string Text287() { return CachedStrings[287] ?? Decode(287, 11536, 32); }
		public static string Text288() { return CachedStrings[288] ?? Decode(288, 11568, 51); }
		public static string Text289() { return CachedStrings[289] ?? Decode(289, 11619, 65); }
		public static string Text290() { return CachedStrings[290] ?? Decode(290, 11684, 52); }
		public static string Text291() { return CachedStrings[291] ?? Decode(291, 11736, 44); }
		/// <summary>
		/// Text292 and Text293 are adjacent 123-byte ranges, 11780 to 11902 and 11903 to 12025.
		/// </summary>
		public static string Text292() { return CachedStrings[292] ?? Decode(292, 11780, 123); }
		public static string Text293() { return CachedStrings[293] ?? Decode(293, 11903, 123); }
		public static string Text294() { return CachedStrings[294] ?? Decode(294, 12026, 110); }
		public static string Text295() { return CachedStrings[295] ?? Decode(295, 12136, 105); }
		public static string Text296() { return CachedStrings[296] ?? Decode(296, 12241, 69); }
		public static string Text297() { return CachedStrings[297] ?? Decode(297, 12310, 86); }
		public static string Text298() { return CachedStrings[298] ?? Decode(298, 12396, 41); }
		public static string Text299() { return CachedStrings[299] ?? Decode(299, 12437, 56); }
		/// <summary>
		/// Starts at 12493 and spans 41 bytes, so the next range starts at 12493 + 41 = 12534.
		/// </summary>
		public static string Text300() { return CachedStrings[300] ?? Decode(300, 12493, 41); }
		/// <summary>
		/// First of four consecutive 4-byte ranges: 12534, 12538, 12542 and 12546. Each is followed
		/// by the next at +4, and Text305 resumes at 12550.
		/// </summary>
		public static string Text301() { return CachedStrings[301] ?? Decode(301, 12534, 4); }
		public static string Text302() { return CachedStrings[302] ?? Decode(302, 12538, 4); }
		public static string Text303() { return CachedStrings[303] ?? Decode(303, 12542, 4); }
		public static string Text304() { return CachedStrings[304] ?? Decode(304, 12546, 4); }
		public static string Text305() { return CachedStrings[305] ?? Decode(305, 12550, 22); }
		public static string Text306() { return CachedStrings[306] ?? Decode(306, 12572, 29); }
		public static string Text307() { return CachedStrings[307] ?? Decode(307, 12601, 23); }
		public static string Text308() { return CachedStrings[308] ?? Decode(308, 12624, 24); }
		public static string Text309() { return CachedStrings[309] ?? Decode(309, 12648, 42); }
		public static string Text310() { return CachedStrings[310] ?? Decode(310, 12690, 39); }
		public static string Text311() { return CachedStrings[311] ?? Decode(311, 12729, 69); }
		public static string Text312() { return CachedStrings[312] ?? Decode(312, 12798, 47); }
		public static string Text313() { return CachedStrings[313] ?? Decode(313, 12845, 62); }
		public static string Text314() { return CachedStrings[314] ?? Decode(314, 12907, 32); }
		public static string Text315() { return CachedStrings[315] ?? Decode(315, 12939, 29); }
		public static string Text316() { return CachedStrings[316] ?? Decode(316, 12968, 61); }
		public static string Text317() { return CachedStrings[317] ?? Decode(317, 13029, 32); }
		public static string Text318() { return CachedStrings[318] ?? Decode(318, 13061, 28); }
		public static string Text319() { return CachedStrings[319] ?? Decode(319, 13089, 40); }
		public static string Text320() { return CachedStrings[320] ?? Decode(320, 13129, 30); }
		public static string Text321() { return CachedStrings[321] ?? Decode(321, 13159, 83); }
		public static string Text322() { return CachedStrings[322] ?? Decode(322, 13242, 75); }
		public static string Text323() { return CachedStrings[323] ?? Decode(323, 13317, 37); }
		public static string Text324() { return CachedStrings[324] ?? Decode(324, 13354, 20); }
		public static string Text325() { return CachedStrings[325] ?? Decode(325, 13374, 19); }
		public static string Text326() { return CachedStrings[326] ?? Decode(326, 13393, 40); }
		public static string Text327() { return CachedStrings[327] ?? Decode(327, 13433, 62); }
		/// <summary>
		/// A 10-byte range, 13495 through 13504; 13433 + 62 from Text327 gives its start.
		/// </summary>
		public static string Text328() { return CachedStrings[328] ?? Decode(328, 13495, 10); }
		public static string Text329() { return CachedStrings[329] ?? Decode(329, 13505, 12); }
		public static string Text330() { return CachedStrings[330] ?? Decode(330, 13517, 25); }
		public static string Text331() { return CachedStrings[331] ?? Decode(331, 13542, 29); }
		public static string Text332() { return CachedStrings[332] ?? Decode(332, 13571, 39); }
		public static string Text333() { return CachedStrings[333] ?? Decode(333, 13610, 21); }
		public static string Text334() { return CachedStrings[334] ?? Decode(334, 13631, 31); }
		public static string Text335() { return CachedStrings[335] ?? Decode(335, 13662, 24); }
		public static string Text336() { return CachedStrings[336] ?? Decode(336, 13686, 23); }
		public static string Text337() { return CachedStrings[337] ?? Decode(337, 13709, 44); }
		public static string Text338() { return CachedStrings[338] ?? Decode(338, 13753, 41); }
		public static string Text339() { return CachedStrings[339] ?? Decode(339, 13794, 47); }
		public static string Text340() { return CachedStrings[340] ?? Decode(340, 13841, 44); }
		public static string Text341() { return CachedStrings[341] ?? Decode(341, 13885, 34); }
		public static string Text342() { return CachedStrings[342] ?? Decode(342, 13919, 20); }
		public static string Text343() { return CachedStrings[343] ?? Decode(343, 13939, 46); }
		public static string Text344() { return CachedStrings[344] ?? Decode(344, 13985, 27); }
		public static string Text345() { return CachedStrings[345] ?? Decode(345, 14012, 46); }
		public static string Text346() { return CachedStrings[346] ?? Decode(346, 14058, 52); }
		public static string Text347() { return CachedStrings[347] ?? Decode(347, 14110, 62); }
		public static string Text348() { return CachedStrings[348] ?? Decode(348, 14172, 57); }
		public static string Text349() { return CachedStrings[349] ?? Decode(349, 14229, 80); }
		public static string Text350() { return CachedStrings[350] ?? Decode(350, 14309, 73); }
		public static string Text351() { return CachedStrings[351] ?? Decode(351, 14382, 62); }
		public static string Text352() { return CachedStrings[352] ?? Decode(352, 14444, 61); }
		public static string Text353() { return CachedStrings[353] ?? Decode(353, 14505, 60); }
		public static string Text354() { return CachedStrings[354] ?? Decode(354, 14565, 55); }
		public static string Text355() { return CachedStrings[355] ?? Decode(355, 14620, 56); }
		public static string Text356() { return CachedStrings[356] ?? Decode(356, 14676, 39); }
		public static string Text357() { return CachedStrings[357] ?? Decode(357, 14715, 26); }
		/// <summary>
		/// Starts at 14741 = 14715 + 26 from Text357; its 30 bytes end at 14770, so Text359 starts
		/// at 14771.
		/// </summary>
		public static string Text358() { return CachedStrings[358] ?? Decode(358, 14741, 30); }
		public static string Text359() { return CachedStrings[359] ?? Decode(359, 14771, 47); }
		public static string Text360() { return CachedStrings[360] ?? Decode(360, 14818, 34); }
		public static string Text361() { return CachedStrings[361] ?? Decode(361, 14852, 52); }
		public static string Text362() { return CachedStrings[362] ?? Decode(362, 14904, 42); }
		public static string Text363() { return CachedStrings[363] ?? Decode(363, 14946, 49); }
		/// <summary>
		/// The last range: 23 bytes, 14995 through 15017. It sets the minimum buffer size at 15018
		/// bytes, and its slot 364 sets the minimum cache size at 365. A string appended after it
		/// would take offset 15018 and slot 365 and would need a larger cache array. A string
		/// inserted earlier would shift every later offset.
		/// </summary>
		public static string Text364() { return CachedStrings[364] ?? Decode(364, 14995, 23); }
	}
}
