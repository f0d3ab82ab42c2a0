namespace MailBee
{
	/// <summary>
	/// The texts of log lines and error descriptions; {n} placeholders are filled by the caller.
	/// </summary>
	internal class Resources
	{
		public static readonly Resources Instance = new Resources();

		public string ErrorDesc_OutlookPstUnableToParseTableBadType { get { return "Unable to parse the table: the heap signature is not 0xEC, or the table is not of the expected type."; } }
		public string ErrorDesc_OutlookPstUnableToParseTableBadType0 { get { return "Unable to parse the table: unknown table type 0x{0}."; } }
		public string ErrorDesc_OutlookPstUnableToParseTable0 { get { return "Unable to parse the table: the BTH header signature is {0}, not 0xB5."; } }
		public string ErrorDesc_OutlookPstIOExceptionReadingSubNode0 { get { return "I/O error while reading sub-node {0}."; } }
		public string ErrorDesc_OutlookPstAttachmentIsEmpty { get { return "The attachment has no content."; } }
		public string ErrorDesc_OutlookPstMissingAttachmentDescriptorItemFor0 { get { return "The sub-node {0} that holds the attachment content is missing."; } }
		public string ErrorDesc_OutlookPstNotPstFile { get { return "The file is not a PST file."; } }
		public string ErrorDesc_OutlookPstBlockNotFound0 { get { return "Block {0} is not in the block B-tree."; } }
		public string ErrorDesc_ProxyRefused01 { get { return "The proxy server {0}:{1} refused to open the tunnel."; } }
	}
}
