using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading.Tasks;

namespace MailBee.Proxy
{
	/// <summary>
	///  Proxy server protocol.
	/// </summary>
	/// <remarks>
	/// MailBee.NET supports SOCKS4 and SOCKS5 (RFC1928),
	/// as well as HTTP CONNECT method (RFC2817) proxy
	/// servers.
	/// </remarks>
	public enum ProxyProtocol
	{
		/// <summary>
		/// NoProxy is 0 and is the value of an unassigned field. Socks4, Socks5 and Http follow as
		/// 1, 2 and 3, and inserting a member ahead of them would renumber them.
		/// </summary>
		NoProxy,
		Socks4,
		Socks5,
		Http
	}
}
namespace MailBee
{
	/// <summary>
	///  Type of the component (protocol) involved in email transaction.
	/// </summary>
	public enum TopLevelProtocolType
	{
		/// <summary>
		/// Unknown is 0, the value of an unassigned field. The members after it take 1 to 5 by
		/// position.
		/// </summary>
		Unknown,
		/// <summary>
		/// DnsMX
		/// </summary>
		Dns,
		/// <summary>
		///  SmtpMail component
		/// </summary>
		Smtp,
		/// <summary>
		///  Pop3Mail component
		/// </summary>
		Pop3,
		/// <summary>
		///  ImapMail component
		/// </summary>
		Imap,
		/// <summary>
		/// Exchange Web Services
		/// </summary>
		Ews
	}
}
namespace MailBee.SmtpMail
{
	/// <summary>
	///  Options that disable particular SMTP extensions.
	/// </summary>
	[Flags]
	public enum ExtendedSmtpOptions
	{
		/// <summary>
		/// Default (0) disables nothing. Options combine by bit; for example NoChunking | NoSize =
		/// 5.
		/// </summary>
		Default = 0,
		NoChunking = 1,
		NoDsn = 2,
		/// <summary>
		/// Do not request message size extension.
		/// </summary>
		NoSize = 4,
		/// <summary>
		/// Do not use any SMTP extensions.
		/// </summary>
		ClassicSmtpMode = 8
	}
}
namespace MailBee.DnsMX
{
	/// <summary>
	/// Sources from which DNS servers can be detected automatically.
	/// </summary>
	[Flags]
	public enum DnsAutodetectOptions
	{
		/// <summary>
		/// None (0) selects no source. Values are single bits that combine; for example ConfigFiles
		/// | NetInterface | Registry = 7.
		/// </summary>
		None = 0,
		ConfigFiles = 1,
		NetInterface = 2,
		Registry = 4,
		Wmi = 8,
		RootServers = 16,
		AllowIPv6Servers = 32
	}
	/// <summary>
	/// Types of problems that can occur while querying the servers.
	/// </summary>
	public enum DnsReplyCode
	{
		/// <summary>
		/// The values are the standard DNS response codes 0 to 5, so a raw code can be cast
		/// directly. Any other code, such as 9, casts to an unnamed value, so a switch over this
		/// type needs a default branch.
		/// </summary>
		NoError = 0,
		FormatError = 1,
		/// <summary>
		/// Machine failure, try later.
		/// </summary>
		ServerFailure = 2,
		/// <summary>
		/// Name incorrectly defined.
		/// </summary>
		NameError = 3,
		/// <summary>
		/// DNS server software does not support the request.
		/// </summary>
		NotImplemented = 4,
		/// <summary>
		/// DNS server refused to give out the information requested.<br />
		/// Perhaps the administrator does not want the requested information
		/// available for some reason.
		/// </summary>
		Refused = 5
	}
}
namespace MailBee.Security
{
	/// <summary>
	/// A bit set of security protocols, supported by MailBee.
	/// </summary>
	[Flags]
	public enum SecurityProtocol
	{
		/// <summary>
		/// Automatic selection of the protocol.
		/// </summary>
		Auto = 0,
		/// <summary>
		/// SSL 2
		/// </summary>
		Ssl2 = 12,
		/// <summary>
		/// SSL 3
		/// </summary>
		Ssl3 = 48,
		/// <summary>
		/// TLS 1.0
		/// </summary>
		Tls1 = 192,
		/// <summary>
		/// TLS 1.1
		/// </summary>
		Tls11 = 768,
		/// <summary>
		/// TLS 1.2
		/// </summary>
		Tls12 = 3072,
		/// <summary>
		/// A bit mask that includes all supported TLS versions but not SSL versions.
		/// </summary>
		TlsAuto = 4032
	}
}
namespace MailBee
{
	/// <summary>
	/// Indicates that the exception contains information on native Win32 error code.
	/// </summary>
	public interface IMailBeeWin32Exception
	{
		/// <summary>
		/// Native Win32 error code reported with the error.
		/// </summary>
		int NativeErrorCode
		{
			get;
		}
	}
	/// <summary>
	/// Negative response of the server which contains a textual description.
	/// </summary>
	public interface IMailBeeNegativeTextResponseException : IMailBeeNegativeResponseException
	{
		/// <summary>
		/// Encoding of the server response.
		/// </summary>
		Encoding ResponseEncoding
		{
			get;
		}

		/// <summary>
		/// Text of the server response.
		/// </summary>
		string ResponseString
		{
			get;
		}
	}
	/// <summary>
	/// Login failed because the server rejected the account name or password.
	/// </summary>
	public interface IMailBeeLoginBadCredentialsException : IMailBeeLoginNegativeResponseException, IMailBeeLoginException, IMailBeeNegativeTextResponseException, IMailBeeNegativeResponseException
	{
		/// <summary>
		/// Account name used to log in.
		/// </summary>
		string AccountName
		{
			get;
		}

		/// <summary>
		/// Password used to log in.
		/// </summary>
		string Password
		{
			get;
		}
	}
	/// <summary>
	/// Login failed because the server rejected the authentication method.
	/// </summary>
	public interface IMailBeeLoginBadMethodException : IMailBeeLoginNegativeResponseException, IMailBeeLoginException, IMailBeeNegativeTextResponseException, IMailBeeNegativeResponseException
	{
		/// <summary>
		/// Authentication method rejected by the server.
		/// </summary>
		AuthenticationMethods BadMethod
		{
			get;
		}
	}
}
namespace MailBee.DnsMX
{
	/// <summary>
	/// Runtime exception caused by a negative response from a DNS server.
	/// Negative responses may result from specific DNS server error codes
	/// returned as a part of a message. Negative responses to queries also
	/// occur when a requested data record does not exist or a resource was
	/// unavailable, usually due to a system-wide outage.
	/// </summary>
	public interface IMailBeeNegativeDnsResponseException : IMailBeeNegativeResponseException
	{
		/// <summary>
		/// Gets the ID of the DNS message that the exception is related to.
		/// </summary>
		short ID
		{
			// A DNS message ID is 16 bits and unsigned, while short is signed. IDs above 32767
			// therefore appear negative, for example 0xFFFF reads as -1. Cast to ushort to get the
			// wire value back.
			get;
		}

		/// <summary>
		///  Response data in byte array format on the wire.
		/// </summary>
		/// <remarks>
		///  This property specifies exact bytes of a message received
		///  from the DNS server that caused the exception.<br />
		///  Contents of this property may be useful for troubleshooting.
		///  </remarks>
		byte[] ResponseData
		{
			get;
		}

		/// <summary>
		/// Reply code contained in a response message.
		/// </summary>
		DnsReplyCode ResponseCode
		{
			get;
		}
	}
}
namespace MailBee.Mime
{
	/// <summary>
	/// Transfer encoding that will be used to encode message body or
	/// its attachments.
	/// </summary>
	/// <remarks>
	/// <para>
	/// It is recommended to set the desired content transfer encoding(s)
	/// before adding any body or attachments since recoding them when a message
	/// already contains some of this information may be asking for troubles.
	/// </para>
	///
	/// <para>
	/// "Raw" encodings do not encode the message content in any way
	/// (BDAT SMTP command must be used when sending messages).
	/// Raw encodings should only be used for test purposes and should never
	/// be used in production environments.
	/// </para>
	/// </remarks>
	public enum MailTransferEncoding
	{
		/// <summary>
		/// No Content-Transfer-Encoding header, idenifies binary body;
		/// has the same effect as <c>Base64</c> except the
		/// Content-Transfer-Encoding header is not added.
		/// </summary>
		None,
		Raw7bit,
		Raw8bit,
		QuotedPrintable,
		Base64,
		/// <summary>
		/// Convert to the UUEncoded format. Needed for backward compatibility
		/// only. Do not use with SMTP.
		/// <para>
		/// UUE encodings are obsoleted in favor of Base64 and quoted-printable
		/// transfer encodings.
		/// </para>
		/// <para>
		/// UUEncoded messages cannot be reliably send using SMTP and
		/// usually get spoiled due to the SMTP dot-bug.
		/// </para>
		/// </summary>
		Uue
	}
}
namespace MailBee.AddressCheck
{
	/// <summary>
	/// Types of values that can be assigned to <see cref="P:MailBee.AddressCheck.MailAddress.ValidationResult">
	/// MailAddress.ValidationResult</see> property.<br />
	///  Each next validation type performs more addresss quality controls
	///  then the previous one. Therefore, an address passing the validation
	///  against one of the validation types is guaranteed to pass the validation
	///  against earlier validation types, but also, if the address fails the
	///  validation against some validation type, it will fail the validation
	///  against any of the later validation types.
	/// </summary>
	/// <remarks>
	/// <para>
	/// RegexCheck validation is the quickest one and it does not use any Internet
	/// resources.
	/// </para>
	/// </remarks>
	public enum AddressValidationLevel : int
	{
		/// <summary>
		/// Only address syntax has been checked, using Regular Expressions.
		/// </summary>
		RegexCheck,
		/// <summary>
		/// An MX resource record for the address domain exists.
		/// </summary>
		DnsQuery,
		/// <summary>
		/// The address has passed syntax and DNS based checks
		/// and has been checked using an SMTP connection.
		/// </summary>
		SmtpConnection,
		/// <summary>
		/// The address has been checked with a sending attempt.
		/// </summary>
		SendAttempt,
		/// <summary>
		/// The address has passed the verification completely.
		/// </summary>
		OK
	}
}
namespace MailBee.ImapMail
{
	/// <summary>
	/// Action to perform on the flags.
	/// </summary>
	public enum MessageFlagAction
	{
		/// <summary>
		/// This action removes all the standard flags from the message, and sets the ones that
		/// are specified in the <b>flags</b> bitmask.
		/// <para>
		/// Regardless of the passed value, <c>MessageFlags.Recent</c> flag will be silently
		/// ignored because it cannot be changed by a client manually.
		/// </para>
		/// </summary>
		Replace = 0,
		/// <summary>
		/// Sets the standard flags that are passed in the <b>flags</b> enumeration bitmask.
		/// </summary>
		Add,
		/// <summary>
		/// Clears the standard flags, passed in the <b>flags</b> enumeration bitmask.
		/// </summary>
		Remove,
		/// <summary>
		/// This action removes all Gmail labels from the message and sets appropriate labels specified in <b>labels</b> collection.
		/// </summary>
		ReplaceGmailLabel,
		/// <summary>
		/// Adds specified Gmail labels to those set on the message.
		/// </summary>
		AddGmailLabel,
		/// <summary>
		/// Removes specified Gmail labels from the ones set on the message.
		/// </summary>
		RemoveGmailLabel
	}
}
namespace MailBee.AntiSpam
{
	/// <summary>
	/// Specifies the name of the database specified in the <c>filename</c> parameter that is locked and cannot be
	/// used for object extraction and classification update.
	/// </summary>
	/// <param name="filename">
	/// File name of the database that is locked and cannot be used for classification update and object extraction.
	/// </param>
	/// <param name="isSpamDatabase">
	/// <b>True</b> indicates that the spam database is locked.<br/>
	/// <b>False</b> indicates that the non-spam database is locked.
	/// </param>
	/// <returns>
	/// Returns true if the process would like to continue waiting for the lock to removed or
	/// false if the process would like to cancel the classification or extraction operation.
	/// </returns>
	public delegate bool LockedDatabaseDelegate(string filename, bool isSpamDatabase);
}
namespace MailBee.Html
{
	/// <summary>
	///  Specifies processing rule type when <see cref="M:MailBee.Html.MarkupTagRuleCollection.AddRule(MailBee.Html.TagRuleTypes,System.Object,System.String,MailBee.Html.ProcessElementDelegate)">AddRule</see>
	///  method is called.
	/// </summary>
	public enum TagRuleTypes
	{
		/// <summary>
		///  When processing rule with this type is met, the corresponding action is performed.
		///  When processing rule has failed, next rule is processed.
		/// </summary>
		ProcessingCondition,
		/// <summary>
		///  When processing rule with this type is met, the corresponding action is performed.
		///  When processing rule has failed, further processing if the element with this tag
		///  is cancelled and this element is skipped, but further rules are processed when the
		///  next element is reached.
		/// </summary>
		ProcessingRule,
		/// <summary>
		///  When a tag corresponding to processing rule with this type is met, this tag will
		///  be removed from the document.
		/// </summary>
		RemovalRule,
		/// <summary>
		///  When a tag corresponding to processing rule with this type is met, this tag will
		///  be replaced according to the provided replacement string.
		/// </summary>
		ReplacementRule
	}
	/// <summary>
	/// A reference to a callback that can be used to implement a single tag rule.
	/// </summary>
	/// <param name="elem">
	/// Element to be processed by the provided tag rule.
	/// </param>
	/// <param name="rule">
	/// Rule which defines the processing condition that triggers the action provided by the callback.
	/// </param>
	/// <returns>
	/// Returns "true" if when the condition of the callback to the processing rule is met.
	/// </returns>
	public delegate bool ProcessElementDelegate(Element elem, Rule rule);
}
namespace MailBee.ImapMail
{
	/// <summary>
	/// This event handler type is used to notify the host about the status of a message.
	/// </summary>
	/// <param name="sender">Not used.</param>
	/// <param name="e">Event arguments.</param>
	public delegate void ImapMessageStatusEventHandler(object sender, ImapMessageStatusEventArgs e);
	/// <summary>
	/// This event occurs each time a chunk of memory with MIME envelope data is read from the IMAP server.
	/// </summary>
	public delegate void ImapEnvelopeDataChunkReceivedEventHandler(object sender, ImapEnvelopeDataChunkReceivedEventArgs e);
	/// <summary>
	/// This event occurs when the envelope of the current message is fully downloaded.
	/// </summary>
	public delegate void ImapEnvelopeDownloadedEventHandler(object sender, ImapEnvelopeDownloadedEventArgs e);
	/// <summary>
	/// This event signals that the server has reported a status update.
	/// </summary>
	public delegate void ImapServerStatusEventHandler(object sender, ImapServerStatusEventArgs e);
	/// <summary>
	/// This event occurs while the component is idling.
	/// </summary>
	public delegate void ImapIdlingEventHandler(object sender, ImapIdlingEventArgs e);
}
namespace MailBee.Pop3Mail
{
	/// <summary>
	/// Information to preload when the inbox is accessed.
	/// </summary>
	[Flags]
	public enum Pop3InboxPreloadOptions
	{
		/// <summary>
		/// None preloads nothing, and List | Uidl = 3 requests both.
		/// </summary>
		None = 0,
		List = 1,
		Uidl = 2
	}
	/// <summary>
	/// This event occurs each time a chunk of message data is received from the POP3 server.
	/// </summary>
	public delegate void Pop3MessageDataChunkReceivedEventHandler(object sender, Pop3MessageDataChunkReceivedEventArgs e);
	/// <summary>
	/// This event occurs when a message is fully downloaded.
	/// </summary>
	public delegate void Pop3MessageDownloadedEventHandler(object sender, Pop3MessageDownloadedEventArgs e);
}
namespace MailBee
{
	/// <summary>
	/// Fires after the component establishes connection (if needed) to the server and completes Initializing step.
	/// </summary>
	/// <param name="sender">Not used.</param>
	/// <param name="e">Event arguments. See the class for details.</param>
	public delegate void ConnectedEventHandler(object sender, ConnectedEventArgs e);
	/// <summary>
	/// This event handler type is used by virtually all components to notify the host about errors
	/// occurring during the component operation.
	/// </summary>
	/// <param name="sender">
	/// This parameter is ignored for all class instances.
	/// </param>
	/// <param name="e">
	/// Event arguments.<br />
	/// <see cref="T:MailBee.ErrorEventArgs">ErrorEventArgs</see> class and its ancestors provide detailed
	/// information about the error that occurred.
	/// </param>
	public delegate void ErrorEventHandler(object sender, ErrorEventArgs e);
	/// <summary>
	/// Event that accepts log entries passed to the Log object.
	/// </summary>
	/// <param name="sender">
	/// Not used in MailBee.NET classes.
	/// </param>
	/// <param name="e">
	/// Provides detailed information about the event that triggered log update.
	/// </param>
	public delegate void LogNewEntryEventHandler(object sender, LogNewEntryEventArgs e);
	/// <summary>
	/// Raised when the component has logged in to the server.
	/// </summary>
	/// <param name="sender">
	/// Not used in MailBeeNET classes.
	/// </param>
	/// <param name="e">
	/// Event parameters.
	/// </param>
	public delegate void LoggedInEventHandler(object sender, LoggedInEventArgs e);
	/// <summary>
	/// This event handler type is used by MailBee.NET components ot indicate that the host name
	/// has been resolved to an IP address and the component is about to establish a connection
	/// with the server.
	/// </summary>
	/// <param name="sender">Not used.</param>
	/// <param name="e">
	/// Event parameters.
	/// </param>
	public delegate void HostResolvedEventHandler(object sender, HostResolvedEventArgs e);
	/// <summary>
	/// Event that notifies the host that a chunk of data is about to be been received or sent.
	/// </summary>
	/// <param name="sender">Not used.</param>
	/// <param name="e">Event arguments.</param>
	public delegate void DataTransferEventHandler(object sender, DataTransferEventArgs e);
	/// <summary>
	/// This event handler type is used by MailBee components to notify the host that the connection has been established.
	/// </summary>
	/// <param name="sender">Not used.</param>
	/// <param name="e">Event arguments.</param>
	public delegate void SocketConnectedEventHandler(object sender, SocketConnectedEventArgs e);
	/// <summary>
	/// This event handler type is used to notify the host that a socket is about to be created.
	/// </summary>
	/// <param name="sender">Not used.</param>
	/// <param name="e">Event arguments.</param>
	public delegate void SocketCreatingEventHandler(object sender, SocketCreatingEventArgs e);
	/// <summary>
	/// This event handler type is used by MailBee components to notify the hosting application that the
	/// secured connection has been established.
	/// </summary>
	/// <param name="sender">Not used.</param>
	/// <param name="e">
	/// Event arguments.<br />
	/// Information about established connection is stored in the provided <see cref="T:MailBee.TlsStartedEventArgs">
	/// TlsStartedEventArgs</see> object.
	/// </param>
	public delegate void TlsStartedEventHandler(object sender, TlsStartedEventArgs e);
	/// <summary>
	/// This event handler type is used by virtually all components to notify the hosting application that the
	/// network connection has been closed.
	/// </summary>
	/// <param name="sender">Not used.</param>
	/// <param name="e">
	/// Event arguments.<br />
	/// </param>
	public delegate void DisconnectedEventHandler(object sender, DisconnectedEventArgs e);
	/// <summary>
	/// Type of a log entry.
	/// </summary>
	public enum LogMessageType
	{
		/// <summary>
		/// Information.
		/// </summary>
		Info = 0,
		/// <summary>
		/// Data received from server.
		/// </summary>
		Recv,
		/// <summary>
		/// Data sent to server.
		/// </summary>
		Send,
		/// <summary>
		/// User-defined data or messages.
		/// </summary>
		User
	}
	/// <summary>
	/// Options that affecting the ways how data is formatted in the log file.
	/// </summary>
	[Flags]
	public enum LogFormatOptions
	{
		/// <summary>
		/// No additional information.
		/// </summary>
		None = 0,
		/// <summary>
		/// Add timestamp.<br />
		/// Format of timestamp is ISO 8601/W3C:
		/// <i><b>YYYY</b>-<b>MM</b>-<b>DD</b> <b>hh</b>:<b>mm</b>:<b>ss</b></i>,<br />
		/// where <b>YYYY</b> stands for year, <b>MM</b> — month (padded with zeros),
		/// <b>DD</b> — day (padded with zeros), <b>hh</b> — hour (padded with zeros,
		/// 24-hour time), <b>mm</b> — minutes (padded with zeros),
		/// <b>ss</b> — seconds (padded with zeros).
		/// </summary>
		AddDate = 1,
		AddContextInfo = 2,
		/// <summary>
		/// Keep binary block data containing more than 75% of characters with codes
		/// 128-255 intact rather than replacing them with "{BINARY}" marker.
		/// </summary>
		BinaryAsText = 4
	}
}
namespace MailBee.AddressCheck
{
	/// <summary>
	/// Event fires after a portion of email addresses has been verified and
	/// the verification results are available to the host.
	/// </summary>
	/// <param name="sender">
	/// Not used.
	/// </param>
	/// <param name="e">
	/// Event arguments.<br />
	/// <see cref="T:MailBee.AddressCheck.VerifiedEventArgs">VerifiedEventArgs</see> class
	/// allows you to gain access to verified email addresses and MailBee-assigned verification status for each address.
	/// </param>
	public delegate void VerifiedEventHandler(object sender, VerifiedEventArgs e);
	/// <summary>
	/// Event fires before each invocation of the verification procedure runs.
	/// </summary>
	public delegate void VerifyingEventHandler(object sender, VerifyingEventArgs e);
}
namespace MailBee.Mime
{
	/// <summary>
	/// Options that specify behaviour of the attributes for &lt;a&gt; tag.
	/// </summary>
	[Flags]
	public enum AHRefTagAttributes
	{
		/// <summary>
		/// No attributes are valid for this tag.
		/// </summary>
		None = 0,
		/// <summary>
		/// Attributes <b>href</b> and <b>target</b> are valid.
		/// </summary>
		Target = 1,
		/// <summary>
		/// Attributes <b>href</b>, <b>class</b> and <b>style</b> are valid.
		/// </summary>
		ClassAndStyle = 2,
		/// <summary>
		/// Attributes <b>href</b>, and <b>onclick</b> are valid.
		/// </summary>
		Onclick = 4
	}
}
namespace MailBee.Security
{
	/// <summary>
	/// Type of a certificate file.
	/// </summary>
	public enum CertFileType
	{
		Cer,
		P7b,
		Pfx
	}
	/// <summary>
	/// Type of a CertificateStore object.
	/// </summary>
	public enum CertStoreType
	{
		/// <summary>
		/// Values are explicit, out of numeric order, and none is 0. A zero-initialized field
		/// therefore matches no member. The numbers themselves define the members, so renumbering
		/// changes the meaning of any stored or passed value.
		/// </summary>
		PublicFile = 8,
		System = 10,
		Memory = 2,
		Pkcs7Bytes = 5,
		SerializedBytes = 6,
		Ldap = 16,
		PfxFile = 17,
		PfxBytes = 18
	}
	/// <summary>
	/// A type of algorithm used for a particular cryptographic operation.
	/// </summary>
	public enum AlgorithmCategory
	{
		/// <summary>
		/// Unknown is the last value (4), not 0, so a zero-initialized value reads as
		/// DataEncryption.
		/// </summary>
		DataEncryption,
		Hash,
		KeyExchange,
		Signature,
		Unknown
	}
	/// <summary>
	/// Results of message signature verification.
	/// </summary>
	[Flags]
	public enum MessageVerificationFlags
	{
		/// <summary>
		/// Several problems can be set at once; for example MessageTampered | Untrusted = 17. None
		/// means no bit is set, so test single bits with a mask rather than by equality.
		/// </summary>
		None = 0,
		MessageTampered = 1,
		SignatureExpired = 2,
		SignerAndSenderDoNotMatch = 4,
		CertificateRevoked = 8,
		/// <summary>
		/// Certificate is signed neither by a trusted CA nor by its issuer.
		/// </summary>
		Untrusted = 16,
		/// <summary>
		/// All is 1 | 2 | 4 | 8 | 16. A new flag must be added to All as well, or masking with All
		/// drops it.
		/// </summary>
		All = 31
	}
	/// <summary>
	/// Types of DomainKeys signatures.
	/// </summary>
	[Flags]
	public enum DomainKeysTypes
	{
		/// <summary>
		/// DomainKeys is an email authentication system designed to verify the
		/// DNS domain of an email sender and the message integrity. The DomainKeys specification
		/// has been published as RFC 4870.
		/// </summary>
		DK = 1,
		/// <summary>
		/// DomainKeys Identified Mail.
		/// </summary>
		DKIM = 2,
		/// <summary>
		/// Both is DK | DKIM. No member equals 0, so default(DomainKeysTypes) and unassigned fields
		/// have no name.
		/// </summary>
		Both = 3
	}
	/// <summary>
	/// Type of the certificate store file.
	/// </summary>
	public enum CertStoreFileType
	{
		/// <summary>
		/// Microsoft serialized store file (<c>.sst</c>).
		/// </summary>
		Sst = 1,
		/// <summary>
		/// PKCS #7 certificate store file (<c>.p7b</c>).
		/// </summary>
		P7b,
		/// <summary>
		/// Certificate store file containing public key(s) and a private key (<c>.pfx</c>).
		/// </summary>
		Pfx
	}
	/// <summary>
	/// Return code of DomainKeys routines.
	/// </summary>
	/// <remarks>
	/// <see cref="F:MailBee.Security.DomainKeysVerifyResult.OK">OK</see> means that the signature is verified successfully, all other
	/// constants define reasons why the signature cannot be verified.
	/// </remarks>
	public enum DomainKeysVerifyResult
	{
		/// <summary>
		/// OK is 0, which is also the value of an unassigned field or
		/// default(DomainKeysVerifyResult). A result that was never set reads as OK.
		/// </summary>
		OK,
		MessageNotSigned,
		SignatureInvalidTag,
		SignatureExpired,
		DomainInvalid,
		DnsQueryFailed,
		DnsEntryInvalidTag,
		SignatureInvalid,
		PublicKeyBadFormat,
		Sha256NotSupported
	}
	/// <summary>
	/// Location of a system certificate store in the registry.
	/// </summary>
	public enum RegistryStoreLocation
	{
		/// <summary>
		/// Each value is a small number shifted left by 16: 65536 = 1 &lt;&lt; 16, 131072 = 2
		/// &lt;&lt; 16, 393216 = 6 &lt;&lt; 16. These are not bit flags; Users is not CurrentUser |
		/// LocalMachine, which would be 196608. No member is 0.
		/// </summary>
		CurrentUser = 65536,
		LocalMachine = 131072,
		Users = 393216
	}
	/// <summary>
	/// Defines when and how a secure connection is started.
	/// </summary>
	public enum SslStartupMode
	{
		Manual,
		OnConnect,
		UseStartTls,
		UseStartTlsIfSupported
	}
}
namespace MailBee.Outlook
{
	/// <summary>
	///  Method used to convert HTML body of messages to RTF.
	/// </summary>
	public enum HtmlToRtfConversionMethod
	{
		/// <summary>
		///  No conversion.
		/// </summary>
		None,
		/// <summary>
		///  MailBee will convert HTML body to RTF internally.
		/// </summary>
		Internal,
		/// <summary>
		///  MailBee will use the delegate that user provides
		///  to convert HTML body to RTF.
		/// </summary>
		UseDelegate
	}
	/// <summary>
	/// Delegate used to pass callback that is to be called by the class to convert
	/// message body in HTML format to RTF.
	/// </summary>
	/// <param name="sourceMsg">Message object that is being saved.</param>
	/// <param name="sourceHtml">Message body part in HTML format being converted.</param>
	/// <returns>Message body part in RTF format.</returns>
	internal delegate string HtmlToRtfConversionHandler(MailBee.Mime.MailMessage sourceMsg, string sourceHtml);
}
namespace MailBee.Outlook
{
	/// <summary>
	///  This is a delegate that is supposed to convert a byte array into a string.
	/// </summary>
	public delegate string ByteToStringConversionHandler(byte[] data);
	public enum RtfInEmlStorageMethod
	{
		None,
		AsAttachment,
		AsBodyPart
	}
}
namespace MailBee.Outlook
{
	/// <summary>
	///  Enumeration that defines particular type of storage objects.
	/// </summary>
	public enum PstItemType
	{
		/// <summary>
		///  This item is a regular email message.
		/// </summary>
		Message,
		/// <summary>
		///  This item is a regular contact item.
		/// </summary>
		Contact,
		/// <summary>
		///  This item is an RSS feed article.
		/// </summary>
		Rss,
		/// <summary>
		///  This item is a task.
		/// </summary>
		Task,
		/// <summary>
		///  This item is a calendar event.
		/// </summary>
		Appointment,
		/// <summary>
		///  This item is a journal entry.
		/// </summary>
		Activity,
		/// <summary>
		///  This type can not be recognized.
		/// </summary>
		Other,
		/// <summary>
		///  This item is a distribution list.
		/// </summary>
		DistList
	}
}
namespace MailBee.SmtpMail
{
	/// <summary>
	///  This handler type is fired when the component detects a temporary (transient) error.
	/// </summary>
	/// <param name="sender">
	///  Not used in MailBee.NET classes.
	/// </param>
	/// <param name="e">
	///  Event arguments.
	/// </param>
	public delegate void SmtpTransientErrorOccurredEventHandler(object sender, SmtpTransientErrorOccurredEventArgs e);
	/// <summary>
	/// This type of event is raised when the component is about to submit a message to the pickup folder.
	/// </summary>
	/// <param name="sender">Not used.</param>
	/// <param name="e">Event related data.</param>
	public delegate void SmtpSubmittingMessageToPickupFolderEventHandler(object sender, SmtpSubmittingMessageToPickupFolderEventArgs e);
	public delegate void SmtpSendingMessageEventHandler(object sender, SmtpSendingMessageEventArgs e);
	public delegate void SmtpMergingMessageEventHandler(object sender, SmtpMergingMessageEventArgs e);
	/// <summary>
	///  This type of event does not fire until all queued messages sent or the message queue is cleared.
	/// </summary>
	/// <param name="sender">
	///  Not used in MailBee.NET classes.
	/// </param>
	/// <param name="e">Event-related data.</param>
	public delegate void SmtpFinishingJobEventHandler(object sender, SmtpFinishingJobEventArgs e);
	/// <summary>
	///  This type of event is raised when the component has added a recipient
	///  to recipient list in the SMTP protocol dialog and the server accepted it.
	/// </summary>
	/// <param name="sender">
	///  Not used in MailBee.NET classes.
	/// </param>
	/// <param name="e">Event related data.</param>
	public delegate void SmtpMessageRecipientSubmittedEventHandler(object sender, SmtpMessageRecipientSubmittedEventArgs e);
	/// <summary>
	///  This type of event is raised when the component has submitted the
	///  address of the sender to the SMTP server and the server accepted it.
	/// </summary>
	/// <param name="sender">
	///  Not used in MailBee.NET classes.
	/// </param>
	/// <param name="e">Event related data.</param>
	public delegate void SmtpMessageSenderSubmittedEventHandler(object sender, SmtpMessageSenderSubmittedEventArgs e);
	/// <summary>
	///  This type of event is raised when the component has finished sending a message.
	/// </summary>
	/// <param name="sender">
	///  Not used in MailBee.NET classes.
	/// </param>
	/// <param name="e">Event related data.</param>
	public delegate void SmtpMessageSentEventHandler(object sender, SmtpMessageSentEventArgs e);
	/// <summary>
	/// Indicates that the component submitted a message to the pickup folder.
	/// </summary>
	/// <param name="sender">Not used.</param>
	/// <param name="e">Event related data.</param>
	public delegate void SmtpMessageSubmittedToPickupFolderEventHandler(object sender, SmtpMessageSubmittedToPickupFolderEventArgs e);
	/// <summary>
	/// Indicates that the component submitted a message to the server.
	/// </summary>
	/// <param name="sender">Not used.</param>
	/// <param name="e">Event related data.</param>
	public delegate void SmtpMessageSubmittedToServerEventHandler(object sender, SmtpMessageSubmittedToServerEventArgs e);
	/// <summary>
	/// This type of event is raised when the component has finished sending mail message specified
	/// by the <see cref="P:MailBee.SmtpMail.SmtpMessageDirectSendDoneEventArgs.Message">Message</see> property
	/// of the <b>e</b> argument.
	/// </summary>
	/// <param name="sender">Not used.</param>
	/// <param name="e">Event related data.</param>
	public delegate void SmtpMessageDirectSendDoneEventHandler(object sender, SmtpMessageDirectSendDoneEventArgs e);
	/// <summary>
	/// This type of event is raised when the component has done the MX lookup operation for particular mail message.
	/// </summary>
	/// <param name="sender">Not used.</param>
	/// <param name="e">Event related data.</param>
	public delegate void SmtpMessageMXLookupDoneEventHandler(object sender, SmtpMessageMXLookupDoneEventArgs e);
	/// <summary>
	///  This type of event is raised when the component has failed to send a message.
	/// </summary>
	/// <param name="sender">
	///  Not used in MailBee.NET classes.
	/// </param>
	/// <param name="e">Event related data.</param>
	public delegate void SmtpMessageNotSentEventHandler(object sender, SmtpMessageNotSentEventArgs e);
	public delegate void SmtpMessageDataChunkSentEventHandler(object sender, SmtpMessageDataChunkSentEventArgs e);
	/// <summary>
	/// Types of send errors that cause a message to be not sent.
	/// </summary>
	public enum SendFailureThreshold
	{
		/// <summary>
		/// A message will NOT be sent if at least one of its addressees has failed.
		/// </summary>
		Default = 0,
		/// <summary>
		/// Failed recipients are available in
		/// <see cref="P:MailBee.SmtpMail.SmtpMessageSentEventArgs.FailedRecipients">
		/// SmtpMessageSentEventArgs.FailedRecipients</see> property.
		/// </summary>
		AnyRecipientsFailed,
		/// <summary>
		/// A message NOT sent if ALL recipients failed.
		/// </summary>
		AllRecipientsFailed
	}
	/// <summary>
	/// A policy for handling 8bit data in SMTP messages to be sent.
	/// </summary>
	/// <remarks>
	/// This policy is relevant to case of unencoded 7bit/8bit MIME parts. Applying
	/// this policy makes the class consistent to 8-BITMIME SMTP extension as described in
	/// <see href="ftp://ftp.isi.edu/in-notes/rfc1652.txt">RFC 1652</see>.
	/// </remarks>
	public enum Smtp8bitDataConversion
	{
		/// <summary>
		/// 8bit message will be sent normally.
		/// </summary>
		DoNothing,
		/// <summary>
		/// 8bit message will be automatically converted into its 7bit representation,
		/// and the calling code is warned of this alteration.
		/// </summary>
		ConvertAndWarn,
		/// <summary>
		/// 8bit message will be automatically converted into its 7bit representation.
		/// This conversion will occur internally without the host being notified.
		/// </summary>
		ConvertAndForget,
		/// <summary>
		/// 8bit message will be sent normally, but the calling code is warned.
		/// </summary>
		WarnOnly,
		/// <summary>
		/// 8bit message will NOT be sent, exception will be thrown.
		/// </summary>
		ThrowException
	}
	public interface IMailBeeNegativeSmtpResponseException : IMailBeeNegativeTextResponseException, IMailBeeNegativeResponseException
	{
		int ResponseCode
		{
			get;
		}
		bool IsTransientError
		{
			get;
		}
	}
	internal interface IMailBeeSendException
	{
		MailBee.Mime.MailMessage MailMessage
		{
			get;
		}
		MailBee.Mime.EmailAddressCollection ActualRecipients
		{
			get;
		}
		string ActualSenderEmail
		{
			get;
		}
	}
	/// <summary>
	/// The kind of the delivery notification.
	/// </summary>
	[Flags]
	public enum DsnNotifyCondition
	{
		/// <summary>
		/// Do not do anything special for DSN.
		/// </summary>
		Default = 0,
		/// <summary>
		/// Failure, Delay and Success are independent bits; for example Failure | Delay = 3 selects
		/// two conditions.
		/// </summary>
		Failure = 1,
		Delay = 2,
		Success = 4,
		/// <summary>
		/// Equals to Success | Failure | Delay (1 | 2 | 4).
		/// </summary>
		Always = 7,
		/// <summary>
		/// Never (8) lies outside Always (7), so Always does not include it. A check such as (x
		/// &amp; Always) == Always ignores Never.
		/// </summary>
		Never = 8
	}
	/// <summary>
	/// Level of details in the notification.
	/// </summary>
	public enum DsnReturnPortion
	{
		/// <summary>
		/// Default (0) is neither Header nor FullMessage, and it is also the value of an unassigned
		/// field.
		/// </summary>
		Default = 0,
		/// <summary>
		/// Only Headers are included in the message.
		/// </summary>
		Header = 1,
		/// <summary>
		/// The whole outgoing message is included in the notification.
		/// </summary>
		FullMessage = 2
	}
}
namespace ByteUtil
{
	/// <summary>
	/// Members match the shape of System.ComponentModel.ISynchronizeInvoke. EndInvoke takes the
	/// IAsyncResult returned by BeginInvoke.
	/// </summary>
	internal interface IAsyncInvoker
	{
		bool InvokeRequired
		{
			get;
		}
		IAsyncResult BeginInvoke(Delegate method, object[] args);
		object EndInvoke(IAsyncResult result);
		object Invoke(Delegate method, object[] args);
	}
	[Flags]
	internal enum OptionFlags
	{
		None = 0,
		Option1 = 1,
		Option2 = 2,
		Option3 = 4,
		Option4 = 8,
		Option5 = 16,
		Option6 = 32,
		Option7 = 64,
		Option8 = 128,
		Option9 = 256,
		/// <summary>
		/// 511 is 2^9 - 1, exactly the nine flags Option1 through Option9 (1 + 2 + ... + 256). A
		/// tenth flag of 512 would be outside All unless All became 1023.
		/// </summary>
		All = 511
	}
	/// <summary>
	/// Offset and Length are signed. Their sum overflows for values near int.MaxValue: 2147483000 +
	/// 1000 wraps to a negative number in an unchecked context.
	/// </summary>
	internal struct RecordBlock
	{
		public Phase Phase;
		public int Offset;
		public int Length;
	}
	/// <summary>
	/// Ok is 0, so an unassigned field or default(ResultCode) reads as Ok. This type is distinct
	/// from App.Text.ResultCode.
	/// </summary>
	internal enum ResultCode
	{
		Ok = 0,
		No = 1,
		Bad = 2,
		Bye = 3,
		PreAuth = 4,
		Continuation = 5
	}
	internal delegate void EnvelopeParsedHandler(IResponseLine line, ResponseContext context);
	/// <summary>
	/// Same parameters as EnvelopeParsedHandler, but returns a Task. Completion and any exception
	/// are only observed when the caller awaits it.
	/// </summary>
	internal delegate Task ChunkHandler(IResponseLine line, ResponseContext context);
	internal delegate bool ItemFilter();
	/// <summary>
	/// BufferCallback and BlockCallback have identical signatures but are distinct delegate types,
	/// as are their Async forms. An instance of one cannot be assigned to the other, only wrapped,
	/// as in new BlockCallback(bufferCallback.Invoke).
	/// </summary>
	internal delegate void BufferCallback(byte[] buffer, int offset, int count, ResponseContext context);
	/// <summary>
	/// Initial is 0, the value of an unassigned field.
	/// </summary>
	internal enum State
	{
		Initial = 0,
		Running = 1,
		Completed = 2,
		Failed = 3
	}
	internal delegate Task BufferCallbackAsync(byte[] buffer, int offset, int count, ResponseContext context);
	internal enum Mode
	{
		Default = 0,
		Text = 1,
		Binary = 2,
		Raw = 3
	}
	internal enum Stage
	{
		Start = 0,
		Body = 1,
		End = 2
	}
	/// <summary>
	/// Each On method has a matching Has probe, so a caller can test for a listener before building
	/// the argument object.
	/// </summary>
	internal interface IDataSink
	{
		bool HasErrorHandler();
		void OnError(MailBee.ErrorEventArgs e);
		bool HasLogHandler();
		void OnLogNewEntry(MailBee.LogNewEntryEventArgs e);
	}
	/// <summary>
	/// Values rise in session order from None (0) to Disconnecting (6). Any numeric comparison
	/// between phases depends on this order.
	/// </summary>
	internal enum Phase
	{
		None = 0,
		Connecting = 1,
		Connected = 2,
		Authenticating = 3,
		Authenticated = 4,
		Selected = 5,
		Disconnecting = 6
	}
	/// <summary>
	/// The sync and async forms share one parameter list; only the return type differs.
	/// </summary>
	internal delegate void ChunkCallback(AppendOptions options, byte[] data, ResponseContext context);
	internal delegate Task ChunkCallbackAsync(AppendOptions options, byte[] data, ResponseContext context);
	internal delegate void ItemCallback(ResponseItem item, ResponseContext context);
	internal delegate void BlockCallback(byte[] buffer, int offset, int count, ResponseContext context);
	internal delegate Task BlockCallbackAsync(byte[] buffer, int offset, int count, ResponseContext context);
}
namespace App.Text
{
	/// <summary>
	/// Fields map onto native memory in declaration order, so reordering, adding or retyping a
	/// field changes the layout. No field needs more than 8-byte alignment, so Pack = 8 leaves
	/// natural alignment in place. The struct is 80 bytes in a 64-bit process, with 4 bytes of
	/// padding after Flags and after DataLength. It is 56 bytes in a 32-bit process, where all 14
	/// fields are 4 bytes.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 8)]
	internal struct NativeHeader
	{
		public int Size;
		public int Version;
		public IntPtr Owner;
		public IntPtr Instance;
		public int Flags;
		public IntPtr Data;
		public int DataLength;
		public IntPtr Extra;
		public int ExtraLength;
		public int Left;
		public int Top;
		public int Width;
		public int Height;
		public int Reserved;
	}
	/// <summary>
	/// Stores edges rather than a width and height. Width comes from Right - Left in uint
	/// arithmetic, which wraps when Right &lt; Left in an unchecked context: 5 - 10 gives
	/// 4294967291.
	/// </summary>
	internal struct NativeBounds
	{
		public uint Left;
		public uint Top;
		public uint Right;
		public uint Bottom;
	}
	/// <summary>
	/// The struct is 16 bytes on 64-bit (4 bytes of padding after Size) and 8 bytes on 32-bit.
	/// NativeSlot has the same shape but is a separate type.
	/// </summary>
	internal struct NativeHandle
	{
		public uint Size;
		public IntPtr Handle;
	}
	/// <summary>
	/// Two ints followed by a pointer: 16 bytes on 64-bit and 12 bytes on 32-bit. NativeSpan has
	/// the identical shape but is not interchangeable without copying the fields.
	/// </summary>
	internal struct NativeRange
	{
		public int Start;
		public int Length;
		public IntPtr Data;
	}
	/// <summary>
	/// Five uints and no pointers, so the struct is 20 bytes regardless of process bitness.
	/// </summary>
	internal struct NativeStat
	{
		public uint Low;
		public uint High;
		public uint Count;
		public uint Flags;
		public uint Reserved;
	}
	/// <summary>
	/// This ResultCode is a different type from ByteUtil.ResultCode, although both have Ok = 0.
	/// Code that imports both namespaces needs qualified names, and converting one to the other
	/// takes an explicit cast.
	/// </summary>
	internal enum ResultCode
	{
		Ok = 0,
		/// <summary>
		/// Success duplicates Ok, both being 0. The name reported for a zero value may be either
		/// one, and the two cannot appear as separate case labels.
		/// </summary>
		Success = 0,
		Warning = 1,
		Error = 2
	}
	/// <summary>
	/// Its size always equals IntPtr.Size, which is 4 or 8.
	/// </summary>
	internal struct NativePointer
	{
		public IntPtr Value;
	}
	internal struct NativeSlot
	{
		public uint Size;
		public IntPtr Value;
	}
	internal struct NativeSpan
	{
		public int Offset;
		public int Length;
		public IntPtr Data;
	}
	/// <summary>
	/// Adds a total count to the BlockCallback parameter list. ResponseContext is reached through
	/// global:: because it lives in the ByteUtil namespace.
	/// </summary>
	internal delegate void ReadCallback(byte[] buffer, int offset, int count, int total, global::ByteUtil.ResponseContext context);
}
namespace App.Contracts
{
	internal delegate void ProgressCallback(object sender, ProgressInfo info);
	/// <summary>
	/// Count is settable here, whereas IItemCount.Count is read-only.
	/// </summary>
	internal interface ICounter
	{
		int Count
		{
			get;
			set;
		}
	}
	/// <summary>
	/// Parent is a Streams.IContainer, which itself extends INamedSource. A container is thus also
	/// a named source and can be the child of another container.
	/// </summary>
	internal interface INamedSource
	{
		string Name
		{
			get;
		}
		bool IsContainer
		{
			get;
		}
		bool IsReadOnly
		{
			get;
		}
		global::Streams.IContainer Parent
		{
			get;
		}
		bool Delete();
		bool Rename(string newName);
	}
	/// <summary>
	/// Count is a method here, unlike ICounter.Count and IItemCount.Count, which are properties.
	/// Listener is write-only.
	/// </summary>
	internal interface IRecordSet
	{
		void RemoveAt(int index);
		IByteSource Get(int index);
		IByteSource[] GetRange(int start, int count);
		RecordListener Listener
		{
			set;
		}
		int Count();
	}
	internal interface IVisitor
	{
		void Visit(IVisitable item);
	}
	internal interface INode
	{
		INode Next
		{
			get;
			set;
		}
		INode Previous
		{
			get;
			set;
		}
	}
	internal interface IStreamSink
	{
		void Write(System.IO.Stream stream);
	}
	internal interface IByteSource
	{
		byte[] Data
		{
			get;
		}
	}
	/// <summary>
	/// ICollection supplies only Count, CopyTo, IsSynchronized and SyncRoot. The mutators declared
	/// here take object, so any argument type compiles at the call site.
	/// </summary>
	internal interface IByteCollection : System.Collections.ICollection, System.Collections.IEnumerable
	{
		void Add(object item);
		bool Contains(object item);
		void Remove(object item);
		void Clear();
	}
	internal interface IStreamWriter
	{
		void Write(byte[] data);
		void Write(System.IO.Stream stream);
		/// <summary>
		/// Every object already has a public ToString, so an implementing class satisfies this
		/// member without declaring its own.
		/// </summary>
		string ToString();
		void Append(byte[] data);
	}
}
namespace Scoring
{
	internal enum TransferStatus
	{
		Pending = 0,
		InProgress = 1,
		Completed = 2,
		Failed = 3
	}
	/// <summary>
	/// default(TransferRecord) has null Name and Message and a Status of Pending (0).
	/// </summary>
	internal struct TransferRecord
	{
		public string Name;
		public TransferStatus Status;
		public string Message;
	}
	/// <summary>
	/// Adds four probe-and-notify pairs for sending and receiving on top of IDataSink's error and
	/// log pairs. All four use DataTransferEventArgs.
	/// </summary>
	internal interface IRelayHandler : global::ByteUtil.IDataSink
	{
		bool HasDataSendingHandler();
		void OnDataSending(MailBee.DataTransferEventArgs e);
		bool HasDataSentHandler();
		void OnDataSent(MailBee.DataTransferEventArgs e);
		bool HasDataReceivingHandler();
		void OnDataReceiving(MailBee.DataTransferEventArgs e);
		bool HasDataReceivedHandler();
		void OnDataReceived(MailBee.DataTransferEventArgs e);
	}
}
namespace Streams
{
	internal interface IItemCount : global::App.Contracts.INamedSource
	{
		int Count
		{
			get;
		}
	}
	internal interface IEnumerableNodes : global::App.Contracts.INode
	{
		IEnumerator<NodeItem> Items
		{
			get;
		}
		void Add(NodeItem item);
		/// <summary>
		/// The new modifier hides INode.Next rather than overriding it. A single public Next
		/// property of type INode in an implementing class satisfies both interface members.
		/// Explicit implementations could give the two different behavior depending on the
		/// reference type used.
		/// </summary>
		new global::App.Contracts.INode Next
		{
			get;
			set;
		}
		new global::App.Contracts.INode Previous
		{
			get;
			set;
		}
	}
	internal interface ICursor : global::Binary.IBinaryWriter
	{
		global::Binary.IBinaryWriter Reserve(int size);
	}
	/// <summary>
	/// Enumerable two ways: through Children, an IEnumerator, and through
	/// IEnumerable&lt;INamedSource&gt;, which foreach uses. An enumerator cannot reliably be
	/// rewound because Reset is optional, so a second walk needs a new one.
	/// </summary>
	internal interface IContainer : global::App.Contracts.INamedSource, IEnumerable<global::App.Contracts.INamedSource>, System.Collections.IEnumerable
	{
		IEnumerator<global::App.Contracts.INamedSource> Children
		{
			get;
		}
		bool HasChildren
		{
			get;
		}
		int ChildCount
		{
			get;
		}
		global::App.Contracts.INamedSource Find(string name);
		IItemCount AddItem(string name, System.IO.Stream data);
		IItemCount AddItem(string name, int size, global::App.Contracts.IVisitor writer);
		IContainer AddContainer(string name);
		global::App.Contracts.ContainerSettings Settings
		{
			get;
			set;
		}
		bool Remove(string name);
	}
}
namespace App.Delivery
{
	internal interface ISendPolicy
	{
		bool Allow(MailBee.Mime.MailMessage message, string senderEmail, MailBee.Mime.EmailAddressCollection recipients, MailBee.SmtpMail.DeliveryNotificationOptions notifications, DeliveryContext context, string host, global::Scoring.ScoringOptions options);
	}
	internal enum ReadMode
	{
		Sequential = 0,
		Random = 1
	}
	/// <summary>
	/// Explicit values are declared out of order (6, 4, 5, 1), so compare by number, not by
	/// declaration position. The values 0, 2 and 3 have no name, and that includes
	/// default(Priority).
	/// </summary>
	internal enum Priority
	{
		Highest = 6,
		Normal = 4,
		High = 5,
		Low = 1
	}
	/// <summary>
	/// The uint base matches the uint fields this value is stored in. Aligned is 1.
	/// </summary>
	internal enum Alignment : uint
	{
		None = 0u,
		Aligned = 1u
	}
	/// <summary>
	/// Every field is 4 bytes and none is a pointer, so the layout is 32 bytes in both 32- and
	/// 64-bit processes. Size, Version and Flags are unsigned while the rest are signed, so moving
	/// a value between the two groups needs an explicit cast.
	/// </summary>
	internal struct Header
	{
		public uint Size;
		public uint Version;
		public uint Flags;
		public int Offset;
		public int Length;
		public int Count;
		public int Type;
		public int Reserved;
	}
	/// <summary>
	/// DataBlob is embedded by value, not by pointer. Ref is therefore 24 bytes in a 64-bit process
	/// (ObjectId 8, then DataBlob's uint, 4 bytes of padding and its IntPtr) and 12 bytes in a
	/// 32-bit one. KeyInfo, SignerData, RecipientData and SignedData each inline this full size.
	/// </summary>
	internal struct Ref
	{
		public IntPtr ObjectId;
		public DataBlob Parameters;
	}
	internal struct Item
	{
		public uint Length;
		public IntPtr Data;
	}
	/// <summary>
	/// Layout is 32 bytes in a 64-bit process: 4 bytes of padding after Flags to align Data, and 4
	/// bytes of tail padding after Reserved. It is 20 bytes in a 32-bit process.
	/// </summary>
	internal struct Header2
	{
		public uint Size;
		public uint EncodingType;
		public uint Flags;
		public IntPtr Data;
		public uint Reserved;
	}
	/// <summary>
	/// Two Ref values are inlined here. With default packing the struct is 152 bytes in a 64-bit
	/// process, because every uint count placed before a pointer is followed by 4 bytes of padding.
	/// In a 32-bit process it is 84 bytes: 15 four-byte fields plus two 12-byte Refs.
	/// </summary>
	internal struct SignerData
	{
		public uint Size;
		public uint Version;
		public IntPtr Info;
		public Ref Algorithm;
		public IntPtr AlgorithmParameters;
		public uint AttributeCount;
		public IntPtr Attributes;
		public uint ExtraAttributeCount;
		public IntPtr ExtraAttributes;
		public uint CertificateCount;
		public IntPtr Certificates;
		public uint CrlCount;
		public IntPtr Crls;
		public uint Flags;
		public uint KeySpec;
		public Ref EncryptionAlgorithm;
		public IntPtr EncryptionParameters;
	}
	internal struct CountedBlob
	{
		public uint Count;
		public ByteBlob Blob;
	}
	/// <summary>
	/// VersionPair is inlined as two uints directly after Size. On 64-bit, Handle lands at offset
	/// 16 and Items at 32 after 4 bytes of padding behind Count, for 48 bytes in total. On 32-bit
	/// the struct is 36 bytes.
	/// </summary>
	internal struct EnvelopeData
	{
		public uint Size;
		public VersionPair Version;
		public uint Flags;
		public IntPtr Handle;
		public uint Count;
		public IntPtr Items;
		public int Status;
		public uint Reserved;
	}
	/// <summary>
	/// Each uint that precedes a pointer is padded to 8 bytes on 64-bit, giving 64 bytes in total.
	/// On 32-bit the struct is 36 bytes.
	/// </summary>
	internal struct Span
	{
		public uint Size;
		public uint Flags;
		public IntPtr Data;
		public uint CertificateCount;
		public IntPtr Certificates;
		public uint CrlCount;
		public IntPtr Crls;
		public uint Length;
		public IntPtr Buffer;
	}
	internal struct CallbackInfo
	{
		public uint Size;
		public EncodeCallback Callback;
	}
	internal interface IJobFilter
	{
		bool Accept(MailBee.SmtpMail.SendMailJob job);
	}
	/// <summary>
	/// Attached is 0, the value of an unassigned field.
	/// </summary>
	internal enum EncodeMode
	{
		Attached = 0,
		Detached = 1
	}
	/// <summary>
	/// uint-based, with gapped explicit values (1, 4, 5, 7) and no 0 member, so
	/// default(ContentKind) has no name.
	/// </summary>
	internal enum ContentKind : uint
	{
		Data = 1u,
		Signed = 4u,
		Hashed = 5u,
		Enveloped = 7u
	}
	/// <summary>
	/// A Ref followed by a BitBlob, both inlined: 48 bytes on 64-bit and 24 bytes on 32-bit.
	/// </summary>
	internal struct KeyInfo
	{
		public Ref Algorithm;
		public BitBlob PublicKey;
	}
	/// <summary>
	/// DataBlob, ByteBlob and Item have the same shape, a uint length followed by a pointer, but
	/// they are distinct types. One cannot be assigned to another without copying the fields. Each
	/// is 16 bytes in a 64-bit process (4 bytes of padding after Length) and 8 bytes in a 32-bit
	/// one.
	/// </summary>
	internal struct DataBlob
	{
		public uint Length;
		public IntPtr Data;
	}
	/// <summary>
	/// Unlike DataBlob, a third uint follows the pointer. That makes the struct 24 bytes in a
	/// 64-bit process (padding after Length and after UnusedBits) and 12 bytes in a 32-bit one.
	/// </summary>
	internal struct BitBlob
	{
		public uint Length;
		public IntPtr Data;
		public uint UnusedBits;
	}
	/// <summary>
	/// Callback is a raw pointer. If it comes from Marshal.GetFunctionPointerForDelegate, the
	/// delegate has to stay referenced from managed code for as long as native code can call
	/// through the pointer. Otherwise the garbage collector may collect it.
	/// </summary>
	internal struct StreamInfo
	{
		public uint Size;
		public uint Flags;
		public IntPtr Context;
		public IntPtr Callback;
		public IntPtr Reserved;
	}
	/// <summary>
	/// The inlined Ref starts at offset 16 on 64-bit, and the struct ends at 56 bytes. On 32-bit it
	/// is 36 bytes.
	/// </summary>
	internal struct RecipientData
	{
		public uint Size;
		public uint Flags;
		public IntPtr Info;
		public Ref Algorithm;
		public IntPtr AlgorithmParameters;
		public uint KeyType;
		public uint Reserved;
	}
	/// <summary>
	/// Both CountedBlob members are inlined. The struct is 72 bytes on 64-bit (Size padded to 8, 24
	/// + 24, three 4-byte fields, 4 bytes of tail padding) and 40 bytes on 32-bit.
	/// </summary>
	internal struct AttributeData
	{
		public uint Size;
		public CountedBlob First;
		public CountedBlob Second;
		public uint Flags;
		public int Status;
		public uint Reserved;
	}
	/// <summary>
	/// Same layout as DataBlob. CountedBlob embeds it by value, which makes CountedBlob 24 bytes on
	/// 64-bit (Count, 4 bytes of padding, then 16) and 12 bytes on 32-bit.
	/// </summary>
	internal struct ByteBlob
	{
		public uint Length;
		public IntPtr Data;
	}
	/// <summary>
	/// Two uints, 8 bytes in any process, inlined by value into EnvelopeData.
	/// </summary>
	internal struct VersionPair
	{
		public uint Major;
		public uint Minor;
	}
	/// <summary>
	/// CallbackInfo is inlined by value, so SignedData's size and the offsets of
	/// EncryptionAlgorithm and EncryptionParameters also depend on how EncodeCallback marshals.
	/// </summary>
	internal struct SignedData
	{
		public uint Size;
		public IntPtr Provider;
		public IntPtr Info;
		public uint KeySpec;
		public Ref HashAlgorithm;
		public IntPtr HashParameters;
		public uint AttributeCount;
		public IntPtr Attributes;
		public uint ExtraAttributeCount;
		public IntPtr ExtraAttributes;
		public CallbackInfo Callback;
		public Ref EncryptionAlgorithm;
		public IntPtr EncryptionParameters;
	}
}
namespace Core
{
	internal interface IWriter
	{
		void Write(WriteTarget target);
	}
	/// <summary>
	/// Values are Windows code page numbers as accepted by Encoding.GetEncoding(int). Under .NET
	/// Core most non-Unicode pages here, such as 1251 or 932, are only available after
	/// CodePagesEncodingProvider.Instance has been registered with Encoding.RegisterProvider.
	/// UTF-16 (1200, 1201), UTF-8 (65001), US-ASCII (20127) and ISO-8859-1 (28591) are built in.
	/// </summary>
	internal enum CodePage
	{
		/// <summary>
		/// GetEncoding(0) returns the platform default encoding. That is UTF-8 under .NET Core but
		/// the system ANSI code page under .NET Framework, so Default can decode the same bytes
		/// differently depending on the runtime.
		/// </summary>
		Default = 0,
		Ebcdic = 37,
		ShiftJis = 932,
		Gb2312 = 936,
		Korean = 949,
		Utf16 = 1200,
		Utf16BigEndian = 1201,
		Windows1250 = 1250,
		Windows1251 = 1251,
		Windows1252 = 1252,
		Windows1253 = 1253,
		Windows1254 = 1254,
		Windows1255 = 1255,
		Windows1256 = 1256,
		Windows1257 = 1257,
		Windows1258 = 1258,
		Johab = 1361,
		MacRoman = 10000,
		MacJapanese = 10001,
		MacChineseTraditional = 10002,
		MacKorean = 10003,
		MacArabic = 10004,
		MacHebrew = 10005,
		MacGreek = 10006,
		MacCyrillic = 10007,
		MacChineseSimplified = 10008,
		MacRomanian = 10010,
		MacUkrainian = 10017,
		MacThai = 10021,
		MacCentralEurope = 10029,
		MacIcelandic = 10079,
		MacTurkish = 10081,
		MacCroatian = 10082,
		UsAscii = 20127,
		Koi8R = 20866,
		Iso88591 = 28591,
		Iso88592 = 28592,
		Iso88593 = 28593,
		Iso88594 = 28594,
		Iso88595 = 28595,
		Iso88596 = 28596,
		Iso88597 = 28597,
		Iso88598 = 28598,
		Iso88599 = 28599,
		Iso2022Jp = 50220,
		Iso2022JpKana = 50221,
		Iso2022JpSio = 50222,
		Iso2022Kr = 50225,
		EucJp = 51932,
		EucKr = 51949,
		HzGb2312 = 52936,
		Gb18030 = 54936,
		Utf7 = 65000,
		Utf8 = 65001,
		/// <summary>
		/// Unicode shares the value 1200 with Utf16. Enum.ToString and Enum.GetName may therefore
		/// return either name for that code page. A switch also cannot have separate cases for
		/// both, because duplicate case labels do not compile.
		/// </summary>
		Unicode = 1200
	}
}
