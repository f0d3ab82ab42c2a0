using System.Collections;
using System.Collections.Generic;
using Scoring;

namespace MailBee.AntiSpam
{
	/// <summary>
	/// The word counts of the learned ham and spam messages, and how many messages of each kind
	/// were learned.
	/// </summary>
	internal class WordDictionaries
	{
		private Dictionary<string, int> hamWords = new Dictionary<string, int>();

		private Dictionary<string, int> spamWords = new Dictionary<string, int>();

		private int hamTickets;

		private int spamTickets;

		public int GetHamTicketCount()
		{
			return hamTickets;
		}

		public int GetSpamTicketCount()
		{
			return spamTickets;
		}

		/// <summary>
		/// Gives the ham and spam counts of a word; false when neither kind of message held it.
		/// </summary>
		public bool GetWordFreq(string word, out int hamFreq, out int spamFreq)
		{
			bool hasHam = hamWords.TryGetValue(word, out hamFreq);
			bool hasSpam = spamWords.TryGetValue(word, out spamFreq);
			return hasHam || hasSpam;
		}

		/// <summary>
		/// Adds one message: each token's occurrence count to its word, and one to the message count.
		/// </summary>
		public void Add(ArrayList tokens, bool isSpam)
		{
			Dictionary<string, int> words = isSpam ? spamWords : hamWords;
			foreach (MessageToken token in tokens)
			{
				int count;
				words.TryGetValue(token.Name, out count);
				words[token.Name] = count + token.Count;
			}
			if (isSpam)
			{
				spamTickets++;
			}
			else
			{
				hamTickets++;
			}
		}
	}
}
