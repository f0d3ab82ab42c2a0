using System.IO;
using System.Text;
using MailBee.Mime;
using Xunit;

namespace Mail.Tests
{
	public class MimeTests
	{
		private static MailMessage Load(string name)
		{
			MailMessage message = new MailMessage();
			message.LoadMessage(File.ReadAllBytes(Path.Combine("Data", "Mime", name)));
			return message;
		}

		[Fact]
		public void PlainMessageLoads()
		{
			MailMessage m = Load("plain.eml");
			Assert.Equal("Meeting notes  for Tuesday", m.Subject);
			Assert.Equal("\"Alice Smith\" <alice@example.org>", m.From.ToString());
			Assert.Equal("bob@example.net, \"Carol, C.\" <carol@example.net>", m.To.ToString());
			Assert.Equal("dave@example.net, erin@example.net", m.Cc.ToString());
			Assert.Equal("\"Alice\" <alice.replies@example.org>", m.ReplyTo.ToString());
			Assert.Equal(4, m.GetAllRecipients().Count);
			Assert.Equal("Thunderbird", m.XMailer);
			Assert.Equal("Hi Bob,\r\n\r\nthe meeting moves to Tuesday 10:00.\r\n-- \r\nAlice\r\n", m.BodyPlainText);
			Assert.Equal("", m.BodyHtmlText);
			Assert.Empty(m.Attachments);
			Assert.Single(m.BodyParts);
			Assert.Equal("from client.example.org (client [192.0.2.7])\tby mx.example.net; Tue, 16 Jan 2024 09:12:01 +0100",
				m.Headers.Items("received")[0].Value);
			Assert.Null(m.Headers.Items("X-None"));
		}
	}
}
