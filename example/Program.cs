using System;
using App.Imap;
using MailBee.ImapMail;

namespace Example
{
	/// <summary>
	/// Connects to the IMAP server named on the command line (host port user password), lists its
	/// folders and prints the sender and subject of each message in INBOX.
	/// </summary>
	internal static class Program
	{
		private static int Main(string[] args)
		{
			if (args.Length != 4)
			{
				Console.Error.WriteLine("usage: Example host port user password");
				return 2;
			}
			Imap imap = new Imap();
			EnvelopeFetcher client = imap.Client;
			client.GetOptions().Name = args[0];
			client.GetOptions().Port = int.Parse(args[1]);
			client.GetOptions().AccountName = args[2];
			client.GetOptions().Password = args[3];
			client.Connect();
			try
			{
				client.Login();
			}
			catch (MailBee.MailBeeException e)
			{
				Console.Error.WriteLine(e.Message);
				return 1;
			}
			Console.WriteLine("Folders:");
			foreach (Folder folder in client.ListFolders(false, "", "*"))
			{
				Console.WriteLine("  " + folder.Name);
			}
			client.SelectFolder("INBOX", true);
			Console.WriteLine("INBOX (" + client.GetMessageCount() + " messages):");
			if (client.GetMessageCount() > 0)
			{
				EnvelopeCollection envelopes = client.DownloadEnvelopes("1:*", false, EnvelopeParts.Envelope, 0, null, null, false, false);
				for (int i = 0; i < envelopes.Count; i++)
				{
					Console.WriteLine("  " + envelopes[i].From + ": " + envelopes[i].Subject);
				}
			}
			client.Disconnect();
			return 0;
		}
	}
}
