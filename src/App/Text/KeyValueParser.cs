/*
 * Turns text lines into a case-insensitive name-to-value StringDictionary, and ORs space-separated
 * or array tokens into one AuthenticationMethods flag set via SaslMethod.ValueFromString.
 */
using System;
using System.Collections.Specialized;

namespace App.Text
{
	internal class KeyValueParser
	{
		private KeyValueParser()
		{
		}

		public static StringDictionary ParseKeyValues(string[] input)
		{
			if (input == null)
				throw new ArgumentNullException();

			StringDictionary dic = new StringDictionary();
			for (int i = 0; i < input.Length; i++)
			{
				// Text before the first space is the name and the rest is the value; a line with
				// no space becomes a name with the StringTable default.
				int firstSpace = input[i].IndexOf(' ');
				// Adding a name already present throws ArgumentException, which is swallowed, so a
				// repeated spaceless line is skipped.
				try
				{
					if (firstSpace < 0)
					{
						dic.Add(input[i], App.Strings.StringTable.gY());
					}
					else
					{
						string name = input[i].Substring(0, firstSpace);
						if (dic.ContainsKey(name))
						{
							// A repeated name appends its text with the leading space kept, so "a
							// x" then "a y" gives "x y".
							dic[name] = dic[name] + input[i].Substring(firstSpace);
						}
						else
						{
							dic.Add(name, input[i].Substring(firstSpace + 1));
						}
					}
				}
				catch (ArgumentException)
				{
				}
			}
			return dic;
		}

		public static MailBee.AuthenticationMethods ParseAuthenticationMethods(string input, MailBee.SaslMethod coreMethods)
		{
			if (input == null)
				return MailBee.AuthenticationMethods.None;

			// A null separator array splits on any whitespace.
			string[] tokens = input.Split((char[])null);

			MailBee.AuthenticationMethods ret = MailBee.AuthenticationMethods.None;
			for (int i = 0; i < tokens.Length; i++)
				ret = ret | MailBee.SaslMethod.ValueFromString(tokens[i], coreMethods);

			return ret;
		}

		public static MailBee.AuthenticationMethods ParseAuthenticationMethods(string[] input, MailBee.SaslMethod coreMethods)
		{
			if (input == null)
				throw new System.ArgumentNullException();

			MailBee.AuthenticationMethods ret = MailBee.AuthenticationMethods.None;
			for (int i = 0; i < input.Length; i++)
				ret = ret | MailBee.SaslMethod.ValueFromString(input[i], coreMethods);

			return ret;
		}

		public static string DefaultTokenText = App.Strings.StringTable.IC();
		public static string DefaultNameText = App.Strings.StringTable.iX();
	}
}
