using System;
using System.Text;

namespace MailBee
{
	/// <summary>
	/// Process-wide defaults that the components read when a setting is not given.
	/// </summary>
	internal static class Global
	{
		public static Encoding DefaultEncoding = Encoding.UTF8;

		/// <summary>
		/// Size of one socket read or write; it must stay above 0.
		/// </summary>
		public static int TcpBufSize = 8192;

		public static string DefaultServerName = "localhost";

		/// <summary>
		/// Milliseconds.
		/// </summary>
		public static int DefaultTimeout = 100000;

		public static bool Pipelining = true;

		public static bool SafeMode;

		/// <summary>
		/// Whether an out-of-range hour, minute or second in a date is carried over instead of failing.
		/// </summary>
		public static bool FixBadDates = true;

		/// <summary>
		/// Whether the Windows registry may be asked for a file extension's content type.
		/// </summary>
		public static bool CanUseRegistry()
		{
			return !SafeMode && OperatingSystem.IsWindows();
		}
	}
}
