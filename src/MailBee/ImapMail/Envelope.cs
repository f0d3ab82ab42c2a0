using System;
using System.Collections;
using System.Text;
using ByteUtil;

namespace MailBee.ImapMail
{
	/// <summary>
	/// The parts of a message that an envelope download asks for. The UID always comes.
	/// </summary>
	[Flags]
	public enum EnvelopeParts
	{
		Uid = 0,
		Flags = 1,
		InternalDate = 2,
		Rfc822Size = 4,
		Envelope = 8,
		MessagePreview = 16,
		All = Flags | InternalDate | Rfc822Size | Envelope | MessagePreview
	}

	/// <summary>
	/// What a FETCH response tells about a message.
	/// </summary>
	public class Envelope
	{
		private int messageNumber;

		public long Uid = -1;

		public MessageFlagSet Flags;

		public string InternalDate;

		/// <summary>
		/// The size in bytes, -1 when it was not fetched.
		/// </summary>
		public int Size = -1;

		public string Date;

		public string Subject;

		public string From;

		public string To;

		public string MessageID;

		/// <summary>
		/// The header fields fetched by name (or all but the named ones), as the server sends them.
		/// </summary>
		public string HeaderFields;

		internal MailBee.Mime.MailMessage MessagePreview;

		/// <summary>
		/// False when the response lacked a part that was asked for, or held one that could not be read.
		/// </summary>
		public bool IsValid = true;

		public int MessageNumber
		{
			get { return messageNumber; }
		}

		internal void SetMessageNumber(int number)
		{
			messageNumber = number;
		}
	}

	internal class EnvelopeCollection : CollectionBase
	{
		public Envelope this[int index]
		{
			get { return (Envelope)List[index]; }
		}

		public void Add(Envelope envelope)
		{
			List.Add(envelope);
		}
	}
}

namespace App.Imap
{
	using MailBee.ImapMail;

	/// <summary>
	/// Builds an Envelope from the decoded attributes of a FETCH response.
	/// </summary>
	internal static class EnvelopeFactory
	{
		public static Envelope Create(Hashtable attributes, int messageNumber, EnvelopeParts parts, string headersKey, string headersNotKey, string previewKey, string[] headerFieldsNot, Encoding encoding)
		{
			Envelope envelope = new Envelope();
			envelope.SetMessageNumber(messageNumber);
			try
			{
				envelope.Uid = long.Parse(Text(attributes["UID"], encoding));
				if ((parts & EnvelopeParts.Flags) != 0)
				{
					envelope.Flags = (MessageFlagSet)attributes["FLAGS"];
					envelope.IsValid &= envelope.Flags != null;
				}
				if ((parts & EnvelopeParts.InternalDate) != 0)
				{
					envelope.InternalDate = Text(attributes["INTERNALDATE"], encoding);
					envelope.IsValid &= envelope.InternalDate != null;
				}
				if ((parts & EnvelopeParts.Rfc822Size) != 0)
				{
					envelope.Size = int.Parse(Text(attributes["RFC822.SIZE"], encoding));
				}
				if ((parts & EnvelopeParts.Envelope) != 0)
				{
					ArrayList fields = (ArrayList)attributes["ENVELOPE"];
					envelope.Date = Text(fields[0], encoding);
					envelope.Subject = Binary.HeaderDecoder.DecodeWords(Text(fields[1], encoding));
					envelope.From = Addresses(fields[2] as ArrayList, encoding);
					envelope.To = Addresses(fields[5] as ArrayList, encoding);
					envelope.MessageID = Text(fields[9], encoding);
				}
				string key = headersKey ?? headersNotKey;
				if (key != null)
				{
					envelope.HeaderFields = Text(attributes[key], encoding);
					envelope.IsValid &= attributes.ContainsKey(key);
				}
				if (previewKey != null)
				{
					ByteSegment data = (ByteSegment)attributes[previewKey];
					envelope.MessagePreview = new MailBee.Mime.MailMessage();
					envelope.MessagePreview.LoadMessage(data.ToArray());
				}
			}
			catch (Exception)
			{
				envelope.IsValid = false;
			}
			return envelope;
		}

		private static string Text(object token, Encoding encoding)
		{
			ByteSegment segment = token as ByteSegment;
			return (segment == null) ? null : segment.GetString(encoding);
		}

		/// <summary>
		/// An address list of an ENVELOPE ((name route mailbox host)...) as "name &lt;mailbox@host&gt;, ...".
		/// </summary>
		private static string Addresses(ArrayList list, Encoding encoding)
		{
			if (list == null)
			{
				return null;
			}
			StringBuilder text = new StringBuilder();
			foreach (ArrayList address in list)
			{
				string name = Binary.HeaderDecoder.DecodeWords(Text(address[0], encoding));
				string mailbox = Text(address[2], encoding) + "@" + Text(address[3], encoding);
				text.Append(text.Length > 0 ? ", " : "").Append(name == null ? mailbox : name + " <" + mailbox + ">");
			}
			return text.ToString();
		}
	}
}
