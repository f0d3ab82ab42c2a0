// Placeholders for types that other areas own, so that ObjectsEncrypt_2018761_obf.cs compiles
// before they land. The owner deletes a line here when its real type comes into the build.
namespace MailBee.ImapMail
{
	public class ImapMessageStatusEventArgs : System.EventArgs { }
	public class ImapEnvelopeDataChunkReceivedEventArgs : System.EventArgs { }
	public class ImapEnvelopeDownloadedEventArgs : System.EventArgs { }
	public class ImapServerStatusEventArgs : System.EventArgs { }
	public class ImapIdlingEventArgs : System.EventArgs { }
}

namespace ByteUtil
{
	internal interface IResponseLine { }
	internal class AppendOptions { }
}
