using System.Collections.ObjectModel;
using System.Collections.Specialized;

namespace MailBee.BounceMail
{
	/// <summary>
	/// What a bounce tells about one recipient: the address, the diagnostic text, the status code
	/// and types a pattern gave, and the delivery-status fields when the bounce has them.
	/// </summary>
	internal class RecipientStatus
	{
		private BouncePatternDatabase m_database;
		private StringDictionary m_dsnReportLines;
		private string m_emailAddress = string.Empty;
		private string m_internetMessage = string.Empty;
		private string m_message = string.Empty;
		private int m_statusCode;
		private DsnRecipient m_dsnInfo;
		private bool m_isSuccess;
		private CommonType m_common = CommonType.Unknown;
		private DetailedType m_detailed = DetailedType.Unknown;

		internal RecipientStatus(BouncePatternDatabase database)
		{
			m_database = database;
		}

		/// <summary>
		/// The groups the matched signature captured for this recipient, by group name.
		/// </summary>
		public StringDictionary DsnReportLines
		{
			get
			{
				return m_dsnReportLines;
			}
			internal set
			{
				m_dsnReportLines = value;
			}
		}

		/// <summary>
		/// The recipient's address; without one from the text, the final recipient of the
		/// delivery-status part.
		/// </summary>
		public string EmailAddress
		{
			get
			{
				if (m_emailAddress.Length == 0 && m_dsnInfo != null)
					return m_dsnInfo.FinalRecipientAddress;

				return m_emailAddress;
			}
			internal set
			{
				m_emailAddress = value;
			}
		}

		/// <summary>
		/// The diagnostic text the signature captured for this recipient.
		/// </summary>
		public string InternetMessage
		{
			get
			{
				return m_internetMessage;
			}
			internal set
			{
				m_internetMessage = value;
			}
		}

		/// <summary>
		/// The search string of the diagnostic phrase that matched.
		/// </summary>
		public string Message
		{
			get
			{
				return m_message;
			}
			internal set
			{
				m_message = value;
			}
		}

		/// <summary>
		/// The status code of the diagnostic phrase that matched, 0 when none did. Setting it takes
		/// the types the pattern database lists for the code.
		/// </summary>
		public int StatusCode
		{
			get
			{
				return m_statusCode;
			}
			internal set
			{
				m_statusCode = value;

				CommonType common;
				DetailedType detailed;
				if (m_database.GetStatusTypes(value, out common, out detailed))
				{
					m_common = common;
					m_detailed = detailed;
				}
			}
		}

		/// <summary>
		/// The recipient's fields of the delivery-status part, or null.
		/// </summary>
		public DsnRecipient DsnInfo
		{
			get
			{
				return m_dsnInfo;
			}
			internal set
			{
				m_dsnInfo = value;
			}
		}

		/// <summary>
		/// True when a diagnostic phrase of the pattern database matched.
		/// </summary>
		public bool IsBounced
		{
			get
			{
				return m_statusCode != 0;
			}
		}

		/// <summary>
		/// True when the delivery-status part reports the message delivered and no diagnostic
		/// phrase matched.
		/// </summary>
		public bool IsSuccess
		{
			get
			{
				return m_isSuccess;
			}
			internal set
			{
				m_isSuccess = value;
			}
		}

		/// <summary>
		/// The kind of failure: from the status code's types, else from the delivery-status action.
		/// </summary>
		public CommonType Common
		{
			get
			{
				return m_common;
			}
			internal set
			{
				m_common = value;
			}
		}

		/// <summary>
		/// The cause of failure, found as <see cref="Common"/> is.
		/// </summary>
		public DetailedType Detailed
		{
			get
			{
				return m_detailed;
			}
			internal set
			{
				m_detailed = value;
			}
		}
	}

	/// <summary>
	/// The statuses of a bounce's recipients.
	/// </summary>
	internal class RecipientStatusCollection : Collection<RecipientStatus>
	{
	}
}
