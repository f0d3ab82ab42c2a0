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
				69, 68,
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
	}
}
