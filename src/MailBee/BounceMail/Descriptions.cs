namespace MailBee.BounceMail.Strings.Descriptions
{
	/// <summary>
	/// The fixed texts bounce analysis builds its expressions from: the markers that signatures in
	/// the pattern database use and what they turn into, anchors and line ends.
	/// </summary>
	internal class MainDescriptions
	{
		public static readonly MainDescriptions Instance = new MainDescriptions();

		// The content type of an attachment that carries the bounce's text when it has no body.
		public string BounceTextContentType = "text/plain";

		// Line ends: a regular expression for CRLF (Code4), one for a lone CR (Code6), CRLF as
		// text (Code9), what they become (Code7), and what joins the returned message's lines (Code2).
		public string Code4 = @"\r\n";
		public string Code6 = @"\r";
		public string Code9 = "\r\n";
		public string Code7 = "\n";
		public string Code2 = "\n";

		// The indent of a returned message quoted in the bounce's text.
		public string Code3 = " ";

		// Signature markers: a repeated group (Code1 ... Code12) and the per-recipient block
		// (Code11 ... Code14, 8 and 9 characters long), which become "(" ... ")+", or "(" ... "){n}"
		// when counting recipients; each copy of the block is wrapped in "(" ... ")" (Code10,
		// Code31), with a line end (Code30) cut from its ends.
		public string Code1 = "<group>";
		public string Code12 = "</group>";
		public string Code11 = "<repeat>";
		public string Code14 = "</repeat>";
		public string Code10 = "(";
		public string Code13 = ")+";
		public string Code20 = "){";
		public string Code21 = "}";
		public string Code31 = ")";
		public string Code30 = "\r\n";

		// A named group "(?<name>" and a substitution "${name}".
		public string Code28 = "(?<";
		public string Code29 = ">";
		public string Code18 = "${";

		// Anchors for SearchLocation.Start and End.
		public string Code15 = "^";
		public string Code16 = "$";

		// A search string's wildcard, and the key of its expression in the database's descriptions.
		public string SearchStringWildcardChar = "*";
		public string SearchStringWildcardKey = "wildcard";
	}

	/// <summary>
	/// The names of the signature groups that bounce analysis reads.
	/// </summary>
	internal class CDOTags
	{
		public static readonly CDOTags Instance = new CDOTags();

		// The recipient's address.
		public string RecipientStatus = "recipient";

		// The recipient's diagnostic text.
		public string InternetMessage = "message";

		// The first line of the returned message; its first word marks where that message starts.
		public string StartReturnMessage = "startreturnmessage";
	}
}
