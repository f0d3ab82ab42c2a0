using System;
using System.IO;
using System.Text;

namespace App.Delivery
{
	/// <summary>
	/// Text conversions for the names of delivered files.
	/// </summary>
	internal class TextEncoder
	{
		private static readonly char[] invalid = "\\/:*?\"<>|".ToCharArray();

		/// <summary>
		/// Makes the text safe as a file name: characters that no file system takes become '_'.
		/// </summary>
		public static string ToSafeFileName(string name)
		{
			StringBuilder sb = new StringBuilder(name);
			for (int i = 0; i < sb.Length; i++)
			{
				if (sb[i] < ' ' || Array.IndexOf(invalid, sb[i]) >= 0)
					sb[i] = '_';
			}
			return sb.ToString();
		}
	}
}
