/*
 * Works out what a bounce message reports about each recipient. The constructor first collects any
 * returned original message and any delivery-status or disposition-notification part. It then
 * matches the normalised body against the database signatures, in order, and turns named regex
 * groups into one RecipientStatus per captured recipient. It then links those statuses to the
 * parsed DSN recipients and adds a status for each DSN recipient left unlinked. Each status is
 * then classified from text patterns and the DSN action. m_textMessage and m_databaseRecordIndex
 * are set in the constructor before the recipient-extraction helpers read them.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Text;

using MailBee.Mime;
using MailBee.AntiSpam;
using Scoring;

namespace MailBee.BounceMail
{

	/// <summary>
	/// Represents processing results of a bounce <see cref="MailMessage"/>.
	/// </summary>
	internal class Result
	{
		/// <summary>
		/// Source of every pattern used here. Signatures and PatternNames are read at the same
		/// index, so the two lists must stay parallel.
		/// </summary>
		private BouncePatternDatabase m_database;
		private MailMessage m_message;
		private MailMessage m_originalMessage;
		/// <summary>
		/// Body text with line breaks normalised, trimmed and lowercased, set once in the
		/// constructor. Every signature and recipient regex runs against this text.
		/// </summary>
		private string m_textMessage;
		/// <summary>
		/// Index of the first matching entry in m_database.Signatures, or -1 when none matched or
		/// analysis stopped early. GetRecipientCount and GetRecipient index Signatures with it, so
		/// they may run only after it holds a real index.
		/// </summary>
		private int m_databaseRecordIndex = -1;
		private RecipientStatusCollection m_recipientStatusCollection;
		private DsnAttachment m_dsnStructure;
		/// <summary>
		/// When this flag is false, m_patternAnalysisTimeout is ignored and regex matches run with
		/// no time limit.
		/// </summary>
		private bool m_patternAnalysisTimeoutIsSet;
		private int m_patternAnalysisTimeout;

		/// <summary>
		/// Gets the original message which was returned within the bounce.
		/// </summary>
		public MailMessage OriginalMessage
		{
			get
			{
				return m_originalMessage;
			}
		}

		/// <summary>
		/// Gets the statuses of the recipients listed in the bounce.
		/// </summary>
		public RecipientStatusCollection Recipients
		{
			get
			{
				return m_recipientStatusCollection;
			}
		}

		/// <summary>
		/// Gets the delivery status part of the bounce.
		/// </summary>
		public DsnAttachment DsnStructure
		{
			get
			{
				return m_dsnStructure;
			}
		}

		/// <summary>
		/// Returns the first non-empty source in priority order: plain body, then HTML body, then
		/// the first attachment whose content type equals the configured bounce text type exactly.
		/// That attachment is decoded with Encoding.Default, and the method returns an empty string
		/// when nothing is found.
		/// </summary>
		private string GetTextMessage()
		{
			if (m_message.BodyPlainText != string.Empty)
				return m_message.BodyPlainText;

			if (m_message.BodyHtmlText != string.Empty)
				return m_message.BodyHtmlText;

			foreach (Attachment attachment in m_message.Attachments)
			{
				if (attachment.ContentType == Strings.Descriptions.MainDescriptions.Instance.BounceTextContentType)
					return Encoding.Default.GetString(attachment.GetData());
			}

			return string.Empty;
		}

		/// <summary>
		/// PatternNames is indexed by the signature position, so this returns the name of the
		/// signature that matched, or an empty string when none did.
		/// </summary>
		internal string GetMatchedPattern()
		{
			if (m_databaseRecordIndex == -1)
				return string.Empty;

			return m_database.PatternNames[m_databaseRecordIndex];
		}

		/// <summary>
		/// The steps must run in this order: parts are scanned, the signature is found, recipients
		/// are captured, then linked to DSN data and classified. Each later step reads fields set
		/// by an earlier one.
		/// </summary>
		internal Result(MailMessage mailMessage, BouncePatternDatabase database, bool patternAnalysisTimeoutIsSet, int patternAnalysisTimeout)
		{
			m_message = mailMessage;
            m_database = database;
            m_patternAnalysisTimeoutIsSet = patternAnalysisTimeoutIsSet;
            m_patternAnalysisTimeout = patternAnalysisTimeout;
			
			m_recipientStatusCollection = new RecipientStatusCollection();

			// ContentType is lowercased, so the switch ignores case. When several parts qualify,
			// the last one wins for both the original message and the DSN structure. A
			// text/rfc822-headers part yields a message built from headers only.
			foreach (Attachment attachment in mailMessage.Attachments)
			{
				if (attachment.ContentType != null)
				{
					switch (attachment.ContentType.ToLower())
					{
						case "message/rfc822":
							m_originalMessage = attachment.GetEncapsulatedMessage();
							break;
						case "text/rfc822-headers":
							m_originalMessage = new MailMessage();
							m_originalMessage.LoadMessage(attachment.GetData());
							break;
						case
							"message/delivery-status"
						:
						case
							"message/disposition-notification"
						:
							m_dsnStructure = new DsnAttachment(attachment, null);
							break;
					}
				}
			}

			// This runs after the attachment scan, so a text/rfc822-headers body part replaces any
			// original message taken from the attachments.
			foreach (TextBodyPart part in mailMessage.BodyParts)
			{
				if (part.AsMimePart.ContentType != null)
				{
					switch (part.AsMimePart.ContentType.ToLower())
					{
						case "text/rfc822-headers":
							m_originalMessage = new MailMessage();
							m_originalMessage.LoadMessage(part.AsMimePart.GetData());
							break;
					}
				}
			}

			// Without a DSN part, analysis goes on only when both the subject test (IsDsn) and the
			// body test (IsVmn) pass. Otherwise the constructor returns here with an empty
			// recipient collection and m_databaseRecordIndex left at -1.
			if (m_dsnStructure == null)
			{
				if (!IsDsn() || !IsVmn())
				{
					return;
				}
			}

			// The text is normalised before signature matching because every database signature is
			// matched against this single lowercased form.
			m_textMessage = GetTextMessage();

			// since it is hard to parse uppercase HTML, we will force the body to lowercase
			m_textMessage = System.Text.RegularExpressions.Regex.Replace(System.Text.RegularExpressions.Regex.Replace(m_textMessage, Strings.Descriptions.MainDescriptions.Instance.CrLfPattern, Strings.Descriptions.MainDescriptions.Instance.LineFeed), Strings.Descriptions.MainDescriptions.Instance.CrPattern, Strings.Descriptions.MainDescriptions.Instance.LineFeed).Trim().ToLower();

			// The first matching signature wins, so the order of the database sets which pattern
			// takes priority.
			m_databaseRecordIndex = GetSignatureRecord();

			if (m_databaseRecordIndex != -1)
			{
				// Returns null when the expanded signature no longer matches; in that case no
				// captured statuses are added.
				StringDictionary[] config = GetRecipient(); //for multiple recipents

				if (config != null)
				{
					foreach (StringDictionary dict in config)
					{
						// Each dictionary holds one recipient's captured fields, keyed by
						// description key. The whole dictionary is kept as DsnReportLines so that
						// GetReturnedMessage can read it later.
						RecipientStatus status = new RecipientStatus(m_database);

						status.DsnReportLines = dict;
						
						// The address comes from the field stored under the RecipientStatus tag
						// key. A missing key leaves EmailAddress at whatever RecipientStatus sets
						// by default.
						if (dict.ContainsKey(Strings.Descriptions.CDOTags.Instance.RecipientStatus))
							status.EmailAddress = dict[Strings.Descriptions.CDOTags.Instance.RecipientStatus];
						
						if (dict.ContainsKey(Strings.Descriptions.CDOTags.Instance.InternetMessage))
						{
							status.InternetMessage = dict[Strings.Descriptions.CDOTags.Instance.InternetMessage];
							InspectInternetMessage(status, dict[Strings.Descriptions.CDOTags.Instance.InternetMessage]);
						}

						m_recipientStatusCollection.Add(status);
					}
				}

				//try to find original message if bounce contains none
				if (m_originalMessage == null && m_recipientStatusCollection.Count > 0)
				{
					// This reads the first status's report lines, so it runs only when the capture
					// above gave at least one status.
					m_originalMessage = GetReturnedMessage();
				}

				// Runs after the captured statuses exist, so that DSN recipients can be paired
				// with them before any unlinked ones get statuses of their own.
				LinkDsnReport();
			}

			// A DSN recipient that LinkDsnReport did not pair gets a new status, classified only
			// by its Action value through the enum overload.
			if (m_dsnStructure != null)
			{
				foreach (DsnRecipient recipient in m_dsnStructure.Recipients)
				{
					if (!recipient.IsLinked)
					{
						RecipientStatus recipientStatus = new RecipientStatus(m_database);

						recipientStatus.DsnInfo = recipient;
						InspectInternetMessage(recipientStatus, recipientStatus.DsnInfo.Action);

						m_recipientStatusCollection.Add(recipientStatus);
					}
				}
			}

			// A lone status with no address borrows its addresses from the original message. For
			// example, with original recipients a and b, the list becomes [blank, a, b], then a is
			// copied into slot 0 and slot 1 is removed, giving [a, b].
			if (m_recipientStatusCollection.Count == 1 && m_recipientStatusCollection[0].EmailAddress == string.Empty && m_originalMessage != null)
			{
				foreach (EmailAddress recipient in m_originalMessage.GetAllRecipients())
				{
					RecipientStatus newStatus = new RecipientStatus(m_database);
					newStatus.EmailAddress = recipient.AsString;
					m_recipientStatusCollection.Add(newStatus);
				}
				if (m_recipientStatusCollection.Count > 1)
				{
					m_recipientStatusCollection[0].EmailAddress = m_recipientStatusCollection[1].EmailAddress;
					m_recipientStatusCollection.RemoveAt(1);
				}
			}

			// Only statuses tied to a DSN recipient are refined here. The text match runs first,
			// and the two checks after it read IsBounced again once that match has run.
			foreach (RecipientStatus recipient in m_recipientStatusCollection)
			{
				if (recipient.DsnInfo != null)
				{
					if (!recipient.IsBounced)
					{
						InspectInternetMessage(recipient, recipient.DsnInfo.ToString());
					}

					if (!recipient.IsBounced && recipient.DsnInfo.Action == DsnAction.Delivered)
					{
						recipient.IsSuccess = true;
					}

					if (recipient.IsBounced && recipient.Common == CommonType.Unknown && recipient.Detailed == DetailedType.Unknown)
					{
						InspectInternetMessage(recipient, recipient.DsnInfo.Action);
					}
				}
			}

			// Guarantees at least one status whenever the constructor reaches this point.
			if (m_recipientStatusCollection.Count == 0)
				m_recipientStatusCollection.Add(new RecipientStatus(m_database));
		}

		#region Pattern Analysis

		/// <summary>
		/// Maps a DSN action to the two-level classification and always overwrites both fields.
		/// Delayed becomes a soft undeliverable, Failed a hard one, and Unknown or any unlisted
		/// value resets both fields to Unknown.
		/// </summary>
		private void InspectInternetMessage(RecipientStatus recipientStatus, DsnAction action)
		{
			switch (action)
			{
				case DsnAction.Delayed:
					recipientStatus.Common = CommonType.Undeliverable;
					recipientStatus.Detailed = DetailedType.Soft;
					break;
				case DsnAction.Delivered:
					recipientStatus.Common = CommonType.Receipt;
					recipientStatus.Detailed = DetailedType.Delivered;
					break;
				case DsnAction.Expanded:
					recipientStatus.Common = CommonType.Information;
					recipientStatus.Detailed = DetailedType.Modified;
					break;
				case DsnAction.Failed:
					recipientStatus.Common = CommonType.Undeliverable;
					recipientStatus.Detailed = DetailedType.Hard;
					break;
				case DsnAction.Relayed:
					recipientStatus.Common = CommonType.Receipt;
					recipientStatus.Detailed = DetailedType.Forwarded;
					break;
				case DsnAction.Unknown:
					recipientStatus.Common = CommonType.Unknown;
					recipientStatus.Detailed = DetailedType.Unknown;
					break;
				default:
					recipientStatus.Common = CommonType.Unknown;
					recipientStatus.Detailed = DetailedType.Unknown;
					break;
			}
		}

		/// <summary>
		/// Wraps the search string in the start and/or end anchor strings according to the
		/// location. Any other location returns the string unchanged.
		/// </summary>
		private string MakeSearchString(SearchLocation way, string search)
		{
			switch (way)
			{
				case SearchLocation.Start:
					search = Strings.Descriptions.MainDescriptions.Instance.StartAnchor + search;
					break;
				case SearchLocation.End:
					search = search + Strings.Descriptions.MainDescriptions.Instance.EndAnchor;
					break;
				case SearchLocation.Both:
					search = Strings.Descriptions.MainDescriptions.Instance.StartAnchor + search + Strings.Descriptions.MainDescriptions.Instance.EndAnchor;
					break;
			}
			return search;
		}

		/// <summary>
		/// Before matching, each pattern's wildcard character is replaced with the database
		/// description stored under the wildcard key. Both text and pattern are lowercased, and the
		/// method returns true on the first hit, or false for an empty pattern list.
		/// </summary>
		private bool SearchInString(string where, SearchPattern[] whatList)
		{
			foreach (SearchPattern what in whatList)
			{
				string regExp =
					MakeSearchString(
						what.Location,
						what.SearchString.Replace(
							Strings.Descriptions.MainDescriptions.Instance.SearchStringWildcardChar,
							m_database.Descriptions[Strings.Descriptions.MainDescriptions.Instance.SearchStringWildcardKey]));
				if (System.Text.RegularExpressions.Regex.Match(where.ToLower(), regExp.ToLower()).Success == true)
					return true;
			}

			return false;
		}

		/// <summary>
		/// Only the two subject searches vary. The result is true when the subject matches a sender
		/// subject and matches no permanent subject.
		/// </summary>
		private bool IsDsn()
		{
			bool forRecipient = true;
			bool modifyForms = true;
			int failedRecipientForms = 1;
			bool reasonForms = true;
			bool senderForms = SearchInString(m_message.Subject, m_database.SenderSubjects);
			bool permanentForms = SearchInString(m_message.Subject, m_database.PermanentSubjects);
			return senderForms && forRecipient && modifyForms && reasonForms && failedRecipientForms > 0 && !permanentForms;
		}

		/// <summary>
		/// Checks whether or not bounce <see cref="MailMessage"/> is a vmn.
		/// </summary>
		/// <returns></returns>
		private bool IsVmn()
		{
			// Uses the plain body unless it is empty, then the HTML body. The line breaks are
			// normalised the same way as in the constructor, but the text is not lowercased here,
			// because SearchInString lowercases both sides itself.
			string result = (m_message.BodyPlainText != string.Empty ? m_message.BodyPlainText : m_message.BodyHtmlText).Replace(Strings.Descriptions.MainDescriptions.Instance.CrLf, Strings.Descriptions.MainDescriptions.Instance.LineFeed);

			result = System.Text.RegularExpressions.Regex.Replace(System.Text.RegularExpressions.Regex.Replace(result, Strings.Descriptions.MainDescriptions.Instance.CrLfPattern, Strings.Descriptions.MainDescriptions.Instance.LineFeed), Strings.Descriptions.MainDescriptions.Instance.CrPattern, Strings.Descriptions.MainDescriptions.Instance.LineFeed).Trim();

			return SearchInString(result, m_database.SearchPatterns);
		}

		/// <summary>
		/// Gets the position of the signature for <see cref="m_textMessage"/>. 
		/// </summary>
		/// <returns></returns>
		private int GetSignatureRecord()
		{
			// Each signature's group and repeat markers are rewritten into regex groups before
			// matching. With the flag set, the match is bounded by the configured timeout in
			// milliseconds; otherwise it has no limit.
			for (int i = 0; i < m_database.Signatures.Length; i++)
			{
				string signature = m_database.Signatures[i].Replace(Strings.Descriptions.MainDescriptions.Instance.GroupStart, Strings.Descriptions.MainDescriptions.Instance.GroupOpen).Replace(Strings.Descriptions.MainDescriptions.Instance.RepeatStart, Strings.Descriptions.MainDescriptions.Instance.GroupOpen).Replace(Strings.Descriptions.MainDescriptions.Instance.GroupEnd, Strings.Descriptions.MainDescriptions.Instance.GroupCloseRepeated).Replace(Strings.Descriptions.MainDescriptions.Instance.RepeatEnd, Strings.Descriptions.MainDescriptions.Instance.GroupCloseRepeated);
				if (m_patternAnalysisTimeoutIsSet)
				{
					System.Text.RegularExpressions.RegexOptions regExOptions = m_patternAnalysisTimeout == 0 ? System.Text.RegularExpressions.RegexOptions.None : System.Text.RegularExpressions.RegexOptions.None;
					TimeSpan ts = TimeSpan.FromMilliseconds(m_patternAnalysisTimeout);
					if (new System.Text.RegularExpressions.Regex(signature, regExOptions, ts).Match(m_textMessage).Success)
						return i;
					
				}
				else if (System.Text.RegularExpressions.Regex.Match(m_textMessage, signature).Success)
				{
					return i;
				}
			}

			return -1;
		}

		/// <summary>
		/// Finds how many recipient blocks the repeat section can match, trying counts 1, 2 and 3
		/// in turn. If counts 1 and 2 match and 3 fails, index reaches 3, maxCount stays 2 and 2 is
		/// returned. If every try matches, the loop stops after 3. A signature without a repeat
		/// marker, or a failure at the first try, gives 1.
		/// </summary>
		private int GetRecipientCount()
		{
			if (m_database.Signatures[m_databaseRecordIndex].IndexOf(Strings.Descriptions.MainDescriptions.Instance.RepeatStart) == -1)
				return 1;

			int index = 1;

			int maxCount = 1;
			while (true)
			{
				System.Text.RegularExpressions.Match matchExp =
					System.Text.RegularExpressions.Regex.Match(
						m_textMessage,
						m_database.Signatures[m_databaseRecordIndex].Replace(Strings.Descriptions.MainDescriptions.Instance.GroupStart, Strings.Descriptions.MainDescriptions.Instance.GroupOpen).Replace(Strings.Descriptions.MainDescriptions.Instance.RepeatStart, Strings.Descriptions.MainDescriptions.Instance.GroupOpen).Replace(Strings.Descriptions.MainDescriptions.Instance.GroupEnd, Strings.Descriptions.MainDescriptions.Instance.GroupCloseCount + index.ToString() + Strings.Descriptions.MainDescriptions.Instance.CloseBrace).Replace(Strings.Descriptions.MainDescriptions.Instance.RepeatEnd, Strings.Descriptions.MainDescriptions.Instance.GroupCloseCount + index.ToString() + Strings.Descriptions.MainDescriptions.Instance.CloseBrace), System.Text.RegularExpressions.RegexOptions.None, GetMatchTimeout());

				if (matchExp.Success)
					maxCount = index;

				if (!matchExp.Success || index > 2)
					return maxCount;

				index++;
			}
		}

		/// <summary>
		/// The analysis timeout when one is set, else no limit.
		/// </summary>
		private TimeSpan GetMatchTimeout()
		{
			return m_patternAnalysisTimeoutIsSet ? TimeSpan.FromMilliseconds(m_patternAnalysisTimeout) : System.Text.RegularExpressions.Regex.InfiniteMatchTimeout;
		}

		/// <summary>
		/// Expands the repeat block of the matched signature into recipientCount numbered copies,
		/// matches once, and splits the captures into one dictionary per recipient.
		/// </summary>
		private StringDictionary[] GetRecipient()
		{
			int recipientCount = GetRecipientCount();

			StringDictionary searchDictionary = new StringDictionary();
			string signature = m_database.Signatures[m_databaseRecordIndex];
			int begin = signature.IndexOf(Strings.Descriptions.MainDescriptions.Instance.RepeatStart);

			if (begin != -1) //for multiple recipents
			{
				int end = signature.IndexOf(Strings.Descriptions.MainDescriptions.Instance.RepeatEnd);

				if (end > begin) //if it tag then process this one
				{
					// Description keys that appear as named groups inside the repeat block are the
					// per-recipient fields; only these get a numeric suffix in each copy.
					foreach (DictionaryEntry entry in m_database.Descriptions)
					{
						int groupIndex = signature.IndexOf(Strings.Descriptions.MainDescriptions.Instance.NamedGroupOpen + entry.Key + Strings.Descriptions.MainDescriptions.Instance.NamedGroupNameEnd, begin, end - begin);

						if (groupIndex > -1)
							searchDictionary.Add((string)entry.Key, null);
					}

					// Extracts the block body between the markers, dropping the first 8 characters
					// from begin. A leading or trailing BlockLineEnd of two characters is then
					// trimmed.
					string recipientSignature = signature.Substring(begin + 8, end - begin - 8);

					if (recipientSignature.StartsWith(Strings.Descriptions.MainDescriptions.Instance.BlockLineEnd)) recipientSignature = recipientSignature.Substring(2);
					if (recipientSignature.EndsWith(Strings.Descriptions.MainDescriptions.Instance.BlockLineEnd)) recipientSignature = recipientSignature.Substring(0, recipientSignature.Length - 2);

					// For example, with recipientCount 2 and a block group named k, the expansion
					// contains groups k1 and k2, and recipient i later reads group k(i+1).
					StringBuilder allSignature = new StringBuilder();
					for (int i = 0; i < recipientCount; i++)
					{
						string temp = Strings.Descriptions.MainDescriptions.Instance.GroupOpen + recipientSignature + Strings.Descriptions.MainDescriptions.Instance.GroupClose;

						foreach (DictionaryEntry entry in searchDictionary)
						{
							temp = temp.Replace(Strings.Descriptions.MainDescriptions.Instance.NamedGroupOpen + entry.Key + Strings.Descriptions.MainDescriptions.Instance.NamedGroupNameEnd, Strings.Descriptions.MainDescriptions.Instance.NamedGroupOpen + entry.Key + (i + 1) + Strings.Descriptions.MainDescriptions.Instance.NamedGroupNameEnd);
						}

						allSignature.Append(temp);
					}

					// Removes the whole marker block, from begin through 9 characters past end,
					// and puts the expanded copies in its place.
					signature = signature.Remove(begin, end - begin + 9);
					signature = signature.Insert(begin, allSignature.ToString());
				}
			}

			// Runs against the same normalised text as GetSignatureRecord and uses the same
			// timeout rule.
			System.Text.RegularExpressions.Match matchExp = System.Text.RegularExpressions.Regex.Match(m_textMessage, signature, System.Text.RegularExpressions.RegexOptions.None, GetMatchTimeout());
			if (matchExp.Success)
			{
				StringDictionary[] sharedDictionary = new StringDictionary[recipientCount];

				for (int i = 0; i < recipientCount; i++)
				{
					sharedDictionary[i] = new StringDictionary();

					foreach (DictionaryEntry entry in searchDictionary)
					{
						sharedDictionary[i].Add((string)entry.Key, matchExp.Result(Strings.Descriptions.MainDescriptions.Instance.SubstitutionOpen + entry.Key + (i + 1) + Strings.Descriptions.MainDescriptions.Instance.CloseBrace));
					}

					// Fields outside the repeat block are shared by every recipient. Match.Result
					// returns a substitution token unchanged when it names no group in the
					// pattern, so comparing with the literal token keeps only keys that exist as
					// groups.
					foreach (DictionaryEntry entry in m_database.Descriptions)
					{
						if (!sharedDictionary[i].ContainsKey((string)entry.Key) && matchExp.Result(Strings.Descriptions.MainDescriptions.Instance.SubstitutionOpen + entry.Key + Strings.Descriptions.MainDescriptions.Instance.CloseBrace) != Strings.Descriptions.MainDescriptions.Instance.SubstitutionOpen + entry.Key + Strings.Descriptions.MainDescriptions.Instance.CloseBrace)
							sharedDictionary[i].Add((string)entry.Key, matchExp.Result(Strings.Descriptions.MainDescriptions.Instance.SubstitutionOpen + entry.Key + Strings.Descriptions.MainDescriptions.Instance.CloseBrace));
					}
				}

				return sharedDictionary;
			}

			return null;
		}

		/// <summary>
		/// Rebuilds a returned message from the bounce text. It starts at the first word of the
		/// captured start-of-returned-message field, and returns null when that field was not
		/// captured.
		/// </summary>
		private MailMessage GetReturnedMessage()
		{
			if (!m_recipientStatusCollection[0].DsnReportLines.ContainsKey(Strings.Descriptions.CDOTags.Instance.StartReturnMessage))
				return null;

			MailMessage message = new MailMessage();

			// The tag comes from the lowercased text, so it is searched for in a lowercased copy.
			// The substring is then cut from the text with its original case, so the loaded
			// message keeps its case.
			string tag = m_recipientStatusCollection[0].DsnReportLines[Strings.Descriptions.CDOTags.Instance.StartReturnMessage].Split(' ')[0];

			string tail = GetTextMessage();
			tail = GetTextMessage().Substring(tail.ToLower().IndexOf(tag));


			string[] bounceLines = tail.Split('\n');

			// Leading spaces are stripped only while the second line begins with the quote indent.
			// If the second line is not indented, the loop stops after the first line and every
			// later line keeps its spaces.
			for (int i = 0; i < bounceLines.Length; i++)
			{
				if (i == 1 && !bounceLines[i].StartsWith(Strings.Descriptions.MainDescriptions.Instance.QuoteIndent))
					break;

				bounceLines[i] = bounceLines[i].TrimStart(' ');
			}

			message.LoadMessage(Encoding.Default.GetBytes(string.Join(Strings.Descriptions.MainDescriptions.Instance.ReturnedLineSeparator, bounceLines)));

			return message;
		}

		/// <summary>
		/// Tries the database search patterns in order and takes Message and StatusCode from the
		/// first one that matches. When nothing matches, both fields are left as they were.
		/// </summary>
		private void InspectInternetMessage(RecipientStatus recipientStatus, string notice)
		{
			for (int i = 0; i < m_database.SearchPatterns.Length; i++)
			{
				string regExp = MakeSearchString(m_database.SearchPatterns[i].Location, m_database.SearchPatterns[i].SearchString);

				// The notice is normalised and lowercased, as the patterns are, so the match ignores case.
				if (System.Text.RegularExpressions.Regex.Match(notice.ToLower().Replace(Strings.Descriptions.MainDescriptions.Instance.CrLf, Strings.Descriptions.MainDescriptions.Instance.LineFeed), regExp.ToLower()).Success)
				{
					recipientStatus.Message = m_database.SearchPatterns[i].SearchString;
					recipientStatus.StatusCode = m_database.SearchPatterns[i].StatusCode;
					break;
				}
			}
		}

		/// <summary>
		/// Pairs captured statuses with DSN recipients and sets IsLinked on each paired DSN
		/// recipient, so the constructor can then add statuses for the ones left over.
		/// </summary>
		private void LinkDsnReport()
		{
			if (m_dsnStructure != null && m_dsnStructure.Recipients.Count > 0)
			{
				// When the first DSN recipient has no original address, pairing is positional. For
				// example, three statuses and two DSN recipients link statuses 0 and 1, and status
				// 2 stays unlinked.
				if (m_dsnStructure.Recipients[0].OriginalRecipientAddress == string.Empty) // means rfc822; - field unpresent
				{
					for (int i = 0; i < m_recipientStatusCollection.Count; i++)
					{
						if (i < m_dsnStructure.Recipients.Count)
						{
							m_recipientStatusCollection[i].DsnInfo = m_dsnStructure.Recipients[i];
							m_recipientStatusCollection[i].DsnInfo.IsLinked = true;
						}
					}
				}
				else
				{
					// Otherwise each status takes the first still-unlinked DSN recipient whose
					// original or final address equals its own, ignoring case. IsLinked stops one
					// DSN recipient from being given to two statuses.
					foreach (RecipientStatus recipientStatus in m_recipientStatusCollection)
					{
						foreach (DsnRecipient dsnRecipient in m_dsnStructure.Recipients)
						{
							if (!dsnRecipient.IsLinked)
							{
								// looking for recipient with same OriginalRecipientAddress
								if ((dsnRecipient.OriginalRecipientAddress != null && recipientStatus.EmailAddress.ToLower() == dsnRecipient.OriginalRecipientAddress.ToLower()) || (dsnRecipient.FinalRecipientAddress != null && recipientStatus.EmailAddress.ToLower() == dsnRecipient.FinalRecipientAddress.ToLower()))
								{
									recipientStatus.DsnInfo = dsnRecipient;
									dsnRecipient.IsLinked = true;
									break;
								}
							}
						}
					}
				}
			}
		}

		#endregion Pattern Analysis
	}
}
