using System;

namespace MailBee
{
	/// <summary>
	/// The login methods a client may use with a server; several can be combined with OR.
	/// </summary>
	[Flags]
	public enum AuthenticationMethods
	{
		None = 0,
		/// <summary>
		/// The protocol's plain login command (LOGIN in IMAP).
		/// </summary>
		Regular = 0x1,
		SaslLogin = 0x2,
		SaslPlain = 0x4,
		/// <summary>
		/// The SASL mechanism of a SaslMethod that the caller supplies.
		/// </summary>
		SaslUserDefined = 0x8,
		Auto = Regular | SaslLogin | SaslPlain | SaslUserDefined
	}
}
