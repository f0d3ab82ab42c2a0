using System.IO;
using System.Text;
using MailBee.BounceMail;
using MailBee.Mime;
using Xunit;

namespace Mail.Tests
{
	public class BounceTests
	{
		private static Result Parse(byte[] data)
		{
			MailMessage message = new MailMessage();
			message.LoadMessage(data);
			return new Result(message, new BouncePatternDatabase(), false, 0);
		}

		private static Result Parse(string name)
		{
			return Parse(File.ReadAllBytes(Path.Combine("Data", "Bounce", name)));
		}

		// D1 with a delivery-status part: the recipient the text names is joined to its DSN block by
		// address, whatever the case; the others come from the DSN part alone, one by a diagnostic
		// phrase in other case, one delivered.
		[Fact]
		public void DeliveryStatusBounce()
		{
			Result result = Parse("dsn.eml");

			Assert.Equal("dns; mx.example.org", result.DsnStructure.Fields.GetValue("reporting-mta"));
			Assert.Equal("Quarterly report", result.OriginalMessage.Subject);
			Assert.Equal(3, result.Recipients.Count);

			RecipientStatus failed = result.Recipients[0];
			Assert.Equal("nobody@example.org", failed.EmailAddress);
			Assert.Equal(DsnAction.Failed, failed.DsnInfo.Action);
			Assert.Equal(511, failed.StatusCode);
			Assert.True(failed.IsBounced);
			Assert.Equal(CommonType.Undeliverable, failed.Common);
			Assert.Equal(DetailedType.Hard, failed.Detailed);

			RecipientStatus delayed = result.Recipients[1];
			Assert.Equal("slow@example.net", delayed.EmailAddress);
			Assert.Equal(422, delayed.StatusCode);
			Assert.Equal(CommonType.Undeliverable, delayed.Common);
			Assert.Equal(DetailedType.Soft, delayed.Detailed);
			Assert.Equal("smtp; 452 4.2.2 Mailbox full, try again later", delayed.DsnInfo.Fields.GetValue("Diagnostic-Code"));

			RecipientStatus delivered = result.Recipients[2];
			Assert.Equal("done@example.com", delivered.EmailAddress);
			Assert.False(delivered.IsBounced);
			Assert.True(delivered.IsSuccess);
			Assert.Equal(CommonType.Receipt, delivered.Common);
			Assert.Equal(DetailedType.Delivered, delivered.Detailed);
		}

		// D1 without one: subject, body phrase and signature all match; the repeated block gives one
		// status per recipient and the copy below the text becomes the original message.
		[Fact]
		public void PlainTextBounce()
		{
			Result result = Parse("text.eml");

			Assert.Null(result.DsnStructure);
			Assert.Equal("recipient list", result.GetMatchedPattern());
			Assert.Equal("hello", result.OriginalMessage.Subject);
			Assert.Equal(2, result.Recipients.Count);

			Assert.Equal("joe@example.net", result.Recipients[0].EmailAddress);
			Assert.Equal("mailbox does not exist", result.Recipients[0].InternetMessage);
			Assert.Equal(511, result.Recipients[0].StatusCode);
			Assert.Equal(DetailedType.Hard, result.Recipients[0].Detailed);

			Assert.Equal("ann@example.net", result.Recipients[1].EmailAddress);
			Assert.Equal(422, result.Recipients[1].StatusCode);
			Assert.Equal(DetailedType.Soft, result.Recipients[1].Detailed);

			// A signature that matches with its block repeated freely but not with the block
			// counted gives no recipient statuses: one unknown status stands in, with no original
			// message.
			BouncePatternDatabase database = new BouncePatternDatabase();
			database.Signatures[0] = database.Signatures[0].Replace("[\\s\\S]*?", "\\n--- below this line is a copy of the message\\.\\n\\n");
			result = new Result(MimeTests.Load("text.eml", "Bounce"), database, false, 0);
			Assert.Equal("recipient list", result.GetMatchedPattern());
			Assert.Null(result.OriginalMessage);
			Assert.Single(result.Recipients);
			Assert.Equal(string.Empty, result.Recipients[0].EmailAddress);
		}

		// A body with a bounce phrase is no bounce without a bounce subject, nor with an auto-reply one.
		[Fact]
		public void OrdinaryMessageIsNoBounce()
		{
			Result result = Parse("plain.eml");

			Assert.Empty(result.Recipients);
			Assert.Null(result.OriginalMessage);
			Assert.Equal(string.Empty, result.GetMatchedPattern());

			result = Parse(Encoding.ASCII.GetBytes("From: joe@example.net\r\nTo: sender@example.com\r\nSubject: Automatic reply: Undeliverable: hello\r\n\r\nYour message could not be delivered to the following recipients:\r\n\r\njoe@example.net\r\n    Mailbox does not exist\r\n"));

			Assert.Empty(result.Recipients);
		}
	}
}
