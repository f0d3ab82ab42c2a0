using System;
using MailBee.Mime;

namespace MailBee.BounceMail
{
	/// <summary>
	/// The per-recipient fields of a delivery-status part (RFC 3464 section 2.3).
	/// </summary>
	internal class DsnRecipient
	{
		private HeaderCollection m_fields;
		private string m_text;
		private bool m_isLinked;

		internal DsnRecipient(HeaderCollection fields, string text)
		{
			m_fields = fields;
			m_text = text;
		}

		/// <summary>
		/// The recipient's fields (Final-Recipient, Action, Status, Diagnostic-Code and the like), by
		/// name, ignoring case.
		/// </summary>
		public HeaderCollection Fields
		{
			get
			{
				return m_fields;
			}
		}

		/// <summary>
		/// The address of the Original-Recipient field, or an empty string without one.
		/// </summary>
		public string OriginalRecipientAddress
		{
			get
			{
				return GetAddress(m_fields.GetValue("Original-Recipient"));
			}
		}

		/// <summary>
		/// The address of the Final-Recipient field.
		/// </summary>
		public string FinalRecipientAddress
		{
			get
			{
				return GetAddress(m_fields.GetValue("Final-Recipient"));
			}
		}

		/// <summary>
		/// The Action field; Unknown when it is missing or not one of RFC 3464's values.
		/// </summary>
		public DsnAction Action
		{
			get
			{
				DsnAction action;
				string value = m_fields.GetValue("Action");

				if (value != null && Enum.TryParse(value.Split(' ', '(')[0], true, out action))
					return action;

				return DsnAction.Unknown;
			}
		}

		/// <summary>
		/// Whether the recipient has been joined to a status found in the bounce's text.
		/// </summary>
		public bool IsLinked
		{
			get
			{
				return m_isLinked;
			}
			set
			{
				m_isLinked = value;
			}
		}

		// An address-type field is "type; address" (RFC 3464 section 2.1.2).
		private static string GetAddress(string value)
		{
			if (value == null)
				return string.Empty;

			return value.Substring(value.IndexOf(';') + 1).Trim();
		}

		/// <summary>
		/// The recipient block as the part holds it.
		/// </summary>
		public override string ToString()
		{
			return m_text;
		}
	}
}
