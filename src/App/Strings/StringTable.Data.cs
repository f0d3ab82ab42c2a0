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
				91, 97, 45, 122, 93, 43, 59, 32, 10, 123, 92, 114, 116, 102, 49, 92, 97, 110, 115, 105, 92, 109, 97, 99,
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
				125, 123, 92, 42, 92, 104, 116, 109, 108, 116, 97, 103, 125, 13, 10, 13, 10, 125, 92, 117, 63, 38, 110, 98,
				115, 112, 59, 194, 160, 60, 33, 68, 79, 67, 84, 89, 80, 69, 13, 10, 13, 10, 60, 66, 62, 60, 83, 84,
				82, 79, 78, 71, 125, 92, 104, 116, 109, 108, 114, 116, 102, 32, 92, 98, 32, 92, 104, 116, 109, 108, 114, 116,
				102, 48, 32, 60, 47, 66, 60, 73, 62, 60, 69, 77, 125, 92, 104, 116, 109, 108, 114, 116, 102, 32, 92, 105,
				32, 92, 104, 116, 109, 108, 114, 116, 102, 48, 32, 60, 47, 73, 60, 47, 69, 77, 125, 92, 104, 116, 109, 108,
				114, 116, 102, 32, 92, 105, 48, 32, 92, 104, 116, 109, 108, 114, 116, 102, 48, 32, 60, 80, 62, 60, 80, 32,
				125, 92, 104, 116, 109, 108, 114, 116, 102, 32, 92, 112, 97, 114, 32, 92, 104, 116, 109, 108, 114, 116, 102, 48,
				32, 60, 66, 82, 60, 72, 82, 125, 92, 104, 116, 109, 108, 114, 116, 102, 32, 92, 108, 105, 110, 101, 32, 92,
				104, 116, 109, 108, 114, 116, 102, 48, 32, 60, 76, 73, 125, 92, 104, 116, 109, 108, 114, 116, 102, 32, 92, 112,
				97, 114, 32, 92, 98, 117, 108, 108, 101, 116, 32, 32, 92, 104, 116, 109, 108, 114, 116, 102, 48, 32, 60, 84,
				68, 125, 92, 104, 116, 109, 108, 114, 116, 102, 32, 92, 116, 97, 98, 32, 92, 104, 116, 109, 108, 114, 116, 102,
				48, 32, 60, 65, 32, 125, 92, 104, 116, 109, 108, 114, 116, 102, 32, 123, 92, 102, 105, 101, 108, 100, 123, 92,
				42, 92, 102, 108, 100, 105, 110, 115, 116, 123, 72, 89, 80, 69, 82, 76, 73, 78, 75, 32, 34, 34, 125, 125,
				123, 92, 102, 108, 100, 114, 115, 108, 116, 92, 99, 102, 49, 92, 117, 108, 32, 92, 104, 116, 109, 108, 114, 116,
				102, 48, 32, 60, 47, 65, 92, 104, 116, 109, 108, 114, 116, 102, 32, 125, 125, 92, 104, 116, 109, 108, 114, 116,
				102, 48, 32, 60, 72, 69, 65, 68, 60, 47, 72, 69, 65, 68, 92, 104, 116, 109, 108, 114, 116, 102, 48, 32,
				67, 79, 78, 78, 69, 67, 84, 32, 123, 48, 125, 58, 123, 49, 125, 32, 72, 84, 84, 80, 47, 49, 46, 48,
				13, 10, 123, 48, 125, 58, 123, 49, 125, 80, 114, 111, 120, 121, 45, 65, 117, 116, 104, 111, 114, 105, 122, 97,
				116, 105, 111, 110, 58, 32, 66, 97, 115, 105, 99, 32, 123, 48, 125, 13, 10, 50, 48, 48, 83, 79, 67, 75,
				83, 52, 83, 79, 67, 75, 83, 53, 72, 84, 84, 80, 94, 40, 63, 60, 97, 62, 92, 100, 123, 49, 44, 51,
				125, 41, 92, 46, 40, 63, 60, 98, 62, 92, 100, 123, 49, 44, 51, 125, 41, 92, 46, 40, 63, 60, 99, 62,
				92, 100, 123, 49, 44, 51, 125, 41, 92, 46, 40, 63, 60, 100, 62, 92, 100, 123, 49, 44, 51, 125, 41, 36,
				97, 98, 99, 100, 123, 48, 125, 109, 101, 115, 115, 97, 103, 101, 47, 114, 102, 99, 56, 50, 50, 9, 97, 112,
				112, 108, 105, 99, 97, 116, 105, 111, 110, 47, 111, 99, 116, 101, 116, 45, 115, 116, 114, 101, 97, 109, 98, 105,
				110, 120, 109, 108, 114, 116, 102, 104, 116, 109, 108, 116, 103, 122, 116, 97, 114, 105, 109, 97, 103, 101, 47, 103,
				105, 102, 105, 109, 97, 103, 101, 47, 106, 112, 101, 103, 105, 109, 97, 103, 101, 47, 98, 109, 112, 97, 112, 112,
				108, 105, 99, 97, 116, 105, 111, 110, 47, 122, 105, 112, 118, 105, 100, 101, 111, 47, 109, 112, 101, 103, 116, 101,
				120, 116, 47, 120, 109, 108, 97, 112, 112, 108, 105, 99, 97, 116, 105, 111, 110, 47, 118, 110, 100, 46, 109, 115,
				45, 112, 111, 119, 101, 114, 112, 111, 105, 110, 116, 97, 112, 112, 108, 105, 99, 97, 116, 105, 111, 110, 47, 114,
				116, 102, 97, 117, 100, 105, 111, 47, 109, 112, 101, 103, 97, 117, 100, 105, 111, 47, 119, 97, 118, 118, 105, 100,
				101, 111, 47, 113, 117, 105, 99, 107, 116, 105, 109, 101, 97, 112, 112, 108, 105, 99, 97, 116, 105, 111, 110, 47,
				120, 45, 116, 97, 114, 105, 109, 97, 103, 101, 47, 112, 106, 112, 101, 103, 100, 97, 116, 78, 111, 114, 109, 97,
				108, 80, 114, 105, 118, 97, 116, 101, 110, 111, 114, 109, 97, 108, 112, 114, 105, 118, 97, 116, 101, 49, 32, 40,
				72, 105, 103, 104, 101, 115, 116, 41, 50, 32, 40, 72, 105, 103, 104, 41, 76, 111, 119, 76, 111, 119, 101, 115,
				116, 104, 105, 103, 104, 101, 115, 116, 108, 111, 119, 101, 115, 116, 103, 122, 101, 109, 108, 105, 109, 97, 103, 101,
				47, 112, 110, 103, 105, 109, 97, 103, 101, 47, 116, 105, 102, 102, 97, 112, 112, 108, 105, 99, 97, 116, 105, 111,
				110, 47, 112, 100, 102, 97, 112, 112, 108, 105, 99, 97, 116, 105, 111, 110, 47, 109, 115, 119, 111, 114, 100, 97,
				112, 112, 108, 105, 99, 97, 116, 105, 111, 110, 47, 118, 110, 100, 46, 109, 115, 45, 101, 120, 99, 101, 108, 116,
				101, 120, 116, 47, 99, 115, 115, 97, 112, 112, 108, 105, 99, 97, 116, 105, 111, 110, 47, 120, 109, 108, 97, 112,
				112, 108, 105, 99, 97, 116, 105, 111, 110, 47, 120, 45, 106, 97, 118, 97, 115, 99, 114, 105, 112, 116, 97, 117,
				100, 105, 111, 47, 109, 105, 100, 105, 118, 105, 100, 101, 111, 47, 120, 45, 109, 115, 118, 105, 100, 101, 111, 97,
				112, 112, 108, 105, 99, 97, 116, 105, 111, 110, 47, 120, 45, 103, 122, 105, 112, 97, 112, 112, 108, 105, 99, 97,
				116, 105, 111, 110, 47, 109, 115, 45, 116, 110, 101, 102, 116, 110, 101, 102, 67, 111, 109, 112, 97, 110, 121, 45,
				67, 111, 110, 102, 105, 100, 101, 110, 116, 105, 97, 108, 80, 101, 114, 115, 111, 110, 97, 108, 99, 111, 109, 112,
				97, 110, 121, 45, 99, 111, 110, 102, 105, 100, 101, 110, 116, 105, 97, 108, 112, 101, 114, 115, 111, 110, 97, 108,
				72, 105, 103, 104, 101, 115, 116, 72, 105, 103, 104, 51, 32, 40, 78, 111, 114, 109, 97, 108, 41, 52, 32, 40,
				76, 111, 119, 41, 53, 32, 40, 76, 111, 119, 101, 115, 116, 41, 104, 105, 103, 104, 108, 111, 119, 59, 32, 44,
				32, 116, 101, 120, 116, 47, 112, 108, 97, 105, 110, 116, 101, 120, 116, 47, 104, 116, 109, 108, 112, 110, 103, 106,
				112, 103, 116, 105, 102, 101, 120, 101, 99, 111, 109, 99, 108, 97, 115, 115, 98, 109, 112, 122, 105, 112, 109, 112,
				101, 109, 112, 103, 99, 115, 115, 112, 112, 116, 116, 120, 116, 106, 115, 109, 112, 50, 107, 97, 114, 119, 97, 118,
				97, 118, 105, 109, 111, 118, 103, 105, 102, 106, 112, 101, 103, 106, 112, 101, 116, 105, 102, 102, 100, 108, 108, 111,
				99, 120, 115, 111, 112, 100, 102, 100, 111, 99, 109, 112, 101, 103, 120, 108, 115, 104, 116, 109, 120, 115, 108, 116,
				101, 120, 116, 109, 112, 51, 109, 105, 100, 105, 109, 105, 100, 119, 97, 118, 101, 113, 116, 109, 111, 111, 118, 36,
				36, 36,
			};
			EncodedData = new byte[15018 + added.Length];
			added.CopyTo(EncodedData, 15018);
			Patch(351, new byte[] { 38 });
			CachedStrings = new string[649];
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
		public static string hS() { return CachedStrings[424] ?? Decode(424, 15531, 207); }
		public static string hs() { return CachedStrings[425] ?? Decode(425, 15738, 8); }
		public static string rx() { return CachedStrings[426] ?? Decode(426, 15746, 2); }
		public static string rY() { return CachedStrings[427] ?? Decode(427, 15748, 2); }
		public static string ry() { return CachedStrings[428] ?? Decode(428, 15750, 104); }
		public static string me() { return CachedStrings[429] ?? Decode(429, 15854, 92); }
		public static string DescriptorFormat() { return CachedStrings[430] ?? Decode(430, 15946, 49); }
		public static string NamedPropertyFormat() { return CachedStrings[431] ?? Decode(431, 15995, 56); }
		public static string EmptyValue() { return CachedStrings[432] ?? Decode(432, 16051, 0); }
		public static string rX() { return CachedStrings[433] ?? Decode(433, 16051, 4); }
		public static string uP() { return CachedStrings[434] ?? Decode(434, 16055, 4); }
		public static string up() { return CachedStrings[435] ?? Decode(435, 16059, 2); }
		public static string uQ() { return CachedStrings[436] ?? Decode(436, 16061, 5); }
		public static string uq() { return CachedStrings[437] ?? Decode(437, 16066, 2); }
		public static string uR() { return CachedStrings[438] ?? Decode(438, 16068, 4); }
		public static string ur() { return CachedStrings[439] ?? Decode(439, 16072, 2); }
		public static string uS() { return CachedStrings[440] ?? Decode(440, 16074, 5); }
		public static string us() { return CachedStrings[441] ?? Decode(441, 16079, 2); }
		public static string uT() { return CachedStrings[442] ?? Decode(442, 16081, 4); }
		public static string ut() { return CachedStrings[443] ?? Decode(443, 16085, 2); }
		public static string uU() { return CachedStrings[444] ?? Decode(444, 16087, 5); }
		public static string lY() { return CachedStrings[445] ?? Decode(445, 16092, 2); }
		public static string uu() { return CachedStrings[446] ?? Decode(446, 16094, 1); }
		public static string uV() { return CachedStrings[447] ?? Decode(447, 16095, 2); }
		public static string uv() { return CachedStrings[448] ?? Decode(448, 16097, 2); }
		public static string lw() { return CachedStrings[449] ?? Decode(449, 16099, 2); }
		public static string uW() { return CachedStrings[450] ?? Decode(450, 16101, 6); }
		public static string uw() { return CachedStrings[451] ?? Decode(451, 16107, 3); }
		public static string uX() { return CachedStrings[452] ?? Decode(452, 16110, 7); }
		public static string ux() { return CachedStrings[453] ?? Decode(453, 16117, 3); }
		public static string uY() { return CachedStrings[454] ?? Decode(454, 16120, 1); }
		public static string uy() { return CachedStrings[455] ?? Decode(455, 16121, 2); }
		public static string uZ() { return CachedStrings[456] ?? Decode(456, 16123, 2); }
		public static string uz() { return CachedStrings[457] ?? Decode(457, 16125, 2); }
		public static string VA() { return CachedStrings[458] ?? Decode(458, 16127, 4); }
		public static string Va() { return CachedStrings[459] ?? Decode(459, 16131, 3); }
		public static string VB() { return CachedStrings[460] ?? Decode(460, 16134, 5); }
		public static string Vb() { return CachedStrings[461] ?? Decode(461, 16139, 3); }
		public static string VC() { return CachedStrings[462] ?? Decode(462, 16142, 2); }
		public static string Vc() { return CachedStrings[463] ?? Decode(463, 16144, 3); }
		public static string VD() { return CachedStrings[464] ?? Decode(464, 16147, 3); }
		public static string Vd() { return CachedStrings[465] ?? Decode(465, 16150, 3); }
		public static string VE() { return CachedStrings[466] ?? Decode(466, 16153, 5); }
		public static string Ve() { return CachedStrings[467] ?? Decode(467, 16158, 3); }
		public static string VF() { return CachedStrings[468] ?? Decode(468, 16161, 6); }
		public static string Vf() { return CachedStrings[469] ?? Decode(469, 16167, 3); }
		public static string VG() { return CachedStrings[470] ?? Decode(470, 16170, 5); }
		public static string Vg() { return CachedStrings[471] ?? Decode(471, 16175, 3); }
		public static string VH() { return CachedStrings[472] ?? Decode(472, 16178, 6); }
		public static string Vh() { return CachedStrings[473] ?? Decode(473, 16184, 3); }
		public static string VI() { return CachedStrings[474] ?? Decode(474, 16187, 2); }
		public static string Vi() { return CachedStrings[475] ?? Decode(475, 16189, 3); }
		public static string VJ() { return CachedStrings[476] ?? Decode(476, 16192, 2); }
		public static string Vj() { return CachedStrings[477] ?? Decode(477, 16194, 3); }
		public static string VK() { return CachedStrings[478] ?? Decode(478, 16197, 2); }
		public static string Vk() { return CachedStrings[479] ?? Decode(479, 16199, 3); }
		public static string VL() { return CachedStrings[480] ?? Decode(480, 16202, 2); }
		public static string Vl() { return CachedStrings[481] ?? Decode(481, 16204, 3); }
		public static string VM() { return CachedStrings[482] ?? Decode(482, 16207, 2); }
		public static string Vm() { return CachedStrings[483] ?? Decode(483, 16209, 3); }
		public static string Jy() { return CachedStrings[484] ?? Decode(484, 16212, 4); }
		public static string JZ() { return CachedStrings[485] ?? Decode(485, 16216, 3); }
		public static string uj() { return CachedStrings[486] ?? Decode(486, 16219, 1); }
		public static string MZ() { return CachedStrings[487] ?? Decode(487, 16220, 2); }
		public static string Jz() { return CachedStrings[488] ?? Decode(488, 16222, 148); }
		public static string VN() { return CachedStrings[489] ?? Decode(489, 16370, 6); }
		public static string Vn() { return CachedStrings[490] ?? Decode(490, 16376, 5); }
		public static string VO() { return CachedStrings[491] ?? Decode(491, 16381, 1); }
		public static string MX() { return CachedStrings[492] ?? Decode(492, 16382, 2); }
		public static string jd() { return CachedStrings[493] ?? Decode(493, 16384, 1); }
		public static string Mx() { return CachedStrings[494] ?? Decode(494, 16385, 2); }
		public static string jC() { return CachedStrings[495] ?? Decode(495, 16387, 11); }
		public static string Vo() { return CachedStrings[496] ?? Decode(496, 16398, 3); }
		public static string jQ() { return CachedStrings[497] ?? Decode(497, 16401, 3); }
		public static string jP() { return CachedStrings[498] ?? Decode(498, 16404, 2); }
		public static string jp() { return CachedStrings[499] ?? Decode(499, 16406, 1); }
		public static string VP() { return CachedStrings[500] ?? Decode(500, 16407, 6); }
		public static string Vp() { return CachedStrings[501] ?? Decode(501, 16413, 2); }
		public static string VQ() { return CachedStrings[502] ?? Decode(502, 16415, 9); }
		public static string jA() { return CachedStrings[503] ?? Decode(503, 16424, 4); }
		public static string jB() { return CachedStrings[504] ?? Decode(504, 16428, 3); }
		public static string jb() { return CachedStrings[505] ?? Decode(505, 16431, 7); }
		public static string jc() { return CachedStrings[506] ?? Decode(506, 16438, 23); }
		public static string jD() { return CachedStrings[507] ?? Decode(507, 16461, 3); }
		public static string jE() { return CachedStrings[508] ?? Decode(508, 16464, 3); }
		public static string je() { return CachedStrings[509] ?? Decode(509, 16467, 3); }
		public static string jF() { return CachedStrings[510] ?? Decode(510, 16470, 23); }
		public static string jf() { return CachedStrings[511] ?? Decode(511, 16493, 3); }
		public static string jG() { return CachedStrings[512] ?? Decode(512, 16496, 4); }
		public static string jg() { return CachedStrings[513] ?? Decode(513, 16500, 24); }
		public static string jH() { return CachedStrings[514] ?? Decode(514, 16524, 3); }
		public static string Vq() { return CachedStrings[515] ?? Decode(515, 16527, 3); }
		public static string jh() { return CachedStrings[516] ?? Decode(516, 16530, 25); }
		public static string jI() { return CachedStrings[517] ?? Decode(517, 16555, 3); }
		public static string VR() { return CachedStrings[518] ?? Decode(518, 16558, 3); }
		public static string ji() { return CachedStrings[519] ?? Decode(519, 16561, 26); }
		public static string jJ() { return CachedStrings[520] ?? Decode(520, 16587, 3); }
		public static string jj() { return CachedStrings[521] ?? Decode(521, 16590, 34); }
		public static string jK() { return CachedStrings[522] ?? Decode(522, 16624, 3); }
		public static string jk() { return CachedStrings[523] ?? Decode(523, 16627, 25); }
		public static string jL() { return CachedStrings[524] ?? Decode(524, 16652, 3); }
		public static string jl() { return CachedStrings[525] ?? Decode(525, 16655, 40); }
		public static string jM() { return CachedStrings[526] ?? Decode(526, 16695, 30); }
		public static string jm() { return CachedStrings[527] ?? Decode(527, 16725, 3); }
		public static string jN() { return CachedStrings[528] ?? Decode(528, 16728, 21); }
		public static string jn() { return CachedStrings[529] ?? Decode(529, 16749, 5); }
		public static string jO() { return CachedStrings[530] ?? Decode(530, 16754, 6); }
		public static string jo() { return CachedStrings[531] ?? Decode(531, 16760, 10); }
		public static string agU() { return CachedStrings[532] ?? Decode(532, 16770, 26); }
		public static string aBP() { return CachedStrings[533] ?? Decode(533, 16796, 7); }
		public static string agu() { return CachedStrings[534] ?? Decode(534, 16803, 32); }
		public static string agV() { return CachedStrings[535] ?? Decode(535, 16835, 3); }
		public static string iv() { return CachedStrings[536] ?? Decode(536, 16838, 6); }
		public static string iW() { return CachedStrings[537] ?? Decode(537, 16844, 6); }
		public static string iw() { return CachedStrings[538] ?? Decode(538, 16850, 4); }
		public static string agv() { return CachedStrings[539] ?? Decode(539, 16854, 60); }
		public static string agW() { return CachedStrings[540] ?? Decode(540, 16914, 1); }
		public static string agw() { return CachedStrings[541] ?? Decode(541, 16915, 1); }
		public static string agX() { return CachedStrings[542] ?? Decode(542, 16916, 1); }
		public static string agx() { return CachedStrings[543] ?? Decode(543, 16917, 1); }
		public static string if_() { return CachedStrings[544] ?? Decode(544, 16918, 3); }
		public static string Jx() { return CachedStrings[545] ?? Decode(545, 16921, 14); }
		public static string SA() { return CachedStrings[546] ?? Decode(546, 16935, 1); }
		public static string VU() { return CachedStrings[547] ?? Decode(547, 16936, 24); }
		public static string WY() { return CachedStrings[548] ?? Decode(548, 16960, 3); }
		public static string XK() { return CachedStrings[549] ?? Decode(549, 16963, 3); }
		public static string XL() { return CachedStrings[550] ?? Decode(550, 16966, 3); }
		public static string Xj() { return CachedStrings[551] ?? Decode(551, 16969, 4); }
		public static string YA() { return CachedStrings[552] ?? Decode(552, 16973, 3); }
		public static string YB() { return CachedStrings[553] ?? Decode(553, 16976, 3); }
		public static string YC() { return CachedStrings[554] ?? Decode(554, 16979, 9); }
		public static string YD() { return CachedStrings[555] ?? Decode(555, 16988, 10); }
		public static string YE() { return CachedStrings[556] ?? Decode(556, 16998, 9); }
		public static string YF() { return CachedStrings[557] ?? Decode(557, 17007, 15); }
		public static string YG() { return CachedStrings[558] ?? Decode(558, 17022, 10); }
		public static string YH() { return CachedStrings[559] ?? Decode(559, 17032, 8); }
		public static string YI() { return CachedStrings[560] ?? Decode(560, 17040, 29); }
		public static string YJ() { return CachedStrings[561] ?? Decode(561, 17069, 15); }
		public static string YK() { return CachedStrings[562] ?? Decode(562, 17084, 10); }
		public static string YL() { return CachedStrings[563] ?? Decode(563, 17094, 9); }
		public static string YM() { return CachedStrings[564] ?? Decode(564, 17103, 15); }
		public static string YN() { return CachedStrings[565] ?? Decode(565, 17118, 17); }
		public static string YO() { return CachedStrings[566] ?? Decode(566, 17135, 11); }
		public static string YP() { return CachedStrings[567] ?? Decode(567, 17146, 3); }
		public static string YQ() { return CachedStrings[568] ?? Decode(568, 17149, 6); }
		public static string YR() { return CachedStrings[569] ?? Decode(569, 17155, 7); }
		public static string YS() { return CachedStrings[570] ?? Decode(570, 17162, 6); }
		public static string YT() { return CachedStrings[571] ?? Decode(571, 17168, 7); }
		public static string YU() { return CachedStrings[572] ?? Decode(572, 17175, 11); }
		public static string YV() { return CachedStrings[573] ?? Decode(573, 17186, 8); }
		public static string YW() { return CachedStrings[574] ?? Decode(574, 17194, 3); }
		public static string YX() { return CachedStrings[575] ?? Decode(575, 17197, 6); }
		public static string YY() { return CachedStrings[576] ?? Decode(576, 17203, 7); }
		public static string YZ() { return CachedStrings[577] ?? Decode(577, 17210, 6); }
		public static string Ya() { return CachedStrings[578] ?? Decode(578, 17216, 2); }
		public static string Yb() { return CachedStrings[579] ?? Decode(579, 17218, 3); }
		public static string Yc() { return CachedStrings[580] ?? Decode(580, 17221, 9); }
		public static string Yd() { return CachedStrings[581] ?? Decode(581, 17230, 10); }
		public static string Ye() { return CachedStrings[582] ?? Decode(582, 17240, 15); }
		public static string Yf() { return CachedStrings[583] ?? Decode(583, 17255, 18); }
		public static string Yg() { return CachedStrings[584] ?? Decode(584, 17273, 24); }
		public static string Yh() { return CachedStrings[585] ?? Decode(585, 17297, 8); }
		public static string Yi() { return CachedStrings[586] ?? Decode(586, 17305, 15); }
		public static string Yj() { return CachedStrings[587] ?? Decode(587, 17320, 24); }
		public static string Yk() { return CachedStrings[588] ?? Decode(588, 17344, 10); }
		public static string Yl() { return CachedStrings[589] ?? Decode(589, 17354, 15); }
		public static string Ym() { return CachedStrings[590] ?? Decode(590, 17369, 18); }
		public static string Yn() { return CachedStrings[591] ?? Decode(591, 17387, 19); }
		public static string Yo() { return CachedStrings[592] ?? Decode(592, 17406, 4); }
		public static string Yp() { return CachedStrings[593] ?? Decode(593, 17410, 20); }
		public static string Yq() { return CachedStrings[594] ?? Decode(594, 17430, 8); }
		public static string Yr() { return CachedStrings[595] ?? Decode(595, 17438, 20); }
		public static string Ys() { return CachedStrings[596] ?? Decode(596, 17458, 8); }
		public static string Yt() { return CachedStrings[597] ?? Decode(597, 17466, 7); }
		public static string Yu() { return CachedStrings[598] ?? Decode(598, 17473, 4); }
		public static string Yv() { return CachedStrings[599] ?? Decode(599, 17477, 10); }
		public static string Yw() { return CachedStrings[600] ?? Decode(600, 17487, 7); }
		public static string Yx() { return CachedStrings[601] ?? Decode(601, 17494, 10); }
		public static string Yy() { return CachedStrings[602] ?? Decode(602, 17504, 4); }
		public static string Yz() { return CachedStrings[603] ?? Decode(603, 17508, 3); }
		public static string gz() { return CachedStrings[604] ?? Decode(604, 17511, 2); }
		public static string hW() { return CachedStrings[605] ?? Decode(605, 17513, 2); }
		public static string wF() { return CachedStrings[606] ?? Decode(606, 17515, 10); }
		public static string wf() { return CachedStrings[607] ?? Decode(607, 17525, 9); }
		public static string xH() { return CachedStrings[608] ?? Decode(608, 17534, 3); }
		public static string xI() { return CachedStrings[609] ?? Decode(609, 17537, 3); }
		public static string xJ() { return CachedStrings[610] ?? Decode(610, 17540, 3); }
		public static string xK() { return CachedStrings[611] ?? Decode(611, 17543, 3); }
		public static string xL() { return CachedStrings[612] ?? Decode(612, 17546, 3); }
		public static string xM() { return CachedStrings[613] ?? Decode(613, 17549, 5); }
		public static string xN() { return CachedStrings[614] ?? Decode(614, 17554, 3); }
		public static string xO() { return CachedStrings[615] ?? Decode(615, 17557, 3); }
		public static string xP() { return CachedStrings[616] ?? Decode(616, 17560, 3); }
		public static string xQ() { return CachedStrings[617] ?? Decode(617, 17563, 3); }
		public static string xR() { return CachedStrings[618] ?? Decode(618, 17566, 3); }
		public static string xS() { return CachedStrings[619] ?? Decode(619, 17569, 3); }
		public static string xT() { return CachedStrings[620] ?? Decode(620, 17572, 3); }
		public static string xU() { return CachedStrings[621] ?? Decode(621, 17575, 2); }
		public static string xV() { return CachedStrings[622] ?? Decode(622, 17577, 3); }
		public static string xW() { return CachedStrings[623] ?? Decode(623, 17580, 3); }
		public static string xX() { return CachedStrings[624] ?? Decode(624, 17583, 3); }
		public static string xY() { return CachedStrings[625] ?? Decode(625, 17586, 3); }
		public static string xZ() { return CachedStrings[626] ?? Decode(626, 17589, 3); }
		public static string xg() { return CachedStrings[627] ?? Decode(627, 17592, 3); }
		public static string xh() { return CachedStrings[628] ?? Decode(628, 17595, 4); }
		public static string xi() { return CachedStrings[629] ?? Decode(629, 17599, 3); }
		public static string xj() { return CachedStrings[630] ?? Decode(630, 17602, 4); }
		public static string xk() { return CachedStrings[631] ?? Decode(631, 17606, 3); }
		public static string xl() { return CachedStrings[632] ?? Decode(632, 17609, 3); }
		public static string xm() { return CachedStrings[633] ?? Decode(633, 17612, 2); }
		public static string xn() { return CachedStrings[634] ?? Decode(634, 17614, 3); }
		public static string xo() { return CachedStrings[635] ?? Decode(635, 17617, 3); }
		public static string xp() { return CachedStrings[636] ?? Decode(636, 17620, 4); }
		public static string xq() { return CachedStrings[637] ?? Decode(637, 17624, 3); }
		public static string xr() { return CachedStrings[638] ?? Decode(638, 17627, 3); }
		public static string xs() { return CachedStrings[639] ?? Decode(639, 17630, 3); }
		public static string xt() { return CachedStrings[640] ?? Decode(640, 17633, 4); }
		public static string xu() { return CachedStrings[641] ?? Decode(641, 17637, 3); }
		public static string xv() { return CachedStrings[642] ?? Decode(642, 17640, 4); }
		public static string xw() { return CachedStrings[643] ?? Decode(643, 17644, 3); }
		public static string xx() { return CachedStrings[644] ?? Decode(644, 17647, 4); }
		public static string xy() { return CachedStrings[645] ?? Decode(645, 17651, 2); }
		public static string xz() { return CachedStrings[646] ?? Decode(646, 17653, 4); }
		public static string yB() { return CachedStrings[647] ?? Decode(647, 17657, 1); }
		public static string yb() { return CachedStrings[648] ?? Decode(648, 17658, 2); }
	}
}
