using System;

namespace MailBee.Mime
{
	/// <summary>
	/// The parts of a message that a mail merge replaces text in.
	/// </summary>
	[Flags]
	internal enum MailMergeTargets
	{
		None = 0,
		BodyHtmlText = 1,
		BodyPlainText = 2,
		From = 4,
		Recipients = 8,
		ReplyTo = 16,
		Subject = 32,
		Other = 64
	}
}
