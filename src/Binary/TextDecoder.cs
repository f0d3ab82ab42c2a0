using System;

namespace Binary
{
	/// <summary>
	/// Decodes the %XX escapes of a link (RFC 3986), so its parts can be read as text.
	/// </summary>
	internal static class TextDecoder
	{
		public static string Unescape(string text)
		{
			return Uri.UnescapeDataString(text);
		}
	}
}
