namespace MailBee.BounceMail
{
	/// <summary>
	/// Where in the searched text a <see cref="SearchPattern"/> must stand.
	/// </summary>
	internal enum SearchLocation
	{
		/// <summary>
		/// Anywhere in the text.
		/// </summary>
		Anywhere,
		/// <summary>
		/// At the start of the text.
		/// </summary>
		Start,
		/// <summary>
		/// At the end of the text.
		/// </summary>
		End,
		/// <summary>
		/// The whole text.
		/// </summary>
		Both
	}

	/// <summary>
	/// A phrase of the pattern database (a regular expression whose <c>*</c> stands for any text),
	/// where it must stand, and the status code a match gives a recipient.
	/// </summary>
	internal class SearchPattern
	{
		private string m_searchString;
		private SearchLocation m_location;
		private int m_statusCode;

		public SearchPattern(string searchString, SearchLocation location, int statusCode)
		{
			m_searchString = searchString;
			m_location = location;
			m_statusCode = statusCode;
		}

		public string SearchString
		{
			get
			{
				return m_searchString;
			}
		}

		public SearchLocation Location
		{
			get
			{
				return m_location;
			}
		}

		public int StatusCode
		{
			get
			{
				return m_statusCode;
			}
		}
	}
}
