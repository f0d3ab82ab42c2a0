using System.Collections.ObjectModel;
using System.Text;
using System.Text.RegularExpressions;

using MailBee.Mime;

namespace MailBee.BounceMail
{
	/// <summary>
	/// A delivery-status part (RFC 3464 message/delivery-status, or an RFC 8098
	/// message/disposition-notification): the per-message fields and one
	/// <see cref="DsnRecipient"/> per recipient block.
	/// </summary>
	internal class DsnAttachment
	{
		private HeaderCollection m_fields = new HeaderCollection();
		private Collection<DsnRecipient> m_recipients = new Collection<DsnRecipient>();

		/// <summary>
		/// Parses the part's body: blocks of header-style fields separated by empty lines. A block
		/// with a Final-Recipient field describes a recipient; the other fields are per-message.
		/// </summary>
		/// <param name="encoding">The body's charset; null for UTF-8.</param>
		internal DsnAttachment(Attachment attachment, Encoding encoding)
		{
			string body = (encoding ?? Encoding.UTF8).GetString(attachment.GetData()).Replace("\r\n", "\n");

			foreach (string block in Regex.Split(body.Trim(), @"\n[ \t]*\n"))
			{
				HeaderCollection fields = new HeaderCollection();
				MimePart.ReadFields(block, fields);

				if (fields.GetValue("Final-Recipient") != null)
					m_recipients.Add(new DsnRecipient(fields, block));
				else
				{
					foreach (Header field in fields)
						m_fields.Add(field);
				}
			}
		}

		/// <summary>
		/// The per-message fields (Reporting-MTA, Arrival-Date and the like), by name, ignoring case.
		/// </summary>
		public HeaderCollection Fields
		{
			get
			{
				return m_fields;
			}
		}

		/// <summary>
		/// The recipient blocks, in their order in the part.
		/// </summary>
		public Collection<DsnRecipient> Recipients
		{
			get
			{
				return m_recipients;
			}
		}
	}
}
