namespace MailBee
{
	/// <summary>
	/// The texts of log lines and error descriptions; {n} placeholders are filled by the caller.
	/// </summary>
	internal class Resources
	{
		public static readonly Resources Instance = new Resources();
	}
}
