/*
 * Supplies fixed English texts for PST parsing errors, proxy errors and IMAP session logging
 * through one shared instance, and each property returns a constant literal, so every caller sees
 * the same text. The digits in a property name list the placeholders its text holds, e.g.
 * Log_ImapRenameFolder0To1 has {0} and {1}, while a name with no digits has none. None of the
 * texts holds a literal brace, so each can go through string.Format as it stands.
 */
namespace MailBee
{
	/// <summary>
	/// The texts of log lines and error descriptions; {n} placeholders are filled by the caller.
	/// </summary>
	internal class Resources
	{
		/// <summary>
		/// The properties are instance members, so callers reach them through this one object; the
		/// field is readonly, so the reference stays the same once the type is initialized.
		/// </summary>
		public static readonly Resources Instance = new Resources();

		/// <summary>
		/// One text covers two different failures; the variant with 0 names the type found instead.
		/// </summary>
		public string ErrorDesc_OutlookPstUnableToParseTableBadType { get { return "Unable to parse the table: the heap signature is not 0xEC, or the table is not of the expected type."; } }
		/// <summary>
		/// The 0x prefix is part of the text, so the caller passes only the hex digits, e.g. 7C for
		/// 0x7C.
		/// </summary>
		public string ErrorDesc_OutlookPstUnableToParseTableBadType0 { get { return "Unable to parse the table: unknown table type 0x{0}."; } }
		/// <summary>
		/// Unlike the text above, no 0x prefix is added here, so {0} is printed exactly as the
		/// caller formats it.
		/// </summary>
		public string ErrorDesc_OutlookPstUnableToParseTable0 { get { return "Unable to parse the table: the BTH header signature is {0}, not 0xB5."; } }
		public string ErrorDesc_OutlookPstIOExceptionReadingSubNode0 { get { return "I/O error while reading sub-node {0}."; } }
		public string ErrorDesc_OutlookPstAttachmentIsEmpty { get { return "The attachment has no content."; } }
		public string ErrorDesc_OutlookPstMissingAttachmentDescriptorItemFor0 { get { return "The sub-node {0} that holds the attachment content is missing."; } }
		public string ErrorDesc_OutlookPstNotPstFile { get { return "The file is not a PST file."; } }
		public string ErrorDesc_OutlookPstBlockNotFound0 { get { return "Block {0} is not in the block B-tree."; } }
		/// <summary>
		/// {0} and {1} are joined by a colon, so a host and 1080 give "host:1080".
		/// </summary>
		public string ErrorDesc_ProxyRefused01 { get { return "The proxy server {0}:{1} refused to open the tunnel."; } }
		public string Log_LoggedInAs0 { get { return "Logged in as {0}."; } }
		/// <summary>
		/// Has no placeholder, so it can itself be passed as the {0} of Log_LoggedInAs0, giving
		/// "Logged in as &lt;preauthenticated&gt;."
		/// </summary>
		public string Log_ImapPreauthenticatedUser { get { return "<preauthenticated>"; } }
		public string Log_ImapGetCapabilitiesViaCapability { get { return "Asking the server for its capabilities."; } }
		public string ErrorDesc_StartTlsNotAvailable { get { return "The server does not support STARTTLS; the connection stays unencrypted."; } }
		/// <summary>
		/// The escaped quotes put quotes around the folder name in the output, e.g. Selecting
		/// folder "INBOX".
		/// </summary>
		public string Log_ImapManageFolder0 { get { return "Folder command for \"{0}\"."; } }
		public string Log_ImapRenameFolder0To1 { get { return "Renaming folder \"{0}\" to \"{1}\"."; } }
		public string Log_ImapSelectFolder0 { get { return "Selecting folder \"{0}\"."; } }
		public string Log_ImapCloseFolder { get { return "Closing the selected folder."; } }
		/// <summary>
		/// This variant expunges without a UID list; the one below is used when {0} lists the UIDs.
		/// </summary>
		public string Log_ImapExpunge { get { return "Expunging the deleted messages."; } }
		public string Log_ImapExpunge0 { get { return "Expunging the deleted messages with UIDs {0}."; } }
		public string Log_ImapFolderStatus0 { get { return "Getting the status of folder \"{0}\"."; } }
		public string Log_ImapFolderQuota0 { get { return "Getting the quota of folder \"{0}\"."; } }
		public string Log_ImapGettingQuotaFromList { get { return "Reading a QUOTA response."; } }
		public string Log_ImapMatchingQuotaFound { get { return "Found the quota of the folder's quota root."; } }
		/// <summary>
		/// {0} takes the parent folder and {1} the pattern, in that order.
		/// </summary>
		public string Log_ImapWillDownloadFoldersOf0Matching1 { get { return "Listing the folders of \"{0}\" matching \"{1}\"."; } }
		public string Log_ImapDownloadFoldersDone { get { return "Folders listed."; } }
		/// <summary>
		/// From here the texts come in pairs, one worded as work starting and a Done one as work
		/// finished, e.g. Log_ImapWillSort and Log_ImapSortDone.
		/// </summary>
		public string Log_ImapWillSort { get { return "Sorting messages."; } }
		public string Log_ImapSortDone { get { return "Messages sorted."; } }
		public string Log_ImapWillSearch { get { return "Searching messages."; } }
		public string Log_ImapSearchDone { get { return "Messages searched."; } }
		public string Log_ImapWillDownloadEnvelopes { get { return "Downloading envelopes."; } }
		public string Log_ImapDownloadEnvelopesDone { get { return "Envelopes downloaded."; } }
		public string Log_ImapNamespace { get { return "Getting the namespaces."; } }
		public string Log_ImapSetMessageFlags { get { return "Setting message flags."; } }
		public string Log_ImapWillUploadMessageTo0 { get { return "Uploading a message to folder \"{0}\"."; } }
		public string Log_ImapUploadMessageDone { get { return "Message uploaded."; } }
		public string Log_ImapWillCopyMessagesTo0 { get { return "Copying messages to folder \"{0}\"."; } }
		public string Log_ImapCopyMessagesDone { get { return "Messages copied."; } }
		public string Log_ImapWillMoveMessagesTo0 { get { return "Moving messages to folder \"{0}\"."; } }
		public string Log_ImapMoveMessagesDone { get { return "Messages moved."; } }
		/// <summary>
		/// Idling has three texts instead of a pair: start, finishing and finished.
		/// </summary>
		public string Log_ImapWillIdle { get { return "Starting to idle."; } }
		public string Log_ImapWillFinishIdling { get { return "Finishing idling."; } }
		public string Log_ImapIdleDone { get { return "Idling finished."; } }
	}
}
