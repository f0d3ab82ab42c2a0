using System;
using System.Collections;
using System.Collections.Generic;

using Binary;
using ByteUtil;

namespace MailBee.Mime
{
	/// <summary>
	/// An e-mail message (RFC 5322 with MIME) loaded from its raw bytes.
	/// </summary>
	internal class MailMessage
	{
		private ByteSegment rawData = new ByteSegment(new byte[0]);
		private MimePart root;
		private HeaderCollection headers = new HeaderCollection();
		private string subject = string.Empty;
		private string bodyPlainText = string.Empty;
		private string bodyHtmlText = string.Empty;
		private EmailAddress from = new EmailAddress();
		private EmailAddressCollection to = new EmailAddressCollection();
		private EmailAddressCollection cc = new EmailAddressCollection();
		private EmailAddressCollection bcc = new EmailAddressCollection();
		private EmailAddressCollection replyTo = new EmailAddressCollection();
		private List<Attachment> attachments = new List<Attachment>();
		private List<TextBodyPart> bodyParts = new List<TextBodyPart>();

		/// <summary>
		/// Loads the message from its raw bytes: the header fields, then the MIME structure.
		/// Header-only data and data cut short (such as a preview of the first bytes) load too.
		/// Lone CRs and LFs become CRLF, and a byte order mark is skipped.
		/// </summary>
		public void LoadMessage(byte[] data)
		{
			ByteSegment segment = MailHelpers.SkipByteOrderMark(new ByteSegment((byte[])data.Clone()));
			MailHelpers.ContainsLoneCarriageReturn(segment);
			rawData = new ByteSegment(ToCrLf(segment));
			byte[] raw = rawData.Bytes();

			root = MimePart.Parse(raw, 0, raw.Length, "text/plain");
			headers = root.Headers;
			subject = HeaderDecoder.DecodeWords(headers.GetValue("Subject")) ?? string.Empty;
			from = EmailAddress.Parse(headers.GetValue("From"), null);
			to = EmailAddressCollection.Parse(headers.GetValue("To"), null);
			cc = EmailAddressCollection.Parse(headers.GetValue("Cc"), null);
			bcc = EmailAddressCollection.Parse(headers.GetValue("Bcc"), null);
			replyTo = EmailAddressCollection.Parse(headers.GetValue("Reply-To"), null);
			bodyPlainText = string.Empty;
			bodyHtmlText = string.Empty;
			attachments = new List<Attachment>();
			bodyParts = new List<TextBodyPart>();
			Classify(root);
		}

		/// <summary>
		/// Copies the data with every line ending as CRLF.
		/// </summary>
		private static byte[] ToCrLf(ByteSegment data)
		{
			byte[] source = data.Bytes();
			List<byte> result = new List<byte>(data.Count() + data.Count() / 40);
			for (int i = data.Start(); i < data.Start() + data.Count(); i++)
			{
				if (source[i] == 10 && (i == data.Start() || source[i - 1] != 13))
					result.Add(13);
				result.Add(source[i]);
			}
			return result.ToArray();
		}

		/// <summary>
		/// Sorts the leaf parts: the first text/plain and the first text/html that are not
		/// attached files give the bodies; every other leaf is an attachment.
		/// </summary>
		private void Classify(MimePart part)
		{
			if (part.Parts.Count > 0)
			{
				foreach (MimePart child in part.Parts)
					Classify(child);
				return;
			}
			if (part.ContentType.StartsWith("multipart/", StringComparison.Ordinal))
				return;

			bool named = part.GetDispositionParameter("filename") != null || part.GetTypeParameter("name") != null;
			if (part.Disposition != "attachment" && !named)
			{
				if (part.ContentType == "text/plain" && bodyPlainText.Length == 0)
				{
					bodyPlainText = part.GetText();
					bodyParts.Add(new TextBodyPart(part));
					return;
				}
				if (part.ContentType == "text/html" && bodyHtmlText.Length == 0)
				{
					bodyHtmlText = part.GetText();
					bodyParts.Add(new TextBodyPart(part));
					return;
				}
			}
			attachments.Add(new Attachment(part));
		}

		/// <summary>
		/// The message's bytes as loaded, with CRLF line endings: what an upload sends.
		/// </summary>
		public ByteSegment GetRawData()
		{
			return rawData;
		}

		public HeaderCollection Headers
		{
			get { return headers; }
		}

		/// <summary>
		/// The decoded subject, "" when there is none.
		/// </summary>
		public string Subject
		{
			get { return subject; }
			set { subject = value; }
		}

		/// <summary>
		/// The decoded plain-text body, "" when there is none.
		/// </summary>
		public string BodyPlainText
		{
			get { return bodyPlainText; }
			set { bodyPlainText = value; }
		}

		/// <summary>
		/// The decoded HTML body, "" when there is none.
		/// </summary>
		public string BodyHtmlText
		{
			get { return bodyHtmlText; }
			set { bodyHtmlText = value; }
		}

		public EmailAddress From
		{
			get { return from; }
			set { from = value; }
		}

		public EmailAddressCollection To
		{
			get { return to; }
			set { to = value; }
		}

		public EmailAddressCollection Cc
		{
			get { return cc; }
			set { cc = value; }
		}

		public EmailAddressCollection Bcc
		{
			get { return bcc; }
			set { bcc = value; }
		}

		public EmailAddressCollection ReplyTo
		{
			get { return replyTo; }
			set { replyTo = value; }
		}

		/// <summary>
		/// The X-Mailer header, "" when there is none.
		/// </summary>
		public string XMailer
		{
			get { return headers.GetValue("X-Mailer") ?? string.Empty; }
		}

		public List<Attachment> Attachments
		{
			get { return attachments; }
		}

		/// <summary>
		/// The parts that hold the plain and HTML bodies.
		/// </summary>
		public List<TextBodyPart> BodyParts
		{
			get { return bodyParts; }
		}

		/// <summary>
		/// To, Cc and Bcc together.
		/// </summary>
		public EmailAddressCollection GetAllRecipients()
		{
			EmailAddressCollection all = new EmailAddressCollection();
			foreach (EmailAddressCollection list in new EmailAddressCollection[] { to, cc, bcc })
			{
				foreach (EmailAddress address in list)
					all.Add(address);
			}
			return all;
		}
	}

	/// <summary>
	/// A list of messages, such as the previews of a message set.
	/// </summary>
	internal class MailMessageCollection : CollectionBase
	{
		public MailMessage this[int index]
		{
			get { return (MailMessage)List[index]; }
		}

		public void Add(MailMessage message)
		{
			List.Add(message);
		}
	}
}
