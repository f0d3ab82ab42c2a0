using System;

namespace MailBee
{
	/// <summary>
	/// A SASL mechanism that the caller supplies by its name, in addition to the built-in ones.
	/// </summary>
	internal class SaslMethod
	{
		public string Name;

		public SaslMethod(string name)
		{
			Name = name;
		}

		/// <summary>
		/// The method that a server's mechanism name stands for; a name that is neither built in nor
		/// the caller's own mechanism, or an empty one, gives None.
		/// </summary>
		public static AuthenticationMethods ValueFromString(string token, SaslMethod core)
		{
			if (string.Equals(token, "LOGIN", StringComparison.OrdinalIgnoreCase))
				return AuthenticationMethods.SaslLogin;
			if (string.Equals(token, "PLAIN", StringComparison.OrdinalIgnoreCase))
				return AuthenticationMethods.SaslPlain;
			if (core != null && token.Length > 0 && string.Equals(token, core.Name, StringComparison.OrdinalIgnoreCase))
				return AuthenticationMethods.SaslUserDefined;
			return AuthenticationMethods.None;
		}
	}
}
