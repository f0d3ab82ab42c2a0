namespace App.Strings
{
	internal partial class StringTable
	{
		/// <summary>
		/// Accessors whose names are C# keywords. ../shared/strtab keeps only plain names, so it holds
		/// their slices under the name with a trailing underscore, and these forward to them.
		/// </summary>
		public static string @if() { return if_(); }
	}
}
