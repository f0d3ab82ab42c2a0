namespace MailBee
{
	/// <summary>
	/// The texts of log lines and error descriptions; {n} placeholders are filled by the caller.
	/// </summary>
	internal class Resources
	{
		public static readonly Resources Instance = new Resources();

		public string Log_LoggedInAs0 => "Logged in as {0}.";
		public string Log_ImapPreauthenticatedUser => "<preauthenticated>";
		public string Log_ImapGetCapabilitiesViaCapability => "Asking the server for its capabilities.";
		public string ErrorDesc_StartTlsNotAvailable => "The server does not support STARTTLS; the connection stays unencrypted.";
		public string Log_ImapManageFolder0 => "Folder command for \"{0}\".";
		public string Log_ImapRenameFolder0To1 => "Renaming folder \"{0}\" to \"{1}\".";
		public string Log_ImapSelectFolder0 => "Selecting folder \"{0}\".";
		public string Log_ImapCloseFolder => "Closing the selected folder.";
		public string Log_ImapExpunge => "Expunging the deleted messages.";
		public string Log_ImapExpunge0 => "Expunging the deleted messages with UIDs {0}.";
		public string Log_ImapFolderStatus0 => "Getting the status of folder \"{0}\".";
		public string Log_ImapFolderQuota0 => "Getting the quota of folder \"{0}\".";
		public string Log_ImapGettingQuotaFromList => "Reading a QUOTA response.";
		public string Log_ImapMatchingQuotaFound => "Found the quota of the folder's quota root.";
		public string Log_ImapWillDownloadFoldersOf0Matching1 => "Listing the folders of \"{0}\" matching \"{1}\".";
		public string Log_ImapDownloadFoldersDone => "Folders listed.";
		public string Log_ImapWillSort => "Sorting messages.";
		public string Log_ImapSortDone => "Messages sorted.";
		public string Log_ImapWillSearch => "Searching messages.";
		public string Log_ImapSearchDone => "Messages searched.";
		public string Log_ImapWillDownloadEnvelopes => "Downloading envelopes.";
		public string Log_ImapDownloadEnvelopesDone => "Envelopes downloaded.";
		public string Log_ImapNamespace => "Getting the namespaces.";
		public string Log_ImapSetMessageFlags => "Setting message flags.";
		public string Log_ImapWillUploadMessageTo0 => "Uploading a message to folder \"{0}\".";
		public string Log_ImapUploadMessageDone => "Message uploaded.";
		public string Log_ImapWillCopyMessagesTo0 => "Copying messages to folder \"{0}\".";
		public string Log_ImapCopyMessagesDone => "Messages copied.";
		public string Log_ImapWillMoveMessagesTo0 => "Moving messages to folder \"{0}\".";
		public string Log_ImapMoveMessagesDone => "Messages moved.";
		public string Log_ImapWillIdle => "Starting to idle.";
		public string Log_ImapWillFinishIdling => "Finishing idling.";
		public string Log_ImapIdleDone => "Idling finished.";
	}
}
