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

		// Line ends: a regular expression for CRLF, one for a lone CR, CRLF as text, what they
		// become, and what joins the returned message's lines.
		public string CrLfPattern = @"\r\n";
		public string CrPattern = @"\r";
		public string CrLf = "\r\n";
		public string LineFeed = "\n";
		public string ReturnedLineSeparator = "\n";

		// The indent of a returned message quoted in the bounce's text.
		public string QuoteIndent = " ";

		// Signature markers: a repeated group (GroupStart ... GroupEnd) and the per-recipient block
		// (RepeatStart ... RepeatEnd, 8 and 9 characters long), which become "(" ... ")+", or
		// "(" ... "){n}" when counting recipients; each copy of the block is wrapped in "(" ... ")"
		// (GroupOpen, GroupClose), with a line end (BlockLineEnd) cut from its ends.
		public string GroupStart = "<group>";
		public string GroupEnd = "</group>";
		public string RepeatStart = "<repeat>";
		public string RepeatEnd = "</repeat>";
		public string GroupOpen = "(";
		public string GroupCloseRepeated = ")+";
		public string GroupCloseCount = "){";
		public string CloseBrace = "}";
		public string GroupClose = ")";
		public string BlockLineEnd = "\r\n";

		// A named group "(?<name>" and a substitution "${name}".
		public string NamedGroupOpen = "(?<";
		public string NamedGroupNameEnd = ">";
		public string SubstitutionOpen = "${";

		// Anchors for SearchLocation.Start and End.
		public string StartAnchor = "^";
		public string EndAnchor = "$";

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
