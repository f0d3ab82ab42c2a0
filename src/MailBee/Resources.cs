namespace MailBee
{
	/// <summary>
	/// The texts of log lines and error descriptions; {n} placeholders are filled by the caller.
	/// </summary>
	internal class Resources
	{
		public static readonly Resources Instance = new Resources();

		public string ErrorDesc_ProxyRefused01 { get { return "The proxy server {0}:{1} refused to open the tunnel."; } }
	}
}
