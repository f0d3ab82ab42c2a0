/*
 * Tests parse sample .eml files into MailMessage objects and check decoded headers and address
 * lists, plain and HTML bodies, attachments and enclosed messages, the normalized raw bytes, and
 * input that has been cut short. Load is the shared entry point for these tests and for
 * MailHelpersTests. It reads files under Data relative to the working directory, so the sample
 * files must be deployed with the tests.
 */
using System.IO;
using System.Linq;
using System.Text;
using MailBee.Mime;
using Xunit;

namespace Mail.Tests
{
	public class MimeTests
	{
		internal static MailMessage Load(string name, string folder = "Mime")
		{
			MailMessage message = new MailMessage();
			message.LoadMessage(File.ReadAllBytes(Path.Combine("Data", folder, name)));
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
			// To and Cc hold two addresses each; Reply-To is not counted.
			Assert.Equal(4, m.GetAllRecipients().Count);
			Assert.Equal("Thunderbird", m.XMailer);
			Assert.Equal("Hi Bob,\r\n\r\nthe meeting moves to Tuesday 10:00.\r\n-- \r\nAlice\r\n", m.BodyPlainText);
			// A message without an HTML part gives an empty string, not null.
			Assert.Equal("", m.BodyHtmlText);
			Assert.Empty(m.Attachments);
			Assert.Single(m.BodyParts);
			// The header lookup ignores case and returns a list; the tab from the folded header
			// stays in the value.
			Assert.Equal("from client.example.org (client [192.0.2.7])\tby mx.example.net; Tue, 16 Jan 2024 09:12:01 +0100",
				m.Headers.Items("received")[0].Value);
			// A header that is absent gives null, not an empty list.
			Assert.Null(m.Headers.Items("X-None"));
		}

		[Fact]
		public void MultipartWithAttachmentsLoads()
		{
			MailMessage m = Load("multipart.eml");
			Assert.Equal("Thank you for your order of 3 caf\u00e9 mugs. The total is 30 \u20ac and it ships today.", m.BodyPlainText);
			Assert.Equal("<p>Thank you for your order of 3 caf\u00e9 mugs.</p>", m.BodyHtmlText);
			// One part is plain text and the other is HTML.
			Assert.Equal(2, m.BodyParts.Count);
			Assert.Equal("text/html", m.BodyParts[1].AsMimePart.ContentType);
			Assert.Equal(2, m.Attachments.Count);

			Attachment invoice = m.Attachments[0];
			Assert.Equal("text/plain", invoice.ContentType);
			Assert.Equal("Rechnung M\u00e4rz.txt", invoice.GetFileName());
			// The decoded filename and the name parameter are separate values.
			Assert.Equal("invoice.txt", invoice.GetName());
			Assert.Equal("Invoice 42\r\nTotal: 30 EUR\r\n", Encoding.ASCII.GetString(invoice.GetData()));
			Assert.False(invoice.IsMessageInside);
			// A non-message attachment has no enclosed message, so the call gives null.
			Assert.Null(invoice.GetEncapsulatedMessage());

			Attachment inner = m.Attachments[1];
			Assert.True(inner.IsMessageInside);
			MailMessage enclosed = inner.GetEncapsulatedMessage();
			Assert.Equal("Earlier order", enclosed.Subject);
			Assert.Equal("Old text.", enclosed.BodyPlainText);
		}

		[Fact]
		public void EncodedWordsDecode()
		{
			MailMessage m = Load("encoded.eml");
			// An encoded word with an unknown charset is kept literally instead of being dropped.
			Assert.Equal("Gr\u00fc\u00dfe aus M\u00fcnchen and plain =?bogus?Q?x?=", m.Subject);
			Assert.Equal("J\u00f6rg M\u00fcller", m.From.DisplayName);
			Assert.Equal("UTF-8", m.From.GetCharset());
			Assert.Equal("\"Ren\u00e9e\" <renee@example.fr>, \"\u0418\u0432\u0430\u043d\" <ivan@example.ru>", m.To.ToString());
			Assert.Equal("\u041f\u0440\u0438\u0432\u0435\u0442, \u0418\u0432\u0430\u043d!\r\n", m.BodyPlainText);
			// The list reads back from its own text.
			Assert.Equal(m.To.ToString(), EmailAddressCollection.Parse(m.To.ToString(), null).ToString());
		}

		[Fact]
		public void RawDataIsWhatWasLoadedWithCrLf()
		{
			byte[] file = File.ReadAllBytes(Path.Combine("Data", "Mime", "plain.eml"));
			MailMessage m = new MailMessage();
			m.LoadMessage(file);
			// The sample file already uses CRLF, so the raw data must match it byte for byte.
			Assert.Equal(file, m.GetRawData().ToArray());

			// A byte order mark is dropped; bare LF and lone CR line ends become CRLF.
			m.LoadMessage(Encoding.Latin1.GetBytes("\u00ef\u00bb\u00bfSubject: s\nX-Mailer: m\r\rbody\n"));
			// Latin1 turns the three leading characters into bytes EF BB BF; the mark is removed,
			// the bare LF becomes CRLF, and each lone CR becomes CRLF.
			Assert.Equal("Subject: s\r\nX-Mailer: m\r\n\r\nbody\r\n", Encoding.ASCII.GetString(m.GetRawData().ToArray()));
			Assert.Equal("body\r\n", m.BodyPlainText);
		}

		[Fact]
		public void MessageCutShortLoads()
		{
			byte[] file = File.ReadAllBytes(Path.Combine("Data", "Mime", "multipart.eml"));
			string text = Encoding.ASCII.GetString(file);

			// A preview: the first bytes, ending inside the base64 of the HTML part.
			int cut = text.IndexOf("PHA+") + 10;
			// The cut falls 10 characters into the HTML part's base64, and the decoded HTML ends
			// partway through.
			MailMessage m = new MailMessage();
			m.LoadMessage(file.Take(cut).ToArray());
			Assert.Equal("Your order", m.Subject);
			Assert.StartsWith("Thank you", m.BodyPlainText);
			Assert.Equal("<p>Than", m.BodyHtmlText);
			// The attachments lie after the cut, so none are found.
			Assert.Empty(m.Attachments);

			// Headers only, as in a text/rfc822-headers part.
			m.LoadMessage(file.Take(text.IndexOf("MIME-Version")).ToArray());
			Assert.Equal("customer@example.org", m.To.ToString());
			// With headers only, the body is empty while the addresses still parse.
			Assert.Equal("", m.BodyPlainText);
		}
	}
}
