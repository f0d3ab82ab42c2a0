using System;

namespace MailBee.Mime
{
	/// <summary>
	/// Defines what information should be handled or loaded/saved.
	/// </summary>
	[Flags]
	public enum MessageElements
	{
		/// <summary>
		/// Nothing special, just the text of the message <b>and</b> all other headers, not
		/// relevant to message routing.
		/// </summary>
		None = 0,
		/// <summary>
		/// Message recepient list including <b>To</b>, <b>Cc</b>
		/// and <b>Bcc</b> recipients.
		/// </summary>
		Recipients = 1,
		/// <summary>
		/// Attached files.
		/// </summary>
		Attachments = 2,
		/// <summary>
		/// Custom headers.
		/// </summary>
		CustomHeaders = 4,
		/// <summary>
		/// Used for message routing, headers of this type include Received and
		/// Return-Path headers.
		/// </summary>
		RouteHeaders = 8,
		/// <summary>
		/// Parse and save the message body as an array of bytes.
		/// <para>
		/// <see cref="P:MailBee.Mime.MailMessage.RawBody">MailMessage.RawBody</see> property can be used
		/// to get/set the contents of a message which has the RawBody option enabled.
		/// </para>
		/// </summary>
		RawBody = 16
	}
	/// <summary>
	/// Determines what to do with the output folder when the message is saved.
	/// </summary>
	public enum MessageFolderBehavior
	{
		/// <summary>
		/// CreateAndDelete is 0, so an unassigned value selects it.
		/// </summary>
		CreateAndDelete,
		CreateOnly,
		DoNotCreate
	}
	/// <summary>
	/// Options to be used when importing attachments.
	/// </summary>
	[Flags]
	public enum NewAttachmentOptions
	{
		/// <summary>
		/// None sets no option. Bits combine; for example Inline | NoContentDispositionForInline =
		/// 18.
		/// </summary>
		None = 0,
		ReplaceIfExists = 1,
		Inline = 2,
		/// <summary>
		/// Do not put any headers like Content-Description, Content-Transfer-Encoding
		/// and Content-Disposition — only MIME-version and Content-Type headers
		/// are produced in this case.
		/// </summary>
		NoDefaultHeaders = 4,
		PathIsUri = 8,
		NoContentDispositionForInline = 16
	}
	public enum MessageBodyType
	{
		Plain,
		Html
	}
	/// <summary>
	/// Character used to delimit email addresses in a list.
	/// </summary>
	public enum AddressDelimeterChar
	{
		Comma,
		Semicolon
	}
	/// <summary>
	/// Defines what to do with the charset META tag of the HTML body.
	/// </summary>
	public enum CharsetMetaTagProcessing
	{
		DoNothing,
		RemoveCharsetMetaTag,
		SetCorrectCharset
	}
	/// <summary>
	/// Defines how an HTML message is saved automatically.
	/// </summary>
	public enum HtmlMessageAutoSaving
	{
		NoAutoSave,
		SaveMessageHtmAndRelatedFiles,
		SaveMessageMht,
		AlterHtmlBody
	}
	/// <summary>
	/// Defines how to automatically produce a plain-text body each time the <see cref="P:MailBee.Mime.MailMessage.BodyText">
	/// BodyText</see> property is queried.
	/// </summary>
	public enum HtmlToPlainAutoConvert
	{
		/// <summary>
		/// IfNoPlain is 0, so an unassigned value selects IfNoPlain, not Never (2).
		/// </summary>
		IfNoPlain,
		IfHtml,
		Never
	}
	/// <summary>
	/// Conversion options.
	/// </summary>
	[Flags]
	public enum HtmlToPlainConvertOptions
	{
		/// <summary>
		/// No special behaviour, i.e. replace <b>&lt;img&gt;</b> tags with "[Image]"
		/// and ignore <b>&lt;a&gt;</b> tags completely.
		/// </summary>
		None = 0,
		/// <summary>
		/// Add <b>alt</b> attribute values of all <b>&lt;img&gt;</b> tags to
		/// the plaintext representation of the body.
		/// </summary>
		AddImgAltText = 1,
		/// <summary>
		/// Add <c>"[Image]"</c> text for images that do not have <b>alt</b>
		/// attribute specified.
		/// </summary>
		WriteImageIfNoAlt = 2,
		/// <summary>
		/// These bits combine with the ones above; for example AddImgAltText | AddUriForAHRef = 9.
		/// </summary>
		AddUriForImg = 4,
		AddUriForAHRef = 8
	}
	/// <summary>
	/// Defines how to automatically produce the simple HTML version of the message body.
	/// </summary>
	public enum HtmlToSimpleHtmlAutoConvert
	{
		/// <summary>
		/// IfHtml is 0, so an unassigned value selects IfHtml, not Never (1).
		/// </summary>
		IfHtml,
		Never
	}
	/// <summary>
	/// Conversion options.
	/// </summary>
	[Flags]
	public enum HtmlToSimpleHtmlConvertOptions
	{
		/// <summary>
		/// No special behaviour.
		/// </summary>
		None = 0,
		/// <summary>
		/// Add <b>alt</b> attribute values of all <b>&lt;img&gt;</b> tags.
		/// </summary>
		AddImgAltText = 1,
		/// <summary>
		/// Add <c>"[Image]"</c> for images that do not have <b>alt</b>
		/// attribute specified.
		/// </summary>
		WriteImageIfNoAlt = 2,
		MakeLinkForImg = 4
	}
	/// <summary>
	/// Options that control importing of message body from a file or an URI.
	/// </summary>
	[Flags]
	public enum ImportBodyOptions
	{
		/// <summary>
		/// Single bits; for example ImportRelatedFiles | ImportRelatedFilesFromUris = 12.
		/// </summary>
		None = 0,
		Append = 1,
		PathIsUri = 2,
		ImportRelatedFiles = 4,
		/// <summary>
		/// Required for MHT files.
		/// </summary>
		ImportRelatedFilesFromUris = 8,
		/// <summary>
		/// By default, the class ignores values specified in charset ect-equiv META tags.
		/// Setting this option make the class use them.
		/// </summary>
		PreferCharsetFromMetaTag = 16
	}
	/// <summary>
	/// Options that control importing of embedded contents (i.e. images) from a file
	/// or an URI.
	/// </summary>
	[Flags]
	public enum ImportRelatedFilesOptions
	{
		None = 0,
		ImportFromUris = 1
	}
	/// <summary>
	/// Lower numbers mean higher priority, from Highest (1) to Lowest (5). None (0) sits outside
	/// that scale, so ordering by number must treat None separately.
	/// </summary>
	public enum MailPriority
	{
		/// <summary>
		/// The choice of MailPriority.None
		/// does not add any X-Priority or Importance Mime headers to the message.
		/// </summary>
		None = 0,
		Highest = 1,
		High = 2,
		Normal = 3,
		Low = 4,
		Lowest = 5
	}
	/// <summary>
	/// Indicates that specific handling of the message is desired.
	/// </summary>
	public enum MailSensitivity
	{
		/// <summary>
		/// The message is not flagged with a sensitivity.
		/// </summary>
		None,
		/// <summary>
		/// No sensitivity.
		/// </summary>
		Normal,
		/// <summary>
		/// The message is flagged with a sensitivity of personal.
		/// </summary>
		Personal,
		/// <summary>
		/// The message is flagged with a sensitivity of private.
		/// </summary>
		Private,
		/// <summary>
		/// The message is flagged with a sensitivity of company-confidential.
		/// </summary>
		Confidential
	}
	/// <summary>
	/// Defines how to automatically create HTML version of the message body each time
	/// the <see cref="P:MailBee.Mime.MailMessage.Body">BodyHtmlText</see> property is queried.
	/// </summary>
	public enum PlainToHtmlAutoConvert
	{
		/// <summary>
		/// HTML version of the body is produced when there's no native HTML body part
		/// and the native plain text body part is available.
		/// </summary>
		IfNoHtml,
		/// <summary>
		/// HTML version of the body is produced when there is a native plain text body part.
		/// </summary>
		IfPlain,
		/// <summary>
		/// No auto conversion takes place.
		/// <para>
		/// Performance-wise, this is recommended option.
		/// </para>
		/// </summary>
		Never
	}
	/// <summary>
	/// Conversion options.
	/// </summary>
	[Flags]
	public enum PlainToHtmlConvertOptions
	{
		/// <summary>
		/// No special behaviour.
		/// </summary>
		None = 0,
		/// <summary>
		/// All hypertext links that can be identified in message text
		/// will be provided with the proper HTML markup.
		/// </summary>
		UriToLink = 1
	}
	/// <summary>
	/// Type of a MIME part.
	/// </summary>
	public enum MimePartType
	{
		/// <summary>
		/// Arbitrary content.
		/// </summary>
		Other,
		/// <summary>
		/// Plain body part, i.e. <c>text/plain</c> content.
		/// </summary>
		PlainText,
		/// <summary>
		/// Body part containing HTML, i.e. <c>text/html</c> content.
		/// </summary>
		Html,
		/// <summary>
		/// Rich text format (RTF), i.e. <c>text/rtf</c> content.
		/// </summary>
		RichText,
		/// <summary>
		/// Part containing XML, i.e. <c>text/xml</c> content.
		/// </summary>
		Xml,
		/// <summary>
		/// Content type of the part is <c>message/rfc822</c>.
		/// </summary>
		Rfc822Message,
		/// <summary>
		/// Content type of the part starts with <c>image/</c>.
		/// </summary>
		Image,
		/// <summary>
		/// Part represents a group of other parts, i.e. content type is <c>multipart</c>.
		/// </summary>
		Multipart
	}
	/// <summary>
	/// Delegate used to pass a callback that is to return whether an embedded URI
	/// found in a message can be replaced with the embedded item MIME Content-ID using
	/// the 'cid:' URI reference mechanism.
	/// </summary>
	public delegate bool ReplaceUriWithCidHandler(string uri);
	/// <summary>
	/// Method of converting character parameters to and from byte arrays.
	/// </summary>
	public enum StringConversionMode
	{
		NoConversion,
		KeepOriginalByteEncoding,
		ConvertToWinByteEncoding,
		ConvertToDestinationEncoding
	}
	/// <summary>
	/// Header encoding options.
	/// </summary>
	[Flags]
	public enum HeaderEncodingOptions
	{
		/// <summary>
		/// Bits combine; for example ForceEncoding | Base64 = 3.
		/// </summary>
		None = 0,
		ForceEncoding = 1,
		Base64 = 2,
		IgnoreAttachments = 4
	}
	/// <summary>
	/// Options for extracting contents of TNEF data.
	/// </summary>
	[Flags]
	public enum TnefExtractionOptions
	{
		/// <summary>
		/// None extracts nothing, and ExtractAttachments | ExtractRtfBody = 3 requests both.
		/// </summary>
		None = 0,
		ExtractAttachments = 1,
		ExtractRtfBody = 2
	}
	/// <summary>
	/// Type of mapping of embedded objects to virtual locations.
	/// </summary>
	public enum VirtualMappingType
	{
		NonWeb,
		Static,
		Dynamic,
		Base64,
		StaticInMemory
	}
}
