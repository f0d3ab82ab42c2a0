using System;
using App.Strings;

namespace App.Text
{
	/// <summary>
	/// Reads typed values by numeric tag from a property set. A missing text property reads as an
	/// empty string, and a missing or non-numeric property reads as 0.
	/// </summary>
	internal class PropertyReader
	{
		/// <summary>
		/// Type codes compared against PropertyValue.Type in GetInt: 3 is a full integer and 2 is a
		/// short.
		/// </summary>
		public const int KindText = 1;
		public const int KindShort = 2;
		public const int KindInteger = 3;

		private PropertyRow properties;

		#region Properties

		public virtual string ReadDisplayName()
		{
			return GetString(12289);
		}

		public virtual int ReadRecipientType()
		{
			return this.GetInt(3093);
		}

		public virtual string ReadAddressType()
		{
			return GetString(12290);
		}

		public virtual string ReadEmailAddress()
		{
			return GetString(12291);
		}

		public virtual int ReadRecipientFlags()
		{
			return this.GetInt(24573);
		}

		public virtual int ReadRecipientOrder()
		{
			return this.GetInt(24543);
		}

		/// <summary>
		/// Returns ReadEmailAddress instead of tag 14846 only when ReadAddressType, upper-cased,
		/// equals a fixed table string and ReadEmailAddress is not empty. The ToUpper call makes
		/// that match ignore case.
		/// </summary>
		public virtual string ReadSmtpAddress()
		{
			string addressType = this.ReadAddressType();
			if (addressType != null && addressType.ToUpper().Equals(StringTable.rX()))
			{
				string emailAddress = this.ReadEmailAddress();
				if(emailAddress != null && emailAddress.Length > 0)
					return emailAddress;
			}
			return GetString(14846);
		}

		#endregion
		#region Constructors

		internal PropertyReader(PropertyRow properties)
		{
			this.properties = properties;
		}

		#endregion
		#region Methods

		/// <summary>
		/// Returns string.Empty, never null, for a missing tag, so callers can test Length
		/// directly.
		/// </summary>
		private string GetString(int tag) 
		{
			if (this.properties.ContainsTag(tag))
				return this.properties.GetValue(tag).GetText();
			return string.Empty;
		}

		private int GetInt(int tag) 
		{
			if (this.properties.ContainsTag(tag))
			{
				global::App.Mail.PropertyValue value = this.properties.GetValue(tag);
				// A short value is cast through short so that its sign is kept. For example, a
				// stored 0xFFFF reads as -1, not 65535. Any other type code falls through to 0.
				if (value.Type == KindInteger)
					return value.Value;
				else if (value.Type == KindShort)
					return (short) value.Value;
			}
			return 0;
		}

		#endregion
	}
}
